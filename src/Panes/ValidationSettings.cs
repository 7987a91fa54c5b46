/*
 * Binds the data-validation settings of one symbology, held as parameters in a setup tree, to a
 * Windows Forms pane of radio buttons, check boxes, text boxes and combo boxes. Init builds a path
 * for each setting from the symbology name and looks each parameter up. It hides the controls of
 * any parameter that is absent, loads current values into the controls, and subscribes to each
 * parameter's ValueChanged so outside changes reach the screen. Control events write user edits
 * back to the parameters. Show and State expressions decide visibility and enablement, recomputed
 * whenever a parameter they depend on changes; UnInit detaches what Init attached.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.Utils;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	/// <summary>
	/// A user control that keeps each validation setting in step with its controls in both
	/// directions: parameter handlers update controls, and control handlers write parameters.
	/// </summary>
	public class ValidationSettings : UserControl
	{
		/// <summary>
		/// Each setting has a path string, built in Init, and the parameter found under that path.
		/// A parameter field stays null when the setup tree has no entry for its path, and the null
		/// checks below rely on that.
		/// </summary>
		string dodUidPathId;
		BooleanParameter dodUidParameter;
		string dodUidTypePathId;
		EnumerationParameter dodUidTypeParameter;
		string isoPathId;
		BooleanParameter isoParameter;
		string isoTypePathId;
		EnumerationParameter isoTypeParameter;
		string patternMatchPathId;
		BooleanParameter paternMatchParameter;
		string matchPatternPathId;
		TextParameter matchPatternParameter;
		string failureActionPathId;
		EnumerationParameter failureActionParameter;
		string checkEidPathId;
		BooleanParameter checkEidParameter;
		string expectedEidPathId;
		TextParameter expectedEidParameter;
		string checkPnPathId;
		BooleanParameter checkPnParameter;
		string expectedPnPathId;
		TextParameter expectedPnParameter;
		string appendCrlfPathId;
		BooleanParameter appendCrlfParameter;
		string msvPathId;
		BooleanParameter msvParameter;
		string msvMatchStringPathId;
		TextParameter msvMatchStringParameter;
		string msvIncrementDecrementPathId;
		BooleanParameter msvIncrementDecrementParameter;
		string msvStartPositionPathId;
		IntegerParameter msvStartPositionParameter;
		string msvLengthPathId;
		EnumerationParameter msvLengthParameter;
		string msvStepSizePathId;
		IntegerParameter msvStepSizeParameter;
		/// <summary>
		/// This flag is read only: no control handler writes it, and its value alone shows or hides
		/// the warning picture and label.
		/// </summary>
		string msvWarningPathId;
		BooleanParameter msvWarningParameter;
		string msvUpdateOnNoReadPathId;
		BooleanParameter msvUpdateOnNoReadParameter;
		string msvUpdateOnValidationFailurePathId;
		BooleanParameter msvUpdateOnValidationFailureParameter;
		/// <summary>
		/// The controls below are created and laid out by InitializeComponent; their designer texts
		/// are replaced by SetLanguage.
		/// </summary>
		private Panel panelBack;
		private GroupBox groupBoxFailureAction;
		private Panel panelFailureAction;
		private Panel panelType;
		private GroupBox groupBoxType;
		private RadioButton radioButtonNone;
		private RadioButton radioButtonPattern;
		private TextBox textBoxPattern;
		private RadioButton radioButtonDod;
		private ComboBox comboBoxDod;
		private ComboBox comboBoxFailureAction;
		private Label labelPattern;
		private Label labelConstructDoD;
		private CheckBox checkBoxExpectedDodEid;
		private CheckBox checkBoxExpectedDodPn;
		private TextBox textBoxExpectedDodEid;
		private TextBox textBoxExpectedDodPn;
		private RadioButton radioButtonIso;
		private Label labelConstructIso;
		private ComboBox comboBoxIso;
		private CheckBox checkBoxAppendCRLF;
		private Panel panelMSV;
		private GroupBox groupBoxMSV;
		private RadioButton radioButtonMSV;
		private Label labelMSVMatchString;
		private TextBox textBoxMSVMatchString;
		private Panel panelIncrementDecrement;
		private GroupBox groupBoxIncrementDecrement;
		private CheckBox checkBoxIncrementDecrement;
		private Label labelMSVStartPosition;
		private Label labelMSVStepSize;
		private Label labelMSVLength;
		private TextBox textBoxMSVStartPosition;
		private ComboBox comboBoxMSVLength;
		private NumericUpDown numericUpDownStepSize;
		private PictureBox pictureBoxMSVWarning;
		private Label labelMSVWarning;
		private CheckBox checkBoxUpdateOnNoRead;
		private CheckBox checkBoxUpdateOnValidationFailure;
		/// <summary>
		/// Disposed together with the control in Dispose when not null.
		/// </summary>
		System.ComponentModel.Container components = null;

		/// <summary>
		/// Setup tree the parameters are looked up in; assigned by Init.
		/// </summary>
		private DataObjects.SetupTree mSetup = null;
		/// <summary>
		/// Evaluates Show and State expressions and reports which parameters an expression depends
		/// on. It must be set before SubscribeDependentParams runs, which Init ensures by storing
		/// it first.
		/// </summary>
		private UIBase.ManagerBase mManager = null;
		/// <summary>
		/// Holds every parameter Init looked up, in lookup order, including null entries for
		/// missing paths, 21 slots in all. Active and the subscribe and unsubscribe loops walk it
		/// and skip the nulls.
		/// </summary>
		private ArrayList mContentParameters = new ArrayList();

		/// <summary>
		/// Only builds the controls; no parameter is bound until Init runs.
		/// </summary>
		public ValidationSettings()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Replaces the visible texts with localized strings from UIResources, then refills the
		/// four enumeration combos. Their items are localized strings that map to stored values
		/// through Val2ItemLocalized and ItemLocalizedToVal, so they must be rebuilt when the
		/// language changes. Before Init the parameter fields are null and only the texts change.
		/// </summary>
		public void SetLanguage()
		{
			radioButtonNone.Text = UIResources.GetString("rbNoValidation");
			radioButtonPattern.Text = UIResources.GetString("rbValidateOnMatchPattern");
			radioButtonDod.Text = UIResources.GetString("rbDoDUID");
			groupBoxFailureAction.Text = UIResources.GetString("gbActionOnValidationFailure");
			labelPattern.Text = UIResources.GetString("lblPattern");
			// The DoD and ISO construct labels share the same resource key, so both read the same
			// text.
			labelConstructDoD.Text = UIResources.GetString("lblConstruct");
			checkBoxExpectedDodEid.Text = UIResources.GetString("cbCheckEid");
			checkBoxExpectedDodPn.Text = UIResources.GetString("cbCheckPn");
			radioButtonIso.Text = UIResources.GetString("rbIso");
			labelConstructIso.Text = UIResources.GetString("lblConstruct");
			checkBoxAppendCRLF.Text = UIResources.GetString("cbAppendCrlf");
			groupBoxMSV.Text = UIResources.GetString("gbMatchStringValidation");
			labelMSVMatchString.Text = UIResources.GetString("lblMSVMatchString");
			groupBoxIncrementDecrement.Text = UIResources.GetString("gbMSVIncrementDecrement");
			labelMSVStartPosition.Text = UIResources.GetString("lblMSVStartPosition");
			labelMSVLength.Text = UIResources.GetString("lblMSVLength");
			labelMSVStepSize.Text = UIResources.GetString("lblMSVStepSize");
			labelMSVWarning.Text = UIResources.GetString("labelMSVWarning");
			checkBoxUpdateOnNoRead.Text = UIResources.GetString("cbMSVUpdateOnNoRead");
			checkBoxUpdateOnValidationFailure.Text = UIResources.GetString("cbMSVUpdateOnValidationFailure");

			// Each combo is refilled only when Init found its parameter; otherwise the combo stays
			// hidden and empty.
			if (isoTypeParameter != null)
			{
				PaneUtils.InitEnumerationCombo(comboBoxIso, isoTypeParameter);
			}

			if (dodUidTypeParameter != null)
			{
				PaneUtils.InitEnumerationCombo(comboBoxDod, dodUidTypeParameter);
			}

			if (failureActionParameter != null)
			{
				PaneUtils.InitEnumerationCombo(comboBoxFailureAction, failureActionParameter);
			}

			if (msvLengthParameter != null)
			{
				PaneUtils.InitEnumerationCombo(comboBoxMSVLength, msvLengthParameter);
			}
		}

		/// <summary>
		/// True once Init has found at least one parameter. Before Init the list is empty, and when
		/// every path is missing all 21 slots are null, so the result is false. Example: a setup
		/// holding only Append CRLF leaves one non-null slot and gives true. UnInit does not clear
		/// the list, so the value stays as Init left it.
		/// </summary>
		public bool Active
		{
			get
			{
				bool active = false;

				// Stops at the first non-null entry; only presence matters, not which one.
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
		}

		/// <summary>
		/// Standard dispose pattern: managed components are released only when disposing is true,
		/// then the base class releases the control.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		public void Cut()
		{
			// A hidden pane ignores the command, so the host can send clipboard commands to every
			// pane without checking which is shown.
			if (!Visible)
				return;

			// Only the focused box with a selection is cut.
			if (textBoxExpectedDodEid.Focused && textBoxExpectedDodEid.SelectionLength > 0)
			{
				textBoxExpectedDodEid.Cut();
			}

			if (textBoxExpectedDodPn.Focused && textBoxExpectedDodPn.SelectionLength > 0)
			{
				textBoxExpectedDodPn.Cut();
			}

			if (textBoxPattern.Focused && textBoxPattern.SelectionLength > 0)
			{
				textBoxPattern.Cut();
			}

			if (textBoxMSVMatchString.Focused && textBoxMSVMatchString.SelectionLength > 0)
			{
				textBoxMSVMatchString.Cut();
			}

			if (textBoxMSVStartPosition.Focused && textBoxMSVStartPosition.SelectionLength > 0)
			{
				textBoxMSVStartPosition.Cut();
			}
		}

		/// <summary>
		/// Unlike Cut and Paste, focus is not checked here.
		/// </summary>
		public void Copy()
		{
			if (!Visible)
				return;

			// Each box with a non-empty selection copies in turn, and each TextBoxBase.Copy
			// replaces the clipboard contents, so when two boxes have selections the later one in
			// this order is what the clipboard holds.
			if (textBoxExpectedDodEid.SelectionLength > 0)
			{
				textBoxExpectedDodEid.Copy();
			}

			if (textBoxExpectedDodPn.SelectionLength > 0)
			{
				textBoxExpectedDodPn.Copy();
			}

			if (textBoxPattern.SelectionLength > 0)
			{
				textBoxPattern.Copy();
			}

			if (textBoxMSVMatchString.SelectionLength > 0)
			{
				textBoxMSVMatchString.Copy();
			}

			if (textBoxMSVStartPosition.SelectionLength > 0)
			{
				textBoxMSVStartPosition.Copy();
			}
		}

		/// <summary>
		/// Pastes clipboard text into whichever of the editable boxes has focus.
		/// </summary>
		public void Paste()
		{
			if (!Visible)
				return;

			// Pastes only when the clipboard holds text. Only one control can have focus at a
			// time, so at most one of the branches below runs.
			if (Clipboard.GetDataObject().GetDataPresent(DataFormats.Text))
			{
				if (textBoxExpectedDodEid.Focused)
				{
					textBoxExpectedDodEid.Paste();
				}

				if (textBoxExpectedDodPn.Focused)
				{
					textBoxExpectedDodPn.Paste();
				}

				if (textBoxPattern.Focused)
				{
					textBoxPattern.Paste();
				}

				if (textBoxMSVMatchString.Focused)
				{
					textBoxMSVMatchString.Paste();
				}

				if (textBoxMSVStartPosition.Focused)
				{
					textBoxMSVStartPosition.Paste();
				}
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Designer-built layout. The five mode radio buttons (None, DoD, ISO, match string,
		/// pattern) are all direct children of groupBoxType, so Windows Forms treats them as one
		/// group: checking one unchecks the others and fires CheckedChanged on both, which the
		/// handlers rely on to write false to the deselected mode. The MSV settings nest inside
		/// panelMSV and panelIncrementDecrement, and the failure action inside panelFailureAction,
		/// so hiding or disabling an outer panel or group box affects everything inside it.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValidationSettings));
			this.panelBack = new System.Windows.Forms.Panel();
			this.panelType = new System.Windows.Forms.Panel();
			this.groupBoxType = new System.Windows.Forms.GroupBox();
			this.radioButtonMSV = new System.Windows.Forms.RadioButton();
			this.panelMSV = new System.Windows.Forms.Panel();
			this.groupBoxMSV = new System.Windows.Forms.GroupBox();
			this.checkBoxIncrementDecrement = new System.Windows.Forms.CheckBox();
			this.panelIncrementDecrement = new System.Windows.Forms.Panel();
			this.groupBoxIncrementDecrement = new System.Windows.Forms.GroupBox();
			this.checkBoxUpdateOnValidationFailure = new System.Windows.Forms.CheckBox();
			this.checkBoxUpdateOnNoRead = new System.Windows.Forms.CheckBox();
			this.labelMSVWarning = new System.Windows.Forms.Label();
			this.pictureBoxMSVWarning = new System.Windows.Forms.PictureBox();
			this.numericUpDownStepSize = new System.Windows.Forms.NumericUpDown();
			this.comboBoxMSVLength = new System.Windows.Forms.ComboBox();
			this.textBoxMSVStartPosition = new System.Windows.Forms.TextBox();
			this.labelMSVLength = new System.Windows.Forms.Label();
			this.labelMSVStepSize = new System.Windows.Forms.Label();
			this.labelMSVStartPosition = new System.Windows.Forms.Label();
			this.textBoxMSVMatchString = new System.Windows.Forms.TextBox();
			this.labelMSVMatchString = new System.Windows.Forms.Label();
			this.comboBoxIso = new System.Windows.Forms.ComboBox();
			this.labelConstructIso = new System.Windows.Forms.Label();
			this.textBoxExpectedDodPn = new System.Windows.Forms.TextBox();
			this.textBoxExpectedDodEid = new System.Windows.Forms.TextBox();
			this.checkBoxExpectedDodPn = new System.Windows.Forms.CheckBox();
			this.checkBoxExpectedDodEid = new System.Windows.Forms.CheckBox();
			this.labelConstructDoD = new System.Windows.Forms.Label();
			this.labelPattern = new System.Windows.Forms.Label();
			this.comboBoxDod = new System.Windows.Forms.ComboBox();
			this.radioButtonDod = new System.Windows.Forms.RadioButton();
			this.textBoxPattern = new System.Windows.Forms.TextBox();
			this.radioButtonPattern = new System.Windows.Forms.RadioButton();
			this.radioButtonIso = new System.Windows.Forms.RadioButton();
			this.radioButtonNone = new System.Windows.Forms.RadioButton();
			this.panelFailureAction = new System.Windows.Forms.Panel();
			this.groupBoxFailureAction = new System.Windows.Forms.GroupBox();
			this.checkBoxAppendCRLF = new System.Windows.Forms.CheckBox();
			this.comboBoxFailureAction = new System.Windows.Forms.ComboBox();
			this.panelBack.SuspendLayout();
			this.panelType.SuspendLayout();
			this.groupBoxType.SuspendLayout();
			this.panelMSV.SuspendLayout();
			this.groupBoxMSV.SuspendLayout();
			this.panelIncrementDecrement.SuspendLayout();
			this.groupBoxIncrementDecrement.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMSVWarning)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownStepSize)).BeginInit();
			this.panelFailureAction.SuspendLayout();
			this.groupBoxFailureAction.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelBack
			// 
			this.panelBack.Controls.Add(this.panelType);
			this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBack.Location = new System.Drawing.Point(0, 0);
			this.panelBack.Name = "panelBack";
			this.panelBack.Size = new System.Drawing.Size(424, 552);
			this.panelBack.TabIndex = 0;
			// 
			// panelType
			// 
			this.panelType.Controls.Add(this.groupBoxType);
			this.panelType.Location = new System.Drawing.Point(8, 0);
			this.panelType.Name = "panelType";
			this.panelType.Size = new System.Drawing.Size(408, 544);
			this.panelType.TabIndex = 1;
			// 
			// groupBoxType
			// 
			this.groupBoxType.Controls.Add(this.radioButtonMSV);
			this.groupBoxType.Controls.Add(this.panelMSV);
			this.groupBoxType.Controls.Add(this.comboBoxIso);
			this.groupBoxType.Controls.Add(this.labelConstructIso);
			this.groupBoxType.Controls.Add(this.textBoxExpectedDodPn);
			this.groupBoxType.Controls.Add(this.textBoxExpectedDodEid);
			this.groupBoxType.Controls.Add(this.checkBoxExpectedDodPn);
			this.groupBoxType.Controls.Add(this.checkBoxExpectedDodEid);
			this.groupBoxType.Controls.Add(this.labelConstructDoD);
			this.groupBoxType.Controls.Add(this.labelPattern);
			this.groupBoxType.Controls.Add(this.comboBoxDod);
			this.groupBoxType.Controls.Add(this.radioButtonDod);
			this.groupBoxType.Controls.Add(this.textBoxPattern);
			this.groupBoxType.Controls.Add(this.radioButtonPattern);
			this.groupBoxType.Controls.Add(this.radioButtonIso);
			this.groupBoxType.Controls.Add(this.radioButtonNone);
			this.groupBoxType.Controls.Add(this.panelFailureAction);
			this.groupBoxType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxType.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxType.Location = new System.Drawing.Point(0, 0);
			this.groupBoxType.Name = "groupBoxType";
			this.groupBoxType.Size = new System.Drawing.Size(408, 544);
			this.groupBoxType.TabIndex = 0;
			this.groupBoxType.TabStop = false;
			// 
			// radioButtonMSV
			// 
			this.radioButtonMSV.Location = new System.Drawing.Point(24, 208);
			this.radioButtonMSV.Name = "radioButtonMSV";
			this.radioButtonMSV.Size = new System.Drawing.Size(16, 24);
			this.radioButtonMSV.TabIndex = 18;
			this.radioButtonMSV.CheckedChanged += new System.EventHandler(this.radioButtonMSV_CheckedChanged);
			// 
			// panelMSV
			// 
			this.panelMSV.Controls.Add(this.groupBoxMSV);
			this.panelMSV.Location = new System.Drawing.Point(40, 208);
			this.panelMSV.Name = "panelMSV";
			this.panelMSV.Size = new System.Drawing.Size(352, 178);
			this.panelMSV.TabIndex = 17;
			// 
			// groupBoxMSV
			// 
			this.groupBoxMSV.Controls.Add(this.checkBoxIncrementDecrement);
			this.groupBoxMSV.Controls.Add(this.panelIncrementDecrement);
			this.groupBoxMSV.Controls.Add(this.textBoxMSVMatchString);
			this.groupBoxMSV.Controls.Add(this.labelMSVMatchString);
			this.groupBoxMSV.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxMSV.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxMSV.Location = new System.Drawing.Point(0, 0);
			this.groupBoxMSV.Name = "groupBoxMSV";
			this.groupBoxMSV.Size = new System.Drawing.Size(352, 178);
			this.groupBoxMSV.TabIndex = 0;
			this.groupBoxMSV.TabStop = false;
			this.groupBoxMSV.Text = "MSV";
			// 
			// checkBoxIncrementDecrement
			// 
			this.checkBoxIncrementDecrement.Location = new System.Drawing.Point(16, 48);
			this.checkBoxIncrementDecrement.Name = "checkBoxIncrementDecrement";
			this.checkBoxIncrementDecrement.Size = new System.Drawing.Size(16, 24);
			this.checkBoxIncrementDecrement.TabIndex = 3;
			this.checkBoxIncrementDecrement.CheckedChanged += new System.EventHandler(this.checkBoxIncrementDecrement_CheckedChanged);
			// 
			// panelIncrementDecrement
			// 
			this.panelIncrementDecrement.Controls.Add(this.groupBoxIncrementDecrement);
			this.panelIncrementDecrement.Location = new System.Drawing.Point(32, 48);
			this.panelIncrementDecrement.Name = "panelIncrementDecrement";
			this.panelIncrementDecrement.Size = new System.Drawing.Size(310, 122);
			this.panelIncrementDecrement.TabIndex = 2;
			// 
			// groupBoxIncrementDecrement
			// 
			this.groupBoxIncrementDecrement.Controls.Add(this.checkBoxUpdateOnValidationFailure);
			this.groupBoxIncrementDecrement.Controls.Add(this.checkBoxUpdateOnNoRead);
			this.groupBoxIncrementDecrement.Controls.Add(this.labelMSVWarning);
			this.groupBoxIncrementDecrement.Controls.Add(this.pictureBoxMSVWarning);
			this.groupBoxIncrementDecrement.Controls.Add(this.numericUpDownStepSize);
			this.groupBoxIncrementDecrement.Controls.Add(this.comboBoxMSVLength);
			this.groupBoxIncrementDecrement.Controls.Add(this.textBoxMSVStartPosition);
			this.groupBoxIncrementDecrement.Controls.Add(this.labelMSVLength);
			this.groupBoxIncrementDecrement.Controls.Add(this.labelMSVStepSize);
			this.groupBoxIncrementDecrement.Controls.Add(this.labelMSVStartPosition);
			this.groupBoxIncrementDecrement.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxIncrementDecrement.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxIncrementDecrement.Location = new System.Drawing.Point(0, 0);
			this.groupBoxIncrementDecrement.Name = "groupBoxIncrementDecrement";
			this.groupBoxIncrementDecrement.Size = new System.Drawing.Size(310, 122);
			this.groupBoxIncrementDecrement.TabIndex = 0;
			this.groupBoxIncrementDecrement.TabStop = false;
			// 
			// checkBoxUpdateOnValidationFailure
			// 
			this.checkBoxUpdateOnValidationFailure.Location = new System.Drawing.Point(160, 82);
			this.checkBoxUpdateOnValidationFailure.Name = "checkBoxUpdateOnValidationFailure";
			this.checkBoxUpdateOnValidationFailure.Size = new System.Drawing.Size(136, 32);
			this.checkBoxUpdateOnValidationFailure.TabIndex = 9;
			this.checkBoxUpdateOnValidationFailure.Text = "Update on Validation Failure";
			this.checkBoxUpdateOnValidationFailure.CheckedChanged += new System.EventHandler(this.checkBoxUpdateOnValidationFailure_CheckedChanged);
			// 
			// checkBoxUpdateOnNoRead
			// 
			this.checkBoxUpdateOnNoRead.Location = new System.Drawing.Point(160, 50);
			this.checkBoxUpdateOnNoRead.Name = "checkBoxUpdateOnNoRead";
			this.checkBoxUpdateOnNoRead.Size = new System.Drawing.Size(136, 30);
			this.checkBoxUpdateOnNoRead.TabIndex = 8;
			this.checkBoxUpdateOnNoRead.Text = "Update on No-Read";
			this.checkBoxUpdateOnNoRead.CheckedChanged += new System.EventHandler(this.checkBoxUpdateOnNoRead_CheckedChanged);
			// 
			// labelMSVWarning
			// 
			this.labelMSVWarning.Location = new System.Drawing.Point(184, 16);
			this.labelMSVWarning.Name = "labelMSVWarning";
			this.labelMSVWarning.Size = new System.Drawing.Size(120, 34);
			this.labelMSVWarning.TabIndex = 7;
			this.labelMSVWarning.Text = "Invalid Start Position or Length";
			// 
			// pictureBoxMSVWarning
			// 
			this.pictureBoxMSVWarning.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMSVWarning.Image")));
			this.pictureBoxMSVWarning.Location = new System.Drawing.Point(160, 16);
			this.pictureBoxMSVWarning.Name = "pictureBoxMSVWarning";
			this.pictureBoxMSVWarning.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxMSVWarning.TabIndex = 6;
			this.pictureBoxMSVWarning.TabStop = false;
			// 
			// numericUpDownStepSize
			// 
			this.numericUpDownStepSize.Location = new System.Drawing.Point(88, 90);
			this.numericUpDownStepSize.Name = "numericUpDownStepSize";
			this.numericUpDownStepSize.Size = new System.Drawing.Size(56, 20);
			this.numericUpDownStepSize.TabIndex = 5;
			this.numericUpDownStepSize.ValueChanged += new System.EventHandler(this.numericUpDownStepSize_ValueChanged);
			// 
			// comboBoxMSVLength
			// 
			this.comboBoxMSVLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxMSVLength.Location = new System.Drawing.Point(88, 50);
			this.comboBoxMSVLength.Name = "comboBoxMSVLength";
			this.comboBoxMSVLength.Size = new System.Drawing.Size(56, 21);
			this.comboBoxMSVLength.TabIndex = 4;
			this.comboBoxMSVLength.SelectedIndexChanged += new System.EventHandler(this.comboBoxMSVLength_SelectedIndexChanged);
			// 
			// textBoxMSVStartPosition
			// 
			this.textBoxMSVStartPosition.Location = new System.Drawing.Point(88, 16);
			this.textBoxMSVStartPosition.Name = "textBoxMSVStartPosition";
			this.textBoxMSVStartPosition.Size = new System.Drawing.Size(56, 20);
			this.textBoxMSVStartPosition.TabIndex = 3;
			this.textBoxMSVStartPosition.Leave += new System.EventHandler(this.textBoxMSVStartPosition_Leave);
			this.textBoxMSVStartPosition.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxMSVStartPosition_KeyDown);
			// 
			// labelMSVLength
			// 
			this.labelMSVLength.Location = new System.Drawing.Point(16, 50);
			this.labelMSVLength.Name = "labelMSVLength";
			this.labelMSVLength.Size = new System.Drawing.Size(72, 30);
			this.labelMSVLength.TabIndex = 2;
			this.labelMSVLength.Text = "Length";
			// 
			// labelMSVStepSize
			// 
			this.labelMSVStepSize.Location = new System.Drawing.Point(16, 90);
			this.labelMSVStepSize.Name = "labelMSVStepSize";
			this.labelMSVStepSize.Size = new System.Drawing.Size(72, 23);
			this.labelMSVStepSize.TabIndex = 1;
			this.labelMSVStepSize.Text = "Step Size";
			// 
			// labelMSVStartPosition
			// 
			this.labelMSVStartPosition.Location = new System.Drawing.Point(16, 16);
			this.labelMSVStartPosition.Name = "labelMSVStartPosition";
			this.labelMSVStartPosition.Size = new System.Drawing.Size(72, 34);
			this.labelMSVStartPosition.TabIndex = 0;
			this.labelMSVStartPosition.Text = "Start Position";
			// 
			// textBoxMSVMatchString
			// 
			this.textBoxMSVMatchString.Location = new System.Drawing.Point(104, 16);
			this.textBoxMSVMatchString.Name = "textBoxMSVMatchString";
			this.textBoxMSVMatchString.Size = new System.Drawing.Size(238, 20);
			this.textBoxMSVMatchString.TabIndex = 1;
			this.textBoxMSVMatchString.Leave += new System.EventHandler(this.textBoxMSVMatchString_Leave);
			this.textBoxMSVMatchString.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxMSVMatchString_KeyDown);
			// 
			// labelMSVMatchString
			// 
			this.labelMSVMatchString.Location = new System.Drawing.Point(16, 16);
			this.labelMSVMatchString.Name = "labelMSVMatchString";
			this.labelMSVMatchString.Size = new System.Drawing.Size(80, 23);
			this.labelMSVMatchString.TabIndex = 0;
			this.labelMSVMatchString.Text = "Match String";
			// 
			// comboBoxIso
			// 
			this.comboBoxIso.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxIso.Location = new System.Drawing.Point(112, 176);
			this.comboBoxIso.Name = "comboBoxIso";
			this.comboBoxIso.Size = new System.Drawing.Size(152, 21);
			this.comboBoxIso.TabIndex = 16;
			this.comboBoxIso.SelectedIndexChanged += new System.EventHandler(this.comboBoxIso_SelectedIndexChanged);
			// 
			// labelConstructIso
			// 
			this.labelConstructIso.Location = new System.Drawing.Point(40, 173);
			this.labelConstructIso.Name = "labelConstructIso";
			this.labelConstructIso.Size = new System.Drawing.Size(72, 23);
			this.labelConstructIso.TabIndex = 15;
			this.labelConstructIso.Text = "label1";
			// 
			// textBoxExpectedDodPn
			// 
			this.textBoxExpectedDodPn.Location = new System.Drawing.Point(168, 128);
			this.textBoxExpectedDodPn.Name = "textBoxExpectedDodPn";
			this.textBoxExpectedDodPn.Size = new System.Drawing.Size(208, 20);
			this.textBoxExpectedDodPn.TabIndex = 14;
			this.textBoxExpectedDodPn.Leave += new System.EventHandler(this.textBoxExpectedDodPn_Leave);
			this.textBoxExpectedDodPn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxExpectedDodPn_KeyDown);
			// 
			// textBoxExpectedDodEid
			// 
			this.textBoxExpectedDodEid.Location = new System.Drawing.Point(168, 104);
			this.textBoxExpectedDodEid.Name = "textBoxExpectedDodEid";
			this.textBoxExpectedDodEid.Size = new System.Drawing.Size(208, 20);
			this.textBoxExpectedDodEid.TabIndex = 13;
			this.textBoxExpectedDodEid.Leave += new System.EventHandler(this.textBoxExpectedDodEid_Leave);
			this.textBoxExpectedDodEid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxExpectedDodEid_KeyDown);
			// 
			// checkBoxExpectedDodPn
			// 
			this.checkBoxExpectedDodPn.Location = new System.Drawing.Point(48, 128);
			this.checkBoxExpectedDodPn.Name = "checkBoxExpectedDodPn";
			this.checkBoxExpectedDodPn.Size = new System.Drawing.Size(120, 24);
			this.checkBoxExpectedDodPn.TabIndex = 12;
			this.checkBoxExpectedDodPn.Text = "Expected PN";
			this.checkBoxExpectedDodPn.CheckedChanged += new System.EventHandler(this.checkBoxExpectedDodPn_CheckedChanged);
			// 
			// checkBoxExpectedDodEid
			// 
			this.checkBoxExpectedDodEid.Location = new System.Drawing.Point(48, 104);
			this.checkBoxExpectedDodEid.Name = "checkBoxExpectedDodEid";
			this.checkBoxExpectedDodEid.Size = new System.Drawing.Size(120, 24);
			this.checkBoxExpectedDodEid.TabIndex = 11;
			this.checkBoxExpectedDodEid.Text = "Expected EID";
			this.checkBoxExpectedDodEid.CheckedChanged += new System.EventHandler(this.checkBoxExpectedDodEid_CheckedChanged);
			// 
			// labelConstructDoD
			// 
			this.labelConstructDoD.Location = new System.Drawing.Point(40, 72);
			this.labelConstructDoD.Name = "labelConstructDoD";
			this.labelConstructDoD.Size = new System.Drawing.Size(72, 23);
			this.labelConstructDoD.TabIndex = 10;
			this.labelConstructDoD.Text = "labelConstructDoD";
			// 
			// labelPattern
			// 
			this.labelPattern.Location = new System.Drawing.Point(40, 416);
			this.labelPattern.Name = "labelPattern";
			this.labelPattern.Size = new System.Drawing.Size(72, 23);
			this.labelPattern.TabIndex = 9;
			this.labelPattern.Text = "labelPattern";
			// 
			// comboBoxDod
			// 
			this.comboBoxDod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDod.Location = new System.Drawing.Point(112, 72);
			this.comboBoxDod.Name = "comboBoxDod";
			this.comboBoxDod.Size = new System.Drawing.Size(152, 21);
			this.comboBoxDod.TabIndex = 8;
			this.comboBoxDod.SelectedIndexChanged += new System.EventHandler(this.comboBoxDod_SelectedIndexChanged);
			// 
			// radioButtonDod
			// 
			this.radioButtonDod.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonDod.Location = new System.Drawing.Point(24, 48);
			this.radioButtonDod.Name = "radioButtonDod";
			this.radioButtonDod.Size = new System.Drawing.Size(352, 24);
			this.radioButtonDod.TabIndex = 7;
			this.radioButtonDod.Text = "DoD UID:";
			this.radioButtonDod.CheckedChanged += new System.EventHandler(this.radioButtonDod_CheckedChanged);
			// 
			// textBoxPattern
			// 
			this.textBoxPattern.Location = new System.Drawing.Point(112, 416);
			this.textBoxPattern.Name = "textBoxPattern";
			this.textBoxPattern.Size = new System.Drawing.Size(264, 20);
			this.textBoxPattern.TabIndex = 6;
			this.textBoxPattern.Leave += new System.EventHandler(this.textBoxPattern_Leave);
			this.textBoxPattern.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxPattern_KeyDown);
			// 
			// radioButtonPattern
			// 
			this.radioButtonPattern.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonPattern.Location = new System.Drawing.Point(24, 392);
			this.radioButtonPattern.Name = "radioButtonPattern";
			this.radioButtonPattern.Size = new System.Drawing.Size(352, 24);
			this.radioButtonPattern.TabIndex = 5;
			this.radioButtonPattern.Text = "Valid If Matches The Following Pattern:";
			this.radioButtonPattern.CheckedChanged += new System.EventHandler(this.radioButtonPattern_CheckedChanged);
			// 
			// radioButtonIso
			// 
			this.radioButtonIso.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonIso.Location = new System.Drawing.Point(24, 152);
			this.radioButtonIso.Name = "radioButtonIso";
			this.radioButtonIso.Size = new System.Drawing.Size(352, 24);
			this.radioButtonIso.TabIndex = 3;
			this.radioButtonIso.Text = "ISO 15434 Standard";
            this.radioButtonIso.CheckedChanged += new System.EventHandler(this.radioButtonIso15434_CheckedChanged);
			// 
			// radioButtonNone
			// 
			this.radioButtonNone.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonNone.Location = new System.Drawing.Point(24, 24);
			this.radioButtonNone.Name = "radioButtonNone";
			this.radioButtonNone.Size = new System.Drawing.Size(352, 24);
			this.radioButtonNone.TabIndex = 2;
			this.radioButtonNone.Text = "No Validation";
			this.radioButtonNone.CheckedChanged += new System.EventHandler(this.radioButtonNone_CheckedChanged);
			// 
			// panelFailureAction
			// 
			this.panelFailureAction.Controls.Add(this.groupBoxFailureAction);
			this.panelFailureAction.Location = new System.Drawing.Point(16, 448);
			this.panelFailureAction.Name = "panelFailureAction";
			this.panelFailureAction.Size = new System.Drawing.Size(376, 88);
			this.panelFailureAction.TabIndex = 0;
			// 
			// groupBoxFailureAction
			// 
			this.groupBoxFailureAction.Controls.Add(this.checkBoxAppendCRLF);
			this.groupBoxFailureAction.Controls.Add(this.comboBoxFailureAction);
			this.groupBoxFailureAction.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxFailureAction.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxFailureAction.Location = new System.Drawing.Point(0, 0);
			this.groupBoxFailureAction.Name = "groupBoxFailureAction";
			this.groupBoxFailureAction.Size = new System.Drawing.Size(376, 88);
			this.groupBoxFailureAction.TabIndex = 1;
			this.groupBoxFailureAction.TabStop = false;
			this.groupBoxFailureAction.Text = "Action on Validation Failure";
			// 
			// checkBoxAppendCRLF
			// 
			this.checkBoxAppendCRLF.Location = new System.Drawing.Point(16, 56);
			this.checkBoxAppendCRLF.Name = "checkBoxAppendCRLF";
			this.checkBoxAppendCRLF.Size = new System.Drawing.Size(344, 24);
			this.checkBoxAppendCRLF.TabIndex = 1;
			this.checkBoxAppendCRLF.Text = "append crlf";
			this.checkBoxAppendCRLF.CheckedChanged += new System.EventHandler(this.checkBoxAppendCRLF_CheckedChanged);
			// 
			// comboBoxFailureAction
			// 
			this.comboBoxFailureAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFailureAction.Location = new System.Drawing.Point(16, 24);
			this.comboBoxFailureAction.Name = "comboBoxFailureAction";
			this.comboBoxFailureAction.Size = new System.Drawing.Size(344, 21);
			this.comboBoxFailureAction.TabIndex = 0;
			this.comboBoxFailureAction.SelectedIndexChanged += new System.EventHandler(this.comboBoxFailureAction_SelectedIndexChanged);
			// 
			// ValidationSettings
			// 
			this.Controls.Add(this.panelBack);
			this.Name = "ValidationSettings";
			this.Size = new System.Drawing.Size(424, 552);
			this.panelBack.ResumeLayout(false);
			this.panelType.ResumeLayout(false);
			this.groupBoxType.ResumeLayout(false);
			this.groupBoxType.PerformLayout();
			this.panelMSV.ResumeLayout(false);
			this.groupBoxMSV.ResumeLayout(false);
			this.groupBoxMSV.PerformLayout();
			this.panelIncrementDecrement.ResumeLayout(false);
			this.groupBoxIncrementDecrement.ResumeLayout(false);
			this.groupBoxIncrementDecrement.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMSVWarning)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownStepSize)).EndInit();
			this.panelFailureAction.ResumeLayout(false);
			this.groupBoxFailureAction.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Initialization
		/// <summary>
		/// Binds the pane to one symbology's validation settings. mManager is stored first because
		/// SubscribeDependentParams at the end uses it, and each ValueChanged handler is attached
		/// only after its control has been loaded. A missing parameter is not an error: it hides
		/// its controls and logs a debug message. Always returns true. Each call attaches handlers
		/// again and clears mContentParameters, so UnInit should run before Init is repeated.
		/// </summary>
		public bool Init(DataObjects.SetupTree setup, string symbology, UIBase.ManagerBase manager)
		{
			// Stored before anything else because the dependency subscription at the end of this
			// method calls into it.
			mManager = manager;

			// create PathIDs
			dodUidPathId = symbology + "/Data Validation/DoD UID";
			// Each path is the symbology name plus a fixed suffix; for a symbology named S the DoD
			// type path is "S/Data Validation/DoD UID type". The match string settings sit one
			// level deeper, under "Match String Validation".
			dodUidTypePathId = symbology + "/Data Validation/DoD UID type";
			isoPathId = symbology + "/Data Validation/ISO validation";
			isoTypePathId = symbology + "/Data Validation/ISO validation type";
			patternMatchPathId = symbology + "/Data Validation/Pattern match";
			matchPatternPathId = symbology + "/Data Validation/Match pattern";
			failureActionPathId = symbology + "/Data Validation/Failure action";
			checkEidPathId = symbology + "/Data Validation/Check EID";
			expectedEidPathId = symbology + "/Data Validation/Expected EID";
			checkPnPathId = symbology + "/Data Validation/Check PN";
			expectedPnPathId = symbology + "/Data Validation/Expected PN";
			appendCrlfPathId = symbology + "/Data Validation/Append CRLF";
			msvPathId = symbology + "/Data Validation/Match String Validation/Enabled";
			msvMatchStringPathId = symbology + "/Data Validation/Match String Validation/Match string";
			msvIncrementDecrementPathId = symbology + "/Data Validation/Match String Validation/Increment numerical component";
			msvStartPositionPathId = symbology + "/Data Validation/Match String Validation/Start position";
			msvLengthPathId = symbology + "/Data Validation/Match String Validation/Length";
			msvStepSizePathId = symbology + "/Data Validation/Match String Validation/Step size";
			msvWarningPathId = symbology + "/Data Validation/Match String Validation/Invalid start position or length";
			msvUpdateOnNoReadPathId = symbology + "/Data Validation/Match String Validation/Update on no-read";
			msvUpdateOnValidationFailurePathId = symbology + "/Data Validation/Match String Validation/Update on validation failure";

			// connect to the Data Object Tree
			mSetup = setup;

			// Record which mode buttons Init checks, so None can be checked when no mode is on.
			// noneChecked is set from the match string parameter further down.
			bool noneChecked = false;
			bool isoChecked = false;
			bool dodChecked = false;
			bool patternChecked = false;

			// Dod
			mContentParameters.Clear();

			// The setup entry is cast to the expected parameter type. A null result leaves the
			// field null and hides the control, yet the null is still added to mContentParameters.
			dodUidParameter = (BooleanParameter) this.mSetup.ContentDataObjects[dodUidPathId];
			mContentParameters.Add(dodUidParameter);
			if (dodUidParameter == null)
			{
				radioButtonDod.Visible = false;
				Debug.print(this, Debug.Levels.USER_DEBUG, "dod uid parameter not present in Setup!!");
			}
			else
			{
				radioButtonDod.Visible = true;
				// Checked is set only when the flag is true. Checking this button unchecks any
				// mode checked earlier through the shared group, and that mode's handler writes
				// false to its parameter. Example: if the DoD and pattern flags are both true, the
				// pattern button checked later wins and DoD is written back as false.
				if (dodUidParameter.Value)
				{
					radioButtonDod.Checked = dodUidParameter.Value;
					dodChecked = dodUidParameter.Value;
				}
				dodUidParameter.ValueChanged += new ParameterValueChangedHandler(dodUidParameter_ValueChanged);
			}

			// Dod Type
			dodUidTypeParameter = (EnumerationParameter) this.mSetup.ContentDataObjects[dodUidTypePathId];
			mContentParameters.Add(dodUidTypeParameter);
			if (dodUidTypeParameter == null)
			{
				labelConstructDoD.Visible = comboBoxDod.Visible = false;
				Debug.print(this, Debug.Levels.DEVELOPER_DEBUG, "dod uid type parameter not present for Setup");
			}
			else
			{
				labelConstructDoD.Visible = comboBoxDod.Visible = true;
				PaneUtils.InitEnumerationCombo(comboBoxDod, this.dodUidTypeParameter);
				dodUidTypeParameter.ValueChanged += new ParameterValueChangedHandler(dodUidTypeParameter_ValueChanged);
			}

			// ISO
			isoParameter = (BooleanParameter) this.mSetup.ContentDataObjects[isoPathId];
			mContentParameters.Add(isoParameter);
			if (isoParameter == null)
			{
				// Hiding ISO also hides its construct label and combo; the type lookup below sets
				// the combo's visibility again from its own parameter.
				radioButtonIso.Visible = labelConstructIso.Visible = comboBoxIso.Visible = false;
				Debug.print(this, Debug.Levels.DEVELOPER_DEBUG, "iso parameter not present for Setup");
			}
			else
			{
				radioButtonIso.Visible = labelConstructIso.Visible = comboBoxIso.Visible = true;
				// Assigned even when false. Setting Checked to false on an unchecked button raises
				// no CheckedChanged, so the result matches the guarded form used for the other
				// modes.
				radioButtonIso.Checked = isoParameter.Value;
				isoChecked = isoParameter.Value;
				isoParameter.ValueChanged += new ParameterValueChangedHandler(isoParameter_ValueChanged);
			}

			// Iso Type
			isoTypeParameter = (EnumerationParameter) this.mSetup.ContentDataObjects[isoTypePathId];
			mContentParameters.Add(isoTypeParameter);
			if (isoTypeParameter == null)
			{
				comboBoxIso.Visible = false;
				Debug.print(this, Debug.Levels.DEVELOPER_DEBUG, "isoTypeParameter not present for Setup");
			}
			else
			{
				comboBoxIso.Visible = true;
				PaneUtils.InitEnumerationCombo(comboBoxIso, this.isoTypeParameter);
				isoTypeParameter.ValueChanged += new ParameterValueChangedHandler(isoTypeParameter_ValueChanged);
			}

			// Pattern Match
			paternMatchParameter = (BooleanParameter) this.mSetup.ContentDataObjects[patternMatchPathId];
			mContentParameters.Add(paternMatchParameter);
			if (paternMatchParameter == null)
			{
				radioButtonPattern.Visible = false;
				Debug.print(this, Debug.Levels.DEVELOPER_DEBUG, "pattern match parameter not present for Setup");
			}
			else
			{
				radioButtonPattern.Visible = true;
				if (paternMatchParameter.Value)
				{
					radioButtonPattern.Checked = paternMatchParameter.Value;
					patternChecked = paternMatchParameter.Value;
				}
				paternMatchParameter.ValueChanged += new ParameterValueChangedHandler(paternMatchParameter_ValueChanged);
			}

			// Match Pattern
			matchPatternParameter = (TextParameter) this.mSetup.ContentDataObjects[matchPatternPathId];
			mContentParameters.Add(matchPatternParameter);
			if (matchPatternParameter == null)
			{
				textBoxPattern.Visible = false;
				Debug.print(this, Debug.Levels.DEVELOPER_DEBUG, "match pattern parameter not present for Setup");
			}
			else
			{
				textBoxPattern.Visible = true;
				// MaxLength follows the parameter's Width, so typing and pasting are limited to
				// the length the parameter holds.
				this.textBoxPattern.MaxLength = this.matchPatternParameter.Width;
				this.textBoxPattern.Text = matchPatternParameter.Value;
				matchPatternParameter.ValueChanged += new ParameterValueChangedHandler(matchPatternParameter_ValueChanged);
			}

			// Failure Action
			failureActionParameter = (EnumerationParameter) this.mSetup.ContentDataObjects[failureActionPathId];
			mContentParameters.Add(failureActionParameter);
			if (failureActionParameter == null)
			{
				comboBoxFailureAction.Visible = false;
				Debug.print(this, Debug.Levels.DEVELOPER_DEBUG, "failure action parameter not present for Setup");
			}
			else
			{
				comboBoxFailureAction.Visible = true;

				PaneUtils.InitEnumerationCombo(comboBoxFailureAction, failureActionParameter);
				failureActionParameter.ValueChanged += new ParameterValueChangedHandler(failureActionParameter_ValueChanged);
			}

			// checkEid
			checkEidParameter = (BooleanParameter) this.mSetup.ContentDataObjects[checkEidPathId];
			mContentParameters.Add(checkEidParameter);
			if (checkEidParameter == null)
			{
				checkBoxExpectedDodEid.Visible = false;
				Debug.print(this, Debug.Levels.DEVELOPER_DEBUG, "checkEid Parameter not present for Setup");
			}
			else
			{
				checkBoxExpectedDodEid.Visible = true;
				checkBoxExpectedDodEid.Checked = checkEidParameter.Value;
				checkEidParameter.ValueChanged += new ParameterValueChangedHandler(checkEidParameter_ValueChanged);
			}

			// checkPn
			checkPnParameter = (BooleanParameter) this.mSetup.ContentDataObjects[checkPnPathId];
			mContentParameters.Add(checkPnParameter);
			if (checkPnParameter == null)
			{
				checkBoxExpectedDodPn.Visible = false;
				Debug.print(this, Debug.Levels.DEVELOPER_DEBUG, "checkPn Parameter not present for Setup");
			}
			else
			{
				checkBoxExpectedDodPn.Visible = true;
				checkBoxExpectedDodPn.Checked = checkPnParameter.Value;
				checkPnParameter.ValueChanged += new ParameterValueChangedHandler(checkPnParameter_ValueChanged);
			}

			// expected Eid
			expectedEidParameter = (TextParameter) this.mSetup.ContentDataObjects[expectedEidPathId];
			mContentParameters.Add(expectedEidParameter);
			if (expectedEidParameter == null)
			{
				textBoxExpectedDodEid.Visible = false;
				Debug.print(this, Debug.Levels.DEVELOPER_DEBUG, "expectedEid Parameter not present for Setup");
			}
			else
			{
				textBoxExpectedDodEid.Visible = true;
				textBoxExpectedDodEid.Text = expectedEidParameter.Value;
				expectedEidParameter.ValueChanged += new ParameterValueChangedHandler(expectedEidParameter_ValueChanged);
			}

			// expected Pn
			expectedPnParameter = (TextParameter) this.mSetup.ContentDataObjects[expectedPnPathId];
			mContentParameters.Add(expectedPnParameter);
			if (expectedPnParameter == null)
			{
				textBoxExpectedDodPn.Visible = false;
				Debug.print(this, Debug.Levels.DEVELOPER_DEBUG, "expectedPn Parameter not present for Setup");
			}
			else
			{
				textBoxExpectedDodPn.Visible = true;
				textBoxExpectedDodPn.Text = expectedPnParameter.Value;
				expectedPnParameter.ValueChanged += new ParameterValueChangedHandler(expectedPnParameter_ValueChanged);
			}

			// Append CRLF
			appendCrlfParameter = (BooleanParameter) this.mSetup.ContentDataObjects[appendCrlfPathId];
			mContentParameters.Add(appendCrlfParameter);
			if (appendCrlfParameter == null)
			{
				checkBoxAppendCRLF.Visible = false;
				Debug.print(this, Debug.Levels.USER_DEBUG, "appendCrlf parameter not present in Setup!!");
			}
			else
			{
				checkBoxAppendCRLF.Visible = true;
				checkBoxAppendCRLF.Checked = appendCrlfParameter.Value;
				appendCrlfParameter.ValueChanged += new ParameterValueChangedHandler(appendCrlfParameter_ValueChanged);
			}

			// MSV Enabled
			msvParameter = (BooleanParameter) this.mSetup.ContentDataObjects[msvPathId];
			mContentParameters.Add(msvParameter);
			if (msvParameter == null)
			{
				// Hiding panelMSV hides everything inside it, including the match string and
				// increment controls, whatever their own lookups below set.
				radioButtonMSV.Visible = panelMSV.Visible = false;
				Debug.print(this, Debug.Levels.USER_DEBUG, "match string validation parameter not present in Setup!!");
			}
			else
			{
				radioButtonMSV.Visible = panelMSV.Visible = true;
				// Same rule as the DoD and pattern modes: the button is checked only when the flag
				// is true.
				if (msvParameter.Value)
				{
					radioButtonMSV.Checked = msvParameter.Value;
					noneChecked = msvParameter.Value;
				}
				msvParameter.ValueChanged += new ParameterValueChangedHandler(msvParameter_ValueChanged);
			}

			// Placed after all four mode lookups. If none of DoD, ISO, pattern or match string
			// came up true, None is checked so the group never shows an empty choice; None has no
			// parameter of its own.
			if (!noneChecked && !isoChecked && !dodChecked && !patternChecked)
			{
				radioButtonNone.Checked = true;
			}

			// MSV Match String
			msvMatchStringParameter = (TextParameter) this.mSetup.ContentDataObjects[msvMatchStringPathId];
			mContentParameters.Add(msvMatchStringParameter);
			if (msvMatchStringParameter == null)
			{
				textBoxMSVMatchString.Visible = labelMSVMatchString.Visible = false;
				Debug.print(this, Debug.Levels.DEVELOPER_DEBUG, "match string parameter not present for Setup");
			}
			else
			{
				textBoxMSVMatchString.Visible = labelMSVMatchString.Visible = true;
				// Same width limit as the pattern box, taken from this parameter.
				textBoxMSVMatchString.MaxLength = this.msvMatchStringParameter.Width;
				textBoxMSVMatchString.Text = this.msvMatchStringParameter.Value;
				msvMatchStringParameter.ValueChanged += new ParameterValueChangedHandler(msvMatchStringParameter_ValueChanged);
			}

			// MSV Increment Decrement
			msvIncrementDecrementParameter = (BooleanParameter) this.mSetup.ContentDataObjects[msvIncrementDecrementPathId];
			mContentParameters.Add(msvIncrementDecrementParameter);
			if (msvIncrementDecrementParameter == null)
			{
				// Hiding the panel also hides every increment setting nested in it.
				checkBoxIncrementDecrement.Visible = panelIncrementDecrement.Visible = false;
				Debug.print(this, Debug.Levels.USER_DEBUG, "msvIncrementDecrementParameter not present in Setup!!");
			}
			else
			{
				checkBoxIncrementDecrement.Visible = panelIncrementDecrement.Visible = true;
				checkBoxIncrementDecrement.Checked = msvIncrementDecrementParameter.Value;
				msvIncrementDecrementParameter.ValueChanged += new ParameterValueChangedHandler(msvIncrementDecrementParameter_ValueChanged);
			}

			// MSV Start Position
			msvStartPositionParameter = (IntegerParameter) this.mSetup.ContentDataObjects[msvStartPositionPathId];
			mContentParameters.Add(msvStartPositionParameter);
			if (msvStartPositionParameter == null)
			{
				labelMSVStartPosition.Visible = textBoxMSVStartPosition.Visible = false;
				Debug.print(this, Debug.Levels.USER_DEBUG, "msvStartPositionParameter not present in Setup!!");
			}
			else
			{
				labelMSVStartPosition.Visible = textBoxMSVStartPosition.Visible = true;
				// The start position is shown as the parameter's ValueString; typed text is parsed
				// back in the KeyDown and Leave handlers.
				textBoxMSVStartPosition.Text = msvStartPositionParameter.ValueString;
				msvStartPositionParameter.ValueChanged += new ParameterValueChangedHandler(msvStartPositionParameter_ValueChanged);
			}

			// MSV Length
			msvLengthParameter = (EnumerationParameter) this.mSetup.ContentDataObjects[msvLengthPathId];
			mContentParameters.Add(msvLengthParameter);
			if (msvLengthParameter == null)
			{
				comboBoxMSVLength.Visible = labelMSVLength.Visible = false;
				Debug.print(this, Debug.Levels.DEVELOPER_DEBUG, "msvLengthParameter not present for Setup");
			}
			else
			{
				labelMSVLength.Visible = true;
				comboBoxMSVLength.Visible = true;
				// Both the label and the combo are shown only when the length parameter exists.
				PaneUtils.InitEnumerationCombo(comboBoxMSVLength, this.msvLengthParameter);
				msvLengthParameter.ValueChanged += new ParameterValueChangedHandler(msvLengthParameter_ValueChanged);
			}

			// MSV Step Size
			msvStepSizeParameter = (IntegerParameter) this.mSetup.ContentDataObjects[msvStepSizePathId];
			mContentParameters.Add(msvStepSizeParameter);
			if (msvStepSizeParameter == null)
			{
				labelMSVStepSize.Visible = numericUpDownStepSize.Visible = false;
				Debug.print(this, Debug.Levels.USER_DEBUG, "msvStepSizeParameter not present in Setup!!");
			}
			else
			{
				labelMSVStepSize.Visible = numericUpDownStepSize.Visible= true;
				// Minimum and Maximum are set before Value because NumericUpDown throws
				// ArgumentOutOfRangeException for a value outside its current range. Increment
				// uses the parameter's Step, so each arrow click moves by that amount.
				numericUpDownStepSize.Minimum = msvStepSizeParameter.Min;
				numericUpDownStepSize.Maximum = msvStepSizeParameter.Max;
				numericUpDownStepSize.Increment = msvStepSizeParameter.Step;
				numericUpDownStepSize.Value = msvStepSizeParameter.Value;
				msvStepSizeParameter.ValueChanged += new ParameterValueChangedHandler(msvStepSizeParameter_ValueChanged);
			}

			// MSV Warning:  Invalid start position or length
			msvWarningParameter = (BooleanParameter) this.mSetup.ContentDataObjects[msvWarningPathId];
			mContentParameters.Add(msvWarningParameter);
			if (msvWarningParameter == null)
			{
				pictureBoxMSVWarning.Visible = labelMSVWarning.Visible = false;
				Debug.print(this, Debug.Levels.USER_DEBUG, "msvWarningParameter not present in Setup!!");
			}
			else
			{
				// No control writes this flag; its value alone decides whether the warning picture
				// and label are shown, here and in msvWarningParameter_ValueChanged.
				pictureBoxMSVWarning.Visible = labelMSVWarning.Visible = msvWarningParameter.Value;
				msvWarningParameter.ValueChanged += new ParameterValueChangedHandler(msvWarningParameter_ValueChanged);
			}

			// MSV Update on No-Read
			msvUpdateOnNoReadParameter = (BooleanParameter) this.mSetup.ContentDataObjects[msvUpdateOnNoReadPathId];
			mContentParameters.Add(msvUpdateOnNoReadParameter);
			if (msvUpdateOnNoReadParameter == null)
			{
				checkBoxUpdateOnNoRead.Visible = false;
				Debug.print(this, Debug.Levels.USER_DEBUG, "msvUpdateOnNoReadParameter not present in Setup!!");
			}
			else
			{
				checkBoxUpdateOnNoRead.Visible = true;
				checkBoxUpdateOnNoRead.Checked = msvUpdateOnNoReadParameter.Value;
				msvUpdateOnNoReadParameter.ValueChanged += new ParameterValueChangedHandler(msvUpdateOnNoReadParameter_ValueChanged);
			}

			// MSV Update on Validation Failure
			msvUpdateOnValidationFailureParameter = (BooleanParameter) this.mSetup.ContentDataObjects[msvUpdateOnValidationFailurePathId];
			mContentParameters.Add(msvUpdateOnValidationFailureParameter);
			if (msvUpdateOnValidationFailureParameter == null)
			{
				checkBoxUpdateOnValidationFailure.Visible = false;
				Debug.print(this, Debug.Levels.USER_DEBUG, "msvUpdateOnValidationFailureParameter not present in Setup!!");
			}
			else
			{
				checkBoxUpdateOnValidationFailure.Visible = true;
				checkBoxUpdateOnValidationFailure.Checked = msvUpdateOnValidationFailureParameter.Value;
				msvUpdateOnValidationFailureParameter.ValueChanged += new ParameterValueChangedHandler(msvUpdateOnValidationFailureParameter_ValueChanged);
			}

			// Runs last, when every parameter field is set. Its first evaluation replaces the
			// plain Visible values set above with the results of the Show and State expressions.
			SubscribeDependentParams();

			return true;
		}

		/// <summary>
		/// For each parameter found, asks mManager which parameters its Show and State expressions
		/// read, and attaches paramToSubscribe_ValueChanged to each of them. It then runs that
		/// handler once so the controls start with the right visibility and enablement. A parameter
		/// listed by several expressions gets one subscription per listing, so one change can run
		/// the handler several times; each run recomputes the same result.
		/// </summary>
		private void SubscribeDependentParams()
		{
			ContentParameterCollection dependsOn;

			foreach (ContentParameter param in mContentParameters)
			{
				if (param != null)
				{
					// A fresh collection per parameter gathers the dependencies of both
					// expressions before subscribing.
					dependsOn = new ContentParameterCollection();

					mManager.ExpressionDependsOn(param.Show, param, dependsOn);
					mManager.ExpressionDependsOn(param.State, param, dependsOn);

					// subscribe
					foreach (ContentParameter paramDepends in dependsOn.ToArray())
					{
						if (paramDepends != null)
						{
							// The shared handler refreshes all controls, so it does not matter
							// which dependency raised the event.
							paramDepends.ValueChanged += new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
						}
					}
				}
			}

			// to set initial values
			paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
		}

		/// <summary>
		/// Detaches every value handler Init attached, with the same null guards Init used, then
		/// removes the dependency subscriptions. The parameter fields and mContentParameters keep
		/// their contents, so Active is unchanged afterwards. Always returns true.
		/// </summary>
		public bool UnInit(DataObjects.SetupTree setup, string symbology, UIBase.ManagerBase manager)
		{
			if (dodUidParameter != null)
			{
				// Removing with a new delegate instance works because delegates compare equal when
				// they have the same target and method.
				dodUidParameter.ValueChanged -= new ParameterValueChangedHandler(dodUidParameter_ValueChanged);
			}
			if (dodUidTypeParameter != null)
			{
				dodUidTypeParameter.ValueChanged -= new ParameterValueChangedHandler(dodUidTypeParameter_ValueChanged);
			}
			if (isoParameter != null)
			{
				isoParameter.ValueChanged -= new ParameterValueChangedHandler(isoParameter_ValueChanged);
			}
			if (isoTypeParameter != null)
			{
				isoTypeParameter.ValueChanged -= new ParameterValueChangedHandler(isoTypeParameter_ValueChanged);
			}
			if (paternMatchParameter != null)
			{
				paternMatchParameter.ValueChanged -= new ParameterValueChangedHandler(paternMatchParameter_ValueChanged);
			}
			if (matchPatternParameter != null)
			{
				matchPatternParameter.ValueChanged -= new ParameterValueChangedHandler(matchPatternParameter_ValueChanged);
			}
			if (failureActionParameter != null)
			{
				failureActionParameter.ValueChanged -= new ParameterValueChangedHandler(failureActionParameter_ValueChanged);
			}
			if (checkEidParameter != null)
			{
				checkEidParameter.ValueChanged -= new ParameterValueChangedHandler(checkEidParameter_ValueChanged);
			}
			if (checkPnParameter != null)
			{
				checkPnParameter.ValueChanged -= new ParameterValueChangedHandler(checkPnParameter_ValueChanged);
			}
			if (expectedEidParameter != null)
			{
				expectedEidParameter.ValueChanged -= new ParameterValueChangedHandler(expectedEidParameter_ValueChanged);
			}
			if (expectedPnParameter != null)
			{
				expectedPnParameter.ValueChanged -= new ParameterValueChangedHandler(expectedPnParameter_ValueChanged);
			}
			if (appendCrlfParameter != null)
			{
				appendCrlfParameter.ValueChanged -= new ParameterValueChangedHandler(appendCrlfParameter_ValueChanged);
			}
			if (msvParameter != null)
			{
				msvParameter.ValueChanged -= new ParameterValueChangedHandler(msvParameter_ValueChanged);
			}
			if (msvMatchStringParameter != null)
			{
				msvMatchStringParameter.ValueChanged -= new ParameterValueChangedHandler(msvMatchStringParameter_ValueChanged);
			}
			if (msvIncrementDecrementParameter != null)
			{
				msvIncrementDecrementParameter.ValueChanged -= new ParameterValueChangedHandler(msvIncrementDecrementParameter_ValueChanged);
			}
			if (msvStartPositionParameter != null)
			{
				msvStartPositionParameter.ValueChanged -= new ParameterValueChangedHandler(msvStartPositionParameter_ValueChanged);
			}
			if (msvLengthParameter != null)
			{
				msvLengthParameter.ValueChanged -= new ParameterValueChangedHandler(msvLengthParameter_ValueChanged);
			}
			if (msvStepSizeParameter != null)
			{
				msvStepSizeParameter.ValueChanged -= new ParameterValueChangedHandler(msvStepSizeParameter_ValueChanged);
			}
			if (msvWarningParameter != null)
			{
				msvWarningParameter.ValueChanged -= new ParameterValueChangedHandler(msvWarningParameter_ValueChanged);
			}
			if (msvUpdateOnNoReadParameter != null)
			{
				msvUpdateOnNoReadParameter.ValueChanged -= new ParameterValueChangedHandler(msvUpdateOnNoReadParameter_ValueChanged);
			}
			if (msvUpdateOnValidationFailureParameter != null)
			{
				msvUpdateOnValidationFailureParameter.ValueChanged -= new ParameterValueChangedHandler(msvUpdateOnValidationFailureParameter_ValueChanged);
			}

			// Dependencies are recomputed rather than stored, so this removes exactly what Init
			// added only while mManager still reports the same dependencies it reported at Init.
			this.UnSubscribeDependentParams();

			return true;
		}

		/// <summary>
		/// Mirror of SubscribeDependentParams: gathers the same dependency sets and removes one
		/// paramToSubscribe_ValueChanged subscription per listing, so duplicate subscriptions are
		/// removed one by one. It relies on mContentParameters still holding the list Init built.
		/// </summary>
		private void UnSubscribeDependentParams()
		{
			ContentParameterCollection dependsOn;

			foreach (ContentParameter param in mContentParameters)
			{
				if (param != null)
				{
					dependsOn = new ContentParameterCollection();

					// Uses the same two expressions as the subscribe pass so the two passes match.
					mManager.ExpressionDependsOn(param.Show, param, dependsOn);
					mManager.ExpressionDependsOn(param.State, param, dependsOn);

					// unsubscribe
					foreach (ContentParameter paramDepends in dependsOn.ToArray())
					{
						if (paramDepends != null)
						{
							paramDepends.ValueChanged -= new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
						}
					}
				}
			}
		}
		#endregion

		#region Parameter Events
		// ValueChanged - DoD UID
		private void dodUidParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// Pushes the stored value into the radio button. Checking it unchecks the other modes
			// through the shared group, and their handlers write false to their parameters;
			// unchecking it can leave no mode selected, which the test below handles.
			radioButtonDod.Checked = dodUidParameter.Value;

			// If all four mode buttons are now off, None is checked. Example: DoD changes from
			// true to false while ISO, pattern and match string are false, so None becomes
			// checked.
			if (!radioButtonMSV.Checked && !radioButtonIso.Checked && !radioButtonDod.Checked && !radioButtonPattern.Checked)
			{
				radioButtonNone.Checked = true;
			}
		}

		// ValueChanged - DoD UID type
		private void dodUidTypeParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// Val2ItemLocalized turns the stored value into its localized combo item. Selecting
			// the item raises SelectedIndexChanged, which maps it back through ItemLocalizedToVal
			// and writes the same value to the parameter.
			comboBoxDod.SelectedItem = dodUidTypeParameter.Val2ItemLocalized[dodUidTypeParameter.Value];
		}

		// ValueChanged - Pattern Match
		private void paternMatchParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// Same rule as for DoD: the button follows the flag, and None is checked when no mode
			// remains on.
			radioButtonPattern.Checked = paternMatchParameter.Value;

			if (!radioButtonMSV.Checked && !radioButtonIso.Checked && !radioButtonDod.Checked && !radioButtonPattern.Checked)
			{
				radioButtonNone.Checked = true;
			}
		}

		// ValueChanged - Match Pattern
		private void matchPatternParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// Only the text box changes here; the box writes back to the parameter on Return or
			// Leave, not on every text change.
			this.textBoxPattern.Text = matchPatternParameter.Value;
		}

		// ValueChanged - Failure Action
		private void failureActionParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// Same value-to-item mapping as the DoD type combo.
			comboBoxFailureAction.SelectedItem = failureActionParameter.Val2ItemLocalized[failureActionParameter.Value];
		}

		// ValueChanged - checkEid
		private void checkEidParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// Setting Checked raises CheckedChanged only when the state actually changes, and that
			// handler writes the same value back.
			checkBoxExpectedDodEid.Checked = checkEidParameter.Value;
		}

		// ValueChanged - checkPn
		private void checkPnParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			checkBoxExpectedDodPn.Checked = checkPnParameter.Value;
		}

		// ValueChanged - expectedEid
		private void expectedEidParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			this.textBoxExpectedDodEid.Text = expectedEidParameter.Value;
		}

		// ValueChanged - expectedPn
		private void expectedPnParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			this.textBoxExpectedDodPn.Text = expectedPnParameter.Value;
		}

		// ValueChanged - isoType
		private void isoTypeParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// Same value-to-item mapping as the other enumeration combos.
			comboBoxIso.SelectedItem = isoTypeParameter.Val2ItemLocalized[isoTypeParameter.Value];

		}

		// ValueChanged - iso
		private void isoParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// Same rule as for DoD: the button follows the flag, and None is checked when no mode
			// remains on.
			radioButtonIso.Checked = isoParameter.Value;

			if (!radioButtonMSV.Checked && !radioButtonIso.Checked && !radioButtonDod.Checked && !radioButtonPattern.Checked)
			{
				radioButtonNone.Checked = true;
			}
		}

		// ValueChanged - checkBoxAppendCRLF
		private void appendCrlfParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			checkBoxAppendCRLF.Checked = appendCrlfParameter.Value;
		}

		// ValueChanged - radioButtonMSV
		private void msvParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// Same rule as the other modes: the button follows the flag, and None is checked when
			// no mode remains on.
			radioButtonMSV.Checked = msvParameter.Value;

			if (!radioButtonMSV.Checked && !radioButtonIso.Checked && !radioButtonDod.Checked && !radioButtonPattern.Checked)
			{
				radioButtonNone.Checked = true;
			}
		}

		// ValueChanged - msvMatchString
		private void msvMatchStringParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			textBoxMSVMatchString.Text = msvMatchStringParameter.Value;
		}

		// ValueChanged - msvIncrementDecrement
		private void msvIncrementDecrementParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			checkBoxIncrementDecrement.Checked = msvIncrementDecrementParameter.Value;
		}

		// ValueChanged - msvStartPosition
		private void msvStartPositionParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// The text comes from ValueString, the same form Init shows and the parse handlers
			// restore on error.
			textBoxMSVStartPosition.Text = msvStartPositionParameter.ValueString;
		}

		// ValueChanged - msvLength
		private void msvLengthParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// Same value-to-item mapping as the other enumeration combos.
			comboBoxMSVLength.SelectedItem = msvLengthParameter.Val2ItemLocalized[msvLengthParameter.Value];
		}

		// ValueChanged - msvStepSize
		private void msvStepSizeParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// The stored value must lie within the Minimum and Maximum set in Init from the same
			// parameter, since NumericUpDown throws for a value outside them.
			numericUpDownStepSize.Value = msvStepSizeParameter.Value;
		}

		// ValueChanged - msvWarning
		private void msvWarningParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// Warning visibility follows the flag directly; paramToSubscribe_ValueChanged does not
			// touch these two controls.
			pictureBoxMSVWarning.Visible = labelMSVWarning.Visible = msvWarningParameter.Value;
		}

		// ValueChanged - msvUpdateOnNoRead
		private void msvUpdateOnNoReadParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			checkBoxUpdateOnNoRead.Checked = msvUpdateOnNoReadParameter.Value;
		}

		// ValueChanged - msvUpdateOnValidationFailure
		private void msvUpdateOnValidationFailureParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			checkBoxUpdateOnValidationFailure.Checked = msvUpdateOnValidationFailureParameter.Value;
		}

		#endregion

		#region UI Events
		/// <summary>
		/// Empty because None has no parameter. Choosing None unchecks the previously checked mode
		/// through the shared group, and that mode's own handler writes false to its parameter.
		/// </summary>
		private void radioButtonNone_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		//Check for ISO 15434
		private void radioButtonIso15434_CheckedChanged(object sender, System.EventArgs e)
		{
			// Runs both when ISO is checked and when another mode unchecks it, so the parameter
			// follows the button either way; the null check covers setups without ISO.
			bool isChecked = radioButtonIso.Checked;
			if (isoParameter != null)
			{
				isoParameter.Value = isChecked;
			}
		}

		//Check for Pattern matching
		private void radioButtonPattern_CheckedChanged(object sender, System.EventArgs e)
		{
			// Like the ISO handler, this also writes false when another mode takes over the group.
			bool isChecked = radioButtonPattern.Checked;
			if (paternMatchParameter != null)
			{
				paternMatchParameter.Value = isChecked;
			}
		}

		// Valid if matches DoD construct
		private void radioButtonDod_CheckedChanged(object sender, System.EventArgs e)
		{
			// Like the ISO handler, this also writes false when another mode takes over the group.
			bool isChecked = radioButtonDod.Checked;
			if (dodUidParameter != null)
			{
				dodUidParameter.Value = isChecked;
			}
		}

		// Valid Pattern Key Down - return
		private void textBoxPattern_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Return commits the text at once; other keys leave the edit uncommitted until Return
			// or focus leaves the box.
			if (e.KeyCode == Keys.Return)
			{
				matchPatternParameter.Value = this.textBoxPattern.Text;
			}
		}

		// Valid Pattern Leave
		private void textBoxPattern_Leave(object sender, System.EventArgs e)
		{
			// Leaving the box also commits, so an edit is kept when focus moves away without
			// Return; after a Return, leaving writes the same text again.
			matchPatternParameter.Value = this.textBoxPattern.Text;
		}

		// DoD drop down
		private void comboBoxDod_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// ItemLocalizedToVal maps the selected localized item back to its stored value, which
			// is cast to int before assignment.
			dodUidTypeParameter.Value = (int) dodUidTypeParameter.ItemLocalizedToVal[comboBoxDod.SelectedItem];
		}

		// Validated Failure Action drop down
		private void comboBoxFailureAction_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Same item-to-value mapping as the DoD type combo.
			failureActionParameter.Value = (int) failureActionParameter.ItemLocalizedToVal[comboBoxFailureAction.SelectedItem];
		}

		// Check EID
		private void checkBoxExpectedDodEid_CheckedChanged(object sender, System.EventArgs e)
		{
			// Writes the check state straight through; this also runs when Init or
			// checkEidParameter_ValueChanged sets Checked.
			checkEidParameter.Value = checkBoxExpectedDodEid.Checked;
		}

		// Check PN
		private void checkBoxExpectedDodPn_CheckedChanged(object sender, System.EventArgs e)
		{
			checkPnParameter.Value = checkBoxExpectedDodPn.Checked;
		}

		// Expected EID Key Down - return
		private void textBoxExpectedDodEid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Return commits the expected EID text, as the pattern box does.
				expectedEidParameter.Value = this.textBoxExpectedDodEid.Text;
			}
		}

		// Expected EID Leave
		private void textBoxExpectedDodEid_Leave(object sender, System.EventArgs e)
		{
			// Leaving commits as well, matching the pattern box.
			expectedEidParameter.Value = this.textBoxExpectedDodEid.Text;
		}

		// Expected PN Key Down - return
		private void textBoxExpectedDodPn_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Return commits the expected PN text, as the pattern box does.
				expectedPnParameter.Value = this.textBoxExpectedDodPn.Text;
			}
		}

		// Expected PN Leave
		private void textBoxExpectedDodPn_Leave(object sender, System.EventArgs e)
		{
			// Leaving commits as well, matching the pattern box.
			expectedPnParameter.Value = this.textBoxExpectedDodPn.Text;
		}

		// ISO Type
		private void comboBoxIso_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Same item-to-value mapping as the DoD type combo.
			isoTypeParameter.Value = (int) this.isoTypeParameter.ItemLocalizedToVal[comboBoxIso.SelectedItem];
		}

		// append CRLF Checked Changed
		private void checkBoxAppendCRLF_CheckedChanged(object sender, System.EventArgs e)
		{
			// Writes the check state straight through, also when Init or the parameter handler
			// sets Checked.
			appendCrlfParameter.Value = checkBoxAppendCRLF.Checked;
		}

		// MSV enabled
		private void radioButtonMSV_CheckedChanged(object sender, System.EventArgs e)
		{
			// Like the other mode buttons, this runs on both check and uncheck, so the parameter
			// follows the button.
			bool isChecked = radioButtonMSV.Checked;
			if (msvParameter != null)
			{
				msvParameter.Value = isChecked;
			}
		}

		// msv match string - return key pressed
		private void textBoxMSVMatchString_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Return commits the match string, as the pattern box does.
				msvMatchStringParameter.Value = this.textBoxMSVMatchString.Text;
			}
		}

		// msv match string - leave textbox
		private void textBoxMSVMatchString_Leave(object sender, System.EventArgs e)
		{
			// Leaving commits as well, so the match string is saved when focus moves away.
			msvMatchStringParameter.Value = this.textBoxMSVMatchString.Text;
		}

		// msv increment/decrement
		private void checkBoxIncrementDecrement_CheckedChanged(object sender, System.EventArgs e)
		{
			// Writes the check state straight through, also when Init or the parameter handler
			// sets Checked.
			msvIncrementDecrementParameter.Value = checkBoxIncrementDecrement.Checked;
		}

		// msv start position - enter pressed
		private void textBoxMSVStartPosition_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				try
				{
					// int.Parse accepts only a whole number in int range, with optional
					// surrounding white space and sign. Example: typing "12a" and pressing Return
					// fails the parse, and the catch puts the stored value back in the box.
					msvStartPositionParameter.Value = int.Parse(textBoxMSVStartPosition.Text);
				}
				catch (Exception)
				{
					// Any exception, from parsing or from setting Value, reverts the text to the
					// stored ValueString, so rejected text is not left in the box.
					textBoxMSVStartPosition.Text = msvStartPositionParameter.ValueString;
				}
			}
		}

		// msv start position - leave text box
		private void textBoxMSVStartPosition_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// Same parse-and-revert rule as the Return handler, applied when focus leaves the
				// box.
				msvStartPositionParameter.Value = int.Parse(textBoxMSVStartPosition.Text);
			}
			catch (Exception)
			{
				// Restores the stored value, as in the Return handler.
				textBoxMSVStartPosition.Text = msvStartPositionParameter.ValueString;
			}
		}

		// msv length
		private void comboBoxMSVLength_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Same item-to-value mapping as the DoD type combo.
			msvLengthParameter.Value = (int) msvLengthParameter.ItemLocalizedToVal[comboBoxMSVLength.SelectedItem];
		}

		// msv step size
		private void numericUpDownStepSize_ValueChanged(object sender, System.EventArgs e)
		{
			// The decimal value is cast to int, dropping any fractional part.
			msvStepSizeParameter.Value = (int) numericUpDownStepSize.Value;
		}

		// msv update on No-Read
		private void checkBoxUpdateOnNoRead_CheckedChanged(object sender, System.EventArgs e)
		{
			// Writes the check state straight through, also when Init or the parameter handler
			// sets Checked.
			msvUpdateOnNoReadParameter.Value = checkBoxUpdateOnNoRead.Checked;
		}

		// msv update on validation failure
		private void checkBoxUpdateOnValidationFailure_CheckedChanged(object sender, System.EventArgs e)
		{
			// Writes the check state straight through, also when Init or the parameter handler
			// sets Checked.
			msvUpdateOnValidationFailureParameter.Value = checkBoxUpdateOnValidationFailure.Checked;
		}

		// update visibility and state of the controls
		private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// Recomputes, for every parameter that exists, whether its controls are shown (Show
			// expression) and enabled (State expression), both evaluated by mManager. Sender and
			// arguments are ignored, so one call refreshes everything; it runs once from
			// SubscribeDependentParams and again whenever a dependency changes.
			if (dodUidParameter != null)
			{
				radioButtonDod.Visible = mManager.EvaluateExpression(dodUidParameter.Show, dodUidParameter);
				// The DoD label's Enabled is set here from the DoD State and again below from the
				// type State; when the type parameter exists the later assignment wins. Example:
				// DoD State true and type State false leave the label disabled.
				labelConstructDoD.Enabled = radioButtonDod.Enabled = mManager.EvaluateExpression(dodUidParameter.State, dodUidParameter);
			}

			if (dodUidTypeParameter != null)
			{
				// This also overrides the label visibility Init set, since Init made it follow the
				// type parameter's presence only.
				labelConstructDoD.Visible = comboBoxDod.Visible = mManager.EvaluateExpression(dodUidTypeParameter.Show, dodUidTypeParameter);
				labelConstructDoD.Enabled = comboBoxDod.Enabled = mManager.EvaluateExpression(dodUidTypeParameter.State, dodUidTypeParameter);
			}

			if (isoParameter != null)
			{
				radioButtonIso.Visible = mManager.EvaluateExpression(isoParameter.Show, isoParameter);
				// As for DoD, the ISO label's Enabled set here is replaced below when the ISO type
				// parameter exists.
				labelConstructIso.Enabled = radioButtonIso.Enabled = mManager.EvaluateExpression(isoParameter.State, isoParameter);
			}

			if (isoTypeParameter != null)
			{
				labelConstructIso.Visible = comboBoxIso.Visible = mManager.EvaluateExpression(isoTypeParameter.Show, isoTypeParameter);
				labelConstructIso.Enabled = comboBoxIso.Enabled = mManager.EvaluateExpression(isoTypeParameter.State, isoTypeParameter);
			}

			if (paternMatchParameter != null)
			{
				radioButtonPattern.Visible = mManager.EvaluateExpression(paternMatchParameter.Show, paternMatchParameter);
				radioButtonPattern.Enabled = mManager.EvaluateExpression(paternMatchParameter.State, paternMatchParameter);
			}

			if (matchPatternParameter != null)
			{
				labelPattern.Visible = textBoxPattern.Visible = mManager.EvaluateExpression(matchPatternParameter.Show, matchPatternParameter);
				labelPattern.Enabled = textBoxPattern.Enabled = mManager.EvaluateExpression(matchPatternParameter.State, matchPatternParameter);
			}

			if (failureActionParameter != null)
			{
				// The whole failure-action panel follows this one parameter, so the Append CRLF
				// check box inside it is hidden or disabled with it, whatever its own result
				// below.
				panelFailureAction.Visible = mManager.EvaluateExpression(failureActionParameter.Show, failureActionParameter);
				panelFailureAction.Enabled = mManager.EvaluateExpression(failureActionParameter.State, failureActionParameter);
			}

			if (checkEidParameter != null)
			{
				checkBoxExpectedDodEid.Visible = mManager.EvaluateExpression(checkEidParameter.Show, checkEidParameter);
				checkBoxExpectedDodEid.Enabled = mManager.EvaluateExpression(checkEidParameter.State, checkEidParameter);
			}

			if (checkPnParameter != null)
			{
				checkBoxExpectedDodPn.Visible = mManager.EvaluateExpression(checkPnParameter.Show, checkPnParameter);
				checkBoxExpectedDodPn.Enabled = mManager.EvaluateExpression(checkPnParameter.State, checkPnParameter);
			}

			if (expectedEidParameter != null)
			{
				textBoxExpectedDodEid.Visible = mManager.EvaluateExpression(expectedEidParameter.Show, expectedEidParameter);
				textBoxExpectedDodEid.Enabled = mManager.EvaluateExpression(expectedEidParameter.State, expectedEidParameter);
			}

			if (expectedPnParameter != null)
			{
				textBoxExpectedDodPn.Visible = mManager.EvaluateExpression(expectedPnParameter.Show, expectedPnParameter);
				textBoxExpectedDodPn.Enabled = mManager.EvaluateExpression(expectedPnParameter.State, expectedPnParameter);
			}

			if (appendCrlfParameter != null)
			{
				checkBoxAppendCRLF.Visible = mManager.EvaluateExpression(appendCrlfParameter.Show, appendCrlfParameter);
				checkBoxAppendCRLF.Enabled = mManager.EvaluateExpression(appendCrlfParameter.State, appendCrlfParameter);
			}

			if (msvParameter != null)
			{
				// groupBoxMSV is driven here, not panelMSV, which Init made visible. Hiding or
				// disabling the group box affects every MSV control inside it, whatever their own
				// expressions give.
				radioButtonMSV.Visible = groupBoxMSV.Visible = mManager.EvaluateExpression(msvParameter.Show, msvParameter);
				radioButtonMSV.Enabled = groupBoxMSV.Enabled = mManager.EvaluateExpression(msvParameter.State, msvParameter);
			}

			if (msvMatchStringParameter != null)
			{
				labelMSVMatchString.Visible = textBoxMSVMatchString.Visible = mManager.EvaluateExpression(msvMatchStringParameter.Show, msvMatchStringParameter);
				labelMSVMatchString.Enabled = textBoxMSVMatchString.Enabled = mManager.EvaluateExpression(msvMatchStringParameter.State, msvMatchStringParameter);
			}

			if (msvIncrementDecrementParameter != null)
			{
				// The increment group box holds start position, length, step size and both update
				// check boxes, so its result overrides theirs when it is hidden or disabled.
				checkBoxIncrementDecrement.Visible = groupBoxIncrementDecrement.Visible = mManager.EvaluateExpression(msvIncrementDecrementParameter.Show, msvIncrementDecrementParameter);
				checkBoxIncrementDecrement.Enabled = groupBoxIncrementDecrement.Enabled = mManager.EvaluateExpression(msvIncrementDecrementParameter.State, msvIncrementDecrementParameter);
			}

			if (msvStartPositionParameter != null)
			{
				labelMSVStartPosition.Visible = textBoxMSVStartPosition.Visible = mManager.EvaluateExpression(msvStartPositionParameter.Show, msvStartPositionParameter);
				labelMSVStartPosition.Enabled = textBoxMSVStartPosition.Enabled = mManager.EvaluateExpression(msvStartPositionParameter.State, msvStartPositionParameter);
			}

			if (msvLengthParameter != null)
			{
				labelMSVLength.Visible = comboBoxMSVLength.Visible = mManager.EvaluateExpression(msvLengthParameter.Show, msvLengthParameter);
				labelMSVLength.Enabled = comboBoxMSVLength.Enabled = mManager.EvaluateExpression(msvLengthParameter.State, msvLengthParameter);
			}

			if (msvStepSizeParameter != null)
			{
				labelMSVStepSize.Visible = numericUpDownStepSize.Visible = mManager.EvaluateExpression(msvStepSizeParameter.Show, msvStepSizeParameter);
				labelMSVStepSize.Enabled = numericUpDownStepSize.Enabled = mManager.EvaluateExpression(msvStepSizeParameter.State, msvStepSizeParameter);
			}

			if (msvUpdateOnNoReadParameter != null)
			{
				checkBoxUpdateOnNoRead.Visible = mManager.EvaluateExpression(msvUpdateOnNoReadParameter.Show, msvUpdateOnNoReadParameter);
				checkBoxUpdateOnNoRead.Enabled = mManager.EvaluateExpression(msvUpdateOnNoReadParameter.State, msvUpdateOnNoReadParameter);
			}

			if (msvUpdateOnValidationFailureParameter != null)
			{
				checkBoxUpdateOnValidationFailure.Visible = mManager.EvaluateExpression(msvUpdateOnValidationFailureParameter.Show, msvUpdateOnValidationFailureParameter);
				checkBoxUpdateOnValidationFailure.Enabled = mManager.EvaluateExpression(msvUpdateOnValidationFailureParameter.State, msvUpdateOnValidationFailureParameter);
			}
		}

		#endregion

	}
}
