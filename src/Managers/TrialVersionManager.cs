/*
 * Returns true while the current time has not passed the stored activation date plus the given
 * span; for example, a 14-day span ends 14 days after activation.
 */
using System;

namespace Registration.Managers
{
    public class TrialVersionManager
    {
        public static bool VerifyTermOfUsage(TimeSpan timeSpan)
        {
            SettingManager settings = new SettingManager();
            DateTime activationDate = settings.GetActivationDate();

            DateTime dt = activationDate.Add(timeSpan);

            int result = (DateTime.Now > dt ? 0 : 1);
            return result != 0;
        }
    }
}
