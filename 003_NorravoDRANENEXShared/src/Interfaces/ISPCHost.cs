/*
 * Extends IGeneralHost with per-category machine data. Each of eleven categories, one being the
 * SPCHostState itself, has a read-only property, an event and an Update method whose parameter
 * type matches the property's type. CD-ROM and hard-drive data are arrays, and the rest are single
 * objects.
 */
namespace Norravo.DRANENEX.Shared.Interfaces
{
    using System;
    using Norravo.DRANENEX.Shared.Entities;

    public interface ISPCHost : IGeneralHost
    {
        #region VisualData

        SPCHostState SPCHostState { get; }
        ProtoSPCOsType SPCOsData { get; }
        ProtoSPCMotherboardType SPCMotherboardData { get; }
        ProtoSPCMemoryType SPCMemoryData { get; }
        ProtoSPCCpusType SPCCpuData { get; }
        ProtoSPCNetworkType SPCNetworkData { get; }
        ProtoSPCPeripheralsType SPCPeripheralsData { get; }
        ProtoSPCAudioType SPCAudioData { get; }
        ProtoSPCCdromType[] SPCCdromsData { get; }
        ProtoSPCHardDriveType[] SPCHardDrivesData { get; }
        ProtoSPCGraphicsType SPCGraphicsData { get; }
        #endregion VisualData

        #region Events

        /// <summary>
        /// Each event is the non-generic EventHandler, so a handler gets only an EventArgs and
        /// reads the matching property for the data.
        /// </summary>
        event EventHandler SPCHostStateChanged;
        event EventHandler SPCHostOsDataChanged;
        event EventHandler SPCHostMotherboardDataChanged;
        event EventHandler SPCHostMemoryDataChanged;
        event EventHandler SPCHostCpuDataChanged;
        event EventHandler SPCHostNetworkDataChanged;
        event EventHandler SPCHostPeripheralsDataChanged;
        event EventHandler SPCHostAudioDataChanged;
        event EventHandler SPCHostCdromsDataChanged;
        event EventHandler SPCHostHardDrivesDataChanged;
        event EventHandler SPCHostGraphicsDataChanged;
        #endregion Events

        #region Methods

        void UpdateSPCHostState(SPCHostState state);
        void UpdateSPCHostOsInfo(ProtoSPCOsType data);
        void UpdateSPCHostMotherboardInfo(ProtoSPCMotherboardType data);
        void UpdateSPCHostMemoryInfo(ProtoSPCMemoryType data);
        void UpdateSPCHostCpuInfo(ProtoSPCCpusType data);
        void UpdateSPCHostNetworkInfo(ProtoSPCNetworkType data);
        void UpdateSPCHostPeripheralsInfo(ProtoSPCPeripheralsType data);
        void UpdateSPCHostAudioInfo(ProtoSPCAudioType data);
        /// <summary>
        /// Named for optical drives, but takes the same ProtoSPCCdromType[] type as the
        /// SPCCdromsData property.
        /// </summary>
        void UpdateSPCHostOpticalDrivesInfo(ProtoSPCCdromType[] data);
        void UpdateSPCHostHardDrivesInfo(ProtoSPCHardDriveType[] data);
        void UpdateSPCHostGraphicsInfo(ProtoSPCGraphicsType data);
        #endregion Methods

    }
}
