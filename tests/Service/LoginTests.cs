/*
 * Two logins against a fresh StandInService: the password the service was set up with is accepted,
 * and any other one returns an error code, leaves the model logged out and its communicator
 * disconnected.
 */
using Norravo.DRANENEX.Shared.Entities;
using Xunit;

namespace Norravo.DRANENEX.Tests.Service
{
    /// <summary>
    /// The library's client stack against the stand-in service: handshake, AES lines and login.
    /// </summary>
    public class LoginTests
    {
        [Fact]
        public void ConnectsAndLogsInWithThePasswordTheToolSaved()
        {
            using (StandInService service = new StandInService())
            {
                ErrorCode error;
                // The password parameter is left at its default, so the service's Password is
                // used.
                AdministratorModel model = service.Connect(out error);
                Assert.Equal(ErrorCode.NoError, error);
                Assert.True(model.IsLoggedIn);
            }
        }

        [Fact]
        public void AWrongPasswordIsRefusedAndTheConnectionClosed()
        {
            using (StandInService service = new StandInService())
            {
                ErrorCode error;
                // Any password other than the saved one must be refused.
                AdministratorModel model = service.Connect(out error, "wrong");
                Assert.NotEqual(ErrorCode.NoError, error);
                Assert.False(model.IsLoggedIn);
                Assert.False(model.ACCommunicator.IsConnected);
            }
        }
    }
}
