using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.UIBase;

namespace Cognex.GalnoRia.DataMan.UI
{
	/// <summary>
	/// Shows the configuration code image downloaded from the reader and prints it. Print asks
	/// for the printer and prints the image on one page, scaled down to the margins when it is
	/// larger; Cancel closes the dialog.
	/// </summary>
	public class PrintConfigurationCodeDialog : System.Windows.Forms.Form
	{
		#region Fields
		private System.Windows.Forms.PictureBox pictureBox;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button buttonPrint;
		private System.Windows.Forms.Button buttonCancel;
		private System.Drawing.Printing.PrintDocument printDocument;
		private Image mImage;
		private ManagerBase mManager;
		#endregion

		#region Constructor
		/// <summary>
		/// Creates the dialog with no image.
		/// </summary>
		public PrintConfigurationCodeDialog()
		{
			InitializeComponent();
		}
		#endregion

		#region Properties and methods
		/// <summary>
		/// The configuration code image to show and print.
		/// </summary>
		public Image Image
		{
			set
			{
				mImage = value;
				pictureBox.Image = value;
			}
		}

		/// <summary>
		/// The manager of the reader the code comes from; its device name names the print job.
		/// </summary>
		public ManagerBase Manager
		{
			set { mManager = value; }
		}

		/// <summary>
		/// Sets the texts of the current language.
		/// </summary>
		public void SetText()
		{
			Text = UIResources.GetString("MenuButtonItemPrintConfigurationCode").TrimEnd('.');
			buttonCancel.Text = UIResources.GetString("cancelString");
		}
		#endregion

		#region Event handlers
		private void buttonPrint_Click(object sender, EventArgs e)
		{
			printDocument.DocumentName = Text;
			if (mManager != null && mManager.SetupContainer != null && mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/Device"] != null)
			{
				printDocument.DocumentName += " - " + mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/Device"].ValueString;
			}
			PrintDialog printDialog = new PrintDialog();
			printDialog.Document = printDocument;
			if (printDialog.ShowDialog(this) == DialogResult.OK)
			{
				printDocument.Print();
				DialogResult = DialogResult.OK;
			}
		}

		/// <summary>
		/// Draws the image at the top left of the margins, at its own size or scaled down to fit.
		/// </summary>
		private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
		{
			if (mImage == null)
			{
				return;
			}
			Rectangle bounds = e.MarginBounds;
			float scale = Math.Min(1.0f, Math.Min((float)bounds.Width / mImage.Width, (float)bounds.Height / mImage.Height));
			e.Graphics.DrawImage(mImage, bounds.Left, bounds.Top, mImage.Width * scale, mImage.Height * scale);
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
			this.panelButtons = new System.Windows.Forms.Panel();
			this.buttonPrint = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.printDocument = new System.Drawing.Printing.PrintDocument();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBox
			// 
			this.pictureBox.BackColor = System.Drawing.Color.White;
			this.pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox.Location = new System.Drawing.Point(0, 0);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(296, 256);
			this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox.TabIndex = 0;
			this.pictureBox.TabStop = false;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.buttonPrint);
			this.panelButtons.Controls.Add(this.buttonCancel);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(0, 256);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(296, 40);
			this.panelButtons.TabIndex = 1;
			// 
			// buttonPrint
			// 
			this.buttonPrint.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.buttonPrint.Location = new System.Drawing.Point(128, 8);
			this.buttonPrint.Name = "buttonPrint";
			this.buttonPrint.Size = new System.Drawing.Size(75, 23);
			this.buttonPrint.TabIndex = 0;
			this.buttonPrint.Text = "Print";
			this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(211, 8);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "Cancel";
			// 
			// printDocument
			// 
			this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
			// 
			// PrintConfigurationCodeDialog
			// 
			this.AcceptButton = this.buttonPrint;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(296, 296);
			this.Controls.Add(this.pictureBox);
			this.Controls.Add(this.panelButtons);
			this.MinimizeBox = false;
			this.Name = "PrintConfigurationCodeDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Print Configuration Code";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
