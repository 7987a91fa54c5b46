/*
 * A WinForms user control that binds seven boolean setup parameters to seven checkboxes: three
 * under an input-line action group, three under a 3-second button-press action group, and one
 * standalone disable-button option. Init must run first. It looks up each parameter by path in the
 * manager's main parameter tree, hides checkboxes and whole groups whose parameter is absent, and
 * seeds the checked state. It also wires two-way sync: parameter ValueChanged updates the
 * checkbox, and CheckedChanged writes back to the parameter. Init further subscribes to every
 * parameter that the Show and State expressions depend on, so visibility and enabled state follow
 * them. UnInit removes these subscriptions and needs the same manager and parameter list that Init
 * left behind.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.Utils;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	public class SystemSettingsInput : System.Windows.Forms.UserControl
	{		
		/// <summary>
		/// Each parameter field holds the tree entry for its path, or null when the tree has no
		/// such entry; a null field means its checkbox stays hidden and every handler guarded by a
		/// null check skips it.
		/// </summary>
		private BooleanParameter il2TrainCodeParameter;
		private BooleanParameter il2OptBrightnessParameter;
		private BooleanParameter il2SetMatchStringParameter;

		private BooleanParameter tsTrainCodeParameter;
		private BooleanParameter tsOptBrightnessParameter;
		private BooleanParameter tsSetMatchStringParameter;

		/// <summary>
		/// Not part of either group panel, so its absence hides only its own checkbox and never a
		/// panel.
		/// </summary>
		private BooleanParameter disableButtonParameter;

        /// <summary>
        /// Holds all visible content; the layout handler pins it at the origin and sizes the whole
        /// control to it.
        /// </summary>
        private Panel panelBack;
		private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ContextMenu contextMenuNone;
		private System.Windows.Forms.GroupBox groupBoxBack;
		private System.ComponentModel.IContainer components;
		private Panel panelInputLine2Action;
		private GroupBox groupBoxInputLine2Action;
		private CheckBox checkBoxTrainCode;
		private CheckBox checkBoxOptimizeBrightness;
		private Panel panelThreeSecondAction;
		private GroupBox groupBoxThreeSecondAction;
		private CheckBox checkBoxTSTrainCode;
		private CheckBox checkBoxTSOptBrightness;
		private CheckBox checkBoxTSSetMatchString;
		private CheckBox checkBoxDisableButton;
		private CheckBox checkBoxSetMatchString;

		// keep member variable to avoid garbage collection
		private ManagerBase mManager;
		
		/// <summary>
		/// Keys into ContentDataObjects of the main setup tree; a key that does not match an entry
		/// exactly yields a null parameter, so the matching checkbox is hidden and a warning is
		/// printed.
		/// </summary>
		private string il2TrainCodePathId = @"/Communication/Interfaces/Input/Input 1/Train code";
		private string il2OptBrightnessPathId = @"/Communication/Interfaces/Input/Input 1/Optimize brightness";
		private string il2SetMatchStringPathId = @"/Communication/Interfaces/Input/Input 1/Set match string";
		private string tsTrainCodePathId = @"/Communication/Interfaces/Input/3-second button press/Train code";
		private string tsOptBrightnessPathId = @"/Communication/Interfaces/Input/3-second button press/Optimize brightness";
		private string tsSetMatchStringPathId = @"/Communication/Interfaces/Input/3-second button press/Set match string";
		private string disableButtonPathId = @"/Communication/Interfaces/Input/Disable button";

		/// <summary>
		/// Holds all seven lookup results in Init order, nulls included; it is cleared at the start
		/// of each Init and walked by both the subscribe and unsubscribe passes.
		/// </summary>
		private System.Collections.ArrayList mContentParameters = new System.Collections.ArrayList();

		public SystemSettingsInput()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Replaces the designer placeholder captions with localized resource strings; it touches
		/// only text, so it works with or without Init.
		/// </summary>
		public void SetLanguage()
		{
			// resource strings
			
			groupBoxInputLine2Action.Text = UIResources.GetString("gbInputLine2Action");
			checkBoxTrainCode.Text = UIResources.GetString("cbIL2TrainCode");
			checkBoxOptimizeBrightness.Text = UIResources.GetString("cbIL2OptimizeBrightness");
			checkBoxSetMatchString.Text = UIResources.GetString("cbIL2SetMatchString");

			groupBoxThreeSecondAction.Text = UIResources.GetString("gbTSButtonPressAction");
			checkBoxTSTrainCode.Text = UIResources.GetString("cbTSTrainCode");
			checkBoxTSOptBrightness.Text = UIResources.GetString("cbTSOptimizeBrightness");
			checkBoxTSSetMatchString.Text = UIResources.GetString("cbTSSetMatchString");

			checkBoxDisableButton.Text = UIResources.GetString("cbDisableButton");
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; parameter event subscriptions are not
			// removed, so UnInit is what detaches this control from the parameters.
			if( disposing && components != null) 
			{
				components.Dispose();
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
			this.panelBack = new System.Windows.Forms.Panel();
			this.checkBoxDisableButton = new System.Windows.Forms.CheckBox();
			this.panelThreeSecondAction = new System.Windows.Forms.Panel();
			this.groupBoxThreeSecondAction = new System.Windows.Forms.GroupBox();
			this.checkBoxTSSetMatchString = new System.Windows.Forms.CheckBox();
			this.checkBoxTSOptBrightness = new System.Windows.Forms.CheckBox();
			this.checkBoxTSTrainCode = new System.Windows.Forms.CheckBox();
			this.panelInputLine2Action = new System.Windows.Forms.Panel();
			this.groupBoxInputLine2Action = new System.Windows.Forms.GroupBox();
			this.checkBoxSetMatchString = new System.Windows.Forms.CheckBox();
			this.checkBoxOptimizeBrightness = new System.Windows.Forms.CheckBox();
			this.checkBoxTrainCode = new System.Windows.Forms.CheckBox();
            this.contextMenuNone = new System.Windows.Forms.ContextMenu();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.groupBoxBack = new System.Windows.Forms.GroupBox();
			this.panelBack.SuspendLayout();
			this.panelThreeSecondAction.SuspendLayout();
			this.groupBoxThreeSecondAction.SuspendLayout();
			this.panelInputLine2Action.SuspendLayout();
			this.groupBoxInputLine2Action.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelBack
			// 
			this.panelBack.Controls.Add(this.checkBoxDisableButton);
			this.panelBack.Controls.Add(this.panelThreeSecondAction);
			this.panelBack.Controls.Add(this.panelInputLine2Action);
			this.panelBack.Location = new System.Drawing.Point(0, 0);
			this.panelBack.Name = "panelBack";
			this.panelBack.Size = new System.Drawing.Size(456, 480);
			this.panelBack.TabIndex = 6;
			// 
			// checkBoxDisableButton
			// 
			this.checkBoxDisableButton.Location = new System.Drawing.Point(256, 16);
			this.checkBoxDisableButton.Name = "checkBoxDisableButton";
			this.checkBoxDisableButton.Size = new System.Drawing.Size(178, 24);
			this.checkBoxDisableButton.TabIndex = 9;
			this.checkBoxDisableButton.Text = "checkBoxDisableButton";
			this.checkBoxDisableButton.CheckedChanged += new System.EventHandler(this.checkBoxDisableButton_CheckedChanged);
			// 
			// panelThreeSecondAction
			// 
			this.panelThreeSecondAction.Controls.Add(this.groupBoxThreeSecondAction);
			this.panelThreeSecondAction.Location = new System.Drawing.Point(222, 56);
			this.panelThreeSecondAction.Name = "panelThreeSecondAction";
			this.panelThreeSecondAction.Size = new System.Drawing.Size(218, 96);
			this.panelThreeSecondAction.TabIndex = 8;
			// 
			// groupBoxThreeSecondAction
			// 
			this.groupBoxThreeSecondAction.Controls.Add(this.checkBoxTSSetMatchString);
			this.groupBoxThreeSecondAction.Controls.Add(this.checkBoxTSOptBrightness);
			this.groupBoxThreeSecondAction.Controls.Add(this.checkBoxTSTrainCode);
			this.groupBoxThreeSecondAction.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxThreeSecondAction.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxThreeSecondAction.Location = new System.Drawing.Point(0, 0);
			this.groupBoxThreeSecondAction.Name = "groupBoxThreeSecondAction";
			this.groupBoxThreeSecondAction.Size = new System.Drawing.Size(218, 96);
			this.groupBoxThreeSecondAction.TabIndex = 0;
			this.groupBoxThreeSecondAction.TabStop = false;
			this.groupBoxThreeSecondAction.Text = "3 Second";
			// 
			// checkBoxTSSetMatchString
			// 
			this.checkBoxTSSetMatchString.Location = new System.Drawing.Point(16, 64);
			this.checkBoxTSSetMatchString.Name = "checkBoxTSSetMatchString";
			this.checkBoxTSSetMatchString.Size = new System.Drawing.Size(178, 24);
			this.checkBoxTSSetMatchString.TabIndex = 2;
			this.checkBoxTSSetMatchString.Text = "checkBox3";
			this.checkBoxTSSetMatchString.CheckedChanged += new System.EventHandler(this.checkBoxTSSetMatchString_CheckedChanged);
			// 
			// checkBoxTSOptBrightness
			// 
			this.checkBoxTSOptBrightness.Location = new System.Drawing.Point(16, 40);
			this.checkBoxTSOptBrightness.Name = "checkBoxTSOptBrightness";
			this.checkBoxTSOptBrightness.Size = new System.Drawing.Size(178, 24);
			this.checkBoxTSOptBrightness.TabIndex = 1;
			this.checkBoxTSOptBrightness.Text = "checkBox2";
			this.checkBoxTSOptBrightness.CheckedChanged += new System.EventHandler(this.checkBoxTSOptBrightness_CheckedChanged);
			// 
			// checkBoxTSTrainCode
			// 
			this.checkBoxTSTrainCode.Location = new System.Drawing.Point(16, 16);
			this.checkBoxTSTrainCode.Name = "checkBoxTSTrainCode";
			this.checkBoxTSTrainCode.Size = new System.Drawing.Size(178, 24);
			this.checkBoxTSTrainCode.TabIndex = 0;
			this.checkBoxTSTrainCode.Text = "checkBox1";
			this.checkBoxTSTrainCode.CheckedChanged += new System.EventHandler(this.checkBoxTSTrainCode_CheckedChanged);
			// 
			// panelInputLine2Action
			// 
			this.panelInputLine2Action.Controls.Add(this.groupBoxInputLine2Action);
			this.panelInputLine2Action.Location = new System.Drawing.Point(16, 56);
			this.panelInputLine2Action.Name = "panelInputLine2Action";
			this.panelInputLine2Action.Size = new System.Drawing.Size(200, 96);
			this.panelInputLine2Action.TabIndex = 7;
			// 
			// groupBoxInputLine2Action
			// 
			this.groupBoxInputLine2Action.Controls.Add(this.checkBoxSetMatchString);
			this.groupBoxInputLine2Action.Controls.Add(this.checkBoxOptimizeBrightness);
			this.groupBoxInputLine2Action.Controls.Add(this.checkBoxTrainCode);
			this.groupBoxInputLine2Action.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxInputLine2Action.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxInputLine2Action.Location = new System.Drawing.Point(0, 0);
			this.groupBoxInputLine2Action.Name = "groupBoxInputLine2Action";
			this.groupBoxInputLine2Action.Size = new System.Drawing.Size(200, 96);
			this.groupBoxInputLine2Action.TabIndex = 0;
			this.groupBoxInputLine2Action.TabStop = false;
			this.groupBoxInputLine2Action.Text = "Line2";
			// 
			// checkBoxSetMatchString
			// 
			this.checkBoxSetMatchString.Location = new System.Drawing.Point(16, 64);
			this.checkBoxSetMatchString.Name = "checkBoxSetMatchString";
			this.checkBoxSetMatchString.Size = new System.Drawing.Size(178, 24);
			this.checkBoxSetMatchString.TabIndex = 2;
			this.checkBoxSetMatchString.Text = "SetMatchString";
			this.checkBoxSetMatchString.CheckedChanged += new System.EventHandler(this.checkBoxSetMatchString_CheckedChanged);
			// 
			// checkBoxOptimizeBrightness
			// 
			this.checkBoxOptimizeBrightness.Location = new System.Drawing.Point(16, 40);
			this.checkBoxOptimizeBrightness.Name = "checkBoxOptimizeBrightness";
			this.checkBoxOptimizeBrightness.Size = new System.Drawing.Size(178, 24);
			this.checkBoxOptimizeBrightness.TabIndex = 1;
			this.checkBoxOptimizeBrightness.Text = "OptimizeBrightness";
			this.checkBoxOptimizeBrightness.CheckedChanged += new System.EventHandler(this.checkBoxOptimizeBrightness_CheckedChanged);
			// 
			// checkBoxTrainCode
			// 
			this.checkBoxTrainCode.Location = new System.Drawing.Point(16, 16);
			this.checkBoxTrainCode.Name = "checkBoxTrainCode";
			this.checkBoxTrainCode.Size = new System.Drawing.Size(178, 24);
			this.checkBoxTrainCode.TabIndex = 0;
			this.checkBoxTrainCode.Text = "TrainCode";
			this.checkBoxTrainCode.CheckedChanged += new System.EventHandler(this.checkBoxTrainCode_CheckedChanged);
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
			// SystemSettingsInput
			// 
			this.Controls.Add(this.panelBack);
			this.Name = "SystemSettingsInput";
			this.Size = new System.Drawing.Size(456, 480);
			this.Layout += new System.Windows.Forms.LayoutEventHandler(this.SetupStandard_Layout);
			this.panelBack.ResumeLayout(false);
			this.panelThreeSecondAction.ResumeLayout(false);
			this.groupBoxThreeSecondAction.ResumeLayout(false);
			this.panelInputLine2Action.ResumeLayout(false);
			this.groupBoxInputLine2Action.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Each call adds handlers anew while UnInit removes one subscription per handler, so calls
		/// should be paired with UnInit. A later Init clears the parameter list, so dependency
		/// subscriptions from the earlier Init can no longer be found by UnInit.
		/// </summary>
		public void Init(ManagerBase manager)
		{
			// clear List
			mContentParameters.Clear();

			mManager = manager;
			// Becomes true if any parameter in the current group exists, and then decides whether
			// that group's panel is shown at all.
			bool subscribe = false;

			// init all controls
			// init Input Line2 Action
			il2TrainCodeParameter = (BooleanParameter) ((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[il2TrainCodePathId];
			// Added even when null so the list always has all seven entries; the dependency passes
			// skip the nulls.
			mContentParameters.Add(il2TrainCodeParameter);
			if (il2TrainCodeParameter != null)
			{
				checkBoxTrainCode.Visible = true;
				// The checkbox is seeded before ValueChanged is hooked, so the CheckedChanged
				// write-back of this same value runs before this control listens to the parameter.
				checkBoxTrainCode.Checked = il2TrainCodeParameter.Value;
				subscribe = true;
				il2TrainCodeParameter.ValueChanged += new ParameterValueChangedHandler(il2TrainCodeParameter_ValueChanged);
			}
			else
			{
				checkBoxTrainCode.Visible = false;
				// A missing parameter is not an error: the option is simply hidden and a
				// warning-level debug line is emitted.
				Utils.Debug.print(this, Debug.dbgLevel.Warning5, "il2TrainCodeParameter parameter not present for Setup");
			}

			il2OptBrightnessParameter = (BooleanParameter) ((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[il2OptBrightnessPathId];
			mContentParameters.Add(il2OptBrightnessParameter);
			if (il2OptBrightnessParameter != null)
			{
				checkBoxOptimizeBrightness.Visible = true;
				checkBoxOptimizeBrightness.Checked = il2OptBrightnessParameter.Value;
				subscribe = true;
				il2OptBrightnessParameter.ValueChanged += new ParameterValueChangedHandler(il2OptBrightnessParameter_ValueChanged);
			}
			else
			{
				checkBoxOptimizeBrightness.Visible = false;
				Utils.Debug.print(this, Debug.dbgLevel.Warning5, "il2OptBrightnessParameter parameter not present for Setup");
			}

			il2SetMatchStringParameter = (BooleanParameter) ((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[il2SetMatchStringPathId];
			mContentParameters.Add(il2SetMatchStringParameter);
			if (il2SetMatchStringParameter != null)
			{
				checkBoxSetMatchString.Visible = true;
				checkBoxSetMatchString.Checked = il2SetMatchStringParameter.Value;
				subscribe = true;
				il2SetMatchStringParameter.ValueChanged += new ParameterValueChangedHandler(il2SetMatchStringParameter_ValueChanged);
			}
			else
			{
				checkBoxSetMatchString.Visible = false;
				Utils.Debug.print(this, Debug.dbgLevel.Warning5, "il2SetMatchStringParameter parameter not present for Setup");
			}

			// Example: if only the Train code entry exists, subscribe is true and the panel shows
			// with one checkbox; if none of the three exist, the whole panel is hidden.
			panelInputLine2Action.Visible = subscribe;
			// Reset so the 3-second group's visibility is decided only by its own three
			// parameters.
			subscribe = false;

			// input 3-second-button-press
			tsTrainCodeParameter = (BooleanParameter) ((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[tsTrainCodePathId];
			mContentParameters.Add(tsTrainCodeParameter);
			if (tsTrainCodeParameter != null)
			{
				checkBoxTSTrainCode.Visible = true;
				checkBoxTSTrainCode.Checked = tsTrainCodeParameter.Value;
				subscribe = true;
				tsTrainCodeParameter.ValueChanged += new ParameterValueChangedHandler(tsTrainCodeParameter_ValueChanged);
			}
			else
			{
				checkBoxTSTrainCode.Visible = false;
				Utils.Debug.print(this, Debug.dbgLevel.Warning5, "tsTrainCodeParameter parameter not present for Setup");
			}

			tsOptBrightnessParameter = (BooleanParameter) ((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[tsOptBrightnessPathId];
			mContentParameters.Add(tsOptBrightnessParameter);
			if (tsOptBrightnessParameter != null)
			{
				checkBoxTSOptBrightness.Visible = true;
				checkBoxTSOptBrightness.Checked = tsOptBrightnessParameter.Value;
				subscribe = true;
				tsOptBrightnessParameter.ValueChanged += new ParameterValueChangedHandler(tsOptBrightnessParameter_ValueChanged);
			}
			else
			{
				checkBoxTSOptBrightness.Visible = false;
				Utils.Debug.print(this, Debug.dbgLevel.Warning5, "tsOptBrightnessParameter parameter not present for Setup");
			}

			tsSetMatchStringParameter = (BooleanParameter) ((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[tsSetMatchStringPathId];
			mContentParameters.Add(tsSetMatchStringParameter);
			if (tsSetMatchStringParameter != null)
			{
				checkBoxTSSetMatchString.Visible = true;
				checkBoxTSSetMatchString.Checked = tsSetMatchStringParameter.Value;
				subscribe = true;
				tsSetMatchStringParameter.ValueChanged += new ParameterValueChangedHandler(tsSetMatchStringParameter_ValueChanged);
			}
			else
			{
				checkBoxTSSetMatchString.Visible = false;
				Utils.Debug.print(this, Debug.dbgLevel.Warning5, "tsSetMatchStringParameter parameter not present for Setup");
			}
			// Panel visibility is fixed here; later Show re-evaluation changes individual
			// checkboxes but not this panel.
			panelThreeSecondAction.Visible = subscribe;

			disableButtonParameter = (BooleanParameter) ((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[disableButtonPathId];
			mContentParameters.Add(disableButtonParameter);
			// Unlike the grouped options, this one does not touch the subscribe flag.
			if (disableButtonParameter != null)
			{
				checkBoxDisableButton.Visible = true;
				checkBoxDisableButton.Checked = disableButtonParameter.Value;
				disableButtonParameter.ValueChanged += new ParameterValueChangedHandler(disableButtonParameter_ValueChanged);
			}
			else
			{
				checkBoxDisableButton.Visible = false;
				Utils.Debug.print(this, Debug.dbgLevel.Warning5, "disableButtonParameter parameter not present for Setup");
			}

			// Must come after all seven fields are assigned, because the initial re-evaluation it
			// triggers reads those fields.
			SubscribeDependentParams();
		}

		/// <summary>
		/// For each present parameter, asks the manager which parameters its Show and State
		/// expressions depend on, and hooks the shared re-evaluation handler to each of them. It
		/// then calls that handler once directly, so Visible and Enabled reflect the expressions
		/// immediately rather than only after the first dependency change.
		/// </summary>
		private void SubscribeDependentParams()
		{
			ContentParameterCollection dependentOn;
		
			foreach (ContentParameter contentParameter in mContentParameters)
			{
				// if  parameter is not there then there is no dependency
				if (contentParameter != null)
				{
					// A fresh collection per parameter, filled by both calls below, so Show and
					// State dependencies of one parameter are handled together.
					dependentOn = new ContentParameterCollection();
					mManager.ExpressionDependsOn(contentParameter.Show,
						contentParameter, dependentOn);
					mManager.ExpressionDependsOn(contentParameter.State,
						contentParameter, dependentOn);
					
					foreach (ContentParameter dependingContentParameter in dependentOn.ToArray())
					{	// subscribe depending parameters
						if (dependingContentParameter != null)
						{
							dependingContentParameter.ValueChanged += new ParameterValueChangedHandler(
								paramToSubscribe_ValueChanged);
						}
					}
				}
			}
			// set the Visibility and State upon initialization
			paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
		}

		/// <summary>
		/// Removes the seven per-parameter sync handlers; the null checks mirror Init, where
		/// handlers were added only for parameters that exist.
		/// </summary>
		public void UnInit()
		{
			if (il2TrainCodeParameter != null)
			{
				il2TrainCodeParameter.ValueChanged -= new ParameterValueChangedHandler(il2TrainCodeParameter_ValueChanged);
			}
			if (il2OptBrightnessParameter != null)
			{
				il2OptBrightnessParameter.ValueChanged -= new ParameterValueChangedHandler(il2OptBrightnessParameter_ValueChanged);
			}
			if (il2SetMatchStringParameter != null)
			{
				il2SetMatchStringParameter.ValueChanged -= new ParameterValueChangedHandler(il2SetMatchStringParameter_ValueChanged);
			}
			if (tsTrainCodeParameter != null)
			{
				tsTrainCodeParameter.ValueChanged -= new ParameterValueChangedHandler(tsTrainCodeParameter_ValueChanged);
			}
			if (tsOptBrightnessParameter != null)
			{
				tsOptBrightnessParameter.ValueChanged -= new ParameterValueChangedHandler(tsOptBrightnessParameter_ValueChanged);
			}
			if (tsSetMatchStringParameter != null)
			{
				tsSetMatchStringParameter.ValueChanged -= new ParameterValueChangedHandler(tsSetMatchStringParameter_ValueChanged);
			}
			if (disableButtonParameter != null)
			{
				disableButtonParameter.ValueChanged -= new ParameterValueChangedHandler(disableButtonParameter_ValueChanged);
			}
			// Dependencies are recomputed instead of stored, so this matches Init only if the
			// expressions and the parameter list are unchanged since Init.
			UnSubscribeDependentParams();
		}

		/// <summary>
		/// Repeats the dependency discovery from SubscribeDependentParams step for step, but
		/// removes the handler instead of adding it; no re-evaluation follows.
		/// </summary>
		private void UnSubscribeDependentParams()
		{
			ContentParameterCollection dependentOn;
		
			foreach (ContentParameter contentParameter in mContentParameters)
			{
				// if this parameter is not there then there is no dependency
				if (contentParameter != null)
				{
					// Built the same way as in the subscribe pass, so that the same dependency set
					// is found.
					dependentOn = new ContentParameterCollection();
					mManager.ExpressionDependsOn(contentParameter.Show,
						contentParameter, dependentOn);
					mManager.ExpressionDependsOn(contentParameter.State,
						contentParameter, dependentOn);
					
					foreach (ContentParameter dependingContentParameter in dependentOn.ToArray())
					{	// unsubscribe depending parameters
						if (dependingContentParameter != null)
						{
							dependingContentParameter.ValueChanged -= new ParameterValueChangedHandler(
								paramToSubscribe_ValueChanged);
						}
					}
				}
			}
		}

		/// <summary>
		/// Parameter-to-checkbox direction. The CheckBox raises CheckedChanged only when Checked
		/// actually changes, so the write-back that follows carries the same value and the exchange
		/// stops there.
		/// </summary>
		private void il2TrainCodeParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			checkBoxTrainCode.Checked = il2TrainCodeParameter.Value;
		}

		private void il2OptBrightnessParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			checkBoxOptimizeBrightness.Checked = il2OptBrightnessParameter.Value;
		}

		private void il2SetMatchStringParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			checkBoxSetMatchString.Checked = il2SetMatchStringParameter.Value;
		}

		private void tsTrainCodeParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			checkBoxTSTrainCode.Checked = tsTrainCodeParameter.Value;
		}
		
		private void tsOptBrightnessParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			checkBoxTSOptBrightness.Checked = tsOptBrightnessParameter.Value;
		}

		private void tsSetMatchStringParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			checkBoxTSSetMatchString.Checked = tsSetMatchStringParameter.Value;
		}

		private void disableButtonParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			checkBoxDisableButton.Checked = disableButtonParameter.Value;
		}

		/// <summary>
		/// Checkbox-to-parameter direction; it assumes Init found this parameter, and the checkbox
		/// is hidden when it did not.
		/// </summary>
		private void checkBoxTrainCode_CheckedChanged(object sender, System.EventArgs e)
		{
			il2TrainCodeParameter.Value = checkBoxTrainCode.Checked;
		}

		private void checkBoxOptimizeBrightness_CheckedChanged(object sender, System.EventArgs e)
		{
			il2OptBrightnessParameter.Value = checkBoxOptimizeBrightness.Checked;
		}

		private void checkBoxSetMatchString_CheckedChanged(object sender, System.EventArgs e)
		{
			il2SetMatchStringParameter.Value = checkBoxSetMatchString.Checked;
		}

		private void checkBoxTSTrainCode_CheckedChanged(object sender, System.EventArgs e)
		{
			tsTrainCodeParameter.Value = checkBoxTSTrainCode.Checked;
		}

		private void checkBoxTSOptBrightness_CheckedChanged(object sender, System.EventArgs e)
		{
			tsOptBrightnessParameter.Value = checkBoxTSOptBrightness.Checked;
		}

		private void checkBoxTSSetMatchString_CheckedChanged(object sender, System.EventArgs e)
		{
			tsSetMatchStringParameter.Value = checkBoxTSSetMatchString.Checked;
		}

		private void checkBoxDisableButton_CheckedChanged(object sender, System.EventArgs e)
		{
			disableButtonParameter.Value = checkBoxDisableButton.Checked;
		}

		/// <summary>
		/// Runs on every layout pass and forces the control to the panel's designer size (456 by
		/// 480), so a parent cannot stretch it.
		/// </summary>
		private void SetupStandard_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
			panelBack.Location = new Point(0, 0);
			this.Size = panelBack.Size;
		}

		/// <summary>
		/// Shared handler for every dependency parameter. Any change in any of them re-evaluates
		/// Show into Visible and State into Enabled for all seven present parameters, because the
		/// handler does not check which parameter fired. It can override the visibility Init gave a
		/// checkbox, but only for parameters that exist.
		/// </summary>
		private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			if(il2TrainCodeParameter != null)
			{
				// Show and State are each evaluated against their own parameter as context.
				checkBoxTrainCode.Visible = mManager.EvaluateExpression(il2TrainCodeParameter.Show, il2TrainCodeParameter);
				checkBoxTrainCode.Enabled = mManager.EvaluateExpression(il2TrainCodeParameter.State, il2TrainCodeParameter);
			}

			if (il2OptBrightnessParameter != null)
			{
				checkBoxOptimizeBrightness.Visible = mManager.EvaluateExpression(il2OptBrightnessParameter.Show, il2OptBrightnessParameter);
				checkBoxOptimizeBrightness.Enabled = mManager.EvaluateExpression(il2OptBrightnessParameter.State, il2OptBrightnessParameter);
			}

			if (il2SetMatchStringParameter != null)
			{
				checkBoxSetMatchString.Visible = mManager.EvaluateExpression(il2SetMatchStringParameter.Show, il2SetMatchStringParameter);
				checkBoxSetMatchString.Enabled = mManager.EvaluateExpression(il2SetMatchStringParameter.State, il2SetMatchStringParameter);
			}

			if(tsTrainCodeParameter != null)
			{
				checkBoxTSTrainCode.Visible = mManager.EvaluateExpression(tsTrainCodeParameter.Show, tsTrainCodeParameter);
				checkBoxTSTrainCode.Enabled = mManager.EvaluateExpression(tsTrainCodeParameter.State, tsTrainCodeParameter);
			}

			if (tsOptBrightnessParameter != null)
			{
				checkBoxTSOptBrightness.Visible = mManager.EvaluateExpression(tsOptBrightnessParameter.Show, tsOptBrightnessParameter);
				checkBoxTSOptBrightness.Enabled = mManager.EvaluateExpression(tsOptBrightnessParameter.State, tsOptBrightnessParameter);
			}

			if (tsSetMatchStringParameter != null)
			{
				checkBoxTSSetMatchString.Visible = mManager.EvaluateExpression(tsSetMatchStringParameter.Show, tsSetMatchStringParameter);
				checkBoxTSSetMatchString.Enabled = mManager.EvaluateExpression(tsSetMatchStringParameter.State, tsSetMatchStringParameter);
			}

			// The disable-button option follows the same Show and State rules, even though it sits
			// outside both group panels.
			if (disableButtonParameter != null)
			{
				checkBoxDisableButton.Visible = mManager.EvaluateExpression(disableButtonParameter.Show, disableButtonParameter);
				checkBoxDisableButton.Enabled = mManager.EvaluateExpression(disableButtonParameter.State, disableButtonParameter);
			}

		}
	}
}
