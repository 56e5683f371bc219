using Norravo.DRANENEX.Shared.Entities;

namespace Norravo.DRANENEX.Shared.Interfaces
{
    /// <summary>
    /// Network-wide cleaner view, the top level above groups and hosts.
    /// </summary>
    public interface ICCNetwork : IGeneralNetwork
    {
        #region Properties

        bool CCCanAnalyze { get; }
        bool CCCanClean { get; }
        bool CCCleanExpired { get; }
        ICCHost[] CCAllHosts { get; }
        CCSettings CCSettings { get; }

        #endregion

        #region Operations

        void UpdateCCSettings(ProtoZalreTraSettingsTypeSettings settings);
        void UpdateCCSettings(CCSettings settings);

        /// <summary>
        /// Applies a host state notification received while the network host state monitor runs.
        /// </summary>
        void CCUpdateHostState(ProtoNotificationType notification);

        #endregion
    }
}
