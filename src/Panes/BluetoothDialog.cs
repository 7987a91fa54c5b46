/*
 * Shows a pane with one check box that mirrors a boolean Bluetooth offline-buffering setup
 * parameter, kept in sync in both directions. Assigning a non-null Manager that has a
 * SetupContainer runs Init, which looks the parameter up by path, shows or hides its panel, and
 * hooks ValueChanged; assigning null runs UnInit to remove those handlers. The parameter's Show
 * and State expressions decide whether the panel is visible and enabled. Every parameter those
 * expressions depend on is subscribed, so a change to any of them re-evaluates both. Re-evaluation
 * is skipped while the pane is hidden and is redone, together with the check box value, when it
 * becomes visible.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.Utils;
using Cognex.GalnoRia.DataMan.UI;
using Cognex.GalnoRia.DataMan.UI.Resources;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	public class BluetoothDialog : PaneDialogBase
	{
		/// <summary>
		/// Parameter bound to the check box; null when the setup has no entry at
		/// offlineBufferingPathId.
		/// </summary>
		private Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter offlineBufferingParameter;
    private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.Panel panelOfflineBuffering;
		private System.Windows.Forms.GroupBox groupBoxOfflineBuffering;
    private System.Windows.Forms.CheckBox checkBoxOfflineBuffering;

    private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel panelBack;

		/// <summary>
		/// Assigned only through the Manager setter; all parameter lookups and expression
		/// evaluation go through it.
		/// </summary>
		private Cognex.GalnoRia.DataMan.UIBase.ManagerBase mManager;
		
		/// <summary>
		/// Key into ContentDataObjects for the boolean parameter this pane edits.
		/// </summary>
		private string offlineBufferingPathId="/Communication/Interfaces/Bluetooth/Offline buffering";

    public BluetoothDialog()
    {
      InitializeComponent();
			this.VisibleChanged += new System.EventHandler(this.NonprintingCharactersDialog_VisibleChanged);

			this.Text = TitleText = Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("BluetoothDialogName");
			this.Name = Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("BluetoothDialogNameEnglish");
		}

    /// <summary>
    /// Re-reads the localized strings so the pane can switch language after construction; the group
    /// box and check box captions replace the designer defaults.
    /// </summary>
    public override void SetLanguage()
    {
			this.Text = TitleText = Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("BluetoothDialogName");
			this.Name = Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("BluetoothDialogNameEnglish");
			
			this.groupBoxOfflineBuffering.Text = Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("gbOfflineBuffering");
			this.checkBoxOfflineBuffering.Text = Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("cbOfflineBuffering");
    }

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
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BluetoothDialog));
			this.panelBack = new System.Windows.Forms.Panel();
      this.panelOfflineBuffering = new System.Windows.Forms.Panel();
			this.groupBoxOfflineBuffering = new System.Windows.Forms.GroupBox();
			this.checkBoxOfflineBuffering = new System.Windows.Forms.CheckBox();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();

			this.panelBack.SuspendLayout();
			this.panelOfflineBuffering.SuspendLayout();
			this.groupBoxOfflineBuffering.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelBack
			// 
			this.panelBack.Controls.Add(this.panelOfflineBuffering);
			this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBack.Location = new System.Drawing.Point(0, 32);
			this.panelBack.Name = "panelBack";
			this.panelBack.Size = new System.Drawing.Size(296, 112);
			this.panelBack.TabIndex = 4;
			this.panelBack.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);

			// 
			// panelOfflineBuffering
			// 
			this.panelOfflineBuffering.Controls.Add(this.groupBoxOfflineBuffering);
			this.panelOfflineBuffering.Location = new System.Drawing.Point(24, 24);
			this.panelOfflineBuffering.Name = "panelOfflineBuffering";
			this.panelOfflineBuffering.Size = new System.Drawing.Size(248, 64);
			this.panelOfflineBuffering.TabIndex = 0;
			// 
			// groupBoxOfflineBuffering
			// 
			this.groupBoxOfflineBuffering.Controls.Add(this.checkBoxOfflineBuffering);
			this.groupBoxOfflineBuffering.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxOfflineBuffering.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxOfflineBuffering.Location = new System.Drawing.Point(0, 0);
			this.groupBoxOfflineBuffering.Name = "groupBoxOfflineBuffering";
			this.groupBoxOfflineBuffering.Size = new System.Drawing.Size(248, 64);
			this.groupBoxOfflineBuffering.TabIndex = 2;
			this.groupBoxOfflineBuffering.TabStop = false;
			this.groupBoxOfflineBuffering.Text = "Offline Buffering";
			// 
			// checkBoxOfflineBuffering
			// 
			this.checkBoxOfflineBuffering.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.helpProvider1.SetHelpString(this.checkBoxOfflineBuffering, "This is just a dummy text");
			this.checkBoxOfflineBuffering.Location = new System.Drawing.Point(16, 24);
			this.checkBoxOfflineBuffering.Name = "checkBoxOfflineBuffering";
			this.helpProvider1.SetShowHelp(this.checkBoxOfflineBuffering, true);
			this.checkBoxOfflineBuffering.Size = new System.Drawing.Size(136, 24);
			this.checkBoxOfflineBuffering.TabIndex = 1;
			this.checkBoxOfflineBuffering.Text = "Enabled";
			this.checkBoxOfflineBuffering.CheckedChanged += new System.EventHandler(this.checkBoxOfflineBuffering_CheckedChanged);
			// 
			// BluetoothDialog
			// 
			this.Controls.Add(this.panelBack);

			this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
			this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
			this.Name = "BluetoothDialog";
			this.Size = new System.Drawing.Size(296, 144);
			this.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);

			this.Controls.SetChildIndex(this.panelBack, 0);
			this.panelBack.ResumeLayout(false);
			this.panelOfflineBuffering.ResumeLayout(false);
			this.groupBoxOfflineBuffering.ResumeLayout(false);
			this.ResumeLayout(false);

    }
    #endregion

		public void Init()
		{
			// Clearing first keeps a repeated Init from listing the parameter twice, which would
			// subscribe its dependents twice.
			mContentParameters.Clear();

			// The cast assumes that any entry stored at this path is a BooleanParameter.
			this.offlineBufferingParameter = (Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[offlineBufferingPathId];
			// Added before the null check, so the list may hold a null; SubscribeDependentParams
			// and Active both skip null entries.
			mContentParameters.Add(this.offlineBufferingParameter);
			if (this.offlineBufferingParameter == null)
			{
				panelOfflineBuffering.Visible = false;
				Debug.print(this, 2, "offlineBufferingParameter not present for Setup");
			}
			else
			{
				panelOfflineBuffering.Visible = true;
				// The stored value is copied into the check box before ValueChanged is hooked, and
				// later model changes then reach the UI through the handler.
				this.checkBoxOfflineBuffering.Checked = this.offlineBufferingParameter.Value;
				offlineBufferingParameter.ValueChanged +=new ParameterValueChangedHandler(offlineBufferingParameter_ValueChanged);
			}
			// Runs after mContentParameters is filled, because it subscribes from that list and
			// then evaluates Show and State once.
			SubscribeDependentParams();
		}

		/// <summary>
		/// Reverses Init; it must run while mContentParameters still holds the same entries so that
		/// the same dependents are unsubscribed.
		/// </summary>
		public void UnInit()
		{
			if (this.offlineBufferingParameter != null)
			{
				offlineBufferingParameter.ValueChanged -=new ParameterValueChangedHandler(offlineBufferingParameter_ValueChanged);
			}
			UnSubscribeDependentParams();
		}

		/// <summary>
		/// For each listed parameter, collects the parameters named in its Show and State
		/// expressions into one collection and hooks their ValueChanged, so the panel is
		/// re-evaluated whenever any of them changes.
		/// </summary>
		private void SubscribeDependentParams()
		{
			ContentParameterCollection dependsOn;
			foreach (ContentParameter conPar in mContentParameters)
			{
				if (conPar != null)
				{
					dependsOn = new ContentParameterCollection();
					mManager.ExpressionDependsOn(conPar.Show, conPar, dependsOn);
					mManager.ExpressionDependsOn(conPar.State, conPar, dependsOn);
					foreach (ContentParameter conPar2 in dependsOn.ToArray())
					{
						if (conPar2 != null)
						{
							conPar2.ValueChanged +=new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
						}
					}
				}
			}
			// Initial evaluation, so the panel reflects the current expressions without waiting
			// for a dependent to change.
			paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
		}

		/// <summary>
		/// Rebuilds the dependency sets exactly as the subscribe step does and removes the same
		/// handler from each dependent.
		/// </summary>
		private void UnSubscribeDependentParams()
		{
			ContentParameterCollection dependsOn;
			foreach (ContentParameter conPar in mContentParameters)
			{
				if (conPar != null)
				{
					dependsOn = new ContentParameterCollection();
					mManager.ExpressionDependsOn(conPar.Show, conPar, dependsOn);
					mManager.ExpressionDependsOn(conPar.State, conPar, dependsOn);
					foreach (ContentParameter conPar2 in dependsOn.ToArray())
					{
						if (conPar2 != null)
						{
							conPar2.ValueChanged -=new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
						}
					}
				}
			}
		}

		private void panelBack_Layout(object sender, LayoutEventArgs e)
		{
		}



		#region Accessors

		/// <summary>
		/// A non-null value stores the manager and initializes only when it has a SetupContainer; a
		/// null value uninitializes the current manager but leaves mManager assigned.
		/// </summary>
		public override ManagerBase Manager
		{
			set
			{
				if (value != null)
				{
					mManager = value;
					if (mManager.SetupContainer != null)
					{
						Init();
					}
				}
				else
				{
					if (mManager != null)
					{
						UnInit();
					}
				}
			}
			get
			{
				return mManager;
			}
		}


		#endregion

		/// <summary>
		/// Returns early while hidden because VisibleChanged repeats this evaluation on showing;
		/// otherwise the Show result sets the panel's Visible and the State result sets its
		/// Enabled.
		/// </summary>
		private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			if (!this.Visible)
			{
				return;
			}
			if (this.offlineBufferingParameter != null)
			{
				panelOfflineBuffering.Visible = mManager.EvaluateExpression(offlineBufferingParameter.Show, offlineBufferingParameter);
				panelOfflineBuffering.Enabled = mManager.EvaluateExpression(offlineBufferingParameter.State, offlineBufferingParameter);
			}
		}

		/// <summary>
		/// On becoming visible, refreshes the check box from the parameter and re-evaluates Show
		/// and State, picking up any changes made while hidden.
		/// </summary>
		private void NonprintingCharactersDialog_VisibleChanged(object sender, EventArgs e)
		{
			if (this.Visible)
			{
				if (this.offlineBufferingParameter != null)
				{
					this.checkBoxOfflineBuffering.Checked = this.offlineBufferingParameter.Value;
				}
				paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
			}
		}

		private void offlineBufferingParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			this.checkBoxOfflineBuffering.Checked = this.offlineBufferingParameter.Value; 
		}

		/// <summary>
		/// Writes the UI state back into the parameter; this also fires when Init or the model
		/// handler sets Checked.
		/// </summary>
		private void checkBoxOfflineBuffering_CheckedChanged(object sender, System.EventArgs e)
		{
			this.offlineBufferingParameter.Value = this.checkBoxOfflineBuffering.Checked;
		}
	}
}
