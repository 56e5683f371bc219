/*
 * Declares the operations a plugin runs against one host, a group or a whole network. Every member
 * returns an ErrorCode except GetHostOperation. Refresh, Edit and Start calls are overloaded in
 * two ways: by target type (ICCHost, ICCGroup or ICCNetwork), and by how much input the caller
 * supplies, such as explicit CCSettings, earlier CCAppResults or CCRegistryResults, or an
 * end-of-action handler. GetHostOperation returns a RequestIdType for a host, and every ConnectTo
 * method takes a RequestIdType as its first argument together with the host or network.
 */
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Entities.ZalreTra;

namespace Norravo.DRANENEX.Shared.Interfaces
{
    /// <summary>
    /// Extends IPlugin, so an implementation must also provide every IPlugin member.
    /// </summary>
    public interface ICCPlugin : IPlugin
    {
        #region External Methods

        /// <summary>
        /// Takes the whole ICCNetwork rather than a host. ConnectToStartHostStateMonitor takes the
        /// same network type plus a request id.
        /// </summary>
        ErrorCode StartHostStateMonitor(ICCNetwork network);

        /// <summary>
        /// This is the only member here that takes the IGeneralACService instead of a host, group
        /// or network. That interface exposes CCIcons and UpdateCCIconSet.
        /// </summary>
        ErrorCode RefreshCCIconSet(IGeneralACService acService);

        ErrorCode RefreshCCSettings(ICCHost host);

        ErrorCode RefreshCCSettings(ICCGroup host);

        ErrorCode RefreshCCSettings(ICCNetwork network);

        ErrorCode RefreshCCRules(ICCHost host);

        /// <summary>
        /// Same target as the one-argument overload, plus a handler typed
        /// EventHandler&lt;EndHostActionCallbackEventArgs&gt;. The handler is the only difference
        /// between the two signatures.
        /// </summary>
        ErrorCode RefreshCCRules(ICCHost host, System.EventHandler<EndHostActionCallbackEventArgs> endActionMethod);

        ErrorCode RefreshCCRules(ICCGroup host);

        /// <summary>
        /// Kept separate from RefreshCCRules and offered only for a single host, not a group.
        /// </summary>
        ErrorCode StartForceRefreshCCRules(ICCHost host);

        ErrorCode StartForceRefreshCCRules(ICCHost host, System.EventHandler<EndHostActionCallbackEventArgs> endActionMethod);

        /// <summary>
        /// The caller supplies both CCHostState values, one named for the ok outcome and one for
        /// the bad outcome.
        /// </summary>
        ErrorCode RefreshCCAppGeneralResults(ICCHost host, CCHostState finalStateOk, CCHostState finalStateBad);

        /// <summary>
        /// Works like the general-results call but is scoped to an array of rule ids.
        /// </summary>
        ErrorCode RefreshCCAppRuleResults(ICCHost host, int[] ruleIds, CCHostState finalStateOk, CCHostState finalStateBad);

        ErrorCode RefreshCCRegistryResults(ICCHost host, CCHostState finalStateOk, CCHostState finalStateBad);

        /// <summary>
        /// invalidSettings is passed by ref, so the implementation can assign a new object to the
        /// caller's variable. C# requires the caller to initialise that variable before the call.
        /// </summary>
        ErrorCode EditCCSettings(ICCHost host, CCSettings settings, ref CCSettings invalidSettings);

        ErrorCode EditCCSettings(ICCGroup host, CCSettings settings, ref CCSettings invalidSettings);

        ErrorCode EditCCSettings(ICCNetwork network, CCSettings settings, ref CCSettings invalidSettings);

        ErrorCode EditCCRules(ICCHost host, CCSettings settings);

        ErrorCode EditCCRules(ICCGroup host, CCSettings settings);

        ErrorCode DeleteStartupItems(ICCHost host, System.Collections.Generic.IEnumerable<CCStartupItem> items);

        /// <summary>
        /// enable is one flag that applies to the whole items sequence.
        /// </summary>
        ErrorCode EditStartupItems(ICCHost host, System.Collections.Generic.IEnumerable<CCStartupItem> items, bool enable);

        ErrorCode UninstallItems(ICCHost host, System.Collections.Generic.IEnumerable<CCUninstallItem> items);

        ErrorCode DeleteUninstallItems(ICCHost host, System.Collections.Generic.IEnumerable<CCUninstallItem> items);

        /// <summary>
        /// Takes a single item and a new name, while the neighbouring item methods take a sequence.
        /// </summary>
        ErrorCode RenameUninstallItem(ICCHost host, CCUninstallItem item, string newName);

        ErrorCode StartCZalreTraAnalyze(ICCHost host);

        ErrorCode StartCZalreTraAnalyze(ICCHost host, CCSettings settings);

        ErrorCode StartCCRegistryAnalyze(ICCHost host);

        ErrorCode StartCCRegistryAnalyze(ICCHost host, CCSettings settings);

        ErrorCode StartCCRegistryAnalyze(ICCHost host, CCSettings settings,
            System.EventHandler<EndHostActionCallbackEventArgs> endActionMethod);

        /// <summary>
        /// The four StartCZalreTraClean overloads cover every combination of supplying CCSettings
        /// or not and earlier CCAppResults or not.
        /// </summary>
        ErrorCode StartCZalreTraClean(ICCHost host);

        ErrorCode StartCZalreTraClean(ICCHost host, CCAppResults results);

        ErrorCode StartCZalreTraClean(ICCHost host, CCSettings settings);

        ErrorCode StartCZalreTraClean(ICCHost host, CCSettings settings, CCAppResults results);

        /// <summary>
        /// withBackup is required on every StartCCRegistryClean overload, so the caller always
        /// states it explicitly.
        /// </summary>
        ErrorCode StartCCRegistryClean(ICCHost host, bool withBackup);

        ErrorCode StartCCRegistryClean(ICCHost host, CCRegistryResults results, bool withBackup);

        ErrorCode StartCCRegistryClean(ICCHost host, CCSettings settings, bool withBackup);

        ErrorCode StartCCRegistryClean(ICCHost host, CCSettings settings, CCRegistryResults results, bool withBackup);

        /// <summary>
        /// Returns a RequestIdType rather than an ErrorCode; the ConnectTo methods below take that
        /// type first.
        /// </summary>
        RequestIdType GetHostOperation(ICCHost host);

        ErrorCode ConnectToCleanerAnalyze(RequestIdType requestId, ICCHost host);

        ErrorCode ConnectToCleanerClean(RequestIdType requestId, ICCHost host);

        ErrorCode ConnectToRegistryAnalyze(RequestIdType requestId, ICCHost host);

        ErrorCode ConnectToRegistryClean(RequestIdType requestId, ICCHost host);

        ErrorCode ConnectToStartHostStateMonitor(RequestIdType requestId, ICCNetwork network);

        #endregion
    }
}
