/*
 * Finishes the NetworkTreeControl partial class with its logger, the image index names, localized
 * menu captions, per-service licence refresh counters, event-raising helpers and disposal.
 * SetStrings fills every context menu caption from CultureManager, one group of items per kind of
 * tree node. The licence counters live in licenseRefreshLog, keyed by the id the model gives a
 * service, and both counter methods guard it with licenseRefreshLogLock. Each Fire method raises
 * one of the control's events with this control as sender and the node's object in the arguments.
 * Dispose releases the component container and four brushes that the rest of the class draws with.
 */
using System;
using System.Reflection;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Windows.Helpers;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    /// <summary>
    /// The tail of the network tree: its log, image indexes, menu texts, licence refresh counters,
    /// the raising of its events and its disposal.
    /// </summary>
    public partial class NetworkTreeControl
    {
        /// <summary>
        /// One static logger for the class. Reflection finds the declaring type, so the logger is
        /// named after NetworkTreeControl without a string literal.
        /// </summary>
        private static readonly log4net.ILog log =
            log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Positions in ilMain, in the order the constructor adds the images.
        /// </summary>
        public enum IconIndex
        {
            /// <summary>
            /// Administrator is 0 and each next member is one more, up to ChartPie at 18, for 19
            /// members. Adding, removing or moving a member shifts every later index, so the enum
            /// must change together with the order in which the images are added.
            /// </summary>
            Administrator,
            Network,
            Group,
            ComputerNonWindows,
            ComputerBlack,
            ComputerGray,
            ComputerBlue,
            ComputerRed,
            ComputerGreen,
            Reporting,
            SystemMonitor,
            DatabaseInsert,
            PredefinedReport,
            /// <summary>
            /// GroupAD is 13, after the report and monitor icons rather than next to Group at 2;
            /// any image added between them moves it.
            /// </summary>
            GroupAD,
            ReportsGroup,
            ChartTable,
            ChartCrossTable,
            ChartBar,
            ChartPie
        }

        /// <summary>
        /// Every menu caption is looked up again on each call, so calling this after a culture
        /// change relabels all the menus. A menu item not listed here keeps whatever caption it
        /// had.
        /// </summary>
        private void SetStrings()
        {
            // The administrator menu has a single item, the one that adds a network.
            miAdministratorAddNetwork.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Administrator_AddNetwork];

            // Items named miAcService and items named miNetwork belong to the same network node
            // menu, and all of them take NETTREECTRL_Menu_Network keys.
            miAcServiceConnect.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Network_Connect];
            miAcServiceDisconnect.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Network_Disconnect];
            miAcServiceEdit.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Network_EditNetwork];
            miAcServiceDelete.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Network_DeleteNetwork];
            miNetworkScanHosts.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Network_ScanForHosts];
            miNetworkAddGroup.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Network_AddGroup];
            miNetworkInstallClient.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Network_InstallClient];
            miNetworkUpgradeClient.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Network_UpgradeClient];
            miNetworkUninstallClient.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Network_UninstallClient];
            miNetworkRefresh.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Network_Refresh];
            miNetworkPerformAudit.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Network_PerformAudit];
            miNetworkCCAnalyze.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Network_CC_Analyze];
            miNetworkCCClean.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Network_CC_Clean];
            miNetworkCCRegistryClean.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Network_CC_RegistryClean];
            miNetworkCCSettings.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Network_CC_Settings];
            miNetworkDFAnalyzeSystemDrives.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Network_DF_AnalyzeSystemDrives];
            miNetworkDFDefragSystemDrives.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Network_DF_DefragSystemDrives];
            miNetworkDFSettings.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Network_DF_Settings];

            // Group items are not all named miGroup (miDeleteGroup, miRefreshGroup,
            // miAnalyzeGroup, miCleanGroup), but every one takes a NETTREECTRL_Menu_Group key.
            miGroupAddNewGroup.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Group_AddGroup];
            miGroupProperties.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Group_EditGroup];
            miDeleteGroup.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Group_DeleteGroup];
            miGroupAddNewHost.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Group_AddHost];
            miGroupInstallClient.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Group_InstallClient];
            miGroupUpgradeClient.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Group_UpgradeClient];
            miGroupUninstallClient.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Group_UninstallClient];
            miGroupReloadADGroup.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Group_ReloadAD];
            miRefreshGroup.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Group_Refresh];
            miGroupPerformAudit.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Group_PerformAudit];
            miAnalyzeGroup.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Group_CC_Analyze];
            miCleanGroup.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Group_CC_Clean];
            miGroupCCRegistryClean.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Group_CC_RegistryClean];
            miGroupCCSettings.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Group_CC_Settings];
            miGroupAnalyzeSystemDrives.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Group_DF_AnalyzeSystemDrives];
            miGroupDefragSystemDrives.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Group_DF_DefragSystemDrives];
            miGroupDFSettings.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Group_DF_Settings];

            // Host menu captions, including move to another group and remote desktop, which only
            // the host menu has.
            miMoveHostToGroup.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Host_MoveToGroup];
            miHostProperties.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Host_EditHost];
            miHostDelete.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Host_DeleteHost];
            miHostInstallClient.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Host_InstallClient];
            miHostUpgradeClient.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Host_UpgradeClient];
            miHostRestartClient.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Host_RestartClient];
            miHostUninstallClient.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Host_UninstallClient];
            miHostRefresh.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Host_Refresh];
            miHostPerformAudit.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Host_PerformAudit];
            miHostRemoteDesktop.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Host_RemoteDesktop];
            miHostCCAnalyze.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Host_CC_Analyze];
            miHostCCClean.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Host_CC_Clean];
            miHostCCRegistryClean.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Host_CC_RegistryClean];
            miHostCCSettings.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Host_CC_Settings];
            miHostDFAnalyzeSystemDrive.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Host_DF_AnalyzeSystemDrives];
            miHostDFDefragSystemDrive.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Host_DF_DefragSystemDrives];
            miHostDFSettings.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Host_DF_Settings];

            // Report menu: run, edit, and remove, which takes the Delete key.
            miReportRun.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Report_Run];
            miReportEdit.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Report_Edit];
            miReportRemove.Caption = CultureManager.Strings[TRS.NETTREECTRL_Menu_Report_Delete];
        }

        #region Licence refresh counters

        /// <summary>
        /// Counts the licence changes of a service since its last login, by its id in the model.
        /// </summary>
        private void ZeroLicenseRefreshEntry(IGeneralACService acService)
        {
            // Writing through the indexer adds the entry or overwrites an existing one, so a later
            // increment starts again from 1. Both counter methods take the same lock, so a reset
            // and an increment of one id never interleave.
            lock (licenseRefreshLogLock)
            {
                licenseRefreshLog[model.GetId(acService)] = 0;
            }
        }

        private int IncrementLicenseRefreshEntry(IGeneralACService acService)
        {
            lock (licenseRefreshLogLock)
            {
                int id = model.GetId(acService);
                int count;
                // If the id is absent, TryGetValue leaves count at 0. The first increment then
                // stores and returns 1, and a second returns 2.
                licenseRefreshLog.TryGetValue(id, out count);
                licenseRefreshLog[id] = ++count;
                // The new value is read inside the lock, so each caller gets its own count even
                // when several increment at once.
                return count;
            }
        }

        #endregion

        #region Events raising

        /// <summary>
        /// Each Fire method below raises its event only when a handler is attached, with this
        /// control as sender.
        /// </summary>
        private void FireAdministratorSelectedEvent()
        {
            if (AdministratorSelected != null)
                AdministratorSelected(this, EventArgs.Empty);
        }

        private void FireTrialExpiredAcServiceConnected()
        {
            if (TrialExpiredAcServiceConnected != null)
                TrialExpiredAcServiceConnected(this, EventArgs.Empty);
        }

        private void FireProhibitedPersonsAcServiceEvent()
        {
            if (ProhibitedPersonsAcServiceEvent != null)
                ProhibitedPersonsAcServiceEvent(this, EventArgs.Empty);
        }

        private void FireTrialCheckCleanClickedEvent()
        {
            if (TrialCheckCleanClicked != null)
                TrialCheckCleanClicked(this, EventArgs.Empty);
        }

        /// <summary>
        /// Each selection carries only the one object it is about in AdministratorEventArgs; the
        /// other members keep their defaults.
        /// </summary>
        private void FireAcServiceSelectedEvent(IGeneralACService acService)
        {
            if (AcServiceSelected != null)
                AcServiceSelected(this, new AdministratorEventArgs { AcService = acService });
        }

        private void FireGroupSelectedEvent(IGeneralGroup group)
        {
            if (GroupSelected != null)
                GroupSelected(this, new AdministratorEventArgs { Group = group });
        }

        /// <summary>
        /// Host selection also passes the plugin that asked for it and the section of the host view
        /// to open.
        /// </summary>
        private void FireHostSelectedEvent(IGeneralHost host, Plugin originator, CCSection ccSection)
        {
            if (HostSelected != null)
                HostSelected(this, new AdministratorEventArgs { Host = host, Originator = originator, CCSection = ccSection });
        }

        private void FireReportsSelectedEvent(Reporting reporting)
        {
            if (ReportsSelected != null)
                ReportsSelected(this, new AdministratorEventArgs { Reporting = reporting });
        }

        private void FireReportsGroupSelectedEvent(RPReportGroup reportGroup)
        {
            if (ReportsGroupSelected != null)
                ReportsGroupSelected(this, new AdministratorEventArgs { ReportGroup = reportGroup });
        }

        private void FirePredefinedReportSelectedEvent(RPPredefinedReport report)
        {
            if (PredefinedReportSelected != null)
                PredefinedReportSelected(this, new AdministratorEventArgs { PredefinedReport = report });
        }

        /// <summary>
        /// Raised with the same kind of arguments as the report selection, but on a separate event
        /// for the run command.
        /// </summary>
        private void FirePredefinedReportRunClickedEvent(RPPredefinedReport report)
        {
            if (PredefinedReportRunClicked != null)
                PredefinedReportRunClicked(this, new AdministratorEventArgs { PredefinedReport = report });
        }

        /// <summary>
        /// Host, group and service go together into one ActionEventArgs with the requested action,
        /// whichever of them the caller passes.
        /// </summary>
        private void FireActionTakenEvent(IGeneralHost host, IGeneralGroup group, IGeneralACService acService, RequestAction action)
        {
            if (ActionTaken != null)
                ActionTaken(this, new ActionEventArgs { Host = host, Group = group, AcService = acService, Action = action });
        }

        #endregion

        /// <summary>
        /// Only when disposing is true are the component container and the brushes released. A call
        /// from the finalizer, with disposing false, goes straight to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
                windowBrush.Dispose();
                highlightBackBrush.Dispose();
                highlightForeBrush.Dispose();
                blueBrush.Dispose();
            }
            // The base class runs last, after this class has released what it owns.
            base.Dispose(disposing);
        }
    }
}
