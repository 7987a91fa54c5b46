/*
 * Shows parameter trees in tabs and lets the user edit the selected node's settings in a second
 * panel beside them. Assigning a DynamicGuiManager to Manager builds one tab per tree, each
 * holding a TreeView whose root comes from the manager; assigning null tears them down. Selecting
 * a node places that node's group box in the right panel and gathers its input controls into
 * rightSideControls. Any checkbox, combo box or int selector change re-evaluates every gathered
 * control's Show and State expressions, so visibility and enabling follow the current values.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.UIBase.Controls;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	/// <summary>
	/// AdvancedPane: A UI-module that enables the user to adjust parameters through a dynamically generated interface. 
	/// </summary>	
	public class AdvancedPane : PaneBase
	{
		#region Private members
		/// <summary>
		/// Null until Manager is set; CreateDynamicGui and the event handlers use it without a null
		/// check, so they rely on Manager having been assigned first.
		/// </summary>
		private DynamicGuiManager mManager;
		private string mMenuItemName;
		private System.Windows.Forms.Panel panelBack;
		private System.Windows.Forms.Panel panelLeft;
		private System.Windows.Forms.Splitter splitter;
		private System.Windows.Forms.Panel panelRight;
		private System.Windows.Forms.TabControl tabControl;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Maps every tree shown in a tab, the device-info tree included, to its tab. It is cleared
		/// at the start of each rebuild; Hashtable.Add throws if the same tree is registered twice.
		/// </summary>
		private Hashtable treeToTabPage= new Hashtable();
		/// <summary>
		/// Reverse map filled only for SetupTree instances, so the device-info tab has no entry
		/// here.
		/// </summary>
		private Hashtable tabPageToTree= new Hashtable();
		/// <summary>
		/// Only stored and returned by Advanced; nothing else in this class reads it.
		/// </summary>
		private bool mAdvanced = false;
		/// <summary>
		/// Flat list of the non-group-box controls shown for the current node, nested group boxes
		/// included. It is rebuilt when a node with a group box is shown and re-evaluated on every
		/// tracked value change.
		/// </summary>
		private ArrayList rightSideControls= new ArrayList();
		#endregion

		#region Constructor
		public AdvancedPane()
		{
			// This call is required by the Windows.Forms UserControl designer.			
			InitializeComponent();
			mMenuItemName = Text = "Developer Interface";			
		}
		#endregion

		#region Public methods

		/// <summary>
		/// Resets the pane title and renames the device-info tab from resources. The lookup depends
		/// on CreateDynamicGui having registered the device-info tree in treeToTabPage.
		/// </summary>
		public override void SetLanguage()
		{				
			mMenuItemName = Text = "Developer Interface";				
			if ( mManager != null && mManager.SetupContainer != null &&
				mManager.SetupContainer.DeviceInfo != null )
			{
				((TabPage)treeToTabPage[mManager.SetupContainer.DeviceInfo]).Text = UIResources.GetString("DeviceInfoTabName");						
			}
		}

		#endregion

		#region Protected methods
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	
		#endregion

		#region Public properties
		[Description("This is the name of the pane as it shold appear in the applications menu"),
		Browsable(true),
		Category("Appearance")]
		public override string MenuItemName
		{
			get
			{
				return mMenuItemName;
			}
		}

		private void AdvancedPane_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
			// Each Layout event resets the left panel to half of the pane's width. For example, a
			// pane 760 wide gives a 380-wide left panel.
			this.panelLeft.Width = this.Width / 2;
		}

		public override bool Advanced
		{
			get
			{
				return mAdvanced;
			}
			set
			{
				mAdvanced = value;
			}
		}

		[Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern."),
		Browsable(false),
		ReadOnly(true)]
		public override ManagerBase Manager
		{
			get
			{
				return mManager;
			}
			// A null value tears down the current tabs using the existing mManager, and the field
			// keeps its previous value. Any non-null value that is not a DynamicGuiManager throws
			// before any state changes.
			set
			{
				if (value == null)
				{
					RemoveDynamicGui();
				}
				else
				{
					if (!(value is DynamicGuiManager))
					{						
						throw new ArgumentException(UIResources.GetString("AdvancedPaneManagerException"), "value");
					}					
					else
					{
						mManager = value as DynamicGuiManager;
						CreateDynamicGui();
					}
				}
				
			}
		}

		[Category("Layout"),
		Browsable(true),
		Description("This is the dockstyle that the pane was designed to have")]
			public override DockStyle RecommendedDockStyle
		{
			get
			{
				// This pane always asks to fill its host.
				return DockStyle.Fill;
			}
		}
		#endregion
		
		#region Private methods
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AdvancedPane));
			this.panelBack = new System.Windows.Forms.Panel();
			this.panelRight = new System.Windows.Forms.Panel();
			this.splitter = new System.Windows.Forms.Splitter();
			this.panelLeft = new System.Windows.Forms.Panel();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.panelBack.SuspendLayout();
			this.panelLeft.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelBack
			// 
			this.panelBack.AutoScroll = true;
			this.panelBack.Controls.Add(this.panelRight);
			this.panelBack.Controls.Add(this.splitter);
			this.panelBack.Controls.Add(this.panelLeft);
			this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBack.Location = new System.Drawing.Point(0, 32);
			this.panelBack.Name = "panelBack";
			this.panelBack.Size = new System.Drawing.Size(760, 496);
			this.panelBack.TabIndex = 0;
			// 
			// panelRight
			// 
			this.panelRight.AutoScroll = true;
			this.panelRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelRight.Location = new System.Drawing.Point(355, 0);
			this.panelRight.Name = "panelRight";
			this.panelRight.Size = new System.Drawing.Size(405, 496);
			this.panelRight.TabIndex = 2;
			// 
			// splitter
			// 
			this.splitter.Location = new System.Drawing.Point(352, 0);
			this.splitter.Name = "splitter";
			this.splitter.Size = new System.Drawing.Size(3, 496);
			this.splitter.TabIndex = 1;
			this.splitter.TabStop = false;
			// 
			// panelLeft
			// 
			this.panelLeft.AutoScroll = true;
			this.panelLeft.Controls.Add(this.tabControl);
			this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft.Location = new System.Drawing.Point(0, 0);
			this.panelLeft.Name = "panelLeft";
			this.panelLeft.Size = new System.Drawing.Size(352, 496);
			this.panelLeft.TabIndex = 0;
			// 
			// tabControl
			// 
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Location = new System.Drawing.Point(0, 0);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(352, 496);
			this.tabControl.TabIndex = 0;
			this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
			// 
			// AdvancedPane
			// 
			this.Controls.Add(this.panelBack);
			this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
			this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
			this.Name = "AdvancedPane";
			this.Size = new System.Drawing.Size(760, 528);
			this.Layout += new System.Windows.Forms.LayoutEventHandler(this.AdvancedPane_Layout);
			this.Controls.SetChildIndex(this.panelBack, 0);
			this.panelBack.ResumeLayout(false);
			this.panelLeft.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Runs when any tree view's visibility changes, and walks the tree views on every tab, not
		/// only the sender's.
		/// </summary>
		private void TabPage_VisibleChanged(object sender, EventArgs e)
		{			
		    foreach (TabPage myTabPage in tabControl.TabPages)
            {                              
                foreach (Control ctrl in myTabPage.Controls)
                {
                    if (ctrl is TreeView)
                    {
                        ctrl.Width = 0;
                    }
                }
            }		    
		}

		/// <summary>
		/// Builds one tab around a TreeView whose root node comes from the manager. It registers
		/// the tab in the lookup maps and throws on a null tree. The title is chosen in this order:
		/// the setup's Name; the main-setup resource when the name is null; otherwise the
		/// default-setup resource plus Id, e.g. Id 3 gives "&lt;DefaultSetupName&gt; 3". Any tree
		/// that is not a SetupTree gets the device-info title.
		/// </summary>
		private TabPage CreateParameterTreeTabPage(ParameterTree parameterTree)
		{
			if (parameterTree == null)
			{
				throw new ArgumentNullException("parameterTree");
			}

			Graphics gc = tabControl.CreateGraphics();
			TreeNode rootNode = mManager.CreateDynamicGui(parameterTree, gc );
			TreeView treeView = new TreeView();
			treeView.SuspendLayout();
			treeView.Nodes.Clear();
			treeView.Nodes.Add(rootNode);
			if(treeView.Nodes.Count >0) //one valid setup has to (and does) exist at this point
			{             
				// The root is selected before the AfterSelect handler is attached below. This
				// selection therefore does not fill the right panel; that happens on a tab change
				// or a later user selection.
				treeView.Nodes[0].Expand();
				treeView.SelectedNode = treeView.Nodes[0];
			}

			treeView.ResumeLayout();
			treeView.Dock = DockStyle.Fill;
			treeView.HideSelection = false;
			treeView.AfterSelect += new TreeViewEventHandler(treeView_AfterSelect);
			treeView.BeforeSelect += new TreeViewCancelEventHandler(parameterTreeView_BeforeSelect);
			treeView.VisibleChanged += new EventHandler(TabPage_VisibleChanged);
			
			TabPage tabPage = null;
			string tabText = "";
			if (parameterTree is SetupTree)
			{
				SetupTree setupTree = (SetupTree) parameterTree;
				// Lets a rename update the tab title. RemoveDynamicGui removes this handler again.
				setupTree.NameChanged += new EventHandler(setupTree_NameChanged);	
									
				if (setupTree.Name != null)
				{
					tabText = setupTree.Name;
				}
				else
				{
					if (setupTree.IsMainSetup)
					{
						tabText = UIResources.GetString("MainSetupName");
					}
					else
					{
						tabText = UIResources.GetString("DefaultSetupName") + " " + setupTree.Id;						
					}				
				}
			}
			else
			{
				tabText = UIResources.GetString("DeviceInfoTabName");
			}

			tabPage = new TabPage(tabText);            										
			tabPage.Controls.Add(treeView);

			// Throws if this tree already has a tab since the last clear.
			treeToTabPage.Add(parameterTree, tabPage);
			if (parameterTree is SetupTree)
			{				
				tabPageToTree.Add(tabPage, parameterTree);
			}

			return tabPage;
		}

		/// <summary>
		/// Requires an initialized SetupContainer. It adds tabs in this order: main setup first,
		/// then additional setups in container order, then device info when present. ToArray takes
		/// a snapshot of the additional setups, so a change to that collection during the loop does
		/// not disturb the enumeration.
		/// </summary>
		private void CreateDynamicGui()
		{
			if (mManager.SetupContainer == null)
			{
				throw new InvalidOperationException(UIResources.GetString("ManagerNotInitialized"));
			}

			ArrayList tabPages = new ArrayList();
			TabPage tabPageMainSetup;
			
			// Clearing first keeps the Add calls in CreateParameterTreeTabPage from hitting keys
			// left over from an earlier build.
			treeToTabPage.Clear();
			tabPageMainSetup= CreateParameterTreeTabPage(mManager.SetupContainer.MainSetup);
			tabPages.Add(tabPageMainSetup);
			int maxWidth = tabPageMainSetup.Width;
			foreach (SetupTree setupTree in mManager.SetupContainer.AdditionalSetups.ToArray())
			{				
				TabPage tabPageSetup = CreateParameterTreeTabPage(setupTree);
				
				tabPages.Add(tabPageSetup);
				if (tabPageSetup.Width > maxWidth)
				{
					maxWidth = tabPageSetup.Width;
				}

			}

			if (mManager.SetupContainer.DeviceInfo != null)
			{
				TabPage deviceInfoTabPage = CreateParameterTreeTabPage(mManager.SetupContainer.DeviceInfo);
				tabPages.Add(deviceInfoTabPage);
			}
			// AddRange appends after any tabs already in the control.
			tabControl.TabPages.AddRange((TabPage[])tabPages.ToArray(typeof(TabPage)));

		}


		/// <summary>
		/// Returns silently when any part of the container is missing. Otherwise it removes the
		/// NameChanged handlers, de-initializes the custom controls of every node, and only then
		/// removes the tabs and the right-panel content. Removing a freshly created delegate works
		/// because delegates compare equal by target and method.
		/// </summary>
		private void RemoveDynamicGui()
		{
			if (mManager == null || mManager.SetupContainer == null || mManager.SetupContainer.MainSetup == null
				|| mManager.SetupContainer.AdditionalSetups == null)
			{
				return;
			}

			SetupTree mainSetupTree = mManager.SetupContainer.MainSetup;
			mainSetupTree.NameChanged -= new EventHandler(setupTree_NameChanged);
			foreach (SetupTree subSetupTree in mManager.SetupContainer.AdditionalSetups.ToArray())
			{
				subSetupTree.NameChanged -= new EventHandler(setupTree_NameChanged);
			}			
			if (mManager.SetupContainer.DeviceInfo != null)
			{
				ParameterTree deviceInfo = mManager.SetupContainer.DeviceInfo;
				if (deviceInfo is SetupTree)
				{
					SetupTree setupTree = (SetupTree) deviceInfo;
					setupTree.NameChanged -= new EventHandler(setupTree_NameChanged);
				}				
			}
			

			//remove all custom controls from the tabpages (which need some special attention) before clearing the tabpages
			foreach (TabPage tabPage in tabControl.TabPages)
			{
				// Starting with an empty TreeView means a tab without a tree view yields no nodes.
				// If a tab holds several tree views, the last one found is used.
				TreeView tempView = new TreeView();
				foreach (Control ctrl in tabPage.Controls)
				{
					if (ctrl is TreeView)
					{
						tempView = ctrl as TreeView;
					}
				}

				// Every node of each tree, child nodes included, is visited here.
				foreach (TreeNode node in CollectNodes(tempView.Nodes))
				{
					DynamicGuiTreeNode dgNode = node as DynamicGuiTreeNode;
					if (dgNode != null)
					{
						Janus2GroupBox nodesGroupBox = mManager.GetNodesGroupBox( dgNode );
						UnInitJ2GB( nodesGroupBox );						
					}
				}
			}
			// Removing the tab controls removes all tab pages. The lookup maps are left as they
			// are until the next CreateDynamicGui.
			tabControl.Controls.Clear();
			panelRight.Controls.Clear();
		}

		/// <summary>
		/// Depth-first, parent before children. For a root A with children B (which has child C)
		/// and D, the result is A, B, C, D.
		/// </summary>
		private ArrayList CollectNodes(TreeNodeCollection nodes)
		{
			ArrayList result = new ArrayList();
			foreach (TreeNode node in nodes)
			{
				result.Add(node);
				result.AddRange(CollectNodes(node.Nodes));
			}
			return result;
		}

		/// <summary>
		/// De-initialize Janus2GroupBoxes recursively until controls no longer appear on canvasses, thus preventing subsequent illegal transactions.
		/// </summary>
		/// <param name="groupBox"><see cref="Janus2GroupBox"/> as top-level control being de-initialized; Could logically support any control, but this suffices...should only be Janus2GroupBoxes passed in!</param>
		private void UnInitJ2GB (Janus2GroupBox groupBox)
		{
			if (groupBox == null)
			{
				return;
			}

			foreach (Control ctrl in groupBox.Controls)
			{
				// Nested group boxes are walked recursively. Each group box itself receives no
				// UnInit call, and controls of any other type are left untouched.
				if (ctrl is Janus2GroupBox)
				{
					UnInitJ2GB(ctrl as Janus2GroupBox);

				}
				else if (ctrl is Janus2CheckBox)
				{
					((Janus2CheckBox)ctrl).UnInit();
				}
				else if (ctrl is Janus2ComboBox)
				{
					((Janus2ComboBox)ctrl).UnInit();
				}
				else if (ctrl is Janus2IntSelector)
				{
					((Janus2IntSelector)ctrl).UnInit();
				}
				else if (ctrl is Janus2ReadOnlyTextBox)
				{
					((Janus2ReadOnlyTextBox)ctrl).UnInit();
				}
				else if (ctrl is Janus2TextBox)
				{
					((Janus2TextBox)ctrl).UnInit();
				}

			}
		}


		private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Every tree view in the pane shares this handler, so whichever tab's tree changes
			// selection drives the right panel.
			ShowNodeControls(e.Node);
		}

		/// <summary>
		/// Does nothing for nodes that are not DynamicGuiTreeNode. When the node has no group box,
		/// the right panel is emptied but rightSideControls keeps the previous node's controls.
		/// </summary>
		private void ShowNodeControls(TreeNode node)
		{
            DynamicGuiTreeNode treeNode = node as DynamicGuiTreeNode;

			if (treeNode != null)
			{
				Janus2GroupBox treeNodesGroupBox = mManager.GetNodesGroupBox(treeNode);
			    
                // Only direct children of the right panel are visited when detaching the
                // value-change handlers.
                foreach (Control ctrl in panelRight.Controls)
                {
                    if (ctrl is Janus2CheckBox)
                    {
                        (ctrl as Janus2CheckBox).JanusCheckedChanged  -= new EventHandler(AdvancedPane_CheckedChanged);
                    }
                    else
                        if (ctrl is Janus2ComboBox)
                        {
                            (ctrl as Janus2ComboBox).SelectedIndexChanged -= new EventHandler(AdvancedPane_SelectedIndexChanged);
                        }
                        else
                            if (ctrl is Janus2IntSelector)
                            {
                                (ctrl as Janus2IntSelector).SelectedIndexChanged -= new EventHandler(AdvancedPane_SelectedIndexChanged);
                            }
                }
                

				panelRight.Controls.Clear();
								
				if (treeNodesGroupBox != null)
				{					
					// Resets the position, since the same group box object can be shown again
					// after earlier use.
					treeNodesGroupBox.Location = new Point(0,0);					
					
                    panelRight.Controls.Clear(); 
					// Restarts the list so that later re-evaluation covers only this node's
					// controls.
					rightSideControls.Clear();
					
					panelRight.Controls.Add(treeNodesGroupBox);
					CollectGroupBoxControls(treeNodesGroupBox);					
				}
			}
		}

        /// <summary>
        /// Each control, including nested group boxes, is first evaluated for Show and State and
        /// then recursed into or collected. Only checkboxes, combo boxes and int selectors get
        /// change handlers, so only they trigger re-evaluation.
        /// </summary>
        private void CollectGroupBoxControls(Janus2GroupBox treeNodesGroupBox)
		{									
			foreach(Control ctrl in treeNodesGroupBox.Controls)
			{
                EvaluateShow(ctrl);
			    EvaluateState(ctrl);
              
                if (ctrl is Janus2GroupBox)
                {
                    CollectGroupBoxControls(ctrl as Janus2GroupBox);
                }
                else
                {
                    rightSideControls.Add(ctrl);
                }

                if (ctrl is Janus2CheckBox)
                {
                    (ctrl as Janus2CheckBox).JanusCheckedChanged += new EventHandler(AdvancedPane_CheckedChanged);
                }
                else if (ctrl is Janus2ComboBox)
                {
                    (ctrl as Janus2ComboBox).SelectedIndexChanged += new EventHandler(AdvancedPane_SelectedIndexChanged);
                }
                else if (ctrl is Janus2IntSelector)
                {
                    (ctrl as Janus2IntSelector).SelectedIndexChanged += new EventHandler(AdvancedPane_SelectedIndexChanged);
                }
			}
		}

		/// <summary>
		/// An empty State string leaves Enabled unchanged. Otherwise the manager evaluates the
		/// expression against the control's own parameter, and the result sets Enabled. Controls of
		/// other types are ignored.
		/// </summary>
		private void EvaluateState(Control ctrl)
		{
			if (ctrl is Janus2CheckBox)
			{
				Janus2CheckBox checkBox = ctrl as Janus2CheckBox;
				if (!checkBox.Parameter.State.Equals(""))
				{
					checkBox.Enabled = mManager.EvaluateExpression(checkBox.Parameter.State ,checkBox.Parameter);
					return;					
				}
			}
			else if (ctrl is Janus2ComboBox)
			{
				Janus2ComboBox comboBox = ctrl as Janus2ComboBox;

				if (!comboBox.Parameter.State.Equals(""))
				{
					comboBox.Enabled = mManager.EvaluateExpression(comboBox.Parameter.State ,comboBox.Parameter);
					return;					
				}
			}
			else if (ctrl is Janus2IntSelector)
			{
				Janus2IntSelector intSelector = ctrl as Janus2IntSelector;

				if (!intSelector.Parameter.State.Equals(""))
				{
					intSelector.Enabled = mManager.EvaluateExpression(intSelector.Parameter.State ,intSelector.Parameter);
					return;					
				}
			}
			else if (ctrl is Janus2TextBox)
			{
				Janus2TextBox textBox = ctrl as Janus2TextBox;
				if (!textBox.Parameter.State.Equals(""))
				{					
					textBox.Enabled = mManager.EvaluateExpression(textBox.Parameter.State, textBox.Parameter);
				}
			}
		}

		/// <summary>
		/// Same pattern as EvaluateState, but Show drives Visible. An empty Show string leaves the
		/// control's visibility as it was.
		/// </summary>
		private void EvaluateShow(Control ctrl)
		{
			if (ctrl is Janus2CheckBox)
			{								
				Janus2CheckBox checkBox = ctrl as Janus2CheckBox;
				if (!checkBox.Parameter.Show.Equals(""))
				{
					checkBox.Visible = mManager.EvaluateExpression(checkBox.Parameter.Show, checkBox.Parameter);
					return;					
				}
			}
			else if (ctrl is Janus2ComboBox)
			{
				Janus2ComboBox comboBox = ctrl as Janus2ComboBox;
				if (!comboBox.Parameter.Show.Equals(""))
				{
					comboBox.Visible = mManager.EvaluateExpression(comboBox.Parameter.Show, comboBox.Parameter);
					return;					
				}
			}
			else if (ctrl is Janus2IntSelector)
			{
				Janus2IntSelector intSelector = ctrl as Janus2IntSelector;
				if (!intSelector.Parameter.Show.Equals(""))
				{
					intSelector.Visible = mManager.EvaluateExpression(intSelector.Parameter.Show, intSelector.Parameter);
					return;					
				}
			}
			else if (ctrl is Janus2TextBox)
			{
				Janus2TextBox textBox = ctrl as Janus2TextBox;
				if (!textBox.Parameter.Show.Equals(""))
				{
					textBox.Visible = mManager.EvaluateExpression(textBox.Parameter.Show, textBox.Parameter);					
				}
			}
		}


		/// <summary>
		/// On a tab switch, the right panel shows the node already selected in that tab's tree.
		/// This also covers a root selected while AfterSelect was not yet attached.
		/// </summary>
		private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (tabControl.SelectedTab != null)
			{
				foreach (Control ctrl in tabControl.SelectedTab.Controls)
				{
					TreeView tempTreeView = ctrl as TreeView;
					if (tempTreeView != null)
					{
						TreeNode selectedNode = tempTreeView.SelectedNode;
						if (selectedNode != null)
						{
							this.ShowNodeControls(selectedNode);
						}
					}
				}
			}
		}

		/// <summary>
		/// Renames the tab to the setup's new name. The lookup assumes the setup was registered by
		/// CreateParameterTreeTabPage.
		/// </summary>
		private void setupTree_NameChanged(object sender, EventArgs e)
		{
			SetupTree setupTree = sender as SetupTree;
			if (setupTree != null)
			{
				TabPage myTabPage = (TabPage)treeToTabPage[setupTree];
				myTabPage.Text = setupTree.Name;
			}
		}
        


		/// <summary>
		/// The sender is ignored. Every collected control is re-evaluated, because any expression
		/// may depend on the changed value.
		/// </summary>
		private void AdvancedPane_CheckedChanged(object sender, EventArgs e)
		{
            foreach (Control c in rightSideControls )
			{                
				EvaluateShow(c);
				EvaluateState(c);				
			}
		}

		/// <summary>
		/// Same full re-evaluation as the checkbox handler, shared by combo boxes and int
		/// selectors.
		/// </summary>
		private void AdvancedPane_SelectedIndexChanged(object sender, EventArgs e)
		{
			foreach (Control ctrl in rightSideControls)
			{
				EvaluateShow(ctrl);
				EvaluateState(ctrl);
			}
		}

		/// <summary>
		/// Runs before the new selection applies. It walks the controls collected for the node
		/// being left and removes change handlers, before AfterSelect rebuilds rightSideControls
		/// for the new node.
		/// </summary>
		private void parameterTreeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			foreach (Control ctrl in rightSideControls)
			{
				if (ctrl is Janus2CheckBox)
				{
					(ctrl as Janus2CheckBox).CheckedChanged -= new EventHandler(AdvancedPane_CheckedChanged);
				}
				else
					if (ctrl is Janus2ComboBox)
				{
					(ctrl as Janus2ComboBox).SelectedIndexChanged -= new EventHandler(AdvancedPane_SelectedIndexChanged);
				}
				else
					if (ctrl is Janus2IntSelector)
				{
					(ctrl as Janus2IntSelector).SelectedIndexChanged -= new EventHandler(AdvancedPane_SelectedIndexChanged);
				}
			}
        }
		#endregion

	}
}
