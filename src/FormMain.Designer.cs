namespace Cognex.GalnoRia.DataMan.UI
{
    using System;
    using System.ComponentModel;
    using Cognex.GalnoRia.DataMan.UI.Panes;
    using Cognex.GalnoRia.DataMan.UIBase.Controls;
    using System.Drawing;
    using System.Windows.Forms;
    using AxSHDocVw;
    using TD.SandBar;

    public partial class FormMain : System.Windows.Forms.Form, IOleClientSite, IDocHostUIHandler, IOleDocumentSite, IDocHostShowUI
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.imageListIcons = new System.Windows.Forms.ImageList(this.components);
            this.sandBarManager1 = new TD.SandBar.SandBarManager(this.components);
            this.bottomSandBarDock = new TD.SandBar.ToolBarContainer();
            this.topSandBarDock = new TD.SandBar.ToolBarContainer();
            this.toolBarCodeQuality = new TD.SandBar.ToolBar();
            this.buttonItemCodeQualityOff = new TD.SandBar.ButtonItem();
            this.buttonItemCodeQualityOn = new TD.SandBar.ButtonItem();
            this.buttonItemCodeQuality = new TD.SandBar.ButtonItem();
            this.toolBarTasks = new TD.SandBar.ToolBar();
            this.imageListTreeViewIcons = new System.Windows.Forms.ImageList(this.components);
            this.menuBar1 = new TD.SandBar.MenuBar();
            this.menuBarItemFile = new TD.SandBar.MenuBarItem();
            this.menuButtonItemOpenConfig = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemSaveConfig = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemPrintConfigurationCode = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemSaveImage = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemExit = new TD.SandBar.MenuButtonItem();
            this.menuBarItemEdit = new TD.SandBar.MenuBarItem();
            this.menuButtonItemCut = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemCopy = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemPaste = new TD.SandBar.MenuButtonItem();
            this.menuBarItemView = new TD.SandBar.MenuBarItem();
            this.menuButtonItemViewToggle = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemViewSecret = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemHelp = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemTasks = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemViewTaskToolBar = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemViewGeneralToolBar = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemRAResults = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemSystemInfo = new TD.SandBar.MenuButtonItem();
            this.menuBarItemTasks = new TD.SandBar.MenuBarItem();
            this.menuBarItemSystem = new TD.SandBar.MenuBarItem();
            this.menuButtonItemApply = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemDefaultAll = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemFirmwareUpdate = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemUploadLicenseFile = new TD.SandBar.MenuButtonItem();
            this.menuBarItemCognex = new TD.SandBar.MenuBarItem();
            this.menuButtonItemSaveDeviceInfo = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemGetAll = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemLoadImage = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemLoadImages = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemDisableGrabber = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemGetAndSaveImage = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemAutosaveCodes = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemAutosaveCodesAll = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemAutosaveCodesGoodRead = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemAutosaveCodesBadRead = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemAutosaveCodesNone = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemTriggerOn = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemTriggerOff = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemImageArea = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemTransmitCommand = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemNoAliveTimeout = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemGetDebugLog = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemDeleteDebugLog = new TD.SandBar.MenuButtonItem();
            this.menuBarItemLanguage = new TD.SandBar.MenuBarItem();
            this.menuButtonItemEnglish = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemGerman = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemFrench = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemSpanish = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemJapanese = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemChinese = new TD.SandBar.MenuButtonItem();
            this.menuBarItemHelp = new TD.SandBar.MenuBarItem();
            this.menuButtonItemAbout = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemConfigureUltraLight = new TD.SandBar.MenuButtonItem();
            this.toolBarFile = new TD.SandBar.ToolBar();
            this.buttonItemSave = new TD.SandBar.ButtonItem();
            this.buttonItemTrigger = new TD.SandBar.ButtonItem();
            this.buttonItemViewToggle = new TD.SandBar.ButtonItem();
            this.buttonItemViewSecret = new TD.SandBar.ButtonItem();
            this.buttonItemZoomIn = new TD.SandBar.ButtonItem();
            this.buttonItemZoomOut = new TD.SandBar.ButtonItem();
            this.buttonItemFitImage = new TD.SandBar.ButtonItem();
            this.buttonItemZoomNone = new TD.SandBar.ButtonItem();
            this.buttonItemBasic = new TD.SandBar.ButtonItem();
            this.buttonItemAdvanced = new TD.SandBar.ButtonItem();
            this.containerBar1 = new TD.SandBar.ContainerBar();
            this.rightSandBarDockHelp = new TD.SandBar.ToolBarContainer();
            this.containerBarHelp = new TD.SandBar.ContainerBar();
            this.containerBarClientPanelHelp = new TD.SandBar.ContainerBarClientPanel();
            this.axWebBrowserHelp = new AxSHDocVw.AxWebBrowser();
            this.leftSandBarDock = new TD.SandBar.ToolBarContainer();
            this.containerBarBasicView = new TD.SandBar.ContainerBar();
            this.containerBarClientPanel = new TD.SandBar.ContainerBarClientPanel();
            this.panelAdvanced = new System.Windows.Forms.Panel();
            this.treeViewAdvanced = new System.Windows.Forms.TreeView();
            this.panelBasic = new System.Windows.Forms.Panel();
            this.treeViewBasic = new System.Windows.Forms.TreeView();
            this.imageListTreeViewIconsGr = new System.Windows.Forms.ImageList(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.toolBar1 = new TD.SandBar.ToolBar();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.imageListTreeViewIconsGrForProcessMonitor = new System.Windows.Forms.ImageList(this.components);
            this.timerLearnTrigger = new System.Windows.Forms.Timer(this.components);
            this.imageListTreeViewIconsGrForLiveMode = new System.Windows.Forms.ImageList(this.components);
            this.rightSandBarDockResults = new TD.SandBar.ToolBarContainer();
            this.containerBarResults = new TD.SandBar.ContainerBar();
            this.containerBarClientPanelResults = new TD.SandBar.ContainerBarClientPanel();
            this.raResultsPane = new Cognex.GalnoRia.DataMan.UI.Panes.RAResultsPane();
            this.statusBar = new Cognex.GalnoRia.DataMan.UIBase.Controls.StatusBarProgress();
            this.statusBarPanelArrival = new System.Windows.Forms.StatusBarPanel();
            this.statusBarPanelCode = new System.Windows.Forms.StatusBarPanel();
            this.statusBarPanelTrain = new System.Windows.Forms.StatusBarPanel();
            this.statusBarPanelSetup = new System.Windows.Forms.StatusBarPanel();
            this.statusBarPanelProgress = new System.Windows.Forms.StatusBarPanel();
            this.statusBarPanelStatus = new System.Windows.Forms.StatusBarPanel();
            this.panelMain = new System.Windows.Forms.Panel();
            this.topSandBarDock.SuspendLayout();
            this.rightSandBarDockHelp.SuspendLayout();
            this.containerBarHelp.SuspendLayout();
            this.containerBarClientPanelHelp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axWebBrowserHelp)).BeginInit();
            this.leftSandBarDock.SuspendLayout();
            this.containerBarBasicView.SuspendLayout();
            this.containerBarClientPanel.SuspendLayout();
            this.panelAdvanced.SuspendLayout();
            this.panelBasic.SuspendLayout();
            this.rightSandBarDockResults.SuspendLayout();
            this.containerBarResults.SuspendLayout();
            this.containerBarClientPanelResults.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanelArrival)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanelCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanelTrain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanelSetup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanelProgress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanelStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // imageListIcons
            // 
            this.imageListIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListIcons.ImageStream")));
            this.imageListIcons.TransparentColor = System.Drawing.Color.Magenta;
            this.imageListIcons.Images.SetKeyName(0, "");
            this.imageListIcons.Images.SetKeyName(1, "");
            this.imageListIcons.Images.SetKeyName(2, "");
            this.imageListIcons.Images.SetKeyName(3, "");
            this.imageListIcons.Images.SetKeyName(4, "");
            this.imageListIcons.Images.SetKeyName(5, "");
            this.imageListIcons.Images.SetKeyName(6, "");
            this.imageListIcons.Images.SetKeyName(7, "");
            this.imageListIcons.Images.SetKeyName(8, "");
            // 
            // sandBarManager1
            // 
            this.sandBarManager1.EnableContextMenu = false;
            this.sandBarManager1.OwnerForm = this;
            // 
            // bottomSandBarDock
            // 
            this.bottomSandBarDock.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomSandBarDock.Guid = new System.Guid("d6321f9e-115a-4d69-91ec-6cff0fc2cf92");
            this.bottomSandBarDock.Location = new System.Drawing.Point(0, 614);
            this.bottomSandBarDock.Manager = this.sandBarManager1;
            this.bottomSandBarDock.Name = "bottomSandBarDock";
            this.bottomSandBarDock.Size = new System.Drawing.Size(1009, 0);
            this.bottomSandBarDock.TabIndex = 11;
            // 
            // topSandBarDock
            // 
            this.topSandBarDock.Controls.Add(this.toolBarTasks);
            this.topSandBarDock.Controls.Add(this.toolBarCodeQuality);
            this.topSandBarDock.Controls.Add(this.menuBar1);
            this.topSandBarDock.Controls.Add(this.toolBarFile);
            this.topSandBarDock.Dock = System.Windows.Forms.DockStyle.Top;
            this.topSandBarDock.Guid = new System.Guid("7307215f-0857-4237-b95f-d2e30181788c");
            this.topSandBarDock.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.topSandBarDock.Location = new System.Drawing.Point(0, 0);
            this.topSandBarDock.Manager = this.sandBarManager1;
            this.topSandBarDock.Name = "topSandBarDock";
            this.topSandBarDock.Size = new System.Drawing.Size(1009, 49);
            this.topSandBarDock.TabIndex = 12;
            // 
            // toolBarCodeQuality
            // 
            this.toolBarCodeQuality.AddRemoveButtonsVisible = false;
            this.toolBarCodeQuality.DockLine = 1;
            this.toolBarCodeQuality.DrawActionsButton = false;
            this.toolBarCodeQuality.Guid = new System.Guid("fe2434b1-43aa-4e90-85bb-58404c36377b");
            this.toolBarCodeQuality.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
            this.buttonItemCodeQualityOff,
            this.buttonItemCodeQualityOn,
            this.buttonItemCodeQuality});
            this.toolBarCodeQuality.Location = new System.Drawing.Point(245, 23);
            this.toolBarCodeQuality.Name = "toolBarCodeQuality";
            this.toolBarCodeQuality.Size = new System.Drawing.Size(80, 26);
            this.toolBarCodeQuality.TabIndex = 2;
            this.toolBarCodeQuality.Text = "Control";
            this.toolBarCodeQuality.Visible = false;
            // 
            // buttonItemCodeQualityOff
            // 
            this.buttonItemCodeQualityOff.Icon = ((System.Drawing.Icon)(resources.GetObject("buttonItemCodeQualityOff.Icon")));
            this.buttonItemCodeQualityOff.Visible = false;
            // 
            // buttonItemCodeQualityOn
            // 
            this.buttonItemCodeQualityOn.Icon = ((System.Drawing.Icon)(resources.GetObject("buttonItemCodeQualityOn.Icon")));
            this.buttonItemCodeQualityOn.Visible = false;
            // 
            // buttonItemCodeQuality
            // 
            this.buttonItemCodeQuality.Activate += new System.EventHandler(this.buttonItemCodeQuality_Activate);
            // 
            // toolBarTasks
            // 
            this.toolBarTasks.AddRemoveButtonsVisible = false;
            this.toolBarTasks.DockLine = 1;
            this.toolBarTasks.DrawActionsButton = false;
            this.toolBarTasks.Guid = new System.Guid("fe2434b1-43aa-4e90-85bb-58404c36377b");
            this.toolBarTasks.ImageList = this.imageListTreeViewIcons;
            this.toolBarTasks.Location = new System.Drawing.Point(327, 23);
            this.toolBarTasks.Name = "toolBarTasks";
            this.toolBarTasks.Size = new System.Drawing.Size(18, 26);
            this.toolBarTasks.TabIndex = 3;
            this.toolBarTasks.Text = "Control";
            this.toolBarTasks.Visible = false;
            this.toolBarTasks.VisibleChanged += new System.EventHandler(this.toolBarTasks_VisibleChanged);
            // 
            // imageListTreeViewIcons
            // 
            this.imageListTreeViewIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListTreeViewIcons.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListTreeViewIcons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // menuBar1
            // 
            this.menuBar1.Guid = new System.Guid("8f2dff21-7480-4a17-83e5-7a0a278154b6");
            this.menuBar1.ImageList = this.imageListIcons;
            this.menuBar1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.menuBar1.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
            this.menuBarItemFile,
            this.menuBarItemEdit,
            this.menuBarItemView,
            this.menuBarItemTasks,
            this.menuBarItemSystem,
            this.menuBarItemCognex,
            this.menuBarItemLanguage,
            this.menuBarItemHelp});
            this.menuBar1.Location = new System.Drawing.Point(2, 0);
            this.menuBar1.Name = "menuBar1";
            this.menuBar1.OwnerForm = this;
            this.menuBar1.Size = new System.Drawing.Size(1007, 23);
            this.menuBar1.TabIndex = 0;
            this.menuBar1.Text = "Serial Trigger";
            // 
            // menuBarItemFile
            // 
            this.menuBarItemFile.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
            this.menuButtonItemOpenConfig,
            this.menuButtonItemSaveConfig,
            this.menuButtonItemPrintConfigurationCode,
            this.menuButtonItemSaveImage,
            this.menuButtonItemExit});
            this.menuBarItemFile.Text = "&File";
            // 
            // menuButtonItemOpenConfig
            // 
            this.menuButtonItemOpenConfig.Enabled = false;
            this.menuButtonItemOpenConfig.ImageIndex = 1;
            this.menuButtonItemOpenConfig.Text = "Open Configuration File";
            this.menuButtonItemOpenConfig.Activate += new System.EventHandler(this.menuButtonItemOpenConfig_Activate);
            // 
            // menuButtonItemSaveConfig
            // 
            this.menuButtonItemSaveConfig.Enabled = false;
            this.menuButtonItemSaveConfig.Text = "Save Configuration";
            this.menuButtonItemSaveConfig.Activate += new System.EventHandler(this.menuButtonItemSaveConfig_Activate);
            // 
            // menuButtonItemPrintConfigurationCode
            // 
            this.menuButtonItemPrintConfigurationCode.Enabled = false;
            this.menuButtonItemPrintConfigurationCode.Text = "Print code";
            this.menuButtonItemPrintConfigurationCode.Activate += new System.EventHandler(this.menuButtonItemPrintConfigurationCode_Activate);
            // 
            // menuButtonItemSaveImage
            // 
            this.menuButtonItemSaveImage.BeginGroup = true;
            this.menuButtonItemSaveImage.Enabled = false;
            this.menuButtonItemSaveImage.Icon = ((System.Drawing.Icon)(resources.GetObject("menuButtonItemSaveImage.Icon")));
            this.menuButtonItemSaveImage.Text = "Save Image";
            this.menuButtonItemSaveImage.Activate += new System.EventHandler(this.menuButtonItemSaveImage_Activate);
            // 
            // menuButtonItemExit
            // 
            this.menuButtonItemExit.BeginGroup = true;
            this.menuButtonItemExit.Text = "Exit";
            this.menuButtonItemExit.Activate += new System.EventHandler(this.menuButtonItemExit_Activate);
            // 
            // menuBarItemEdit
            // 
            this.menuBarItemEdit.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
            this.menuButtonItemCut,
            this.menuButtonItemCopy,
            this.menuButtonItemPaste});
            this.menuBarItemEdit.Text = "&Edit";
            // 
            // menuButtonItemCut
            // 
            this.menuButtonItemCut.ImageIndex = 3;
            this.menuButtonItemCut.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
            this.menuButtonItemCut.Text = "Cut";
            this.menuButtonItemCut.Activate += new System.EventHandler(this.menuButtonItemCut_Activate);
            // 
            // menuButtonItemCopy
            // 
            this.menuButtonItemCopy.ImageIndex = 4;
            this.menuButtonItemCopy.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
            this.menuButtonItemCopy.Text = "Copy";
            this.menuButtonItemCopy.Activate += new System.EventHandler(this.menuButtonItemCopy_Activate);
            // 
            // menuButtonItemPaste
            // 
            this.menuButtonItemPaste.ImageIndex = 5;
            this.menuButtonItemPaste.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
            this.menuButtonItemPaste.Text = "Paste";
            this.menuButtonItemPaste.Activate += new System.EventHandler(this.menuButtonItemPaste_Activate);
            // 
            // menuBarItemView
            // 
            this.menuBarItemView.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
            this.menuButtonItemViewToggle,
            this.menuButtonItemViewSecret,
            this.menuButtonItemHelp,
            this.menuButtonItemTasks,
            this.menuButtonItemViewTaskToolBar,
            this.menuButtonItemViewGeneralToolBar,
            this.menuButtonItemRAResults,
            this.menuButtonItemSystemInfo});
            this.menuBarItemView.Text = "&View";
            // 
            // menuButtonItemViewToggle
            // 
            this.menuButtonItemViewToggle.Icon = ((System.Drawing.Icon)(resources.GetObject("menuButtonItemViewToggle.Icon")));
            this.menuButtonItemViewToggle.Text = "Advanced";
            this.menuButtonItemViewToggle.Activate += new System.EventHandler(this.menuButtonItemViewAdvanced_Activate);
            // 
            // menuButtonItemViewSecret
            // 
            this.menuButtonItemViewSecret.Icon = ((System.Drawing.Icon)(resources.GetObject("menuButtonItemViewSecret.Icon")));
            this.menuButtonItemViewSecret.Text = "Secret";
            this.menuButtonItemViewSecret.Activate += new System.EventHandler(this.menuButtonItemViewSecret_Activate);
            // 
            // menuButtonItemHelp
            // 
            this.menuButtonItemHelp.BeginGroup = true;
            this.menuButtonItemHelp.Checked = true;
            this.menuButtonItemHelp.Text = "Q+A Help";
            this.menuButtonItemHelp.Activate += new System.EventHandler(this.menuButtonItemHelp_Activate);
            // 
            // menuButtonItemTasks
            // 
            this.menuButtonItemTasks.Checked = true;
            this.menuButtonItemTasks.Text = "Tasks";
            this.menuButtonItemTasks.Activate += new System.EventHandler(this.menuButtonItemTasks_Activate);
            // 
            // menuButtonItemViewTaskToolBar
            // 
            this.menuButtonItemViewTaskToolBar.Text = "Tasktoolbar";
            this.menuButtonItemViewTaskToolBar.Activate += new System.EventHandler(this.menuButtonItemViewTaskToolBar_Activate);
            // 
            // menuButtonItemViewGeneralToolBar
            // 
            this.menuButtonItemViewGeneralToolBar.Text = "General toolbar";
            this.menuButtonItemViewGeneralToolBar.Activate += new System.EventHandler(this.menuButtonItemViewGeneralToolBar_Activate);
            // 
            // menuButtonItemRAResults
            // 
            this.menuButtonItemRAResults.Enabled = false;
            this.menuButtonItemRAResults.Text = "RAResults";
            this.menuButtonItemRAResults.Activate += new System.EventHandler(this.menuButtonItemRAResults_Activate);
            // 
            // menuButtonItemSystemInfo
            // 
            this.menuButtonItemSystemInfo.BeginGroup = true;
            this.menuButtonItemSystemInfo.Enabled = false;
            this.menuButtonItemSystemInfo.Text = "System Info";
            this.menuButtonItemSystemInfo.Activate += new System.EventHandler(this.menuButtonItemSystemInfo_Activate);
            // 
            // menuBarItemTasks
            // 
            this.menuBarItemTasks.Text = "Tasks";
            // 
            // menuBarItemSystem
            // 
            this.menuBarItemSystem.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
            this.menuButtonItemApply,
            this.menuButtonItemDefaultAll,
            this.menuButtonItemFirmwareUpdate,
            this.menuButtonItemUploadLicenseFile});
            this.menuBarItemSystem.Text = "System";
            // 
            // menuButtonItemApply
            // 
            this.menuButtonItemApply.Enabled = false;
            this.menuButtonItemApply.Text = "Save Settings";
            this.menuButtonItemApply.Activate += new System.EventHandler(this.menuButtonItemApply_Activate);
            // 
            // menuButtonItemDefaultAll
            // 
            this.menuButtonItemDefaultAll.Enabled = false;
            this.menuButtonItemDefaultAll.Text = "Reset Device";
            this.menuButtonItemDefaultAll.Activate += new System.EventHandler(this.menuButtonItemDefaultAll_Activate);
            // 
            // menuButtonItemFirmwareUpdate
            // 
            this.menuButtonItemFirmwareUpdate.Enabled = false;
            this.menuButtonItemFirmwareUpdate.Shortcut = System.Windows.Forms.Shortcut.F9;
            this.menuButtonItemFirmwareUpdate.Text = "Update Firmware...";
            this.menuButtonItemFirmwareUpdate.Activate += new System.EventHandler(this.menuButtonItemFirmwareUpdate_Activate);
            // 
            // menuButtonItemUploadLicenseFile
            // 
            this.menuButtonItemUploadLicenseFile.Enabled = false;
            this.menuButtonItemUploadLicenseFile.Text = "Upload License File...";
            this.menuButtonItemUploadLicenseFile.Activate += new System.EventHandler(this.menuButtonItemUploadLicenseFile_Activate);
            // 
            // menuBarItemCognex
            // 
            this.menuBarItemCognex.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
            this.menuButtonItemSaveDeviceInfo,
            this.menuButtonItemGetAll,
            this.menuButtonItemLoadImage,
            this.menuButtonItemLoadImages,
            this.menuButtonItemDisableGrabber,
            this.menuButtonItemGetAndSaveImage,
            this.menuButtonItemAutosaveCodes,
            this.menuButtonItemTriggerOn,
            this.menuButtonItemTriggerOff,
            this.menuButtonItemImageArea,
            this.menuButtonItemTransmitCommand,
            this.menuButtonItemNoAliveTimeout,
            this.menuButtonItemGetDebugLog,
            this.menuButtonItemDeleteDebugLog});
            this.menuBarItemCognex.Text = "Secret";
            this.menuBarItemCognex.BeforePopup += new TD.SandBar.MenuItemBase.BeforePopupEventHandler(this.menuBarItemCognex_BeforePopup);
            // 
            // menuButtonItemSaveDeviceInfo
            // 
            this.menuButtonItemSaveDeviceInfo.Enabled = false;
            this.menuButtonItemSaveDeviceInfo.Text = "Save Device Info";
            this.menuButtonItemSaveDeviceInfo.Activate += new System.EventHandler(this.menuButtonItemSaveDeviceInfo_Activate);
            // 
            // menuButtonItemGetAll
            // 
            this.menuButtonItemGetAll.Enabled = false;
            this.menuButtonItemGetAll.Shortcut = System.Windows.Forms.Shortcut.F5;
            this.menuButtonItemGetAll.Text = "Get All Parameters";
            this.menuButtonItemGetAll.Activate += new System.EventHandler(this.menuButtonItemGetAll_Activate);
            // 
            // menuButtonItemLoadImage
            // 
            this.menuButtonItemLoadImage.BeginGroup = true;
            this.menuButtonItemLoadImage.Enabled = false;
            this.menuButtonItemLoadImage.Shortcut = System.Windows.Forms.Shortcut.F6;
            this.menuButtonItemLoadImage.Text = "Load Image...";
            this.menuButtonItemLoadImage.Activate += new System.EventHandler(this.menuButtonItemLoadImage_Activate);
            // 
            // menuButtonItemLoadImages
            // 
            this.menuButtonItemLoadImages.Text = "Load Images...";
            this.menuButtonItemLoadImages.Activate += new System.EventHandler(this.menuButtonItemLoadImages_Activate);
            // 
            // menuButtonItemDisableGrabber
            // 
            this.menuButtonItemDisableGrabber.Enabled = false;
            this.menuButtonItemDisableGrabber.Text = "Disable Grabber";
            this.menuButtonItemDisableGrabber.Activate += new System.EventHandler(this.menuButtonItemDisableGrabber_Activate);
            // 
            // menuButtonItemGetAndSaveImage
            // 
            this.menuButtonItemGetAndSaveImage.Enabled = false;
            this.menuButtonItemGetAndSaveImage.Shortcut = System.Windows.Forms.Shortcut.F7;
            this.menuButtonItemGetAndSaveImage.Text = "Get and Save Image...";
            this.menuButtonItemGetAndSaveImage.Activate += new System.EventHandler(this.menuButtonItemGetAndSaveImage_Activate);
            // 
            // menuButtonItemAutosaveCodes
            // 
            this.menuButtonItemAutosaveCodes.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
            this.menuButtonItemAutosaveCodesAll,
            this.menuButtonItemAutosaveCodesGoodRead,
            this.menuButtonItemAutosaveCodesBadRead,
            this.menuButtonItemAutosaveCodesNone});
            this.menuButtonItemAutosaveCodes.Text = "Autosave codes";
            // 
            // menuButtonItemAutosaveCodesAll
            // 
            this.menuButtonItemAutosaveCodesAll.Text = "All";
            this.menuButtonItemAutosaveCodesAll.Activate += new System.EventHandler(this.menuButtonItemAutosaveCodesAll_Activate);
            // 
            // menuButtonItemAutosaveCodesGoodRead
            // 
            this.menuButtonItemAutosaveCodesGoodRead.Text = "Good Read";
            this.menuButtonItemAutosaveCodesGoodRead.Activate += new System.EventHandler(this.menuButtonItemAutosaveCodesGoodRead_Activate);
            // 
            // menuButtonItemAutosaveCodesBadRead
            // 
            this.menuButtonItemAutosaveCodesBadRead.Text = "Bad Read";
            this.menuButtonItemAutosaveCodesBadRead.Activate += new System.EventHandler(this.menuButtonItemAutosaveCodesBadRead_Activate);
            // 
            // menuButtonItemAutosaveCodesNone
            // 
            this.menuButtonItemAutosaveCodesNone.Checked = true;
            this.menuButtonItemAutosaveCodesNone.Text = "None";
            this.menuButtonItemAutosaveCodesNone.Activate += new System.EventHandler(this.menuButtonItemAutosaveCodesNone_Activate);
            // 
            // menuButtonItemTriggerOn
            // 
            this.menuButtonItemTriggerOn.BeginGroup = true;
            this.menuButtonItemTriggerOn.Enabled = false;
            this.menuButtonItemTriggerOn.Shortcut = System.Windows.Forms.Shortcut.F11;
            this.menuButtonItemTriggerOn.Text = "Trigger On";
            this.menuButtonItemTriggerOn.Activate += new System.EventHandler(this.menuButtonItemTriggerOn_Activate);
            // 
            // menuButtonItemTriggerOff
            // 
            this.menuButtonItemTriggerOff.Enabled = false;
            this.menuButtonItemTriggerOff.Shortcut = System.Windows.Forms.Shortcut.F12;
            this.menuButtonItemTriggerOff.Text = "Trigger Off";
            this.menuButtonItemTriggerOff.Activate += new System.EventHandler(this.menuButtonItemTriggerOff_Activate);
            // 
            // menuButtonItemImageArea
            // 
            this.menuButtonItemImageArea.Text = "Image Area...";
            this.menuButtonItemImageArea.Activate += new System.EventHandler(this.menuButtonItemImageArea_Activate);
            // 
            // menuButtonItemTransmitCommand
            // 
            this.menuButtonItemTransmitCommand.Text = "Transmit Command...";
            this.menuButtonItemTransmitCommand.Activate += new System.EventHandler(this.menuButtonItemTransmitCommand_Activate);
            // 
            // menuButtonItemNoAliveTimeout
            // 
            this.menuButtonItemNoAliveTimeout.Enabled = false;
            this.menuButtonItemNoAliveTimeout.Text = "No Alive Timeout";
            this.menuButtonItemNoAliveTimeout.Activate += new System.EventHandler(this.menuButtonItemNoAliveTimeout_Activate);
            // 
            // menuButtonItemGetDebugLog
            // 
            this.menuButtonItemGetDebugLog.BeginGroup = true;
            this.menuButtonItemGetDebugLog.Enabled = false;
            this.menuButtonItemGetDebugLog.Shortcut = System.Windows.Forms.Shortcut.CtrlL;
            this.menuButtonItemGetDebugLog.Text = "Get debug.log";
            this.menuButtonItemGetDebugLog.Activate += new System.EventHandler(this.menuButtonItemGetDebugLog_Activate);
            // 
            // menuButtonItemDeleteDebugLog
            // 
            this.menuButtonItemDeleteDebugLog.Text = "Delete debug.log";
            this.menuButtonItemDeleteDebugLog.Activate += new System.EventHandler(this.menuButtonItemDeleteDebugLog_Activate);
            // 
            // menuBarItemLanguage
            // 
            this.menuBarItemLanguage.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
            this.menuButtonItemEnglish,
            this.menuButtonItemGerman,
            this.menuButtonItemFrench,
            this.menuButtonItemSpanish,
            this.menuButtonItemJapanese,
            this.menuButtonItemChinese});
            this.menuBarItemLanguage.Text = "Lang";
            // 
            // menuButtonItemEnglish
            // 
            this.menuButtonItemEnglish.Image = ((System.Drawing.Image)(resources.GetObject("menuButtonItemEnglish.Image")));
            this.menuButtonItemEnglish.Text = "menuButtonItem1";
            this.menuButtonItemEnglish.Activate += new System.EventHandler(this.menuButtonItemEnglish_Activate);
            // 
            // menuButtonItemGerman
            // 
            this.menuButtonItemGerman.Image = ((System.Drawing.Image)(resources.GetObject("menuButtonItemGerman.Image")));
            this.menuButtonItemGerman.Text = "menuButtonItem2";
            this.menuButtonItemGerman.Activate += new System.EventHandler(this.menuButtonItemGerman_Activate);
            // 
            // menuButtonItemFrench
            // 
            this.menuButtonItemFrench.Image = ((System.Drawing.Image)(resources.GetObject("menuButtonItemFrench.Image")));
            this.menuButtonItemFrench.Text = "menuButtonItem3";
            this.menuButtonItemFrench.Activate += new System.EventHandler(this.menuButtonItemFrench_Activate);
            // 
            // menuButtonItemSpanish
            // 
            this.menuButtonItemSpanish.Image = ((System.Drawing.Image)(resources.GetObject("menuButtonItemSpanish.Image")));
            this.menuButtonItemSpanish.Text = "menuButtonItem4";
            this.menuButtonItemSpanish.Activate += new System.EventHandler(this.menuButtonItemSpanish_Activate);
            // 
            // menuButtonItemJapanese
            // 
            this.menuButtonItemJapanese.Image = ((System.Drawing.Image)(resources.GetObject("menuButtonItemJapanese.Image")));
            this.menuButtonItemJapanese.Text = "menuButtonItem5";
            this.menuButtonItemJapanese.Activate += new System.EventHandler(this.menuButtonItemJapanese_Activate);
            // 
            // menuButtonItemChinese
            // 
            this.menuButtonItemChinese.Image = ((System.Drawing.Image)(resources.GetObject("menuButtonItemChinese.Image")));
            this.menuButtonItemChinese.Text = "menuButtonItem6";
            this.menuButtonItemChinese.Activate += new System.EventHandler(this.menuButtonItemChinese_Activate);
            // 
            // menuBarItemHelp
            // 
            this.menuBarItemHelp.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
            this.menuButtonItemAbout,
            this.menuButtonItemConfigureUltraLight});
            this.menuBarItemHelp.Text = "&Help";
            // 
            // menuButtonItemAbout
            // 
            this.menuButtonItemAbout.Text = "About";
            this.menuButtonItemAbout.Activate += new System.EventHandler(this.menuButtonItemAbout_Activate);
            // 
            // menuButtonItemConfigureUltraLight
            // 
            this.menuButtonItemConfigureUltraLight.Text = "menuButtonItem1";
            this.menuButtonItemConfigureUltraLight.Visible = false;
            this.menuButtonItemConfigureUltraLight.Activate += new System.EventHandler(this.menuButtonItemConfigureUltraLight_Activate);
            // 
            // toolBarFile
            // 
            this.toolBarFile.AddRemoveButtonsVisible = false;
            this.toolBarFile.DockLine = 1;
            this.toolBarFile.DrawActionsButton = false;
            this.toolBarFile.Guid = new System.Guid("fe2434b1-43aa-4e90-85bb-58404c36377b");
            this.toolBarFile.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
            this.buttonItemSave,
            this.buttonItemTrigger,
            this.buttonItemViewToggle,
            this.buttonItemViewSecret,
            this.buttonItemZoomIn,
            this.buttonItemZoomOut,
            this.buttonItemFitImage,
            this.buttonItemZoomNone,
            this.buttonItemBasic,
            this.buttonItemAdvanced});
            this.toolBarFile.Location = new System.Drawing.Point(2, 23);
            this.toolBarFile.Name = "toolBarFile";
            this.toolBarFile.Size = new System.Drawing.Size(241, 26);
            this.toolBarFile.TabIndex = 1;
            this.toolBarFile.Text = "Control";
            this.toolBarFile.VisibleChanged += new System.EventHandler(this.toolBarFile_VisibleChanged);
            this.toolBarFile.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolBarFile_MouseDown);
            this.toolBarFile.MouseUp += new System.Windows.Forms.MouseEventHandler(this.toolBarFile_MouseUp);
            // 
            // buttonItemSave
            // 
            this.buttonItemSave.Enabled = false;
            this.buttonItemSave.Icon = ((System.Drawing.Icon)(resources.GetObject("buttonItemSave.Icon")));
            this.buttonItemSave.ImageIndex = 0;
            this.buttonItemSave.Activate += new System.EventHandler(this.buttonItemSave_Activate);
            // 
            // buttonItemTrigger
            // 
            this.buttonItemTrigger.Enabled = false;
            this.buttonItemTrigger.Icon = ((System.Drawing.Icon)(resources.GetObject("buttonItemTrigger.Icon")));
            // 
            // buttonItemViewToggle
            // 
            this.buttonItemViewToggle.Icon = ((System.Drawing.Icon)(resources.GetObject("buttonItemViewToggle.Icon")));
            this.buttonItemViewToggle.ImageIndex = 2;
            this.buttonItemViewToggle.ToolTipText = "Toggle View Mode";
            this.buttonItemViewToggle.Activate += new System.EventHandler(this.buttonItemViewToggle_Activate);
            // 
            // buttonItemViewSecret
            // 
            this.buttonItemViewSecret.Icon = ((System.Drawing.Icon)(resources.GetObject("buttonItemViewSecret.Icon")));
            this.buttonItemViewSecret.ImageIndex = 3;
            this.buttonItemViewSecret.ToolTipText = "Developer View Mode";
            this.buttonItemViewSecret.Activate += new System.EventHandler(this.buttonItemViewSecret_Activate);
            // 
            // buttonItemZoomIn
            // 
            this.buttonItemZoomIn.Enabled = false;
            this.buttonItemZoomIn.Icon = ((System.Drawing.Icon)(resources.GetObject("buttonItemZoomIn.Icon")));
            this.buttonItemZoomIn.ImageIndex = 4;
            this.buttonItemZoomIn.ToolTipText = "Zoom In";
            this.buttonItemZoomIn.Activate += new System.EventHandler(this.buttonItemZoomIn_Activate);
            // 
            // buttonItemZoomOut
            // 
            this.buttonItemZoomOut.Enabled = false;
            this.buttonItemZoomOut.Icon = ((System.Drawing.Icon)(resources.GetObject("buttonItemZoomOut.Icon")));
            this.buttonItemZoomOut.ImageIndex = 5;
            this.buttonItemZoomOut.ToolTipText = "Zoom Out";
            this.buttonItemZoomOut.Activate += new System.EventHandler(this.buttonItemZoomOut_Activate);
            // 
            // buttonItemFitImage
            // 
            this.buttonItemFitImage.Enabled = false;
            this.buttonItemFitImage.Icon = ((System.Drawing.Icon)(resources.GetObject("buttonItemFitImage.Icon")));
            this.buttonItemFitImage.ImageIndex = 6;
            this.buttonItemFitImage.ToolTipText = "Fit Image";
            this.buttonItemFitImage.Activate += new System.EventHandler(this.buttonItemFitImage_Activate);
            // 
            // buttonItemZoomNone
            // 
            this.buttonItemZoomNone.Enabled = false;
            this.buttonItemZoomNone.Icon = ((System.Drawing.Icon)(resources.GetObject("buttonItemZoomNone.Icon")));
            this.buttonItemZoomNone.Activate += new System.EventHandler(this.buttonItemZoomNone_Activate);
            // 
            // buttonItemBasic
            // 
            this.buttonItemBasic.Enabled = false;
            this.buttonItemBasic.Icon = ((System.Drawing.Icon)(resources.GetObject("buttonItemBasic.Icon")));
            this.buttonItemBasic.Visible = false;
            // 
            // buttonItemAdvanced
            // 
            this.buttonItemAdvanced.Enabled = false;
            this.buttonItemAdvanced.Icon = ((System.Drawing.Icon)(resources.GetObject("buttonItemAdvanced.Icon")));
            this.buttonItemAdvanced.Visible = false;
            // 
            // containerBar1
            // 
            this.containerBar1.DockLine = 1;
            this.containerBar1.Flow = TD.SandBar.ToolBarLayout.Horizontal;
            this.containerBar1.Guid = new System.Guid("175ea2a6-2bcd-416a-b58c-5b8224f650f3");
            this.containerBar1.Location = new System.Drawing.Point(0, 2);
            this.containerBar1.Name = "containerBar1";
            this.containerBar1.Size = new System.Drawing.Size(200, 570);
            this.containerBar1.TabIndex = 0;
            // 
            // rightSandBarDockHelp
            // 
            this.rightSandBarDockHelp.Controls.Add(this.containerBarHelp);
            this.rightSandBarDockHelp.Dock = System.Windows.Forms.DockStyle.Right;
            this.rightSandBarDockHelp.Guid = new System.Guid("e05f8766-f81a-4688-80c7-7374473894a9");
            this.rightSandBarDockHelp.Location = new System.Drawing.Point(729, 49);
            this.rightSandBarDockHelp.Manager = this.sandBarManager1;
            this.rightSandBarDockHelp.Name = "rightSandBarDockHelp";
            this.rightSandBarDockHelp.Size = new System.Drawing.Size(280, 543);
            this.rightSandBarDockHelp.TabIndex = 15;
            this.rightSandBarDockHelp.VisibleChanged += new System.EventHandler(this.rightSandBarDockHelp_VisibleChanged);
            // 
            // containerBarHelp
            // 
            this.containerBarHelp.AddRemoveButtonsVisible = false;
            this.containerBarHelp.Controls.Add(this.containerBarClientPanelHelp);
            this.containerBarHelp.DockLine = 1;
            this.containerBarHelp.DrawActionsButton = false;
            this.containerBarHelp.Flow = TD.SandBar.ToolBarLayout.Horizontal;
            this.containerBarHelp.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.containerBarHelp.Guid = new System.Guid("d46e84a8-4025-4953-a45b-44b26794bf09");
            this.containerBarHelp.Location = new System.Drawing.Point(0, 2);
            this.containerBarHelp.MinimumSize = new System.Drawing.Size(280, 284);
            this.containerBarHelp.Movable = false;
            this.containerBarHelp.Name = "containerBarHelp";
            this.containerBarHelp.Resizable = false;
            this.containerBarHelp.SelectedClientPanel = this.containerBarClientPanelHelp;
            this.containerBarHelp.Size = new System.Drawing.Size(280, 541);
            this.containerBarHelp.TabIndex = 5;
            this.containerBarHelp.Tearable = false;
            this.containerBarHelp.Text = "Help";
            this.containerBarHelp.VisibleChanged += new System.EventHandler(this.containerBarHelp_VisibleChanged);
            this.containerBarHelp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMain_KeyDown);
            // 
            // containerBarClientPanelHelp
            // 
            this.containerBarClientPanelHelp.Controls.Add(this.axWebBrowserHelp);
            this.containerBarClientPanelHelp.Location = new System.Drawing.Point(2, 27);
            this.containerBarClientPanelHelp.Name = "containerBarClientPanelHelp";
            this.containerBarClientPanelHelp.Size = new System.Drawing.Size(276, 512);
            this.containerBarClientPanelHelp.TabIndex = 0;
            // 
            // axWebBrowserHelp
            // 
            this.axWebBrowserHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axWebBrowserHelp.Enabled = true;
            this.axWebBrowserHelp.Location = new System.Drawing.Point(0, 0);
            this.axWebBrowserHelp.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWebBrowserHelp.OcxState")));
            this.axWebBrowserHelp.Size = new System.Drawing.Size(276, 512);
            this.axWebBrowserHelp.TabIndex = 0;
            // 
            // leftSandBarDock
            // 
            this.leftSandBarDock.Controls.Add(this.containerBarBasicView);
            this.leftSandBarDock.Dock = System.Windows.Forms.DockStyle.Left;
            this.leftSandBarDock.Guid = new System.Guid("4f264788-a1e0-4c24-b9a0-0441d8a87fae");
            this.leftSandBarDock.Location = new System.Drawing.Point(0, 49);
            this.leftSandBarDock.Manager = this.sandBarManager1;
            this.leftSandBarDock.Name = "leftSandBarDock";
            this.leftSandBarDock.Size = new System.Drawing.Size(220, 543);
            this.leftSandBarDock.TabIndex = 16;
            // 
            // containerBarBasicView
            // 
            this.containerBarBasicView.AddRemoveButtonsVisible = false;
            this.containerBarBasicView.Controls.Add(this.containerBarClientPanel);
            this.containerBarBasicView.DockLine = 1;
            this.containerBarBasicView.DrawActionsButton = false;
            this.containerBarBasicView.Flow = TD.SandBar.ToolBarLayout.Horizontal;
            this.containerBarBasicView.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.containerBarBasicView.Guid = new System.Guid("7179dfcf-33a9-4c56-8f48-a000a3437bda");
            this.containerBarBasicView.Location = new System.Drawing.Point(0, 2);
            this.containerBarBasicView.MinimumSize = new System.Drawing.Size(220, 284);
            this.containerBarBasicView.Movable = false;
            this.containerBarBasicView.Name = "containerBarBasicView";
            this.containerBarBasicView.Resizable = false;
            this.containerBarBasicView.SelectedClientPanel = this.containerBarClientPanel;
            this.containerBarBasicView.Size = new System.Drawing.Size(220, 541);
            this.containerBarBasicView.TabIndex = 2;
            this.containerBarBasicView.Tearable = false;
            this.containerBarBasicView.Text = "Basic";
            this.containerBarBasicView.VisibleChanged += new System.EventHandler(this.containerBarBasicView_VisibleChanged);
            // 
            // containerBarClientPanel
            // 
            this.containerBarClientPanel.Controls.Add(this.panelAdvanced);
            this.containerBarClientPanel.Controls.Add(this.panelBasic);
            this.containerBarClientPanel.Location = new System.Drawing.Point(2, 27);
            this.containerBarClientPanel.Name = "containerBarClientPanel";
            this.containerBarClientPanel.Size = new System.Drawing.Size(216, 512);
            this.containerBarClientPanel.TabIndex = 0;
            // 
            // panelAdvanced
            // 
            this.panelAdvanced.Controls.Add(this.treeViewAdvanced);
            this.panelAdvanced.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAdvanced.Location = new System.Drawing.Point(0, 0);
            this.panelAdvanced.Name = "panelAdvanced";
            this.panelAdvanced.Size = new System.Drawing.Size(216, 512);
            this.panelAdvanced.TabIndex = 3;
            this.panelAdvanced.Visible = false;
            // 
            // treeViewAdvanced
            // 
            this.treeViewAdvanced.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewAdvanced.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewAdvanced.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeViewAdvanced.ImageIndex = 0;
            this.treeViewAdvanced.ImageList = this.imageListTreeViewIcons;
            this.treeViewAdvanced.ItemHeight = 28;
            this.treeViewAdvanced.Location = new System.Drawing.Point(0, 0);
            this.treeViewAdvanced.Name = "treeViewAdvanced";
            this.treeViewAdvanced.SelectedImageIndex = 0;
            this.treeViewAdvanced.Size = new System.Drawing.Size(216, 512);
            this.treeViewAdvanced.TabIndex = 1;
            // 
            // panelBasic
            // 
            this.panelBasic.Controls.Add(this.treeViewBasic);
            this.panelBasic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBasic.Location = new System.Drawing.Point(0, 0);
            this.panelBasic.Name = "panelBasic";
            this.panelBasic.Size = new System.Drawing.Size(216, 512);
            this.panelBasic.TabIndex = 2;
            // 
            // treeViewBasic
            // 
            this.treeViewBasic.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewBasic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewBasic.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeViewBasic.ImageIndex = 0;
            this.treeViewBasic.ImageList = this.imageListTreeViewIcons;
            this.treeViewBasic.ItemHeight = 28;
            this.treeViewBasic.Location = new System.Drawing.Point(0, 0);
            this.treeViewBasic.Name = "treeViewBasic";
            this.treeViewBasic.SelectedImageIndex = 0;
            this.treeViewBasic.ShowLines = false;
            this.treeViewBasic.ShowPlusMinus = false;
            this.treeViewBasic.ShowRootLines = false;
            this.treeViewBasic.Size = new System.Drawing.Size(216, 512);
            this.treeViewBasic.TabIndex = 0;
            // 
            // imageListTreeViewIconsGr
            // 
            this.imageListTreeViewIconsGr.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListTreeViewIconsGr.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListTreeViewIconsGr.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // toolBar1
            // 
            this.toolBar1.DockLine = 2;
            this.toolBar1.Guid = new System.Guid("441e36c8-d496-442d-85e4-67a38dd6b725");
            this.toolBar1.Location = new System.Drawing.Point(354, 86);
            this.toolBar1.Name = "toolBar1";
            this.toolBar1.Size = new System.Drawing.Size(24, 18);
            this.toolBar1.TabIndex = 2;
            this.toolBar1.Text = "toolBar1";
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 2100000000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            // 
            // imageListTreeViewIconsGrForProcessMonitor
            // 
            this.imageListTreeViewIconsGrForProcessMonitor.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListTreeViewIconsGrForProcessMonitor.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListTreeViewIconsGrForProcessMonitor.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // timerLearnTrigger
            // 
            this.timerLearnTrigger.Interval = 3000;
            this.timerLearnTrigger.Tick += new System.EventHandler(this.timerLearnTrigger_Tick);
            // 
            // imageListTreeViewIconsGrForLiveMode
            // 
            this.imageListTreeViewIconsGrForLiveMode.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListTreeViewIconsGrForLiveMode.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListTreeViewIconsGrForLiveMode.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // rightSandBarDockResults
            // 
            this.rightSandBarDockResults.Controls.Add(this.containerBarResults);
            this.rightSandBarDockResults.Dock = System.Windows.Forms.DockStyle.Right;
            this.rightSandBarDockResults.Guid = new System.Guid("e05f8766-f81a-4688-80c7-7374473894a9");
            this.rightSandBarDockResults.Location = new System.Drawing.Point(449, 49);
            this.rightSandBarDockResults.Manager = this.sandBarManager1;
            this.rightSandBarDockResults.Name = "rightSandBarDockResults";
            this.rightSandBarDockResults.Size = new System.Drawing.Size(280, 543);
            this.rightSandBarDockResults.TabIndex = 17;
            this.rightSandBarDockResults.Visible = false;
            this.rightSandBarDockResults.VisibleChanged += new System.EventHandler(this.rightSandBarDockResults_VisibleChanged);
            // 
            // containerBarResults
            // 
            this.containerBarResults.AddRemoveButtonsVisible = false;
            this.containerBarResults.Controls.Add(this.containerBarClientPanelResults);
            this.containerBarResults.DockLine = 1;
            this.containerBarResults.DrawActionsButton = false;
            this.containerBarResults.Flow = TD.SandBar.ToolBarLayout.Horizontal;
            this.containerBarResults.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.containerBarResults.Guid = new System.Guid("d46e84a8-4025-4953-a45b-44b26794bf09");
            this.containerBarResults.Location = new System.Drawing.Point(0, 2);
            this.containerBarResults.MinimumSize = new System.Drawing.Size(280, 284);
            this.containerBarResults.Movable = false;
            this.containerBarResults.Name = "containerBarResults";
            this.containerBarResults.Resizable = false;
            this.containerBarResults.SelectedClientPanel = this.containerBarClientPanelResults;
            this.containerBarResults.Size = new System.Drawing.Size(280, 541);
            this.containerBarResults.TabIndex = 6;
            this.containerBarResults.Tearable = false;
            this.containerBarResults.Text = "Results";
            this.containerBarResults.Visible = false;
            this.containerBarResults.VisibleChanged += new System.EventHandler(this.containerBarResults_VisibleChanged);
            // 
            // containerBarClientPanelResults
            // 
            this.containerBarClientPanelResults.Controls.Add(this.raResultsPane);
            this.containerBarClientPanelResults.Location = new System.Drawing.Point(2, 27);
            this.containerBarClientPanelResults.Name = "containerBarClientPanelResults";
            this.containerBarClientPanelResults.Size = new System.Drawing.Size(276, 512);
            this.containerBarClientPanelResults.TabIndex = 0;
            // 
            // raResultsPane
            // 
            this.raResultsPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.raResultsPane.Location = new System.Drawing.Point(0, 0);
            this.raResultsPane.Name = "raResultsPane";
            this.raResultsPane.Size = new System.Drawing.Size(276, 512);
            this.raResultsPane.TabIndex = 0;
            // 
            // statusBar
            // 
            this.statusBar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.statusBar.Location = new System.Drawing.Point(0, 592);
            this.statusBar.Maximum = 100;
            this.statusBar.Minimum = 0;
            this.statusBar.Name = "statusBar";
            this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.statusBarPanelArrival,
            this.statusBarPanelCode,
            this.statusBarPanelTrain,
            this.statusBarPanelSetup,
            this.statusBarPanelProgress,
            this.statusBarPanelStatus});
            this.statusBar.ProgressBarPanelIndex = 4;
            this.statusBar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.statusBar.ShowPanels = true;
            this.statusBar.Size = new System.Drawing.Size(1009, 22);
            this.statusBar.TabIndex = 14;
            this.statusBar.Value = 0;
            this.statusBar.Resize += new System.EventHandler(this.statusBar_Resize);
            // 
            // statusBarPanelArrival
            // 
            this.statusBarPanelArrival.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.statusBarPanelArrival.Name = "statusBarPanelArrival";
            this.statusBarPanelArrival.Width = 10;
            // 
            // statusBarPanelCode
            // 
            this.statusBarPanelCode.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.statusBarPanelCode.Name = "statusBarPanelCode";
            this.statusBarPanelCode.Width = 492;
            // 
            // statusBarPanelTrain
            // 
            this.statusBarPanelTrain.Name = "statusBarPanelTrain";
            this.statusBarPanelTrain.Width = 140;
            // 
            // statusBarPanelSetup
            // 
            this.statusBarPanelSetup.Name = "statusBarPanelSetup";
            this.statusBarPanelSetup.Width = 140;
            // 
            // statusBarPanelProgress
            // 
            this.statusBarPanelProgress.Name = "statusBarPanelProgress";
            this.statusBarPanelProgress.Style = System.Windows.Forms.StatusBarPanelStyle.OwnerDraw;
            this.statusBarPanelProgress.Text = "statusBarPanel1";
            // 
            // statusBarPanelStatus
            // 
            this.statusBarPanelStatus.Name = "statusBarPanelStatus";
            this.statusBarPanelStatus.Width = 110;
            // 
            // panelMain
            // 
            this.panelMain.AutoScroll = true;
            this.panelMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(220, 49);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(229, 543);
            this.panelMain.TabIndex = 18;
            // 
            // FormMain
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1009, 614);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.rightSandBarDockResults);
            this.Controls.Add(this.leftSandBarDock);
            this.Controls.Add(this.rightSandBarDockHelp);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.bottomSandBarDock);
            this.Controls.Add(this.topSandBarDock);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "FormMain";
            this.Text = "DataMan Setup Tool";
            this.SizeChanged += new System.EventHandler(this.FormMain_SizeChanged);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.Activated += new System.EventHandler(this.FormMain_Activated);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.FormMain_Layout);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormMain_Closing);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormMain_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormMain_KeyUp);
            this.LocationChanged += new System.EventHandler(this.FormMain_LocationChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMain_KeyDown);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.topSandBarDock.ResumeLayout(false);
            this.rightSandBarDockHelp.ResumeLayout(false);
            this.containerBarHelp.ResumeLayout(false);
            this.containerBarClientPanelHelp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axWebBrowserHelp)).EndInit();
            this.leftSandBarDock.ResumeLayout(false);
            this.containerBarBasicView.ResumeLayout(false);
            this.containerBarClientPanel.ResumeLayout(false);
            this.panelAdvanced.ResumeLayout(false);
            this.panelBasic.ResumeLayout(false);
            this.rightSandBarDockResults.ResumeLayout(false);
            this.containerBarResults.ResumeLayout(false);
            this.containerBarClientPanelResults.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanelArrival)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanelCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanelTrain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanelSetup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanelProgress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanelStatus)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
