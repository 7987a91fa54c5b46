/*
 * A WinForms pane that shows a live camera image above a tab control holding up to four setup
 * tabs: the main setup plus the additional ones. Setting Manager subscribes to the manager's live
 * frames and, when it has a setup container, calls Init to link each setup to a tab page and a
 * SetupControlContainer. Setting Manager to null reverses this through UnInit. Live frames form a
 * loop: DoLiveStreamFrame starts a worker plus a one-second fallback timer, and each arriving
 * frame is displayed and then requests the next. The selected tab is kept in step both ways with
 * the CameraControlDialog and ROIDialog, and a setup's enabled state sets both its tab icon and
 * the dialogs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.Utils;
using Cognex.GalnoRia.DataMan.UIBase;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
    public partial class SetupSettingsPane : PaneBase
    {
        #region Private Members
        /// <summary>
        /// Hosts the viewer control that displays each live frame.
        /// </summary>
        private System.Windows.Forms.Panel panelViewer;
        /// <summary>
        /// Localized pane name returned by MenuItemName; rewritten by the constructor and by
        /// SetLanguage.
        /// </summary>
        private String mMenuItemName = null;	   
        /// <summary>
        /// Stays null until Manager is given a non-null value; setting Manager to null afterwards
        /// keeps this reference.
        /// </summary>
        ManagerBase mManager = null;
        /// <summary>
        /// Interval is 1000 ms; if no frame has arrived by a tick, the tick requests a frame again.
        /// </summary>
        private System.Windows.Forms.Timer timerLiveStream;
        private System.Windows.Forms.TabPage tabPageMainSetup;
        private System.Windows.Forms.TabPage tabPageSetup1;
        private System.Windows.Forms.TabPage tabPageSetup2;
        private System.Windows.Forms.TabPage tabPageSetup3;
        private System.Windows.Forms.TabControl tabControlSetups;
        /// <summary>
        /// Fixed order main, 1, 2, 3; index i pairs with containerList[i] in Init and UnInit and
        /// with the tab index passed to the dialogs.
        /// </summary>
        TabPage[] tabpagesList = new TabPage[4];
        /// <summary>
        /// Setup tree to tab page, rebuilt on every Init; Hashtable.Add throws if the same setup
        /// appears twice.
        /// </summary>
        System.Collections.Hashtable setupToTagPage = new System.Collections.Hashtable();
        /// <summary>
        /// Container to tab page, used by currentSetupControl_EnabledChanged to find which tab icon
        /// to change.
        /// </summary>
        System.Collections.Hashtable containerToTabPage = new System.Collections.Hashtable();
        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelBack;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelMid;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ImageList imageListEnabled;
		private SetupControlContainer setupContainerControlMain;
		private SetupControlContainer setupContainerControl3;
		private SetupControlContainer setupContainerControl2;
		private SetupControlContainer setupContainerControl1;
		private Cognex.GalnoRia.DataMan.UIBase.Controls.Viewer viewer;
        /// <summary>
        /// Written only by the Advanced setter, which also pushes it into all four containers.
        /// </summary>
        private ViewState state;
        /// <summary>
        /// Index of the previously selected tab, so the selection handler knows which container is
        /// being left; it starts at 0, matching the initial SelectedIndex of 0.
        /// </summary>
        private int lastVisibleControl = 0;
        private System.Windows.Forms.ToolTip toolTip1;
		#endregion
        #region Protected Members
        #endregion
        #region Public Members

        /// <summary>
        /// Builds the designer controls, then the localized names, then the two dialogs, and
        /// finally wires tab selection to keep those dialogs in step.
        /// </summary>
        public SetupSettingsPane()
        {
            InitializeComponent();

            // Filled after InitializeComponent because the tab page fields are null until then.
            tabpagesList[0] = this.tabPageMainSetup;
            tabpagesList[1] = this.tabPageSetup1;
            tabpagesList[2] = this.tabPageSetup2;
            tabpagesList[3] = this.tabPageSetup3;
           
            //Language
            String menuItemName = UIResources.GetString("SetupPaneName");
            mMenuItemName = menuItemName;
            this.Text = menuItemName;
            this.Name = UIResources.GetString("SetupPaneNameEnglish");

            //dialoge iniziali di default: Camera ControlRIO
            this.Dialogs = new System.Collections.Hashtable();
            // Dialogs is keyed by each dialog's Text. DialogNamesOrdered keeps that same order,
            // because a Hashtable has no order of its own.
            this.DialogNamesOrdered = new System.Collections.ArrayList();

            // The dialog raises this when its own tab choice changes, and the handler copies that
            // choice into tabControlSetups.
            CameraControlDialog form = new CameraControlDialog();
            form.tabControlCameraControlChanged += new EventHandler(form_tabControlCameraControlChanged);
            Dialogs.Add(form.Text, form);
            DialogNamesOrdered.Add(form.Text);

            ROIDialog form2 = new ROIDialog();
            form2.tabControlROIChanged += new EventHandler(form2_tabControlROIChanged);
            Dialogs.Add(form2.Text, form2);
            DialogNamesOrdered.Add(form2.Text);

            // SelectedIndexChanged is also wired to SetupSettingsPane_Resize in
            // InitializeComponent, so one change runs both handlers.
            this.tabControlSetups.SelectedIndexChanged += new EventHandler(tabControlSetups_SelectedIndexChanged);
            this.tabControlSetups.SizeMode = TabSizeMode.Fixed;
            this.tabControlSetups.ShowToolTips = true;

        }

        /// <summary>
        /// The dialogs are re-keyed here because their keys are their Text values, which change
        /// with language. Later lookups use UIResources names such as CameraControlDialogName, so
        /// they depend on these keys matching.
        /// </summary>
        public override void  SetLanguage()
        {
            //main form
            String menuItemName = UIResources.GetString("SetupPaneName");
            mMenuItemName = menuItemName;
            this.Text = menuItemName;
            this.Name = UIResources.GetString("SetupPaneNameEnglish");

            //dialogs
            CameraControlDialog countrolDialog = null;
            ROIDialog ROIDialog = null;
            // Picks out the camera and ROI dialogs by type; a dialog that is not found leaves its
            // variable null.
            foreach(PaneDialogBase current in Dialogs.Values)
            {
                if (current is CameraControlDialog)
                {
                    countrolDialog = current as CameraControlDialog;
                    countrolDialog.SetLanguage();
                }
                else if (current is ROIDialog)
                {
                    ROIDialog = current as ROIDialog;
                    ROIDialog.SetLanguage();
                }                
            }

            // Rebuilt in the fixed order camera, then ROI, using the freshly translated Text
            // values as keys.
            this.Dialogs.Clear();
            this.DialogNamesOrdered.Clear();

            Dialogs.Add(countrolDialog.Text, countrolDialog);
            DialogNamesOrdered.Add(countrolDialog.Text);
            Dialogs.Add(ROIDialog.Text, ROIDialog);
            DialogNamesOrdered.Add(ROIDialog.Text);

            //group box
            groupBox1.Text = UIResources.GetString("gbImageDisplay");

            // setup names translation
            if(mManager != null)
                if(mManager.SetupContainer != null)
                {
                    // Replays Setup_NameChanged for the main setup and for AdditionalSetups
                    // indexes 1, 2 and 3, so the tab texts pick up the new translation.
                    SetupTree setup = mManager.SetupContainer.MainSetup;
                    if(setup != null)
                        Setup_NameChanged(setup, EventArgs.Empty);
                    if(mManager.SetupContainer.AdditionalSetups != null)
                    {
                        setup = mManager.SetupContainer.AdditionalSetups[1];
                        if(setup != null)
                            Setup_NameChanged(setup, EventArgs.Empty);
                        setup = mManager.SetupContainer.AdditionalSetups[2];
                        if(setup != null)
                            Setup_NameChanged(setup, EventArgs.Empty);
                        setup = mManager.SetupContainer.AdditionalSetups[3];
                        if(setup != null)
                            Setup_NameChanged(setup, EventArgs.Empty);
                    }
                }

            //control container
            this.setupContainerControlMain.SetLanguage();
            // Each container translates its own contents.
            this.setupContainerControl1.SetLanguage();
            this.setupContainerControl2.SetLanguage();
            this.setupContainerControl3.SetLanguage();
        }

        /// <summary>
        /// Unsubscribes from live frames whether or not disposing is true; base.Dispose in the
        /// finally block runs even if disposing the components throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                    if (components != null)
                        components.Dispose();
                if (mManager != null)
                    mManager.LiveStreamFrameArrived -= new ManagerBase.LiveStreamFrameHandler(this.mManager_LiveStreamFrameArrived);
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
        #endregion
        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetupSettingsPane));
            this.panelViewer = new System.Windows.Forms.Panel();
            this.viewer = new Cognex.GalnoRia.DataMan.UIBase.Controls.Viewer();
            this.tabControlSetups = new System.Windows.Forms.TabControl();
            this.tabPageMainSetup = new System.Windows.Forms.TabPage();
            this.setupContainerControlMain = new SetupControlContainer();
            this.tabPageSetup1 = new System.Windows.Forms.TabPage();
            this.setupContainerControl1 = new SetupControlContainer();
            this.tabPageSetup2 = new System.Windows.Forms.TabPage();
            this.setupContainerControl2 = new SetupControlContainer();
            this.tabPageSetup3 = new System.Windows.Forms.TabPage();
            this.setupContainerControl3 = new SetupControlContainer();
            this.imageListEnabled = new System.Windows.Forms.ImageList(this.components);
            this.timerLiveStream = new System.Windows.Forms.Timer(this.components);
            this.panelBack = new System.Windows.Forms.Panel();
            this.panelMid = new System.Windows.Forms.Panel();
            this.panelTop = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelViewer.SuspendLayout();
            this.tabControlSetups.SuspendLayout();
            this.tabPageMainSetup.SuspendLayout();
            this.tabPageSetup1.SuspendLayout();
            this.tabPageSetup2.SuspendLayout();
            this.tabPageSetup3.SuspendLayout();
            this.panelBack.SuspendLayout();
            this.panelMid.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelViewer
            // 
            this.panelViewer.Controls.Add(this.viewer);
            this.panelViewer.Location = new System.Drawing.Point(96, 16);
            this.panelViewer.Name = "panelViewer";
            this.panelViewer.Size = new System.Drawing.Size(168, 120);
            this.panelViewer.TabIndex = 1;
            // 
            // viewer
            // 
            this.viewer.BackColor = Color.Black;
            this.viewer.Image = null;
            this.viewer.ImageSizeMode = Cognex.GalnoRia.DataMan.UIBase.Controls.SizeMode.NormalAndCenter;
            this.viewer.Location = new System.Drawing.Point(0, 0);
            this.viewer.Name = "viewer";
            this.viewer.Size = new System.Drawing.Size(168, 120);
            this.viewer.TabIndex = 0;
            // 
            // tabControlSetups
            // 
            this.tabControlSetups.Controls.Add(this.tabPageMainSetup);
            this.tabControlSetups.Controls.Add(this.tabPageSetup1);
            this.tabControlSetups.Controls.Add(this.tabPageSetup2);
            this.tabControlSetups.Controls.Add(this.tabPageSetup3);
            this.tabControlSetups.ImageList = this.imageListEnabled;
            this.tabControlSetups.ItemSize = new System.Drawing.Size(85, 19);
            this.tabControlSetups.Location = new System.Drawing.Point(8, 8);
            this.tabControlSetups.Name = "tabControlSetups";
            this.tabControlSetups.SelectedIndex = 0;
            this.tabControlSetups.Size = new System.Drawing.Size(344, 352);
            this.tabControlSetups.TabIndex = 4;
            this.tabControlSetups.Layout += new LayoutEventHandler(tabControlSetups_Layout);
            this.tabControlSetups.TabIndexChanged += new System.EventHandler(this.SetupSettingsPane_Resize);
            this.tabControlSetups.SelectedIndexChanged += new System.EventHandler(this.SetupSettingsPane_Resize);
            // 
            // tabPageMainSetup
            // 
            this.tabPageMainSetup.Controls.Add(this.setupContainerControlMain);
            this.tabPageMainSetup.Location = new System.Drawing.Point(4, 23);
            this.tabPageMainSetup.Name = "tabPageMainSetup";
            this.tabPageMainSetup.Size = new System.Drawing.Size(336, 325);
            this.tabPageMainSetup.TabIndex = 0;
            // 
            // setupContainerControlMain
            // 
            this.setupContainerControlMain.Location = new System.Drawing.Point(0, 0);
            this.setupContainerControlMain.Name = "setupContainerControlMain";
            this.setupContainerControlMain.SetupDefaultName = "Unused Setup";
            this.setupContainerControlMain.Size = new System.Drawing.Size(400, 325);
            this.setupContainerControlMain.TabIndex = 0;
            this.setupContainerControlMain.ViewState = ViewState.Standard;
            // 
            // tabPageSetup1
            // 
            this.tabPageSetup1.Controls.Add(this.setupContainerControl1);
            this.tabPageSetup1.Location = new System.Drawing.Point(4, 23);
            this.tabPageSetup1.Name = "tabPageSetup1";
            this.tabPageSetup1.Size = new System.Drawing.Size(336, 325);
            this.tabPageSetup1.TabIndex = 1;
            // 
            // setupContainerControl1
            // 
            this.setupContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.setupContainerControl1.Name = "setupContainerControl1";
            this.setupContainerControl1.SetupDefaultName = "Unused Setup";
            this.setupContainerControl1.Size = new System.Drawing.Size(400, 325);
            this.setupContainerControl1.TabIndex = 0;
            this.setupContainerControl1.ViewState = ViewState.Standard;
            this.setupContainerControl1.Load += new System.EventHandler(this.setupContainerControl1_Load);
            // 
            // tabPageSetup2
            // 
            this.tabPageSetup2.Controls.Add(this.setupContainerControl2);
            this.tabPageSetup2.Location = new System.Drawing.Point(4, 23);
            this.tabPageSetup2.Name = "tabPageSetup2";
            this.tabPageSetup2.Size = new System.Drawing.Size(336, 325);
            this.tabPageSetup2.TabIndex = 2;
            // 
            // setupContainerControl2
            // 
            this.setupContainerControl2.Location = new System.Drawing.Point(0, 0);
            this.setupContainerControl2.Name = "setupContainerControl2";
            this.setupContainerControl2.SetupDefaultName = "Unused Setup";
            this.setupContainerControl2.Size = new System.Drawing.Size(400, 325);
            this.setupContainerControl2.TabIndex = 0;
            this.setupContainerControl2.ViewState = ViewState.Standard;
            // 
            // tabPageSetup3
            // 
            this.tabPageSetup3.Controls.Add(this.setupContainerControl3);
            this.tabPageSetup3.Location = new System.Drawing.Point(4, 23);
            this.tabPageSetup3.Name = "tabPageSetup3";
            this.tabPageSetup3.Size = new System.Drawing.Size(336, 325);
            this.tabPageSetup3.TabIndex = 3;
            // 
            // setupContainerControl3
            // 
            this.setupContainerControl3.Location = new System.Drawing.Point(0, 0);
            this.setupContainerControl3.Name = "setupContainerControl3";
            this.setupContainerControl3.SetupDefaultName = "Unused Setup";
            this.setupContainerControl3.Size = new System.Drawing.Size(400, 325);
            this.setupContainerControl3.TabIndex = 0;
            this.setupContainerControl3.ViewState = ViewState.Standard;
            // 
            // imageListEnabled
            // 
            this.imageListEnabled.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListEnabled.ImageStream")));
            this.imageListEnabled.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListEnabled.Images.SetKeyName(0, "");
            this.imageListEnabled.Images.SetKeyName(1, "");
            // 
            // timerLiveStream
            // 
            this.timerLiveStream.Interval = 1000;
            this.timerLiveStream.Tick += new EventHandler(this.timerLiveStream_Tick);
            // 
			// panelBack
			//
			this.panelBack.AutoScroll = true;
            this.panelBack.Controls.Add(this.panelMid);
            this.panelBack.Controls.Add(this.panelTop);
			this.panelBack.Location = new System.Drawing.Point(0, 40);
			this.panelBack.Name = "panelBack";
			this.panelBack.Size = new System.Drawing.Size(360, 576);
			this.panelBack.TabIndex = 5;
			this.panelBack.VisibleChanged += new System.EventHandler(panelSetupChoice_VisibleChanged);
            //
            //panelMid
            //
            this.panelMid.Controls.Add(this.tabControlSetups);
            this.panelMid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMid.Location = new System.Drawing.Point(0, 168);
            this.panelMid.Name = "panelMid";
            this.panelMid.Size = new System.Drawing.Size(360, 368);
            this.panelMid.TabIndex = 6;
            this.panelMid.Layout += new LayoutEventHandler(panelMid_Layout);
            //
            //panelTop
            //
            this.panelTop.Controls.Add(this.groupBox1);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(360, 168);
            this.panelTop.TabIndex = 5;
            //
            //groupBox1
            //
            this.groupBox1.Controls.Add(this.panelViewer);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox1.Location = new System.Drawing.Point(0, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(344, 144);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Image Display";
            // 
            // groupBox2
            //
            this.groupBox2.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            this.groupBox2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox2.Location = new System.Drawing.Point(200, 16);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(200, 100);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Enabled Setups";
            //
			// this
			this.AutoScroll = true;
			this.Controls.Add(this.panelBack);
			this.MenuItemImage = ((Icon)(resources.GetObject("$this.MenuItemImage")));
			this.MenuItemImageGr = ((Icon)(resources.GetObject("$this.MenuItemImageGr")));
			this.Name = "SetupSettingsPane";
			this.Size = new System.Drawing.Size(359, 575);
            this.Layout += new LayoutEventHandler(SetupSettingsPane_Layout);
            this.Resize += new System.EventHandler(SetupSettingsPane_Resize);
			this.Controls.SetChildIndex(this.panelBack, 0);
            this.panelViewer.ResumeLayout(false);
            this.tabControlSetups.ResumeLayout(false);
            this.tabPageMainSetup.ResumeLayout(false);
            this.tabPageSetup1.ResumeLayout(false);
            this.tabPageSetup2.ResumeLayout(false);
            this.tabPageSetup3.ResumeLayout(false);
            this.panelBack.ResumeLayout(false);
            this.panelMid.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

		#endregion
		#region Private Methods
        /// <summary>
        /// Runs only while the pane is visible and a manager is set. It starts a frame worker and
        /// then the timer, which acts as a retry if no frame comes back.
        /// </summary>
        private void DoLiveStreamFrame()
        {
            if (this.Visible && mManager != null)
            {
                ManagerBase.LiveStreamFrameWorker worker = mManager.GetLiveStreamFrameWorker(false);
                worker.StartWorker();
                timerLiveStream.Start();
            }
        }

        /// <summary>
        /// Wired to panelBack's VisibleChanged; it starts streaming when shown, and does nothing
        /// unless the pane itself is visible.
        /// </summary>
        private void panelSetupChoice_VisibleChanged(object sender, System.EventArgs e)
        {
            DoLiveStreamFrame();
        }

		/// <summary>
		/// Ignores frames after disposal; a null frame is ignored too and leaves the timer running,
		/// so the next tick retries.
		/// </summary>
		private void mManager_LiveStreamFrameArrived(ManagerBase.LiveStreamFrameArgs e)
		{
		    if ( !this.IsDisposed )
            {
                if (e.LiveStreamFrame != null)
                {
                    timerLiveStream.Stop();
                    viewer.Image = e.LiveStreamFrame;
                    // Five rounds of a 10 ms sleep plus DoEvents, about 50 ms in total, let the UI
                    // repaint the new image before the next frame is requested.
                    for (int i = 0; i < 5; i++)
                    {
                        System.Threading.Thread.Sleep(10);
                        Application.DoEvents();
                    }
                    // Requesting the next frame here keeps the loop going for as long as frames
                    // arrive and the pane stays visible.
                    DoLiveStreamFrame();
                }
            }
		}

        /// <summary>
        /// Blanks the viewer; the frame loop is not stopped, so a later frame replaces the blank.
        /// </summary>
        public void ClearLiveStream()
        {
                viewer.Image = null;
        }

        private void timerLiveStream_Tick(object sender, System.EventArgs e)
        {
            DoLiveStreamFrame();
        }

        /// <summary>
        /// Requires mManager, its SetupContainer and AdditionalSetups to be non-null, and every
        /// setup in the list to be non-null. All tabs are removed and then one is added per setup,
        /// capped at four. For example, a main setup plus two additional setups shows three tabs,
        /// and tabPageSetup3 stays off the control.
        /// </summary>
        private void Init()
        {
            setupToTagPage.Clear();
            this.containerToTabPage.Clear();
			SetupControlContainer[] containerList = new SetupControlContainer[]{setupContainerControlMain, setupContainerControl1, setupContainerControl2, setupContainerControl3};
			System.Collections.ArrayList setupList = new System.Collections.ArrayList();
			setupList.Add(mManager.SetupContainer.MainSetup);
			setupList.AddRange(mManager.SetupContainer.AdditionalSetups.ToArray());
            this.tabControlSetups.Controls.Clear();
            for(int i = 0; i < setupList.Count && i < 4; i++)
			{
				TabPage tabPage = tabpagesList[i];
				this.tabControlSetups.Controls.Add(tabPage);
				SetupControlContainer containerControl = containerList[i];
                // Only containers that get a tab are registered here, so the enabled-changed
                // handler can find a tab only for those.
                containerToTabPage.Add(containerControl, tabPage);
				containerControl.SetupEnabledChanged += new SetupControlContainer.EnabledChangedEventHandler(this.currentSetupControl_EnabledChanged);
				SetupTree setup = null;
				if(i < setupList.Count)
					setup = (SetupTree) setupList[i];
                setupToTagPage.Add(setup, tabPage);
                tabPage.ToolTipText = setup.NameTranslated;
				// The container receives its setup together with the manager.
				containerControl.Init(setup, mManager);
				setup.NameTranslatedChanged += new EventHandler(Setup_NameChanged);
                // Re-runs the pane layout after each tab is added, passing tabControlSetups as the
                // affected control.
                SetupSettingsPane_Layout(this, new LayoutEventArgs(this.tabControlSetups, "Yeah"));
            }
            // Always starts on the main setup's tab.
            this.tabControlSetups.SelectedIndex = 0;
		}

        /// <summary>
        /// Returns the selection to the main setup's tab.
        /// </summary>
        public void ResetTabControlIndex()
        {
            this.tabControlSetups.SelectedIndex = 0;
        }

		/// <summary>
		/// Detaches the enabled-changed handler and calls UnInit(null, mManager) on all four
		/// containers, however many tabs Init created. Removing a handler that is not attached has
		/// no effect. It then detaches the name handler from every setup, but only if the manager,
		/// its container and AdditionalSetups are all non-null.
		/// </summary>
		private void UnInit()
		{
			SetupControlContainer[] containerList = new SetupControlContainer[]{setupContainerControlMain, setupContainerControl1, setupContainerControl2, setupContainerControl3};
			for(int i = 0; i < tabpagesList.Length; i++)
			{
				TabPage tabPage = tabpagesList[i];
				SetupControlContainer containerControl = containerList[i];
				containerControl.SetupEnabledChanged -= new SetupControlContainer.EnabledChangedEventHandler(this.currentSetupControl_EnabledChanged);
				containerControl.UnInit(null, mManager);
			}
			if(mManager != null)
				if(mManager.SetupContainer != null)
					if(mManager.SetupContainer.AdditionalSetups != null)
					{
						System.Collections.ArrayList setupList = new System.Collections.ArrayList();
						setupList.Add(mManager.SetupContainer.MainSetup);
						setupList.AddRange(mManager.SetupContainer.AdditionalSetups.ToArray());
						for(int i = 0; i < setupList.Count; i++)
						{
							SetupTree setup = null;
							if(i < setupList.Count)
								setup = (SetupTree) setupList[i];
							setup.NameTranslatedChanged -= new EventHandler(Setup_NameChanged);
						}
					}
		}

		private void tabControlSetups_Layout(object sender, LayoutEventArgs e)
		{
		}

		private void panelMid_Layout(object sender, LayoutEventArgs e)
		{
		}
		#endregion
		#region Public Methods

        /// <summary>
        /// The getter maps Standard to false and Advanced to true, and throws
        /// NullReferenceException for any other state. The setter stores the state, copies it to
        /// all four containers, and then relayouts.
        /// </summary>
        public override bool Advanced
        {
            get
            {
                switch (state)
                {
                    case ViewState.Standard: return false;
                    case ViewState.Advanced: return true;
                }
                throw new NullReferenceException();
            }
            set
            {
                if (value == true)
                    state = ViewState.Advanced;
                else
                    state = ViewState.Standard;
                this.setupContainerControlMain.ViewState = state;
                this.setupContainerControl1.ViewState = state;
                this.setupContainerControl2.ViewState = state;
                this.setupContainerControl3.ViewState = state;
                this.PerformLayout();
            }
        }
        #endregion
        #region Properties
        /// <summary>
        /// Returns the localized name kept in mMenuItemName, not the designer's Name.
        /// </summary>
        [Browsable(true)]
        [Category("Appearance")]
		[Description("This is the name of the pane as it shold appear in the applications menu")]
        public override string MenuItemName
        {
            get
            {
                return mMenuItemName;
            }
        }
        [Browsable(false)]
        [Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from teh MVC pattern.")]
        [ReadOnly(true)]
        
        public override Cognex.GalnoRia.DataMan.UIBase.ManagerBase Manager
        {
            get
            {
                return mManager;
            }

            set
            {
                // Setting a manager subscribes to its live frames and builds the tabs only when it
                // already has a setup container. Setting null unsubscribes the live frames, and the
                // setups through UnInit, and keeps the previous manager referenced.
                if (value != null)
                {
                    // Init runs only if the manager already has a SetupContainer; otherwise no
                    // tabs are rebuilt here.
                    mManager = value;
                    mManager.LiveStreamFrameArrived += new ManagerBase.LiveStreamFrameHandler(this.mManager_LiveStreamFrameArrived);
					if(mManager.SetupContainer != null)
						Init();
                }
                else
                    if (mManager != null)
                    {
                        mManager.LiveStreamFrameArrived -= new ManagerBase.LiveStreamFrameHandler(this.mManager_LiveStreamFrameArrived);
                        UnInit();
                    }
            }
        }

        [Browsable(true),
        Description("This is the dockstyle that the pane was designed to have"),
        Category("Layout")]
        public override DockStyle RecommendedDockStyle
        {
            get
            {
                // A fixed value, so the host does not dock this pane.
                return DockStyle.None;
            }
        }
        #endregion

        #region Camera Control

        /// <summary>
        /// Copies the camera dialog's tab index into the tab control. That raises
        /// SelectedIndexChanged, which writes the same index back to both dialogs.
        /// </summary>
        private void form_tabControlCameraControlChanged(object sender, EventArgs e)
        {
            this.tabControlSetups.SelectedIndex = ((CameraControlDialog)Dialogs[UIResources.GetString("CameraControlDialogName")]).TabPage;
        }
        #endregion
        #region ROI Control
        /***********************************************
         * function name: tabControlSetups_SelectedIndexChanged
         * arguments: 
         *           sender
         *           e
         * returns: void
         * desription: function triggered when activ TabPage is changed 
         ***********************************************/
        private void tabControlSetups_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Before switching, the container on the tab being left is asked to
            // EnsureTransmittingSetupName. For example, moving from tab 2 to tab 0 calls
            // setupContainerControl2, sets both dialogs to 0, and stores 0 here. An index outside
            // 0 to 3 skips this call.
            if (this.lastVisibleControl == 0)
            {
                this.setupContainerControlMain.EnsureTransmittingSetupName();
            }
            else if (this.lastVisibleControl == 1)
            {
                this.setupContainerControl1.EnsureTransmittingSetupName();

            }
            else if (this.lastVisibleControl == 2)
            {
                this.setupContainerControl2.EnsureTransmittingSetupName();

            }
            else if (this.lastVisibleControl == 3)
            {
                this.setupContainerControl3.EnsureTransmittingSetupName();

            }

            
                ((CameraControlDialog)Dialogs[UIResources.GetString("CameraControlDialogName")]).TabPage = this.tabControlSetups.SelectedIndex;
                ((ROIDialog)Dialogs[UIResources.GetString("ROIDialogName")]).TabPage = this.tabControlSetups.SelectedIndex;
                this.lastVisibleControl = (int)this.tabControlSetups.SelectedIndex;
        }

        /// <summary>
        /// The ROI counterpart of form_tabControlCameraControlChanged, with the same round trip
        /// back through SelectedIndexChanged.
        /// </summary>
        private void form2_tabControlROIChanged(object sender, EventArgs e)
        {
            this.tabControlSetups.SelectedIndex = ((ROIDialog)Dialogs[UIResources.GetString("ROIDialogName")]).TabPage;
        }
        #endregion
        #region Setup Enabled Control

        /// <summary>
        /// Enabled sets the tab image index to 0 and calls SetEnabled(id, 0) on both dialogs;
        /// disabled uses 1 for both. A negative container Id changes only the tab icon.
        /// </summary>
        private void currentSetupControl_EnabledChanged(object sender, SetupControlContainer.EnabledChangedEventArgs e)
        {
            SetupControlContainer container = sender as SetupControlContainer;
			if(e.Enabled)
			{
                ((TabPage)containerToTabPage[container]).ImageIndex = 0;
				int setupId = container.Id;
				if(setupId >= 0)
				{
                    ((CameraControlDialog)Dialogs[UIResources.GetString("CameraControlDialogName")]).SetEnabled(setupId, 0);
                    ((ROIDialog)Dialogs[UIResources.GetString("ROIDialogName")]).SetEnabled(setupId, 0);
				}
			}
			else
			{
                ((TabPage)containerToTabPage[container]).ImageIndex = 1;
				int setupId = container.Id;
				if(setupId >= 0)
				{
                    ((CameraControlDialog)Dialogs[UIResources.GetString("CameraControlDialogName")]).SetEnabled(setupId, 1);
                    ((ROIDialog)Dialogs[UIResources.GetString("ROIDialogName")]).SetEnabled(setupId, 1);
				}
			}
		}
		#endregion
		#region Edit
		/// <summary>
		/// Runs only while visible and forwards the cut to all four containers, whichever tab is
		/// selected.
		/// </summary>
		[Browsable(false)]
		[ReadOnly(true)]
		[Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
		public override void Cut()
		{
			if(!Visible)
				return;
			setupContainerControlMain.Cut();
			setupContainerControl1.Cut();
			setupContainerControl2.Cut();
			setupContainerControl3.Cut();
		}

		/// <summary>
		/// Runs only while visible and forwards the copy to all four containers.
		/// </summary>
		[Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
		[Browsable(false)]
		[ReadOnly(true)]
		public override void Copy()
		{
			if(!Visible)
				return;
			setupContainerControlMain.Copy();
			setupContainerControl1.Copy();
			setupContainerControl2.Copy();
			setupContainerControl3.Copy();
		}

		
		/// <summary>
		/// Runs only while visible and forwards the paste to all four containers.
		/// </summary>
		[Browsable(false)]
		[Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
		[ReadOnly(true)]
		public override void Paste()
		{
			if(!Visible)
				return;
			setupContainerControlMain.Paste();
			setupContainerControl1.Paste();
			setupContainerControl2.Paste();
			setupContainerControl3.Paste();
		}
		#endregion
		#region New

        #endregion
        /// <summary>
        /// Re-runs the pane layout with tabControlSetups as the affected control.
        /// </summary>
        private void SetupSettingsPane_VisibleChanged(object sender, EventArgs e)
        {
            SetupSettingsPane_Layout(this, new LayoutEventArgs(this.tabControlSetups, "Yeah"));
        }

        /// <summary>
        /// Wired to the pane's Resize and to the tab control's TabIndexChanged and
        /// SelectedIndexChanged, so those events also re-run the pane layout.
        /// </summary>
        private void SetupSettingsPane_Resize(object sender, EventArgs e)
        {
            SetupSettingsPane_Layout(this, new LayoutEventArgs(this.tabControlSetups, "Yeah"));
        }

        private void setupContainerControl1_Load(object sender, EventArgs e)
        {

        }
	}
}
