/*
 * Lets the user pick one of four symbologies from a combo and shows a matching sample picture; all
 * four pictures sit at the same spot. The selection handler compares the combo text with four
 * label fields to set the CodeType returned by SelectedCode. It then shows only the matching
 * picture and raises SymbologyChanged. LabelText sets the caption above the combo.
 */
namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for SymbologyChooser.
	/// </summary>
	public class SymbologyChooser : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.ComboBox comboBoxCode;
		private System.Windows.Forms.PictureBox pictureBoxUPCCode;
		private System.Windows.Forms.PictureBox pictureBoxCode128;
		private System.Windows.Forms.PictureBox pictureBoxQRCode;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.PictureBox pictureBoxDataMatrix;

		private System.Windows.Forms.Label label;
		
		/// <summary>
		/// These strings must equal the combo items exactly, because the selection handler matches
		/// by text.
		/// </summary>
		private string dataMatrixText = "Data Matrix";
		private string qrCodeText = "QR Code";
		private string code128Text = "Code 128";
		private string upcText = "UPC Code";

		private CodeType mSelectedCode;

		public SymbologyChooser()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Replaces the designer items with the field values, so items and comparisons agree.
			// Selecting index 0 runs the handler, which sets DataMatrx and shows its picture.
			comboBoxCode.Items.Clear();
			comboBoxCode.Items.Add(this.dataMatrixText);
			comboBoxCode.Items.Add(this.qrCodeText);
			comboBoxCode.Items.Add(this.code128Text);
			comboBoxCode.Items.Add(this.upcText);
			comboBoxCode.SelectedIndex = 0;
		}

		/// <summary>
		/// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Control"></see> and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SymbologyChooser));
      this.label = new System.Windows.Forms.Label();
      this.comboBoxCode = new System.Windows.Forms.ComboBox();
      this.pictureBoxUPCCode = new System.Windows.Forms.PictureBox();
      this.pictureBoxCode128 = new System.Windows.Forms.PictureBox();
      this.pictureBoxQRCode = new System.Windows.Forms.PictureBox();
      this.pictureBoxDataMatrix = new System.Windows.Forms.PictureBox();
      this.SuspendLayout();
      // 
      // label
      // 
      this.label.Location = new System.Drawing.Point(24, 16);
      this.label.Name = "label";
      this.label.Size = new System.Drawing.Size(192, 23);
      this.label.TabIndex = 1;
      // 
      // comboBoxCode
      // 
      this.comboBoxCode.Items.AddRange(new object[] {
																																						"Data Matrix",
																																						"QR Code",
																																						"Code 128",
																																						"UPC Code"});
      this.comboBoxCode.Location = new System.Drawing.Point(48, 56);
      this.comboBoxCode.Name = "comboBoxCode";
      this.comboBoxCode.Size = new System.Drawing.Size(144, 21);
      this.comboBoxCode.TabIndex = 2;
      this.comboBoxCode.SelectedIndexChanged += new System.EventHandler(this.comboBoxCode_SelectedIndexChanged);
      // 
      // pictureBoxUPCCode
      // 
      this.pictureBoxUPCCode.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxUPCCode.Image")));
      this.pictureBoxUPCCode.Location = new System.Drawing.Point(232, 16);
      this.pictureBoxUPCCode.Name = "pictureBoxUPCCode";
      this.pictureBoxUPCCode.Size = new System.Drawing.Size(208, 96);
      this.pictureBoxUPCCode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.pictureBoxUPCCode.TabIndex = 11;
      this.pictureBoxUPCCode.TabStop = false;
      // 
      // pictureBoxCode128
      // 
      this.pictureBoxCode128.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxCode128.Image")));
      this.pictureBoxCode128.Location = new System.Drawing.Point(232, 16);
      this.pictureBoxCode128.Name = "pictureBoxCode128";
      this.pictureBoxCode128.Size = new System.Drawing.Size(208, 96);
      this.pictureBoxCode128.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.pictureBoxCode128.TabIndex = 10;
      this.pictureBoxCode128.TabStop = false;
      // 
      // pictureBoxQRCode
      // 
      this.pictureBoxQRCode.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxQRCode.Image")));
      this.pictureBoxQRCode.Location = new System.Drawing.Point(232, 16);
      this.pictureBoxQRCode.Name = "pictureBoxQRCode";
      this.pictureBoxQRCode.Size = new System.Drawing.Size(96, 96);
      this.pictureBoxQRCode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.pictureBoxQRCode.TabIndex = 9;
      this.pictureBoxQRCode.TabStop = false;
      // 
      // pictureBoxDataMatrix
      // 
      this.pictureBoxDataMatrix.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDataMatrix.Image")));
      this.pictureBoxDataMatrix.Location = new System.Drawing.Point(232, 16);
      this.pictureBoxDataMatrix.Name = "pictureBoxDataMatrix";
      this.pictureBoxDataMatrix.Size = new System.Drawing.Size(96, 96);
      this.pictureBoxDataMatrix.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.pictureBoxDataMatrix.TabIndex = 8;
      this.pictureBoxDataMatrix.TabStop = false;
      // 
      // SymbologyChooser
      // 
      this.Controls.Add(this.pictureBoxUPCCode);
      this.Controls.Add(this.pictureBoxQRCode);
      this.Controls.Add(this.pictureBoxDataMatrix);
      this.Controls.Add(this.pictureBoxCode128);
      this.Controls.Add(this.comboBoxCode);
      this.Controls.Add(this.label);
      this.Name = "SymbologyChooser";
      this.Size = new System.Drawing.Size(456, 136);
      this.ResumeLayout(false);

		}
		#endregion
	
		private void comboBoxCode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Text that matches no entry keeps the previous code and hides all four pictures.
			if (comboBoxCode.Text.Equals(this.dataMatrixText))
				this.mSelectedCode = CodeType.DataMatrx; 
			else if (comboBoxCode.Text.Equals(this.qrCodeText))
				this.mSelectedCode = CodeType.QRCode;
			else if (comboBoxCode.Text.Equals(this.code128Text))
				this.mSelectedCode = CodeType.Code128;
			else if (comboBoxCode.Text.Equals(this.upcText))
				this.mSelectedCode = CodeType.UPCCode;

			pictureBoxDataMatrix.Visible = comboBoxCode.Text.Equals(dataMatrixText);
			pictureBoxQRCode.Visible = comboBoxCode.Text.Equals(qrCodeText);
			pictureBoxCode128.Visible = comboBoxCode.Text.Equals(code128Text);
			pictureBoxUPCCode.Visible = comboBoxCode.Text.Equals(upcText);

			if (SymbologyChanged != null)
				SymbologyChanged(this, e);
		}

		public event System.EventHandler SymbologyChanged;

		public string LabelText
		{
			get 
			{
				return this.label.Text;
			}
			set
			{
				this.label.Text = value;
			}
		}

		/// <summary>
		/// Read-only; changes only through the combo selection.
		/// </summary>
		public CodeType SelectedCode
		{
			get
			{
				return this.mSelectedCode;
			}
		}
	}
}
