/*
 * Gives typed access to the registration info, an object array from SecurityUtilities.Current
 * indexed by the RegFileSetting value. Each setter reads the whole array, replaces one slot and
 * writes the array back, so every SetSetting call is a full read and write. Getters cast or unbox
 * the stored object, so each slot must hold the type its getter expects.
 */
using System;
using Registration.Utilities;
using Registration.GUI;
using Registration.Enum;
using Registration.WebSecuritySystem;

namespace Registration.Managers
{
    public class SettingManager
    {
        /// <summary>
        /// The state is stored as a string of the enum's integer, for example "2" for Registered. A
        /// null string converts to 0, which is NotRegisterd.
        /// </summary>
        public StartUpFunctions.ActivationState GetActivationState()
        {
            String state = (string) GetSetting(RegFileSetting.ActivationState);
            int resp = Convert.ToInt32(state);
            return (StartUpFunctions.ActivationState)resp;
        }

        public DateTime GetActivationDate()
        {
            DateTime date = (DateTime) GetSetting(RegFileSetting.ActivationDate);
            return date;
        }

        public DateTime GetTrialStartDate()
        {
            return (DateTime) GetSetting(RegFileSetting.TrialStartDate);
        }

        public DateTime GetTrialLastCheckDate()
        {
            return (DateTime)GetSetting(RegFileSetting.TrialLastCheckDate);
        }

        public int GetTrialOption()
        {
            return (int)GetSetting(RegFileSetting.TrialOption);
        }

        public int GetTrialDaysTotal()
        {
            return (int)GetSetting(RegFileSetting.TrialDaysTotal);
        }

        /// <summary>
        /// Start and last-check dates both get startDate, so a fresh trial passes the
        /// backwards-clock test.
        /// </summary>
        public void SetTrialPeriodStartData(DateTime startDate, int numberOfDays, int trialOption)
        {
            SetSetting(RegFileSetting.TrialStartDate, startDate);
            SetSetting(RegFileSetting.TrialLastCheckDate, startDate);
            SetSetting(RegFileSetting.TrialDaysTotal, numberOfDays);
            SetSetting(RegFileSetting.TrialOption, trialOption);
        }

        public void SetTrialPeriodLastCheckDate()
        {
            SetSetting(RegFileSetting.TrialLastCheckDate, DateTime.Now);
        }

        public Object GetSetting(RegFileSetting regFileSetting)
        {
            Object[] regInfo = SecurityUtilities.Current.GetRegInfo();            
            Object data = regInfo[(int)regFileSetting];
            return data;
        }

        public void SetSetting(RegFileSetting regFileSetting, Object data )
        {
            Object[] regInfo = SecurityUtilities.Current.GetRegInfo();
            regInfo[(int)regFileSetting] = data;
            SecurityUtilities.Current.SetRegInfo(regInfo);
        }
        
        /// <summary>
        /// Stores the state as a string rather than an int, matching what GetActivationState
        /// parses.
        /// </summary>
        public void SaveActivationStatus(StartUpFunctions.ActivationState activationStatus)
        {
            Object[] regInfo = SecurityUtilities.Current.GetRegInfo();
            regInfo[(int)RegFileSetting.ActivationState] = ((int)activationStatus).ToString();
            SecurityUtilities.Current.SetRegInfo(regInfo);
        }
    }
}
