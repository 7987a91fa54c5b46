/*
 * Hosts four ROIContainer editors, one per setup: the main setup plus up to three additional
 * setups taken from the manager's SetupContainer. Setting Manager to a manager with a setup
 * container runs Init. With one setup, Init places the main container straight on panelBack and
 * hides the tab control. With more, it shows one tab per setup, and setupToTabPage lets each
 * setup's NameTranslatedChanged event rewrite its own tab caption and tooltip. Setting Manager to
 * null runs UnInit, which detaches those handlers. Language changes, clipboard commands and the
 * transmit-on-hide step are passed to all four containers.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.UIBase;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	/// <summary>
	/// Summary description for ROIDialog.
	/// </summary>
	public class ROIDialog : PaneDialogBase
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary> 
		#region fields
		private TabPage[] tabpagesList = new TabPage[4];
		/// <summary>
		/// Maps each SetupTree to the TabPage that shows its name; filled by Init and read by
		/// Setup_NameChanged.
		/// </summary>
		private Hashtable setupToTabPage = new Hashtable();
		/// <summary>
		/// Assigned only through the Manager setter, which also triggers Init or UnInit.
		/// </summary>
		ManagerBase mManager = null;	
		private Panel panelBack;
		private TabControl tabControlROI;
		private TabPage tabPageMainSetup;
		private TabPage tabPageSetup1;
		private TabPage tabPageSetup2;
		private TabPage tabPageSetup3;
		private ROIContainer roiContainerMainSetup;
		private ROIContainer roiContainerSetup1;
		private ROIContainer roiContainerSetup2;
		private ROIContainer roiContainerSetup3;
		/// <summary>
		/// Holds the tab icons; SetEnabled picks one by index, and the designer registers two
		/// images (0 and 1).
		/// </summary>
		private ImageList imageListEnabled;
		private HelpProvider helpProvider1;
		private ToolTip toolTip1;
		private System.ComponentModel.IContainer components;
		#endregion
		#region methods
		public ROIDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The array order fixes the index-to-page mapping that Init and SetEnabled rely on:
			// index 0 is the main setup page.
			tabpagesList[0] = tabPageMainSetup;
			tabpagesList[1] = tabPageSetup1;
			tabpagesList[2] = tabPageSetup2;
			tabpagesList[3] = tabPageSetup3;
			
			Text = Resources.UIResources.GetString("ROIDialogName");
			TitleText = Resources.UIResources.GetString("ROIDialogName");
			// Name receives the English resource string, while Text and TitleText receive the
			// translated one.
			Name = Resources.UIResources.GetString("ROIDialogNameEnglish");
			// Fixed mode gives every tab the designer's ItemSize width (85) whatever its caption,
			// which is why Init shortens captions.
			tabControlROI.SizeMode = TabSizeMode.Fixed;
	
			// Every tab switch is re-raised to outside listeners as tabControlROIChanged.
			this.tabControlROI.SelectedIndexChanged += new System.EventHandler(this.tabControlROI_SelectedIndexChanged);
			this.tabControlROI.ShowToolTips = true;

		}

		public override void SetLanguage()
		{
			//retranslate the 'fixed' captions
			Text = Resources.UIResources.GetString("ROIDialogName");
			TitleText = Resources.UIResources.GetString("ROIDialogName");
			Name = Resources.UIResources.GetString("ROIDialogNameEnglish");

			// Each container retranslates its own captions before the tab captions are rebuilt
			// below.
			roiContainerMainSetup.SetLanguage();
			roiContainerSetup1.SetLanguage();
			roiContainerSetup2.SetLanguage();
			roiContainerSetup3.SetLanguage();
			
			//retranslate the other captions - call the name changed event handlers
			if(	(mManager != null) && (mManager.SetupContainer != null) )
			{
				if(mManager.SetupContainer.MainSetup != null)
				{
					// Calling the name-changed handler directly rebuilds the caption and tooltip,
					// so the default names from resources are fetched again in the new language.
					Setup_NameChanged(mManager.SetupContainer.MainSetup, EventArgs.Empty);
				}

				if(mManager.SetupContainer.AdditionalSetups != null)
				{
					if (mManager.SetupContainer.AdditionalSetups[1] != null)
					{
						Setup_NameChanged(mManager.SetupContainer.AdditionalSetups[1], EventArgs.Empty);	
					}
					if (mManager.SetupContainer.AdditionalSetups[2] != null)
					{
						Setup_NameChanged(mManager.SetupContainer.AdditionalSetups[2], EventArgs.Empty);	
					}
					if (mManager.SetupContainer.AdditionalSetups[3] != null)
					{
						Setup_NameChanged(mManager.SetupContainer.AdditionalSetups[3], EventArgs.Empty);	
					}
					
				}
			}
		}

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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ROIDialog));
			this.panelBack = new System.Windows.Forms.Panel();
			this.tabControlROI = new System.Windows.Forms.TabControl();
			this.tabPageMainSetup = new System.Windows.Forms.TabPage();
			this.roiContainerMainSetup = new Cognex.GalnoRia.DataMan.UI.Panes.ROIContainer();
			this.tabPageSetup1 = new System.Windows.Forms.TabPage();
			this.roiContainerSetup1 = new Cognex.GalnoRia.DataMan.UI.Panes.ROIContainer();
			this.tabPageSetup2 = new System.Windows.Forms.TabPage();
			this.roiContainerSetup2 = new Cognex.GalnoRia.DataMan.UI.Panes.ROIContainer();
			this.tabPageSetup3 = new System.Windows.Forms.TabPage();
			this.roiContainerSetup3 = new Cognex.GalnoRia.DataMan.UI.Panes.ROIContainer();
			this.imageListEnabled = new System.Windows.Forms.ImageList(this.components);
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.panelBack.SuspendLayout();
			this.tabControlROI.SuspendLayout();
			this.tabPageMainSetup.SuspendLayout();
			this.tabPageSetup1.SuspendLayout();
			this.tabPageSetup2.SuspendLayout();
			this.tabPageSetup3.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelBack
			// 
			this.panelBack.Controls.Add(this.tabControlROI);
			this.helpProvider1.SetHelpString(this.panelBack, "This is just a dummy text");
			this.panelBack.Location = new System.Drawing.Point(30, 48);
			this.panelBack.Name = "panelBack";
			this.helpProvider1.SetShowHelp(this.panelBack, true);
			this.panelBack.Size = new System.Drawing.Size(376, 264);
			this.panelBack.TabIndex = 2;
			// 
			// tabControlROI
			// 
			this.tabControlROI.Controls.Add(this.tabPageMainSetup);
			this.tabControlROI.Controls.Add(this.tabPageSetup1);
			this.tabControlROI.Controls.Add(this.tabPageSetup2);
			this.tabControlROI.Controls.Add(this.tabPageSetup3);
			this.tabControlROI.ImageList = this.imageListEnabled;
			this.tabControlROI.ItemSize = new System.Drawing.Size(85, 19);
			this.tabControlROI.Location = new System.Drawing.Point(24, 24);
			this.tabControlROI.Name = "tabControlROI";
			this.tabControlROI.SelectedIndex = 0;
			this.tabControlROI.Size = new System.Drawing.Size(344, 72);
			this.tabControlROI.TabIndex = 0;
			// 
			// tabPageMainSetup
			// 
			this.tabPageMainSetup.Controls.Add(this.roiContainerMainSetup);
			this.tabPageMainSetup.Location = new System.Drawing.Point(4, 23);
			this.tabPageMainSetup.Name = "tabPageMainSetup";
			this.tabPageMainSetup.Size = new System.Drawing.Size(336, 45);
			this.tabPageMainSetup.TabIndex = 0;
			// 
			// roiContainerMainSetup
			// 
			this.roiContainerMainSetup.Location = new System.Drawing.Point(0, 0);
			this.roiContainerMainSetup.Name = "roiContainerMainSetup";
			this.roiContainerMainSetup.Size = new System.Drawing.Size(312, 360);
			this.roiContainerMainSetup.TabIndex = 0;
			// 
			// tabPageSetup1
			// 
			this.tabPageSetup1.Controls.Add(this.roiContainerSetup1);
			this.tabPageSetup1.Location = new System.Drawing.Point(4, 23);
			this.tabPageSetup1.Name = "tabPageSetup1";
			this.tabPageSetup1.Size = new System.Drawing.Size(336, 45);
			this.tabPageSetup1.TabIndex = 1;
			// 
			// roiContainerSetup1
			// 
			this.roiContainerSetup1.Location = new System.Drawing.Point(0, 0);
			this.roiContainerSetup1.Name = "roiContainerSetup1";
			this.roiContainerSetup1.Size = new System.Drawing.Size(312, 360);
			this.roiContainerSetup1.TabIndex = 0;
			// 
			// tabPageSetup2
			// 
			this.tabPageSetup2.Controls.Add(this.roiContainerSetup2);
			this.tabPageSetup2.Location = new System.Drawing.Point(4, 23);
			this.tabPageSetup2.Name = "tabPageSetup2";
			this.tabPageSetup2.Size = new System.Drawing.Size(336, 45);
			this.tabPageSetup2.TabIndex = 2;
			// 
			// roiContainerSetup2
			// 
			this.roiContainerSetup2.Location = new System.Drawing.Point(0, 0);
			this.roiContainerSetup2.Name = "roiContainerSetup2";
			this.roiContainerSetup2.Size = new System.Drawing.Size(312, 360);
			this.roiContainerSetup2.TabIndex = 0;
			// 
			// tabPageSetup3
			// 
			this.tabPageSetup3.Controls.Add(this.roiContainerSetup3);
			this.tabPageSetup3.Location = new System.Drawing.Point(4, 23);
			this.tabPageSetup3.Name = "tabPageSetup3";
			this.tabPageSetup3.Size = new System.Drawing.Size(336, 45);
			this.tabPageSetup3.TabIndex = 3;
			// 
			// roiContainerSetup3
			// 
			this.roiContainerSetup3.Location = new System.Drawing.Point(0, 0);
			this.roiContainerSetup3.Name = "roiContainerSetup3";
			this.roiContainerSetup3.Size = new System.Drawing.Size(312, 360);
			this.roiContainerSetup3.TabIndex = 0;
			// 
			// imageListEnabled
			// 
			this.imageListEnabled.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListEnabled.ImageStream")));
			this.imageListEnabled.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListEnabled.Images.SetKeyName(0, "");
			this.imageListEnabled.Images.SetKeyName(1, "");
			// 
			// ROIDialog
			// 
			this.Controls.Add(this.panelBack);
			this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
			this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
			this.Name = "ROIDialog";
			this.Size = new System.Drawing.Size(442, 341);
			this.VisibleChanged += new System.EventHandler(this.ROIDialog_VisibleChanged);
			this.Layout += new System.Windows.Forms.LayoutEventHandler(this.ROIDialog_Layout);
			this.Controls.SetChildIndex(this.panelBack, 0);
			this.panelBack.ResumeLayout(false);
			this.tabControlROI.ResumeLayout(false);
			this.tabPageMainSetup.ResumeLayout(false);
			this.tabPageSetup1.ResumeLayout(false);
			this.tabPageSetup2.ResumeLayout(false);
			this.tabPageSetup3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Rebuilds the whole view from mManager.SetupContainer, so mManager must be set first. The
		/// list index i selects both the tab page and the ROIContainer for the i-th setup.
		/// </summary>
		public void Init()
		{
			// Hashtable.Add throws on an existing key, so the map is emptied before a repeated
			// Init adds the same setups again.
			setupToTabPage.Clear();
			
			//setup 0 is always the main setup =MANUAL
			//setup 1,2,3 can be alternate setups - and we need them to be sorted according to their setup configuration
			ROIContainer[] roiContaierList = new ROIContainer[] { roiContainerMainSetup, roiContainerSetup1, roiContainerSetup2, roiContainerSetup3 };

			ArrayList listOfTreed = new ArrayList();
			listOfTreed.Add(mManager.SetupContainer.MainSetup);
			// The main setup always comes first, followed by the additional setups in their
			// container order.
			listOfTreed.AddRange(mManager.SetupContainer.AdditionalSetups.ToArray());

			//otherwise we get an Assertion failed since we remove controls for the tab pages which are null, 
			//but still then add the Parameters to the mContentParameters list
			this.mContentParameters.Clear();

			// Tabs are re-added below only for setups that exist, so unused pages do not appear.
			this.tabControlROI.Controls.Clear();

			//we don't have alternate setups
			if (listOfTreed.Count <= 1)
			{
				//Add the main Setup
				if(!this.panelBack.Controls.Contains(this.roiContainerMainSetup)) 
				{
					// Adding the container to panelBack moves it out of its tab page, so it shows
					// without a tab strip.
					this.panelBack.Controls.Add(this.roiContainerMainSetup);
				}
				if(this.panelBack.Controls.Contains(this.tabControlROI)) 
				{
					this.panelBack.Controls.Remove(this.tabControlROI);
				}
			
				TabPage tabPage = this.tabpagesList[0];
				ROIContainer roiContainer = roiContaierList[0];
		
				//get the setup according to the list
				SetupTree treeD = null;
				if(0 < listOfTreed.Count) 
				{
					treeD = (SetupTree)listOfTreed[0];
				}
				// Registers the page so later name changes on this setup update the right tab.
				this.setupToTabPage.Add(treeD, tabPage);
				roiContainer.Init(treeD, mManager);
				// UnInit removes this subscription again; without that, the setup would keep
				// calling into this dialog.
				treeD.NameTranslatedChanged += new EventHandler(this.Setup_NameChanged);
				// The container's parameters become this pane's content parameters, which were
				// cleared above.
				this.mContentParameters.AddRange(roiContainer.GetParameters().ToArray());
		
				if(treeD.NameTranslated != null)
				{
					tabPage.ToolTipText = treeD.NameTranslated;
					if(treeD.NameTranslated.Length > 5)
					{
						// Example: NameTranslated "Reading" (7 chars) with Id 0 gives caption "1:
						// Readi..." and tooltip "Reading". The full name stays in the tooltip.
						tabPage.Text = (treeD.Id+1).ToString() + ": " + treeD.NameTranslated.Substring(0,5) + "...";
					}
					else
					{
						tabPage.Text = (treeD.Id+1).ToString() + ": " + treeD.NameTranslated;
					}	
				}
				else if (treeD.IsMainSetup == true)
				{
					string mainSetupName = Resources.UIResources.GetString("MainSetupName");
					tabPage.ToolTipText = mainSetupName;
					if(mainSetupName.Length > 5)
					{
						tabPage.Text = (treeD.Id+1).ToString() + ": " + mainSetupName.Substring(0,5) + "...";
					}
					else
					{
						tabPage.Text = (treeD.Id+1).ToString() + ": " + mainSetupName;
					}
				}
				else //should never ever happen, but to be safe..
				{
					// Fallback caption built from the DefaultSetupName resource with a fixed " 1"
					// suffix.
					string setupName = Resources.UIResources.GetString("DefaultSetupName") + " 1";
					tabPage.ToolTipText = setupName;
					if(setupName.Length > 5)
					{
						tabPage.Text = (treeD.Id+1).ToString() + ": " +  setupName.Substring(0,5) + "...";
					}
					else
					{
						tabPage.Text = (treeD.Id+1).ToString() + ": " + setupName;
					}
				}
				
			}
			else //we have alternate setups
			{
				// There are only four pages and four containers, so any setups past the fourth get
				// no tab.
				for(int i=0; i<listOfTreed.Count && i<4; i++) 
				{

					if(!this.panelBack.Controls.Contains(this.tabControlROI)) 
					{
						this.panelBack.Controls.Add(this.tabControlROI);
					}
					if(this.panelBack.Controls.Contains(this.roiContainerMainSetup)) 
					{
						this.panelBack.Controls.Remove(this.roiContainerMainSetup);
						// Undoes the single-setup layout by returning the main container to its
						// own tab page.
						this.tabPageMainSetup.Controls.Add(this.roiContainerMainSetup);
					}

					TabPage tabPage = this.tabpagesList[i];
					// Pages are added in list order, so the tab index equals the setup's position
					// in listOfTreed.
					this.tabControlROI.Controls.Add(tabPage);
					ROIContainer roiContainer = roiContaierList[i];
		
					//get the setup according to the list
					SetupTree treeD = null;
					if(i < listOfTreed.Count) 
					{
						treeD = (SetupTree)listOfTreed[i];
					}
					this.setupToTabPage.Add(treeD, tabPage);
					roiContainer.Init(treeD, mManager);
					treeD.NameTranslatedChanged += new EventHandler(this.Setup_NameChanged);
					this.mContentParameters.AddRange(roiContainer.GetParameters().ToArray());
		
					if(treeD.NameTranslated != null)
					{
						tabPage.ToolTipText = treeD.NameTranslated;
						if(treeD.NameTranslated.Length > 5)
						{
							tabPage.Text = (treeD.Id+1).ToString() + ": " + treeD.NameTranslated.Substring(0,5) + "...";
						}
						else
						{
							tabPage.Text = (treeD.Id+1).ToString() + ": " + treeD.NameTranslated;
						}	
					}
					else if (treeD.IsMainSetup == true)
					{
						string mainSetupName = Resources.UIResources.GetString("MainSetupName");
						tabPage.ToolTipText = mainSetupName;
						if(mainSetupName.Length > 5)
						{
							tabPage.Text = (treeD.Id+1).ToString() + ": " + mainSetupName.Substring(0,5) + "...";
						}
						else
						{
							tabPage.Text = (treeD.Id+1).ToString() + ": " + mainSetupName;
						}
					}
					else //should never ever happen, but to be safe..
					{
						// The fallback name uses the loop index here, whereas Setup_NameChanged
						// uses the setup Id.
						string setupName = Resources.UIResources.GetString("DefaultSetupName") + " " + i;
						tabPage.ToolTipText = setupName;
						if(setupName.Length > 5)
						{
							tabPage.Text = (treeD.Id+1).ToString() + ": " +  setupName.Substring(0,5) + "...";
						}
						else
						{
							tabPage.Text = (treeD.Id+1).ToString() + ": " + setupName;
						}
					}

				}
				// Always opens on the first tab, the main setup, after a rebuild.
				this.tabControlROI.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Calls UnInit on all four containers, whether or not a tab was shown for them, then
		/// detaches the name handler from every setup the manager still lists.
		/// </summary>
		public void UnInit()
		{

			//ROI Containers
			ROIContainer[] roiContaierList = new ROIContainer[] {roiContainerMainSetup, roiContainerSetup1, roiContainerSetup2, roiContainerSetup3};
			for(int i=0; i<tabpagesList.Length; i++) 
			{
				TabPage tabPage = this.tabpagesList[i];
				ROIContainer roiContainer = roiContaierList[i];
		
				SetupTree treeD = null;

				roiContainer.UnInit(treeD, mManager);
			}
			//ROI Containers

			ArrayList listOfTreed = new ArrayList();
			listOfTreed.Add(mManager.SetupContainer.MainSetup);
			listOfTreed.AddRange(mManager.SetupContainer.AdditionalSetups.ToArray());
			for(int i=0; i<listOfTreed.Count; i++) 
			{
				
				SetupTree treeD = null;
				if(i < listOfTreed.Count) 
				{
					treeD = (SetupTree)listOfTreed[i];
				}
				// Removing with a new delegate works because delegates compare equal when their
				// target and method match.
				treeD.NameTranslatedChanged -= new EventHandler(this.Setup_NameChanged);
			}
		}

		[Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from teh MVC pattern.")]
		[ReadOnly(true)]
		[Browsable(false)]		
		public override ManagerBase Manager
		{
			get
			{
				return mManager;
			}
			// A non-null manager replaces the current one and runs Init only if it has a
			// SetupContainer. A null value runs UnInit against the manager that was set before.
			set
			{
				if (value != null)
				{
					mManager = value;
					if ( mManager.SetupContainer != null)
					{
						Init();
					}
				}
				else
				{
					//uninit
					if (mManager != null)
					{
						UnInit();
					}
				}
			}
		}
		#endregion event handling
		#region event handling
		/// <summary>
		/// Keeps a tab's caption and tooltip in step with its setup's translated name. SetLanguage
		/// also calls it to force retranslation.
		/// </summary>
		private void Setup_NameChanged(object sender, System.EventArgs e)
		{
			// Setups may raise the event after the dialog is disposed, and touching its tab pages
			// is skipped then.
			if(IsDisposed == false)
			{
				SetupTree treeD = sender as SetupTree;
				if(treeD != null)
				{
					TabPage tabPage = (TabPage)this.setupToTabPage[treeD];
					if(treeD.NameTranslated != null)
					{
						tabPage.ToolTipText = treeD.NameTranslated;

						if(treeD.NameTranslated.Length > 5)
						{
							tabPage.Text = (treeD.Id+1).ToString() + ": " + treeD.NameTranslated.Substring(0,5) + "...";
						}
						else
						{
							tabPage.Text = (treeD.Id+1).ToString() + ": " + treeD.NameTranslated;
						}	
					}
					else if (treeD.IsMainSetup == true)
					{
						string mainSetupName = Resources.UIResources.GetString("MainSetupName");
						tabPage.ToolTipText = mainSetupName;
						
						if(mainSetupName.Length > 5)
						{
							tabPage.Text = (treeD.Id+1).ToString() + ": " + mainSetupName.Substring(0,5) + "...";
						}
						else
						{
							tabPage.Text = (treeD.Id+1).ToString() + ": " + mainSetupName;
						}

					}
					else //should never ever happen, but to be safe..
					{
						// Example: DefaultSetupName "Setup" and Id 2 give tooltip "Setup  2" (8
						// chars) and caption "3: Setup...".
						string setupName = Resources.UIResources.GetString("DefaultSetupName") + "  " + treeD.Id.ToString();
						tabPage.ToolTipText = setupName;
						if(setupName.Length > 5)
						{
							tabPage.Text = (treeD.Id+1).ToString() + ": " +  setupName.Substring(0,5) + "...";
						}
						else
						{
							tabPage.Text = (treeD.Id+1).ToString() + ": " + setupName;
						}
					}
				}
			}
		}
		/// <summary>
		/// Sizes the tab control to its pages' contents, then sizes the panel, then the whole
		/// dialog, in that order. Each step measures the result of the one before.
		/// </summary>
		private void ROIDialog_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
			//First resize the TabPage client area
			int BackBottom = 0;
			int BackRight = 0;
			// Get the size for tabcontrol and tabpage

			foreach(TabPage page in this.tabControlROI.TabPages)
			{
				// Example: each container sits at (0,0) with size 312x360, so BackBottom becomes
				// 360 and the tab control is set to 344x380.
				foreach(Control control in page.Controls)
				{
					if (control.Bottom > BackBottom)
					{
						BackBottom = control.Bottom;
					}
					if (control.Right > BackRight)
					{
						BackRight = control.Right;
					}
				}

			}

			// Calculate tabcontrol size (before using it) and set it
			int tabx = 2; // width between tabcontrol and tabpage
			int taby = 20; // height between tabcontrol and tabpage
			// The measured right edge is discarded, so the width is always 342 + 2 = 344.
			BackRight = 342; // override the right coordinate - old value leads to outrange
			this.tabControlROI.Size = new Size((BackRight+tabx), (BackBottom+taby));

			//resize the tabcontrol and the panel after control resizing
			BackBottom = GetLargestBottomValue(this.panelBack);
			BackRight = GetLargestRightValue(this.panelBack);
			// The panel gets 20 extra pixels to the right, plus the tab-to-page margins.
			this.panelBack.Size = new Size((BackRight+20+tabx), (BackBottom+taby));

			this.tabControlROI.Location = new Point(45,24);
			
			//reset the panel location if title height is different from 0
			int panelx = 5;
			// Places the panel directly below the dialog title, so the title height shifts
			// everything down.
			int panely = this.GetTitleBottom();
			this.panelBack.Location = new Point(panelx,panely);

			// Reset dialog size upon configured dialog
			BackBottom = GetLargestBottomValue(this);
			BackRight = GetLargestRightValue(this);
			//add 10 pixels for linespacing
			this.Size = new Size(BackRight+tabx+10,BackBottom+this.GetTitleBottom()+taby+10);

		}
		#region clipboard implementation
		[Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
		[ReadOnly(true)]
		[Browsable(false)]
		public override void Cut()
		{
			// Cut is sent to all four containers, including any whose tab is not currently shown.
			roiContainerMainSetup.Cut();
			roiContainerSetup1.Cut();
			roiContainerSetup2.Cut();
			roiContainerSetup3.Cut();
		}
		[Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
		[ReadOnly(true)]
		[Browsable(false)]
		public override void Copy()
		{
			// Copy is passed to every container in the same order as Cut.
			roiContainerMainSetup.Copy();
			roiContainerSetup1.Copy();
			roiContainerSetup2.Copy();
			roiContainerSetup3.Copy();
		}
		[Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
		[ReadOnly(true)]
		[Browsable(false)]
		public override void Paste()
		{
			// Paste is passed to every container in the same order as Cut.
			roiContainerMainSetup.Paste();
			roiContainerSetup1.Paste();
			roiContainerSetup2.Paste();
			roiContainerSetup3.Paste();
		}
		#endregion

		public event EventHandler tabControlROIChanged;
		protected void OnTabPageChanged(EventArgs e) 
		{
			// Checking for null avoids raising the event when nobody has subscribed.
			if(tabControlROIChanged != null)
			{
				tabControlROIChanged(this,e);
			}
		}

		private void tabControlROI_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			OnTabPageChanged(e);
		}

		public int TabPage
		{
			set
			{
				// Only indexes 0 to 3 are applied. Example: setting 4 or -1 leaves the current
				// selection unchanged.
				if ((-1 < value)&& (value <= 3))
				{
					tabControlROI.SelectedIndex = value;
				}
			}
			get
			{
				return tabControlROI.SelectedIndex;
			}
		}

		public void SetEnabled(int tabPage, int enabled)
		{
			// The enabled value selects an icon from imageListEnabled. A tabPage index outside 0–3
			// throws IndexOutOfRangeException.
			tabpagesList[tabPage].ImageIndex=enabled;
		}
		#endregion event handling

		private void ROIDialog_VisibleChanged(object sender, System.EventArgs e)
		{
			// Only hiding triggers this. Showing the dialog again sends nothing.
			if (Visible == false)
			{
				//if the dialog is hidden ensure that all worker value are transmitted to the scanner
				//excluding parameters which are transmitted via Transmit button.
				roiContainerMainSetup.EnsureTransmitParams();
				roiContainerSetup1.EnsureTransmitParams();
				roiContainerSetup2.EnsureTransmitParams();
				roiContainerSetup3.EnsureTransmitParams();
			}
		}

	}
}
