using System;
using System.IO;
using Registration.Managers;
using Registration.Utilities;
using Registration.WebSecuritySystem;
using Xunit;

namespace Registration.Tests
{
    public class StorageTests
    {
        [Fact]
        public void RegFileStartsEmptyKeepsWhatIsSavedAndIsCleared()
        {
            // Starts from a cleared file so that the empty state can be asserted.
            Host.FreshRegFile();
            SettingManager manager = new SettingManager();
            Assert.True(UserManager.IsEmpty());
            // A cleared file reads as not registered, with no trial start date.
            Assert.Equal(StartUpFunctions.ActivationState.NotRegisterd, manager.GetActivationState());
            Assert.Equal(DateTime.MinValue, manager.GetTrialStartDate());

            Host.SavedUser("hardware");
            manager.SaveActivationStatus(StartUpFunctions.ActivationState.WaitForActivation);
            User saved = UserManager.GetUser();
            Assert.Equal(new[] { "user@example.com", "hardware", "serial" }, new[] { saved.Email, saved.HardwareId, saved.Serial });
            Assert.Equal(StartUpFunctions.ActivationState.WaitForActivation, manager.GetActivationState());

            // Clearing in place returns the user and the state to their empty values.
            SecurityUtilities.Current.ClearRegInfo();
            Assert.True(UserManager.IsEmpty());
            Assert.Equal(StartUpFunctions.ActivationState.NotRegisterd, manager.GetActivationState());
        }

        [Fact]
        public void FileInAppDirectoryIsBesideTheCallingAssembly()
        {
            string folder = Path.GetDirectoryName(typeof(StorageTests).Assembly.Location);
            // The expected path is built with a backslash separator.
            Assert.Equal(folder + "\\reg.dat", FileManager.GetFileInAppDirectory("reg.dat"));
        }
    }
}
