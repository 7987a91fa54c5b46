/*
 * Binds six Code 39 decoder settings, looked up by path in the manager's main setup, to three
 * check boxes and a code-size group holding a check box and two track bars. Assigning a non-null
 * Manager whose SetupContainer exists runs Init, which fetches each parameter, hides the controls
 * of any that are absent, copies current values in and subscribes to each parameter's
 * ValueChanged; assigning null runs UnInit, which detaches the same handlers. Values flow both
 * ways: control events write the parameters and parameter events refresh the controls. Parameters
 * named in other parameters' Show and State expressions also trigger
 * paramToSubscribe_ValueChanged, which re-evaluates visibility and enabled state while the dialog
 * is visible.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using Cognex.GalnoRia.DataMan.Utils;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UI.Resources;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
  /// <summary>
  /// Summary description for Code39Dialog.
  /// </summary>
  public class Code39Dialog : Cognex.GalnoRia.DataMan.UI.Panes.PaneDialogBase
  {
    /// <summary>
    /// Init fills these from the setup and leaves a field null when its path has no entry; UnInit,
    /// paramToSubscribe_ValueChanged and the VisibleChanged handler test for null before use.
    /// </summary>
    private IntegerParameter codeSizeMinParameter = null;
    private IntegerParameter codeSizeMaxParameter = null;
    private BooleanParameter anyParameter = null;
    private BooleanParameter checkCharParameter = null;
    private BooleanParameter transmitCheckCharParameter = null;
    private BooleanParameter fullAsciiParameter = null;
    /// <summary>
    /// These paths are the keys looked up in ContentDataObjects; a lookup that yields null makes
    /// Init hide the matching controls instead of binding them.
    /// </summary>
    private string codeSizeMinPathId = "/1D Barcode/Decoder/Code 39/Code size min";
    private string codeSizeMaxPathId = "/1D Barcode/Decoder/Code 39/Code size max";
    private string anyPathId = "/1D Barcode/Decoder/Code 39/Any";
    private string checkCharPathId = "/1D Barcode/Decoder/Code 39/Check character";
    private string transmitCheckCharPathId = "/1D Barcode/Decoder/Code 39/Transmit check character";
    private string fullAsciiPathId = "/1D Barcode/Decoder/Code 39/Full ASCII";
    private System.Windows.Forms.HelpProvider helpProvider1;
    private System.Windows.Forms.Panel panelCodeSize;
    private System.Windows.Forms.GroupBox groupBoxCodeSize;
    private System.Windows.Forms.CheckBox checkBoxAny;
    private System.Windows.Forms.TrackBar trackBarCodeSizeMin;
    private System.Windows.Forms.Label labelCodeSizeMinMin;
    private System.Windows.Forms.Label labelCodeSizeMinMax;
    private System.Windows.Forms.Label labelCodeSizeMaxMax;
    private System.Windows.Forms.Label labelCodeSizeMaxMin;
    private System.Windows.Forms.TrackBar trackBarCodeSizeMax;
    private System.Windows.Forms.Label labelCodeSizeMin;
    private System.Windows.Forms.Label labelCodeSizeMax;
    private System.Windows.Forms.TextBox textBoxCodeSizeMinVal;
    private System.Windows.Forms.TextBox textBoxCodeSizeMaxVal;
    private System.Windows.Forms.CheckBox checkBoxCheckChar;
    private System.Windows.Forms.CheckBox checkBoxTransmitCheckChar;
    private System.Windows.Forms.CheckBox checkBoxFullAscii;
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;
    private System.Windows.Forms.Panel panelBack;
    /// <summary>
    /// Set only through the Manager property; Init and the dependency handlers dereference it, so
    /// they must not run before a manager is assigned.
    /// </summary>
    private ManagerBase mManager = null;

    /// <summary>
    /// Only builds the controls; nothing is bound to parameters until the Manager property receives
    /// a manager with a SetupContainer.
    /// </summary>
    public Code39Dialog()
    {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();
    }

    /// <summary>
    /// Replaces the designer captions with localized strings fetched by key, cast to string; the
    /// track-bar range labels and value boxes are filled from parameter data in Init instead.
    /// </summary>
    public override void SetLanguage()
    {
      this.groupBoxCodeSize.Text = (string) (UIResources.GetString("gbCodeSize"));
      this.checkBoxAny.Text = (string) UIResources.GetString("cbAny");
      this.labelCodeSizeMin.Text = (string) UIResources.GetString("lblCodeSizeMin");
      this.labelCodeSizeMax.Text = (string) UIResources.GetString("lblCodeSizeMax");
      this.checkBoxCheckChar.Text = (string) UIResources.GetString("cbCheckChar");
      this.checkBoxTransmitCheckChar.Text = (string) UIResources.GetString("cbTransmitCheckChar");
      this.checkBoxFullAscii.Text = (string) UIResources.GetString("cbFullAscii");
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // Only when disposing is true are the managed components disposed, following the standard
      // Dispose pattern; on the finalizer path just the base cleanup runs.
      if( disposing )
      {
        if (components != null) 
        {
          components.Dispose();
        }
      }
      // Runs for both values of disposing so the base class always releases its own resources.
      base.Dispose( disposing );
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Code39Dialog));
      this.panelBack = new System.Windows.Forms.Panel();
      this.checkBoxFullAscii = new System.Windows.Forms.CheckBox();
      this.checkBoxTransmitCheckChar = new System.Windows.Forms.CheckBox();
      this.checkBoxCheckChar = new System.Windows.Forms.CheckBox();
      this.panelCodeSize = new System.Windows.Forms.Panel();
      this.groupBoxCodeSize = new System.Windows.Forms.GroupBox();
      this.textBoxCodeSizeMaxVal = new System.Windows.Forms.TextBox();
      this.textBoxCodeSizeMinVal = new System.Windows.Forms.TextBox();
      this.labelCodeSizeMax = new System.Windows.Forms.Label();
      this.labelCodeSizeMin = new System.Windows.Forms.Label();
      this.labelCodeSizeMaxMax = new System.Windows.Forms.Label();
      this.labelCodeSizeMaxMin = new System.Windows.Forms.Label();
      this.trackBarCodeSizeMax = new System.Windows.Forms.TrackBar();
      this.labelCodeSizeMinMax = new System.Windows.Forms.Label();
      this.labelCodeSizeMinMin = new System.Windows.Forms.Label();
      this.trackBarCodeSizeMin = new System.Windows.Forms.TrackBar();
      this.checkBoxAny = new System.Windows.Forms.CheckBox();
      this.helpProvider1 = new System.Windows.Forms.HelpProvider();
      this.panelBack.SuspendLayout();
      this.panelCodeSize.SuspendLayout();
      this.groupBoxCodeSize.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarCodeSizeMax)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarCodeSizeMin)).BeginInit();
      this.SuspendLayout();
      // 
      // panelBack
      // 
      this.panelBack.Controls.Add(this.checkBoxFullAscii);
      this.panelBack.Controls.Add(this.checkBoxTransmitCheckChar);
      this.panelBack.Controls.Add(this.checkBoxCheckChar);
      this.panelBack.Controls.Add(this.panelCodeSize);
      this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelBack.Location = new System.Drawing.Point(0, 32);
      this.panelBack.Name = "panelBack";
      this.panelBack.Size = new System.Drawing.Size(450, 391);
      this.panelBack.TabIndex = 2;
      this.panelBack.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);
      // 
      // checkBoxFullAscii
      // 
      this.checkBoxFullAscii.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.checkBoxFullAscii.Location = new System.Drawing.Point(24, 104);
      this.checkBoxFullAscii.Name = "checkBoxFullAscii";
      this.checkBoxFullAscii.Size = new System.Drawing.Size(216, 24);
      this.checkBoxFullAscii.TabIndex = 3;
      this.checkBoxFullAscii.CheckedChanged += new System.EventHandler(this.checkBoxFullAscii_CheckedChanged);
      // 
      // checkBoxTransmitCheckChar
      // 
      this.checkBoxTransmitCheckChar.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.checkBoxTransmitCheckChar.Location = new System.Drawing.Point(24, 64);
      this.checkBoxTransmitCheckChar.Name = "checkBoxTransmitCheckChar";
      this.checkBoxTransmitCheckChar.Size = new System.Drawing.Size(216, 24);
      this.checkBoxTransmitCheckChar.TabIndex = 2;
      this.checkBoxTransmitCheckChar.CheckedChanged += new System.EventHandler(this.checkBoxTransmitCheckChar_CheckedChanged);
      // 
      // checkBoxCheckChar
      // 
      this.checkBoxCheckChar.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.checkBoxCheckChar.Location = new System.Drawing.Point(24, 24);
      this.checkBoxCheckChar.Name = "checkBoxCheckChar";
      this.checkBoxCheckChar.Size = new System.Drawing.Size(216, 24);
      this.checkBoxCheckChar.TabIndex = 1;
      this.checkBoxCheckChar.CheckedChanged += new System.EventHandler(this.checkBoxCheckChar_CheckedChanged);
      // 
      // panelCodeSize
      // 
      this.panelCodeSize.Controls.Add(this.groupBoxCodeSize);
      this.panelCodeSize.Location = new System.Drawing.Point(24, 136);
      this.panelCodeSize.Name = "panelCodeSize";
      this.panelCodeSize.Size = new System.Drawing.Size(400, 216);
      this.panelCodeSize.TabIndex = 0;
      // 
      // groupBoxCodeSize
      // 
      this.groupBoxCodeSize.Controls.Add(this.textBoxCodeSizeMaxVal);
      this.groupBoxCodeSize.Controls.Add(this.textBoxCodeSizeMinVal);
      this.groupBoxCodeSize.Controls.Add(this.labelCodeSizeMax);
      this.groupBoxCodeSize.Controls.Add(this.labelCodeSizeMin);
      this.groupBoxCodeSize.Controls.Add(this.labelCodeSizeMaxMax);
      this.groupBoxCodeSize.Controls.Add(this.labelCodeSizeMaxMin);
      this.groupBoxCodeSize.Controls.Add(this.trackBarCodeSizeMax);
      this.groupBoxCodeSize.Controls.Add(this.labelCodeSizeMinMax);
      this.groupBoxCodeSize.Controls.Add(this.labelCodeSizeMinMin);
      this.groupBoxCodeSize.Controls.Add(this.trackBarCodeSizeMin);
      this.groupBoxCodeSize.Controls.Add(this.checkBoxAny);
      this.groupBoxCodeSize.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupBoxCodeSize.ForeColor = System.Drawing.SystemColors.ControlText;
      this.groupBoxCodeSize.Location = new System.Drawing.Point(0, 0);
      this.groupBoxCodeSize.Name = "groupBoxCodeSize";
      this.groupBoxCodeSize.Size = new System.Drawing.Size(400, 216);
      this.groupBoxCodeSize.TabIndex = 0;
      this.groupBoxCodeSize.TabStop = false;
      // 
      // textBoxCodeSizeMaxVal
      // 
      this.textBoxCodeSizeMaxVal.Location = new System.Drawing.Point(360, 136);
      this.textBoxCodeSizeMaxVal.Name = "textBoxCodeSizeMaxVal";
      this.textBoxCodeSizeMaxVal.ReadOnly = true;
      this.textBoxCodeSizeMaxVal.Size = new System.Drawing.Size(24, 20);
      this.textBoxCodeSizeMaxVal.TabIndex = 10;
      this.textBoxCodeSizeMaxVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxCodeSizeMinVal
      // 
      this.textBoxCodeSizeMinVal.Location = new System.Drawing.Point(360, 56);
      this.textBoxCodeSizeMinVal.Name = "textBoxCodeSizeMinVal";
      this.textBoxCodeSizeMinVal.ReadOnly = true;
      this.textBoxCodeSizeMinVal.Size = new System.Drawing.Size(24, 20);
      this.textBoxCodeSizeMinVal.TabIndex = 9;
      this.textBoxCodeSizeMinVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // labelCodeSizeMax
      // 
      this.labelCodeSizeMax.Location = new System.Drawing.Point(8, 144);
      this.labelCodeSizeMax.Name = "labelCodeSizeMax";
      this.labelCodeSizeMax.Size = new System.Drawing.Size(136, 23);
      this.labelCodeSizeMax.TabIndex = 8;
      this.labelCodeSizeMax.Text = "Code size min";
      // 
      // labelCodeSizeMin
      // 
      this.labelCodeSizeMin.Location = new System.Drawing.Point(8, 64);
      this.labelCodeSizeMin.Name = "labelCodeSizeMin";
      this.labelCodeSizeMin.Size = new System.Drawing.Size(136, 23);
      this.labelCodeSizeMin.TabIndex = 7;
      this.labelCodeSizeMin.Text = "Code size min";
      // 
      // labelCodeSizeMaxMax
      // 
      this.labelCodeSizeMaxMax.Location = new System.Drawing.Point(264, 184);
      this.labelCodeSizeMaxMax.Name = "labelCodeSizeMaxMax";
      this.labelCodeSizeMaxMax.Size = new System.Drawing.Size(80, 24);
      this.labelCodeSizeMaxMax.TabIndex = 6;
      this.labelCodeSizeMaxMax.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // labelCodeSizeMaxMin
      // 
      this.labelCodeSizeMaxMin.Location = new System.Drawing.Point(144, 184);
      this.labelCodeSizeMaxMin.Name = "labelCodeSizeMaxMin";
      this.labelCodeSizeMaxMin.Size = new System.Drawing.Size(88, 23);
      this.labelCodeSizeMaxMin.TabIndex = 5;
      // 
      // trackBarCodeSizeMax
      // 
      this.trackBarCodeSizeMax.Location = new System.Drawing.Point(136, 136);
      this.trackBarCodeSizeMax.Name = "trackBarCodeSizeMax";
      this.trackBarCodeSizeMax.Size = new System.Drawing.Size(216, 45);
      this.trackBarCodeSizeMax.TabIndex = 4;
      this.trackBarCodeSizeMax.TickStyle = System.Windows.Forms.TickStyle.None;
      this.trackBarCodeSizeMax.ValueChanged += new System.EventHandler(this.trackBarCodeSizeMax_ValueChanged);
      this.trackBarCodeSizeMax.KeyUp += new System.Windows.Forms.KeyEventHandler(this.trackBarCodeSizeMax_KeyUp);
      this.trackBarCodeSizeMax.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBarCodeSizeMax_MouseUp);
      // 
      // labelCodeSizeMinMax
      // 
      this.labelCodeSizeMinMax.Location = new System.Drawing.Point(264, 104);
      this.labelCodeSizeMinMax.Name = "labelCodeSizeMinMax";
      this.labelCodeSizeMinMax.Size = new System.Drawing.Size(80, 24);
      this.labelCodeSizeMinMax.TabIndex = 3;
      this.labelCodeSizeMinMax.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // labelCodeSizeMinMin
      // 
      this.labelCodeSizeMinMin.Location = new System.Drawing.Point(144, 104);
      this.labelCodeSizeMinMin.Name = "labelCodeSizeMinMin";
      this.labelCodeSizeMinMin.Size = new System.Drawing.Size(88, 23);
      this.labelCodeSizeMinMin.TabIndex = 2;
      // 
      // trackBarCodeSizeMin
      // 
      this.trackBarCodeSizeMin.Location = new System.Drawing.Point(136, 56);
      this.trackBarCodeSizeMin.Name = "trackBarCodeSizeMin";
      this.trackBarCodeSizeMin.Size = new System.Drawing.Size(216, 45);
      this.trackBarCodeSizeMin.TabIndex = 1;
      this.trackBarCodeSizeMin.TickStyle = System.Windows.Forms.TickStyle.None;
      this.trackBarCodeSizeMin.ValueChanged += new System.EventHandler(this.trackBarCodeSizeMin_ValueChanged);
      this.trackBarCodeSizeMin.KeyUp += new System.Windows.Forms.KeyEventHandler(this.trackBarCodeSizeMin_KeyUp);
      this.trackBarCodeSizeMin.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBarCodeSizeMin_MouseUp);
      // 
      // checkBoxAny
      // 
      this.checkBoxAny.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.checkBoxAny.Location = new System.Drawing.Point(16, 24);
      this.checkBoxAny.Name = "checkBoxAny";
      this.checkBoxAny.Size = new System.Drawing.Size(144, 24);
      this.checkBoxAny.TabIndex = 0;
      this.checkBoxAny.CheckedChanged += new System.EventHandler(this.checkBoxAny_CheckedChanged);
      // 
      // Code39Dialog
      // 
      this.Controls.Add(this.panelBack);
      this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
      this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
      this.Name = "Code39Dialog";
      this.Size = new System.Drawing.Size(450, 423);
      this.VisibleChanged += new System.EventHandler(this.Code39Dialog_VisibleChanged);
      this.Controls.SetChildIndex(this.panelBack, 0);
      this.panelBack.ResumeLayout(false);
      this.panelCodeSize.ResumeLayout(false);
      this.groupBoxCodeSize.ResumeLayout(false);
      this.groupBoxCodeSize.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarCodeSizeMax)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarCodeSizeMin)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    #region Business logic functions

    // attach parameter events to local handlers
    public void Init()
    {
      // Emptied first so the list reflects only this call's lookups; SubscribeDependentParams and
      // UnSubscribeDependentParams both iterate it.
      mContentParameters.Clear();
      // Becomes true if any of the three code-size-group parameters (any, min, max) exists; it
      // then decides whether panelCodeSize is shown at all.
      bool show = false;
      //////////////////////////////////////////////////////////////////////////////////
      // Any parameter
      //////////////////////////////////////////////////////////////////////////////////
      anyParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[this.anyPathId];
      // Added even when the lookup returned null; the dependency loops skip null entries.
      mContentParameters.Add(anyParameter);
      if (anyParameter == null)
      {
        this.checkBoxAny.Visible = false;
        Debug.print(this, Misc.TraceLevel.LIGHT, "Code128 Any parameter not present for Setup");
      }
      else
      {
        this.checkBoxAny.Visible = true;
        show = true;
        // If this changes the box, CheckedChanged fires and checkBoxAny_CheckedChanged writes the
        // same value back to the parameter.
        this.checkBoxAny.Checked = anyParameter.Value;
        //If a listener exists, Notify the Parameter that we are listening
        if( this.anyParameter != null)
        {
          anyParameter.ValueChanged += new ParameterValueChangedHandler(this.anyParameter_ValueChanged);
        }
      }
      //////////////////////////////////////////////////////////////////////////////////

      //////////////////////////////////////////////////////////////////////////////////
      // codesizemin parameter
      //////////////////////////////////////////////////////////////////////////////////
      this.codeSizeMinParameter = (IntegerParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[this.codeSizeMinPathId];
      mContentParameters.Add(codeSizeMinParameter);
      if (this.codeSizeMinParameter == null)
      {
        this.trackBarCodeSizeMin.Visible = false;
        this.labelCodeSizeMin.Visible = false;
        this.labelCodeSizeMinMin.Visible = false;
        this.labelCodeSizeMinMax.Visible = false;
        this.textBoxCodeSizeMinVal.Visible = false;
        Debug.print(this, Misc.TraceLevel.LIGHT, "Code128 codesizemin parameter not present for Setup");

      }
      else
      {
        this.trackBarCodeSizeMin.Visible = true;
        this.labelCodeSizeMin.Visible = true;
        this.labelCodeSizeMinMin.Visible = true;
        this.labelCodeSizeMinMax.Visible = true;
        this.textBoxCodeSizeMinVal.Visible = true;
        show = true;
        // Range is set before Value because a TrackBar throws when Value lies outside
        // Minimum..Maximum.
        this.trackBarCodeSizeMin.Minimum = this.codeSizeMinParameter.Min;
        this.trackBarCodeSizeMin.Maximum = this.codeSizeMinParameter.Max;
        this.trackBarCodeSizeMin.SmallChange = this.codeSizeMinParameter.Step;
        // Page keys and clicks in the track move five steps; with Step 1 that is 5, with Step 2 it
        // is 10.
        this.trackBarCodeSizeMin.LargeChange = 5*this.codeSizeMinParameter.Step;
        // Setting Value can fire trackBarCodeSizeMin_ValueChanged, which writes the plain number
        // into the text box; the next lines then replace it with the parameter's own text.
        this.trackBarCodeSizeMin.Value = codeSizeMinParameter.Value;
        this.labelCodeSizeMinMin.Text = codeSizeMinParameter.Min.ToString();
        this.labelCodeSizeMinMax.Text = codeSizeMinParameter.Max.ToString();
        // Uses the parameter's ValueString rather than the bar's number, so the box shows the
        // parameter's formatting.
        this.textBoxCodeSizeMinVal.Text = this.codeSizeMinParameter.ValueString;

        //If a listener exists, Notify the Parameter that we are listening
        if( this.codeSizeMinParameter != null)
        {
          codeSizeMinParameter.ValueChanged += new ParameterValueChangedHandler(this.codeSizeMinParameter_ValueChanged);
        }
      }
      //////////////////////////////////////////////////////////////////////////////////

      //////////////////////////////////////////////////////////////////////////////////
      // codesizemax parameter
      //////////////////////////////////////////////////////////////////////////////////
      this.codeSizeMaxParameter = (IntegerParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[this.codeSizeMaxPathId];
      mContentParameters.Add(codeSizeMaxParameter);
      if (this.codeSizeMaxParameter == null)
      {
        this.trackBarCodeSizeMax.Visible = false;
        this.labelCodeSizeMax.Visible = false;
        this.labelCodeSizeMaxMin.Visible = false;
        this.labelCodeSizeMaxMax.Visible = false;
        this.textBoxCodeSizeMaxVal.Visible = false;
        Debug.print(this, Misc.TraceLevel.LIGHT, "Code128 codesizemax parameter not present for Setup");

      }
      else
      {
        this.trackBarCodeSizeMax.Visible = true;
        this.labelCodeSizeMax.Visible = true;
        this.labelCodeSizeMaxMin.Visible = true;
        this.labelCodeSizeMaxMax.Visible = true;
        this.textBoxCodeSizeMaxVal.Visible = true;
        show = true;
        // Same binding as the minimum bar: range before value, large change of five steps, then
        // labels and text from the parameter.
        this.trackBarCodeSizeMax.Minimum = this.codeSizeMaxParameter.Min;
        this.trackBarCodeSizeMax.Maximum = this.codeSizeMaxParameter.Max;
        this.trackBarCodeSizeMax.SmallChange = this.codeSizeMaxParameter.Step;
        this.trackBarCodeSizeMax.LargeChange = 5*this.codeSizeMaxParameter.Step;
        this.trackBarCodeSizeMax.Value = codeSizeMaxParameter.Value;
        this.labelCodeSizeMaxMin.Text = codeSizeMaxParameter.Min.ToString();
        this.labelCodeSizeMaxMax.Text = codeSizeMaxParameter.Max.ToString();
        this.textBoxCodeSizeMaxVal.Text = this.codeSizeMaxParameter.ValueString;

        //If a listener exists, Notify the Parameter that we are listening
        if( this.codeSizeMaxParameter != null)
        {
          codeSizeMaxParameter.ValueChanged += new ParameterValueChangedHandler(this.codeSizeMaxParameter_ValueChanged);
        }
      }
      //////////////////////////////////////////////////////////////////////////////////

      //////////////////////////////////////////////////////////////////////////////////
      // code size panel
      //////////////////////////////////////////////////////////////////////////////////
      this.panelCodeSize.Visible = show;
      //////////////////////////////////////////////////////////////////////////////////


      //////////////////////////////////////////////////////////////////////////////////
      // checkchar parameter
      //////////////////////////////////////////////////////////////////////////////////
      this.checkCharParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[this.checkCharPathId];
      // Unlike the three code-size parameters, the check-character boxes do not affect the show
      // flag; each is hidden or shown on its own.
      mContentParameters.Add(checkCharParameter);
      if (this.checkCharParameter == null)
      {
        this.checkBoxCheckChar.Visible = false;
        Debug.print(this, Misc.TraceLevel.LIGHT, "Code39 checkchar parameter not present for Setup");
      }
      else
      {
        this.checkBoxCheckChar.Visible = true;
        this.checkBoxCheckChar.Checked = checkCharParameter.Value;
        //If a listener exists, Notify the Parameter that we are listening
        if( this.checkCharParameter != null)
        {
          checkCharParameter.ValueChanged += new ParameterValueChangedHandler(this.checkCharParameter_ValueChanged);
        }
      }
      //////////////////////////////////////////////////////////////////////////////////

      //////////////////////////////////////////////////////////////////////////////////
      // transmitcheckchar parameter
      //////////////////////////////////////////////////////////////////////////////////
      this.transmitCheckCharParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[this.transmitCheckCharPathId];
      mContentParameters.Add(transmitCheckCharParameter);
      if (this.transmitCheckCharParameter == null)
      {
        this.checkBoxTransmitCheckChar.Visible = false;
        Debug.print(this, Misc.TraceLevel.LIGHT, "Code39 transmitcheckchar parameter not present for Setup");
      }
      else
      {
        this.checkBoxTransmitCheckChar.Visible = true;
        this.checkBoxTransmitCheckChar.Checked = transmitCheckCharParameter.Value;
        //If a listener exists, Notify the Parameter that we are listening
        if( this.transmitCheckCharParameter != null)
        {
          transmitCheckCharParameter.ValueChanged += new ParameterValueChangedHandler(this.transmitCheckCharParameter_ValueChanged);
        }
      }
      //////////////////////////////////////////////////////////////////////////////////

      //////////////////////////////////////////////////////////////////////////////////
      // fullascii parameter
      //////////////////////////////////////////////////////////////////////////////////
      this.fullAsciiParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[fullAsciiPathId];
      mContentParameters.Add(fullAsciiParameter);
      if (this.fullAsciiParameter == null)
      {
        this.checkBoxFullAscii.Visible = false;
        Debug.print(this, Misc.TraceLevel.LIGHT, "Code39 full ascii parameter not present for Setup");
      }
      else
      {
        this.checkBoxFullAscii.Visible = true;
        this.checkBoxFullAscii.Checked = fullAsciiParameter.Value;
        //If a listener exists, Notify the Parameter that we are listening
        if( this.fullAsciiParameter != null)
        {
          fullAsciiParameter.ValueChanged += new ParameterValueChangedHandler(this.fullAsciiParameter_ValueChanged);
        }
      }
      //////////////////////////////////////////////////////////////////////////////////

      SubscribeDependentParams();
    }

    /// <summary>
    /// For every found parameter, ExpressionDependsOn is called for its Show and then its State
    /// expression with one shared collection; every non-null parameter that ends up in it gets
    /// paramToSubscribe_ValueChanged, so a change to any of them re-evaluates the dialog.
    /// </summary>
    private void SubscribeDependentParams()
    {
      foreach(ContentParameter parameter in this.mContentParameters)
      {
        if(parameter != null)
        {
          ContentParameterCollection dependentParameterCollection = new ContentParameterCollection();
          this.mManager.ExpressionDependsOn(parameter.Show, parameter, dependentParameterCollection);
          this.mManager.ExpressionDependsOn(parameter.State, parameter, dependentParameterCollection);
          foreach(ContentParameter paramToSubscribe in dependentParameterCollection.ToArray())
          {
            if(paramToSubscribe != null)
            {
              paramToSubscribe.ValueChanged += new ParameterValueChangedHandler(this.paramToSubscribe_ValueChanged);
            }
          }
        }
      }
      // Applies the current Show and State results once straight away, without waiting for a
      // change; it has effect only if the dialog is already visible.
      paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
    }

    /// <summary>
    /// Mirrors Init; removing a freshly created delegate works because delegates compare equal when
    /// target and method match.
    /// </summary>
    public void UnInit()
    {
      if (anyParameter != null)
      {
        anyParameter.ValueChanged -= new ParameterValueChangedHandler(this.anyParameter_ValueChanged);
      }

      if (codeSizeMinParameter != null)
      {
        codeSizeMinParameter.ValueChanged -= new ParameterValueChangedHandler(this.codeSizeMinParameter_ValueChanged);
      }

      if (codeSizeMaxParameter != null)
      {
        codeSizeMaxParameter.ValueChanged -= new ParameterValueChangedHandler(this.codeSizeMaxParameter_ValueChanged);
      }

      if (checkCharParameter != null)
      {
        checkCharParameter.ValueChanged -= new ParameterValueChangedHandler(this.checkCharParameter_ValueChanged);
      }

      if (transmitCheckCharParameter != null)
      {
        transmitCheckCharParameter.ValueChanged -= new ParameterValueChangedHandler(this.transmitCheckCharParameter_ValueChanged);
      }
      
      if (fullAsciiParameter != null)
      {
        fullAsciiParameter.ValueChanged -= new ParameterValueChangedHandler(this.fullAsciiParameter_ValueChanged);
      }

      UnSubscribeDependentParams();
    }

    /// <summary>
    /// Rebuilds the dependency sets from the current expressions instead of storing them, so it
    /// removes exactly what SubscribeDependentParams added only while mContentParameters and the
    /// expressions are unchanged since subscription.
    /// </summary>
    private void UnSubscribeDependentParams()
    {
      foreach(ContentParameter parameter in this.mContentParameters)
      {
        if(parameter != null)
        {
          ContentParameterCollection dependentParameterCollection = new ContentParameterCollection();
          this.mManager.ExpressionDependsOn(parameter.Show, parameter, dependentParameterCollection);
          this.mManager.ExpressionDependsOn(parameter.State, parameter, dependentParameterCollection);
          foreach(ContentParameter paramToUnSubscribe in dependentParameterCollection.ToArray())
          {
            if(paramToUnSubscribe != null)
            {
              paramToUnSubscribe.ValueChanged -= new ParameterValueChangedHandler(this.paramToSubscribe_ValueChanged);
            }
          }
        }
      }
    }

    /// <summary>
    /// Greys out or enables the whole minimum row (caption, bar, range labels, value box) together,
    /// driven by the parameter's State expression.
    /// </summary>
    private void EnableCodeSizeTrackBarMin(bool enable)
    {
      this.labelCodeSizeMin.Enabled = enable;
      this.trackBarCodeSizeMin.Enabled = enable;
      this.labelCodeSizeMinMin.Enabled = enable;
      this.labelCodeSizeMinMax.Enabled = enable;
      this.textBoxCodeSizeMinVal.Enabled = enable;
    }

    /// <summary>
    /// Same as the minimum row, for the maximum bar's caption, range labels and value box.
    /// </summary>
    private void EnableCodeSizeTrackBarMax(bool enable)
    {
      this.labelCodeSizeMax.Enabled = enable;
      this.trackBarCodeSizeMax.Enabled = enable;
      this.labelCodeSizeMaxMin.Enabled = enable;
      this.labelCodeSizeMaxMax.Enabled = enable;
      this.textBoxCodeSizeMaxVal.Enabled = enable;
    }

    /// <summary>
    /// Shows or hides the whole minimum row together, driven by the parameter's Show expression.
    /// </summary>
    private void EnableCodeSizeTrackBarMinVisibility(bool enable)
    {
      this.labelCodeSizeMin.Visible = enable;
      this.trackBarCodeSizeMin.Visible = enable;
      this.labelCodeSizeMinMin.Visible = enable;
      this.labelCodeSizeMinMax.Visible = enable;
      this.textBoxCodeSizeMinVal.Visible = enable;
    }

    /// <summary>
    /// Same as the minimum row visibility, for the maximum row.
    /// </summary>
    private void EnableCodeSizeTrackBarMaxVisibility(bool enable)
    {
      this.labelCodeSizeMax.Visible = enable;
      this.trackBarCodeSizeMax.Visible = enable;
      this.labelCodeSizeMaxMin.Visible = enable;
      this.labelCodeSizeMaxMax.Visible = enable;
      this.textBoxCodeSizeMaxVal.Visible = enable;
    }

    private void panelBack_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
    {
    }

    #endregion

    #region Properties

    // set/get data manager
    public override ManagerBase Manager
    {
      get
      {
        return mManager;
      }
      // A non-null value is stored and bound at once if it has a SetupContainer; null unbinds the
      // previous manager but leaves mManager set, so the getter still returns it afterwards.
      set
      {
        if (value != null)
        {
          mManager = value;
          if (mManager.SetupContainer != null)
          {
            Init();
          }
        }
        else
        {
          if ( mManager != null)
          {
            UnInit();
          } // if manager
        } // else not null
      } // set
    } // Manager

    #endregion

    #region EventHandler functions

    // Any Parameter
    private void anyParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
    {
      // Skipped while hidden; Code39Dialog_VisibleChanged copies the value in when the dialog is
      // shown again.
      if (this.Visible)
      {
        this.checkBoxAny.Checked = anyParameter.Value;
      }
    }
    
    // CodeSizeMin Parameter
    private void codeSizeMinParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
    {
      // Not gated on Visible, unlike the check-box handlers, so the bar and value box stay current
      // even while hidden.
      this.trackBarCodeSizeMin.Value = codeSizeMinParameter.Value;
      this.textBoxCodeSizeMinVal.Text = codeSizeMinParameter.ValueString;
    }
    
    // CodeSizeMax Parameter
    private void codeSizeMaxParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
    {
      this.trackBarCodeSizeMax.Value = codeSizeMaxParameter.Value;
      this.textBoxCodeSizeMaxVal.Text = codeSizeMaxParameter.ValueString;
    }
    
    // AnyParameter
    private void checkBoxAny_CheckedChanged(object sender, System.EventArgs e)
    {
      // Also fires when Init or a parameter handler sets Checked, writing the just-read value back
      // to the parameter.
      anyParameter.Value = this.checkBoxAny.Checked;
    }
    
    // CodeSizeMinParameter
    // KeyUp
    private void trackBarCodeSizeMin_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      // The parameter is written only when a key or mouse button is released, so dragging or
      // holding an arrow key updates just the text box and commits one final value.
      codeSizeMinParameter.Value = this.trackBarCodeSizeMin.Value;
    }
    
    // MouseUp
    private void trackBarCodeSizeMin_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      codeSizeMinParameter.Value = this.trackBarCodeSizeMin.Value;
    }
    
    // CodeSizeMaxParameter
    // KeyUp
    private void trackBarCodeSizeMax_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      // Same commit-on-release rule as the minimum bar.
      codeSizeMaxParameter.Value = this.trackBarCodeSizeMax.Value;
    }
    
    // MouseUp
    private void trackBarCodeSizeMax_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      codeSizeMaxParameter.Value = this.trackBarCodeSizeMax.Value;
    }
    
    // CodeSizeMinTextBox
    private void trackBarCodeSizeMin_ValueChanged(object sender, System.EventArgs e)
    {
      // Keeps the box in step with the bar during a drag, before the release handlers commit the
      // value to the parameter.
      this.textBoxCodeSizeMinVal.Text = this.trackBarCodeSizeMin.Value.ToString();
    }

    // CodeSizeMaxTextbox
    private void trackBarCodeSizeMax_ValueChanged(object sender, System.EventArgs e)
    {
      this.textBoxCodeSizeMaxVal.Text = this.trackBarCodeSizeMax.Value.ToString();
    }
    
    // checkCharParameter
    private void checkCharParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
    {
      if (this.Visible)
      {
        this.checkBoxCheckChar.Checked = checkCharParameter.Value;
      }
    }
    
    // transmitCheckCharParameter
    private void transmitCheckCharParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
    {
      if (this.Visible)
      {
        this.checkBoxTransmitCheckChar.Checked = transmitCheckCharParameter.Value;
      }
    }
    
    // fullAsciiParameter
    private void fullAsciiParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
    {
      if (this.Visible)
      {
        this.checkBoxFullAscii.Checked = fullAsciiParameter.Value;
      }
    }

    //-------------------------------------------------
    // CheckBoxes are clicked
    //-------------------------------------------------
    private void checkBoxCheckChar_CheckedChanged(object sender, System.EventArgs e)
    {
      // Writes user clicks, and programmatic changes of Checked, straight to the parameter.
      checkCharParameter.Value = this.checkBoxCheckChar.Checked;
    }
    
    private void checkBoxTransmitCheckChar_CheckedChanged(object sender, System.EventArgs e)
    {
      transmitCheckCharParameter.Value = this.checkBoxTransmitCheckChar.Checked;
    }
    
    private void checkBoxFullAscii_CheckedChanged(object sender, System.EventArgs e)
    {
      fullAsciiParameter.Value = this.checkBoxFullAscii.Checked;
    }

    /// <summary>
    /// Recomputes Show and State for every bound parameter, not just the one that changed; whole
    /// code-size rows are switched through the helper methods.
    /// </summary>
    private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
    {
      if(this.Visible)
      {
        if (anyParameter != null)
        {
          this.checkBoxAny.Visible = mManager.EvaluateExpression(anyParameter.Show, anyParameter);
          this.checkBoxAny.Enabled = mManager.EvaluateExpression(anyParameter.State, anyParameter);
        }
        if (checkCharParameter != null)
        {
          this.checkBoxCheckChar.Visible = mManager.EvaluateExpression(checkCharParameter.Show, checkCharParameter);
          this.checkBoxCheckChar.Enabled = mManager.EvaluateExpression(checkCharParameter.State, checkCharParameter);
        }
        if (transmitCheckCharParameter != null)
        {
          this.checkBoxTransmitCheckChar.Visible = mManager.EvaluateExpression(transmitCheckCharParameter.Show, transmitCheckCharParameter);
          this.checkBoxTransmitCheckChar.Enabled = mManager.EvaluateExpression(transmitCheckCharParameter.State, transmitCheckCharParameter);
        }
        if (fullAsciiParameter != null)
        {
          this.checkBoxFullAscii.Visible = mManager.EvaluateExpression(fullAsciiParameter.Show, fullAsciiParameter);
          this.checkBoxFullAscii.Enabled = mManager.EvaluateExpression(fullAsciiParameter.State, fullAsciiParameter);
        }
        if (codeSizeMinParameter != null)
        {
          EnableCodeSizeTrackBarMinVisibility(mManager.EvaluateExpression(codeSizeMinParameter.Show, codeSizeMinParameter));
          EnableCodeSizeTrackBarMin(mManager.EvaluateExpression(codeSizeMinParameter.State, codeSizeMinParameter));
        }
        if (codeSizeMaxParameter != null)
        {
          EnableCodeSizeTrackBarMaxVisibility(mManager.EvaluateExpression(codeSizeMaxParameter.Show, codeSizeMaxParameter));
          EnableCodeSizeTrackBarMax(mManager.EvaluateExpression(codeSizeMaxParameter.State, codeSizeMaxParameter));
        }
      }
    }
    
    /// <summary>
    /// Becoming visible re-reads the check-box values skipped while hidden and reapplies Show and
    /// State; the track bars need no refresh here because their handlers are not gated on Visible.
    /// </summary>
    private void Code39Dialog_VisibleChanged(object sender, System.EventArgs e)
    {
      if (this.Visible)
      {
        if (anyParameter != null)
        {
          this.checkBoxAny.Checked = anyParameter.Value;
        }
        if (checkCharParameter != null)
        {
          this.checkBoxCheckChar.Checked = checkCharParameter.Value;
        }
        if (transmitCheckCharParameter != null)
        {
          this.checkBoxTransmitCheckChar.Checked = transmitCheckCharParameter.Value;
        }
        if (fullAsciiParameter != null)
        {
          this.checkBoxFullAscii.Checked = fullAsciiParameter.Value;
        }
        paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
      }
    }

    #endregion
  }
}
