/*
 * Lets the user request a rectangular image area from a manager and shows the result. The Get
 * button parses four integer fields and an anchor choice into a worker request and starts it at
 * once. The image comes back later through the manager's ImageAreaArrived event and is put into
 * the picture box. Manager must be set before the dialog is shown or Get is pressed, because both
 * the handler wiring and the request go through mManager. Hiding the dialog removes the handler.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.Business.SetupToolBusinessLayer;
using Cognex.GalnoRia.DataMan.Utils;
	

namespace Cognex.GalnoRia.DataMan.UI
{
	public class ImageAreaDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.TextBox textBoxXoff;
		private System.Windows.Forms.TextBox textBoxYoff;
		private System.Windows.Forms.TextBox textBoxWidth;
		private System.Windows.Forms.TextBox textBoxHeight;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button buttonGet;
		private System.Windows.Forms.ComboBox comboBoxAnchor;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;


		private ManagerBase mManager;
		public ImageAreaDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Selects "code", the first of the two anchor items, so SelectedItem holds a string
			// before Get can be pressed.
			comboBoxAnchor.SelectedIndex=0;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.textBoxXoff = new System.Windows.Forms.TextBox();
			this.textBoxYoff = new System.Windows.Forms.TextBox();
			this.textBoxWidth = new System.Windows.Forms.TextBox();
			this.textBoxHeight = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.buttonGet = new System.Windows.Forms.Button();
			this.comboBoxAnchor = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(16, 16);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(880, 600);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// textBoxXoff
			// 
			this.textBoxXoff.Location = new System.Drawing.Point(344, 664);
			this.textBoxXoff.Name = "textBoxXoff";
			this.textBoxXoff.Size = new System.Drawing.Size(64, 20);
			this.textBoxXoff.TabIndex = 2;
			this.textBoxXoff.Text = "";
			// 
			// textBoxYoff
			// 
			this.textBoxYoff.Location = new System.Drawing.Point(488, 664);
			this.textBoxYoff.Name = "textBoxYoff";
			this.textBoxYoff.Size = new System.Drawing.Size(64, 20);
			this.textBoxYoff.TabIndex = 3;
			this.textBoxYoff.Text = "";
			// 
			// textBoxWidth
			// 
			this.textBoxWidth.Location = new System.Drawing.Point(344, 696);
			this.textBoxWidth.Name = "textBoxWidth";
			this.textBoxWidth.Size = new System.Drawing.Size(64, 20);
			this.textBoxWidth.TabIndex = 4;
			this.textBoxWidth.Text = "";
			// 
			// textBoxHeight
			// 
			this.textBoxHeight.Location = new System.Drawing.Point(488, 696);
			this.textBoxHeight.Name = "textBoxHeight";
			this.textBoxHeight.Size = new System.Drawing.Size(64, 20);
			this.textBoxHeight.TabIndex = 5;
			this.textBoxHeight.Text = "";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(288, 624);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 23);
			this.label1.TabIndex = 6;
			this.label1.Text = "Anchor";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(288, 664);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(56, 23);
			this.label2.TabIndex = 7;
			this.label2.Text = "X Off";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(288, 696);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(56, 23);
			this.label3.TabIndex = 8;
			this.label3.Text = "Width";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(432, 664);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(56, 23);
			this.label4.TabIndex = 9;
			this.label4.Text = "Y Off";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(432, 696);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(56, 23);
			this.label5.TabIndex = 10;
			this.label5.Text = "Height";
			// 
			// buttonGet
			// 
			this.buttonGet.Location = new System.Drawing.Point(480, 624);
			this.buttonGet.Name = "buttonGet";
			this.buttonGet.TabIndex = 11;
			this.buttonGet.Text = "Get";
			this.buttonGet.Click += new System.EventHandler(this.buttonGet_Click);
			// 
			// comboBoxAnchor
			// 
			this.comboBoxAnchor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAnchor.Items.AddRange(new object[] {
																"code",
																"image"});
			this.comboBoxAnchor.Location = new System.Drawing.Point(344, 624);
			this.comboBoxAnchor.Name = "comboBoxAnchor";
			this.comboBoxAnchor.Size = new System.Drawing.Size(121, 21);
			this.comboBoxAnchor.TabIndex = 12;
			// 
			// ImageAreaDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(906, 735);
			this.Controls.Add(this.comboBoxAnchor);
			this.Controls.Add(this.buttonGet);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textBoxHeight);
			this.Controls.Add(this.textBoxWidth);
			this.Controls.Add(this.textBoxYoff);
			this.Controls.Add(this.textBoxXoff);
			this.Controls.Add(this.pictureBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "ImageAreaDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Image Area";
			this.VisibleChanged += new System.EventHandler(this.ImageAreaDialog_VisibleChanged);
			this.ResumeLayout(false);

		}
		#endregion

		public ManagerBase Manager
		{
			set
			{
				mManager=value;
				// Each assignment adds one subscription, and the matching removal happens in
				// ImageAreaDialog_VisibleChanged when the dialog is hidden.
				mManager.ImageAreaArrived+=new SnapShotHandler(mManager_ImageAreaArrived);
			}
		}

		private void mManager_ImageAreaArrived(object sender, SnapShotEventArgs e)
		{
			this.pictureBox1.Image=e.Snapshot.SnapshotImage;
		}

		private void ImageAreaDialog_VisibleChanged(object sender, System.EventArgs e)
		{
			if(!this.Visible)
			{
				mManager.ImageAreaArrived-=new SnapShotHandler(mManager_ImageAreaArrived);
			}
		}

		private void buttonGet_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Empty, non-numeric or out-of-range text makes int.Parse throw, which lands in
				// the catch below, and so does any exception from the cast or from StartWorker.
				int x=int.Parse(textBoxXoff.Text);
				int y=int.Parse(textBoxYoff.Text);
				int w=int.Parse(textBoxWidth.Text);
				int h=int.Parse(textBoxHeight.Text);
				((WorkerThreadBase)mManager.GetImageAreaWorker((string)comboBoxAnchor.SelectedItem,x,y,w,h)).StartWorker();
			}
			catch (Exception)
			{
				System.Windows.Forms.MessageBox.Show(this, "Please fill all values");
			}
			
		}
	}
}
