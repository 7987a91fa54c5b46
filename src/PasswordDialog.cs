using System.Windows.Forms;

using Cognex.GalnoRia.DataMan.UIBase.Controls;

namespace Cognex.GalnoRia.DataMan.UI
{
	/// <summary>
	/// Asks for a password (OK or Cancel); the caller checks it.
	/// </summary>
	public class PasswordDialog : FormOkCancel
	{
		#region Fields
		private System.Windows.Forms.Panel panelBack;
		private System.Windows.Forms.Label labelPassword;
		private System.Windows.Forms.TextBox textBoxPassword;
		#endregion

		#region Constructor
		/// <summary>
		/// Creates the dialog with an empty password box.
		/// </summary>
		public PasswordDialog()
		{
			InitializeComponent();
		}
		#endregion

		#region Properties
		/// <summary>
		/// The text of the label above the password box.
		/// </summary>
		public string LabelPassword
		{
			set { labelPassword.Text = value; }
		}

		/// <summary>
		/// The password typed.
		/// </summary>
		public string Password
		{
			get { return textBoxPassword.Text; }
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelBack = new System.Windows.Forms.Panel();
			this.labelPassword = new System.Windows.Forms.Label();
			this.textBoxPassword = new System.Windows.Forms.TextBox();
			this.panelBack.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelBack
			// 
			this.panelBack.Controls.Add(this.labelPassword);
			this.panelBack.Controls.Add(this.textBoxPassword);
			this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBack.Name = "panelBack";
			this.panelBack.TabIndex = 0;
			// 
			// labelPassword
			// 
			this.labelPassword.Location = new System.Drawing.Point(8, 8);
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.Size = new System.Drawing.Size(280, 20);
			this.labelPassword.TabIndex = 0;
			this.labelPassword.Text = "Password:";
			// 
			// textBoxPassword
			// 
			this.textBoxPassword.Location = new System.Drawing.Point(8, 32);
			this.textBoxPassword.Name = "textBoxPassword";
			this.textBoxPassword.PasswordChar = '*';
			this.textBoxPassword.Size = new System.Drawing.Size(280, 20);
			this.textBoxPassword.TabIndex = 1;
			// 
			// PasswordDialog
			// 
			this.ClientSize = new System.Drawing.Size(296, 104);
			this.Controls.Add(this.panelBack);
			this.Controls.SetChildIndex(this.panelBack, 0);
			this.Name = "PasswordDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Password";
			this.panelBack.ResumeLayout(false);
			this.panelBack.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
