/*
 * Declares the cleaner contract for a group: capability flags, its settings, all its hosts as
 * ICCHost, and settings and rules updates that each accept either the CCSettings entity or the
 * XML-mapped Proto settings type.
 */
using Norravo.DRANENEX.Shared.Entities;

namespace Norravo.DRANENEX.Shared.Interfaces
{
    /// <summary>
    /// Group side of the cleaner.
    /// </summary>
    public interface ICCGroup : IGeneralGroup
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
        void UpdateCCRules(ProtoZalreTraSettingsType settings, bool leaveIcons);
        void UpdateCCRules(CCSettings settings, bool leaveIcons);

        #endregion
    }
}
