/*
 * Pane that edits one text parameter of the manager's main setup, found under a fixed path.
 * Assigning Manager with a non-null SetupContainer runs Init. Init looks the parameter up and
 * hides the group box if there is none; otherwise it shows the parameter's value and subscribes to
 * its changes. Parameter changes are copied into the text box, and the box's text is written back
 * when Return is pressed or the pane is hidden. UnInit removes the subscription that Init adds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.Utils;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.UI.Resources;

namespace Cognex.GalnoRia.DataMan.UI.Panes {
	/// <summary>
	/// Pane for editing the protocol terminator.
	/// </summary>
	public class ProtocolTerminatorDialog : PaneDialogBase {
		private Cognex.GalnoRia.DataMan.DataObjects.Parameters.TextParameter protocolTerminatorParameter;
		private System.Windows.Forms.GroupBox groupBoxProtocolTerminator;
		private System.Windows.Forms.TextBox textBoxProtocolTerminator;
		private System.Windows.Forms.HelpProvider helpProvider1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private Container components;
		private System.Windows.Forms.Panel panelBack;
		private ManagerBase mManager;
		/// <summary>
		/// Key into the main setup's ContentDataObjects that Init uses to find the edited
		/// parameter.
		/// </summary>
		private string protocolTerminatorPathId = "/Communication/Protocols/raw/Protocol terminator";


		public ProtocolTerminatorDialog() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The same localized title goes to Text and TitleText here and again in SetLanguage.
			Text = TitleText = UIResources.GetString("ProtocolTerminatorDialogName");
		}

		#region Language Utilities
		public override void SetLanguage() {
			Text = TitleText = UIResources.GetString("ProtocolTerminatorDialogName");
		}
		#endregion Language Utilities

		#region Dispose
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose (disposing);
		}
		#endregion Dispose

		#region Component Designer generated code
		private void InitializeComponent() {
			this.panelBack = new System.Windows.Forms.Panel();
			this.groupBoxProtocolTerminator = new System.Windows.Forms.GroupBox();
			this.textBoxProtocolTerminator = new System.Windows.Forms.TextBox();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.panelBack.SuspendLayout();
			this.groupBoxProtocolTerminator.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelBack
			// 
			this.panelBack.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.groupBoxProtocolTerminator});
			this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBack.Location = new System.Drawing.Point(0, 32);
			this.panelBack.Name = "panelBack";
			this.panelBack.Size = new System.Drawing.Size(292, 141);
			this.panelBack.TabIndex = 2;
			this.panelBack.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);
			// 
			// groupBoxProtocolTerminator
			// 
			this.groupBoxProtocolTerminator.Controls.AddRange(new System.Windows.Forms.Control[] {
																									 this.textBoxProtocolTerminator});
			this.groupBoxProtocolTerminator.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxProtocolTerminator.Location = new System.Drawing.Point(24, 24);
			this.groupBoxProtocolTerminator.Name = "groupBoxProtocolTerminator";
			this.groupBoxProtocolTerminator.Size = new System.Drawing.Size(248, 72);
			this.groupBoxProtocolTerminator.TabIndex = 0;
			this.groupBoxProtocolTerminator.TabStop = false;
			this.groupBoxProtocolTerminator.Text = "Termination string";
			// 
			// textBoxProtocolTerminator
			// 
			this.textBoxProtocolTerminator.Location = new System.Drawing.Point(8, 24);
			this.textBoxProtocolTerminator.Name = "textBoxProtocolTerminator";
			this.helpProvider1.SetShowHelp(this.textBoxProtocolTerminator, true);
			this.textBoxProtocolTerminator.Size = new System.Drawing.Size(224, 20);
			this.textBoxProtocolTerminator.TabIndex = 0;
			this.textBoxProtocolTerminator.Text = "textBox2";
			this.textBoxProtocolTerminator.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxProtocolTerminator_KeyDown);
			this.helpProvider1.SetHelpString(this.textBoxProtocolTerminator, "This is just a dummy text");
			// 
			// ProtocolTerminatorDialog
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panelBack});
			this.Name = "ProtocolTerminatorDialog";
			this.Size = new System.Drawing.Size(292, 173);
			this.VisibleChanged += new System.EventHandler(this.ProtocolTerminatorDialog_VisibleChanged);
			this.Controls.SetChildIndex(this.panelBack, 0);
			this.panelBack.ResumeLayout(false);
			this.groupBoxProtocolTerminator.ResumeLayout(false);
			this.groupBoxProtocolTerminator.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion Component Designer generated code
		
		#region Init and UnInit
		public void Init() {
			// A value at this key that is not a TextParameter makes the cast throw; a null result
			// falls to the branch below.
			protocolTerminatorParameter = (TextParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[protocolTerminatorPathId];
			if (protocolTerminatorParameter == null) {
				groupBoxProtocolTerminator.Visible = false;
				Debug.print(this, 2, "protocol terminator parameter not present for Setup");
				return;
			} else {
				groupBoxProtocolTerminator.Visible = true;
				textBoxProtocolTerminator.Text = protocolTerminatorParameter.Value;
				protocolTerminatorParameter.ValueChanged +=new ParameterValueChangedHandler(protocolTerminatorParameter_ValueChanged);
			}

		}

		/// <summary>
		/// Call this before the pane is dropped or re-bound, so the parameter no longer updates
		/// this text box.
		/// </summary>
		public void UnInit() {
			if (protocolTerminatorParameter != null) {
				protocolTerminatorParameter.ValueChanged -=new ParameterValueChangedHandler(protocolTerminatorParameter_ValueChanged);
			}
		}


		#endregion Init and UnInit

		#region Layout/Other Event Handlers
		private void panelBack_Layout(object sender, System.Windows.Forms.LayoutEventArgs e) {
		}
		#endregion Layout/Other Event Handlers

		#region Properties
		public override ManagerBase Manager {
			get {
				return mManager;
			}
			// Init runs only when both the manager and its SetupContainer exist; otherwise the
			// earlier parameter binding stays.
			set {
				mManager = value;
				if (mManager != null && mManager.SetupContainer != null) {
					Init ();
				}
			}
		}
		#endregion Properties

		#region Private Functions
		private void protocolTerminatorParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e) {
			textBoxProtocolTerminator.Text = protocolTerminatorParameter.Value;
		}

		/// <summary>
		/// Only Return commits; other keys just edit the box, and the text is otherwise written
		/// back when the pane is hidden.
		/// </summary>
		private void textBoxProtocolTerminator_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode ==  Keys.Return) {
				protocolTerminatorParameter.Value = textBoxProtocolTerminator.Text;
			}
		}
		/// <summary>
		/// This fires on both showing and hiding, but only hiding with a bound parameter commits
		/// the box's text.
		/// </summary>
		private void ProtocolTerminatorDialog_VisibleChanged(object sender, System.EventArgs e) {
			if (!Visible && protocolTerminatorParameter != null) {
				protocolTerminatorParameter.Value = textBoxProtocolTerminator.Text;
			} 
		}
		#endregion Private Functions
	}
}
