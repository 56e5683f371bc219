/*
 * Turns user requests to analyze or defragment drives into DF plugin calls, after checking the
 * host's, group's or network's license flags and reporting refusals in message boxes. Single-drive
 * and file requests go through private helpers that may ask about SSDs and then queue one
 * ACServiceTask on a named worker pool. Requests for system drives on a host, group or network
 * build one delegate per host instead. Those delegates go to a ModalActionForm that is
 * initialized, shown modally and then cleaned up. Every plugin call goes through DfPluginObject,
 * which fetches the plugin from PluginManager on first use and keeps it.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Shared.Plugins;
using Norravo.DRANENEX.Shared.Utils.BackgroundTasks;
using Norravo.DRANENEX.Windows.Helpers.BackgroundTasks;
using Norravo.DRANENEX.Windows.UI.Forms;

namespace Norravo.DRANENEX.Windows.Helpers.ActionTakers
{
    static class DFActionTaker
    {
        #region Private Members

        /// <summary>
        /// Cache for the DF plugin; stays null until DfPluginObject first loads it successfully.
        /// </summary>
        private static IDFPlugin dfPluginObject;

        /// <summary>
        /// A null cache triggers a PluginManager lookup, and a lookup that also gives null ends in
        /// InvalidOperationException, so callers never receive null. A failed lookup leaves the
        /// cache null, so the next access tries again.
        /// </summary>
        private static IDFPlugin DfPluginObject
        {
            get
            {
                if (dfPluginObject == null)
                    dfPluginObject = PluginManager.Instance.GetPlugin<IDFPlugin>();

                if (dfPluginObject == null)
                    throw new System.InvalidOperationException("Cannot instantiate DF plugin");
                else
                    return dfPluginObject;
            }
        }

        /// <summary>
        /// Pool that receives every job queued by the private single-drive and file helpers; the
        /// modal system-drive paths hand their work to ModalActionForm instead.
        /// </summary>
        private static readonly string PoolName = "defaultWindowsPool";

        /// <summary>
        /// Reads the shared pool manager on each access instead of keeping a reference of its own.
        /// </summary>
        private static PoolManager WorkerPoolManager
        {
            get
            {
                return Shared.Utils.BackgroundTasks.WorkerPoolManager.PoolManager;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Null arguments return silently, and an unlicensed host gets the not-purchased message.
        /// Otherwise the analysis is queued (onThread true), so the UI thread returns at once.
        /// </summary>
        public static void AnalyzeHostSingleDrive(IDFHost host, IDFLogicalDrive drive)
        {
            if (host == null || drive == null) return;

            if (host.DFCanAnalyze == false)
            {
                ControlsHelper.MessageBox(CultureManager.Strings[TRS.ACHELPER_FeatureNotPurchased], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            AnalyzeDrive(host, drive, true);
        }

        public static void AnalyzeHostSystemDrives(IDFHost host)
        {
            if (host == null) return;

            if (host.DFCanAnalyze == false)
            {
                ControlsHelper.MessageBox(CultureManager.Strings[TRS.ACHELPER_FeatureNotPurchased], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The form shows progress and runs the delegate passed to Initialize. Initialize must
            // come before ShowDialog, and Cleanup runs only after the dialog closes because
            // ShowDialog blocks.
            ModalActionForm progressForm = new ModalActionForm() { Prompt = CultureManager.Strings[TRS.NETTREECTRL_DF_StartingAnalysisOnHost] };
            progressForm.Initialize(host, RequestAction.DFAnalyze, delegate()
            {
                // The drive list is refreshed only when missing or empty; the loop below reads
                // host.DFDrives again, not the local copy, so it sees the refreshed list.
                var drives = host.DFDrives;
                if (drives == null || drives.Count < 1)
                    DfPluginObject.RefreshDrives(host);

                foreach (var drive in host.DFDrives)
                {
                    // Returns at the first system drive, so one drive is analyzed and its
                    // ErrorCode is the result; a host with no system drive reports Success without
                    // starting anything.
                    if (drive.IsSystemDrive)
                        return DfPluginObject.StartAnalysis(host, drive);
                }
                return ErrorCode.Success;

            });
            progressForm.ShowDialog();
            progressForm.Cleanup();
        }

        /// <summary>
        /// Same license check as the single-host version, but the work is split into one invoker
        /// per host of the group, all run by one modal form.
        /// </summary>
        public static void AnalyzeGroupSystemDrives(IDFGroup group)
        {
            if (group == null) return;

            if (group.DFCanAnalyze == false)
            {
                ControlsHelper.MessageBox(CultureManager.Strings[TRS.ACHELPER_FeatureNotPurchased], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            ModalActionForm progressForm = new ModalActionForm();

            progressForm.Prompt = CultureManager.Strings[TRS.NETTREECTRL_DF_StartingAnalysisOnHosts];

            // The group is cast to IGeneralGroup for both its host list and its AC service, so the
            // object passed in must implement that interface or the cast throws
            // InvalidCastException.
            IDFHost[] hosts = ((IGeneralGroup)group).AllHosts;
            // hosts[i], requestActions[i] and requestInvokers[i] describe the same job, so both
            // lists are filled in the same loop iteration and sized to the host count.
            List<ACServiceTask.SimpleACRequestInvoker> requestInvokers = new List<ACServiceTask.SimpleACRequestInvoker>(hosts.Length);
            List<RequestAction> requestActions = new List<RequestAction>(hosts.Length);

            foreach (IDFHost hostPtr in hosts)
            {
                // Copying the loop variable gives each delegate its own captured host, so each
                // invoker acts on the host of its iteration when the form runs it later.
                IDFHost tmpHost = hostPtr;
                requestInvokers.Add(delegate()
                {
                    var drives = tmpHost.DFDrives;
                    if (drives == null || drives.Count < 1)
                        DfPluginObject.RefreshDrives(tmpHost);

                    // Same rule as the single-host delegate: the first system drive is analyzed
                    // and its result returned; no system drive means Success.
                    foreach (var drive in tmpHost.DFDrives)
                    {
                        if (drive.IsSystemDrive)
                            return DfPluginObject.StartAnalysis(tmpHost, drive);
                    }
                    return ErrorCode.Success;
                });
                requestActions.Add(RequestAction.DFAnalyze);
            }

            // The multi-host Initialize overload takes the group's AC service plus the three
            // parallel arrays, each entry tagged DFAnalyze.
            progressForm.Initialize(((IGeneralGroup)group).AcService, hosts, requestActions.ToArray(), requestInvokers.ToArray());
            progressForm.ShowDialog();
            progressForm.Cleanup();
        }

        public static void AnalyzeNetworkSystemDrives(IDFNetwork network)
        {
            if (network == null) return;

            if (network.DFCanAnalyze == false)
            {
                ControlsHelper.MessageBox(CultureManager.Strings[TRS.ACHELPER_FeatureNotPurchased], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            ModalActionForm progressForm = new ModalActionForm();

            progressForm.Prompt = CultureManager.Strings[TRS.NETTREECTRL_DF_StartingAnalysisOnHosts];

            // Hosts come straight from the network, while the AC service for the form is obtained
            // further down from the network's AdministratorModel.
            IDFHost[] hosts = network.DFAllHosts;
            List<ACServiceTask.SimpleACRequestInvoker> requestInvokers = new List<ACServiceTask.SimpleACRequestInvoker>(hosts.Length);
            List<RequestAction> requestActions = new List<RequestAction>(hosts.Length);

            foreach (IDFHost hostPtr in hosts)
            {
                // Per-iteration copy so each captured delegate keeps its own host.
                IDFHost tmpHost = hostPtr;
                requestInvokers.Add(delegate()
                {
                    var drives = tmpHost.DFDrives;
                    if (drives == null || drives.Count < 1)
                        DfPluginObject.RefreshDrives(tmpHost);

                    foreach (var drive in tmpHost.DFDrives)
                    {
                        if (drive.IsSystemDrive)
                            return DfPluginObject.StartAnalysis(tmpHost, drive);
                    }
                    return ErrorCode.Success;
                });
                requestActions.Add(RequestAction.DFAnalyze);
            }

            // network must implement IGeneralNetwork and its AdministratorModel must be an
            // IGeneralACService, otherwise these casts throw InvalidCastException.
            progressForm.Initialize((IGeneralACService)((IGeneralNetwork)network).AdministratorModel, hosts, requestActions.ToArray(), requestInvokers.ToArray());
            progressForm.ShowDialog();
            progressForm.Cleanup();
        }

        /// <summary>
        /// Defrag entry points share one refusal cascade. An expired defrag license ends with a
        /// key-expired message. Otherwise a trial license gets a Yes/No prompt whose Yes opens the
        /// trial URL, and any other case shows the not-purchased message. Every refusal branch
        /// returns without defragmenting.
        /// </summary>
        public static void DefragHostSingleDrive(IDFHost host, IDFLogicalDrive drive)
        {
            if (host == null || drive == null) return;

            if (host.DFCanDefrag == false)
            {
                if (host.DFDefragExpired)
                {
                    ControlsHelper.MessageBox(CultureManager.Strings[TRS.ACHELPER_LicenseKeyExpired], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // A null License is handled like a non-trial license and falls through to the
                // not-purchased message.
                if (host.License != null && host.License.IsTrial)
                {
                    // Open a browser to the purchase page
                    if (ControlsHelper.MessageBox(CultureManager.Strings[TRS.ACHELPER_FeatureNotPurchasedInTrial], Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                        Helper.GoToUrl(CultureManager.Strings[TRS.URL_Trial]);
                }
                else
                {
                    ControlsHelper.MessageBox(CultureManager.Strings[TRS.ACHELPER_FeatureNotPurchased], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }

            // Goes to the queued path; the SSD confirmation inside DefragDrive still runs here on
            // the calling thread before anything is queued.
            DefragDrive(host, drive, true);
        }

        /// <summary>
        /// Same refusal cascade as the single-drive defrag, then one modal job for the host's
        /// system drive.
        /// </summary>
        public static void DefragHostSystemDrives(IDFHost host)
        {
            if (host == null) return;

            if (host.DFCanDefrag == false)
            {
                if (host.DFDefragExpired)
                {
                    ControlsHelper.MessageBox(CultureManager.Strings[TRS.ACHELPER_LicenseKeyExpired], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (host.License != null && host.License.IsTrial)
                {
                    // Open a browser to the purchase page
                    if (ControlsHelper.MessageBox(CultureManager.Strings[TRS.ACHELPER_FeatureNotPurchasedInTrial], Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                        Helper.GoToUrl(CultureManager.Strings[TRS.URL_Trial]);
                }
                else
                {
                    ControlsHelper.MessageBox(CultureManager.Strings[TRS.ACHELPER_FeatureNotPurchased], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }

            ModalActionForm progressForm = new ModalActionForm() { Prompt = CultureManager.Strings[TRS.NETTREECTRL_DF_StartingDefragOnHost] };
            progressForm.Initialize(host, RequestAction.DFDefrag, delegate()
            {
                // Refreshes only a missing or empty drive list, then reads host.DFDrives again to
                // use the refreshed one.
                var drives = host.DFDrives;
                if (drives == null || drives.Count < 1)
                    DfPluginObject.RefreshDrives(host);

                foreach (var drive in host.DFDrives)
                {
                    // Unlike the single-drive path, SSDs are skipped here without a prompt. Only
                    // the first non-SSD system drive is defragmented, and a host whose system
                    // drives are all SSDs returns Success.
                    if (!drive.IsSsd && drive.IsSystemDrive)
                        return DfPluginObject.StartDefrag(host, drive);
                }
                return ErrorCode.Success;

            });
            progressForm.ShowDialog();
            progressForm.Cleanup();
        }

        /// <summary>
        /// Group version of the system-drive defrag: one invoker per host, shown in one modal form.
        /// </summary>
        public static void DefragGroupSystemDrives(IDFGroup group)
        {
            if (group == null) return;

            if (group.DFCanDefrag == false)
            {
                if (group.DFDefragExpired)
                {
                    ControlsHelper.MessageBox(CultureManager.Strings[TRS.ACHELPER_LicenseKeyExpired], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (group.License != null && group.License.IsTrial)
                {
                    // Open a browser to the purchase page
                    if (ControlsHelper.MessageBox(CultureManager.Strings[TRS.ACHELPER_FeatureNotPurchasedInTrial], Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                        Helper.GoToUrl(CultureManager.Strings[TRS.URL_Trial]);
                }
                else
                {
                    ControlsHelper.MessageBox(CultureManager.Strings[TRS.ACHELPER_FeatureNotPurchased], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }

            ModalActionForm progressForm = new ModalActionForm();

            progressForm.Prompt = CultureManager.Strings[TRS.NETTREECTRL_DF_StartingDefragOnHosts];

            // Same host source and parallel-array layout as AnalyzeGroupSystemDrives, but each
            // entry is tagged DFDefrag and the invoker skips SSDs.
            IDFHost[] hosts = ((IGeneralGroup)group).AllHosts;
            List<ACServiceTask.SimpleACRequestInvoker> requestInvokers = new List<ACServiceTask.SimpleACRequestInvoker>(hosts.Length);
            List<RequestAction> requestActions = new List<RequestAction>(hosts.Length);

            foreach (IDFHost hostPtr in hosts)
            {
                // Per-iteration copy so each delegate defrags the host of its own iteration.
                IDFHost tmpHost = hostPtr;
                requestInvokers.Add(delegate()
                {
                    var drives = tmpHost.DFDrives;
                    if (drives == null || drives.Count < 1)
                        DfPluginObject.RefreshDrives(tmpHost);

                    foreach (var drive in tmpHost.DFDrives)
                    {
                        if (!drive.IsSsd && drive.IsSystemDrive)
                            return DfPluginObject.StartDefrag(tmpHost, drive);
                    }
                    return ErrorCode.Success;
                });
                requestActions.Add(RequestAction.DFDefrag);
            }

            // Group must implement IGeneralGroup here as well, both for the hosts above and for
            // the AC service.
            progressForm.Initialize(((IGeneralGroup)group).AcService, hosts, requestActions.ToArray(), requestInvokers.ToArray());
            progressForm.ShowDialog();
            progressForm.Cleanup();
        }

        /// <summary>
        /// Network version of the system-drive defrag, taking hosts from DFAllHosts.
        /// </summary>
        public static void DefragNetworkSystemDrives(IDFNetwork network)
        {
            if (network == null) return;

            if (network.DFCanDefrag == false)
            {
                if (network.DFDefragExpired)
                {
                    ControlsHelper.MessageBox(CultureManager.Strings[TRS.ACHELPER_LicenseKeyExpired], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (network.License != null && network.License.IsTrial)
                {
                    // Open a browser to the purchase page
                    if (ControlsHelper.MessageBox(CultureManager.Strings[TRS.ACHELPER_FeatureNotPurchasedInTrial], Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                        Helper.GoToUrl(CultureManager.Strings[TRS.URL_Trial]);
                }
                else
                {
                    ControlsHelper.MessageBox(CultureManager.Strings[TRS.ACHELPER_FeatureNotPurchased], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }

            ModalActionForm progressForm = new ModalActionForm();

            progressForm.Prompt = CultureManager.Strings[TRS.NETTREECTRL_DF_StartingDefragOnHosts];

            // Hosts come from the network itself; the AC service is cast from AdministratorModel
            // when the form is initialized.
            IDFHost[] hosts = network.DFAllHosts;
            List<ACServiceTask.SimpleACRequestInvoker> requestInvokers = new List<ACServiceTask.SimpleACRequestInvoker>(hosts.Length);
            List<RequestAction> requestActions = new List<RequestAction>(hosts.Length);

            foreach (IDFHost hostPtr in hosts)
            {
                IDFHost tmpHost = hostPtr;
                requestInvokers.Add(delegate()
                {
                    var drives = tmpHost.DFDrives;
                    if (drives == null || drives.Count < 1)
                        DfPluginObject.RefreshDrives(tmpHost);

                    foreach (var drive in tmpHost.DFDrives)
                    {
                        // Each host contributes at most one defrag: its first system drive that is
                        // not an SSD.
                        if (!drive.IsSsd && drive.IsSystemDrive)
                            return DfPluginObject.StartDefrag(tmpHost, drive);
                    }
                    return ErrorCode.Success;
                });
                requestActions.Add(RequestAction.DFDefrag);
            }

            // Same casts as in AnalyzeNetworkSystemDrives; they throw if the network does not
            // implement the expected interfaces.
            progressForm.Initialize((IGeneralACService)((IGeneralNetwork)network).AdministratorModel, hosts, requestActions.ToArray(), requestInvokers.ToArray());
            progressForm.ShowDialog();
            progressForm.Cleanup();
        }

        /// <summary>
        /// Only host and drive are null-checked; files is passed on unchanged to DefragFiles and
        /// from there to the plugin.
        /// </summary>
        public static void DefragHostDriveFiles(IDFHost host, IDFLogicalDrive drive, List<string> files)
        {
            if (host == null || drive == null) return;

            if (host.DFCanDefrag == false)
            {
                if (host.DFDefragExpired)
                {
                    ControlsHelper.MessageBox(CultureManager.Strings[TRS.ACHELPER_LicenseKeyExpired], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (host.License != null && host.License.IsTrial)
                {
                    // Open a browser to the purchase page
                    if (ControlsHelper.MessageBox(CultureManager.Strings[TRS.ACHELPER_FeatureNotPurchasedInTrial], Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                        Helper.GoToUrl(CultureManager.Strings[TRS.URL_Trial]);
                }
                else
                {
                    ControlsHelper.MessageBox(CultureManager.Strings[TRS.ACHELPER_FeatureNotPurchased], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }

            // The SSD prompt in DefragFiles runs before the job is queued.
            DefragFiles(host, drive, files, true);
        }

        /// <summary>
        /// Same license cascade as the full defrag, then a quick defrag queued through
        /// QuickDefragDrive.
        /// </summary>
        public static void QuickDefragHostSingleDrive(IDFHost host, IDFLogicalDrive drive)
        {
            if (host == null || drive == null) return;

            if (host.DFCanDefrag == false)
            {
                if (host.DFDefragExpired)
                {
                    ControlsHelper.MessageBox(CultureManager.Strings[TRS.ACHELPER_LicenseKeyExpired], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (host.License != null && host.License.IsTrial)
                {
                    // Open a browser to the purchase page
                    if (ControlsHelper.MessageBox(CultureManager.Strings[TRS.ACHELPER_FeatureNotPurchasedInTrial], Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                        Helper.GoToUrl(CultureManager.Strings[TRS.URL_Trial]);
                }
                else
                {
                    ControlsHelper.MessageBox(CultureManager.Strings[TRS.ACHELPER_FeatureNotPurchased], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }

            QuickDefragDrive(host, drive, true);
        }

        /// <summary>
        /// With onThread true, the plugin call is wrapped in an ACServiceTask tagged DFAnalyze and
        /// queued on PoolName, returning before the analysis runs. With false, the plugin is called
        /// on the current thread and its ErrorCode is discarded. Every caller in this class passes
        /// true.
        /// </summary>
        private static void AnalyzeDrive(IDFHost host, IDFLogicalDrive drive, bool onThread)
        {
            if (host == null || drive == null) return;

            if (onThread)
            {
                // Queue the job to analyze the drive
                WorkerPoolManager.EnqueueTask(DFActionTaker.PoolName,
                                new ACServiceTask(host.AcService, RequestAction.DFAnalyze,
                                    delegate()
                                    {
                                        // The ErrorCode is returned to the ACServiceTask instead
                                        // of being checked here.
                                        return DfPluginObject.StartAnalysis(host, drive);
                                    }
                        ));
            }
            else
            {
                DfPluginObject.StartAnalysis(host, drive);
            }
        }

        /// <summary>
        /// Same queued-or-direct split as AnalyzeDrive, tagged DFDefrag and calling StartDefrag.
        /// </summary>
        private static void DefragDrive(IDFHost host, IDFLogicalDrive drive, bool onThread)
        {
            if (host == null || drive == null) return;

            // The SSD question comes before the onThread branch, so it always runs on the caller's
            // thread, and a No stops both paths. Because && short-circuits, non-SSD drives never
            // see the prompt.
            if (drive.IsSsd && ControlsHelper.MessageBox(string.Format(CultureManager.Strings[TRS.DRIVELISTCTRL_SsdDetectedDoDefrag], drive.DrivePath), Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            if (onThread)
            {
                // Queue the job to defrag the drive
                WorkerPoolManager.EnqueueTask(DFActionTaker.PoolName,
                                new ACServiceTask(host.AcService, RequestAction.DFDefrag,
                                    delegate()
                                    {
                                        return DfPluginObject.StartDefrag(host, drive);
                                    }
                        ));
            }
            else
            {
                DfPluginObject.StartDefrag(host, drive);
            }
        }

        /// <summary>
        /// Queued as DFFilesDefrag; the delegate captures the caller's list object, so the plugin
        /// gets the list's contents as they are when the task runs.
        /// </summary>
        private static void DefragFiles(IDFHost host, IDFLogicalDrive drive, List<string> files, bool onThread)
        {
            if (host == null || drive == null) return;

            // Same SSD confirmation as DefragDrive; a No answer cancels the file defrag before
            // anything is queued.
            if (drive.IsSsd && ControlsHelper.MessageBox(string.Format(CultureManager.Strings[TRS.DRIVELISTCTRL_SsdDetectedDoDefrag], drive.DrivePath), Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            if (onThread)
            {
                // Queue the job to defrag the files
                WorkerPoolManager.EnqueueTask(DFActionTaker.PoolName,
                                new ACServiceTask(host.AcService, RequestAction.DFFilesDefrag,
                                    delegate()
                                    {
                                        return DfPluginObject.StartDefragFiles(host, drive, files);
                                    }
                        ));
            }
            else
            {
                DfPluginObject.StartDefragFiles(host, drive, files);
            }
        }

        /// <summary>
        /// Same shape as DefragDrive, including the SSD prompt, but tagged DFQuickDefrag and
        /// calling StartQuickDefrag.
        /// </summary>
        private static void QuickDefragDrive(IDFHost host, IDFLogicalDrive drive, bool onThread)
        {
            if (host == null || drive == null) return;

            if (drive.IsSsd && ControlsHelper.MessageBox(string.Format(CultureManager.Strings[TRS.DRIVELISTCTRL_SsdDetectedDoDefrag], drive.DrivePath), Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            if (onThread)
            {
                // Queue the job to quick defrag the drive
                WorkerPoolManager.EnqueueTask(DFActionTaker.PoolName,
                                new ACServiceTask(host.AcService, RequestAction.DFQuickDefrag,
                                    delegate()
                                    {
                                        // The quick-defrag ErrorCode becomes the queued task's
                                        // result.
                                        return DfPluginObject.StartQuickDefrag(host, drive);
                                    }
                        ));
            }
            else
            {
                DfPluginObject.StartQuickDefrag(host, drive);
            }
        }

        #endregion
    }
}
