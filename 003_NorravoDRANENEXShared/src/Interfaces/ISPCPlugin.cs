/*
 * Declares the machine-data plugin: StartHostScan, one StartGetHost…Info method for each ISPCHost
 * data category except the state, and GetHostOperations, which returns a host's request ids. Every
 * Start method returns an ErrorCode.
 */
namespace Norravo.DRANENEX.Shared.Interfaces
{
    using Norravo.DRANENEX.Shared.Entities;

    public interface ISPCPlugin : IPlugin
    {
        ErrorCode StartHostScan(ISPCHost host);
        ErrorCode StartGetHostAudioInfo(ISPCHost host);
        ErrorCode StartGetHostCpuInfo(ISPCHost host);
        ErrorCode StartGetHostGraphicsInfo(ISPCHost host);
        ErrorCode StartGetHostHardDrivesInfo(ISPCHost host);
        ErrorCode StartGetHostMemoryInfo(ISPCHost host);
        ErrorCode StartGetHostMotherboardInfo(ISPCHost host);
        ErrorCode StartGetHostNetworkInfo(ISPCHost host);
        ErrorCode StartGetHostOpticalDrivesInfo(ISPCHost host);
        ErrorCode StartGetHostOsInfo(ISPCHost host);
        ErrorCode StartGetHostPeripheralsInfo(ISPCHost host);
        RequestIdType[] GetHostOperations(ISPCHost host);
    }
}
