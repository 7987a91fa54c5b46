/*
 * Dialog with OK and Cancel that collects a sub-string range as text. Each edit of the text box is
 * filtered to digits, commas, semicolons and hyphens, and doubled separators are shortened. The
 * caret is then put back at the same distance from the end. SubStringText reads and writes that
 * box, and SetLanguage swaps the designer's English captions for localized ones.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.Utils;
using Cognex.GalnoRia.DataMan.UI.Resources;

namespace Cognex.GalnoRia.DataMan.UI.Panes {
	/// <summary>
	/// Dialog for entering a sub-string range.
	/// </summary>
	public class FormSubString : Cognex.GalnoRia.DataMan.UIBase.Controls.FormOkCancel {
		private System.Windows.Forms.Panel panelBack;
		private System.Windows.Forms.Panel panelContents;
		private System.Windows.Forms.TextBox textBoxSubString;
		private System.Windows.Forms.Label labelSubString;
		private System.Windows.Forms.Label label1;

		// Required designer variable.
		private System.ComponentModel.Container components;

		public FormSubString() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// The constructor does not call this, so the designer's English texts show until a caller
		/// invokes it.
		/// </summary>
		public void SetLanguage() {
			this.Text = UIResources.GetString("btnSubStringRange");
			labelSubString.Text=UIResources.GetString("lblSubStringRange");
			label1.Text=UIResources.GetString("lblSubStringExample");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name = "disposing">true if disposing; false otherwise.</param>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose (disposing);
		}



		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.panelBack = new System.Windows.Forms.Panel();
			this.panelContents = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.labelSubString = new System.Windows.Forms.Label();
			this.textBoxSubString = new System.Windows.Forms.TextBox();
			this.panelBack.SuspendLayout();
			this.panelContents.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelBack
			// 
			this.panelBack.Controls.Add(this.panelContents);
			this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBack.Location = new System.Drawing.Point(0, 0);
			this.panelBack.Name = "panelBack";
			this.panelBack.Size = new System.Drawing.Size(296, 119);
			this.panelBack.TabIndex = 0;
			// 
			// panelContents
			// 
			this.panelContents.Controls.Add(this.label1);
			this.panelContents.Controls.Add(this.labelSubString);
			this.panelContents.Controls.Add(this.textBoxSubString);
			this.panelContents.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelContents.Location = new System.Drawing.Point(0, 0);
			this.panelContents.Name = "panelContents";
			this.panelContents.Size = new System.Drawing.Size(296, 119);
			this.panelContents.TabIndex = 3;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(24, 72);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(264, 40);
			this.label1.TabIndex = 2;
			this.label1.Text = "e.g. 1,4- for first character and characters 4 to end";
			// 
			// labelSubString
			// 
			this.labelSubString.Location = new System.Drawing.Point(24, 24);
			this.labelSubString.Name = "labelSubString";
			this.labelSubString.Size = new System.Drawing.Size(248, 16);
			this.labelSubString.TabIndex = 1;
			this.labelSubString.Text = "Sub-string range:";
			// 
			// textBoxSubString
			// 
			this.textBoxSubString.Location = new System.Drawing.Point(24, 42);
			this.textBoxSubString.Name = "textBoxSubString";
			this.textBoxSubString.Size = new System.Drawing.Size(248, 20);
			this.textBoxSubString.TabIndex = 0;
			this.textBoxSubString.Text = "";
			this.textBoxSubString.TextChanged += new System.EventHandler(this.textBoxSubString_TextChanged);
			// 
			// FormSubString
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(296, 159);
			this.Controls.Add(this.panelBack);
			this.Name = "FormSubString";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Set sub-string range";
			this.Activated += new System.EventHandler(this.FormSubString_Activated);
			this.Controls.SetChildIndex(this.panelBack, 0);
			this.panelBack.ResumeLayout(false);
			this.panelContents.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The caret survives the rewrites through its offset from the end. Typing "a" after the
		/// "2" in "123" gives "12a3" with caret 3, so the offset is 3-4=-1. Filtering yields "123",
		/// and the caret goes to 3-1=2, just after the "2". Each Replace is a single
		/// non-overlapping pass, so ",,," becomes ",," in that pass.
		/// </summary>
		private void textBoxSubString_TextChanged(object sender, System.EventArgs e) {
			int caret = textBoxSubString.SelectionStart - textBoxSubString.Text.Length; // kept as its distance from the end
			textBoxSubString.Text = System.Text.RegularExpressions.Regex.Replace(textBoxSubString.Text, "[^0-9,;-]", "");
			textBoxSubString.Text = System.Text.RegularExpressions.Regex.Replace(textBoxSubString.Text, ",,", ",");
			textBoxSubString.Text = System.Text.RegularExpressions.Regex.Replace(textBoxSubString.Text, ";;", ";");
			textBoxSubString.Text = System.Text.RegularExpressions.Regex.Replace(textBoxSubString.Text, "--", "-");
			textBoxSubString.SelectionStart = System.Math.Max(0, textBoxSubString.Text.Length + caret);
		}

		private void FormSubString_Activated(object sender, System.EventArgs e) {
			textBoxSubString.Focus();
		}

		/// <summary>
		/// The setter writes the box, which raises TextChanged, so assigned values go through the
		/// same filter.
		/// </summary>
		public string SubStringText	{
			get { 
				return textBoxSubString.Text;
			} 
			set {
				textBoxSubString.Text = value;
			}
		}
	}
}
