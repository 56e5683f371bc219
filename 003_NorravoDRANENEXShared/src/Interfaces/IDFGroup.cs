/*
 * Adds the DF view of a group on top of IGeneralGroup: capability flags, group-level DFSettings
 * and its hosts as IDFHost. Settings can be updated from either a proto message or a DFSettings
 * object.
 */
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Entities.Defraggler;

namespace Norravo.DRANENEX.Shared.Interfaces
{
    public interface IDFGroup : IGeneralGroup
    {
        #region Properties
        
        bool DFCanAnalyze { get; }

        bool DFCanDefrag { get; }

        bool DFDefragExpired { get; }

        IDFHost[] DFAllHosts { get; }

        DFSettings DFSettings { get; }
        
        #endregion
        #region Operations
        
        void UpdateDFSettings(ProtoDFSettingsType settings);

        void UpdateDFSettings(DFSettings settings);

        #endregion
    }
}
