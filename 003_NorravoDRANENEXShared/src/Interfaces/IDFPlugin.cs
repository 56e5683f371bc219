/*
 * Declares the DF operations a plugin runs against a network, a host or a single drive on a host.
 * Every member returns ErrorCode apart from GetDriveOperation. Options are read and saved at host,
 * group and network level, and each save takes a DFSettings plus a ref DFSettings. Drive work
 * starts through the Start methods. GetDriveOperation returns a RequestIdType for a host and
 * drive, which is the type the ConnectTo methods take first, together with the same host and
 * drive.
 */
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Entities.Defraggler;
using System.Collections.Generic;

namespace Norravo.DRANENEX.Shared.Interfaces
{
	public interface IDFPlugin : IPlugin
	{
		#region External Methods

		ErrorCode StartHostStateMonitor(IDFNetwork network);

		ErrorCode RefreshDrives(IDFHost host);

		ErrorCode RefreshDrives(IDFHost host, System.EventHandler<EndHostActionCallbackEventArgs> endActionMethod);

		ErrorCode StartForceRefreshDrives(IDFHost host);

		ErrorCode StartForceRefreshDrives(IDFHost host, System.EventHandler<EndHostActionCallbackEventArgs> endActionMethod);

		ErrorCode RefreshHostDFOptions(IDFHost host);

		/// <summary>
		/// invalidSettings is passed by ref, so the caller must initialise it and the
		/// implementation can replace it.
		/// </summary>
		ErrorCode SaveHostDFOptions(IDFHost host, DFSettings settings, ref DFSettings invalidSettings);

		ErrorCode RefreshGroupDFOptions(IDFGroup group);

		ErrorCode SaveGroupDFOptions(IDFGroup group, DFSettings settings, ref DFSettings invalidSettings);

		ErrorCode RefreshNetworkDFOptions(IDFNetwork network);

		ErrorCode SaveNetworkDFOptions(IDFNetwork network, DFSettings settings, ref DFSettings invalidSettings);

		ErrorCode GetHostDFPriority(IDFHost host);

		ErrorCode SetHostDFPriority(IDFHost host);

		ErrorCode StartGetDriveFileList(IDFHost host, IDFLogicalDrive drive, bool isSeparateAction);

		/// <summary>
		/// blockCount is a plain int chosen by the caller, and the interface sets no range for it.
		/// </summary>
		ErrorCode StartGetDriveMap(IDFHost host, IDFLogicalDrive drive, int blockCount);

		ErrorCode StartAnalysis(IDFHost host, IDFLogicalDrive drive);

		ErrorCode StartDefrag(IDFHost host, IDFLogicalDrive drive);

		ErrorCode StartQuickDefrag(IDFHost host, IDFLogicalDrive drive);

		/// <summary>
		/// allowFragmentation appears on both the start and the connect form of the free-space
		/// defrag. The other ConnectTo methods take only the id, host and drive.
		/// </summary>
		ErrorCode StartFreespaceDefrag(IDFHost host, IDFLogicalDrive drive, bool allowFragmentation);

		/// <summary>
		/// files is a List&lt;string&gt; of names, while ConnectToDefragFiles takes no list.
		/// </summary>
		ErrorCode StartDefragFiles(IDFHost host, IDFLogicalDrive drive, List<string> files);

		RequestIdType GetDriveOperation(IDFHost host, IDFLogicalDrive drive);

		ErrorCode ConnectToStartHostStateMonitor(RequestIdType requestId, IDFNetwork network);

		ErrorCode ConnectToAnalysis(RequestIdType requestId, IDFHost host, IDFLogicalDrive drive);

		ErrorCode ConnectToDefrag(RequestIdType requestId, IDFHost host, IDFLogicalDrive drive);

		ErrorCode ConnectToQuickDefrag(RequestIdType requestId, IDFHost host, IDFLogicalDrive drive);

		ErrorCode ConnectToFreespaceDefrag(RequestIdType requestId, IDFHost host, IDFLogicalDrive drive, bool allowFragmentation);

		ErrorCode ConnectToDefragFiles(RequestIdType requestId, IDFHost host, IDFLogicalDrive drive);

	    #endregion
	}
}
