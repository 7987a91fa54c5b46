using System.Windows.Forms;
using System.ComponentModel;

namespace Cognex.GalnoRia.DataMan.UI
{
	/// <summary>
	/// Shows debug log text. richTextBox1 is public so the caller fills it directly, and it docks
	/// to fill the whole client area.
	/// </summary>
	public class GetDebugLogDialog : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components;

		public System.Windows.Forms.RichTextBox richTextBox1;

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="GetDebugLogDialog"/> class.
		/// </summary>
		public GetDebugLogDialog()
		{
			InitializeComponent();
		}

		#endregion

		#region Misc functions

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.SuspendLayout();
			// 
			// richTextBox1
			// 
			this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.richTextBox1.Location = new System.Drawing.Point(0, 0);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.Size = new System.Drawing.Size(553, 431);
			this.richTextBox1.TabIndex = 0;
			this.richTextBox1.Text = "";
			// 
			// GetDebugLogDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(553, 431);
			this.Controls.Add(this.richTextBox1);
			this.Name = "GetDebugLogDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "debug.log";
			this.ResumeLayout(false);

		}
		#endregion

	}
}
