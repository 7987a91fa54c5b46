/*
 * Binds a WinForms pane to three Code 128 decoder settings: an "Any" flag and a minimum and
 * maximum code size. Each setting is looked up by path in the manager's main setup. Assigning a
 * manager that has a setup container runs Init, which fills the controls, hides the controls of
 * any setting the setup lacks, and subscribes to change events. Assigning null runs UnInit, which
 * removes those subscriptions. Slider edits are written back to the parameters when the mouse or
 * key is released. The Show and State expressions of the size settings decide whether their
 * controls are visible and enabled, and they are re-checked when a parameter they depend on
 * changes or when the pane becomes visible.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.UI;
using Cognex.GalnoRia.DataMan.DataObjects;
using Bitmap=System.Drawing.Bitmap;
using Cognex.GalnoRia.DataMan.UI.Resources;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	public class Code128Dialog : Cognex.GalnoRia.DataMan.UI.Panes.PaneDialogBase
	{
		#region Data Members
		/// <summary>
		/// Bound parameters are filled by Init and stay null when the setup has no entry for their
		/// path, so every handler that touches them depends on Init having found them.
		/// </summary>
		private IntegerParameter codeSizeMinParameter = null;
		private IntegerParameter codeSizeMaxParameter = null;
		private BooleanParameter anyParameter = null;

		#endregion

		#region GUI Members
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

		/// <summary>
		/// Designer component container, released in Dispose; it stays null unless the designer
		/// adds components.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion

		#region Public Members

		private System.Windows.Forms.Panel panelBack;
		/// <summary>
		/// Assigned through the Manager property; it supplies the setup lookup and the evaluation
		/// of the Show/State expressions.
		/// </summary>
		private Cognex.GalnoRia.DataMan.UIBase.ManagerBase mManager;

		/// <summary>
		/// Keys into the setup's ContentDataObjects; each key selects one of the three bound
		/// parameters.
		/// </summary>
		private string codeSizeMinPathId = "/1D Barcode/Decoder/Code 128/Code size min";
		private string codeSizeMaxPathId = "/1D Barcode/Decoder/Code 128/Code size max";
		private string anyPathId		 = "/1D Barcode/Decoder/Code 128/Any";

		#endregion

		#region Constructor/Destructor
		/// <summary>
		/// Only builds the controls; no parameter is bound until a manager with a setup container
		/// is assigned.
		/// </summary>
		public Code128Dialog()
		{
			InitializeComponent();
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Replaces the designer-set captions with localized strings; the slider end labels and
		/// value boxes are left alone because Init fills them with numbers.
		/// </summary>
		public override void SetLanguage()
		{
			groupBoxCodeSize.Text = UIResources.GetString("gbCodeSize");
			checkBoxAny.Text = UIResources.GetString("cbAny");
			labelCodeSizeMin.Text = UIResources.GetString("lblCodeSizeMin");
			labelCodeSizeMax.Text = UIResources.GetString("lblCodeSizeMax");
		}

		#endregion

		#region Protected Methods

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
		#endregion

		#region Windows Forms Designer generated code
		/// <summary>
		/// Wires two kinds of slider events: ValueChanged only refreshes the value box, while KeyUp
		/// and MouseUp write to the parameter.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Code128Dialog));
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
			this.labelCodeSizeMax.Size = new System.Drawing.Size(128, 23);
			this.labelCodeSizeMax.TabIndex = 8;
			this.labelCodeSizeMax.Text = "Code size min";
			// 
			// labelCodeSizeMin
			// 
			this.labelCodeSizeMin.Location = new System.Drawing.Point(8, 64);
			this.labelCodeSizeMin.Name = "labelCodeSizeMin";
			this.labelCodeSizeMin.Size = new System.Drawing.Size(128, 23);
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
			// Code128Dialog
			// 
			this.Controls.Add(this.panelBack);
			this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
			this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
			this.Name = "Code128Dialog";
			this.Size = new System.Drawing.Size(450, 295);
			this.VisibleChanged += new System.EventHandler(this.Code128Dialog_VisibleChanged);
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

		#region ManagerSetter Methods

		/// <summary>
		/// Clearing first stops a repeated Init from keeping parameters from an earlier setup. A
		/// parameter is added to the list even when null; the subscribe and unsubscribe loops skip
		/// null entries.
		/// </summary>
		public void Init()
		{
			this.mContentParameters.Clear();
			bool showPanel = false;

			anyParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[anyPathId];
			this.mContentParameters.Add( anyParameter );
			if (anyParameter == null)
			{
				checkBoxAny.Visible = false;
				Cognex.GalnoRia.DataMan.Utils.Debug.print(this, 2, "Code128 Any parameter not present for Setup");
			}
			else
			{
				checkBoxAny.Visible = true;
				showPanel = true;
				// Checking the box can raise CheckedChanged, which writes the same value back to
				// the parameter; this happens before the ValueChanged subscription below.
				checkBoxAny.Checked = anyParameter.Value;
				// Subscribe to the Any Parameter
				anyParameter.ValueChanged += new ParameterValueChangedHandler(anyParameter_ValueChanged);
			}

			codeSizeMinParameter = (IntegerParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[codeSizeMinPathId];
			this.mContentParameters.Add( codeSizeMinParameter );
			if (codeSizeMinParameter == null)
			{
				trackBarCodeSizeMin.Visible = false;
				labelCodeSizeMin.Visible = false;
				labelCodeSizeMinMin.Visible = false;
				labelCodeSizeMinMax.Visible = false;
				textBoxCodeSizeMinVal.Visible = false;
				Cognex.GalnoRia.DataMan.Utils.Debug.print(this, 2, "Code128 codesizemin parameter not present for Setup");
			}
			else
			{
				trackBarCodeSizeMin.Visible = true;
				labelCodeSizeMin.Visible = true;
				labelCodeSizeMinMin.Visible = true;
				labelCodeSizeMinMax.Visible = true;
				textBoxCodeSizeMinVal.Visible = true;
				showPanel = true;
				// Minimum and Maximum are set before Value because a TrackBar throws if Value
				// falls outside its range. With Min 1, Max 80 and Step 2, SmallChange is 2 and
				// LargeChange is 10.
				trackBarCodeSizeMin.Minimum = codeSizeMinParameter.Min;
				trackBarCodeSizeMin.Maximum = codeSizeMinParameter.Max;
				trackBarCodeSizeMin.SmallChange = codeSizeMinParameter.Step;
				trackBarCodeSizeMin.LargeChange = 5 * codeSizeMinParameter.Step;
				// Setting Value raises the slider's ValueChanged, which puts the plain integer in
				// the box; the next lines then replace it with the parameter's ValueString.
				trackBarCodeSizeMin.Value = codeSizeMinParameter.Value;
				labelCodeSizeMinMin.Text = codeSizeMinParameter.Min.ToString();
				labelCodeSizeMinMax.Text = codeSizeMinParameter.Max.ToString();
				textBoxCodeSizeMinVal.Text = codeSizeMinParameter.ValueString;
				codeSizeMinParameter.ValueChanged += new ParameterValueChangedHandler(codeSizeMinParameter_ValueChanged);
			}

			codeSizeMaxParameter = (IntegerParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[codeSizeMaxPathId];
			this.mContentParameters.Add( codeSizeMaxParameter );
			if (codeSizeMaxParameter == null)
			{
				trackBarCodeSizeMax.Visible = false;
				labelCodeSizeMax.Visible = false;
				labelCodeSizeMaxMin.Visible = false;
				labelCodeSizeMaxMax.Visible = false;
				textBoxCodeSizeMaxVal.Visible = false;
				Cognex.GalnoRia.DataMan.Utils.Debug.print(this, 2, "Code128 codesizemax parameter not present for Setup");
			}
			else
			{
				trackBarCodeSizeMax.Visible = true;
				labelCodeSizeMax.Visible = true;
				labelCodeSizeMaxMin.Visible = true;
				labelCodeSizeMaxMax.Visible = true;
				textBoxCodeSizeMaxVal.Visible = true;
				showPanel = true;
				trackBarCodeSizeMax.Minimum = codeSizeMaxParameter.Min;
				trackBarCodeSizeMax.Maximum = codeSizeMaxParameter.Max;
				trackBarCodeSizeMax.SmallChange = codeSizeMaxParameter.Step;
				trackBarCodeSizeMax.LargeChange = 5 * codeSizeMaxParameter.Step;
				trackBarCodeSizeMax.Value = codeSizeMaxParameter.Value;
				labelCodeSizeMaxMin.Text = codeSizeMaxParameter.Min.ToString();
				labelCodeSizeMaxMax.Text = codeSizeMaxParameter.Max.ToString();
				textBoxCodeSizeMaxVal.Text = codeSizeMaxParameter.ValueString;
				codeSizeMaxParameter.ValueChanged += new ParameterValueChangedHandler(codeSizeMaxParameter_ValueChanged);
			}

			// The panel stays visible if at least one of the three parameters exists.
			this.panelCodeSize.Visible = showPanel;

			// Must run after mContentParameters is filled, because the dependency search walks
			// that list.
			SubscribeDependentParams();
		}

		/// <summary>
		/// For each bound parameter, collects into a fresh collection the parameters its Show and
		/// State expressions depend on, and hooks them to the visibility/enable handler. The same
		/// parameter can be hooked more than once if several expressions depend on it.
		/// </summary>
		private  void SubscribeDependentParams()
		{
			ContentParameterCollection paramList;
			foreach (ContentParameter param in this.mContentParameters)
			{
				if (param != null)
				{
					paramList = new ContentParameterCollection();
					mManager.ExpressionDependsOn(param.Show, param, paramList);
					mManager.ExpressionDependsOn(param.State, param, paramList);
					foreach (ContentParameter paramToSubscribe in paramList.ToArray())
					{
						if (paramToSubscribe != null)
						{
							paramToSubscribe.ValueChanged += new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
						}
					}
				}
			}
			//Dummy Edit Value call, to ensure all controls are in the correct enabled/visible state after the subscription 
			this.paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
		}

		/// <summary>
		/// Removes handlers created from the same methods on this instance, which matches the
		/// subscriptions made in Init. The mManager field and the parameter fields are kept.
		/// </summary>
		public void UnInit()
		{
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

			UnSubscribeDependentParams();
		}

		/// <summary>
		/// Recomputes the dependency lists instead of storing them, so it unhooks the parameters
		/// that the expressions depend on at the time of this call.
		/// </summary>
		private  void UnSubscribeDependentParams()
		{
			ContentParameterCollection paramList;
			foreach (ContentParameter param in this.mContentParameters)
			{
				if (param != null)
				{
					paramList = new ContentParameterCollection();
					mManager.ExpressionDependsOn(param.Show, param, paramList);
					mManager.ExpressionDependsOn(param.State, param, paramList);
					foreach (ContentParameter paramToSubscribe in paramList.ToArray())
					{
						if (paramToSubscribe != null)
						{
							paramToSubscribe.ValueChanged -= new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
						}
					}
				}
			}
		}

		/// <summary>
		/// Enables or disables the minimum slider with its caption, its range labels and its value
		/// box, all together.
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

		/// <summary>
		/// Like EnableCodeSizeTrackBarMin, but controls visibility. Init also sets these controls
		/// directly when it binds the parameter.
		/// </summary>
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

		#endregion

		private void panelBack_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
		}
		#region mManager
		/// <summary>
		/// A non-null value replaces the manager and binds only if SetupContainer exists. A null
		/// value only unbinds and leaves mManager set.
		/// </summary>
		public override ManagerBase Manager
		{
			get { return mManager; }
			set 
			{
				if (value != null)
				{
					mManager = value;
					if( mManager.SetupContainer != null)
					{
						Init();
					}
				}
				else if (mManager != null)
				{
					UnInit();
				}
			}
		}
		#endregion

		/// <summary>
		/// Ignored while the pane is hidden; Code128Dialog_VisibleChanged copies the value when the
		/// pane is shown again.
		/// </summary>
		private void anyParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			if(this.Visible)
			{
				checkBoxAny.Checked = anyParameter.Value;
			}
		}
		/// <summary>
		/// Unlike the Any handler, this runs whether or not the pane is visible.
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
		/// <summary>
		/// Runs for user clicks and for changes made by code alike, because the parameter is
		/// written on every change of the checkbox.
		/// </summary>
		private void checkBoxAny_CheckedChanged(object sender, System.EventArgs e)
		{
			anyParameter.Value = checkBoxAny.Checked;
		}

		/// <summary>
		/// The parameter is written on key or mouse release, so dragging the slider only updates
		/// the value box and the parameter is written once, at release.
		/// </summary>
		private void trackBarCodeSizeMin_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			codeSizeMinParameter.Value = trackBarCodeSizeMin.Value ;
		}
		private void trackBarCodeSizeMin_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			codeSizeMinParameter.Value = trackBarCodeSizeMin.Value ;
		}
		private void trackBarCodeSizeMax_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			codeSizeMaxParameter.Value = trackBarCodeSizeMax.Value ;
		}
		private void trackBarCodeSizeMax_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			codeSizeMaxParameter.Value = trackBarCodeSizeMax.Value ;
		}

		/// <summary>
		/// Display only: it mirrors the slider position as an integer without touching the
		/// parameter.
		/// </summary>
		private void trackBarCodeSizeMin_ValueChanged(object sender, System.EventArgs e)
		{
			textBoxCodeSizeMinVal.Text = this.trackBarCodeSizeMin.Value.ToString();
		}

		private void trackBarCodeSizeMax_ValueChanged(object sender, System.EventArgs e)
		{
			textBoxCodeSizeMaxVal.Text = this.trackBarCodeSizeMax.Value.ToString();		
		}

		/// <summary>
		/// Does nothing while the pane is hidden. For each bound size parameter, its Show
		/// expression sets visibility and its State expression sets enabled; the Any checkbox is
		/// not affected.
		/// </summary>
		private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			if (!this.Visible) return;

			if (this.codeSizeMinParameter != null)
			{
				EnableCodeSizeTrackBarMinVisibility(this.mManager.EvaluateExpression(this.codeSizeMinParameter.Show, codeSizeMinParameter));
				EnableCodeSizeTrackBarMin(this.mManager.EvaluateExpression(this.codeSizeMinParameter.State, codeSizeMinParameter));
			}

			if (this.codeSizeMaxParameter != null)
			{
				EnableCodeSizeTrackBarMaxVisibility(this.mManager.EvaluateExpression(this.codeSizeMaxParameter.Show, codeSizeMaxParameter));
				EnableCodeSizeTrackBarMax(this.mManager.EvaluateExpression(this.codeSizeMaxParameter.State, codeSizeMaxParameter));
			}
		}

		/// <summary>
		/// Becoming visible is when the work skipped by the visibility-guarded handlers is done:
		/// the checkbox is resynced and the expressions are re-evaluated.
		/// </summary>
		private void Code128Dialog_VisibleChanged(object sender, System.EventArgs e)
		{
			if(this.Visible)
			{
				// might have been rebuilt while being invisible
				if( anyParameter != null )
					checkBoxAny.Checked = anyParameter.Value;

				this.paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
			}
		}
	}
}
