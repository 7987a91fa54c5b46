/*
 * A Windows Forms pane that binds one checkbox to the boolean setup parameter at startupPathId.
 * Setting Manager to a non-null manager that has a setup container runs Init. Init looks up the
 * parameter, copies its value into the checkbox, and subscribes to the parameters that its Show
 * and State expressions depend on. Setting Manager to null runs UnInit, which removes those
 * handlers. Checkbox edits write back to the parameter, and parameter changes update the controls
 * only while the pane is visible.
 */
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.Utils;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.UIBase;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	public class StartupMessageDialog : PaneDialogBase
	{
		BooleanParameter startupParameter;
		private System.Windows.Forms.Panel panelTimeout;
		private System.Windows.Forms.GroupBox groupBoxTimeout;
		private System.Windows.Forms.CheckBox checkBoxStartup;
        private System.Windows.Forms.HelpProvider helpProvider1;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel panelBack;
		/// <summary>
		/// Init, the subscription helpers and the expression refresh all read this field, so it
		/// must be assigned before Init runs.
		/// </summary>
		ManagerBase mManager;  // this overwrites base Manager

		/// <summary>
		/// Init uses this as the key into MainSetup.ContentDataObjects.
		/// </summary>
		string startupPathId = "/Communication/Send startup message";

		public StartupMessageDialog()
		{
			InitializeComponent();

			// See SetLanguage() also
			this.Text = this.TitleText = UIResources.GetString("StartupMessageDialogName");
			this.Name = UIResources.GetString("StartupMessageDialogNameEnglish");
		}

		/// <summary>
		/// Executed each time any change in connected IDM Browser
		/// </summary>
		public override void SetLanguage()
		{
			this.Text = this.TitleText = UIResources.GetString("StartupMessageDialogName");
			this.Name = UIResources.GetString("StartupMessageDialogNameEnglish");
			
			groupBoxTimeout.Text = UIResources.GetString("gbStartupMessage");
			checkBoxStartup.Text = UIResources.GetString("cbStartupMessage");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartupMessageDialog));
			this.panelBack = new System.Windows.Forms.Panel();
			this.panelTimeout = new System.Windows.Forms.Panel();
			this.groupBoxTimeout = new System.Windows.Forms.GroupBox();
			this.checkBoxStartup = new System.Windows.Forms.CheckBox();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.panelBack.SuspendLayout();
			this.panelTimeout.SuspendLayout();
			this.groupBoxTimeout.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelBack
			// 
			this.panelBack.Controls.Add(this.panelTimeout);
			this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBack.Location = new System.Drawing.Point(0, 32);
			this.panelBack.Name = "panelBack";
			this.panelBack.Size = new System.Drawing.Size(362, 149);
			this.panelBack.TabIndex = 2;
			this.panelBack.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);
			// 
			// panelTimeout
			// 
			this.panelTimeout.Controls.Add(this.groupBoxTimeout);
			this.panelTimeout.Location = new System.Drawing.Point(24, 24);
			this.panelTimeout.Name = "panelTimeout";
			this.panelTimeout.Size = new System.Drawing.Size(312, 96);
			this.panelTimeout.TabIndex = 0;
			// 
			// groupBoxTimeout
			// 
			this.groupBoxTimeout.Controls.Add(this.checkBoxStartup);
			this.groupBoxTimeout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxTimeout.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxTimeout.Location = new System.Drawing.Point(0, 0);
			this.groupBoxTimeout.Name = "groupBoxTimeout";
			this.groupBoxTimeout.Size = new System.Drawing.Size(312, 96);
			this.groupBoxTimeout.TabIndex = 0;
			this.groupBoxTimeout.TabStop = false;
			this.groupBoxTimeout.Text = "Output";
			// 
			// checkBoxStartup
			// 
			this.checkBoxStartup.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.helpProvider1.SetHelpString(this.checkBoxStartup, "This is just a dummy text");
			this.checkBoxStartup.Location = new System.Drawing.Point(16, 40);
			this.checkBoxStartup.Name = "checkBoxStartup";
            this.helpProvider1.SetShowHelp(this.checkBoxStartup, true);
			this.checkBoxStartup.Size = new System.Drawing.Size(288, 24);
			this.checkBoxStartup.TabIndex = 0;
			this.checkBoxStartup.Text = "Output diagnostic string on startup";
			this.checkBoxStartup.CheckedChanged += new System.EventHandler(this.checkBoxStartup_CheckedChanged);
			// 
			// StartupMessageDialog
			// 
			this.Controls.Add(this.panelBack);
			this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
			this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
			this.Name = "StartupMessageDialog";
			this.Size = new System.Drawing.Size(362, 181);
			this.VisibleChanged += new System.EventHandler(this.StartupMessageDialog_VisibleChanged);
			this.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);
			this.Controls.SetChildIndex(this.panelBack, 0);
			this.panelBack.ResumeLayout(false);
			this.panelTimeout.ResumeLayout(false);
			this.groupBoxTimeout.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		public void Init()
		{
			// Clearing the list first means SubscribeDependentParams and
			// UnSubscribeDependentParams walk only the current parameter.
			mContentParameters.Clear();

			startupParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[startupPathId];
			// The entry is added even when it is null, because both subscription helpers skip null
			// entries.
			mContentParameters.Add(startupParameter);

			// If the setup lacks this parameter, the whole group is hidden and nothing is
			// subscribed to it.
			if (null == startupParameter)
			{
				panelTimeout.Visible = false;
				Debug.print(this, 2, "idle timeout parameter not present for Setup");
			}
			else
			{
				panelTimeout.Visible = true;

				// If this changes the checkbox state, CheckedChanged fires and writes the same
				// value back into the parameter.
				checkBoxStartup.Checked = startupParameter.Value;
				startupParameter.ValueChanged += new ParameterValueChangedHandler(startupParameter_ValueChanged);
			}

			SubscribeDependentParams();
		}

		private void SubscribeDependentParams()
		{
			foreach (ContentParameter param in mContentParameters)
			{
				if (null != param)
				{
					ContentParameterCollection dependents = new ContentParameterCollection();
					// The Show and State expressions both feed one collection, and each member
					// then gets the refresh handler.
					mManager.ExpressionDependsOn(param.Show, param, dependents);
					mManager.ExpressionDependsOn(param.State, param, dependents);

					foreach (ContentParameter tmpParam in dependents.ToArray())
					{
						if (null != tmpParam)
						{
							tmpParam.ValueChanged += new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
						}
					}
				}
			}

			// This refresh runs once so the panel matches the current expressions. It does nothing
			// while the pane is hidden.
			paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
		}

		public void UnInit()
		{
			if (null != startupParameter)
			{
				startupParameter.ValueChanged -= new ParameterValueChangedHandler(startupParameter_ValueChanged);
			}

			UnSubscribeDependentParams();
		}

		private void UnSubscribeDependentParams()
		{
			foreach (ContentParameter param in mContentParameters)
			{
				if (null != param)
				{
					// The dependent set is rebuilt the same way as when subscribing. A new
					// delegate instance still removes the handler, because removal matches the
					// target and the method.
					ContentParameterCollection dependents = new ContentParameterCollection();
					mManager.ExpressionDependsOn(param.Show, param, dependents);
					mManager.ExpressionDependsOn(param.State, param, dependents);

					foreach (ContentParameter tmpParam in dependents.ToArray())
					{
						if (null != tmpParam)
						{
							tmpParam.ValueChanged -= new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
						}
					}
				}
			}
		}

		private void panelBack_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
		}

        public override ManagerBase Manager
		{
			get
			{
				return mManager;
			}
			set
			{
				if (null != value)
				{
					mManager = value;
					// Without a setup container, Init is skipped. startupParameter then stays
					// unset and the checkbox changes nothing.
					if (null != mManager.SetupContainer)
					{
						Init();
					}
				}
				else
					if (null != mManager)
				{
					// mManager still holds the old manager after UnInit, because UnInit needs it
					// to find the dependents.
					UnInit();
				}
			}
		}

		private void startupParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// Updates that arrive while the pane is hidden are dropped.
			// StartupMessageDialog_VisibleChanged copies the value again when the pane is shown.
			if (Visible)
			{
				checkBoxStartup.Checked = startupParameter.Value;
			}
		}

		private void checkBoxStartup_CheckedChanged(object sender, System.EventArgs e)
		{
			if (null != startupParameter)
			{
				startupParameter.Value = checkBoxStartup.Checked;
			}
		}

		private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			if (!Visible)
				return;

			if (null != startupParameter)
			{
				// If Show evaluates true and State evaluates false, the group stays visible but
				// the checkbox is greyed out.
				panelTimeout.Visible = mManager.EvaluateExpression(startupParameter.Show, startupParameter);
				panelTimeout.Enabled = mManager.EvaluateExpression(startupParameter.State, startupParameter);
			}
		}

		private void StartupMessageDialog_VisibleChanged(object sender, System.EventArgs e)
		{
			// Reopening the pane brings both the checked state and the panel's visibility and
			// enabled state up to date.
			if (Visible && (null != startupParameter))
			{
				checkBoxStartup.Checked = startupParameter.Value;
				paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
			}
		}
	}
}
