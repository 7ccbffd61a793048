using System;
using System.Net;
using Registration.Managers;
using Registration.Utilities;
using Xunit;

namespace Registration.Tests
{
    // These need the licence server's stand-in (stubs/licence_server.py) at Host.StandIn.
    public class ServerTests
    {
        public ServerTests()
        {
            Host.UseServer(Host.StandIn);
            Host.FreshRegFile();
        }

        [Fact]
        public void FirstStartIsRefusedATrial()
        {
            bool verified = true;
            // No dialog is expected. The flag starts true, so the assertion shows that the call
            // set it.
            Assert.Empty(Host.AnswerDialogs(() => verified = RegistrationManager.VerifyActivateState("Tests", true)));
            Assert.False(verified);
            // A refused trial leaves the start date unset.
            Assert.Equal(DateTime.MinValue, new SettingManager().GetTrialStartDate());
        }

        [Fact]
        public void ReactivationWithABadSerialClearsTheRegInfo()
        {
            Assert.Equal("Your registration information is not correct.", StartUpFunctions.ReRegister(Host.SavedUser("")));
            Assert.True(UserManager.IsEmpty());
        }

        [Fact]
        public void UnreachableServerRaisesWebException()
        {
            // Port 1 is expected to refuse the connection, and ReRegister lets the WebException
            // through.
            Host.UseServer("http://localhost:1/SecuritySystem.asmx");
            Assert.Throws<WebException>(() => StartUpFunctions.ReRegister(Host.SavedUser("")));
        }

        [Fact]
        public void AccountAwaitingActivationIsNotConfirmed()
        {
            Host.SavedUser("saved");
            new SettingManager().SaveActivationStatus(StartUpFunctions.ActivationState.WaitForActivation);
            bool confirmed = true;
            Assert.Empty(Host.AnswerDialogs(() => confirmed = StartUpFunctions.CheckAccoutStatus()));
            Assert.False(confirmed);
            // Awaiting activation leaves the saved hardware id unchanged.
            Assert.Equal("saved", UserManager.GetUser().HardwareId);
        }

        [Fact]
        public void DeActivatedAccountIsToldSo()
        {
            // Only the stored state is set here; no user is saved.
            new SettingManager().SaveActivationStatus(StartUpFunctions.ActivationState.NotActive);
            bool verified = true;
            Assert.Equal(new[] { "Your account is de-activated. Please contact the support service." },
                Host.AnswerDialogs(() => verified = RegistrationManager.VerifyActivateState("Tests", true)));
            Assert.False(verified);
        }
    }
}
