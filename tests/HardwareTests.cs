using System;
using System.IO;
using System.Windows.Forms;
using Registration.Managers;
using Registration.Utilities;
using Registration.WebSecuritySystem;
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
            User user = new User();
            user.Email = "user@example.com";
            user.HardwareId = "another computer";
            user.Serial = "serial";
            UserManager.SaveUser(user);

            Assert.Equal(StartUpFunctions.GetHardwareId(), StartUpFunctions.GetHardwareId());
            Assert.False(StartUpFunctions.CheckHardwareID(true));
            Assert.Contains("Processors: " + Environment.ProcessorCount, File.ReadAllText(log));
        }
    }
}
