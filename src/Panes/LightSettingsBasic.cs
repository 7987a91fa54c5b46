/*
 * Shows and edits a setup's camera, trigger and lighting parameters in one WinForms pane, with
 * each control bound to a parameter object looked up by a path string. Init must run after
 * construction: it fetches each parameter, hides controls whose parameter is absent, copies
 * current values into the controls and subscribes to each parameter's ValueChanged, so changes
 * from the device side reach the UI. User edits flow the other way: text boxes parse on Enter or
 * focus loss, track bars write on mouse or key release, and combos, radio buttons and check boxes
 * write mapped values. Parameters gathered in mContentParameters have the dependencies of their
 * Show and State expressions hooked to paramToSubscribe_ValueChanged, which recomputes visibility
 * and enabled state. UnInit removes these handlers, and SetImage picks one of four stacked
 * pictures from the aimer and illumination state.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UIBase.Controls;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.Utils;

#endregion Using Directives

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
    public class LightSettingsBasic : System.Windows.Forms.UserControl
	{
        #region Definitions

        /// <summary>
        /// Parameter objects bound to the controls below. Each is null until Init assigns it, and
        /// stays null when the setup has no entry at the matching path. Init, UnInit and
        /// paramToSubscribe_ValueChanged test each one for null before using it.
        /// </summary>
        private BooleanParameter codeQualityEnabledParameter;
        private BooleanParameter autoRegulationParameter;
        private IntegerParameter targetBrightnessParameter;
        private EnumerationParameter exposureParameter;
        private IntegerParameter gainParameter;
        private IntegerParameter burstLengthParameter;
        private IntegerParameter intervalParameter;
        private EnumerationParameter triggerTypeParameter;
        private EnumerationParameter illuminationParameter;
        private EnumerationParameter targetLedParameter;
        private BooleanParameter disableButtonParameter;
        private BooleanParameter reserveForExtIlluParameter;
        private IntegerParameter timeoutParameter;
        private EnumerationParameter maxExposureParameter;
        private BooleanParameter liveDisplayEnabledParameter;
        /// <summary>
        /// Keys into a setup's ContentDataObjects. Init looks up most of them in the setup passed
        /// to it. reserveForExtIlluPathId, timeoutPathId and codeQualityEnabledPathId are looked up
        /// in the manager's main setup instead.
        /// </summary>
        private string codeQualityEnabledPathId = "/Code Quality Settings/Enabled";
        private string autoRegulationPathId = "/Camera/Auto regulation";
        private string targetBrightnessPathId = "/Camera/Target brightness";
        private string exposurePathId = "/Camera/Exposure [s]";
        private string gainPathId = "/Camera/Gain";
        private string burstLengthPathId = "/Communication/Interfaces/Input/Visible burst length";
        private string intervalPathId = "/Camera/Trigger frequency [ms]";
        private string triggerTypePathId = "/Communication/Interfaces/Input/Operation mode";
        private string illuminationPathId = "/Camera/Illumination";
        private string targetLedPathId = "/Camera/Target LED";
        private string disableButtonPathId = "/Communication/Interfaces/Input/Disable button";
        private string reserveForExtIlluPathId = "/Communication/Interfaces/Output/Reserve OUT 1 for external illumination";
        private string timeoutPathId = "/Decoder/External Timeout [ms]";
        private string maxExposurePathId = "/Camera/Upper exposure limit";
        private string liveDisplayEnabledPathId = "/Communication/Interfaces/Input/Live image display";

        /// <summary>
        /// Designer container that owns imageList1. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelBack;
        private System.Windows.Forms.Label labelDisableButton;
        private System.Windows.Forms.PictureBox pictureBoxDisableButton;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TextBox textBoxInterval;
        private System.Windows.Forms.Label labelIntervalMax;
        private System.Windows.Forms.Label labelIntervalMin;
        private System.Windows.Forms.Label labelInterval;
        private System.Windows.Forms.TrackBar trackBarInterval;
        private System.Windows.Forms.TextBox textBoxBurstLength;
        private System.Windows.Forms.Label labelBurstLengthMax;
        private System.Windows.Forms.Label labelBurstLengthMin;
        private System.Windows.Forms.TrackBar trackBarBurstLength;
        private System.Windows.Forms.Label labelBurstLength;
        private System.Windows.Forms.Panel panelResetsetup;
        private System.Windows.Forms.Button buttonResetSetup;
        private ContextMenu contextMenuNone;
        private System.Windows.Forms.Panel panelLightSettings;
        private System.Windows.Forms.Panel panelCameraSettings;
        private System.Windows.Forms.GroupBox groupBoxBack;
        private System.Windows.Forms.GroupBox groupBoxCameraSettings;
        private System.Windows.Forms.TextBox textBoxTimeout;
        private System.Windows.Forms.Label labelTimeout;
        private System.Windows.Forms.ComboBox comboBoxMaxExposure;
        private System.Windows.Forms.Label labelMaxExposure;
        private System.Windows.Forms.ComboBox comboBoxTriggerType;
        private System.Windows.Forms.Label labelTriggerType;
        private System.Windows.Forms.Panel panelExposure;
        private System.Windows.Forms.GroupBox groupBoxManual;
        private System.Windows.Forms.ComboBox comboBoxExposure;
        private System.Windows.Forms.Label labelGainHighest;
        private System.Windows.Forms.Label labelGainLowest;
        private System.Windows.Forms.TrackBar trackBarGain;
        private System.Windows.Forms.Label labelExposure;
        private System.Windows.Forms.Label labelGain;
        private System.Windows.Forms.GroupBox groupBoxAuto;
        private System.Windows.Forms.Label labelTargetBrightnessMax;
        private System.Windows.Forms.Label labelTargetBrightnessMin;
        private System.Windows.Forms.TrackBar trackBarBrightness;
        private System.Windows.Forms.Label labelTargetBrightness;
        private System.Windows.Forms.RadioButton radioButtonManual;
        private System.Windows.Forms.RadioButton radioButtonAuto;
        private System.Windows.Forms.GroupBox groupBoxLightSettings;
        private System.Windows.Forms.CheckBox checkBoxAimerEnabled;
        private System.Windows.Forms.TextBox textBoxTargetBrightness;
        private System.Windows.Forms.TextBox textBoxGain;
        private System.Windows.Forms.PictureBox pictureBox0;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.GroupBox groupBoxIllumination;
        private System.Windows.Forms.Label labelCaution;
        private System.Windows.Forms.PictureBox pictureBoxCaution;
        private System.Windows.Forms.RadioButton radioButtonInternal;
        private System.Windows.Forms.RadioButton radioButtonOff;
        private System.Windows.Forms.RadioButton radioButtonExternal;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBoxLiveDisplay;
        private Cognex.GalnoRia.DataMan.UIBase.Controls.Viewer viewer;
        private System.Windows.Forms.Panel panelViewer;
        /// <summary>
        /// Holds the four aimer/illumination pictures, which the designer places on top of each
        /// other at the same spot. The list position must equal the index SetImage computes, so the
        /// constructor adds them in the order 0 to 3.
        /// </summary>
        ArrayList mPictureBoxList;
        /// <summary>
        /// Records whether the gain row and the exposure row are currently shown. Init sets these
        /// flags, and paramToSubscribe_ValueChanged may reset them. That handler shows
        /// groupBoxManual when either flag is true, so a parameter that is missing at Init keeps
        /// its flag false.
        /// </summary>
        private bool gainVisible;
        private bool exposureVisible;
        /// <summary>
        /// Manager captured by Init. Used to evaluate Show/State expressions, to find expression
        /// dependencies, to read the main setup and to start the default-value worker.
        /// </summary>
        private Cognex.GalnoRia.DataMan.UIBase.ManagerBase mManager;
        /// <summary>
        /// Id of the setup given to Init, kept as -1 until then. buttonResetSetup_Click passes it
        /// as a string to GetDefaultWorker.
        /// </summary>
        private int mId = -1;

        /// <summary>
        /// Parameters whose Show/State dependencies are subscribed in SubscribeDependentParams and
        /// unsubscribed in UnSubscribeDependentParams. Init adds each lookup result even when it is
        /// null, so the list can hold null entries. Both loops skip those entries.
        /// </summary>
        private ArrayList mContentParameters = new ArrayList();

        #endregion Definitions

        #region "Constructors/Destructor"

        /// <summary>
        /// Builds the designer controls, then adds the pieces that are created in code. No
        /// parameter is bound here; controls keep their placeholder texts until SetLanguage runs
        /// and their values until Init runs.
        /// </summary>
        public LightSettingsBasic()
        {         
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Add order matters: pictureBox0 through pictureBox3 must sit at list indexes 0 to 3,
            // because SetImage brings the picture at its computed index to the front.
            mPictureBoxList = new ArrayList();
            mPictureBoxList.Add(pictureBox0);
            mPictureBoxList.Add(pictureBox1);
            mPictureBoxList.Add(pictureBox2);
            mPictureBoxList.Add(pictureBox3);

            #region Create image displays

            // The viewer is created in code and sized 168x120 to fill panelViewer exactly. Callers
            // reach it through LSViewer.
            viewer = new Viewer();
            panelViewer.Controls.Add(viewer);
            viewer.BackColor = Color.Black;
            viewer.Image = null;
            viewer.ImageSizeMode = Cognex.GalnoRia.DataMan.UIBase.Controls.SizeMode.Fit;
            viewer.Location = new Point(0, 0);
            viewer.Name = "viewer";
            viewer.Size = new Size(168, 120);
            viewer.TabIndex = 0;

            #endregion Create image displays

            // The min/max labels overlap the interval track bar: the bar sits at y 172 with height
            // 45, so it covers y 172 to 217, and the labels sit at y 204. Bringing the labels to
            // the front keeps them drawn above the bar.
            labelIntervalMin.BringToFront();
            labelIntervalMax.BringToFront();
        }

        /// <summary>
        /// Replaces the designer placeholder texts with strings from UIResources. The three
        /// enumeration combos are refilled only when their parameter is already bound, that is
        /// after Init, so their item texts follow the current language. Before Init the combos are
        /// left as they are.
        /// </summary>
        public void SetLanguage()
        {
            groupBox1.Text = UIResources.GetString("gbImageDisplay");
            groupBoxAuto.Text = UIResources.GetString("rbAuto");
            labelTargetBrightness.Text = UIResources.GetString("lblBrightness");

            groupBoxManual.Text = UIResources.GetString("rbManual");
            labelGain.Text = UIResources.GetString("lblGain");
            labelExposure.Text = UIResources.GetString("lblExposure");
            labelGainLowest.Text = UIResources.GetString("Low");
            labelGainHighest.Text = UIResources.GetString("High");

            groupBoxCameraSettings.Text = UIResources.GetString("gbCameraSettings");
           
            labelTriggerType.Text = UIResources.GetString("lblTriggerType");
            labelBurstLength.Text = UIResources.GetString("lblBurstLength");
            labelInterval.Text = UIResources.GetString("lblInterval");

            groupBoxLightSettings.Text = UIResources.GetString("gbLightSettings");
            checkBoxAimerEnabled.Text = UIResources.GetString("cbAimerEnabled");         
            groupBoxIllumination.Text = UIResources.GetString("gbIllumination");
            
            buttonResetSetup.Text = UIResources.GetString("btnResetToDefaults");

           labelDisableButton.Text = UIResources.GetString("lblDisableButton");

            radioButtonOff.Text = UIResources.GetString("rbOff");
            radioButtonInternal.Text = UIResources.GetString("rbInternal");
            radioButtonExternal.Text = UIResources.GetString("rbExternal");
            labelCaution.Text = UIResources.GetString("lblIlluminationWarning");
            labelMaxExposure.Text = UIResources.GetString("lblMaxExposure");
            checkBoxLiveDisplay.Text = UIResources.GetString("cbLiveDisplayEnabled");

            if (exposureParameter != null)
            {
                PaneUtils.InitEnumerationCombo(comboBoxExposure, exposureParameter);
            }

            if (maxExposureParameter != null)
            {
                PaneUtils.InitEnumerationCombo(comboBoxMaxExposure, maxExposureParameter);
            }

            if (triggerTypeParameter != null)
            {
                PaneUtils.InitEnumerationCombo(comboBoxTriggerType, triggerTypeParameter);
            }

            labelTimeout.Text = UIResources.GetString("tbTimeout");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here. The subscriptions to parameter events
            // are removed by UnInit, not by Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion "Constructors/Destructor"

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LightSettingsBasic));
            this.panelBack = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxLiveDisplay = new System.Windows.Forms.CheckBox();
            this.panelViewer = new System.Windows.Forms.Panel();
            this.panelResetsetup = new System.Windows.Forms.Panel();
            this.buttonResetSetup = new System.Windows.Forms.Button();
            this.panelLightSettings = new System.Windows.Forms.Panel();
            this.groupBoxLightSettings = new System.Windows.Forms.GroupBox();
            this.groupBoxIllumination = new System.Windows.Forms.GroupBox();
            this.labelCaution = new System.Windows.Forms.Label();
            this.pictureBoxCaution = new System.Windows.Forms.PictureBox();
            this.radioButtonInternal = new System.Windows.Forms.RadioButton();
            this.radioButtonOff = new System.Windows.Forms.RadioButton();
            this.radioButtonExternal = new System.Windows.Forms.RadioButton();
            this.checkBoxAimerEnabled = new System.Windows.Forms.CheckBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox0 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panelCameraSettings = new System.Windows.Forms.Panel();
            this.groupBoxCameraSettings = new System.Windows.Forms.GroupBox();
            this.labelIntervalMax = new System.Windows.Forms.Label();
            this.labelIntervalMin = new System.Windows.Forms.Label();
            this.textBoxTimeout = new System.Windows.Forms.TextBox();
            this.labelTimeout = new System.Windows.Forms.Label();
            this.textBoxInterval = new System.Windows.Forms.TextBox();
            this.labelInterval = new System.Windows.Forms.Label();
            this.trackBarInterval = new System.Windows.Forms.TrackBar();
            this.textBoxBurstLength = new System.Windows.Forms.TextBox();
            this.labelBurstLengthMax = new System.Windows.Forms.Label();
            this.labelBurstLengthMin = new System.Windows.Forms.Label();
            this.trackBarBurstLength = new System.Windows.Forms.TrackBar();
            this.labelBurstLength = new System.Windows.Forms.Label();
            this.labelDisableButton = new System.Windows.Forms.Label();
            this.pictureBoxDisableButton = new System.Windows.Forms.PictureBox();
            this.comboBoxTriggerType = new System.Windows.Forms.ComboBox();
            this.labelTriggerType = new System.Windows.Forms.Label();
            this.panelExposure = new System.Windows.Forms.Panel();
            this.comboBoxMaxExposure = new System.Windows.Forms.ComboBox();
            this.labelMaxExposure = new System.Windows.Forms.Label();
            this.groupBoxManual = new System.Windows.Forms.GroupBox();
            this.comboBoxExposure = new System.Windows.Forms.ComboBox();
            this.labelGainHighest = new System.Windows.Forms.Label();
            this.labelGainLowest = new System.Windows.Forms.Label();
            this.trackBarGain = new System.Windows.Forms.TrackBar();
            this.labelExposure = new System.Windows.Forms.Label();
            this.labelGain = new System.Windows.Forms.Label();
            this.textBoxGain = new System.Windows.Forms.TextBox();
            this.groupBoxAuto = new System.Windows.Forms.GroupBox();
            this.labelTargetBrightnessMax = new System.Windows.Forms.Label();
            this.labelTargetBrightnessMin = new System.Windows.Forms.Label();
            this.trackBarBrightness = new System.Windows.Forms.TrackBar();
            this.labelTargetBrightness = new System.Windows.Forms.Label();
            this.textBoxTargetBrightness = new System.Windows.Forms.TextBox();
            this.radioButtonManual = new System.Windows.Forms.RadioButton();
            this.radioButtonAuto = new System.Windows.Forms.RadioButton();
            this.contextMenuNone = new System.Windows.Forms.ContextMenu();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupBoxBack = new System.Windows.Forms.GroupBox();
            this.panelBack.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panelResetsetup.SuspendLayout();
            this.panelLightSettings.SuspendLayout();
            this.groupBoxLightSettings.SuspendLayout();
            this.groupBoxIllumination.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCaution)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panelCameraSettings.SuspendLayout();
            this.groupBoxCameraSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarBurstLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDisableButton)).BeginInit();
            this.panelExposure.SuspendLayout();
            this.groupBoxManual.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarGain)).BeginInit();
            this.groupBoxAuto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarBrightness)).BeginInit();
            this.SuspendLayout();
            // 
            // panelBack
            // 
            this.panelBack.Controls.Add(this.groupBox1);
            this.panelBack.Controls.Add(this.panelResetsetup);
            this.panelBack.Controls.Add(this.panelLightSettings);
            this.panelBack.Controls.Add(this.panelCameraSettings);
            this.panelBack.Location = new System.Drawing.Point(0, 0);
            this.panelBack.Name = "panelBack";
            this.panelBack.Size = new System.Drawing.Size(432, 568);
            this.panelBack.TabIndex = 6;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBoxLiveDisplay);
            this.groupBox1.Controls.Add(this.panelViewer);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox1.Location = new System.Drawing.Point(250, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(182, 162);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Image Display";
            // 
            // checkBoxLiveDisplay
            // 
            this.checkBoxLiveDisplay.AutoSize = true;
            this.checkBoxLiveDisplay.Location = new System.Drawing.Point(16, 141);
            this.checkBoxLiveDisplay.Name = "checkBoxLiveDisplay";
            this.checkBoxLiveDisplay.Size = new System.Drawing.Size(99, 17);
            this.checkBoxLiveDisplay.TabIndex = 50;
            this.checkBoxLiveDisplay.Text = "Live Display En";
            this.checkBoxLiveDisplay.UseVisualStyleBackColor = true;
            this.checkBoxLiveDisplay.CheckedChanged += new System.EventHandler(this.checkBoxLiveDisplay_CheckedChanged);
            // 
            // panelViewer
            // 
            this.panelViewer.Location = new System.Drawing.Point(8, 18);
            this.panelViewer.Name = "panelViewer";
            this.panelViewer.Size = new System.Drawing.Size(168, 120);
            this.panelViewer.TabIndex = 1;
            // 
            // panelResetsetup
            // 
            this.panelResetsetup.Controls.Add(this.buttonResetSetup);
            this.panelResetsetup.Location = new System.Drawing.Point(256, 520);
            this.panelResetsetup.Name = "panelResetsetup";
            this.panelResetsetup.Size = new System.Drawing.Size(168, 32);
            this.panelResetsetup.TabIndex = 7;
            // 
            // buttonResetSetup
            // 
            this.buttonResetSetup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonResetSetup.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonResetSetup.Location = new System.Drawing.Point(0, 0);
            this.buttonResetSetup.Name = "buttonResetSetup";
            this.buttonResetSetup.Size = new System.Drawing.Size(168, 32);
            this.buttonResetSetup.TabIndex = 14;
            this.buttonResetSetup.Text = "button1";
            this.buttonResetSetup.Click += new System.EventHandler(this.buttonResetSetup_Click);
            // 
            // panelLightSettings
            // 
            this.panelLightSettings.Controls.Add(this.groupBoxLightSettings);
            this.panelLightSettings.Location = new System.Drawing.Point(250, 170);
            this.panelLightSettings.Name = "panelLightSettings";
            this.panelLightSettings.Size = new System.Drawing.Size(182, 342);
            this.panelLightSettings.TabIndex = 6;
            // 
            // groupBoxLightSettings
            // 
            this.groupBoxLightSettings.Controls.Add(this.groupBoxIllumination);
            this.groupBoxLightSettings.Controls.Add(this.checkBoxAimerEnabled);
            this.groupBoxLightSettings.Controls.Add(this.pictureBox1);
            this.groupBoxLightSettings.Controls.Add(this.pictureBox0);
            this.groupBoxLightSettings.Controls.Add(this.pictureBox3);
            this.groupBoxLightSettings.Controls.Add(this.pictureBox2);
            this.groupBoxLightSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxLightSettings.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxLightSettings.Location = new System.Drawing.Point(0, 0);
            this.groupBoxLightSettings.Name = "groupBoxLightSettings";
            this.groupBoxLightSettings.Size = new System.Drawing.Size(182, 342);
            this.groupBoxLightSettings.TabIndex = 0;
            this.groupBoxLightSettings.TabStop = false;
            this.groupBoxLightSettings.Text = "groupBox1";
            // 
            // groupBoxIllumination
            // 
            this.groupBoxIllumination.Controls.Add(this.labelCaution);
            this.groupBoxIllumination.Controls.Add(this.pictureBoxCaution);
            this.groupBoxIllumination.Controls.Add(this.radioButtonInternal);
            this.groupBoxIllumination.Controls.Add(this.radioButtonOff);
            this.groupBoxIllumination.Controls.Add(this.radioButtonExternal);
            this.groupBoxIllumination.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxIllumination.Location = new System.Drawing.Point(8, 104);
            this.groupBoxIllumination.Name = "groupBoxIllumination";
            this.groupBoxIllumination.Size = new System.Drawing.Size(168, 160);
            this.groupBoxIllumination.TabIndex = 17;
            this.groupBoxIllumination.TabStop = false;
            this.groupBoxIllumination.Text = "groupBox1";
            // 
            // labelCaution
            // 
            this.labelCaution.Location = new System.Drawing.Point(32, 88);
            this.labelCaution.Name = "labelCaution";
            this.labelCaution.Size = new System.Drawing.Size(128, 64);
            this.labelCaution.TabIndex = 4;
            this.labelCaution.Text = "label1";
            // 
            // pictureBoxCaution
            // 
            this.pictureBoxCaution.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxCaution.Image")));
            this.pictureBoxCaution.Location = new System.Drawing.Point(8, 96);
            this.pictureBoxCaution.Name = "pictureBoxCaution";
            this.pictureBoxCaution.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxCaution.TabIndex = 3;
            this.pictureBoxCaution.TabStop = false;
            // 
            // radioButtonInternal
            // 
            this.radioButtonInternal.Location = new System.Drawing.Point(16, 40);
            this.radioButtonInternal.Name = "radioButtonInternal";
            this.radioButtonInternal.Size = new System.Drawing.Size(104, 24);
            this.radioButtonInternal.TabIndex = 1;
            this.radioButtonInternal.Text = "radioButton2";
            this.radioButtonInternal.CheckedChanged += new System.EventHandler(this.radioButtonOff_CheckedChanged);
            // 
            // radioButtonOff
            // 
            this.radioButtonOff.Location = new System.Drawing.Point(16, 16);
            this.radioButtonOff.Name = "radioButtonOff";
            this.radioButtonOff.Size = new System.Drawing.Size(104, 24);
            this.radioButtonOff.TabIndex = 0;
            this.radioButtonOff.Text = "radioButton1";
            this.radioButtonOff.CheckedChanged += new System.EventHandler(this.radioButtonOff_CheckedChanged);
            // 
            // radioButtonExternal
            // 
            this.radioButtonExternal.Location = new System.Drawing.Point(16, 64);
            this.radioButtonExternal.Name = "radioButtonExternal";
            this.radioButtonExternal.Size = new System.Drawing.Size(104, 24);
            this.radioButtonExternal.TabIndex = 2;
            this.radioButtonExternal.Text = "radioButton3";
            this.radioButtonExternal.CheckedChanged += new System.EventHandler(this.radioButtonOff_CheckedChanged);
            // 
            // checkBoxAimerEnabled
            // 
            this.checkBoxAimerEnabled.Location = new System.Drawing.Point(16, 80);
            this.checkBoxAimerEnabled.Name = "checkBoxAimerEnabled";
            this.checkBoxAimerEnabled.Size = new System.Drawing.Size(152, 24);
            this.checkBoxAimerEnabled.TabIndex = 5;
            this.checkBoxAimerEnabled.Text = "checkBox1";
            this.checkBoxAimerEnabled.CheckedChanged += new System.EventHandler(this.checkBoxAimerEnabled_CheckedChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(48, 24);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(98, 50);
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox0
            // 
            this.pictureBox0.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox0.Image")));
            this.pictureBox0.Location = new System.Drawing.Point(48, 24);
            this.pictureBox0.Name = "pictureBox0";
            this.pictureBox0.Size = new System.Drawing.Size(98, 50);
            this.pictureBox0.TabIndex = 8;
            this.pictureBox0.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(48, 24);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(98, 50);
            this.pictureBox3.TabIndex = 11;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(48, 24);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(98, 50);
            this.pictureBox2.TabIndex = 10;
            this.pictureBox2.TabStop = false;
            // 
            // panelCameraSettings
            // 
            this.panelCameraSettings.Controls.Add(this.groupBoxCameraSettings);
            this.panelCameraSettings.Location = new System.Drawing.Point(0, 8);
            this.panelCameraSettings.Name = "panelCameraSettings";
            this.panelCameraSettings.Size = new System.Drawing.Size(250, 552);
            this.panelCameraSettings.TabIndex = 7;
            // 
            // groupBoxCameraSettings
            // 
            this.groupBoxCameraSettings.Controls.Add(this.labelIntervalMax);
            this.groupBoxCameraSettings.Controls.Add(this.labelIntervalMin);
            this.groupBoxCameraSettings.Controls.Add(this.textBoxTimeout);
            this.groupBoxCameraSettings.Controls.Add(this.labelTimeout);
            this.groupBoxCameraSettings.Controls.Add(this.textBoxInterval);
            this.groupBoxCameraSettings.Controls.Add(this.labelInterval);
            this.groupBoxCameraSettings.Controls.Add(this.trackBarInterval);
            this.groupBoxCameraSettings.Controls.Add(this.textBoxBurstLength);
            this.groupBoxCameraSettings.Controls.Add(this.labelBurstLengthMax);
            this.groupBoxCameraSettings.Controls.Add(this.labelBurstLengthMin);
            this.groupBoxCameraSettings.Controls.Add(this.trackBarBurstLength);
            this.groupBoxCameraSettings.Controls.Add(this.labelBurstLength);
            this.groupBoxCameraSettings.Controls.Add(this.labelDisableButton);
            this.groupBoxCameraSettings.Controls.Add(this.pictureBoxDisableButton);
            this.groupBoxCameraSettings.Controls.Add(this.comboBoxTriggerType);
            this.groupBoxCameraSettings.Controls.Add(this.labelTriggerType);
            this.groupBoxCameraSettings.Controls.Add(this.panelExposure);
            this.groupBoxCameraSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxCameraSettings.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxCameraSettings.Location = new System.Drawing.Point(0, 0);
            this.groupBoxCameraSettings.Name = "groupBoxCameraSettings";
            this.groupBoxCameraSettings.Size = new System.Drawing.Size(250, 552);
            this.groupBoxCameraSettings.TabIndex = 0;
            this.groupBoxCameraSettings.TabStop = false;
            this.groupBoxCameraSettings.Text = "groupBox1";
            // 
            // labelIntervalMax
            // 
            this.labelIntervalMax.Location = new System.Drawing.Point(144, 204);
            this.labelIntervalMax.Name = "labelIntervalMax";
            this.labelIntervalMax.Size = new System.Drawing.Size(35, 13);
            this.labelIntervalMax.TabIndex = 46;
            this.labelIntervalMax.Text = "label1";
            this.labelIntervalMax.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelIntervalMin
            // 
            this.labelIntervalMin.Location = new System.Drawing.Point(96, 204);
            this.labelIntervalMin.Name = "labelIntervalMin";
            this.labelIntervalMin.Size = new System.Drawing.Size(35, 13);
            this.labelIntervalMin.TabIndex = 45;
            this.labelIntervalMin.Text = "label1";
            // 
            // textBoxTimeout
            // 
            this.textBoxTimeout.Location = new System.Drawing.Point(88, 284);
            this.textBoxTimeout.Name = "textBoxTimeout";
            this.textBoxTimeout.Size = new System.Drawing.Size(64, 20);
            this.textBoxTimeout.TabIndex = 49;
            this.textBoxTimeout.Leave += new System.EventHandler(this.textBoxTimeout_Leave);
            this.textBoxTimeout.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxTimeout_KeyDown);
            // 
            // labelTimeout
            // 
            this.labelTimeout.Location = new System.Drawing.Point(16, 284);
            this.labelTimeout.Name = "labelTimeout";
            this.labelTimeout.Size = new System.Drawing.Size(72, 32);
            this.labelTimeout.TabIndex = 48;
            this.labelTimeout.Text = "label2";
            // 
            // textBoxInterval
            // 
            this.textBoxInterval.Location = new System.Drawing.Point(200, 172);
            this.textBoxInterval.Name = "textBoxInterval";
            this.textBoxInterval.Size = new System.Drawing.Size(32, 20);
            this.textBoxInterval.TabIndex = 47;
            this.textBoxInterval.Leave += new System.EventHandler(this.textBoxInterval_Leave);
            this.textBoxInterval.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxInterval_KeyDown);
            // 
            // labelInterval
            // 
            this.labelInterval.Location = new System.Drawing.Point(16, 172);
            this.labelInterval.Name = "labelInterval";
            this.labelInterval.Size = new System.Drawing.Size(71, 48);
            this.labelInterval.TabIndex = 43;
            this.labelInterval.Text = "Trigger delay";
            // 
            // trackBarInterval
            // 
            this.trackBarInterval.LargeChange = 20;
            this.trackBarInterval.Location = new System.Drawing.Point(88, 172);
            this.trackBarInterval.Maximum = 255;
            this.trackBarInterval.Name = "trackBarInterval";
            this.trackBarInterval.Size = new System.Drawing.Size(98, 45);
            this.trackBarInterval.TabIndex = 44;
            this.trackBarInterval.TickFrequency = 50;
            this.trackBarInterval.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarInterval.KeyUp += new System.Windows.Forms.KeyEventHandler(this.trackBarInterval_KeyUp);
            this.trackBarInterval.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBarInterval_MouseUp);
            // 
            // textBoxBurstLength
            // 
            this.textBoxBurstLength.Location = new System.Drawing.Point(200, 116);
            this.textBoxBurstLength.Name = "textBoxBurstLength";
            this.textBoxBurstLength.Size = new System.Drawing.Size(32, 20);
            this.textBoxBurstLength.TabIndex = 42;
            this.textBoxBurstLength.Leave += new System.EventHandler(this.textBoxBurstLength_Leave);
            this.textBoxBurstLength.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxBurstLength_KeyDown);
            // 
            // labelBurstLengthMax
            // 
            this.labelBurstLengthMax.Location = new System.Drawing.Point(144, 148);
            this.labelBurstLengthMax.Name = "labelBurstLengthMax";
            this.labelBurstLengthMax.Size = new System.Drawing.Size(35, 13);
            this.labelBurstLengthMax.TabIndex = 41;
            this.labelBurstLengthMax.Text = "label1";
            this.labelBurstLengthMax.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelBurstLengthMin
            // 
            this.labelBurstLengthMin.Location = new System.Drawing.Point(96, 148);
            this.labelBurstLengthMin.Name = "labelBurstLengthMin";
            this.labelBurstLengthMin.Size = new System.Drawing.Size(35, 13);
            this.labelBurstLengthMin.TabIndex = 40;
            this.labelBurstLengthMin.Text = "label1";
            // 
            // trackBarBurstLength
            // 
            this.trackBarBurstLength.LargeChange = 20;
            this.trackBarBurstLength.Location = new System.Drawing.Point(88, 116);
            this.trackBarBurstLength.Maximum = 255;
            this.trackBarBurstLength.Name = "trackBarBurstLength";
            this.trackBarBurstLength.Size = new System.Drawing.Size(98, 45);
            this.trackBarBurstLength.TabIndex = 39;
            this.trackBarBurstLength.TickFrequency = 50;
            this.trackBarBurstLength.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarBurstLength.KeyUp += new System.Windows.Forms.KeyEventHandler(this.trackBarBurstLength_KeyUp);
            this.trackBarBurstLength.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBarBurstLength_MouseUp);
            // 
            // labelBurstLength
            // 
            this.labelBurstLength.Location = new System.Drawing.Point(16, 116);
            this.labelBurstLength.Name = "labelBurstLength";
            this.labelBurstLength.Size = new System.Drawing.Size(67, 34);
            this.labelBurstLength.TabIndex = 38;
            this.labelBurstLength.Text = "Burst length";
            // 
            // labelDisableButton
            // 
            this.labelDisableButton.Location = new System.Drawing.Point(40, 64);
            this.labelDisableButton.Name = "labelDisableButton";
            this.labelDisableButton.Size = new System.Drawing.Size(200, 32);
            this.labelDisableButton.TabIndex = 34;
            this.labelDisableButton.Text = "DisableButton";
            // 
            // pictureBoxDisableButton
            // 
            this.pictureBoxDisableButton.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDisableButton.Image")));
            this.pictureBoxDisableButton.Location = new System.Drawing.Point(16, 64);
            this.pictureBoxDisableButton.Name = "pictureBoxDisableButton";
            this.pictureBoxDisableButton.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxDisableButton.TabIndex = 33;
            this.pictureBoxDisableButton.TabStop = false;
            // 
            // comboBoxTriggerType
            // 
            this.comboBoxTriggerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTriggerType.Location = new System.Drawing.Point(17, 40);
            this.comboBoxTriggerType.Name = "comboBoxTriggerType";
            this.comboBoxTriggerType.Size = new System.Drawing.Size(175, 21);
            this.comboBoxTriggerType.TabIndex = 25;
            this.comboBoxTriggerType.SelectedIndexChanged += new System.EventHandler(this.comboBoxTriggerType_SelectedIndexChanged);
            // 
            // labelTriggerType
            // 
            this.labelTriggerType.Location = new System.Drawing.Point(17, 24);
            this.labelTriggerType.Name = "labelTriggerType";
            this.labelTriggerType.Size = new System.Drawing.Size(175, 16);
            this.labelTriggerType.TabIndex = 24;
            this.labelTriggerType.Text = "label1";
            this.labelTriggerType.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // panelExposure
            // 
            this.panelExposure.Controls.Add(this.comboBoxMaxExposure);
            this.panelExposure.Controls.Add(this.labelMaxExposure);
            this.panelExposure.Controls.Add(this.groupBoxManual);
            this.panelExposure.Controls.Add(this.groupBoxAuto);
            this.panelExposure.Controls.Add(this.radioButtonManual);
            this.panelExposure.Controls.Add(this.radioButtonAuto);
            this.panelExposure.Location = new System.Drawing.Point(9, 320);
            this.panelExposure.Name = "panelExposure";
            this.panelExposure.Size = new System.Drawing.Size(232, 224);
            this.panelExposure.TabIndex = 15;
            // 
            // comboBoxMaxExposure
            // 
            this.comboBoxMaxExposure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMaxExposure.Location = new System.Drawing.Point(98, 196);
            this.comboBoxMaxExposure.Name = "comboBoxMaxExposure";
            this.comboBoxMaxExposure.Size = new System.Drawing.Size(121, 21);
            this.comboBoxMaxExposure.TabIndex = 34;
            this.comboBoxMaxExposure.SelectedIndexChanged += new System.EventHandler(this.comboBoxMaxExposure_SelectedIndexChanged);
            // 
            // labelMaxExposure
            // 
            this.labelMaxExposure.Location = new System.Drawing.Point(32, 192);
            this.labelMaxExposure.Name = "labelMaxExposure";
            this.labelMaxExposure.Size = new System.Drawing.Size(70, 29);
            this.labelMaxExposure.TabIndex = 33;
            this.labelMaxExposure.Text = "Maximum exposure";
            // 
            // groupBoxManual
            // 
            this.groupBoxManual.Controls.Add(this.comboBoxExposure);
            this.groupBoxManual.Controls.Add(this.labelGainHighest);
            this.groupBoxManual.Controls.Add(this.labelGainLowest);
            this.groupBoxManual.Controls.Add(this.trackBarGain);
            this.groupBoxManual.Controls.Add(this.labelExposure);
            this.groupBoxManual.Controls.Add(this.labelGain);
            this.groupBoxManual.Controls.Add(this.textBoxGain);
            this.groupBoxManual.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxManual.Location = new System.Drawing.Point(24, 72);
            this.groupBoxManual.Name = "groupBoxManual";
            this.groupBoxManual.Size = new System.Drawing.Size(208, 112);
            this.groupBoxManual.TabIndex = 1;
            this.groupBoxManual.TabStop = false;
            // 
            // comboBoxExposure
            // 
            this.comboBoxExposure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExposure.Location = new System.Drawing.Point(74, 76);
            this.comboBoxExposure.Name = "comboBoxExposure";
            this.comboBoxExposure.Size = new System.Drawing.Size(121, 21);
            this.comboBoxExposure.TabIndex = 7;
            this.comboBoxExposure.SelectedIndexChanged += new System.EventHandler(this.comboBoxExposure_SelectedIndexChanged);
            // 
            // labelGainHighest
            // 
            this.labelGainHighest.Location = new System.Drawing.Point(127, 52);
            this.labelGainHighest.Name = "labelGainHighest";
            this.labelGainHighest.Size = new System.Drawing.Size(43, 13);
            this.labelGainHighest.TabIndex = 6;
            this.labelGainHighest.Text = "label1";
            this.labelGainHighest.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelGainLowest
            // 
            this.labelGainLowest.Location = new System.Drawing.Point(82, 52);
            this.labelGainLowest.Name = "labelGainLowest";
            this.labelGainLowest.Size = new System.Drawing.Size(45, 13);
            this.labelGainLowest.TabIndex = 5;
            this.labelGainLowest.Text = "label1";
            // 
            // trackBarGain
            // 
            this.trackBarGain.Location = new System.Drawing.Point(74, 16);
            this.trackBarGain.Maximum = 19;
            this.trackBarGain.Minimum = 1;
            this.trackBarGain.Name = "trackBarGain";
            this.trackBarGain.Size = new System.Drawing.Size(98, 45);
            this.trackBarGain.TabIndex = 3;
            this.trackBarGain.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarGain.Value = 1;
            this.trackBarGain.KeyUp += new System.Windows.Forms.KeyEventHandler(this.trackBarGain_KeyUp);
            this.trackBarGain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBarGain_MouseUp);
            // 
            // labelExposure
            // 
            this.labelExposure.Location = new System.Drawing.Point(8, 80);
            this.labelExposure.Name = "labelExposure";
            this.labelExposure.Size = new System.Drawing.Size(70, 23);
            this.labelExposure.TabIndex = 2;
            this.labelExposure.Text = "Exposure:";
            // 
            // labelGain
            // 
            this.labelGain.Location = new System.Drawing.Point(8, 24);
            this.labelGain.Name = "labelGain";
            this.labelGain.Size = new System.Drawing.Size(67, 23);
            this.labelGain.TabIndex = 1;
            this.labelGain.Text = "Gain:";
            // 
            // textBoxGain
            // 
            this.textBoxGain.Location = new System.Drawing.Point(174, 16);
            this.textBoxGain.Name = "textBoxGain";
            this.textBoxGain.Size = new System.Drawing.Size(24, 20);
            this.textBoxGain.TabIndex = 28;
            this.textBoxGain.Leave += new System.EventHandler(this.textBoxGain_Leave);
            this.textBoxGain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxGain_KeyDown);
            // 
            // groupBoxAuto
            // 
            this.groupBoxAuto.Controls.Add(this.labelTargetBrightnessMax);
            this.groupBoxAuto.Controls.Add(this.labelTargetBrightnessMin);
            this.groupBoxAuto.Controls.Add(this.trackBarBrightness);
            this.groupBoxAuto.Controls.Add(this.labelTargetBrightness);
            this.groupBoxAuto.Controls.Add(this.textBoxTargetBrightness);
            this.groupBoxAuto.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxAuto.Location = new System.Drawing.Point(24, 0);
            this.groupBoxAuto.Name = "groupBoxAuto";
            this.groupBoxAuto.Size = new System.Drawing.Size(208, 72);
            this.groupBoxAuto.TabIndex = 0;
            this.groupBoxAuto.TabStop = false;
            // 
            // labelTargetBrightnessMax
            // 
            this.labelTargetBrightnessMax.Location = new System.Drawing.Point(135, 50);
            this.labelTargetBrightnessMax.Name = "labelTargetBrightnessMax";
            this.labelTargetBrightnessMax.Size = new System.Drawing.Size(35, 13);
            this.labelTargetBrightnessMax.TabIndex = 4;
            this.labelTargetBrightnessMax.Text = "label1";
            this.labelTargetBrightnessMax.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelTargetBrightnessMin
            // 
            this.labelTargetBrightnessMin.Location = new System.Drawing.Point(82, 50);
            this.labelTargetBrightnessMin.Name = "labelTargetBrightnessMin";
            this.labelTargetBrightnessMin.Size = new System.Drawing.Size(35, 13);
            this.labelTargetBrightnessMin.TabIndex = 3;
            this.labelTargetBrightnessMin.Text = "label1";
            // 
            // trackBarBrightness
            // 
            this.trackBarBrightness.LargeChange = 20;
            this.trackBarBrightness.Location = new System.Drawing.Point(74, 17);
            this.trackBarBrightness.Maximum = 255;
            this.trackBarBrightness.Name = "trackBarBrightness";
            this.trackBarBrightness.Size = new System.Drawing.Size(98, 45);
            this.trackBarBrightness.TabIndex = 2;
            this.trackBarBrightness.TickFrequency = 50;
            this.trackBarBrightness.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarBrightness.KeyUp += new System.Windows.Forms.KeyEventHandler(this.trackBarBrightness_KeyUp);
            this.trackBarBrightness.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBarBrightness_MouseUp);
            // 
            // labelTargetBrightness
            // 
            this.labelTargetBrightness.Location = new System.Drawing.Point(8, 19);
            this.labelTargetBrightness.Name = "labelTargetBrightness";
            this.labelTargetBrightness.Size = new System.Drawing.Size(67, 34);
            this.labelTargetBrightness.TabIndex = 1;
            this.labelTargetBrightness.Text = "Target Brightness";
            // 
            // textBoxTargetBrightness
            // 
            this.textBoxTargetBrightness.Location = new System.Drawing.Point(174, 17);
            this.textBoxTargetBrightness.Name = "textBoxTargetBrightness";
            this.textBoxTargetBrightness.Size = new System.Drawing.Size(24, 20);
            this.textBoxTargetBrightness.TabIndex = 28;
            this.textBoxTargetBrightness.Leave += new System.EventHandler(this.textBoxTargetBrightness_Leave);
            this.textBoxTargetBrightness.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxTargetBrightness_KeyDown);
            // 
            // radioButtonManual
            // 
            this.radioButtonManual.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButtonManual.Location = new System.Drawing.Point(8, 72);
            this.radioButtonManual.Name = "radioButtonManual";
            this.radioButtonManual.Size = new System.Drawing.Size(16, 24);
            this.radioButtonManual.TabIndex = 0;
            this.radioButtonManual.CheckedChanged += new System.EventHandler(this.radioButtonManual_CheckedChanged_1);
            // 
            // radioButtonAuto
            // 
            this.radioButtonAuto.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButtonAuto.Location = new System.Drawing.Point(8, 0);
            this.radioButtonAuto.Name = "radioButtonAuto";
            this.radioButtonAuto.Size = new System.Drawing.Size(15, 24);
            this.radioButtonAuto.TabIndex = 0;
            this.radioButtonAuto.CheckedChanged += new System.EventHandler(this.radioButtonAuto_CheckedChanged_1);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // groupBoxBack
            // 
            this.groupBoxBack.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxBack.Location = new System.Drawing.Point(104, 32);
            this.groupBoxBack.Name = "groupBoxBack";
            this.groupBoxBack.Size = new System.Drawing.Size(200, 100);
            this.groupBoxBack.TabIndex = 8;
            this.groupBoxBack.TabStop = false;
            // 
            // LightSettingsBasic
            // 
            this.Controls.Add(this.panelBack);
            this.Name = "LightSettingsBasic";
            this.Size = new System.Drawing.Size(432, 568);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.SetupStandard_Layout);
            this.panelBack.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panelResetsetup.ResumeLayout(false);
            this.panelLightSettings.ResumeLayout(false);
            this.groupBoxLightSettings.ResumeLayout(false);
            this.groupBoxIllumination.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCaution)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panelCameraSettings.ResumeLayout(false);
            this.groupBoxCameraSettings.ResumeLayout(false);
            this.groupBoxCameraSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarBurstLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDisableButton)).EndInit();
            this.panelExposure.ResumeLayout(false);
            this.groupBoxManual.ResumeLayout(false);
            this.groupBoxManual.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarGain)).EndInit();
            this.groupBoxAuto.ResumeLayout(false);
            this.groupBoxAuto.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarBrightness)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Component Designer generated code

        #region Subscribe

        /// <summary>
        /// This method is used to initialize the custom dialog
        /// when connecting.  At this time (after connecting that is)
        /// we have the filled SetupContainer, and we can initialize
        /// e.g. the parameterViews.  We need also the manager.
        /// </summary>
        public void Init(SetupTree setup, ManagerBase manager)
        {
            // The list is cleared first so it holds only this setup's parameters.
            // UnSubscribeDependentParams later walks the same list, so UnInit has to run while the
            // list still matches what was subscribed, before a later Init replaces it.
            mContentParameters.Clear();  
          
            mManager = manager;
            mId = setup.Id;
            // This flag is reused for two groups. Up to the max exposure block it records whether
            // any auto-group parameter (target brightness or max exposure) was found. It is then
            // reset and records whether exposure or gain was found, for groupBoxManual.
            bool autoManual = false;
            #region Auto Regulation

            // The lookup result is cast to the expected parameter type. The null branch covers a
            // setup that has no entry at this path, and the result goes into mContentParameters
            // either way.
            autoRegulationParameter = (BooleanParameter)setup.ContentDataObjects[autoRegulationPathId];
            mContentParameters.Add(autoRegulationParameter);
            if (autoRegulationParameter == null)
            {
                radioButtonAuto.Visible = false;
                radioButtonManual.Visible = false;
                Cognex.GalnoRia.DataMan.Utils.Debug.print(this, 2, "Auto Regulation parameter not present for Setup");
            }
            else
            {
                radioButtonAuto.Visible = true;
                radioButtonManual.Visible = true;
                // Checking a radio button raises radioButtonAuto_CheckedChanged_1. That handler
                // writes only when the radio and the parameter disagree, so this sync does not
                // write the value back. For example, Value true leads to Auto checked, the handler
                // compares true with true and writes nothing.
                bool arValue = autoRegulationParameter.Value;
                if(arValue == true)
                {
                    radioButtonAuto.Checked = true;
                    
                }
                else
                {
                    radioButtonManual.Checked = true;
                    
                }
                autoRegulationParameter.ValueChanged += new ParameterValueChangedHandler(autoRegulationParameter_ValueChanged);
            }
         
            #endregion Auto Regulation
            #region Target Brightness

            targetBrightnessParameter = (IntegerParameter)setup.ContentDataObjects[targetBrightnessPathId];
            mContentParameters.Add(targetBrightnessParameter);
            if (targetBrightnessParameter == null)
            {
                trackBarBrightness.Visible = false;
                textBoxTargetBrightness.Visible = false;
                labelTargetBrightness.Visible = false;
                labelTargetBrightnessMax.Visible = false;
                labelTargetBrightnessMin.Visible = false;
                Cognex.GalnoRia.DataMan.Utils.Debug.print(this, 2, "Target Brightness parameter not present for Setup");
            }
            else
            {              
                trackBarBrightness.Visible = true;
                textBoxTargetBrightness.Visible = true;
                labelTargetBrightness.Visible = true;
                labelTargetBrightnessMax.Visible = true;
                labelTargetBrightnessMin.Visible = true;

                // Minimum is set before Value, and Maximum before Value, because a TrackBar
                // rejects a Value outside its current range. For example, a parameter of 200 with
                // Max 200 would fail against a stale maximum below 200 if Value came first.
                trackBarBrightness.Text = targetBrightnessParameter.ValueString;
                trackBarBrightness.Minimum = targetBrightnessParameter.Min;
                labelTargetBrightnessMin.Text = targetBrightnessParameter.Min.ToString();
                labelTargetBrightnessMax.Text = targetBrightnessParameter.Max.ToString();
                trackBarBrightness.Maximum = targetBrightnessParameter.Max;
                trackBarBrightness.Value = targetBrightnessParameter.Value;
                textBoxTargetBrightness.Text = targetBrightnessParameter.ValueString;
                trackBarBrightness.SmallChange = targetBrightnessParameter.Step;
                // PageUp/PageDown move five parameter steps. For example, Step 2 gives SmallChange
                // 2 and LargeChange 10.
                trackBarBrightness.LargeChange = 5 * targetBrightnessParameter.Step;
                autoManual = true;
                targetBrightnessParameter.ValueChanged += new ParameterValueChangedHandler(targetBrightnessParameter_ValueChanged);
            }

            #endregion Target Brightness
            #region Max Exposure
            maxExposureParameter = (EnumerationParameter)setup.ContentDataObjects[maxExposurePathId];
            mContentParameters.Add(maxExposureParameter);
            if (maxExposureParameter == null)
            {
                comboBoxMaxExposure.Visible = false;
                labelMaxExposure.Visible = false;
                Cognex.GalnoRia.DataMan.Utils.Debug.print(this, 2, "MaxExposure parameter not present for Setup");
            }
            else
            {
                comboBoxMaxExposure.Visible = true;
                labelMaxExposure.Visible = true;
                autoManual = true;
                // Fills the combo from the parameter's items before the ValueChanged subscription
                // is added.
                PaneUtils.InitEnumerationCombo(comboBoxMaxExposure, maxExposureParameter);
                maxExposureParameter.ValueChanged += new ParameterValueChangedHandler(maxExposureParameter_ValueChanged);
            }

            // groupBoxAuto is shown when target brightness or max exposure was found. The max
            // exposure combo and label sit in panelExposure, outside this group box.
            if (autoManual)
            {
                groupBoxAuto.Visible = true;
            }
            else
            {
                groupBoxAuto.Visible = false;
            }
            #endregion Max Exposure

            // The flag is reset here, so from now on it only reflects the manual group (exposure
            // and gain).
            autoManual = false;
            #region Exposure

            exposureParameter = (EnumerationParameter)setup.ContentDataObjects[exposurePathId];
            mContentParameters.Add(exposureParameter);
            if (exposureParameter == null)
            {
                // exposureVisible feeds the groupBoxManual decision made later in
                // paramToSubscribe_ValueChanged.
                exposureVisible = false;
                comboBoxExposure.Visible = false;
                labelExposure.Visible = false;
                Cognex.GalnoRia.DataMan.Utils.Debug.print(this, 2, "Exposure parameter not present for Setup");
            }
            else
            {
                exposureVisible = true;
                comboBoxExposure.Visible = true;
                labelExposure.Visible = true;
                autoManual = true;
                PaneUtils.InitEnumerationCombo(comboBoxExposure, exposureParameter);
                exposureParameter.ValueChanged += new ParameterValueChangedHandler(exposureParameter_ValueChanged);
            }

            #endregion Exposure
            #region Gain

            gainParameter = (IntegerParameter)setup.ContentDataObjects[gainPathId];
            mContentParameters.Add(gainParameter);
            if (gainParameter == null)
            {
                gainVisible = false;
                trackBarGain.Visible = false;
                labelGain.Visible = false;
                labelGainHighest.Visible = false;
                labelGainLowest.Visible = false;
                textBoxGain.Visible = false;
                Cognex.GalnoRia.DataMan.Utils.Debug.print(this, 2, "Setup missing gain parameter");
            }
            else
            {
                gainVisible = true;
                trackBarGain.Visible = true;
                labelGain.Visible = true;
                labelGainHighest.Visible = true;
                labelGainLowest.Visible = true;
                textBoxGain.Visible = true;

                autoManual = true;
                // The designer range of 1 to 19 is replaced by the parameter's own Min and Max
                // before Value is set, so the value is in range when it is applied.
                trackBarGain.Minimum = gainParameter.Min;
                trackBarGain.Maximum = gainParameter.Max;
                trackBarGain.SmallChange = gainParameter.Step;
                trackBarGain.LargeChange = 5 * gainParameter.Step;

                trackBarGain.Value = gainParameter.Value;
                textBoxGain.Text = gainParameter.ValueString;
                gainParameter.ValueChanged += new ParameterValueChangedHandler(gainParameter_ValueChanged);
            }

            // groupBoxManual is shown when exposure or gain was found, even if only one of the two
            // rows inside it is visible.
            if (autoManual)
            {
                groupBoxManual.Visible = true;
            }
            else
            {
                groupBoxManual.Visible = false;
            }
            #endregion Gain

            #region Burst Length

            burstLengthParameter = (IntegerParameter)setup.ContentDataObjects[burstLengthPathId];
            mContentParameters.Add(burstLengthParameter);
            if (burstLengthParameter == null)
            {
                trackBarBurstLength.Visible = false;
                labelBurstLength.Visible = false;
                labelBurstLengthMax.Visible = false;
                labelBurstLengthMin.Visible = false;
                textBoxBurstLength.Visible = false;
                Cognex.GalnoRia.DataMan.Utils.Debug.print(this, 2, "Burst length parameter not present for Setup");
            }
            else
            {
                labelBurstLengthMin.Visible = true;
                labelBurstLengthMax.Visible = true;
                labelBurstLength.Visible = true;
                trackBarBurstLength.Visible = true;
                textBoxBurstLength.Visible = true;

                // Same order as for target brightness: the range is set first, then Value, then
                // the step sizes, so Value always fits the range.
                trackBarBurstLength.Text = burstLengthParameter.ValueString;
                trackBarBurstLength.Minimum = burstLengthParameter.Min;
                labelBurstLengthMin.Text = burstLengthParameter.Min.ToString();
                labelBurstLengthMax.Text = burstLengthParameter.Max.ToString();
                trackBarBurstLength.Maximum = burstLengthParameter.Max;
                trackBarBurstLength.Value = burstLengthParameter.Value;
                textBoxBurstLength.Text = burstLengthParameter.ValueString;
                trackBarBurstLength.SmallChange = burstLengthParameter.Step;
                trackBarBurstLength.LargeChange = 5 * burstLengthParameter.Step;
                burstLengthParameter.ValueChanged += new ParameterValueChangedHandler(burstLengthParameter_ValueChanged);
            }

            #endregion Burst Length
            #region Interval

            intervalParameter = (IntegerParameter)setup.ContentDataObjects[intervalPathId];
            mContentParameters.Add(intervalParameter);
            if (intervalParameter == null)
            {
                trackBarInterval.Visible = false;
                labelInterval.Visible = false;
                labelIntervalMax.Visible = false;
                labelIntervalMin.Visible = false;
                textBoxInterval.Visible = false;
                Cognex.GalnoRia.DataMan.Utils.Debug.print(this, 2, "Interval (Trigger frequency [ms]) parameter not present for Setup");
            }
            else
            {
                labelInterval.Visible = true;
                labelIntervalMax.Visible = true;
                labelIntervalMin.Visible = true;
                trackBarInterval.Visible = true;
                textBoxInterval.Visible = true;

                trackBarInterval.Text = intervalParameter.ValueString;
                trackBarInterval.Minimum = intervalParameter.Min;
                labelIntervalMin.Text = intervalParameter.Min.ToString();
                labelIntervalMax.Text = intervalParameter.Max.ToString();
                trackBarInterval.Maximum = intervalParameter.Max;
                trackBarInterval.Value = intervalParameter.Value;
                textBoxInterval.Text = intervalParameter.ValueString;
                trackBarInterval.SmallChange = intervalParameter.Step;
                trackBarInterval.LargeChange = 5 * intervalParameter.Step;
                // The labels are brought to the front again, because the bar's new range and value
                // may cause it to redraw above them.
                labelIntervalMin.BringToFront();
                labelIntervalMax.BringToFront();
                intervalParameter.ValueChanged += new ParameterValueChangedHandler(intervalParameter_ValueChanged);
            }

            #endregion Interval
            #region Trigger Type

            triggerTypeParameter = (EnumerationParameter)setup.ContentDataObjects[triggerTypePathId];
            mContentParameters.Add(triggerTypeParameter);
            if (triggerTypeParameter == null)
            {
                labelTriggerType.Visible = false;
                comboBoxTriggerType.Visible = false;
                Cognex.GalnoRia.DataMan.Utils.Debug.print(this, 2, "Trigger type parameter not present for Setup");
            }
            else
            {
                labelTriggerType.Visible = true;
                comboBoxTriggerType.Visible = true;
                // The enumeration fills the combo first, and the subscription is added afterwards.
                PaneUtils.InitEnumerationCombo(comboBoxTriggerType, triggerTypeParameter);
                triggerTypeParameter.ValueChanged += new ParameterValueChangedHandler(triggerTypeParameter_ValueChanged);
            }

            #endregion Trigger Type
            #region Disable Button

            disableButtonParameter = (BooleanParameter)setup.ContentDataObjects[disableButtonPathId];
            mContentParameters.Add(autoRegulationParameter);
            if (disableButtonParameter == null)
            {
                labelDisableButton.Visible = pictureBoxDisableButton.Visible = false;
                Cognex.GalnoRia.DataMan.Utils.Debug.print(this, 2, "disableButtonParameter not present for Setup");
            }
            else
            {
                // The label and icon only show the parameter state: they are visible when it is
                // true. No control in this pane writes this parameter.
                pictureBoxDisableButton.Visible = labelDisableButton.Visible = disableButtonParameter.Value;
                disableButtonParameter.ValueChanged += new ParameterValueChangedHandler(disableButtonParameter_ValueChanged);
            }

            #endregion Disable Button
            #region Live Image Display

            liveDisplayEnabledParameter = (BooleanParameter)setup.ContentDataObjects[liveDisplayEnabledPathId];

            mContentParameters.Add(liveDisplayEnabledParameter);
            if (liveDisplayEnabledParameter == null)
            {
                checkBoxLiveDisplay.Visible = false;
                Cognex.GalnoRia.DataMan.Utils.Debug.print(this, 2, "liveDisplayEnabledParameter not present for Setup");
            }
            else
            {
                checkBoxLiveDisplay.Visible = true;
                // Setting Checked raises checkBoxLiveDisplay_CheckedChanged. That handler writes
                // the same value straight back to the parameter.
                checkBoxLiveDisplay.Checked = liveDisplayEnabledParameter.Value;
                liveDisplayEnabledParameter.ValueChanged += new ParameterValueChangedHandler(liveDisplayEnabledParameter_ValueChanged);
            }
        
            #endregion Live Image Display
            #region Illumination

            illuminationParameter = (EnumerationParameter)setup.ContentDataObjects[illuminationPathId];
            mContentParameters.Add(illuminationParameter);
            if (illuminationParameter == null)
            {
                groupBoxIllumination.Visible = false;
                Cognex.GalnoRia.DataMan.Utils.Debug.print(this, 2, "illumination parameter not present for Setup");
            }
            else
            {
                groupBoxIllumination.Visible = true;

                // Each radio button is shown only when the enumeration has an item with that exact
                // name. The ternary just passes on the Contains result.
                radioButtonOff.Visible = illuminationParameter.Items2Val.Contains("Off") ? true : false;
                radioButtonInternal.Visible = illuminationParameter.Items2Val.Contains("Internal") ? true : false;
                radioButtonExternal.Visible = illuminationParameter.Items2Val.Contains("External") ? true : false;

                // The current item name decides which radio is checked. Any other name clears all
                // three. Checking a radio raises radioButtonOff_CheckedChanged, which writes the
                // matching value back and calls SetImage.
                switch (illuminationParameter.ValueDescription)
                {
                    case "Off":
                    {
                        radioButtonOff.Checked = true;
                        break;
                    }
                    case "Internal":
                    {
                        radioButtonInternal.Checked = true;
                        break;
                    }
                    case "External":
                    {
                        radioButtonExternal.Checked = true;
                        break;
                    }
                    default:
                    {
                        radioButtonOff.Checked = false;
                        radioButtonInternal.Checked = false;
                        radioButtonExternal.Checked = false;
                        break;
                    }
                }
                illuminationParameter.ValueChanged += new ParameterValueChangedHandler(illuminationParameter_ValueChanged);
            }
            #endregion Illumination
            #region Reserve For External Illumination

            // This parameter is read from the manager's main setup, whatever setup was passed in.
            // It is not added to mContentParameters, so no dependencies of its own Show/State
            // expressions are subscribed.
            reserveForExtIlluParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[reserveForExtIlluPathId];
            if (reserveForExtIlluParameter == null)
            {
                labelCaution.Visible = false;
                pictureBoxCaution.Visible = false;
                Cognex.GalnoRia.DataMan.Utils.Debug.print(this, 3, "reserveForExtIlluParameter not available for setup");
            }
            else
            {
                // The caution label and icon are shown when OUT 1 is not reserved. External can be
                // chosen only when it is reserved and the illumination State expression is true.
                // For example, Value false shows the caution and disables External, whatever the
                // State result is.
                labelCaution.Visible = pictureBoxCaution.Visible = !reserveForExtIlluParameter.Value;
                if (illuminationParameter != null)
                {
                    radioButtonExternal.Enabled = reserveForExtIlluParameter.Value && mManager.EvaluateExpression(illuminationParameter.State, illuminationParameter);
                }
                else
                {
                    radioButtonExternal.Enabled = reserveForExtIlluParameter.Value;
                }
                reserveForExtIlluParameter.ValueChanged += new ParameterValueChangedHandler(reserveForExtIlluParameter_ValueChanged);
            }

            #endregion Reserve For External Illumination
            #region Target Led

            targetLedParameter = (EnumerationParameter)setup.ContentDataObjects[targetLedPathId];
            mContentParameters.Add(targetLedParameter);
            if (targetLedParameter == null)
            {
                checkBoxAimerEnabled.Visible = false;
                Cognex.GalnoRia.DataMan.Utils.Debug.print(this, 2, "targetLed parameter not present for Setup");
            }
            else
            {
                checkBoxAimerEnabled.Visible = true;
                // Any description other than "Off" counts as aimer on. Setting Checked raises
                // checkBoxAimerEnabled_CheckedChanged, which writes On or Off back to the
                // parameter when the matching item exists.
                if (targetLedParameter.ValueDescription == "Off")
                {
                    checkBoxAimerEnabled.Checked = false;
                }
                else
                {
                    checkBoxAimerEnabled.Checked = true;
                }
                targetLedParameter.ValueChanged += new ParameterValueChangedHandler(targetLedParameter_ValueChanged);
            }

            #endregion Target Led
            #region Timeout

            // The timeout comes from the main setup, like the reserve flag, but unlike the reserve
            // flag it is added to mContentParameters.
            timeoutParameter = (IntegerParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[timeoutPathId];
            mContentParameters.Add(timeoutParameter);
            if (timeoutParameter == null)
            {
                labelTimeout.Visible = false;
                textBoxTimeout.Visible = false;
                Cognex.GalnoRia.DataMan.Utils.Debug.print(this, 3, "timeoutParameter not present for Setup");
            }
            else
            {
                labelTimeout.Visible = true;
                textBoxTimeout.Visible = true;
                textBoxTimeout.Text = timeoutParameter.ValueString;
                timeoutParameter.ValueChanged += new ParameterValueChangedHandler(timeoutParameter_ValueChanged);
            }
            
            #endregion Timeout
            #region Code Quality Enabled
            // While code quality is enabled, the camera, light and reset panels are disabled. When
            // the parameter is missing, the panels keep their current enabled state because there
            // is no else branch. This parameter is not added to mContentParameters.
            codeQualityEnabledParameter = (BooleanParameter)manager.SetupContainer.MainSetup.ContentDataObjects[codeQualityEnabledPathId];
            if (codeQualityEnabledParameter != null)
            {
                panelCameraSettings.Enabled = panelLightSettings.Enabled = panelResetsetup.Enabled = !codeQualityEnabledParameter.Value;
                codeQualityEnabledParameter.ValueChanged += new ParameterValueChangedHandler(codeQualityEnabledParameter_ValueChanged);
            }
            #endregion Code Quality Enabled

            // SetImage runs after the aimer and illumination controls are synced.
            // SubscribeDependentParams comes last because its first call evaluates the Show/State
            // expressions of all bound parameters and overwrites the visibility set above.
            SetImage();
            SubscribeDependentParams();            
        }// END init()
   
        /// <summary>
        /// For each non-null listed parameter, asks the manager which parameters its Show and State
        /// expressions depend on and hooks each of them to paramToSubscribe_ValueChanged. A fresh
        /// collection is used for each listed parameter. So a dependency shared by two listed
        /// parameters is subscribed twice, and the handler then runs twice for each change.
        /// </summary>
        private void SubscribeDependentParams()
        {
            ContentParameterCollection cpc;
            foreach (ContentParameter cParameter in mContentParameters)
            {
                if (cParameter != null)
                {
                    // A new collection is made for every parameter, so dependencies are not merged
                    // across parameters.
                    cpc = new ContentParameterCollection();
                    mManager.ExpressionDependsOn(cParameter.Show, cParameter, cpc);
                    mManager.ExpressionDependsOn(cParameter.State, cParameter, cpc);
                    ContentParameter[] cpArray = cpc.ToArray();
                    foreach (ContentParameter paramDepOn in cpArray)
                    {
                        if (paramDepOn != null)
                        {
                            paramDepOn.ValueChanged += new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                        }
                    }
                }
            }            
            // One direct call applies the current Show/State results right away instead of waiting
            // for a dependency to change. The synthetic arguments are ignored by the handler.
            paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));       
        }// END subscribeDependentParams

        #endregion

        #region Unsubscribe

        /// <summary>
        /// Removes every handler that Init may have added. The setup and manager arguments are not
        /// read, and the parameter fields keep their references. Removing with a new delegate works
        /// because delegates compare equal when they have the same target and method.
        /// </summary>
        public void UnInit(SetupTree setup, ManagerBase manager)
        {
            if (autoRegulationParameter != null)
            {
                autoRegulationParameter.ValueChanged -= new ParameterValueChangedHandler(autoRegulationParameter_ValueChanged);
            }
            if (targetBrightnessParameter != null)
            {
                targetBrightnessParameter.ValueChanged -= new ParameterValueChangedHandler(targetBrightnessParameter_ValueChanged);
            }
            if (exposureParameter != null)
            {
                exposureParameter.ValueChanged -= new ParameterValueChangedHandler(exposureParameter_ValueChanged);
            }
            if (gainParameter != null)
            {
                gainParameter.ValueChanged -= new ParameterValueChangedHandler(gainParameter_ValueChanged);
            }
            if (burstLengthParameter != null)
            {
                burstLengthParameter.ValueChanged -= new ParameterValueChangedHandler(burstLengthParameter_ValueChanged);
            }
            if (intervalParameter != null)
            {
                intervalParameter.ValueChanged -= new ParameterValueChangedHandler(intervalParameter_ValueChanged);
            }
            if (triggerTypeParameter != null)
            {
                triggerTypeParameter.ValueChanged -= new ParameterValueChangedHandler(triggerTypeParameter_ValueChanged);
            }
            if (illuminationParameter != null)
            {
                illuminationParameter.ValueChanged -= new ParameterValueChangedHandler(illuminationParameter_ValueChanged);
            }
            if (targetLedParameter != null)
            {
                targetLedParameter.ValueChanged -= new ParameterValueChangedHandler(targetLedParameter_ValueChanged);
            }
            if (disableButtonParameter != null)
            {
                disableButtonParameter.ValueChanged -= new ParameterValueChangedHandler(disableButtonParameter_ValueChanged);
            }
            if(reserveForExtIlluParameter != null)
            {
                reserveForExtIlluParameter.ValueChanged -= new ParameterValueChangedHandler(reserveForExtIlluParameter_ValueChanged);
            }
            if(timeoutParameter != null)
            {
                timeoutParameter.ValueChanged -= new ParameterValueChangedHandler(timeoutParameter_ValueChanged);
            }
            if (maxExposureParameter != null)
            {
                maxExposureParameter.ValueChanged -= new ParameterValueChangedHandler(maxExposureParameter_ValueChanged);
            }
            if(liveDisplayEnabledParameter != null)
            {
                liveDisplayEnabledParameter.ValueChanged -= new ParameterValueChangedHandler(liveDisplayEnabledParameter_ValueChanged);
            }
            if(codeQualityEnabledParameter != null)
            {
                codeQualityEnabledParameter.ValueChanged -= new ParameterValueChangedHandler(codeQualityEnabledParameter_ValueChanged);
            }
            // The dependency lists are recomputed from mContentParameters and mManager, so they
            // match what SubscribeDependentParams hooked only if those expressions still depend on
            // the same parameters.
            UnSubscribeDependentParams();
        }// END uninit

        /// <summary>
        /// Mirrors SubscribeDependentParams. Each -= removes one subscription, so a dependency
        /// hooked twice is also unhooked twice here.
        /// </summary>
        private void UnSubscribeDependentParams()
        {
            ContentParameterCollection cpc;
            foreach (ContentParameter cParameter in mContentParameters)
            {
                if (cParameter != null)
                {
                    cpc = new ContentParameterCollection();
                    mManager.ExpressionDependsOn(cParameter.Show, cParameter, cpc);
                    mManager.ExpressionDependsOn(cParameter.State, cParameter, cpc);
                    ContentParameter[] cpArray = cpc.ToArray();
                    foreach (ContentParameter paramDepOn in cpArray)
                    {
                        if (paramDepOn != null)
                        {
                            paramDepOn.ValueChanged -= new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                        }
                    }
                }
            }
        }// END unSubscribeDependentParams

        #endregion Unsubscribe

        #region Time Out & Setup Disable

        /// <summary>
        /// Applies the same rule as Init whenever the flag changes on the device side: all three
        /// panels are disabled while it is true.
        /// </summary>
        private void codeQualityEnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            panelCameraSettings.Enabled = panelLightSettings.Enabled = panelResetsetup.Enabled = !codeQualityEnabledParameter.Value;
        }

        /// <summary>
        /// Refreshes the text box with the new timeout value as text.
        /// </summary>
        private void timeoutParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            textBoxTimeout.Text = timeoutParameter.ValueString;
        }

        /// <summary>
        /// Setting Checked raises checkBoxLiveDisplay_CheckedChanged, which writes this same value
        /// back to the parameter.
        /// </summary>
        private void liveDisplayEnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            checkBoxLiveDisplay.Checked = liveDisplayEnabledParameter.Value;
        }

        #endregion Time Out & Setup Disable

        #region EventHandling

        #region Subscribed

        /// <summary>
        /// Repeats the rule from Init, so the caution and the External radio follow the reserve
        /// flag when it changes. The State expression of the illumination parameter also affects
        /// External whenever that parameter exists.
        /// </summary>
        private void reserveForExtIlluParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            labelCaution.Visible = pictureBoxCaution.Visible = !reserveForExtIlluParameter.Value;
            if (illuminationParameter != null)
            {
                radioButtonExternal.Enabled = reserveForExtIlluParameter.Value && mManager.EvaluateExpression(illuminationParameter.State, illuminationParameter);
            }
            else
            {
                radioButtonExternal.Enabled = reserveForExtIlluParameter.Value;
            }
        }

        /// <summary>
        /// The indicator follows the parameter: it is visible only while the value is true.
        /// </summary>
        private void disableButtonParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            labelDisableButton.Visible = pictureBoxDisableButton.Visible = disableButtonParameter.Value;
        }

        /// <summary>
        /// Mirrors the device value onto the radio buttons. radioButtonAuto_CheckedChanged_1 writes
        /// only when the two disagree, so this does not start an update loop.
        /// </summary>
        private void autoRegulationParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            bool arValue = autoRegulationParameter.Value;
            if(arValue == true)
            {
                radioButtonAuto.Checked = true;
            }
            else
            {
                radioButtonManual.Checked = true;
            }
        }

        /// <summary>
        /// Val2ItemLocalized turns the numeric value into the displayed item. Selecting it raises
        /// comboBoxExposure_SelectedIndexChanged, which maps the item back through
        /// ItemLocalizedToVal and writes the same number.
        /// </summary>
        private void exposureParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            comboBoxExposure.SelectedItem = exposureParameter.Val2ItemLocalized[exposureParameter.Value];
        }

        /// <summary>
        /// The same value-to-item mapping as for exposure, applied to the max exposure combo.
        /// </summary>
        private void maxExposureParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            comboBoxMaxExposure.SelectedItem = maxExposureParameter.Val2ItemLocalized[maxExposureParameter.Value];
        }

        /// <summary>
        /// The track bar range was set from Min/Max in Init, and the new Value must lie inside it,
        /// or the TrackBar throws.
        /// </summary>
        private void gainParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            trackBarGain.Text = gainParameter.ValueString;
            trackBarGain.Value = gainParameter.Value;
            textBoxGain.Text = gainParameter.ValueString;
        }

        /// <summary>
        /// Updates both brightness views. The text box shows ValueString, and the bar takes the
        /// integer value.
        /// </summary>
        private void targetBrightnessParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            trackBarBrightness.Text = targetBrightnessParameter.ValueString;
            trackBarBrightness.Value = targetBrightnessParameter.Value;
            textBoxTargetBrightness.Text = targetBrightnessParameter.ValueString;
        }

        /// <summary>
        /// The same order as the other sliders: Text, then Value, then the text box.
        /// </summary>
        private void burstLengthParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            trackBarBurstLength.Text = burstLengthParameter.ValueString;
            trackBarBurstLength.Value = burstLengthParameter.Value;
            textBoxBurstLength.Text = burstLengthParameter.ValueString;
        }

        /// <summary>
        /// Mirrors the interval value into both the bar and the text box.
        /// </summary>
        private void intervalParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            trackBarInterval.Text = intervalParameter.ValueString;
            trackBarInterval.Value = intervalParameter.Value;
            textBoxInterval.Text = intervalParameter.ValueString;
        }

        /// <summary>
        /// Selecting the item raises comboBoxTriggerType_SelectedIndexChanged, which writes the
        /// same mapped value back.
        /// </summary>
        private void triggerTypeParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            comboBoxTriggerType.SelectedItem = triggerTypeParameter.Val2ItemLocalized[triggerTypeParameter.Value];
        }

        /// <summary>
        /// The same name-to-radio mapping as in Init. SetImage is then called because the Internal
        /// setting changes which picture is shown.
        /// </summary>
        private void illuminationParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            switch (illuminationParameter.ValueDescription)
            {
                case "Off":
                {
                    radioButtonOff.Checked = true;
                    break;
                }
                case "Internal":
                {
                    radioButtonInternal.Checked = true;
                    break;
                }
                case "External":
                {
                    radioButtonExternal.Checked = true;
                    break;
                }
                default:
                {
                    radioButtonOff.Checked = false;
                    radioButtonInternal.Checked = false;
                    radioButtonExternal.Checked = false;
                    break;
                }
            }
            SetImage();
        }

        /// <summary>
        /// Anything other than "Off" checks the box. The picture is then updated to show the aimer
        /// state.
        /// </summary>
        private void targetLedParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (targetLedParameter.ValueDescription == "Off")
            {
                checkBoxAimerEnabled.Checked = false;
            }
            else
            {
                checkBoxAimerEnabled.Checked = true;
            }
            SetImage();
        }
        #endregion Subscribed

        #region Component Events

        #region time out events

        /// <summary>
        /// Enter commits the text. int.Parse throws on text such as "12a" or on a number too large
        /// for an int. The catch also covers any exception from the Value assignment, and then puts
        /// the parameter's current text back.
        /// </summary>
        private void textBoxTimeout_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    int value = int.Parse(textBoxTimeout.Text);
                    timeoutParameter.Value = value;
                }
                catch (System.Exception)
                {
                    textBoxTimeout.Text = timeoutParameter.ValueString;
                }
            }
        }

        /// <summary>
        /// Leaving the box commits the same way. So pressing Enter and then tabbing away assigns
        /// the value twice.
        /// </summary>
        private void textBoxTimeout_Leave(object sender, System.EventArgs e)
        {
            try
            {
                int value = int.Parse(textBoxTimeout.Text);
                timeoutParameter.Value = value;
            }
            catch (System.Exception)
            {
                textBoxTimeout.Text = timeoutParameter.ValueString;
            }
        }
        #endregion time out events
        /// <summary>
        /// Shared handler for all three illumination radios. A switch raises it for the radio that
        /// was cleared as well as for the one that was set. The if-chain picks whichever radio is
        /// checked at that moment, so both calls write the same value. When no radio is checked,
        /// nothing is written but SetImage still runs.
        /// </summary>
        private void radioButtonOff_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radioButtonOff.Checked && illuminationParameter.Items2Val.Contains("Off"))
            {
                illuminationParameter.Value = (int)illuminationParameter.Items2Val["Off"];
            }
            else if (radioButtonInternal.Checked && illuminationParameter.Items2Val.Contains("Internal"))
            {
                illuminationParameter.Value = (int)illuminationParameter.Items2Val["Internal"];
            }
            else if (radioButtonExternal.Checked && illuminationParameter.Items2Val.Contains("External"))
            {
                illuminationParameter.Value = (int)illuminationParameter.Items2Val["External"];
            }
            SetImage();
        }

        #region gain events

        /// <summary>
        /// The same Enter-to-commit and restore-on-failure pattern, applied to gain.
        /// </summary>
        private void textBoxGain_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    int value = int.Parse(textBoxGain.Text);
                    gainParameter.Value = value;
                }
                catch (System.Exception)
                {
                    textBoxGain.Text = gainParameter.ValueString;
                }
            }
        }
        /// <summary>
        /// Commits on focus loss. Invalid text is replaced with the parameter's current value.
        /// </summary>
        private void textBoxGain_Leave(object sender, System.EventArgs e)
        {
            try
            {
                int value = int.Parse(textBoxGain.Text);
                gainParameter.Value = value;
            }
            catch (System.Exception)
            {
                textBoxGain.Text = gainParameter.ValueString;
            }
        }

        #endregion gain events

        /// <summary>
        /// Enter writes the typed brightness. On a parse or assignment failure the text box shows
        /// the stored value again.
        /// </summary>
        private void textBoxTargetBrightness_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    int value = int.Parse(textBoxTargetBrightness.Text);
                    targetBrightnessParameter.Value = value;
                }
                catch (System.Exception)
                {
                    textBoxTargetBrightness.Text = targetBrightnessParameter.ValueString;
                }
            }

        }

        /// <summary>
        /// The focus-loss version of the brightness commit.
        /// </summary>
        private void textBoxTargetBrightness_Leave(object sender, System.EventArgs e)
        {
            try
            {
                int value = int.Parse(textBoxTargetBrightness.Text);
                targetBrightnessParameter.Value = value;
            }
            catch (System.Exception)
            {
                textBoxTargetBrightness.Text = targetBrightnessParameter.ValueString;
            }
        }

        #region Interval Events
        /// <summary>
        /// Enter writes the typed interval. Failures restore the stored text.
        /// </summary>
        private void textBoxInterval_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    int value = int.Parse(textBoxInterval.Text);
                    intervalParameter.Value = value;
                }
                catch (System.Exception)
                {
                    textBoxInterval.Text = intervalParameter.ValueString;
                }
            }
        }

        /// <summary>
        /// Commits the interval when the text box loses focus.
        /// </summary>
        private void textBoxInterval_Leave(object sender, System.EventArgs e)
        {
            try
            {
                int value = int.Parse(textBoxInterval.Text);
                intervalParameter.Value = value;
            }
            catch (System.Exception)
            {
                textBoxInterval.Text = intervalParameter.ValueString;
            }
        }
        #endregion Interval Events

        #region BurstLength Events

        /// <summary>
        /// Enter writes the typed burst length. Failures restore the stored text.
        /// </summary>
        private void textBoxBurstLength_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    int value = int.Parse(textBoxBurstLength.Text);
                    burstLengthParameter.Value = value;
                }
                catch (System.Exception)
                {
                    textBoxBurstLength.Text = burstLengthParameter.ValueString;
                }
            }
        }

        /// <summary>
        /// Commits the burst length when the text box loses focus.
        /// </summary>
        private void textBoxBurstLength_Leave(object sender, System.EventArgs e)
        {
            try
            {
                int value = int.Parse(textBoxBurstLength.Text);
                burstLengthParameter.Value = value;
            }
            catch (System.Exception)
            {
                textBoxBurstLength.Text = burstLengthParameter.ValueString;
            }
        }
        #endregion BurstLength Events

        /// <summary>
        /// Writes only when the radio and the parameter disagree. That breaks the loop with
        /// autoRegulationParameter_ValueChanged. Checking Manual unchecks Auto and raises this
        /// handler too, so it also stores false, and the Manual handler can stay empty.
        /// </summary>
        private void radioButtonAuto_CheckedChanged_1(object sender, System.EventArgs e)
        {
            if (autoRegulationParameter.Value != radioButtonAuto.Checked)
            {
                autoRegulationParameter.Value = radioButtonAuto.Checked;
            }
        }

        private void radioButtonManual_CheckedChanged_1(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// The value is written when the mouse button is released rather than on every scroll step,
        /// so a drag sends one value.
        /// </summary>
        private void trackBarBrightness_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            targetBrightnessParameter.Value = trackBarBrightness.Value;
        }

        /// <summary>
        /// Keyboard moves are committed on key release.
        /// </summary>
        private void trackBarBrightness_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            targetBrightnessParameter.Value = trackBarBrightness.Value;
        }

        /// <summary>
        /// Gain is written once, when the mouse is released.
        /// </summary>
        private void trackBarGain_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            gainParameter.Value = trackBarGain.Value;
        }

        /// <summary>
        /// Commits gain after a keyboard move.
        /// </summary>
        private void trackBarGain_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            gainParameter.Value = trackBarGain.Value;
        }

        /// <summary>
        /// The displayed item is mapped back to its numeric value through ItemLocalizedToVal and
        /// cast to int before it is written.
        /// </summary>
        private void comboBoxExposure_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            exposureParameter.Value = (int)exposureParameter.ItemLocalizedToVal[comboBoxExposure.SelectedItem];
        }

        /// <summary>
        /// The same item-to-value mapping, for max exposure.
        /// </summary>
        private void comboBoxMaxExposure_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            maxExposureParameter.Value = (int)maxExposureParameter.ItemLocalizedToVal[comboBoxMaxExposure.SelectedItem];
        }
        
        /// <summary>
        /// Commits the interval after a keyboard move.
        /// </summary>
        private void trackBarInterval_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            intervalParameter.Value = trackBarInterval.Value;
        }

        /// <summary>
        /// Commits the interval when the mouse is released.
        /// </summary>
        private void trackBarInterval_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            intervalParameter.Value = trackBarInterval.Value;
        }

        /// <summary>
        /// Commits the burst length after a keyboard move.
        /// </summary>
        private void trackBarBurstLength_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            burstLengthParameter.Value = trackBarBurstLength.Value;
        }

        /// <summary>
        /// Commits the burst length when the mouse is released.
        /// </summary>
        private void trackBarBurstLength_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            burstLengthParameter.Value = trackBarBurstLength.Value;
        }

        /// <summary>
        /// The localized item is mapped back to the trigger type's numeric value.
        /// </summary>
        private void comboBoxTriggerType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            triggerTypeParameter.Value = (int)triggerTypeParameter.ItemLocalizedToVal[comboBoxTriggerType.SelectedItem];
        }

        /// <summary>
        /// Checked writes the "On" item and unchecked writes "Off", each only when the enumeration
        /// has that item. Otherwise the parameter is left unchanged, but the picture is still
        /// refreshed.
        /// </summary>
        private void checkBoxAimerEnabled_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBoxAimerEnabled.Checked && targetLedParameter.Items2Val.Contains("On"))
            {
                targetLedParameter.Value = (int)targetLedParameter.Items2Val["On"];
            }
            else if ( !checkBoxAimerEnabled.Checked && targetLedParameter.Items2Val.Contains("Off"))
            {
                targetLedParameter.Value = (int)targetLedParameter.Items2Val["Off"];
            }
            SetImage();
        }

        /// <summary>
        /// The check box state is written straight to the parameter.
        /// </summary>
        private void checkBoxLiveDisplay_CheckedChanged(object sender, System.EventArgs e)
        {
            liveDisplayEnabledParameter.Value = checkBoxLiveDisplay.Checked;
        }

        #endregion Component Events

        /// <summary>
        /// On every layout pass, panelBack is pinned to the origin and the control is resized to
        /// it, which is 432x568 from the designer.
        /// </summary>
        private void SetupStandard_Layout(object sender, LayoutEventArgs e)
        {
            panelBack.Location = new System.Drawing.Point(0, 0);
            Size = panelBack.Size;
        }

        #region SetImage

        /// <summary>
        /// Builds a two-bit index: bit 0 is set when the aimer box is checked, and bit 1 when
        /// illumination is "Internal" (ignoring surrounding spaces). The picture at that index is
        /// brought to the front. For example, aimer on with Internal gives 1|2 = 3, so pictureBox3,
        /// and aimer off with illumination Off gives 0. Any exception, such as Trim on a null
        /// description, is logged at level 3 instead of being thrown.
        /// </summary>
        private void SetImage()
        {
            try
            {
                int index = 0;
                int index0 = 0;
                int index1 = 0;
                if (checkBoxAimerEnabled.Checked)
                {
                    index0 = 1;
                }
                if (illuminationParameter != null && illuminationParameter.ValueDescription.Trim().Equals("Internal"))
                {
                    index1 = 2;
                }

                index = index0 | index1;
                ((PictureBox)mPictureBoxList[index]).BringToFront();
            }
            catch (System.Exception ex)
            {
                Debug.print(this, 3, ex);
            }
        }

        #endregion SetImage

        #region Reset Setup
        /// <summary>
        /// Only works when a manager is set and connected. Each click gets a worker for this
        /// setup's id, hooks its Completed event and starts it. The result is reported through
        /// DefaultArrived.
        /// </summary>
        private void buttonResetSetup_Click(object sender, System.EventArgs e)
        {
            if (mManager != null && mManager.Connected)
            {
                ManagerBase.DefaultWorker dwt = mManager.GetDefaultWorker(mId.ToString());
                dwt.Completed += new EventHandler(defaultWorker_Completed);
                dwt.StartWorker();
            }
        }

        /// <summary>
        /// Raised when a default-value worker started by the reset button completes. This pane does
        /// not reload any values itself.
        /// </summary>
        public event System.EventHandler DefaultArrived;

        private void defaultWorker_Completed(object sender, System.EventArgs e)
        {
            // The null check skips raising the event when nobody has subscribed.
            if (DefaultArrived != null)
            {
                DefaultArrived(this, EventArgs.Empty);
            }
        }
        #endregion Reset Setup

        /// <summary>
        /// Recomputes visibility and enabled state for each bound parameter from its Show and State
        /// expressions, then sets the two group boxes. groupBoxAuto follows target brightness only.
        /// groupBoxManual is visible when gain or exposure is visible. It is enabled when either
        /// the exposure State or the gain State is true; the local named groupBoxManualVisible
        /// holds the gain State result. For example, gain State false with exposure State true
        /// enables the group, while the gain controls inside it stay disabled.
        /// </summary>
        private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (autoRegulationParameter != null)
            {
                radioButtonManual.Visible = radioButtonAuto.Visible = mManager.EvaluateExpression(autoRegulationParameter.Show, autoRegulationParameter);
                radioButtonManual.Enabled = radioButtonAuto.Enabled = mManager.EvaluateExpression(autoRegulationParameter.State, autoRegulationParameter);
            }

            // These locals start false. So when target brightness is missing, groupBoxAuto ends up
            // hidden and disabled here, even if max exposure exists.
            bool groupBoxAutoEnabled = false, groupBoxAutoVisible = false;
            bool groupBoxManualEnabled = false, groupBoxManualVisible = false;
            #region Target brightness
            if (targetBrightnessParameter != null)
            {
                groupBoxAutoVisible = labelTargetBrightness.Visible = labelTargetBrightnessMax.Visible = labelTargetBrightnessMin.Visible = trackBarBrightness.Visible = textBoxTargetBrightness.Visible = mManager.EvaluateExpression(targetBrightnessParameter.Show, targetBrightnessParameter);
                groupBoxAutoEnabled = labelTargetBrightness.Enabled = labelTargetBrightnessMax.Enabled = labelTargetBrightnessMin.Enabled = trackBarBrightness.Enabled = textBoxTargetBrightness.Enabled = mManager.EvaluateExpression(targetBrightnessParameter.State, targetBrightnessParameter);
            }
            #endregion Target brightness
            #region Max exposure
            if (maxExposureParameter != null)
            {
                labelMaxExposure.Visible = comboBoxMaxExposure.Visible = mManager.EvaluateExpression(maxExposureParameter.Show, maxExposureParameter);
                labelMaxExposure.Enabled = comboBoxMaxExposure.Enabled = mManager.EvaluateExpression(maxExposureParameter.State, maxExposureParameter);
            }
            #endregion Max exposure
            #region Gain
            if (gainParameter != null)
            {
                // The chained assignment also updates gainVisible, so the groupBoxManual decision
                // below uses the current Show result.
                labelGain.Visible = labelGainHighest.Visible = labelGainLowest.Visible = trackBarGain.Visible = textBoxGain.Visible =
                gainVisible = mManager.EvaluateExpression(gainParameter.Show, gainParameter);

                groupBoxManualVisible = this.textBoxGain.Enabled =
                    this.labelGain.Enabled =
                    this.labelGainHighest.Enabled =
                    this.labelGainLowest.Enabled =
                    this.trackBarGain.Enabled =
                     mManager.EvaluateExpression(gainParameter.State, gainParameter);
            }
            #endregion Gain
            #region Exposure
            if (exposureParameter != null)
            {
                // exposureVisible is updated here too. When exposure is missing, it keeps the
                // false value set by Init.
                labelExposure.Visible = comboBoxExposure.Visible =
                exposureVisible = mManager.EvaluateExpression(exposureParameter.Show, exposureParameter);
                groupBoxManualEnabled = comboBoxExposure.Enabled = labelExposure.Enabled =
                    mManager.EvaluateExpression(exposureParameter.State, exposureParameter);
                    
            }
            #endregion Exposure
            #region Burst length
            if (burstLengthParameter != null)
            {
                textBoxBurstLength.Visible = trackBarBurstLength.Visible = labelBurstLength.Visible = labelBurstLengthMax.Visible = labelBurstLengthMin.Visible = mManager.EvaluateExpression(burstLengthParameter.Show, burstLengthParameter);
                textBoxBurstLength.Enabled = trackBarBurstLength.Enabled = labelBurstLength.Enabled = labelBurstLengthMax.Enabled = labelBurstLengthMin.Enabled = mManager.EvaluateExpression(burstLengthParameter.State, burstLengthParameter);
            } 
            #endregion Burst length
            #region Trigger type

            if (triggerTypeParameter != null)
            {
                labelTriggerType.Visible = comboBoxTriggerType.Visible = mManager.EvaluateExpression(triggerTypeParameter.Show, triggerTypeParameter);
                labelTriggerType.Enabled = comboBoxTriggerType.Enabled = mManager.EvaluateExpression(triggerTypeParameter.State, triggerTypeParameter);
            }
            #endregion Trigger type
            #region illumination
            if (illuminationParameter != null)
            {
                // Only radios whose item exists get their visibility from Show. The External
                // radio's visibility is not changed here, so it keeps the value Init gave it.
                if (illuminationParameter.Items2Val.Contains("Off"))
                {
                    radioButtonOff.Visible = mManager.EvaluateExpression(illuminationParameter.Show, illuminationParameter);
                }
                if (illuminationParameter.Items2Val.Contains("Internal"))
                {
                    radioButtonInternal.Visible = mManager.EvaluateExpression(illuminationParameter.Show, illuminationParameter);
                }
                radioButtonOff.Enabled = radioButtonInternal.Enabled = mManager.EvaluateExpression(illuminationParameter.State, illuminationParameter);
                // External also needs OUT 1 to be reserved when that parameter exists. Without it,
                // only the State expression decides.
                if (reserveForExtIlluParameter != null)
                {
                    radioButtonExternal.Enabled = reserveForExtIlluParameter.Value && mManager.EvaluateExpression(illuminationParameter.State, illuminationParameter);
                }
                else
                {
                    radioButtonExternal.Enabled = mManager.EvaluateExpression(illuminationParameter.State, illuminationParameter);
                }
            }
            #endregion illumination
            #region Target Led
            if (targetLedParameter != null)
            {
                checkBoxAimerEnabled.Visible = mManager.EvaluateExpression(targetLedParameter.Show, targetLedParameter);
                checkBoxAimerEnabled.Enabled = mManager.EvaluateExpression(targetLedParameter.State, targetLedParameter);
            }
            #endregion Target Led
            #region Live Display
            if (liveDisplayEnabledParameter != null)
            {
                checkBoxLiveDisplay.Visible = mManager.EvaluateExpression(liveDisplayEnabledParameter.Show, liveDisplayEnabledParameter);
                checkBoxLiveDisplay.Enabled = mManager.EvaluateExpression(liveDisplayEnabledParameter.State, liveDisplayEnabledParameter);
            }
            #endregion Live Display

            #region Interval
            if (intervalParameter != null)
            {
                labelInterval.Visible = labelIntervalMin.Visible = labelIntervalMax.Visible = trackBarInterval.Visible = textBoxInterval.Visible = mManager.EvaluateExpression(intervalParameter.Show, intervalParameter);
                labelInterval.Enabled = labelIntervalMin.Enabled = labelIntervalMax.Enabled = trackBarInterval.Enabled = textBoxInterval.Enabled = mManager.EvaluateExpression(intervalParameter.State, intervalParameter);
                // After the visibility changes, the min/max labels are brought to the front again
                // so the bar does not cover them.
                labelIntervalMin.BringToFront();
                labelIntervalMax.BringToFront();
            }
            #endregion Interval
            #region Timeout
            if (timeoutParameter != null)
            {
                textBoxTimeout.Visible = labelTimeout.Visible = mManager.EvaluateExpression(timeoutParameter.Show, timeoutParameter);
                textBoxTimeout.Enabled = labelTimeout.Enabled = mManager.EvaluateExpression(timeoutParameter.State, timeoutParameter);
            }
            #endregion Timeout

            #region groupBoxManual & groupBoxAuto
            // The group boxes are set last, from the flags gathered above, so they reflect every
            // row evaluated in this pass.
            groupBoxManual.Visible = (gainVisible || exposureVisible);
            groupBoxManual.Enabled = (groupBoxManualEnabled || groupBoxManualVisible);
            groupBoxAuto.Visible = groupBoxAutoVisible;
            groupBoxAuto.Enabled = groupBoxAutoEnabled;
            #endregion
        }
        #endregion EventHandling

        #region Public points
        /// <summary>
        /// Gives the owner access to the image viewer created in the constructor.
        /// </summary>
        public Viewer LSViewer
        {
            get
            {
                return viewer;
            }
        }

        #endregion Public points
    }// END class
}// END namespace
