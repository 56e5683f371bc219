/*
 * Declares the cleaner contract for one host: capability and state flags, settings, results,
 * cleaner and registry operation status, three change events, and update operations that mostly
 * come in pairs, one taking a CC entity and one taking the XML-mapped Proto type whose
 * constructors build it from that entity.
 */
using System;
using System.Collections.Generic;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Entities.ZalreTra;

namespace Norravo.DRANENEX.Shared.Interfaces
{
    /// <summary>
    /// Host side of the cleaner; the updates apply what the service sends for the host.
    /// </summary>
    public interface ICCHost : IGeneralHost
    {
        #region Properties

        bool LastOperationWasCleaning { get; set; }
        float FakeRegistryAnalyseProgress { get; set; }
        bool CCCanAnalyze { get; }
        bool CCCanClean { get; }
        bool CCCleanExpired { get; }
        bool CCRulesReadIn { get; }
        CCSettings CCSettings { get; }
        CCResults CCResults { get; }
        CCHostState CCHostState { get; }
        CCHostOperationStatus CCHostCleanerOperationStatus { get; }
        CCHostOperationStatus CCHostRegistryOperationStatus { get; }

        #endregion

        #region Events

        event EventHandler CCDataChanged;
        event EventHandler CCResultsChanged;
        event EventHandler CCHostStateChanged;

        #endregion

        #region Operations

        void UpdateCZalreTraHostState(CCHostState state, ErrorCode errorCode, float progress);
        /// <summary>
        /// Takes the same state, error code and progress as the overload above, plus a group id, a
        /// rule id and a file name.
        /// </summary>
        void UpdateCZalreTraHostState(CCHostState state, ErrorCode errorCode, float progress, int groupId, int ruleId, string fileName);
        void UpdateCCRegistryHostState(CCHostState state, ErrorCode errorCode, float progress);

        /// <summary>
        /// Applies a host state notification received while the host state monitor runs.
        /// </summary>
        void CCUpdateHostState(ProtoNotificationType notification);

        void UpdateCCSettings(ProtoZalreTraSettingsTypeSettings settings);
        void UpdateCCSettings(CCSettings settings);
        void UpdateCCRules(ProtoZalreTraSettingsType settings, bool leaveIcons);
        /// <summary>
        /// updateIfAllExists defaults to false, so callers that pass two arguments get false; the
        /// default is compiled into each call site, so a new default reaches only callers that are
        /// rebuilt.
        /// </summary>
        void UpdateCCRules(CCSettings settings, bool leaveIcons, bool updateIfAllExists = false);
        void UpdateCCRulesAndUsers(ProtoZalreTraSettingsType settings);
        void UpdateCCStartupItems(ProtoZalreTraSettingsType settings);
        /// <summary>
        /// Takes the whole settings object; its uninstallItems part holds the item array and a
        /// separate icons array of guid strings with base64 binary data.
        /// </summary>
        void UpdateCCUninstallItems(ProtoZalreTraSettingsType settings);
        void UpdateAppResults(CCResults results);
        void UpdateAppResults(ProtoZalreTraResultsType results);
        void UpdateRegistryResults(CCResults results);
        void UpdateRegistryResults(ProtoZalreTraResultsType results);
        void RemoveRegistryResults(CCRegistryResults results);
        void RemoveRegistryResults(CCSettings settings);
        void DeleteCCStartupItems(IEnumerable<CCStartupItem> items);
        void UpdateCCStartupItemsEnable(IEnumerable<CCStartupItem> items);
        void DeleteCCUninstallItems(IEnumerable<CCUninstallItem> items);
        /// <summary>
        /// Overloads on both the entity and the Proto item type;
        /// ProtoZalreTraSettingsTypeUninstallItems builds one Proto item for each entry of
        /// CCUninstallItems.Items.
        /// </summary>
        void DeleteCCUninstallItems(IEnumerable<ProtoCCUninstallItemType> items);
        void RenameCCUninstallItem(IEnumerable<ProtoCCUninstallItemType> items, string newName);

        #endregion
    }
}
