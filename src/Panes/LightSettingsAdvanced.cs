/*
 * A Windows Forms user control that edits one setup's camera, trigger and lighting parameters and
 * keeps its controls and those parameters in step both ways. Init looks up each parameter by path,
 * mostly in the given setup and a few in the manager's main setup. It hides controls whose
 * parameter is missing, loads ranges and values, and subscribes to ValueChanged so outside changes
 * refresh the controls. User edits go back through trackbar release, Enter or focus loss in text
 * boxes, combo selection and radio or check changes. A second layer watches every parameter named
 * in the tracked parameters' Show and State expressions and re-evaluates visibility and
 * enablement, so UnInit must run before a re-Init or disposal.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;

using Cognex.GalnoRia.DataMan.Utils;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UIBase.Controls;
using Cognex.GalnoRia.DataMan.UIBase;


namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	/// <summary>
	/// Every parameter field below is null until Init runs, and stays null afterwards when the
	/// setup lacks that path, so code that can run before Init or for an absent parameter must
	/// check for null first.
	/// </summary>
	public class LightSettingsAdvanced : UserControl
	{
		#region Parameter variables
		/// <summary>
		/// Read from the main setup, not the setup passed to Init; while its Value is true the
		/// camera, light and reset panels are disabled.
		/// </summary>
		BooleanParameter			codeQualityEnabledParameter = null;
		IntegerParameter			intensParameter = null;
		BooleanParameter			autoRegulationParameter = null;
		IntegerParameter			targetBrightnessParameter = null;
		/// <summary>
		/// Enumeration parameters map between integer values and item strings: Items2Val by raw
		/// item name such as Off or Internal, Val2ItemLocalized and ItemLocalizedToVal for the
		/// localized texts shown in the combos.
		/// </summary>
		EnumerationParameter		exposureParameter = null;
		IntegerParameter			gainParameter = null;
		IntegerParameter			burstLengthParameter = null;
		IntegerParameter			intervalParameter = null;
		IntegerParameter			triggerDelayParameter = null;
		EnumerationParameter		triggerTypeParameter = null;
		EnumerationParameter		illuminationParameter = null;
		EnumerationParameter		targetLedParameter = null;
		BooleanParameter			disableButtonParameter = null;
		/// <summary>
		/// Also read from the main setup. It gates the External illumination button and the caution
		/// notice, and it is not added to mContentParameters, so its own Show and State expressions
		/// are not evaluated by this control.
		/// </summary>
		BooleanParameter			reserveForExtIlluParameter = null;
		IntegerParameter			timeoutParameter = null;
		EnumerationParameter		maxExposureParameter = null;
        BooleanParameter            liveDisplayEnabledParameter = null;
		private Panel panelBack;
		private ImageList imageList1;
		private Panel panelResetsetup;
		private Button buttonResetSetup;
		private ContextMenu contextMenuNone;
		private Panel panelLightSettings;
		private Panel panelCameraSettings;
		private GroupBox groupBoxBack;
		private GroupBox groupBoxCameraSettings;
		private System.Windows.Forms.ComboBox comboBoxTriggerType;
		private System.Windows.Forms.Label labelTriggerType;
		private System.Windows.Forms.Label labelTriggerDelayMax;
		private System.Windows.Forms.Label labelTriggerDelayMin;
		private System.Windows.Forms.Label labelBurstLengthMax;
		private System.Windows.Forms.Label labelBurstLengthMin;
		private System.Windows.Forms.TrackBar trackBarBurstLength;
		private System.Windows.Forms.Label labelBurstLength;
		private Panel panelExposure;
		private GroupBox groupBoxManual;
		private System.Windows.Forms.ComboBox comboBoxExposure;
		private System.Windows.Forms.Label labelGainHighest;
		private System.Windows.Forms.Label labelGainLowest;
		private System.Windows.Forms.TrackBar trackBarGain;
		private System.Windows.Forms.Label labelExposure;
		private System.Windows.Forms.Label labelGain;
		private GroupBox groupBoxAuto;
		private System.Windows.Forms.Label labelTargetBrightnessMax;
		private System.Windows.Forms.Label labelTargetBrightnessMin;
		private System.Windows.Forms.TrackBar trackBarBrightness;
		private System.Windows.Forms.Label labelTargetBrightness;
		private System.Windows.Forms.RadioButton radioButtonManual;
		private System.Windows.Forms.RadioButton radioButtonAuto;
		private System.Windows.Forms.Label labelTriggerDelay;
		private System.Windows.Forms.TrackBar trackBarTriggerDelay;
		private GroupBox groupBoxLightSettings;
		private GroupBox groupBoxIntens;
		private System.Windows.Forms.TrackBar trackBarIntens;
		private System.Windows.Forms.Label labelIntensMin;
		private System.Windows.Forms.Label labelIntensMax;
		private System.Windows.Forms.CheckBox checkBoxAimerEnabled;
		private System.Windows.Forms.TextBox textBoxBurstLength;
		private System.Windows.Forms.TextBox textBoxTriggerDelay;
		private System.Windows.Forms.TextBox textBoxTargetBrightness;
		private System.Windows.Forms.TextBox textBoxGain;
		private System.Windows.Forms.TextBox textBoxIntens;
		/// <summary>
		/// The four picture boxes share one location and size, 98 by 50 at (48,24), so only the
		/// frontmost one is seen; SetImage chooses which one by raising it.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBox0;
		private GroupBox groupBoxIllumination;
		private System.Windows.Forms.RadioButton radioButtonOff;
		private System.Windows.Forms.RadioButton radioButtonInternal;
		private System.Windows.Forms.RadioButton radioButtonExternal;
		private System.Windows.Forms.PictureBox pictureBoxCaution;
		private Label labelCaution;
		private GroupBox groupBox1;
		private Panel panelViewer;
		private IContainer components;
		private System.Windows.Forms.TextBox textBoxTimeout;
		private System.Windows.Forms.Label labelTimeout;
		private System.Windows.Forms.PictureBox pictureBoxDisableButton;
		private System.Windows.Forms.Label labelDisableButton;
		private System.Windows.Forms.TextBox textBoxInterval;
		private System.Windows.Forms.Label labelIntervalMax;
		private System.Windows.Forms.Label labelIntervalMin;
		private System.Windows.Forms.Label labelInterval;
		private System.Windows.Forms.TrackBar trackBarInterval;
		private System.Windows.Forms.ComboBox comboBoxMaxExposure;
		private System.Windows.Forms.Label labelMaxExposure;
		private System.Windows.Forms.CheckBox checkBoxLiveDisplay;
		/// <summary>
		/// Created in the constructor rather than in InitializeComponent and placed inside
		/// panelViewer; outside code reaches it through LSViewer.
		/// </summary>
		private Viewer viewer;

        /// <summary>
        /// Gets the viewer reference so it can be blanked-out if needed outside
        /// </summary>
	    public Viewer LSViewer
	    {
            // Returns the one viewer instance held for the control's whole life, so a caller that
            // changes its Image changes what this pane shows.
            get { return this.viewer; }
	    }

		#endregion		//	Parameter variables

		#region Path Definitions
		/// <summary>
		/// Slash-separated keys into a setup's ContentDataObjects; Init treats a null lookup result
		/// as an absent parameter and hides the related controls.
		/// </summary>
		string codeQualityEnabledPathId           = "/Code Quality Settings/Enabled";
		string intensPathId						  = "/Camera/Intensity";
		string autoRegulationPathId				  = "/Camera/Auto regulation";
		string targetBrightnessPathId 			  = "/Camera/Target brightness";
		string exposurePathId 					  = "/Camera/Exposure [s]";
		string gainPathId 						  = "/Camera/Gain";
		string burstLengthPathId				  = "/Communication/Interfaces/Input/Visible burst length";
		string intervalPathId					  = "/Camera/Trigger frequency [ms]";
		string triggerDelayPathId				  = "/Communication/Interfaces/Input/Trigger delay [ms]";
		string triggerTypePathId				  = "/Communication/Interfaces/Input/Operation mode";
		string illuminationPathId				  = "/Camera/Illumination";
		string targetLedPathId					  = "/Camera/Target LED";
		string disableButtonPathId				  = "/Communication/Interfaces/Input/Disable button";
		/// <summary>
		/// Looked up in the main setup together with the timeout and code quality paths; all other
		/// paths are looked up in the setup handed to Init.
		/// </summary>
		string reserveForExtIlluPathId			  = "/Communication/Interfaces/Output/Reserve OUT 1 for external illumination";
		string timeoutPathId					  = "/Decoder/External Timeout [ms]";
		string maxExposurePathId			      = "/Camera/Upper exposure limit";
		string liveDisplayEnabledPathId           = "/Communication/Interfaces/Input/Live image display";
		#endregion		//	Path Definitions

		#region Constructor
		/// <summary>
		/// InitializeComponent has to run first, because the picture box list and the viewer setup
		/// below refer to fields it creates.
		/// </summary>
		public LightSettingsAdvanced()
		{
			//  This call is required by the Win Designer.
			InitializeComponent();

			//  Lets create the List of Picturebox to display the Image
			mPictureBoxList = new ArrayList();
			// The list order is the image index SetImage computes: 0 for neither aimer nor
			// internal light, bit 1 for the aimer, bit 2 for internal illumination, so pictureBox3
			// stands for both at once.
			mPictureBoxList.Add(pictureBox0);
			mPictureBoxList.Add(pictureBox1);
			mPictureBoxList.Add(pictureBox2);
			mPictureBoxList.Add(pictureBox3);

			// create a viewer and add it to the panel
			viewer = new Viewer();
			// The viewer is placed at (0,0) with the panel's own size of 168 by 120, so it fills
			// panelViewer exactly.
			this.panelViewer.Controls.Add( this.viewer );
			this.viewer.BackColor = Color.Black;
			viewer.Image = null;
			viewer.ImageSizeMode = SizeMode.Fit;
			viewer.Location = new Point(0, 0);
			viewer.Name = "viewer";
			viewer.Size = new Size(168, 120);
			this.viewer.TabIndex = 0;

			// make sure these guys are in the right layer
			this.labelIntervalMin.BringToFront();
			// Both labels sit inside trackBarInterval's bounds (the trackbar spans x 88 to 186,
			// the labels start at 96 and 144 at y 204), so they are raised above it to stay
			// visible; Init and the expression handler raise them again after visibility changes.
			this.labelIntervalMax.BringToFront();
		}

		#endregion		//	Constructor

		#region Language Support
		//==============================================
		public void SetLanguage()
		{
			// Replaces designer placeholder texts such as label1 and button1 with strings from the
			// UI resource table; it only touches controls and does not require Init to have run.
			groupBox1.Text = Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("gbImageDisplay");

			// The Auto and Manual radio buttons are only 15 and 16 pixels wide and carry no text,
			// so the captions of groupBoxAuto and groupBoxManual next to them serve as their
			// labels.
			groupBoxAuto.Text = Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("rbAuto");
			labelTargetBrightness.Text = Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("lblBrightness");	
			
			groupBoxManual.Text = Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("rbManual");
			labelGain.Text = Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("lblGain");	
			labelExposure.Text = Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("lblExposure");	
			labelGainLowest.Text = Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("Low");	
			labelGainHighest.Text = Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("High");	
	
			groupBoxCameraSettings.Text = Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("gbCameraSettings");	
			labelTriggerType.Text = Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("lblTriggerType");	
			labelBurstLength.Text = Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("lblBurstLength");	
			labelInterval.Text	= Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("lblInterval");	
			labelTriggerDelay.Text	= Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("lblTriggerDelay");	

			groupBoxLightSettings.Text = Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("gbLightSettings");
			checkBoxAimerEnabled.Text	= Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("cbAimerEnabled");	

			groupBoxIllumination.Text	= Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("gbIllumination");	
			groupBoxIntens.Text			= Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("gbIntensity");	

			buttonResetSetup.Text		= Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("btnResetToDefaults");	
			labelDisableButton.Text		= Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("lblDisableButton");	

			radioButtonOff.Text			= Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("rbOff");	
			radioButtonInternal.Text	= Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("rbInternal");	
			radioButtonExternal.Text	= Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("rbExternal");	
			labelCaution.Text			= Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("lblIlluminationWarning");

			labelMaxExposure.Text		= Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("lblMaxExposure");
			checkBoxLiveDisplay.Text    = Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("cbLiveDisplayEnabled");

			// The combos show localized item strings and their selection handlers map SelectedItem
			// back through ItemLocalizedToVal, so they are rebuilt after a language change; before
			// Init the parameters are null and this step is skipped.
			if(exposureParameter != null)
				PaneUtils.InitEnumerationCombo(comboBoxExposure, exposureParameter);

			if(maxExposureParameter != null)
				PaneUtils.InitEnumerationCombo(comboBoxMaxExposure, maxExposureParameter);

			if(triggerTypeParameter != null)
				PaneUtils.InitEnumerationCombo(comboBoxTriggerType, triggerTypeParameter);

			labelTimeout.Text		= Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("tbTimeout");	
		}
		#endregion		//	Language Support

		#region Layout
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the components container is released on the disposing path; the base call runs
			// in both cases so the control and its children are torn down.
			if( disposing )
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LightSettingsAdvanced));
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
            this.groupBoxIntens = new System.Windows.Forms.GroupBox();
            this.labelIntensMax = new System.Windows.Forms.Label();
            this.labelIntensMin = new System.Windows.Forms.Label();
            this.trackBarIntens = new System.Windows.Forms.TrackBar();
            this.textBoxIntens = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox0 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panelCameraSettings = new System.Windows.Forms.Panel();
            this.groupBoxCameraSettings = new System.Windows.Forms.GroupBox();
            this.labelIntervalMax = new System.Windows.Forms.Label();
            this.labelIntervalMin = new System.Windows.Forms.Label();
            this.textBoxInterval = new System.Windows.Forms.TextBox();
            this.labelInterval = new System.Windows.Forms.Label();
            this.trackBarInterval = new System.Windows.Forms.TrackBar();
            this.labelDisableButton = new System.Windows.Forms.Label();
            this.pictureBoxDisableButton = new System.Windows.Forms.PictureBox();
            this.textBoxTimeout = new System.Windows.Forms.TextBox();
            this.labelTimeout = new System.Windows.Forms.Label();
            this.textBoxTriggerDelay = new System.Windows.Forms.TextBox();
            this.textBoxBurstLength = new System.Windows.Forms.TextBox();
            this.comboBoxTriggerType = new System.Windows.Forms.ComboBox();
            this.labelTriggerType = new System.Windows.Forms.Label();
            this.labelTriggerDelayMax = new System.Windows.Forms.Label();
            this.labelTriggerDelayMin = new System.Windows.Forms.Label();
            this.labelBurstLengthMax = new System.Windows.Forms.Label();
            this.labelBurstLengthMin = new System.Windows.Forms.Label();
            this.trackBarBurstLength = new System.Windows.Forms.TrackBar();
            this.labelBurstLength = new System.Windows.Forms.Label();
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
            this.labelTriggerDelay = new System.Windows.Forms.Label();
            this.trackBarTriggerDelay = new System.Windows.Forms.TrackBar();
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
            this.groupBoxIntens.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarIntens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panelCameraSettings.SuspendLayout();
            this.groupBoxCameraSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDisableButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarBurstLength)).BeginInit();
            this.panelExposure.SuspendLayout();
            this.groupBoxManual.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarGain)).BeginInit();
            this.groupBoxAuto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarBrightness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTriggerDelay)).BeginInit();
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
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Image Display";
            // 
            // checkBoxLiveDisplay
            // 
            this.checkBoxLiveDisplay.AutoSize = true;
            this.checkBoxLiveDisplay.Location = new System.Drawing.Point(16, 141);
            this.checkBoxLiveDisplay.Name = "checkBoxLiveDisplay";
            this.checkBoxLiveDisplay.Size = new System.Drawing.Size(99, 17);
            this.checkBoxLiveDisplay.TabIndex = 38;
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
            this.groupBoxLightSettings.Controls.Add(this.groupBoxIntens);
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
            this.groupBoxIllumination.TabIndex = 16;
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
            // groupBoxIntens
            // 
            this.groupBoxIntens.Controls.Add(this.labelIntensMax);
            this.groupBoxIntens.Controls.Add(this.labelIntensMin);
            this.groupBoxIntens.Controls.Add(this.trackBarIntens);
            this.groupBoxIntens.Controls.Add(this.textBoxIntens);
            this.groupBoxIntens.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxIntens.Location = new System.Drawing.Point(8, 264);
            this.groupBoxIntens.Name = "groupBoxIntens";
            this.groupBoxIntens.Size = new System.Drawing.Size(168, 72);
            this.groupBoxIntens.TabIndex = 2;
            this.groupBoxIntens.TabStop = false;
            this.groupBoxIntens.Text = "BF";
            // 
            // labelIntensMax
            // 
            this.labelIntensMax.Location = new System.Drawing.Point(80, 48);
            this.labelIntensMax.Name = "labelIntensMax";
            this.labelIntensMax.Size = new System.Drawing.Size(35, 13);
            this.labelIntensMax.TabIndex = 5;
            this.labelIntensMax.Text = "label1";
            this.labelIntensMax.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelIntensMin
            // 
            this.labelIntensMin.Location = new System.Drawing.Point(24, 48);
            this.labelIntensMin.Name = "labelIntensMin";
            this.labelIntensMin.Size = new System.Drawing.Size(35, 13);
            this.labelIntensMin.TabIndex = 4;
            this.labelIntensMin.Text = "label1";
            // 
            // trackBarIntens
            // 
            this.trackBarIntens.Location = new System.Drawing.Point(24, 16);
            this.trackBarIntens.Name = "trackBarIntens";
            this.trackBarIntens.Size = new System.Drawing.Size(96, 45);
            this.trackBarIntens.TabIndex = 1;
            this.trackBarIntens.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarIntens.KeyUp += new System.Windows.Forms.KeyEventHandler(this.trackBarIntens_KeyUp);
            this.trackBarIntens.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBarIntens_MouseUp);
            // 
            // textBoxIntens
            // 
            this.textBoxIntens.Location = new System.Drawing.Point(120, 16);
            this.textBoxIntens.Name = "textBoxIntens";
            this.textBoxIntens.Size = new System.Drawing.Size(24, 20);
            this.textBoxIntens.TabIndex = 28;
            this.textBoxIntens.Leave += new System.EventHandler(this.textBoxIntens_Leave);
            this.textBoxIntens.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxIntens_KeyDown);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(48, 24);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(98, 50);
            this.pictureBox1.TabIndex = 13;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox0
            // 
            this.pictureBox0.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox0.Image")));
            this.pictureBox0.Location = new System.Drawing.Point(48, 24);
            this.pictureBox0.Name = "pictureBox0";
            this.pictureBox0.Size = new System.Drawing.Size(98, 50);
            this.pictureBox0.TabIndex = 12;
            this.pictureBox0.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(48, 24);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(98, 50);
            this.pictureBox3.TabIndex = 15;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(48, 24);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(98, 50);
            this.pictureBox2.TabIndex = 14;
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
            this.groupBoxCameraSettings.Controls.Add(this.textBoxInterval);
            this.groupBoxCameraSettings.Controls.Add(this.labelInterval);
            this.groupBoxCameraSettings.Controls.Add(this.trackBarInterval);
            this.groupBoxCameraSettings.Controls.Add(this.labelDisableButton);
            this.groupBoxCameraSettings.Controls.Add(this.pictureBoxDisableButton);
            this.groupBoxCameraSettings.Controls.Add(this.textBoxTimeout);
            this.groupBoxCameraSettings.Controls.Add(this.labelTimeout);
            this.groupBoxCameraSettings.Controls.Add(this.textBoxTriggerDelay);
            this.groupBoxCameraSettings.Controls.Add(this.textBoxBurstLength);
            this.groupBoxCameraSettings.Controls.Add(this.comboBoxTriggerType);
            this.groupBoxCameraSettings.Controls.Add(this.labelTriggerType);
            this.groupBoxCameraSettings.Controls.Add(this.labelTriggerDelayMax);
            this.groupBoxCameraSettings.Controls.Add(this.labelTriggerDelayMin);
            this.groupBoxCameraSettings.Controls.Add(this.labelBurstLengthMax);
            this.groupBoxCameraSettings.Controls.Add(this.labelBurstLengthMin);
            this.groupBoxCameraSettings.Controls.Add(this.trackBarBurstLength);
            this.groupBoxCameraSettings.Controls.Add(this.labelBurstLength);
            this.groupBoxCameraSettings.Controls.Add(this.panelExposure);
            this.groupBoxCameraSettings.Controls.Add(this.labelTriggerDelay);
            this.groupBoxCameraSettings.Controls.Add(this.trackBarTriggerDelay);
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
            this.labelIntervalMax.TabIndex = 36;
            this.labelIntervalMax.Text = "label1";
            this.labelIntervalMax.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelIntervalMin
            // 
            this.labelIntervalMin.Location = new System.Drawing.Point(96, 204);
            this.labelIntervalMin.Name = "labelIntervalMin";
            this.labelIntervalMin.Size = new System.Drawing.Size(35, 13);
            this.labelIntervalMin.TabIndex = 35;
            this.labelIntervalMin.Text = "label1";
            // 
            // textBoxInterval
            // 
            this.textBoxInterval.Location = new System.Drawing.Point(200, 172);
            this.textBoxInterval.Name = "textBoxInterval";
            this.textBoxInterval.Size = new System.Drawing.Size(32, 20);
            this.textBoxInterval.TabIndex = 37;
            this.textBoxInterval.Leave += new System.EventHandler(this.textBoxInterval_Leave);
            this.textBoxInterval.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxInterval_KeyDown);
            // 
            // labelInterval
            // 
            this.labelInterval.Location = new System.Drawing.Point(16, 172);
            this.labelInterval.Name = "labelInterval";
            this.labelInterval.Size = new System.Drawing.Size(71, 48);
            this.labelInterval.TabIndex = 33;
            this.labelInterval.Text = "Trigger delay";
            // 
            // trackBarInterval
            // 
            this.trackBarInterval.LargeChange = 20;
            this.trackBarInterval.Location = new System.Drawing.Point(88, 172);
            this.trackBarInterval.Maximum = 255;
            this.trackBarInterval.Name = "trackBarInterval";
            this.trackBarInterval.Size = new System.Drawing.Size(98, 45);
            this.trackBarInterval.TabIndex = 34;
            this.trackBarInterval.TickFrequency = 50;
            this.trackBarInterval.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarInterval.KeyUp += new System.Windows.Forms.KeyEventHandler(this.trackBarInterval_KeyUp);
            this.trackBarInterval.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBarInterval_MouseUp);
            // 
            // labelDisableButton
            // 
            this.labelDisableButton.Location = new System.Drawing.Point(40, 64);
            this.labelDisableButton.Name = "labelDisableButton";
            this.labelDisableButton.Size = new System.Drawing.Size(200, 32);
            this.labelDisableButton.TabIndex = 32;
            this.labelDisableButton.Text = "DisableButton";
            // 
            // pictureBoxDisableButton
            // 
            this.pictureBoxDisableButton.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDisableButton.Image")));
            this.pictureBoxDisableButton.Location = new System.Drawing.Point(16, 64);
            this.pictureBoxDisableButton.Name = "pictureBoxDisableButton";
            this.pictureBoxDisableButton.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxDisableButton.TabIndex = 31;
            this.pictureBoxDisableButton.TabStop = false;
            // 
            // textBoxTimeout
            // 
            this.textBoxTimeout.Location = new System.Drawing.Point(88, 284);
            this.textBoxTimeout.Name = "textBoxTimeout";
            this.textBoxTimeout.Size = new System.Drawing.Size(64, 20);
            this.textBoxTimeout.TabIndex = 30;
            this.textBoxTimeout.Leave += new System.EventHandler(this.textBoxTimeout_Leave);
            this.textBoxTimeout.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxTimeout_KeyDown);
            // 
            // labelTimeout
            // 
            this.labelTimeout.Location = new System.Drawing.Point(16, 284);
            this.labelTimeout.Name = "labelTimeout";
            this.labelTimeout.Size = new System.Drawing.Size(72, 32);
            this.labelTimeout.TabIndex = 29;
            this.labelTimeout.Text = "label2";
            // 
            // textBoxTriggerDelay
            // 
            this.textBoxTriggerDelay.Location = new System.Drawing.Point(200, 228);
            this.textBoxTriggerDelay.Name = "textBoxTriggerDelay";
            this.textBoxTriggerDelay.Size = new System.Drawing.Size(32, 20);
            this.textBoxTriggerDelay.TabIndex = 27;
            this.textBoxTriggerDelay.Leave += new System.EventHandler(this.textBoxTriggerDelay_Leave);
            this.textBoxTriggerDelay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxTriggerDelay_KeyDown);
            // 
            // textBoxBurstLength
            // 
            this.textBoxBurstLength.Location = new System.Drawing.Point(200, 116);
            this.textBoxBurstLength.Name = "textBoxBurstLength";
            this.textBoxBurstLength.Size = new System.Drawing.Size(32, 20);
            this.textBoxBurstLength.TabIndex = 26;
            this.textBoxBurstLength.Leave += new System.EventHandler(this.textBoxBurstLength_Leave);
            this.textBoxBurstLength.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxBurstLength_KeyDown);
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
            // labelTriggerDelayMax
            // 
            this.labelTriggerDelayMax.Location = new System.Drawing.Point(145, 260);
            this.labelTriggerDelayMax.Name = "labelTriggerDelayMax";
            this.labelTriggerDelayMax.Size = new System.Drawing.Size(35, 13);
            this.labelTriggerDelayMax.TabIndex = 19;
            this.labelTriggerDelayMax.Text = "label1";
            this.labelTriggerDelayMax.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelTriggerDelayMin
            // 
            this.labelTriggerDelayMin.Location = new System.Drawing.Point(97, 260);
            this.labelTriggerDelayMin.Name = "labelTriggerDelayMin";
            this.labelTriggerDelayMin.Size = new System.Drawing.Size(35, 13);
            this.labelTriggerDelayMin.TabIndex = 18;
            this.labelTriggerDelayMin.Text = "label1";
            // 
            // labelBurstLengthMax
            // 
            this.labelBurstLengthMax.Location = new System.Drawing.Point(144, 148);
            this.labelBurstLengthMax.Name = "labelBurstLengthMax";
            this.labelBurstLengthMax.Size = new System.Drawing.Size(35, 13);
            this.labelBurstLengthMax.TabIndex = 23;
            this.labelBurstLengthMax.Text = "label1";
            this.labelBurstLengthMax.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelBurstLengthMin
            // 
            this.labelBurstLengthMin.Location = new System.Drawing.Point(96, 148);
            this.labelBurstLengthMin.Name = "labelBurstLengthMin";
            this.labelBurstLengthMin.Size = new System.Drawing.Size(35, 13);
            this.labelBurstLengthMin.TabIndex = 22;
            this.labelBurstLengthMin.Text = "label1";
            // 
            // trackBarBurstLength
            // 
            this.trackBarBurstLength.LargeChange = 20;
            this.trackBarBurstLength.Location = new System.Drawing.Point(88, 116);
            this.trackBarBurstLength.Maximum = 255;
            this.trackBarBurstLength.Name = "trackBarBurstLength";
            this.trackBarBurstLength.Size = new System.Drawing.Size(98, 45);
            this.trackBarBurstLength.TabIndex = 21;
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
            this.labelBurstLength.TabIndex = 20;
            this.labelBurstLength.Text = "Burst length";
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
            this.comboBoxMaxExposure.TabIndex = 32;
            this.comboBoxMaxExposure.SelectedIndexChanged += new System.EventHandler(this.comboBoxMaxExposure_SelectedIndexChanged);
            // 
            // labelMaxExposure
            // 
            this.labelMaxExposure.Location = new System.Drawing.Point(32, 192);
            this.labelMaxExposure.Name = "labelMaxExposure";
            this.labelMaxExposure.Size = new System.Drawing.Size(70, 29);
            this.labelMaxExposure.TabIndex = 31;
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
            // labelTriggerDelay
            // 
            this.labelTriggerDelay.Location = new System.Drawing.Point(16, 228);
            this.labelTriggerDelay.Name = "labelTriggerDelay";
            this.labelTriggerDelay.Size = new System.Drawing.Size(71, 48);
            this.labelTriggerDelay.TabIndex = 16;
            this.labelTriggerDelay.Text = "Trigger delay";
            // 
            // trackBarTriggerDelay
            // 
            this.trackBarTriggerDelay.LargeChange = 20;
            this.trackBarTriggerDelay.Location = new System.Drawing.Point(89, 228);
            this.trackBarTriggerDelay.Maximum = 255;
            this.trackBarTriggerDelay.Name = "trackBarTriggerDelay";
            this.trackBarTriggerDelay.Size = new System.Drawing.Size(98, 45);
            this.trackBarTriggerDelay.TabIndex = 17;
            this.trackBarTriggerDelay.TickFrequency = 50;
            this.trackBarTriggerDelay.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarTriggerDelay.KeyUp += new System.Windows.Forms.KeyEventHandler(this.trackBarTriggerDelay_KeyUp);
            this.trackBarTriggerDelay.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBarTriggerDelay_MouseUp);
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
            // LightSettingsAdvanced
            // 
            this.Controls.Add(this.panelBack);
            this.Name = "LightSettingsAdvanced";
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
            this.groupBoxIntens.ResumeLayout(false);
            this.groupBoxIntens.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarIntens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panelCameraSettings.ResumeLayout(false);
            this.groupBoxCameraSettings.ResumeLayout(false);
            this.groupBoxCameraSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDisableButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarBurstLength)).EndInit();
            this.panelExposure.ResumeLayout(false);
            this.groupBoxManual.ResumeLayout(false);
            this.groupBoxManual.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarGain)).EndInit();
            this.groupBoxAuto.ResumeLayout(false);
            this.groupBoxAuto.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarBrightness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTriggerDelay)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion

		#endregion


		#region Member data
		/// <summary>
		/// Holds the four stacked picture boxes in image-index order; being an ArrayList, entries
		/// are cast back to PictureBox when used.
		/// </summary>
		ArrayList			mPictureBoxList;
		/// <summary>
		/// Set by Init and used to evaluate Show and State expressions, find their dependencies,
		/// reach the main setup and create reset workers.
		/// </summary>
		ManagerBase			mManager = null;
		/// <summary>
		/// Last known visibility of the gain and exposure controls; together they decide whether
		/// groupBoxManual is shown, and each keeps the false set in Init when its parameter is
		/// missing.
		/// </summary>
		bool				gainVisible = false;
		bool				exposureVisible = false;
		#endregion
		#region	Init/UInit

		/// <summary>
		/// Setup id copied in Init and passed as a string to the reset worker; it is -1 until Init
		/// runs.
		/// </summary>
		private			int			mId = -1;
		//	list of ContentParameters that call back when changed
		private			ArrayList	mContentParameters = new ArrayList();

		//==============================================
		public void		Init(SetupTree setup, ManagerBase manager)
		{
			// Clearing first leaves only the current setup's parameters in the list. Call UnInit
			// before a second Init, since the dependency subscriptions made from the old list can
			// no longer be found after this.
			mContentParameters.Clear();
			// manager must not be null: Init later reads mManager.SetupContainer.MainSetup, and
			// the handlers evaluate every expression through it.
			mManager = manager;
	
			mId = setup.Id;
			// A direct cast of null yields null, but an object of another type would throw
			// InvalidCastException, so each path must hold the expected parameter type or nothing;
			// null entries are still added to mContentParameters and skipped later.
			intensParameter = (IntegerParameter) (setup.ContentDataObjects[intensPathId]);
			this.mContentParameters.Add(intensParameter);

			if(intensParameter == null)
			{
				this.groupBoxIntens.Visible = false;
				Debug.print(this, 2, "Intens parameter not present for Setup");
			}
			else
			{
				this.groupBoxIntens.Visible = true;
				// Minimum and Maximum are set before Value because TrackBar.Value throws
				// ArgumentOutOfRangeException for a value outside the current range.
				trackBarIntens.Minimum = intensParameter.Min;
				trackBarIntens.Maximum = intensParameter.Max;
				trackBarIntens.Value = intensParameter.Value;
				labelIntensMax.Text = intensParameter.Max.ToString();
				labelIntensMin.Text = intensParameter.Min.ToString();
				textBoxIntens.Text = intensParameter.ValueString;
				trackBarIntens.SmallChange = intensParameter.Step;
				// Keyboard steps follow the parameter's step: with Step 2 an arrow key moves 2 and
				// PageUp or PageDown moves 10.
				trackBarIntens.LargeChange = 5 * intensParameter.Step;

				// Outside changes to the parameter return through this handler; UnInit removes the
				// same subscription.
				intensParameter.ValueChanged += new ParameterValueChangedHandler(this.intensParameter_ValueChanged);
			}
			// Becomes true when either auto-mode parameter, target brightness or maximum exposure,
			// exists; it decides groupBoxAuto's initial visibility below.
			bool	anyAutoParameterValid = false;
			autoRegulationParameter = (BooleanParameter) (setup.ContentDataObjects[autoRegulationPathId]);
			this.mContentParameters.Add(autoRegulationParameter);

			if(autoRegulationParameter == null)
			{
				// Make them all false
				this.radioButtonAuto.Visible = false;
				this.radioButtonManual.Visible = false;

				Debug.print(this, 2, "Auto Regulation parameter not present for Setup");
			}
			else
			{
				this.radioButtonAuto.Visible = true;
				this.radioButtonManual.Visible = true;          

				// Setting Checked raises radioButtonAuto's CheckedChanged, whose handler writes
				// back only when the value differs, so loading the current value causes no write.
				bool val = autoRegulationParameter.Value;
				if(val)
				{
					this.radioButtonAuto.Checked = true;
				}
				else
				{
					this.radioButtonManual.Checked = true;
				}

				// Registered after the buttons are set, so the initial selection above does not
				// re-enter this handler.
				autoRegulationParameter.ValueChanged += new ParameterValueChangedHandler (this.autoRegulationParameter_ValueChanged);
			}

			targetBrightnessParameter = (IntegerParameter) (setup.ContentDataObjects[targetBrightnessPathId]);
			this.mContentParameters.Add(targetBrightnessParameter);

			if(targetBrightnessParameter == null)
			{
				this.trackBarBrightness.Visible = false;
				this.textBoxTargetBrightness.Visible = false;
				this.labelTargetBrightness.Visible = false;
				this.labelTargetBrightnessMax.Visible = false;
				this.labelTargetBrightnessMin.Visible = false;
			
                Debug.print(this, 2, "Target Brightness parameter not present for Setup");
			}
			else
			{		
				this.trackBarBrightness.Visible = true;
				this.textBoxTargetBrightness.Visible = true;
				this.labelTargetBrightness.Visible = true;
				this.labelTargetBrightnessMax.Visible = true;
				this.labelTargetBrightnessMin.Visible = true;

				trackBarBrightness.Text = targetBrightnessParameter.ValueString;
				trackBarBrightness.Minimum = targetBrightnessParameter.Min;
				labelTargetBrightnessMin.Text = targetBrightnessParameter.Min.ToString();
				labelTargetBrightnessMax.Text = targetBrightnessParameter.Max.ToString();
				trackBarBrightness.Maximum = targetBrightnessParameter.Max;
				trackBarBrightness.Value = targetBrightnessParameter.Value;
				textBoxTargetBrightness.Text = targetBrightnessParameter.ValueString;
				trackBarBrightness.SmallChange = targetBrightnessParameter.Step;
				trackBarBrightness.LargeChange = 5 * targetBrightnessParameter.Step;
				anyAutoParameterValid = true;

				targetBrightnessParameter.ValueChanged += new ParameterValueChangedHandler(this.targetBrightnessParameter_ValueChanged);
			}

			maxExposureParameter = (EnumerationParameter) (setup.ContentDataObjects[maxExposurePathId]);
			this.mContentParameters.Add(maxExposureParameter);

			if(maxExposureParameter == null)
			{
				this.comboBoxMaxExposure.Visible = false;
				this.labelMaxExposure.Visible = false;
			
                Debug.print(this, 2, "MaxExposure parameter not present for Setup");
			}
			else
			{		
				this.comboBoxMaxExposure.Visible = true;
				this.labelMaxExposure.Visible = true;
				anyAutoParameterValid = true;

				// The maximum exposure combo sits in panelExposure outside groupBoxAuto, so hiding
				// the Auto group later does not hide it.
				PaneUtils.InitEnumerationCombo(comboBoxMaxExposure, maxExposureParameter);

                maxExposureParameter.ValueChanged += new ParameterValueChangedHandler(this.maxExposureParameter_ValueChanged);
			}

			// The Auto group starts visible when brightness or maximum exposure exists;
			// paramToSubscribe_ValueChanged, run at the end of Init, recomputes it from brightness
			// alone.
			if( anyAutoParameterValid == true)
			{
				this.groupBoxAuto.Visible = true;
			}
			else
			{
				this.groupBoxAuto.Visible = false;
			}



			// Manual-mode counterpart: the presence of exposure or gain makes groupBoxManual
			// visible.
			bool	anyManualParameterValid = false;

			exposureParameter = (EnumerationParameter) (setup.ContentDataObjects[exposurePathId]);
			this.mContentParameters.Add(exposureParameter);

			if(exposureParameter == null)
			{
				// Kept in a field because paramToSubscribe_ValueChanged combines it with
				// gainVisible; with the parameter absent it stays false for the life of this Init.
				this.exposureVisible = false;

				this.comboBoxExposure.Visible = false;
				this.labelExposure.Visible = false;
			
                Debug.print(this, 2, "Exposure parameter not present for Setup");
			}
			else
			{		
				this.exposureVisible = true;

				this.comboBoxExposure.Visible = true;
				this.labelExposure.Visible = true;
				anyManualParameterValid = true;

				PaneUtils.InitEnumerationCombo(comboBoxExposure, exposureParameter);

				exposureParameter.ValueChanged += new ParameterValueChangedHandler(this.exposureParameter_ValueChanged);
			}

			gainParameter = (IntegerParameter) (setup.ContentDataObjects[gainPathId]);
			this.mContentParameters.Add(gainParameter);

			if(gainParameter == null)
			{
				this.gainVisible = false;
				this.trackBarGain.Visible = false;
				this.labelGain.Visible = false;
				this.labelGainHighest.Visible = false;
				this.labelGainLowest.Visible = false;
				this.textBoxGain.Visible = false;
			
                Debug.print(this, 2, "Setup missing gain parameter");
			}
			else
			{
				this.gainVisible = true;

				this.trackBarGain.Visible = true;
				this.labelGain.Visible = true;
				this.labelGainHighest.Visible = true;
				this.labelGainLowest.Visible = true;
				this.textBoxGain.Visible = true;
				anyManualParameterValid = true;

				// Replaces the designer's range of 1 to 19 with the parameter's own limits before
				// the value is loaded.
				trackBarGain.Minimum = gainParameter.Min;
				trackBarGain.Maximum = gainParameter.Max;
                trackBarGain.Value = gainParameter.Value;
				textBoxGain.Text = gainParameter.ValueString;
				trackBarGain.SmallChange = gainParameter.Step;
				trackBarGain.LargeChange = 5 * gainParameter.Step;

				gainParameter.ValueChanged += new ParameterValueChangedHandler(this.gainParameter_ValueChanged);
			}



			if( anyManualParameterValid == true )
			{
				this.groupBoxManual.Visible = true;
			}
			else
			{
				this.groupBoxManual.Visible = false;
			}





			burstLengthParameter = (IntegerParameter) (setup.ContentDataObjects[burstLengthPathId]);
			this.mContentParameters.Add(burstLengthParameter);

			if(burstLengthParameter == null)
			{
				this.trackBarBurstLength.Visible = false;
				this.labelBurstLength.Visible = false;
				this.labelBurstLengthMax.Visible = false;
				this.labelBurstLengthMin.Visible = false;
				this.textBoxBurstLength.Visible = false;
			
                Debug.print(this, 2, "Burst length parameter not present for Setup");
			}
			else
			{		
				this.labelBurstLengthMin.Visible = true;
				this.labelBurstLengthMax.Visible = true;
				this.labelBurstLength.Visible = true;
				this.trackBarBurstLength.Visible = true;
				this.textBoxBurstLength.Visible = true;

				trackBarBurstLength.Text = burstLengthParameter.ValueString;
				// The designer's 0 to 255 range is replaced by the parameter's limits; Minimum
				// goes first, then the labels, then Maximum, and Value last.
				trackBarBurstLength.Minimum = burstLengthParameter.Min;
				labelBurstLengthMin.Text = burstLengthParameter.Min.ToString();
				labelBurstLengthMax.Text = burstLengthParameter.Max.ToString();
				trackBarBurstLength.Maximum = burstLengthParameter.Max;
				trackBarBurstLength.Value = burstLengthParameter.Value;
				textBoxBurstLength.Text = burstLengthParameter.ValueString;
				trackBarBurstLength.SmallChange = burstLengthParameter.Step;
				trackBarBurstLength.LargeChange = 5 * burstLengthParameter.Step;

				burstLengthParameter.ValueChanged += new ParameterValueChangedHandler(this.burstLengthParameter_ValueChanged);
			}


			intervalParameter = (IntegerParameter) (setup.ContentDataObjects[intervalPathId]);
			this.mContentParameters.Add(intervalParameter);

			if(intervalParameter == null)
			{
				this.trackBarInterval.Visible = false;
				this.labelInterval.Visible = false;
				this.labelIntervalMax.Visible = false;
				this.labelIntervalMin.Visible = false;
				this.textBoxInterval.Visible = false;
			
                Debug.print(this, 2, "Interval (Trigger frequency [ms]) parameter not present for Setup");
			}
			else
			{		
				this.labelInterval.Visible = true;
				this.labelIntervalMax.Visible = true;
				this.labelIntervalMin.Visible = true;
				this.trackBarInterval.Visible = true;
				this.textBoxInterval.Visible = true;

				trackBarInterval.Text = intervalParameter.ValueString;
				trackBarInterval.Minimum = intervalParameter.Min;
				labelIntervalMin.Text = intervalParameter.Min.ToString();
				labelIntervalMax.Text = intervalParameter.Max.ToString();
				trackBarInterval.Maximum = intervalParameter.Max;
				trackBarInterval.Value = intervalParameter.Value;
				textBoxInterval.Text = intervalParameter.ValueString;
				trackBarInterval.SmallChange = intervalParameter.Step;
				trackBarInterval.LargeChange = 5 * intervalParameter.Step;

 				// Raised again after the interval controls become visible so the min and max
 				// labels stay above the trackbar.
 				this.labelIntervalMin.BringToFront();
				this.labelIntervalMax.BringToFront();
				
                intervalParameter.ValueChanged += new ParameterValueChangedHandler(this.intervalParameter_ValueChanged);
			}



			triggerDelayParameter = (IntegerParameter) (setup.ContentDataObjects[triggerDelayPathId]);
			this.mContentParameters.Add(triggerDelayParameter);

			if(triggerDelayParameter == null)
			{
				this.trackBarTriggerDelay.Visible = false;
				this.labelTriggerDelay.Visible = false;
				this.labelTriggerDelayMax.Visible = false;
				this.labelTriggerDelayMin.Visible = false;
				this.textBoxTriggerDelay.Visible = false;
			
                Debug.print(this, 2, "Trigger delay parameter not present for Setup");
			}
			else
			{		
				this.labelTriggerDelay.Visible = true;
				this.labelTriggerDelayMax.Visible = true;
				this.labelTriggerDelayMin.Visible = true;
				this.trackBarTriggerDelay.Visible = true;
				this.textBoxTriggerDelay.Visible = true;

				trackBarTriggerDelay.Text = triggerDelayParameter.ValueString;
				trackBarTriggerDelay.Minimum = triggerDelayParameter.Min;
				labelTriggerDelayMin.Text = triggerDelayParameter.Min.ToString();
				labelTriggerDelayMax.Text = triggerDelayParameter.Max.ToString();
				trackBarTriggerDelay.Maximum = triggerDelayParameter.Max;
				trackBarTriggerDelay.Value = triggerDelayParameter.Value;
				textBoxTriggerDelay.Text = triggerDelayParameter.ValueString;
				trackBarTriggerDelay.SmallChange = triggerDelayParameter.Step;
				trackBarTriggerDelay.LargeChange = 5 * triggerDelayParameter.Step;

				triggerDelayParameter.ValueChanged += new ParameterValueChangedHandler(this.triggerDelayParameter_ValueChanged);
			}


			// Trigger type uses a combo rather than a trackbar; its items come from the
			// enumeration through PaneUtils.InitEnumerationCombo.
			triggerTypeParameter = (EnumerationParameter) (setup.ContentDataObjects[triggerTypePathId]);
			this.mContentParameters.Add(triggerTypeParameter);

			if(triggerTypeParameter == null)
			{
				this.labelTriggerType.Visible = false;
				this.comboBoxTriggerType.Visible = false;
			
                Debug.print(this, 2, "Trigger type parameter not present for Setup");
			}
			else
			{		
				this.labelTriggerType.Visible = true;
				this.comboBoxTriggerType.Visible = true;

				PaneUtils.InitEnumerationCombo(comboBoxTriggerType, triggerTypeParameter);

                triggerTypeParameter.ValueChanged += new ParameterValueChangedHandler(this.triggerTypeParameter_ValueChanged);

			}

			disableButtonParameter = (BooleanParameter) (setup.ContentDataObjects[disableButtonPathId]);
			this.mContentParameters.Add(autoRegulationParameter);

			if(disableButtonParameter == null)
			{
				// One chained assignment hides both the icon and the label when the parameter is
				// missing.
				this.labelDisableButton.Visible = this.pictureBoxDisableButton.Visible = false;
				Debug.print(this, 2, "disableButtonParameter not present for Setup");
			}
			else
			{
				// When present, the notice is visible only while the parameter is true and is kept
				// in step by disableButtonParameter_ValueChanged.
				this.pictureBoxDisableButton.Visible = this.labelDisableButton.Visible = disableButtonParameter.Value;
				disableButtonParameter.ValueChanged += new ParameterValueChangedHandler(this.disableButtonParameter_ValueChanged);
			}

            liveDisplayEnabledParameter = (BooleanParameter)(setup.ContentDataObjects[liveDisplayEnabledPathId]);
            mContentParameters.Add(liveDisplayEnabledParameter);

            if (liveDisplayEnabledParameter == null)
            {
                checkBoxLiveDisplay.Visible = false;
                Debug.print(this, 2, "liveDisplayEnabledParameter not present for Setup");
            }
            else
            {
                checkBoxLiveDisplay.Visible = true;
                // If this changes Checked, checkBoxLiveDisplay_CheckedChanged fires and writes the
                // same value back to the parameter.
                checkBoxLiveDisplay.Checked = liveDisplayEnabledParameter.Value;
                liveDisplayEnabledParameter.ValueChanged += new ParameterValueChangedHandler(this.liveDisplayEnabledParameter_ValueChanged);
            }

			illuminationParameter = (EnumerationParameter) (setup.ContentDataObjects[illuminationPathId]);
			this.mContentParameters.Add(illuminationParameter);

			if(illuminationParameter == null)
			{
				this.groupBoxIllumination.Visible = false;
				Debug.print(this, 2, "illumination parameter not present for Setup");
			}
			else
			{
				this.groupBoxIllumination.Visible = true;

				// Each option's button is shown only if the enumeration contains that item name;
				// for example, a setup offering only Off and Internal hides the External button.
				this.radioButtonOff.Visible = illuminationParameter.Items2Val.Contains("Off");
				this.radioButtonInternal.Visible = illuminationParameter.Items2Val.Contains("Internal");
				this.radioButtonExternal.Visible = illuminationParameter.Items2Val.Contains("External");

				// Checking one button clears its siblings in the same group box; a description
				// that matches none of the three unchecks all of them, leaving no option selected.
				switch (illuminationParameter.ValueDescription)
				{
					case "Off": this.radioButtonOff.Checked = true; break;
					case "Internal": this.radioButtonInternal.Checked = true; break;
					case "External": this.radioButtonExternal.Checked = true; break;
					default:
						this.radioButtonOff.Checked = this.radioButtonInternal.Checked = this.radioButtonExternal.Checked = false;
						break;
				}

				illuminationParameter.ValueChanged += new ParameterValueChangedHandler(this.illuminationParameter_ValueChanged);
			}



			// Read from mManager.SetupContainer.MainSetup rather than from setup, so every setup's
			// pane shows the same reserve state.
			reserveForExtIlluParameter = (BooleanParameter) (mManager.SetupContainer.MainSetup.ContentDataObjects[reserveForExtIlluPathId]);

			if(reserveForExtIlluParameter == null)
			{
				this.labelCaution.Visible = false;
				this.pictureBoxCaution.Visible = false;
			

                Debug.print(this, 3, "reserveForExtIlluParameter not available for setup");
			}
			else
			{
				// The caution shows while OUT 1 is not reserved. External is enabled only while it
				// is reserved and, when illumination exists, its State expression is also true;
				// for example Value false shows the caution and disables External.
				this.labelCaution.Visible = this.pictureBoxCaution.Visible = !reserveForExtIlluParameter.Value;
				if(illuminationParameter != null)
				{
					this.radioButtonExternal.Enabled = reserveForExtIlluParameter.Value && mManager.EvaluateExpression(illuminationParameter.State, illuminationParameter);
				}
				else
				{
					this.radioButtonExternal.Enabled = reserveForExtIlluParameter.Value;
				}

				reserveForExtIlluParameter.ValueChanged += new ParameterValueChangedHandler(this.reserveForExtIlluParameter_ValueChanged);
			}



			targetLedParameter = (EnumerationParameter) (setup.ContentDataObjects[targetLedPathId]);
			this.mContentParameters.Add(targetLedParameter);

			if(targetLedParameter == null)
			{
				this.checkBoxAimerEnabled.Visible = false;
				Debug.print(this, 2, "targetLed parameter not present for Setup");
			}
			else
			{
				this.checkBoxAimerEnabled.Visible = true;

				// Any description other than Off, not only On, shows the aimer as enabled.
				if(targetLedParameter.ValueDescription == "Off")
				{
					this.checkBoxAimerEnabled.Checked = false;
				}
				else
				{
					this.checkBoxAimerEnabled.Checked = true;
				}

				targetLedParameter.ValueChanged += new ParameterValueChangedHandler(this.targetLedParameter_ValueChanged);
			}

			// Timeout also comes from the main setup and is edited through a text box only, with
			// no trackbar or range labels.
			timeoutParameter = (IntegerParameter) (mManager.SetupContainer.MainSetup.ContentDataObjects[timeoutPathId]);
			this.mContentParameters.Add(timeoutParameter);

			if(timeoutParameter == null)
			{
				labelTimeout.Visible = false;
				textBoxTimeout.Visible = false;

				Debug.print(this, 3, "timeoutParameter not present for Setup");
			}
			else
			{
				labelTimeout.Visible = true;
				textBoxTimeout.Visible = true;

				this.textBoxTimeout.Text = timeoutParameter.ValueString;

				timeoutParameter.ValueChanged += new ParameterValueChangedHandler(this.timeoutParameter_ValueChanged);
			}

			codeQualityEnabledParameter = (BooleanParameter) mManager.SetupContainer.MainSetup.ContentDataObjects[codeQualityEnabledPathId];
			if(codeQualityEnabledParameter != null)
			{
				// One chained assignment disables the camera, light and reset panels while code
				// quality is enabled; when the parameter is absent the panels keep their current
				// state and no handler is attached.
				panelCameraSettings.Enabled = panelLightSettings.Enabled =  panelResetsetup.Enabled = !codeQualityEnabledParameter.Value;
				codeQualityEnabledParameter.ValueChanged += new ParameterValueChangedHandler(this.codeQualityEnabledParameter_ValueChanged);
			}

            // Shows the picture for the just-loaded aimer and illumination state before the
            // expression pass adjusts visibility.
            SetImage();

			// make sure all dependent parameters are updated
			SubscribeDependentParams();
		}

		/// <summary>
		/// For each parameter with an expression to control its show and state, subscribe
		/// to the parameters from that list
		/// </summary>
		private void SubscribeDependentParams()
		{
			// For each tracked parameter the manager collects every parameter its Show and State
			// expressions refer to, and each of those gets the shared refresh handler.
			foreach (ContentParameter srcParam in this.mContentParameters)
			{
				if (srcParam != null)
				{
					// A new collection per source means a parameter referenced by two sources is
					// subscribed twice, so the refresh runs twice per change;
					// UnSubscribeDependentParams rebuilds the same lists so the removals match.
					ContentParameterCollection dependentParameters = new ContentParameterCollection();
					mManager.ExpressionDependsOn(srcParam.Show, srcParam, dependentParameters);
					mManager.ExpressionDependsOn(srcParam.State, srcParam, dependentParameters);
			
					// all these are protected by the null check we already make if statement above
					foreach (ContentParameter destParam in dependentParameters.ToArray())
					{
						if (destParam != null)
						{
							destParam.ValueChanged += new ParameterValueChangedHandler(this.paramToSubscribe_ValueChanged);
						}
					}							
				}
			}
			// run the handler once after the event chain has been setup
			// this will do the initial show/state update
			this.paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
		}

		/// <summary>
		/// Removes all references to us via expressions
		/// </summary>
		public void UnInit(SetupTree setup, ManagerBase manager)
		{
			// Removing with a new delegate works because delegates compare equal when they share
			// target and method; each block mirrors a subscription made in Init.
			if(this.intensParameter != null)
			{
				this.intensParameter.ValueChanged -= new ParameterValueChangedHandler(this.intensParameter_ValueChanged);
			}
			if(this.autoRegulationParameter != null)
			{
				this.autoRegulationParameter.ValueChanged -= new ParameterValueChangedHandler (this.autoRegulationParameter_ValueChanged);
			}
			if(this.targetBrightnessParameter != null)
			{
				this.targetBrightnessParameter.ValueChanged -= new ParameterValueChangedHandler(this.targetBrightnessParameter_ValueChanged);
			}
			if(this.exposureParameter != null)
			{
				this.exposureParameter.ValueChanged -= new ParameterValueChangedHandler(this.exposureParameter_ValueChanged);
			}
			if(this.gainParameter != null)
			{
				this.gainParameter.ValueChanged -= new ParameterValueChangedHandler(this.gainParameter_ValueChanged);
			}
			if(this.burstLengthParameter != null)
			{
				this.burstLengthParameter.ValueChanged -= new ParameterValueChangedHandler(this.burstLengthParameter_ValueChanged);
			}
			if(this.intervalParameter != null)
			{
				this.intervalParameter.ValueChanged -= new ParameterValueChangedHandler(this.intervalParameter_ValueChanged);
			}
			if(this.triggerDelayParameter != null)
			{
				this.triggerDelayParameter.ValueChanged -= new ParameterValueChangedHandler(this.triggerDelayParameter_ValueChanged);
			}
			if(this.triggerTypeParameter != null)
			{
				this.triggerTypeParameter.ValueChanged -= new ParameterValueChangedHandler(this.triggerTypeParameter_ValueChanged);
			}
			if(this.illuminationParameter != null)
			{
				this.illuminationParameter.ValueChanged -= new ParameterValueChangedHandler(this.illuminationParameter_ValueChanged);
			}
			if(this.targetLedParameter != null)
			{
				this.targetLedParameter.ValueChanged -= new ParameterValueChangedHandler(this.targetLedParameter_ValueChanged);
			}
			if(this.disableButtonParameter != null)
			{
				this.disableButtonParameter.ValueChanged -= new ParameterValueChangedHandler(this.disableButtonParameter_ValueChanged);
			}
			if(this.reserveForExtIlluParameter != null)
			{
				this.reserveForExtIlluParameter.ValueChanged -= new ParameterValueChangedHandler(this.reserveForExtIlluParameter_ValueChanged);
			}
			if(this.timeoutParameter != null)
			{
				this.timeoutParameter.ValueChanged -= new ParameterValueChangedHandler(this.timeoutParameter_ValueChanged);
			}
			if(this.maxExposureParameter != null)
			{
				this.maxExposureParameter.ValueChanged -= new ParameterValueChangedHandler(this.maxExposureParameter_ValueChanged);
			}
            if (this.liveDisplayEnabledParameter != null)
            {
                this.liveDisplayEnabledParameter.ValueChanged -= new ParameterValueChangedHandler(this.liveDisplayEnabledParameter_ValueChanged);
            }

            if (this.codeQualityEnabledParameter != null)
            {
                this.codeQualityEnabledParameter.ValueChanged -= new ParameterValueChangedHandler(this.codeQualityEnabledParameter_ValueChanged);
            }
			// Must run while mContentParameters and mManager still hold Init's values, since the
			// dependency lists are rebuilt from them rather than stored.
			UnSubscribeDependentParams();
		}

		/// <summary>
		/// For each parameter with an expression to control its show and state, unsubscribe
		/// from the parameters from that list
		/// </summary>
		private void UnSubscribeDependentParams()
		{
			// The lists are recomputed here, so removal matches Init's subscriptions only while
			// the expressions still name the same parameters.
			foreach (ContentParameter srcParam in this.mContentParameters)
			{
				if (srcParam != null)
				{
					ContentParameterCollection dependentParameters = new ContentParameterCollection();
					mManager.ExpressionDependsOn(srcParam.Show, srcParam, dependentParameters);
					mManager.ExpressionDependsOn(srcParam.State, srcParam, dependentParameters);
			
					// all these are protected by the null check we already make if statement above
					foreach (ContentParameter destParam in dependentParameters.ToArray())
					{
						if (destParam != null)
						{
							destParam.ValueChanged -= new ParameterValueChangedHandler(this.paramToSubscribe_ValueChanged);
						}
					}							
				}
			}
		}

		#endregion			// Init/UInit
		#region handlers

		private void codeQualityEnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// Re-applies Init's chained rule whenever the main setup's code quality flag changes.
			panelCameraSettings.Enabled = panelLightSettings.Enabled =  panelResetsetup.Enabled = !codeQualityEnabledParameter.Value;
		}


		private void timeoutParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// Refreshes only the text; setting Text does not raise Leave, so nothing is written
			// back.
			this.textBoxTimeout.Text = timeoutParameter.ValueString;
		}

        private void liveDisplayEnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            this.checkBoxLiveDisplay.Checked = this.liveDisplayEnabledParameter.Value;
        }

		private void reserveForExtIlluParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// Same rule as in Init, repeated because the reserve flag can change while the pane is
			// open.
			this.labelCaution.Visible = this.pictureBoxCaution.Visible = !reserveForExtIlluParameter.Value;
			if(illuminationParameter != null)
			{
				this.radioButtonExternal.Enabled = reserveForExtIlluParameter.Value && mManager.EvaluateExpression(illuminationParameter.State, illuminationParameter);
			}
			else
			{
				this.radioButtonExternal.Enabled = reserveForExtIlluParameter.Value;
			}
		}

		private void disableButtonParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			this.labelDisableButton.Visible = this.pictureBoxDisableButton.Visible = disableButtonParameter.Value;
		}

		private void intensParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// Assigning Value in code does not raise MouseUp or KeyUp, so the trackbar handlers do
			// not write the value back.
			trackBarIntens.Value = intensParameter.Value;
			textBoxIntens.Text = intensParameter.ValueString;
		}

		private void autoRegulationParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// Checking either button clears the other through radio grouping in panelExposure, so
			// one assignment sets both.
			bool val = autoRegulationParameter.Value;
			if(val)
			{
				this.radioButtonAuto.Checked = true;
			}
			else
			{
				this.radioButtonManual.Checked = true;
			}
		}

		private void exposureParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// Val2ItemLocalized gives the localized string for the numeric value, and the combo
			// selects the entry equal to it; SelectedIndexChanged then fires if the selection
			// moved.
			comboBoxExposure.SelectedItem = exposureParameter.Val2ItemLocalized[exposureParameter.Value];
		}
		private void maxExposureParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			this.comboBoxMaxExposure.SelectedItem = maxExposureParameter.Val2ItemLocalized[maxExposureParameter.Value];
		}

		private void gainParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// The trackbar and the text box both mirror the parameter, so a change from either
			// side ends with both showing the same value.
			trackBarGain.Text = gainParameter.ValueString;
			trackBarGain.Value = gainParameter.Value;
			textBoxGain.Text = gainParameter.ValueString;
		}
		private void targetBrightnessParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			trackBarBrightness.Text = targetBrightnessParameter.ValueString;
			trackBarBrightness.Value = targetBrightnessParameter.Value;
			textBoxTargetBrightness.Text = targetBrightnessParameter.ValueString;
		}

		private void burstLengthParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			trackBarBurstLength.Text = burstLengthParameter.ValueString;
			trackBarBurstLength.Value = burstLengthParameter.Value;  
			textBoxBurstLength.Text = burstLengthParameter.ValueString;
		}
		private void intervalParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			trackBarInterval.Text = intervalParameter.ValueString;
			trackBarInterval.Value = intervalParameter.Value;  
			textBoxInterval.Text = intervalParameter.ValueString;
		}
		private void triggerDelayParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			trackBarTriggerDelay.Text = triggerDelayParameter.ValueString;
			trackBarTriggerDelay.Value = triggerDelayParameter.Value;  
			textBoxTriggerDelay.Text = triggerDelayParameter.ValueString;
		}
		private void triggerTypeParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			this.comboBoxTriggerType.SelectedItem = triggerTypeParameter.Val2ItemLocalized[triggerTypeParameter.Value];			
		}
		private void illuminationParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// Same mapping as in Init, followed by SetImage because the Internal option changes
			// which picture is shown.
			switch (illuminationParameter.ValueDescription)
			{
				case "Off": this.radioButtonOff.Checked = true; break;
				case "Internal": this.radioButtonInternal.Checked = true; break;
				case "External": this.radioButtonExternal.Checked = true; break;
				default:
					this.radioButtonOff.Checked = this.radioButtonInternal.Checked = this.radioButtonExternal.Checked = false;
					break;
			}

			SetImage();
		}

		private void targetLedParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// Any value other than Off counts as on; SetImage then picks a picture with the aimer
			// bit set.
			if(targetLedParameter.ValueDescription == "Off")
			{
				this.checkBoxAimerEnabled.Checked = false;
			}
			else
			{
				this.checkBoxAimerEnabled.Checked = true;
			}

			SetImage();
		}

		#endregion		// handlers
		#region Event handlers

		/// <summary>
		/// Set the timeout wenn the Return key is pressed
		/// </summary>
		private void textBoxTimeout_KeyDown(object sender, KeyEventArgs e)
		{
			// Only Enter commits; other keys just edit the text.
			if (e.KeyCode == Keys.Return) 
			{
				try
				{
				    // int.Parse throws FormatException for text like 12a and OverflowException
				    // beyond the Int32 range; either one, or an exception from assigning Value,
				    // lands in the catch, which restores the parameter's current text.
				    int val = int.Parse(this.textBoxTimeout.Text);
				    timeoutParameter.Value = val;
				}
				catch(Exception /*e1*/)
				{
					this.textBoxTimeout.Text = timeoutParameter.ValueString;
				}
			} 
		}

		/// <summary>
		/// Set the timeout if the value has changed when the textbox looses the focus
		/// </summary>
		private void textBoxTimeout_Leave(object sender, EventArgs e)
		{
			// Leaving the box commits too, so a value typed without pressing Enter still reaches
			// the parameter; Enter followed by leaving writes the same value twice.
			try
			{
				int val = int.Parse(this.textBoxTimeout.Text);
				timeoutParameter.Value = val;
			}
			catch(Exception /*e1*/)
			{
				this.textBoxTimeout.Text = timeoutParameter.ValueString;
			}
		}
		

		/// <summary>
		/// If the radiobutton becomes checked, set the illuminationParameter to the
		/// corresponding value
		/// </summary>
		private void radioButtonOff_CheckedChanged(object sender, EventArgs e)
		{
			// One handler serves all three buttons. Checks run Off, Internal, External, so the
			// first checked button whose item exists in Items2Val wins; with Internal checked the
			// value becomes Items2Val["Internal"]. When none is checked nothing is written, but
			// SetImage still runs.
			if(this.radioButtonOff.Checked && illuminationParameter.Items2Val.Contains("Off"))
			{
				illuminationParameter.Value = (int) illuminationParameter.Items2Val["Off"];
			}
			else if(this.radioButtonInternal.Checked && illuminationParameter.Items2Val.Contains("Internal"))
			{
				illuminationParameter.Value = (int) illuminationParameter.Items2Val["Internal"];
			}
			else if(this.radioButtonExternal.Checked && illuminationParameter.Items2Val.Contains("External"))
			{
				illuminationParameter.Value = (int) illuminationParameter.Items2Val["External"];
			}

			SetImage();
		}

		/// <summary>
		/// Set the value of the intensParameter if the Return key is pressed
		/// </summary>
		private void textBoxIntens_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return) 
			{
			    try
			    {
				   // Same parse-and-revert pattern as the timeout box; no range check happens here
				   // before the assignment.
				   int val = int.Parse(this.textBoxIntens.Text);
				   intensParameter.Value = val;
			    }
			    catch(Exception /*e1*/)
			    {
				    this.textBoxIntens.Text = intensParameter.ValueString;
			    }
			} 
		}

		/// <summary>
		/// Set the value of the intensParameter if the value has changed and the textbox looses
		/// the focus
		/// </summary>
		private void textBoxIntens_Leave(object sender, EventArgs e)
		{
			try
			{
				int val = int.Parse(this.textBoxIntens.Text);
				intensParameter.Value = val;
			}
			catch(Exception /*e1*/)
			{
				this.textBoxIntens.Text = intensParameter.ValueString;
			}
		}

		/// <summary>
		/// Set the value of the gainParameter if the Return key is pressed
		/// </summary>
		private void textBoxGain_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return) 
			{
			    try
			    {
				   int val = int.Parse(this.textBoxGain.Text);
				   gainParameter.Value = val;
			    }
			    catch(Exception /*e1*/)
			    {
				    this.textBoxGain.Text = gainParameter.ValueString;
			    }
			} 
		}

		/// <summary>
		/// Set the value of the gainParameter if the value has changed and the textbox looses
		/// the focus
		/// </summary>
		private void textBoxGain_Leave(object sender, EventArgs e)
		{
			try
			{
				int val = int.Parse(this.textBoxGain.Text);
				gainParameter.Value = val;
			}
			catch(Exception /*e1*/)
			{
				this.textBoxGain.Text = gainParameter.ValueString;
			}
		}

		/// <summary>
		/// Set the value of the targetBrightnessParameter if the Return key is pressed
		/// </summary>
		private void textBoxTargetBrightness_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return) 
			{
			    try
			    {
				   // Typed brightness goes straight to the parameter; the trackbar catches up
				   // through targetBrightnessParameter_ValueChanged.
				   int val = int.Parse(this.textBoxTargetBrightness.Text);
				   targetBrightnessParameter.Value = val;
			    }
			    catch(Exception /*e1*/)
			    {
				    this.textBoxTargetBrightness.Text = targetBrightnessParameter.ValueString;
			    }
			} 
		}

		/// <summary>
		/// Set the value of the targetBrightnessParameter if the value has changed and the textbox looses
		/// the focus
		/// </summary>
		private void textBoxTargetBrightness_Leave(object sender, EventArgs e)
		{
			try
			{
				int val = int.Parse(this.textBoxTargetBrightness.Text);
				targetBrightnessParameter.Value = val;
			}
			catch(Exception /*e1*/)
			{
				this.textBoxTargetBrightness.Text = targetBrightnessParameter.ValueString;
			}
		}

		/// <summary>
		/// Set the value of the intervalParameter if the Return key is pressed
		/// </summary>
		private void textBoxInterval_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return) 
			{
			    try
			    {
				   int val = int.Parse(this.textBoxInterval.Text);
				   intervalParameter.Value = val;
			    }
			    catch(Exception /*e1*/)
			    {
				    this.textBoxInterval.Text = intervalParameter.ValueString;
			    }
			} 
		}

		/// <summary>
		/// Set the value of the intervalParameter if the value has changed and the textbox looses
		/// the focus
		/// </summary>
		private void textBoxInterval_Leave(object sender, EventArgs e)
		{
			try
			{
				int val = int.Parse(this.textBoxInterval.Text);
				intervalParameter.Value = val;
			}
			catch(Exception /*e1*/)
			{
				this.textBoxInterval.Text = intervalParameter.ValueString;
			}
		}

		/// <summary>
		/// Set the value of the triggerDelayParameter if the Return key is pressed
		/// </summary>
		private void textBoxTriggerDelay_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return) 
			{
			    try
			    {
				   int val = int.Parse(this.textBoxTriggerDelay.Text);
				   triggerDelayParameter.Value = val;
			    }
			    catch(Exception /*e1*/)
			    {
				    this.textBoxTriggerDelay.Text = triggerDelayParameter.ValueString;
			    }
			} 
		}

		/// <summary>
		/// Set the value of the triggerDelayParameter if the value has changed and the textbox looses
		/// the focus
		/// </summary>
		private void textBoxTriggerDelay_Leave(object sender, EventArgs e)
		{
			try
			{
				int val = int.Parse(this.textBoxTriggerDelay.Text);
				triggerDelayParameter.Value = val;
			}
			catch(Exception /*e1*/)
			{
				this.textBoxTriggerDelay.Text = triggerDelayParameter.ValueString;
			}
		}

		/// <summary>
		/// Set the value of the burstLengthParameter if the Return key is pressed
		/// </summary>
		private void textBoxBurstLength_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return) 
			{
			    try
			    {
				   int val = int.Parse(this.textBoxBurstLength.Text);
				   burstLengthParameter.Value = val;
			    }
			    catch(Exception /*e1*/)
			    {
				    this.textBoxBurstLength.Text = burstLengthParameter.ValueString;
			    }
			} 
		}

		/// <summary>
		/// Set the value of the burstLengthParameter if the value has changed and the textbox looses
		/// the focus
		/// </summary>
		private void textBoxBurstLength_Leave(object sender, EventArgs e)
		{
			try
			{
				int val = int.Parse(this.textBoxBurstLength.Text);
				burstLengthParameter.Value = val;
			}
			catch(Exception /*e1*/)
			{
				this.textBoxBurstLength.Text = burstLengthParameter.ValueString;
			}
		}

		/// <summary>
		/// set the value of the intensParameter with the value of the trackbar
		/// </summary>
		private void trackBarIntens_MouseUp(object sender, MouseEventArgs e)
		{
			// The value is written only when the mouse or key is released, so dragging the thumb
			// does not send each intermediate position.
			if (intensParameter != null)
			{
				intensParameter.Value = this.trackBarIntens.Value;
			}
		}

		/// <summary>
		/// set the value of the intensParameter with the value of the trackbar
		/// </summary>
		private void trackBarIntens_KeyUp(object sender, KeyEventArgs e)
		{
			if (intensParameter != null)
			{
				intensParameter.Value = this.trackBarIntens.Value;
			}
		}

		/// <summary>
		/// toggle the autoRegulationParameter
		/// </summary>
		private void radioButtonAuto_CheckedChanged_1(object sender, EventArgs e)
		{
			// Runs when either radio button changes, because checking Manual unchecks Auto in the
			// same panel. The guard skips the write when the control only mirrors the parameter,
			// as in autoRegulationParameter_ValueChanged.
			if(autoRegulationParameter.Value != this.radioButtonAuto.Checked)
			{
				autoRegulationParameter.Value = this.radioButtonAuto.Checked;
			}
		}

		/// <summary>
		/// Manual selection reaches the parameter through radioButtonAuto_CheckedChanged_1, which
		/// fires when Auto becomes unchecked.
		/// </summary>
		private void radioButtonManual_CheckedChanged_1(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Set the value of the targetBrightnessParameter when the mouse is released on the trackbar
		/// </summary>
		private void trackBarBrightness_MouseUp(object sender, MouseEventArgs e)
		{
			// Unlike the intensity trackbar there is no null check; the trackbar is hidden when
			// the parameter is absent.
			this.targetBrightnessParameter.Value = this.trackBarBrightness.Value;
		}

		/// <summary>
		/// Set the value of the targetBrightnessParameter if the trackbar has key is realease
		/// </summary>
		private void trackBarBrightness_KeyUp(object sender, KeyEventArgs e)
		{
			this.targetBrightnessParameter.Value = this.trackBarBrightness.Value;
		}

		/// <summary>
		/// Set the value of the gainParameter when the mouse is released on the trackbar
		/// </summary>
		private void trackBarGain_MouseUp(object sender, MouseEventArgs e)
		{
			this.gainParameter.Value = this.trackBarGain.Value;
		}

		/// <summary>
		/// Set the value of the gainParameter if the trackbar has key is realease
		/// </summary>
		private void trackBarGain_KeyUp(object sender, KeyEventArgs e)
		{
			this.gainParameter.Value = this.trackBarGain.Value;
		}

		/// <summary>
		/// Set the value of the exposureParameter if the value has changed
		/// </summary>
		private void comboBoxExposure_SelectedIndexChanged(object sender, EventArgs e)
		{
			// ItemLocalizedToVal maps the displayed localized string back to its numeric value,
			// and the cast to int unboxes it.
			exposureParameter.Value = (int) exposureParameter.ItemLocalizedToVal[comboBoxExposure.SelectedItem];
		}
		private void comboBoxMaxExposure_SelectedIndexChanged(object sender, EventArgs e)
		{
			maxExposureParameter.Value = (int) maxExposureParameter.ItemLocalizedToVal[this.comboBoxMaxExposure.SelectedItem];
		}

		/// <summary>
		/// set the value of the intervalParameter with the value of the trackbar
		/// </summary>
		private void trackBarInterval_KeyUp(object sender, KeyEventArgs e)
		{
			// Key release covers arrow, PageUp and PageDown moves, so keyboard changes commit like
			// mouse drags.
			intervalParameter.Value = this.trackBarInterval.Value;
		}

		/// <summary>
		/// set the value of the intervalParameter with the value of the trackbar
		/// </summary>
		private void trackBarInterval_MouseUp(object sender, MouseEventArgs e)
		{
			intervalParameter.Value = this.trackBarInterval.Value;
		}

		/// <summary>
		/// set the value of the triggerDelayParameter with the value of the trackbar
		/// </summary>
		private void trackBarTriggerDelay_KeyUp(object sender, KeyEventArgs e)
		{
			triggerDelayParameter.Value = this.trackBarTriggerDelay.Value;
		}

		/// <summary>
		/// set the value of the triggerDelayParameter with the value of the trackbar
		/// </summary>
		private void trackBarTriggerDelay_MouseUp(object sender, MouseEventArgs e)
		{
			triggerDelayParameter.Value = this.trackBarTriggerDelay.Value;
		}

		/// <summary>
		/// set the value of the burstLengthParameter with the value of the trackbar
		/// </summary>
		private void trackBarBurstLength_KeyUp(object sender, KeyEventArgs e)
		{
			burstLengthParameter.Value = this.trackBarBurstLength.Value;
		}

		/// <summary>
		/// set the value of the burstLengthParameter with the value of the trackbar
		/// </summary>
		private void trackBarBurstLength_MouseUp(object sender, MouseEventArgs e)
		{
			burstLengthParameter.Value = this.trackBarBurstLength.Value;
		}

		/// <summary>
		/// set the value of the triggerTypeParameter with the selected item of the combobox
		/// </summary>
		private void comboBoxTriggerType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Same localized lookup as the exposure combos, applied to the trigger operation mode.
			this.triggerTypeParameter.Value = (int) triggerTypeParameter.ItemLocalizedToVal[comboBoxTriggerType.SelectedItem];
		}

		/// <summary>
		/// set the value of the targetLedParameter to value "on" if this checkbox is checked, otherwise to value "Off"
		/// </summary>
		private void checkBoxAimerEnabled_CheckedChanged(object sender, EventArgs e)
		{
			// Writes On or Off only if that item name exists in the enumeration; otherwise the
			// parameter is left as it is, but the picture still follows the checkbox.
			if(this.checkBoxAimerEnabled.Checked && targetLedParameter.Items2Val.Contains("On"))
			{
				targetLedParameter.Value = (int) targetLedParameter.Items2Val["On"];
			}
			else if(!this.checkBoxAimerEnabled.Checked && targetLedParameter.Items2Val.Contains("Off"))
			{
				targetLedParameter.Value = (int) targetLedParameter.Items2Val["Off"];
			}

			SetImage();
		}

        /// <summary>
        /// set the value of the liveDisplayEnabledParameter with the value of the checkbox
        /// </summary>
        private void checkBoxLiveDisplay_CheckedChanged(object sender, EventArgs e)
        {
            // Writes whenever Checked changes, including changes made by Init and by
            // liveDisplayEnabledParameter_ValueChanged.
            this.liveDisplayEnabledParameter.Value = this.checkBoxLiveDisplay.Checked;
        }

		/// <summary>
		/// layout - keeps the back panel at the origin and sizes the control to it
		/// </summary>
		private void SetupStandard_Layout(object sender, LayoutEventArgs e)
		{
			// Pins the back panel at the origin and sizes the control to match it, 432 by 568 as
			// laid out in the designer.
			this.panelBack.Location = new Point(0,0);
			this.Size = this.panelBack.Size;
		}

		/// <summary>
		/// Sets the image that depends on the selected radiobutton in groupBoxIllumination
		/// and the value of checkBoxAimerEnabled
		/// </summary>
		private void SetImage()
		{
			try
			{
				// Builds a two-bit index into mPictureBoxList: bit 1 for the aimer checkbox, bit 2
				// for Internal illumination. For example aimer on with Internal gives 3 and raises
				// pictureBox3; aimer off with External gives 0.
				int imgIndex = 0;

				int offset1 = 0;
				if(this.checkBoxAimerEnabled.Checked)
				{
					offset1 = 1;
				}

				int offset2 = 0;
 				// Reads the parameter's trimmed description rather than the radio buttons; a
 				// missing parameter counts as not Internal.
 				if(this.illuminationParameter != null && this.illuminationParameter.ValueDescription.Trim().Equals("Internal"))
				{
					offset2 = 2;
				}

				// The two offsets never share a bit, so OR gives the same result as adding them
				// and the index stays within 0 to 3.
				imgIndex = offset1 | offset2;
				((PictureBox)this.mPictureBoxList[imgIndex]).BringToFront();

			}
			catch(Exception e)
			{
				// Any exception is passed to Debug.print and the picture currently in front stays.
				Debug.print(this, 3, e);
			}
		}

		/// <summary>
		/// set default setup
		/// </summary>
		private void buttonResetSetup_Click(object sender, EventArgs e)
		{
            // A reset runs only with a manager and a live connection; otherwise the click does
            // nothing.
            if (this.mManager != null && this.mManager.Connected)
            {
                // Each click creates a worker for this setup's id and attaches Completed before
                // starting it, so the completion notice cannot fire before the handler is
                // attached.
                ManagerBase.DefaultWorker defaultWorker = mManager.GetDefaultWorker(this.mId.ToString());
                defaultWorker.Completed += new EventHandler(this.defaultWorker_Completed);
                defaultWorker.StartWorker();
            }
        }

        /// <summary>
        /// A reset has completed
        /// </summary>
        /// <param name="sender">worker we hooked into</param>
        /// <param name="e">empty</param>
        private void defaultWorker_Completed(object sender, EventArgs e)
        {
            // Forwards the worker's completion as DefaultArrived; the null check covers the case
            // with no subscribers.
            if (DefaultArrived != null)
            {
                // notify whoever wants to know about a default operation occuring
                DefaultArrived(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Notification that the light settings panel has reset occurred
        /// </summary>
        public event EventHandler DefaultArrived;

		#endregion		// GUI event handlers
		/// <summary>
		/// Recomputes Visible from each parameter's Show expression and Enabled from its State
		/// expression; sender and arguments are not read, so Init can call it directly.
		/// </summary>
		private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			if(this.intensParameter != null)
			{
				this.groupBoxIntens.Visible = mManager.EvaluateExpression(intensParameter.Show, intensParameter);
				this.groupBoxIntens.Enabled = mManager.EvaluateExpression(intensParameter.State, intensParameter);
			}

			if(this.autoRegulationParameter != null)
			{
				this.radioButtonManual.Visible = this.radioButtonAuto.Visible = mManager.EvaluateExpression(autoRegulationParameter.Show, autoRegulationParameter);
				this.radioButtonManual.Enabled = this.radioButtonAuto.Enabled = mManager.EvaluateExpression(autoRegulationParameter.State, autoRegulationParameter);
			}

			bool anyAutoVisible = false;
			bool anyAutoEnabled = false;
			if(this.targetBrightnessParameter != null)
			{
				// Chained assignment: the single Show result also lands in anyAutoVisible, which
				// later drives groupBoxAuto.
				this.labelTargetBrightness.Visible = this.labelTargetBrightnessMax.Visible = this.labelTargetBrightnessMin.Visible = this.trackBarBrightness.Visible = this.textBoxTargetBrightness.Visible = anyAutoVisible = mManager.EvaluateExpression(targetBrightnessParameter.Show, targetBrightnessParameter);
				this.labelTargetBrightness.Enabled = this.labelTargetBrightnessMax.Enabled = this.labelTargetBrightnessMin.Enabled = this.trackBarBrightness.Enabled = this.textBoxTargetBrightness.Enabled = anyAutoEnabled = mManager.EvaluateExpression(targetBrightnessParameter.State, targetBrightnessParameter);
			}

			if(this.maxExposureParameter != null)
			{
				this.labelMaxExposure.Visible = this.comboBoxMaxExposure.Visible = mManager.EvaluateExpression(maxExposureParameter.Show, maxExposureParameter);
				this.labelMaxExposure.Enabled = this.comboBoxMaxExposure.Enabled = mManager.EvaluateExpression(maxExposureParameter.State, maxExposureParameter);
			}

			bool exposureEnabled = false;
			bool anyManualEnabled = false;
			if(this.gainParameter != null)
			{
				// The gain result is stored in the gainVisible field, so it lasts between calls
				// and combines with exposureVisible below.
				this.labelGain.Visible = this.labelGainHighest.Visible = this.labelGainLowest.Visible = this.trackBarGain.Visible = this.textBoxGain.Visible = this.gainVisible = mManager.EvaluateExpression(gainParameter.Show, gainParameter);
				this.labelGain.Enabled = this.labelGainHighest.Enabled = this.labelGainLowest.Enabled = this.trackBarGain.Enabled = this.textBoxGain.Enabled = anyManualEnabled = mManager.EvaluateExpression(gainParameter.State, gainParameter);
			}			
			if(this.exposureParameter != null)
			{
				this.labelExposure.Visible = this.comboBoxExposure.Visible = this.exposureVisible = mManager.EvaluateExpression(exposureParameter.Show, exposureParameter);
				this.labelExposure.Enabled = this.comboBoxExposure.Enabled = exposureEnabled = mManager.EvaluateExpression(exposureParameter.State, exposureParameter);
			}

			if(this.burstLengthParameter != null)
			{
				this.textBoxBurstLength.Visible = this.trackBarBurstLength.Visible = this.labelBurstLength.Visible = this.labelBurstLengthMax.Visible = this.labelBurstLengthMin.Visible = mManager.EvaluateExpression(burstLengthParameter.Show, burstLengthParameter);
				this.textBoxBurstLength.Enabled = this.trackBarBurstLength.Enabled = this.labelBurstLength.Enabled = this.labelBurstLengthMax.Enabled = this.labelBurstLengthMin.Enabled = mManager.EvaluateExpression(burstLengthParameter.State, burstLengthParameter);
			}

			if(this.triggerTypeParameter != null)
			{
				this.labelTriggerType.Visible = this.comboBoxTriggerType.Visible = mManager.EvaluateExpression(triggerTypeParameter.Show, triggerTypeParameter);
				this.labelTriggerType.Enabled = this.comboBoxTriggerType.Enabled = mManager.EvaluateExpression(triggerTypeParameter.State, triggerTypeParameter);
			}


			if(this.illuminationParameter != null)
			{
				// Off and Internal are re-shown only when their item exists; External keeps the
				// visibility Init gave it, and only its Enabled is recomputed.
				if(illuminationParameter.Items2Val.Contains("Off"))
				{
					this.radioButtonOff.Visible = mManager.EvaluateExpression(illuminationParameter.Show, illuminationParameter);
				}
				if(illuminationParameter.Items2Val.Contains("Internal"))
				{
					this.radioButtonInternal.Visible = mManager.EvaluateExpression(illuminationParameter.Show, illuminationParameter);
				}
				this.radioButtonOff.Enabled = this.radioButtonInternal.Enabled = mManager.EvaluateExpression(illuminationParameter.State, illuminationParameter);
				if(reserveForExtIlluParameter != null)
				{
					// External also needs the reserve flag, as in Init and
					// reserveForExtIlluParameter_ValueChanged.
					this.radioButtonExternal.Enabled = reserveForExtIlluParameter.Value && mManager.EvaluateExpression(illuminationParameter.State, illuminationParameter);
				}
				else
				{
					this.radioButtonExternal.Enabled = mManager.EvaluateExpression(illuminationParameter.State, illuminationParameter);
				}
			}


			if(this.targetLedParameter != null)
			{
				this.checkBoxAimerEnabled.Visible = mManager.EvaluateExpression(targetLedParameter.Show, targetLedParameter);
				this.checkBoxAimerEnabled.Enabled = mManager.EvaluateExpression(targetLedParameter.State, targetLedParameter);
			}

            if (this.liveDisplayEnabledParameter != null)
            {
                this.checkBoxLiveDisplay.Visible = mManager.EvaluateExpression(liveDisplayEnabledParameter.Show, liveDisplayEnabledParameter);
                this.checkBoxLiveDisplay.Enabled = mManager.EvaluateExpression(liveDisplayEnabledParameter.State, liveDisplayEnabledParameter);
            }

            if (this.intervalParameter != null)
			{
				this.labelInterval.Visible = this.labelIntervalMin.Visible = this.labelIntervalMax.Visible = this.trackBarInterval.Visible = this.textBoxInterval.Visible = mManager.EvaluateExpression(intervalParameter.Show, intervalParameter);
				this.labelInterval.Enabled = this.labelIntervalMin.Enabled = this.labelIntervalMax.Enabled = this.trackBarInterval.Enabled = this.textBoxInterval.Enabled = mManager.EvaluateExpression(intervalParameter.State, intervalParameter);
				// Visibility changes can alter stacking, so the interval labels are raised above
				// the trackbar again.
				this.labelIntervalMin.BringToFront();
				this.labelIntervalMax.BringToFront();
			}

			if(this.triggerDelayParameter != null)
			{
				this.labelTriggerDelay.Visible = this.labelTriggerDelayMin.Visible = this.labelTriggerDelayMax.Visible = this.trackBarTriggerDelay.Visible = this.textBoxTriggerDelay.Visible = mManager.EvaluateExpression(triggerDelayParameter.Show, triggerDelayParameter);
				this.labelTriggerDelay.Enabled = this.labelTriggerDelayMin.Enabled = this.labelTriggerDelayMax.Enabled = this.trackBarTriggerDelay.Enabled = this.textBoxTriggerDelay.Enabled = mManager.EvaluateExpression(triggerDelayParameter.State, triggerDelayParameter);
			}

			if(this.timeoutParameter != null)
			{
				this.textBoxTimeout.Visible = this.labelTimeout.Visible = mManager.EvaluateExpression(timeoutParameter.Show, timeoutParameter);
				this.textBoxTimeout.Enabled = this.labelTimeout.Enabled = mManager.EvaluateExpression(timeoutParameter.State, timeoutParameter);
			}

			// The Manual group is visible when gain or exposure is. It is enabled when either is:
			// the conditional yields true for enabled gain, otherwise exposure's result.
			this.groupBoxManual.Visible = this.gainVisible || this.exposureVisible;
			this.groupBoxManual.Enabled = anyManualEnabled? true : exposureEnabled;

			// groupBoxAuto holds only the brightness controls, so brightness alone drives it; with
			// that parameter missing both flags stay false and the group is hidden.
			this.groupBoxAuto.Visible = anyAutoVisible;
			this.groupBoxAuto.Enabled = anyAutoEnabled;
		}



	}
}
