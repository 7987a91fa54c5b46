/*
 * Base user control for application panes: a top-docked title bar plus virtual members that a
 * concrete pane overrides to describe its menu entry, dialogs, manager and edit commands. Text is
 * redirected to the title label, so setting a pane's Text changes its visible heading.
 * MenuItemName, Manager and RecommendedDockStyle throw NotImplementedException here, so a pane
 * whose members of these are read must override them. The layout helpers measure child controls
 * while ignoring the title bar, so a pane can be sized to its content.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.Utils;
using Cognex.GalnoRia.DataMan.UIBase;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	public class PaneBase : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label labelTitle;		
		private System.Windows.Forms.Panel panelBaseTitle;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

				
		protected System.Collections.ArrayList mContentParameters = new System.Collections.ArrayList();
		protected bool mActive = true;
		public PaneBase()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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
			this.panelBaseTitle = new System.Windows.Forms.Panel();
			this.labelTitle = new System.Windows.Forms.Label();
			this.panelBaseTitle.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelBaseTitle
			// 
			this.panelBaseTitle.Controls.Add(this.labelTitle);
			this.panelBaseTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBaseTitle.Location = new System.Drawing.Point(0, 0);
			this.panelBaseTitle.Name = "panelBaseTitle";
			this.panelBaseTitle.Size = new System.Drawing.Size(424, 32);
			this.panelBaseTitle.TabIndex = 0;
			// 
			// labelTitle
			// 
			this.labelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelTitle.Location = new System.Drawing.Point(0, 0);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(424, 32);
			this.labelTitle.TabIndex = 0;
			this.labelTitle.Text = "Title Text";
			this.labelTitle.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// PaneBase
			// 
			this.Controls.Add(this.panelBaseTitle);
			this.Name = "PaneBase";
			this.Size = new System.Drawing.Size(424, 424);
			this.panelBaseTitle.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public override string Text
		{
			get
			{
				// Reads the title label rather than the control's own text, so the heading and
				// Text always match.
				return labelTitle.Text;
			}
			set
			{
				labelTitle.Text=value;
			}
		}

		public event ProgressReportHandler ProgressChanged;
		protected virtual void OnProgressChanged(TaskProgressArgs e)
		{
			// Raises ProgressChanged with this pane as sender, and does nothing when no handler is
			// attached.
			if (ProgressChanged!=null) ProgressChanged(this, e);
		}
	
		[Category("Appearance")]
		[Description("This is the Image of the pane as it shold appear in the applications menu")]
		public virtual bool Advanced{get{return false;} set{}}
		public virtual bool Active{get {return true;} set{mActive = value;}}

		[Browsable(true)]
		[Category("Appearance")]
		[Description("This is the name of the pane as it shold appear in the applications menu")]
		public virtual string MenuItemName{get{throw new NotImplementedException();}}

		[Browsable(true)]
		[Category("Appearance")]
		[Description("This is the Image of the pane as it shold appear in the applications menu")]
		public virtual System.Drawing.Icon MenuItemImage{get{return mImage;} set{mImage=value;}} 
		private System.Drawing.Icon mImage;

		[Browsable(true)]
		[Category("Appearance")]
		[Description("This is the Grey Image of the pane as it shold appear in the applications menu")]
		public virtual System.Drawing.Icon MenuItemImageGr{get{return mImageGr;} set{mImageGr=value;}} 
		private System.Drawing.Icon mImageGr;

		[Browsable(true)]
		[Category("Appearance")]
		[Description("This is the Image of the pane as it shold appear in the applications menu")]
		public virtual System.Collections.Hashtable Dialogs{get{return mDialogs;} set{mDialogs=value;}}
		private System.Collections.Hashtable mDialogs;

		[Browsable(true)]
		[Category("Appearance")]
		[Description("This is the Image of the pane as it shold appear in the applications menu")]
		public virtual System.Collections.ArrayList DialogNamesOrdered{get{return mDialogNamesOrdered;} set{mDialogNamesOrdered=value;}}
		private System.Collections.ArrayList mDialogNamesOrdered;

		[ReadOnly(true)]
		[Browsable(false)]
		[Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
		public virtual ManagerBase Manager{get {throw new NotImplementedException();} set{throw new NotImplementedException();}}

		[Browsable(false)]
		[ReadOnly(true)]
		[Description("This provides cut functionality.")]
		public virtual void Cut(){}

		[Browsable(false)]
		[ReadOnly(true)]
		[Description("This provides copy functionality.")]
		public virtual void Copy(){}

		[Browsable(false)]
		[ReadOnly(true)]
		[Description("This provides paste functionality.")]
		public virtual void Paste(){}

		[Browsable(false)]
		[ReadOnly(true)]
		[Description("Set the language for a pane.")]
		public virtual void SetLanguage(){}

		[Browsable(true)]
		[Category("Layout")]
		[Description("This is the dockstyle that the pane was designed to have")]
		public virtual System.Windows.Forms.DockStyle RecommendedDockStyle{get{throw new NotImplementedException();}}
		
		/// <summary>
		/// Returns the greatest Bottom among the container's children while skipping the title
		/// panel: with children ending at 40 and 120 it returns 120, and with no other children it
		/// returns 0. Only this pane's own title panel is skipped, so other containers are measured
		/// in full.
		/// </summary>
		protected virtual int GetLargestBottomValue(Control container)
		{
			int bottom = 0;
			foreach(Control child in container.Controls)
			{
				if (child!=this.panelBaseTitle)
				{
					if (child.Bottom>bottom) bottom=child.Bottom;
				}
			}			
			return bottom;
		}

		/// <summary>
		/// Runs the same scan as GetLargestBottomValue along the horizontal axis, giving the
		/// rightmost child edge or 0.
		/// </summary>
		protected virtual int GetLargestRightValue(Control container)
		{
			int right = 0;
			foreach(Control child in container.Controls)
			{
				if(child!=this.panelBaseTitle)
				{
				if (child.Right>right) right=child.Right;
				}
			}			
			return right;
		}

		/// <summary>
		/// Gives the y coordinate where content can start below the title; with the designer height
		/// of 32 docked at the top, this is 32.
		/// </summary>
		protected int GetTitleBottom()
		{
			return this.panelBaseTitle.Bottom;
		}
	}
}
