/*
 * Binds two enumeration parameters of the main setup, the Data Matrix decoding strategy and the
 * IDMax usage type, to two pairs of radio buttons, keeping them in step both ways. Setting Manager
 * to a non-null manager that has a SetupContainer runs Init. Init looks up each parameter by its
 * path id, hides a panel whose parameter is missing, and shows only the buttons whose item names
 * the parameter offers. It then checks the button for the current value and subscribes to value
 * changes. It also subscribes to every parameter that the Show and State expressions depend on, so
 * group box visibility and enabling follow them. Setting Manager to null runs UnInit, which
 * removes these handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UIBase;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	public class DataMatrixDialog : PaneDialogBase
	{
		//Parameters
		private EnumerationParameter decodeStrategyParameter;
		/// <summary>
		/// Stays null when the setup has no object under its path id; the button handlers then hit
		/// an exception, which they catch and log.
		/// </summary>
		private EnumerationParameter idMaxUsageTypeParameter;
		private HelpProvider helpProvider1;

		private System.Windows.Forms.GroupBox groupBoxIDMaxUsageType;
		private System.Windows.Forms.RadioButton radioButtonHighSpeedInkjetMode;
		private System.Windows.Forms.RadioButton radioButtonDefault;
        private System.Windows.Forms.Panel panelIDMaxUsageType;
        private System.ComponentModel.Container components = null;

		System.Windows.Forms.Panel panelBack;
		System.Windows.Forms.Panel panelDecodeStrategy;
		System.Windows.Forms.GroupBox groupBoxDecodeStrategy;
		System.Windows.Forms.RadioButton radioButtonStandard;
		System.Windows.Forms.RadioButton radioButtonExtended;

		//Managers
		private ManagerBase mManager;

		//Pathids
		private string decodeStrategyPathId = "/Data Matrix/Decoder/Decoding strategy";
		/// <summary>
		/// Keys into MainSetup.ContentDataObjects; a path that matches no object leaves its whole
		/// panel hidden.
		/// </summary>
		private string idMaxUsageTypePathId = "/Data Matrix/Decoder/IDMax usage type";
        
		public DataMatrixDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Replaces the designer's default English texts with localized strings looked up by key.
		/// </summary>
		public override void SetLanguage()
		{
			groupBoxDecodeStrategy.Text = UIResources.GetString("gbDecodeStrategy");
			radioButtonStandard.Text = UIResources.GetString("rbStandard");
			radioButtonExtended.Text = UIResources.GetString("rbExtended");

			groupBoxIDMaxUsageType.Text = UIResources.GetString("gbIDMaxUsageType");
			radioButtonDefault.Text = UIResources.GetString("lblDefault");
			radioButtonHighSpeedInkjetMode.Text = UIResources.GetString("lblHighSpeedInkjetMode");
			
		}
		
		/// <summary>
		/// Disposes the designer container when one exists, then lets the base class dispose the
		/// rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

        #region Component Designer generated code
        // should not be changed under any circumstancies
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataMatrixDialog));
            this.panelBack = new System.Windows.Forms.Panel();
            this.panelIDMaxUsageType = new System.Windows.Forms.Panel();
            this.groupBoxIDMaxUsageType = new System.Windows.Forms.GroupBox();
            this.radioButtonHighSpeedInkjetMode = new System.Windows.Forms.RadioButton();
            this.radioButtonDefault = new System.Windows.Forms.RadioButton();
            this.panelDecodeStrategy = new System.Windows.Forms.Panel();
            this.groupBoxDecodeStrategy = new System.Windows.Forms.GroupBox();
            this.radioButtonExtended = new System.Windows.Forms.RadioButton();
            this.radioButtonStandard = new System.Windows.Forms.RadioButton();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.panelBack.SuspendLayout();
            this.panelIDMaxUsageType.SuspendLayout();
            this.groupBoxIDMaxUsageType.SuspendLayout();
            this.panelDecodeStrategy.SuspendLayout();
            this.groupBoxDecodeStrategy.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBack
            // 
            this.panelBack.Controls.Add(this.panelIDMaxUsageType);
            this.panelBack.Controls.Add(this.panelDecodeStrategy);
            this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBack.Location = new System.Drawing.Point(0, 32);
            this.panelBack.Name = "panelBack";
            this.panelBack.Size = new System.Drawing.Size(338, 176);
            this.panelBack.TabIndex = 2;
            this.panelBack.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);
            // 
            // panelIDMaxUsageType
            // 
            this.panelIDMaxUsageType.Controls.Add(this.groupBoxIDMaxUsageType);
            this.panelIDMaxUsageType.Location = new System.Drawing.Point(48, 96);
            this.panelIDMaxUsageType.Name = "panelIDMaxUsageType";
            this.panelIDMaxUsageType.Size = new System.Drawing.Size(248, 72);
            this.panelIDMaxUsageType.TabIndex = 1;
            // 
            // groupBoxIDMaxUsageType
            // 
            this.groupBoxIDMaxUsageType.Controls.Add(this.radioButtonHighSpeedInkjetMode);
            this.groupBoxIDMaxUsageType.Controls.Add(this.radioButtonDefault);
            this.groupBoxIDMaxUsageType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxIDMaxUsageType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxIDMaxUsageType.Location = new System.Drawing.Point(0, 0);
            this.groupBoxIDMaxUsageType.Name = "groupBoxIDMaxUsageType";
            this.groupBoxIDMaxUsageType.Size = new System.Drawing.Size(248, 72);
            this.groupBoxIDMaxUsageType.TabIndex = 0;
            this.groupBoxIDMaxUsageType.TabStop = false;
            this.groupBoxIDMaxUsageType.Text = "IDMax Usage Type";
            // 
            // radioButtonHighSpeedInkjetMode
            // 
            this.radioButtonHighSpeedInkjetMode.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.helpProvider1.SetHelpString(this.radioButtonHighSpeedInkjetMode, "This is just a dummy text");
            this.radioButtonHighSpeedInkjetMode.Location = new System.Drawing.Point(24, 40);
            this.radioButtonHighSpeedInkjetMode.Name = "radioButtonHighSpeedInkjetMode";
            this.helpProvider1.SetShowHelp(this.radioButtonHighSpeedInkjetMode, true);
            this.radioButtonHighSpeedInkjetMode.Size = new System.Drawing.Size(208, 24);
            this.radioButtonHighSpeedInkjetMode.TabIndex = 1;
            this.radioButtonHighSpeedInkjetMode.Text = "High Speed";
            this.radioButtonHighSpeedInkjetMode.CheckedChanged += new System.EventHandler(this.radioButtonHighSpeedInkjetMode_CheckedChanged);
            // 
            // radioButtonDefault
            // 
            this.radioButtonDefault.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.helpProvider1.SetHelpString(this.radioButtonDefault, "This is just a dummy text");
            this.radioButtonDefault.Location = new System.Drawing.Point(24, 16);
            this.radioButtonDefault.Name = "radioButtonDefault";
            this.helpProvider1.SetShowHelp(this.radioButtonDefault, true);
            this.radioButtonDefault.Size = new System.Drawing.Size(208, 24);
            this.radioButtonDefault.TabIndex = 0;
            this.radioButtonDefault.Text = "Default";
            this.radioButtonDefault.CheckedChanged += new System.EventHandler(this.radioButtonDefault_CheckedChanged);
            // 
            // panelDecodeStrategy
            // 
            this.panelDecodeStrategy.Controls.Add(this.groupBoxDecodeStrategy);
            this.panelDecodeStrategy.Location = new System.Drawing.Point(48, 24);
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
            // DataMatrixDialog
            // 
            this.Controls.Add(this.panelBack);
            this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
            this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
            this.Name = "DataMatrixDialog";
            this.Size = new System.Drawing.Size(338, 208);
            this.VisibleChanged += new System.EventHandler(this.DataMatrixDialog_VisibleChanged);
            this.Controls.SetChildIndex(this.panelBack, 0);
            this.panelBack.ResumeLayout(false);
            this.panelIDMaxUsageType.ResumeLayout(false);
            this.groupBoxIDMaxUsageType.ResumeLayout(false);
            this.panelDecodeStrategy.ResumeLayout(false);
            this.groupBoxDecodeStrategy.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// mContentParameters is cleared first, so calling Init again does not add duplicate
		/// entries. A missing parameter is still added as null; SubscribeDependentParams skips null
		/// entries.
		/// </summary>
		public void Init()
		{
			mContentParameters.Clear();
			decodeStrategyParameter = (EnumerationParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[decodeStrategyPathId];
			mContentParameters.Add(decodeStrategyParameter);
			if (decodeStrategyParameter == null)
			{
				panelDecodeStrategy.Visible = false;
				Utils.Debug.print(this, 2, "DataMatrix Decode Strategy parameter not present for Setup");
			}
			else
			{
				panelDecodeStrategy.Visible = true;

				// Items2Val maps item names to integer values, so a choice the device does not
				// offer keeps its button hidden.
				this.radioButtonStandard.Visible = decodeStrategyParameter.Items2Val.Contains("Standard");
				this.radioButtonExtended.Visible = decodeStrategyParameter.Items2Val.Contains("Extended");

				// Checking a button here fires its CheckedChanged handler, which writes the same
				// value back. When the value matches neither name, no button is checked.
				if(decodeStrategyParameter.ValueDescription.Equals("Standard")) this.radioButtonStandard.Checked = true;
				else if (decodeStrategyParameter.ValueDescription.Equals("Extended")) this.radioButtonExtended.Checked = true;

				((ContentParameter)decodeStrategyParameter).ValueChanged +=new ParameterValueChangedHandler(decodeStrategyParameter_ValueChanged);
			}

			idMaxUsageTypeParameter = (EnumerationParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[idMaxUsageTypePathId];
			mContentParameters.Add(idMaxUsageTypeParameter);
			if (idMaxUsageTypeParameter == null)
			{
				panelIDMaxUsageType.Visible = false;
				Utils.Debug.print(this, 2, "idMaxUsageTypeParameter not present for Setup");
			}
			else
			{
				panelIDMaxUsageType.Visible = true;

				this.radioButtonDefault.Visible = idMaxUsageTypeParameter.Items2Val.Contains("Default");
				this.radioButtonHighSpeedInkjetMode.Visible = idMaxUsageTypeParameter.Items2Val.Contains("High speed inkjet mode");

				if(idMaxUsageTypeParameter.ValueDescription.Equals("Default")) this.radioButtonDefault.Checked = true;
				else if (idMaxUsageTypeParameter.ValueDescription.Equals("High speed inkjet mode")) this.radioButtonHighSpeedInkjetMode.Checked = true;

				((ContentParameter)idMaxUsageTypeParameter).ValueChanged +=new ParameterValueChangedHandler(idMaxUsageTypeParameter_ValueChanged);
			}

			// Runs after both lookups so that mContentParameters already holds both parameters.
			SubscribeDependentParams();
		}

		//subscribe to all other relevant parameters
		private void SubscribeDependentParams()
		{
			// Each parameter gets a fresh collection filled with the parameters its Show and State
			// expressions depend on. A parameter that both expressions depend on is subscribed
			// twice, which only repeats the idempotent refresh.
			ContentParameterCollection cpc;
			foreach(ContentParameter param in mContentParameters)
			{
				if(param == null) continue;
				cpc = new ContentParameterCollection();
				mManager.ExpressionDependsOn(param.Show, param, cpc);
				mManager.ExpressionDependsOn(param.State, param, cpc);
				foreach(ContentParameter paramToSubscribe in cpc.ToArray())
				{
					if(paramToSubscribe == null) continue;
					paramToSubscribe.ValueChanged +=new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
				}
			}

			// Applies visibility and enabling once right away, without waiting for a dependency to
			// change.
			paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
		}

		public void UnInit()
		{
			//Remove event handlers
			if(decodeStrategyParameter != null)
			{
				((ContentParameter)decodeStrategyParameter).ValueChanged -=new ParameterValueChangedHandler(decodeStrategyParameter_ValueChanged);
			}
			// Removes only the handlers that Init attached, using the parameters found by the last
			// Init.
			if(idMaxUsageTypeParameter != null)
			{
				((ContentParameter)idMaxUsageTypeParameter).ValueChanged -= new ParameterValueChangedHandler(idMaxUsageTypeParameter_ValueChanged);
			}
			UnSubscribeDependentParams();
		}

		//unsubscribe from all other relevant parameters
		private void UnSubscribeDependentParams()
		{
			// Recomputes the dependency sets from the same expressions, so it removes the handlers
			// that SubscribeDependentParams added as long as those expressions are unchanged.
			ContentParameterCollection cpc;
			foreach(ContentParameter param in mContentParameters)
			{
				if(param == null) continue;
				cpc = new ContentParameterCollection();
				mManager.ExpressionDependsOn(param.Show, param, cpc);
				mManager.ExpressionDependsOn(param.State, param, cpc);
				foreach(ContentParameter paramToSubscribe in cpc.ToArray())
				{
					if(paramToSubscribe == null) continue;
					paramToSubscribe.ValueChanged -=new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
				}
			}
		}

		private void panelBack_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
		}

		/// <summary>
		/// A non-null value replaces the manager and runs Init only when the manager already has a
		/// SetupContainer. Null runs UnInit but keeps the old manager in mManager.
		/// </summary>
		public override ManagerBase Manager
		{
			get
			{
				return mManager;
			}
			set
			{
				if(value != null)
				{
					mManager = value;
					if(mManager.SetupContainer != null)
					{
						Init();
					}
				}
				else
				{
					if(mManager != null)
					{
						UnInit();
					}
				}
			}
		}

		/// <summary>
		/// Ignores changes while the pane is hidden, so the buttons can be out of date when it is
		/// shown again. An unknown value is only logged at level 5 and leaves the current selection
		/// as it is.
		/// </summary>
		private void decodeStrategyParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			if(!Visible) return;
			switch (decodeStrategyParameter.ValueDescription)
			{ 
				case "Standard":
					radioButtonStandard.Checked = true;
					break;
				case "Extended":
					radioButtonExtended.Checked = true;
					break;
				default:
					Utils.Debug.print(this, 5, "Unexpected value in decodeStrategyParameter");
					break;
			}
		}
		
		/// <summary>
		/// Unchecking also raises CheckedChanged, so the Checked test makes only the newly selected
		/// button write. The name-to-integer lookup through Items2Val gives the value sent to the
		/// device.
		/// </summary>
		private void radioButtonStandard_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (radioButtonStandard.Checked && decodeStrategyParameter.Items2Val.Contains("Standard"))
				{
					decodeStrategyParameter.Value = (int)decodeStrategyParameter.Items2Val["Standard"];
				}
			}
			catch (Exception exp)
			{
				Utils.Debug.print(this, 3, exp);
			}
		}

		private void radioButtonExtended_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (radioButtonExtended.Checked && decodeStrategyParameter.Items2Val.Contains("Extended"))
				{
					decodeStrategyParameter.Value = (int)decodeStrategyParameter.Items2Val["Extended"];
				}
			}
			catch (Exception exp)
			{
				Utils.Debug.print(this, 3, exp);
			}
		}

		private void idMaxUsageTypeParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// Unlike the decoding strategy handler, this one has no visibility check and also runs
			// while the pane is hidden.
			switch (idMaxUsageTypeParameter.ValueDescription)
			{ 
				case "Default":
					radioButtonDefault.Checked = true;
					break;
				case "High speed inkjet mode":
					radioButtonHighSpeedInkjetMode.Checked = true;
					break;
				default:
					Utils.Debug.print(this, 5, "Unexpected value in idMaxUsageTypeParameter");

					// An unknown value clears both buttons, so no stale choice stays shown.
					// Setting Checked to false makes the handlers skip their write.
					radioButtonDefault.Checked = radioButtonHighSpeedInkjetMode.Checked = false;
					break;
			}
		}

		private void radioButtonDefault_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (radioButtonDefault.Checked && idMaxUsageTypeParameter.Items2Val.Contains("Default"))
				{
					idMaxUsageTypeParameter.Value = (int)idMaxUsageTypeParameter.Items2Val["Default"];
				}
			}
			catch (Exception exp)
			{
				Utils.Debug.print(this, 3, exp);
			}
		}

		private void radioButtonHighSpeedInkjetMode_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// The button only writes when the parameter lists the "High speed inkjet mode"
				// item. Any exception, such as one from a missing parameter, is logged at level 3
				// and not passed on.
				if (radioButtonHighSpeedInkjetMode.Checked && idMaxUsageTypeParameter.Items2Val.Contains("High speed inkjet mode"))
				{
					idMaxUsageTypeParameter.Value = (int)idMaxUsageTypeParameter.Items2Val["High speed inkjet mode"];
				}
			}
			catch (Exception exp)
			{
				Utils.Debug.print(this, 3, exp);
			}
		}

		/// <summary>
		/// Sender and arguments are ignored: every change re-evaluates Show and State for both
		/// parameters. The group boxes are toggled, not their panels, so a panel that Init has
		/// shown can still be empty.
		/// </summary>
		private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// setting visibility of controls
			if(decodeStrategyParameter != null)
			{
				groupBoxDecodeStrategy.Visible = mManager.EvaluateExpression(decodeStrategyParameter.Show, decodeStrategyParameter);
				groupBoxDecodeStrategy.Enabled = mManager.EvaluateExpression(decodeStrategyParameter.State, decodeStrategyParameter);
			}
			if(idMaxUsageTypeParameter != null)
			{
				groupBoxIDMaxUsageType.Visible = mManager.EvaluateExpression(idMaxUsageTypeParameter.Show, idMaxUsageTypeParameter);
				groupBoxIDMaxUsageType.Enabled = mManager.EvaluateExpression(idMaxUsageTypeParameter.State, idMaxUsageTypeParameter);
			}
		}

        private void DataMatrixDialog_VisibleChanged(object sender, EventArgs e)
        {

        }
	}
}
