/*
 * Binds a camera settings panel to four setup parameters, found by path in a setup tree: an
 * auto-regulation toggle, target brightness, exposure and gain. Init must run first. It looks up
 * each parameter, hides the controls whose parameter is absent, sets slider ranges and values, and
 * subscribes to each parameter's ValueChanged so the controls follow the parameters. User edits go
 * back to the parameters when a slider key or mouse button is released, or when the radio
 * selection changes. Group visibility and enabled state are re-evaluated through the manager from
 * each parameter's Show and State expressions. UnInit detaches the handlers that Init attached.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.Utils;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.UIBase;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	public class CameraControlContainer : UserControl
	{
		/// <summary>
		/// Keys into setup.ContentDataObjects. Init casts each lookup to a fixed parameter type, so
		/// each path must map to a parameter of that type or give null.
		/// </summary>
		private string autoRegulationPathId = "/Camera/Auto regulation";
		private string targetBrightnessPathId = "/Camera/Target brightness";
		private string exposurePathId = "/Camera/IT5k Exposure [s]";
		private string gainPathId = "/Camera/IT5k Gain";

		/// <summary>
		/// Set by Init. It is used for expression dependency lookup, expression evaluation and the
		/// single-acquire worker, so it must be assigned before SubscribeDependentParams or any
		/// handler runs.
		/// </summary>
		private ManagerBase mManager;

		private BooleanParameter autoRegulationParameter;
		private IntegerParameter targetBrightnessParameter;
		private EnumerationParameter exposureParameter;
		private IntegerParameter gainParameter;
		private Panel panelBack;
		private GroupBox groupBoxAuto;
		private RadioButton radioButtonAuto;
		private Label labelTargetBrightness;
		private TrackBar trackBarBrightness;
		private GroupBox groupBoxManual;
		private RadioButton radioButtonManual;
		private Label labelGain;
		private Label labelExposure;
		private TrackBar trackBarGain;
		private TrackBar trackBarExposure;
		/// <summary>
		/// Holds the last known Show result for gain and exposure. paramToSubscribe_ValueChanged
		/// ORs the two flags to decide whether groupBoxManual is shown. A missing parameter keeps
		/// the false set by Init.
		/// </summary>
		private bool gainVisible;
		private bool exposureVisible;
		private Label labelTargetBrightnessMin;
		private Label labelTargetBrightnessMax;
		private Label labelGainLowest;
		private Label labelGainHighest;
		private Label labelExposureLongest;
		private Label labelExposureShortest;
		private System.ComponentModel.Container components = null;

		public CameraControlContainer() { 
			InitializeComponent();
		}

        /// <summary>
        /// Must be called separately after construction, because InitializeComponent leaves
        /// placeholder texts on most labels.
        /// </summary>
        public void SetLanguage() {
            groupBoxAuto.Text = UIResources.GetString("rbAuto");
            labelTargetBrightness.Text = UIResources.GetString("lblBrightness");
            groupBoxManual.Text = UIResources.GetString("rbManual");
            labelGain.Text = UIResources.GetString("lblGain");
            labelExposure.Text = UIResources.GetString("lblExposure");
            labelExposureShortest.Text = UIResources.GetString("lblExposureShortest");
            labelExposureLongest.Text = UIResources.GetString("lblExposureLongest");
            labelGainLowest.Text = UIResources.GetString("lblGainLowest");
            labelGainHighest.Text = UIResources.GetString("lblGainHighest");
        }

		protected override void Dispose( bool disposing ) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Both radio buttons are placed directly on panelBack, next to the group boxes rather than
		/// inside them. WinForms groups radio buttons by parent container, so they form one group
		/// and checking one clears the other. The designer ranges (gain 1..19, brightness 0..255)
		/// are replaced in Init when the parameters exist.
		/// </summary>
		private void InitializeComponent() {
			this.panelBack = new System.Windows.Forms.Panel();
      this.groupBoxManual = new System.Windows.Forms.GroupBox();
      this.labelExposureShortest = new System.Windows.Forms.Label();
      this.labelExposureLongest = new System.Windows.Forms.Label();
      this.labelGainHighest = new System.Windows.Forms.Label();
      this.labelGainLowest = new System.Windows.Forms.Label();
      this.trackBarExposure = new System.Windows.Forms.TrackBar();
      this.trackBarGain = new System.Windows.Forms.TrackBar();
      this.labelExposure = new System.Windows.Forms.Label();
      this.labelGain = new System.Windows.Forms.Label();
      this.groupBoxAuto = new System.Windows.Forms.GroupBox();
      this.labelTargetBrightnessMax = new System.Windows.Forms.Label();
      this.labelTargetBrightnessMin = new System.Windows.Forms.Label();
      this.trackBarBrightness = new System.Windows.Forms.TrackBar();
      this.labelTargetBrightness = new System.Windows.Forms.Label();
      this.radioButtonManual = new System.Windows.Forms.RadioButton();
      this.radioButtonAuto = new System.Windows.Forms.RadioButton();
      this.panelBack.SuspendLayout();
      this.groupBoxManual.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarExposure)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarGain)).BeginInit();
      this.groupBoxAuto.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarBrightness)).BeginInit();
      this.SuspendLayout();
      // 
      // panelBack
      // 
      this.panelBack.Controls.Add(this.groupBoxManual);
      this.panelBack.Controls.Add(this.groupBoxAuto);
      this.panelBack.Controls.Add(this.radioButtonManual);
      this.panelBack.Controls.Add(this.radioButtonAuto);
      this.panelBack.Location = new System.Drawing.Point(8, 0);
      this.panelBack.Name = "panelBack";
      this.panelBack.Size = new System.Drawing.Size(320, 288);
      this.panelBack.TabIndex = 0;
      // 
      // groupBoxManual
      // 
      this.groupBoxManual.Controls.Add(this.labelExposureShortest);
      this.groupBoxManual.Controls.Add(this.labelExposureLongest);
      this.groupBoxManual.Controls.Add(this.labelGainHighest);
      this.groupBoxManual.Controls.Add(this.labelGainLowest);
      this.groupBoxManual.Controls.Add(this.trackBarExposure);
      this.groupBoxManual.Controls.Add(this.trackBarGain);
      this.groupBoxManual.Controls.Add(this.labelExposure);
      this.groupBoxManual.Controls.Add(this.labelGain);
      this.groupBoxManual.ForeColor = System.Drawing.SystemColors.ControlText;
      this.groupBoxManual.Location = new System.Drawing.Point(24, 136);
      this.groupBoxManual.Name = "groupBoxManual";
      this.groupBoxManual.Size = new System.Drawing.Size(296, 144);
      this.groupBoxManual.TabIndex = 1;
      this.groupBoxManual.TabStop = false;
      // 
      // labelExposureShortest
      // 
      this.labelExposureShortest.Location = new System.Drawing.Point(82, 116);
      this.labelExposureShortest.Name = "labelExposureShortest";
      this.labelExposureShortest.Size = new System.Drawing.Size(108, 13);
      this.labelExposureShortest.TabIndex = 8;
      this.labelExposureShortest.Text = "label4";
      // 
      // labelExposureLongest
      // 
      this.labelExposureLongest.Location = new System.Drawing.Point(177, 116);
      this.labelExposureLongest.Name = "labelExposureLongest";
      this.labelExposureLongest.Size = new System.Drawing.Size(93, 13);
      this.labelExposureLongest.TabIndex = 7;
      this.labelExposureLongest.Text = "label1";
      this.labelExposureLongest.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // labelGainHighest
      // 
      this.labelGainHighest.Location = new System.Drawing.Point(169, 52);
      this.labelGainHighest.Name = "labelGainHighest";
      this.labelGainHighest.Size = new System.Drawing.Size(101, 13);
      this.labelGainHighest.TabIndex = 6;
      this.labelGainHighest.Text = "label1";
      this.labelGainHighest.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // labelGainLowest
      // 
      this.labelGainLowest.Location = new System.Drawing.Point(82, 52);
      this.labelGainLowest.Name = "labelGainLowest";
      this.labelGainLowest.Size = new System.Drawing.Size(99, 13);
      this.labelGainLowest.TabIndex = 5;
      this.labelGainLowest.Text = "label1";
      // 
      // trackBarExposure
      // 
      this.trackBarExposure.Location = new System.Drawing.Point(74, 80);
      this.trackBarExposure.Name = "trackBarExposure";
      this.trackBarExposure.Size = new System.Drawing.Size(202, 45);
      this.trackBarExposure.TabIndex = 4;
      this.trackBarExposure.TickStyle = System.Windows.Forms.TickStyle.None;
      this.trackBarExposure.KeyUp += new System.Windows.Forms.KeyEventHandler(this.trackBarExposure_KeyUp);
      this.trackBarExposure.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBarExposure_MouseUp);
      // 
      // trackBarGain
      // 
      this.trackBarGain.Location = new System.Drawing.Point(74, 16);
      this.trackBarGain.Maximum = 19;
      this.trackBarGain.Minimum = 1;
      this.trackBarGain.Name = "trackBarGain";
      this.trackBarGain.Size = new System.Drawing.Size(202, 45);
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
      this.labelExposure.Size = new System.Drawing.Size(100, 23);
      this.labelExposure.TabIndex = 2;            
      this.labelExposure.Text = "Exposure:";
      // 
      // labelGain
      // 
      this.labelGain.Location = new System.Drawing.Point(8, 24);
      this.labelGain.Name = "labelGain";
      this.labelGain.Size = new System.Drawing.Size(100, 23);
      this.labelGain.TabIndex = 1;            
      this.labelGain.Text = "Gain:";
      // 
      // groupBoxAuto
      // 
      this.groupBoxAuto.Controls.Add(this.labelTargetBrightnessMax);
      this.groupBoxAuto.Controls.Add(this.labelTargetBrightnessMin);
      this.groupBoxAuto.Controls.Add(this.trackBarBrightness);
      this.groupBoxAuto.Controls.Add(this.labelTargetBrightness);
      this.groupBoxAuto.ForeColor = System.Drawing.SystemColors.ControlText;
      this.groupBoxAuto.Location = new System.Drawing.Point(24, 8);
      this.groupBoxAuto.Name = "groupBoxAuto";
      this.groupBoxAuto.Size = new System.Drawing.Size(296, 112);
      this.groupBoxAuto.TabIndex = 0;
      this.groupBoxAuto.TabStop = false;
      // 
      // labelTargetBrightnessMax
      // 
      this.labelTargetBrightnessMax.Location = new System.Drawing.Point(209, 93);
      this.labelTargetBrightnessMax.Name = "labelTargetBrightnessMax";
      this.labelTargetBrightnessMax.Size = new System.Drawing.Size(51, 13);
      this.labelTargetBrightnessMax.TabIndex = 4;
      this.labelTargetBrightnessMax.Text = "label1";
      this.labelTargetBrightnessMax.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // labelTargetBrightnessMin
      // 
      this.labelTargetBrightnessMin.Location = new System.Drawing.Point(30, 93);
      this.labelTargetBrightnessMin.Name = "labelTargetBrightnessMin";
      this.labelTargetBrightnessMin.Size = new System.Drawing.Size(51, 13);
      this.labelTargetBrightnessMin.TabIndex = 3;
      this.labelTargetBrightnessMin.Text = "label1";
      // 
      // trackBarBrightness
      // 
      this.trackBarBrightness.LargeChange = 20;
      this.trackBarBrightness.Location = new System.Drawing.Point(24, 56);
      this.trackBarBrightness.Maximum = 255;
      this.trackBarBrightness.Name = "trackBarBrightness";
      this.trackBarBrightness.Size = new System.Drawing.Size(240, 45);
      this.trackBarBrightness.TabIndex = 2;
      this.trackBarBrightness.TickFrequency = 50;
      this.trackBarBrightness.TickStyle = System.Windows.Forms.TickStyle.None;
      this.trackBarBrightness.KeyUp += new System.Windows.Forms.KeyEventHandler(this.trackBarBrightness_KeyUp);
      this.trackBarBrightness.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBarBrightness_MouseUp);
      // 
      // labelTargetBrightness
      // 
      this.labelTargetBrightness.Location = new System.Drawing.Point(27, 28);
      this.labelTargetBrightness.Name = "labelTargetBrightness";
      this.labelTargetBrightness.Size = new System.Drawing.Size(100, 16);
      this.labelTargetBrightness.TabIndex = 1;
      this.labelTargetBrightness.Text = "Target Brightness";
      // 
      // radioButtonManual
      // 
      this.radioButtonManual.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.radioButtonManual.Location = new System.Drawing.Point(8, 136);
      this.radioButtonManual.Name = "radioButtonManual";
      this.radioButtonManual.Size = new System.Drawing.Size(16, 24);
      this.radioButtonManual.TabIndex = 0;
      this.radioButtonManual.CheckedChanged += new System.EventHandler(this.radioButtonManual_CheckedChanged_1);
      // 
      // radioButtonAuto
      // 
      this.radioButtonAuto.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.radioButtonAuto.Location = new System.Drawing.Point(8, 8);
      this.radioButtonAuto.Name = "radioButtonAuto";
      this.radioButtonAuto.Size = new System.Drawing.Size(15, 24);
      this.radioButtonAuto.TabIndex = 0;
      this.radioButtonAuto.CheckedChanged += new System.EventHandler(this.radioButtonAuto_CheckedChanged_1);
      // 
      // CameraControlContainer
      // 
      this.Controls.Add(this.panelBack);
      this.Name = "CameraControlContainer";
      this.Size = new System.Drawing.Size(368, 296);
      this.VisibleChanged += new System.EventHandler(this.CameraControlContainer_VisibleChanged);
      this.panelBack.ResumeLayout(false);
      this.groupBoxManual.ResumeLayout(false);
      this.groupBoxManual.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarExposure)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarGain)).EndInit();
      this.groupBoxAuto.ResumeLayout(false);
      this.groupBoxAuto.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarBrightness)).EndInit();
      this.ResumeLayout(false);

		}

		/// <summary>
		/// Returns the four parameters in a fixed order and keeps null entries for missing ones.
		/// Both dependency walks skip the nulls.
		/// </summary>
		public ArrayList GetParameters() {
			ArrayList list = new ArrayList();
			list.Add(gainParameter);
			list.Add(exposureParameter);
			list.Add(targetBrightnessParameter);
			list.Add(autoRegulationParameter);
			return list;
		}

		public void Init(SetupTree setup, ManagerBase manager) {
			mManager = manager;

      bool hasValidParameters = false;

			// When the lookup gives null, both radio buttons are hidden and no handler is
			// attached. Later code that reads autoRegulationParameter checks for null first.
			autoRegulationParameter = (BooleanParameter) setup.ContentDataObjects[autoRegulationPathId];
			if (autoRegulationParameter == null) {
              radioButtonAuto.Visible = false;
              radioButtonManual.Visible = false;
              Debug.print(this, Debug.Level.DEVELOPMENT, "Auto Regulation parameter not present for Setup");
          } else {
              // Add the Auto Toggle if it's there
              radioButtonAuto.Visible = true;
              radioButtonManual.Visible = true;

              // Checking a radio button here raises its CheckedChanged handler. The auto handler
              // writes only when the value differs, so seeding does not write back.
              bool val = autoRegulationParameter.Value;
              if (val) {
                  radioButtonAuto.Checked = true;
              } else {
                  radioButtonManual.Checked = true;
              }
              // Only the auto-regulation parameter sets this flag. A setup with target brightness
              // but no auto regulation therefore hides groupBoxAuto here.
              hasValidParameters = true;
              autoRegulationParameter.ValueChanged += new ParameterValueChangedHandler(autoRegulationParameter_ValueChanged);
          }
          targetBrightnessParameter = (IntegerParameter) setup.ContentDataObjects[targetBrightnessPathId];
          
          if(targetBrightnessParameter == null) {
              trackBarBrightness.Visible = false;
              Debug.print(this, Debug.Level.DEVELOPMENT, "Target Brightness parameter not present for Setup");
          }else {
              trackBarBrightness.Visible = true;
              trackBarBrightness.Value = targetBrightnessParameter.Value;
              trackBarBrightness.Text = targetBrightnessParameter.ValueString;

              // Show the min and max values under the
              // Target Brightness trackbar.
              trackBarBrightness.Minimum  = targetBrightnessParameter.Min;
              // The min and max labels show the parameter's own bounds, which also become the
              // slider range.
              labelTargetBrightnessMin.Text = targetBrightnessParameter.Min.ToString();
              labelTargetBrightnessMax.Text = targetBrightnessParameter.Max.ToString();
              trackBarBrightness.Maximum = targetBrightnessParameter.Max;

              targetBrightnessParameter.ValueChanged += new ParameterValueChangedHandler(targetBrightnessParameter_ValueChanged);
          }

          // Decide should you show the Auto Groupbox ?
          if(hasValidParameters) {
              groupBoxAuto.Visible = true;
          }else {
              groupBoxAuto.Visible = false;
          }
          // Reset so the manual group's visibility depends only on exposure and gain.
          hasValidParameters = false;

          exposureParameter = (EnumerationParameter) setup.ContentDataObjects[exposurePathId];
          
          if(exposureParameter == null) {
              exposureVisible = false;             
              trackBarExposure.Visible = false;
              labelExposure.Visible = false;
              Debug.print(this, Debug.Level.DEVELOPMENT, "Exposure parameter not present for Setup");
          }else {
              exposureVisible = true;
              labelExposure.Visible = true;
              trackBarExposure.Visible = true;
              // The slider position is an index into the enumeration items, so the range is
              // 0..Count-1; for example, five items give 0..4. With no items, Maximum keeps its
              // previous value.
              trackBarExposure.Minimum = 0;
              if(exposureParameter.Items2Val.Count > 0) {
                  trackBarExposure.Maximum = exposureParameter.Items2Val.Count - 1;
              }
              trackBarExposure.Value = exposureParameter.Value;
              hasValidParameters = true;
              exposureParameter.ValueChanged += new ParameterValueChangedHandler(exposureParameter_ValueChanged);
          }

          gainParameter = (IntegerParameter) setup.ContentDataObjects[gainPathId];
          if(gainParameter == null) {
              gainVisible = false;          
              trackBarGain.Visible = false;
              labelGain.Visible = false;
              Debug.print(this, Debug.Level.DEVELOPMENT, "Setup missing gain parameter");
          }else {
              gainVisible = true;           			
              trackBarGain.Visible = true;
              labelGain.Visible = true;
              hasValidParameters = true;
              // The range is set before Value so the value is placed within the parameter's own
              // bounds rather than the designer's 1..19.
              trackBarGain.Minimum = gainParameter.Min;
              trackBarGain.Maximum = gainParameter.Max;
              trackBarGain.Value = gainParameter.Value;
              gainParameter.ValueChanged += new ParameterValueChangedHandler(gainParameter_ValueChanged);
          }
            
          // Decide if we need to show the Manual Groupbox
          if(hasValidParameters)
          {
              groupBoxManual.Visible = true;
          }
          else
          {
              groupBoxManual.Visible = false;
          }

			// Runs last because it reads all four fields. It ends by evaluating the Show and State
			// expressions, which can override the visibility set above.
			SubscribeDependentParams();
		}

		/// <summary>
		/// For each present parameter, asks the manager which parameters its Show and State
		/// expressions depend on, collecting both into one collection.
		/// paramToSubscribe_ValueChanged is then hooked to each of them, so the layout is
		/// recalculated whenever a parameter it depends on changes.
		/// </summary>
		private void SubscribeDependentParams() {
			ArrayList parameters = GetParameters();
			foreach (ContentParameter param in parameters) {

				if (param != null) {

					ContentParameterCollection localParameters = 
						new ContentParameterCollection();
    
					mManager.ExpressionDependsOn(param.Show, param, localParameters);
					mManager.ExpressionDependsOn(param.State, param, localParameters);
				    
					foreach (ContentParameter p in localParameters.ToArray()) {
						if (p != null) {
							p.ValueChanged +=
								new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
						}
					}
				}
			}
			// Init settings based on initial parameters values
			paramToSubscribe_ValueChanged(this, 
				new ParameterValueChangedEventArgs(false));
		}

		/// <summary>
		/// Removing a newly created delegate works because delegates with the same target and
		/// method compare equal.
		/// </summary>
		public void UnInit(SetupTree setup, ManagerBase manager) {
			if (autoRegulationParameter != null) {
				autoRegulationParameter.ValueChanged -= 
					new ParameterValueChangedHandler(autoRegulationParameter_ValueChanged);
			}
			if (targetBrightnessParameter != null) {
				targetBrightnessParameter.ValueChanged -=  new ParameterValueChangedHandler(targetBrightnessParameter_ValueChanged);
			}
			if (exposureParameter != null) {
				exposureParameter.ValueChanged -= 
					new ParameterValueChangedHandler(exposureParameter_ValueChanged);
			}
			if (gainParameter != null) {
				gainParameter.ValueChanged -=
					new ParameterValueChangedHandler(gainParameter_ValueChanged);
			}
			UnSubscribeDependentParams();
		}

		/// <summary>
		/// Recomputes the dependency set instead of storing it. All handlers are removed only if
		/// the manager reports the same dependencies as at subscription, and mManager must still be
		/// set.
		/// </summary>
		private void UnSubscribeDependentParams() {
			ArrayList parameters = GetParameters();
			foreach (ContentParameter param in parameters) {
				if (param != null) {
					ContentParameterCollection localParameters = 
										new ContentParameterCollection();
    
					mManager.ExpressionDependsOn(param.Show, param, localParameters);
					mManager.ExpressionDependsOn(param.State, param, localParameters);

					foreach (ContentParameter p in localParameters.ToArray()) {
						if (p != null) {
							p.ValueChanged -=
								new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
						}
					}
				}
			}
		}

		/// <summary>
		/// Ignores changes while the control is hidden. CameraControlContainer_VisibleChanged
		/// re-syncs the radio buttons from the value when the control is shown again.
		/// </summary>
		private void autoRegulationParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e) {
			if (!Visible) {
				return;
			}
			bool val = autoRegulationParameter.Value;
			if (val) {
				radioButtonAuto.Checked = true;
			} else {
				radioButtonManual.Checked = true;
			}
		}
    
		/// <summary>
		/// Setting the slider's Value from code does not write back, because parameter writes
		/// happen only on key or mouse release.
		/// </summary>
		private void exposureParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e) {
			trackBarExposure.Value = exposureParameter.Value;
		}

		/// <summary>
		/// Same one-way update as exposure: the slider follows the parameter without echoing the
		/// value back.
		/// </summary>
		private void gainParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e) {
			trackBarGain.Text = gainParameter.ValueString;
			trackBarGain.Value = gainParameter.Value;
		}

		private void targetBrightnessParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e) {
			trackBarBrightness.Text = targetBrightnessParameter.ValueString;
			trackBarBrightness.Value = targetBrightnessParameter.Value;
		}

		/// <summary>
		/// Fires for whichever radio button changed, checked or unchecked. The comparison stops a
		/// loop with autoRegulationParameter_ValueChanged. For example, when the parameter becomes
		/// true, Auto is checked, this handler sees equal values and writes nothing.
		/// </summary>
		private void radioButtonAuto_CheckedChanged_1(object sender, System.EventArgs e) {
			if (autoRegulationParameter.Value != radioButtonAuto.Checked)  {
				autoRegulationParameter.Value = radioButtonAuto.Checked;
			}
		}

		/// <summary>
		/// Also fires when Init or a parameter sync checks Manual, not only on user clicks. The
		/// worker is looked up by the exposure parameter's path.
		/// </summary>
		private void radioButtonManual_CheckedChanged_1(object sender, System.EventArgs e) {
			// Trigger a single acquire when the user changes the mode back to manual
			if (radioButtonManual.Checked && 
				exposureParameter != null)  {
				mManager.GetGetOneWorker(exposureParameter.ParameterPathIdentifier).StartWorker();
			}
		}

		/// <summary>
		/// Written only on release, so dragging the slider does not send every intermediate value.
		/// </summary>
		private void trackBarBrightness_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
			targetBrightnessParameter.Value = trackBarBrightness.Value;
		}

		// We must handle both KeyUp and MouseUp explicitly in order to handle someone using of the
		// mouse wheel to adjust the target brightness.
		private void trackBarBrightness_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
			targetBrightnessParameter.Value = trackBarBrightness.Value;
		}

		private void trackBarGain_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
			gainParameter.Value = trackBarGain.Value;
		}

		// We must handle both KeyUp and MouseUp explicitly in order to handle someone using of the
		// mouse wheel to adjust the gain.
		private void trackBarGain_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
			gainParameter.Value = trackBarGain.Value;
		}

		private void trackBarExposure_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
			exposureParameter.Value = trackBarExposure.Value;
		}

		// We must handle both KeyUp and MouseUp explicitly in order to handle someone using of the
		// mouse wheel to adjust the exposure time.
		private void trackBarExposure_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
			exposureParameter.Value = trackBarExposure.Value;
		}

		/// <summary>
		/// Maps each parameter's Show expression to Visible and its State expression to Enabled.
		/// Unlike Init, groupBoxAuto's visibility here follows the target brightness parameter.
		/// </summary>
		private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e) {

			if (!Visible) {
				return;
			}

			// Update the Auto Image Control settings

			if (autoRegulationParameter != null) {
				// Both radio buttons take the same result, so they always appear and enable
				// together.
				radioButtonManual.Visible = radioButtonAuto.Visible
					= mManager.EvaluateExpression(
					autoRegulationParameter.Show,
					autoRegulationParameter);

				radioButtonManual.Enabled = radioButtonAuto.Enabled
					= mManager.EvaluateExpression(
					autoRegulationParameter.State,
					autoRegulationParameter);
			}
		
			if (targetBrightnessParameter != null) {
				groupBoxAuto.Visible = mManager.EvaluateExpression(
					targetBrightnessParameter.Show,
					targetBrightnessParameter);

				groupBoxAuto.Enabled = mManager.EvaluateExpression(
					targetBrightnessParameter.State,
					targetBrightnessParameter);
			}

            // Start as false so that a missing gain or exposure parameter counts as disabled.
            bool gainEnabled = false;
            bool exposureEnabled = false;
			// Update the Manual Image Control settings

			if (gainParameter != null) {
				gainVisible = mManager.EvaluateExpression(
					gainParameter.Show,
					gainParameter);

				gainEnabled = mManager.EvaluateExpression(
					gainParameter.State,
					gainParameter);
			}

			if (exposureParameter != null) {
				exposureVisible = mManager.EvaluateExpression(
					exposureParameter.Show,
					exposureParameter);
				
				exposureEnabled = mManager.EvaluateExpression(
					exposureParameter.State,
					exposureParameter);
			}

            // Shown if either control is shown. For example, gain hidden and exposure shown gives
            // a visible group.
            groupBoxManual.Visible = gainVisible || exposureVisible;
            // This is the same as OR. For example, gain disabled and exposure enabled gives an
            // enabled group; both disabled gives a disabled group.
            groupBoxManual.Enabled = gainEnabled ? true : exposureEnabled;
		}

		/// <summary>
		/// Both parameter handlers skip updates while the control is hidden, so this reapplies the
		/// radio state and expressions each time the control becomes visible.
		/// </summary>
		private void CameraControlContainer_VisibleChanged(object sender, System.EventArgs e) {			
			// Refresh the controls from the parameters when the control becomes visible.
			if(Visible && autoRegulationParameter != null) 
            {
                bool val = autoRegulationParameter.Value;
                if (val) 
				{
                    radioButtonAuto.Checked = true;
				}
				else 
				{
                    radioButtonManual.Checked = true;
                }
			}
			if (Visible) {
				paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
			}
    }
	}
}
