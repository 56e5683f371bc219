/*
 * Drives the defrag settings form, the host defrag action and the exclude-item dialog, the first
 * two against a StandInService. The helpers reach private controls by reflection and pump window
 * messages until the UI settles. The first two tests each add a group and register the general and
 * DF plugins before any form or action runs.
 */
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Entities.Defraggler;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Shared.Plugins;
using Norravo.DRANENEX.Tests.Service;
using Norravo.DRANENEX.Windows.Helpers.ActionTakers;
using Norravo.DRANENEX.Windows.UI.Controls;
using Norravo.DRANENEX.Windows.UI.Forms;
using Norravo.DRANENEX.Windows.UI.Forms.Defraggler;
using Xunit;

namespace Norravo.DRANENEX.Tests.Console
{
    /// <summary>
    /// The console's defrag settings form and its licence gate against the stand-in service, with the
    /// plugins registered as the console's start registers them.
    /// </summary>
    [Collection("Console")]
    public class DefragViewTests
    {
        [Fact]
        public void GroupScheduleEditedInTheFormShowsInANewForm()
        {
            using (StandInService service = new StandInService())
            {
                ProtoGroupType office = service.AddGroup();
                Register();

                DFSettingsForm form = OpenSettings(service, office);
                // These checkboxes are private fields reached by name through reflection, so
                // renaming a control in the form breaks these lines.
                MessageBoxes.Field<CheckEdit>(form, "cbScheduleEnable").Checked = true;
                MessageBoxes.Field<CheckEdit>(form, "rbWeekly").Checked = true;
                MessageBoxes.Field<CheckEdit>(form, "cbWeeklyThursday").Checked = true;

                // A group's save asks first whether to overwrite its hosts' settings.
                MessageBoxes.WhileOpen(MessageBoxes.AnswerYes, () => { MessageBoxes.Run(form, "btnOk_Click"); MessageBoxes.Pump(() => !form.Visible); });
                // AnswerYes clicks Yes on the overwrite question, and the pump then waits up to 20
                // seconds for the form to hide.
                Assert.False(form.Visible, "the form closes once the service took the options");
                form.Cleanup();

                // A second, freshly opened form must show the values, so they must have come back
                // from the service rather than staying in the first form's controls.
                DFSettingsForm again = OpenSettings(service, office);
                Assert.True(MessageBoxes.Field<CheckEdit>(again, "cbScheduleEnable").Checked);
                Assert.True(MessageBoxes.Field<CheckEdit>(again, "rbWeekly").Checked);
                Assert.True(MessageBoxes.Field<CheckEdit>(again, "cbWeeklyThursday").Checked);
                again.Close();
                again.Cleanup();
            }
        }

        [Fact]
        public void DefragStopsAtTheLicenceCheck()
        {
            using (StandInService service = new StandInService())
            {
                ProtoGroupType office = service.AddGroup();
                Register();
                int defrags = 0;
                // The original handler is kept and wrapped, so each call that reaches the service
                // is counted and still answered as before.
                ManagementService.StandIn.ServiceState.Handler defrag = service.State.Handlers[RequestAction.DFDefragSystemDrives];
                service.State.Handlers[RequestAction.DFDefragSystemDrives] = call => { Interlocked.Increment(ref defrags); defrag(call); };

                IDFHost host = (IDFHost)StandInService.GroupOf(service.Connect(), office).Hosts[0];
                // Exactly one message box, the one from the licence check, must be shown and
                // closed while the action runs.
                Assert.Equal(1, MessageBoxes.CloseWhile(() => DFActionTaker.DefragHostSystemDrives(host)));
                // The pause leaves time for any defrag request that got past the check to reach
                // the handler before the count is read.
                Thread.Sleep(500);
                Assert.Equal(0, defrags);
            }
        }

        [Fact]
        public void ExcludeItemWithoutPathIsRefused()
        {
            // The dialog is opened with no path entered, so pressing OK must show one message box
            // and leave DialogResult at something other than OK.
            using (DFDefragExcludeItemEditForm dialog = new DFDefragExcludeItemEditForm())
            {
                dialog.Show();
                Assert.Equal(1, MessageBoxes.Click(dialog, "btnOk_Click"));
                Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
            }
        }

        private static void Register()
        {
            PluginManager.Instance.Register(typeof(IGeneralPlugin), StandInService.Plugin<GeneralPlugin>());
            PluginManager.Instance.Register(typeof(IDFPlugin), StandInService.Plugin<DFPlugin>());
        }

        private static DFSettingsForm OpenSettings(StandInService service, ProtoGroupType group)
        {
            DFSettingsForm form = new DFSettingsForm();
            form.Initialize((IDFGroup)StandInService.GroupOf(service.Connect(), group));
            form.Show();
            // Waits up to 20 seconds until the scheduler drive list has items; the form is
            // returned even if that time runs out.
            MessageBoxes.Pump(() => MessageBoxes.Field<ImageComboBoxEdit>(form, "ddSchedulerDrives").Properties.Items.Count > 0);
            return form;
        }
    }
}
