using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.Utils;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.UI.Resources;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	/// <summary>
	/// The base for fixed-size dialogs: a title strip docked at the top, an OK panel docked at the
	/// bottom and content between them. OK is both the accept and the cancel button, so Enter and
	/// Escape both go through it.
	/// </summary>
	public class DialogBase : Form
	{
		#region Designer variables

		private System.Windows.Forms.Panel panelBaseTitle;
		private System.Windows.Forms.Label labelTitle;
		protected System.Windows.Forms.Panel panelOK;
		protected System.Windows.Forms.Button buttonOK;
		private System.ComponentModel.Container components;

		#endregion

		protected ArrayList mContentParameters = new ArrayList();
		protected bool mActive = true;

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="DialogBase"/> class.
		/// </summary>
		public DialogBase()
		{
			InitializeComponent();
			buttonOK.Text = UIResources.GetString("OK"); 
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
			this.panelBaseTitle = new System.Windows.Forms.Panel();
			this.labelTitle = new System.Windows.Forms.Label();
			this.panelOK = new System.Windows.Forms.Panel();
			this.buttonOK = new System.Windows.Forms.Button();
			this.panelBaseTitle.SuspendLayout();
			this.panelOK.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelBaseTitle
			// 
			this.panelBaseTitle.Controls.Add(this.labelTitle);
			this.panelBaseTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBaseTitle.Location = new System.Drawing.Point(0, 0);
			this.panelBaseTitle.Name = "panelBaseTitle";
			this.panelBaseTitle.Size = new System.Drawing.Size(292, 32);
			this.panelBaseTitle.TabIndex = 0;
			// 
			// labelTitle
			// 
			this.labelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelTitle.Location = new System.Drawing.Point(0, 0);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(292, 32);
			this.labelTitle.TabIndex = 100;
			this.labelTitle.Text = "label1";
			this.labelTitle.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// panelOK
			// 
			this.panelOK.Controls.Add(this.buttonOK);
			this.panelOK.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelOK.Location = new System.Drawing.Point(0, 241);
			this.panelOK.Name = "panelOK";
			this.panelOK.Size = new System.Drawing.Size(292, 32);
			this.panelOK.TabIndex = 100;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonOK.Location = new System.Drawing.Point(0, 8);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.TabIndex = 10;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// DialogBase
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonOK;
			this.ClientSize = new System.Drawing.Size(292, 273);
			this.Controls.Add(this.panelOK);
			this.Controls.Add(this.panelBaseTitle);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DialogBase";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.panelBaseTitle.ResumeLayout(false);
			this.panelOK.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the title text.
		/// </summary>
		/// <value>The title text.</value>
		[Category("Appearance"),
		Description("Thats the Title Text"),
		Browsable(true)]
		public string TitleText
		{
			// This is the large title label text, which is separate from the form caption.
			get
			{
				return labelTitle.Text;
			}
			set
			{
				labelTitle.Text = value;
			}
		}

		/// <summary>
		/// The manager of the dialog; a dialog that has one overrides this.
		/// </summary>
		[ReadOnly(true)]
		[Browsable(false)]
		[Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
		public virtual ManagerBase Manager{get {throw new NotImplementedException();} set{throw new NotImplementedException();}}

		/// <summary>
		/// Gets or sets a value indicating whether this container is active.
		/// </summary>
		/// <value><c>true</c> if active; otherwise, <c>false</c>.</value>
		public virtual bool Active
		{
			// The getter derives its value from mContentParameters alone. It is true once any
			// entry is non-null, and false for an empty list or one holding only nulls.
			get
			{
				bool active = false;
				foreach (ContentParameter contentParam in this.mContentParameters)
				{
					if (contentParam != null)
					{
						active = true;
						break;
					}
				}
				return active;
			}
			set
			{
				this.mActive = value;
			}
		}

		/// <summary>
		/// Sets the language for this container and its subcontainers.
		/// </summary>
		[Description("Set the language for a pane."),
		Browsable(false),
		ReadOnly(true)]
		public virtual void SetLanguage()
		{
			
		}

		/// <summary>
		/// Gets the largest bottom value from all the controls in the given container.
		/// </summary>
		/// <param name="container">The container.</param>
		/// <returns></returns>
		protected virtual int GetLargestBottomValue(Control container)
		{
			// The title and OK panels are skipped because they span the whole form and would
			// otherwise always win. An empty container, or one holding only those panels, yields
			// 0.
			int bottom = 0;
			
			foreach (Control control in container.Controls)
			{
				if (control != this.panelBaseTitle &&
					control != this.panelOK)
				{
					if (control.Bottom > bottom)
					{
						bottom = control.Bottom;
					}
				}
			}

			return bottom;
		}

		/// <summary>
		/// Gets the largest right value from all the controls in the given container.
		/// </summary>
		/// <param name="container">The container.</param>
		/// <returns></returns>
		protected virtual int GetLargestRightValue(Control container)
		{
			// The same rules as GetLargestBottomValue apply: both docked panels are excluded and
			// an empty container gives 0.
			int right = 0;
			
			foreach (Control control in container.Controls)
			{
				if (control != this.panelBaseTitle &&
					control != this.panelOK)
				{
					if (control.Right > right)
					{
						right = control.Right;
					}
				}
			}

			return right;
		}

		/// <summary>
		/// Gets the bottom value of the titie panel
		/// </summary>
		/// <returns></returns>
		protected int GetTitleBottom()
		{
			// This is the bottom edge of the docked title strip, which is 32 at design size.
			return this.panelBaseTitle.Bottom;
		}
		#endregion

		#region Event handlers

		/// <summary>
		/// Handles the Click event of the buttonOK control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		protected virtual void buttonOK_Click(object sender, System.EventArgs e)
		{
			// Hides rather than closes, so the instance and its controls stay usable afterwards.
			// Because the button's DialogResult is Cancel, a modal ShowDialog returns Cancel.
			this.Hide();
		}

		#endregion

		#region Edit control methods

		/// <summary>
		/// Cuts this instance.
		/// </summary>
		[Browsable(false),
		Description("This object provides all the actual background funtionality of the Setup Tool.\n" +
			"It is analgous to the Model from the MVC pattern."),
		ReadOnly(true)]
		public virtual void Cut() {}

		/// <summary>
		/// Copies this instance.
		/// </summary>
		[Browsable(false),
		Description("This object provides all the actual background funtionality of the Setup Tool.\n" +
			"It is analgous to the Model from the MVC pattern."),
		ReadOnly(true)]
		public virtual void Copy() {}

		/// <summary>
		/// Pastes this instance.
		/// </summary>
		[Browsable(false),
		Description("This object provides all the actual background funtionality of the Setup Tool.\n" +
			"It is analgous to the Model from the MVC pattern."),
		ReadOnly(true)]
		public virtual void Paste() {}

		#endregion
	}
}
