/*
 * Each test runs against its own StandInService and checks that the general plugin's service-wide
 * calls are stored by the service. Network options edited through one logged-in model are read
 * back by a second login. A licence key is refused, and the refreshed licence shows nothing was
 * stored. An agent install on a host seeded as online but not installed runs to completion. For
 * the install, host state is checked through Listed, which logs in a fresh console and lists the
 * network, so the result comes from the service and not from the model the install ran on.
 */
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Shared.Plugins;
using Xunit;

namespace Norravo.DRANENEX.Tests.Service
{
    /// <summary>
    /// The general plugin's service-wide calls against the stand-in: options, licence, agent install.
    /// </summary>
    public class GeneralOptionsTests
    {
        private const string HostGuid = "0b6e3c1a-4f2d-4e8a-9c71-5d3e2f1a0b02";

        [Fact]
        public void NetworkOptionsSavedAreReadBackByAnotherConsole()
        {
            using (StandInService service = new StandInService())
            {
                GeneralPlugin plugin = StandInService.Plugin<GeneralPlugin>();
                Settings settings = new Settings { Timeout = 45, CheckHostFrequency = 120, NetbiosScan = true, ConcurrentHostInstallations = 3 };
                // The model that makes the edit is dropped at once, so only the service keeps the
                // values.
                Assert.Equal(ErrorCode.NoError, plugin.EditNetworkOptions(service.Connect(), settings));

                // A second login gives a model that has no local copy of the edited values, so the
                // refresh must fetch them.
                AdministratorModel other = service.Connect();
                Assert.Equal(ErrorCode.NoError, plugin.RefreshNetworkOptions(other));

                Assert.Equal(45, other.Settings.Timeout);
                Assert.Equal(120, other.Settings.CheckHostFrequency);
                Assert.True(other.Settings.NetbiosScan);
                Assert.Equal(3, other.Settings.ConcurrentHostInstallations);
            }
        }

        [Fact]
        public void TheLicenceIsRefused()
        {
            using (StandInService service = new StandInService())
            {
                GeneralPlugin plugin = StandInService.Plugin<GeneralPlugin>();
                AdministratorModel model = service.Connect();

                // Activation must fail, and the refresh after it shows that neither the key nor
                // any licence flag was kept.
                Assert.NotEqual(ErrorCode.NoError, plugin.Activate(model, "AAAA-BBBB-CCCC-DDDD"));
                Assert.Equal(ErrorCode.NoError, plugin.RefreshLicense(model));

                Assert.True(string.IsNullOrEmpty(model.License.Key));
                Assert.False(model.License.IsCCEnabled || model.License.IsDFEnabled);
                Assert.False(model.License.CanClean || model.License.CanDefrag);
            }
        }

        [Fact]
        public void AnAgentInstallEndsThroughItsStepsAndLeavesTheHostInstalled()
        {
            using (StandInService service = new StandInService())
            {
                // The host is seeded as onlineNotInstalled, which is the state that lets
                // CanInstallClient below return true.
                lock (service.State.Sync)
                {
                    service.State.Groups.Add(new ProtoGroupType
                    {
                        settings = new ProtoGroupSettingsType { guid = "0b6e3c1a-4f2d-4e8a-9c71-5d3e2f1a0b01", name = "Office" },
                        hosts = new[] { new ProtoHostType { state = ProtoHostStateType.onlineNotInstalled, settings = new ProtoHostSettingsType { guid = HostGuid, name = "pc-1" } } }
                    });
                }
                IGeneralHost host = Listed(service);
                Assert.True(host.CanInstallClient());

                // InstallClient returns NoError rather than OperationStarted, and by the time it
                // returns every step in InstallationStatus is already Complete, so no wait is
                // needed.
                Assert.Equal(ErrorCode.NoError, StandInService.Plugin<GeneralPlugin>().InstallClient(host));

                Assert.NotEmpty(host.InstallationStatus);
                Assert.All(host.InstallationStatus, step => Assert.Equal(GeneralActionStatus.Complete, step.State));
                // A new listing is taken so that the state and agent version are read from what
                // the service recorded after the install.
                IGeneralHost listed = Listed(service);
                Assert.Equal(HostState.OnlineForThisDranenex, listed.State);
                Assert.False(string.IsNullOrEmpty(listed.UCVersion));
            }
        }

        /// <summary>
        /// The host as a newly logged-in console lists it.
        /// </summary>
        private static IGeneralHost Listed(StandInService service)
        {
            IGeneralNetwork network = service.Connect().Network;
            Assert.Equal(ErrorCode.NoError, StandInService.Plugin<GeneralPlugin>().ListHosts(network));
            // The host is looked up in the freshly listed network under the guid the test seeded.
            return network.FindHost(HostGuid);
        }
    }
}
