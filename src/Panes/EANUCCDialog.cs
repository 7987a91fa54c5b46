/*
 * A settings pane that ties two radio buttons to one enumeration parameter, found by path in the
 * manager's setup tree. Assigning a manager that has a SetupContainer runs Init, which finds the
 * parameter, shows only the buttons whose item names the parameter offers, checks the one matching
 * its current value and subscribes to changes. Checking a button writes the matching integer back
 * into the parameter, while parameter changes and becoming visible push the value back into the
 * buttons. The group box's visibility and enabled state follow the parameter's Show and State
 * expressions, re-evaluated whenever a parameter those expressions depend on changes. Assigning
 * null after a manager was set runs UnInit, which removes the subscriptions Init made.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Cognex.GalnoRia.DataMan.Utils;
using Cognex.GalnoRia.DataMan.UI;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	public class EANUCCDialog : PaneDialogBase
	{
		/// <summary>
		/// Filled by Init from the setup tree; stays null when the path is absent, and Init then
		/// hides the decode strategy panel.
		/// </summary>
		private EnumerationParameter dataTransmissionModeParameter = null;

		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.GroupBox groupBoxDataTransmissionMode;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel panelBack;
		private System.Windows.Forms.Panel panelDecodeStrategy;
		private System.Windows.Forms.RadioButton radioButtonStandard;
		private System.Windows.Forms.RadioButton radioButtonExtended;
		private ManagerBase mManager = null;
		/// <summary>
		/// Key into the setup's ContentDataObjects; the lookup yields null when the setup lacks
		/// this entry.
		/// </summary>
		private string dataTransmissionModePathId = "/1D Barcode/Decoder/EAN.UCC Composite/Data Transmission Mode";

		public EANUCCDialog()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		/// <summary>
		/// Sets the language of dialog as specified in UIResources.
		/// </summary>
		/// <remarks>
		/// This method sets the language of the dialog to the language as specified in UIResources.
		/// Override this method in Derived classes To Support language specific change at runtime.
		/// If not overridden, this method sets the default language (en-US) for the dialog.
		/// </remarks>
		public override void SetLanguage()
		{
			this.groupBoxDataTransmissionMode.Text = UIResources.GetString("gbDataTransmissionMode");
			this.radioButtonStandard.Text = UIResources.GetString("rbStandardLinear2D");
			this.radioButtonExtended.Text = UIResources.GetString("rbLinearOnly");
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
			base.Dispose (disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EANUCCDialog));
			this.panelBack = new System.Windows.Forms.Panel();
			this.panelDecodeStrategy = new System.Windows.Forms.Panel();
			this.groupBoxDataTransmissionMode = new System.Windows.Forms.GroupBox();
			this.radioButtonExtended = new System.Windows.Forms.RadioButton();
			this.radioButtonStandard = new System.Windows.Forms.RadioButton();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.panelBack.SuspendLayout();
			this.panelDecodeStrategy.SuspendLayout();
			this.groupBoxDataTransmissionMode.SuspendLayout();
			this.SuspendLayout();

			this.panelBack.Controls.Add(this.panelDecodeStrategy);
			this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBack.Location = new System.Drawing.Point(0, 32);
			this.panelBack.Name = "panelBack";
			this.panelBack.Size = new System.Drawing.Size(338, 127);
			this.panelBack.TabIndex = 2;
			this.panelBack.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);

			this.panelDecodeStrategy.Controls.Add(this.groupBoxDataTransmissionMode);
			this.panelDecodeStrategy.Location = new System.Drawing.Point(48, 24);
			this.panelDecodeStrategy.Name = "panelDecodeStrategy";
			this.panelDecodeStrategy.Size = new System.Drawing.Size(248, 87);
			this.panelDecodeStrategy.TabIndex = 0;

			// 
			// groupBoxDataTransmissionMode
			// 
			this.groupBoxDataTransmissionMode.Controls.Add(this.radioButtonExtended);
			this.groupBoxDataTransmissionMode.Controls.Add(this.radioButtonStandard);
			this.groupBoxDataTransmissionMode.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxDataTransmissionMode.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxDataTransmissionMode.Location = new System.Drawing.Point(0, 0);
			this.groupBoxDataTransmissionMode.Name = "groupBoxDataTransmissionMode";
			this.groupBoxDataTransmissionMode.Size = new System.Drawing.Size(248, 87);
			this.groupBoxDataTransmissionMode.TabIndex = 0;
			this.groupBoxDataTransmissionMode.TabStop = false;
			this.groupBoxDataTransmissionMode.Text = "Decode Strategy";
			// 
			// radioButtonExtended
			// 
			this.radioButtonExtended.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.helpProvider1.SetHelpString(this.radioButtonExtended, "This is just a dummy text");
			this.radioButtonExtended.Location = new System.Drawing.Point(24, 49);
			this.radioButtonExtended.Name = "radioButtonExtended";
			this.helpProvider1.SetShowHelp(this.radioButtonExtended, true);
			this.radioButtonExtended.Size = new System.Drawing.Size(160, 32);
			this.radioButtonExtended.TabIndex = 1;
			this.radioButtonExtended.Text = "Extended";
			this.radioButtonExtended.CheckedChanged += new System.EventHandler(this.radioButtonExtended_CheckedChanged);
			// 
			// radioButtonStandard
			// 
			this.radioButtonStandard.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.helpProvider1.SetHelpString(this.radioButtonStandard, "This is just a dummy text");
			this.radioButtonStandard.Location = new System.Drawing.Point(24, 16);
			this.radioButtonStandard.Name = "radioButtonStandard";
			this.helpProvider1.SetShowHelp(this.radioButtonStandard, true);
			this.radioButtonStandard.Size = new System.Drawing.Size(160, 32);
			this.radioButtonStandard.TabIndex = 0;
			this.radioButtonStandard.Text = "Standard";
			this.radioButtonStandard.CheckedChanged += new System.EventHandler(this.radioButtonStandard_CheckedChanged);

			this.Controls.Add(this.panelBack);
			this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
			this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
			this.Name = "EANUCCDialog";
			this.Size = new System.Drawing.Size(338, 159);
			this.VisibleChanged += new System.EventHandler(this.QRDialog_VisibleChanged);
			this.Controls.SetChildIndex(this.panelBack, 0);
			this.panelBack.ResumeLayout(false);
			this.panelDecodeStrategy.ResumeLayout(false);
			this.groupBoxDataTransmissionMode.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public void Init()
		{
			// Clearing first lets a repeated Init start with only this dialog's parameter instead
			// of adding it a second time.
			mContentParameters.Clear();

			dataTransmissionModeParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[dataTransmissionModePathId];
			// Added even when null; both the subscribe and the unsubscribe loops skip null
			// entries.
			mContentParameters.Add(dataTransmissionModeParameter);
			if (dataTransmissionModeParameter == null)
			{
				panelDecodeStrategy.Visible = false;
				Debug.print(this, 2, "DataMatrix Decode Strategy parameter not present for Setup");
			}
			else
			{
				panelDecodeStrategy.Visible = true;
                // A button is shown only if its item name is a key in Items2Val, so a setup
                // offering just one mode shows one button.
                radioButtonStandard.Visible = dataTransmissionModeParameter.Items2Val.Contains("Standard (linear and 2D)");
                radioButtonExtended.Visible = dataTransmissionModeParameter.Items2Val.Contains("Linear-only");

                // If the current description matches neither name, no button is checked; setting
                // Checked here also fires the CheckedChanged handler, which writes the same value
                // back.
                if (dataTransmissionModeParameter.ValueDescription.Equals("Standard (linear and 2D)"))
				{
					radioButtonStandard.Checked = true;
				}
                else if (dataTransmissionModeParameter.ValueDescription.Equals("Linear-only"))
				{
					radioButtonExtended.Checked = true;
				}

                dataTransmissionModeParameter.ValueChanged += new ParameterValueChangedHandler(this.dataTransmissionModeParameter_ValueChanged);
			}

			// Runs even when the parameter is missing, in which case the list holds only null and
			// the loop subscribes nothing.
			SubscribeDependentParams();
		}

		/// <summary>
		/// For each parameter, collects every parameter its Show and State expressions refer to and
		/// hooks their changes, then runs one refresh so the group box starts in the right state.
		/// </summary>
		private void SubscribeDependentParams()
		{
			foreach (ContentParameter parameter in mContentParameters)
			{
				if (parameter == null) continue;
				ContentParameterCollection cpc = new ContentParameterCollection();
				// Both calls fill the same collection, so a parameter named in both expressions
				// may appear twice and be hooked twice.
				mManager.ExpressionDependsOn(parameter.Show, parameter, cpc);
				mManager.ExpressionDependsOn(parameter.State, parameter, cpc);
				foreach (ContentParameter paramToSubscrobe in cpc.ToArray())
				{
					if (paramToSubscrobe == null) continue;
					paramToSubscrobe.ValueChanged += new ParameterValueChangedHandler(this.paramToSubscribe_ValueChanged);
				}
			}
			// once all parameter are subscribed, update all state and visibilty
			paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
		}

		public void UnInit()
		{
			if (dataTransmissionModeParameter != null)
			{
                // Removing a freshly built delegate works because delegates compare equal by
                // target and method.
                dataTransmissionModeParameter.ValueChanged -= new ParameterValueChangedHandler(this.dataTransmissionModeParameter_ValueChanged);
			}

			UnSubscribeDependentParams();
		}

		/// <summary>
		/// Rebuilds the dependency set exactly as SubscribeDependentParams does, so it detaches the
		/// same handlers as long as the expressions have not changed in between.
		/// </summary>
		private void UnSubscribeDependentParams()
		{
			foreach (ContentParameter parameter in mContentParameters)
			{
				if (parameter == null) continue;
				ContentParameterCollection cpc = new ContentParameterCollection();
				mManager.ExpressionDependsOn(parameter.Show, parameter, cpc);
				mManager.ExpressionDependsOn(parameter.State, parameter, cpc);
				foreach (ContentParameter paramToSubscrobe in cpc.ToArray())
				{
					if (paramToSubscrobe == null) continue;
					paramToSubscrobe.ValueChanged -= new ParameterValueChangedHandler(this.paramToSubscribe_ValueChanged);
				}
			}
		}

		private void panelBack_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
			// do nothing
		}
		public override ManagerBase Manager
		{
			get
			{
				return mManager;
			}
			set
			{
				// A non-null manager without a SetupContainer is stored but not initialised.
				if (value != null)
				{
					mManager = value;
					if (mManager.SetupContainer != null)
					{
						Init();
					}
				}
				else	// if setter is called with null value for Manager
				{	// then call UnInit to dettach this object from any event it was registered to
					// UnInit runs only when a manager was set before; mManager itself keeps its
					// old value.
					if (mManager != null)
					{
						UnInit();
					}
				}
			}
		}
		private void dataTransmissionModeParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// While hidden, updates are ignored; QRDialog_VisibleChanged brings the buttons back
			// in sync when the pane is shown.
			if (!this.Visible)
				return;
            switch (dataTransmissionModeParameter.ValueDescription)
            {
                case "Standard (linear and 2D)":
					radioButtonStandard.Checked = true;
					break;

				case "Linear-only":
					radioButtonExtended.Checked = true;
					break;

				default:
					Debug.print(this, 5, "Unexpected value in dataTransmissionModeParameter");
					break;
			}
		}
		private void radioButtonStandard_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
                // CheckedChanged fires for the button being unchecked as well, so only the newly
                // checked button writes a value.
                if (radioButtonStandard.Checked && dataTransmissionModeParameter.Items2Val.Contains("Standard (linear and 2D)"))
				{
                    // Items2Val maps the item name to its numeric value; for example, checking
                    // Standard writes whatever integer that map holds under "Standard (linear and
                    // 2D)".
                    dataTransmissionModeParameter.Value = (int)dataTransmissionModeParameter.Items2Val["Standard (linear and 2D)"];
				}
			}
			catch (Exception ex)
			{
				Debug.print(this, 3, ex);
			}
		}

		private void radioButtonExtended_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (radioButtonExtended.Checked && dataTransmissionModeParameter.Items2Val.Contains("Linear-only"))
				{
					dataTransmissionModeParameter.Value = (int)dataTransmissionModeParameter.Items2Val["Linear-only"];
				}
			}
			catch (Exception ex)
			{
				Debug.print(this, 3, ex);
			}
		}

		/// <summary>
		/// Re-evaluates the main parameter's Show and State expressions no matter which dependency
		/// raised the event.
		/// </summary>
		private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			if (!this.Visible)
				return;
			if (dataTransmissionModeParameter != null)
			{
				this.groupBoxDataTransmissionMode.Visible = this.mManager.EvaluateExpression(dataTransmissionModeParameter.Show, dataTransmissionModeParameter);
				this.groupBoxDataTransmissionMode.Enabled = this.mManager.EvaluateExpression(dataTransmissionModeParameter.State, dataTransmissionModeParameter);
			}
		}

		/// <summary>
		/// On becoming visible, restores the button selection and group box state, covering any
		/// changes skipped while the pane was hidden.
		/// </summary>
		private void QRDialog_VisibleChanged(object sender, System.EventArgs e)
		{
			if (this.Visible && dataTransmissionModeParameter != null)
			{
				switch (dataTransmissionModeParameter.ValueDescription)
				{
					case "Standard (linear and 2D)":
						radioButtonStandard.Checked = true;
						break;

					case "Linear-only":
						radioButtonExtended.Checked = true;
						break;

					default:
						Debug.print(this, 5, "Unexpected value in dataTransmissionModeParameter");
						break;
				}

				paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));

			}
		}
	}
}
