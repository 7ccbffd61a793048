/*
 * Startup helpers shared by the registration flow: the activation state values, hardware id
 * comparison, server re-registration and the account status check.
 */
using System;
using System.Management;
using Registration.WebSecuritySystem;
using Registration.Enum;
using Registration.Managers;
using Registration.GUI;
using Registration.Properties;
using System.Windows.Forms;

namespace Registration.Utilities
{
    public class StartUpFunctions
    {
        /// <summary>
        /// Stored in the reg info as the integer value, so the member order defines what each
        /// stored number means.
        /// </summary>
        public enum ActivationState
        {
            NotRegisterd,
            WaitForActivation,
            Registered,
            NotActive
        }

        public static bool IsEmpty()
        {
            return UserManager.IsEmpty();
        }
        
        /// <summary>
        /// True only when the stored hardware id equals the one computed for this machine now; the
        /// log flag is passed on to HardwareManager.
        /// </summary>
        public static bool CheckHardwareID(bool log)
        {
            User user = UserManager.GetUser();            
            if (user == null) return false;
            if (user.HardwareId == HardwareManager.GetHardwareId(log)) return true;
            return false;
            
        }

        public static String GetHardwareId()
        {
            return HardwareManager.GetHardwareId();
        }

        /// <summary>
        /// Returns the message to show the user, or an empty string for any response not listed
        /// below.
        /// </summary>
        public static String ReRegister(User user)
        {
            String resp = "";
            String messageMalfunction = "The server was unable to send you a Confirmation Link. Please try again later.";
            String messageRegistered = "Your software copy has been successfully reactivated. Please check your mailbox and click the link in the confirmation message.";
            String messageMistake = "A server communication error occured. Please try again later.";
            String messageBadSerial = "Your registration information is not correct.";

            SecuritySystem security = new SecuritySystem();
            SecuritySystemResponce response = security.ReRegister(user, GetHardwareId());

            switch (response)
            {
                case SecuritySystemResponce.EmailWasNotSent :
                    resp = messageMalfunction;
                    break;

                // Clearing the hardware id and setting WaitForActivation sends the next start
                // through CheckAccoutStatus, which stores the current hardware id once the server
                // confirms the account.
                case SecuritySystemResponce.ReActivationEmailWasSent:
                    user.HardwareId = "";
                    UserManager.SaveUser(user);
                    new SettingManager().SaveActivationStatus(ActivationState.WaitForActivation);
                    resp = messageRegistered;
                    break;

                case SecuritySystemResponce.UnknownMistake :
                    resp = messageMistake;
                    break;

                case SecuritySystemResponce.BadSerial :
                    // A bad serial clears the stored registration info.
                    SecurityUtilities.Current.ClearRegInfo();
                    resp = messageBadSerial;
                    break;
            }
                
            return resp;
        }

        /// <summary>
        /// Blocks behind a modal wait form until its background server check finishes, then returns
        /// that check's result.
        /// </summary>
        public static bool CheckAccoutStatus()
        {
            WaitFormFunction wait = new WaitFormFunction();
            wait.StartFunction();
            bool result = wait.Result;
            wait.Dispose();
            return result;
        }        
    }
}
