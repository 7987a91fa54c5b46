/*
 * Binds a settings pane for Code 93 decoding to three setup parameters: a boolean shown as a check
 * box and two integer parameters shown as track bars with read-only value boxes. Assigning a
 * manager through the Manager property runs Init, which looks up the parameters by path, sizes the
 * controls from them and subscribes to their changes; assigning null runs UnInit, which removes
 * those subscriptions. Values flow both ways: control events write to the parameters, and
 * parameter change events write back to the controls. A separate handler re-evaluates each size
 * parameter's Show and State expressions so that the track bar groups hide or grey out when other
 * parameters change.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.Utils;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UIBase;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	public class Code93Dialog : PaneDialogBase
	{
		/// <summary>
		/// Each of these three is null when the setup holds no entry at its path, and every handler
		/// that reads it is reached only through controls that Init hides in that case.
		/// </summary>
		private Cognex.GalnoRia.DataMan.DataObjects.Parameters.IntegerParameter  codeSizeMinParameter;
		private Cognex.GalnoRia.DataMan.DataObjects.Parameters.IntegerParameter  codeSizeMaxParameter;
		private Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter  anyParameter;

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
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel panelBack;
		/// <summary>
		/// Source of the setup data and of expression evaluation; kept after the property is set to
		/// null.
		/// </summary>
		private Cognex.GalnoRia.DataMan.UIBase.ManagerBase mManager;

		/// <summary>
		/// Keys into the manager's ContentDataObjects; a lookup that returns no entry leaves the
		/// matching controls hidden.
		/// </summary>
		private string codeSizeMinPathId = "/1D Barcode/Decoder/Code 93/Code size min";
		private string codeSizeMaxPathId = "/1D Barcode/Decoder/Code 93/Code size max";
		private string anyPathId         = "/1D Barcode/Decoder/Code 93/Any";

		public Code93Dialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Only the group caption, the check box and the two row captions are localized; the
		/// min/max range labels get numbers from the parameters in Init instead.
		/// </summary>
		public override void SetLanguage()
		{	
			groupBoxCodeSize.Text   = UIResources.GetString("gbCodeSize");
			checkBoxAny.Text        = UIResources.GetString("cbAny");
			
			labelCodeSizeMin.Text   = UIResources.GetString("lblCodeSizeMin");
		    labelCodeSizeMax.Text   = UIResources.GetString("lblCodeSizeMax");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Code93Dialog));
			this.panelBack = new System.Windows.Forms.Panel();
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
			this.panelBack.Controls.Add(this.panelCodeSize);
			this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBack.Location = new System.Drawing.Point(0, 32);
			this.panelBack.Name = "panelBack";
			this.panelBack.Size = new System.Drawing.Size(450, 263);
			this.panelBack.TabIndex = 2;
			this.panelBack.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);
			// 
			// panelCodeSize
			// 
			this.panelCodeSize.Controls.Add(this.groupBoxCodeSize);
			this.panelCodeSize.Location = new System.Drawing.Point(24, 24);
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
			// Code93Dialog
			// 
			this.Controls.Add(this.panelBack);
			this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
			this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
			this.Name = "Code93Dialog";
			this.Size = new System.Drawing.Size(450, 295);
			this.VisibleChanged += new System.EventHandler(this.Code93Dialog_VisibleChanged);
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

		/// <summary>
		/// Init from manager
		/// </summary>
		public void Init()
		{
			// Cleared first so that repeated Init calls do not leave stale entries for the
			// dependency scan in SubscribeDependentParams.
			mContentParameters.Clear();

			// Becomes true when at least one of the three parameters exists; if none does, the
			// whole code size panel is hidden at the end.
			bool anyPresent = false;

			// Any
			anyParameter = (Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[anyPathId];
			// Added even when null; the dependency loops skip null entries.
			mContentParameters.Add(anyParameter);
			if (anyParameter == null)
			{
				checkBoxAny.Visible = false;
				Debug.print(this, Debug.DebugLevels.ERROR, "Code128 Any parameter not present for Setup");
			}
			else
			{
				checkBoxAny.Visible = true;
				anyPresent          = true;

				// Set before the change handler is attached, so this write does not come back
				// through anyParameter_ValueChanged from this call.
				checkBoxAny.Checked = anyParameter.Value;
				anyParameter.ValueChanged += new ParameterValueChangedHandler(anyParameter_ValueChanged);
			}

			// Code size min
			codeSizeMinParameter = (Cognex.GalnoRia.DataMan.DataObjects.Parameters.IntegerParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[codeSizeMinPathId];
			mContentParameters.Add(codeSizeMinParameter);
			if (codeSizeMinParameter == null)
			{				
				trackBarCodeSizeMin.Visible   = false;
				labelCodeSizeMin.Visible      = false;
				labelCodeSizeMinMin.Visible   = false;
				labelCodeSizeMinMax.Visible   = false;
				textBoxCodeSizeMinVal.Visible = false;
			
				Debug.print(this, Debug.DebugLevels.ERROR, "Code128 codesizemin parameter not present for Setup");
			}
			else
			{
				trackBarCodeSizeMin.Visible = true;
				labelCodeSizeMin.Visible    = true;
				labelCodeSizeMinMin.Visible = true;
				labelCodeSizeMinMax.Visible = true;
				textBoxCodeSizeMinVal.Visible = true;
				anyPresent                  = true;

				// The range is assigned before Value, so Value is checked against the parameter's
				// own limits; a Value outside them makes the TrackBar throw.
				trackBarCodeSizeMin.Minimum = codeSizeMinParameter.Min;
				trackBarCodeSizeMin.Maximum = codeSizeMinParameter.Max;
				trackBarCodeSizeMin.SmallChange = codeSizeMinParameter.Step;
				// A page step is five unit steps, e.g. Step 1 gives 5 and Step 2 gives 10.
				trackBarCodeSizeMin.LargeChange = 5 * codeSizeMinParameter.Step;
				trackBarCodeSizeMin.Value        = codeSizeMinParameter.Value;

				labelCodeSizeMinMin.Text = codeSizeMinParameter.Min.ToString();
				labelCodeSizeMinMax.Text = codeSizeMinParameter.Max.ToString();

				// Shows the parameter's own formatted text; later drags replace it with the plain
				// integer from trackBarCodeSizeMin_ValueChanged.
				textBoxCodeSizeMinVal.Text = codeSizeMinParameter.ValueString;
				codeSizeMinParameter.ValueChanged += new ParameterValueChangedHandler(codeSizeMinParameter_ValueChanged);
			}

			// Code size max
			codeSizeMaxParameter = (Cognex.GalnoRia.DataMan.DataObjects.Parameters.IntegerParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[codeSizeMaxPathId];
			mContentParameters.Add(codeSizeMaxParameter);
			if (codeSizeMaxParameter == null)
			{				
				trackBarCodeSizeMax.Visible   = false;
				labelCodeSizeMax.Visible      = false;
				labelCodeSizeMaxMin.Visible   = false;
				labelCodeSizeMaxMax.Visible   = false;
				textBoxCodeSizeMaxVal.Visible = false;
			
				Debug.print(this, Debug.DebugLevels.ERROR, "Code128 codesizemax parameter not present for Setup");
			}
			else
			{				
				trackBarCodeSizeMax.Visible   = true;
				labelCodeSizeMax.Visible      = true;
				labelCodeSizeMaxMin.Visible   = true;
				labelCodeSizeMaxMax.Visible   = true;
				textBoxCodeSizeMaxVal.Visible = true;
				anyPresent                    = true;

				trackBarCodeSizeMax.Minimum = codeSizeMaxParameter.Min;
				trackBarCodeSizeMax.Maximum = codeSizeMaxParameter.Max;
				trackBarCodeSizeMax.SmallChange = codeSizeMaxParameter.Step;
				trackBarCodeSizeMax.LargeChange = 5 * codeSizeMaxParameter.Step;
				trackBarCodeSizeMax.Value        = codeSizeMaxParameter.Value;

				labelCodeSizeMaxMin.Text = codeSizeMaxParameter.Min.ToString();
				labelCodeSizeMaxMax.Text = codeSizeMaxParameter.Max.ToString();

				textBoxCodeSizeMaxVal.Text = codeSizeMaxParameter.ValueString;
				codeSizeMaxParameter.ValueChanged += new ParameterValueChangedHandler(codeSizeMaxParameter_ValueChanged);
			}

			// Hides the group as a whole only when none of the three parameters was found.
			panelCodeSize.Visible = anyPresent;

			// Must come after the three lookups, since it walks mContentParameters as filled
			// above.
			SubscribeDependentParams();
		}


		/// <summary>
		/// For each parameter found in Init, collects the parameters that its Show and State
		/// expressions depend on and attaches the shared refresh handler to each of them. A
		/// dependency shared by two expressions gets one subscription per collection that lists it.
		/// The direct call at the end applies the current visibility and enable state at once.
		/// </summary>
		private void SubscribeDependentParams()
		{
			ContentParameter[] depParams;
			ContentParameterCollection paramCollection;

			foreach (ContentParameter param in mContentParameters)
			{
				if (param != null)
				{
					// A new collection per parameter, filled by both expressions, so Show and
					// State dependencies are gathered together.
					paramCollection = new ContentParameterCollection();
					mManager.ExpressionDependsOn(param.Show,  param, paramCollection);
					mManager.ExpressionDependsOn(param.State, param, paramCollection);

					// get the dependent param from the list
					depParams = paramCollection.ToArray();

					foreach (ContentParameter paramToSubscribe in depParams)
					{
						// subscribe to changes
						if (paramToSubscribe != null)
							paramToSubscribe.ValueChanged += new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
					}
				}
			}

			// Update current state
			ParameterValueChangedEventArgs ev = new ParameterValueChangedEventArgs(false);
			// Runs the refresh once now instead of waiting for the first dependency change.
			paramToSubscribe_ValueChanged(this, ev);
		}

		/// <summary>
		/// UnInit from manager
		/// </summary>
		public void UnInit()
		{
			// Each removal builds a new delegate; it still matches the one added in Init because
			// delegates compare by target and method.
			if (anyParameter != null)
			{
				anyParameter.ValueChanged -= new ParameterValueChangedHandler(anyParameter_ValueChanged);
			}
			if (codeSizeMinParameter != null)
			{
				codeSizeMinParameter.ValueChanged -= new ParameterValueChangedHandler(codeSizeMinParameter_ValueChanged);
			}
			if (codeSizeMaxParameter != null)
			{
				codeSizeMaxParameter.ValueChanged -= new ParameterValueChangedHandler(codeSizeMaxParameter_ValueChanged);
			}

			// The dependency lists are recomputed here, so only the parameters the expressions
			// name at this point lose the handler.
			UnSubscribeDependentParams();
		}


		/// <summary>
		/// Mirrors SubscribeDependentParams step for step so that each handler it attached is
		/// removed, on the condition that ExpressionDependsOn returns the same parameters now as it
		/// did then.
		/// </summary>
		private void UnSubscribeDependentParams()
		{
			ContentParameter[] depParams;
			ContentParameterCollection paramCollection;

			foreach (ContentParameter param in mContentParameters)
			{
				if (param != null)
				{
					paramCollection = new ContentParameterCollection();
					mManager.ExpressionDependsOn(param.Show,  param, paramCollection);
					mManager.ExpressionDependsOn(param.State, param, paramCollection);

					// get the dependent param from the list
					depParams = paramCollection.ToArray();

					foreach (ContentParameter paramToSubscribe in depParams)
					{
						// unsubscribe from changes
						if (paramToSubscribe != null)
							paramToSubscribe.ValueChanged -= new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
					}
				}
			}
		}

		/// <summary>
		/// Greys out or re-enables every control of the minimum row together; the Visible
		/// counterpart below covers the same five controls.
		/// </summary>
		private void EnableCodeSizeTrackBarMin(bool enable)
		{
			labelCodeSizeMin.Enabled      = enable;
			trackBarCodeSizeMin.Enabled   = enable;
			labelCodeSizeMinMin.Enabled   = enable;
			labelCodeSizeMinMax.Enabled   = enable;
			textBoxCodeSizeMinVal.Enabled = enable;
		}

		private void EnableCodeSizeTrackBarMax(bool enable)
		{
			labelCodeSizeMax.Enabled      = enable;
			trackBarCodeSizeMax.Enabled   = enable;
			labelCodeSizeMaxMin.Enabled   = enable;
			labelCodeSizeMaxMax.Enabled   = enable;
			textBoxCodeSizeMaxVal.Enabled = enable;
		}

		private void EnableCodeSizeTrackBarMinVisibility(bool enable)
		{
			labelCodeSizeMin.Visible      = enable;
			trackBarCodeSizeMin.Visible   = enable;
			labelCodeSizeMinMin.Visible   = enable;
			labelCodeSizeMinMax.Visible   = enable;
			textBoxCodeSizeMinVal.Visible = enable;
		}

		private void EnableCodeSizeTrackBarMaxVisibility(bool enable)
		{
			labelCodeSizeMax.Visible      = enable;
			trackBarCodeSizeMax.Visible   = enable;
			labelCodeSizeMaxMin.Visible   = enable;
			labelCodeSizeMaxMax.Visible   = enable;
			textBoxCodeSizeMaxVal.Visible = enable;
		}

		private void panelBack_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{	

		}

		/// <summary>
		///  Manager assigned and (possibly) unassigned to a Dialog
		/// </summary>
		public override Cognex.GalnoRia.DataMan.UIBase.ManagerBase Manager
		{
			set
			{
				// Init runs only when the new manager already has a SetupContainer; otherwise the
				// controls keep their designer state.
				if(value != null)
				{
					mManager = value;

					if (mManager.SetupContainer != null)
						Init();
				}
				else
				{
					// A null assignment after a manager was set detaches the handlers; the field
					// itself keeps the previous manager.
					if (mManager != null)
						UnInit();
				}
			}
			get
			{
				return mManager;
			}
		}

		private void anyParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{	
			// Skipped while hidden; Code93Dialog_VisibleChanged copies the value when the pane is
			// shown again.
			if (Visible)
			{
				checkBoxAny.Checked = anyParameter.Value;
			}
		}

		private void codeSizeMinParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// Setting the track bar raises its ValueChanged, which overwrites the box with the
			// integer; the next line then puts back the parameter's formatted text.
			trackBarCodeSizeMin.Value  = codeSizeMinParameter.Value;
			textBoxCodeSizeMinVal.Text = codeSizeMinParameter.ValueString;
		}

		private void codeSizeMaxParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{	
			trackBarCodeSizeMax.Value  = codeSizeMaxParameter.Value;
			textBoxCodeSizeMaxVal.Text = codeSizeMaxParameter.ValueString;
		}

		private void checkBoxAny_CheckedChanged(object sender, System.EventArgs e)
		{
			// Fires for user clicks and also for programmatic Checked changes, so syncing from the
			// parameter writes the same value back to it.
			anyParameter.Value = checkBoxAny.Checked;
		}

		private void trackBarCodeSizeMin_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// The parameter is written only when a key or the mouse button is released, not on
			// every tick while dragging; in the meantime only the text box follows the bar.
			codeSizeMinParameter.Value = trackBarCodeSizeMin.Value;
		}

		private void trackBarCodeSizeMin_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			codeSizeMinParameter.Value = trackBarCodeSizeMin.Value;
		}

		private void trackBarCodeSizeMax_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			codeSizeMaxParameter.Value = trackBarCodeSizeMax.Value;
		}

		private void trackBarCodeSizeMax_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			codeSizeMaxParameter.Value = trackBarCodeSizeMax.Value;
		}

		private void trackBarCodeSizeMin_ValueChanged(object sender, System.EventArgs e)
		{
			// Keeps the box in step with the bar during a drag, before the release writes the
			// parameter.
			textBoxCodeSizeMinVal.Text = trackBarCodeSizeMin.Value.ToString();
		}

		private void trackBarCodeSizeMax_ValueChanged(object sender, System.EventArgs e)
		{
			textBoxCodeSizeMaxVal.Text = trackBarCodeSizeMax.Value.ToString();
		}

		/// <summary>
		/// Event handler for all dependent parameters.
		/// </summary>
		private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e) 
		{
			// Work is deferred while hidden; Code93Dialog_VisibleChanged repeats this evaluation
			// on show.
			if (!Visible)
				return;

			// evaluate this situation and update the visibility and enable state of the ctrls
			if (codeSizeMinParameter != null)
			{
				// The Show expression drives Visible and the State expression drives Enabled, each
				// evaluated against the parameter itself.
				EnableCodeSizeTrackBarMinVisibility(mManager.EvaluateExpression(codeSizeMinParameter.Show,  (ContentParameter)codeSizeMinParameter));
				EnableCodeSizeTrackBarMin(mManager.EvaluateExpression(codeSizeMinParameter.State, (ContentParameter)codeSizeMinParameter));
			}

			if (codeSizeMaxParameter != null)
			{
				EnableCodeSizeTrackBarMaxVisibility(mManager.EvaluateExpression(codeSizeMaxParameter.Show,  (ContentParameter)codeSizeMaxParameter));
				EnableCodeSizeTrackBarMax(mManager.EvaluateExpression(codeSizeMaxParameter.State, (ContentParameter)codeSizeMaxParameter));
			}
		}


		/// <summary>
		/// Refreshes state that the handlers skipped while the pane was hidden: the check box value
		/// and the Show/State results of both track bar groups.
		/// </summary>
		private void Code93Dialog_VisibleChanged(object sender, System.EventArgs e)
		{	
			if (Visible)
			{
				if (anyParameter != null)
				{
					checkBoxAny.Checked = anyParameter.Value;
				}

				ParameterValueChangedEventArgs ev = new ParameterValueChangedEventArgs(false);
				paramToSubscribe_ValueChanged(this, ev);
			}
		}
	}
}
