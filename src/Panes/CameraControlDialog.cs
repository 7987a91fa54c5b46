/*
 * Shows camera control settings for up to four setups, one tab each, with a CameraControlContainer
 * on every tab. Assigning Manager drives the life cycle: the previous manager is released through
 * UnInit, then Init rebuilds the tabs from the main setup followed by the additional setups,
 * initializes each container and gathers their parameters into mContentParameters. Init also maps
 * each setup to its tab and subscribes to its NameTranslatedChanged event, so Setup_NameChanged
 * can relabel that tab later; UnInit removes those subscriptions. SetLanguage reloads resource
 * strings and replays the name handler, and the Layout handler fixes all sizes, with a separate
 * size set for a Chinese UI culture.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Resources;

using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.UI.Resources;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
    ///<summary>Represents the dialog instance</summary> 
    public class CameraControlDialog : PaneDialogBase
    {
        /// <summary>
        /// Init removes all pages and re-adds only as many as there are setups, so this control
        /// holds between zero and four tabs.
        /// </summary>
        private TabControl tabControlCameraControl;
        private TabPage tabPageMainSetup;
        private TabPage tabPageSetup1;
        private TabPage tabPageSetup2;
        private TabPage tabPageSetup3;

        /// <summary>
        /// Init and UnInit put these four containers into an array in this order, so container i
        /// always sits on tabpagesList[i].
        /// </summary>
        private CameraControlContainer cameraControlContainerMainSetup;
        private CameraControlContainer cameraControlContainerSetup1;
        private CameraControlContainer cameraControlContainerSetup2;
        private CameraControlContainer cameraControlContainerSetup3;

        private System.Windows.Forms.Panel panelBack;

        /// <summary>
        /// Supplies the tab icons; SetEnabled picks an index in this list as a tab's image.
        /// </summary>
        private System.Windows.Forms.ImageList imageListEnabled;

        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// A fixed lookup of the four pages in the order main, 1, 2, 3. It keeps the pages even
        /// while they are removed from the tab control, so Init can re-add them and SetEnabled can
        /// reach them.
        /// </summary>
        private TabPage[] tabpagesList = new TabPage[4];

        private ManagerBase mManager;
        /// <summary>
        /// Maps each SetupTree to its TabPage. Init clears and refills it and Setup_NameChanged
        /// reads it. Hashtable.Add throws on a null or duplicate key, so each setup may appear only
        /// once per Init.
        /// </summary>
        Hashtable setupToTabPage = new Hashtable();


        public CameraControlDialog()
        { 
            InitializeComponent();
            // The pages only exist after InitializeComponent, so the lookup must be filled after
            // that call.
            tabpagesList[0] = tabPageMainSetup;
            tabpagesList[1] = tabPageSetup1;
            tabpagesList[2] = tabPageSetup2;
            tabpagesList[3] = tabPageSetup3;

            Text = UIResources.GetString("CameraControlDialogName");
            TitleText = UIResources.GetString("CameraControlDialogName");
            Name = UIResources.GetString("CameraControlDialogNameEnglish");

            // Selection changes are passed on through the public tabControlCameraControlChanged
            // event.
            tabControlCameraControl.SelectedIndexChanged += new EventHandler(tabControlCameraControl_SelectedIndexChanged);
            // Fixed mode gives every tab the 85 by 19 ItemSize, so tab labels are cut to five
            // characters and the full name is shown as a tooltip, which ShowToolTips turns on.
            tabControlCameraControl.SizeMode = TabSizeMode.Fixed;
            tabControlCameraControl.ShowToolTips = true;
        }

        public override void SetLanguage()
        {
            Text = UIResources.GetString("CameraControlDialogName");
            TitleText = UIResources.GetString("CameraControlDialogName");
            Name = UIResources.GetString("CameraControlDialogNameEnglish");
            // Each container relabels its own controls before the tab texts are rebuilt below.
            cameraControlContainerMainSetup.SetLanguage();
            cameraControlContainerSetup1.SetLanguage();
            cameraControlContainerSetup2.SetLanguage();
            cameraControlContainerSetup3.SetLanguage();

            // Replaying Setup_NameChanged with each setup as the sender rebuilds tab texts and
            // tooltips in the new language, because the fallback names come from UIResources. The
            // null checks let this run before any manager is assigned.
            if (this.mManager != null && this.mManager.SetupContainer != null)
            {
                if (this.mManager.SetupContainer.MainSetup != null)
                {
                    this.Setup_NameChanged(this.mManager.SetupContainer.MainSetup, EventArgs.Empty);
                }

                if (this.mManager.SetupContainer.AdditionalSetups != null)
                {
                    // AdditionalSetups is keyed by setup number, so 1 to 3 are the setups that Init
                    // lists after the main setup.
                    if (this.mManager.SetupContainer.AdditionalSetups[1] != null)
                    {
                        this.Setup_NameChanged(this.mManager.SetupContainer.AdditionalSetups[1], EventArgs.Empty);
                    }
                    if (this.mManager.SetupContainer.AdditionalSetups[2] != null)
                    {
                        this.Setup_NameChanged(this.mManager.SetupContainer.AdditionalSetups[2], EventArgs.Empty);
                    }
                    if (this.mManager.SetupContainer.AdditionalSetups[3] != null)
                    {
                        this.Setup_NameChanged(this.mManager.SetupContainer.AdditionalSetups[3], EventArgs.Empty);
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
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds the tab control, pages, containers and back panel. Most sizes and positions set
        /// here are replaced by CameraControlDialog_Layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ResourceManager resources = new System.Resources.ResourceManager(typeof(CameraControlDialog));
            this.tabControlCameraControl = new System.Windows.Forms.TabControl();
            this.tabPageMainSetup = new System.Windows.Forms.TabPage();
            this.cameraControlContainerMainSetup = new Cognex.GalnoRia.DataMan.UI.Panes.CameraControlContainer();
            this.tabPageSetup1 = new System.Windows.Forms.TabPage();
            this.cameraControlContainerSetup1 = new Cognex.GalnoRia.DataMan.UI.Panes.CameraControlContainer();
            this.tabPageSetup2 = new System.Windows.Forms.TabPage();
            this.cameraControlContainerSetup2 = new Cognex.GalnoRia.DataMan.UI.Panes.CameraControlContainer();
            this.tabPageSetup3 = new System.Windows.Forms.TabPage();
            this.cameraControlContainerSetup3 = new Cognex.GalnoRia.DataMan.UI.Panes.CameraControlContainer();
            this.imageListEnabled = new System.Windows.Forms.ImageList(this.components);
            this.panelBack = new System.Windows.Forms.Panel();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabControlCameraControl.SuspendLayout();
            this.tabPageMainSetup.SuspendLayout();
            this.tabPageSetup1.SuspendLayout();
            this.tabPageSetup2.SuspendLayout();
            this.tabPageSetup3.SuspendLayout();
            this.panelBack.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlCameraControl
            // 
            this.tabControlCameraControl.Controls.Add(this.tabPageMainSetup);
            this.tabControlCameraControl.Controls.Add(this.tabPageSetup1);
            this.tabControlCameraControl.Controls.Add(this.tabPageSetup2);
            this.tabControlCameraControl.Controls.Add(this.tabPageSetup3);
            this.tabControlCameraControl.ImageList = this.imageListEnabled;
            this.tabControlCameraControl.ItemSize = new System.Drawing.Size(85, 19);
            this.tabControlCameraControl.Location = new System.Drawing.Point(16, 16);
            this.tabControlCameraControl.Name = "tabControlCameraControl";
            this.tabControlCameraControl.SelectedIndex = 0;
            this.tabControlCameraControl.Size = new System.Drawing.Size(344, 285);
            this.tabControlCameraControl.TabIndex = 0;
            // 
            // tabPageMainSetup
            // 
            this.tabPageMainSetup.Controls.Add(this.cameraControlContainerMainSetup);
            this.tabPageMainSetup.Location = new System.Drawing.Point(4, 23);
            this.tabPageMainSetup.Name = "tabPageMainSetup";
            this.tabPageMainSetup.Size = new System.Drawing.Size(336, 258);
            this.tabPageMainSetup.TabIndex = 0;
            // 
            // cameraControlContainerMainSetup
            // 
            this.cameraControlContainerMainSetup.Location = new System.Drawing.Point(-8, 0);
            this.cameraControlContainerMainSetup.Name = "cameraControlContainerMainSetup";
            this.cameraControlContainerMainSetup.Size = new System.Drawing.Size(344, 288);
            this.cameraControlContainerMainSetup.TabIndex = 0;
            // 
            // tabPageSetup1
            // 
            this.tabPageSetup1.Controls.Add(this.cameraControlContainerSetup1);
            this.tabPageSetup1.Location = new System.Drawing.Point(4, 23);
            this.tabPageSetup1.Name = "tabPageSetup1";
            this.tabPageSetup1.Size = new System.Drawing.Size(336, 258);
            this.tabPageSetup1.TabIndex = 1;
            // 
            // cameraControlContainerSetup1
            // 
            this.cameraControlContainerSetup1.Location = new System.Drawing.Point(-8, 0);
            this.cameraControlContainerSetup1.Name = "cameraControlContainerSetup1";
            this.cameraControlContainerSetup1.Size = new System.Drawing.Size(352, 288);
            this.cameraControlContainerSetup1.TabIndex = 0;
            // 
            // tabPageSetup2
            //             
            this.tabPageSetup2.Controls.Add(this.cameraControlContainerSetup2);
            this.tabPageSetup2.Location = new System.Drawing.Point(4, 23);
            this.tabPageSetup2.Name = "tabPageSetup2";
            this.tabPageSetup2.Size = new System.Drawing.Size(336, 258);
            this.tabPageSetup2.TabIndex = 2;
            // 
            // cameraControlContainerSetup2
            // 
            this.cameraControlContainerSetup2.Location = new System.Drawing.Point(-8, 0);
            this.cameraControlContainerSetup2.Name = "cameraControlContainerSetup2";
            this.cameraControlContainerSetup2.Size = new System.Drawing.Size(352, 288);
            this.cameraControlContainerSetup2.TabIndex = 0;
            // 
            // tabPageSetup3
            // 
            this.tabPageSetup3.Controls.Add(this.cameraControlContainerSetup3);
            this.tabPageSetup3.Location = new System.Drawing.Point(4, 23);
            this.tabPageSetup3.Name = "tabPageSetup3";
            this.tabPageSetup3.Size = new System.Drawing.Size(336, 258);
            this.tabPageSetup3.TabIndex = 3;
            // 
            // cameraControlContainerSetup3
            // 
            this.cameraControlContainerSetup3.Location = new System.Drawing.Point(-8, 0);
            this.cameraControlContainerSetup3.Name = "cameraControlContainerSetup3";
            this.cameraControlContainerSetup3.Size = new System.Drawing.Size(352, 288);
            this.cameraControlContainerSetup3.TabIndex = 0;
            // 
            // imageListEnabled
            // 
            this.imageListEnabled.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListEnabled.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListEnabled.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListEnabled.ImageStream")));
            this.imageListEnabled.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panelBack
            // 
            this.panelBack.Controls.Add(this.tabControlCameraControl);
            this.helpProvider1.SetHelpString(this.panelBack, "This is just a dummy text");
            this.panelBack.Location = new System.Drawing.Point(8, 16);
            this.panelBack.Name = "panelBack";
            this.helpProvider1.SetShowHelp(this.panelBack, true);
            this.panelBack.Size = new System.Drawing.Size(368, 336);
            this.panelBack.TabIndex = 1;
            // 
            // CameraControlDialog
            // 
            this.Controls.Add(this.panelBack);
            this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
            this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
            this.Name = "CameraControlDialog";
            this.Size = new System.Drawing.Size(416, 381);
            this.TitleText = "";
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.CameraControlDialog_Layout);
            this.Controls.SetChildIndex(this.panelBack, 0);
            this.tabControlCameraControl.ResumeLayout(false);
            this.tabPageMainSetup.ResumeLayout(false);
            this.tabPageSetup1.ResumeLayout(false);
            this.tabPageSetup2.ResumeLayout(false);
            this.tabPageSetup3.ResumeLayout(false);
            this.panelBack.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Needs mManager, its SetupContainer and AdditionalSetups to be non-null, since they are
        /// read here without checks; the Manager setter only checks SetupContainer.
        /// </summary>
        public void Init()
        {
            // Clearing first keeps a second Init from hitting a duplicate key in Hashtable.Add.
            this.setupToTabPage.Clear();
            CameraControlContainer[] controlCamContainerList;
            {
                CameraControlContainer[] containerArray = new CameraControlContainer[4];
                containerArray[0] = this.cameraControlContainerMainSetup;
                containerArray[1] = this.cameraControlContainerSetup1;
                containerArray[2] = this.cameraControlContainerSetup2;
                containerArray[3] = this.cameraControlContainerSetup3;
                controlCamContainerList = containerArray;
            }

            ArrayList setupTreeList = new ArrayList();

            // The main setup is added first, so tab 0 always belongs to the main setup and
            // additional setups follow in list order.
            setupTreeList.Add(this.mManager.SetupContainer.MainSetup);
            setupTreeList.AddRange(this.mManager.SetupContainer.AdditionalSetups.ToArray());

            // Rebuilt from scratch so it holds only the parameters of the containers initialized
            // in this pass.
            this.mContentParameters.Clear();
            // For example, a main setup plus one additional setup gives two tabs. Setups after the
            // fourth get no tab, because the loop stops at four.
            this.tabControlCameraControl.Controls.Clear();

            for (int i = 0; i < setupTreeList.Count && i < 4; i++)
            {
                TabPage currentPage = this.tabpagesList[i];
                this.tabControlCameraControl.Controls.Add(currentPage);
                CameraControlContainer currentCameraControlContainer = controlCamContainerList[i];
                
                SetupTree currentSetupTree = null;
                if (i < setupTreeList.Count)
                {
                    currentSetupTree = (SetupTree)setupTreeList[i];
                }
                this.setupToTabPage.Add(currentSetupTree, currentPage);

                // The container receives both the setup and the manager. Its parameters are read
                // right after, so Init must come before GetParameters.
                currentCameraControlContainer.Init(currentSetupTree, this.mManager);

                this.mContentParameters.AddRange(currentCameraControlContainer.GetParameters().ToArray());

                // UnInit removes this subscription again. Setup_NameChanged then keeps the label
                // in step with later renames.
                currentSetupTree.NameTranslatedChanged += new EventHandler(this.Setup_NameChanged);

                // Label rule: "Id+1: " plus the name, cut to its first five characters with "..."
                // when longer. For example, Id 0 and the name "Barcode" give "1: Barco..." and the
                // tooltip keeps "Barcode". Without a translated name, the main setup uses the
                // MainSetupName resource and any other setup uses DefaultSetupName.
                if (currentSetupTree.NameTranslated != null)
                {
                    currentPage.ToolTipText = currentSetupTree.NameTranslated;
                    if (currentSetupTree.NameTranslated.Length > 5)
                    {
                        currentPage.Text = (currentSetupTree.Id+1).ToString() + ": " + currentSetupTree.NameTranslated.Substring(0, 5) + "...";
                    }
                    else
                    {
                        currentPage.Text = (currentSetupTree.Id + 1).ToString() + ": " + currentSetupTree.NameTranslated;
                    }
                }
                else if (currentSetupTree.IsMainSetup)
                {
                    string mSetupText = UIResources.GetString("MainSetupName");
                    currentPage.ToolTipText = mSetupText;
                    if (mSetupText.Length > 5)
                    {
                        currentPage.Text = (currentSetupTree.Id + 1).ToString() + ": " + mSetupText.Substring(0, 5) + "...";
                    }
                    else
                    {
                        currentPage.Text = (currentSetupTree.Id + 1).ToString() + ": " + mSetupText;
                    }
                }
                else
                {
                    // The loop index is appended here, so for i = 2 the text is DefaultSetupName
                    // followed by " 2".
                    string dSetupText = UIResources.GetString("DefaultSetupName") + " " + i.ToString();
                    currentPage.ToolTipText = dSetupText;
                    if (dSetupText.Length > 5)
                    {
                        currentPage.Text = (currentSetupTree.Id + 1).ToString() + ": " + dSetupText.Substring(0, 5) + "...";
                    }
                    else
                    {
                        currentPage.Text = (currentSetupTree.Id + 1).ToString() + ": " + dSetupText;
                    }
                }
            }
            // The first tab, always the main setup when any setup exists, is shown after every
            // rebuild.
            this.tabControlCameraControl.SelectedIndex = 0;
        }
        
        public void UnInit()
        {
            CameraControlContainer[] controlCamContainerList;
            {
                CameraControlContainer[] containerArray = new CameraControlContainer[4];
                containerArray[0] = this.cameraControlContainerMainSetup;
                containerArray[1] = this.cameraControlContainerSetup1;
                containerArray[2] = this.cameraControlContainerSetup2;
                containerArray[3] = this.cameraControlContainerSetup3;
                controlCamContainerList = containerArray;
            }
            
            // All four containers are released with a null setup, whether or not Init showed their
            // tabs.
            for (int i = 0; i < this.tabpagesList.Length;i++)
            {
                CameraControlContainer currentCameraControlContainer = controlCamContainerList[i];
                currentCameraControlContainer.UnInit(null, this.mManager);
            }
            
            ArrayList setupContainerList = new ArrayList();

            // The containers are released before this check, so they are cleared even when the
            // manager or its setups are gone.
            if (this.mManager == null || this.mManager.SetupContainer == null || this.mManager.SetupContainer.MainSetup == null || this.mManager.SetupContainer.AdditionalSetups == null)
            {
                return;
            }

            setupContainerList.Add(this.mManager.SetupContainer.MainSetup);
            setupContainerList.AddRange(this.mManager.SetupContainer.AdditionalSetups.ToArray());

            for (int i = 0; i < setupContainerList.Count; i++)
            {                
                SetupTree currentSetupTree = null;
                if (i < setupContainerList.Count)
                {
                    currentSetupTree = (SetupTree)setupContainerList[i];
                }
                // A new delegate instance still removes the handler, because delegate equality
                // compares target and method and so matches the one added in Init.
                currentSetupTree.NameTranslatedChanged -= new EventHandler(this.Setup_NameChanged);
            }
        }

        /// <summary>
        /// These attributes keep the property out of the designer's property grid and mark it
        /// read-only there.
        /// </summary>
        [Browsable(false)]
        [Description("This object provides all the actual background funtionality of the Setup Tool." + "\n" + "It is analgous to the Model from teh MVC pattern.")]
        [ReadOnly(true)]
        public override ManagerBase Manager
        {
            get
            {
                return this.mManager;
            }
            // The old manager is released first so the handlers on its setups are removed before
            // the field changes. Init runs only when the new manager has a SetupContainer.
            set
            {
                if (value != null)
                {
                    if (this.mManager != null)
                    {
                        UnInit();
                    }
                    this.mManager = value;
                    if (this.mManager.SetupContainer != null)
                    {
                        Init();
                    }
                }
                else
                {
                    if (this.mManager != null)
                    {
                        UnInit();
                    }
                }
            }
        }

        /// <summary>
        /// Raised by a setup when its translated name changes, and called directly by SetLanguage.
        /// It uses the same label rule as Init.
        /// </summary>
        private void Setup_NameChanged(object sender, System.EventArgs e)
        {
            // Setups can still raise the event after the dialog is disposed, and this check keeps
            // disposed pages from being touched.
            if (!this.IsDisposed)
            {
                SetupTree currentSetupTree = sender as SetupTree;
                if (currentSetupTree != null)
                {
                    // A setup that was never mapped by Init returns null here, and its event is
                    // ignored.
                    TabPage currentPage = (TabPage)this.setupToTabPage[currentSetupTree];
                    if (currentPage == null)
                    {
                        return;
                    }
                    if (currentSetupTree.NameTranslated != null)
                    {
                        currentPage.ToolTipText = currentSetupTree.NameTranslated;
                        if (currentSetupTree.NameTranslated.Length > 5)
                        {
                            currentPage.Text = (currentSetupTree.Id + 1).ToString() + ": " + currentSetupTree.NameTranslated.Substring(0, 5) + "...";
                        }
                        else
                        {
                            currentPage.Text = (currentSetupTree.Id + 1).ToString() + ": " + currentSetupTree.NameTranslated;
                        }
                    }
                    else if (currentSetupTree.IsMainSetup)
                    {
                        string mSetupText = UIResources.GetString("MainSetupName");
                        currentPage.ToolTipText = mSetupText;
                        if (mSetupText.Length > 5)
                        {
                            currentPage.Text = (currentSetupTree.Id + 1).ToString() + ": " + mSetupText.Substring(0, 5) + "...";
                        }
                        else
                        {
                            currentPage.Text = (currentSetupTree.Id + 1).ToString() + ": " + mSetupText;
                        }
                    }
                    else
                    {
                        // Unlike Init, no setup index is appended to the default name here.
                        string dSetupText = UIResources.GetString("DefaultSetupName");
                        currentPage.ToolTipText = dSetupText;
                        if (dSetupText.Length > 5)
                        {
                            currentPage.Text = (currentSetupTree.Id + 1).ToString() + ": " + dSetupText.Substring(0, 5) + "...";
                        }
                        else
                        {
                            currentPage.Text = (currentSetupTree.Id + 1).ToString() + ": " + dSetupText;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the layout on every layout pass. The tab control gets 344 by 327 (width 342 plus
        /// offset 2) at (20, 24). The back panel is sized to its content's largest right and bottom
        /// plus 30 and 60 and placed below the title, and the dialog is sized to its content plus 2
        /// and 20.
        /// </summary>
        private void CameraControlDialog_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
        {
            int height = 0;
            int width = 0;
            foreach (TabPage page in tabControlCameraControl.TabPages)
            {
                foreach (Control ctrl in page.Controls)
                {
                    if (ctrl.Bottom > height)
                    {
                        height = ctrl.Bottom;
                    }
                    if (ctrl.Right > width)
                    {
                        width = ctrl.Right;
                    }
                }
            }

            int offset = 2;
            int vert = 20;

            width = 342;
            height = 327;
            tabControlCameraControl.Size = new Size(width + offset, height);
            tabControlCameraControl.Location = new Point(20, 24);
            height = GetLargestBottomValue(panelBack);
            width = GetLargestRightValue(panelBack);
            panelBack.Size = new Size(width + offset + 28, height + vert + 40);
            // GetTitleBottom gives the panel's top, so the panel sits directly below the title
            // area.
            int top = GetTitleBottom();

            panelBack.Location = new Point(0, top);
           
            height = GetLargestBottomValue(this);
            width = GetLargestRightValue(this);
            this.Size = new Size(width + offset, height + 20);
            // For a Chinese UI culture, fixed larger sizes replace everything computed above, for
            // the panel, tab control, every page, every container and the dialog itself.
            if (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.Equals("zh"))
            {
                //adjust UI
                panelBack.Size = new Size(494, 447);
                tabControlCameraControl.Size = new Size(444, 377);
                cameraControlContainerMainSetup.Size = new Size(442, 377);
                cameraControlContainerSetup1.Size = new Size(442, 377);
                cameraControlContainerSetup2.Size = new Size(442, 377);
                cameraControlContainerSetup3.Size = new Size(442, 377);
                tabPageMainSetup.Size = new Size(442, 377);
                tabPageSetup1.Size = new Size(442, 377);
                tabPageSetup2.Size = new Size(442, 377);
                tabPageSetup3.Size = new Size(442, 377);

                this.Size = new Size(496, 499);
            }
        }
        #region Events
        /// <summary>
        /// Occurs when the tab page selection is changed.
        /// </summary>
        public event System.EventHandler tabControlCameraControlChanged;

        /// <summary>
        /// The event field is null when nothing is subscribed, so it is checked before it is
        /// raised.
        /// </summary>
        protected void OnTabPageChanged(System.EventArgs e)
        {
            if (tabControlCameraControlChanged != null)
            {
                tabControlCameraControlChanged(this, e);
            }
        }

        private void tabControlCameraControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.OnTabPageChanged(e);            
        }
        #endregion

        #region Setter/Getter
        /// <summary>
        /// Sets the visible tab page.
        /// </summary>
        public int TabPage
        {
            // Returns the tab control's SelectedIndex, which is -1 when no tab is selected.
            get
            {
                return tabControlCameraControl.SelectedIndex;
            }
            // Values outside 0 to 3 are ignored without an error.
            set
            {
                if (-1 < value && value < 4)  // four setups are possible
                {
                    tabControlCameraControl.SelectedIndex = value;
                }
            }
        }

        #endregion

        /// <summary>
        ///  Enables / disables a camera control tab page.
        /// </summary>        
        public void SetEnabled(int tabPage, int enabled)
        {
            // The enabled argument is used as an index into imageListEnabled, not as a flag.
            // tabPage must be 0 to 3, or the array access throws IndexOutOfRangeException, and it
            // works even for pages Init left off the tab control.
            tabpagesList[tabPage].ImageIndex = enabled;
        }
    }
}
