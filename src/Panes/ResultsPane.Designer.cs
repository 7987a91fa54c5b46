#pragma warning disable 1591

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	partial class ResultsPane
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panelBack;
        private System.Windows.Forms.Panel panelResultHistory;
        private System.Windows.Forms.GroupBox groupBoxResultHistory;
        private System.Windows.Forms.Panel panelLastRead;
        private System.Windows.Forms.GroupBox groupBoxLastRead;
        private System.Windows.Forms.Label labelArrivalTime;

        private System.Windows.Forms.Panel panelHistoryGroupBack;
        private System.Windows.Forms.Label labelDataTitle;
        private System.Windows.Forms.Label labelArrivalTimeTitle;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelPicBox;
        private Cognex.GalnoRia.DataMan.UIBase.Controls.Viewer viewer;

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cognex.GalnoRia.DataMan.UI.Panes.ResultsPane));
            this.panelBack = new System.Windows.Forms.Panel();
            this.panelSetups = new System.Windows.Forms.Panel();
            this.buttonXPOptBrightness = new PinkieControls.ButtonXP();
            this.buttonXPLearnCode = new PinkieControls.ButtonXP();
            this.buttonXP4 = new PinkieControls.ButtonXP();
            this.buttonXP3 = new PinkieControls.ButtonXP();
            this.buttonXP2 = new PinkieControls.ButtonXP();
            this.buttonXP1 = new PinkieControls.ButtonXP();
            this.panelPicBox = new System.Windows.Forms.Panel();
            this.viewer = new Cognex.GalnoRia.DataMan.UIBase.Controls.Viewer();
            this.contextMenuStripPB = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.zoomInToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.fitImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panelResultHistory = new System.Windows.Forms.Panel();
            this.groupBoxResultHistory = new System.Windows.Forms.GroupBox();
            this.panelHistoryGroupBack = new System.Windows.Forms.Panel();
            this.dataGridResultHistory = new Cognex.GalnoRia.DataMan.UIBase.Controls.CustomDataGridView();
            this.contextMenuStripCopy = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelClearHistory = new System.Windows.Forms.Panel();
            this.buttonClearHistory = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelTransferImage = new System.Windows.Forms.Panel();
            this.checkBoxTransferImage = new System.Windows.Forms.CheckBox();
            this.checkBoxLiveDisplayEnabled = new System.Windows.Forms.CheckBox();
            this.panelLastRead = new System.Windows.Forms.Panel();
            this.groupBoxLastRead = new System.Windows.Forms.GroupBox();
            this.labelCode = new System.Windows.Forms.Label();
            this.labelArrivalTime = new System.Windows.Forms.Label();
            this.labelArrivalTimeTitle = new System.Windows.Forms.Label();
            this.labelDataTitle = new System.Windows.Forms.Label();
            this.toolTipCode = new System.Windows.Forms.ToolTip(this.components);
            this.imageListEnabled = new System.Windows.Forms.ImageList(this.components);
            this.toolTipButtons = new System.Windows.Forms.ToolTip(this.components);
            this.panelBack.SuspendLayout();
            this.panelSetups.SuspendLayout();
            this.panelPicBox.SuspendLayout();
            this.contextMenuStripPB.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panelResultHistory.SuspendLayout();
            this.groupBoxResultHistory.SuspendLayout();
            this.panelHistoryGroupBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridResultHistory)).BeginInit();
            this.contextMenuStripCopy.SuspendLayout();
            this.panelClearHistory.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelTransferImage.SuspendLayout();
            this.panelLastRead.SuspendLayout();
            this.groupBoxLastRead.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBack
            // 
            this.panelBack.Controls.Add(this.panelSetups);
            this.panelBack.Controls.Add(this.panelPicBox);
            this.panelBack.Controls.Add(this.splitter1);
            this.panelBack.Controls.Add(this.panel1);
            this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBack.Location = new System.Drawing.Point(0, 32);
            this.panelBack.Name = "panelBack";
            this.panelBack.Size = new System.Drawing.Size(544, 528);
            this.panelBack.TabIndex = 0;
            // 
            // panelSetups
            // 
            this.panelSetups.Controls.Add(this.buttonXPOptBrightness);
            this.panelSetups.Controls.Add(this.buttonXPLearnCode);
            this.panelSetups.Controls.Add(this.buttonXP4);
            this.panelSetups.Controls.Add(this.buttonXP3);
            this.panelSetups.Controls.Add(this.buttonXP2);
            this.panelSetups.Controls.Add(this.buttonXP1);
            this.panelSetups.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSetups.Location = new System.Drawing.Point(0, 0);
            this.panelSetups.Name = "panelSetups";
            this.panelSetups.Size = new System.Drawing.Size(544, 64);
            this.panelSetups.TabIndex = 30;
            // 
            // buttonXPOptBrightness
            // 
            this.buttonXPOptBrightness.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.buttonXPOptBrightness.DefaultScheme = true;
            this.buttonXPOptBrightness.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonXPOptBrightness.Hint = "";
            this.buttonXPOptBrightness.Location = new System.Drawing.Point(328, 32);
            this.buttonXPOptBrightness.Name = "buttonXPOptBrightness";
            this.buttonXPOptBrightness.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.buttonXPOptBrightness.Size = new System.Drawing.Size(152, 24);
            this.buttonXPOptBrightness.TabIndex = 5;
            this.buttonXPOptBrightness.Click += new System.EventHandler(this.buttonXPOptBrightness_Click);
            // 
            // buttonXPLearnCode
            // 
            this.buttonXPLearnCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.buttonXPLearnCode.DefaultScheme = true;
            this.buttonXPLearnCode.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonXPLearnCode.Hint = "";
            this.buttonXPLearnCode.Location = new System.Drawing.Point(80, 32);
            this.buttonXPLearnCode.Name = "buttonXPLearnCode";
            this.buttonXPLearnCode.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.buttonXPLearnCode.Size = new System.Drawing.Size(152, 24);
            this.buttonXPLearnCode.TabIndex = 4;
            this.buttonXPLearnCode.Click += new System.EventHandler(this.buttonXPLearnCode_Click);
            // 
            // buttonXP4
            // 
            this.buttonXP4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.buttonXP4.DefaultScheme = true;
            this.buttonXP4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonXP4.Hint = "";
            this.buttonXP4.Location = new System.Drawing.Point(424, 4);
            this.buttonXP4.Name = "buttonXP4";
            this.buttonXP4.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.buttonXP4.Size = new System.Drawing.Size(112, 24);
            this.buttonXP4.TabIndex = 3;
            this.buttonXP4.Click += new System.EventHandler(this.buttonXP4_Click);
            // 
            // buttonXP3
            // 
            this.buttonXP3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.buttonXP3.DefaultScheme = true;
            this.buttonXP3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonXP3.Hint = "";
            this.buttonXP3.Location = new System.Drawing.Point(288, 4);
            this.buttonXP3.Name = "buttonXP3";
            this.buttonXP3.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.buttonXP3.Size = new System.Drawing.Size(112, 24);
            this.buttonXP3.TabIndex = 2;
            this.buttonXP3.Click += new System.EventHandler(this.buttonXP3_Click);
            // 
            // buttonXP2
            // 
            this.buttonXP2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.buttonXP2.DefaultScheme = true;
            this.buttonXP2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonXP2.Hint = "";
            this.buttonXP2.Location = new System.Drawing.Point(152, 4);
            this.buttonXP2.Name = "buttonXP2";
            this.buttonXP2.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.buttonXP2.Size = new System.Drawing.Size(112, 24);
            this.buttonXP2.TabIndex = 1;
            this.buttonXP2.Click += new System.EventHandler(this.buttonXP2_Click);
            // 
            // buttonXP1
            // 
            this.buttonXP1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.buttonXP1.DefaultScheme = true;
            this.buttonXP1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonXP1.Hint = "";
            this.buttonXP1.Location = new System.Drawing.Point(16, 4);
            this.buttonXP1.Name = "buttonXP1";
            this.buttonXP1.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.buttonXP1.Size = new System.Drawing.Size(112, 24);
            this.buttonXP1.TabIndex = 0;
            this.buttonXP1.Click += new System.EventHandler(this.buttonXP1_Click);
            // 
            // panelPicBox
            // 
            this.panelPicBox.Controls.Add(this.viewer);
            this.panelPicBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPicBox.Location = new System.Drawing.Point(0, 0);
            this.panelPicBox.Name = "panelPicBox";
            this.panelPicBox.Padding = new System.Windows.Forms.Padding(0, 64, 0, 0);
            this.panelPicBox.Size = new System.Drawing.Size(544, 237);
            this.panelPicBox.TabIndex = 6;
            // 
            // viewer
            // 
            this.viewer.BackColor = System.Drawing.Color.Black;
            this.viewer.ContextMenuStrip = this.contextMenuStripPB;
            this.viewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewer.Image = null;
            this.viewer.ImageSizeMode = Cognex.GalnoRia.DataMan.UIBase.Controls.SizeMode.Fit;
            this.viewer.Location = new System.Drawing.Point(0, 64);
            this.viewer.Name = "viewer";
            this.viewer.Size = new System.Drawing.Size(544, 173);
            this.viewer.TabIndex = 0;
            // 
            // contextMenuStripPB
            // 
            this.contextMenuStripPB.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zoomInToolStripMenuItem,
            this.zoomOutToolStripMenuItem,
            this.toolStripSeparator1,
            this.fitImageToolStripMenuItem});
            this.contextMenuStripPB.Name = "contextMenuStripPB";
            this.contextMenuStripPB.ShowImageMargin = false;
            this.contextMenuStripPB.Size = new System.Drawing.Size(103, 76);
            this.contextMenuStripPB.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripPB_Opening);
            // 
            // zoomInToolStripMenuItem
            // 
            this.zoomInToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.zoomInToolStripMenuItem.Name = "zoomInToolStripMenuItem";
            this.zoomInToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.zoomInToolStripMenuItem.Text = "Zoom in";
            this.zoomInToolStripMenuItem.Click += new System.EventHandler(this.menuItemZI_Click);
            // 
            // zoomOutToolStripMenuItem
            // 
            this.zoomOutToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.zoomOutToolStripMenuItem.Name = "zoomOutToolStripMenuItem";
            this.zoomOutToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.zoomOutToolStripMenuItem.Text = "Zoom out";
            this.zoomOutToolStripMenuItem.Click += new System.EventHandler(this.menuItemZO_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(99, 6);
            // 
            // fitImageToolStripMenuItem
            // 
            this.fitImageToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.fitImageToolStripMenuItem.Name = "fitImageToolStripMenuItem";
            this.fitImageToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.fitImageToolStripMenuItem.Text = "Fit image";
            this.fitImageToolStripMenuItem.Click += new System.EventHandler(this.menuItemFI_Click);
            // 
            // splitter1
            // 
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 237);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(544, 3);
            this.splitter1.TabIndex = 3;
            this.splitter1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 240);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(544, 288);
            this.panel1.TabIndex = 29;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panelResultHistory);
            this.panel3.Controls.Add(this.panelClearHistory);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 104);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(544, 184);
            this.panel3.TabIndex = 7;
            // 
            // panelResultHistory
            // 
            this.panelResultHistory.Controls.Add(this.groupBoxResultHistory);
            this.panelResultHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelResultHistory.Location = new System.Drawing.Point(0, 0);
            this.panelResultHistory.Name = "panelResultHistory";
            this.panelResultHistory.Size = new System.Drawing.Size(544, 152);
            this.panelResultHistory.TabIndex = 2;
            // 
            // groupBoxResultHistory
            // 
            this.groupBoxResultHistory.Controls.Add(this.panelHistoryGroupBack);
            this.groupBoxResultHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxResultHistory.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxResultHistory.Location = new System.Drawing.Point(0, 0);
            this.groupBoxResultHistory.Name = "groupBoxResultHistory";
            this.groupBoxResultHistory.Size = new System.Drawing.Size(544, 152);
            this.groupBoxResultHistory.TabIndex = 0;
            this.groupBoxResultHistory.TabStop = false;
            this.groupBoxResultHistory.Text = "Read Result History";
            // 
            // panelHistoryGroupBack
            // 
            this.panelHistoryGroupBack.Controls.Add(this.dataGridResultHistory);
            this.panelHistoryGroupBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelHistoryGroupBack.Location = new System.Drawing.Point(3, 16);
            this.panelHistoryGroupBack.Name = "panelHistoryGroupBack";
            this.panelHistoryGroupBack.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panelHistoryGroupBack.Size = new System.Drawing.Size(538, 133);
            this.panelHistoryGroupBack.TabIndex = 0;
            // 
            // dataGridResultHistory
            // 
            this.dataGridResultHistory.AllowUserToAddRows = false;
            this.dataGridResultHistory.AllowUserToDeleteRows = false;
            this.dataGridResultHistory.AllowUserToResizeRows = false;
            this.dataGridResultHistory.BackgroundColor = System.Drawing.Color.White;
            this.dataGridResultHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridResultHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridResultHistory.Location = new System.Drawing.Point(2, 2);
            this.dataGridResultHistory.MultiSelect = false;
            this.dataGridResultHistory.Name = "dataGridResultHistory";
            this.dataGridResultHistory.ReadOnly = true;
            this.dataGridResultHistory.RowHeadersVisible = false;
            this.dataGridResultHistory.RowTemplate.ContextMenuStrip = this.contextMenuStripCopy;
            this.dataGridResultHistory.RowTemplate.Height = 18;
            this.dataGridResultHistory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridResultHistory.Size = new System.Drawing.Size(534, 129);
            this.dataGridResultHistory.TabIndex = 0;
            this.dataGridResultHistory.SizeChanged += new System.EventHandler(this.dataGridResultHistory_SizeChanged);
            this.dataGridResultHistory.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridResultHistory_ColumnWidthChanged);
            this.dataGridResultHistory.Click += new System.EventHandler(this.dataGridResultHistory_Click);
            this.dataGridResultHistory.Layout += new System.Windows.Forms.LayoutEventHandler(this.dataGridResultHistory_Layout);
            this.dataGridResultHistory.CurrentCellChanged += new System.EventHandler(this.dataGridResultHistory_Click);
            // 
            // contextMenuStripCopy
            // 
            this.contextMenuStripCopy.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem});
            this.contextMenuStripCopy.Name = "contextMenuStripCopy";
            this.contextMenuStripCopy.ShowImageMargin = false;
            this.contextMenuStripCopy.Size = new System.Drawing.Size(120, 26);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control)));
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.menuItemCopy_Click);
            // 
            // panelClearHistory
            // 
            this.panelClearHistory.Controls.Add(this.buttonClearHistory);
            this.panelClearHistory.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelClearHistory.Location = new System.Drawing.Point(0, 152);
            this.panelClearHistory.Name = "panelClearHistory";
            this.panelClearHistory.Size = new System.Drawing.Size(544, 32);
            this.panelClearHistory.TabIndex = 1;
            // 
            // buttonClearHistory
            // 
            this.buttonClearHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonClearHistory.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonClearHistory.Location = new System.Drawing.Point(0, 0);
            this.buttonClearHistory.Name = "buttonClearHistory";
            this.buttonClearHistory.Size = new System.Drawing.Size(544, 32);
            this.buttonClearHistory.TabIndex = 0;
            this.buttonClearHistory.Text = "Clear History";
            this.buttonClearHistory.Click += new System.EventHandler(this.buttonClearHistory_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panelTransferImage);
            this.panel2.Controls.Add(this.panelLastRead);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(544, 104);
            this.panel2.TabIndex = 6;
            // 
            // panelTransferImage
            // 
            this.panelTransferImage.Controls.Add(this.checkBoxTransferImage);
            this.panelTransferImage.Controls.Add(this.checkBoxLiveDisplayEnabled);
            this.panelTransferImage.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTransferImage.Location = new System.Drawing.Point(0, 0);
            this.panelTransferImage.Name = "panelTransferImage";
            this.panelTransferImage.Size = new System.Drawing.Size(544, 32);
            this.panelTransferImage.TabIndex = 5;
            // 
            // checkBoxTransferImage
            // 
            this.checkBoxTransferImage.AutoSize = true;
            this.checkBoxTransferImage.Location = new System.Drawing.Point(54, 7);
            this.checkBoxTransferImage.Name = "checkBoxTransferImage";
            this.checkBoxTransferImage.Size = new System.Drawing.Size(142, 17);
            this.checkBoxTransferImage.TabIndex = 2;
            this.checkBoxTransferImage.Text = "checkBoxTransferImage";
            this.checkBoxTransferImage.UseVisualStyleBackColor = true;
            this.checkBoxTransferImage.Click += new System.EventHandler(this.checkBoxTransferImage_Click);
            this.checkBoxTransferImage.CheckedChanged += new System.EventHandler(this.checkBoxTransferImage_CheckedChanged);
            // 
            // checkBoxLiveDisplayEnabled
            // 
            this.checkBoxLiveDisplayEnabled.AutoSize = true;
            this.checkBoxLiveDisplayEnabled.Location = new System.Drawing.Point(306, 6);
            this.checkBoxLiveDisplayEnabled.Name = "checkBoxLiveDisplayEnabled";
            this.checkBoxLiveDisplayEnabled.Size = new System.Drawing.Size(167, 17);
            this.checkBoxLiveDisplayEnabled.TabIndex = 1;
            this.checkBoxLiveDisplayEnabled.Text = "checkBoxLiveDisplayEnabled";
            this.checkBoxLiveDisplayEnabled.UseVisualStyleBackColor = true;
            this.checkBoxLiveDisplayEnabled.CheckedChanged += new System.EventHandler(this.checkBoxLiveDisplayEnabled_CheckedChanged);
            // 
            // panelLastRead
            // 
            this.panelLastRead.Controls.Add(this.groupBoxLastRead);
            this.panelLastRead.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelLastRead.Location = new System.Drawing.Point(0, 32);
            this.panelLastRead.Name = "panelLastRead";
            this.panelLastRead.Size = new System.Drawing.Size(544, 72);
            this.panelLastRead.TabIndex = 4;
            // 
            // groupBoxLastRead
            // 
            this.groupBoxLastRead.Controls.Add(this.labelCode);
            this.groupBoxLastRead.Controls.Add(this.labelArrivalTime);
            this.groupBoxLastRead.Controls.Add(this.labelArrivalTimeTitle);
            this.groupBoxLastRead.Controls.Add(this.labelDataTitle);
            this.groupBoxLastRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxLastRead.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxLastRead.Location = new System.Drawing.Point(0, 0);
            this.groupBoxLastRead.Name = "groupBoxLastRead";
            this.groupBoxLastRead.Size = new System.Drawing.Size(544, 72);
            this.groupBoxLastRead.TabIndex = 0;
            this.groupBoxLastRead.TabStop = false;
            this.groupBoxLastRead.Text = "Selected Read Result";
            // 
            // labelCode
            // 
            this.labelCode.AutoEllipsis = true;
            this.labelCode.Location = new System.Drawing.Point(120, 24);
            this.labelCode.Name = "labelCode";
            this.labelCode.Size = new System.Drawing.Size(100, 23);
            this.labelCode.TabIndex = 21;
            // 
            // labelArrivalTime
            // 
            this.labelArrivalTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelArrivalTime.AutoEllipsis = true;
            this.labelArrivalTime.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelArrivalTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelArrivalTime.Location = new System.Drawing.Point(120, 48);
            this.labelArrivalTime.Name = "labelArrivalTime";
            this.labelArrivalTime.Size = new System.Drawing.Size(392, 16);
            this.labelArrivalTime.TabIndex = 20;
            // 
            // labelArrivalTimeTitle
            // 
            this.labelArrivalTimeTitle.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelArrivalTimeTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelArrivalTimeTitle.Location = new System.Drawing.Point(31, 48);
            this.labelArrivalTimeTitle.Name = "labelArrivalTimeTitle";
            this.labelArrivalTimeTitle.Size = new System.Drawing.Size(100, 16);
            this.labelArrivalTimeTitle.TabIndex = 19;
            this.labelArrivalTimeTitle.Text = "Time Stamp:";
            // 
            // labelDataTitle
            // 
            this.labelDataTitle.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelDataTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelDataTitle.Location = new System.Drawing.Point(31, 24);
            this.labelDataTitle.Name = "labelDataTitle";
            this.labelDataTitle.Size = new System.Drawing.Size(100, 16);
            this.labelDataTitle.TabIndex = 13;
            this.labelDataTitle.Text = "Data:";
            // 
            // toolTipCode
            // 
            this.toolTipCode.AutoPopDelay = 2100000000;
            this.toolTipCode.InitialDelay = 500;
            this.toolTipCode.ReshowDelay = 100;
            this.toolTipCode.ShowAlways = true;
            // 
            // imageListEnabled
            // 
            this.imageListEnabled.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListEnabled.ImageStream")));
            this.imageListEnabled.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListEnabled.Images.SetKeyName(0, "");
            this.imageListEnabled.Images.SetKeyName(1, "");
            // 
            // toolTipButtons
            // 
            this.toolTipButtons.ShowAlways = true;
            // 
            // ResultsPane
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.panelBack);
            this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
            this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
            this.Name = "ResultsPane";
            this.Size = new System.Drawing.Size(544, 560);
            this.VisibleChanged += new System.EventHandler(this.ResultsPane_VisibleChanged);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.ResultsPane_Layout);
            this.Controls.SetChildIndex(this.panelBack, 0);
            this.panelBack.ResumeLayout(false);
            this.panelSetups.ResumeLayout(false);
            this.panelPicBox.ResumeLayout(false);
            this.contextMenuStripPB.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panelResultHistory.ResumeLayout(false);
            this.groupBoxResultHistory.ResumeLayout(false);
            this.panelHistoryGroupBack.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridResultHistory)).EndInit();
            this.contextMenuStripCopy.ResumeLayout(false);
            this.panelClearHistory.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panelTransferImage.ResumeLayout(false);
            this.panelTransferImage.PerformLayout();
            this.panelLastRead.ResumeLayout(false);
            this.groupBoxLastRead.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

    }
} 
#pragma warning restore 1591
