using System;
using System.Collections;
using Cognex.GalnoRia.DataMan.UI.Resources;

namespace Cognex.GalnoRia.DataMan.UI {
    public partial class FormMain : System.Windows.Forms.Form, IOleClientSite, IDocHostUIHandler, IOleDocumentSite, IDocHostShowUI {
        // Timer that triggers the control UI when learning is in progress and the type of trigger is set to self
        // trigger.
        System.Windows.Forms.Timer timerLearnTrigger;
        /// <summary>
        /// SandBar docking and menu components. The designer code in InitializeComponent creates
        /// and arranges them.
        /// </summary>
        private TD.SandBar.SandBarManager sandBarManager1;
        private TD.SandBar.ToolBarContainer bottomSandBarDock;
        private TD.SandBar.ToolBarContainer topSandBarDock;
        private TD.SandBar.MenuBar menuBar1;
        private TD.SandBar.ContainerBar containerBar1;
        private Cognex.GalnoRia.DataMan.UIBase.Controls.StatusBarProgress statusBar;
        private TD.SandBar.ToolBarContainer rightSandBarDockHelp;
        private TD.SandBar.ToolBarContainer leftSandBarDock;
        private TD.SandBar.ContainerBar containerBarHelp;
        /// <summary>
        /// Menu button item File - Open config
        /// </summary>
        private TD.SandBar.MenuButtonItem menuButtonItemOpenConfig;
        /// <summary>
        /// Menu button item File - Save config
        /// </summary>
        private TD.SandBar.MenuButtonItem menuButtonItemSaveConfig;
        /// <summary>
        /// Menu button item File - Apply config
        /// </summary>
        private TD.SandBar.MenuButtonItem menuButtonItemApply;
        /// <summary>
        /// Menu button item File - Default all
        /// </summary>
        private TD.SandBar.MenuButtonItem menuButtonItemDefaultAll;
        /// <summary>
        /// Menu button item File - Save image
        /// </summary>
        private TD.SandBar.MenuButtonItem menuButtonItemSaveImage;
        /// <summary>
        /// Menu button item File - Exit
        /// </summary>
        private TD.SandBar.MenuButtonItem menuButtonItemExit;
        /// <summary>
        /// Menu button item Edit - Cut
        /// </summary>
        private TD.SandBar.MenuButtonItem menuButtonItemCut;
        /// <summary>
        /// Menu button item Edit - Copy
        /// </summary>
        private TD.SandBar.MenuButtonItem menuButtonItemCopy;
        /// <summary>
        /// Menu button item Edit - Paste
        /// </summary>
        private TD.SandBar.MenuButtonItem menuButtonItemPaste;
        /// <summary>
        /// Menu button item Help - Help
        /// </summary>
        private TD.SandBar.MenuButtonItem menuButtonItemHelp;
        /// <summary>
        /// Image list containing toolbar icons
        /// </summary>
        private System.Windows.Forms.ImageList imageListIcons;
        private TD.SandBar.ButtonItem buttonItemSave;
        private TD.SandBar.ToolBar toolBarFile;
        /// <summary>
        /// Menu bar item Edit
        /// </summary>
        private TD.SandBar.MenuBarItem menuBarItemEdit;
        /// <summary>
        /// Menu bar item View
        /// </summary>
        private TD.SandBar.MenuBarItem menuBarItemView;
        /// <summary>
        /// Menu bar item Help
        /// </summary>
        private TD.SandBar.MenuBarItem menuBarItemHelp;
        /// <summary>
        /// Menu bar item File
        /// </summary>
        private TD.SandBar.MenuBarItem menuBarItemFile;
        private System.Windows.Forms.HelpProvider helpProvider1;
        /// <summary>
        /// Required designer variable
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Status bar panel containing the device configuration code
        /// </summary>
        private System.Windows.Forms.StatusBarPanel statusBarPanelCode;
        /// <summary>
        /// Status bar panel containing parameter status information
        /// </summary>
        private System.Windows.Forms.StatusBarPanel statusBarPanelStatus;
        private TD.SandBar.ToolBar toolBar1;
        /// <summary>
        /// Status bar panel containing the number of codes that arrived from a device
        /// </summary>
        private System.Windows.Forms.StatusBarPanel statusBarPanelArrival;
        /// <summary>
        /// Status bar panel containing the progress bar
        /// </summary>
        private System.Windows.Forms.StatusBarPanel statusBarPanelProgress;
        private TD.SandBar.MenuButtonItem menuButtonItemAbout;
        /// <summary>
        /// Menu button item File - Update firmware
        /// </summary>
        private TD.SandBar.MenuButtonItem menuButtonItemFirmwareUpdate;
        /// <summary>
        /// Menu button item File - Get all
        /// </summary>
        private TD.SandBar.MenuButtonItem menuButtonItemGetAll;
        /// <summary>
        /// Menu button item View - Load image
        /// </summary>
        private TD.SandBar.MenuButtonItem menuButtonItemLoadImage;
        /// <summary>
        /// Menu button item File - Disable grabber
        /// </summary>
        private TD.SandBar.MenuButtonItem menuButtonItemDisableGrabber;
        /// <summary>
        /// Menu button item to show the secret result page
        /// </summary>
        private TD.SandBar.MenuButtonItem menuButtonItemViewSecret;
        private TD.SandBar.ContainerBar containerBarBasicView;
        private System.Windows.Forms.TreeView treeViewBasic;
        private TD.SandBar.ContainerBarClientPanel containerBarClientPanel;
        /// <summary>
        /// Image list containing tree view icons
        /// </summary>
        private System.Windows.Forms.ImageList imageListTreeViewIcons;
        /// <summary>
        /// Menu bar item System
        /// </summary>
        private TD.SandBar.MenuBarItem menuBarItemSystem;
        /// <summary>
        /// Menu bar item Cognex
        /// </summary>
        private TD.SandBar.MenuBarItem menuBarItemCognex;
        /// <summary>
        /// Menu button item to control if the child pane toggle button is visible.
        /// </summary>
        private TD.SandBar.MenuButtonItem menuButtonItemViewToggle;
        /// <summary>
        /// Tool bar item to toggle the control user interface between basic and advanced mode.
        /// </summary>
        private TD.SandBar.ButtonItem buttonItemViewToggle;
        /// <summary>
        /// Tool bar item to toggle the visibility of the secret result page.
        /// </summary>
        private TD.SandBar.ButtonItem buttonItemViewSecret;
        /// <summary>
        /// Tool bar item to zoom in the image.
        /// </summary>
        private TD.SandBar.ButtonItem buttonItemZoomIn;
        /// <summary>
        /// Tool bar item to zoom out the image.
        /// </summary>
        private TD.SandBar.ButtonItem buttonItemZoomOut;
        /// <summary>
        /// Tool bar item to fit the image into its image frame.
        /// </summary>
        private TD.SandBar.ButtonItem buttonItemFitImage;
        /// <summary>
        /// Menu button item System - System info
        /// </summary>
        private TD.SandBar.MenuButtonItem menuButtonItemSystemInfo;
        private Cognex.GalnoRia.DataMan.UI.Panes.ConnectionPane connectionPane;
        /// <summary>
        /// Status bar panel containing setup status information.
        /// </summary>
        private System.Windows.Forms.StatusBarPanel statusBarPanelSetup;
        /// <summary>
        /// Menu button item System - Save device info
        /// </summary>
        private TD.SandBar.MenuButtonItem menuButtonItemSaveDeviceInfo;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Image list containing tree view icons
        /// </summary>
        private System.Windows.Forms.ImageList imageListTreeViewIconsGr;
        /// <summary>
        /// Tool bar item to toggle the control user interface to basic mode.
        /// </summary>
        private TD.SandBar.ButtonItem buttonItemBasic;
        /// <summary>
        /// Tool bar item to toggle the control user interface to advanced mode.
        /// </summary>
        private TD.SandBar.ButtonItem buttonItemAdvanced;
        /// <summary>
        /// Menu button item Get & save image
        /// </summary>
        private TD.SandBar.MenuButtonItem menuButtonItemGetAndSaveImage;
        /// <summary>
        /// Menu bar item to control the user interface language.
        /// </summary>
        private TD.SandBar.MenuBarItem menuBarItemLanguage;
        /// <summary>
        /// Menu button item for controlling user interface language selection (English).
        /// </summary>
        private TD.SandBar.MenuButtonItem menuButtonItemEnglish;
        /// <summary>
        /// Menu button item for controlling user interface language selection (German).
        /// </summary>
        private TD.SandBar.MenuButtonItem menuButtonItemGerman;
        /// <summary>
        /// Menu button item for controlling user interface language selection (French).
        /// </summary>
        private TD.SandBar.MenuButtonItem menuButtonItemFrench;
        /// <summary>
        /// Menu button item for controlling user interface language selection (Spanish).
        /// </summary>
        private TD.SandBar.MenuButtonItem menuButtonItemSpanish;
        /// <summary>
        /// Menu button item for controlling user interface language selection (Japanese).
        /// </summary>
        private TD.SandBar.MenuButtonItem menuButtonItemJapanese;
        /// <summary>
        /// Menu button item for controlling user interface language selection (Chinese).
        /// </summary>
        private TD.SandBar.MenuButtonItem menuButtonItemChinese;
        /// <summary>
        /// Menu button item to control display of all codes in the result page.
        /// </summary>
        private TD.SandBar.MenuButtonItem menuButtonItemAutosaveCodesAll;
        /// <summary>
        /// Menu button item to control display of good read codes in the result page.
        /// </summary>
        private TD.SandBar.MenuButtonItem menuButtonItemAutosaveCodesGoodRead;
        /// <summary>
        /// Menu button item to control display of bad read codes in the result page.
        /// </summary>
        private TD.SandBar.MenuButtonItem menuButtonItemAutosaveCodesBadRead;
        /// <summary>
        /// Menu button item to control display of no codes in the result page.
        /// </summary>
        private TD.SandBar.MenuButtonItem menuButtonItemAutosaveCodesNone;
        /// <summary>
        /// Menu button item to print a configuration code contained in the currently loaded configuration file.
        /// </summary>
        private TD.SandBar.MenuButtonItem menuButtonItemPrintConfigurationCode;
        /// <summary>
        /// Menu button item to start the UltraLight option configuration dialog.
        /// </summary>
        private TD.SandBar.MenuButtonItem menuButtonItemConfigureUltraLight;
        private TD.SandBar.MenuButtonItem menuButtonItemAutosaveCodes;
        private TD.SandBar.MenuButtonItem menuButtonItemRAResults;
        private TD.SandBar.MenuButtonItem menuButtonItemUploadLicenseFile;
        private TD.SandBar.MenuButtonItem menuButtonItemTriggerOn;
        private TD.SandBar.MenuButtonItem menuButtonItemTriggerOff;
        /// <summary>
        /// Tool bar item to switch code quality on in the user interface
        /// </summary>
        private TD.SandBar.ButtonItem buttonItemCodeQualityOn;
        /// <summary>
        /// Tool bar item to switch code quality off in the user interface
        /// </summary>
        private TD.SandBar.ButtonItem buttonItemCodeQualityOff;
        /// <summary>
        /// Tool bar for Code Quality buttons
        /// </summary>
        private TD.SandBar.ToolBar toolBarCodeQuality;
        /// <summary>
        /// Menu button item View - Image area
        /// </summary>
        private TD.SandBar.MenuButtonItem menuButtonItemImageArea;
        /// <summary>
        /// Code indicating the manager object to be used.
        /// </summary>
        private Cognex.GalnoRia.DataMan.UIBase.ManagerBase mManager;
        /// <summary>
        /// Code indicating the dev mode key.
        /// </summary>
        private string mDevModeKey;
        /// <summary>
        /// Tool bar item to unzoom.
        /// </summary>
        private TD.SandBar.ButtonItem buttonItemZoomNone;
        /// <summary>
        /// Menu button item View - Tasks.
        /// </summary>
        private TD.SandBar.MenuButtonItem menuButtonItemTasks;
        /// <summary>
        /// Tool bar for manual trigger buttons.
        /// </summary>
        private TD.SandBar.ToolBar toolBarTasks;
        /// <summary>
        /// Menu button item to transmit a command.
        /// </summary>
        private TD.SandBar.MenuButtonItem menuButtonItemTransmitCommand;
        /// <summary>
        /// Tree view in advanced mode control page.
        /// </summary>
        private System.Windows.Forms.TreeView treeViewAdvanced;
        private System.Windows.Forms.Panel panelBasic;
        /// <summary>
        /// Panel which contains the tree view in the advanced mode control page.
        /// </summary>
        private System.Windows.Forms.Panel panelAdvanced;
        /// <summary>
        /// Menu button item to control if the task tool bar is visible.
        /// </summary>
        private TD.SandBar.MenuButtonItem menuButtonItemViewTaskToolBar;
        /// <summary>
        /// Image list containing tree view icons
        /// </summary>
        private System.Windows.Forms.ImageList imageListTreeViewIconsGrForProcessMonitor;
        /// <summary>
        /// Tool bar item to set the SetupTool to manual trigger.
        /// </summary>
        private TD.SandBar.ButtonItem buttonItemTrigger;
        /// <summary>
        /// Menu bar item Tasks.
        /// </summary>
        private TD.SandBar.MenuBarItem menuBarItemTasks;
        private System.Windows.Forms.StatusBarPanel statusBarPanelTrain;
        /// <summary>
        /// Tool bar item to control the code quality result state.
        /// </summary>
        private TD.SandBar.ButtonItem buttonItemCodeQuality;
        /// <summary>
        /// Menu button item to control if the general tool bar is visible.
        /// </summary>
        private TD.SandBar.MenuButtonItem menuButtonItemViewGeneralToolBar;
        private TD.SandBar.ContainerBarClientPanel containerBarClientPanelHelp;
        private AxSHDocVw.AxWebBrowser axWebBrowserHelp;
        /// <summary>
        /// Menu button item to load the uploaded images in the configuration.
        /// </summary>
        private TD.SandBar.MenuButtonItem menuButtonItemLoadImages;
        /// <summary>
        /// Code indicating if all panes should be available.
        /// </summary>
        private bool mAllPanes;
        /// <summary>
        /// Menu button item to disable no-alive timeout
        /// </summary>
        private TD.SandBar.MenuButtonItem menuButtonItemNoAliveTimeout;
        private System.Windows.Forms.ImageList imageListTreeViewIconsGrForLiveMode;
        /// <summary>
        /// Menu button item to get debug log
        /// </summary>
        private TD.SandBar.MenuButtonItem menuButtonItemGetDebugLog;
        /// <summary>
        /// Menu button item to delete debug log
        /// </summary>
        private TD.SandBar.MenuButtonItem menuButtonItemDeleteDebugLog;
        private TD.SandBar.ToolBarContainer rightSandBarDockResults;
        private TD.SandBar.ContainerBar containerBarResults;
        private TD.SandBar.ContainerBarClientPanel containerBarClientPanelResults;
        private Cognex.GalnoRia.DataMan.UI.Panes.RAResultsPane raResultsPane;
        /// <summary>
        /// Panel which contains the control UI elements.
        /// </summary>
        private System.Windows.Forms.Panel panelMain;
        /// <summary>
        /// Code indicating if the connection pane should be visible.
        /// </summary>
        private bool mShowConnect;
        private EventHandler b;
        private string filePath;
        private string filePathWoName;

        /// <summary>
        /// Flags guarding one-time pane setup. While false, pane registration has not yet happened.
        /// </summary>
        private bool panesInitialised = false;
        private bool dynamicPanesAdded = false;
        /// <summary>
        /// Stays null until a pane is first selected. Code reading it must handle that case.
        /// </summary>
        private Cognex.GalnoRia.DataMan.UI.Panes.PaneBase currentPane = null;
        private System.Windows.Forms.Control lastPane;
        private System.Windows.Forms.Control actPane;
        private bool mInitialized;
        /// <summary>
        /// References to the most recently started background workers of each kind. Each new
        /// operation of the same kind replaces the stored reference.
        /// </summary>
        private Cognex.GalnoRia.DataMan.UIBase.ManagerBase.ApplyWorker lastApplyWorker;
        /// <summary>
        /// Stays null until the first read result arrives.
        /// </summary>
        private Cognex.GalnoRia.DataMan.DataObjects.DataManReadResult lastCodeReadResult;
        private Cognex.GalnoRia.DataMan.DataObjects.DataManReadResult lastGoodBadCodeReadResult;
        private string waitingInfoTxt = "";
        private string lastInfoTxt = "";
        private bool needToAddBeta = false;
        private bool helpCurrentlyOpen = false;
        private bool tasksCurrentlyOpen = false;
        private bool currentTriggerState;
        private Cognex.GalnoRia.DataMan.UIBase.ManagerBase.FirmwareUpdateWorker lastFirmwareUpdateWorker;
        /// <summary>
        /// Holds the most recently recorded reboot reason.
        /// </summary>
        private LastRebootReason lastRebootReason;
        /// <summary>
        /// Completion flags start false and record whether the firmware update or license key
        /// upload finished.
        /// </summary>
        private bool firmwareUpdateCompleted = false;
        private bool featurekeyUploadCompleted = false;
        private Cognex.GalnoRia.DataMan.UIBase.ManagerBase.ParameterValueUpdateWorker lastFreezeImageParamUpdateWorker;
        private Cognex.GalnoRia.DataMan.UIBase.ManagerBase.ParameterValueUpdateWorker lastSingleStepParamUpdateWorker;
        private Cognex.GalnoRia.DataMan.UIBase.ManagerBase.ImageUploadWorker lastImageUploadWorker;
        private bool mOnlyEnglish = false;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter freezeImageParameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter singleStepParameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter liveDisplayEnabledParameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter dodUidDMParameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter isoDMParameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter paternMatchDMParameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter matchStringValidationDMParameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter dodUidQRParameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter isoQRParameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter paternMatchQRParameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter matchStringValidationQRParameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter dodUid1DParameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter iso1DParameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter paternMatch1DParameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter matchStringValidation1DParameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter codeQualityModeParameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.DisplayParameter enabledLicensesParameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.EnumerationParameter learnedSymbologyParameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.TextParameter learnedInfoParameter;
        private bool progressDialogImagesUploadCanceled;
        private Cognex.GalnoRia.DataMan.UIBase.ManagerBase.GetAndSaveSnapshotWorker lastGetAndSaveSnapshotWorker;
        private bool mErrorArrivedDuringVsBmpDownload = false;
        private Cognex.GalnoRia.DataMan.UIBase.ManagerBase.LicenseBitUploadWorker lbuw;
        /// <summary>
        /// Initial form position, captured at the end of the constructor together with the size.
        /// </summary>
        private int formLocationX;
        private int formLocationY;
        /// <summary>
        /// Suspend state flag. The two workers below it keep the save and open config operations
        /// tied to suspend and resume.
        /// </summary>
        private bool mSuspend = false;
        private Cognex.GalnoRia.DataMan.UIBase.ManagerBase.SaveConfigWorker saveCfgWrkForSuspendResume;
        private Cognex.GalnoRia.DataMan.UIBase.ManagerBase.OpenConfigWorker openCfgWrkForSuspendResume;
        private bool mConnectedOnSuspend;
        /// <summary>
        /// Mode flags start off, so the process monitor and live mode are inactive at startup.
        /// </summary>
        private bool mProcessMonitorOn = false;
        private Cognex.GalnoRia.DataMan.UIBase.ManagerBase.ImageUploadWorker lastImagesUploadWorker;
        private bool codeArrivedForContinuingLoadImages;
        private bool loadImagesRunning;
        private Cognex.GalnoRia.DataMan.UIBase.ManagerBase.NoAliveTimeoutWorker lastNoAliveTimeoutWorker;
        private bool mLiveModeOn = false;
        private GetDebugLogDialog getDebugLogDialog;

        /// <summary>
        /// GetAsyncKeyState is a User32 import that reports a key's state at the moment of the
        /// call, independent of the message queue. The high bit of the returned short is set while
        /// the key is down, so a negative result means pressed.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        public static extern short GetAsyncKeyState(Int32 vKey);
        /// <summary>
        /// Folder containing the last opened or saved firmware file.
        /// Serves as base for file open and save dialogs
        /// </summary>
        private string mCurFirmwareFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
        /// <summary>
        /// Folder containing the last opened of saved image file.
        /// Serves as base for load image dialogs
        /// </summary>
        private string mCurImageFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
        /// <summary>
        /// Folder containing the last opened of saved configuration file.
        /// Serves as base for file open and save dialogs
        /// </summary>
        private string mCurConfigFoler = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

        /// <summary>
        /// Language codes are short strings, and "en" is the starting value for both the current
        /// and the previous language. Keeping the previous code lets a change be detected by
        /// comparing the two.
        /// </summary>
        Hashtable AvailableLanguages = new Hashtable();
        string curLanguage = "en";
        string lastLanguage = "en";

        /// <summary>
        /// Hash table holding all panes registered in the user interface.
        /// </summary>
        Hashtable panes = new Hashtable();
        /// <summary>
        /// Hashtable keyed separately from panes. Lookups return null for a missing key rather than
        /// throwing.
        /// </summary>
        Hashtable viewModes = new Hashtable();

        /// <summary>
        /// ArrayList holding panes registered in the user interface sorted by Order.
        /// </summary>
        ArrayList panesOrdered = new ArrayList();

        /// <summary>
        /// Last device identifier, empty until a device has been seen.
        /// </summary>
        string lastDeviceId = "";

        /// <summary>
        /// Created by its field initializer, so the pane exists before the constructor body and
        /// InitializeComponent run.
        /// </summary>
        private Cognex.GalnoRia.DataMan.UI.Panes.AdvancedPane advancedPane = new Cognex.GalnoRia.DataMan.UI.Panes.AdvancedPane();

        /// <summary>
        /// Holds parameters in insertion order.
        /// </summary>
        ArrayList mContentParameters = new ArrayList();

        String mCodeStringOrig = "";

        /// <summary>
        /// Starts true.
        /// </summary>
        Boolean viewMenuMode = true;

        int currentViewMode = 1;

        /// <summary>
        /// Dialogs created here are built once per form and reused for every operation, not created
        /// anew each time.
        /// </summary>
        private Cognex.GalnoRia.DataMan.UIBase.Controls.ProgressDialog progressDialog = new Cognex.GalnoRia.DataMan.UIBase.Controls.ProgressDialog();
        /// <summary>
        /// Open update firmware dialog only once, if a folder with correct files is set in advanced settings.
        /// </summary>
        private Boolean openupdatefirmwaredialogonlyoncestartingwithcorrectfirmwarefolder = true;

        private Cognex.GalnoRia.DataMan.UIBase.Controls.ProgressDialogImgUpload progressDialogImgUpload = new Cognex.GalnoRia.DataMan.UIBase.Controls.ProgressDialogImgUpload();

        /// <summary>
        /// Looked up once when the form is constructed, so it holds the text for the resource
        /// culture active at that moment.
        /// </summary>
        String aboutText = UIResources.GetString("About");

        /// <summary>
        /// Version string of the device.
        /// </summary>
        private string versionString = "Development";
        /// <summary>
        /// Copyright string of the SetupTool.
        /// </summary>
        private string aboutCopyrightText = UIResources.GetString("AboutCopyrightFirst") + " " + UIResources.GetString("AboutCopyrightSecond");
        /// <summary>
        /// Link of the SetupTool.
        /// </summary>
        private string aboutLinkText = UIResources.GetString("AboutLink");

        /// <summary>
        /// The application data folder name comes from resources, not from a fixed string.
        /// </summary>
        private string mApplicationDataFolder = UIResources.GetString("ApplicationDataFolder");

        /// <summary>
        /// Path strings into the device parameter tree. Each path is paired with the field of the
        /// same stem below, for example freezeImageId with freezeImageParameter. The paths must
        /// match the device's parameter names exactly, since they are compared as strings.
        /// </summary>
        private string freezeImageId = @"/Communication/Interfaces/Input/Freeze image";
        private string singleStepId = @"/Communication/Interfaces/Input/Single step";
        private string liveDisplayEnabledPathId = @"/Communication/Interfaces/Input/Live image display";

        /// <summary>
        /// The Data Matrix, QR and 1D validation paths share the same four leaf names under
        /// different symbology roots. A new symbology would need its own set of four paths and four
        /// parameters.
        /// </summary>
        private string dodUidDMPathId = @"/Data Matrix/Data Validation/DoD UID";
        private string isoDMPathId = @"/Data Matrix/Data Validation/ISO validation";
        private string patternMatchDMPathId = @"/Data Matrix/Data Validation/Pattern match";
        private string matchStringValidationDMPathId = @"/Data Matrix/Data Validation/Match String Validation/Enabled";

        private string dodUidQRPathId = @"/QR/Data Validation/DoD UID";
        private string isoQRPathId = @"/QR/Data Validation/ISO validation";
        private string patternMatchQRPathId = @"/QR/Data Validation/Pattern match";
        private string matchStringValidationQRPathId = @"/QR/Data Validation/Match String Validation/Enabled";

        private string dodUid1DPathId = @"/1D Barcode/Data Validation/DoD UID";
        private string iso1DPathId = @"/1D Barcode/Data Validation/ISO validation";
        private string patternMatch1DPathId = @"/1D Barcode/Data Validation/Pattern match";
        private string matchStringValidation1DPathId = @"/1D Barcode/Data Validation/Match String Validation/Enabled";

        /// <summary>
        /// Path of the code quality switch, paired with codeQualityModeParameter.
        /// </summary>
        private string codeQualityModePathId = @"/Code Quality Settings/Enabled";

        /// <summary>
        /// Path of the enabled licenses entry, paired with enabledLicensesParameter, which is a
        /// display parameter rather than a boolean.
        /// </summary>
        private string enabledLicensesPathId = @"/Info/Software/Enabled licenses";

        /// <summary>
        /// Paths paired with learnedSymbologyParameter (an enumeration) and learnedInfoParameter
        /// (text).
        /// </summary>
        private string learnedSymbologyPathId = @"/Decoder/Learned symbology";
        private string learnedInfoPathId = @"/Decoder/Learned info";

        private YourIdochostUIHandler myDropTarget = new YourIdochostUIHandler();

        private Cognex.GalnoRia.DataMan.UI.Panes.SystemInfo systemInfo = new Cognex.GalnoRia.DataMan.UI.Panes.SystemInfo();


        /// <summary>
        /// Relative path, so it is resolved against the process's current directory and not against
        /// the executable's folder.
        /// </summary>
        private string mKnowledgeBaseFile = @"Documentation/dm7xkbase_eng.chm";
        Cognex.GalnoRia.DataMan.UIBase.Controls.ProgressDialogImgUpload getAndSaveSnapshotDialog = new Cognex.GalnoRia.DataMan.UIBase.Controls.ProgressDialogImgUpload();
        PrintConfigurationCodeDialog printConfigurationCodeDialog = new PrintConfigurationCodeDialog();
        /// <summary>
        /// Default size used until the constructor replaces it with the actual form size. For
        /// example, a 1024 x 738 form keeps these exact values.
        /// </summary>
        int formSizeX = 1024;
        int formSizeY = 738;
        GetSnapshotDialog getSnapshotDialog = new GetSnapshotDialog();
        Cognex.GalnoRia.DataMan.UIBase.Controls.ProgressDialogImgUpload progressDialogImagesUpload = new Cognex.GalnoRia.DataMan.UIBase.Controls.ProgressDialogImgUpload();

        /// <summary>
        /// Constructor to a setup tool object.
        /// </summary>
        /// <param name="manager">Manager for connection managment.</param>
        /// <param name="devModeKey">Dev mode key.</param>
        /// <param name="allPanes">Indicates if all panes should be enabled.</param>
        /// <param name="showConnect">Indicates if the connection UI should be visible.</param>
        /// <param name="connectionSpeed">Baud rate of serial connection port.</param>
        /// <param name="packetSize">Packet size of serial connection port.</param>
        public FormMain(Cognex.GalnoRia.DataMan.UIBase.ManagerBase manager, string devModeKey, bool allPanes, 
            bool showConnect, int connectionSpeed, int packetSize) {
          
            // The manager is checked before anything is stored or built, so the form is never
            // created without one. Field initializers such as the progress dialogs and the about
            // strings have already run by this point, even when this throws.
            if (manager == null) {
                throw new ArgumentNullException("manager");
            }
            this.mManager = manager;
            this.mDevModeKey = devModeKey;
            this.mAllPanes = allPanes;
            this.mShowConnect = showConnect;
            // InitializeComponent creates every designer field, including axWebBrowserHelp,
            // toolBarCodeQuality and the menu items changed below. Any line that touches those
            // controls has to stay after this call.
            InitializeComponent();
            // The help browser's ActiveX object only exists after InitializeComponent has created
            // axWebBrowserHelp, so this must come after that call. GetOcx returns the underlying
            // browser object, which the next lines use as an OLE object.
            object wb = axWebBrowserHelp.GetOcx();
            IOleObject ioo = wb as IOleObject;
            // Registering this form as the browser's OLE client site lets the browser call back
            // into the IOleClientSite, IDocHostUIHandler, IOleDocumentSite and IDocHostShowUI
            // members this form implements. Without it the help browser would use its own default
            // UI handling.
            ioo.SetClientSite(this);

            // These items start hidden whatever the designer set. Anything that shows them has to
            // run after the constructor.
            this.menuButtonItemViewSecret.Visible = false;
            this.buttonItemViewSecret.Visible = false;
            this.buttonItemZoomNone.Visible = false;
            this.menuBarItemCognex.Visible = false;

            // All connection UI in a separate pane
            this.connectionPane = new Cognex.GalnoRia.DataMan.UI.Panes.ConnectionPane(connectionSpeed, packetSize);
            // Adding to the still-null delegate field leaves b holding only the connection pane's
            // connect/disconnect handler. Invoking b therefore acts like clicking that pane's
            // button. The pane must be created first, since the handler is bound to that instance.
            b += new System.EventHandler(this.connectionPane.buttonConnectDisconnect_Click);
            // A reconnect asked for after a firmware or licence upload clicks that button.
            this.ConnectionWanted += b;

            // Code to hide code quality toolbar in a way that
            // items don't show a right-click menu.
            this.toolBarCodeQuality.VisibleChanged += new EventHandler(toolBarCodeQuality_VisibleChanged);

            // Layout is forced before the size and location are read, so the captured values
            // reflect the laid-out form rather than pending layout.
            this.PerformLayout();

            // These overwrite the 1024 x 738 field defaults with the form's real size and position
            // once construction and layout are done.
            formSizeX = this.Width;
            formSizeY = this.Height;
            formLocationX = this.Location.X;
            formLocationY = this.Location.Y;
        }
    }
}
