/*
 * Shows live decode results from a reader. A background loop drains a queue of read results, which
 * the manager's CodeReadArrived event fills, and hands each result to the GUI thread. There the
 * code text is added to a rolling history, the read, no-read and missed-trigger counters and
 * percentages are updated, and thumbnails go into six image slots. Setting Manager to a non-null
 * value runs Init, which subscribes events, binds the image-type combo, restores slots and
 * counters from the manager's status container and starts the loop. Setting it to null runs
 * UnInit, which unsubscribes, resets the pane and clears mManager so the loop ends.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Text.RegularExpressions;

using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.Business.SetupToolBusinessLayer;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.Utils;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	public class ProcessMonitorPane : PaneBase
	{
		private bool mAdvanced;
		private string mMenuItemName;
		/// <summary>
		/// Key for looking up the image-type parameter in the main setup's ContentDataObjects; when
		/// no parameter is found, Init hides the combo and its label.
		/// </summary>
		private string imageTypePathId = "/Image storage/Image type";
		/// <summary>
		/// True while logging is toggled on from this pane; DoCode adds history and counts
		/// statistics only while it is set. ResetPane clears it, and so does a manager report that
		/// monitoring has stopped.
		/// </summary>
		private bool on = false;
		private EnumerationParameter imageTypeParameter;
		/// <summary>
		/// Worker from the latest start/stop click, kept so its Completed, Cancelled and Failed
		/// handlers can be removed before the next worker is wired up or when the pane resets.
		/// </summary>
		private ManagerBase.ProcessMonitorWorker processMonitorWorker;

		/// <summary>
		/// Lines added to the history since the last clear; DoCode uses it to decide when to drop
		/// the oldest line.
		/// </summary>
		private int lines = 0;
		/// <summary>
		/// Running counters since the last reset; the total-triggers label shows the sum of all
		/// three.
		/// </summary>
		private int mMissedTriggers;
		private int mTotalReads;
		private int mTotalNoReads;

		private ManagerBase mManager;

		/// <summary>
		/// Filled in the constructor in slot order, so index i matches usedImageSlots[i] and the
		/// image slot numbers carried by read results.
		/// </summary>
		private System.Collections.ArrayList pictureBoxes = new ArrayList(6);
		/// <summary>
		/// Filled by mManager_CodeReadArrived and drained by MainLoop; the Synchronized wrapper
		/// makes each single Enqueue, Dequeue, Count and Clear call thread-safe.
		/// </summary>
		private Queue mResultsQueue = Queue.Synchronized(new Queue());

		private object mResultsQueueLock = new object();
		/// <summary>
		/// Held around changes to the history text, the image slots and the slot flags.
		/// </summary>
		private object generalLock = new object();

		/// <summary>
		/// Marks which image slots hold a buffered image; buttonSaveImagesToDisk_Click starts one
		/// save worker for each set flag.
		/// </summary>
		private bool[] usedImageSlots = new bool[6];
		private Regex regex = new Regex(@".*?\n(.*)", RegexOptions.Singleline);

		/// <summary>
		/// Holds the whole history text; after each read the rich text box is rewritten from it
		/// rather than appended to.
		/// </summary>
		private StringBuilder builder = new StringBuilder(40800);

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private Container components = null;

		private System.Windows.Forms.Button buttonStartStopProcessMonitor;
		private System.Windows.Forms.Panel panelReadResultHistory;
		private System.Windows.Forms.GroupBox groupBoxReadResultHistory;
		private System.Windows.Forms.RichTextBox richTextBoxReadResultHistory;
		private System.Windows.Forms.Button buttonClearReadHistory;
		private System.Windows.Forms.Panel panelProcessStatistics;
		private System.Windows.Forms.GroupBox groupBoxProcessStatistics;
		private System.Windows.Forms.Label labelTotalTriggers;
		private System.Windows.Forms.Label labelTotalReads;
		private System.Windows.Forms.Label labelPercentageRead;
		private System.Windows.Forms.Label labelTotalTriggersNo;
		private System.Windows.Forms.Label labelTotalReadsNo;
		private System.Windows.Forms.Label labelPercentageReadNo;
		private System.Windows.Forms.Label labelMissedTriggers;
		private System.Windows.Forms.Label labelTotalNoReads;
		private System.Windows.Forms.Label labelPercentageNoRead;
		private System.Windows.Forms.Label labelMissedTriggersNo;
		private System.Windows.Forms.Label labelTotalNoReadsNo;
		private System.Windows.Forms.Label labelPercentageNoReadNo;
		private System.Windows.Forms.Button buttonClearStatistics;
		private System.Windows.Forms.Button buttonClearImageBuffer;
		private System.Windows.Forms.Button buttonSaveImagesToDisk;
		private System.Windows.Forms.ComboBox comboBoxImagesToBuffer;
		private System.Windows.Forms.Label labelImagesToBuffer;
		private System.Windows.Forms.Panel panelPicBoxes;
		private System.Windows.Forms.PictureBox pictureBox5;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBox0;
		private System.Windows.Forms.GroupBox groupBoxPicBoxes;
		private System.Windows.Forms.Panel panelSaveImagesToDisk;
		private System.Windows.Forms.Panel panelBack;

		public ProcessMonitorPane() : base()
		{
			InitializeComponent();

            String mProcessMonitorPaneName = UIResources.GetString("ProcessMonitorPaneName");
            mMenuItemName = mProcessMonitorPaneName;
            Text = mProcessMonitorPaneName;

            Name = UIResources.GetString("ProcessMonitorPaneNameEnglish");

            // Runs after InitializeComponent because it writes the label texts created there.
            ResetStatistics();

			// This order fixes the mapping from slot number to picture box.
			pictureBoxes.Add(pictureBox0);
			pictureBoxes.Add(pictureBox1);
			pictureBoxes.Add(pictureBox2);
			pictureBoxes.Add(pictureBox3);
			pictureBoxes.Add(pictureBox4);
			pictureBoxes.Add(pictureBox5);

			for (int i = 0; i < usedImageSlots.Length; ++i)
				usedImageSlots[i] = false;

			// Saving stays disabled until some slot holds an image.
			panelSaveImagesToDisk.Enabled = false;
		}

		public override void SetLanguage()
		{
            // Re-reads every localized string. The start/stop text follows the on flag, and the
            // combo is rebuilt only once Init has found the image-type parameter, so its items are
            // localized as well.
            String mProcessMonitorPaneName = UIResources.GetString("ProcessMonitorPaneName");
            mMenuItemName = mProcessMonitorPaneName;
            Text = mProcessMonitorPaneName;

			if (on)
				buttonStartStopProcessMonitor.Text = UIResources.GetString("btnStopLogging");
			else
				buttonStartStopProcessMonitor.Text = UIResources.GetString("btnStartLogging");
            groupBoxReadResultHistory.Text = UIResources.GetString("gbReadResultHistory");
            buttonClearReadHistory.Text = UIResources.GetString("btnClearReadHistory");

            groupBoxProcessStatistics.Text = UIResources.GetString("gbProcessStatistics");
            labelTotalTriggers.Text = UIResources.GetString("lblTotalTriggers");
            labelMissedTriggers.Text = UIResources.GetString("lblMissedTriggers");
            labelTotalReads.Text = UIResources.GetString("lblTotalReads");
            labelTotalNoReads.Text = UIResources.GetString("lblTotalNoReads");
            labelPercentageRead.Text = UIResources.GetString("lblPercentageRead");
            labelPercentageNoRead.Text = UIResources.GetString("lblPercentageNoRead");
            buttonClearStatistics.Text = UIResources.GetString("btnClearStatistics");

            groupBoxPicBoxes.Text = UIResources.GetString("gbPicBoxes");
            buttonClearImageBuffer.Text = UIResources.GetString("btnClearImageBuffer");
            buttonSaveImagesToDisk.Text = UIResources.GetString("btnSaveImagesToDisk");
            labelImagesToBuffer.Text = UIResources.GetString("lblImagesToBuffer");

			if (imageTypeParameter != null)
				PaneUtils.InitEnumerationCombo(comboBoxImagesToBuffer, imageTypeParameter);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProcessMonitorPane));
			this.panelBack = new System.Windows.Forms.Panel();
			this.panelPicBoxes = new System.Windows.Forms.Panel();
			this.groupBoxPicBoxes = new System.Windows.Forms.GroupBox();
			this.panelSaveImagesToDisk = new System.Windows.Forms.Panel();
			this.buttonSaveImagesToDisk = new System.Windows.Forms.Button();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pictureBox0 = new System.Windows.Forms.PictureBox();
			this.buttonClearImageBuffer = new System.Windows.Forms.Button();
			this.comboBoxImagesToBuffer = new System.Windows.Forms.ComboBox();
			this.labelImagesToBuffer = new System.Windows.Forms.Label();
			this.panelProcessStatistics = new System.Windows.Forms.Panel();
			this.groupBoxProcessStatistics = new System.Windows.Forms.GroupBox();
			this.labelPercentageNoReadNo = new System.Windows.Forms.Label();
			this.labelTotalNoReadsNo = new System.Windows.Forms.Label();
			this.labelMissedTriggersNo = new System.Windows.Forms.Label();
			this.labelPercentageNoRead = new System.Windows.Forms.Label();
			this.labelTotalNoReads = new System.Windows.Forms.Label();
			this.labelMissedTriggers = new System.Windows.Forms.Label();
			this.labelPercentageReadNo = new System.Windows.Forms.Label();
			this.labelTotalReadsNo = new System.Windows.Forms.Label();
			this.labelTotalTriggersNo = new System.Windows.Forms.Label();
			this.labelPercentageRead = new System.Windows.Forms.Label();
			this.labelTotalReads = new System.Windows.Forms.Label();
			this.labelTotalTriggers = new System.Windows.Forms.Label();
			this.buttonClearStatistics = new System.Windows.Forms.Button();
			this.panelReadResultHistory = new System.Windows.Forms.Panel();
			this.groupBoxReadResultHistory = new System.Windows.Forms.GroupBox();
			this.richTextBoxReadResultHistory = new System.Windows.Forms.RichTextBox();
			this.buttonClearReadHistory = new System.Windows.Forms.Button();
			this.buttonStartStopProcessMonitor = new System.Windows.Forms.Button();
			this.panelBack.SuspendLayout();
			this.panelPicBoxes.SuspendLayout();
			this.groupBoxPicBoxes.SuspendLayout();
			this.panelSaveImagesToDisk.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox0)).BeginInit();
			this.panelProcessStatistics.SuspendLayout();
			this.groupBoxProcessStatistics.SuspendLayout();
			this.panelReadResultHistory.SuspendLayout();
			this.groupBoxReadResultHistory.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelBack
			// 
			this.panelBack.Controls.Add(this.panelPicBoxes);
			this.panelBack.Controls.Add(this.labelImagesToBuffer);
			this.panelBack.Controls.Add(this.panelProcessStatistics);
			this.panelBack.Controls.Add(this.panelReadResultHistory);
			this.panelBack.Controls.Add(this.buttonStartStopProcessMonitor);
			this.panelBack.Location = new System.Drawing.Point(0, 32);
			this.panelBack.Name = "panelBack";
			this.panelBack.Size = new System.Drawing.Size(456, 544);
			this.panelBack.TabIndex = 0;
			// 
			// panelPicBoxes
			// 
			this.panelPicBoxes.Controls.Add(this.groupBoxPicBoxes);
			this.panelPicBoxes.Location = new System.Drawing.Point(8, 432);
			this.panelPicBoxes.Name = "panelPicBoxes";
			this.panelPicBoxes.Size = new System.Drawing.Size(440, 104);
			this.panelPicBoxes.TabIndex = 9;
			// 
			// groupBoxPicBoxes
			// 
			this.groupBoxPicBoxes.Controls.Add(this.panelSaveImagesToDisk);
			this.groupBoxPicBoxes.Controls.Add(this.pictureBox5);
			this.groupBoxPicBoxes.Controls.Add(this.pictureBox4);
			this.groupBoxPicBoxes.Controls.Add(this.pictureBox3);
			this.groupBoxPicBoxes.Controls.Add(this.pictureBox2);
			this.groupBoxPicBoxes.Controls.Add(this.pictureBox1);
			this.groupBoxPicBoxes.Controls.Add(this.pictureBox0);
			this.groupBoxPicBoxes.Controls.Add(this.buttonClearImageBuffer);
			this.groupBoxPicBoxes.Controls.Add(this.comboBoxImagesToBuffer);
			this.groupBoxPicBoxes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxPicBoxes.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxPicBoxes.Location = new System.Drawing.Point(0, 0);
			this.groupBoxPicBoxes.Name = "groupBoxPicBoxes";
			this.groupBoxPicBoxes.Size = new System.Drawing.Size(440, 104);
			this.groupBoxPicBoxes.TabIndex = 0;
			this.groupBoxPicBoxes.TabStop = false;
			this.groupBoxPicBoxes.Text = "groupBox2";
			// 
			// panelSaveImagesToDisk
			// 
			this.panelSaveImagesToDisk.Controls.Add(this.buttonSaveImagesToDisk);
			this.panelSaveImagesToDisk.Location = new System.Drawing.Point(168, 72);
			this.panelSaveImagesToDisk.Name = "panelSaveImagesToDisk";
			this.panelSaveImagesToDisk.Size = new System.Drawing.Size(120, 23);
			this.panelSaveImagesToDisk.TabIndex = 12;
			// 
			// buttonSaveImagesToDisk
			// 
			this.buttonSaveImagesToDisk.Location = new System.Drawing.Point(0, 0);
			this.buttonSaveImagesToDisk.Name = "buttonSaveImagesToDisk";
			this.buttonSaveImagesToDisk.Size = new System.Drawing.Size(120, 23);
			this.buttonSaveImagesToDisk.TabIndex = 6;
			this.buttonSaveImagesToDisk.Text = "button";
			this.buttonSaveImagesToDisk.Click += new System.EventHandler(this.buttonSaveImagesToDisk_Click);
			// 
			// pictureBox5
			// 
			this.pictureBox5.BackColor = System.Drawing.SystemColors.ControlDark;
			this.pictureBox5.Location = new System.Drawing.Point(385, 24);
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.Size = new System.Drawing.Size(40, 32);
			this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox5.TabIndex = 11;
			this.pictureBox5.TabStop = false;
			// 
			// pictureBox4
			// 
			this.pictureBox4.BackColor = System.Drawing.SystemColors.ControlDark;
			this.pictureBox4.Location = new System.Drawing.Point(311, 24);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(40, 32);
			this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox4.TabIndex = 10;
			this.pictureBox4.TabStop = false;
			// 
			// pictureBox3
			// 
			this.pictureBox3.BackColor = System.Drawing.SystemColors.ControlDark;
			this.pictureBox3.Location = new System.Drawing.Point(237, 24);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(40, 32);
			this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox3.TabIndex = 9;
			this.pictureBox3.TabStop = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.pictureBox2.Location = new System.Drawing.Point(163, 24);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(40, 32);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox2.TabIndex = 8;
			this.pictureBox2.TabStop = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.pictureBox1.Location = new System.Drawing.Point(89, 24);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(40, 32);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 7;
			this.pictureBox1.TabStop = false;
			// 
			// pictureBox0
			// 
			this.pictureBox0.BackColor = System.Drawing.SystemColors.ControlDark;
			this.pictureBox0.Location = new System.Drawing.Point(15, 24);
			this.pictureBox0.Name = "pictureBox0";
			this.pictureBox0.Size = new System.Drawing.Size(40, 32);
			this.pictureBox0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox0.TabIndex = 6;
			this.pictureBox0.TabStop = false;
			// 
			// buttonClearImageBuffer
			// 
			this.buttonClearImageBuffer.Location = new System.Drawing.Point(8, 72);
			this.buttonClearImageBuffer.Name = "buttonClearImageBuffer";
			this.buttonClearImageBuffer.Size = new System.Drawing.Size(120, 23);
			this.buttonClearImageBuffer.TabIndex = 5;
			this.buttonClearImageBuffer.Text = "button";
			this.buttonClearImageBuffer.Click += new System.EventHandler(this.buttonClearImageBuffer_Click);
			// 
			// comboBoxImagesToBuffer
			// 
			this.comboBoxImagesToBuffer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxImagesToBuffer.Location = new System.Drawing.Point(328, 72);
			this.comboBoxImagesToBuffer.Name = "comboBoxImagesToBuffer";
			this.comboBoxImagesToBuffer.Size = new System.Drawing.Size(104, 21);
			this.comboBoxImagesToBuffer.TabIndex = 7;
			this.comboBoxImagesToBuffer.SelectedIndexChanged += new System.EventHandler(this.comboBoxImagesToBuffer_SelectedIndexChanged);
			// 
			// labelImagesToBuffer
			// 
			this.labelImagesToBuffer.Location = new System.Drawing.Point(336, 456);
			this.labelImagesToBuffer.Name = "labelImagesToBuffer";
			this.labelImagesToBuffer.Size = new System.Drawing.Size(100, 23);
			this.labelImagesToBuffer.TabIndex = 8;
			this.labelImagesToBuffer.Text = "label1";
			this.labelImagesToBuffer.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// panelProcessStatistics
			// 
			this.panelProcessStatistics.Controls.Add(this.groupBoxProcessStatistics);
			this.panelProcessStatistics.Location = new System.Drawing.Point(8, 296);
			this.panelProcessStatistics.Name = "panelProcessStatistics";
			this.panelProcessStatistics.Size = new System.Drawing.Size(440, 136);
			this.panelProcessStatistics.TabIndex = 3;
			// 
			// groupBoxProcessStatistics
			// 
			this.groupBoxProcessStatistics.Controls.Add(this.labelPercentageNoReadNo);
			this.groupBoxProcessStatistics.Controls.Add(this.labelTotalNoReadsNo);
			this.groupBoxProcessStatistics.Controls.Add(this.labelMissedTriggersNo);
			this.groupBoxProcessStatistics.Controls.Add(this.labelPercentageNoRead);
			this.groupBoxProcessStatistics.Controls.Add(this.labelTotalNoReads);
			this.groupBoxProcessStatistics.Controls.Add(this.labelMissedTriggers);
			this.groupBoxProcessStatistics.Controls.Add(this.labelPercentageReadNo);
			this.groupBoxProcessStatistics.Controls.Add(this.labelTotalReadsNo);
			this.groupBoxProcessStatistics.Controls.Add(this.labelTotalTriggersNo);
			this.groupBoxProcessStatistics.Controls.Add(this.labelPercentageRead);
			this.groupBoxProcessStatistics.Controls.Add(this.labelTotalReads);
			this.groupBoxProcessStatistics.Controls.Add(this.labelTotalTriggers);
			this.groupBoxProcessStatistics.Controls.Add(this.buttonClearStatistics);
			this.groupBoxProcessStatistics.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxProcessStatistics.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxProcessStatistics.Location = new System.Drawing.Point(0, 0);
			this.groupBoxProcessStatistics.Name = "groupBoxProcessStatistics";
			this.groupBoxProcessStatistics.Size = new System.Drawing.Size(440, 136);
			this.groupBoxProcessStatistics.TabIndex = 0;
			this.groupBoxProcessStatistics.TabStop = false;
			this.groupBoxProcessStatistics.Text = "groupBox1";
			// 
			// labelPercentageNoReadNo
			// 
			this.labelPercentageNoReadNo.Location = new System.Drawing.Point(352, 72);
			this.labelPercentageNoReadNo.Name = "labelPercentageNoReadNo";
			this.labelPercentageNoReadNo.Size = new System.Drawing.Size(80, 23);
			this.labelPercentageNoReadNo.TabIndex = 11;
			// 
			// labelTotalNoReadsNo
			// 
			this.labelTotalNoReadsNo.Location = new System.Drawing.Point(352, 48);
			this.labelTotalNoReadsNo.Name = "labelTotalNoReadsNo";
			this.labelTotalNoReadsNo.Size = new System.Drawing.Size(80, 23);
			this.labelTotalNoReadsNo.TabIndex = 10;
			// 
			// labelMissedTriggersNo
			// 
			this.labelMissedTriggersNo.Location = new System.Drawing.Point(352, 24);
			this.labelMissedTriggersNo.Name = "labelMissedTriggersNo";
			this.labelMissedTriggersNo.Size = new System.Drawing.Size(80, 23);
			this.labelMissedTriggersNo.TabIndex = 9;
			// 
			// labelPercentageNoRead
			// 
			this.labelPercentageNoRead.Location = new System.Drawing.Point(216, 72);
			this.labelPercentageNoRead.Name = "labelPercentageNoRead";
			this.labelPercentageNoRead.Size = new System.Drawing.Size(128, 23);
			this.labelPercentageNoRead.TabIndex = 8;
			// 
			// labelTotalNoReads
			// 
			this.labelTotalNoReads.Location = new System.Drawing.Point(216, 48);
			this.labelTotalNoReads.Name = "labelTotalNoReads";
			this.labelTotalNoReads.Size = new System.Drawing.Size(128, 23);
			this.labelTotalNoReads.TabIndex = 7;
			// 
			// labelMissedTriggers
			// 
			this.labelMissedTriggers.Location = new System.Drawing.Point(216, 24);
			this.labelMissedTriggers.Name = "labelMissedTriggers";
			this.labelMissedTriggers.Size = new System.Drawing.Size(128, 23);
			this.labelMissedTriggers.TabIndex = 6;
			// 
			// labelPercentageReadNo
			// 
			this.labelPercentageReadNo.Location = new System.Drawing.Point(136, 72);
			this.labelPercentageReadNo.Name = "labelPercentageReadNo";
			this.labelPercentageReadNo.Size = new System.Drawing.Size(72, 23);
			this.labelPercentageReadNo.TabIndex = 5;
			// 
			// labelTotalReadsNo
			// 
			this.labelTotalReadsNo.Location = new System.Drawing.Point(136, 48);
			this.labelTotalReadsNo.Name = "labelTotalReadsNo";
			this.labelTotalReadsNo.Size = new System.Drawing.Size(72, 23);
			this.labelTotalReadsNo.TabIndex = 4;
			// 
			// labelTotalTriggersNo
			// 
			this.labelTotalTriggersNo.Location = new System.Drawing.Point(136, 24);
			this.labelTotalTriggersNo.Name = "labelTotalTriggersNo";
			this.labelTotalTriggersNo.Size = new System.Drawing.Size(72, 23);
			this.labelTotalTriggersNo.TabIndex = 3;
			// 
			// labelPercentageRead
			// 
			this.labelPercentageRead.Location = new System.Drawing.Point(16, 72);
			this.labelPercentageRead.Name = "labelPercentageRead";
			this.labelPercentageRead.Size = new System.Drawing.Size(116, 23);
			this.labelPercentageRead.TabIndex = 2;
			// 
			// labelTotalReads
			// 
			this.labelTotalReads.Location = new System.Drawing.Point(16, 48);
			this.labelTotalReads.Name = "labelTotalReads";
			this.labelTotalReads.Size = new System.Drawing.Size(116, 23);
			this.labelTotalReads.TabIndex = 1;
			// 
			// labelTotalTriggers
			// 
			this.labelTotalTriggers.Location = new System.Drawing.Point(16, 24);
			this.labelTotalTriggers.Name = "labelTotalTriggers";
			this.labelTotalTriggers.Size = new System.Drawing.Size(116, 23);
			this.labelTotalTriggers.TabIndex = 0;
			// 
			// buttonClearStatistics
			// 
			this.buttonClearStatistics.Location = new System.Drawing.Point(8, 104);
			this.buttonClearStatistics.Name = "buttonClearStatistics";
			this.buttonClearStatistics.Size = new System.Drawing.Size(120, 23);
			this.buttonClearStatistics.TabIndex = 4;
			this.buttonClearStatistics.Text = "button";
			this.buttonClearStatistics.Click += new System.EventHandler(this.buttonClearStatistics_Click);
			// 
			// panelReadResultHistory
			// 
			this.panelReadResultHistory.Controls.Add(this.groupBoxReadResultHistory);
			this.panelReadResultHistory.Location = new System.Drawing.Point(8, 56);
			this.panelReadResultHistory.Name = "panelReadResultHistory";
			this.panelReadResultHistory.Size = new System.Drawing.Size(440, 240);
			this.panelReadResultHistory.TabIndex = 1;
			// 
			// groupBoxReadResultHistory
			// 
			this.groupBoxReadResultHistory.Controls.Add(this.richTextBoxReadResultHistory);
			this.groupBoxReadResultHistory.Controls.Add(this.buttonClearReadHistory);
			this.groupBoxReadResultHistory.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxReadResultHistory.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxReadResultHistory.Location = new System.Drawing.Point(0, 0);
			this.groupBoxReadResultHistory.Name = "groupBoxReadResultHistory";
			this.groupBoxReadResultHistory.Size = new System.Drawing.Size(440, 240);
			this.groupBoxReadResultHistory.TabIndex = 0;
			this.groupBoxReadResultHistory.TabStop = false;
			this.groupBoxReadResultHistory.Text = "groupBox1";
			// 
			// richTextBoxReadResultHistory
			// 
			this.richTextBoxReadResultHistory.BackColor = System.Drawing.Color.Black;
			this.richTextBoxReadResultHistory.ForeColor = System.Drawing.Color.White;
			this.richTextBoxReadResultHistory.Location = new System.Drawing.Point(8, 24);
			this.richTextBoxReadResultHistory.Name = "richTextBoxReadResultHistory";
			this.richTextBoxReadResultHistory.ReadOnly = true;
			this.richTextBoxReadResultHistory.Size = new System.Drawing.Size(424, 168);
			this.richTextBoxReadResultHistory.TabIndex = 0;
			this.richTextBoxReadResultHistory.Text = "";
			// 
			// buttonClearReadHistory
			// 
			this.buttonClearReadHistory.Location = new System.Drawing.Point(8, 200);
			this.buttonClearReadHistory.Name = "buttonClearReadHistory";
			this.buttonClearReadHistory.Size = new System.Drawing.Size(120, 24);
			this.buttonClearReadHistory.TabIndex = 2;
			this.buttonClearReadHistory.Text = "button1";
			this.buttonClearReadHistory.Click += new System.EventHandler(this.buttonClearReadHistory_Click);
			// 
			// buttonStartStopProcessMonitor
			// 
			this.buttonStartStopProcessMonitor.Location = new System.Drawing.Point(160, 24);
			this.buttonStartStopProcessMonitor.Name = "buttonStartStopProcessMonitor";
			this.buttonStartStopProcessMonitor.Size = new System.Drawing.Size(136, 24);
			this.buttonStartStopProcessMonitor.TabIndex = 0;
			this.buttonStartStopProcessMonitor.Text = "Start/Stop";
			this.buttonStartStopProcessMonitor.Click += new System.EventHandler(this.buttonStartStopProcessMonitor_Click);
			// 
			// ProcessMonitorPane
			// 
			this.AutoScroll = true;
			this.Controls.Add(this.panelBack);
			this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
			this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
			this.Name = "ProcessMonitorPane";
			this.Size = new System.Drawing.Size(464, 584);
			this.Layout += new LayoutEventHandler(this.SystemSettingsPane_Layout);
			this.Controls.SetChildIndex(this.panelBack, 0);
			this.panelBack.ResumeLayout(false);
			this.panelPicBoxes.ResumeLayout(false);
			this.groupBoxPicBoxes.ResumeLayout(false);
			this.panelSaveImagesToDisk.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox0)).EndInit();
			this.panelProcessStatistics.ResumeLayout(false);
			this.groupBoxProcessStatistics.ResumeLayout(false);
			this.panelReadResultHistory.ResumeLayout(false);
			this.groupBoxReadResultHistory.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Needs mManager set first, as the Manager setter does, because it reads the manager's
		/// setup container. The thread started at the end keeps running while mManager stays
		/// non-null.
		/// </summary>
		private void Init()
		{
			mManager.ProcessMonitorStateChanged +=
				new BooleanHandler(mManager_ProcessMonitorStateChanged);

			mManager.CodeReadArrived +=
				new CodeHandler(mManager_CodeReadArrived);

			// CollectionParameters
			mContentParameters.Clear();
			
			// The lookup result is added to mContentParameters even when it is null;
			// SubscribeDependentParams skips null entries.
			imageTypeParameter =
				(EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[imageTypePathId];
			mContentParameters.Add(imageTypeParameter);

			if (imageTypeParameter == null)
			{
				labelImagesToBuffer.Visible = false;
				comboBoxImagesToBuffer.Visible = false;
			}
			else
			{
				labelImagesToBuffer.Visible = true;
				comboBoxImagesToBuffer.Visible = true;
				PaneUtils.InitEnumerationCombo(comboBoxImagesToBuffer, imageTypeParameter);
				imageTypeParameter.ValueChanged += new ParameterValueChangedHandler(imageTypeParameter_ValueChanged);
			}

			SubscribeDependentParams();
		
			// recover statistics if needed
			if (mManager.SetupContainer.StatusContainer != null && 
				mManager.SetupContainer.StatusContainer.Statistics != null)
			{
				// Restoring first empties all six slots. It then marks each slot i in 0..5 that
				// the container's Statistics reports, showing its thumbnail, or a green box when
				// there is none.
				StatusContainer workerStatusConatiner = mManager.SetupContainer.StatusContainer;
				// image slots
				lock (generalLock)
				{
					for (int i = 0; i < pictureBoxes.Count; ++i)
					{
						((PictureBox)pictureBoxes[i]).Image = null;
						((PictureBox)pictureBoxes[i]).BackColor = Color.FromKnownColor(KnownColor.ControlDark);
					}

					for (int i = 0; i < usedImageSlots.Length; ++i)
						usedImageSlots[i] = false;

					panelSaveImagesToDisk.Enabled = false;
					richTextBoxReadResultHistory.Focus();
					Monitor.Pulse(generalLock);
				}

				// Zeroes the counters, so the stored ReadStats below are added to zero rather than
				// to earlier totals.
				ClearStatistics();
				for (int i = 0; i < usedImageSlots.Length; ++i)
				{
				
					if (workerStatusConatiner.Statistics.Contains(i))
					{
						try
						{
							usedImageSlots[i] = true;
							panelSaveImagesToDisk.Enabled = true;
							((PictureBox)pictureBoxes[i]).Image = workerStatusConatiner.Statistics[i].ThumbnailImage;
							if (workerStatusConatiner.Statistics[i].ThumbnailImage == null)
							{
								((PictureBox)pictureBoxes[i]).BackColor = Color.Green;
							}
						}
						catch (Exception ex)
						{
							Debug.print(this, Debug.Detail.Low, ex);
						}
					}
				}
				// statistics
				if (workerStatusConatiner.Statistics.ReadStats != null)
				{
					ReadStats stats = workerStatusConatiner.Statistics.ReadStats;
					
					// Example: 8 good reads, 2 bad reads and 1 missed trigger give 11 total
					// triggers, 80.00% read and 20.00% no-read.
					mTotalReads += (int) stats.GoodReads;
					mTotalNoReads += (int) stats.BadReads;
					mMissedTriggers += (int) stats.TriggersMissed;

					labelTotalTriggersNo.Text = (mMissedTriggers + mTotalReads + mTotalNoReads).ToString();
					labelMissedTriggersNo.Text = mMissedTriggers.ToString();
					labelTotalReadsNo.Text = mTotalReads.ToString();
					labelTotalNoReadsNo.Text = mTotalNoReads.ToString();
					// When no reads or no-reads are stored, both percentages show zero instead of
					// dividing by zero.
					if (mTotalReads + mTotalNoReads != 0)
					{
						labelPercentageReadNo.Text = ((double)System.Math.Round(
							((double)mTotalReads / (mTotalReads + mTotalNoReads)) * 100, 
							2)).ToString("F")+ "%";
						labelPercentageNoReadNo.Text = ((double)System.Math.Round(
							((double)mTotalNoReads / (mTotalReads + mTotalNoReads)) * 100, 
							2)).ToString("F") + "%";
					}
					else
					{
						labelPercentageReadNo.Text = (0.0).ToString("F") + "%";
						labelPercentageNoReadNo.Text = (0.0).ToString("F") + "%";
					}
				}
			}		

			// Marked as a background thread so it does not keep the process alive on exit.
			Thread mainLoop = new Thread(new ThreadStart(MainLoop));
			mainLoop.IsBackground = true;
			mainLoop.Name = "GUI-ProcessMonitor-MainLoop";
			mainLoop.Start();
		}

		/// <summary>
		/// For each collected parameter, asks the manager which parameters its Show and State
		/// expressions depend on and hooks the change handler to each of them. It then calls the
		/// handler once to apply the initial state.
		/// </summary>
		private void SubscribeDependentParams()
		{
			// SubscribeToRestrictions

			foreach (ContentParameter c in mContentParameters)
			{
				if (c != null)
				{
					ContentParameterCollection paramsToSubscribe = new ContentParameterCollection();
					mManager.ExpressionDependsOn(c.Show, c, paramsToSubscribe);
					mManager.ExpressionDependsOn(c.State, c, paramsToSubscribe);

					foreach (ContentParameter cp in paramsToSubscribe.ToArray())
					{
						if (cp != null)
						{
							cp.ValueChanged += new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
						}
					}
				}
			}
			paramToSubscribe_ValueChanged(this, 
				new ParameterValueChangedEventArgs(false));
		}

		/// <summary>
		/// Events are removed while mManager is still set. ResetPane and UnSubscribeDependentParams
		/// both use the manager, since ClearImageBuffer starts a manager worker. Clearing mManager
		/// last also ends MainLoop.
		/// </summary>
		private void UnInit()
		{
			if (mManager != null)
			{
				mManager.CodeReadArrived -= new CodeHandler(mManager_CodeReadArrived);
				mManager.ProcessMonitorStateChanged -= new BooleanHandler(mManager_ProcessMonitorStateChanged);
			}

			if (imageTypeParameter != null)
				imageTypeParameter.ValueChanged -= new ParameterValueChangedHandler(imageTypeParameter_ValueChanged);

			ResetPane();
			UnSubscribeDependentParams();
			mManager = null;
		}

		/// <summary>
		/// Rebuilds the same dependency list as SubscribeDependentParams so that the same handlers
		/// are removed.
		/// </summary>
		private void UnSubscribeDependentParams()
		{
			foreach (ContentParameter c in mContentParameters)
			{
				if (c != null)
				{
					ContentParameterCollection paramsToSubscribe = new ContentParameterCollection();
					mManager.ExpressionDependsOn(c.Show, c, paramsToSubscribe);
					mManager.ExpressionDependsOn(c.State, c, paramsToSubscribe);

					foreach (ContentParameter cp in paramsToSubscribe.ToArray())
					{
						if (cp != null)
						{
							cp.ValueChanged -= new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
						}
					}
				}
			}		
		}

		/// <summary>
		/// Re-enables the controls and resets the button text. It detaches from the last worker
		/// only if logging was on, then empties the slots, the history and the counters.
		/// </summary>
		private void ResetPane()
		{
			bool wasOn = on;
			on = false;

			buttonSaveImagesToDisk.Enabled = 
				comboBoxImagesToBuffer.Enabled = 
				buttonClearImageBuffer.Enabled = 
				buttonClearStatistics.Enabled = 
				buttonClearReadHistory.Enabled = 
				labelImagesToBuffer.Enabled = true;

			buttonStartStopProcessMonitor.Text = UIResources.GetString("btnStartLogging");

			if (wasOn && processMonitorWorker != null)
			{
				processMonitorWorker.Completed -= new EventHandler(ProcessMonitorPane_Completed);
				processMonitorWorker.Cancelled -= new EventHandler(ProcessMonitorPane_Completed);
				processMonitorWorker.Failed -= new TaskMessageHandler(ProcessMonitorPane_Failed);
			}

			ClearImageBuffer();
			ClearReadHistory();
			ClearStatistics();
		}

		[Browsable(false)]
		[ReadOnly(true)]
		[Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
		public override void Cut()
		{

			// Clipboard commands do nothing while the pane is hidden.
			if(!Visible)
				return;


			lock(generalLock)
			{
				if(richTextBoxReadResultHistory.SelectionLength> 0)
				{
					Clipboard.SetDataObject(richTextBoxReadResultHistory.SelectedText,true);
					richTextBoxReadResultHistory.Text.Remove(richTextBoxReadResultHistory.SelectionStart,
						richTextBoxReadResultHistory.SelectionLength);
				}
				Monitor.Pulse(generalLock);
			}
		}

		[Browsable(false)]
		[ReadOnly(true)]
		[Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
		public override void Copy()
		{
			if(!Visible)
				return;


			// Copies only a non-empty selection; the second argument keeps the data on the
			// clipboard after the application exits.
			lock(generalLock)
			{
				if(richTextBoxReadResultHistory.SelectionLength> 0)
				{
					Clipboard.SetDataObject(richTextBoxReadResultHistory.SelectedText,true);
				}
				Monitor.Pulse(generalLock);
			}
		}

		[Browsable(false)]
		[ReadOnly(true)]
		[Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
		public override void Paste()
		{
			if(!Visible)
				return;

			lock(generalLock)
			{
				// Pastes only when the clipboard holds text and the history box has focus.
				if(Clipboard.GetDataObject().GetDataPresent(DataFormats.Text)&&
					richTextBoxReadResultHistory.Focused)
				{
					richTextBoxReadResultHistory.Paste();
				}
				Monitor.Pulse(generalLock);
			}
		}

		private void SystemSettingsPane_Layout(object sender, LayoutEventArgs e)
		{
		}

		/// This is the dockstyle that the pane was designed to have
		[Category("Layout")]
		[Browsable(true)]
		[Description("This is the dockstyle that the pane was designed to have")]
		public override DockStyle RecommendedDockStyle
		{
			get
			{
				return DockStyle.None;
			}
		}

		public override bool Advanced
		{
			get
			{
				return mAdvanced;
			}
			set
			{
				mAdvanced = value;
			}
		}

		/// This is the name of the pane as it shold appear in the applications menu
		[Category("Appearance")]
		[Browsable(true)]
		[Description("This is the name of the pane as it shold appear in the applications menu")]
		public override string MenuItemName
		{
			get
			{
				return mMenuItemName;
			}
		}

		/// This object provides all the actual background funtionality of the Setup Tool.
		/// It is analgous to the Model from the MVC pattern.
		[Browsable(false)]
		[ReadOnly(true)]
		[Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
		public override ManagerBase Manager
		{
			// A non-null value runs Init. Null runs UnInit, but only when a manager is currently
			// set.
			set
			{
				if (value != null)
				{
					mManager = value;
					Init();
				}
				else if (mManager != null)
				{
					UnInit();
				}
			}

			get
			{
				return mManager;
			}
		}

		public override bool Active
		{
			// Always reports active, whatever value was last set through base.Active.
			get
			{
				return true;
			}
			set
			{
				base.Active = value;
			}
		}
		
		/// <summary>
		/// Has no body, so dependency changes, and the initial call from SubscribeDependentParams,
		/// change nothing in this pane.
		/// </summary>
		private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
		}

		private void buttonStartStopProcessMonitor_Click(object sender, System.EventArgs e)
		{
			// Turning logging on disables the button until the worker reports completion,
			// cancellation or failure. Those handlers re-enable it.
			on = !on;

			if (on)
			{
				buttonStartStopProcessMonitor.Text = UIResources.GetString("btnStopLogging");
				buttonStartStopProcessMonitor.Enabled = false;
			}

			// Detaches from the previous worker so its events no longer reach this pane.
			if (processMonitorWorker != null)
			{
				processMonitorWorker.Completed -= new EventHandler(ProcessMonitorPane_Completed);
				processMonitorWorker.Cancelled -= new EventHandler(ProcessMonitorPane_Completed);
				processMonitorWorker.Failed -= new TaskMessageHandler(ProcessMonitorPane_Failed);
			}

			// The worker receives the new on state, so the same click path handles both starting
			// and stopping.
			processMonitorWorker = mManager.GetProcessMonitorWorker(on);
			processMonitorWorker.Completed += new EventHandler(ProcessMonitorPane_Completed);
			processMonitorWorker.Cancelled += new EventHandler(ProcessMonitorPane_Completed);
			processMonitorWorker.Failed += new TaskMessageHandler(ProcessMonitorPane_Failed);
			
			processMonitorWorker.StartWorker();	
		}

		/// <summary>
		/// Polls the queue until UnInit clears mManager.
		/// </summary>
		private void MainLoop()
		{
			while (mManager != null)
			{
				if (ResultsQueue.Count > 0)
				{
					DataManReadResult result = (DataManReadResult)ResultsQueue.Dequeue();

					// Checked after the dequeue: when more than 100 results are still waiting, the
					// user is told and the backlog is dropped, but the dequeued result is still
					// shown.
					if (ResultsQueue.Count > 100)
					{
						DisplayMessageBox(
							this,
							UIResources.GetString("mbResultsQueueOverflow"));
						ResultsQueue.Clear();
					}

					// Invoke blocks this thread until DoCode has finished on the GUI thread, so
					// results are handled one at a time and in arrival order.
					Invoke(new DoCodeDelegate(DoCode), new object[] { result });
				}
				else
				{
					// Waits 5 ms when the queue is empty.
					Thread.Sleep(5);
				}
			}
		}

		private delegate void DoCodeDelegate(DataManReadResult result);
		private delegate void DisplayMessageBoxDelegate(Control ctrl, string text);
		/// <summary>
		/// When called from MainLoop it marshals itself to the control's thread and blocks there
		/// until the box is closed; on the GUI thread it shows the box directly.
		/// </summary>
		private void DisplayMessageBox(Control ctrl, string text)
		{
			if (ctrl.InvokeRequired)
			{
				object[] args = new object[2];
				args[0] = ctrl;
				args[1] = text;

				ctrl.Invoke(new DisplayMessageBoxDelegate(DisplayMessageBox), args);
			}
			else
			{
				MessageBox.Show(ctrl, text);
			}
		}

		/// <summary>
		/// Only enqueues, so the thread raising the event never touches controls.
		/// </summary>
		private void mManager_CodeReadArrived(object sender, CodeReadEventArgs e)
		{
			this.ResultsQueue.Enqueue(e.Result);
		}

		/// <summary>
		/// Reads and swaps the queue reference under its own lock; the queue's contents are guarded
		/// by the Synchronized wrapper.
		/// </summary>
		private Queue ResultsQueue
		{
			get
			{
				Queue queueTemp;
				lock (mResultsQueueLock)
				{
					queueTemp = mResultsQueue;
				}

				return queueTemp;
			}
			set
			{
				lock (mResultsQueueLock)
				{
					mResultsQueue = value;
				}
			}

		}

		/// <summary>
		/// Invoked on the GUI thread by MainLoop, so SetText and SelectText update the controls
		/// directly. Statistics and history change only while logging is on,
		/// but images are shown whatever the state.
		/// </summary>
		private void DoCode(DataManReadResult result)
		{
			lock (generalLock)
			{
				// append decode value
				if (on)
				{
					// Each code string becomes one newline-terminated line.
					builder.Append(result.CodeString + "\n");

					// lines is compared before it is incremented. No trimming occurs until the
					// 102nd line, and from then on each new line removes one, keeping 101 lines.
					if (lines++ > 100)
					{
						// Removes the first line including its newline.
						builder.Remove(0,builder.ToString().IndexOf('\n') + 1);
					}

					richTextBoxReadResultHistory.SuspendLayout();
					// Already on the GUI thread, so both helpers update directly. Putting the
					// caret at the end scrolls the newest line into view.
					SetText(richTextBoxReadResultHistory, builder.ToString());
					SelectText(richTextBoxReadResultHistory, builder.Length);
					richTextBoxReadResultHistory.ResumeLayout();
				
					UpdateStatistics(result);
				}

				// show image
				if (result.ImageSlot != -1)
				{
					try
					{
						// A slot of -1 means no image. A slot outside 0..5 throws on the array
						// index and is logged below.
						usedImageSlots[result.ImageSlot] = true;
						panelSaveImagesToDisk.Enabled = true;
						((PictureBox)pictureBoxes[result.ImageSlot]).Image = result.ImageThumbnail;
						// A used slot without a thumbnail is shown as a green box.
						if (result.ImageThumbnail == null)
						{
							((PictureBox)pictureBoxes[result.ImageSlot]).BackColor = Color.Green;
						}
					}
					catch (Exception ex)
					{
						Debug.print(this, Debug.Detail.Low, ex);
					}
				}

				Monitor.Pulse(generalLock);
			}
		}

		public delegate void SetTextDelegate(Control ctrl, string text);
		/// <summary>
		/// When called off the control's thread, it re-invokes itself on that thread and blocks
		/// until the text is set.
		/// </summary>
		public static void SetText(Control ctrl, string text)
		{
			if (ctrl.InvokeRequired)
			{
				object[] args = new object[2];
				args[0] = ctrl;
				args[1] = text;

				ctrl.Invoke(new SetTextDelegate(SetText), args);
			}
			else
			{
				ctrl.Text = text;
			}
		}

		public delegate void SelectTextDelegate(RichTextBox ctrl, int pos);
		/// <summary>
		/// Moves the caret to pos with an empty selection, then scrolls to it; it marshals to the
		/// control's thread when needed.
		/// </summary>
		public static void SelectText(RichTextBox ctrl, int pos)
		{
			if (ctrl.InvokeRequired)
			{
				object[] args = new object[2];
				args[0] = ctrl;
				args[1] = pos;

				ctrl.Invoke(new SelectTextDelegate(SelectText), args);
			}
			else
			{
				ctrl.Select(pos, 0);
				ctrl.ScrollToCaret();
			}
		}

		private void UpdateStatistics(DataManReadResult result)
		{
			// Only gsContinue counts as a read; every other status counts as a no-read. The
			// reported missed triggers are added as given.
			if (result.GeneralStatus == DataManResultAvailability.gsContinue)
			{
				mTotalReads++;
			}
			else
			{
				mTotalNoReads++;
			}
			mMissedTriggers += result.MissedTriggers;
		
			SetText(labelTotalTriggersNo, (mMissedTriggers + mTotalReads + mTotalNoReads).ToString());
			SetText(labelMissedTriggersNo, mMissedTriggers.ToString());
			SetText(labelTotalReadsNo, mTotalReads.ToString());
			SetText(labelTotalNoReadsNo, mTotalNoReads.ToString());
			// Example: 2 reads and 1 no-read give 66.67% and 33.33%, with Round to two places
			// before formatting.
			if (mTotalReads + mTotalNoReads != 0)
			{
				SetText(labelPercentageReadNo, ((double)System.Math.Round(
					((double)mTotalReads / (mTotalReads + mTotalNoReads)) * 100, 
					2)).ToString("F")+ "%");
				SetText(labelPercentageNoReadNo, ((double)System.Math.Round(
					((double)mTotalNoReads / (mTotalReads + mTotalNoReads)) * 100, 
					2)).ToString("F") + "%");
			}
			else
			{
				SetText(labelPercentageReadNo, (0.0).ToString("F") + "%");
				SetText(labelPercentageNoReadNo, (0.0).ToString("F") + "%");
			}
		}

		/// <summary>
		/// Zeroes the counters and labels directly, without a worker or lock; the constructor and
		/// ClearStatistics use it.
		/// </summary>
		private void ResetStatistics()
		{
			mMissedTriggers = 0;
			mTotalReads = 0;
			mTotalNoReads = 0;
			labelTotalTriggersNo.Text = "0";
			labelMissedTriggersNo.Text = "0";
			labelTotalReadsNo.Text = "0";
			labelTotalNoReadsNo.Text = "0";
			labelPercentageReadNo.Text = (0.0).ToString("F") + "%";
			labelPercentageNoReadNo.Text = (0.0).ToString("F") + "%";
		}

		private void buttonClearReadHistory_Click(object sender, System.EventArgs e)
		{
			ClearReadHistory();
		}

		/// <summary>
		/// Clears both the box and the builder and resets lines, so trimming starts over.
		/// </summary>
		private void ClearReadHistory()
		{		
			lock (generalLock)
			{
				richTextBoxReadResultHistory.Clear();
				builder.Remove(0,builder.Length);
				lines = 0;
				richTextBoxReadResultHistory.Focus();
				Monitor.Pulse(generalLock);
			}
		}

		private void buttonClearStatistics_Click(object sender, System.EventArgs e)
		{
			// Starts the manager's statistics delete worker, then zeroes the local counters
			// without waiting for it.
			mManager.GetDeleteStatisticsWorker().StartWorker();
			ClearStatistics();
		}

		private void ClearStatistics()
		{	
			ResetStatistics();
			richTextBoxReadResultHistory.Focus();
		}

		private void imageTypeParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// Maps the parameter's value to its localized combo item.
			comboBoxImagesToBuffer.SelectedItem =
				imageTypeParameter.Val2ItemLocalized[imageTypeParameter.Value];
		}

		private void comboBoxImagesToBuffer_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Reverse mapping: the selected localized item is written back to the parameter as its
			// integer value.
			imageTypeParameter.Value = (int)imageTypeParameter.ItemLocalizedToVal[comboBoxImagesToBuffer.SelectedItem];
		}

		private void buttonClearImageBuffer_Click(object sender, EventArgs e)
		{
			ClearImageBuffer();
		}

		private void ClearImageBuffer()
		{		
			// Asks the manager to delete its image slots, then empties the thumbnails and flags
			// here.
			mManager.GetDeleteImageSlotsWorker().StartWorker();
		
			// next statement does not race with statistics recovery since these actions 
			// happen only in GUI thread and statistics recovery is executed in GUI thread only
			lock (generalLock)
			{
				for (int i = 0; i < pictureBoxes.Count; ++i)
				{
					((PictureBox)pictureBoxes[i]).Image = null;
					((PictureBox)pictureBoxes[i]).BackColor = Color.FromKnownColor(KnownColor.ControlDark);
				}

				for (int i = 0; i < usedImageSlots.Length; ++i)
					usedImageSlots[i] = false;

				panelSaveImagesToDisk.Enabled = false;
				richTextBoxReadResultHistory.Focus();
				Monitor.Pulse(generalLock);
			}
		}

		private void buttonSaveImagesToDisk_Click(object sender, EventArgs e)
		{
			lock (generalLock)
			{
				// Example: with slots 0 and 3 used, two workers start, one for slot 0 and one for
				// slot 3.
				for (int i = 0; i < usedImageSlots.Length; ++i)
				{
					if (usedImageSlots[i])
					{
						mManager.GetBufferedImageWorker(i).StartWorker();
					}
				}
				Monitor.Pulse(generalLock);
			}
		}

		private void ProcessMonitorPane_Completed(object sender, EventArgs e)
		{
			// Also wired to Cancelled, so the button comes back after a cancel.
			buttonStartStopProcessMonitor.Enabled = true;
		}

		private void ProcessMonitorPane_Failed(object sender, TaskMessageArgs e)
		{
			buttonStartStopProcessMonitor.Enabled = true;
		}

		private void mManager_ProcessMonitorStateChanged(object sender, BooleanEventArgs e)
		{
			// The settings buttons are disabled while monitoring runs and enabled when it stops.
			buttonSaveImagesToDisk.Enabled =
				comboBoxImagesToBuffer.Enabled =
				buttonClearImageBuffer.Enabled =
				buttonClearStatistics.Enabled =
				buttonClearReadHistory.Enabled =
				labelImagesToBuffer.Enabled = !e.Value;

			if (e.Value)
			{
				buttonStartStopProcessMonitor.Text = UIResources.GetString("btnStopLogging");
			}
			else
			{
				buttonStartStopProcessMonitor.Text = UIResources.GetString("btnStartLogging");
				// Clearing on here means the next click starts logging again.
				on = false;
			}
		}
	}
}
