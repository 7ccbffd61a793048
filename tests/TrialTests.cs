using System;
using Registration.Enum;
using Registration.Managers;
using Registration.WebSecuritySystem;
using Xunit;

namespace Registration.Tests
{
    public class TrialTests
    {
        public TrialTests()
        {
            Host.FreshRegFile();
        }

        [Fact]
        public void TrialThatStopsFailsPastItsDaysAndWithTheClockTurnedBack()
        {
            SettingManager manager = new SettingManager();
            // Started 31 days ago with 30 allowed, so the trial is one day over.
            manager.SetTrialPeriodStartData(DateTime.Now.AddDays(-31), 30, (int)TrialOptionResponse.StoppsAfterTrial);
            Assert.True(RegistrationManager.CheckTrialVersionWithRegistrationFailed());

            manager.SetTrialPeriodStartData(DateTime.Now, 30, (int)TrialOptionResponse.StoppsAfterTrial);
            // A last check one day ahead of now looks as if the clock was turned back.
            manager.SetSetting(RegFileSetting.TrialLastCheckDate, DateTime.Now.AddDays(1));
            Assert.True(RegistrationManager.CheckTrialVersionWithRegistrationFailed());
        }

        [Fact]
        public void TermOfUsageEndsAfterTheActivationDate()
        {
            // Activated 31 days ago against a 30-day term, so usage has ended.
            new SettingManager().SetSetting(RegFileSetting.ActivationDate, DateTime.Now.AddDays(-31));
            Assert.False(TrialVersionManager.VerifyTermOfUsage(TimeSpan.FromDays(30)));
        }
    }
}
