/*
 * Binds a settings pane's WinForms controls, two ways, to parameters in the manager's setup tree,
 * which are found by their path strings. Setting Manager calls InitControlValues. That method
 * looks up each parameter, hides the controls of any that are missing, fills the rest from current
 * values and subscribes to their ValueChanged events, so changes on the model side move into the
 * controls. The control event handlers write user edits back into the same parameters. Every
 * looked-up parameter, null or not, goes into mContentParameters; Active, the show/state
 * dependency wiring and paramToSubscribe_ValueChanged all work from that list and from the
 * parameter fields. Calibration runs on a fresh thread that posts itself back to the UI thread,
 * and the calLock-guarded CalDialog field keeps at most one calibration dialog open. Setting
 * Manager to null calls UnInitControlValues, which removes the handlers on the current tree.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.UI;
using Cognex.GalnoRia.DataMan.Utils;
using Cognex.GalnoRia.DataMan.Data;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	/// <summary>
	/// Summary for CodeQualitySettingsPane.
	/// </summary>
	public class CodeQualitySettingsPane : PaneBase
	{
		#region Data
		/// <summary>
		/// Model behind the pane; every lookup goes through mManager.SetupContainer.MainSetup cast
		/// to ParameterTree, so a SetupContainer must be present before InitControlValues runs.
		/// </summary>
		private ManagerBase mManager;
		private Panel panelBack;
		/// <summary>
		/// Localized pane title, set in the constructor and again in SetLanguage, and returned by
		/// MenuItemName.
		/// </summary>
		private string mMenuItemName;
		/// <summary>
		/// Looked up and subscribed in InitControlValues but never added to mContentParameters, so
		/// it plays no part in Active or in the show/state dependency wiring.
		/// </summary>
		private DisplayParameter enabledLicensesParameter = null;

		/// <summary>
		/// Each *PathId string is a key into ContentDataObjects; a null result is read as "this
		/// setup has no such parameter", and the matching controls are hidden.
		/// </summary>
		private string enabledLicensesPathId = "/Info/Software/Enabled licenses";
		private EnumerationParameter codeQualityModeParameter = null;
		/// <summary>
		/// Drives the four quality-metric radio buttons; the item names matched here ("AIM-DPM
		/// Contract Compliant", "ISO/IEC 15415", "AS9132-LaserEtch", "AS9132-DotPeen") must equal
		/// the keys of Items2Val and the text of ValueDescription exactly.
		/// </summary>
		private string codeQualityModePathId = "/Code Quality Settings/Metric Selection Settings/Verify Method";
		private EnumerationParameter codeQualityModeOrigParameter = null;
		/// <summary>
		/// Has no control of its own; its ValueChanged handler opens the calibration dialog when
		/// the value reads "Calibrate System", and Calibrate saves and later writes back its
		/// earlier value.
		/// </summary>
		private string codeQualityModeOrigPathId = "/Code Quality Settings/Code Quality Mode";
		private BooleanParameter codeQualityEnabledParameter = null;
		/// <summary>
		/// Master switch: when false, groupBoxCodeQualityEnabled and everything in it is disabled,
		/// and Calibrate returns at once while this is null.
		/// </summary>
		private string codeQualityEnabledPathId = "/Code Quality Settings/Enabled";
		private BooleanParameter pcmParameter = null;
		private string pcmPathId = "/Code Quality Settings/Process Control Metrics";
		private CheckBox checkBoxPCM;
		private GroupBox groupBoxMode;
		private RadioButton radioButtonCCV;
		/// <summary>
		/// Looked up only when no verifier-setup parameter exists; otherwise it stays null, and
		/// SetLanguage, the dependency handler and UnInitControlValues skip it.
		/// </summary>
		private EnumerationParameter illuminationSettingParameter = null;
		private string illuminationSettingPathId = "/Code Quality Settings/Illumination setting";
		/// <summary>
		/// Holds either the literal "System calibrated" or a date string that is parsed under
		/// en-US; any other content, or a parse failure, shows the uncalibrated icon and text.
		/// </summary>
		private TextParameter calibrationDateParameter = null;
		private string calibrationDatePathId = "/Code Quality Settings/Calibration date";
		private GroupBox groupBoxCalibration;
		private Button buttonCalibrate;
		private GroupBox groupBoxIlluminationSetting;
		private ComboBox comboBoxIlluminationSetting;
		private Label labelCalibrate;
		/// <summary>
		/// pictureBoxCal and pictureBoxUnCal share one location, and BringToFront decides which of
		/// the two icons shows.
		/// </summary>
		private PictureBox pictureBoxCal;
		private PictureBox pictureBoxUnCal;
		/// <summary>
		/// Min pass grade and the 15415 min pass grade both use PaneUtils.InitEnumerationCombo, and
		/// both go back through ItemLocalizedToVal when the user picks an entry.
		/// </summary>
		private EnumerationParameter minPassGradeParameter = null;
		private string minPassGradePathId = "/Code Quality Settings/Minimum pass grade";
		private ComboBox comboBoxMinPassGrade;
		private Label labelMinPassGrade;
		private BooleanParameter graphicsOptionsParameter = null;
		private string graphicsOptionsPathId = "/Code Quality Settings/Graphical Output Settings/Graphics enabled";
		private CheckBox checkBoxGraphicsEnabled;
		private GroupBox groupBoxCodeQualityEnabled;
		private CheckBox checkBoxCodeQualityEnabled;
		private RadioButton radioButton15415;
		private RadioButton radioButtonLaserEtch;
		private RadioButton radioButtonDotPeen;

		/// <summary>
		/// Non-null only while a calibration dialog is open; Calibrate and
		/// codeQualityModeOrigParameter_ValueChanged open a dialog only when they find this null.
		/// </summary>
		private CalibrationDialog calDialog = null;
		/// <summary>
		/// Guards calDialog both inside the CalDialog property and around the check-then-create
		/// steps in the two dialog-opening methods.
		/// </summary>
		private object calLock = new object();
		/// <summary>
		/// Stored and returned by Advanced; nothing in this pane reads it.
		/// </summary>
		private bool mAdvanced;
		private Label labelMinPassGrade15415;
		private ComboBox comboBoxMinPassGrade15415;
		private EnumerationParameter minPassGrade15415Parameter = null;
		private string minPassGrade15415PathId = "/Code Quality Settings/Minimum pass grade 15415";

		/// <summary>
		/// Physical units enumeration; the pane shows it as a combo box inside groupBoxMode.
		/// </summary>
		private EnumerationParameter unitsParameter = null;
		private string unitsPathId = "/Code Quality Settings/Metric Selection Settings/Physical units";
		private Label labelUnits;
		private ComboBox comboBoxUnits;

		private GroupBox groupBoxIlluminationSettingNew;
		private CheckBox checkBoxEnable90;
		private CheckBox checkBoxEnable30Q;
		private CheckBox checkBoxEnable30TEW;
		private CheckBox checkBoxEnable30TNS;
		private CheckBox checkBoxEnableCustom;

		/// <summary>
		/// The five verifier-setup switches; if any one of them is present, InitControlValues shows
		/// groupBoxIlluminationSettingNew and skips the older illumination combo altogether.
		/// </summary>
		private BooleanParameter enable90Parameter = null;
		private BooleanParameter enable30QParameter = null;
		private BooleanParameter enable30TEWParameter = null;
		private BooleanParameter enable30TNSParameter = null;
		private BooleanParameter enableCustomParameter = null;

		private string enable90PathId = "/Code Quality Settings/Verifier Setups/Bright field 90/Enabled";
		private string enable30QPathId = "/Code Quality Settings/Verifier Setups/Dark field 30Q/Enabled";
		private string enable30TEWPathId = "/Code Quality Settings/Verifier Setups/Dark field 30T EW/Enabled";
		private string enable30TNSPathId = "/Code Quality Settings/Verifier Setups/Dark field 30T NS/Enabled";
		private string enableCustomPathId = "/Code Quality Settings/Verifier Setups/Custom light configuration/Enabled";

		private PictureBox pictureBoxWarning;
		private GroupBox groupBoxCustom;
		private Panel panelCustom;

		private TextBox textBoxName;
		private TextBox textBoxGradeDescriptor;
		private TextBox textBoxLightWavelength;
		private ComboBox comboBoxIOLine;
		private Label labelIOLine;
		private Label labelLightWavelength;
		private Label labelGradeDescriptor;
		private Label labelName;

		/// <summary>
		/// Fields of the custom light configuration, shown in groupBoxCustom inside panelCustom;
		/// the two text parameters and the wavelength are committed on Leave or Return, and the
		/// output line is committed on combo selection.
		/// </summary>
		private TextParameter customNameParameter = null;
		private TextParameter customGradeDescriptorParameter = null;
		private IntegerParameter customLightWavelengthParameter = null;
		private IntegerParameter customIOLineParameter = null;

		private string customNamePathId = "/Code Quality Settings/Verifier Setups/Custom light configuration/Description";
		private string customGradeDescriptorPathId = "/Code Quality Settings/Verifier Setups/Custom light configuration/AIM-DPM Descriptor";
		private string customLightWavelengthPathId = "/Code Quality Settings/Verifier Setups/Custom light configuration/Light Wavelength";
		private string customIOLinePathId = "/Code Quality Settings/Verifier Setups/Custom light configuration/Output Line";

		private Label labelWarning;
		
		/// <summary>
		/// Reset on each InitControlValues and set by CheckCalibration, so the "not calibrated"
		/// prompt appears at most once per initialization.
		/// </summary>
		private bool alreadyWarnedUncalibrated = false;
		/// <summary>
		/// Both panels are visible only when the mode parameter exists and /Info/DeviceID reads
		/// "14"; panelOnlyDm100 holds three of the mode radio buttons, and panelOnlyDM100_2 holds
		/// the 15415 min pass grade.
		/// </summary>
		private Panel panelOnlyDm100;
		private Panel panelOnlyDM100_2;

		#region Component Designer generated variables
		/// <summary>
		/// Designer container; Dispose releases it when disposing is true.
		/// </summary>
		private System.ComponentModel.Container components; 
		#endregion //Component Designer generated variables
		#endregion

		#region Constructors
		/// <summary>
		/// Constructor
		/// </summary>
		public CodeQualitySettingsPane()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Set custom menu entry
			string menuItemName = UIResources.GetString("CodeQualitySettingsPaneName");
			// Name is set to the English pane name here, and InitControlValues may replace it
			// later depending on /Info/DeviceID.
			this.mMenuItemName = menuItemName;
			this.Text = menuItemName;
			this.Name = Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("CodeQualitySettingsPaneNameEnglish");
			// The pane starts hidden, and CheckCalibration does nothing while Visible is false.
			this.Visible = false;
		}
		#endregion

		#region Properties
		/// <summary>
		/// thread safe access to the CalibrationDialog
		/// </summary>
		private CalibrationDialog CalDialog
		{
			// Reads and writes both take calLock; callers that also hold calLock, as Calibrate
			// does, nest safely because C# lock (Monitor) is reentrant on the same thread.
			get
			{
				CalibrationDialog retVal = null;
				lock (calLock)
				{
					retVal = calDialog;
				}
				return retVal;
			}
			set
			{
				lock (calLock)
				{
					calDialog = value;
				}
			}
		}
		/// <summary>
		/// Applies the current language to the texts of this pane
		/// </summary>
		public override void SetLanguage()
		{
			// Set custom menu entry
			string menuItemName = UIResources.GetString("CodeQualitySettingsPaneName");
			// Menu title and Text are refreshed first, and then every fixed control caption is
			// reloaded from UIResources.
			this.mMenuItemName = menuItemName;
			this.Text = menuItemName;

			// set resources as needed
			groupBoxMode.Text = UIResources.GetString("gbQualityMetrics");
			radioButtonCCV.Text = UIResources.GetString("rbCCVEnabled");
			radioButton15415.Text = UIResources.GetString("rbIso15415");
			radioButtonLaserEtch.Text = UIResources.GetString("rbLaserEtch");
			radioButtonDotPeen.Text = UIResources.GetString("rbDotPeen");
			checkBoxPCM.Text = UIResources.GetString("cbPCMEnabled");

			groupBoxCalibration.Text = UIResources.GetString("gbCalibrate");
			buttonCalibrate.Text = UIResources.GetString("btnCalibrate");
			groupBoxIlluminationSetting.Text = UIResources.GetString("gbIlluminationSetting");

			labelMinPassGrade.Text = UIResources.GetString("lblMinPassGrade");
			labelMinPassGrade15415.Text = UIResources.GetString("lblMinPassGrade");
			labelUnits.Text = UIResources.GetString("lblUnits");

			checkBoxGraphicsEnabled.Text = UIResources.GetString("lblGraphicsOptions");

			groupBoxIlluminationSettingNew.Text = UIResources.GetString("gbIlluminationSetting");

			checkBoxEnable90.Text = UIResources.GetString("cbCQEnable90");
			checkBoxEnable30Q.Text = UIResources.GetString("cbCQEnable30Q");
			checkBoxEnable30TEW.Text = UIResources.GetString("cbCQEnable30TEW");
			checkBoxEnable30TNS.Text = UIResources.GetString("cbCQEnable30TNS");

			groupBoxCustom.Text = UIResources.GetString("cbCQEnableCustom");

			labelWarning.Text = UIResources.GetString("lblCQWarning");

			labelName.Text = UIResources.GetString("lblCQCustomName");
			labelGradeDescriptor.Text = UIResources.GetString("lblCQCustomGradeDescriptor");
			labelLightWavelength.Text = UIResources.GetString("lblCQCustomLightWavelength");
			labelIOLine.Text = UIResources.GetString("lblCQCustomIOLine");

			// The enumeration combos hold localized item strings, so after a language change they
			// are rebuilt from the parameter; this only happens once InitControlValues has set the
			// fields, and before that they are null and skipped.
			if (this.illuminationSettingParameter != null)
			{
				PaneUtils.InitEnumerationCombo(this.comboBoxIlluminationSetting, this.illuminationSettingParameter);
			}
			if (this.minPassGradeParameter != null)
			{
				PaneUtils.InitEnumerationCombo(this.comboBoxMinPassGrade, this.minPassGradeParameter);
			}
			if (this.minPassGrade15415Parameter != null)
			{
				PaneUtils.InitEnumerationCombo(this.comboBoxMinPassGrade15415, this.minPassGrade15415Parameter);
			}
			if (this.unitsParameter != null)
			{
				PaneUtils.InitEnumerationCombo(this.comboBoxUnits, this.unitsParameter);
			}
		}

		/// <summary>
		/// Determines whether the pane is ready to be interacted with
		/// </summary>
		public override bool Active
		{
			get
			{
				// True as soon as any entry in mContentParameters is non-null; before a manager is
				// set the list is empty and this returns false, and the getter ignores
				// base.Active.
				bool active = false;
				foreach (ContentParameter param in mContentParameters)
				{
					if (param != null)
					{
						active = true;
						break;
					}
				}
				return active;
			}
			set
			{
				// Only forwards to the base class; the getter above computes its own answer
				// instead of reading this back.
				base.Active = value;
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is disposed only on an explicit Dispose(true), and the base class then
			// releases the controls.
			if ( disposing )
			{
				if (components != null) 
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CodeQualitySettingsPane));
			this.panelBack = new System.Windows.Forms.Panel();
			this.checkBoxCodeQualityEnabled = new System.Windows.Forms.CheckBox();
			this.groupBoxCodeQualityEnabled = new System.Windows.Forms.GroupBox();
			this.groupBoxIlluminationSettingNew = new System.Windows.Forms.GroupBox();
			this.labelWarning = new System.Windows.Forms.Label();
			this.panelCustom = new System.Windows.Forms.Panel();
			this.groupBoxCustom = new System.Windows.Forms.GroupBox();
			this.labelIOLine = new System.Windows.Forms.Label();
			this.labelLightWavelength = new System.Windows.Forms.Label();
			this.labelGradeDescriptor = new System.Windows.Forms.Label();
			this.labelName = new System.Windows.Forms.Label();
			this.comboBoxIOLine = new System.Windows.Forms.ComboBox();
			this.textBoxLightWavelength = new System.Windows.Forms.TextBox();
			this.textBoxGradeDescriptor = new System.Windows.Forms.TextBox();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.pictureBoxWarning = new System.Windows.Forms.PictureBox();
			this.checkBoxEnableCustom = new System.Windows.Forms.CheckBox();
			this.checkBoxEnable30TNS = new System.Windows.Forms.CheckBox();
			this.checkBoxEnable30TEW = new System.Windows.Forms.CheckBox();
			this.checkBoxEnable30Q = new System.Windows.Forms.CheckBox();
			this.checkBoxEnable90 = new System.Windows.Forms.CheckBox();
			this.groupBoxCalibration = new System.Windows.Forms.GroupBox();
			this.pictureBoxUnCal = new System.Windows.Forms.PictureBox();
			this.pictureBoxCal = new System.Windows.Forms.PictureBox();
			this.labelCalibrate = new System.Windows.Forms.Label();
			this.buttonCalibrate = new System.Windows.Forms.Button();
			this.groupBoxIlluminationSetting = new System.Windows.Forms.GroupBox();
			this.comboBoxIlluminationSetting = new System.Windows.Forms.ComboBox();
			this.groupBoxMode = new System.Windows.Forms.GroupBox();
			this.panelOnlyDM100_2 = new System.Windows.Forms.Panel();
			this.comboBoxMinPassGrade15415 = new System.Windows.Forms.ComboBox();
			this.labelMinPassGrade15415 = new System.Windows.Forms.Label();
			this.panelOnlyDm100 = new System.Windows.Forms.Panel();
			this.radioButtonLaserEtch = new System.Windows.Forms.RadioButton();
			this.radioButton15415 = new System.Windows.Forms.RadioButton();
			this.radioButtonDotPeen = new System.Windows.Forms.RadioButton();
			this.labelUnits = new System.Windows.Forms.Label();
			this.comboBoxUnits = new System.Windows.Forms.ComboBox();
			this.radioButtonCCV = new System.Windows.Forms.RadioButton();
			this.checkBoxPCM = new System.Windows.Forms.CheckBox();
			this.labelMinPassGrade = new System.Windows.Forms.Label();
			this.comboBoxMinPassGrade = new System.Windows.Forms.ComboBox();
			this.checkBoxGraphicsEnabled = new System.Windows.Forms.CheckBox();
			this.panelBack.SuspendLayout();
			this.groupBoxCodeQualityEnabled.SuspendLayout();
			this.groupBoxIlluminationSettingNew.SuspendLayout();
			this.panelCustom.SuspendLayout();
			this.groupBoxCustom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarning)).BeginInit();
			this.groupBoxCalibration.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxUnCal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCal)).BeginInit();
			this.groupBoxIlluminationSetting.SuspendLayout();
			this.groupBoxMode.SuspendLayout();
			this.panelOnlyDM100_2.SuspendLayout();
			this.panelOnlyDm100.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelBack
			// 
			this.panelBack.Controls.Add(this.checkBoxCodeQualityEnabled);
			this.panelBack.Controls.Add(this.groupBoxCodeQualityEnabled);
			this.panelBack.Location = new System.Drawing.Point(0, 32);
			this.panelBack.Name = "panelBack";
			this.panelBack.Size = new System.Drawing.Size(440, 548);
			this.panelBack.TabIndex = 13;
			// 
			// checkBoxCodeQualityEnabled
			// 
			this.checkBoxCodeQualityEnabled.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
			this.checkBoxCodeQualityEnabled.Location = new System.Drawing.Point(8, 8);
			this.checkBoxCodeQualityEnabled.Name = "checkBoxCodeQualityEnabled";
			this.checkBoxCodeQualityEnabled.Size = new System.Drawing.Size(16, 24);
			this.checkBoxCodeQualityEnabled.TabIndex = 1;
			this.checkBoxCodeQualityEnabled.CheckedChanged += new System.EventHandler(this.checkBoxCodeQualityEnabled_CheckedChanged);
			// 
			// groupBoxCodeQualityEnabled
			// 
			this.groupBoxCodeQualityEnabled.Controls.Add(this.groupBoxIlluminationSettingNew);
			this.groupBoxCodeQualityEnabled.Controls.Add(this.groupBoxCalibration);
			this.groupBoxCodeQualityEnabled.Controls.Add(this.groupBoxIlluminationSetting);
			this.groupBoxCodeQualityEnabled.Controls.Add(this.groupBoxMode);
			this.groupBoxCodeQualityEnabled.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxCodeQualityEnabled.Location = new System.Drawing.Point(24, 8);
			this.groupBoxCodeQualityEnabled.Name = "groupBoxCodeQualityEnabled";
			this.groupBoxCodeQualityEnabled.Size = new System.Drawing.Size(408, 539);
			this.groupBoxCodeQualityEnabled.TabIndex = 0;
			this.groupBoxCodeQualityEnabled.TabStop = false;
			this.groupBoxCodeQualityEnabled.Text = "Code Quality Enabled";
			// 
			// groupBoxIlluminationSettingNew
			// 
			this.groupBoxIlluminationSettingNew.Controls.Add(this.labelWarning);
			this.groupBoxIlluminationSettingNew.Controls.Add(this.panelCustom);
			this.groupBoxIlluminationSettingNew.Controls.Add(this.pictureBoxWarning);
			this.groupBoxIlluminationSettingNew.Controls.Add(this.checkBoxEnableCustom);
			this.groupBoxIlluminationSettingNew.Controls.Add(this.checkBoxEnable30TNS);
			this.groupBoxIlluminationSettingNew.Controls.Add(this.checkBoxEnable30TEW);
			this.groupBoxIlluminationSettingNew.Controls.Add(this.checkBoxEnable30Q);
			this.groupBoxIlluminationSettingNew.Controls.Add(this.checkBoxEnable90);
			this.groupBoxIlluminationSettingNew.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxIlluminationSettingNew.Location = new System.Drawing.Point(8, 274);
			this.groupBoxIlluminationSettingNew.Name = "groupBoxIlluminationSettingNew";
			this.groupBoxIlluminationSettingNew.Size = new System.Drawing.Size(392, 260);
			this.groupBoxIlluminationSettingNew.TabIndex = 4;
			this.groupBoxIlluminationSettingNew.TabStop = false;
			// 
			// labelWarning
			// 
			this.labelWarning.Location = new System.Drawing.Point(272, 24);
			this.labelWarning.Name = "labelWarning";
			this.labelWarning.Size = new System.Drawing.Size(112, 117);
			this.labelWarning.TabIndex = 8;
			this.labelWarning.Text = "label1";
			// 
			// panelCustom
			// 
			this.panelCustom.Controls.Add(this.groupBoxCustom);
			this.panelCustom.Location = new System.Drawing.Point(33, 144);
			this.panelCustom.Name = "panelCustom";
			this.panelCustom.Size = new System.Drawing.Size(352, 110);
			this.panelCustom.TabIndex = 7;
			// 
			// groupBoxCustom
			// 
			this.groupBoxCustom.Controls.Add(this.labelIOLine);
			this.groupBoxCustom.Controls.Add(this.labelLightWavelength);
			this.groupBoxCustom.Controls.Add(this.labelGradeDescriptor);
			this.groupBoxCustom.Controls.Add(this.labelName);
			this.groupBoxCustom.Controls.Add(this.comboBoxIOLine);
			this.groupBoxCustom.Controls.Add(this.textBoxLightWavelength);
			this.groupBoxCustom.Controls.Add(this.textBoxGradeDescriptor);
			this.groupBoxCustom.Controls.Add(this.textBoxName);
			this.groupBoxCustom.Dock = DockStyle.Fill;
			this.groupBoxCustom.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxCustom.Location = new System.Drawing.Point(0, 0);
			this.groupBoxCustom.Name = "groupBoxCustom";
			this.groupBoxCustom.Size = new System.Drawing.Size(352, 110);
			this.groupBoxCustom.TabIndex = 6;
			this.groupBoxCustom.TabStop = false;
			this.groupBoxCustom.Text = "groupBox1";
			// 
			// labelIOLine
			// 
			this.labelIOLine.Location = new System.Drawing.Point(232, 72);
			this.labelIOLine.Name = "labelIOLine";
			this.labelIOLine.Size = new System.Drawing.Size(56, 23);
			this.labelIOLine.TabIndex = 7;
			this.labelIOLine.Text = "label4";
			// 
			// labelLightWavelength
			// 
			this.labelLightWavelength.Location = new System.Drawing.Point(8, 72);
			this.labelLightWavelength.Name = "labelLightWavelength";
			this.labelLightWavelength.Size = new System.Drawing.Size(120, 32);
			this.labelLightWavelength.TabIndex = 6;
			this.labelLightWavelength.Text = "label3";
			// 
			// labelGradeDescriptor
			// 
			this.labelGradeDescriptor.Location = new System.Drawing.Point(8, 48);
			this.labelGradeDescriptor.Name = "labelGradeDescriptor";
			this.labelGradeDescriptor.Size = new System.Drawing.Size(120, 23);
			this.labelGradeDescriptor.TabIndex = 5;
			this.labelGradeDescriptor.Text = "label2";
			// 
			// labelName
			// 
			this.labelName.Location = new System.Drawing.Point(8, 24);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(120, 23);
			this.labelName.TabIndex = 4;
			this.labelName.Text = "label1";
			// 
			// comboBoxIOLine
			// 
			this.comboBoxIOLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxIOLine.Location = new System.Drawing.Point(288, 72);
			this.comboBoxIOLine.Name = "comboBoxIOLine";
			this.comboBoxIOLine.Size = new System.Drawing.Size(56, 21);
			this.comboBoxIOLine.TabIndex = 3;
			this.comboBoxIOLine.SelectedIndexChanged += new System.EventHandler(this.comboBoxIOLine_SelectedIndexChanged);
			// 
			// textBoxLightWavelength
			// 
			this.textBoxLightWavelength.Location = new System.Drawing.Point(128, 72);
			this.textBoxLightWavelength.Name = "textBoxLightWavelength";
			this.textBoxLightWavelength.Size = new System.Drawing.Size(96, 20);
			this.textBoxLightWavelength.TabIndex = 2;
			this.textBoxLightWavelength.Leave += new System.EventHandler(this.textBoxLightWavelength_Leave);
			this.textBoxLightWavelength.KeyDown += new KeyEventHandler(this.textBoxLightWavelength_KeyDown);
			// 
			// textBoxGradeDescriptor
			// 
			this.textBoxGradeDescriptor.Location = new System.Drawing.Point(128, 48);
			this.textBoxGradeDescriptor.Name = "textBoxGradeDescriptor";
			this.textBoxGradeDescriptor.Size = new System.Drawing.Size(96, 20);
			this.textBoxGradeDescriptor.TabIndex = 1;
			this.textBoxGradeDescriptor.Leave += new System.EventHandler(this.textBoxGradeDescriptor_Leave);
			this.textBoxGradeDescriptor.KeyDown += new KeyEventHandler(this.textBoxGradeDescriptor_KeyDown);
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(128, 24);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(216, 20);
			this.textBoxName.TabIndex = 0;
			this.textBoxName.Leave += new System.EventHandler(this.textBoxName_Leave);
			this.textBoxName.KeyDown += new KeyEventHandler(this.textBoxName_KeyDown);
			// 
			// pictureBoxWarning
			// 
			this.pictureBoxWarning.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxWarning.Image")));
			this.pictureBoxWarning.Location = new System.Drawing.Point(248, 24);
			this.pictureBoxWarning.Name = "pictureBoxWarning";
			this.pictureBoxWarning.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxWarning.TabIndex = 5;
			this.pictureBoxWarning.TabStop = false;
			// 
			// checkBoxEnableCustom
			// 
			this.checkBoxEnableCustom.Location = new System.Drawing.Point(16, 144);
			this.checkBoxEnableCustom.Name = "checkBoxEnableCustom";
			this.checkBoxEnableCustom.Size = new System.Drawing.Size(16, 24);
			this.checkBoxEnableCustom.TabIndex = 4;
			this.checkBoxEnableCustom.CheckedChanged += new System.EventHandler(this.checkBoxEnableCustom_CheckedChanged);
			// 
			// checkBoxEnable30TNS
			// 
			this.checkBoxEnable30TNS.Location = new System.Drawing.Point(16, 112);
			this.checkBoxEnable30TNS.Name = "checkBoxEnable30TNS";
			this.checkBoxEnable30TNS.Size = new System.Drawing.Size(248, 32);
			this.checkBoxEnable30TNS.TabIndex = 3;
			this.checkBoxEnable30TNS.Text = "checkBox4";
			this.checkBoxEnable30TNS.CheckedChanged += new System.EventHandler(this.checkBoxEnable30TNS_CheckedChanged);
			// 
			// checkBoxEnable30TEW
			// 
			this.checkBoxEnable30TEW.Location = new System.Drawing.Point(16, 80);
			this.checkBoxEnable30TEW.Name = "checkBoxEnable30TEW";
			this.checkBoxEnable30TEW.Size = new System.Drawing.Size(248, 32);
			this.checkBoxEnable30TEW.TabIndex = 2;
			this.checkBoxEnable30TEW.Text = "checkBox3";
			this.checkBoxEnable30TEW.CheckedChanged += new System.EventHandler(this.checkBoxEnable30TEW_CheckedChanged);
			// 
			// checkBoxEnable30Q
			// 
			this.checkBoxEnable30Q.Location = new System.Drawing.Point(16, 48);
			this.checkBoxEnable30Q.Name = "checkBoxEnable30Q";
			this.checkBoxEnable30Q.Size = new System.Drawing.Size(232, 32);
			this.checkBoxEnable30Q.TabIndex = 1;
			this.checkBoxEnable30Q.Text = "checkBox2";
			this.checkBoxEnable30Q.CheckedChanged += new System.EventHandler(this.checkBoxEnable30Q_CheckedChanged);
			// 
			// checkBoxEnable90
			// 
			this.checkBoxEnable90.Location = new System.Drawing.Point(16, 16);
			this.checkBoxEnable90.Name = "checkBoxEnable90";
			this.checkBoxEnable90.Size = new System.Drawing.Size(224, 32);
			this.checkBoxEnable90.TabIndex = 0;
			this.checkBoxEnable90.Text = "checkBox1";
			this.checkBoxEnable90.CheckedChanged += new System.EventHandler(this.checkBoxEnable90_CheckedChanged);
			// 
			// groupBoxCalibration
			// 
			this.groupBoxCalibration.Controls.Add(this.pictureBoxUnCal);
			this.groupBoxCalibration.Controls.Add(this.pictureBoxCal);
			this.groupBoxCalibration.Controls.Add(this.labelCalibrate);
			this.groupBoxCalibration.Controls.Add(this.buttonCalibrate);
			this.groupBoxCalibration.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxCalibration.Location = new System.Drawing.Point(8, 16);
			this.groupBoxCalibration.Name = "groupBoxCalibration";
			this.groupBoxCalibration.Size = new System.Drawing.Size(392, 56);
			this.groupBoxCalibration.TabIndex = 2;
			this.groupBoxCalibration.TabStop = false;
			// 
			// pictureBoxUnCal
			// 
			this.pictureBoxUnCal.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxUnCal.Image")));
			this.pictureBoxUnCal.Location = new System.Drawing.Point(16, 24);
			this.pictureBoxUnCal.Name = "pictureBoxUnCal";
			this.pictureBoxUnCal.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxUnCal.TabIndex = 3;
			this.pictureBoxUnCal.TabStop = false;
			// 
			// pictureBoxCal
			// 
			this.pictureBoxCal.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxCal.Image")));
			this.pictureBoxCal.Location = new System.Drawing.Point(16, 24);
			this.pictureBoxCal.Name = "pictureBoxCal";
			this.pictureBoxCal.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxCal.TabIndex = 2;
			this.pictureBoxCal.TabStop = false;
			// 
			// labelCalibrate
			// 
			this.labelCalibrate.Location = new System.Drawing.Point(40, 24);
			this.labelCalibrate.Name = "labelCalibrate";
			this.labelCalibrate.Size = new System.Drawing.Size(248, 23);
			this.labelCalibrate.TabIndex = 1;
			// 
			// buttonCalibrate
			// 
			this.buttonCalibrate.Location = new System.Drawing.Point(288, 20);
			this.buttonCalibrate.Name = "buttonCalibrate";
			this.buttonCalibrate.Size = new System.Drawing.Size(96, 24);
			this.buttonCalibrate.TabIndex = 0;
			this.buttonCalibrate.Text = "Calibrate";
			this.buttonCalibrate.Click += new System.EventHandler(this.buttonCalibrate_Click);
			// 
			// groupBoxIlluminationSetting
			// 
			this.groupBoxIlluminationSetting.Controls.Add(this.comboBoxIlluminationSetting);
			this.groupBoxIlluminationSetting.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxIlluminationSetting.Location = new System.Drawing.Point(8, 336);
			this.groupBoxIlluminationSetting.Name = "groupBoxIlluminationSetting";
			this.groupBoxIlluminationSetting.Size = new System.Drawing.Size(392, 56);
			this.groupBoxIlluminationSetting.TabIndex = 3;
			this.groupBoxIlluminationSetting.TabStop = false;
			// 
			// comboBoxIlluminationSetting
			// 
			this.comboBoxIlluminationSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxIlluminationSetting.Location = new System.Drawing.Point(136, 24);
			this.comboBoxIlluminationSetting.Name = "comboBoxIlluminationSetting";
			this.comboBoxIlluminationSetting.Size = new System.Drawing.Size(121, 21);
			this.comboBoxIlluminationSetting.TabIndex = 0;
			this.comboBoxIlluminationSetting.SelectedIndexChanged += new System.EventHandler(this.comboBoxIlluminationSetting_SelectedIndexChanged);
			// 
			// groupBoxMode
			// 
			this.groupBoxMode.Controls.Add(this.panelOnlyDM100_2);
			this.groupBoxMode.Controls.Add(this.panelOnlyDm100);
			this.groupBoxMode.Controls.Add(this.labelUnits);
			this.groupBoxMode.Controls.Add(this.comboBoxUnits);
			this.groupBoxMode.Controls.Add(this.radioButtonCCV);
			this.groupBoxMode.Controls.Add(this.checkBoxPCM);
			this.groupBoxMode.Controls.Add(this.labelMinPassGrade);
			this.groupBoxMode.Controls.Add(this.comboBoxMinPassGrade);
			this.groupBoxMode.Controls.Add(this.checkBoxGraphicsEnabled);
			this.groupBoxMode.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxMode.Location = new System.Drawing.Point(8, 80);
			this.groupBoxMode.Name = "groupBoxMode";
			this.groupBoxMode.Size = new System.Drawing.Size(392, 186);
			this.groupBoxMode.TabIndex = 0;
			this.groupBoxMode.TabStop = false;
			// 
			// panelOnlyDM100_2
			// 
			this.panelOnlyDM100_2.Controls.Add(this.comboBoxMinPassGrade15415);
			this.panelOnlyDM100_2.Controls.Add(this.labelMinPassGrade15415);
			this.panelOnlyDM100_2.Location = new System.Drawing.Point(168, 56);
			this.panelOnlyDM100_2.Name = "panelOnlyDM100_2";
			this.panelOnlyDM100_2.Size = new System.Drawing.Size(216, 32);
			this.panelOnlyDM100_2.TabIndex = 11;
			// 
			// comboBoxMinPassGrade15415
			// 
			this.comboBoxMinPassGrade15415.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxMinPassGrade15415.Location = new System.Drawing.Point(112, 4);
			this.comboBoxMinPassGrade15415.Name = "comboBoxMinPassGrade15415";
			this.comboBoxMinPassGrade15415.Size = new System.Drawing.Size(104, 21);
			this.comboBoxMinPassGrade15415.TabIndex = 6;
			this.comboBoxMinPassGrade15415.SelectedIndexChanged += new EventHandler(this.comboBoxMinPassGrade15415_SelectedIndexChanged);
			// 
			// labelMinPassGrade15415
			// 
			this.labelMinPassGrade15415.Location = new System.Drawing.Point(0, 0);
			this.labelMinPassGrade15415.Name = "labelMinPassGrade15415";
			this.labelMinPassGrade15415.Size = new System.Drawing.Size(112, 32);
			this.labelMinPassGrade15415.TabIndex = 7;
			this.labelMinPassGrade15415.Text = "label1";
			this.labelMinPassGrade15415.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// panelOnlyDm100
			// 
			this.panelOnlyDm100.Controls.Add(this.radioButtonLaserEtch);
			this.panelOnlyDm100.Controls.Add(this.radioButton15415);
			this.panelOnlyDm100.Controls.Add(this.radioButtonDotPeen);
			this.panelOnlyDm100.Location = new System.Drawing.Point(16, 56);
			this.panelOnlyDm100.Name = "panelOnlyDm100";
			this.panelOnlyDm100.Size = new System.Drawing.Size(153, 96);
			this.panelOnlyDm100.TabIndex = 10;
			// 
			// radioButtonLaserEtch
			// 
			this.radioButtonLaserEtch.Location = new System.Drawing.Point(0, 32);
			this.radioButtonLaserEtch.Name = "radioButtonLaserEtch";
			this.radioButtonLaserEtch.Size = new System.Drawing.Size(153, 32);
			this.radioButtonLaserEtch.TabIndex = 4;
			this.radioButtonLaserEtch.Text = "LaserEtch";
			this.radioButtonLaserEtch.CheckedChanged += new System.EventHandler(this.radioButtonLaserEtch_CheckedChanged);
			// 
			// radioButton15415
			// 
			this.radioButton15415.Location = new System.Drawing.Point(0, 0);
			this.radioButton15415.Name = "radioButton15415";
			this.radioButton15415.Size = new System.Drawing.Size(168, 32);
			this.radioButton15415.TabIndex = 3;
			this.radioButton15415.Text = "15415";
			this.radioButton15415.CheckedChanged += new System.EventHandler(this.radioButton15415_CheckedChanged);
			// 
			// radioButtonDotPeen
			// 
			this.radioButtonDotPeen.Location = new System.Drawing.Point(0, 64);
			this.radioButtonDotPeen.Name = "radioButtonDotPeen";
			this.radioButtonDotPeen.Size = new System.Drawing.Size(168, 32);
			this.radioButtonDotPeen.TabIndex = 5;
			this.radioButtonDotPeen.Text = "DotPeen";
			this.radioButtonDotPeen.CheckedChanged += new System.EventHandler(this.radioButtonDotPeen_CheckedChanged);
			// 
			// labelUnits
			// 
			this.labelUnits.Location = new System.Drawing.Point(168, 88);
			this.labelUnits.Name = "labelUnits";
			this.labelUnits.Size = new System.Drawing.Size(112, 32);
			this.labelUnits.TabIndex = 9;
			this.labelUnits.Text = "label1";
			this.labelUnits.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// comboBoxUnits
			// 
			this.comboBoxUnits.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxUnits.Location = new System.Drawing.Point(280, 92);
			this.comboBoxUnits.Name = "comboBoxUnits";
			this.comboBoxUnits.Size = new System.Drawing.Size(104, 21);
			this.comboBoxUnits.TabIndex = 8;
			this.comboBoxUnits.SelectedIndexChanged += new EventHandler(this.comboBoxUnits_SelectedIndexChanged);
			// 
			// radioButtonCCV
			// 
			this.radioButtonCCV.Location = new System.Drawing.Point(16, 24);
			this.radioButtonCCV.Name = "radioButtonCCV";
			this.radioButtonCCV.Size = new System.Drawing.Size(153, 32);
			this.radioButtonCCV.TabIndex = 2;
			this.radioButtonCCV.Text = "CCV";
			this.radioButtonCCV.CheckedChanged += new System.EventHandler(this.radioButtonCCV_CheckedChanged);
			// 
			// checkBoxPCM
			// 
			this.checkBoxPCM.Location = new System.Drawing.Point(16, 152);
			this.checkBoxPCM.Name = "checkBoxPCM";
			this.checkBoxPCM.Size = new System.Drawing.Size(168, 24);
			this.checkBoxPCM.TabIndex = 0;
			this.checkBoxPCM.Text = "PCM";
			this.checkBoxPCM.CheckedChanged += new System.EventHandler(this.checkBoxPCM_CheckedChanged);
			// 
			// labelMinPassGrade
			// 
			this.labelMinPassGrade.Location = new System.Drawing.Point(168, 24);
			this.labelMinPassGrade.Name = "labelMinPassGrade";
			this.labelMinPassGrade.Size = new System.Drawing.Size(112, 32);
			this.labelMinPassGrade.TabIndex = 3;
			this.labelMinPassGrade.Text = "label1";
			this.labelMinPassGrade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBoxMinPassGrade
			// 
			this.comboBoxMinPassGrade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxMinPassGrade.Location = new System.Drawing.Point(280, 28);
			this.comboBoxMinPassGrade.Name = "comboBoxMinPassGrade";
			this.comboBoxMinPassGrade.Size = new System.Drawing.Size(104, 21);
			this.comboBoxMinPassGrade.TabIndex = 1;
			this.comboBoxMinPassGrade.SelectedIndexChanged += new System.EventHandler(this.comboBoxMinPassGrade_SelectedIndexChanged);
			// 
			// checkBoxGraphicsEnabled
			// 
			this.checkBoxGraphicsEnabled.Location = new System.Drawing.Point(216, 152);
			this.checkBoxGraphicsEnabled.Name = "checkBoxGraphicsEnabled";
			this.checkBoxGraphicsEnabled.Size = new System.Drawing.Size(168, 24);
			this.checkBoxGraphicsEnabled.TabIndex = 4;
			this.checkBoxGraphicsEnabled.Text = "checkBox1";
			this.checkBoxGraphicsEnabled.CheckedChanged += new System.EventHandler(this.checkBoxGraphicsEnabled_CheckedChanged);
			// 
			// CodeQualitySettingsPane
			// 
			this.Controls.Add(this.panelBack);
			this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
			this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
			this.Name = "CodeQualitySettingsPane";
			this.Size = new System.Drawing.Size(456, 583);
			this.Layout += new System.Windows.Forms.LayoutEventHandler(this.SymbologyPane_Layout);
			this.Controls.SetChildIndex(this.panelBack, 0);
			this.panelBack.ResumeLayout(false);
			this.groupBoxCodeQualityEnabled.ResumeLayout(false);
			this.groupBoxIlluminationSettingNew.ResumeLayout(false);
			this.panelCustom.ResumeLayout(false);
			this.groupBoxCustom.ResumeLayout(false);
			this.groupBoxCustom.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarning)).EndInit();
			this.groupBoxCalibration.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxUnCal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCal)).EndInit();
			this.groupBoxIlluminationSetting.ResumeLayout(false);
			this.groupBoxMode.ResumeLayout(false);
			this.panelOnlyDM100_2.ResumeLayout(false);
			this.panelOnlyDm100.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Initialize control values based on Manager SetupContainer.
		/// </summary>
		private void InitControlValues()
		{
			// Clearing the list first means a second initialization does not pile up entries from
			// a previous setup.
			mContentParameters.Clear();

			// Picks the pane's English Name: a missing DeviceID or any value other than "14" gives
			// the general name, and "14" gives the other resource string.
			if ( ((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects["/Info/DeviceID"] == null)
			{
				this.Name = Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("CodeQualitySettingsPaneNameEnglish");
			}
			else if  (((DisplayParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects["/Info/DeviceID"]).ValueString.Equals("14"))
			{
				this.Name = Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("CodeQualitySettingsPaneNameEnglishForDM100");
			}
			else
			{
				this.Name = Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("CodeQualitySettingsPaneNameEnglish");
			}
			// A new initialization allows the uncalibrated prompt to appear once again.
			alreadyWarnedUncalibrated = false;
			
			// Same DeviceID test as above; the flag later decides whether the two extra mode
			// panels are shown.
			bool isDm100 = false;
			if (((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects["/Info/DeviceID"] != null 
				&& ((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects["/Info/DeviceID"].ValueString.Equals("14"))
			{
				isDm100 = true;
			}

			// Becomes true as soon as any of pcm, mode, min pass grade, 15415 min pass grade,
			// units or graphics is present; groupBoxMode is hidden when none of them exists.
			bool showModeGroup = false;

			#region pcm parameter 
			// A direct cast: a null lookup passes through as null, but an object of another type
			// at this path would throw InvalidCastException.
			pcmParameter = (BooleanParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[pcmPathId];
			// Added even when null, because every loop over mContentParameters skips null entries.
			mContentParameters.Add(pcmParameter);
			if (pcmParameter == null)
			{
				this.checkBoxPCM.Visible = false;
			}
			else
			{
				showModeGroup = true;
				checkBoxPCM.Visible = true;
				// The control is filled before ValueChanged is subscribed; the CheckedChanged it
				// may raise only writes the same value back.
				checkBoxPCM.Checked = pcmParameter.Value;
				pcmParameter.ValueChanged += new ParameterValueChangedHandler(pcmParameter_ValueChanged);
			}
			#endregion

			#region codeQualityEnabledParameter initialization
			codeQualityEnabledParameter = (BooleanParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[codeQualityEnabledPathId];
			mContentParameters.Add(codeQualityEnabledParameter);
			if (codeQualityEnabledParameter == null)
			{
				checkBoxCodeQualityEnabled.Visible = false;
				Debug.print(this, 3, "Code Quality Enabled parameter not present for setup");
			}
			else
			{
				checkBoxCodeQualityEnabled.Visible = true;
                // The enable checkbox sits in panelBack, outside groupBoxCodeQualityEnabled, so it
                // stays usable after the group is disabled and can turn it back on.
                bool isEnabled = codeQualityEnabledParameter.Value;
				checkBoxCodeQualityEnabled.Checked = isEnabled;
                groupBoxCodeQualityEnabled.Enabled = (isEnabled);
				codeQualityEnabledParameter.ValueChanged += new ParameterValueChangedHandler(codeQualityEnabledParameter_ValueChanged);
			}
			#endregion
		
			#region codeQualityModeParameter initialization
			codeQualityModeParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[codeQualityModePathId];
			mContentParameters.Add(codeQualityModeParameter);
			if (codeQualityModeParameter == null)
			{
				// The chained assignment hides all four radio buttons when the setup has no mode
				// parameter.
				radioButtonCCV.Visible = radioButton15415.Visible = radioButtonLaserEtch.Visible = radioButtonDotPeen.Visible = false;
			}
			else
			{
				showModeGroup = true;
				// Both panels follow the DeviceID check, not the parameter contents.
				panelOnlyDM100_2.Visible = panelOnlyDm100.Visible = isDm100; 
				// Each radio button is shown only if the enumeration offers that exact item name;
				// for example, a setup whose items lack "AS9132-DotPeen" hides radioButtonDotPeen.
				radioButtonCCV.Visible = codeQualityModeParameter.Items2Val.Contains("AIM-DPM Contract Compliant");
				radioButton15415.Visible = codeQualityModeParameter.Items2Val.Contains("ISO/IEC 15415");
				radioButtonLaserEtch.Visible = codeQualityModeParameter.Items2Val.Contains("AS9132-LaserEtch");
				radioButtonDotPeen.Visible = codeQualityModeParameter.Items2Val.Contains("AS9132-DotPeen");

				// Checking a radio button here raises its CheckedChanged, which writes the mode
				// back to the parameter, and for CCV also starts CheckCalibration; it stays silent
				// during startup while the pane is hidden.
				string valueString = codeQualityModeParameter.ValueDescription;
				switch (valueString)
				{
					case "AIM-DPM Contract Compliant":
						radioButtonCCV.Checked = true ;
						break;
					case "ISO/IEC 15415":
						radioButton15415.Checked = true ;
						break;
					case "AS9132-LaserEtch":
						radioButtonLaserEtch.Checked = true ;
						break;
					case "AS9132-DotPeen":
						radioButtonDotPeen.Checked = true ;
						break;
					default:
						// A description that matches none of the four names leaves every radio
						// button unchecked.
						radioButtonCCV.Checked = radioButton15415.Checked = radioButtonLaserEtch.Checked = radioButtonDotPeen.Checked = false ;
						break;
				}

				codeQualityModeParameter.ValueChanged += new ParameterValueChangedHandler(codeQualityModeParameter_ValueChanged);
			}
			#endregion

			#region codeQualityModeOrigParameter initialization
			// Only subscribed; no control shows this value.
			codeQualityModeOrigParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[codeQualityModeOrigPathId];
			mContentParameters.Add(codeQualityModeOrigParameter);
			if (codeQualityModeOrigParameter != null)
			{
				codeQualityModeOrigParameter.ValueChanged += new ParameterValueChangedHandler(codeQualityModeOrigParameter_ValueChanged);
			}
			#endregion

			#region enabledLicensesParameter intializaiton
			// Subscribed without being added to mContentParameters, unlike the other lookups.
			enabledLicensesParameter = (DisplayParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[enabledLicensesPathId];
			if (enabledLicensesParameter != null)
			{
				enabledLicensesParameter.ValueChanged += new ParameterValueChangedHandler(enabledLicensesParameter_ValueChanged);
			}
			else
			{
				Debug.print(this, 3, "enabledLicensesParameter not present for setup");
			}
			#endregion
		
			#region calibrationDateParameter intialization
			calibrationDateParameter = (TextParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[calibrationDatePathId];
			mContentParameters.Add(calibrationDateParameter);
			if (calibrationDateParameter == null)
			{
				// Without a calibration date the status label and both icons are hidden, but the
				// Calibrate button stays.
				labelCalibrate.Visible = false ;
				pictureBoxUnCal.Visible = pictureBoxCal.Visible = false ;
			}
			else
			{
				labelCalibrate.Visible = true ;
				pictureBoxUnCal.Visible = pictureBoxCal.Visible = true ;
				try
				{
					// The literal "System calibrated" shows the calibrated text without any date
					// parsing.
					if (calibrationDateParameter.Value.Equals("System calibrated"))
					{
						this.labelCalibrate.Text = UIResources.GetString("lblCalibrateCalibrated");
						pictureBoxCal.BringToFront();
					}
					else
					{
						// The culture is switched to en-US so DateTime.Parse reads month before
						// day, matching the MM/dd/yyyy HH:mm:ss format Calibrate writes.
						System.Globalization.CultureInfo current = System.Threading.Thread.CurrentThread.CurrentCulture;
						System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
						DateTime calDate;
						try
						{
							calDate = DateTime.Parse(calibrationDateParameter.Value);
						}
						finally
						{
							// The finally block puts the thread culture back even when the parse
							// throws, before the catch below shows the uncalibrated state.
							System.Threading.Thread.CurrentThread.CurrentCulture = current;
						}
						// The parsed date is shown with calDate.ToString() under the restored
						// culture, so its display follows the user's locale.
						this.labelCalibrate.Text = UIResources.GetString("lblCalibrate") + " " + calDate.ToString();
						pictureBoxCal.BringToFront();
					}
				}
				catch (Exception)
				{
					// Any exception in the block, including a null Value or unparsable text, is
					// shown as uncalibrated.
					this.labelCalibrate.Text = UIResources.GetString("lblCalibrateUncalibrated");
					pictureBoxUnCal.BringToFront();
				}
				calibrationDateParameter.ValueChanged += new ParameterValueChangedHandler(calibrationDateParameter_ValueChanged);
			}
			#endregion	

			#region minPassGradeParameter initialization
			// Same pattern as the sections above: hide label and combo when missing, otherwise
			// show them, fill the combo from the parameter and subscribe.
			minPassGradeParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[minPassGradePathId];
			mContentParameters.Add(minPassGradeParameter);
			if (minPassGradeParameter == null)
			{
				labelMinPassGrade.Visible = comboBoxMinPassGrade.Visible = false ;
				Debug.print(this, 3, "minPassGradeParameter missing for setup");
			}
			else
			{
				showModeGroup = true;
				labelMinPassGrade.Visible = comboBoxMinPassGrade.Visible = true ;
				PaneUtils.InitEnumerationCombo(comboBoxMinPassGrade, minPassGradeParameter);

				minPassGradeParameter.ValueChanged += new ParameterValueChangedHandler(minPassGradeParameter_ValueChanged);
			}
			#endregion
		
			#region minPassGradeParameterAimDpmParameter initialization
			minPassGrade15415Parameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[minPassGrade15415PathId];
			mContentParameters.Add(minPassGrade15415Parameter);
			if (minPassGrade15415Parameter == null)
			{
				labelMinPassGrade15415.Visible = comboBoxMinPassGrade15415.Visible = false;
				Debug.print(this, 3, "minPassGrade15415Parameter missing for setup");
			}
			else
			{
				showModeGroup = true;
				labelMinPassGrade15415.Visible = comboBoxMinPassGrade15415.Visible = true ;
				PaneUtils.InitEnumerationCombo(comboBoxMinPassGrade15415, minPassGrade15415Parameter);

				minPassGrade15415Parameter.ValueChanged += new ParameterValueChangedHandler(minPassGrade15415Parameter_ValueChanged);
			}
			#endregion

			#region unitsParameter initialization
			unitsParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[unitsPathId];
			mContentParameters.Add(unitsParameter);
			if (unitsParameter == null)
			{
				labelUnits.Visible = comboBoxUnits.Visible = false ;
				Debug.print(this, 3, "unitsParameter missing for setup");
			}
			else
			{
				showModeGroup = true;
				labelUnits.Visible = comboBoxUnits.Visible = true ;
				PaneUtils.InitEnumerationCombo(comboBoxUnits, unitsParameter);

				unitsParameter.ValueChanged += new ParameterValueChangedHandler(unitsParameter_ValueChanged);
			}
			#endregion

			#region graphicsOptionsParameter initialization
			graphicsOptionsParameter = (BooleanParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[graphicsOptionsPathId];
			mContentParameters.Add(graphicsOptionsParameter);
			if (graphicsOptionsParameter == null)
			{
				this.checkBoxGraphicsEnabled.Visible = false ;
				Debug.print(this, 3, "graphicsOptionsParameter missing for setup");
			}
			else
			{
				showModeGroup = true;
				checkBoxGraphicsEnabled.Visible = true ;
				checkBoxGraphicsEnabled.Checked = graphicsOptionsParameter.Value;
				graphicsOptionsParameter.ValueChanged += new ParameterValueChangedHandler(graphicsOptionsParameter_ValueChanged);
			}
			#endregion
			// Decided only after all six mode-related lookups have had a chance to set
			// showModeGroup.
			this.groupBoxMode.Visible = showModeGroup;

			// Set by any of the five verifier-setup parameters; it picks which of the two
			// illumination group boxes is used.
			bool hasVerifierSetups = false;

			#region enable90Parameter initialization
			enable90Parameter = (BooleanParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[enable90PathId];
			mContentParameters.Add(enable90Parameter);
			if (enable90Parameter == null)
			{
				// The warning label and icon follow enable90Parameter's presence alone.
				checkBoxEnable90.Visible = labelWarning.Visible = pictureBoxWarning.Visible = false ;
				Debug.print(this, 3, "enable90Parameter missing for setup");
			}
			else
			{
				hasVerifierSetups = true;
				checkBoxEnable90.Visible = labelWarning.Visible = pictureBoxWarning.Visible = true ;
				checkBoxEnable90.Checked = enable90Parameter.Value;
				enable90Parameter.ValueChanged += new ParameterValueChangedHandler(enable90Parameter_ValueChanged);
			}
			#endregion

			#region enable30QParameter initialization
			enable30QParameter = (BooleanParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[enable30QPathId];
			mContentParameters.Add(enable30QParameter);
			if (enable30QParameter == null)
			{
				this.checkBoxEnable30Q.Visible = false ;
				Debug.print(this, 3, "enable30QParameter missing for setup");
			}
			else
			{
				hasVerifierSetups = true;
				this.checkBoxEnable30Q.Visible = true ;
				this.checkBoxEnable30Q.Checked = enable30QParameter.Value;
				enable30QParameter.ValueChanged += new ParameterValueChangedHandler(enable30QParameter_ValueChanged);
			}
			#endregion

			#region enable30TEWParameter initialization
			enable30TEWParameter = (BooleanParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[enable30TEWPathId];
			mContentParameters.Add(enable30TEWParameter);
			if (enable30TEWParameter == null)
			{
				this.checkBoxEnable30TEW.Visible = false ;
				Debug.print(this, 3, "enable30TEWParameter missing for setup");
			}
			else
			{
				hasVerifierSetups = true;
				this.checkBoxEnable30TEW.Visible = true ;
				this.checkBoxEnable30TEW.Checked = enable30TEWParameter.Value;
				enable30TEWParameter.ValueChanged += new ParameterValueChangedHandler(enable30TEWParameter_ValueChanged);
			}
			#endregion

			#region enable30TNSParameter initialization
			enable30TNSParameter = (BooleanParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[enable30TNSPathId];
			mContentParameters.Add(enable30TNSParameter);
			if (enable30TNSParameter == null)
			{
				this.checkBoxEnable30TNS.Visible = false ;
				Debug.print(this, 3, "enable30TNSParameter missing for setup");
			}
			else
			{
				hasVerifierSetups = true;
				this.checkBoxEnable30TNS.Visible = true ;
				this.checkBoxEnable30TNS.Checked = enable30TNSParameter.Value;
				enable30TNSParameter.ValueChanged += new ParameterValueChangedHandler(enable30TNSParameter_ValueChanged);
			}
			#endregion

			#region enableCustomParameter initialization
			enableCustomParameter = (BooleanParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[enableCustomPathId];
			mContentParameters.Add(enableCustomParameter);
			if (enableCustomParameter == null)
			{
				// panelCustom, and with it the whole custom group, is hidden when the custom
				// enable parameter is missing, even if the field parameters exist.
				this.checkBoxEnableCustom.Visible = this.panelCustom.Visible = false ;
				Debug.print(this, 3, "enableCustomParameter missing for setup");
			}
			else
			{
				hasVerifierSetups = true;
				this.checkBoxEnableCustom.Visible = this.panelCustom.Visible = true ;
				this.checkBoxEnableCustom.Checked = enableCustomParameter.Value;
				enableCustomParameter.ValueChanged += new ParameterValueChangedHandler(enableCustomParameter_ValueChanged);
			}
			#endregion

			#region customNameParameter initialization
			customNameParameter = (TextParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[customNamePathId];
			mContentParameters.Add(customNameParameter);
			if (customNameParameter == null)
			{
				this.textBoxName.Visible = this.labelName.Visible = false ;
				Debug.print(this, 3, "customNameParameter missing for setup");
			}
			else
			{
				this.textBoxName.Visible = this.labelName.Visible = true ;
				// The text box limits input to the parameter's Length, so typing cannot exceed it.
				this.textBoxName.MaxLength = customNameParameter.Length;
				this.textBoxName.Text = customNameParameter.Value;
				customNameParameter.ValueChanged += new ParameterValueChangedHandler(customNameParameter_ValueChanged);
			}
			#endregion

			#region customGradeDescriptorParameter initialization
			customGradeDescriptorParameter = (TextParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[customGradeDescriptorPathId];
			mContentParameters.Add(customGradeDescriptorParameter);
			if (customGradeDescriptorParameter == null)
			{
				this.textBoxGradeDescriptor.Visible = this.labelGradeDescriptor.Visible = false ;
				Debug.print(this, 3, "customGradeDescriptorParameter missing for setup");
			}
			else
			{
				this.textBoxGradeDescriptor.Visible = this.labelGradeDescriptor.Visible = true ;
				this.textBoxGradeDescriptor.MaxLength = customGradeDescriptorParameter.Length;
				this.textBoxGradeDescriptor.Text = customGradeDescriptorParameter.Value;
				customGradeDescriptorParameter.ValueChanged += new ParameterValueChangedHandler(customGradeDescriptorParameter_ValueChanged);
			}
			#endregion

			#region customLightWavelengthParameter initialization
			customLightWavelengthParameter = (IntegerParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[customLightWavelengthPathId];
			mContentParameters.Add(customLightWavelengthParameter);
			if (customLightWavelengthParameter == null)
			{
				this.textBoxLightWavelength.Visible = this.labelLightWavelength.Visible = false ;
				Debug.print(this, 3, "customLightWavelengthParameter missing for setup");
			}
			else
			{
				this.textBoxLightWavelength.Visible = this.labelLightWavelength.Visible = true ;
				this.textBoxLightWavelength.Text = customLightWavelengthParameter.Value.ToString();
				customLightWavelengthParameter.ValueChanged += new ParameterValueChangedHandler(customLightWavelengthParameter_ValueChanged);
			}
			#endregion

			#region customIOLineParameter initialization
			customIOLineParameter = (IntegerParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[customIOLinePathId];
			mContentParameters.Add(customIOLineParameter);
			if (customIOLineParameter == null)
			{
				this.comboBoxIOLine.Visible = this.labelIOLine.Visible = false ;
				Debug.print(this, 3, "customIOLineParameter missing for setup");
			}
			else
			{
				this.comboBoxIOLine.Items.Clear();
				this.comboBoxIOLine.Visible = this.labelIOLine.Visible = true ;
				ArrayList ioLines = new ArrayList();
				// Builds one string item per allowed value from Min to Max in Step increments; for
				// example, Min 0, Max 3, Step 1 gives "0","1","2","3", and the loop relies on Step
				// being positive to end.
				for (int i = customIOLineParameter.Min; i <= customIOLineParameter.Max; i += customIOLineParameter.Step)
				{
					ioLines.Add(i.ToString());
				}
				this.comboBoxIOLine.Items.AddRange(ioLines.ToArray());
				// Items are strings, so the current value is selected through its ToString form;
				// the SelectedIndexChanged this raises writes the same number back.
				this.comboBoxIOLine.SelectedItem = customIOLineParameter.Value.ToString();
				customIOLineParameter.ValueChanged += new ParameterValueChangedHandler(customIOLineParameter_ValueChanged);
			}
			#endregion				

			// Reset first so that, when verifier setups exist, no illumination parameter from an
			// earlier initialization stays in the field.
			this.illuminationSettingParameter = null;
			if (hasVerifierSetups)
			{
				this.groupBoxIlluminationSetting.Visible = false;
				this.groupBoxIlluminationSettingNew.Visible = true;
			}
			else
			{
				this.groupBoxIlluminationSettingNew.Visible = false;
				#region illuminationSettingParameter initialization
				illuminationSettingParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[illuminationSettingPathId];
				// Added to mContentParameters only on this path, so with verifier setups present
				// the illumination parameter takes no part in Active or dependency wiring.
				mContentParameters.Add(illuminationSettingParameter);
				if (illuminationSettingParameter == null)
				{
					this.groupBoxIlluminationSetting.Visible = false ;
				}
				else
				{
					this.groupBoxIlluminationSetting.Visible = true ;
					PaneUtils.InitEnumerationCombo(comboBoxIlluminationSetting, illuminationSettingParameter);

					illuminationSettingParameter.ValueChanged += new ParameterValueChangedHandler(illuminationSettingParameter_ValueChanged);
				}
				#endregion
			}
			// Must run last, because it walks mContentParameters, which is complete only after
			// every lookup above.
			SubscribeDependentParams();
		}

		/// <summary>
		/// Subscribe all dependent parameters to paramteteValueChanged event.
		/// </summary>
		private void SubscribeDependentParams()
		{
			// For each present parameter, ExpressionDependsOn collects into dependsOn the
			// parameters that its Show and State expressions refer to, and each of those gets
			// paramToSubscribe_ValueChanged; the final call then applies every current show/state
			// at once.
			foreach (ContentParameter param in mContentParameters)
			{
				if (param != null)
				{
					ContentParameterCollection dependsOn = new ContentParameterCollection();
					mManager.ExpressionDependsOn(param.Show, param, dependsOn);
					// The as-cast yields null for a parameter that is not an ElementParameter, so
					// every entry in mContentParameters is expected to be one.
					mManager.ExpressionDependsOn((param as ElementParameter).State, param, dependsOn);
					// A parameter that several expressions depend on is subscribed once per
					// dependent, and the handler then runs that many times for one change.
					foreach (ContentParameter paramToSubscribe in dependsOn.ToArray())
					{
						if (paramToSubscribe != null)
						{
							paramToSubscribe.ValueChanged += new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
						}
					}
				}
			}
			//Update all dep. par.'s show/state.
			this.paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
		}

		/// <summary>
		/// UnInitialize control values based on Manager SetupContainer.
		/// </summary>
		private void UnInitControlValues()
		{
						
			#region codeQualityModeParameter deinitialization
			if (codeQualityModeParameter != null)
			{
				// Removal with a new delegate works because delegates compare equal when target
				// and method match.
				codeQualityModeParameter.ValueChanged -= new ParameterValueChangedHandler(codeQualityModeParameter_ValueChanged);
			}
			#endregion
						
			#region codeQualityModeOrigParameter deinitialization
			if (codeQualityModeOrigParameter != null)
			{
				codeQualityModeOrigParameter.ValueChanged -= new ParameterValueChangedHandler(codeQualityModeOrigParameter_ValueChanged);
			}
			#endregion
						
			#region codeQualityEnabledParameter deinitialization
			if (codeQualityEnabledParameter != null)
			{
				codeQualityEnabledParameter.ValueChanged -= new ParameterValueChangedHandler(codeQualityEnabledParameter_ValueChanged);
			}
			#endregion
			
			#region illuminationSettingParameter deinitialiation
			if (illuminationSettingParameter != null)
			{
				illuminationSettingParameter.ValueChanged -= new ParameterValueChangedHandler(illuminationSettingParameter_ValueChanged);
			}
			#endregion
			
			#region minPassGradeParameter deinitialiation
			if (minPassGradeParameter != null)
			{
				minPassGradeParameter.ValueChanged -= new ParameterValueChangedHandler(minPassGradeParameter_ValueChanged);
			}
			#endregion
			
			#region minPassGradeParameterAimDpm deinitialiation
			if (minPassGrade15415Parameter != null)
			{
				minPassGrade15415Parameter.ValueChanged -= new ParameterValueChangedHandler(minPassGrade15415Parameter_ValueChanged);
			}
			#endregion

			#region unitsParameter deinitialiation
			if (unitsParameter != null)
			{
				unitsParameter.ValueChanged -= new ParameterValueChangedHandler(unitsParameter_ValueChanged);
			}
			#endregion

			#region graphicsOptionsParameter deinitialiation
			if (graphicsOptionsParameter != null)
			{
				graphicsOptionsParameter.ValueChanged -= new ParameterValueChangedHandler(graphicsOptionsParameter_ValueChanged);
			}
			#endregion

			#region enable90Parameter deinitialization
			if (enable90Parameter != null)
			{
				enable90Parameter.ValueChanged -= new ParameterValueChangedHandler(enable90Parameter_ValueChanged);
			}
			#endregion

			#region enable30Q deinitialization
			if (enable30QParameter != null)
			{
				enable30QParameter.ValueChanged -= new ParameterValueChangedHandler(enable30QParameter_ValueChanged);
			}
			#endregion

			#region enable30TEW deinitialization
			if (enable30TEWParameter != null)
			{
				enable30TEWParameter.ValueChanged -= new ParameterValueChangedHandler(enable30TEWParameter_ValueChanged);
			}
			#endregion

			#region enable30TNS deinitialization
			if (enable30TNSParameter != null)
			{
				enable30TNSParameter.ValueChanged -= new ParameterValueChangedHandler(enable30TNSParameter_ValueChanged);
			}
			#endregion

			#region enableCustom deinitialization
			if (enableCustomParameter != null)
			{
				enableCustomParameter.ValueChanged -= new ParameterValueChangedHandler(enableCustomParameter_ValueChanged);
			}
			#endregion

			#region customName deinitialization
			if (customNameParameter != null)
			{
				customNameParameter.ValueChanged -= new ParameterValueChangedHandler(customNameParameter_ValueChanged);
			}
			#endregion

			#region customGradeDescriptor deinitialization
			if (customGradeDescriptorParameter != null)
			{
				customGradeDescriptorParameter.ValueChanged -= new ParameterValueChangedHandler(customGradeDescriptorParameter_ValueChanged);
			}
			#endregion

			#region customLightWavelength deinitialization
			if (customLightWavelengthParameter != null)
			{
				customLightWavelengthParameter.ValueChanged -= new ParameterValueChangedHandler(customLightWavelengthParameter_ValueChanged);
			}
			#endregion

			#region customIOLine deinitialization
			if (customIOLineParameter != null)
			{
				customIOLineParameter.ValueChanged -= new ParameterValueChangedHandler(customIOLineParameter_ValueChanged);
			}
			#endregion

			// Runs after the direct handlers are removed and recomputes the same dependency sets
			// from mContentParameters, so its removals match the earlier additions as long as the
			// expressions are unchanged.
			UnSubscribeDependentParams();
		}
		
		/// <summary>
		/// Unsubscribe all dependent parameters from paramteteValueChanged event.
		/// </summary>
		private void UnSubscribeDependentParams()
		{
			foreach (ContentParameter param in mContentParameters)
			{
				if (param != null)
				{
					ContentParameterCollection dependsOn = new ContentParameterCollection();
					// Mirrors SubscribeDependentParams step for step; a parameter subscribed
					// several times is removed the same number of times.
					mManager.ExpressionDependsOn(param.Show, param, dependsOn);
					mManager.ExpressionDependsOn((param as ElementParameter).State, param, dependsOn);
					foreach (ContentParameter paramToSubscribe in dependsOn.ToArray())
					{
						if (paramToSubscribe != null)
						{
							paramToSubscribe.ValueChanged -= new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
						}
					}
				}
			}
		}

		private void SymbologyPane_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
		}
		#endregion

		#region Properties
		/// <summary>
		/// The Name shown in the menu
		/// </summary>
		[Category("Appearance"), Browsable(true), Description("This is the name of the pane as it shold appear in the applications menu")]
		public override string MenuItemName
		{
			get
			{
				// Returns the localized title set by the constructor or by SetLanguage.
				return mMenuItemName;
			}
		}

		/// <summary>
		/// Determines if the contents of the pane are adavanced settings or not
		/// </summary>
		public override bool Advanced
		{
			get
			{
				// Stored value only; the pane's controls do not depend on it.
				return mAdvanced;
			}
			set
			{
				mAdvanced = value;
			}
		}

		/// <summary>
		/// This is the object that provides all the background functionality of the Setup Tool
		/// </summary>
		[Browsable(false), ReadOnly(true), Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
		public override ManagerBase Manager
		{
			get
			{
				return mManager;
			}
			set
			{
				// A non-null manager is stored, and the pane initializes only if it already has a
				// SetupContainer; otherwise the controls keep their designer state until Manager
				// is set again.
				if (value != null)
				{
					mManager = value;
					if (mManager.SetupContainer!=null)
						InitControlValues();
				}
				else
				{
					// UnInitControlValues runs only in this null branch, so handlers on the
					// previous tree are removed only when null is set before a new manager;
					// mManager keeps its old reference here.
					if (mManager != null)
					{
						UnInitControlValues();
					}
				}
			}
		}

		/// <summary>
		/// The recommended Dockstyle for showing the contents of this pane all at once
		/// </summary>
		[Browsable(true), Category("Layout"), Description("This is the dockstyle that the pane was designed to have")]
		public override System.Windows.Forms.DockStyle RecommendedDockStyle
		{
			get
			{
				// The pane lays itself out at its designer size instead of docking.
				return System.Windows.Forms.DockStyle.None;
			}
		}
		#endregion

		//
		// Clipboard functionality
		//
		#region Properties
		/// <summary>
		/// Cuts data to the clipboard if this control supports the IClipboardProvider property
		/// </summary>
		[Browsable(false), ReadOnly(true), Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
		public override void Cut()
		{
			// Acts only while the pane is visible and only on the one custom text box that has
			// focus and a selection.
			if (!Visible)
				return;
			if (this.textBoxGradeDescriptor.SelectionLength > 0 && this.textBoxGradeDescriptor.Focused)
				this.textBoxGradeDescriptor.Cut();
			if (this.textBoxLightWavelength.SelectionLength > 0 && this.textBoxLightWavelength.Focused)
				this.textBoxLightWavelength.Cut();
			if (this.textBoxName.SelectionLength > 0 && this.textBoxName.Focused)
				this.textBoxName.Cut();
		}

		/// <summary>
		/// Copys data to the clipboard if this control supports the IClipboardProvider property
		/// </summary>
		[Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern."), ReadOnly(true), Browsable(false)]
		public override void Copy()
		{
			// Same focus and selection tests as Cut, copying instead of removing.
			if (!Visible)
				return;
			if (this.textBoxGradeDescriptor.SelectionLength > 0 && this.textBoxGradeDescriptor.Focused)
				this.textBoxGradeDescriptor.Copy();
			if (this.textBoxLightWavelength.SelectionLength > 0 && this.textBoxLightWavelength.Focused)
				this.textBoxLightWavelength.Copy();
			if (this.textBoxName.SelectionLength > 0 && this.textBoxName.Focused)
				this.textBoxName.Copy();
		}

		/// <summary>
		/// Pastes data from the clipboard if this control supports the IClipboardProvider property
		/// </summary>
		[Browsable(false), ReadOnly(true), Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
		public override void Paste()
		{
			// Paste needs only focus, not a selection, and runs only when the clipboard holds
			// text.
			if (!Visible)
				return;
			if (Clipboard.GetDataObject().GetDataPresent(DataFormats.Text))
			{				
				if (this.textBoxGradeDescriptor.Focused)
					this.textBoxGradeDescriptor.Paste();
				if (this.textBoxLightWavelength.Focused)
					this.textBoxLightWavelength.Paste();
				if (this.textBoxName.Focused)
					this.textBoxName.Paste();
			}
		}
		#endregion

		#region AuxilliaryStuff
		/// <summary>
		/// Updates the show and state of the controls whose parameters depend on the modified entry
		/// </summary>
		/// <param name="sender">The object raising the event</param>
		/// <param name="e">Data from the event being raised</param>
		private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// Re-evaluates Show into Visible and State into Enabled for every present parameter
			// that has a control; the mode, illumination and enable-original parameters are
			// handled so that controls they do not own keep their state.
			if (pcmParameter != null)
			{
				this.checkBoxPCM.Visible = this.mManager.EvaluateExpression(pcmParameter.Show, pcmParameter);
				this.checkBoxPCM.Enabled = this.mManager.EvaluateExpression(pcmParameter.State, pcmParameter);
			}

			if (codeQualityModeParameter != null)
			{
				// Visibility combines the Show expression with item availability, so a radio
				// button whose item is missing stays hidden even when Show is true.
				bool visible = this.mManager.EvaluateExpression(codeQualityModeParameter.Show, codeQualityModeParameter);
				this.radioButtonCCV.Visible = visible && codeQualityModeParameter.Items2Val.Contains("AIM-DPM Contract Compliant");
				this.radioButton15415.Visible = visible && codeQualityModeParameter.Items2Val.Contains("ISO/IEC 15415");
				this.radioButtonLaserEtch.Visible = visible && codeQualityModeParameter.Items2Val.Contains("AS9132-LaserEtch");
				this.radioButtonDotPeen.Visible = visible && codeQualityModeParameter.Items2Val.Contains("AS9132-DotPeen");

				// One State result enables or disables all four radio buttons together.
				this.radioButtonCCV.Enabled = this.radioButton15415.Enabled = this.radioButtonLaserEtch.Enabled = this.radioButtonDotPeen.Enabled = this.mManager.EvaluateExpression(codeQualityModeParameter.State, codeQualityModeParameter);
			}

			if (illuminationSettingParameter != null)
			{
				this.comboBoxIlluminationSetting.Visible = this.mManager.EvaluateExpression(illuminationSettingParameter.Show, illuminationSettingParameter);
				this.comboBoxIlluminationSetting.Enabled = this.mManager.EvaluateExpression(illuminationSettingParameter.State, illuminationSettingParameter);
			}
			if (minPassGradeParameter != null)
			{
				this.labelMinPassGrade.Visible = this.comboBoxMinPassGrade.Visible = this.mManager.EvaluateExpression(minPassGradeParameter.Show, minPassGradeParameter);
				this.labelMinPassGrade.Enabled = this.comboBoxMinPassGrade.Enabled = this.mManager.EvaluateExpression(minPassGradeParameter.State, minPassGradeParameter);
			}
			if (minPassGrade15415Parameter != null)
			{
				this.labelMinPassGrade15415.Visible = this.comboBoxMinPassGrade15415.Visible = this.mManager.EvaluateExpression(minPassGrade15415Parameter.Show, minPassGrade15415Parameter);
				this.labelMinPassGrade15415.Enabled = this.comboBoxMinPassGrade15415.Enabled = this.mManager.EvaluateExpression(minPassGrade15415Parameter.State, minPassGrade15415Parameter);
			}
			if (unitsParameter != null)
			{
				this.labelUnits.Visible = this.comboBoxUnits.Visible = this.mManager.EvaluateExpression(unitsParameter.Show, unitsParameter);
				this.labelUnits.Enabled = this.comboBoxUnits.Enabled = this.mManager.EvaluateExpression(unitsParameter.State, unitsParameter);
			}
			if (graphicsOptionsParameter != null)
			{
				this.checkBoxGraphicsEnabled.Visible = this.mManager.EvaluateExpression(graphicsOptionsParameter.Show, graphicsOptionsParameter);
				this.checkBoxGraphicsEnabled.Enabled = this.mManager.EvaluateExpression(graphicsOptionsParameter.State, graphicsOptionsParameter);
			}
			//codeQualityEnabled
			if (codeQualityEnabledParameter != null)
			{
				this.checkBoxCodeQualityEnabled.Visible = this.mManager.EvaluateExpression(codeQualityEnabledParameter.Show, codeQualityEnabledParameter);
				this.checkBoxCodeQualityEnabled.Enabled = this.mManager.EvaluateExpression(codeQualityEnabledParameter.State, codeQualityEnabledParameter);
			}

			//enable90
			if (enable90Parameter != null)
			{
				this.checkBoxEnable90.Visible = this.mManager.EvaluateExpression(enable90Parameter.Show, enable90Parameter);
				this.checkBoxEnable90.Enabled = this.mManager.EvaluateExpression(enable90Parameter.State, enable90Parameter);
			}

			//enable30Q
			if (enable30QParameter != null)
			{
				this.checkBoxEnable30Q.Visible = this.mManager.EvaluateExpression(enable30QParameter.Show, enable30QParameter);
				this.checkBoxEnable30Q.Enabled = this.mManager.EvaluateExpression(enable30QParameter.State, enable30QParameter);
			}			

			//enable30TEW
			if (enable30TEWParameter != null)
			{
				this.checkBoxEnable30TEW.Visible = this.mManager.EvaluateExpression(enable30TEWParameter.Show, enable30TEWParameter);
				this.checkBoxEnable30TEW.Enabled = this.mManager.EvaluateExpression(enable30TEWParameter.State, enable30TEWParameter);
			}

			//enable30TNS
			if (enable30TNSParameter != null)
			{
				this.checkBoxEnable30TNS.Visible = this.mManager.EvaluateExpression(enable30TNSParameter.Show, enable30TNSParameter);
				this.checkBoxEnable30TNS.Enabled = this.mManager.EvaluateExpression(enable30TNSParameter.State, enable30TNSParameter);
			}			

			//enableCustom
			if (enableCustomParameter != null)
			{
				// panelCustom follows enableCustom's Show and State, so it can hide or disable the
				// whole custom group no matter what the field parameters evaluate to.
				this.checkBoxEnableCustom.Visible = this.panelCustom.Visible = this.mManager.EvaluateExpression(enableCustomParameter.Show, enableCustomParameter);
				this.checkBoxEnableCustom.Enabled = this.panelCustom.Enabled = this.mManager.EvaluateExpression(enableCustomParameter.State, enableCustomParameter);
			}

			//CustomName
			if (customNameParameter != null)
			{
				// Each custom field pairs its label with its input, so both share one visibility
				// and enabled state.
				this.textBoxName.Visible = this.labelName.Visible = this.mManager.EvaluateExpression(customNameParameter.Show, customNameParameter);
				this.textBoxName.Enabled = this.labelName.Enabled = this.mManager.EvaluateExpression(customNameParameter.State, customNameParameter);
			}

			//CustomGradeDescriptor
			if (customGradeDescriptorParameter != null)
			{
				this.textBoxGradeDescriptor.Visible = this.labelGradeDescriptor.Visible = this.mManager.EvaluateExpression(customGradeDescriptorParameter.Show, customGradeDescriptorParameter);
				this.textBoxGradeDescriptor.Enabled = this.labelGradeDescriptor.Enabled = this.mManager.EvaluateExpression(customGradeDescriptorParameter.State, customGradeDescriptorParameter);
			}

			//CustomLightWavelength
			if (customLightWavelengthParameter != null)
			{
				this.textBoxLightWavelength.Visible = this.labelLightWavelength.Visible = this.mManager.EvaluateExpression(customLightWavelengthParameter.Show, customLightWavelengthParameter);
				this.textBoxLightWavelength.Enabled = this.labelLightWavelength.Enabled = this.mManager.EvaluateExpression(customLightWavelengthParameter.State, customLightWavelengthParameter);
			}

			//CustomIOLine
			if (customIOLineParameter != null)
			{
				this.comboBoxIOLine.Visible = this.labelIOLine.Visible = this.mManager.EvaluateExpression(customIOLineParameter.Show, customIOLineParameter);
				this.comboBoxIOLine.Enabled = this.labelIOLine.Enabled = this.mManager.EvaluateExpression(customIOLineParameter.State, customIOLineParameter);
			}			
		}
		#endregion

		#region Comment Event Handlers
		/// <summary>
		/// Reflects a model-side mode change into the radio buttons; the CheckedChanged handlers
		/// this raises write the same value back, and a CCV check also starts a calibration check.
		/// </summary>
		private void codeQualityModeParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		 {
			 string valueString = codeQualityModeParameter.ValueDescription;
			 switch (valueString)
			 {
				 case "AIM-DPM Contract Compliant":
					 radioButtonCCV.Checked = true ;
					 break;
				 case "ISO/IEC 15415":
					 radioButton15415.Checked = true ;
					 break;
				 case "AS9132-LaserEtch":
					 radioButtonLaserEtch.Checked = true ;
					 break;
				 case "AS9132-DotPeen":
					 radioButtonDotPeen.Checked = true ;
					 break;
				 default:
					 radioButtonCCV.Checked = radioButton15415.Checked = radioButtonLaserEtch.Checked = radioButtonDotPeen.Checked = false ;
					 break;
			 }
		 }

		private void radioButtonCCV_CheckedChanged(object sender, System.EventArgs e)
		{
			// Acts only when CCV becomes checked; unchecking it raises this event too, which is
			// ignored.
			if (radioButtonCCV.Checked)
			{
				// The thread only posts CheckCalibration back to the UI thread through BeginInvoke
				// and ends, so the mode write below runs first.
				Thread thread = new Thread(new ThreadStart(CheckCalibration));
				thread.Start();

				if (this.codeQualityModeParameter.Items2Val.Contains("AIM-DPM Contract Compliant"))
				{
                    this.codeQualityModeParameter.Value = (int)this.codeQualityModeParameter.Items2Val["AIM-DPM Contract Compliant"];
				}
                // Writes the current call stack to the debug log at level 3 on each CCV selection.
                Debug.print(this, 3, System.Environment.StackTrace);
				// radioButtonCCV sits directly in groupBoxMode while the other three sit in
				// panelOnlyDm100, so Windows Forms does not make them exclusive on its own; the
				// handlers clear each other by hand.
				this.radioButton15415.Checked = this.radioButtonDotPeen.Checked = this.radioButtonLaserEtch.Checked = false;
			}
		}

		/// <summary>
		/// This is started on a worker thread from the CCV button and from the on/off handler, and
		/// then runs on the UI thread. It
		/// returns at once while the pane is hidden, so no prompt appears for a pane the user is
		/// not looking at.
		/// </summary>
		private void CheckCalibration()
		{
			// Calls from a worker thread are re-queued onto the UI thread, and the worker returns
			// right away.
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new ThreadStart(this.CheckCalibration));
				return;
			}
			if (!this.Visible)
				return;

			try
			{
				// A null calibrationDateParameter throws here and lands in the catch, so it is
				// treated like an uncalibrated system.
				if (calibrationDateParameter.Value.Equals("System calibrated"))
				{
					this.labelCalibrate.Text = UIResources.GetString("lblCalibrateCalibrated");
					pictureBoxCal.BringToFront();
				}
				else
				{
					// The date is parsed only to test whether it is valid; the result is not used,
					// and a successful parse leaves the label as it is.
					System.Globalization.CultureInfo current = System.Threading.Thread.CurrentThread.CurrentCulture;
					System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
					DateTime calDate = DateTime.Parse(calibrationDateParameter.Value);
					System.Threading.Thread.CurrentThread.CurrentCulture = current;
				}
			}
			catch (Exception)
			{
				// Only the first failure after an initialization prompts; later failures return
				// silently.
				if (this.alreadyWarnedUncalibrated)
				{
					return;
				}
				else
				{
					this.alreadyWarnedUncalibrated = true;
				}
				// On Yes, Calibrate runs on this same UI thread, so the dialog opens right
				// after the prompt.
				DialogResult result = MessageBox.Show(this, UIResources.GetString("MessageBoxCalibrate"), UIResources.GetString("Error"), MessageBoxButtons.YesNo);
				if (result == DialogResult.Yes)
				{
					Calibrate();
				}
			}
		}			

		private void pcmParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// Setting Checked to the value it already has raises no CheckedChanged, so this and
			// checkBoxPCM_CheckedChanged do not call each other forever.
			this.checkBoxPCM.Checked = pcmParameter.Value;
		}

		private void checkBoxPCM_CheckedChanged(object sender, System.EventArgs e)
		{
			// Writes the user's choice to the parameter, whose ValueChanged then sets the same
			// Checked value and stops there.
			pcmParameter.Value = checkBoxPCM.Checked;
		}

		private void enabledLicensesParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
		}

		private void buttonCalibrate_Click(object sender, System.EventArgs e)
		{
			// Calibration is handed back to the UI thread from its own thread, so the click
			// handler returns immediately.
			Thread thread = new Thread(new ThreadStart(this.Calibrate));
			thread.Start();
		}		

		private void Calibrate()
		{
			// Same hand-off as CheckCalibration: worker-thread calls are posted to the UI thread
			// and return.
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new ThreadStart(this.Calibrate));
				return;
			}
			if (codeQualityEnabledParameter == null)
				return;

			bool isCCV = false;
			bool isCQCCV = false;

			// Saved so the enabled state can be written back after the dialog, whatever the dialog
			// did to it.
			bool origIsEnabledValue = codeQualityEnabledParameter.Value;

			// The exact strings "Contract Compliant Verification" and "Mark Quality Assesement"
			// decide which original mode is put back afterwards; any other value, or a missing
			// parameter, puts back nothing.
			switch (codeQualityModeOrigParameter != null ? codeQualityModeOrigParameter.ValueDescription : null)
			{
				case "Contract Compliant Verification":
					isCCV = true;
					break;
				case "Mark Quality Assesement":
					isCQCCV = true;
					break;
				default:
					break;
			}
			bool createdNewCalDialog = false;
			// Check and create happen under one lock, so a second request while a dialog is open
			// finds CalDialog set and does nothing.
			lock (calLock)
			{
				if (CalDialog == null)
				{
					CalDialog = new CalibrationDialog(mManager);
					createdNewCalDialog = true;
				}
			}
			if (createdNewCalDialog)
			{
				CalDialog.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent ;
				// ShowDialog blocks here, but the UI message loop keeps running, so posted calls
				// can still arrive; any that reach the dialog-opening code find CalDialog non-null
				// and skip it.
				DialogResult result = CalDialog.ShowDialog(this);
				if (result == DialogResult.OK && calibrationDateParameter != null)
				{
					System.Globalization.CultureInfo curCulture = System.Threading.Thread.CurrentThread.CurrentCulture ;
					System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US") ;
					// Written under en-US so the "/" and ":" separators in the custom format come
					// out literally, and then parsed back under the same culture for the label.
					calibrationDateParameter.Value = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss");
					DateTime calDate = DateTime.Parse(calibrationDateParameter.Value);
					System.Threading.Thread.CurrentThread.CurrentCulture = curCulture ;
					this.labelCalibrate.Text = UIResources.GetString("lblCalibrate") + " " + calDate.ToString();
					pictureBoxCal.BringToFront();
				}
				// isCCV and isCQCCV are only true when codeQualityModeOrigParameter was non-null,
				// so the dereference here is reached only with a parameter present.
				if (isCCV && codeQualityModeOrigParameter.Items2Val.Contains("Contract Compliant Verification"))
				{
					codeQualityModeOrigParameter.Value = (int)codeQualityModeOrigParameter.Items2Val["Contract Compliant Verification"];
				}
				else if (isCQCCV && codeQualityModeOrigParameter.Items2Val.Contains("Mark Quality Assesement"))
				{
					codeQualityModeOrigParameter.Value = (int)codeQualityModeOrigParameter.Items2Val["Mark Quality Assesement"];
				}
                // Written back after the mode restore, so the enabled value ends up as it was
                // before the dialog opened.
                codeQualityEnabledParameter.Value = origIsEnabledValue;

				// Clearing the field lets the next request open a new dialog.
				CalDialog = null;
			}

		}

		private void illuminationSettingParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// Maps the numeric value to its localized item string; the SelectedIndexChanged this
			// raises maps it back to the same number.
			this.comboBoxIlluminationSetting.SelectedItem = this.illuminationSettingParameter.Val2ItemLocalized[this.illuminationSettingParameter.Value];
		}
		
		private void comboBoxIlluminationSetting_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Reverse of the mapping above: looks up the selected localized string and stores its
			// number.
			this.illuminationSettingParameter.Value = (int)this.illuminationSettingParameter.ItemLocalizedToVal[this.comboBoxIlluminationSetting.SelectedItem];
		}

		/// <summary>
		/// Same logic as the calibration section of InitControlValues, rerun whenever the stored
		/// date text changes, including the change Calibrate makes.
		/// </summary>
		private void calibrationDateParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			try
			{
				if (calibrationDateParameter.Value.Equals("System calibrated"))
				{
					this.labelCalibrate.Text = UIResources.GetString("lblCalibrateCalibrated");
					pictureBoxCal.BringToFront();
				}
				else
				{
					System.Globalization.CultureInfo current = System.Threading.Thread.CurrentThread.CurrentCulture;
					System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
					DateTime calDate;
					try
					{
						calDate = DateTime.Parse(calibrationDateParameter.Value);
					}
					finally
					{
						System.Threading.Thread.CurrentThread.CurrentCulture = current;
					}
					this.labelCalibrate.Text = UIResources.GetString("lblCalibrate") + " " + calDate.ToString();
					pictureBoxCal.BringToFront();
				}
			}
			catch (Exception)
			{
				this.labelCalibrate.Text = UIResources.GetString("lblCalibrateUncalibrated");
				pictureBoxUnCal.BringToFront();
			}
		}

		private void codeQualityEnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// Keeps the checkbox and the group's enabled state in step with the parameter; setting
			// Checked to the same value raises nothing further.
			bool isEnabled = codeQualityEnabledParameter.Value;
			checkBoxCodeQualityEnabled.Checked = isEnabled;
            this.groupBoxCodeQualityEnabled.Enabled = (isEnabled);
			// Turning code quality on while CCV is selected reruns the calibration check, which
			// may prompt once.
			if (isEnabled && radioButtonCCV.Checked)
			{
				Thread thread = new Thread(new ThreadStart(CheckCalibration));
				thread.Start();
			}
		}

		private void minPassGradeParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// Shows the parameter's current grade as its localized combo entry.
			this.comboBoxMinPassGrade.SelectedItem = this.minPassGradeParameter.Val2ItemLocalized[this.minPassGradeParameter.Value];
		}

		private void minPassGrade15415Parameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			this.comboBoxMinPassGrade15415.SelectedItem = this.minPassGrade15415Parameter.Val2ItemLocalized[this.minPassGrade15415Parameter.Value];
		}

		private void graphicsOptionsParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			this.checkBoxGraphicsEnabled.Checked = graphicsOptionsParameter.Value;
		}

		private void comboBoxMinPassGrade_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Looks up the selected localized entry and stores its number in the parameter.
			this.minPassGradeParameter.Value = (int) this.minPassGradeParameter.ItemLocalizedToVal[this.comboBoxMinPassGrade.SelectedItem];
		}

		private void comboBoxMinPassGrade15415_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.minPassGrade15415Parameter.Value = (int) this.minPassGrade15415Parameter.ItemLocalizedToVal[this.comboBoxMinPassGrade15415.SelectedItem];
		}

		private void checkBoxGraphicsEnabled_CheckedChanged(object sender, System.EventArgs e)
		{
			this.graphicsOptionsParameter.Value = this.checkBoxGraphicsEnabled.Checked;
		}

		private void checkBoxCodeQualityEnabled_CheckedChanged(object sender, System.EventArgs e)
		{
			// Writes the choice; the parameter's handler then enables or disables the group box.
			codeQualityEnabledParameter.Value = checkBoxCodeQualityEnabled.Checked;
		}	

		private void radioButton15415_CheckedChanged(object sender, System.EventArgs e)
		{
			// The parameter is written only if the enumeration offers this item; CCV is cleared by
			// hand because it lives in a different container.
			if (radioButton15415.Checked && this.codeQualityModeParameter.Items2Val.Contains("ISO/IEC 15415"))
			{
				this.codeQualityModeParameter.Value = (int) this.codeQualityModeParameter.Items2Val["ISO/IEC 15415"];
				this.radioButtonCCV.Checked = false;
			}
		}

		private void radioButtonLaserEtch_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioButtonLaserEtch.Checked && this.codeQualityModeParameter.Items2Val.Contains("AS9132-LaserEtch"))
			{
				this.codeQualityModeParameter.Value = (int) this.codeQualityModeParameter.Items2Val["AS9132-LaserEtch"];
				this.radioButtonCCV.Checked = false;
			}
		}

		private void radioButtonDotPeen_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioButtonDotPeen.Checked && this.codeQualityModeParameter.Items2Val.Contains("AS9132-DotPeen"))
			{
				this.codeQualityModeParameter.Value = (int) this.codeQualityModeParameter.Items2Val["AS9132-DotPeen"];
				this.radioButtonCCV.Checked = false;
			}		
		}

		private void unitsParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// Same localized mapping as the other enumeration combos.
			this.comboBoxUnits.SelectedItem = this.unitsParameter.Val2ItemLocalized[this.unitsParameter.Value];
		}

		private void comboBoxUnits_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.unitsParameter.Value = (int) this.unitsParameter.ItemLocalizedToVal[this.comboBoxUnits.SelectedItem];
		}

		private void enable90Parameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// Each verifier-setup checkbox follows its parameter here, and the CheckedChanged
			// handlers below write user changes back.
			this.checkBoxEnable90.Checked = enable90Parameter.Value;
		}

		private void enable30QParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			this.checkBoxEnable30Q.Checked = enable30QParameter.Value;
		}

		private void enable30TEWParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			this.checkBoxEnable30TEW.Checked = enable30TEWParameter.Value;
		}

		private void enable30TNSParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			this.checkBoxEnable30TNS.Checked = enable30TNSParameter.Value;
		}

		private void enableCustomParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			this.checkBoxEnableCustom.Checked = enableCustomParameter.Value;
		}

		private void customNameParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// Model-side changes overwrite whatever the user has typed but not yet committed.
			this.textBoxName.Text = customNameParameter.Value;
		}

		private void customGradeDescriptorParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			this.textBoxGradeDescriptor.Text = customGradeDescriptorParameter.Value;
		}

		private void customLightWavelengthParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// The integer is shown through ToString; edits come back through int.Parse on Leave or
			// Return.
			this.textBoxLightWavelength.Text = customLightWavelengthParameter.Value.ToString();
		}

		private void checkBoxEnable90_CheckedChanged(object sender, System.EventArgs e)
		{
			this.enable90Parameter.Value = this.checkBoxEnable90.Checked;
		}

		private void checkBoxEnable30Q_CheckedChanged(object sender, System.EventArgs e)
		{
			this.enable30QParameter.Value = this.checkBoxEnable30Q.Checked;
		}

		private void checkBoxEnable30TEW_CheckedChanged(object sender, System.EventArgs e)
		{
			this.enable30TEWParameter.Value = this.checkBoxEnable30TEW.Checked;
		}

		private void checkBoxEnable30TNS_CheckedChanged(object sender, System.EventArgs e)
		{
			this.enable30TNSParameter.Value = this.checkBoxEnable30TNS.Checked;
		}

		private void checkBoxEnableCustom_CheckedChanged(object sender, System.EventArgs e)
		{
			this.enableCustomParameter.Value = this.checkBoxEnableCustom.Checked;
		}

		private void textBoxName_Leave(object sender, System.EventArgs e)
		{
			// Text edits are committed only on Leave or Return, not on every keystroke.
			this.customNameParameter.Value = textBoxName.Text;
		}

		private void textBoxName_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				this.customNameParameter.Value = textBoxName.Text;
		}

		private void textBoxGradeDescriptor_Leave(object sender, System.EventArgs e)
		{
			this.customGradeDescriptorParameter.Value = textBoxGradeDescriptor.Text;
		}

		private void textBoxGradeDescriptor_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				this.customGradeDescriptorParameter.Value = textBoxGradeDescriptor.Text;
		}

		private void textBoxLightWavelength_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// Any exception, from int.Parse or from the assignment, restores the box to the
				// parameter's current ValueString.
				this.customLightWavelengthParameter.Value = int.Parse(this.textBoxLightWavelength.Text);
			}
			catch (Exception)
			{
				this.textBoxLightWavelength.Text = customLightWavelengthParameter.ValueString;
			}	
		}

		private void textBoxLightWavelength_KeyDown(object sender, KeyEventArgs e)
		{
			// Only Return commits; the try block is the body of this if.
			if (e.KeyCode == Keys.Return)
				try
				{
					this.customLightWavelengthParameter.Value = int.Parse(this.textBoxLightWavelength.Text);
				}
				catch (Exception)
				{
					this.textBoxLightWavelength.Text = customLightWavelengthParameter.ValueString;
				}		
		}

		private void customIOLineParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// Selects the string form of the value, matching the string items built in
			// InitControlValues.
			this.comboBoxIOLine.SelectedItem = this.customIOLineParameter.Value.ToString();
		}

		private void comboBoxIOLine_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Parses the combo's text back to an int; any failure is only logged at level 3,
				// and the parameter stays unchanged.
				this.customIOLineParameter.Value = int.Parse(this.comboBoxIOLine.Text);
			}
			catch(Exception ex)
			{
                Debug.print(this, 3, ex);
			}	
		}

		private void codeQualityModeOrigParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// The literal "Calibrate System" opens the calibration dialog; unlike Calibrate, this
			// path does not restore the original mode or the enabled flag afterwards.
			if (this.codeQualityModeOrigParameter.ValueDescription.Equals("Calibrate System"))
			{
			bool createdNewCalDialog = false;
			// The same single-dialog guard as in Calibrate; if a dialog is already open, this does
			// nothing.
			lock (calLock)
			{
				if (CalDialog == null)
				{
					CalDialog = new CalibrationDialog(mManager);
					createdNewCalDialog = true;
				}
			}
			if (createdNewCalDialog)
			{
				CalDialog.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent ;
				DialogResult result = CalDialog.ShowDialog(this);
				if (result == DialogResult.OK && calibrationDateParameter != null)
				{
					System.Globalization.CultureInfo curCulture = System.Threading.Thread.CurrentThread.CurrentCulture ;
					System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US") ;
					// Same en-US timestamp write and read-back as in Calibrate, after an OK result
					// with a calibration date parameter present.
					calibrationDateParameter.Value = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss");
					DateTime calDate = DateTime.Parse(calibrationDateParameter.Value);
					System.Threading.Thread.CurrentThread.CurrentCulture = curCulture ;
					this.labelCalibrate.Text = UIResources.GetString("lblCalibrate") + " " + calDate.ToString();
					pictureBoxCal.BringToFront();
				}

				CalDialog = null;
			}
			}
		}
		#endregion
	}
}
