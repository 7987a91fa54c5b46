/*
 * Shows and edits five barcode decoder settings: an any flag, minimum and maximum code size, check
 * character and transmit check character. Each setting is read from the manager's main setup tree
 * by a path key. Setting Manager to a non-null value with a setup container runs Init, which looks
 * up each parameter, hides the controls of any that are null, copies current values into the
 * controls and subscribes to parameter changes. Setting Manager to null runs UnInit, which
 * detaches those handlers. Values flow both ways: control events write parameter values, and
 * parameter ValueChanged events push values back into the controls. A separate handler
 * re-evaluates each parameter's Show and State expressions to set visibility and enabled state
 * whenever a parameter those expressions depend on changes, or when the dialog becomes visible.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.Utils;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	public class Interleaved2of5Dialog : PaneDialogBase
	{
        /// <summary>
        /// Keys into the setup tree's ContentDataObjects, used only by Init to find each parameter.
        /// </summary>
        private string codeSizeMinPathId = "/1D Barcode/Decoder/Interleaved 2 of 5/Code size min";
        private string codeSizeMaxPathId = "/1D Barcode/Decoder/Interleaved 2 of 5/Code size max";
        private string anyPathId = "/1D Barcode/Decoder/Interleaved 2 of 5/Any";
        private string checkCharPathId = "/1D Barcode/Decoder/Interleaved 2 of 5/Check character";
        private string transmitCheckCharPathId = "/1D Barcode/Decoder/Interleaved 2 of 5/Transmit check character";

        /// <summary>
        /// Assigned by Init from the setup tree. A field is null when the lookup returns null, and
        /// Init then hides the matching controls.
        /// </summary>
        private IntegerParameter codeSizeMinParameter;
        private IntegerParameter codeSizeMaxParameter;
        private BooleanParameter anyParameter;
        private BooleanParameter checkCharParameter;
        private BooleanParameter transmitCheckCharParameter;

        private HelpProvider helpProvider1;
        private Panel panelCodeSize;
		private GroupBox groupBoxCodeSize;
		private CheckBox checkBoxAny;
		private TrackBar trackBarCodeSizeMin;
		private Label labelCodeSizeMinMin;
		private Label labelCodeSizeMinMax;
		private Label labelCodeSizeMaxMax;
		private Label labelCodeSizeMaxMin;
		private TrackBar trackBarCodeSizeMax;
		private Label labelCodeSizeMin;
		private Label labelCodeSizeMax;
        private TextBox textBoxCodeSizeMinVal;
        private TextBox textBoxCodeSizeMaxVal;
        private CheckBox checkBoxCheckChar;
		private CheckBox checkBoxTransmitCheckChar;

        private System.ComponentModel.Container components = null;
        private Panel panelBack;
        /// <summary>
        /// Supplies the setup tree and evaluates Show and State expressions. It keeps its last
        /// value after Manager is set to null.
        /// </summary>
        private ManagerBase mManager = null;

		public Interleaved2of5Dialog()
		{			
			// Builds the controls and wires their events. No parameter is bound until Manager is
			// set.
			InitializeComponent();
		}


        /// <summary>
        /// Replaces the designer captions with localized text looked up by resource key. The
        /// code-size row labels get their displayed captions here.
        /// </summary>
        public override void SetLanguage()
        {
			groupBoxCodeSize.Text = UIResources.GetString("gbCodeSize");
			checkBoxAny.Text = UIResources.GetString("cbAny");
			labelCodeSizeMin.Text = UIResources.GetString("lblCodeSizeMin");
			labelCodeSizeMax.Text = UIResources.GetString("lblCodeSizeMax");
			checkBoxCheckChar.Text = UIResources.GetString("cbCheckChar");
			checkBoxTransmitCheckChar.Text = UIResources.GetString("cbTransmitCheckChar");
        }
        

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer components are released only on explicit disposal, while base disposal
			// runs in both cases.
			if( disposing )
			{
				if(components != null)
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
   			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Interleaved2of5Dialog));
   			this.panelBack = new System.Windows.Forms.Panel();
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
   			this.panelBack.Controls.Add(this.checkBoxTransmitCheckChar);
   			this.panelBack.Controls.Add(this.checkBoxCheckChar);
   			this.panelBack.Controls.Add(this.panelCodeSize);
   			this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
   			this.panelBack.Location = new System.Drawing.Point(0, 32);
   			this.panelBack.Name = "panelBack";
   			this.panelBack.Size = new System.Drawing.Size(450, 367);
   			this.panelBack.TabIndex = 2;
   			this.panelBack.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);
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
   			this.panelCodeSize.Location = new System.Drawing.Point(24, 104);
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
   			// Interleaved2of5Dialog
   			// 
   			this.Controls.Add(this.panelBack);
   			this.MenuItemImage = (System.Drawing.Icon)resources.GetObject("$this.MenuItemImage");
   			this.MenuItemImageGr = (System.Drawing.Icon)resources.GetObject("$this.MenuItemImageGr");
   			this.Name = "Interleaved2of5Dialog";
   			this.Size = new System.Drawing.Size(450, 399);
   			this.VisibleChanged += new System.EventHandler(this.Interleaved2of5Dialog_VisibleChanged);
   			this.Controls.SetChildIndex(this.panelBack, 0);
   			this.panelBack.ResumeLayout(false);
   			this.panelCodeSize.ResumeLayout(false);
   			this.groupBoxCodeSize.ResumeLayout(false);
   			this.groupBoxCodeSize.PerformLayout();
   			((System.ComponentModel.ISupportInitialize)(this.trackBarCodeSizeMax)).EndInit();
   			((System.ComponentModel.ISupportInitialize)(this.trackBarCodeSizeMin)).EndInit();
   			this.ResumeLayout(false);

 
		}
		#endregion Component Designer generated code

		/// <summary>
		/// Must run after mManager is set, since every lookup goes through
		/// mManager.SetupContainer.MainSetup. mContentParameters is refilled in a fixed order, null
		/// entries included, and the subscribe and unsubscribe helpers walk that same list.
		/// </summary>
		public void Init()
		{   
			mContentParameters.Clear();  
			
			// Becomes true if any of the any flag, minimum or maximum parameter exists. The
			// code-size panel is hidden only when all three are null.
			bool sizeEnable = false;

			#region Parameter Any
			// A null lookup result stays null through the cast and is handled by the check below.
			anyParameter = (BooleanParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[anyPathId];
			mContentParameters.Add(anyParameter);

			if(null == anyParameter)
			{
                checkBoxAny.Visible = false;
                Debug.print(this, 2,
                    "Code128 Any parameter not present for Setup");
			}
			else
			{
                checkBoxAny.Visible = true;
                sizeEnable = true;
				// Setting Checked raises CheckedChanged only if the value differs, and that
				// handler then writes the same value back to the parameter.
				checkBoxAny.Checked = anyParameter.Value;
                anyParameter.ValueChanged += new ParameterValueChangedHandler(anyParameter_ValueChanged);
			}
			#endregion
			
			#region Parameter Code Size min
			codeSizeMinParameter = (IntegerParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[codeSizeMinPathId];
			mContentParameters.Add(codeSizeMinParameter);
			
			if(null == codeSizeMinParameter)
			{
                trackBarCodeSizeMin.Visible = false;
                labelCodeSizeMin.Visible = false;
                labelCodeSizeMinMin.Visible = false;
                labelCodeSizeMinMax.Visible = false;
                textBoxCodeSizeMinVal.Visible = false;
                Debug.print(this, 2,
                    "Code128 codesizemin parameter not present for Setup");
			}
			else
			{
                trackBarCodeSizeMin.Visible = true;
                labelCodeSizeMin.Visible = true;
                labelCodeSizeMinMin.Visible = true;
                labelCodeSizeMinMax.Visible = true;
                textBoxCodeSizeMinVal.Visible = true;
                sizeEnable = true;
				// Minimum and Maximum are set before Value because a TrackBar rejects a Value
				// outside its range. LargeChange is five steps, so a Step of 2 moves the slider 10
				// per page key press.
				trackBarCodeSizeMin.Minimum = codeSizeMinParameter.Min;
				trackBarCodeSizeMin.Maximum = codeSizeMinParameter.Max;
				trackBarCodeSizeMin.SmallChange = (codeSizeMinParameter.Step);
				trackBarCodeSizeMin.LargeChange = (codeSizeMinParameter.Step) * 5;				
				trackBarCodeSizeMin.Value = codeSizeMinParameter.Value;
				labelCodeSizeMinMin.Text = codeSizeMinParameter.Min.ToString();
				labelCodeSizeMinMax.Text = codeSizeMinParameter.Max.ToString();
				// Assigning Value above may already have raised ValueChanged and written the plain
				// number. This line overwrites it with the parameter's own text form.
				textBoxCodeSizeMinVal.Text = codeSizeMinParameter.ValueString;
                codeSizeMinParameter.ValueChanged += new ParameterValueChangedHandler(codeSizeMinParameter_ValueChanged);
			}
			#endregion
			
			#region Parameter Code Size max
			codeSizeMaxParameter = (IntegerParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[codeSizeMaxPathId];
			mContentParameters.Add(codeSizeMaxParameter);

			if(null == codeSizeMaxParameter)
			{
                trackBarCodeSizeMax.Visible = false;
                labelCodeSizeMax.Visible = false;
                labelCodeSizeMaxMin.Visible = false;
                labelCodeSizeMaxMax.Visible = false;
                textBoxCodeSizeMaxVal.Visible = false;
                Debug.print(this, 2,
                    "Code128 codesizemax parameter not present for Setup");
			}
			else
			{
                trackBarCodeSizeMax.Visible = true;
                labelCodeSizeMax.Visible = true;
                labelCodeSizeMaxMin.Visible = true;
                labelCodeSizeMaxMax.Visible = true;
                textBoxCodeSizeMaxVal.Visible = true;
                sizeEnable = true;
				trackBarCodeSizeMax.Minimum = codeSizeMaxParameter.Min;
				trackBarCodeSizeMax.Maximum = codeSizeMaxParameter.Max;
				trackBarCodeSizeMax.SmallChange = (codeSizeMaxParameter.Step);
				trackBarCodeSizeMax.LargeChange = (codeSizeMaxParameter.Step) * 5;				
				trackBarCodeSizeMax.Value = codeSizeMaxParameter.Value;
				labelCodeSizeMaxMin.Text = codeSizeMaxParameter.Min.ToString();
				labelCodeSizeMaxMax.Text = codeSizeMaxParameter.Max.ToString();
                textBoxCodeSizeMaxVal.Text = codeSizeMaxParameter.ValueString;
                codeSizeMaxParameter.ValueChanged += new ParameterValueChangedHandler(codeSizeMaxParameter_ValueChanged);
			}
			#endregion

            // Applied after both size parameters are resolved, so one present parameter is enough
            // to keep the panel shown.
            panelCodeSize.Visible = sizeEnable;

			#region Parameter Check character
            // The check-character options sit outside the code-size panel, so their presence does
            // not affect sizeEnable.
            checkCharParameter = (BooleanParameter)((ParameterTree)mManager.SetupContainer.MainSetup).
                ContentDataObjects[checkCharPathId];
			mContentParameters.Add(checkCharParameter);

			if(null == checkCharParameter)
			{
                checkBoxCheckChar.Visible = false;
                Debug.print(this, 2,
                    "Code39 checkchar parameter not present for Setup");
			}
			else
			{
                checkBoxCheckChar.Visible = true;
				checkBoxCheckChar.Checked = checkCharParameter.Value;
                checkCharParameter.ValueChanged += new ParameterValueChangedHandler(checkCharParameter_ValueChanged);
			}
			#endregion

			#region Parameter Transmit Check character
            transmitCheckCharParameter = (BooleanParameter)((ParameterTree)mManager.SetupContainer.MainSetup).
                ContentDataObjects[transmitCheckCharPathId];
			mContentParameters.Add(transmitCheckCharParameter);

			if(null == transmitCheckCharParameter)
			{
                checkBoxTransmitCheckChar.Visible = false;
                Debug.print(this, 2,
                    "Code39 transmitcheckchar parameter not present for Setup");
			}
			else
			{
                checkBoxTransmitCheckChar.Visible = true;
				checkBoxTransmitCheckChar.Checked = transmitCheckCharParameter.Value;
                transmitCheckCharParameter.ValueChanged += new ParameterValueChangedHandler(transmitCheckCharParameter_ValueChanged);
			}
			#endregion
            // Runs last, after all five fields are assigned, because the handler it ends by
            // calling reads every parameter field.
            SubscribeDependentParams();
		}

        /// <summary>
        /// For each non-null parameter, the manager collects the parameters that its Show and State
        /// expressions refer to. paramToSubscribe_ValueChanged is then attached to each of those,
        /// so a change to any of them re-evaluates visibility and enabled state. The handler is
        /// called once directly to set the initial state.
        /// </summary>
        private void SubscribeDependentParams()
        {
            foreach (ContentParameter curParameter in mContentParameters)
            {
                if (null != curParameter)
                {
                    ContentParameterCollection expParamCollection = new ContentParameterCollection();
                    // Both calls add to the same collection, so the dependencies of Show and State
                    // are gathered together.
                    mManager.ExpressionDependsOn(curParameter.Show, curParameter, expParamCollection);
                    mManager.ExpressionDependsOn(curParameter.State, curParameter, expParamCollection);
                    foreach (ContentParameter curExpParam in expParamCollection.ToArray())
                    {
                        if (null != curExpParam)
                        {
                            curExpParam.ValueChanged += new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                        }
                    }
                }
            }
            // call event handler directly to recalculate initial values for controls
            paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
        }

		/// <summary>
		/// Detaches handlers only from parameters that were found. Removing with a new delegate
		/// works because delegates with the same method and target compare equal.
		/// </summary>
		public void UnInit()
		{
            if (null != anyParameter)
                anyParameter.ValueChanged -= new ParameterValueChangedHandler(anyParameter_ValueChanged);

            if (null != codeSizeMinParameter)
                codeSizeMinParameter.ValueChanged -= new ParameterValueChangedHandler(codeSizeMinParameter_ValueChanged);

            if (null != codeSizeMaxParameter)
                codeSizeMaxParameter.ValueChanged -= new ParameterValueChangedHandler(codeSizeMaxParameter_ValueChanged);

            if (null != checkCharParameter)
                checkCharParameter.ValueChanged -= new ParameterValueChangedHandler(checkCharParameter_ValueChanged);

            if (null != transmitCheckCharParameter)
                transmitCheckCharParameter.ValueChanged -= new ParameterValueChangedHandler(transmitCheckCharParameter_ValueChanged);
            // Must follow Init's subscriptions, since it removes handlers that
            // SubscribeDependentParams attached.
            UnSubscribeDependentParams();
		}

        /// <summary>
        /// Rebuilds the dependency sets from the current expressions. It removes exactly the
        /// handlers added earlier only if those expressions still name the same parameters.
        /// </summary>
        private void UnSubscribeDependentParams()
        {
            foreach (ContentParameter curParameter in mContentParameters)
            {
                if (null != curParameter)
                {
                    ContentParameterCollection expParamCollection = new ContentParameterCollection();
                    mManager.ExpressionDependsOn(curParameter.Show, curParameter, expParamCollection);
                    mManager.ExpressionDependsOn(curParameter.State, curParameter, expParamCollection);
                    foreach (ContentParameter curExpParam in expParamCollection.ToArray())
                    {
                        if (null != curExpParam)
                        {
                            curExpParam.ValueChanged -= new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Switches all five controls of the minimum row together, so the label, slider, range
        /// labels and value box share one enabled state. The other three helpers do the same for
        /// the maximum row and for visibility.
        /// </summary>
        private void EnableCodeSizeTrackBarMin(bool enable)
        {
            labelCodeSizeMin.Enabled = enable;
            trackBarCodeSizeMin.Enabled = enable;
            labelCodeSizeMinMin.Enabled = enable;
            labelCodeSizeMinMax.Enabled = enable;
            textBoxCodeSizeMinVal.Enabled = enable;
        }

        private void EnableCodeSizeTrackBarMax(bool enable)
        {
            labelCodeSizeMax.Enabled = enable;
            trackBarCodeSizeMax.Enabled = enable;
            labelCodeSizeMaxMin.Enabled = enable;
            labelCodeSizeMaxMax.Enabled = enable;
            textBoxCodeSizeMaxVal.Enabled = enable;
        }

        private void EnableCodeSizeTrackBarMinVisibility(bool enable)
        {
            labelCodeSizeMin.Visible = enable;
            trackBarCodeSizeMin.Visible = enable;
            labelCodeSizeMinMin.Visible = enable;
            labelCodeSizeMinMax.Visible = enable;
            textBoxCodeSizeMinVal.Visible = enable;
        }

        private void EnableCodeSizeTrackBarMaxVisibility(bool enable)
        {
            labelCodeSizeMax.Visible = enable;
            trackBarCodeSizeMax.Visible = enable;
            labelCodeSizeMaxMin.Visible = enable;
            labelCodeSizeMaxMax.Visible = enable;
            textBoxCodeSizeMaxVal.Visible = enable;
        }

        private void panelBack_Layout(object sender, LayoutEventArgs e)
        {

        }

        /// <summary>
        /// The setter is the entry point for binding and unbinding the dialog to a setup.
        /// </summary>
        public override ManagerBase Manager
        {
            get
            {
                return mManager;
            }
            set
            {
                if (value != null)
                {
                    mManager = value;
                    // Without a setup container there is nothing to look up, so Init is skipped.
                    if (mManager.SetupContainer != null)
                        Init();
                }
                else
                {
                    // UnInit runs only when a manager was stored earlier, and mManager itself is
                    // not cleared.
                    if (mManager != null)
                        UnInit();
                }
            }
        }

        #region ParamValueChangedHandlers

        /// <summary>
        /// Guarded by Visible. While the dialog is hidden, changes are picked up by the
        /// VisibleChanged handler instead.
        /// </summary>
        private void anyParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (Visible)
            {
                checkBoxAny.Checked = anyParameter.Value;
            }
        }

        /// <summary>
        /// Not guarded by Visible. The value must lie within the slider range set in Init, because
        /// TrackBar rejects values outside Minimum and Maximum.
        /// </summary>
        private void codeSizeMinParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            trackBarCodeSizeMin.Value = codeSizeMinParameter.Value;
            textBoxCodeSizeMinVal.Text = codeSizeMinParameter.ValueString;
        }
        private void codeSizeMaxParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            trackBarCodeSizeMax.Value = codeSizeMaxParameter.Value;
            textBoxCodeSizeMaxVal.Text = codeSizeMaxParameter.ValueString;
        }
        #endregion

        #region ControlValueChanged Handlers

        private void checkBoxAny_CheckedChanged(object sender, EventArgs e)
		{
			// Writes through to the parameter. Its ValueChanged handler then sets Checked to the
			// same value, which raises no further CheckedChanged, ending the round trip.
			anyParameter.Value = checkBoxAny.Checked;
		}

        /// <summary>
        /// The parameter is written only on key or mouse release. Dragging updates just the value
        /// box through ValueChanged, and the parameter receives the final position once.
        /// </summary>
        private void trackBarCodeSizeMin_KeyUp(object sender, KeyEventArgs e)
        {
            codeSizeMinParameter.Value = trackBarCodeSizeMin.Value;
        }

        private void trackBarCodeSizeMin_MouseUp(object sender, MouseEventArgs e)
        {
            codeSizeMinParameter.Value = trackBarCodeSizeMin.Value;
        }

        private void trackBarCodeSizeMax_KeyUp(object sender, KeyEventArgs e)
        {
            codeSizeMaxParameter.Value = trackBarCodeSizeMax.Value;
        }

        private void trackBarCodeSizeMax_MouseUp(object sender, MouseEventArgs e)
        {
            codeSizeMaxParameter.Value = trackBarCodeSizeMax.Value;
        }

        /// <summary>
        /// Shows the slider position live during a drag, before the parameter is written on
        /// release.
        /// </summary>
        private void trackBarCodeSizeMin_ValueChanged(object sender, EventArgs e)
        {
            textBoxCodeSizeMinVal.Text = trackBarCodeSizeMin.Value.ToString();
        }

        private void trackBarCodeSizeMax_ValueChanged(object sender, EventArgs e)
        {
            textBoxCodeSizeMaxVal.Text = trackBarCodeSizeMax.Value.ToString();
        }

        /// <summary>
        /// Guarded by Visible for the same reason as the any-flag handler. VisibleChanged refreshes
        /// the box when the dialog is shown.
        /// </summary>
        private void checkCharParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (Visible)
            {
                checkBoxCheckChar.Checked = checkCharParameter.Value;
            }
        }

        private void transmitCheckCharParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (Visible)
            {
                checkBoxTransmitCheckChar.Checked = transmitCheckCharParameter.Value;
            }
        }

		/// <summary>
		/// Same write-through as the any flag. The echo from the parameter handler stops because
		/// Checked is unchanged.
		/// </summary>
		private void checkBoxCheckChar_CheckedChanged(object sender, EventArgs e)
		{
			checkCharParameter.Value = checkBoxCheckChar.Checked;
		}

		private void checkBoxTransmitCheckChar_CheckedChanged(object sender, EventArgs e)
		{
			transmitCheckCharParameter.Value = checkBoxTransmitCheckChar.Checked;
		}

        #endregion

        /// <summary>
        /// Returns at once while hidden, and VisibleChanged calls it again on show. For each
        /// present parameter, the manager evaluates the Show expression for visibility and the
        /// State expression for Enabled. Sender and arguments are ignored, so direct calls with a
        /// dummy argument behave the same as event calls.
        /// </summary>
        private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            bool visibility;
            bool enable;
            if (!Visible)
                return;
            if (null != anyParameter)
            {
                checkBoxAny.Visible = mManager.EvaluateExpression(anyParameter.Show, anyParameter);
                checkBoxAny.Enabled = mManager.EvaluateExpression(anyParameter.State, anyParameter);
            }

            if (null != checkCharParameter)
            {
                checkBoxCheckChar.Visible = mManager.EvaluateExpression(checkCharParameter.Show, checkCharParameter);
                checkBoxCheckChar.Enabled = mManager.EvaluateExpression(checkCharParameter.State, checkCharParameter);
            }

            if (null != transmitCheckCharParameter)
            {
                checkBoxTransmitCheckChar.Visible = mManager.EvaluateExpression(transmitCheckCharParameter.Show, transmitCheckCharParameter);
                checkBoxTransmitCheckChar.Enabled = mManager.EvaluateExpression(transmitCheckCharParameter.State, transmitCheckCharParameter);
            }


            // The code-size rows use the helpers so that all five controls of a row follow one
            // evaluated result.
            if (null != codeSizeMinParameter)
            {
                visibility = mManager.EvaluateExpression(codeSizeMinParameter.Show, codeSizeMinParameter);
                EnableCodeSizeTrackBarMinVisibility(visibility);

                enable = mManager.EvaluateExpression(codeSizeMinParameter.State, codeSizeMinParameter);
                EnableCodeSizeTrackBarMin(enable);
            }

            if (null != codeSizeMaxParameter)
            {
                visibility = mManager.EvaluateExpression(codeSizeMaxParameter.Show, codeSizeMaxParameter);
                EnableCodeSizeTrackBarMaxVisibility(visibility);

                enable = mManager.EvaluateExpression(codeSizeMaxParameter.State, codeSizeMaxParameter);
                EnableCodeSizeTrackBarMax(enable);
            }
        }

        /// <summary>
        /// On becoming visible, the check boxes are refreshed from their parameters because their
        /// ValueChanged handlers skip updates while hidden. The sliders need no refresh here since
        /// their handlers run even while hidden.
        /// </summary>
        private void Interleaved2of5Dialog_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                if (null != anyParameter)
                {
                    checkBoxAny.Checked = anyParameter.Value;
                }

                if (null != checkCharParameter)
                {
                    checkBoxCheckChar.Checked = checkCharParameter.Value;
                }

                if (null != transmitCheckCharParameter)
                {
                    checkBoxTransmitCheckChar.Checked = transmitCheckCharParameter.Value;
                }
                // call event handler directly to recalculate initial values for controls
                paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
            }
        }
    }
}
