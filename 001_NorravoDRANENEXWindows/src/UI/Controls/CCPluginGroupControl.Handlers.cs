/*
 * Event handlers and helpers for a control that shows cleaner rule tabs and a registry results
 * grid with one row per host. InternalLoadHost appends a HostResultItem to items, stores its list
 * index in itemsByGuid under the host's Guid and subscribes five host events. InternalUnloadHost
 * detaches the same handlers, removes the row and shifts the stored indices. Four of those events
 * are marshalled to the UI thread through ControlsHelper.InvokeIfRequired, where they switch the
 * display mode and refresh the host's row. Grid callbacks and the text export build the host name,
 * formatted count and status from each HostResultItem.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using log4net;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Windows.Helpers;
using Norravo.DRANENEX.Windows.UI.Controls.ZalreTra;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
  public partial class CCPluginGroupControl : DevExpress.XtraEditors.XtraUserControl
  {
    #region Interface

    private void tzalreTra_MouseClick(object sender, MouseEventArgs e)
    {
      if (e.Button == MouseButtons.Right)
      {
        // Opens the cleaner tab menu only for a right click on the header of the page that is
        // already selected, and only while that page's custom rules option is checked.
        XtraTabHitInfo info = tzalreTra.CalcHitInfo(e.Location);
        if (info.HitTest == XtraTabHitTest.PageHeader && tzalreTra.SelectedTabPage.Equals(info.Page))
        {
          if (tzalreTra.SelectedTabPage.Equals(this.tabWindows) && this.rbCleanerWindowsCustom.Checked ||
              tzalreTra.SelectedTabPage.Equals(this.tabApplications) && this.rbCleanerAppCustom.Checked)
          {
            if (tzalreTra.SelectedTabPage.Equals(this.tabWindows))
            {
              // Menu items follow the tree state: with every rule checked, Check All is disabled,
              // and with none checked, Uncheck All is disabled.
              this.miCheckAll.Enabled = this.tvCleanerWinRules.IsAnyUnchecked;
              this.miUncheckAll.Enabled = this.tvCleanerWinRules.IsAnyChecked;
            }
            else if (tzalreTra.SelectedTabPage.Equals(this.tabApplications))
            {
              this.miCheckAll.Enabled = this.tvCleanerAppRules.IsAnyUnchecked;
              this.miUncheckAll.Enabled = this.tvCleanerAppRules.IsAnyChecked;
            }

            pmCleanerTab.ShowPopup(tzalreTra.PointToScreen(e.Location));
          }
        }
      }
    }

    private void cleanTrialCheckClean_Clicked(object sender, EventArgs e)
    {
      this.FireTrialCheckCleanClicked();
    }

    private void miRestoreDefault_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // Each of these menu handlers acts on the rule tree of the selected cleaner tab; on any
      // other page they do nothing.
      if (tzalreTra.SelectedTabPage == this.tabWindows)
      {

        this.tvCleanerWinRules.SetDefaults();
      }
      else if (tzalreTra.SelectedTabPage == this.tabApplications)
      {

        this.tvCleanerAppRules.SetDefaults();
      }

    }

    private void miUncheckAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (tzalreTra.SelectedTabPage == this.tabWindows)
      {

        this.tvCleanerWinRules.SetAll(false);
      }
      else if (tzalreTra.SelectedTabPage == this.tabApplications)
      {

        this.tvCleanerAppRules.SetAll(false);
      }

    }

    private void miCheckAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (tzalreTra.SelectedTabPage == this.tabWindows)
      {

        this.tvCleanerWinRules.SetAll(true);
      }
      else if (tzalreTra.SelectedTabPage == this.tabApplications)
      {

        this.tvCleanerAppRules.SetAll(true);
      }

    }

    private void miSortBySth_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // The menu item's Tag holds the sort column as a number, so it must be a value
      // Convert.ToInt32 accepts and that maps to a ColumnName member.
      SortBy((ColumnName)Convert.ToInt32(e.Item.Tag));
    }

    private void miSaveToTextFile_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      try
      {
        frmSaveToFile.FileName = CultureManager.Strings[TRS.CCHOSTVIEWCTRL_FileName_Results];
        if (frmSaveToFile.ShowDialog() == DialogResult.OK)
        {
          // Writes a header line, a 90-dash separator and one tab-separated line per grid row; if
          // items is null the file is created but left empty.
          FileInfo fileInfo = new FileInfo(frmSaveToFile.FileName);
          System.Globalization.NumberFormatInfo numberFormatInfo = CultureManager.Culture.NumberFormat;

          using (StreamWriter stream = fileInfo.CreateText())
          {
            if (items != null)
            {
              stream.WriteLine("{0}\t{1}\t{2}", CultureManager.Strings[TRS.CCGROUPVIEWCTRL_RegistryGridCol_Host], CultureManager.Strings[TRS.CCGROUPVIEWCTRL_RegistryGridCol_ItemsToBeFixed], CultureManager.Strings[TRS.CCGROUPVIEWCTRL_RegistryGridCol_Status]);
              stream.WriteLine(new string('-', 90));
              // Rows are read through the grid view by row handle, not from items directly.
              for (int i = 0; i < gvRegResults.RowCount; i++)
              {
                HostResultItem hri = gvRegResults.GetRow(i) as HostResultItem;
                if (hri != null && hri.Host != null)
                  stream.WriteLine("{0}\t{1}\t{2}",
                    hri.Host.Settings != null ? hri.Host.Settings.Name : string.Empty,
                    hri.RegItemsToBeFixed > -1 ? hri.RegItemsToBeFixed.ToString("N0", numberFormatInfo) : string.Empty,
                    hri.RegStatus);
              }
            }
            stream.Close();
          }
        }
      }
      catch (UnauthorizedAccessException ex)
      {
        // Only access and I/O failures are handled: both are logged and reported with the same
        // message, and any other exception propagates.
        log.Error("Cannot save registry results", ex);
        ControlsHelper.MessageBox(CultureManager.Strings[TRS.GENERAL_CannotSaveFile], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      catch (IOException ex)
      {
        log.Error("Cannot save registry results", ex);
        ControlsHelper.MessageBox(CultureManager.Strings[TRS.GENERAL_CannotSaveFile], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void gvRegResults_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
    {
      // The host menu appears only when the right click lands on a row, not on headers or empty
      // space.
      GridHitInfo info = gvRegResults.CalcHitInfo(e.Point);
      if (info.InRow)
        menuHostsList.ShowPopup(gcRegResults.PointToScreen(e.Point));
    }

    private void gvRegResults_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
    {
      // The icon column is unbound, so its value is supplied here from the row's ImageIndex.
      if (e.Column == colIcon && e.IsGetData)
      {
        HostResultItem item = e.Row as HostResultItem;
        if (item != null)
        {
          ImageComboBoxItem imageItem = repIconEdit.Items.GetItem(item.ImageIndex);
          // An editor item is added the first time an ImageIndex is seen, e.g. index 3 on its
          // first lookup, so later lookups of 3 find it and every value has a matching item.
          if (imageItem == null)
          {
            imageItem = new ImageComboBoxItem(item.ImageIndex);
            repIconEdit.Items.Add(imageItem);
          }
          e.Value = imageItem.Value;
        }
      }
    }

    private void gcRegResults_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      if (e.Button == MouseButtons.Left)
      {
        GridHitInfo hitinfo = this.gvRegResults.CalcHitInfo(e.Location);
        if (hitinfo.InRow)
        {

          // Negative row handles are not data rows, so only handles of 0 or more are resolved to a
          // HostResultItem.
          if (hitinfo.RowHandle >= 0)
          {
            HostResultItem item = this.gvRegResults.GetRow(hitinfo.RowHandle) as HostResultItem;
            if (item != null)
            {

              // The double-clicked host is reported with the Registry section.
              FireHostSelectedEvent(item.Host, CCSection.Registry);
            }
          }
        }
      }
    }

    private void gvRegResults_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
    {

      NumberFormatInfo numberFormatInfo = CultureManager.Culture.NumberFormat;

      HostResultItem item = this.gvRegResults.GetRow(e.RowHandle) as HostResultItem;
      if (item != null)
      {
        if (e.Column == colHost)
        {
          if (item.Host != null && item.Host.Settings != null)
            e.DisplayText = item.Host.Settings.Name;
        }
        else if (e.Column == colItemsToBeFixed)
        {
          // As in the text export, -1 means no count and shows as blank.
          if (item.RegItemsToBeFixed > -1)
          {
            e.DisplayText = item.RegItemsToBeFixed.ToString("N0", numberFormatInfo);

          }
          else
          {
            e.DisplayText = string.Empty;
          }
        }
        else if (e.Column == colStatus)
        {
          e.DisplayText = item.RegStatus;
        }
      }

    }

    private void gvRegResults_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
    {

      // Marking the sort handled replaces the grid's own comparison for every column; the sign of
      // value decides the order.
      e.Handled = true;
      HostResultItem item1 = e.RowObject1 as HostResultItem;
      HostResultItem item2 = e.RowObject2 as HostResultItem;
      long value = 0;
      if (e.Column == colHost)
        value = string.CompareOrdinal(item1.Host.Settings.Name, item2.Host.Settings.Name);
      else if (e.Column == colItemsToBeFixed)
        value = item1.RegItemsToBeFixed - item2.RegItemsToBeFixed;
      else if (e.Column == colStatus)
        value = string.CompareOrdinal(item1.RegStatus, item2.RegStatus);

      if (value < 0)
      {

        e.Result = -1;
      }
      else if (value > 0)
      {

        e.Result = 1;
      }
    }

    private void tcMain_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
    {
      // Page changes always go ahead; leaving unsaved custom rules only triggers a prompt.
      e.Cancel = false;

      // Opening the cleaner page checks the registry rules; a Yes saves them and a No switches the
      // registry panel back to its default rules option.
      if (e.Page.Equals(tabCleaner))
      {
        if (HasRegistryRulesChanged())
        {
          if (ControlsHelper.MessageBox(CultureManager.Strings[TRS.CCGROUPVIEWCTRL_RulesChangedPromptText], Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
          {
            this.SaveRegistryRules();
          }
          else
          {
            this.pnlRegRules.RegDefaultRulesRb.Checked = true;
          }
        }
      }
      else
        if (e.Page.Equals(tabRegistry))
        {
          // Opening the registry page does the same for the cleaner rules, and a No selects the
          // default application rules option.
          if (HasCleanerRulesChanged())
          {
            if (ControlsHelper.MessageBox(CultureManager.Strings[TRS.CCGROUPVIEWCTRL_RulesChangedPromptText], Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
              this.SaveCleanerRules();
            }
            else
            {
              rbCleanerAppDefault.Checked = true;
            }
          }
        }
    }

    private void gvRegResults_KeyDown(object sender, KeyEventArgs e)
    {
      // Shift+F10 on the results grid opens the host menu at the focused row, as a right click
      // would.
      if ((e.Modifiers & Keys.Shift) == Keys.Shift &&
    e.KeyCode == Keys.F10)
      {
        // row level
        int rowHandle = this.gvRegResults.FocusedRowHandle;
        if (rowHandle < 0)
          return;

        GridViewInfo viewInfo = this.gvRegResults.GetGridViewInfo();
        System.Drawing.Rectangle aRectangle = viewInfo.GetGridCellInfo(rowHandle, this.colHost).Bounds;
        // The popup point sits 3 pixels right of the host cell's left edge and halfway down it,
        // e.g. bounds at (10, 40) with height 20 give (13, 50) before conversion to screen
        // coordinates.
        aRectangle.Offset(3, aRectangle.Height / 2);
        this.menuHostsList.ShowPopup(this.gcRegResults.PointToScreen(aRectangle.Location));
      }
    }

    private void tzalreTra_KeyDown(object sender, KeyEventArgs e)
    {
      if ((e.Modifiers & Keys.Shift) == Keys.Shift &&
    e.KeyCode == Keys.F10)
      {
        // The tab menu opens from the keyboard only while the tab control itself has focus, and
        // only for the Windows or Applications page.
        if (!tzalreTra.Focused)
          return;
        // tab level
        if (tzalreTra.SelectedTabPage.Equals(tabWindows))
        {
          System.Drawing.Rectangle aRectangle = tzalreTra.GetTabPageViewInfo(tabWindows).Bounds;
          aRectangle.Offset(3, aRectangle.Height / 2);
          this.pmCleanerTab.ShowPopup(this.tzalreTra.PointToScreen(aRectangle.Location));
        }
        else if (tzalreTra.SelectedTabPage.Equals(tabApplications))
        {
          System.Drawing.Rectangle aRectangle = tzalreTra.GetTabPageViewInfo(tabApplications).Bounds;
          aRectangle.Offset(3, aRectangle.Height / 2);
          this.pmCleanerTab.ShowPopup(this.tzalreTra.PointToScreen(aRectangle.Location));
        }
      }
    }

    private void gvRegResults_KeyUp(object sender, KeyEventArgs e)
    {

      // The Apps key is handled on key up and opens the same host menu at the same position as
      // Shift+F10.
      if (e.KeyCode == Keys.Apps)
      {
        // row level
        int rowHandle = this.gvRegResults.FocusedRowHandle;
        if (rowHandle < 0)
          return;

        GridViewInfo viewInfo = this.gvRegResults.GetGridViewInfo();
        System.Drawing.Rectangle aRectangle = viewInfo.GetGridCellInfo(rowHandle, this.colHost).Bounds;
        aRectangle.Offset(3, aRectangle.Height / 2);
        this.menuHostsList.ShowPopup(this.gcRegResults.PointToScreen(aRectangle.Location));
      }
    }

    private void tzalreTra_KeyUp(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Apps)
      {
        if (!tzalreTra.Focused)
          return;

        // tab level
        if (tzalreTra.SelectedTabPage.Equals(tabWindows))
        {
          System.Drawing.Rectangle aRectangle = tzalreTra.GetTabPageViewInfo(tabWindows).Bounds;
          aRectangle.Offset(3, aRectangle.Height / 2);
          this.pmCleanerTab.ShowPopup(this.tzalreTra.PointToScreen(aRectangle.Location));
        }
        else if (tzalreTra.SelectedTabPage.Equals(tabApplications))
        {
          System.Drawing.Rectangle aRectangle = tzalreTra.GetTabPageViewInfo(tabApplications).Bounds;
          aRectangle.Offset(3, aRectangle.Height / 2);
          this.pmCleanerTab.ShowPopup(this.tzalreTra.PointToScreen(aRectangle.Location));
        }
      }

    }

    #endregion

    #region Data

    private static bool HasState(CCHostState state, CCHostState flag)
    {
      // Every bit of flag must be set in state; any extra bits in state do not matter.
      return (state & flag) == flag;
    }

    private void host_CCHostStateChanged(object sender, EventArgs e)
    {
      ICCHost host = sender as ICCHost;
      if (host != null)
      {
        CCHostState state = host.CCHostState;
        // In-progress and cancelling states for cleaner or registry actions set a busy mode; any
        // other state lets SetMode choose the mode.
        if (HasState(state, CCHostState.StaticCheckIN) || HasState(state, CCHostState.StaticCleanIN) ||
           HasState(state, CCHostState.RegCheckIN) || HasState(state, CCHostState.RegCleanIN) ||
           HasState(state, CCHostState.CheckCancelIN) || HasState(state, CCHostState.CleanCancelIN) ||
           HasState(state, CCHostState.RegCheckCancelIN) || HasState(state, CCHostState.RegCleanCancelIN))
        {
          if (HasState(state, CCHostState.StaticCheckIN) || HasState(state, CCHostState.StaticCleanIN) ||
             HasState(state, CCHostState.CheckCancelIN) || HasState(state, CCHostState.CleanCancelIN))
          {
            ControlsHelper.InvokeIfRequired(this, delegate()
            {
              this.Mode = DisplayMode.CleanerActionInProgress;
            });
          }
          // When cleaner and registry flags are both set, both assignments run and the registry
          // mode is applied second.
          if (HasState(state, CCHostState.RegCheckIN) || HasState(state, CCHostState.RegCleanIN) ||
             HasState(state, CCHostState.RegCheckCancelIN) || HasState(state, CCHostState.RegCleanCancelIN))
          {
            ControlsHelper.InvokeIfRequired(this, delegate()
            {
              this.Mode = DisplayMode.RegistryActionInProgress;
            });
          }
        }
        else
        {
          ControlsHelper.InvokeIfRequired(this, delegate()
          {
            SetMode();
          });
        }
        // The host's row is refreshed after every state change, whichever mode branch ran.
        ControlsHelper.InvokeIfRequired(this, delegate()
            {

              UpdateHost(host);
            });
      }
    }

    private void host_CCResultsChanged(object sender, EventArgs e)
    {
      ControlsHelper.InvokeIfRequired(this, delegate()
      {

        UpdateHost(sender as ICCHost);
      });
    }

    private void host_StateChanged(object sender, EventArgs e)
    {
      ControlsHelper.InvokeIfRequired(this, delegate()
      {

        int index = -1;
        // The sender is cast to Host here, so the row is found and updated only for senders of
        // that type; FindItem also returns the row's index through ref.
        HostResultItem item = FindItem(sender as Host, ref index);
        if (item != null)
        {

          UpdateListItem(item, index, sender as Host);
        }
      });
    }

    private void host_DataChanged(object sender, EventArgs e)
    {
      ControlsHelper.InvokeIfRequired(this, delegate()
      {

        int index = -1;
        HostResultItem item = FindItem(sender as Host, ref index);
        if (item != null)
        {

          UpdateListItem(item, index, sender as Host);
        }
      });
    }

    private void host_CCDataChanged(object sender, EventArgs e)
    {
      ICCHost host = sender as ICCHost;
      // Rules are reloaded only for an ICCHost that has CCSettings.
      if (host != null && host.CCSettings != null)
        this.ReloadRules(host);
    }

    private void CultureManager_CultureChanged(object sender, EventArgs e)
    {
      // After the strings are reapplied, every row's text is rebuilt and the grid data is
      // refreshed, so display text is recalculated in the new culture.
      SetStrings();

      foreach (HostResultItem item in items)
      {

        if (item != null)
        {

          UpdateHost(item.Host, item);
        }
      }

      gvRegResults.RefreshData();
    }

    #endregion

    #region Methods Private

    private void InternalLoadHost(ICCHost host)
    {
      if (host == null)
        return;


      // host.Settings must be non-null because its Guid keys the index map.
      HostResultItem item = new HostResultItem(host);
      items.Add(item);
      // The item was just appended, so its index is Count - 1, e.g. 0 for the first host loaded.
      itemsByGuid[host.Settings.Guid] = new Integer32(items.Count - 1);
      // The row is filled before the handlers are attached, so the first update does not depend on
      // any host event.
      UpdateListItem(item, -1, host);
      UpdateHost(host, item);
      host.StateChanged += new EventHandler(host_StateChanged);
      host.DataChanged += new EventHandler(host_DataChanged);
      host.CCHostStateChanged += new EventHandler(host_CCHostStateChanged);
      host.CCResultsChanged += new EventHandler(host_CCResultsChanged);
      host.CCDataChanged += new EventHandler(host_CCDataChanged);
    }

    private void InternalUnloadHost(ICCHost host)
    {
      if (host == null)
        return;

      // These are the same five handlers InternalLoadHost attaches, so the host stops sending
      // events to this control.
      host.StateChanged -= new EventHandler(host_StateChanged);
      host.DataChanged -= new EventHandler(host_DataChanged);
      host.CCHostStateChanged -= new EventHandler(host_CCHostStateChanged);
      host.CCResultsChanged -= new EventHandler(host_CCResultsChanged);
      host.CCDataChanged -= new EventHandler(host_CCDataChanged);

      Integer32 index;
      if (itemsByGuid.TryGetValue(host.Settings.Guid, out index))
      {
        if (index.Value < items.Count)
        {
          itemsByGuid.Remove(host.Settings.Guid);
          // Indices after the removed one move down by one, mutating the shared Integer32 objects
          // in place: with hosts at 0, 1 and 2, removing 1 changes the third host's entry to 1
          // before RemoveAt(1).
          foreach (Integer32 other in this.itemsByGuid.Values)
          {
            if (other.Value > index.Value)
              other.Value--;
          }

          items.RemoveAt(index.Value);
        }
      }
    }

    private void SetSaveRulesMode()
    {
      // A save button is enabled only while its rule panels are enabled and a custom rules option
      // is selected.
      this.btnCleanerSaveRules.Enabled = this.pnlCleanerAppRulesMode.Enabled && this.pnlCleanerWinRulesMode.Enabled && this.HasCleanerRulesChanged();
      this.btnRegSaveRules.Enabled = this.pnlRegRules.Enabled && HasRegistryRulesChanged();
    }

    private bool HasCleanerRulesChanged()
    {
      bool result = false;
      // Rules count as changed whenever a custom option is selected, not by comparing rule
      // contents.
      if (rbCleanerAppCustom.Checked || rbCleanerWindowsCustom.Checked)
      {
        result = true;
      }
      return result;
    }

    private bool HasRegistryRulesChanged()
    {
      bool result = false;
      if (pnlRegRules.RegCustomRulesRb.Checked)
      {
        result = true;
      }
      return result;
    }

    private void UpdateHost(ICCHost host)
    {
      if (host == null)
        return;

      int itemIndex = -1;

      // FindItem returns the list index through itemIndex, and that index is passed to RefreshRow
      // as the row handle.
      HostResultItem item = FindItem(host, ref itemIndex);

      if (item != null)
      {
        UpdateHost(host, item);

        gvRegResults.RefreshRow(itemIndex);
      }
    }

    #endregion
  }
}
