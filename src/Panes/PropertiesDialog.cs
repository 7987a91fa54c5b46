/*
 * Hosts one group box, supplied through the Janus2GroupBox property, inside a fill-docked back
 * panel and sizes the dialog around it. Setting that property replaces the panel's contents,
 * resizes the dialog and forces a layout pass. The Layout handler then moves the panel below the
 * title area and centres the OK button. Manager only stores the reference.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.UIBase.Controls;
using Cognex.GalnoRia.DataMan.DataObjects;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	/// <summary>
	/// Summary description for PropertiesDialog.
	/// </summary>
	public class PropertiesDialog : DialogBase
	{
		#region Private Data
		private Panel panelBack;
		private System.ComponentModel.Container components = null;
		Janus2GroupBox mJanus2GroupBox;
		ManagerBase mManager;
		#endregion

		#region Constructors and Destructor
		public PropertiesDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);		
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelBack = new System.Windows.Forms.Panel();
			this.panelOK.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelOK
			// 
			this.panelOK.Location = new System.Drawing.Point(0, 158);
			this.panelOK.Name = "panelOK";
			// 
			// buttonOK
			// 
			this.buttonOK.Name = "buttonOK";
			// 
			// panelBack
			// 
			this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBack.Location = new System.Drawing.Point(0, 0);
			this.panelBack.Name = "panelBack";
			this.panelBack.Size = new System.Drawing.Size(292, 190);
			this.panelBack.TabIndex = 1;
			// 
			// PropertiesDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 190);
			this.Controls.Add(this.panelBack);
			this.Name = "PropertiesDialog";
			this.ShowInTaskbar = false;
			this.Layout += new System.Windows.Forms.LayoutEventHandler(this.PropertiesDialog_Layout);
			this.Controls.SetChildIndex(this.panelBack, 0);
			this.Controls.SetChildIndex(this.panelOK, 0);
			this.panelOK.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Event Handlers
		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			Close();
		}


		private void PropertiesDialog_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
			// GetTitleBottom comes from the base class and gives the y position where content may
			// start below the title.
			panelBack.Location = new Point(0, GetTitleBottom());
			
			// Centres the button horizontally, for example (292 - 75) / 2 = 108 for a 75-pixel
			// button in a 292-pixel dialog.
			int buttonOKLeft = (this.Width - buttonOK.Width) / 2;
			int buttonOKTop = 8;
			buttonOK.Location = new Point(buttonOKLeft, buttonOKTop);
		}
		#endregion

		#region Public Properties
		public Janus2GroupBox Janus2GroupBox
		{
			get
			{
				return mJanus2GroupBox;
			}
			set
			{
				mJanus2GroupBox = value;
				if(value != null)
				{
					// Clearing the panel first ensures that only the most recently assigned group
					// box is shown.
					panelBack.Controls.Clear();
					panelBack.Controls.Add(value);
				    mJanus2GroupBox.Top = GetTitleBottom();
					
					// For example, a 100-pixel box with a 32-pixel OK panel and a title bottom of
					// 24 gives 100 + 32 + 24 + 50 = 206.
					int newDialogHeight = mJanus2GroupBox.Height + 
					    panelOK.Height + GetTitleBottom() + 50;
					int newDialogWidth = mJanus2GroupBox.Width + 5;
					Size = new Size(newDialogWidth, newDialogHeight);

					// Forces PropertiesDialog_Layout to run now, so the panel and button are
					// placed for the new size.
					this.PerformLayout();
				}
			}
		}

		public override Cognex.GalnoRia.DataMan.UIBase.ManagerBase Manager
		{
			get
			{
				return mManager;
			}
			set
			{
				mManager = value;
			}
		}
		#endregion
	}
}
