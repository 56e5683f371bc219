// Stand-in for the management service: the general plugin's requests (login, the network, groups,
// hosts, options, licence, agents). See ServiceState.cs.
using Norravo.DRANENEX.Shared.Entities;

namespace ManagementService.StandIn
{
    public partial class ServiceState
    {
        private void RegisterGeneral()
        {
            Handlers[RequestAction.Login] = Login;
        }

        private void Login(Call call)
        {
            bool valid = call.Request.loginInfo != null && call.Request.loginInfo.username == "user"
                && Database.CheckPassword(call.Request.loginInfo.password);
            call.Session.IsLoggedIn = valid;
            call.Reply(valid ? ErrorCode.NoError : ErrorCode.Unknown);
        }
    }
}
