using System;
using System.IO;
using System.Windows.Forms;
using Registration.Utilities;
using Xunit;

namespace Registration.Tests
{
    public class HardwareTests
    {
        [Fact]
        public void AnotherComputersIdFailsTheCheckAndItsPartsAreLogged()
        {
            Host.FreshRegFile();
            string log = Application.StartupPath + "\\log.txt";
            File.Delete(log);
            // The saved id cannot match this machine, so the check below must fail.
            Host.SavedUser("another computer");

            // The id must be the same on every call.
            Assert.Equal(StartUpFunctions.GetHardwareId(), StartUpFunctions.GetHardwareId());
            Assert.False(StartUpFunctions.CheckHardwareID(true));
            Assert.Contains("Processors: " + Environment.ProcessorCount, File.ReadAllText(log));
        }
    }
}
