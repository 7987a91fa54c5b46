/*
 * Builds a fixed-layout pane that shows an image viewer, overall grade labels, a list of detailed
 * metric lines and four metric checkboxes. The constructor lays out the controls, then reads the
 * localized pane name, and SetLanguage reads it again so the title and MenuItemName follow a
 * language change. The grade labels and list lines are set once in InitializeComponent, and
 * nothing in this class changes them or reacts to the checkboxes.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.UIBase.Controls;
namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	public class MarkQualityPane : PaneBase
	{
		private Cognex.GalnoRia.DataMan.UIBase.Controls.Viewer viewer;
		private System.Windows.Forms.Label labelISO15415;
		private System.Windows.Forms.Label label16022;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label labelISO15415Result;
		private System.Windows.Forms.Label labelISO16022Result;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ListBox listBoxDetailedResults;
		private System.Windows.Forms.Label labelSelectMetrics;
		private System.Windows.Forms.CheckBox checkBoxISO15415;
		private System.Windows.Forms.CheckBox checkBoxISO16022;
		private System.Windows.Forms.CheckBox checkBoxCognexCustom;
		private System.Windows.Forms.CheckBox checkBoxAS9132;
		/// <summary>
		/// Holds the localized name that MenuItemName returns; it is always assigned together with
		/// Text, so the two match.
		/// </summary>
		private string mMenuItemName = null;
		/// <summary>
		/// Stored and returned unchanged by the Manager property; no other code in this class reads
		/// it.
		/// </summary>
		private ManagerBase mManager = null;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public MarkQualityPane()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			string name = UI.Resources.UIResources.GetString("MarkQualityPaneName");
			mMenuItemName = name;
			this.Text = name;
		}

		/// <summary>
		/// Repeats the constructor's resource lookup, so a language switch updates both the menu
		/// entry name and the pane title.
		/// </summary>
		public override void SetLanguage()
		{
			string name = UI.Resources.UIResources.GetString("MarkQualityPaneName");
			mMenuItemName = name;
			this.Text = name;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Child components are disposed only on an explicit Dispose call; during finalization,
			// only the base class cleanup runs.
			if( disposing )
			{
				if(components != null)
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MarkQualityPane));
            this.viewer = new Cognex.GalnoRia.DataMan.UIBase.Controls.Viewer();
            this.labelISO15415 = new System.Windows.Forms.Label();
            this.label16022 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelISO15415Result = new System.Windows.Forms.Label();
            this.labelISO16022Result = new System.Windows.Forms.Label();
            this.listBoxDetailedResults = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.labelSelectMetrics = new System.Windows.Forms.Label();
            this.checkBoxISO15415 = new System.Windows.Forms.CheckBox();
            this.checkBoxISO16022 = new System.Windows.Forms.CheckBox();
            this.checkBoxCognexCustom = new System.Windows.Forms.CheckBox();
            this.checkBoxAS9132 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // viewer
            // 
            this.viewer.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.viewer.Image = ((System.Drawing.Image)(resources.GetObject("viewer.Image")));
            this.viewer.ImageSizeMode = Cognex.GalnoRia.DataMan.UIBase.Controls.SizeMode.Center;
            this.viewer.Location = new System.Drawing.Point(8, 8);
            this.viewer.Name = "viewer";
            this.viewer.Size = new System.Drawing.Size(176, 152);
            this.viewer.TabIndex = 30;
            // 
            // labelISO15415
            // 
            this.labelISO15415.Location = new System.Drawing.Point(224, 72);
            this.labelISO15415.Name = "labelISO15415";
            this.labelISO15415.Size = new System.Drawing.Size(64, 16);
            this.labelISO15415.TabIndex = 31;
            this.labelISO15415.Text = "ISO 15415:";
            // 
            // label16022
            // 
            this.label16022.Location = new System.Drawing.Point(224, 96);
            this.label16022.Name = "label16022";
            this.label16022.Size = new System.Drawing.Size(64, 16);
            this.label16022.TabIndex = 32;
            this.label16022.Text = "ISO 16022:";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(216, 40);
            this.label1.Name = "label1";
            this.label1.TabIndex = 33;
            this.label1.Text = "Overall Grades:";
            // 
            // labelISO15415Result
            // 
            this.labelISO15415Result.Location = new System.Drawing.Point(296, 72);
            this.labelISO15415Result.Name = "labelISO15415Result";
            this.labelISO15415Result.Size = new System.Drawing.Size(48, 16);
            this.labelISO15415Result.TabIndex = 34;
            this.labelISO15415Result.Text = "A";
            // 
            // labelISO16022Result
            // 
            this.labelISO16022Result.Location = new System.Drawing.Point(296, 96);
            this.labelISO16022Result.Name = "labelISO16022Result";
            this.labelISO16022Result.Size = new System.Drawing.Size(48, 16);
            this.labelISO16022Result.TabIndex = 35;
            this.labelISO16022Result.Text = "B";
            // 
            // listBoxDetailedResults
            // 
            this.listBoxDetailedResults.Items.AddRange(new object[] {
            "ISO 15415",
            "\t-Contrast 0.92 B",
            "\t-Unused error correction: 100% A",
            "",
            "Cognex Metrics",
            "\t-Metric_A 0.83 C",
            "\t-Metric_B 0.92 B"});
            this.listBoxDetailedResults.Location = new System.Drawing.Point(32, 208);
            this.listBoxDetailedResults.Name = "listBoxDetailedResults";
            this.listBoxDetailedResults.Size = new System.Drawing.Size(296, 121);
            this.listBoxDetailedResults.TabIndex = 36;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(24, 184);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(128, 23);
            this.label2.TabIndex = 37;
            this.label2.Text = "Detailed Metric Results:";
            // 
            // labelSelectMetrics
            // 
            this.labelSelectMetrics.Location = new System.Drawing.Point(24, 352);
            this.labelSelectMetrics.Name = "labelSelectMetrics";
            this.labelSelectMetrics.Size = new System.Drawing.Size(100, 16);
            this.labelSelectMetrics.TabIndex = 38;
            this.labelSelectMetrics.Text = "Select Metrics:";
            // 
            // checkBoxISO15415
            // 
            this.checkBoxISO15415.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxISO15415.Location = new System.Drawing.Point(32, 376);
            this.checkBoxISO15415.Name = "checkBoxISO15415";
            this.checkBoxISO15415.Size = new System.Drawing.Size(104, 16);
            this.checkBoxISO15415.TabIndex = 39;
            this.checkBoxISO15415.Text = "ISO 15415";
            // 
            // checkBoxISO16022
            // 
            this.checkBoxISO16022.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxISO16022.Location = new System.Drawing.Point(32, 400);
            this.checkBoxISO16022.Name = "checkBoxISO16022";
            this.checkBoxISO16022.Size = new System.Drawing.Size(104, 16);
            this.checkBoxISO16022.TabIndex = 40;
            this.checkBoxISO16022.Text = "ISO 16022";
            // 
            // checkBoxCognexCustom
            // 
            this.checkBoxCognexCustom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxCognexCustom.Location = new System.Drawing.Point(32, 424);
            this.checkBoxCognexCustom.Name = "checkBoxCognexCustom";
            this.checkBoxCognexCustom.Size = new System.Drawing.Size(152, 16);
            this.checkBoxCognexCustom.TabIndex = 41;
            this.checkBoxCognexCustom.Text = "Cognex Custom Metric";
            // 
            // checkBoxAS9132
            // 
            this.checkBoxAS9132.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxAS9132.Location = new System.Drawing.Point(32, 448);
            this.checkBoxAS9132.Name = "checkBoxAS9132";
            this.checkBoxAS9132.Size = new System.Drawing.Size(104, 16);
            this.checkBoxAS9132.TabIndex = 42;
            this.checkBoxAS9132.Text = "AS9132";
            // 
            // MarkQualityPane
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.checkBoxAS9132);
            this.Controls.Add(this.checkBoxCognexCustom);
            this.Controls.Add(this.checkBoxISO16022);
            this.Controls.Add(this.checkBoxISO15415);
            this.Controls.Add(this.labelSelectMetrics);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.listBoxDetailedResults);
            this.Controls.Add(this.labelISO16022Result);
            this.Controls.Add(this.labelISO15415Result);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label16022);
            this.Controls.Add(this.labelISO15415);
            this.Controls.Add(this.viewer);
            this.Name = "MarkQualityPane";
            this.Size = new System.Drawing.Size(392, 488);
            this.Controls.SetChildIndex(this.viewer, 0);
            this.Controls.SetChildIndex(this.labelISO15415, 0);
            this.Controls.SetChildIndex(this.label16022, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.labelISO15415Result, 0);
            this.Controls.SetChildIndex(this.labelISO16022Result, 0);
            this.Controls.SetChildIndex(this.listBoxDetailedResults, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.labelSelectMetrics, 0);
            this.Controls.SetChildIndex(this.checkBoxISO15415, 0);
            this.Controls.SetChildIndex(this.checkBoxISO16022, 0);
            this.Controls.SetChildIndex(this.checkBoxCognexCustom, 0);
            this.Controls.SetChildIndex(this.checkBoxAS9132, 0);
            this.ResumeLayout(false);

		}
		#endregion

		//This is the name of the pane as it shold appear in the applications menu
		[
		Browsable(true),
		Category("Appearance"),
		Description("This is the name of the pane as it shold appear in the applications menu")
		]
		public override string MenuItemName
		{
			get
			{
				return mMenuItemName;
			}
		}

		//This object provides all the actual background funtionality of the Setup Tool.
		//It is analgous to the Model from the MVC pattern.
		[
		Browsable(false),
		ReadOnly(true),
		Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")
		]
		public override ManagerBase Manager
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

		//This is the dockstyle that the pane was designed to have
		[
		Browsable(true),
		Category("Layout"),
		Description("This is the dockstyle that the pane was designed to have")
		]
		public override System.Windows.Forms.DockStyle RecommendedDockStyle
		{
			get
			{
				// None tells the host not to dock the pane; AutoScroll keeps its 392x488 design
				// size usable when it is given less space.
				return DockStyle.None;
			}
		}
	}
}
