/*
 * Gives a network the same DF flags, host array and settings updates as IDFGroup. It adds
 * DFUpdateHostState, which takes a ProtoNotificationType.
 */
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Entities.Defraggler;

namespace Norravo.DRANENEX.Shared.Interfaces
{
    public interface IDFNetwork : IGeneralNetwork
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
        
        void DFUpdateHostState(ProtoNotificationType notification);

        #endregion
    }
}
