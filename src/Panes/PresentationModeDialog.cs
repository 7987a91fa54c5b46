/*
 * Presents a settings pane that edits three setup parameters, found by path in the manager's main
 * setup: a boolean flag shown as a check box and two integer delays shown as track bars with value
 * boxes. Assigning a non-null Manager that has a SetupContainer runs Init, which fetches the
 * parameters, copies their range, step and value into the controls and subscribes to their
 * ValueChanged events. Assigning null runs UnInit, which detaches those handlers. Track bar values
 * reach the parameters only on key or mouse release, while the check box writes on every change.
 * Each control group's visibility and enabled state follow its parameter's Show and State
 * expressions, re-evaluated when a parameter they depend on changes or when the pane is shown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.Utils;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UI.Resources;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	/// <summary>
	/// Description of PresentationModeDialog.
	/// </summary>
	public class PresentationModeDialog : PaneDialogBase
	{
		/// <summary>
		/// Set in Init from the setup lookup. A null value means the setup lacks that path, and
		/// Init then hides the controls that belong to it.
		/// </summary>
		BooleanParameter   presentationModeParameter;
		BooleanParameter   codeTwiceParameter;
		IntegerParameter  codeRereadingDelayParameter;
		IntegerParameter  rescanDelayParameter;		
		private System.Windows.Forms.Panel panelSettings;
		private System.Windows.Forms.GroupBox groupBoxPresentation;
		private System.Windows.Forms.TrackBar trackBarRereadDelay;
		private System.Windows.Forms.CheckBox checkBoxCodeTwice;
		private System.Windows.Forms.Label labelRereadDelay;		
		private System.Windows.Forms.Label labelRescanDelay;
		private System.Windows.Forms.TrackBar trackBarRescanDelay;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.Label labelRescanDelayMin;
		private System.Windows.Forms.Label labelRereadDelayMin;
		private System.Windows.Forms.TextBox textBoxRereadDelayVal;
		private System.Windows.Forms.TextBox textBoxRescandelayVal;
		private System.Windows.Forms.Label labelRescanDelayMax;
		private System.Windows.Forms.Label labelRereadDelayMax;
		private System.ComponentModel.Container components;
		private System.Windows.Forms.Panel panelBack;

		/// <summary>
		/// Written only by the Manager setter. Assigning null leaves the previous manager here,
		/// which lets UnInit still reach it through the unsubscribe helpers.
		/// </summary>
		ManagerBase mManager = null;

		/// <summary>
		/// Keys into the main setup's ContentDataObjects. Each must match the setup's parameter
		/// path exactly, including the bracketed unit text.
		/// </summary>
		String presentationModePathId = "/Communication/Interfaces/Input/Presentation mode";
		String codeTwicePathId        = "/Communication/Interfaces/Output/Never read same code twice in a row";
		String codeRereadingDelayPathId = "/Communication/Interfaces/Output/Code rereading delay [ms]";
		String rescanDelayPathId        = "/Communication/Interfaces/Output/Rescan delay [ms]";

		/// <summary>
		/// Initializes a new instance of the <see cref="PresentationModeDialog"/> class
		/// </summary>
		public PresentationModeDialog()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			// The localized name serves as both window text and pane title, while Name takes the
			// English form. SetLanguage repeats both assignments when the language changes.
			this.Text = this.TitleText = UIResources.GetString("PresentationModeDialogName");
			this.Name = UIResources.GetString("PresentationModeDialogNameEnglish");
		}

		/// <summary>
		/// Sets all strings to the current UI language
		/// </summary>
		//###############################################################################
		public override void SetLanguage()
		{
			// Only the captions are localized here; the min/max labels and value boxes hold
			// numbers taken from the parameters in Init.
			this.Text = this.TitleText = UIResources.GetString("PresentationModeDialogName");
			this.Name = UIResources.GetString("PresentationModeDialogNameEnglish");

			// The designer sets English defaults for these captions, and this replaces them with
			// resource strings.
			groupBoxPresentation.Text    = UIResources.GetString("gbPresentationModeDialog");
			checkBoxCodeTwice.Text       = UIResources.GetString("cbCodeTwice");
			labelRereadDelay.Text        = UIResources.GetString("lblRereadDelay");
			labelRescanDelay.Text        = UIResources.GetString("lblRescanDelay");
		}

		/// <summary>
		/// Clean up any resources being used
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Standard dispose pattern: designer components are released only on an explicit
			// Dispose, not from a finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PresentationModeDialog));
			this.panelBack = new System.Windows.Forms.Panel();
			this.panelSettings = new System.Windows.Forms.Panel();
			this.groupBoxPresentation = new System.Windows.Forms.GroupBox();
			this.labelRereadDelayMax = new System.Windows.Forms.Label();
			this.labelRescanDelayMax = new System.Windows.Forms.Label();
			this.textBoxRescandelayVal = new System.Windows.Forms.TextBox();
			this.textBoxRereadDelayVal = new System.Windows.Forms.TextBox();
			this.labelRescanDelay = new System.Windows.Forms.Label();
			this.labelRescanDelayMin = new System.Windows.Forms.Label();
			this.trackBarRescanDelay = new System.Windows.Forms.TrackBar();
			this.labelRereadDelay = new System.Windows.Forms.Label();
			this.checkBoxCodeTwice = new System.Windows.Forms.CheckBox();
			this.labelRereadDelayMin = new System.Windows.Forms.Label();
			this.trackBarRereadDelay = new System.Windows.Forms.TrackBar();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.panelBack.SuspendLayout();
			this.panelSettings.SuspendLayout();
			this.groupBoxPresentation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarRescanDelay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarRereadDelay)).BeginInit();
			this.SuspendLayout();
			// 
			// panelBack
			// 
			this.panelBack.Controls.Add(this.panelSettings);
			this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBack.Location = new System.Drawing.Point(0, 32);
			this.panelBack.Name = "panelBack";
			this.panelBack.Size = new System.Drawing.Size(330, 285);
			this.panelBack.TabIndex = 2;
			this.panelBack.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);
			// 
			// panelSettings
			// 
			this.panelSettings.Controls.Add(this.groupBoxPresentation);
			this.panelSettings.Location = new System.Drawing.Point(24, 24);
			this.panelSettings.Name = "panelSettings";
			this.panelSettings.Size = new System.Drawing.Size(288, 256);
			this.panelSettings.TabIndex = 0;
			// 
			// groupBoxPresentation
			// 
			this.groupBoxPresentation.Controls.Add(this.labelRereadDelayMax);
			this.groupBoxPresentation.Controls.Add(this.labelRescanDelayMax);
			this.groupBoxPresentation.Controls.Add(this.textBoxRescandelayVal);
			this.groupBoxPresentation.Controls.Add(this.textBoxRereadDelayVal);
			this.groupBoxPresentation.Controls.Add(this.labelRescanDelay);
			this.groupBoxPresentation.Controls.Add(this.labelRescanDelayMin);
			this.groupBoxPresentation.Controls.Add(this.trackBarRescanDelay);
			this.groupBoxPresentation.Controls.Add(this.labelRereadDelay);
			this.groupBoxPresentation.Controls.Add(this.checkBoxCodeTwice);
			this.groupBoxPresentation.Controls.Add(this.labelRereadDelayMin);
			this.groupBoxPresentation.Controls.Add(this.trackBarRereadDelay);
			this.groupBoxPresentation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxPresentation.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxPresentation.Location = new System.Drawing.Point(0, 0);
			this.groupBoxPresentation.Name = "groupBoxPresentation";
			this.groupBoxPresentation.Size = new System.Drawing.Size(288, 256);
			this.groupBoxPresentation.TabIndex = 0;
			this.groupBoxPresentation.TabStop = false;
			this.groupBoxPresentation.Text = "Settings";
			// 
			// labelRereadDelayMax
			// 
			this.labelRereadDelayMax.Location = new System.Drawing.Point(128, 136);
			this.labelRereadDelayMax.Name = "labelRereadDelayMax";
			this.labelRereadDelayMax.Size = new System.Drawing.Size(96, 23);
			this.labelRereadDelayMax.TabIndex = 10;
			this.labelRereadDelayMax.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelRescanDelayMax
			// 
			this.labelRescanDelayMax.Location = new System.Drawing.Point(128, 224);
			this.labelRescanDelayMax.Name = "labelRescanDelayMax";
			this.labelRescanDelayMax.Size = new System.Drawing.Size(96, 23);
			this.labelRescanDelayMax.TabIndex = 9;
			this.labelRescanDelayMax.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textBoxRescandelayVal
			// 
			this.textBoxRescandelayVal.Location = new System.Drawing.Point(232, 184);
			this.textBoxRescandelayVal.Name = "textBoxRescandelayVal";
			this.textBoxRescandelayVal.ReadOnly = true;
			this.textBoxRescandelayVal.Size = new System.Drawing.Size(48, 20);
			this.textBoxRescandelayVal.TabIndex = 8;
			this.textBoxRescandelayVal.Text = "";
			this.textBoxRescandelayVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textBoxRereadDelayVal
			// 
			this.textBoxRereadDelayVal.Location = new System.Drawing.Point(232, 96);
			this.textBoxRereadDelayVal.Name = "textBoxRereadDelayVal";
			this.textBoxRereadDelayVal.ReadOnly = true;
			this.textBoxRereadDelayVal.Size = new System.Drawing.Size(48, 20);
			this.textBoxRereadDelayVal.TabIndex = 7;
			this.textBoxRereadDelayVal.Text = "";
			this.textBoxRereadDelayVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// labelRescanDelay
			// 
			this.labelRescanDelay.Location = new System.Drawing.Point(16, 160);
			this.labelRescanDelay.Name = "labelRescanDelay";
			this.labelRescanDelay.Size = new System.Drawing.Size(216, 23);
			this.labelRescanDelay.TabIndex = 6;
			this.labelRescanDelay.Text = "Rescan delay:";
			// 
			// labelRescanDelayMin
			// 
			this.labelRescanDelayMin.Location = new System.Drawing.Point(16, 224);
			this.labelRescanDelayMin.Name = "labelRescanDelayMin";
			this.labelRescanDelayMin.Size = new System.Drawing.Size(104, 23);
			this.labelRescanDelayMin.TabIndex = 5;
			// 
			// trackBarRescanDelay
			// 
			this.helpProvider1.SetHelpString(this.trackBarRescanDelay, "This is just a dummy text");
			this.trackBarRescanDelay.Location = new System.Drawing.Point(16, 184);
			this.trackBarRescanDelay.Name = "trackBarRescanDelay";
			this.helpProvider1.SetShowHelp(this.trackBarRescanDelay, true);
			this.trackBarRescanDelay.Size = new System.Drawing.Size(216, 45);
			this.trackBarRescanDelay.TabIndex = 4;
			this.trackBarRescanDelay.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBarRescanDelay.ValueChanged += new System.EventHandler(this.trackBarRescanDelay_ValueChanged);
			this.trackBarRescanDelay.KeyUp += new System.Windows.Forms.KeyEventHandler(this.trackBarRescanDelay_KeyUp);
			this.trackBarRescanDelay.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBarRescanDelay_MouseUp);
			// 
			// labelRereadDelay
			// 
			this.labelRereadDelay.Location = new System.Drawing.Point(16, 72);
			this.labelRereadDelay.Name = "labelRereadDelay";
			this.labelRereadDelay.Size = new System.Drawing.Size(216, 23);
			this.labelRereadDelay.TabIndex = 3;
			this.labelRereadDelay.Text = "Code re-read delay:";
			// 
			// checkBoxCodeTwice
			// 
			this.helpProvider1.SetHelpString(this.checkBoxCodeTwice, "This is just a dummy text");
			this.checkBoxCodeTwice.Location = new System.Drawing.Point(24, 16);
			this.checkBoxCodeTwice.Name = "checkBoxCodeTwice";
			this.helpProvider1.SetShowHelp(this.checkBoxCodeTwice, true);
			this.checkBoxCodeTwice.Size = new System.Drawing.Size(248, 24);
			this.checkBoxCodeTwice.TabIndex = 2;
			this.checkBoxCodeTwice.Text = "Never read same code twice";
			this.checkBoxCodeTwice.CheckedChanged += new System.EventHandler(this.checkBoxCodeTwice_CheckedChanged);
			// 
			// labelRereadDelayMin
			// 
			this.labelRereadDelayMin.Location = new System.Drawing.Point(16, 136);
			this.labelRereadDelayMin.Name = "labelRereadDelayMin";
			this.labelRereadDelayMin.Size = new System.Drawing.Size(96, 23);
			this.labelRereadDelayMin.TabIndex = 1;
			// 
			// trackBarRereadDelay
			// 
			this.helpProvider1.SetHelpString(this.trackBarRereadDelay, "This is just a dummy text");
			this.trackBarRereadDelay.Location = new System.Drawing.Point(16, 96);
			this.trackBarRereadDelay.Name = "trackBarRereadDelay";
			this.helpProvider1.SetShowHelp(this.trackBarRereadDelay, true);
			this.trackBarRereadDelay.Size = new System.Drawing.Size(216, 45);
			this.trackBarRereadDelay.TabIndex = 0;
			this.trackBarRereadDelay.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBarRereadDelay.ValueChanged += new System.EventHandler(this.trackBarRereadDelay_ValueChanged);
			this.trackBarRereadDelay.KeyUp += new System.Windows.Forms.KeyEventHandler(this.trackBarRereadDelay_KeyUp);
			this.trackBarRereadDelay.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBarRereadDelay_MouseUp);
			// 
			// PresentationModeDialog
			// 
			this.Controls.Add(this.panelBack);
			this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
			this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
			this.Name = "PresentationModeDialog";
			this.Size = new System.Drawing.Size(330, 317);
			this.VisibleChanged += new System.EventHandler(this.PresentationModeDialog_VisibleChanged);
			this.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);
			this.Controls.SetChildIndex(this.panelBack, 0);
			this.panelBack.ResumeLayout(false);
			this.panelSettings.ResumeLayout(false);
			this.groupBoxPresentation.ResumeLayout(false);
			this.groupBoxPresentation.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarRescanDelay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarRereadDelay)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Initialize dialog according to current configuration
		/// </summary>
		//###############################################################################
		public void Init()
		{
			// Clearing the list first keeps a repeated Init from adding the same parameters again
			// to the list the dependency helpers walk.
			mContentParameters.Clear();
			
			presentationModeParameter = (BooleanParameter) mManager.SetupContainer.MainSetup.ContentDataObjects[presentationModePathId];
			// The null checks below treat a null lookup result as a parameter that is absent from
			// this setup.
			codeTwiceParameter = (BooleanParameter) mManager.SetupContainer.MainSetup.ContentDataObjects[codeTwicePathId];
			// The parameter is added even when null, so the list can hold nulls, and both
			// dependency helpers skip them.
			mContentParameters.Add(codeTwiceParameter);
			if (codeTwiceParameter == null) 
			{
				checkBoxCodeTwice.Visible = false;
				Debug.print(this, 3, "Never read same code twice parameter not present for setup");
			}
			else 
			{
				checkBoxCodeTwice.Visible = true;
				// If this changes the box, CheckedChanged fires and writes the same value straight
				// back into the parameter.
				checkBoxCodeTwice.Checked = codeTwiceParameter.Value;
				codeTwiceParameter.ValueChanged += new ParameterValueChangedHandler(this.codeTwiceParameter_ValueChanged);
			}
			
			codeRereadingDelayParameter = (IntegerParameter) mManager.SetupContainer.MainSetup.ContentDataObjects[codeRereadingDelayPathId];
			mContentParameters.Add(codeRereadingDelayParameter);
			if (codeRereadingDelayParameter == null) 
			{
				trackBarRereadDelay.Visible = false;
				labelRereadDelay.Visible = false;
				textBoxRereadDelayVal.Visible = false;
				labelRereadDelayMin.Visible = false;
				labelRereadDelayMax.Visible = false;
				Debug.print(this, 2, "code rereading delay parameter not present for Setup");
			}
			else 
			{
				trackBarRereadDelay.Visible = true;
				labelRereadDelay.Visible = true;
				textBoxRereadDelayVal.Visible = true;
				labelRereadDelayMin.Visible = true;
				labelRereadDelayMax.Visible = true;

				// The range must be set before Value, because a TrackBar rejects a Value outside
				// Minimum..Maximum with an exception.
				trackBarRereadDelay.Minimum = codeRereadingDelayParameter.Min;
				trackBarRereadDelay.Maximum = codeRereadingDelayParameter.Max;
				// This raises the track bar's ValueChanged, which writes the bare number into the
				// text box; the next lines then replace it with the value and unit.
				trackBarRereadDelay.Value = codeRereadingDelayParameter.Value;
				trackBarRereadDelay.SmallChange = codeRereadingDelayParameter.Step;
				// Arrow keys move one parameter step and PageUp/PageDown move five steps; for
				// example, Step 10 gives SmallChange 10 and LargeChange 50.
				trackBarRereadDelay.LargeChange = codeRereadingDelayParameter.Step * 5;
				textBoxRereadDelayVal.Text = codeRereadingDelayParameter.ValueString + " " + codeRereadingDelayParameter.Unit;
				// These labels show the raw limits with no unit.
				labelRereadDelayMin.Text = codeRereadingDelayParameter.Min.ToString();
				labelRereadDelayMax.Text = codeRereadingDelayParameter.Max.ToString();
				codeRereadingDelayParameter.ValueChanged += new ParameterValueChangedHandler(this.codeRereadingDelayParameter_ValueChanged);
			}
			
			rescanDelayParameter = (IntegerParameter) mManager.SetupContainer.MainSetup.ContentDataObjects[rescanDelayPathId];
			mContentParameters.Add(rescanDelayParameter);
			if (rescanDelayParameter == null) 
			{
				trackBarRescanDelay.Visible = false;
				labelRescanDelay.Visible = false;
				textBoxRescandelayVal.Visible = false;
				labelRescanDelayMin.Visible = false;
				labelRescanDelayMax.Visible = false;
				Debug.print(this, 2, "rescan delay parameter not present for Setup");
			}
			else 
			{
				trackBarRescanDelay.Visible = true;
				labelRescanDelay.Visible = true;
				textBoxRescandelayVal.Visible = true;
				labelRescanDelayMin.Visible = true;
				labelRescanDelayMax.Visible = true;

				// Same order as for the reread delay: range first, then Value, so the assigned
				// value falls inside the bar's limits.
				trackBarRescanDelay.Minimum = rescanDelayParameter.Min;
				trackBarRescanDelay.Maximum = rescanDelayParameter.Max;
				trackBarRescanDelay.Value = rescanDelayParameter.Value;
				trackBarRescanDelay.SmallChange = rescanDelayParameter.Step;
				trackBarRescanDelay.LargeChange = rescanDelayParameter.Step * 5;
				textBoxRescandelayVal.Text = rescanDelayParameter.ValueString + " " + rescanDelayParameter.Unit;
				labelRescanDelayMin.Text = rescanDelayParameter.Min.ToString();
				labelRescanDelayMax.Text = rescanDelayParameter.Max.ToString();
				rescanDelayParameter.ValueChanged += new ParameterValueChangedHandler(this.rescanDelayParameter_ValueChanged);
			}		

			// Runs after all three parameters are in the list, so dependencies are collected for
			// each parameter that was found.
			SubscribeDependentParams();
		}

		private void SubscribeDependentParams()
		{
			// For each parameter, the parameters referenced by its Show and State expressions are
			// gathered into one temporary collection. Each of them then gets the shared visibility
			// handler.
			foreach (ContentParameter contentParameter in mContentParameters) 
			{
				if (contentParameter != null) 
				{
					ContentParameterCollection tmpParameters = new ContentParameterCollection();
					mManager.ExpressionDependsOn(contentParameter.Show, contentParameter, tmpParameters);
					mManager.ExpressionDependsOn(contentParameter.State, contentParameter, tmpParameters);
										
					// Iterates over an array snapshot, not over the collection itself.
					foreach (ContentParameter cp in tmpParameters.ToArray()) 
					{
						if (cp != null) 
						{
							cp.ValueChanged += new ParameterValueChangedHandler(this.paramToSubscribe_ValueChanged);
						}
					}
				} // contentParameter != null
			}

			// Runs the visibility evaluation once now. It returns at once if the pane is hidden,
			// and VisibleChanged repeats it when the pane is shown.
			paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false)); // force visibility update
		}

		/// <summary>
		/// Uninitialize dialog
		/// </summary>
		//###############################################################################
		public void UnInit()
		{
			// Removing with a new delegate works because delegates compare equal when their target
			// and method match.
			if (codeTwiceParameter != null)
			{
				codeTwiceParameter.ValueChanged -= new ParameterValueChangedHandler(this.codeTwiceParameter_ValueChanged);
			}
			if (codeRereadingDelayParameter != null)
			{
				codeRereadingDelayParameter.ValueChanged -= new ParameterValueChangedHandler(this.codeRereadingDelayParameter_ValueChanged);
			}
			if (rescanDelayParameter != null)
			{
				rescanDelayParameter.ValueChanged -= new ParameterValueChangedHandler(this.rescanDelayParameter_ValueChanged);
			}
			UnSubscribeDependentParams();
		}

		/// <summary>
		/// Rebuilds the dependency set instead of keeping the one from Init, so it detaches the
		/// same handlers only while the expressions and mContentParameters are unchanged.
		/// </summary>
		private void UnSubscribeDependentParams()
		{
			foreach (ContentParameter contentParameter in mContentParameters) 
			{
				if (contentParameter != null) 
				{
					ContentParameterCollection tmpParameters = new ContentParameterCollection();
					mManager.ExpressionDependsOn(contentParameter.Show, contentParameter, tmpParameters);
					mManager.ExpressionDependsOn(contentParameter.State, contentParameter, tmpParameters);
					foreach (ContentParameter cp in tmpParameters.ToArray()) 
					{
						if (cp != null) 
						{
							cp.ValueChanged -= new ParameterValueChangedHandler(this.paramToSubscribe_ValueChanged);						
						}
					}
				}
			}
		}

		/// <summary>
		/// Wired to the Layout events of both panelBack and the pane itself.
		/// </summary>
		private void panelBack_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
		}


		/// <summary>
		/// ManagerBase
		/// </summary>
		public override ManagerBase Manager
		{
			//###############################################################################
			get { return mManager; }

			//###############################################################################
			set 
			{ 
				// A non-null manager is always stored, but Init runs only if it has a
				// SetupContainer. Null triggers UnInit only when a manager was set before.
				if (value != null) 
				{
					mManager = value;
					if (mManager.SetupContainer != null) 
					{
						Init();
					}
				}
				else if (mManager != null) 
				{
					UnInit();
				} // value != null
			}
		} // Manager


		// ####################################################
		// Event handlers for value changed
		// ####################################################

		/// <summary>
		/// Sets the code rereading delay value
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void codeRereadingDelayParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// Setting Value raises the track bar's ValueChanged, which briefly writes the bare
			// number; the next line restores the formatted text. The value must lie within the
			// Min..Max copied in Init.
			trackBarRereadDelay.Value = codeRereadingDelayParameter.Value;
			textBoxRereadDelayVal.Text = codeRereadingDelayParameter.ValueString + " " + codeRereadingDelayParameter.Unit;
		} // codeRereadingDelayParameter_ValueChanged

		/// <summary>
		/// Sets the code twice check box
		/// </summary>
		private void codeTwiceParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// Updates are skipped while the pane is hidden. PresentationModeDialog_VisibleChanged
			// reloads the box from the parameter when the pane is shown again.
			if (this.Visible) 
			{
				checkBoxCodeTwice.Checked = codeTwiceParameter.Value;
			}
		} // codeTwiceParameter_ValueChanged


		/// <summary>
		/// Sets the rescan delay value
		/// </summary>
		private void rescanDelayParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			trackBarRescanDelay.Value = rescanDelayParameter.Value;
			textBoxRescandelayVal.Text = rescanDelayParameter.ValueString + " " + rescanDelayParameter.Unit;
		} // rescanDelayParameter_ValueChanged

		// ##################################################
		// Event handlers
		// ##################################################

		private void trackBarRereadDelay_ValueChanged(object sender, System.EventArgs e)
		{
			// While the user drags or steps the bar, only the raw number without a unit is shown,
			// and the parameter is left unchanged until release.
			textBoxRereadDelayVal.Text = trackBarRereadDelay.Value.ToString();
		}
		
		private void trackBarRereadDelay_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Commits on the release of any key while the bar has focus, then shows the
			// parameter's own formatting of the new value.
			codeRereadingDelayParameter.Value = trackBarRereadDelay.Value;
			textBoxRereadDelayVal.Text = codeRereadingDelayParameter.ValueString + " " + codeRereadingDelayParameter.Unit;
		}

		private void trackBarRereadDelay_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Commits once, when the mouse button is released, so a drag writes only its final
			// value to the parameter.
			codeRereadingDelayParameter.Value = trackBarRereadDelay.Value;
			textBoxRereadDelayVal.Text = codeRereadingDelayParameter.ValueString + " " + codeRereadingDelayParameter.Unit;
		}

		private void trackBarRescanDelay_ValueChanged(object sender, System.EventArgs e)
		{
			// Same preview-only behaviour as the reread delay bar: the number is shown but not
			// committed.
			textBoxRescandelayVal.Text = trackBarRescanDelay.Value.ToString();
		}

		private void trackBarRescanDelay_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Commits the rescan delay on key release, as the reread bar does.
			rescanDelayParameter.Value = trackBarRescanDelay.Value;
			textBoxRescandelayVal.Text = rescanDelayParameter.ValueString + " " + rescanDelayParameter.Unit;
		}

		private void trackBarRescanDelay_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Commits the rescan delay on mouse release, as the reread bar does.
			rescanDelayParameter.Value = trackBarRescanDelay.Value;
			textBoxRescandelayVal.Text = rescanDelayParameter.ValueString + " " + rescanDelayParameter.Unit;
		}



		private void checkBoxCodeTwice_CheckedChanged(object sender, System.EventArgs e)
		{
			// Also fires when code sets Checked in Init, in codeTwiceParameter_ValueChanged and in
			// VisibleChanged, and then writes back the value just read.
			codeTwiceParameter.Value = checkBoxCodeTwice.Checked;
		}

		/// <summary>
		/// Change visibility depending on dependencies.
		/// </summary>
		/// <param name="sender">Object that caused event.</param>
		/// <param name="e"></param>
		private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// Skips the work while hidden; PresentationModeDialog_VisibleChanged calls this again
			// when the pane is shown.
			if (!this.Visible)
			{
				return;
			}

			if (codeTwiceParameter != null) 
			{
				// The Show expression decides visibility and the State expression decides whether
				// the control is enabled, each evaluated against its own parameter.
				checkBoxCodeTwice.Visible = mManager.EvaluateExpression(this.codeTwiceParameter.Show, this.codeTwiceParameter);
				checkBoxCodeTwice.Enabled = mManager.EvaluateExpression(this.codeTwiceParameter.State, this.codeTwiceParameter);
			}
			if (rescanDelayParameter != null) 
			{
				// The chained assignment gives one Show result to all five controls of the rescan
				// group, so they appear and disappear together.
				trackBarRescanDelay.Visible = 
					labelRescanDelay.Visible = 
					labelRescanDelayMin.Visible = 
					labelRescanDelayMax.Visible = 
					textBoxRescandelayVal.Visible = 
					mManager.EvaluateExpression(this.rescanDelayParameter.Show, this.rescanDelayParameter);
					
				// One State evaluation enables or disables the whole group at once.
				trackBarRescanDelay.Enabled = 
					labelRescanDelay.Enabled = 
					labelRescanDelayMin.Enabled =  
					labelRescanDelayMax.Enabled =  
					textBoxRescandelayVal.Enabled =  
					mManager.EvaluateExpression(this.rescanDelayParameter.State, this.rescanDelayParameter);
			}
			if (codeRereadingDelayParameter != null) 
			{
				// The reread group gets the same all-or-nothing treatment as the rescan group.
				trackBarRereadDelay.Visible = 
					labelRereadDelay.Visible = 
					labelRereadDelayMin.Visible = 
					labelRereadDelayMax.Visible = 
					textBoxRereadDelayVal.Visible = 
					mManager.EvaluateExpression(this.codeRereadingDelayParameter.Show, this.codeRereadingDelayParameter);

				trackBarRereadDelay.Enabled = 
					labelRereadDelay.Enabled = 
					labelRereadDelayMin.Enabled = 
					labelRereadDelayMax.Enabled = 
					textBoxRereadDelayVal.Enabled = 
					mManager.EvaluateExpression(this.codeRereadingDelayParameter.State, this.codeRereadingDelayParameter);
			}

		}

		private void PresentationModeDialog_VisibleChanged(object sender, System.EventArgs e)
		{
			// The check box is refreshed because its parameter handler ignores changes while
			// hidden. The delay bars update even when hidden, so they need no refresh here.
			if (this.Visible) 
			{
				if (codeTwiceParameter != null) 
				{
					checkBoxCodeTwice.Checked = codeTwiceParameter.Value;
				}
				// update visibility
				paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
			}
		}
	} // PresentationModeDialog
}
