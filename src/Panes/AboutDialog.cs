/*
 * Shows an about dialog with four centred lines of text supplied by the caller, the last of them a
 * clickable link. It builds on DialogBase and reuses its title label and its OK panel and button.
 * The constructor fills the labels and sets the title from a resource string. A layout handler
 * keeps the OK button centred across the dialog. Clicking the link marks it visited and hands its
 * text to the shell to open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.UI.Resources;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	public class AboutDialog : DialogBase
	{
		#region Designer Variables

		private System.ComponentModel.Container components;
		private System.Windows.Forms.Label labelAbout;
		private System.Windows.Forms.Label labelCopyright;
		private System.Windows.Forms.Label labelVersion;
		private System.Windows.Forms.LinkLabel linkLabelLink;
		private System.Windows.Forms.Panel panelBack;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="AboutDialog"/> class.
		/// </summary>
		/// <param name="about">About.</param>
		/// <param name="version">Version.</param>
		/// <param name="copyright">Copyright.</param>
		/// <param name="link">Link.</param>
		public AboutDialog(string about, string version, string copyright, string link)
		{
			InitializeComponent();
			
			// Sets both the window caption and the title label from one resource string, replacing
			// the text set in InitializeComponent.
			this.Text = TitleText = UIResources.GetString("AboutDialogName");
			labelAbout.Text = about;
			labelVersion.Text = version;
			labelCopyright.Text = copyright;
			linkLabelLink.Text = link;

			// Makes the whole text one clickable region, from offset 0 for link.Length characters,
			// and stores the link itself as the data the click handler reads back.
			linkLabelLink.Links.Add(0, link.Length, link);
			linkLabelLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelLink_LinkClicked);
		}

		#endregion

		#region Misc methods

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
			this.panelBack = new System.Windows.Forms.Panel();
			this.linkLabelLink = new System.Windows.Forms.LinkLabel();
			this.labelVersion = new System.Windows.Forms.Label();
			this.labelCopyright = new System.Windows.Forms.Label();
			this.labelAbout = new System.Windows.Forms.Label();
			this.panelOK.SuspendLayout();
			this.panelBack.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelOK
			// 
			this.panelOK.Location = new System.Drawing.Point(0, 173);
			this.panelOK.Name = "panelOK";
			this.panelOK.Size = new System.Drawing.Size(392, 32);
			// 
			// buttonOK
			// 
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.TabIndex = 0;
			// 
			// panelBack
			// 
			this.panelBack.Controls.Add(this.linkLabelLink);
			this.panelBack.Controls.Add(this.labelVersion);
			this.panelBack.Controls.Add(this.labelCopyright);
			this.panelBack.Controls.Add(this.labelAbout);
			this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBack.Location = new System.Drawing.Point(0, 32);
			this.panelBack.Name = "panelBack";
			this.panelBack.Size = new System.Drawing.Size(392, 173);
			this.panelBack.TabIndex = 2;
			this.panelBack.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);
			// 
			// linkLabelLink
			// 
			this.linkLabelLink.Location = new System.Drawing.Point(16, 112);
			this.linkLabelLink.Name = "linkLabelLink";
			this.linkLabelLink.Size = new System.Drawing.Size(368, 23);
			this.linkLabelLink.TabIndex = 53;
			this.linkLabelLink.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelVersion
			// 
			this.labelVersion.Location = new System.Drawing.Point(16, 48);
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.Size = new System.Drawing.Size(368, 23);
			this.labelVersion.TabIndex = 51;
			this.labelVersion.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelCopyright
			// 
			this.labelCopyright.Location = new System.Drawing.Point(16, 80);
			this.labelCopyright.Name = "labelCopyright";
			this.labelCopyright.Size = new System.Drawing.Size(368, 23);
			this.labelCopyright.TabIndex = 52;
			this.labelCopyright.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelAbout
			// 
			this.labelAbout.Location = new System.Drawing.Point(16, 16);
			this.labelAbout.Name = "labelAbout";
			this.labelAbout.Size = new System.Drawing.Size(368, 23);
			this.labelAbout.TabIndex = 50;
			this.labelAbout.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// AboutDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(392, 205);
			this.Controls.Add(this.panelBack);
			this.Name = "AboutDialog";
			this.Text = "DataMatrixDialog";
			this.Controls.SetChildIndex(this.panelBack, 0);
			this.Controls.SetChildIndex(this.panelOK, 0);
			this.panelOK.ResumeLayout(false);
			this.panelBack.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Event handlers

		/// <summary>
		/// Handles the <see cref="panelBack"/> control Layout event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.LayoutEventArgs"/> instance containing the event data.</param>
		private void panelBack_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
			// Centres the OK button across the dialog width; a width of 398 and a button width of
			// 75 give x = (398 - 75) / 2 = 161, while y stays 8 inside the OK panel.
			this.buttonOK.Location = new Point( (int)((this.Width - this.buttonOK.Width) / 2.0), 8);
		}

		/// <summary>
		/// Handles the click event of the link label.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
		private void linkLabelLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) 
		{
			linkLabelLink.Links[0].Visited = true;

			// The target passed to Process.Start is the string stored as link data by the
			// constructor.
			string target = e.Link.LinkData as string;

			System.Diagnostics.Process.Start(target);
		}

		#endregion
	}
}
