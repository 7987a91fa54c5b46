/*
 * Shows the light and camera settings in two views, basic and advanced, stacked in one panel, and
 * keeps a live camera image flowing into both. DoLiveStreamFrame asks the manager for one frame
 * and starts a 1 s fallback timer. When the frame event arrives, the pane stops that timer, shows
 * the image and starts a 20 ms timer whose tick asks for the next frame. Assigning Manager
 * subscribes to the frame event and, if the manager has a setup container, Init picks the pane's
 * Name from a device ID, hooks the live-display parameter and initialises both views. Setting
 * Manager to null undoes the hooks, and Dispose removes both handlers.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.Utils;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
    /// <summary>
    /// Pane for the light and camera settings.
    /// </summary>
    public class LightSettingsPane : PaneBase
    {
        /// <summary>
        /// Localized menu name returned by MenuItemName; set in the constructor and refreshed by
        /// SetLanguage.
        /// </summary>
        private string mMenuItemName;
        /// <summary>
        /// Looked up in Init. While its value is true, frames are requested even when the pane is
        /// hidden, and an empty frame is retried after 20 ms instead of 1 s.
        /// </summary>
        private BooleanParameter liveDisplayEnabledParameter;

        /// <summary>
        /// Assigned only through the Manager setter and null until then; DoLiveStreamFrame does
        /// nothing while it is null.
        /// </summary>
        private ManagerBase mManager;

        /// <summary>
        /// The live display enabled path ID.
        /// </summary>
        private string liveDisplayEnabledPathId = "/Communication/Interfaces/Input/Live image display";
        /// <summary>
        /// Fallback timer at 1000 ms: started after each request, stopped when a frame event
        /// arrives, and its tick requests again.
        /// </summary>
        private System.Windows.Forms.Timer timerLiveStream;

        /// <summary>
        /// The components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelBack;
        private System.Windows.Forms.Panel panelMid;
        private System.Windows.Forms.GroupBox groupBox2;
        private LightSettingsBasic lightSettingsBasic;
        private LightSettingsAdvanced lightsettingsAdvanced;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Pacing timer at 20 ms between a received frame and the next request; its tick stops it,
        /// so it fires once per start.
        /// </summary>
        private System.Windows.Forms.Timer timer_two;

        /// <summary>
        /// Records the view last chosen through the Advanced setter; the getter maps it back to a
        /// bool.
        /// </summary>
        private ViewState state;

        /// <summary>
        /// Initializes a new instance of the <see cref="LightSettingsPane"/> class.
        /// </summary>
        public LightSettingsPane()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // The localized text becomes the menu name and Text, while Name uses a separate
            // resource key that Init may later replace based on the device.
            string menuItemName = UIResources.GetString("LightAndCameraSettingsPaneName");
            mMenuItemName = menuItemName;
            this.Text = menuItemName;
            this.Name = UIResources.GetString("LightAndCameraSettingsPaneNameEnglishForDM100");
            // Dialogs is keyed by each dialog's Text, and DialogNamesOrdered keeps the display
            // order. Hashtable.Add throws on a duplicate key, so two dialogs with the same Text
            // cannot both be added.
            this.Dialogs = new Hashtable();
            this.DialogNamesOrdered = new ArrayList();

            ROIDialog SetupChoiceDialog1 = new ROIDialog();
            this.Dialogs.Add(SetupChoiceDialog1.Text, SetupChoiceDialog1);
            this.DialogNamesOrdered.Add(SetupChoiceDialog1.Text);

            // Both views sit at the origin of panelMid and overlap. Only one is visible at a time,
            // and the basic view starts visible.
            lightSettingsBasic = new LightSettingsBasic();
            panelMid.Controls.Add(this.lightSettingsBasic);
            this.lightSettingsBasic.Location = new System.Drawing.Point(0, 0);
            this.lightSettingsBasic.Visible = true;

            lightsettingsAdvanced = new LightSettingsAdvanced();
            panelMid.Controls.Add(this.lightsettingsAdvanced);
            this.lightsettingsAdvanced.Location = new System.Drawing.Point(0, 0);
            this.lightsettingsAdvanced.Visible = false;
        }

        /// <summary>
        /// 切换主界面语言并刷新各dialog里的语言
        /// </summary>
        public override void SetLanguage()
        {
            string menuItemName = UIResources.GetString("LightAndCameraSettingsPaneName");
            mMenuItemName = menuItemName;
            this.Text = menuItemName;

            // Re-localizing the ROIDialog changes its Text, which is the key it was stored under.
            // The table is therefore rebuilt below.
            ROIDialog SetupChoiceDialog1 = null;
            foreach (PaneDialogBase dialog in Dialogs.Values)
            {
                if (dialog is ROIDialog)
                {
                    SetupChoiceDialog1 = dialog as ROIDialog;
                    SetupChoiceDialog1.SetLanguage();
                }
            }

            ///（去掉静态编码） 注意！事先论证可知：更改了语言不会导致dialog的数量变化，若是多出了就要clear，同时把原来的dialog覆盖掉
            Dialogs.Clear();
            DialogNamesOrdered.Clear();
            Dialogs.Add(SetupChoiceDialog1.Text, SetupChoiceDialog1);
            this.DialogNamesOrdered.Add(SetupChoiceDialog1.Text);





            // Each view refreshes its own texts.
            lightsettingsAdvanced.SetLanguage();
            lightSettingsBasic.SetLanguage();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Unsubscribing sits inside try so that base.Dispose runs even if a removal throws.
            try
            {
                if (disposing)
                {
                    if (components != null)
                        components.Dispose();
                }

                // A new delegate for the same target and method compares equal, so -= removes the
                // handler added in the Manager setter, and the manager stops calling into the
                // disposed pane.
                if (mManager != null)
                {
                    mManager.LiveStreamFrameArrived -= new ManagerBase.LiveStreamFrameHandler(mManager_LiveStreamFrameArrived);
                }
                DetachLiveDisplayParameter();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LightSettingsPane));
            this.timerLiveStream = new System.Windows.Forms.Timer(this.components);
            this.panelBack = new System.Windows.Forms.Panel();
            this.panelMid = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.timer_two = new System.Windows.Forms.Timer(this.components);
            this.panelBack.SuspendLayout();
            this.SuspendLayout();
            // 
            // timerLiveStream
            // 
            this.timerLiveStream.Interval = 1000;
            this.timerLiveStream.Tick += new System.EventHandler(this.timerLiveStream_Tick);
            // 
            // panelBack
            // 
            this.panelBack.AutoScroll = true;
            this.panelBack.Controls.Add(this.panelMid);
            this.panelBack.Location = new System.Drawing.Point(0, 40);
            this.panelBack.Name = "panelBack";
            this.panelBack.Size = new System.Drawing.Size(432, 584);
            this.panelBack.TabIndex = 5;
            this.panelBack.VisibleChanged += new System.EventHandler(this.panelSetupChoice_VisibleChanged);
            // 
            // panelMid
            // 
            this.panelMid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMid.Location = new System.Drawing.Point(0, 0);
            this.panelMid.Name = "panelMid";
            this.panelMid.Size = new System.Drawing.Size(432, 568);
            this.panelMid.TabIndex = 6;
            this.panelMid.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelMid_Layout);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox2.Location = new System.Drawing.Point(200, 16);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(200, 100);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Enabled Setups";
            // 
            // timer_two
            // 
            this.timer_two.Interval = 20;
            this.timer_two.Tick += new System.EventHandler(this.timer_two_Tick);
            // 
            // LightSettingsPane
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.panelBack);
            this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
            this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
            this.Name = "LightSettingsPane";
            this.Size = new System.Drawing.Size(440, 624);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.SetupSettingsPane_Layout);
            this.Resize += new System.EventHandler(this.SetupSettingsPane_Resize);
            this.Controls.SetChildIndex(this.panelBack, 0);
            this.panelBack.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Livestream Display code.

        /// <summary>
        /// Does the live stream frame.
        /// </summary>
        private void DoLiveStreamFrame()
        {
            // A frame is requested only while the pane is visible or live display is on. Otherwise
            // no request is made and no timer is started here, so the frame loop stops until
            // visibility or the parameter changes.
            if (this.Visible || (liveDisplayEnabledParameter != null && liveDisplayEnabledParameter.Value))
            {
                if (mManager != null)
                {
                    // The worker delivers its result through LiveStreamFrameArrived. The 1 s timer
                    // requests again if no event comes back in time.
                    ManagerBase.LiveStreamFrameWorker w = mManager.GetLiveStreamFrameWorker(false);
                    w.StartWorker();
                    timerLiveStream.Start();
                }
            }
        }

        /// <summary>
        /// Handles the VisibleChanged event of the panelSetupChoice control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void panelSetupChoice_VisibleChanged(object sender, System.EventArgs e)
        {
            // A change in panelBack's visibility re-enters the loop. If the pane is now hidden and
            // live display is off, the call does nothing.
            DoLiveStreamFrame();
        }

        /// <summary>
        /// Handles the LiveStreamFrameArrived event of the manager.
        /// </summary>
        /// <param name="e">The event data containing the frame.</param>
        private void mManager_LiveStreamFrameArrived(ManagerBase.LiveStreamFrameArgs e)
        {
            // Skips all work once the pane is disposed, because the timers and viewers would
            // otherwise be touched after Dispose.
            if (!this.IsDisposed)
            {
                // Any response, even an empty one, cancels the 1 s fallback.
                timerLiveStream.Stop();

                if (e.LiveStreamFrame != null)
                {
                    // The same image object goes to both viewers, so switching between basic and
                    // advanced shows the current frame right away.
                    this.lightSettingsBasic.LSViewer.Image = e.LiveStreamFrame;
                    this.lightsettingsAdvanced.LSViewer.Image = e.LiveStreamFrame;
                    // The next request waits for the 20 ms tick rather than being made directly
                    // from this event.
                    timer_two.Start();
                }
                else
                {
                    // For an empty frame with live display on, the next try comes in 20 ms. With
                    // live display off it comes in 1000 ms through the fallback timer.
                    if ((liveDisplayEnabledParameter != null) && (liveDisplayEnabledParameter.Value))
                    {
                        timer_two.Start();
                    }
                    else
                    {
                        timerLiveStream.Start();
                    }
                }

            }
        }

        /// <summary>
        /// Clears the live stream.
        /// </summary>
        public void ClearLiveStream()
        {
            // Only the viewers are cleared; the timers keep running, so the next frame received
            // repaints them.
            this.lightSettingsBasic.LSViewer.Image = null;
            this.lightsettingsAdvanced.LSViewer.Image = null;
        }

        /// <summary>
        /// Handles the Tick event of the timerLiveStream control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void timerLiveStream_Tick(object sender, System.EventArgs e)
        {
            // This tick does not stop the timer, so while no frame event arrives it keeps firing
            // every second and re-checks the request condition each time.
            DoLiveStreamFrame();
        }

        #endregion

        /// <summary>
        /// Called only from the Manager setter after it has checked that mManager and its
        /// SetupContainer are non-null. Name is chosen from the DeviceID entry: a missing entry,
        /// "14" or any unmatched value gives the ForDM100 key, and "19" gives the ForDM700 key.
        /// </summary>
        private void Init()
        {
            if (((ParameterTree)this.mManager.SetupContainer.MainSetup).ContentDataObjects["/Info/DeviceID"] == null)
            {
                this.Name = UIResources.GetString("LightAndCameraSettingsPaneNameEnglishForDM100");
            }
            else
            {
                if (((DisplayParameter)((ParameterTree)this.mManager.SetupContainer.MainSetup).ContentDataObjects["/Info/DeviceID"]).ValueString.Equals("14"))
                {
                    this.Name = UIResources.GetString("LightAndCameraSettingsPaneNameEnglishForDM100");
                }
                else if (((DisplayParameter)((ParameterTree)this.mManager.SetupContainer.MainSetup).ContentDataObjects["/Info/DeviceID"]).ValueString.Equals("19"))
                {
                    this.Name = UIResources.GetString("LightAndCameraSettingsPaneNameEnglishForDM700");
                }
                else
                {
                    this.Name = UIResources.GetString("LightAndCameraSettingsPaneNameEnglishForDM100");
                }
            }

            // Detaches first so that running Init again for another manager does not leave the
            // handler attached twice.
            DetachLiveDisplayParameter();
            // If no entry exists at this path the field is null, and live display counts as off
            // everywhere it is read.
            liveDisplayEnabledParameter = (BooleanParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[liveDisplayEnabledPathId];

            if (liveDisplayEnabledParameter != null)
            {
                liveDisplayEnabledParameter.ValueChanged += new ParameterValueChangedHandler(liveDisplayEnabledParameter_ValueChanged);
            }

            // Both views are bound to the same main setup and manager, so they edit the same
            // parameters.
            lightSettingsBasic.Init(mManager.SetupContainer.MainSetup, mManager);
            lightsettingsAdvanced.Init(mManager.SetupContainer.MainSetup, mManager);
        }

        private void liveDisplayEnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // Only turning live display on restarts the loop. Turning it off stops nothing
            // directly; the loop ends at the next check once the pane is hidden.
            if (liveDisplayEnabledParameter.Value)
                DoLiveStreamFrame();
        }

        private void DetachLiveDisplayParameter()
        {
            if (liveDisplayEnabledParameter != null)
                liveDisplayEnabledParameter.ValueChanged -= new ParameterValueChangedHandler(liveDisplayEnabledParameter_ValueChanged);
        }

        /// <summary>
        /// The parameter handler is always detached. The views are uninitialised only when the
        /// manager still has a setup container.
        /// </summary>
        private void UnInit()
        {
            DetachLiveDisplayParameter();
            if (mManager.SetupContainer == null)
                return;
            lightSettingsBasic.UnInit(mManager.SetupContainer.MainSetup, mManager);
            lightsettingsAdvanced.UnInit(mManager.SetupContainer.MainSetup, mManager);
        }

        private void SetupSettingsPane_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
        {
            if (this.Disposing)
                return;
        }

        private void panelMid_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
        { }

        /// <summary>
        /// The getter maps Standard to false and Advanced to true, and any other state value
        /// throws. The setter swaps which overlapped view is visible.
        /// </summary>
        public override bool Advanced
        {
            get
            {
                switch (state)
                {
                    case ViewState.Standard:
                        return false;
                    case ViewState.Advanced:
                        return true;
                    default:
                        throw new NullReferenceException();
                }
            }
            set
            {
                if (value)
                {
                    state = ViewState.Advanced;
                    this.lightSettingsBasic.Visible = false;
                    this.lightsettingsAdvanced.Visible = true;
                }
                else
                {
                    state = ViewState.Standard;
                    this.lightsettingsAdvanced.Visible = false;
                    this.lightSettingsBasic.Visible = true;
                }
                // Forces a layout pass so the newly visible view is sized and positioned at once.
                this.PerformLayout();
            }
        }

        /// <summary>
        /// This is the name of the pane as it shold appear in the applications
        /// menu
        /// </summary>
        [Description("This is the name of the pane as it shold appear in the applications menu")]
        [Category("Appearance")]
        [Browsable(true)]
        public override string MenuItemName
        {
            get
            {
                return mMenuItemName;
            }
        }

        /// <summary>
        /// This object provides all the actual background funtionality of the
        /// Setup Tool.  It is analgous to the Model from teh MVC pattern.
        /// </summary>
        [Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from teh MVC pattern.")]
        [ReadOnly(true)]
        [Browsable(false)]
        public override ManagerBase Manager
        {
            get
            {
                return this.mManager;
            }
            set
            {
                // The frame handler is attached even without a setup container. Init runs only
                // when a container exists, since it reads the main setup.
                if (value != null)
                {
                    this.mManager = value;
                    this.mManager.LiveStreamFrameArrived += new ManagerBase.LiveStreamFrameHandler(mManager_LiveStreamFrameArrived);
                    if (this.mManager.SetupContainer != null)
                        this.Init();
                    return;
                }

                // Setting null detaches the frame handler and uninitialises the views against the
                // current manager; mManager itself is kept.
                if (this.mManager != null)
                {
                    this.mManager.LiveStreamFrameArrived -= new ManagerBase.LiveStreamFrameHandler(mManager_LiveStreamFrameArrived);
                    // UnInit reads mManager.SetupContainer, so it runs against the manager that
                    // was kept.
                    this.UnInit();
                    return;
                }
            }
        }

        /// <summary>
        /// This is the dockstyle that the pane was designed to have
        /// Windows.Forms.DockSTyle.None means that this Pane must be
        /// Floated.  Anything else and the Pane cannot be floated.
        /// </summary>
        [Description("This is the dockstyle that the pane was designed to have")]
        [Category("Layout")]
        [Browsable(true)]
        public override DockStyle RecommendedDockStyle
        {
            get
            {
                return DockStyle.None;
            }
        }

        [Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
        [ReadOnly(true)]
        [Browsable(false)]
        public override void Cut()
        {
            if (this.Visible)
            {
            }
        }

        [Browsable(false)]
        [Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
        [ReadOnly(true)]
        public override void Copy()
        {
            if (this.Visible)
            {
            }
        }

        [Browsable(false)]
        [ReadOnly(true)]
        [Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
        public override void Paste()
        {
            if (this.Visible)
            {
            }
        }

        private void SetupSettingsPane_VisibleChanged(object sender, System.EventArgs e)
        { }
        private void SetupSettingsPane_Resize(object sender, System.EventArgs e)
        { }
        private void setupContainerControl1_Load(object sender, System.EventArgs e)
        { }

        /// <summary>
        /// 发送命令轮询相机拍照。
        /// </summary>
        private void timer_two_Tick(object sender, EventArgs e)
        {
            // Stopped before requesting, so the next start comes only from the next frame event.
            // This keeps exactly one request in flight per frame.
            this.timer_two.Stop();
            DoLiveStreamFrame();
        }

    }
}
