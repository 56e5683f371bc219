/*
 * Drives the console's cleaner UI (CCSettingsForm, CCPluginGroupControl, CCActionTaker and
 * CCFolderEditForm) against a StandInService, with GeneralPlugin and CCPlugin registered in
 * PluginManager by Register. Settings and rules are seeded through CCPlugin directly, then edited
 * in a form or view and saved through its private click handler. They are read back by opening a
 * new form or view on a new connection, so only what reached the service can show. MessageBoxes
 * reaches private controls by field name and answers or counts the dialogs each click opens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Shared.Plugins;
using Norravo.DRANENEX.Tests.Service;
using Norravo.DRANENEX.Windows.Helpers.ActionTakers;
using Norravo.DRANENEX.Windows.UI.Controls;
using Norravo.DRANENEX.Windows.UI.Forms;
using Xunit;

namespace Norravo.DRANENEX.Tests.Console
{
    /// <summary>
    /// The console's cleaner settings form, group view and licence gate against the stand-in service,
    /// with the plugins registered as the console's start registers them.
    /// </summary>
    [Collection("Console")]
    public class CleanerViewTests
    {
        [Fact]
        public void GroupSettingsEditedInTheFormShowInANewForm()
        {
            using (StandInService service = new StandInService())
            {
                ProtoGroupType office = service.AddGroup();
                CCPlugin plugin = Register();
                // One cookie domain is seeded so the form has something to load, and so
                // OpenSettings, which waits for a non-empty cookie list, can return.
                CCSettings seed = new CCSettings { CookieDomains = new List<string> { "example.org" } };
                CCSettings invalid = null;
                // invalid starts null and is passed by ref; its value afterwards is not checked.
                Assert.Equal(ErrorCode.NoError, plugin.EditCCSettings(StandInService.GroupOf(service.Connect(), office), seed, ref invalid));

                CCSettingsForm form = OpenSettings(service, office);
                Assert.Equal(new[] { "example.org" }, Items(form, "lbCookieDomains"));
                MessageBoxes.Field<CheckEdit>(form, "rbSecure").Checked = true;
                // Index 3 of the passes list is expected to be Gutmann, as the check after the
                // reload shows.
                MessageBoxes.Field<PFImageDropDownControl>(form, "ddPasses").SelectedIndex = 3;
                MessageBoxes.Field<CheckEdit>(form, "cbScheduleEnable").Checked = true;
                MessageBoxes.Field<CheckEdit>(form, "rbWeekly").Checked = true;
                MessageBoxes.Field<PFUpDownControl>(form, "nudWeeklyEveryWeeks").Value = 3;
                // The other days are unticked explicitly, so the saved set is exactly Tuesday and
                // Saturday.
                foreach (string day in WeekDays) { MessageBoxes.Field<CheckEdit>(form, "cbWeekly" + day).Checked = day == "Tuesday" || day == "Saturday"; }
                // WhileOpen's first callback fills each edit dialog that opens while its second
                // callback clicks the add button.
                MessageBoxes.WhileOpen(f => MessageBoxes.Fill<CCFolderEditForm>(f, d => { d.Path = "C:\\Logs"; d.Recurse = RecurseMode.FilesOnly; }),
                    () => MessageBoxes.Click(form, "btnIncludeAddFolder_Click"));
                MessageBoxes.WhileOpen(f => MessageBoxes.Fill<CCFileEditForm>(f, d => d.Path = "C:\\Keep\\notes.txt"),
                    () => MessageBoxes.Click(form, "btnExcludeAddFile_Click"));
                MessageBoxes.WhileOpen(f => MessageBoxes.Fill<AddCookieDomainForm>(f, d => MessageBoxes.Field<Control>(d, "txtDomain").Text = "example.net"),
                    () => MessageBoxes.Click(form, "btnCookiesAdd_Click"));

                // A group's save asks first whether to overwrite its hosts' settings.
                MessageBoxes.WhileOpen(MessageBoxes.AnswerYes, () => { MessageBoxes.Run(form, "btnOk_Click"); MessageBoxes.Pump(() => !form.Visible); });
                // Pump waits inside the callback until the form hides, so the overwrite question
                // is answered while it is asked; Visible false then means the save finished.
                Assert.False(form.Visible, "the form closes once the service took the settings");
                // Cleanup is called by hand once the form has closed.
                form.Cleanup();

                // A second form on a new connection can only show what the service kept, not the
                // first form's in-memory values.
                CCSettingsForm again = OpenSettings(service, office);
                Assert.Equal(new[] { "example.org", "example.net" }, Items(again, "lbCookieDomains"));
                Assert.True(MessageBoxes.Field<CheckEdit>(again, "rbSecure").Checked);
                Assert.Equal(CCDeletionMode.Gutmann, ((ImageComboBoxItem)MessageBoxes.Field<PFImageDropDownControl>(again, "ddPasses").SelectedItem).Value);
                Assert.True(MessageBoxes.Field<CheckEdit>(again, "cbScheduleEnable").Checked);
                Assert.True(MessageBoxes.Field<CheckEdit>(again, "rbWeekly").Checked);
                Assert.Equal(3m, MessageBoxes.Field<PFUpDownControl>(again, "nudWeeklyEveryWeeks").Value);
                Assert.Equal(new[] { "Tuesday", "Saturday" }, WeekDays.Where(d => MessageBoxes.Field<CheckEdit>(again, "cbWeekly" + d).Checked));
                // The folder entry must start with PATH|C:\Logs\*.*|; the text after that is not
                // pinned down, while the file entry must match whole.
                Assert.StartsWith("PATH|C:\\Logs\\*.*|", Assert.Single(Items(again, "lbInclude")));
                Assert.Equal("FILE|C:\\Keep\\notes.txt", Assert.Single(Items(again, "lbExclude")));
                again.Close();
                again.Cleanup();
            }
        }

        [Fact]
        public void RuleSelectionSavedInTheGroupViewComesBackOnReload()
        {
            using (StandInService service = new StandInService())
            {
                ProtoGroupType office = service.AddGroup();
                CCPlugin plugin = Register();
                // The host's rules as its agent reported them: of the browser's two rules only Cache is selected.
                Assert.Equal(ErrorCode.NoError, plugin.EditCCRules(HostOf(service, office, null), Rules()));

                using (Form window = new Form())
                {
                    // ShowView gets a host whose rules were read with RefreshCCRules, so the
                    // selection starts as the agent reported it: Cache true, History false.
                    CCPluginGroupControl view = ShowView(window, HostOf(service, office, plugin));
                    Assert.Equal(new[] { true, false }, Selection(view));
                    // The custom option is set and History ticked in the inner TreeView, whose
                    // first root node is the Browser group from Rules.
                    MessageBoxes.Field<CheckEdit>(view, "rbCleanerAppCustom").Checked = true;
                    TreeView tree = MessageBoxes.Field<TreeView>(MessageBoxes.Field<CCRulesTreeView>(view, "tvCleanerAppRules"), "tvRules");
                    tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "History").Checked = true;
                    // Saving the rules is expected to show no message box.
                    Assert.Equal(0, MessageBoxes.Click(view, "btnCleanerSaveRules_Click"));
                    view.Cleanup();
                }

                using (Form window = new Form())
                {
                    // A new connection and a new view read the rules again; both rules now
                    // selected shows that the save reached the service.
                    CCPluginGroupControl view = ShowView(window, HostOf(service, office, plugin));
                    Assert.Equal(new[] { true, true }, Selection(view));
                    view.Cleanup();
                }
            }
        }

        [Fact]
        public void AnalyseStopsAtTheLicenceCheck()
        {
            using (StandInService service = new StandInService())
            {
                ProtoGroupType office = service.AddGroup();
                Register();
                int analyses = 0;
                // The analyse handler is wrapped so each analyse request that reaches the service
                // is counted, while the original still answers it.
                ManagementService.StandIn.ServiceState.Handler analyse = service.State.Handlers[RequestAction.CZalreTraAnalyzeHost];
                service.State.Handlers[RequestAction.CZalreTraAnalyzeHost] = call => { Interlocked.Increment(ref analyses); analyse(call); };

                Host host = HostOf(service, office, null);
                // CloseWhile closes and counts the one message the call shows; zero analyses prove
                // the action stopped before any request was sent.
                Assert.Equal(1, MessageBoxes.CloseWhile(() => CCActionTaker.CleanerAnalyzeHostStartModal(host)));
                Assert.Equal(0, analyses);
            }
        }

        [Fact]
        public void IncludeFolderWithoutPathIsRefused()
        {
            using (CCFolderEditForm folder = new CCFolderEditForm())
            {
                // An empty include path with the recurse option shown must bring up one message
                // and leave DialogResult other than OK.
                folder.ShowRecurseOption = true;
                folder.Path = "";
                folder.Show();
                Assert.Equal(1, MessageBoxes.Click(folder, "btnOk_Click"));
                Assert.NotEqual(DialogResult.OK, folder.DialogResult);
            }
        }

        /// <summary>
        /// The order matters: the reload test compares the ticked days in this order.
        /// </summary>
        private static readonly string[] WeekDays = { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday" };

        private static CCPlugin Register()
        {
            // GeneralPlugin is registered as well; the returned CCPlugin is the same instance the
            // console's code finds in PluginManager.
            PluginManager.Instance.Register(typeof(IGeneralPlugin), StandInService.Plugin<GeneralPlugin>());
            CCPlugin plugin = StandInService.Plugin<CCPlugin>();
            PluginManager.Instance.Register(typeof(ICCPlugin), plugin);
            return plugin;
        }

        // The group's host on a new connection; with a plugin, its rules read in as the network tree does.
        private static Host HostOf(StandInService service, ProtoGroupType group, CCPlugin plugin)
        {
            // The first host of the group as AddGroup created it; with a null plugin no rules are
            // read, as the seeding and the analyse test need.
            Host host = (Host)StandInService.GroupOf(service.Connect(), group).Hosts[0];
            if (plugin != null) { Assert.Equal(ErrorCode.NoError, plugin.RefreshCCRules(host)); }
            return host;
        }

        private static CCSettingsForm OpenSettings(StandInService service, ProtoGroupType group)
        {
            CCSettingsForm form = new CCSettingsForm();
            form.Initialize(StandInService.GroupOf(service.Connect(), group));
            form.Show();
            // Waits until the cookie domain list is filled, so the settings have arrived before
            // the test reads or edits them; a group with no cookie domains never meets this
            // condition.
            MessageBoxes.Pump(() => Items(form, "lbCookieDomains").Length > 0);
            return form;
        }

        private static CCPluginGroupControl ShowView(Form window, Host host)
        {
            // The view is docked into a shown window before Initialize and LoadHosts; DoEvents
            // then runs pending messages so the rules tree is filled.
            CCPluginGroupControl view = new CCPluginGroupControl { Dock = DockStyle.Fill };
            window.Controls.Add(view);
            window.Show();
            view.Initialize();
            view.LoadHosts(new List<ICCHost> { host });
            Application.DoEvents();
            return view;
        }

        private static bool[] Selection(CCPluginGroupControl view)
        {
            // Assert.Single requires exactly one rule group, the Browser group from Rules.
            CCRuleGroup browser = Assert.Single(MessageBoxes.Field<CCRulesTreeView>(view, "tvCleanerAppRules").GetRules());
            return browser.Rules.Select(r => r.Selected).ToArray();
        }

        private static string[] Items(Control form, string list)
        {
            // Items compare by their ToString text, which is how folder and file entries are
            // checked.
            return MessageBoxes.Field<ListBoxControl>(form, list).Items.Cast<object>().Select(i => i.ToString()).ToArray();
        }

        private static CCSettings Rules()
        {
            // Cache selected and History not gives the true, false pair the reload test expects
            // first; the group Id 10, rule Ids 1 and 2 and Custom mode are the rest of the seed.
            CCRuleGroup browser = new CCRuleGroup { Id = 10, Name = "Browser", Rules = new List<CCRule> {
                new CCRule { Id = 1, Name = "Cache", Selected = true }, new CCRule { Id = 2, Name = "History", Selected = false } } };
            return new CCSettings { ApplicationRules = new CCRules { Mode = RulesMode.Custom, Groups = new List<CCRuleGroup> { browser } } };
        }
    }
}
