/*
 * Sends the command typed in the upper box to the reader through the manager given at
 * construction, and shows the reply in the read-only lower box. Send, or Enter through
 * AcceptButton, runs one request. A null stream shows "(not found)", and any exception shows its
 * message rather than leaving the click handler.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

using Cognex.GalnoRia.DataMan.UIBase;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	/// <summary>
	/// Developer tool: sends one command line to the reader with ManagerBase.TransmitCommand
	/// (e.g. "GET /debug_log.rtf") and shows the answer as text.
	/// </summary>
	public class TransmitCommandDialog : System.Windows.Forms.Form
	{
		#region Fields
		private System.Windows.Forms.Label labelCommand;
		private System.Windows.Forms.TextBox textBoxCommand;
		private System.Windows.Forms.Button buttonSend;
		private System.Windows.Forms.TextBox textBoxAnswer;
		private System.Windows.Forms.Button buttonClose;
		/// <summary>
		/// Set once in the constructor; every Send goes through this manager.
		/// </summary>
		private ManagerBase mManager;
		#endregion

		#region Constructor
		/// <summary>
		/// Creates the dialog for the reader of the given manager.
		/// </summary>
		public TransmitCommandDialog(ManagerBase manager)
		{
			mManager = manager;
			InitializeComponent();
		}
		#endregion

		#region Event handlers
		/// <summary>
		/// Sends the command and shows the answer, or why there is none.
		/// </summary>
		private void buttonSend_Click(object sender, EventArgs e)
		{
			try
			{
				Stream answer = mManager.TransmitCommand(textBoxCommand.Text);
				if (answer == null)
				{
					textBoxAnswer.Text = "(not found)";
					return;
				}
				byte[] bytes = new byte[answer.Length];
				answer.Read(bytes, 0, bytes.Length);
				// Decodes the bytes with the process's default encoding rather than a fixed one,
				// so the shown text depends on the machine's settings.
				textBoxAnswer.Text = Encoding.Default.GetString(bytes);
			}
			catch (Exception ex)
			{
				textBoxAnswer.Text = ex.Message;
			}
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelCommand = new System.Windows.Forms.Label();
			this.textBoxCommand = new System.Windows.Forms.TextBox();
			this.buttonSend = new System.Windows.Forms.Button();
			this.textBoxAnswer = new System.Windows.Forms.TextBox();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelCommand
			// 
			this.labelCommand.Location = new System.Drawing.Point(8, 8);
			this.labelCommand.Name = "labelCommand";
			this.labelCommand.Size = new System.Drawing.Size(464, 16);
			this.labelCommand.TabIndex = 0;
			this.labelCommand.Text = "Command (e.g. GET /debug_log.rtf):";
			// 
			// textBoxCommand
			// 
			this.textBoxCommand.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.textBoxCommand.Location = new System.Drawing.Point(8, 28);
			this.textBoxCommand.Name = "textBoxCommand";
			this.textBoxCommand.Size = new System.Drawing.Size(381, 20);
			this.textBoxCommand.TabIndex = 1;
			// 
			// buttonSend
			// 
			this.buttonSend.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.buttonSend.Location = new System.Drawing.Point(397, 26);
			this.buttonSend.Name = "buttonSend";
			this.buttonSend.Size = new System.Drawing.Size(75, 23);
			this.buttonSend.TabIndex = 2;
			this.buttonSend.Text = "Send";
			this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
			// 
			// textBoxAnswer
			// 
			this.textBoxAnswer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.textBoxAnswer.Location = new System.Drawing.Point(8, 56);
			this.textBoxAnswer.Multiline = true;
			this.textBoxAnswer.Name = "textBoxAnswer";
			this.textBoxAnswer.ReadOnly = true;
			this.textBoxAnswer.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBoxAnswer.Size = new System.Drawing.Size(464, 264);
			this.textBoxAnswer.TabIndex = 3;
			this.textBoxAnswer.WordWrap = false;
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(397, 328);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(75, 23);
			this.buttonClose.TabIndex = 4;
			this.buttonClose.Text = "Close";
			// 
			// TransmitCommandDialog
			// 
			this.AcceptButton = this.buttonSend;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(480, 360);
			this.Controls.Add(this.labelCommand);
			this.Controls.Add(this.textBoxCommand);
			this.Controls.Add(this.buttonSend);
			this.Controls.Add(this.textBoxAnswer);
			this.Controls.Add(this.buttonClose);
			this.MinimizeBox = false;
			this.Name = "TransmitCommandDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Transmit Command";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
