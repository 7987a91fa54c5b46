/*
 * Binds two boolean setup parameters, found by their setup paths for the POSTNET and PLANET
 * transmit-check-character settings, to one check box each. Assigning a non-null Manager that has
 * a SetupContainer runs Init. Init looks up both parameters, hides the group box of any parameter
 * that is missing, copies the current values into the check boxes and wires change events in both
 * directions. It also subscribes to every parameter that the Show and State expressions of those
 * two parameters depend on, so a change there re-evaluates the check boxes' visibility and enabled
 * state. Setting Manager to null after one was set runs UnInit, which removes those subscriptions.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UIBase.Controls;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.Utils;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	/// <summary>
	/// Summary description for PostalDialog.
	/// </summary>
	public class PostalDialog : PaneDialogBase
	{
		public PostalDialog()
		{
			InitializeComponent();
		}

		public override void SetLanguage()
		{
			// Both check boxes take their caption from the same resource key, while each group box
			// has its own key.
			this.groupBoxPostnet.Text = Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("gbPostnet"); 
			this.checkBoxPostnet.Text = Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("cbTransmitCheckChar");
			this.groupBoxPlanet.Text = Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("gbPLANET"); 
			this.checkBoxPlanet.Text = Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("cbTransmitCheckChar");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PostalDialog));
			this.panelBack = new System.Windows.Forms.Panel();
			this.groupBoxPlanet = new System.Windows.Forms.GroupBox();
			this.checkBoxPlanet = new System.Windows.Forms.CheckBox();
			this.groupBoxPostnet = new System.Windows.Forms.GroupBox();
			this.checkBoxPostnet = new System.Windows.Forms.CheckBox();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.panelBack.SuspendLayout();
			this.groupBoxPlanet.SuspendLayout();
			this.groupBoxPostnet.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelBack
			// 
			this.panelBack.Controls.Add(this.groupBoxPlanet);
			this.panelBack.Controls.Add(this.groupBoxPostnet);
			this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBack.Location = new System.Drawing.Point(0, 32);
			this.panelBack.Name = "panelBack";
			this.panelBack.Size = new System.Drawing.Size(258, 192);
			this.panelBack.TabIndex = 2;
			this.panelBack.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);
			// 
			// groupBoxPlanet
			// 
			this.groupBoxPlanet.Controls.Add(this.checkBoxPlanet);
			this.groupBoxPlanet.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxPlanet.Location = new System.Drawing.Point(9, 96);
			this.groupBoxPlanet.Name = "groupBoxPlanet";
			this.groupBoxPlanet.Size = new System.Drawing.Size(240, 64);
			this.groupBoxPlanet.TabIndex = 5;
			this.groupBoxPlanet.TabStop = false;
			this.groupBoxPlanet.Text = "Planet";
			// 
			// checkBoxPlanet
			// 
			this.checkBoxPlanet.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxPlanet.Location = new System.Drawing.Point(24, 24);
			this.checkBoxPlanet.Name = "checkBoxPlanet";
			this.checkBoxPlanet.Size = new System.Drawing.Size(192, 24);
			this.checkBoxPlanet.TabIndex = 3;
			this.checkBoxPlanet.CheckedChanged += new System.EventHandler(this.checkBoxPlanet_CheckedChanged);
			// 
			// groupBoxPostnet
			// 
			this.groupBoxPostnet.Controls.Add(this.checkBoxPostnet);
			this.groupBoxPostnet.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxPostnet.Location = new System.Drawing.Point(8, 24);
			this.groupBoxPostnet.Name = "groupBoxPostnet";
			this.groupBoxPostnet.Size = new System.Drawing.Size(240, 64);
			this.groupBoxPostnet.TabIndex = 4;
			this.groupBoxPostnet.TabStop = false;
			this.groupBoxPostnet.Text = "Postnet";
			// 
			// checkBoxPostnet
			// 
			this.checkBoxPostnet.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxPostnet.Location = new System.Drawing.Point(24, 24);
			this.checkBoxPostnet.Name = "checkBoxPostnet";
			this.checkBoxPostnet.Size = new System.Drawing.Size(192, 24);
			this.checkBoxPostnet.TabIndex = 0;
			this.checkBoxPostnet.CheckedChanged += new System.EventHandler(this.checkBoxPostnet_CheckedChanged);
			// 
			// PostalDialog
			// 
			this.Controls.Add(this.panelBack);
			this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
			this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
			this.Name = "PostalDialog";
			this.Size = new System.Drawing.Size(258, 224);
			this.VisibleChanged += new System.EventHandler(this.UPCDialog_VisibleChanged);
			this.Controls.SetChildIndex(this.panelBack, 0);
			this.panelBack.ResumeLayout(false);
			this.groupBoxPlanet.ResumeLayout(false);
			this.groupBoxPostnet.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public void Init()
		{
			// Cleared first so that a repeated Init does not leave parameters from an earlier
			// setup in the list that the dependency subscription walks.
			mContentParameters.Clear();

			// The cast assumes the object at this path is a BooleanParameter. A null result is
			// still added to the list, and the dependency loops skip null entries.
			postnetCheckCharParameter = (BooleanParameter)
				mManager.SetupContainer.MainSetup.ContentDataObjects[postnetCheckCharPathId];
			mContentParameters.Add(postnetCheckCharParameter);

			if(postnetCheckCharParameter == null) 
			{
				// The whole group is hidden rather than leaving a check box with no parameter
				// behind it.
				this.groupBoxPostnet.Visible = false;

				Debug.print(this, (int)Debug.eDebugLevels.DEBUG_LEVEL_ERRORS, 
					"upostnetCheckCharParameter not present for Setup");
			}
			else 
			{
				this.groupBoxPostnet.Visible = true;
				// If this changes the check box, its CheckedChanged handler writes the same value
				// straight back to the parameter.
				this.checkBoxPostnet.Checked = postnetCheckCharParameter.Value;
                // Carries parameter-to-UI updates, for example when the setup is changed
                // elsewhere.
                postnetCheckCharParameter.ValueChanged +=
					new ParameterValueChangedHandler(
					postnetCheckCharParameter_ValueChanged);
			}

			planetCheckCharParameter = (BooleanParameter)
				mManager.SetupContainer.MainSetup.ContentDataObjects[planetCheckCharPathId];
			mContentParameters.Add(planetCheckCharParameter);

			if(planetCheckCharParameter == null) 
			{
				this.groupBoxPlanet.Visible = false;

				Debug.print(this, (int)Debug.eDebugLevels.DEBUG_LEVEL_ERRORS, 
					"planetCheckCharParameter not present for Setup");
			}
			else 
			{
				this.groupBoxPlanet.Visible = true;
				this.checkBoxPlanet.Checked = planetCheckCharParameter.Value;
                planetCheckCharParameter.ValueChanged +=
					new ParameterValueChangedHandler(
					planetCheckCharParameter_ValueChanged);
			}

			// This must run after both parameters have been added to mContentParameters, because
			// it walks that list.
			SubscribeDependentParams();
		}

		private void SubscribeDependentParams()
		{
			foreach(ContentParameter cp in mContentParameters)
			{
				if(cp == null)
					continue;

				// subscribe to changes to pertinent parameters
				ContentParameterCollection pertinentParams = new ContentParameterCollection();
				
				// Both calls fill the same collection, so the parameters referenced by the Show
				// expression and those referenced by the State expression get one shared
				// subscription pass.
				this.mManager.ExpressionDependsOn(cp.Show, cp, pertinentParams);
				this.mManager.ExpressionDependsOn(cp.State, cp, pertinentParams);
			
				foreach(ContentParameter paramToSubscribe in pertinentParams.ToArray())
				{
					if(paramToSubscribe == null)
						continue;

					paramToSubscribe.ValueChanged += 
						new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
				}
			}

			// Evaluates the expressions once right away, so visibility and enabled state are
			// correct before any dependency changes.
			paramToSubscribe_ValueChanged(this, 
				new ParameterValueChangedEventArgs(false));
		}

		/// <summary>
		/// Removing a handler through a new delegate instance works because delegates compare equal
		/// when they have the same target and method.
		/// </summary>
		public void UnInit()
		{
			if(this.postnetCheckCharParameter != null)
				this.postnetCheckCharParameter.ValueChanged -=
					new ParameterValueChangedHandler(postnetCheckCharParameter_ValueChanged);
			if(this.planetCheckCharParameter != null)
				this.planetCheckCharParameter.ValueChanged -=
					new ParameterValueChangedHandler(planetCheckCharParameter_ValueChanged);
			// unsubscribe from dependant data objects
			UnSubscribeDependentParams();
		}

		/// <summary>
		/// The dependency list is rebuilt here instead of stored. This relies on the expressions
		/// yielding the same parameters as they did when the handlers were subscribed.
		/// </summary>
		private void UnSubscribeDependentParams()
		{
			// unsubscribe to changes to pertinent parameters
			foreach(ContentParameter cp in mContentParameters)
			{
				if(cp == null)
					continue;

				ContentParameterCollection pertinentParams = new ContentParameterCollection();
				
				this.mManager.ExpressionDependsOn(cp.Show, cp, pertinentParams);
				this.mManager.ExpressionDependsOn(cp.State, cp, pertinentParams);
			
				foreach(ContentParameter paramToSubscribe in pertinentParams.ToArray())
				{
					if(paramToSubscribe == null)
						continue;

					paramToSubscribe.ValueChanged -= 
						new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
				}
			}
		}

		private void panelBack_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{

		}

		#region Public properties
		public override DataMan.UIBase.ManagerBase Manager
		{	
			get
			{
				return mManager;
			}
			set 
			{
                // When a manager was already set, a null value only unsubscribes, and mManager
                // keeps its old reference. A null value with no previous manager is ignored.
                if (value == null && mManager != null)
                {
                    this.UnInit();
                    return;
                }
                else if (value == null)
                    return;
				
                mManager = value;
                // Init reads SetupContainer.MainSetup, so it runs only once a setup container
                // exists.
                if (mManager.SetupContainer != null)
				    this.Init();			
			}
		}
		#endregion

		#region Private Functions
		private void paramToSubscribe_ValueChanged(object sender, 
			ParameterValueChangedEventArgs e)
		{
			// For each parameter that is present, its Show expression drives Visible and its State
			// expression drives Enabled.
			if(postnetCheckCharParameter != null)
			{
				this.checkBoxPostnet.Visible = this.mManager.EvaluateExpression(
					this.postnetCheckCharParameter.Show, postnetCheckCharParameter);

				this.checkBoxPostnet.Enabled = this.mManager.EvaluateExpression(
					this.postnetCheckCharParameter.State, postnetCheckCharParameter);
			}

			if(planetCheckCharParameter != null)
			{
				this.checkBoxPlanet.Visible = this.mManager.EvaluateExpression(
					this.planetCheckCharParameter.Show, planetCheckCharParameter);

				this.checkBoxPlanet.Enabled = this.mManager.EvaluateExpression(
					this.planetCheckCharParameter.State, planetCheckCharParameter);
			}
		}

		void UPCDialog_VisibleChanged(object sender, System.EventArgs e)
		{	
		}

		// Parameter event handlers.
		private void postnetCheckCharParameter_ValueChanged(object sender, 
			ParameterValueChangedEventArgs e)
		{
			this.checkBoxPostnet.Checked = (bool)postnetCheckCharParameter.Value;
		}
					
		private void planetCheckCharParameter_ValueChanged(object sender, 
			ParameterValueChangedEventArgs e)
		{
			this.checkBoxPlanet.Checked = (bool)planetCheckCharParameter.Value;
		}

		private void checkBoxPostnet_CheckedChanged(object sender, System.EventArgs e)
		{
			// This assignment raises the parameter's ValueChanged, which sets Checked to the value
			// it already has. A CheckBox raises CheckedChanged only on a real change, so the round
			// trip stops there.
			this.postnetCheckCharParameter.Value = this.checkBoxPostnet.Checked;
		}

		private void checkBoxPlanet_CheckedChanged(object sender, System.EventArgs e)
		{
			this.planetCheckCharParameter.Value = this.checkBoxPlanet.Checked;
		}
		#endregion

		#region Private Data
		private BooleanParameter postnetCheckCharParameter; 
		private BooleanParameter planetCheckCharParameter; 

		private System.Windows.Forms.HelpProvider helpProvider1;
		private CheckBox checkBoxPlanet;
		private CheckBox checkBoxPostnet;
		private System.Windows.Forms.GroupBox groupBoxPostnet;
		private System.Windows.Forms.GroupBox groupBoxPlanet;
		private System.ComponentModel.Container components;

		private Panel panelBack;
		private ManagerBase mManager;

		/// <summary>
		/// These setup paths are the keys used to index MainSetup.ContentDataObjects in Init.
		/// </summary>
		private string postnetCheckCharPathId = "/1D Barcode/Decoder/POSTNET/Transmit check character";
		private string planetCheckCharPathId = "/1D Barcode/Decoder/PLANET/Transmit check character";

		#endregion		
	}
}
