/*
 * Binds four QR decoder setup parameters, one strategy enumeration and three on/off flags, to two
 * radio buttons and three check boxes, with changes flowing both ways. Assigning a non-null
 * Manager whose SetupContainer is set runs Init, which looks each parameter up by path, hides the
 * control of any parameter that is absent, copies current values into the controls and subscribes
 * to ValueChanged. Control events write user edits back into the parameters.
 * SubscribeDependentParams also listens to every parameter that the Show and State expressions
 * depend on, so the controls' visibility and enabled state can be re-evaluated. Assigning null
 * runs UnInit, which removes those handlers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.Utils;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	/// <summary>
	/// Summary description for QRDialog.
	/// </summary>
	public class QRDialog : PaneDialogBase
	{
		/// <summary>
		/// Null when the setup has no entry at decodeStrategyPathId; the handlers here test these
		/// parameter fields for null before use, except the check box handlers and the radio button
		/// handlers, which rely on try/catch.
		/// </summary>
		private EnumerationParameter decodeStrategyParameter;
		private BooleanParameter model1Parameter;
		private BooleanParameter model2Parameter;
		private BooleanParameter microQRParameter;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.CheckBox checkBoxModel1;
		private System.Windows.Forms.CheckBox checkBoxMicroQR;
		private System.Windows.Forms.CheckBox  checkBoxModel2;
		private System.ComponentModel.Container components;
		private System.Windows.Forms.Panel panelBack;
		private System.Windows.Forms.Panel     panelDecodeStrategy;
		private System.Windows.Forms.GroupBox  groupBoxDecodeStrategy;
		private System.Windows.Forms.RadioButton radioButtonStandard;
		private System.Windows.Forms.RadioButton radioButtonExtended;
	
		/// <summary>
		/// Set only through the Manager property; it provides the setup parameters and evaluates
		/// their Show and State expressions.
		/// </summary>
		private ManagerBase mManager;

		/// <summary>
		/// Keys into MainSetup.ContentDataObjects, read by Init on each bind.
		/// </summary>
		private string decodeStrategyPathId = "/QR/Decoder/Decoding strategy";
		private string model1PathId = "/QR/Decoder/Model-1 enabled";
		private string model2PathId = "/QR/Decoder/Model-2 enabled";
		private string microQRPathId = "/QR/Decoder/Micro QR enabled";

		public QRDialog()
		{
			
			// Only builds and wires the controls; no parameter is bound until Manager is assigned.
			InitializeComponent();
		}

		/// <summary>
		/// Replaces the designer's placeholder captions with localized strings.
		/// </summary>
		public override void SetLanguage()
		{
			groupBoxDecodeStrategy.Text = UIResources.GetString("gbDecodeStrategy");
			radioButtonStandard.Text    = UIResources.GetString("rbStandard");
			radioButtonExtended.Text    = UIResources.GetString("rbExtended");

			checkBoxModel1.Text = UIResources.GetString("cbModel1");
			checkBoxModel2.Text = UIResources.GetString("cbModel2");
			checkBoxMicroQR.Text = UIResources.GetString("cbMicroQRCode");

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QRDialog));
			this.panelBack = new System.Windows.Forms.Panel();
			this.checkBoxModel2 = new System.Windows.Forms.CheckBox();
			this.checkBoxMicroQR = new System.Windows.Forms.CheckBox();
			this.checkBoxModel1 = new System.Windows.Forms.CheckBox();
			this.panelDecodeStrategy = new System.Windows.Forms.Panel();
			this.groupBoxDecodeStrategy = new System.Windows.Forms.GroupBox();
			this.radioButtonExtended = new System.Windows.Forms.RadioButton();
			this.radioButtonStandard = new System.Windows.Forms.RadioButton();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.panelBack.SuspendLayout();
			this.panelDecodeStrategy.SuspendLayout();
			this.groupBoxDecodeStrategy.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelBack
			// 
			this.panelBack.Controls.Add(this.checkBoxModel2);
			this.panelBack.Controls.Add(this.checkBoxMicroQR);
			this.panelBack.Controls.Add(this.checkBoxModel1);
			this.panelBack.Controls.Add(this.panelDecodeStrategy);
			this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBack.Location = new System.Drawing.Point(0, 32);
			this.panelBack.Name = "panelBack";
			this.panelBack.Size = new System.Drawing.Size(338, 216);
			this.panelBack.TabIndex = 2;
			this.panelBack.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);
			// 
			// checkBoxModel2
			// 
			this.checkBoxModel2.Location = new System.Drawing.Point(72, 56);
			this.checkBoxModel2.Name = "checkBoxModel2";
			this.checkBoxModel2.Size = new System.Drawing.Size(128, 24);
			this.checkBoxModel2.TabIndex = 3;
			this.checkBoxModel2.Text = "M2";
			this.checkBoxModel2.CheckedChanged += new System.EventHandler(this.checkBoxModel2_CheckedChanged);
			// 
			// checkBoxMicroQR
			// 
			this.checkBoxMicroQR.Location = new System.Drawing.Point(72, 88);
			this.checkBoxMicroQR.Name = "checkBoxMicroQR";
			this.checkBoxMicroQR.Size = new System.Drawing.Size(128, 24);
			this.checkBoxMicroQR.TabIndex = 2;
			this.checkBoxMicroQR.Text = "MicroQR";
			this.checkBoxMicroQR.CheckedChanged += new System.EventHandler(this.checkBoxMicroQR_CheckedChanged);
			// 
			// checkBoxModel1
			// 
			this.checkBoxModel1.Location = new System.Drawing.Point(72, 24);
			this.checkBoxModel1.Name = "checkBoxModel1";
			this.checkBoxModel1.Size = new System.Drawing.Size(128, 24);
			this.checkBoxModel1.TabIndex = 1;
			this.checkBoxModel1.Text = "M1";
			this.checkBoxModel1.CheckedChanged += new System.EventHandler(this.checkBoxModel1_CheckedChanged);
			// 
			// panelDecodeStrategy
			// 
			this.panelDecodeStrategy.Controls.Add(this.groupBoxDecodeStrategy);
			this.panelDecodeStrategy.Location = new System.Drawing.Point(48, 128);
			this.panelDecodeStrategy.Name = "panelDecodeStrategy";
			this.panelDecodeStrategy.Size = new System.Drawing.Size(248, 72);
			this.panelDecodeStrategy.TabIndex = 0;
			// 
			// groupBoxDecodeStrategy
			// 
			this.groupBoxDecodeStrategy.Controls.Add(this.radioButtonExtended);
			this.groupBoxDecodeStrategy.Controls.Add(this.radioButtonStandard);
			this.groupBoxDecodeStrategy.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxDecodeStrategy.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxDecodeStrategy.Location = new System.Drawing.Point(0, 0);
			this.groupBoxDecodeStrategy.Name = "groupBoxDecodeStrategy";
			this.groupBoxDecodeStrategy.Size = new System.Drawing.Size(248, 72);
			this.groupBoxDecodeStrategy.TabIndex = 0;
			this.groupBoxDecodeStrategy.TabStop = false;
			this.groupBoxDecodeStrategy.Text = "Decode Strategy";
			// 
			// radioButtonExtended
			// 
			this.radioButtonExtended.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.helpProvider1.SetHelpString(this.radioButtonExtended, "This is just a dummy text");
			this.radioButtonExtended.Location = new System.Drawing.Point(24, 40);
			this.radioButtonExtended.Name = "radioButtonExtended";
			this.helpProvider1.SetShowHelp(this.radioButtonExtended, true);
			this.radioButtonExtended.Size = new System.Drawing.Size(104, 24);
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
			this.radioButtonStandard.Size = new System.Drawing.Size(104, 24);
			this.radioButtonStandard.TabIndex = 0;
			this.radioButtonStandard.Text = "Standard";
			this.radioButtonStandard.CheckedChanged += new System.EventHandler(this.radioButtonStandard_CheckedChanged);
			// 
			// QRDialog
			// 
			this.Controls.Add(this.panelBack);
			this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
			this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
			this.Name = "QRDialog";
			this.Size = new System.Drawing.Size(338, 248);
			this.VisibleChanged += new System.EventHandler(this.QRDialog_VisibleChanged);
			this.Controls.SetChildIndex(this.panelBack, 0);
			this.panelBack.ResumeLayout(false);
			this.panelDecodeStrategy.ResumeLayout(false);
			this.groupBoxDecodeStrategy.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public void Init()
		{
			// Cleared first so a repeated Init does not keep parameters from an earlier bind. This
			// list is what SubscribeDependentParams and UnSubscribeDependentParams walk.
			mContentParameters.Clear();

			// A null lookup result passes through the cast, so the branch below handles it. The
			// null is still added to the list, and the dependency loops skip it.
			decodeStrategyParameter = (EnumerationParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[decodeStrategyPathId];
			mContentParameters.Add(decodeStrategyParameter);
			if (decodeStrategyParameter == null)
			{
				panelDecodeStrategy.Visible = false;
				Debug.print(this, 2, "DataMatrix Decode Strategy parameter not present for Setup");
			}
			else
			{
				panelDecodeStrategy.Visible = true;

				// Shows only the strategies this parameter offers; if Items2Val holds only
				// "Standard", the Extended button is hidden.
				radioButtonStandard.Visible = decodeStrategyParameter.Items2Val.Contains("Standard");
				radioButtonExtended.Visible = decodeStrategyParameter.Items2Val.Contains("Extended");

				// Checking a button raises its CheckedChanged, which writes the same value back. A
				// description that matches neither name leaves both buttons as they are.
				if (decodeStrategyParameter.ValueDescription.Equals("Standard"))
				{
					radioButtonStandard.Checked = true;
				}
				else if (decodeStrategyParameter.ValueDescription.Equals("Extended"))
				{
					radioButtonExtended.Checked = true;
				}

				// Keeps the buttons in step with changes made elsewhere; UnInit removes this
				// handler.
				decodeStrategyParameter.ValueChanged += new ParameterValueChangedHandler(decodeStrategyParameter_ValueChanged);
			}

			model1Parameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[model1PathId];
			mContentParameters.Add(model1Parameter);
			if (model1Parameter == null)
			{
				checkBoxModel1.Visible = false;
				Debug.print(this, 2, "model1Parameter not present for Setup");
			}
			else
			{
				checkBoxModel1.Visible = true;
				// This raises checkBoxModel1_CheckedChanged only if the state actually changes,
				// and that handler writes the same value back.
				checkBoxModel1.Checked = model1Parameter.Value;

				model1Parameter.ValueChanged += new ParameterValueChangedHandler(model1Parameter_ValueChanged);
			}

			model2Parameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[model2PathId];
			mContentParameters.Add(model2Parameter);
			if (model2Parameter == null)
			{
				checkBoxModel2.Visible = false;
				Debug.print(this, 2, "model2Parameter not present for Setup");
			}
			else
			{
				checkBoxModel2.Visible = true;
				checkBoxModel2.Checked = model2Parameter.Value;

				model2Parameter.ValueChanged += new ParameterValueChangedHandler(model2Parameter_ValueChanged);
			}

			microQRParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[microQRPathId];
			mContentParameters.Add(microQRParameter);
			if (microQRParameter == null)
			{
				checkBoxMicroQR.Visible = false;
				Debug.print(this, 2, "microQRParameter not present for Setup");
			}
			else
			{
				checkBoxMicroQR.Visible = true;
				checkBoxMicroQR.Checked = microQRParameter.Value;

				microQRParameter.ValueChanged += new ParameterValueChangedHandler(microQRParameter_ValueChanged);
			}

			// Runs after all four lookups, so every parameter found is in mContentParameters when
			// the dependencies are collected.
			SubscribeDependentParams();
		}

		private void SubscribeDependentParams()
		{
			foreach (ContentParameter param in mContentParameters)
			{
				if (param != null)
				{
					// Starts empty; ExpressionDependsOn fills it with the parameters that this
					// parameter's Show and State expressions refer to.
					ContentParameterCollection parametersToSubscribe = new ContentParameterCollection();

					// Subscribe to Show and State properties of parameter

					mManager.ExpressionDependsOn(((ElementParameter)param).Show, param, parametersToSubscribe);
					mManager.ExpressionDependsOn(((ElementParameter)param).State, param, parametersToSubscribe);

					foreach (ContentParameter paramToSubscribe in parametersToSubscribe.ToArray())
					{
						if (paramToSubscribe != null)
						{
							paramToSubscribe.ValueChanged += new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
						}
					}
				}
			}

			// First evaluation of Show and State. It does nothing while the pane is hidden, and
			// QRDialog_VisibleChanged repeats it when the pane is shown.
			paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
		}

		/// <summary>
		/// Undoes Init's subscriptions; runs when Manager is set to null.
		/// </summary>
		public void UnInit()
		{
			if (decodeStrategyParameter != null) 
				decodeStrategyParameter.ValueChanged -= new ParameterValueChangedHandler(decodeStrategyParameter_ValueChanged);
			if (model1Parameter != null)
				model1Parameter.ValueChanged -= new ParameterValueChangedHandler(model1Parameter_ValueChanged);
			if (model2Parameter != null)
				model2Parameter.ValueChanged -= new ParameterValueChangedHandler(model2Parameter_ValueChanged);
			if (microQRParameter != null)
				microQRParameter.ValueChanged -= new ParameterValueChangedHandler(microQRParameter_ValueChanged);

			UnSubscribeDependentParams();
		}

		private void UnSubscribeDependentParams()
		{
			foreach (ContentParameter param in mContentParameters)
			{
				if (param != null)
				{
					// The dependency list is rebuilt from the expressions rather than stored, so
					// handlers come off the parameters those expressions resolve to now.
					ContentParameterCollection parametersToSubscribe = new ContentParameterCollection();

					// Unsubscribe from Show and State properties of parameter

					mManager.ExpressionDependsOn(((ElementParameter)param).Show, param, parametersToSubscribe);
					mManager.ExpressionDependsOn(((ElementParameter)param).State, param, parametersToSubscribe);

					foreach (ContentParameter paramToSubscribe in parametersToSubscribe.ToArray())
					{
						if (paramToSubscribe != null)
						{
							paramToSubscribe.ValueChanged -= new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
						}
					}
				}
			}
		}	

		private void panelBack_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{

		}

		#region "Public Accessors"
		public override ManagerBase Manager
		{
			get
			{
				return mManager;
			}

			set
			{
				// On a null assignment mManager keeps the previous manager, so UnInit and
				// UnSubscribeDependentParams can still call it. The getter then still returns that
				// old manager.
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
				}
			}
		}
		#endregion

		private void decodeStrategyParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// Skipped while hidden; QRDialog_VisibleChanged reapplies the value when the pane is
			// shown. Checking a button here raises its CheckedChanged, which writes the value back
			// to the parameter.
			if (!Visible)
				return;

			switch(decodeStrategyParameter.ValueDescription)
			{
				case "Standard":
					radioButtonStandard.Checked = true;
					break;

				case "Extended":
					radioButtonExtended.Checked = true;
					break;

				default:
					Debug.print(this, 5, "Unexpected value in decodeStrategyParameter");
					break;

			}
		}

		/// <summary>
		/// Unlike the strategy handler, this updates the check box even while the pane is hidden.
		/// </summary>
		private void model1Parameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			checkBoxModel1.Checked = model1Parameter.Value;
		}

		private void model2Parameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			checkBoxModel2.Checked = model2Parameter.Value;
		}

		private void microQRParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			checkBoxMicroQR.Checked = microQRParameter.Value;
		}

		private void radioButtonStandard_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Acts only on the button becoming checked. When the other button is checked, this
				// one unchecks and raises this event with Checked false, and nothing is written.
				// Items2Val maps the name to the integer stored in Value.
				if (radioButtonStandard.Checked && decodeStrategyParameter.Items2Val.Contains("Standard"))
				{
					decodeStrategyParameter.Value = (int)decodeStrategyParameter.Items2Val["Standard"];
				}
			}
			catch (Exception ex)
			{
				// Exceptions, including a missing strategy parameter, are logged and the parameter
				// is left as it was.
				Debug.print(this, 3, ex);
			}
		}

		private void checkBoxModel1_CheckedChanged(object sender, System.EventArgs e)
		{
			// Copies the user's toggle straight into the setup parameter.
			model1Parameter.Value = checkBoxModel1.Checked;
		}

		private void checkBoxModel2_CheckedChanged(object sender, System.EventArgs e)
		{
			model2Parameter.Value = checkBoxModel2.Checked;
		}

		private void checkBoxMicroQR_CheckedChanged(object sender, System.EventArgs e)
		{
			microQRParameter.Value = checkBoxMicroQR.Checked;
		}

		private void radioButtonExtended_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (radioButtonExtended.Checked && decodeStrategyParameter.Items2Val.Contains("Extended"))
				{
					decodeStrategyParameter.Value = (int)decodeStrategyParameter.Items2Val["Extended"];
				}
			}
			catch (Exception ex)
			{
				Debug.print(this, 3, ex);
			}
		}
		
		/// <summary>
		/// Re-evaluates every present parameter, not just the sender: Show sets Visible and State
		/// sets Enabled. The sender and event arguments are ignored.
		/// </summary>
		private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			if (!Visible)
				return;

			if (decodeStrategyParameter != null)
			{
				// The whole strategy panel follows one pair of expressions, so both radio buttons
				// are hidden or disabled together.
				panelDecodeStrategy.Visible = mManager.EvaluateExpression(decodeStrategyParameter.Show, decodeStrategyParameter);
				panelDecodeStrategy.Enabled = mManager.EvaluateExpression(decodeStrategyParameter.State, decodeStrategyParameter);
			}
			if (model1Parameter != null)
			{
				checkBoxModel1.Visible = mManager.EvaluateExpression(model1Parameter.Show, model1Parameter);
				checkBoxModel1.Enabled = mManager.EvaluateExpression(model1Parameter.State, model1Parameter);
			}
			if (model2Parameter != null)
			{
				checkBoxModel2.Visible = mManager.EvaluateExpression(model2Parameter.Show, model2Parameter);
				checkBoxModel2.Enabled = mManager.EvaluateExpression(model2Parameter.State, model2Parameter);
			}
			if (microQRParameter != null)
			{
				checkBoxMicroQR.Visible = mManager.EvaluateExpression(microQRParameter.Show, microQRParameter);
				checkBoxMicroQR.Enabled = mManager.EvaluateExpression(microQRParameter.State, microQRParameter);
			}
		}

		private void QRDialog_VisibleChanged(object sender, System.EventArgs e)
		{
			// Catches up on changes skipped while hidden, both the strategy selection and the
			// Show/State results.
			if (Visible)
			{
				// Update display based on case
				if (decodeStrategyParameter != null)
				{
					switch(decodeStrategyParameter.ValueDescription)
					{
						case "Standard":
							radioButtonStandard.Checked = true;
							break;

						case "Extended":
							radioButtonExtended.Checked = true;
							break;

						default:
							Debug.print(this, 5, "Unexpected value in decodeStrategyParameter");
							break;
					}
					// Visibility update
					paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
				}
			}
		}
	}
}
