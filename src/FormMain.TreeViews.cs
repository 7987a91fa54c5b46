/*
 * Keeps the basic and advanced navigation trees, the task toolbar and the task menu in step with
 * which panes and dialogs may be opened, and resets the form when the device connection drops.
 * ChangeTreeNodeColorForLiveMode recolors nodes and enables or disables items. The BeforeSelect
 * handlers turn down a selection when panes are not initialised, the process monitor or live mode
 * is on, or the target is inactive; otherwise they switch through SetCurrentPane or
 * SetCurrentDialog. The AfterSelect handlers then move the highlight back to the node of
 * currentPane. Every step matches nodes, buttons and panes by their display text against the panes
 * table.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.UI.Panes;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.Utils;
using TD.SandBar;
namespace Cognex.GalnoRia.DataMan.UI
{
	public partial class FormMain : Form, IOleClientSite, IDocHostUIHandler, IOleDocumentSite, IDocHostShowUI
	{

		/// <summary>
		/// Applies color to every entry except the Results and light-and-camera ones. For toolbar
		/// and menu items, Gray disables them and any other color enables them. Once panes are
		/// initialised, an inactive pane still forces its node gray or its item disabled. For
		/// example, passing Black enables an item, but if its pane is inactive the item ends up
		/// disabled.
		/// </summary>
		private void ChangeTreeNodeColorForLiveMode(Color color)
		{
			foreach (TreeNode node in this.treeViewBasic.Nodes)
			{
				// Matching is by the localized node text, so the skipped nodes keep whatever color
				// they already had.
				if (node.Text != UIResources.GetString("ResultsPaneName") && node.Text != UIResources.GetString("LightAndCameraSettingsPaneName"))	
				{
					node.ForeColor = color;
					if (this.panesInitialised)
					{
						foreach (PaneBase paneBase in this.panes.Values)
						{
							// This check runs after the color assignment, so an inactive pane's
							// gray overrides the requested color.
							if (paneBase != null && paneBase.MenuItemName.Equals(node.Text) && !paneBase.Active)
							{
								node.ForeColor = Color.Gray;
							}
						}
					}
				}
			}
			foreach (ButtonItem buttonItem in this.toolBarTasks.Items)
			{
				// Toolbar buttons are matched to panes by ToolTipText, not by Text.
				if (buttonItem.ToolTipText != UIResources.GetString("ResultsPaneName") && buttonItem.ToolTipText != UIResources.GetString("LightAndCameraSettingsPaneName"))	
				{
					if (color == Color.Gray)
					{
						buttonItem.Enabled = false;
					}
					else
					{
						buttonItem.Enabled = true;
					}
					if (this.panesInitialised)
					{
						foreach (PaneBase paneBase in this.panes.Values)
						{
							if (paneBase != null && paneBase.MenuItemName.Equals(buttonItem.ToolTipText) && !paneBase.Active)
							{
								buttonItem.Enabled = false;
							}
						}
					}
				}
			}
			foreach (MenuButtonItem menuButtonItem in this.menuBarItemTasks.Items)
			{
				// Menu items are matched by Text, like tree nodes.
				if (menuButtonItem.Text != UIResources.GetString("ResultsPaneName") && menuButtonItem.Text != UIResources.GetString("LightAndCameraSettingsPaneName"))	
				{
					if (color == Color.Gray)
					{
						menuButtonItem.Enabled = false;
					}
					else
					{
						menuButtonItem.Enabled = true;
					}
					if (this.panesInitialised)
					{
						foreach (PaneBase paneBase in this.panes.Values)
						{
							if (paneBase != null && paneBase.MenuItemName.Equals(menuButtonItem.Text) && !paneBase.Active)
							{
								menuButtonItem.Enabled = false;
							}
						}
					}
				}
			}
			foreach (TreeNode advancedNode in this.treeViewAdvanced.Nodes)
			{
				if (advancedNode.Text != UIResources.GetString("ResultsPaneName") && advancedNode.Text != UIResources.GetString("LightAndCameraSettingsPaneName"))	
				{
					advancedNode.ForeColor = color;
					if (this.panesInitialised)
					{
						foreach (PaneBase paneBase in this.panes.Values)
						{
							if (paneBase != null && paneBase.MenuItemName.Equals(advancedNode.Text) && !paneBase.Active)
							{
								advancedNode.ForeColor = Color.Gray;
							}
						}
					}
				}
				foreach (TreeNode dialogNode in advancedNode.Nodes)
				{
					// && binds tighter than ||. A dialog node is therefore recolored when its
					// parent is not Results or light-and-camera, and the ROI dialog node is
					// recolored even under those parents.
					if (advancedNode.Text != UIResources.GetString("ResultsPaneName") && advancedNode.Text != UIResources.GetString("LightAndCameraSettingsPaneName") || dialogNode.Text == UIResources.GetString("ROIDialogName"))
					{
						dialogNode.ForeColor = color;
						if (this.panesInitialised)
						{
							foreach (PaneBase paneBase in this.panes.Values)
							{
								// Each pane's Dialogs is searched by the dialog node's text, and
								// an inactive dialog forces its node gray.
								if (paneBase.Dialogs != null && paneBase.Dialogs.Contains(dialogNode.Text) && !((PaneDialogBase)paneBase.Dialogs[dialogNode.Text]).Active)
								{
									dialogNode.ForeColor = Color.Gray;
								}
							}
						}
					}
				}
			}
			// Gray switches both trees to the gray icon set; any other color restores the normal
			// icons.
			if (color == Color.Gray)
			{
				this.treeViewAdvanced.ImageList = this.imageListTreeViewIconsGrForLiveMode;
				this.treeViewBasic.ImageList = this.imageListTreeViewIconsGrForLiveMode;
				return;
			}
			this.treeViewAdvanced.ImageList = this.imageListTreeViewIcons;
			this.treeViewBasic.ImageList = this.imageListTreeViewIcons;
		}

		/// <summary>
		/// Checks run in a fixed order: panes not yet initialised, then process monitor, then live
		/// mode, then the pane's own Active flag. The first check that fails shows an error and
		/// redirects the selection.
		/// </summary>
		private void treeViewBasic_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			if (e.Node != null)
			{
				string text = e.Node.Text;
				// Until panes are initialised, only the connection pane's node can be chosen, and
				// the selection is forced back to the first node.
				if (!text.Equals(this.connectionPane.MenuItemName) && !this.panesInitialised)
				{
					MessageBox.Show(this, UIResources.FormatString("MessageBoxOnTreeViewGrayNode", new object[]
					{
						e.Node.Text
					}), UIResources.GetString("Error"));
					e.Cancel = true;
					this.treeViewBasic.SelectedNode = this.treeViewBasic.Nodes[0];
					return;
				}
				// While the process monitor runs on a connected device, only its own node is
				// allowed, and the selection is moved to that node.
				if (!text.Equals(UIResources.GetString("ProcessMonitorPaneName")) && this.mProcessMonitorOn && this.mManager.Connected)
				{
					MessageBox.Show(this, UIResources.FormatString("MessageBoxOnTreeViewGrayNodeOnProcessMonitor", new object[]
					{
						e.Node.Text
					}), UIResources.GetString("Error"));
					e.Cancel = true;
					foreach (TreeNode treeNode in this.treeViewBasic.Nodes)
					{
						if (treeNode.Text.Equals(UIResources.GetString("ProcessMonitorPaneName")))
						{
							this.treeViewBasic.SelectedNode = treeNode;
						}
					}
					return;
				}
				// In live mode on a connected device, only the Results and light-and-camera nodes
				// stay selectable.
				if (!text.Equals(UIResources.GetString("ResultsPaneName")) && !text.Equals(UIResources.GetString("LightAndCameraSettingsPaneName")) && this.mLiveModeOn && this.mManager.Connected)
				{
					MessageBox.Show(this, UIResources.FormatString("MessageBoxOnTreeViewGrayNodeOnLiveMode", new object[]
					{
						e.Node.Text
					}), UIResources.GetString("Error"));
					e.Cancel = true;
					foreach (TreeNode treeNode in this.treeViewBasic.Nodes)
					{
						// Here the node text is compared with currentPane.Name, while other
						// lookups use MenuItemName.
						if (treeNode.Text.Equals(this.currentPane.Name))
						{
							this.treeViewBasic.SelectedNode = treeNode;
						}
					}
					return;
				}
				// A null entry for the node text ends handling without switching panes.
				PaneBase paneBase = (PaneBase)this.panes[text];
				if (paneBase == null)
				{
					return;
				}
				if (paneBase.Active)
				{
					this.SetCurrentPane(paneBase, false);
					return;
				}
				MessageBox.Show(this, UIResources.FormatString("MessageBoxOnInactiveNode", new object[]
				{
					e.Node.Text
				}), UIResources.GetString("Error"));
				// For an inactive pane the event is not cancelled. Instead the selection is moved
				// to the node whose text equals currentPane.MenuItemName, and it is left as is if
				// no such node exists.
				int nodeIndex = 0;
				while (this.treeViewBasic.Nodes.Count > nodeIndex && this.treeViewBasic.Nodes[nodeIndex].Text != this.currentPane.MenuItemName)
				{
					nodeIndex++;
				}
				if (this.treeViewBasic.Nodes.Count > nodeIndex)
				{
					this.treeViewBasic.SelectedNode = this.treeViewBasic.Nodes[nodeIndex];
				}
			}
		}

		/// <summary>
		/// Works like the basic handler, but live mode also allows the image settings dialog. Child
		/// nodes stand for a pane's dialogs, and selecting one goes through SetCurrentDialog.
		/// </summary>
		private void treeViewAdvanced_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			if (e.Node != null)
			{
				string text = e.Node.Text;
				if (!text.Equals(this.connectionPane.MenuItemName) && !this.panesInitialised)
				{
					MessageBox.Show(this, UIResources.FormatString("MessageBoxOnTreeViewGrayNode", new object[]
					{
						e.Node.Text
					}), UIResources.GetString("Error"));
					e.Cancel = true;
					this.treeViewAdvanced.SelectedNode = this.treeViewAdvanced.Nodes[0];
					return;
				}
				if (!text.Equals(UIResources.GetString("ProcessMonitorPaneName")) && this.mProcessMonitorOn && this.mManager.Connected)
				{
					MessageBox.Show(this, UIResources.FormatString("MessageBoxOnTreeViewGrayNodeOnProcessMonitor", new object[]
					{
						e.Node.Text
					}), UIResources.GetString("Error"));
					e.Cancel = true;
					foreach (TreeNode treeNode in this.treeViewAdvanced.Nodes)
					{
						if (treeNode.Text.Equals(UIResources.GetString("ProcessMonitorPaneName")))
						{
							this.treeViewAdvanced.SelectedNode = treeNode;
						}
					}
					return;
				}
				if (!text.Equals(UIResources.GetString("ResultsPaneName")) && !text.Equals(UIResources.GetString("ImageSettingsDialogName")) && !text.Equals(UIResources.GetString("LightAndCameraSettingsPaneName")) && this.mLiveModeOn && this.mManager.Connected)
				{
					MessageBox.Show(this, UIResources.FormatString("MessageBoxOnTreeViewGrayNodeOnLiveMode", new object[]
					{
						e.Node.Text
					}), UIResources.GetString("Error"));
					e.Cancel = true;
					// Both top-level and child nodes are searched, so the last node whose text
					// matches currentPane.Name becomes the selection.
					foreach (TreeNode advancedNode in this.treeViewAdvanced.Nodes)
					{
						if (advancedNode.Text.Equals(this.currentPane.Name))
						{
							this.treeViewAdvanced.SelectedNode = advancedNode;
						}
						foreach (TreeNode dialogNode in advancedNode.Nodes)
						{
							if (dialogNode.Text.Equals(this.currentPane.Name))
							{
								this.treeViewAdvanced.SelectedNode = dialogNode;
							}
						}
					}
					return;
				}
				PaneBase paneBase = null;
				// Top-level nodes are keys in panes. Any other text is treated as a dialog under
				// its parent pane node.
				if (this.panes.Contains(text))
				{
					paneBase = (PaneBase)this.panes[text];
					if (paneBase == null)
					{
						return;
					}
					if (paneBase.Active)
					{
						this.SetCurrentPane(paneBase, true);
						return;
					}
					MessageBox.Show(this, UIResources.FormatString("MessageBoxOnInactiveNode", new object[]
					{
						e.Node.Text
					}), UIResources.GetString("Error"));
					int nodeIndex = 0;
					while (this.treeViewAdvanced.Nodes[nodeIndex].Text != this.currentPane.MenuItemName)
					{
						nodeIndex++;
					}
					this.treeViewAdvanced.SelectedNode = this.treeViewAdvanced.Nodes[nodeIndex];
					return;
				}
				else
				{
					// A dialog node is only handled when its parent's text is a key in panes;
					// otherwise nothing happens.
					if (this.panes == null || e == null || e.Node == null || e.Node.Parent == null || !this.panes.Contains(e.Node.Parent.Text))
					{
						return;
					}
					 paneBase = (PaneBase)this.panes[e.Node.Parent.Text];
					PaneDialogBase paneDialogBase = (PaneDialogBase)paneBase.Dialogs[text];
					if (paneDialogBase.Active)
					{
						this.SetCurrentDialog(paneBase, paneDialogBase, true);
						return;
					}
					MessageBox.Show(this, UIResources.FormatString("MessageBoxOnInactiveNode", new object[]
					{
						e.Node.Text
					}), UIResources.GetString("Error"));
					// An inactive dialog sends the selection up to its parent pane node.
					this.treeViewAdvanced.SelectedNode = e.Node.Parent;
				}
			}
		}

		/// <summary>
		/// Whatever was clicked, the highlight returns to the node of currentPane. BeforeSelect has
		/// already updated currentPane when the switch succeeded, so the tree always shows the pane
		/// that is actually open.
		/// </summary>
		private void treeViewBasic_AfterSelect(object sender, TreeViewEventArgs e)
		{
			int nodeIndex = 0;
			while (this.treeViewBasic.Nodes.Count > nodeIndex && this.treeViewBasic.Nodes[nodeIndex].Text != this.currentPane.MenuItemName)
			{
				nodeIndex++;
			}
			if (this.treeViewBasic.Nodes.Count > nodeIndex)
			{
				this.treeViewBasic.SelectedNode = this.treeViewBasic.Nodes[nodeIndex];
			}
		}

		/// <summary>
		/// For pane nodes, or nodes whose parent is not a pane, this moves the highlight back to
		/// currentPane's node. Dialog nodes stay selected unless their dialog is inactive, in which
		/// case the parent is selected.
		/// </summary>
		private void treeViewAdvanced_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (this.panes == null || e == null || e.Node == null || e.Node.Parent == null || !this.panes.Contains(e.Node.Parent.Text))
			{
				int nodeIndex = 0;
				while (this.treeViewAdvanced.Nodes.Count > nodeIndex && this.treeViewAdvanced.Nodes[nodeIndex].Text != this.currentPane.MenuItemName)
				{
					nodeIndex++;
				}
				if (this.treeViewAdvanced.Nodes.Count > nodeIndex)
				{
					this.treeViewAdvanced.SelectedNode = this.treeViewAdvanced.Nodes[nodeIndex];
				}
				return;
			}
			PaneDialogBase paneDialogBase = (PaneDialogBase)((PaneBase)this.panes[e.Node.Parent.Text]).Dialogs[e.Node.Text];
			if (!paneDialogBase.Active)
			{
				this.treeViewAdvanced.SelectedNode = e.Node.Parent;
			}
		}

		private void mManager_ConnectedChanged(object sender, EventArgs e)
		{
			// Progress is reset on every change, whether connecting or disconnecting.
			this.pane_ProgressChanged(this, TaskProgressArgs.EmptyProgress);
			if (this.mManager.Connected)
			{
				// Connecting needs nothing more here; all the rest is disconnect cleanup.
				return;
			}
			// A null company-specific title falls back to the built-in application title.
			string applicationTitle = CompanySpecificResources.ApplicationTitle;
			if (applicationTitle != null)
			{
				this.Text = applicationTitle;
			}
			else
			{
				this.Text = "DataMan Setup Tool";
			}
			try
			{
				// Goes back to the connection pane and puts both trees on their first node before
				// any state is torn down.
				this.SetCurrentPane(this.connectionPane, true);
				this.treeViewBasic.SelectedNode = this.treeViewBasic.Nodes[0];
				this.treeViewAdvanced.SelectedNode = this.treeViewAdvanced.Nodes[0];
				// Pane form states are saved before the Manager references are cleared further
				// down.
				this.SavePaneFormStates();
				this.ResetStatusBarFields();
				this.menuButtonItemFirmwareUpdate.Enabled = false;
				this.menuButtonItemGetAndSaveImage.Enabled = false;
				this.menuButtonItemGetDebugLog.Enabled = false;
				// The chained assignments set every listed item to false.
				this.buttonItemTrigger.Enabled = (this.buttonItemCodeQuality.Enabled = (this.menuButtonItemPrintConfigurationCode.Enabled = (this.menuButtonItemOpenConfig.Enabled = (this.menuButtonItemSaveConfig.Enabled = (this.menuButtonItemApply.Enabled = false)))));
				this.menuButtonItemUploadLicenseFile.Enabled = (this.menuButtonItemTriggerOn.Enabled = (this.menuButtonItemTriggerOff.Enabled = (this.menuButtonItemDefaultAll.Enabled = (this.menuButtonItemGetAll.Enabled = false))));
				this.menuButtonItemNoAliveTimeout.Enabled = (this.menuButtonItemLoadImage.Enabled = (this.menuButtonItemDisableGrabber.Enabled = false));
				this.menuButtonItemSystemInfo.Enabled = false;
				this.menuButtonItemSaveDeviceInfo.Enabled = false;
				((AdvancedPane)this.viewModes[UIResources.GetString("MenuButtonItemViewSecret")]).Manager = null;
				this.raResultsPane.Manager = null;
				// Each pane-specific cleanup is guarded by Contains, because these panes might not
				// be in the table.
				if (this.panes.Contains(UIResources.GetString("ResultsPaneName")))
				{
					((ResultsPane)this.panes[UIResources.GetString("ResultsPaneName")]).ClearHistory(false);
					this.raResultsPane.Clear();
				}
				if (this.panes.Contains(UIResources.GetString("SetupPaneName")))
				{
					((SetupSettingsPane)this.panes[UIResources.GetString("SetupPaneName")]).ClearLiveStream();
				}
				if (this.panes.Contains(UIResources.GetString("LightAndCameraSettingsPaneName")))
				{
					((LightSettingsPane)this.panes[UIResources.GetString("LightAndCameraSettingsPaneName")]).ClearLiveStream();
				}
				if (this.panes.Contains(UIResources.GetString("DataFormattingPaneName")))
				{
					((DataFormattingPane)this.panes[UIResources.GetString("DataFormattingPaneName")]).Clear();
				}
				// Clears the initialised flag so the next connection runs initialisation again.
				this.mInitialized = false;
				this.needToAddBeta = false;
				// Shows the docks and switches pane access only when the form is not in view-menu
				// mode.
				if (!this.viewMenuMode)
				{
					this.leftSandBarDock.Show();
					this.rightSandBarDockHelp.Show();
					this.SwitchPaneAccessMethod();
				}
				this.toolBarCodeQuality.Visible = false;
				// Every pane and each of its dialogs drops its Manager reference. The results
				// logging dialog is also emptied first.
				foreach (PaneBase paneBase in this.panes.Values)
				{
					paneBase.Manager = null;
					if (paneBase.Dialogs != null)
					{
						if (paneBase.Dialogs.Contains(UIResources.GetString("ResultsLoggingDialogName")))
						{
							((ResultsLoggingDialog)paneBase.Dialogs[UIResources.GetString("ResultsLoggingDialogName")]).Clear();
						}
						foreach (PaneDialogBase paneDialogBase in paneBase.Dialogs.Values)
						{
							paneDialogBase.Manager = null;
						}
					}
				}
				// Runs after the panes are detached. The device manager is cleared only after
				// this, and dynamic panes are removed last.
				this.UnInit();
				this.advancedPane.Manager = null;
				this.mManager.Clear();
				this.RomoveAllDynamicPanes();
			}
			catch (ObjectDisposedException)
			{
			}
			catch (NullReferenceException ex)
			{
				// A NullReferenceException during teardown is logged through Debug.print instead
				// of being rethrown. An ObjectDisposedException is swallowed without logging, and
				// in both cases the remaining cleanup steps are skipped.
				Debug.print(this, 3, ex);
			}
		}
	}
}
