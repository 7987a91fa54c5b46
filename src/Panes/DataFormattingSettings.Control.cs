/*
 * Hosts the pane that edits how a symbology's read data is formatted: leading text, a data
 * template built from tokens, trailing text, a CR/LF flag, a delimiter and the parsing switches.
 * Init builds parameter paths from the symbology prefix, looks each parameter up, hides the
 * controls whose parameter is missing and subscribes to value changes; UnInit removes those
 * subscriptions again. The template is stored with short tokens such as <r>, <itdc> or <ve_sg>.
 * TranslateDataformattingValue turns those tokens into bracketed localized labels for display, and
 * UpdateManual turns the edited text back before writing the parameter. Users add entries from
 * three owner-drawn lists by button or by drag and drop, and incoming reads decide which
 * validation and verification entries are drawn bold.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UIBase;
using System.Text.RegularExpressions;
using Cognex.GalnoRia.DataMan.Business;
using Cognex.GalnoRia.DataMan.Utils;
using Cognex.GalnoRia.DataMan.UI.Resources;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	/// <summary>
	/// Summary description for DataFormatting.
	/// </summary>
	public class DataFormattingSettings : System.Windows.Forms.UserControl
	{
		private Container components;
		private System.Windows.Forms.TabControl tabControlFields;
		private System.Windows.Forms.TabPage tabPageGeneral;
		private System.Windows.Forms.ListBox listBoxGeneral;
		private System.Windows.Forms.Button buttonSubString;
		private System.Windows.Forms.GroupBox groupBoxFormattingEnabled;
		private System.Windows.Forms.CheckBox checkBoxFormattingEnabled;
		/// <summary>
		/// Parameter path strings are built in Init by prefixing the symbology element, and each is
		/// paired with the parameter object looked up from that path. An object left null means the
		/// setup has no such entry, and Init then hides the matching controls instead of binding
		/// them.
		/// </summary>
		private string codeParsingModePathId = null;
		private EnumerationParameter codeParsingModeParameter = null;
		private string standardParsingPathId = null;
		private BooleanParameter standardParsingParameter = null;
		private string advancedParsingPathId = null;
		private BooleanParameter advancedParsingParameter = null;
		private string dataFormattingPathId = null;
		private TextParameter dataFormattingParameter = null;
		private string headerPathId = null;
		private TextParameter headerParameter = null;
		private string trailerPathId = null;
		private TextParameter trailerParameter = null;
		private string crlfPathId = null;
		private BooleanParameter crlfParameter = null;
		private string dodUidPathId = null;
		private BooleanParameter dodUidParameter = null;
		private string delimiterPathId = null;
		private EnumerationParameter delimiterParameter = null;
        /// <summary>
        /// These code-quality paths are absolute and fixed, unlike the symbology-relative paths
        /// above. Init resolves them against the manager's main setup rather than against the tree
        /// passed in, so they are the same for every symbology.
        /// </summary>
        private string codeQualityEnabledPathId = "/Code Quality Settings/Enabled";
        private BooleanParameter codeQualityEnabledParameter = null;
        private string codeQualityModePathId = "/Code Quality Settings/Code Quality Mode";
        private EnumerationParameter codeQualityModeParameter = null;
        private string codeQualityVerifyMethodPathId = "/Code Quality Settings/Metric Selection Settings/Verify Method";
        private EnumerationParameter codeQualityVerifyMethodParameter = null;
        private string pcmPathId = "/Code Quality Settings/Process Control Metrics";
        private BooleanParameter pcmParameter = null;
        private System.Windows.Forms.Panel panelData;
        private System.Windows.Forms.Panel panelLeadingText;
        private System.Windows.Forms.GroupBox groupBoxLeadingText;
        private System.Windows.Forms.TextBox textBoxLeadingText;
        private System.Windows.Forms.GroupBox groupBoxData;
        private System.Windows.Forms.Panel panelTrailingText;
        private System.Windows.Forms.GroupBox groupBoxTrailingText;
        private System.Windows.Forms.TextBox textBoxTrailingText;
        private System.Windows.Forms.CheckBox checkBoxCRLF;
        private System.Windows.Forms.TextBox textBoxData;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.Panel panelPSREInfo;
        private System.Windows.Forms.GroupBox groupBoxPSREInfo;
        private System.Windows.Forms.Label labelPSREInfo;
        private System.Windows.Forms.TabPage tabPageValidation;
        private System.Windows.Forms.ListBox listBoxValidation;
        private System.Windows.Forms.Panel panelOptions;
        private System.Windows.Forms.GroupBox groupBoxOptions;
        private System.Windows.Forms.Label labelDelimiter;
        private System.Windows.Forms.ComboBox comboBoxDelimiter;
        private System.Windows.Forms.Button buttonTest;
        private System.Windows.Forms.TextBox textBoxTest;
		/// <summary>
		/// Holds every parameter Init looks up for this symbology, in lookup order and including
		/// nulls for missing entries. SubscribeDependentParams and UnSubscribeDependentParams both
		/// walk this list, so it must hold the same content when each of them runs.
		/// </summary>
		private ArrayList mContentParameters = new ArrayList();
        private System.Windows.Forms.TabPage tabPageVerification;
        private System.Windows.Forms.ListBox listBoxVerification;
        private System.Windows.Forms.CheckBox checkBoxAdvancedFormattingEnabled;
        /// <summary>
        /// One substring dialog lives as long as the pane, so the last range entered stays in
        /// SubStringText and is reused by every later Add or drop of the substring entry until it
        /// is edited again.
        /// </summary>
        private FormSubString subStringDialog = new FormSubString();
        private SetupTree mSetup;
        /// <summary>
        /// Insertion point in textBoxData for the next token; -1 means append at the end. A left
        /// click records it after the caret has been moved back to the start of the clicked token.
        /// Every insert, removal or parameter refresh resets it to -1 because the text it indexes
        /// has changed.
        /// </summary>
        private int mDataSelectionStart = -1;
        /// <summary>
        /// Supplies the main setup, expression evaluation and read events. It is assigned in Init
        /// and read by SetLanguage, buttonAdd_Click and the dependency handlers, so none of those
        /// can run before Init.
        /// </summary>
        private ManagerBase mManager;
        private bool mAdvanced;
        /// <summary>
        /// Per-field flags recomputed by CheckValidationFields from the latest read. Only
        /// listBoxValidation_DrawItem reads them, to decide whether rows 0 to 3 of the validation
        /// list are drawn bold.
        /// </summary>
        private bool EIenabled;
        private bool SNenabled;
        private bool PNenabled;
        private bool UIIenabled;

		/// <summary>
		/// Only builds the controls. The pane needs Init before SetLanguage or any handler that
		/// reads mManager or the parameters.
		/// </summary>
		public DataFormattingSettings()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#region IPane Members
		
		/// <summary>
		/// Refresh the GUI in response to the user changing the UI language
		/// </summary>
		public void SetLanguage()
		{
      // Set only when the main setup has an /Info/DeviceID entry whose text is exactly "14"; then
      // the general and verification lists get their extra entries. A missing entry leaves it
      // false instead of throwing.
      bool special = false;
      if(mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/DeviceID"] !=null)
      {
        if(mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/DeviceID"].ValueString.Equals("14"))
        {
          special = true;
        }
      }

      // The lists are cleared and refilled so a language change replaces every label. Item order
      // matters: Add and drops insert the item text itself, and the validation and verification
      // draw handlers pick bold rows by index, so inserting or reordering entries shifts those
      // index ranges.
      listBoxGeneral.Items.Clear();
      // Each entry is its localized label in angle brackets. TranslateDataformattingValue and
      // UpdateManual build the same bracketed text, which is what lets the box round-trip between
      // stored tokens and displayed labels.
      listBoxGeneral.Items.Add("<" + UIResources.GetString("SubString") + ">");
      listBoxGeneral.Items.Add("<" + UIResources.GetString("FullString") + ">");
      listBoxGeneral.Items.Add("<" + UIResources.GetString("DecodeTime") + ">");
      listBoxGeneral.Items.Add("<" + UIResources.GetString("TriggerTime") + ">");
      listBoxGeneral.Items.Add("<" + UIResources.GetString("Symbology") + ">");
      listBoxGeneral.Items.Add("<" + UIResources.GetString("CRLF") + ">");
      listBoxGeneral.Items.Add("<" + UIResources.GetString("TAB2") + ">");
      listBoxGeneral.Items.Add("<" + UIResources.GetString("SP") + ">");
      listBoxGeneral.Items.Add("<" + UIResources.GetString("isym_id") + ">");
      listBoxGeneral.Items.Add("<" + UIResources.GetString("mosi") + ">");
      listBoxGeneral.Items.Add("<" + UIResources.GetString("ipos") + ">");
      // The five extra general entries come after the common eleven, so the common entries keep
      // indices 0 to 10 on every device.
      if(special)
      {
        listBoxGeneral.Items.Add("<" + UIResources.GetString("sr_good") + ">");
        listBoxGeneral.Items.Add("<" + UIResources.GetString("sr_bad") + ">");
        listBoxGeneral.Items.Add("<" + UIResources.GetString("st_total") + ">");
        listBoxGeneral.Items.Add("<" + UIResources.GetString("st_missed") + ">");
        listBoxGeneral.Items.Add("<" + UIResources.GetString("st_index") + ">");
      }
      // Four validation entries whose positions 0 to 3 line up with the EIenabled, SNenabled,
      // PNenabled and UIIenabled flags tested in listBoxValidation_DrawItem.
      listBoxValidation.Items.Clear();
      listBoxValidation.Items.Add("<" + UIResources.GetString("va_eid") + ">");
      listBoxValidation.Items.Add("<" + UIResources.GetString("va_sn") + ">");
      listBoxValidation.Items.Add("<" + UIResources.GetString("va_pn") + ">");
      listBoxValidation.Items.Add("<" + UIResources.GetString("va_uii") + ">");
      // Entries 0 to 18 are always present. listBoxVerification_DrawItem styles indices 0 to 13,
      // 14 to 15 and 16 to 18 as separate groups, and ties 14 and 15 to the
      // process-control-metrics setting.
      listBoxVerification.Items.Clear();
      listBoxVerification.Items.Add("<" + UIResources.GetString("ve_sg") + ">");
      listBoxVerification.Items.Add("<" + UIResources.GetString("ve_lminv") + ">");
      listBoxVerification.Items.Add("<" + UIResources.GetString("ve_lming") + ">");
      listBoxVerification.Items.Add("<" + UIResources.GetString("ve_mod") + ">");
      listBoxVerification.Items.Add("<" + UIResources.GetString("ve_fpd") + ">");
      listBoxVerification.Items.Add("<" + UIResources.GetString("ve_scv") + ">");
      listBoxVerification.Items.Add("<" + UIResources.GetString("ve_scg") + ">");
      listBoxVerification.Items.Add("<" + UIResources.GetString("ve_anv") + ">");
      listBoxVerification.Items.Add("<" + UIResources.GetString("ve_ang") + ">");
      listBoxVerification.Items.Add("<" + UIResources.GetString("ve_uecv") + ">");
      listBoxVerification.Items.Add("<" + UIResources.GetString("ve_uecg") + ">");
      listBoxVerification.Items.Add("<" + UIResources.GetString("ve_gnv") + ">");
      listBoxVerification.Items.Add("<" + UIResources.GetString("ve_gng") + ">");
      listBoxVerification.Items.Add("<" + UIResources.GetString("ve_rd") + ">");
      listBoxVerification.Items.Add("<" + UIResources.GetString("ve_pg_vert") + ">");
      listBoxVerification.Items.Add("<" + UIResources.GetString("ve_pg_hori") + ">");
      listBoxVerification.Items.Add("<" + UIResources.GetString("ve_post") + ">");
      listBoxVerification.Items.Add("<" + UIResources.GetString("ve_angt") + ">");
      listBoxVerification.Items.Add("<" + UIResources.GetString("ve_dist") + ">");
      // The extra block fills indices 19 to 45: 19 to 31 for the _15415 entries plus ve_extrfg, 32
      // to 38 for the _le entries, 39 to 43 for the _dp entries and 44 to 45 for ve_aodv and
      // ve_aodg. These are the ranges listBoxVerification_DrawItem tests.
      if (special)
      {
        listBoxVerification.Items.Add("<" + UIResources.GetString("ve_sg_15415") + ">");
        listBoxVerification.Items.Add("<" + UIResources.GetString("ve_mod_15415") + ">");
        listBoxVerification.Items.Add("<" + UIResources.GetString("ve_fpd_15415") + ">");
        listBoxVerification.Items.Add("<" + UIResources.GetString("ve_scv_15415") + ">");
        listBoxVerification.Items.Add("<" + UIResources.GetString("ve_scg_15415") + ">");
        listBoxVerification.Items.Add("<" + UIResources.GetString("ve_anv_15415") + ">");
        listBoxVerification.Items.Add("<" + UIResources.GetString("ve_ang_15415") + ">");
        listBoxVerification.Items.Add("<" + UIResources.GetString("ve_uecv_15415") + ">");
        listBoxVerification.Items.Add("<" + UIResources.GetString("ve_uecg_15415") + ">");
        listBoxVerification.Items.Add("<" + UIResources.GetString("ve_gnv_15415") + ">");
        listBoxVerification.Items.Add("<" + UIResources.GetString("ve_gng_15415") + ">");
        listBoxVerification.Items.Add("<" + UIResources.GetString("ve_rd_15415") + ">");
        listBoxVerification.Items.Add("<" + UIResources.GetString("ve_extrfg") + ">");
        listBoxVerification.Items.Add("<" + UIResources.GetString("ve_sg_le") + ">");
        listBoxVerification.Items.Add("<" + UIResources.GetString("ve_scv_le") + ">");
        listBoxVerification.Items.Add("<" + UIResources.GetString("ve_scg_le") + ">");
        listBoxVerification.Items.Add("<" + UIResources.GetString("ve_cfxv_le") + ">");
        listBoxVerification.Items.Add("<" + UIResources.GetString("ve_cfxg_le") + ">");
        listBoxVerification.Items.Add("<" + UIResources.GetString("ve_cfyv_le") + ">");
        listBoxVerification.Items.Add("<" + UIResources.GetString("ve_cfyg_le") + ">");
        listBoxVerification.Items.Add("<" + UIResources.GetString("ve_sg_dp") + ">");
        listBoxVerification.Items.Add("<" + UIResources.GetString("ve_fsofv_dp") + ">");
        listBoxVerification.Items.Add("<" + UIResources.GetString("ve_fsofg_dp") + ">");
        listBoxVerification.Items.Add("<" + UIResources.GetString("ve_fpfv_dp") + ">");
        listBoxVerification.Items.Add("<" + UIResources.GetString("ve_fpfg_dp") + ">");
        listBoxVerification.Items.Add("<" + UIResources.GetString("ve_aodv") + ">");
        listBoxVerification.Items.Add("<" + UIResources.GetString("ve_aodg") + ">");
      }
      
			// Plain captions are reloaded from resources, replacing the text InitializeComponent
			// assigned.
			checkBoxFormattingEnabled.Text = UIResources.GetString("cbFormattingEnabled");
			groupBoxLeadingText.Text = UIResources.GetString("gbLeadingText");
			groupBoxData.Text = UIResources.GetString("gbData");
			tabPageGeneral.Text = UIResources.GetString("tpGeneral");
			tabPageValidation.Text = UIResources.GetString("tpValidation");
            tabPageVerification.Text = UIResources.GetString("tpMQA");
			buttonSubString.Text = UIResources.GetString("btnSubStringRange");
			buttonAdd.Text = UIResources.GetString("btnAdd");
			buttonRemove.Text = UIResources.GetString("btnRemove");
			groupBoxTrailingText.Text = UIResources.GetString("gbTrailingText");
			checkBoxCRLF.Text = UIResources.GetString("cbCRLF");
			labelPSREInfo.Text = UIResources.GetString("PSREWarning");
			
			groupBoxOptions.Text = UIResources.GetString("gbOptions");
			labelDelimiter.Text = UIResources.GetString("lblDelimiter");
			buttonTest.Text = UIResources.GetString("btnTest");
            checkBoxAdvancedFormattingEnabled.Text = UIResources.GetString("cbAdvancedFormattingEnabled");
				
			//Special treatment for dataFormattingParameter, because this is mixed content
			textBoxData.Clear();
			if(dataFormattingParameter != null)
			{
				if(dataFormattingParameter.Value.Trim().Length!=0)
				{ textBoxData.Text = TranslateDataformattingValue(dataFormattingParameter.Value); }
			}

      //Special treatment for delimiterParameter
      if(delimiterParameter != null)
      {
        // The delimiter combo shows localized item names, so it is refilled for the new language
        // through PaneUtils.InitEnumerationCombo.
        PaneUtils.InitEnumerationCombo(comboBoxDelimiter, delimiterParameter);
      }

      // The substring dialog has its own localized text and is refreshed together with the pane.
      subStringDialog.SetLanguage();
		}

		#endregion

    /// <summary>
    /// Releases the resources used by the Control.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Only the component container is released here. Parameter and manager subscriptions are
        // removed by UnInit, not by Dispose.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// This method is required by the Visual Designer - don't change it.
    /// </summary>
    private void InitializeComponent()
    {
        this.panelData = new System.Windows.Forms.Panel();
        this.groupBoxData = new System.Windows.Forms.GroupBox();
        this.buttonRemove = new System.Windows.Forms.Button();
        this.buttonAdd = new System.Windows.Forms.Button();
        this.tabControlFields = new System.Windows.Forms.TabControl();
        this.tabPageGeneral = new System.Windows.Forms.TabPage();
        this.listBoxGeneral = new System.Windows.Forms.ListBox();
        this.tabPageValidation = new System.Windows.Forms.TabPage();
        this.listBoxValidation = new System.Windows.Forms.ListBox();
        this.tabPageVerification = new System.Windows.Forms.TabPage();
        this.listBoxVerification = new System.Windows.Forms.ListBox();
        this.textBoxData = new System.Windows.Forms.TextBox();
        this.buttonSubString = new System.Windows.Forms.Button();
        this.groupBoxFormattingEnabled = new System.Windows.Forms.GroupBox();
        this.panelPSREInfo = new System.Windows.Forms.Panel();
        this.groupBoxPSREInfo = new System.Windows.Forms.GroupBox();
        this.labelPSREInfo = new System.Windows.Forms.Label();
        this.panelLeadingText = new System.Windows.Forms.Panel();
        this.groupBoxLeadingText = new System.Windows.Forms.GroupBox();
        this.textBoxLeadingText = new System.Windows.Forms.TextBox();
        this.checkBoxFormattingEnabled = new System.Windows.Forms.CheckBox();
        this.panelTrailingText = new System.Windows.Forms.Panel();
        this.groupBoxTrailingText = new System.Windows.Forms.GroupBox();
        this.checkBoxCRLF = new System.Windows.Forms.CheckBox();
        this.textBoxTrailingText = new System.Windows.Forms.TextBox();
        this.panelOptions = new System.Windows.Forms.Panel();
        this.groupBoxOptions = new System.Windows.Forms.GroupBox();
        this.textBoxTest = new System.Windows.Forms.TextBox();
        this.buttonTest = new System.Windows.Forms.Button();
        this.comboBoxDelimiter = new System.Windows.Forms.ComboBox();
        this.labelDelimiter = new System.Windows.Forms.Label();
        this.checkBoxAdvancedFormattingEnabled = new System.Windows.Forms.CheckBox();
        this.panelData.SuspendLayout();
        this.groupBoxData.SuspendLayout();
        this.tabControlFields.SuspendLayout();
        this.tabPageGeneral.SuspendLayout();
        this.tabPageValidation.SuspendLayout();
        this.tabPageVerification.SuspendLayout();
        this.groupBoxFormattingEnabled.SuspendLayout();
        this.panelPSREInfo.SuspendLayout();
        this.groupBoxPSREInfo.SuspendLayout();
        this.panelLeadingText.SuspendLayout();
        this.groupBoxLeadingText.SuspendLayout();
        this.panelTrailingText.SuspendLayout();
        this.groupBoxTrailingText.SuspendLayout();
        this.panelOptions.SuspendLayout();
        this.groupBoxOptions.SuspendLayout();
        this.SuspendLayout();
        // 
        // panelData
        // 
        this.panelData.Controls.Add(this.groupBoxData);
        this.panelData.Location = new System.Drawing.Point(24, 64);
        this.panelData.Name = "panelData";
        this.panelData.Size = new System.Drawing.Size(408, 264);
        this.panelData.TabIndex = 8;
        // 
        // groupBoxData
        // 
        this.groupBoxData.Controls.Add(this.buttonRemove);
        this.groupBoxData.Controls.Add(this.buttonAdd);
        this.groupBoxData.Controls.Add(this.tabControlFields);
        this.groupBoxData.Controls.Add(this.textBoxData);
        this.groupBoxData.Controls.Add(this.buttonSubString);
        this.groupBoxData.Dock = System.Windows.Forms.DockStyle.Fill;
        this.groupBoxData.ForeColor = System.Drawing.SystemColors.ControlText;
        this.groupBoxData.Location = new System.Drawing.Point(0, 0);
        this.groupBoxData.Name = "groupBoxData";
        this.groupBoxData.Size = new System.Drawing.Size(408, 264);
        this.groupBoxData.TabIndex = 11;
        this.groupBoxData.TabStop = false;
        this.groupBoxData.Text = "Data";
        // 
        // buttonRemove
        // 
        this.buttonRemove.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.buttonRemove.Location = new System.Drawing.Point(232, 200);
        this.buttonRemove.Name = "buttonRemove";
        this.buttonRemove.Size = new System.Drawing.Size(75, 23);
        this.buttonRemove.TabIndex = 6;
        this.buttonRemove.Text = "Remove";
        this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
        // 
        // buttonAdd
        // 
        this.buttonAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.buttonAdd.Location = new System.Drawing.Point(104, 200);
        this.buttonAdd.Name = "buttonAdd";
        this.buttonAdd.Size = new System.Drawing.Size(75, 23);
        this.buttonAdd.TabIndex = 5;
        this.buttonAdd.Text = "Add";
        this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
        // 
        // tabControlFields
        // 
        this.tabControlFields.Controls.Add(this.tabPageGeneral);
        this.tabControlFields.Controls.Add(this.tabPageValidation);
        this.tabControlFields.Controls.Add(this.tabPageVerification);
        this.tabControlFields.Location = new System.Drawing.Point(8, 16);
        this.tabControlFields.Name = "tabControlFields";
        this.tabControlFields.SelectedIndex = 0;
        this.tabControlFields.Size = new System.Drawing.Size(384, 144);
        this.tabControlFields.TabIndex = 2;
        // 
        // tabPageGeneral
        // 
        this.tabPageGeneral.Controls.Add(this.listBoxGeneral);
        this.tabPageGeneral.Location = new System.Drawing.Point(4, 22);
        this.tabPageGeneral.Name = "tabPageGeneral";
        this.tabPageGeneral.Size = new System.Drawing.Size(376, 118);
        this.tabPageGeneral.TabIndex = 0;
        this.tabPageGeneral.Text = "General";
        // 
        // listBoxGeneral
        // 
        this.listBoxGeneral.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
        this.listBoxGeneral.Location = new System.Drawing.Point(0, 0);
        this.listBoxGeneral.Name = "listBoxGeneral";
        this.listBoxGeneral.Size = new System.Drawing.Size(376, 121);
        this.listBoxGeneral.TabIndex = 3;
        this.listBoxGeneral.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBoxGeneral_DrawItem);
        this.listBoxGeneral.SelectedIndexChanged += new System.EventHandler(this.listBoxGeneral_SelectedIndexChanged);
        this.listBoxGeneral.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.listBoxGeneral_MeasureItem);
        this.listBoxGeneral.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBoxGeneral_MouseDown);
        // 
        // tabPageValidation
        // 
        this.tabPageValidation.Controls.Add(this.listBoxValidation);
        this.tabPageValidation.Location = new System.Drawing.Point(4, 22);
        this.tabPageValidation.Name = "tabPageValidation";
        this.tabPageValidation.Size = new System.Drawing.Size(376, 118);
        this.tabPageValidation.TabIndex = 1;
        // 
        // listBoxValidation
        // 
        this.listBoxValidation.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
        this.listBoxValidation.Location = new System.Drawing.Point(0, 0);
        this.listBoxValidation.Name = "listBoxValidation";
        this.listBoxValidation.Size = new System.Drawing.Size(376, 121);
        this.listBoxValidation.TabIndex = 0;
        this.listBoxValidation.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBoxValidation_DrawItem);
        this.listBoxValidation.SelectedIndexChanged += new System.EventHandler(this.listBoxValidation_SelectedIndexChanged);
        this.listBoxValidation.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.listBoxValidation_MeasureItem);
        this.listBoxValidation.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBoxValidation_MouseDown);
        // 
        // tabPageVerification
        // 
        this.tabPageVerification.Controls.Add(this.listBoxVerification);
        this.tabPageVerification.Location = new System.Drawing.Point(4, 22);
        this.tabPageVerification.Name = "tabPageVerification";
        this.tabPageVerification.Size = new System.Drawing.Size(376, 118);
        this.tabPageVerification.TabIndex = 2;
        // 
        // listBoxVerification
        // 
        this.listBoxVerification.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
        this.listBoxVerification.Location = new System.Drawing.Point(0, 0);
        this.listBoxVerification.Name = "listBoxVerification";
        this.listBoxVerification.Size = new System.Drawing.Size(376, 121);
        this.listBoxVerification.TabIndex = 0;
        this.listBoxVerification.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBoxVerification_DrawItem);
        this.listBoxVerification.SelectedIndexChanged += new System.EventHandler(this.listBoxVerification_SelectedIndexChanged);
        this.listBoxVerification.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.listBoxVerification_MeasureItem);
        this.listBoxVerification.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBoxVerification_MouseDown);
        // 
        // textBoxData
        // 
        this.textBoxData.AllowDrop = true;
        this.textBoxData.Location = new System.Drawing.Point(16, 232);
        this.textBoxData.Name = "textBoxData";
        this.textBoxData.ReadOnly = true;
        this.textBoxData.Size = new System.Drawing.Size(376, 20);
        this.textBoxData.TabIndex = 7;
        this.textBoxData.DoubleClick += new System.EventHandler(this.textBoxData_DoubleClick);
        this.textBoxData.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBoxData_DragDrop);
        this.textBoxData.DragEnter += new System.Windows.Forms.DragEventHandler(this.textBoxData_DragEnter);
        this.textBoxData.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxData_KeyUp);
        this.textBoxData.MouseUp += new System.Windows.Forms.MouseEventHandler(this.textBoxData_MouseUp);
        this.textBoxData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxData_KeyDown);
        // 
        // buttonSubString
        // 
        this.buttonSubString.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.buttonSubString.Location = new System.Drawing.Point(104, 168);
        this.buttonSubString.Name = "buttonSubString";
        this.buttonSubString.Size = new System.Drawing.Size(200, 23);
        this.buttonSubString.TabIndex = 4;
        this.buttonSubString.Text = "Set sub-string range";
        this.buttonSubString.Click += new System.EventHandler(this.buttonSubString_Click);
        // 
        // groupBoxFormattingEnabled
        // 
        this.groupBoxFormattingEnabled.Controls.Add(this.panelPSREInfo);
        this.groupBoxFormattingEnabled.Controls.Add(this.panelLeadingText);
        this.groupBoxFormattingEnabled.Controls.Add(this.checkBoxFormattingEnabled);
        this.groupBoxFormattingEnabled.Controls.Add(this.panelData);
        this.groupBoxFormattingEnabled.Controls.Add(this.panelTrailingText);
        this.groupBoxFormattingEnabled.Controls.Add(this.panelOptions);
        this.groupBoxFormattingEnabled.ForeColor = System.Drawing.SystemColors.ControlText;
        this.groupBoxFormattingEnabled.Location = new System.Drawing.Point(0, 5);
        this.groupBoxFormattingEnabled.Name = "groupBoxFormattingEnabled";
        this.groupBoxFormattingEnabled.Size = new System.Drawing.Size(456, 496);
        this.groupBoxFormattingEnabled.TabIndex = 10;
        this.groupBoxFormattingEnabled.TabStop = false;
        // 
        // panelPSREInfo
        // 
        this.panelPSREInfo.Controls.Add(this.groupBoxPSREInfo);
        this.panelPSREInfo.Location = new System.Drawing.Point(24, 24);
        this.panelPSREInfo.Name = "panelPSREInfo";
        this.panelPSREInfo.Size = new System.Drawing.Size(408, 100);
        this.panelPSREInfo.TabIndex = 11;
        this.panelPSREInfo.Visible = false;
        // 
        // groupBoxPSREInfo
        // 
        this.groupBoxPSREInfo.Controls.Add(this.labelPSREInfo);
        this.groupBoxPSREInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.groupBoxPSREInfo.ForeColor = System.Drawing.SystemColors.ControlText;
        this.groupBoxPSREInfo.Location = new System.Drawing.Point(0, 0);
        this.groupBoxPSREInfo.Name = "groupBoxPSREInfo";
        this.groupBoxPSREInfo.Size = new System.Drawing.Size(408, 100);
        this.groupBoxPSREInfo.TabIndex = 0;
        this.groupBoxPSREInfo.TabStop = false;
        // 
        // labelPSREInfo
        // 
        this.labelPSREInfo.Location = new System.Drawing.Point(3, 16);
        this.labelPSREInfo.Name = "labelPSREInfo";
        this.labelPSREInfo.Size = new System.Drawing.Size(402, 81);
        this.labelPSREInfo.TabIndex = 0;
        this.labelPSREInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // panelLeadingText
        // 
        this.panelLeadingText.Controls.Add(this.groupBoxLeadingText);
        this.panelLeadingText.Location = new System.Drawing.Point(24, 16);
        this.panelLeadingText.Name = "panelLeadingText";
        this.panelLeadingText.Size = new System.Drawing.Size(408, 48);
        this.panelLeadingText.TabIndex = 9;
        // 
        // groupBoxLeadingText
        // 
        this.groupBoxLeadingText.Controls.Add(this.textBoxLeadingText);
        this.groupBoxLeadingText.Dock = System.Windows.Forms.DockStyle.Fill;
        this.groupBoxLeadingText.ForeColor = System.Drawing.SystemColors.ControlText;
        this.groupBoxLeadingText.Location = new System.Drawing.Point(0, 0);
        this.groupBoxLeadingText.Name = "groupBoxLeadingText";
        this.groupBoxLeadingText.Size = new System.Drawing.Size(408, 48);
        this.groupBoxLeadingText.TabIndex = 10;
        this.groupBoxLeadingText.TabStop = false;
        this.groupBoxLeadingText.Text = "Leading Text";
        // 
        // textBoxLeadingText
        // 
        this.textBoxLeadingText.Location = new System.Drawing.Point(16, 16);
        this.textBoxLeadingText.Name = "textBoxLeadingText";
        this.textBoxLeadingText.Size = new System.Drawing.Size(372, 20);
        this.textBoxLeadingText.TabIndex = 1;
        this.textBoxLeadingText.Enter += new System.EventHandler(this.textBoxLeadingText_Enter);
        this.textBoxLeadingText.Leave += new System.EventHandler(this.textBoxLeadingText_Leave);
        this.textBoxLeadingText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxLeadingText_KeyDown);
        // 
        // checkBoxFormattingEnabled
        // 
        this.checkBoxFormattingEnabled.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.checkBoxFormattingEnabled.Location = new System.Drawing.Point(8, -5);
        this.checkBoxFormattingEnabled.Name = "checkBoxFormattingEnabled";
        this.checkBoxFormattingEnabled.Size = new System.Drawing.Size(200, 24);
        this.checkBoxFormattingEnabled.TabIndex = 0;
        this.checkBoxFormattingEnabled.Text = "Formatting Enabled";
        this.checkBoxFormattingEnabled.CheckedChanged += new System.EventHandler(this.checkBoxFormattingEnabled_CheckedChanged);
        // 
        // panelTrailingText
        // 
        this.panelTrailingText.Controls.Add(this.groupBoxTrailingText);
        this.panelTrailingText.Location = new System.Drawing.Point(24, 328);
        this.panelTrailingText.Name = "panelTrailingText";
        this.panelTrailingText.Size = new System.Drawing.Size(408, 72);
        this.panelTrailingText.TabIndex = 10;
        // 
        // groupBoxTrailingText
        // 
        this.groupBoxTrailingText.Controls.Add(this.checkBoxCRLF);
        this.groupBoxTrailingText.Controls.Add(this.textBoxTrailingText);
        this.groupBoxTrailingText.Dock = System.Windows.Forms.DockStyle.Fill;
        this.groupBoxTrailingText.ForeColor = System.Drawing.SystemColors.ControlText;
        this.groupBoxTrailingText.Location = new System.Drawing.Point(0, 0);
        this.groupBoxTrailingText.Name = "groupBoxTrailingText";
        this.groupBoxTrailingText.Size = new System.Drawing.Size(408, 72);
        this.groupBoxTrailingText.TabIndex = 12;
        this.groupBoxTrailingText.TabStop = false;
        this.groupBoxTrailingText.Text = "Trailing Text";
        // 
        // checkBoxCRLF
        // 
        this.checkBoxCRLF.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.checkBoxCRLF.Location = new System.Drawing.Point(16, 40);
        this.checkBoxCRLF.Name = "checkBoxCRLF";
        this.checkBoxCRLF.Size = new System.Drawing.Size(104, 24);
        this.checkBoxCRLF.TabIndex = 9;
        this.checkBoxCRLF.Text = "CR/LF";
        this.checkBoxCRLF.CheckedChanged += new System.EventHandler(this.checkBoxCRLF_CheckedChanged);
        // 
        // textBoxTrailingText
        // 
        this.textBoxTrailingText.Location = new System.Drawing.Point(16, 16);
        this.textBoxTrailingText.Name = "textBoxTrailingText";
        this.textBoxTrailingText.Size = new System.Drawing.Size(372, 20);
        this.textBoxTrailingText.TabIndex = 8;
        this.textBoxTrailingText.Enter += new System.EventHandler(this.textBoxTrailingText_Enter);
        this.textBoxTrailingText.Leave += new System.EventHandler(this.textBoxTrailingText_Leave);
        this.textBoxTrailingText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxTrailingText_KeyDown);
        // 
        // panelOptions
        // 
        this.panelOptions.Controls.Add(this.groupBoxOptions);
        this.panelOptions.Location = new System.Drawing.Point(24, 400);
        this.panelOptions.Name = "panelOptions";
        this.panelOptions.Size = new System.Drawing.Size(408, 80);
        this.panelOptions.TabIndex = 11;
        // 
        // groupBoxOptions
        // 
        this.groupBoxOptions.Controls.Add(this.textBoxTest);
        this.groupBoxOptions.Controls.Add(this.buttonTest);
        this.groupBoxOptions.Controls.Add(this.comboBoxDelimiter);
        this.groupBoxOptions.Controls.Add(this.labelDelimiter);
        this.groupBoxOptions.Dock = System.Windows.Forms.DockStyle.Fill;
        this.groupBoxOptions.ForeColor = System.Drawing.SystemColors.ControlText;
        this.groupBoxOptions.Location = new System.Drawing.Point(0, 0);
        this.groupBoxOptions.Name = "groupBoxOptions";
        this.groupBoxOptions.Size = new System.Drawing.Size(408, 80);
        this.groupBoxOptions.TabIndex = 0;
        this.groupBoxOptions.TabStop = false;
        this.groupBoxOptions.Text = "groupBoxOptions";
        // 
        // textBoxTest
        // 
        this.textBoxTest.Location = new System.Drawing.Point(152, 48);
        this.textBoxTest.Name = "textBoxTest";
        this.textBoxTest.ReadOnly = true;
        this.textBoxTest.Size = new System.Drawing.Size(232, 20);
        this.textBoxTest.TabIndex = 3;
        // 
        // buttonTest
        // 
        this.buttonTest.Enabled = false;
        this.buttonTest.Location = new System.Drawing.Point(40, 48);
        this.buttonTest.Name = "buttonTest";
        this.buttonTest.Size = new System.Drawing.Size(75, 23);
        this.buttonTest.TabIndex = 2;
        this.buttonTest.Text = "button1";
        this.buttonTest.Click += new System.EventHandler(this.buttonTest_Click);
        // 
        // comboBoxDelimiter
        // 
        this.comboBoxDelimiter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBoxDelimiter.Location = new System.Drawing.Point(152, 16);
        this.comboBoxDelimiter.Name = "comboBoxDelimiter";
        this.comboBoxDelimiter.Size = new System.Drawing.Size(121, 21);
        this.comboBoxDelimiter.TabIndex = 1;
        this.comboBoxDelimiter.SelectedIndexChanged += new System.EventHandler(this.comboBoxDelimiter_SelectedIndexChanged);
        // 
        // labelDelimiter
        // 
        this.labelDelimiter.Location = new System.Drawing.Point(40, 16);
        this.labelDelimiter.Name = "labelDelimiter";
        this.labelDelimiter.Size = new System.Drawing.Size(100, 23);
        this.labelDelimiter.TabIndex = 0;
        this.labelDelimiter.Text = "label1";
        // 
        // checkBoxAdvancedFormattingEnabled
        // 
        this.checkBoxAdvancedFormattingEnabled.Location = new System.Drawing.Point(8, 503);
        this.checkBoxAdvancedFormattingEnabled.Name = "checkBoxAdvancedFormattingEnabled";
        this.checkBoxAdvancedFormattingEnabled.Size = new System.Drawing.Size(400, 24);
        this.checkBoxAdvancedFormattingEnabled.TabIndex = 11;
        this.checkBoxAdvancedFormattingEnabled.Text = "advanced formatting";
        this.checkBoxAdvancedFormattingEnabled.CheckedChanged += new System.EventHandler(this.checkBoxAdvancedFormattingEnabled_CheckedChanged);
        // 
        // DataFormattingSettings
        // 
        this.Controls.Add(this.checkBoxAdvancedFormattingEnabled);
        this.Controls.Add(this.groupBoxFormattingEnabled);
        this.Name = "DataFormattingSettings";
        this.Size = new System.Drawing.Size(464, 529);
        this.panelData.ResumeLayout(false);
        this.groupBoxData.ResumeLayout(false);
        this.groupBoxData.PerformLayout();
        this.tabControlFields.ResumeLayout(false);
        this.tabPageGeneral.ResumeLayout(false);
        this.tabPageValidation.ResumeLayout(false);
        this.tabPageVerification.ResumeLayout(false);
        this.groupBoxFormattingEnabled.ResumeLayout(false);
        this.panelPSREInfo.ResumeLayout(false);
        this.groupBoxPSREInfo.ResumeLayout(false);
        this.panelLeadingText.ResumeLayout(false);
        this.groupBoxLeadingText.ResumeLayout(false);
        this.groupBoxLeadingText.PerformLayout();
        this.panelTrailingText.ResumeLayout(false);
        this.groupBoxTrailingText.ResumeLayout(false);
        this.groupBoxTrailingText.PerformLayout();
        this.panelOptions.ResumeLayout(false);
        this.groupBoxOptions.ResumeLayout(false);
        this.groupBoxOptions.PerformLayout();
        this.ResumeLayout(false);

    }

    /// <summary>
		/// Done with initialization and when use pane was changed
		/// </summary>
		/// <param name="setupTree">The used Setuptree object</param>
		/// <param name="symbology">The element of SetupTree this Pane is working on, parameter PathIds in this Pane are based on this</param>
		/// <param name="manager">Handles feedback on parameters</param>
		/// <returns>true if went OK</returns>
		public bool Init(SetupTree setupTree,string symbology,ManagerBase manager)
		{
			// The manager is stored before setupTree is checked, so it is already set even when
			// the call throws ArgumentNullException.
			mManager = manager;
			if (setupTree == null)
				throw new ArgumentNullException("setupTree");
                                
			//Create PathIds
			codeParsingModePathId = symbology + "/Code parsing/Mode";
			// Each path is the symbology element followed by a fixed suffix, and no separator is
			// added beyond the suffix's own leading slash. For example a symbology of "/Sym" gives
			// "/Sym/Code parsing/Header" for the leading text.
			standardParsingPathId = symbology + "/Code parsing/Standard parsing";
			advancedParsingPathId = symbology + "/Code parsing/Advanced parsing";
			dataFormattingPathId = symbology + "/Code parsing/Data formatting";
			headerPathId = symbology + "/Code parsing/Header";
			trailerPathId = symbology + "/Code parsing/Trailer";
			crlfPathId = symbology + "/Code parsing/CRLF";
			dodUidPathId = symbology + "/Data Validation/DoD UID";
			delimiterPathId = symbology + "/Code parsing/Delimiter";
      //Init UI parameters
			mSetup = setupTree;
			// Cleared so that a repeated Init starts from only the parameters it looks up this
			// time.
			mContentParameters.Clear();
      // Without a device ID entry the validation and verification lists are disabled. Their draw
      // handlers then paint every row in the gray text color, and buttonAdd_Click refuses entries
      // from them.
      if(mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/DeviceID"] == null)
      {
        listBoxValidation.Enabled = listBoxVerification.Enabled = false;
      }
      else
      {
        listBoxValidation.Enabled = listBoxVerification.Enabled = true;
      }
			
			//Affected parameters owned by us
			dodUidParameter = (BooleanParameter)setupTree.ContentDataObjects[dodUidPathId];
			
			
			// Each owned parameter follows the same pattern. The lookup is cast to its expected
			// type and recorded in mContentParameters even when null. The parameter then either
			// has its panel hidden and a log line written, or has its panel shown, its control
			// seeded from the current value and a ValueChanged handler attached so outside changes
			// reach the control. A present entry of another type makes the cast throw
			// InvalidCastException.
			dataFormattingParameter = (TextParameter)setupTree.ContentDataObjects[dataFormattingPathId];
			mContentParameters.Add(dataFormattingParameter);
			if(dataFormattingParameter == null)
			{
				panelData.Visible = false;
				// Missing parameters are only logged at information level; the pane keeps working
				// with the matching controls hidden.
				Debug.print(this,Debug.ExceptionLevel.Information,"data formatting parameter not present in Setup");
			}
			else
			{
				panelData.Visible = true;
				textBoxData.Clear();
				// Only non-blank values are translated; a blank one leaves the freshly cleared box
				// empty.
				if(dataFormattingParameter.Value.Trim().Length!=0)
				{ textBoxData.Text = TranslateDataformattingValue(dataFormattingParameter.Value); }
				buttonSubString.Visible = true;
				dataFormattingParameter.ValueChanged += new ParameterValueChangedHandler(dataFormattingParameter_ValueChanged);
			}

			headerParameter = (TextParameter)setupTree.ContentDataObjects[headerPathId];
			mContentParameters.Add(headerParameter);
			if(headerParameter == null)
			{
				panelLeadingText.Visible = false;
				Debug.print(this,Debug.ExceptionLevel.Information,"header parameter not present in Setup");
			}
			else
			{
				panelLeadingText.Visible = true;
				textBoxLeadingText.Text = headerParameter.Value;
				headerParameter.ValueChanged += new ParameterValueChangedHandler(headerParameter_ValueChanged);
			}
			trailerParameter = (TextParameter)setupTree.ContentDataObjects[trailerPathId];
			mContentParameters.Add(trailerParameter);
			if(trailerParameter == null)
			{
				panelTrailingText.Visible = false;
				Debug.print(this,Debug.ExceptionLevel.Information,"trailer parameter not present in Setup");
			}
			else
			{
				panelTrailingText.Visible = true;
				textBoxTrailingText.Text = trailerParameter.Value;
				trailerParameter.ValueChanged += new ParameterValueChangedHandler(trailerParameter_ValueChanged);
			}
			crlfParameter = (BooleanParameter)setupTree.ContentDataObjects[crlfPathId];
			mContentParameters.Add(crlfParameter);
			if(crlfParameter == null)
			{
				checkBoxCRLF.Visible = false;
				Debug.print(this,Debug.ExceptionLevel.Information,"crlf parameter not present in Setup");
			}
			else
			{
				checkBoxCRLF.Visible = true;
				// Setting Checked raises checkBoxCRLF_CheckedChanged when the state differs, and
				// that handler writes the same value straight back to the parameter.
				checkBoxCRLF.Checked = crlfParameter.Value;
				crlfParameter.ValueChanged += new ParameterValueChangedHandler(crlfParameter_ValueChanged);
			}

			advancedParsingParameter = (BooleanParameter)setupTree.ContentDataObjects[advancedParsingPathId];
			mContentParameters.Add(advancedParsingParameter);
			if(advancedParsingParameter == null)
			{
				checkBoxAdvancedFormattingEnabled.Visible = false;
				Debug.print(this,Debug.ExceptionLevel.Information,"advancedParsingParameter not present in Setup");
			}
			else
			{
				checkBoxAdvancedFormattingEnabled.Visible = true;
				// As with the CR/LF box, a changed Checked state runs
				// checkBoxAdvancedFormattingEnabled_CheckedChanged, which writes the value it was
				// just given back to advancedParsingParameter.
				checkBoxAdvancedFormattingEnabled.Checked = advancedParsingParameter.Value;
				advancedParsingParameter.ValueChanged +=new ParameterValueChangedHandler(advancedParsingParameter_ValueChanged);
			}

			delimiterParameter = (EnumerationParameter)setupTree.ContentDataObjects[delimiterPathId];
			mContentParameters.Add(delimiterParameter);
			if(delimiterParameter == null)
			{
				panelOptions.Visible = false;
				Debug.print(this,Debug.ExceptionLevel.Information,"delimiter parameter not present in Setup");
			}
			else
			{
				panelOptions.Visible = true;
                // After filling, comboBoxDelimiter_SelectedIndexChanged and
                // delimiterParameter_ValueChanged keep the combo and the parameter in step in both
                // directions.
                PaneUtils.InitEnumerationCombo(comboBoxDelimiter, delimiterParameter);
                delimiterParameter.ValueChanged += new ParameterValueChangedHandler(delimiterParameter_ValueChanged);
			}

			// Two alternative switches decide whether formatting is on: an enumeration mode and a
			// plain boolean. When the mode exists it wins, and the boolean gets no value-changed
			// handler even if it is present too.
			codeParsingModeParameter = (EnumerationParameter)setupTree.ContentDataObjects[codeParsingModePathId];
			mContentParameters.Add(codeParsingModeParameter);
			standardParsingParameter = (BooleanParameter)setupTree.ContentDataObjects[standardParsingPathId];
			mContentParameters.Add(standardParsingParameter);
			if(codeParsingModeParameter == null && standardParsingParameter == null)
			{
				// With neither switch present the whole pane hides itself, but Init still
				// continues with the remaining steps and returns true.
				Visible = false;
				checkBoxFormattingEnabled.Visible = false;
				Debug.print(this,Debug.ExceptionLevel.Information,"code parsing mode parameter not present in Setup!!");
			}
			
			if(codeParsingModeParameter != null)
			{
				Visible = true;
				checkBoxFormattingEnabled.Visible = true;
				// The mode's description text decides the checkbox: "OFF" unchecks it and any
				// other value, "Advanced" included, checks it. A changed Checked state runs
				// checkBoxFormattingEnabled_CheckedChanged, which at most writes back the value
				// the mode already holds.
				if(codeParsingModeParameter.ValueDescription == "OFF")
				{ checkBoxFormattingEnabled.Checked = false; }
				else
				{ checkBoxFormattingEnabled.Checked = true; }
				// In "Advanced" mode the four editing panels are hidden and only the info panel
				// shows. In any other mode the leading, data and trailing panels show only when
				// their parameters exist, the options panel is shown and the info panel is hidden.
				if(codeParsingModeParameter.ValueDescription == "Advanced")
				{
					panelLeadingText.Visible = false;
					panelData.Visible = false;
					panelTrailingText.Visible = false;
					panelOptions.Visible = false;
					panelPSREInfo.Visible = true;
				}
				else
				{
					panelLeadingText.Visible = headerParameter != null;
					panelData.Visible = dataFormattingParameter != null;
					panelTrailingText.Visible = trailerParameter != null;
					panelOptions.Visible = true;
					panelPSREInfo.Visible = false;
				}
				// Enabled state follows the checkbox, so an "OFF" mode leaves the panels visible
				// but greyed out.
				panelData.Enabled = checkBoxFormattingEnabled.Checked;
				panelLeadingText.Enabled = checkBoxFormattingEnabled.Checked;
				panelTrailingText.Enabled = checkBoxFormattingEnabled.Checked;
				panelOptions.Enabled = checkBoxFormattingEnabled.Checked;
				codeParsingModeParameter.ValueChanged += new ParameterValueChangedHandler(codeParsingModeParameter_ValueChanged);
			}
			else if(standardParsingParameter != null)
			{
				// The boolean variant uses the same layout as a non-Advanced mode, with the
				// checkbox taken straight from the parameter; there is no info-panel case here.
				Visible = true;
				checkBoxFormattingEnabled.Visible = true;
				checkBoxFormattingEnabled.Checked = standardParsingParameter.Value;
				panelLeadingText.Visible = headerParameter != null;
				panelData.Visible = dataFormattingParameter != null;
				panelTrailingText.Visible = trailerParameter != null;
				panelOptions.Visible = true;
				panelPSREInfo.Visible = false;
				panelData.Enabled = checkBoxFormattingEnabled.Checked;
				panelLeadingText.Enabled = checkBoxFormattingEnabled.Checked;
				panelTrailingText.Enabled = checkBoxFormattingEnabled.Checked;
				panelOptions.Enabled = checkBoxFormattingEnabled.Checked;
				standardParsingParameter.ValueChanged += new ParameterValueChangedHandler(standardParsingParameter_ValueChanged);
			}

            //Subscribe code quality params
            pcmParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[pcmPathId];
            codeQualityEnabledParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[codeQualityEnabledPathId];
            // The verification tab exists only while the code-quality switch exists. Contains
            // guards against adding the page twice, or removing one that is already gone, when
            // Init runs again.
            if (codeQualityEnabledParameter != null)
            {
                if (!tabControlFields.Contains(tabPageVerification))
                {
                    tabControlFields.Controls.Add(tabPageVerification);
                }
                codeQualityEnabledParameter.ValueChanged +=
                    new ParameterValueChangedHandler(codeQualityEnabledParameter_ValueChanged);
            }
            else
            {
                if (tabControlFields.Contains(tabPageVerification))
                    tabControlFields.Controls.Remove(tabPageVerification);
            }
            // Reset to the first tab after the page set may have changed, so the general list is
            // the one showing.
            tabControlFields.SelectedIndex = 0;
            // These two are read without subscribing. listBoxVerification_DrawItem reads their
            // current descriptions each time it paints.
            codeQualityModeParameter = (EnumerationParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[codeQualityModePathId];
            codeQualityVerifyMethodParameter = (EnumerationParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[codeQualityVerifyMethodPathId];

            //Subscribe to manager
            mManager.FormattingTestArrived +=new SetupToolBusinessLayer.CodeHandler(mManager_FormattingTestArrived);
            // Read events drive the test button and the bold flags. Both manager subscriptions are
            // removed again in UnInit.
            mManager.CodeReadArrived += new SetupToolBusinessLayer.CodeHandler(mManager_CodeReadArrived);

            //Subscribe
			SubscribeDependentParams();
			// SetLanguage runs last because it reads mManager, dataFormattingParameter and
			// delimiterParameter, all assigned above, and fills the lists that the draw handlers
			// index into.
			SetLanguage();
			return true;
		}

		/// <summary>
		/// Subscribes to the parameters that visibility and state depend on
		/// </summary>
		private void SubscribeDependentParams()
		{
			//Subscribe any params dependent on to-be-subscribed params
			foreach(ContentParameter cp in mContentParameters)
			{
				// Null entries stand for parameters missing from the setup and are skipped.
				if (cp != null)
				{
					ContentParameterCollection colDependsOn = new ContentParameterCollection();
					// The Show and State expressions of each parameter are scanned into one
					// collection of referenced parameters. A change to any of them should
					// re-evaluate visibility and enabled state.
					mManager.ExpressionDependsOn(cp.Show, cp, colDependsOn);
					mManager.ExpressionDependsOn(cp.State, cp, colDependsOn);

					foreach (ContentParameter dependsOnCP in colDependsOn.ToArray())
					{
						if (dependsOnCP != null)
						{
							// A parameter referenced by several owned parameters is subscribed
							// once per referencing parameter, so paramToSubscribe_ValueChanged can
							// run more than once for a single change. UnSubscribeDependentParams
							// removes the same number of handlers.
							dependsOnCP.ValueChanged += new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
						}
					}
				}
			}
            // Called once directly so the controls reflect the current expressions without waiting
            // for a change. The handler does not read its arguments, so the values passed here
            // have no effect.
            paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
		}

		/// <summary>
		/// Needed to unregister event handlers, otherwise Pane would never be garbage collected!
		/// </summary>
		/// <param name="setupTree">The used Setuptree object</param>
		/// <param name="symbology">The element of SetupTree this Pane is working on, parameter PathIds in this Pane are based on this</param>
		/// <param name="manager">Handles feedback on parameters</param>
		/// <returns>true if uninit worked</returns>
		public bool UnInit(SetupTree setupTree,string symbology,ManagerBase manager)
		{
			// The test button stays disabled until mManager_CodeReadArrived sees an available read
			// after the next Init.
			buttonTest.Enabled = false;
			// Each removal builds a new delegate for the same method and instance. Delegate
			// equality compares target and method, so -= finds the handler added in Init.
			if(dataFormattingParameter != null)
			{ dataFormattingParameter.ValueChanged -= new ParameterValueChangedHandler(dataFormattingParameter_ValueChanged); }
			if(headerParameter != null)
			{ headerParameter.ValueChanged -= new ParameterValueChangedHandler(headerParameter_ValueChanged); }
			if(trailerParameter != null)
			{ trailerParameter.ValueChanged -= new ParameterValueChangedHandler(trailerParameter_ValueChanged); }
			if(crlfParameter != null)
			{ crlfParameter.ValueChanged -= new ParameterValueChangedHandler(crlfParameter_ValueChanged); }
			if(codeParsingModeParameter != null)
			{ codeParsingModeParameter.ValueChanged -= new ParameterValueChangedHandler(codeParsingModeParameter_ValueChanged); }
			if(standardParsingParameter != null)
			{ standardParsingParameter.ValueChanged -= new ParameterValueChangedHandler(standardParsingParameter_ValueChanged); }
			if(delimiterParameter != null)
			{ delimiterParameter.ValueChanged -= new ParameterValueChangedHandler(delimiterParameter_ValueChanged); }
			if(advancedParsingParameter != null)
			{ advancedParsingParameter.ValueChanged -= new ParameterValueChangedHandler(advancedParsingParameter_ValueChanged); }

            if (codeQualityEnabledParameter != null)
            {
                codeQualityEnabledParameter.ValueChanged -= new ParameterValueChangedHandler(codeQualityEnabledParameter_ValueChanged);
            }
            if (mManager != null)
            {
                mManager.FormattingTestArrived -= new SetupToolBusinessLayer.CodeHandler(mManager_FormattingTestArrived);
                mManager.CodeReadArrived -= new SetupToolBusinessLayer.CodeHandler(mManager_CodeReadArrived);
            }
			// Dependent handlers are found again by re-scanning the Show and State expressions.
			// This removes exactly what SubscribeDependentParams added only when those expressions
			// and mContentParameters are unchanged since Init.
			UnSubscribeDependentParams();

			return true;
		}

		/// <summary>
		/// Mirror of SubscribeDependentParams: it rebuilds each parameter's dependency collection
		/// and detaches paramToSubscribe_ValueChanged from every referenced parameter. It needs
		/// mManager to still be set, because the manager does the expression scan.
		/// </summary>
		void UnSubscribeDependentParams()
		{
			//unsubscribe any params dependent on to-be-subscribed params
			foreach(ContentParameter cp in mContentParameters)
			{
				if (cp != null)
				{
					ContentParameterCollection colDependsOn = new ContentParameterCollection();
					mManager.ExpressionDependsOn(cp.Show, cp, colDependsOn);
					mManager.ExpressionDependsOn(cp.State, cp, colDependsOn);

					foreach (ContentParameter dependsOnCP in colDependsOn.ToArray())
					{
						if (dependsOnCP != null)
						{
							dependsOnCP.ValueChanged -= new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
						}
					}
				}
			}
		}

		/// <summary>
		/// Special handling for mixed content
		/// Translates the <r>, <r1>, <itdc> ... tokens to readable text
		/// </summary>
		/// <param name="input">the DF string to process</param>
		/// <returns>the translated string</returns>
		private string TranslateDataformattingValue(string input)
		{
			// Replacements run one after another on one working string. The full-string token <r>
			// has to go first. The substring pattern <r(.+?)> needs at least one character before
			// a closing bracket, so on "<r><itdc>" it would match the whole text and swallow the
			// next token. A stored "<r1-5>" becomes "<label:1-5>", where label is the localized
			// SubString text.
			string output = (string)input.Clone();
			//Full String
			if(Regex.Match(output,@"<r>").Success)
			{ output = Regex.Replace(output,@"<r>","<" + UIResources.GetString("FullString") + ">"); }
			//Sub String
			if(Regex.Match(output,@"<r.+?>").Success)
			{ output = Regex.Replace(output,@"<r(.+?)>","<" + UIResources.GetString("SubString") + ":$1>"); }
			//Decoding Time
			if(Regex.Match(output,@"<itdc>").Success)
			{ output = Regex.Replace(output,@"<itdc>","<" + UIResources.GetString("DecodeTime") + ">"); }
			//DataMan timestamp
			if(Regex.Match(output,@"<ittr>").Success)
			{ output = Regex.Replace(output,@"<ittr>","<" + UIResources.GetString("TriggerTime") + ">"); }
			//Symbology
			if(Regex.Match(output,@"<isym>").Success)
			{ output = Regex.Replace(output,@"<isym>","<" + UIResources.GetString("Symbology") + ">"); }
			//Spaces
			if(Regex.Match(output,@"<t\\040>").Success)
			{ output = Regex.Replace(output,@"<t\\040>","<" + UIResources.GetString("SP") + ">"); }
			//CRLF
			if(Regex.Match(output,@"<t\\r\\n>").Success)
			{ output = Regex.Replace(output,@"<t\\r\\n>","<" + UIResources.GetString("CRLF") + ">"); }
			//Tabs
			if(Regex.Match(output,@"<t\\t>").Success)
			{ output = Regex.Replace(output,@"<t\\t>","<" + UIResources.GetString("TAB2") + ">"); }
			//isym_id
			if(Regex.Match(output,@"<isym_id>").Success)
			{ output = Regex.Replace(output,@"<isym_id>","<" + UIResources.GetString("isym_id") + ">"); }
			//mosi
			if(Regex.Match(output,@"<imosi>").Success)
			{ output = Regex.Replace(output,@"<imosi>","<" + UIResources.GetString("mosi") + ">"); }
			//ipos
			if(Regex.Match(output,@"<ipos>").Success)
			{ output = Regex.Replace(output,@"<ipos>","<" + UIResources.GetString("ipos") + ">"); }
			//sr_good
			if(Regex.Match(output,@"<sr_good>").Success)
			{ output = Regex.Replace(output,@"<sr_good>","<" + UIResources.GetString("sr_good") + ">"); }
			//sr_bad
			if(Regex.Match(output,@"<sr_bad>").Success)
			{ output = Regex.Replace(output,@"<sr_bad>","<" + UIResources.GetString("sr_bad") + ">"); }
			//st_total
			if(Regex.Match(output,@"<st_total>").Success)
			{ output = Regex.Replace(output,@"<st_total>","<" + UIResources.GetString("st_total") + ">"); }
			//st_missed
			if(Regex.Match(output,@"<st_missed>").Success)
			{ output = Regex.Replace(output,@"<st_missed>","<" + UIResources.GetString("st_missed") + ">"); }
			//st_index
			if(Regex.Match(output,@"<st_index>").Success)
			{ output = Regex.Replace(output,@"<st_index>","<" + UIResources.GetString("st_index") + ">"); }
			//va_eid
			if(Regex.Match(output,@"<va_eid>").Success)
			{ output = Regex.Replace(output,@"<va_eid>","<" + UIResources.GetString("va_eid") + ">"); }
			//va_sn
			if(Regex.Match(output,@"<va_sn>").Success)
			{ output = Regex.Replace(output,@"<va_sn>","<" + UIResources.GetString("va_sn") + ">"); }
			//va_pn
			if(Regex.Match(output,@"<va_pn>").Success)
			{ output = Regex.Replace(output,@"<va_pn>","<" + UIResources.GetString("va_pn") + ">"); }
			//va_uii
			if(Regex.Match(output,@"<va_uii>").Success)
			{ output = Regex.Replace(output,@"<va_uii>","<" + UIResources.GetString("va_uii") + ">"); }

            //ve_sg
            if (Regex.Match(output, @"<ve_sg>").Success)
            { output = Regex.Replace(output, @"<ve_sg>", "<" + UIResources.GetString("ve_sg") + ">"); }
            //ve_lminv
            if (Regex.Match(output, @"<ve_lminv>").Success)
            { output = Regex.Replace(output, @"<ve_lminv>", "<" + UIResources.GetString("ve_lminv") + ">"); }
            //ve_lming
            if (Regex.Match(output, @"<ve_lming>").Success)
            { output = Regex.Replace(output, @"<ve_lming>", "<" + UIResources.GetString("ve_lming") + ">"); }
            //ve_mod
            if (Regex.Match(output, @"<ve_mod>").Success)
            { output = Regex.Replace(output, @"<ve_mod>", "<" + UIResources.GetString("ve_mod") + ">"); }
            //ve_fpd
            if (Regex.Match(output, @"<ve_fpd>").Success)
            { output = Regex.Replace(output, @"<ve_fpd>", "<" + UIResources.GetString("ve_fpd") + ">"); }
            //ve_scv
            if (Regex.Match(output, @"<ve_scv>").Success)
            { output = Regex.Replace(output, @"<ve_scv>", "<" + UIResources.GetString("ve_scv") + ">"); }
            //ve_scg
            if (Regex.Match(output, @"<ve_scg>").Success)
            { output = Regex.Replace(output, @"<ve_scg>", "<" + UIResources.GetString("ve_scg") + ">"); }
            //ve_anv
            if (Regex.Match(output, @"<ve_anv>").Success)
            { output = Regex.Replace(output, @"<ve_anv>", "<" + UIResources.GetString("ve_anv") + ">"); }
            //ve_ang
            if (Regex.Match(output, @"<ve_ang>").Success)
            { output = Regex.Replace(output, @"<ve_ang>", "<" + UIResources.GetString("ve_ang") + ">"); }
            //ve_uecv
            if (Regex.Match(output, @"<ve_uecv>").Success)
            { output = Regex.Replace(output, @"<ve_uecv>", "<" + UIResources.GetString("ve_uecv") + ">"); }
            //ve_uecg
            if (Regex.Match(output, @"<ve_uecg>").Success)
            { output = Regex.Replace(output, @"<ve_uecg>", "<" + UIResources.GetString("ve_uecg") + ">"); }
            //ve_gnv
            if (Regex.Match(output, @"<ve_gnv>").Success)
            { output = Regex.Replace(output, @"<ve_gnv>", "<" + UIResources.GetString("ve_gnv") + ">"); }
            //ve_gng
            if (Regex.Match(output, @"<ve_gng>").Success)
            { output = Regex.Replace(output, @"<ve_gng>", "<" + UIResources.GetString("ve_gng") + ">"); }
            //ve_rd
            if (Regex.Match(output, @"<ve_rd>").Success)
            { output = Regex.Replace(output, @"<ve_rd>", "<" + UIResources.GetString("ve_rd") + ">"); }
            //ve_cgv_mils
            if (Regex.Match(output, @"<ve_cgv_mils>").Success)
            { output = Regex.Replace(output, @"<ve_cgv_mils>", "<" + UIResources.GetString("ve_pg_vert") + ">"); }
            //ve_cgh_mils
            if (Regex.Match(output, @"<ve_cgh_mils>").Success)
            { output = Regex.Replace(output, @"<ve_cgh_mils>", "<" + UIResources.GetString("ve_pg_hori") + ">"); }
            //ve_post
            if (Regex.Match(output, @"<ve_post>").Success)
            { output = Regex.Replace(output, @"<ve_post>", "<" + UIResources.GetString("ve_post") + ">"); }
            //ve_angt
            if (Regex.Match(output, @"<ve_angt>").Success)
            { output = Regex.Replace(output, @"<ve_angt>", "<" + UIResources.GetString("ve_angt") + ">"); }
            //ve_dist
            if (Regex.Match(output, @"<ve_dist>").Success)
            { output = Regex.Replace(output, @"<ve_dist>", "<" + UIResources.GetString("ve_dist") + ">"); }

            //ve_sg_15415
            if (Regex.Match(output, @"<ve_sg_15415>").Success)
            { output = Regex.Replace(output, @"<ve_sg_15415>", "<" + UIResources.GetString("ve_sg_15415") + ">"); }
            //ve_mod_15415
            if (Regex.Match(output, @"<ve_mod_15415>").Success)
            { output = Regex.Replace(output, @"<ve_mod_15415>", "<" + UIResources.GetString("ve_mod_15415") + ">"); }
            //ve_fpd_15415
            if (Regex.Match(output, @"<ve_fpd_15415>").Success)
            { output = Regex.Replace(output, @"<ve_fpd_15415>", "<" + UIResources.GetString("ve_fpd_15415") + ">"); }
            //ve_scv_15415
            if (Regex.Match(output, @"<ve_scv_15415>").Success)
            { output = Regex.Replace(output, @"<ve_scv_15415>", "<" + UIResources.GetString("ve_scv_15415") + ">"); }
            //ve_scg_15415
            if (Regex.Match(output, @"<ve_scg_15415>").Success)
            { output = Regex.Replace(output, @"<ve_scg_15415>", "<" + UIResources.GetString("ve_scg_15415") + ">"); }
            //ve_anv_15415
            if (Regex.Match(output, @"<ve_anv_15415>").Success)
            { output = Regex.Replace(output, @"<ve_anv_15415>", "<" + UIResources.GetString("ve_anv_15415") + ">"); }
            //ve_ang_15415
            if (Regex.Match(output, @"<ve_ang_15415>").Success)
            { output = Regex.Replace(output, @"<ve_ang_15415>", "<" + UIResources.GetString("ve_ang_15415") + ">"); }
            //ve_uecv_15415
            if (Regex.Match(output, @"<ve_uecv_15415>").Success)
            { output = Regex.Replace(output, @"<ve_uecv_15415>", "<" + UIResources.GetString("ve_uecv_15415") + ">"); }
            //ve_uecg_15415
            if (Regex.Match(output, @"<ve_uecg_15415>").Success)
            { output = Regex.Replace(output, @"<ve_uecg_15415>", "<" + UIResources.GetString("ve_uecg_15415") + ">"); }
            //ve_gnv_15415
            if (Regex.Match(output, @"<ve_gnv_15415>").Success)
            { output = Regex.Replace(output, @"<ve_gnv_15415>", "<" + UIResources.GetString("ve_gnv_15415") + ">"); }
            //ve_gng_15415
            if (Regex.Match(output, @"<ve_gng_15415>").Success)
            { output = Regex.Replace(output, @"<ve_gng_15415>", "<" + UIResources.GetString("ve_gng_15415") + ">"); }
            //ve_rd_15415
            if (Regex.Match(output, @"<ve_rd_15415>").Success)
            { output = Regex.Replace(output, @"<ve_rd_15415>", "<" + UIResources.GetString("ve_rd_15415") + ">"); }
            //ve_extrfg
            if (Regex.Match(output, @"<ve_extrfg>").Success)
            { output = Regex.Replace(output, @"<ve_extrfg>", "<" + UIResources.GetString("ve_extrfg") + ">"); }
            //ve_sg_le
            if (Regex.Match(output, @"<ve_sg_le>").Success)
            { output = Regex.Replace(output, @"<ve_sg_le>", "<" + UIResources.GetString("ve_sg_le") + ">"); }
            //ve_scv_le
            if (Regex.Match(output, @"<ve_scv_le>").Success)
            { output = Regex.Replace(output, @"<ve_scv_le>", "<" + UIResources.GetString("ve_scv_le") + ">"); }
            //ve_scg_le
            if (Regex.Match(output, @"<ve_scg_le>").Success)
            { output = Regex.Replace(output, @"<ve_scg_le>", "<" + UIResources.GetString("ve_scg_le") + ">"); }
            //ve_cfxv_le
            if (Regex.Match(output, @"<ve_cfxv_le>").Success)
            { output = Regex.Replace(output, @"<ve_cfxv_le>", "<" + UIResources.GetString("ve_cfxv_le") + ">"); }
            //ve_cfxg_le
            if (Regex.Match(output, @"<ve_cfxg_le>").Success)
            { output = Regex.Replace(output, @"<ve_cfxg_le>", "<" + UIResources.GetString("ve_cfxg_le") + ">"); }
            //ve_cfyv_le
            if (Regex.Match(output, @"<ve_cfyv_le>").Success)
            { output = Regex.Replace(output, @"<ve_cfyv_le>", "<" + UIResources.GetString("ve_cfyv_le") + ">"); }
            //ve_cfyg_le
            if (Regex.Match(output, @"<ve_cfyg_le>").Success)
            { output = Regex.Replace(output, @"<ve_cfyg_le>", "<" + UIResources.GetString("ve_cfyg_le") + ">"); }
            //ve_sg_dp
            if (Regex.Match(output, @"<ve_sg_dp>").Success)
            { output = Regex.Replace(output, @"<ve_sg_dp>", "<" + UIResources.GetString("ve_sg_dp") + ">"); }
            //ve_fsofv_dp
            if (Regex.Match(output, @"<ve_fsofv_dp>").Success)
            { output = Regex.Replace(output, @"<ve_fsofv_dp>", "<" + UIResources.GetString("ve_fsofv_dp") + ">"); }
            //ve_fsofg_dp
            if (Regex.Match(output, @"<ve_fsofg_dp>").Success)
            { output = Regex.Replace(output, @"<ve_fsofg_dp>", "<" + UIResources.GetString("ve_fsofg_dp") + ">"); }
            //ve_fpfv_dp
            if (Regex.Match(output, @"<ve_fpfv_dp>").Success)
            { output = Regex.Replace(output, @"<ve_fpfv_dp>", "<" + UIResources.GetString("ve_fpfv_dp") + ">"); }
            //ve_fpfg_dp
            if (Regex.Match(output, @"<ve_fpfg_dp>").Success)
            { output = Regex.Replace(output, @"<ve_fpfg_dp>", "<" + UIResources.GetString("ve_fpfg_dp") + ">"); }
            //ve_aodv
            if (Regex.Match(output, @"<ve_aodv>").Success)
            { output = Regex.Replace(output, @"<ve_aodv>", "<" + UIResources.GetString("ve_aodv") + ">"); }
            //ve_aodg
            if (Regex.Match(output, @"<ve_aodg>").Success)
            { output = Regex.Replace(output, @"<ve_aodg>", "<" + UIResources.GetString("ve_aodg") + ">"); }
            
			// Tokens without a rule here, and plain text between tokens, pass through unchanged.
			// Stored and displayed names can differ: <ve_cgv_mils> and <ve_cgh_mils> show the
			// ve_pg_vert and ve_pg_hori labels. The escape tokens <t\040>, <t\r\n> and <t\t> are
			// matched as literal backslash sequences, not as control characters.
			return output;
		}

		/// <summary>
		/// Applies the same checkbox and panel rules Init uses for the enumeration mode whenever
		/// the mode changes, so the two places must stay in agreement.
		/// </summary>
		private void codeParsingModeParameter_ValueChanged(Object sender,ParameterValueChangedEventArgs e)
		{
			if(codeParsingModeParameter.ValueDescription == "OFF")
			{ checkBoxFormattingEnabled.Checked = false; }
			else
			{ checkBoxFormattingEnabled.Checked = true; }
			if(codeParsingModeParameter.ValueDescription == "Advanced")
			{
				panelLeadingText.Visible = false;
				panelData.Visible = false;
				panelTrailingText.Visible = false;
				panelOptions.Visible = false;
				panelPSREInfo.Visible = true;
			}
			else
			{
				panelLeadingText.Visible = headerParameter != null;
				panelData.Visible = dataFormattingParameter != null;
				panelTrailingText.Visible = trailerParameter != null;
				panelOptions.Visible = true;
				panelPSREInfo.Visible = false;
			}
			panelData.Enabled = checkBoxFormattingEnabled.Checked;
			panelLeadingText.Enabled = checkBoxFormattingEnabled.Checked;
			panelTrailingText.Enabled = checkBoxFormattingEnabled.Checked;
			panelOptions.Enabled = checkBoxFormattingEnabled.Checked;
		}

		/// <summary>
		/// Special treatment, because this can contain composant information.
		/// </summary>
		private void textBoxData_DragDrop(object sender,DragEventArgs e)
		{
			// Only string payloads are acted on. That covers rows dragged from the three lists,
			// because they start drags with the row's text. Other text is inserted as it is and
			// then goes through UpdateManual, which converts only the bracketed labels it knows.
			if (e.Data.GetDataPresent(DataFormats.StringFormat))
			{
				string str = (string)e.Data.GetData(DataFormats.StringFormat);
				// The bare substring entry carries no range, so it is expanded with the dialog's
				// current range: a range text of "1-5" gives "<label:1-5>", which UpdateManual
				// stores as <r1-5>. An empty range shows an error and nothing is inserted.
				if(str.Equals("<" + UIResources.GetString("SubString") + ">"))
				{
					if(subStringDialog.SubStringText.Equals(""))
					{
						MessageBox.Show(this,UIResources.GetString("EmptySubstringError"),UIResources.GetString("Error"));
						return;
					}
					else
					{ str = "<" + UIResources.GetString("SubString") + ":" + subStringDialog.SubStringText + ">"; }
				}
				// Inserts at the remembered token boundary when one was recorded and otherwise
				// appends. The position is then cleared because the text has shifted.
				if(mDataSelectionStart != -1)//Preserve position in text
				{ textBoxData.Text = textBoxData.Text.Insert(mDataSelectionStart, str); }
				else
				{ textBoxData.Text += str; }
				mDataSelectionStart = -1;
				
				// The whole box is converted back to tokens and written to dataFormattingParameter
				// at once; there is no separate save step.
				UpdateManual();
				DisplayWarning();
			}
		}

		private void textBoxData_DragEnter(object sender,DragEventArgs e)
		{
			// Any drag over the data box is offered as a copy; the payload type is only checked on
			// drop.
			e.Effect = DragDropEffects.Copy;
		}

		private void listBoxGeneral_MouseDown(object sender,MouseEventArgs e)
		{
			if(listBoxGeneral.Items.Count == 0)
			{ return; }
			// IndexFromPoint gives -1 for a point below the last row, which the range check turns
			// into an early return without starting a drag.
			int index = listBoxGeneral.IndexFromPoint(e.X,e.Y);
			string item = "";
			if((index < listBoxGeneral.Items.Count)&&(index >= 0))
			{ item = listBoxGeneral.Items[index].ToString(); }
			else return;
			
			// The list is repainted first so the new selection is drawn, since DoDragDrop does not
			// return until the drag ends. The item's text is the drag payload, so dropping it on
			// textBoxData has the same effect as Add.
			listBoxGeneral.Refresh();
			listBoxGeneral.DoDragDrop(item,DragDropEffects.Copy);
		}

		/// <summary>
		/// The dialog edits SubStringText in place, so the previous range is saved and restored
		/// when the dialog closes without OK. On OK the box is converted and written again, but
		/// substring tokens already in the text keep their old range; the new range applies only to
		/// entries added later.
		/// </summary>
		private void buttonSubString_Click(object sender, EventArgs e)
		{
			//copy previously edited string in case user cancels edit
			string str = subStringDialog.SubStringText;
			DisplayWarning();
			//display dialog modal
			DialogResult dr = subStringDialog.ShowDialog(this);
			//update text field if necessary
			if(dr == DialogResult.OK)
			{ UpdateManual(); }
			else
			{ subStringDialog.SubStringText = str; }
		}

		/// <summary>
		/// Reverse of TranslateDataformattingValue: each bracketed localized label is turned back
		/// into its stored token, and the result is written to dataFormattingParameter. A substring
		/// label like "&lt;label:1-5&gt;" becomes "&lt;r1-5&gt;" by copying the text after the
		/// colon through $1. Regex.Replace treats only $ specially in replacement text, so
		/// "&lt;t\040&gt;" is written with its backslash as it stands. Its callers all sit in
		/// panelData, which Init hides when dataFormattingParameter is missing.
		/// </summary>
		private void UpdateManual()
		{
			string output = (string)textBoxData.Text.Clone();
			//Full String
			if(Regex.Match(output,"<" + UIResources.GetString("FullString") + ">").Success)
			{ output = Regex.Replace(output,"<" + UIResources.GetString("FullString") + ">","<r>"); }
			//Sub String
			if(Regex.Match(output,"<" + UIResources.GetString("SubString") + ":.*?>").Success)
			{ output = Regex.Replace(output,"<" + UIResources.GetString("SubString") + ":(.*?)>",@"<r$1>"); }
			//Decoding Time
			if(Regex.Match(output,"<" + UIResources.GetString("DecodeTime") + ">").Success)
			{ output = Regex.Replace(output,"<" + UIResources.GetString("DecodeTime") + ">",@"<itdc>"); }
			//Symbology
			if(Regex.Match(output,"<" + UIResources.GetString("Symbology") + ">").Success)
			{ output = Regex.Replace(output,"<" + UIResources.GetString("Symbology") + ">",@"<isym>"); }
			//Spaces
			if(Regex.Match(output,"<" + UIResources.GetString("SP") + ">").Success)
			{ output = Regex.Replace(output,"<" + UIResources.GetString("SP") + ">",@"<t\040>"); }
			//CRLF
			if(Regex.Match(output,"<" + UIResources.GetString("CRLF") + ">").Success)
			{ output = Regex.Replace(output,"<" + UIResources.GetString("CRLF") + ">",@"<t\r\n>"); }
			//Tabs
			if(Regex.Match(output,"<" + UIResources.GetString("TAB2") + ">").Success)
			{ output = Regex.Replace(output,"<" + UIResources.GetString("TAB2") + ">",@"<t\t>"); }
			//Trigger Time
			if(Regex.Match(output,"<" + UIResources.GetString("TriggerTime") + ">").Success)
			{ output = Regex.Replace(output,"<" + UIResources.GetString("TriggerTime") + ">",@"<ittr>"); }
			//isym_id
			if(Regex.Match(output,"<" + UIResources.GetString("isym_id") + ">").Success)
			{ output = Regex.Replace(output,"<" + UIResources.GetString("isym_id") + ">",@"<isym_id>"); }
			//mosi
			if(Regex.Match(output,"<" + UIResources.GetString("mosi") + ">").Success)
			{ output = Regex.Replace(output,"<" + UIResources.GetString("mosi") + ">",@"<imosi>"); }
			//ipos
			if(Regex.Match(output,"<" + UIResources.GetString("ipos") + ">").Success)
			{ output = Regex.Replace(output,"<" + UIResources.GetString("ipos") + ">",@"<ipos>"); }
			//sr_good
			if(Regex.Match(output,"<" + UIResources.GetString("sr_good") + ">").Success)
			{ output = Regex.Replace(output,"<" + UIResources.GetString("sr_good") + ">",@"<sr_good>"); }
			//sr_bad
			if(Regex.Match(output,"<" + UIResources.GetString("sr_bad") + ">").Success)
			{ output = Regex.Replace(output,"<" + UIResources.GetString("sr_bad") + ">",@"<sr_bad>"); }
			//st_total
			if(Regex.Match(output,"<" + UIResources.GetString("st_total") + ">").Success)
			{ output = Regex.Replace(output,"<" + UIResources.GetString("st_total") + ">",@"<st_total>"); }
			//st_missed
			if(Regex.Match(output,"<" + UIResources.GetString("st_missed") + ">").Success)
			{ output = Regex.Replace(output,"<" + UIResources.GetString("st_missed") + ">",@"<st_missed>"); }
			//st_index
			if(Regex.Match(output,"<" + UIResources.GetString("st_index") + ">").Success)
			{ output = Regex.Replace(output,"<" + UIResources.GetString("st_index") + ">",@"<st_index>"); }
			//va_eid
			if(Regex.Match(output,"<" + UIResources.GetString("va_eid") + ">").Success)
			{ output = Regex.Replace(output,"<" + UIResources.GetString("va_eid") + ">",@"<va_eid>"); }
			//va_sn
			if(Regex.Match(output,"<" + UIResources.GetString("va_sn") + ">").Success)
			{ output = Regex.Replace(output,"<" + UIResources.GetString("va_sn") + ">",@"<va_sn>"); }
			//va_pn
			if(Regex.Match(output,"<" + UIResources.GetString("va_pn") + ">").Success)
			{ output = Regex.Replace(output,"<" + UIResources.GetString("va_pn") + ">",@"<va_pn>"); }
			//va_uii
			if(Regex.Match(output,"<" + UIResources.GetString("va_uii") + ">").Success)
			{ output = Regex.Replace(output,"<" + UIResources.GetString("va_uii") + ">",@"<va_uii>"); }
            //ve_sg
            if (Regex.Match(output, "<" + UIResources.GetString("ve_sg") + ">").Success)
            { output = Regex.Replace(output, "<" + UIResources.GetString("ve_sg") + ">", @"<ve_sg>"); }
            //ve_lminv
            if (Regex.Match(output, "<" + UIResources.GetString("ve_lminv") + ">").Success)
            { output = Regex.Replace(output, "<" + UIResources.GetString("ve_lminv") + ">", @"<ve_lminv>"); }
            //ve_lming
            if (Regex.Match(output, "<" + UIResources.GetString("ve_lming") + ">").Success)
            { output = Regex.Replace(output, "<" + UIResources.GetString("ve_lming") + ">", @"<ve_lming>"); }
            //ve_mod
            if (Regex.Match(output, "<" + UIResources.GetString("ve_mod") + ">").Success)
            { output = Regex.Replace(output, "<" + UIResources.GetString("ve_mod") + ">", @"<ve_mod>"); }
            //ve_fpd
            if (Regex.Match(output, "<" + UIResources.GetString("ve_fpd") + ">").Success)
            { output = Regex.Replace(output, "<" + UIResources.GetString("ve_fpd") + ">", @"<ve_fpd>"); }
            //ve_scv
            if (Regex.Match(output, "<" + UIResources.GetString("ve_scv") + ">").Success)
            { output = Regex.Replace(output, "<" + UIResources.GetString("ve_scv") + ">", @"<ve_scv>"); }
            //ve_scg
            if (Regex.Match(output, "<" + UIResources.GetString("ve_scg") + ">").Success)
            { output = Regex.Replace(output, "<" + UIResources.GetString("ve_scg") + ">", @"<ve_scg>"); }
            //ve_anv
            if (Regex.Match(output, "<" + UIResources.GetString("ve_anv") + ">").Success)
            { output = Regex.Replace(output, "<" + UIResources.GetString("ve_anv") + ">", @"<ve_anv>"); }
            //ve_ang
            if (Regex.Match(output, "<" + UIResources.GetString("ve_ang") + ">").Success)
            { output = Regex.Replace(output, "<" + UIResources.GetString("ve_ang") + ">", @"<ve_ang>"); }
            //ve_uecv
            if (Regex.Match(output, "<" + UIResources.GetString("ve_uecv") + ">").Success)
            { output = Regex.Replace(output, "<" + UIResources.GetString("ve_uecv") + ">", @"<ve_uecv>"); }
            //ve_uecg
            if (Regex.Match(output, "<" + UIResources.GetString("ve_uecg") + ">").Success)
            { output = Regex.Replace(output, "<" + UIResources.GetString("ve_uecg") + ">", @"<ve_uecg>"); }
            //ve_gnv
            if (Regex.Match(output, "<" + UIResources.GetString("ve_gnv") + ">").Success)
            { output = Regex.Replace(output, "<" + UIResources.GetString("ve_gnv") + ">", @"<ve_gnv>"); }
            //ve_gng
            if (Regex.Match(output, "<" + UIResources.GetString("ve_gng") + ">").Success)
            { output = Regex.Replace(output, "<" + UIResources.GetString("ve_gng") + ">", @"<ve_gng>"); }
            //ve_rd
            if (Regex.Match(output, "<" + UIResources.GetString("ve_rd") + ">").Success)
            { output = Regex.Replace(output, "<" + UIResources.GetString("ve_rd") + ">", @"<ve_rd>"); }
            //ve_cgv_mils
            if (Regex.Match(output, "<" + UIResources.GetString("ve_pg_vert") + ">").Success)
            { output = Regex.Replace(output, "<" + UIResources.GetString("ve_pg_vert") + ">", @"<ve_cgv_mils>"); }
            //ve_cgh_mils
            if (Regex.Match(output, "<" + UIResources.GetString("ve_pg_hori") + ">").Success)
            { output = Regex.Replace(output, "<" + UIResources.GetString("ve_pg_hori") + ">", @"<ve_cgh_mils>"); }
            //ve_post
            if (Regex.Match(output, "<" + UIResources.GetString("ve_post") + ">").Success)
            { output = Regex.Replace(output, "<" + UIResources.GetString("ve_post") + ">", @"<ve_post>"); }
            //ve_angt
            if (Regex.Match(output, "<" + UIResources.GetString("ve_angt") + ">").Success)
            { output = Regex.Replace(output, "<" + UIResources.GetString("ve_angt") + ">", @"<ve_angt>"); }
            //ve_dist
            if (Regex.Match(output, "<" + UIResources.GetString("ve_dist") + ">").Success)
            { output = Regex.Replace(output, "<" + UIResources.GetString("ve_dist") + ">", @"<ve_dist>"); }

            //ve_sg_15415
            if (Regex.Match(output, "<" + UIResources.GetString("ve_sg_15415") + ">").Success)
            { output = Regex.Replace(output, "<" + UIResources.GetString("ve_sg_15415") + ">", @"<ve_sg_15415>"); }
            //ve_mod_15415
            if (Regex.Match(output, "<" + UIResources.GetString("ve_mod_15415") + ">").Success)
            { output = Regex.Replace(output, "<" + UIResources.GetString("ve_mod_15415") + ">", @"<ve_mod_15415>"); }
            //ve_fpd_15415
            if (Regex.Match(output, "<" + UIResources.GetString("ve_fpd_15415") + ">").Success)
            { output = Regex.Replace(output, "<" + UIResources.GetString("ve_fpd_15415") + ">", @"<ve_fpd_15415>"); }
            //ve_scv_15415
            if (Regex.Match(output, "<" + UIResources.GetString("ve_scv_15415") + ">").Success)
            { output = Regex.Replace(output, "<" + UIResources.GetString("ve_scv_15415") + ">", @"<ve_scv_15415>"); }
            //ve_scg_15415
            if (Regex.Match(output, "<" + UIResources.GetString("ve_scg_15415") + ">").Success)
            { output = Regex.Replace(output, "<" + UIResources.GetString("ve_scg_15415") + ">", @"<ve_scg_15415>"); }
            //ve_anv_15415
            if (Regex.Match(output, "<" + UIResources.GetString("ve_anv_15415") + ">").Success)
            { output = Regex.Replace(output, "<" + UIResources.GetString("ve_anv_15415") + ">", @"<ve_anv_15415>"); }
            //ve_ang_15415
            if (Regex.Match(output, "<" + UIResources.GetString("ve_ang_15415") + ">").Success)
            { output = Regex.Replace(output, "<" + UIResources.GetString("ve_ang_15415") + ">", @"<ve_ang_15415>"); }
            //ve_uecv_15415
            if (Regex.Match(output, "<" + UIResources.GetString("ve_uecv_15415") + ">").Success)
            { output = Regex.Replace(output, "<" + UIResources.GetString("ve_uecv_15415") + ">", @"<ve_uecv_15415>"); }
            //ve_uecg_15415
            if (Regex.Match(output, "<" + UIResources.GetString("ve_uecg_15415") + ">").Success)
            { output = Regex.Replace(output, "<" + UIResources.GetString("ve_uecg_15415") + ">", @"<ve_uecg_15415>"); }
            //ve_gnv_15415
            if (Regex.Match(output, "<" + UIResources.GetString("ve_gnv_15415") + ">").Success)
            { output = Regex.Replace(output, "<" + UIResources.GetString("ve_gnv_15415") + ">", @"<ve_gnv_15415>"); }
            //ve_gng_15415
            if (Regex.Match(output, "<" + UIResources.GetString("ve_gng_15415") + ">").Success)
            { output = Regex.Replace(output, "<" + UIResources.GetString("ve_gng_15415") + ">", @"<ve_gng_15415>"); }
            //ve_rd_15415
            if (Regex.Match(output, "<" + UIResources.GetString("ve_rd_15415") + ">").Success)
            { output = Regex.Replace(output, "<" + UIResources.GetString("ve_rd_15415") + ">", @"<ve_rd_15415>"); }
            //ve_extrfg
            if (Regex.Match(output, "<" + UIResources.GetString("ve_extrfg") + ">").Success)
            { output = Regex.Replace(output, "<" + UIResources.GetString("ve_extrfg") + ">", @"<ve_extrfg>"); }
            //ve_sg_le
            if (Regex.Match(output, "<" + UIResources.GetString("ve_sg_le") + ">").Success)
            { output = Regex.Replace(output, "<" + UIResources.GetString("ve_sg_le") + ">", @"<ve_sg_le>"); }
            //ve_scv_le
            if (Regex.Match(output, "<" + UIResources.GetString("ve_scv_le") + ">").Success)
            { output = Regex.Replace(output, "<" + UIResources.GetString("ve_scv_le") + ">", @"<ve_scv_le>"); }
            //ve_scg_le
            if (Regex.Match(output, "<" + UIResources.GetString("ve_scg_le") + ">").Success)
            { output = Regex.Replace(output, "<" + UIResources.GetString("ve_scg_le") + ">", @"<ve_scg_le>"); }
            //ve_cfxv_le
            if (Regex.Match(output, "<" + UIResources.GetString("ve_cfxv_le") + ">").Success)
            { output = Regex.Replace(output, "<" + UIResources.GetString("ve_cfxv_le") + ">", @"<ve_cfxv_le>"); }
            //ve_cfxg_le
            if (Regex.Match(output, "<" + UIResources.GetString("ve_cfxg_le") + ">").Success)
            { output = Regex.Replace(output, "<" + UIResources.GetString("ve_cfxg_le") + ">", @"<ve_cfxg_le>"); }
            //ve_cfyv_le
            if (Regex.Match(output, "<" + UIResources.GetString("ve_cfyv_le") + ">").Success)
            { output = Regex.Replace(output, "<" + UIResources.GetString("ve_cfyv_le") + ">", @"<ve_cfyv_le>"); }
            //ve_cfyg_le
            if (Regex.Match(output, "<" + UIResources.GetString("ve_cfyg_le") + ">").Success)
            { output = Regex.Replace(output, "<" + UIResources.GetString("ve_cfyg_le") + ">", @"<ve_cfyg_le>"); }
            //ve_sg_dp
            if (Regex.Match(output, "<" + UIResources.GetString("ve_sg_dp") + ">").Success)
            { output = Regex.Replace(output, "<" + UIResources.GetString("ve_sg_dp") + ">", @"<ve_sg_dp>"); }
            //ve_fsofv_dp
            if (Regex.Match(output, "<" + UIResources.GetString("ve_fsofv_dp") + ">").Success)
            { output = Regex.Replace(output, "<" + UIResources.GetString("ve_fsofv_dp") + ">", @"<ve_fsofv_dp>"); }
            //ve_fsofg_dp
            if (Regex.Match(output, "<" + UIResources.GetString("ve_fsofg_dp") + ">").Success)
            { output = Regex.Replace(output, "<" + UIResources.GetString("ve_fsofg_dp") + ">", @"<ve_fsofg_dp>"); }
            //ve_fpfv_dp
            if (Regex.Match(output, "<" + UIResources.GetString("ve_fpfv_dp") + ">").Success)
            { output = Regex.Replace(output, "<" + UIResources.GetString("ve_fpfv_dp") + ">", @"<ve_fpfv_dp>"); }
            //ve_fpfg_dp
            if (Regex.Match(output, "<" + UIResources.GetString("ve_fpfg_dp") + ">").Success)
            { output = Regex.Replace(output, "<" + UIResources.GetString("ve_fpfg_dp") + ">", @"<ve_fpfg_dp>"); }
            //ve_aodv
            if (Regex.Match(output, "<" + UIResources.GetString("ve_aodv") + ">").Success)
            { output = Regex.Replace(output, "<" + UIResources.GetString("ve_aodv") + ">", @"<ve_aodv>"); }
            //ve_aodg
            if (Regex.Match(output, "<" + UIResources.GetString("ve_aodg") + ">").Success)
            { output = Regex.Replace(output, "<" + UIResources.GetString("ve_aodg") + ">", @"<ve_aodg>"); }

			// If the parameter raises ValueChanged for this write,
			// dataFormattingParameter_ValueChanged rebuilds the box from the stored value and
			// clears mDataSelectionStart.
			dataFormattingParameter.Value = output;
		}

		/// <summary>
		/// Return commits the data box to the parameter, the same conversion an Add or Remove
		/// performs.
		/// </summary>
		private void textBoxData_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
			{ UpdateManual(); }
		}

		/// <summary>
		/// Rebuilds the data box from the stored tokens whenever the parameter changes, and drops
		/// the remembered insertion point because old offsets no longer match the new text.
		/// </summary>
		private void dataFormattingParameter_ValueChanged(object sender,ParameterValueChangedEventArgs e)
		{
			//Special treatment for dataFormattingParameter, because this is mixed content
			textBoxData.Clear();
			if(dataFormattingParameter.Value.Trim().Length!=0)
			{ textBoxData.Text = TranslateDataformattingValue(dataFormattingParameter.Value); }
			mDataSelectionStart = -1;
		}

		/// <summary>
		/// Outside changes to the leading text, trailing text and CR/LF flag are copied into their
		/// controls. The controls write back only on Return, on focus loss or when the checkbox
		/// changes.
		/// </summary>
		private void headerParameter_ValueChanged(object sender,ParameterValueChangedEventArgs e)
		{ textBoxLeadingText.Text = headerParameter.Value; }

		private void trailerParameter_ValueChanged(object sender,ParameterValueChangedEventArgs e)
		{ textBoxTrailingText.Text = trailerParameter.Value; }

		private void crlfParameter_ValueChanged(object sender,ParameterValueChangedEventArgs e)
		{ checkBoxCRLF.Checked = crlfParameter.Value; }

		/// <summary>
		/// Turns the checkbox into a mode value. Unchecking selects "OFF" when that item exists.
		/// Checking while the mode is "OFF" selects "Simple" when that item exists. Checking while
		/// any other mode, such as "Advanced", is active leaves the mode alone. Without a mode, the
		/// boolean switch takes the checkbox value directly. No panel state is set here; that
		/// happens in codeParsingModeParameter_ValueChanged and
		/// standardParsingParameter_ValueChanged.
		/// </summary>
		private void checkBoxFormattingEnabled_CheckedChanged(object sender, EventArgs e)
		{
			//Special treatment for Tag-it STM
			if(codeParsingModeParameter!=null)
			{
				//Formatting disabled
				if((!checkBoxFormattingEnabled.Checked)
					&&(codeParsingModeParameter.Items2Val.Contains("OFF")))
				{ codeParsingModeParameter.Value = (int)codeParsingModeParameter.Items2Val["OFF"]; }
				//Formatting enabled
				else if ((codeParsingModeParameter.ValueDescription == "OFF")
					&&(codeParsingModeParameter.Items2Val.Contains("Simple")))
				{ codeParsingModeParameter.Value = (int)codeParsingModeParameter.Items2Val["Simple"]; }
			}
			else if(standardParsingParameter!=null)
			{ standardParsingParameter.Value = checkBoxFormattingEnabled.Checked; }
		}

		/// <summary>
		/// Writes straight to crlfParameter; Init hides this checkbox when that parameter is
		/// missing.
		/// </summary>
		private void checkBoxCRLF_CheckedChanged(object sender, EventArgs e)
		{
			crlfParameter.Value = checkBoxCRLF.Checked;
			DisplayWarning();
		}

		/// <summary>
		/// Return commits the leading text, and leaving the box does the same through
		/// textBoxLeadingText_Leave. Until one of those happens, typed text lives only in the
		/// control.
		/// </summary>
		private void textBoxLeadingText_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
			{ headerParameter.Value = textBoxLeadingText.Text; }
		}

		/// <summary>
		/// Return commits the trailing text; textBoxTrailingText_Leave does the same on focus loss.
		/// </summary>
		private void textBoxTrailingText_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
			{ trailerParameter.Value = textBoxTrailingText.Text; }
		}

		/// <summary>
		/// Only the list on the selected tab is Visible, so the first visible list is the one the
		/// user is looking at. When neither the general nor the validation list is visible, the
		/// verification list is used.
		/// </summary>
		private void buttonAdd_Click(object sender, EventArgs e)
		{
      bool OK = true;
      ListBox currentListBox;
      if(listBoxGeneral.Visible)
      { currentListBox = listBoxGeneral; }
      else if(listBoxValidation.Visible)
      { currentListBox = listBoxValidation; }
      else
      { currentListBox = listBoxVerification; }
      // Without a device ID only general entries can be added. Validation and verification entries
      // are ignored, which matches the disabled state Init gives those lists.
      if(mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/DeviceID"] == null)
      {
        OK = false;
      }
      if (OK == false && currentListBox != listBoxGeneral)
      {
        return;
      }
      // No selection gives index -1, and the method returns without changing anything.
      int index = currentListBox.SelectedIndex;
      string str;
			if(index >= 0 && index < currentListBox.Items.Count)
			{ str = (string)currentListBox.Items[index]; }
			else
			{ return; }
			// Same substring expansion as in textBoxData_DragDrop: the bare entry gets the
			// dialog's range after a colon, and an empty range is refused with a message.
			if(str.Equals("<" + UIResources.GetString("SubString") + ">"))
			{
				if(subStringDialog.SubStringText.Equals(""))
				{
					MessageBox.Show(this,UIResources.GetString("EmptySubstringError"),UIResources.GetString("Error"));
					return;
				}
				else
				{ str = "<" + UIResources.GetString("SubString") + ":" + subStringDialog.SubStringText + ">"; }
			}
			// Insert position and reset work as in textBoxData_DragDrop. After inserting, the
			// whole box is converted and stored.
			if(mDataSelectionStart != -1)//Preserve position in text
			{ textBoxData.Text = textBoxData.Text.Insert(mDataSelectionStart, str); }
			else
			{ textBoxData.Text += str; }
			mDataSelectionStart = -1;
			UpdateManual();
			DisplayWarning();
		}

		/// <summary>
		/// Deletes the current selection, which MarkCompleteTokens widens to whole tokens after a
		/// click or a shift-selection, then stores the result. With no selection SelectionLength is
		/// 0, so the text is unchanged but still written back.
		/// </summary>
		private void buttonRemove_Click(object sender, EventArgs e)
		{
			textBoxData.Text = textBoxData.Text.Remove(textBoxData.SelectionStart,textBoxData.SelectionLength);
			mDataSelectionStart = -1;
			UpdateManual();
			DisplayWarning();
		}

		private void DisplayWarning()
		{ }

		/// <summary>
		/// Leaving either text box commits its text, so the parameter updates when focus moves on
		/// even without Return.
		/// </summary>
		private void textBoxTrailingText_Leave(object sender, EventArgs e)
		{ trailerParameter.Value = textBoxTrailingText.Text; }

		private void textBoxLeadingText_Leave(object sender, EventArgs e)
		{ headerParameter.Value = textBoxLeadingText.Text; }

		/// <summary>
		/// When user press CTRL+X
		/// </summary>
		public void Cut()
		{			
			// A hidden pane ignores the shortcut. Only the focused box with a non-empty selection
			// is cut.
			if(!Visible)
			{ return; }

			if (textBoxLeadingText.Focused && textBoxLeadingText.SelectionLength>0)
				textBoxLeadingText.Cut();
			if (textBoxTrailingText.Focused && textBoxTrailingText.SelectionLength>0)
				textBoxTrailingText.Cut();
			if (textBoxData.Focused && textBoxData.SelectionLength>0)
				textBoxData.Cut();
		}

		/// <summary>
		/// When user presses CTRL+C
		/// </summary>
		public void Copy()
		{
			// Unlike Cut and Paste, focus is not checked. Every box with a selection is copied in
			// turn, in the order leading, trailing, data, test, so when several boxes have
			// selections the clipboard keeps the last one copied.
			if(!Visible)
			{ return; }
			
			if (textBoxLeadingText.SelectionLength>0)
				textBoxLeadingText.Copy();
			if (textBoxTrailingText.SelectionLength>0)
				textBoxTrailingText.Copy();
			if (textBoxData.SelectionLength>0)
				textBoxData.Copy();
			if(textBoxTest.SelectionLength>0)
			 textBoxTest.Copy();
		}

		/// <summary>
		/// When user press CTRL+V
		/// </summary>
		public void Paste()
		{
			if(!Visible)
			{ return; }
			
			// Pastes only when the clipboard holds text, and only into whichever of the three
			// editable boxes has focus.
			if(Clipboard.GetDataObject().GetDataPresent(DataFormats.Text))
			{					
				if (textBoxData.Focused)
					textBoxData.Paste();
				if (textBoxLeadingText.Focused)
					textBoxLeadingText.Paste();
				if (textBoxTrailingText.Focused)
					textBoxTrailingText.Paste();
			}
		}
		 
		private void textBoxData_MouseUp(object sender, MouseEventArgs e)
		{			
			try
			{
				// MarkCompleteTokens can index past the end of the text, for example when the
				// click lands after the last character. That exception is swallowed here so a
				// stray click does nothing.
				MarkCompleteTokens();
			}
			catch(System.IndexOutOfRangeException) //guard against doubleclick outside of a token (e.g whitespace)
			{				
			}

			// The position is read after MarkCompleteTokens has moved the selection start back to
			// the clicked token's '<'. A later Add or drop therefore inserts in front of that
			// token, not inside it; in "<A><B>" a click on B stores 3. Right clicks keep the
			// previous position.
			if(e.Button== MouseButtons.Left)
			{ mDataSelectionStart = textBoxData.SelectionStart; }
		}

		//Make one token
		private void MarkCompleteTokens()
		{
			// Walks the selection start back to the nearest '<' so a click or shift-selection
			// always covers whole tokens. If no '<' lies before the caret, it stops at the start
			// of the text.
			while(textBoxData.SelectionStart > 0 && textBoxData.Text[textBoxData.SelectionStart] != '<')
			{
				textBoxData.SelectionStart-=1;
				textBoxData.SelectionLength+=1;
			}
			// The selection then grows to the right until its last character is '>' or the end of
			// the text is reached. In "<A><B>" a caret at 4 first becomes start 3 and length 1,
			// then grows to length 3 and selects "<B>".
			while(textBoxData.SelectionStart+textBoxData.SelectionLength <= textBoxData.Text.Length-1)
			{
				if(textBoxData.Text[textBoxData.SelectionStart+textBoxData.SelectionLength-1] == '>')
				{ break; }
				else
				{ textBoxData.SelectionLength+=1; }
			}
		}

		/// <summary>
		/// Double-click selects the whole data string, so a Remove right after it clears every
		/// token.
		/// </summary>
		private void textBoxData_DoubleClick(object sender, EventArgs e)
		{ textBoxData.SelectAll(); }

		private void textBoxLeadingText_Enter(object sender, EventArgs e)
		{ DisplayWarning(); }

		private void textBoxTrailingText_Enter(object sender, EventArgs e)
		{ DisplayWarning(); }

		private void textBoxData_KeyUp(object sender, KeyEventArgs e)
		{
			//make tokens user cannot edit
			if(e.KeyCode == Keys.ShiftKey)
			{
				// Releasing Shift after a keyboard selection snaps it to whole tokens; a bare
				// Shift press with nothing selected is ignored.
				if(textBoxData.SelectionLength == 0)
				{ return; }

				MarkCompleteTokens();
			}
		}

		/// <summary>
		/// Sets or Gets the current advanced state, that means if the user 
		/// has linked with doubleclick or simple vertical line
		/// every UIElement shall map this correctly into its pane.
		/// </summary>
		[
			Description("This is the Image of the pane as it shold appear in the applications menu"),
			Category("Appearance")
		]
		public bool Advanced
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


		/// <summary>
		/// Updates control according to parameter state and visibility
		/// </summary>
		private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
            // Control show()
            if (codeParsingModeParameter != null)
            {
                // The Show expression of each present parameter drives its control's visibility,
                // and its State expression drives the enabled state.
                groupBoxFormattingEnabled.Visible = mManager.EvaluateExpression(codeParsingModeParameter.Show, codeParsingModeParameter);
                groupBoxFormattingEnabled.Enabled = mManager.EvaluateExpression(codeParsingModeParameter.State, codeParsingModeParameter);
            }
            if (standardParsingParameter != null)
            {
                // When both parsing switches exist, the standard-parsing result is applied after
                // the mode's and decides groupBoxFormattingEnabled.
                groupBoxFormattingEnabled.Visible = mManager.EvaluateExpression(standardParsingParameter.Show, standardParsingParameter);
                groupBoxFormattingEnabled.Enabled = mManager.EvaluateExpression(standardParsingParameter.State, standardParsingParameter);
            }
            if (headerParameter != null)
            {
                textBoxLeadingText.Visible = mManager.EvaluateExpression(headerParameter.Show, headerParameter);
                textBoxLeadingText.Enabled = mManager.EvaluateExpression(headerParameter.State, headerParameter);
            }
            if (dataFormattingParameter != null)
            {
                textBoxData.Visible = mManager.EvaluateExpression(dataFormattingParameter.Show, dataFormattingParameter);
                textBoxData.Enabled = mManager.EvaluateExpression(dataFormattingParameter.State, dataFormattingParameter);
            }
            if (trailerParameter != null)
            {
                textBoxTrailingText.Visible = mManager.EvaluateExpression(trailerParameter.Show, trailerParameter);
                textBoxTrailingText.Enabled = mManager.EvaluateExpression(trailerParameter.State, trailerParameter);
            }
            if (crlfParameter != null)
            {
                checkBoxCRLF.Visible = mManager.EvaluateExpression(crlfParameter.Show, crlfParameter);
                checkBoxCRLF.Enabled = mManager.EvaluateExpression(crlfParameter.State, crlfParameter);
            }
            if (delimiterParameter != null)
            {
                // The delimiter label and combo share one result, so they always appear and enable
                // together.
                labelDelimiter.Visible = comboBoxDelimiter.Visible = mManager.EvaluateExpression(delimiterParameter.Show, delimiterParameter);
                labelDelimiter.Enabled = comboBoxDelimiter.Enabled = mManager.EvaluateExpression(delimiterParameter.State, delimiterParameter);
            }
            if (advancedParsingParameter != null)
            {
                checkBoxAdvancedFormattingEnabled.Visible = mManager.EvaluateExpression(advancedParsingParameter.Show, advancedParsingParameter);
                checkBoxAdvancedFormattingEnabled.Enabled = mManager.EvaluateExpression(advancedParsingParameter.State, advancedParsingParameter);
            }
		}

        /// <summary>
        /// Every row is drawn bold in an 8-point sans-serif font. The text is in the window text
        /// color when the list is enabled and the row unselected, white on the selection highlight,
        /// and gray whenever the list is disabled. A negative index has no row to draw and is
        /// skipped.
        /// </summary>
        private void listBoxGeneral_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
            {
                return;
            }

            e.DrawBackground();
            e.DrawFocusRectangle();

            if ((listBoxGeneral.Enabled) && (e.Index != listBoxGeneral.SelectedIndex))
            {                              
                e.Graphics.DrawString((string)listBoxGeneral.Items[e.Index], new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold), new SolidBrush(Color.FromKnownColor(KnownColor.WindowText)), e.Bounds);
            }
            else if ((!listBoxGeneral.Enabled) && (e.Index != listBoxGeneral.SelectedIndex))
            {                
                e.Graphics.DrawString((string)listBoxGeneral.Items[e.Index], new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold), new SolidBrush(Color.FromKnownColor(KnownColor.GrayText)), e.Bounds);
            }
            else if ((!listBoxGeneral.Enabled) && (e.Index == listBoxGeneral.SelectedIndex))
            {                
                e.Graphics.DrawString((string)listBoxGeneral.Items[e.Index], new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold), new SolidBrush(Color.FromKnownColor(KnownColor.GrayText)), e.Bounds);
            }                        
            else if ((listBoxGeneral.Enabled) && (e.Index == listBoxGeneral.SelectedIndex))
            {                
                e.Graphics.DrawString((string)listBoxGeneral.Items[e.Index], new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold), new SolidBrush(Color.FromKnownColor(KnownColor.White)), e.Bounds);
            }                        
        }

        private void listBoxGeneral_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // All three owner-drawn lists use fixed 14-pixel rows; with OwnerDrawVariable the list
            // asks this handler for each row's height.
            e.ItemHeight = 14;
        }

        private void listBoxValidation_MouseDown(object sender, MouseEventArgs e)
        {
            if (listBoxValidation.Items.Count == 0)
            { return; }
            // Same copy drag as listBoxGeneral_MouseDown, for validation entries.
            int index = listBoxValidation.IndexFromPoint(e.X, e.Y);
            string item = "";
            if ((index < listBoxValidation.Items.Count) && (index >= 0))
            { item = listBoxValidation.Items[index].ToString(); }
            else return;

            listBoxValidation.Refresh();
            listBoxValidation.DoDragDrop(item, DragDropEffects.Copy);
        }

        private void listBoxValidation_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
            {
                return;
            }

            e.DrawBackground();
            e.DrawFocusRectangle();

            // Only the first four rows can turn bold, each when its flag from
            // CheckValidationFields is set. Colors follow the same enabled and selected rules as
            // the general list.
            FontStyle style = FontStyle.Regular;
            if ((e.Index == 0) && EIenabled)
            { style = FontStyle.Bold; }
            else if ((e.Index == 1) && SNenabled)
            { style = FontStyle.Bold; }
            else if ((e.Index == 2) && PNenabled)
            { style = FontStyle.Bold; }
            else if ((e.Index == 3) && UIIenabled)
            { style = FontStyle.Bold; }

            
            if ((listBoxValidation.Enabled) && (e.Index != listBoxValidation.SelectedIndex))
            {                              
                e.Graphics.DrawString((string)listBoxValidation.Items[e.Index], new Font(FontFamily.GenericSansSerif, 8, style), new SolidBrush(Color.FromKnownColor(KnownColor.WindowText)), e.Bounds);
            }
            else if ((!listBoxValidation.Enabled) && (e.Index != listBoxValidation.SelectedIndex))
            {                
                e.Graphics.DrawString((string)listBoxValidation.Items[e.Index], new Font(FontFamily.GenericSansSerif, 8, style), new SolidBrush(Color.FromKnownColor(KnownColor.GrayText)), e.Bounds);
            }
            else if ((!listBoxValidation.Enabled) && (e.Index == listBoxValidation.SelectedIndex))
            {                
                e.Graphics.DrawString((string)listBoxValidation.Items[e.Index], new Font(FontFamily.GenericSansSerif, 8, style), new SolidBrush(Color.FromKnownColor(KnownColor.GrayText)), e.Bounds);
            }                        
            else if ((listBoxValidation.Enabled) && (e.Index == listBoxValidation.SelectedIndex))
            {                
                e.Graphics.DrawString((string)listBoxValidation.Items[e.Index], new Font(FontFamily.GenericSansSerif, 8, style), new SolidBrush(Color.FromKnownColor(KnownColor.White)), e.Bounds);
            }                        
        }

        private void listBoxValidation_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            e.ItemHeight = 14;
        }

        private void delimiterParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // Maps the stored integer to its localized item name and selects it. When the
            // selection actually changes, comboBoxDelimiter_SelectedIndexChanged runs and writes
            // the same value back.
            comboBoxDelimiter.SelectedItem = delimiterParameter.Val2ItemLocalized[delimiterParameter.Value];
        }

        private void comboBoxDelimiter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reverse lookup from the localized item name to the stored value; the cast needs the
            // table entry to be a boxed int.
            delimiterParameter.Value = (int)delimiterParameter.ItemLocalizedToVal[comboBoxDelimiter.SelectedItem];
        }

        /// <summary>
        /// Check for validation status
        /// </summary>
        private void mManager_FormattingTestArrived(object sender, SetupToolBusinessLayer.CodeReadEventArgs e)
        {
            //guard against unexpected call
            if (e.Result == null)
                return;

            // The formatted code string from the test is shown in the read-only textBoxTest, and
            // the same result refreshes the validation flags.
            textBoxTest.Text = e.Result.CodeString;
            DataManReadResult readresult = e.Result;
            CheckValidationFields(readresult);
        }

        /// <summary>
        /// Recomputes all four flags from scratch, so a read whose validation status is not Good
        /// clears every bold validation row.
        /// </summary>
        private void CheckValidationFields(DataManReadResult res)
        {
            //First set false
            EIenabled = SNenabled = PNenabled = UIIenabled = false;

            if (res.ValidationStatus == DataManResultAvailability.Good)
            {
                // Each data element is matched by its leading characters against three groups
                // tested with else-if, so the first group that fits wins. "SPL…" sets EIenabled
                // even though "S" would also match the second group, and "1T…" sets SNenabled
                // while "10…" sets PNenabled.
                foreach (string elem in res.DataElements)
                {
                    if ((elem.StartsWith("7L"))
                        || (elem.StartsWith("17V"))
                        || (elem.StartsWith("12V"))
                        || (elem.StartsWith("3V"))
                        || (elem.StartsWith("18V"))
                        || (elem.StartsWith("95"))
                        || (elem.StartsWith("CAG"))
                        || (elem.StartsWith("MFR"))
                        || (elem.StartsWith("SPL"))
                        || (elem.StartsWith("DUN"))
                        || (elem.StartsWith("EUC")))
                    { EIenabled = true; }
                    else if ((elem.StartsWith("1T"))
                        || (elem.StartsWith("SER"))
                        || (elem.StartsWith("UCN"))
                        || (elem.StartsWith("S"))
                        || (elem.StartsWith("21"))
                        || (elem.StartsWith("SEQ")))
                    { SNenabled = true; }
                    else if ((elem.StartsWith("10"))
                        || (elem.StartsWith("LOT"))
                        || (elem.StartsWith("BII"))
                        || (elem.StartsWith("LTN"))
                        || (elem.StartsWith("1P"))
                        || (elem.StartsWith("01"))
                        || (elem.StartsWith("PNO")))
                    { PNenabled = true; }
                }
                // UIIenabled depends only on the result's ConcatenatedUID, not on the data
                // elements; any value other than the empty string sets it.
                if (res.ConcatenatedUID != "")
                { UIIenabled = true; }
            }
            // Repaint so listBoxValidation_DrawItem picks up the new flags.
            listBoxValidation.Refresh();
        }

        private void buttonTest_Click(object sender, EventArgs e)
        {
            // Clears the previous output so the box stays empty until
            // mManager_FormattingTestArrived shows the new result. The button itself is enabled
            // only after a read with Available status has arrived.
            textBoxTest.Text = "";
            mManager.GetFormattingTestWorker(true).StartWorker();
        }

        private void listBoxVerification_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
            {
                return;
            }

            e.DrawBackground();
            e.DrawFocusRectangle();

            FontStyle style = FontStyle.Regular;

            // Bolding here applies only while code quality is enabled, the mode is anything but
            // "Calibrate System" and all three code-quality parameters exist. Otherwise every row
            // stays regular except, possibly, rows 14 and 15.
            if (codeQualityModeParameter != null
                && !codeQualityModeParameter.ValueDescription.Equals("Calibrate System")
                && codeQualityVerifyMethodParameter != null
                && codeQualityEnabledParameter != null
                && codeQualityEnabledParameter.Value)
            {
                // Rows 0 to 13, ve_sg through ve_rd, are bold only with the "AIM-DPM Contract
                // Compliant" method. All of them are bold in "Contract Compliant Verification"
                // mode, and only the grade rows chosen by CheckIfEntryIsGrade in "Mark Quality
                // Assesement" mode. Any other mode and method pair leaves them regular.
                if (e.Index < 14) // Mark contrast
                {
                    //Contract Compliant Verification + AIM-DPM Contract Compliant verification mode: all entries are bold
                    if (codeQualityModeParameter.ValueDescription.Equals("Contract Compliant Verification")
                        && codeQualityVerifyMethodParameter.ValueDescription.Equals("AIM-DPM Contract Compliant"))
                    { style = FontStyle.Bold; }
                    //Mark Quality Assesement + AIM-DPM Contract Compliant verification mode: grade entries are bold
                    else if (codeQualityModeParameter.ValueDescription.Equals("Mark Quality Assesement")
                        && codeQualityVerifyMethodParameter.ValueDescription.Equals("AIM-DPM Contract Compliant"))
                    {
                        style = CheckIfEntryIsGrade(e.Index);
                    }
                }
                //For all verification methods
                else if (e.Index > 15 && e.Index < 19) // One Dim
                {
                    // Rows 16 to 18, ve_post, ve_angt and ve_dist, are bold for any method. Rows
                    // 14 and 15 match no branch here and are handled by the metrics check below.
                    style = FontStyle.Bold;
                }
                //For ISO/IEC 15415
                else if (e.Index > 18 && e.Index < 32) // 15415
                {
                    // Rows 19 to 31, the _15415 entries and ve_extrfg, exist only on the device
                    // checked in SetLanguage and are bold for the "ISO/IEC 15415" method.
                    if (codeQualityVerifyMethodParameter.ValueDescription
                        .Equals("ISO/IEC 15415"))
                    {
                        style = FontStyle.Bold;
                    }
                }
                //For AS9132-LaserEtch
                else if (e.Index >31 && e.Index < 39) // As9132 Laser
                {
                    // Rows 32 to 38 are the _le entries, bold for the "AS9132-LaserEtch" method.
                    if (codeQualityVerifyMethodParameter.ValueDescription
                        .Equals("AS9132-LaserEtch"))
                    {
                        style = FontStyle.Bold;
                    }
                }
                //For AS9132-DotPeen
                else if (e.Index > 38 && e.Index < 44) // As9132 Normal
                {
                    // Rows 39 to 43 are the _dp entries, bold for the "AS9132-DotPeen" method.
                    if (codeQualityVerifyMethodParameter.ValueDescription
                        .Equals("AS9132-DotPeen"))
                    {
                        style = FontStyle.Bold;
                    }
                }
                //For AS9132-LaserEtch and AS9132-DotPeen
                else if (e.Index > 43 && e.Index < 46) // As9132 Both
                {
                    // Rows 44 and 45, ve_aodv and ve_aodg, are bold under either of the two AS9132
                    // methods.
                    if (codeQualityVerifyMethodParameter.ValueDescription
                        .Equals("AS9132-DotPeen")
                        || codeQualityVerifyMethodParameter.ValueDescription
                        .Equals("AS9132-LaserEtch"))
                    {
                        style = FontStyle.Bold;
                    }
                }
            }

            //Process Control Metrics are bold when necessary
            if (pcmParameter != null && pcmParameter.Value && codeQualityEnabledParameter != null && codeQualityEnabledParameter.Value && e.Index >= 14 && e.Index <= 15)
            {
                // Rows 14 and 15, ve_pg_vert and ve_pg_hori, are bold whenever process control
                // metrics and code quality are both on, regardless of mode and method. This check
                // runs last, so it overrides any style chosen above.
                style = FontStyle.Bold;
            }

            // Colors follow the same enabled and selected rules as the general and validation
            // lists; only the font style differs per row.
            if ((listBoxVerification.Enabled) && (e.Index != listBoxVerification.SelectedIndex))
            {
                e.Graphics.DrawString((string)listBoxVerification.Items[e.Index], new Font(FontFamily.GenericSansSerif, 8, style), new SolidBrush(Color.FromKnownColor(KnownColor.WindowText)), e.Bounds);
            }
            else if ((!listBoxVerification.Enabled) && (e.Index != listBoxVerification.SelectedIndex))
            {
                e.Graphics.DrawString((string)listBoxVerification.Items[e.Index], new Font(FontFamily.GenericSansSerif, 8, style), new SolidBrush(Color.FromKnownColor(KnownColor.GrayText)), e.Bounds);
            }
            else if ((!listBoxVerification.Enabled) && (e.Index == listBoxVerification.SelectedIndex))
            {
                e.Graphics.DrawString((string)listBoxVerification.Items[e.Index], new Font(FontFamily.GenericSansSerif, 8, style), new SolidBrush(Color.FromKnownColor(KnownColor.GrayText)), e.Bounds);
            }
            else if ((listBoxVerification.Enabled) && (e.Index == listBoxVerification.SelectedIndex))
            {
                e.Graphics.DrawString((string)listBoxVerification.Items[e.Index], new Font(FontFamily.GenericSansSerif, 8, style), new SolidBrush(Color.FromKnownColor(KnownColor.White)), e.Bounds);
            }
        }

        /// <summary>
        /// Picks rows 0, 2, 3, 4, 6, 8, 10, 12 and 13 of the verification list; in SetLanguage
        /// order these are ve_sg, ve_lming, ve_mod, ve_fpd, ve_scg, ve_ang, ve_uecg, ve_gng and
        /// ve_rd. Any other index, including rows past 13, is regular.
        /// </summary>
        private FontStyle CheckIfEntryIsGrade(int index)
        {
            switch (index)
            {
                case 0:
                case 2:
                case 3:
                case 4:
                case 6:
                case 8:
                case 10:
                case 12:
                case 13:
                    return FontStyle.Bold;
                default:
                    return FontStyle.Regular;
            }
        }
        
        private void listBoxVerification_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            e.ItemHeight = 14;
        }

        private void listBoxVerification_MouseDown(object sender, MouseEventArgs e)
        {
            if (listBoxVerification.Items.Count == 0)
            { return; }
            // Same copy drag as listBoxGeneral_MouseDown, for verification entries.
            int index = listBoxVerification.IndexFromPoint(e.X, e.Y);
            string item = "";
            if ((index < listBoxVerification.Items.Count) && (index >= 0))
            { item = listBoxVerification.Items[index].ToString(); }
            else return;

            listBoxVerification.Refresh();
            listBoxVerification.DoDragDrop(item, DragDropEffects.Copy);
        }

        private void listBoxGeneral_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Repaints on selection change because the owner-drawn text color depends on whether a
            // row is selected; the other two lists do the same.
            listBoxGeneral.Refresh();
        }

        private void listBoxValidation_SelectedIndexChanged(object sender, EventArgs e)
        {
            listBoxValidation.Refresh();
        }

        private void listBoxVerification_SelectedIndexChanged(object sender, EventArgs e)
        {
            listBoxVerification.Refresh();
        }

        private void standardParsingParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // Boolean-switch counterpart of codeParsingModeParameter_ValueChanged: the checkbox
            // mirrors the value and the four panels are enabled with it, while visibility stays as
            // Init set it.
            checkBoxFormattingEnabled.Checked = standardParsingParameter.Value;
            panelData.Enabled = checkBoxFormattingEnabled.Checked;
            panelLeadingText.Enabled = checkBoxFormattingEnabled.Checked;
            panelTrailingText.Enabled = checkBoxFormattingEnabled.Checked;
            panelOptions.Enabled = checkBoxFormattingEnabled.Checked;
        }

		private void advancedParsingParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// A changed Checked state runs checkBoxAdvancedFormattingEnabled_CheckedChanged, which
			// writes the same value back.
			checkBoxAdvancedFormattingEnabled.Checked = advancedParsingParameter.Value;
		}
		
		private void checkBoxAdvancedFormattingEnabled_CheckedChanged(object sender, System.EventArgs e)
		{
			// Writes straight to advancedParsingParameter; Init hides this checkbox when that
			// parameter is missing.
			advancedParsingParameter.Value = checkBoxAdvancedFormattingEnabled.Checked;
		}

		#region Code Received
		private void mManager_CodeReadArrived(object sender, SetupToolBusinessLayer.CodeReadEventArgs e)
		{
			try
			{
				// Any read with Available general status enables the test button and refreshes the
				// validation flags; reads with any other status are ignored.
				DataManReadResult readresult = e.Result;
				//Decide if continue is necessary
				if(readresult.GeneralStatus != DataManResultAvailability.Available)
				{ return; }				
				
				buttonTest.Enabled = true;
				CheckValidationFields(readresult);
			}
			catch(ObjectDisposedException ex)
			{
                // If a disposed object is touched while the read is handled, the exception is
                // logged and the application is shut down through Application.Exit.
                Debug.print(this, Debug.ExceptionLevel.Error, ex);
                Application.Exit();
			}
		}
		#endregion

        /// <summary>
        /// Responsible for graying out listBoxVerification when codeQualityEnabledParameter is false
        /// </summary>
        private void codeQualityEnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // Repaints the verification list so its bold rows follow the new enabled value; the
            // tab itself is added or removed only in Init.
            listBoxVerification.Refresh();
        }

        public void Clear()
        {
            // Empties the test output box; the validation flags and the data template are left as
            // they are.
            textBoxTest.Text = "";
        }
	}
}
