/*
 * Provides the shared base for setup panes: a user control with a title panel docked at the top,
 * menu icons, and virtual hooks that derived panes override for manager binding, language, form
 * state, and cut, copy and paste. Derived panes fill mContentParameters with the parameters they
 * display, and Active reports whether any of them exist. The layout helpers measure child controls
 * while ignoring the title panel, so a derived pane can size itself to the content below the
 * title.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.UI;
using Cognex.GalnoRia.DataMan.Utils;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	public class PaneDialogBase: UserControl
	{
		private Panel panelBaseTitle;
		private Label labelTitle;
		private System.ComponentModel.Container components = null;
		
		private Icon mImage = null;
		private Icon mImageGr = null;
		
		/// <summary>
		/// Filled by derived panes and may contain null entries for parameters the setup lacks.
		/// </summary>
		protected ArrayList mContentParameters = new ArrayList();
		/// <summary>
		/// Written only by the Active setter.
		/// </summary>
		protected bool mActive = true;

		public PaneDialogBase()
		{
			// This call is required by the Windows.Forms Designer.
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
			// PaneDialogBase
			// 
			this.Controls.Add(this.panelBaseTitle);
			this.Name = "PaneDialogBase";
			this.panelBaseTitle.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The base returns null and ignores assignments; derived panes override it to hold a
		/// manager and bind their parameters.
		/// </summary>
		[Browsable(false), ReadOnly(true)
		,System.ComponentModel.Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
		public virtual Cognex.GalnoRia.DataMan.UIBase.ManagerBase Manager
		{
			set
			{
			}
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Stored only as the title label's text, so it needs no separate field.
		/// </summary>
		[DescriptionAttribute("Thats the Title Text")
		,Browsable(true), Category("Appearance")
		]
		public String TitleText
		{
			set
			{
				labelTitle.Text = value;
			}
			get
			{
				return labelTitle.Text;
			}
		}


		/// <summary>
		/// The getter does not read mActive. It returns true as soon as it finds one non-null entry
		/// in mContentParameters, while an empty list or a list of only nulls gives false.
		/// </summary>
		public virtual bool Active
		{
			set
			{
        mActive = value;
			}

			get
			{
				bool retVal = false;
				foreach(ContentParameter contentPar in mContentParameters)
				{
					if (contentPar != null)
					{
						retVal = true;
						break;
					}
				}

				return retVal;
			}
		}

		[Browsable(false), ReadOnly(true)
		,DescriptionAttribute("Set the language for a pane.")]
		// Use this function to set the language for a pane.
		public virtual void SetLanguage()
		{
		}


		[DescriptionAttribute("Saves the FormState")
		, ReadOnly(true), Browsable(false)
		]
		public virtual void SaveFormState()
		{
		}

		[DescriptionAttribute("This is the Image of the pane as it shold appear in the applications menu")
		, Browsable(true), Category("Appearance")
		]
		public virtual Icon MenuItemImage
		{
			get
			{
				return mImage;
			}
			set
			{
				mImage = value;
			}
		}

		[DescriptionAttribute("This is the Grey Image of the pane as it shold appear in the applications menu")
		, Category("Appearance")
		, Browsable(true)
		]
		public virtual Icon MenuItemImageGr
		{
			get
			{
				return mImageGr;
			}
			set
			{
				mImageGr = value;
			}
		}

		/// <summary>
		/// Returns the largest Bottom among the direct children, excluding the title panel. For
		/// example, children with Bottom 88 and 120 give 120, and no other children give 0.
		/// </summary>
		protected virtual int GetLargestBottomValue(Control container)
		{
			int largestBottom = 0;
			foreach (Control cntrl in container.Controls)
			{
				if ((cntrl != panelBaseTitle) && (cntrl.Bottom > largestBottom))
				{
					largestBottom = cntrl.Bottom;
				}
			}
			return largestBottom;
		}

		/// <summary>
		/// Same scan over Right edges; children at widths 248 and 272 give 272, and the title panel
		/// never counts.
		/// </summary>
		protected virtual int GetLargestRightValue(Control container)
		{
			int rightMost = 0;
			foreach (Control cntrl in container.Controls)
			{
				if ((cntrl != panelBaseTitle) && (cntrl.Right > rightMost))
				{
					rightMost = cntrl.Right;
				}
			}
			return rightMost;
		}
		/// <summary>
		/// With the title panel docked at the top at height 32, this is 32, the first free Y
		/// coordinate below the title.
		/// </summary>
		protected int GetTitleBottom()
		{
			return panelBaseTitle.Bottom;
		}

		/// <summary>
		/// Empty default; derived panes override Cut, Copy and Paste when they support them.
		/// </summary>
		[Browsable(false), ReadOnly(true)
		,DescriptionAttribute("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
		public virtual void Cut()
		{
		}

		[Browsable(false), ReadOnly(true)
		,DescriptionAttribute("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
		public virtual void Copy()
		{
		}

		[Browsable(false), ReadOnly(true)
		,DescriptionAttribute("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
		public virtual void Paste()
		{
		}

	}
}
