using System.Drawing;
using System.Windows.Forms;

namespace Cognex.GalnoRia.DataMan.UI
{
	/// <summary>
	/// Shows an image from the reader in a window of its own. The one instance is shown again for
	/// every image, so closing the window only hides it.
	/// </summary>
	public class GetSnapshotDialog : System.Windows.Forms.Form
	{
		#region Fields
		private System.Windows.Forms.PictureBox pictureBox;
		#endregion

		#region Constructor
		/// <summary>
		/// Creates the dialog with no image.
		/// </summary>
		public GetSnapshotDialog()
		{
			InitializeComponent();
		}
		#endregion

		#region Properties
		/// <summary>
		/// The image shown, scaled to the window.
		/// </summary>
		public Image Image
		{
			set { pictureBox.Image = value; }
		}
		#endregion

		#region Event handlers
		/// <summary>
		/// Hides the window instead of closing it when the user closes it, so the next image can
		/// show it again.
		/// </summary>
		private void GetSnapshotDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				Hide();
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
			this.pictureBox = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox
			// 
			this.pictureBox.BackColor = System.Drawing.Color.Black;
			this.pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox.Location = new System.Drawing.Point(0, 0);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(640, 480);
			this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox.TabIndex = 0;
			this.pictureBox.TabStop = false;
			// 
			// GetSnapshotDialog
			// 
			this.ClientSize = new System.Drawing.Size(640, 480);
			this.Controls.Add(this.pictureBox);
			this.Name = "GetSnapshotDialog";
			this.ShowInTaskbar = false;
			this.Text = "Image";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GetSnapshotDialog_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
