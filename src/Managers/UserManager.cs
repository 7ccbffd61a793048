/*
 * Saves and loads the user's email, hardware id and serial as reg info slots through one shared
 * static SettingManager.
 */
using System;
using Registration.WebSecuritySystem;
using Registration.Enum;
namespace Registration.Managers
{    
    public class UserManager
    {
        private static SettingManager manager = new SettingManager();

        public static void SaveUser(User user)
        {
            manager.SetSetting(RegFileSetting.Email, user.Email);
            manager.SetSetting(RegFileSetting.HardwareId, user.HardwareId);
            manager.SetSetting(RegFileSetting.Serial, user.Serial);
            // Saving a user also stamps the activation date, which restarts the 14-day server
            // check in RegistrationManager.
            manager.SetSetting(RegFileSetting.ActivationDate, DateTime.Now);
        }

        public static User GetUser()
        {
            User user = new User();
            // Null slots become empty strings, so callers compare against "" without null checks.
            user.Email = (string) manager.GetSetting(RegFileSetting.Email) ?? "";
            user.HardwareId = (string)manager.GetSetting(RegFileSetting.HardwareId) ?? "";
            user.Serial = (string)manager.GetSetting(RegFileSetting.Serial) ?? "";
            return user;
        }

        /// <summary>
        /// True only when all three fields are empty.
        /// </summary>
        public static bool IsEmpty()
        {
            User user = GetUser();
            bool result = user.Email == "";
            if (result) result = (user.HardwareId == "");
            if (result) result = (user.Serial == "");
            return result;
        }

    }

    
}
