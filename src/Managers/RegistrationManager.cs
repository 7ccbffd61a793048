/*
 * Decides at startup whether the protected application may run, from the activation state and
 * trial data held in the registration info. VerifyActivateState is the entry point. It branches on
 * the stored state to one of three paths: the trial flow in CanTry, which asks the web security
 * service once and then relies on stored dates; the hardware and periodic server checks for
 * registered copies; or the pending-confirmation check. Failing branches show a message or a
 * StartForm, several end with Application.Exit, and a false result means the caller should not
 * continue.
 */
using System;
using System.Windows.Forms;
using System.Configuration;
using Registration.Utilities;
using Registration.Properties;
using Registration.Managers;
using Registration.WebSecuritySystem;
using Registration.GUI;
using Registration.Enum;

namespace Registration.Managers
{
    public class RegistrationManager
    {
        /// <summary>
        /// Static switch read by VerifyActivateState; when true, a registered copy is checked with
        /// the server again once its stored activation date is more than 14 days old.
        /// </summary>
        private static bool checkEveryTwoWeek = false;
        public static bool CheckEveryTwoWeek
        {
            get { return RegistrationManager.checkEveryTwoWeek; }
            set { RegistrationManager.checkEveryTwoWeek = value; }
        }

        private static string trialWelcomeMessage = "This is a trial version. The trial period is: ";

        /// <summary>
        /// Passed to every StartForm this class opens.
        /// </summary>
        private static LicenseType licenseType = LicenseType.Commercial;
        public static LicenseType LicenseType
        {
            get { return RegistrationManager.licenseType; }
            set { RegistrationManager.licenseType = value; }
        }

        /// <summary>
        /// Forwarded to StartUpFunctions.CheckHardwareID in the Registered branch.
        /// </summary>
        private static bool writeToLog = false;
        public static bool WriteToLog
        {
            get { return RegistrationManager.writeToLog; }
            set { RegistrationManager.writeToLog = value; }
        }

        /// <summary>
        /// Returns true when the user may run in trial mode now; false sends VerifyActivateState on
        /// to the registration window. The first run (no trial recorded, empty serial) asks the
        /// server for the trial length and option and stores them; later runs use only the stored
        /// dates and make no network call.
        /// </summary>
        private static bool CanTry(string projectCodeName)
        {
            SettingManager manager = new SettingManager();
            DateTime startDate = manager.GetTrialStartDate();
            DateTime lastCheckDate = manager.GetTrialLastCheckDate();
            String serial = manager.GetSetting(RegFileSetting.Serial).ToString();
            int trialDays = manager.GetTrialDaysTotal();
            
            // A start date of 1 January of year 1 is the default DateTime date and is read as no
            // trial recorded yet; together with an empty serial it marks a copy that has never
            // started a trial.
            if ((startDate.Year == 1 && startDate.Month == 1 && startDate.Day == 1) & serial == "")
            {
                //check with web service first
                TrialOptionResponse response = CanTryByServer(projectCodeName, out trialDays);
                if (response == TrialOptionResponse.Normal)
                {
                    // Start and last-check dates are both set to now, so AreTrialDatesOk passes on
                    // the next run.
                    manager.SetTrialPeriodStartData(DateTime.Now, trialDays, (int)response);
                    // A Yes answer returns false, which makes VerifyActivateState open the
                    // registration window; No continues in trial mode.
                    if (MessageBox.Show(ConfigurationManager.AppSettings["continueTrialQuestionPart1"] + 
                        trialDays.ToString() + 
                        ConfigurationManager.AppSettings["continueTrialQuestionPart2"],
                        projectCodeName,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        return false;
                    }
                    return true;
                }
                else if (response == TrialOptionResponse.StoppsAfterTrial)
                {
                    // Storing the option lets CheckTrialVersionWithRegistrationFailed keep
                    // enforcing the trial end after a later registration.
                    manager.SetTrialPeriodStartData(DateTime.Now, trialDays, (int)response);
                    return false;
                }

                // Any other server response stores nothing, so the next run asks the server again.
                return false;
            }

            // Expired trials, or trials whose last check lies in the future, stop here and go on
            // to the registration window.
            if (!AreTrialDatesOk(startDate, lastCheckDate, trialDays))
            {
                MessageBox.Show(ConfigurationManager.AppSettings["trialExpiredMessage"], projectCodeName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            
            if (MessageBox.Show(ConfigurationManager.AppSettings["continueTrialQuestionPart1"] + 
                GetRemainingDays(startDate, trialDays).ToString() + 
                ConfigurationManager.AppSettings["continueTrialQuestionPart2"],
                projectCodeName,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes)
            {
                return false;
            }
            
            // Recording now as the last check lets AreTrialDatesOk detect a later backwards clock
            // change.
            manager.SetTrialPeriodLastCheckDate();
            return true;
        }

        /// <summary>
        /// TimeSpan.Days counts whole elapsed days only. With 30 trial days and a start 10 days and
        /// 20 hours ago, the result is 30 - 10 = 20; the caller runs AreTrialDatesOk before this.
        /// </summary>
        private static int GetRemainingDays(DateTime startDate, int trialDays)
        {
            TimeSpan diff = DateTime.Now.Subtract(startDate);
            int days = trialDays - diff.Days;
            return days;
        }

        /// <summary>
        /// Returns false when the stored last check is later than now, meaning the clock reads
        /// earlier than at the previous run, or when the trial has run out. For example, a 30-day
        /// trial started 30 days and one hour ago fails the second test.
        /// </summary>
        private static bool AreTrialDatesOk(DateTime startDate, DateTime lastCheckDate, int trialDays)
        {
            if (lastCheckDate > DateTime.Now)
            {
                return false;
            }
            if (startDate.AddDays(trialDays) < DateTime.Now)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true only when the stored option is StoppsAfterTrial and the trial dates no
        /// longer pass; otherwise it returns false. A passing check also refreshes the last check
        /// date.
        /// </summary>
        public static bool CheckTrialVersionWithRegistrationFailed()
        {
            SettingManager manager = new SettingManager();
            TrialOptionResponse option = (TrialOptionResponse)manager.GetTrialOption();
            if (option == TrialOptionResponse.StoppsAfterTrial)
            {
                if (AreTrialDatesOk(manager.GetTrialStartDate(), manager.GetTrialLastCheckDate(), manager.GetTrialDaysTotal()))
                {
                    manager.SetTrialPeriodLastCheckDate();
                    return false;
                }
                return true;
            }
            return false;
        }
      
        /// <summary>
        /// Sends this machine's hardware id and the project name to the web security service, which
        /// returns the trial option and, through days, the trial length.
        /// </summary>
        private static TrialOptionResponse CanTryByServer(string projectCodeName, out int days)
        {
            SecuritySystem security = new SecuritySystem();
            TrialOptionResponse trialResponse = security.CanStartTrialPeriod(HardwareManager.GetHardwareId(), projectCodeName, out days);            
            return trialResponse;
        }

        /// <summary>
        /// Shows the modal StartForm and then calls Application.Exit, whatever the form's outcome.
        /// </summary>
        public static void ShowRegistrationWindow(String projectCodeName)
        {
            StartForm registerForm = new StartForm(projectCodeName, licenseType);
            registerForm.ShowDialog();
            Application.Exit();
        }

        public static bool VerifyActivateState(string projectCodeName)
        {
            // Same as the two-argument overload with the registration window enabled.
            return VerifyActivateState(projectCodeName, false );
        }

        /// <summary>
        /// Returns true only when the application may continue: a trial still in use, a registered
        /// copy that passes its checks, or a pending activation the server now confirms.
        /// noRegistrationWindow suppresses the window only in the not-registered branch.
        /// </summary>
        public static bool VerifyActivateState(string projectCodeName, bool noRegistrationWindow)
        {
            String deActivatedMessage = "Your account is de-activated. Please contact the support service.";
            String clientReActivationMessge = "It looks like your computer hardware has been modified. Please fill-in the reactivation form in order to confirm your identity.";
            String confirmationLinkSent = "A confirmation link has been sent to the e-mail address you have provided. Please check your mailbox. You can also try to activate your software copy again. Would you like to proceed with reactivation?";
            String clientNotActive = "The application can't contact the server to check your registraton data or your license has expired. Please try to re-activate your software or connect to the Internet if you are not connected. Do you want to proceed with re-activation?";
            String trialExpiredMessage = "The evaluation period of this copy has expired.";
            String internetIsNesessaryMessage = "Error connecting to the server. You need an active Internet connection in order to activate this product.";
            
            // Called before the activation state is read from the reg info.
            SecurityUtilities.Current.CheckRegFile();
            SettingManager manager = new SettingManager();
            StartForm registerForm;
            switch (manager.GetActivationState())
            {
                case StartUpFunctions.ActivationState.NotRegisterd:
                    try
                    {
                        // On the first server call CanTry may throw WebException; the user is
                        // told, and the registration window still follows.
                        if (CanTry(projectCodeName))
                        {
                            return true;
                        }
                    }
                    catch (System.Net.WebException)
                    {
                        MessageBox.Show(internetIsNesessaryMessage, projectCodeName, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                    if (!noRegistrationWindow)
                    {
                        ShowRegistrationWindow(projectCodeName);
                    }
                    break;

                case StartUpFunctions.ActivationState.NotActive:
                    MessageBox.Show(deActivatedMessage);
                    break;

                case StartUpFunctions.ActivationState.Registered:
                    // A hardware id that differs from the stored one opens the reactivation form
                    // and then exits.
                    if (!StartUpFunctions.CheckHardwareID(writeToLog))
                    {
                        registerForm = new StartForm(clientReActivationMessge, "Reactivation", projectCodeName, licenseType);
                        registerForm.ShowDialog();
                        Application.Exit();
                        break;
                    }
                    // Trial limits still apply to copies that registered under the
                    // StoppsAfterTrial option.
                    if (CheckTrialVersionWithRegistrationFailed())
                    {
                        MessageBox.Show(trialExpiredMessage, projectCodeName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        Application.Exit();
                        return false;
                    }
                    if (checkEveryTwoWeek)
                    {
                        try
                        {
                            DateTime activationDate = manager.GetActivationDate();
                            //if too long since last activation verification
                            if (activationDate.AddDays(14) < DateTime.Now)
                            {
                                User user = UserManager.GetUser();
                                SecuritySystem security = new SecuritySystem();
                                if (security.CheckActiveStatus(user.Serial, user.HardwareId))
                                {
                                    manager.SetSetting(RegFileSetting.ActivationDate, DateTime.Now);
                                    return true;
                                }
                                else
                                {
                                    // An inactive answer offers reactivation, and the method
                                    // returns false whether or not the form is opened.
                                    if (MessageBox.Show(clientNotActive, projectCodeName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.DefaultDesktopOnly) == DialogResult.Yes)
                                    {
                                        registerForm = new StartForm(clientNotActive, "Reactivation", projectCodeName, licenseType);
                                        registerForm.ShowDialog();
                                    }
                                }
                                return false;
                            }
                        }
                        catch
                        {
                            // Any exception in the periodic check, such as a failed server call,
                            // lets the application run.
                            return true;
                        }
                    }
                    return true;

                case StartUpFunctions.ActivationState.WaitForActivation:
                    // Waits for a background server check; on success the state becomes
                    // Registered, so later runs take the Registered branch.
                    if (StartUpFunctions.CheckAccoutStatus())
                    {
                        manager.SaveActivationStatus(StartUpFunctions.ActivationState.Registered);
                        return true;
                    }
                    else
                    {
                        // Yes reopens the reactivation form and exits; No, like every path
                        // reaching the end, returns false.
                        if (MessageBox.Show(confirmationLinkSent, "Awaiting confirmation...", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            registerForm = new StartForm(clientReActivationMessge, "Reactivation", projectCodeName, licenseType);
                            registerForm.ShowDialog();
                            Application.Exit();
                        }
                    }
                    break;
            }
            return false;
        }
    }
}
