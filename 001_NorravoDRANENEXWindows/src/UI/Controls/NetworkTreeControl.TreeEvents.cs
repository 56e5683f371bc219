/*
 * Handles the events of the network tree `tvMain` and decides what the tree shows and offers for
 * each node, by the type of the node's Tag. Mouse, keyboard and popup handlers find the node under
 * the pointer or the focused node, then open a context menu, connect a service or run a delete.
 * `lastButton` is shared state: `tvMain_MouseDown` and `tvMain_KeyDown` record it, and
 * `tvMain_MouseDoubleClick` reads it. The sorting helpers compute insertion indexes that keep
 * children in name order inside their kind. The refresh callbacks chain host refresh steps through
 * the worker pool, one queued task per step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Norravo.DRANENEX.Shared;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Shared.Utils.BackgroundTasks;
using Norravo.DRANENEX.Windows.Helpers;
using Norravo.DRANENEX.Windows.Helpers.BackgroundTasks;
using Norravo.DRANENEX.Shared.Utils;
using KeyValuePair = System.Collections.Generic.KeyValuePair<Norravo.DRANENEX.Shared.Interfaces.IGeneralACService, Norravo.DRANENEX.Shared.Interfaces.IGeneralNetwork>;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
	/// <summary>
	/// Internal control that displays the Network.
	/// </summary>
	public partial class NetworkTreeControl : DevExpress.XtraEditors.XtraUserControl
	{
		private void tvMain_SelectionChanged( object sender, EventArgs e ) { }

		/// <summary>
		/// Opens a menu only when the right-click lands on a cell, row or expand button; the node
		/// is selected first, so handlers that read the selection act on that node.
		/// </summary>
		private void tvMain_PopupMenuShowing( object sender, DevExpress.XtraTreeList.PopupMenuShowingEventArgs e ) {
			TreeListHitInfo hi = tvMain.CalcHitInfo( e.Point );
			if( hi.HitInfoType == HitInfoType.Cell || hi.HitInfoType == HitInfoType.Row || hi.HitInfoType == HitInfoType.Button ) {
				hi.Node.Selected = true;
				ShowPopupMenuFor( hi.Node, tvMain.PointToScreen( e.Point ) );
			}
		}

		/// <summary>
		/// Replaces the default cell painting: group nodes get their total host count after the
		/// name, drawn in blue. For example, a group with 1234 hosts shows " [1,234]" under an
		/// en-US number format from `CultureManager`.
		/// </summary>
		private void tvMain_CustomDrawNodeCell( object sender, CustomDrawNodeCellEventArgs e ) {
			Font itemFont = e.Appearance.Font;
			TreeList tl = sender as TreeList;
			string itemstring = e.CellText;
			string countstring = string.Empty;
			if( e.Node.Tag is IGeneralGroup )
				countstring =
					string.Format( " [{0}]",
					( e.Node.Tag as IGeneralGroup ).TotalHostCount.ToString( "N0", CultureManager.Culture.NumberFormat ) );

			// Clears the whole cell first, so no leftover selection or earlier text shows around
			// the two text boxes.
			e.Graphics.FillRectangle( windowBrush, e.Bounds );

			// Each box is as wide as its measured text plus one pixel. The count box starts 3
			// pixels left of the name box's right edge, so the two strings sit close together.
			Rectangle itemrectangle =
				new Rectangle( e.EditViewInfo.ContentRect.Left,
				               e.EditViewInfo.ContentRect.Top,
				               Convert.ToInt32( e.Graphics.MeasureString( itemstring, e.Appearance.Font ).Width + 1 ),
				               e.EditViewInfo.ContentRect.Height );
			Rectangle countrectangle =
				new Rectangle( itemrectangle.Right - 3,
				               e.EditViewInfo.ContentRect.Top,
				               Convert.ToInt32( e.Graphics.MeasureString( countstring, e.Appearance.Font ).Width + 1 ),
				               e.EditViewInfo.ContentRect.Height );

			SolidBrush itemBrush;
			SolidBrush countBrush;
			SolidBrush highlightedBrush;

			// On the focused node, the highlight back brush fills both boxes and the highlight
			// fore brush draws the name. Other nodes use the appearance colours, mapped through
			// the tree's look-and-feel.
			if( e.Node == tl.FocusedNode ) {
				itemBrush = highlightBackBrush;
				countBrush = highlightForeBrush;
				highlightedBrush = blueBrush;
			}
			else {
				itemBrush = GetSolidBrush( e.Appearance.BackColor );
				countBrush = GetSolidBrush( e.Appearance.ForeColor );
				highlightedBrush = blueBrush;
			}

			e.Graphics.FillRectangle( itemBrush, itemrectangle );
			e.Graphics.FillRectangle( itemBrush, countrectangle );

			StringFormat centerFormat = new StringFormat {
				LineAlignment = StringAlignment.Near
			};
			// Moves both boxes down and right by one pixel before the text is drawn inside them.
			itemrectangle.Offset( 1, 1 );
			countrectangle.Offset( 1, 1 );
			e.Cache.DrawString( itemstring, e.Appearance.Font, countBrush, itemrectangle, centerFormat );
			e.Cache.DrawString( countstring, e.Appearance.Font, highlightedBrush, countrectangle, centerFormat );

			// Marks the cell as handled, so the tree does not paint its own text over this
			// drawing.
			e.Handled = true;
		}

		/// <summary>
		/// A double-click on a network node with a disconnected service starts a connection. If the
		/// last mouse-down was the middle or an extra button, the handler does nothing. A key press
		/// resets `lastButton` to None, which still lets the double-click through.
		/// </summary>
		private void tvMain_MouseDoubleClick( object sender, MouseEventArgs e ) {
			if( ( lastButton != MouseButtons.Left ) && ( lastButton != MouseButtons.Right ) && ( lastButton != MouseButtons.None ) )
				return;

			TreeListHitInfo hi = tvMain.CalcHitInfo( e.Location );
			if( hi.HitInfoType == HitInfoType.Cell || hi.HitInfoType == HitInfoType.Row ) {
				// Only nodes tagged with a service/network pair can connect, and a pair whose
				// service key is null is ignored.
				if( ( hi.Node != null ) && ( hi.Node.Tag is KeyValuePair ) ) {
					IGeneralACService acService = ( ( KeyValuePair )hi.Node.Tag ).Key;
					if( acService == null ) return;

					if( !acService.ACCommunicator.IsConnected ) {
						Connect( acService );
					}
				}
			}
		}

		/// <summary>
		/// Records the pressed button for `tvMain_MouseDoubleClick`, which runs after this handler.
		/// </summary>
		private void tvMain_MouseDown( object sender, MouseEventArgs e ) {
			lastButton = e.Button;
		}

		/// <summary>
		/// Clears the recorded mouse button, so a later double-click is not judged by a stale
		/// press.
		/// </summary>
		private void tvMain_KeyDown( object sender, KeyEventArgs e ) {
			lastButton = MouseButtons.None;

			// Delete tries the selected item kinds in a fixed order: service, group, host,
			// predefined report. Only the first kind that is found is deleted.
			if( e.KeyCode == Keys.Delete ) {
				IGeneralACService acService = GetSelectedAcService();
				if( acService != null ) {
					DeleteAcService( acService );
					return;
				}

				IGeneralGroup group = GetSelectedGroup();
				if( group != null ) {
					DeleteGroup( group );
					return;
				}

				// A host is deleted only when its tree group is known. Inside a temporary group it
				// is only taken out of that group; in any other group the regular host delete
				// runs.
				IGeneralHost host = GetSelectedHost();
				if( host != null ) {
					IGeneralGroup hostTreeGroup = GetSelectedHostTreeGroup();
					if( hostTreeGroup == null ) return;

					if( hostTreeGroup != null && hostTreeGroup.Settings != null &&
					    hostTreeGroup.Settings.Type == GroupType.TemporaryGroup ) {
						DeleteTemporaryGroupHost( host, hostTreeGroup );
						return;
					}

					DeleteRegularHost( host );
					return;
				}

				RPPredefinedReport report = GetSelectedPredefinedReport();
				if( report != null ) {
					DeletePredefinedReport( report );
					return;
				}
			}
			else if( ( e.Modifiers & Keys.Shift ) == Keys.Shift && e.KeyCode == Keys.F10 ) {
				TreeListNode tvNode = tvMain.FocusedNode;
				if( tvNode == null ) return;

				Rectangle focusedCellRectangle = tvMain.ViewInfo.RowsInfo[ tvNode ].Cells[ 0 ].Bounds;
				focusedCellRectangle.Offset( 3, focusedCellRectangle.Height / 2 );
				Point hotLocation = tvMain.PointToScreen( focusedCellRectangle.Location );
				ShowPopupMenuFor( tvNode, hotLocation );
				return;
			}
			else if( e.Control && e.Alt && e.Shift && e.KeyCode == Keys.C ) {
				throw new NotSupportedException( "This is automatically generated on-demand exception." );
			}
			else if( e.Control && e.Alt && e.Shift && e.KeyCode == Keys.S ) {
				workerPoolManager.EnqueueTask( poolName,
				                               new ACServiceTask( CurrentAcService, RequestAction.CrashService,
				                                                  delegate {
				                                                  	return generalPlugin.CrashService( CurrentAcService );
				                                                  } ) );
			}
			else if( e.Control && e.Alt && e.Shift && e.KeyCode == Keys.A ) {
				IGeneralHost host = GetSelectedHost();
				if( host != null ) {
					workerPoolManager.EnqueueTask( poolName,
													new ACServiceTask( host.AcService, RequestAction.CrashAgent,
																	delegate {
																		return generalPlugin.CrashAgent( host );
																	} ) );
				}
			}
		}

		/// <summary>
		/// The Apps (context-menu) key is handled on key-up and places the menu the same way as
		/// Shift+F10.
		/// </summary>
		private void tvMain_KeyUp( object sender, KeyEventArgs e ) {
			if( e.KeyCode == Keys.Apps ) {
				TreeListNode tvNode = tvMain.FocusedNode;
				if( tvNode == null ) return;

				Rectangle focusedCellRectangle = tvMain.ViewInfo.RowsInfo[ tvNode ].Cells[ 0 ].Bounds;
				focusedCellRectangle.Offset( 3, focusedCellRectangle.Height / 2 );
				Point hotLocation = tvMain.PointToScreen( focusedCellRectangle.Location );
				ShowPopupMenuFor( tvNode, hotLocation );
			}
		}

		/// <summary>
		/// Maps the colour through the tree's look-and-feel, so the cell backgrounds follow the
		/// active skin. Each call creates a new brush.
		/// </summary>
		private SolidBrush GetSolidBrush( Color systemColor ) {
			Color color = LookAndFeelHelper.GetSystemColor( tvMain.LookAndFeel, systemColor );
			return new SolidBrush( color );
		}

		/// <summary>
		/// Reloads the localized strings, then repaints the tree so the host counts are formatted
		/// again with the new culture's number format.
		/// </summary>
		private void CultureManager_CultureChanged( object sender, EventArgs e ) {
			SetStrings();
			tvMain.Invalidate();
		}

		/// <summary>
		/// Reports the result of a login. Success with no exception shows nothing. An error code
		/// alone shows the service name and the error text. An exception is logged, and the message
		/// names the connection host.
		/// </summary>
		private void ProcessLogin( IGeneralACService acService, ErrorCode error, Exception ex ) {
			if( ex == null ) {
				if( error == ErrorCode.Ok )
					return;
				ControlsHelper.MessageBox(
					string.Format( "{0}:\r\n{1}",
					               string.Format( CultureManager.Strings[ TRS.SVCCONNECT_CannotConnectTo ],
					                              acService.Name ),
					               ACHelper.GetErrorString( error, null ) ),
					Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error, null );
			}
			else {
				log.Error( "Cannot connect to network", ex );
				ControlsHelper.MessageBox(
					string.Format( "{0}:\r\n{1}",
					               string.Format( CultureManager.Strings[ TRS.SVCCONNECT_CannotConnectTo ],
					                              acService.Name ),
					               string.Format( CultureManager.Strings[ TRS.SVCCONNECT_CannotConnectToService ],
					                              acService.ConnectionProperties.Host ) ), Program.Title,
					MessageBoxButtons.OK, MessageBoxIcon.Error, null );
			}
		}

		/// <summary>
		/// Chooses the menu by the node Tag's type: the administrator node, a service/network pair,
		/// a group, a host or a predefined report. The group, host and network menus get their
		/// items enabled just before they are shown.
		/// </summary>
		private void ShowPopupMenuFor( TreeListNode node, Point p ) {
			if( node.Tag is Model ) {
				menuAdministrator.ShowPopup( p );
				return;
			}

			if( node.Tag is KeyValuePair ) {
				IGeneralACService acService = ( ( KeyValuePair )node.Tag ).Key;

				if( acService != null ) {
					// A logged-in service gets the connected menu, with items set from its
					// network. A service that is not logged in gets the not-connected menu only
					// when no login is running, so no menu appears while a login is in progress.
					if( acService.IsLoggedIn ) {
						SetNetworkMenuItems( acService.Network );

						menuNetworkConnected.ShowPopup( p );
					}
					else {
						if( acService.GetRunningOperations( RequestAction.Login ).Length == 0 ) {
							menuNetworkNotConnected.ShowPopup( p );
						}
					}
				}
			}

			if( node.Tag is IGeneralGroup ) {
				SetGroupMenuItems( node.Tag as IGeneralGroup );

				menuGroup.ShowPopup( p );
				return;
			}

			if( node.Tag is IGeneralHost ) {
				// The host menu also needs the group the host is shown under, because the same
				// host can be listed in a temporary group.
				SetHostMenuItems( node.Tag as IGeneralHost, GetSelectedHostTreeGroup() );

				menuHost.ShowPopup( p );
				return;
			}

			if( node.Tag is RPPredefinedReport ) {
				menuPredefinedReport.ShowPopup( p );
				return;
			}
		}

		#region Sorting methods

		/// <summary>
		/// Returns the child index at which `name` keeps the children in ascending
		/// invariant-culture order. The node with `existingNodeId` is skipped, so a node being
		/// renamed is not counted against itself. It returns -1 when parent or name is null.
		/// Example: children "Alpha", "Delta", "Gamma" and name "Charlie" give 1.
		/// </summary>
		private int FindNodeNewPosition( TreeListNode parent, string name, int existingNodeId ) {
			if( parent == null || name == null ) return -1;

			int index = 0;
			foreach( TreeListNode c in parent.Nodes ) {
				if( c.Id == existingNodeId ) continue;
				if( string.Compare( c.GetValue( colMain ) as string, name, StringComparison.InvariantCulture ) >= 0 ) break;
				index++;
			}

			return index;
		}

		/// <summary>
		/// Groups come before hosts: every group child is counted without comparing, and the name
		/// comparison starts at the first host. Example: two groups, then hosts "B" and "D", and
		/// name "C" give 3.
		/// </summary>
		private int FindHostNodeNewPosition( TreeListNode parent, string name, int existingNodeId ) {
			if( parent == null || name == null ) return -1;

			int index = 0;
			foreach( TreeListNode c in parent.Nodes ) {
				if( c.Id == existingNodeId ) continue;
				if( c.Tag is IGeneralGroup ) {
					index++;
					continue;
				}

				if( string.Compare( c.GetValue( colMain ) as string, name, StringComparison.InvariantCulture ) >= 0 ) break;
				index++;
			}

			return index;
		}

		/// <summary>
		/// Groups are sorted only among the leading groups. The scan stops at the first host or
		/// reporting-tree node, so a new group never goes past them.
		/// </summary>
		private int FindGroupNodeNewPosition( TreeListNode parent, string name, int existingNodeId ) {
			if( parent == null || name == null ) return -1;

			int index = 0;
			foreach( TreeListNode c in parent.Nodes ) {
				if( c.Id == existingNodeId ) continue;
				if( c.Tag is IGeneralHost ) return index;
				if( c.Tag is KeyValuePair<Reporting, ReportsTree> ) return index;
				if( string.Compare( c.GetValue( colMain ) as string, name, StringComparison.InvariantCulture ) >= 0 ) break;
				index++;
			}

			return index;
		}

		/// <summary>
		/// Report groups stay ahead of the predefined reports: the index found is never past the
		/// first `RPPredefinedReport` child.
		/// </summary>
		private int FindReportGroupNodeNewPosition( TreeListNode parent, string name, int existingNodeId ) {
			if( parent == null || name == null ) return -1;

			int index = 0;
			foreach( TreeListNode c in parent.Nodes ) {
				if( c.Id == existingNodeId ) continue;
				if( c.Tag is RPPredefinedReport ) return index;
				if( string.Compare( c.GetValue( colMain ) as string, name, StringComparison.InvariantCulture ) >= 0 ) break;
				index++;
			}

			return index;
		}

		#endregion

		#region Performing operetions on host information

		/// <summary>
		/// This is the first link in a chain of host refreshes. After a successful state refresh,
		/// it queues a general info refresh whose callback continues the chain; a failed step ends
		/// it.
		/// </summary>
		private void RefreshGroupHostStateCallback( object sender, EndHostActionCallbackEventArgs e ) {
			if( e.ErrorCode != ErrorCode.Ok )
				return;

			workerPoolManager.EnqueueTask( poolName,
			                               new ACServiceTask( e.Host.AcService, RequestAction.RefreshHostInfo,
			                                                  delegate {
			                                                  	return
			                                                  		generalPlugin.RefreshInfo( e.Host, RefreshGroupHostInfoCallback );
			                                                  } ) );
		}

		/// <summary>
		/// After the info refresh, the chain continues in this order: CC rules if CC is enabled,
		/// else DF drives if DF is enabled, else the final step. The final step checks the host's
		/// operations and connects, and always reports Ok.
		/// </summary>
		private void RefreshGroupHostInfoCallback( object sender, EndHostActionCallbackEventArgs e ) {
			if( e.ErrorCode != ErrorCode.Ok )
				return;

			if( e.Host == null )
				return;

			if( e.Host.IsCCEnabled ) {
				workerPoolManager.EnqueueTask( poolName,
				                               new ACServiceTask( e.Host.AcService,
				                                                  RequestAction.RefreshHostCCRulesInfo,
				                                                  delegate {
				                                                  	return
				                                                  		ccPlugin.RefreshCCRules(
				                                                  			e.Host as ICCHost,
				                                                  			RefreshGroupHostCCRulesCallback );
				                                                  } ) );
			}
			else if( e.Host.IsDFEnabled ) {
				workerPoolManager.EnqueueTask( poolName,
				                               new ACServiceTask( e.Host.AcService,
				                                                  RequestAction.RefreshHostDFDrivesInfo,
				                                                  delegate {
				                                                  	return
				                                                  		dfPlugin.RefreshDrives(
				                                                  			e.Host as IDFHost,
				                                                  			RefreshGroupHostDFDrivesCallback );
				                                                  } ) );
			}
			else {
				workerPoolManager.EnqueueTask( poolName,
				                               new ACServiceTask( e.Host.AcService,
				                                                  RequestAction.RefreshHostGeneralPropertiesInfo,
				                                                  delegate {
				                                                  	generalPlugin.CheckHostOperationsAndConnect( e.Host );
                                                                    return ErrorCode.Ok;
				                                                  } ) );
			}
		}

		/// <summary>
		/// After the CC rules, the DF drives are refreshed if DF is enabled; otherwise the chain
		/// goes straight to the final check-and-connect step.
		/// </summary>
		private void RefreshGroupHostCCRulesCallback( object sender, EndHostActionCallbackEventArgs e ) {
			if( e.ErrorCode != ErrorCode.Ok )
				return;

			if( e.Host == null )
				return;

			if( e.Host.IsDFEnabled ) {
				workerPoolManager.EnqueueTask( poolName,
				                               new ACServiceTask( e.Host.AcService,
				                                                  RequestAction.RefreshHostDFDrivesInfo,
				                                                  delegate {
				                                                  	return
				                                                  		dfPlugin.RefreshDrives(
				                                                  			e.Host as IDFHost,
				                                                  			RefreshGroupHostDFDrivesCallback );
				                                                  } ) );
			}
			else {
				workerPoolManager.EnqueueTask( poolName,
				                               new ACServiceTask( e.Host.AcService,
				                                                  RequestAction.RefreshHostGeneralPropertiesInfo,
				                                                  delegate {
				                                                  	generalPlugin.CheckHostOperationsAndConnect( e.Host );
                                                                    return ErrorCode.Ok;
				                                                  } ) );
			}
		}

		/// <summary>
		/// This callback does not check the error code: the final check-and-connect step is queued
		/// whenever a host is present.
		/// </summary>
		private void RefreshGroupHostDFDrivesCallback( object sender, EndHostActionCallbackEventArgs e ) {
			if( e.Host == null )
				return;

			workerPoolManager.EnqueueTask( poolName,
			                               new ACServiceTask( e.Host.AcService,
			                                                  RequestAction.RefreshHostGeneralPropertiesInfo,
			                                                  delegate {
			                                                  	generalPlugin.CheckHostOperationsAndConnect( e.Host );
                                                                return ErrorCode.Ok;
			                                                  } ) );
		}

		#endregion

		/// <summary>
		/// Sets the network menu from the network's current state before it is shown. Host scanning
		/// is allowed only while no scan or map operation is running.
		/// </summary>
		private void SetNetworkMenuItems( IGeneralNetwork network ) {
			if( network == null ) return;

			bool hasCCUpgrade = network.IsCCEnabled;
			bool hasDFUpgrade = network.IsDFEnabled;

			bool hasClientInstalled = network.AnyHostHasClientInstalled();
			bool hasClientToInstall = network.AnyHostCanInstallClient();
			bool hasClientToUpgrade = network.AnyHostIsClientUpgradeAvailable();
			bool hasClientToUninstall = network.AnyHostCanUninstallClient();

			miNetworkScanHosts.Enabled = network.GetRunningOperations( RequestAction.ScanHosts ).Length < 1 && network.GetRunningOperations( RequestAction.MapHosts ).Length < 1;

			// Auditing needs at least one host with the client installed, and at least one host
			// that can run an audit.
			miNetworkPerformAudit.Enabled = hasClientInstalled && network.AnyHostCanPerformAudit();

			miNetworkCCAnalyze.Enabled = hasClientInstalled;
			miNetworkCCClean.Enabled = hasClientInstalled;
			miNetworkCCRegistryClean.Enabled = hasClientInstalled;
			miNetworkCCSettings.Enabled = hasClientInstalled;

			miNetworkDFAnalyzeSystemDrives.Enabled = hasClientInstalled;
			miNetworkDFDefragSystemDrives.Enabled = hasClientInstalled;
			miNetworkDFSettings.Enabled = hasClientInstalled;

			miNetworkInstallClient.Enabled = hasClientToInstall;
			miNetworkUninstallClient.Enabled = hasClientToUninstall;
			// The upgrade item is hidden, not disabled, when no host has a client upgrade
			// available.
			miNetworkUpgradeClient.Visibility = hasClientToUpgrade ? BarItemVisibility.Always : BarItemVisibility.Never;

			// A product submenu is enabled only if the network has that upgrade and at least one
			// of its items is enabled. Since those items follow `hasClientInstalled`, a network
			// with no installed client gets both submenus disabled.
			miNetworkCCMenu.Enabled = hasCCUpgrade && ( miNetworkCCAnalyze.Enabled || miNetworkCCClean.Enabled || miNetworkCCRegistryClean.Enabled || miNetworkCCSettings.Enabled );
			miNetworkDFMenu.Enabled = hasDFUpgrade && ( miNetworkDFAnalyzeSystemDrives.Enabled || miNetworkDFDefragSystemDrives.Enabled || miNetworkDFSettings.Enabled );
		}

		/// <summary>
		/// Does the same for the group menu, with group-type rules added. Temporary groups cannot
		/// get hosts, subgroups or properties. AD groups cannot get subgroups, and only they show
		/// the reload item.
		/// </summary>
		private void SetGroupMenuItems( IGeneralGroup group ) {
			if( group == null || group.Settings == null ) return;

			bool isTemporary = group.Settings.Type == GroupType.TemporaryGroup;

			bool hasCCUpgrade = group.IsCCEnabled;
			bool hasDFUpgrade = group.IsDFEnabled;

			miGroupReloadADGroup.Visibility = group.Settings.Type == GroupType.ADGroup
			                                      ? BarItemVisibility.Always
			                                      : BarItemVisibility.Never;

			miGroupAddNewHost.Enabled = !isTemporary;
			miGroupAddNewGroup.Enabled = !isTemporary && !( group.Settings.Type == GroupType.ADGroup );
			miGroupProperties.Enabled = !isTemporary;

			bool hasClientInstalled = group.AnyHostHasClientInstalled();
			bool hasClientToInstall = group.AnyHostCanInstallClient();
			bool hasClientToUpgrade = group.AnyHostIsClientUpgradeAvailable();
			bool hasClientToUninstall = group.AnyHostCanUninstallClient();

			miGroupPerformAudit.Enabled = hasClientInstalled && group.AnyHostCanPerformAudit();

			miAnalyzeGroup.Enabled = hasClientInstalled;
			miCleanGroup.Enabled = hasClientInstalled;
			miGroupCCRegistryClean.Enabled = hasClientInstalled;
			miGroupCCSettings.Enabled = hasClientInstalled;

			miGroupAnalyzeSystemDrives.Enabled = hasClientInstalled;
			miGroupDefragSystemDrives.Enabled = hasClientInstalled;
			miGroupDFSettings.Enabled = hasClientInstalled;

			miGroupInstallClient.Enabled = hasClientToInstall;
			miGroupUninstallClient.Enabled = hasClientToUninstall;
			miGroupUpgradeClient.Visibility = hasClientToUpgrade ? BarItemVisibility.Always : BarItemVisibility.Never;

			// The group submenus follow the same rule as the network ones: upgrade present and at
			// least one enabled item.
			miGroupCCMenu.Enabled = hasCCUpgrade && ( miAnalyzeGroup.Enabled || miCleanGroup.Enabled || miGroupCCRegistryClean.Enabled || miGroupCCSettings.Enabled );
			miGroupDFMenu.Enabled = hasDFUpgrade && ( miGroupAnalyzeSystemDrives.Enabled || miGroupDefragSystemDrives.Enabled || miGroupDFSettings.Enabled );
		}
	}
}
