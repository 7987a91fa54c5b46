/*
 * Lets the user pick a port, connection type, packet size and speed, then connect to or disconnect
 * from a device through a ManagerBase and show the state with stacked status pictures. The Manager
 * setter fills the port, packet-size and speed lists, subscribes to manager events and loads saved
 * settings. DoConnectDisconnect moves through Disconnected, Connecting, Connected and Cancelling,
 * using workers whose Failed, Cancelled and Completed handlers return the pane to a settled state.
 * Settings are saved as XML each time a connection starts. Port searches run asynchronously; their
 * availability and finished events rewrite the port list while keeping the current selection.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

using Cognex.GalnoRia.DataMan.Data.Serial;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.Utils;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	/// <summary>
	/// This pane is able to connect to devices, 
	/// </summary>
	public class ConnectionPane : PaneBase
	{
		/// <summary>
		/// Localized pane title returned by MenuItemName; set in the constructor and refreshed by
		/// SetLanguage.
		/// </summary>
		private string mMenuItemName;
		public readonly System.Drawing.Color DisconnectedColor = System.Drawing.Color.Red;
		public readonly System.Drawing.Color ConnectingColor = System.Drawing.Color.Yellow;
		public readonly System.Drawing.Color ConnectedColor = System.Drawing.Color.Green;
		public readonly System.Drawing.Color ConnectingGrayColor = System.Drawing.Color.Gray;

		/// <summary>
		/// Set once through the Manager property; every connect, disconnect and port-search action
		/// is skipped or fails without it.
		/// </summary>
		private ManagerBase mManager;

		private System.Windows.Forms.Button buttonConnectDisconnect;
		private System.Windows.Forms.ComboBox comboBoxComPort;
		private System.Windows.Forms.Label labelComPort;
		private System.Windows.Forms.GroupBox groupBoxConnectionStatus;
		private System.Windows.Forms.Panel panelBack;
		private System.Windows.Forms.GroupBox groupBoxType;
		private System.Windows.Forms.GroupBox groupBoxPort;
		private System.Windows.Forms.RadioButton radioButtonBaseStation;
		private System.Windows.Forms.RadioButton radioButtonCabledReader;
		private System.Windows.Forms.Button buttonRefreshPorts;
		private System.Windows.Forms.Timer timerBlink;
		private System.Windows.Forms.Timer timerComSearchStarter;

		private System.Windows.Forms.RadioButton radioButtonSerCon;

		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.ComboBox comboBoxPacketSize;
		private System.Windows.Forms.Label labelPacketSize;
		private System.Windows.Forms.Panel panelPacketSize;
		private System.Windows.Forms.Panel panelWarning;
		private System.Windows.Forms.Label labelWarning;
		private System.Windows.Forms.CheckBox checkBoxForcePacketSizeUsage;
		private System.Windows.Forms.CheckBox checkBoxTcpIp;
		private Label labelConnectionSpeed;
		private ComboBox comboBoxConnectionSpeed;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Connection templates, indexed in step with possibleConnParamsRB: after the insert below
		/// the order is Bluetooth, cabled, serial.
		/// </summary>
		private ArrayList possibleConnParams;
		/// <summary>
		/// Radio buttons in the same order as possibleConnParams, so a checked button's position
		/// selects its template.
		/// </summary>
		private ArrayList possibleConnParamsRB;

		/// <summary>
		/// Cancelling counts as neither connecting nor disconnected for IsConnecting and
		/// IsDisconnected; it ends only when a worker handler calls SetDisconnected.
		/// </summary>
		private enum ConnectionState
		{
			Disconnected = 0,
			Connecting = 1,
			Connected = 2,
			Cancelling = 3
		}

		/// <summary>
		/// Default save location under the user's application data folder; SetFilePath replaces it.
		/// </summary>
		private string filePath = Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), connectionParameterFileName);
		/// <summary>
		/// Stays null until SetFilePath runs, and SaveConnectionParameters needs it to create the
		/// folder, so saving before SetFilePath only logs an exception.
		/// </summary>
		private string filePathWoName;

		private static string connectionParameterFileName = "ConnectionParameters";

		/// <summary>
		/// -1 means "use the combo box selection"; any other value overrides the selected speed
		/// when connecting.
		/// </summary>
		private int mConnectionSpeed = -1;
		/// <summary>
		/// -1 means "use the combo box selection"; any other value overrides the selected packet
		/// size and also turns on forced packet-size usage.
		/// </summary>
		private int mPacketSize = -1;

		/// <summary>
		/// Create the connection pane
		/// </summary>
		public ConnectionPane(int connectionSpeed, int packetSize)
		{
			// Controls must exist before the templates are built, because
			// InitPossibleConnParamsAndRB stores references to the radio buttons.
			InitializeComponent();
			this.mConnectionSpeed = connectionSpeed;
			this.mPacketSize = packetSize;

			string myName = UIResources.GetString("ConnectionPaneName");
			mMenuItemName = myName;
			this.Text = myName;
			Name = UIResources.GetString("ConnectionPaneNameEnglish");

			InitPossibleConnParamsAndRB();

			//reset serial connection visibility
			groupBoxType.Visible = false;
			panelPacketSize.Visible = false;
			panelWarning.Visible = false;

			// Starts with the disconnected picture, enabled inputs and the Connect caption.
			SetDisconnected();

			// All four pictures share one location, so whichever is in front is the visible
			// status; these handlers draw the localized status text on them.
			this.pictureBox4.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox4_Paint);
			this.pictureBox3.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox3_Paint);
			this.pictureBox2.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox2_Paint);
			this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
		}

		/// <summary>
		/// Reapplies every localized caption; the connect button text follows connectionState, with
		/// Connecting and Cancelling both showing the cancel caption.
		/// </summary>
		public override void SetLanguage()
		{
			string myName = UIResources.GetString("ConnectionPaneName");
			mMenuItemName = myName;
			this.Text = myName;
			Name = UIResources.GetString("ConnectionPaneNameEnglish");

			groupBoxConnectionStatus.Text = UIResources.GetString("GBStatus");

			groupBoxPort.Text = UIResources.GetString("gbPort");
			labelComPort.Text = UIResources.GetString("lblPort");
			buttonRefreshPorts.Text = UIResources.GetString("btnScanPorts");

			labelWarning.Text = UIResources.GetString("lblWarning");

			radioButtonCabledReader.Text = UIResources.GetString("ConnectionTypeCabled");
			radioButtonBaseStation.Text = UIResources.GetString("ConnectionTypeBluetooth");
			radioButtonSerCon.Text = UIResources.GetString("ConnectionTypeSerial");
			labelPacketSize.Text = UIResources.GetString("ConnectionTypePacketSize");

			switch (connectionState)
			{
				case ConnectionState.Disconnected:
					buttonConnectDisconnect.Text = UIResources.GetString("connectString");
					break;
				case ConnectionState.Connecting:
					buttonConnectDisconnect.Text = UIResources.GetString("cancelString");
					break;
				case ConnectionState.Connected:
					buttonConnectDisconnect.Text = UIResources.GetString("disconnectString");
					break;
				case ConnectionState.Cancelling:
					buttonConnectDisconnect.Text = UIResources.GetString("cancelString");
					break;
			}
		}

		/// <summary>
		/// Returns false while Cancelling, even though no connection exists yet.
		/// </summary>
		public bool IsConnecting()
		{
			if (connectionState == ConnectionState.Connecting)
				return true;
			else
				return false;
		}

		public bool IsDisconnected()
		{
			if (connectionState == ConnectionState.Disconnected)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Shows the connection-type and packet-size controls and hides the warning while those
		/// controls are visible.
		/// </summary>
		public void AddSecret()
		{
			groupBoxType.Visible = true;
			panelPacketSize.Visible = true;
			panelWarning.Visible = false; ;
		}

		/// <summary>
		/// Hides the advanced controls again and shows the warning unless the cabled reader is
		/// chosen with the fourth packet-size entry and 115200 baud, the same test
		/// LoadStoredConnectionParameters uses.
		/// </summary>
		public void RemoveSecret()
		{
			groupBoxType.Visible = false;
			panelPacketSize.Visible = false; ;
			panelWarning.Visible = !radioButtonCabledReader.Checked || comboBoxPacketSize.SelectedIndex != 3 || ((int)(comboBoxConnectionSpeed.SelectedItem) != 115200);
		}

		/// <summary>
		/// Each template starts at packet size 2048, 115200 baud and no port; DoConnectAndDownload
		/// overwrites port, packet size, speed and method from the controls before use.
		/// </summary>
		private void InitPossibleConnParamsAndRB()
		{
			possibleConnParams = new ArrayList();
			ConnectionParameters cpCom = new ConnectionParameters();
			cpCom.ConnectionMethod = ConnectionMethod.Serial;
			// Only the cabled template has FixedSpeed set.
			cpCom.FixedSpeed = true;
			cpCom.ForceConnect = false;
			cpCom.PacketSize = 2048;
			cpCom.PortSpeed = 115200;
			cpCom.SerialConnectionToDm7xxx = false;
			cpCom.PortName = "";
			cpCom.ForcePacketSizeUsage = false;
			possibleConnParams.Add(cpCom);

			ConnectionParameters cpBT = new ConnectionParameters();
			cpBT.ConnectionMethod = ConnectionMethod.Serial;
			cpBT.FixedSpeed = false;
			cpBT.ForceConnect = false;
			cpBT.PacketSize = 2048;
			cpBT.PortSpeed = 115200;
			cpBT.SerialConnectionToDm7xxx = false;
			cpBT.PortName = "";
			cpBT.ForcePacketSizeUsage = false;
			// The Bluetooth template goes first, as its button does in possibleConnParamsRB.
			possibleConnParams.Insert(0, cpBT);

			ConnectionParameters cpSerCon = new ConnectionParameters();
			cpSerCon.ConnectionMethod = ConnectionMethod.Serial;
			cpSerCon.FixedSpeed = false;
			cpSerCon.ForceConnect = false;
			cpSerCon.PacketSize = 2048;
			cpSerCon.PortSpeed = 115200;
			// The serial template is the only one with SerialConnectionToDm7xxx set.
			cpSerCon.SerialConnectionToDm7xxx = true;
			cpSerCon.PortName = "";
			cpSerCon.ForcePacketSizeUsage = false;
			possibleConnParams.Add(cpSerCon);

			possibleConnParamsRB = new ArrayList();
			possibleConnParamsRB.Add(radioButtonBaseStation);
			possibleConnParamsRB.Add(radioButtonCabledReader);
			possibleConnParamsRB.Add(radioButtonSerCon);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Manager handlers are detached even when disposing is false, and base.Dispose runs in
			// finally so it happens even if unsubscribing throws.
			try
			{
				if (disposing)
				{
					if (components != null)
					{
						components.Dispose();
					}
				}
				if (this.mManager != null)
				{
					this.mManager.ConnectedChanged -= new System.EventHandler(this.mManager_ConnectedChanged);
					this.mManager.ConnectionLost -= new System.EventHandler(this.mManager_ConnectionLost);
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionPane));
            this.panelBack = new System.Windows.Forms.Panel();
            this.groupBoxPort = new System.Windows.Forms.GroupBox();
            this.buttonRefreshPorts = new System.Windows.Forms.Button();
            this.labelComPort = new System.Windows.Forms.Label();
            this.comboBoxComPort = new System.Windows.Forms.ComboBox();
            this.buttonConnectDisconnect = new System.Windows.Forms.Button();
            this.groupBoxConnectionStatus = new System.Windows.Forms.GroupBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBoxType = new System.Windows.Forms.GroupBox();
            this.radioButtonSerCon = new System.Windows.Forms.RadioButton();
            this.radioButtonCabledReader = new System.Windows.Forms.RadioButton();
            this.radioButtonBaseStation = new System.Windows.Forms.RadioButton();
            this.timerBlink = new System.Windows.Forms.Timer(this.components);
            this.timerComSearchStarter = new System.Windows.Forms.Timer(this.components);
            this.comboBoxPacketSize = new System.Windows.Forms.ComboBox();
            this.labelPacketSize = new System.Windows.Forms.Label();
            this.panelPacketSize = new System.Windows.Forms.Panel();
            this.labelConnectionSpeed = new System.Windows.Forms.Label();
            this.comboBoxConnectionSpeed = new System.Windows.Forms.ComboBox();
            this.checkBoxTcpIp = new System.Windows.Forms.CheckBox();
            this.checkBoxForcePacketSizeUsage = new System.Windows.Forms.CheckBox();
            this.panelWarning = new System.Windows.Forms.Panel();
            this.labelWarning = new System.Windows.Forms.Label();
            this.panelBack.SuspendLayout();
            this.groupBoxPort.SuspendLayout();
            this.groupBoxConnectionStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBoxType.SuspendLayout();
            this.panelPacketSize.SuspendLayout();
            this.panelWarning.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBack
            // 
            this.panelBack.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelBack.AutoScroll = true;
            this.panelBack.Controls.Add(this.groupBoxPort);
            this.panelBack.Controls.Add(this.buttonConnectDisconnect);
            this.panelBack.Controls.Add(this.groupBoxConnectionStatus);
            this.panelBack.Controls.Add(this.groupBoxType);
            this.panelBack.Location = new System.Drawing.Point(0, 37);
            this.panelBack.Name = "panelBack";
            this.panelBack.Size = new System.Drawing.Size(296, 336);
            this.panelBack.TabIndex = 0;
            // 
            // groupBoxPort
            // 
            this.groupBoxPort.Controls.Add(this.buttonRefreshPorts);
            this.groupBoxPort.Controls.Add(this.labelComPort);
            this.groupBoxPort.Controls.Add(this.comboBoxComPort);
            this.groupBoxPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxPort.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxPort.Location = new System.Drawing.Point(0, 80);
            this.groupBoxPort.Name = "groupBoxPort";
            this.groupBoxPort.Size = new System.Drawing.Size(296, 100);
            this.groupBoxPort.TabIndex = 5;
            this.groupBoxPort.TabStop = false;
            this.groupBoxPort.Text = "Port";
            // 
            // buttonRefreshPorts
            // 
            this.buttonRefreshPorts.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonRefreshPorts.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonRefreshPorts.Location = new System.Drawing.Point(88, 64);
            this.buttonRefreshPorts.Name = "buttonRefreshPorts";
            this.buttonRefreshPorts.Size = new System.Drawing.Size(128, 23);
            this.buttonRefreshPorts.TabIndex = 1;
            this.buttonRefreshPorts.Text = "Scan Ports";
            this.buttonRefreshPorts.Click += new System.EventHandler(this.buttonRefreshPorts_Click);
            // 
            // labelComPort
            // 
            this.labelComPort.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelComPort.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelComPort.Location = new System.Drawing.Point(16, 24);
            this.labelComPort.Name = "labelComPort";
            this.labelComPort.Size = new System.Drawing.Size(48, 16);
            this.labelComPort.TabIndex = 5;
            this.labelComPort.Text = "Port:";
            // 
            // comboBoxComPort
            // 
            this.comboBoxComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxComPort.ItemHeight = 13;
            this.comboBoxComPort.Location = new System.Drawing.Point(72, 24);
            this.comboBoxComPort.Name = "comboBoxComPort";
            this.comboBoxComPort.Size = new System.Drawing.Size(152, 21);
            this.comboBoxComPort.TabIndex = 0;
            // 
            // buttonConnectDisconnect
            // 
            this.buttonConnectDisconnect.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonConnectDisconnect.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonConnectDisconnect.Location = new System.Drawing.Point(112, 192);
            this.buttonConnectDisconnect.Name = "buttonConnectDisconnect";
            this.buttonConnectDisconnect.Size = new System.Drawing.Size(80, 23);
            this.buttonConnectDisconnect.TabIndex = 2;
            this.buttonConnectDisconnect.Text = "Connect";
            this.buttonConnectDisconnect.Click += new System.EventHandler(this.buttonConnectDisconnect_Click);
            // 
            // groupBoxConnectionStatus
            // 
            this.groupBoxConnectionStatus.Controls.Add(this.pictureBox4);
            this.groupBoxConnectionStatus.Controls.Add(this.pictureBox3);
            this.groupBoxConnectionStatus.Controls.Add(this.pictureBox2);
            this.groupBoxConnectionStatus.Controls.Add(this.pictureBox1);
            this.groupBoxConnectionStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxConnectionStatus.Location = new System.Drawing.Point(0, 1);
            this.groupBoxConnectionStatus.Name = "groupBoxConnectionStatus";
            this.groupBoxConnectionStatus.Size = new System.Drawing.Size(296, 71);
            this.groupBoxConnectionStatus.TabIndex = 3;
            this.groupBoxConnectionStatus.TabStop = false;
            this.groupBoxConnectionStatus.Text = "Status";
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(13, 18);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(270, 40);
            this.pictureBox4.TabIndex = 14;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(13, 18);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(270, 40);
            this.pictureBox3.TabIndex = 13;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(13, 18);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(270, 40);
            this.pictureBox2.TabIndex = 12;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(13, 18);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(270, 40);
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.TabStop = false;
            // 
            // groupBoxType
            // 
            this.groupBoxType.Controls.Add(this.radioButtonSerCon);
            this.groupBoxType.Controls.Add(this.radioButtonCabledReader);
            this.groupBoxType.Controls.Add(this.radioButtonBaseStation);
            this.groupBoxType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxType.Location = new System.Drawing.Point(0, 216);
            this.groupBoxType.Name = "groupBoxType";
            this.groupBoxType.Size = new System.Drawing.Size(296, 120);
            this.groupBoxType.TabIndex = 4;
            this.groupBoxType.TabStop = false;
            this.groupBoxType.Text = "Type";
            // 
            // radioButtonSerCon
            // 
            this.radioButtonSerCon.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButtonSerCon.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButtonSerCon.Location = new System.Drawing.Point(72, 80);
            this.radioButtonSerCon.Name = "radioButtonSerCon";
            this.radioButtonSerCon.Size = new System.Drawing.Size(216, 32);
            this.radioButtonSerCon.TabIndex = 2;
            this.radioButtonSerCon.Text = "Serial Connection";
            // 
            // radioButtonCabledReader
            // 
            this.radioButtonCabledReader.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButtonCabledReader.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButtonCabledReader.Location = new System.Drawing.Point(72, 24);
            this.radioButtonCabledReader.Name = "radioButtonCabledReader";
            this.radioButtonCabledReader.Size = new System.Drawing.Size(216, 24);
            this.radioButtonCabledReader.TabIndex = 1;
            this.radioButtonCabledReader.Text = "Cabled reader or base station";
            // 
            // radioButtonBaseStation
            // 
            this.radioButtonBaseStation.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButtonBaseStation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButtonBaseStation.Location = new System.Drawing.Point(72, 56);
            this.radioButtonBaseStation.Name = "radioButtonBaseStation";
            this.radioButtonBaseStation.Size = new System.Drawing.Size(216, 24);
            this.radioButtonBaseStation.TabIndex = 0;
            this.radioButtonBaseStation.Text = "Bluetooth-enabled PC";
            // 
            // timerBlink
            // 
            this.timerBlink.Interval = 500;
            this.timerBlink.Tick += new System.EventHandler(this.timerBlink_Tick);
            // 
            // timerComSearchStarter
            // 
            this.timerComSearchStarter.Interval = 3000;
            this.timerComSearchStarter.Tick += new System.EventHandler(this.timerComSearchStarter_Tick);
            // 
            // comboBoxPacketSize
            // 
            this.comboBoxPacketSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPacketSize.Location = new System.Drawing.Point(128, 38);
            this.comboBoxPacketSize.Name = "comboBoxPacketSize";
            this.comboBoxPacketSize.Size = new System.Drawing.Size(121, 21);
            this.comboBoxPacketSize.TabIndex = 1;
            // 
            // labelPacketSize
            // 
            this.labelPacketSize.Location = new System.Drawing.Point(16, 38);
            this.labelPacketSize.Name = "labelPacketSize";
            this.labelPacketSize.Size = new System.Drawing.Size(112, 23);
            this.labelPacketSize.TabIndex = 2;
            this.labelPacketSize.Text = "Packet size:";
            // 
            // panelPacketSize
            // 
            this.panelPacketSize.Controls.Add(this.labelConnectionSpeed);
            this.panelPacketSize.Controls.Add(this.comboBoxConnectionSpeed);
            this.panelPacketSize.Controls.Add(this.checkBoxTcpIp);
            this.panelPacketSize.Controls.Add(this.checkBoxForcePacketSizeUsage);
            this.panelPacketSize.Controls.Add(this.labelPacketSize);
            this.panelPacketSize.Controls.Add(this.comboBoxPacketSize);
            this.panelPacketSize.Location = new System.Drawing.Point(0, 400);
            this.panelPacketSize.Name = "panelPacketSize";
            this.panelPacketSize.Size = new System.Drawing.Size(296, 104);
            this.panelPacketSize.TabIndex = 3;
            // 
            // labelConnectionSpeed
            // 
            this.labelConnectionSpeed.Location = new System.Drawing.Point(16, 11);
            this.labelConnectionSpeed.Name = "labelConnectionSpeed";
            this.labelConnectionSpeed.Size = new System.Drawing.Size(112, 23);
            this.labelConnectionSpeed.TabIndex = 6;
            this.labelConnectionSpeed.Text = "Connection Speed:";
            // 
            // comboBoxConnectionSpeed
            // 
            this.comboBoxConnectionSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxConnectionSpeed.Location = new System.Drawing.Point(128, 11);
            this.comboBoxConnectionSpeed.Name = "comboBoxConnectionSpeed";
            this.comboBoxConnectionSpeed.Size = new System.Drawing.Size(121, 21);
            this.comboBoxConnectionSpeed.TabIndex = 5;
            // 
            // checkBoxTcpIp
            // 
            this.checkBoxTcpIp.AutoSize = true;
            this.checkBoxTcpIp.Location = new System.Drawing.Point(128, 84);
            this.checkBoxTcpIp.Name = "checkBoxTcpIp";
            this.checkBoxTcpIp.Size = new System.Drawing.Size(62, 17);
            this.checkBoxTcpIp.TabIndex = 4;
            this.checkBoxTcpIp.Text = "TCP/IP";
            this.checkBoxTcpIp.UseVisualStyleBackColor = true;
            // 
            // checkBoxForcePacketSizeUsage
            // 
            this.checkBoxForcePacketSizeUsage.Location = new System.Drawing.Point(128, 62);
            this.checkBoxForcePacketSizeUsage.Name = "checkBoxForcePacketSizeUsage";
            this.checkBoxForcePacketSizeUsage.Size = new System.Drawing.Size(120, 24);
            this.checkBoxForcePacketSizeUsage.TabIndex = 3;
            this.checkBoxForcePacketSizeUsage.Text = "Force Packet size";
            // 
            // panelWarning
            // 
            this.panelWarning.Controls.Add(this.labelWarning);
            this.panelWarning.Location = new System.Drawing.Point(0, 368);
            this.panelWarning.Name = "panelWarning";
            this.panelWarning.Size = new System.Drawing.Size(296, 32);
            this.panelWarning.TabIndex = 4;
            this.panelWarning.Visible = false;
            // 
            // labelWarning
            // 
            this.labelWarning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelWarning.ForeColor = System.Drawing.Color.Red;
            this.labelWarning.Location = new System.Drawing.Point(0, 0);
            this.labelWarning.Name = "labelWarning";
            this.labelWarning.Size = new System.Drawing.Size(296, 32);
            this.labelWarning.TabIndex = 0;
            this.labelWarning.Text = "labelWarning";
            this.labelWarning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ConnectionPane
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.panelWarning);
            this.Controls.Add(this.panelPacketSize);
            this.Controls.Add(this.panelBack);
            this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
            this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
            this.Name = "ConnectionPane";
            this.Size = new System.Drawing.Size(392, 504);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.ConnectionPane_Layout);
            this.Controls.SetChildIndex(this.panelBack, 0);
            this.Controls.SetChildIndex(this.panelPacketSize, 0);
            this.Controls.SetChildIndex(this.panelWarning, 0);
            this.panelBack.ResumeLayout(false);
            this.groupBoxPort.ResumeLayout(false);
            this.groupBoxConnectionStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBoxType.ResumeLayout(false);
            this.panelPacketSize.ResumeLayout(false);
            this.panelPacketSize.PerformLayout();
            this.panelWarning.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Places the main panel 24 pixels below the title and sizes the pane to the furthest child
		/// bottom edge and the furthest right edge plus 20 pixels, as reported by the base helpers.
		/// </summary>
		private void ConnectionPane_Layout(object sender, LayoutEventArgs e)
		{
			int titleBottom = GetTitleBottom();
			this.panelBack.Location = new System.Drawing.Point(0, titleBottom + 24);

			//Calculate height and width
			int height = GetLargestBottomValue(this);
			int width = GetLargestRightValue(this) + 20;

			this.Size = new Size(width, height);

		}

		/// <summary>
		/// Converts between the controls and a SaveData snapshot; the getter feeds
		/// SaveConnectionParameters and the setter is used after loading.
		/// </summary>
		private SaveData ConnectionParameters
		{
			get
			{

				// Counts up to the checked button; if none is checked the loop runs out at the
				// last index, so three unchecked buttons give 2, the serial button.
				int selectedRB = -1;
				foreach (RadioButton rb in possibleConnParamsRB)
				{
					selectedRB++;
					if (rb.Checked)
						break;
				}

				SaveData sd = new SaveData();
				sd.SelectedRB = selectedRB;
				// Entries may read "COM3" followed by a space and a device name; only the part
				// before the first space is stored.
				sd.PortName = comboBoxComPort.Text.Split(new char[] { ' ' })[0];
				// Unboxing SelectedItem needs a selected entry; the Manager setter and the setter
				// below supply one when the lists are filled.
				sd.PacketSize = (int)comboBoxPacketSize.SelectedItem;
				sd.ConnectionSpeed = (int)comboBoxConnectionSpeed.SelectedItem;
				sd.ForcePacketSizeUsage = checkBoxForcePacketSizeUsage.Checked;
				
				return sd;
			}

			set
			{
				// Selecting the first port first means an unmatched saved name still leaves a
				// valid selection.
				if (comboBoxComPort.Items.Count > 0)
					comboBoxComPort.SelectedIndex = 0;
				foreach (object entry in comboBoxComPort.Items)
				{
					string entryAsText = entry as string;
					string curAllPorts = entryAsText.Trim();
					// The whole trimmed entry is compared, so an entry that already shows a device
					// name does not match a plain saved port name and the first port stays
					// selected.
					if (curAllPorts.Equals(value.PortName))
						comboBoxComPort.SelectedItem = entry;
				}

				// An out-of-range saved index falls back to index 1, the cabled reader button.
				if (value.SelectedRB >= 0 && value.SelectedRB < possibleConnParamsRB.Count)
					((RadioButton)possibleConnParamsRB[value.SelectedRB]).Checked = true;
				else
					((RadioButton)possibleConnParamsRB[1]).Checked = true;

				// Saved speed and packet size are matched by value; when no item matches, the
				// current selection is kept.
				foreach (object speed in comboBoxConnectionSpeed.Items)
				{
					int speedAsText = (int)speed;
					if (speedAsText == value.ConnectionSpeed)
						comboBoxConnectionSpeed.SelectedItem = speed;
				}

				foreach (object entry in comboBoxPacketSize.Items)
				{
					int packetsize = (int)entry;
					if (packetsize == value.PacketSize)
						comboBoxPacketSize.SelectedItem = entry;
				}
				checkBoxForcePacketSizeUsage.Checked = value.ForcePacketSizeUsage;
			}
		}

		/// <summary>
		/// Sets both the folder, used to create it on save, and the full file path.
		/// </summary>
		public void SetFilePath(string path)
		{
			this.filePathWoName = path;
			this.filePath = Path.Combine(path, connectionParameterFileName);
		}

		/// <summary>
		/// Writes the current control state as XML, replacing any earlier file; errors are only
		/// logged and the stream is always closed.
		/// </summary>
		public void SaveConnectionParameters()
		{
			XmlSerializer formatter = new XmlSerializer(typeof(SaveData));
			FileStream stream = null;
			try
			{
				if (!Directory.Exists(filePathWoName))
					Directory.CreateDirectory(filePathWoName);
				stream = new FileStream(filePath, FileMode.Create);
				formatter.Serialize(stream, ConnectionParameters);
			}
			catch (System.Runtime.Serialization.SerializationException serEx)
			{
				Debug.print(this, 2, serEx);
			}
			catch (Exception ex)
			{
				Debug.print(this, 2, ex);
			}
			finally
			{
				if (stream != null)
					stream.Close();
			}
		}

		/// <summary>
		/// Reads saved settings into the controls; when the file is missing, unreadable or empty,
		/// the cabled reader button is checked instead.
		/// </summary>
		public void LoadStoredConnectionParameters()
		{
			XmlSerializer formatter = new XmlSerializer(typeof(SaveData));
			FileStream stream = null;
			SaveData savedConnectionParameters = new SaveData();
			try
			{
				string directory = Path.GetDirectoryName(filePath);
				if (Directory.Exists(directory) && File.Exists(filePath))
					stream = new FileStream(filePath, FileMode.Open);
				else
				{
					((RadioButton)possibleConnParamsRB[1]).Checked = true;
					// This early return skips the warning-panel update at the end of the method.
					return;
				}
				try
				{
					// A deserialize failure sets the result to null so the fallback below checks
					// the cabled reader.
					savedConnectionParameters = (SaveData)formatter.Deserialize(stream);
				}
				catch (Exception exDes)
				{
					Debug.print(this, 3, exDes);
					savedConnectionParameters = null;
				}
			}
			catch (System.Runtime.Serialization.SerializationException serEx)
			{
				Debug.print(this, 2, serEx);
			}
			catch (Exception ex)
			{
				Debug.print(this, 2, ex);
			}
			finally
			{
				if (stream != null)
					stream.Close();
			}
			if (savedConnectionParameters != null)
				ConnectionParameters = savedConnectionParameters;
			else
				((RadioButton)possibleConnParamsRB[1]).Checked = true;	//by default cabled reader
			// The warning shows unless the cabled reader is chosen with the fourth packet-size
			// entry, which is the fourth largest since the list is descending, and 115200 baud.
			panelWarning.Visible = !radioButtonCabledReader.Checked || (comboBoxPacketSize.SelectedIndex != 3 || ((int)(comboBoxConnectionSpeed.SelectedItem) != 115200));
		}
		/// <summary>
		/// raised when the "connect" button is clicked,
		/// not neccessarily when it actually connects
		/// </summary>
		public event EventHandler ConnectClicked;

		/// <summary>
		/// Raised right after a connect worker starts, before the outcome is known.
		/// </summary>
		protected virtual void OnConnectClicked(EventArgs e)
		{
			if (ConnectClicked != null)
				ConnectClicked(this, e);
		}

		/// <summary>
		/// Connect and doenload the configuration to the DataManOptions device
		/// or codedevice.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void buttonConnectDisconnect_Click(object sender, EventArgs e)
		{
			DoConnectDisconnect();
		}

		/// <summary>
		/// Created on first use and reused later; applyOnDisconnect_Completed removes its handler
		/// so each apply triggers one follow-up disconnect.
		/// </summary>
		private ManagerBase.ApplyWorker lastApplyWorker = null;

		/// <summary>
		/// Connect and doenload the configuration to the DataManOptions device
		/// or codedevice.
		/// </summary>
		public void DoConnectDisconnect()
		{
			// Without a manager the click does nothing, and Cancelling has no case, so clicks in
			// that state are ignored.
			if (this.mManager != null)
			{
				switch (connectionState)
				{
					case ConnectionState.Disconnected:
						Debug.print(this, 3, "NEW state: Connecting");
						// Drops handlers from an earlier worker so its late events cannot change
						// the new attempt's state.
						if (lastConnectWorker != null)
						{
							lastConnectWorker.Failed -= new TaskMessageHandler(connectAndDownloadWorker_Failed);
							lastConnectWorker.Cancelled -= new EventHandler(connectAndDownloadWorker_Cancelled);
							lastConnectWorker.Completed -= new EventHandler(connectAndDownloadWorker_Completed);
							lastConnectWorker.ProgressChanged -= new ProgressReportHandler(connectAndDownloadWorker_ProgressChanged);
						}
						lastConnectWorker = null;
						// The state and controls switch to connecting before settings are saved
						// and the worker starts, so a synchronous worker event finds the
						// Connecting state.
						SetConnecting();
						SaveConnectionParameters();
						lastConnectWorker = DoConnectAndDownload();
						OnConnectClicked(EventArgs.Empty);
						break;
					case ConnectionState.Connected:
						// With pending changes the user chooses: Yes applies them and disconnects
						// from the apply completion, No discards them and disconnects now, Cancel
						// leaves the connection up.
						if (mManager.AnyParameterChanges)
						{
							DialogResult result = MessageBox.Show(this, UIResources.GetString("MessageBoxApplySettings"), UIResources.GetString("MessageBoxApplySettingsCaption"), MessageBoxButtons.YesNoCancel);

							if (result == DialogResult.Yes)
							{
								mManager.AnyParameterChanges = false;
								if (lastApplyWorker == null)
									lastApplyWorker = mManager.GetApplyWorker();
								lastApplyWorker.Completed += new EventHandler(this.applyOnDisconnect_Completed);
								lastApplyWorker.StartWorker();
							}
							else if (result == DialogResult.Cancel)
								return;
							else
							{
								mManager.AnyParameterChanges = false;
								// The state stays Connected here; mManager_ConnectedChanged
								// switches the pane to Disconnected once the manager reports the
								// loss.
								mManager.GetDisconnectWorker().StartWorker();
							}
						}
						else
							mManager.GetDisconnectWorker().StartWorker();
						// After the Yes branch the disconnect has not started yet; it runs from
						// applyOnDisconnect_Completed.
						this.timerComSearchStarter.Start();
						Debug.print(this, 3, "NEW state: Disconnected");
						Debug.print(this, 3, "Trace: " + System.Environment.StackTrace);
						break;
					case ConnectionState.Connecting:
						// Disables the button until a worker handler calls SetDisconnected, so a
						// repeated click cannot cancel twice.
						SetCancelling();
						Debug.print(this, 3, "NEW state: Cancelling");
						if (lastConnectWorker != null)
							lastConnectWorker.Cancel();
						break;
				}

			}
		}

		/// <summary>
		/// Clears the changes flag before clicking again, so the second pass through
		/// DoConnectDisconnect takes the plain disconnect branch instead of prompting again.
		/// </summary>
		private void applyOnDisconnect_Completed(object sender, EventArgs e)
		{
			lastApplyWorker.Completed -= new EventHandler(this.applyOnDisconnect_Completed);
			mManager.AnyParameterChanges = false;
			this.buttonConnectDisconnect_Click(this, new EventArgs());
		}


		/// <summary>
		/// Fills the checked button's template from the controls, applies the constructor overrides
		/// and starts a worker with all four handlers attached; returns null without a manager.
		/// </summary>
		private ManagerBase.ConnectAndDownloadWorker DoConnectAndDownload()
		{
			ManagerBase.ConnectAndDownloadWorker connectAndDownloadWorker = null;

			if (this.mManager != null)
			{
				int selectedRB = -1;
				foreach (RadioButton rb in possibleConnParamsRB)
				{
					selectedRB++;
					if (rb.Checked)
						break;
				}
				// The template itself is changed, so these values stay on it for the next attempt.
				ConnectionParameters cp = (ConnectionParameters)possibleConnParams[selectedRB];

				// Takes the first run of word characters, so "COM3" followed by a device name
				// gives "COM3"; an empty text gives an empty name.
				cp.PortName = Regex.Match(comboBoxComPort.Text, @"\w+").Value;
				cp.PacketSize = (int)comboBoxPacketSize.SelectedItem;
				cp.ForcePacketSizeUsage = checkBoxForcePacketSizeUsage.Checked;
				cp.PortSpeed = (int)comboBoxConnectionSpeed.SelectedItem;

				if (mPacketSize != -1)
				{
					cp.PacketSize = mPacketSize;
					cp.ForcePacketSizeUsage = true;
				}

				if (mConnectionSpeed != -1)
				{
					cp.PortSpeed = mConnectionSpeed;
				}

				// The TCP/IP check box overrides the template's serial method.
				if (checkBoxTcpIp.Checked)
					cp.ConnectionMethod = ConnectionMethod.TcpIp;
				else
					cp.ConnectionMethod = ConnectionMethod.Serial;

				connectAndDownloadWorker = mManager.GetConnectAndDownloadWorker(cp);
				connectAndDownloadWorker.Failed += new TaskMessageHandler(connectAndDownloadWorker_Failed);
				connectAndDownloadWorker.Cancelled += new EventHandler(connectAndDownloadWorker_Cancelled);
				connectAndDownloadWorker.Completed += new EventHandler(connectAndDownloadWorker_Completed);
				connectAndDownloadWorker.ProgressChanged += new ProgressReportHandler(connectAndDownloadWorker_ProgressChanged);
				connectAndDownloadWorker.StartWorker();
			}
			return connectAndDownloadWorker;
		}

		/// <summary>
		/// Locks every setting control and starts the 500 ms blink between the two connecting
		/// pictures.
		/// </summary>
		private void SetConnecting()
		{
			connectionState = ConnectionState.Connecting;
			buttonRefreshPorts.Enabled = false;
			panelPacketSize.Enabled = false;
			comboBoxComPort.Enabled = labelComPort.Enabled = false;
			foreach (RadioButton rb in possibleConnParamsRB)
			{
				rb.Enabled = false;
			}

			buttonConnectDisconnect.Text = UIResources.GetString("cancelString");

			this.pictureBox2.BringToFront();
			actBlinkColor = System.Drawing.Color.Yellow;
			timerBlink.Start();

			// Repaints at once so the connecting look shows before the caller goes on.
			this.Update();
		}

		/// <summary>
		/// The state is set last, after the blink timer stops and the connected picture is in
		/// front.
		/// </summary>
		private void SetConnected()
		{
			buttonConnectDisconnect.Text = UIResources.GetString("disconnectString");

			this.timerBlink.Stop();
			this.pictureBox1.BringToFront();

			OnProgressChanged(TaskProgressArgs.EmptyProgress);

			connectionState = ConnectionState.Connected;
		}

		/// <summary>
		/// Restores every control the connecting and cancelling states disabled, including the
		/// connect button.
		/// </summary>
		private void SetDisconnected()
		{
			this.timerBlink.Stop();
			buttonConnectDisconnect.Text = UIResources.GetString("connectString");

			this.pictureBox4.BringToFront();

			buttonRefreshPorts.Enabled = true;
			comboBoxComPort.Enabled = labelComPort.Enabled = true;
			panelPacketSize.Enabled = true;

			foreach (RadioButton rb in possibleConnParamsRB)
			{
				rb.Enabled = true;
			}

			connectionState = ConnectionState.Disconnected;

			OnProgressChanged(TaskProgressArgs.EmptyProgress);

			buttonConnectDisconnect.Enabled = true;
		}

		private void SetCancelling()
		{
			connectionState = ConnectionState.Cancelling;
			buttonConnectDisconnect.Enabled = false;
		}

		/// <summary>
		/// Read by the click handler, SetLanguage and the port-search handler to decide what to do.
		/// </summary>
		private ConnectionState connectionState = ConnectionState.Disconnected;

		/// <summary>
		/// Only a change to not connected is handled here; becoming connected is handled by
		/// connectAndDownloadWorker_Completed.
		/// </summary>
		private void mManager_ConnectedChanged(object sender, System.EventArgs e)
		{
			if (!IsDisposed)
				if ((mManager != null) && !(mManager.Connected))
				{
					SetDisconnected();
				}
		}

		/// <summary>
		/// Resets the pane and restarts the port-search timer after the manager reports a lost
		/// connection.
		/// </summary>
		private void mManager_ConnectionLost(object sender, System.EventArgs e)
		{
			if (!IsDisposed)
			{
				SetDisconnected();
				timerComSearchStarter.Start();
			}
		}

		/// <summary>
		/// This will be raised after a connect attempt has failed.
		/// </summary>
		public event EventHandler ConnectFailed;

		/// <summary>
		/// Restarts the port-search timer after notifying subscribers; the cancelled handler also
		/// calls this.
		/// </summary>
		protected virtual void OnConnectFailed(EventArgs e)
		{
			if (ConnectFailed != null)
				ConnectFailed(this, e);
			this.timerComSearchStarter.Start();
		}

		/// <summary>
		/// When false, connect failures reset the pane without showing a dialog.
		/// </summary>
		private bool mShowMessageBoxes = true;
		public bool ShowMessageBoxes
		{
			get
			{
				return mShowMessageBoxes;
			}
			set
			{
				mShowMessageBoxes = value;
			}
		}

		/// <summary>
		/// The "Could not open port" message gets its own dialog text; any other or null message
		/// gets the general failure text.
		/// </summary>
		private void connectAndDownloadWorker_Failed(object sender, Cognex.GalnoRia.DataMan.DataObjects.TaskMessageArgs e)
		{
			if (!IsDisposed)
			{
				if (ShowMessageBoxes)
				{
					if (e.Message != null && e.Message.Equals("Could not open port"))
						MessageBox.Show(this, UIResources.GetString("PortOpenFailedText"), UIResources.GetString("ConnectFailedCaption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					else
						MessageBox.Show(this, UIResources.GetString("ConnectFailedText"), UIResources.GetString("ConnectFailedCaption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				// Resets the pane before detaching handlers and raising ConnectFailed, so
				// subscribers see the Disconnected state.
				SetDisconnected();
				if (lastConnectWorker != null)
				{
					lastConnectWorker.Failed -= new TaskMessageHandler(connectAndDownloadWorker_Failed);
					lastConnectWorker.Cancelled -= new EventHandler(connectAndDownloadWorker_Cancelled);
					lastConnectWorker.Completed -= new EventHandler(connectAndDownloadWorker_Completed);
					lastConnectWorker.ProgressChanged -= new ProgressReportHandler(connectAndDownloadWorker_ProgressChanged);
				}
				lastConnectWorker = null;
				OnConnectFailed(EventArgs.Empty);
			}
		}

		/// <summary>
		/// Detaching and clearing lastConnectWorker happen even after disposal, unlike the UI
		/// reset.
		/// </summary>
		private void connectAndDownloadWorker_Cancelled(object sender, System.EventArgs e)
		{
			if (!IsDisposed)
			{
				SetDisconnected();
				OnConnectFailed(EventArgs.Empty);
			}
			if (lastConnectWorker != null)
			{
				lastConnectWorker.Failed -= new TaskMessageHandler(connectAndDownloadWorker_Failed);
				lastConnectWorker.Cancelled -= new EventHandler(connectAndDownloadWorker_Cancelled);
				lastConnectWorker.Completed -= new EventHandler(connectAndDownloadWorker_Completed);
				lastConnectWorker.ProgressChanged -= new ProgressReportHandler(connectAndDownloadWorker_ProgressChanged);
			}
			lastConnectWorker = null;
		}

		/// <summary>
		/// Connects only if the manager reports a connection and the user did not cancel meanwhile;
		/// a completed worker after a cancel leaves the pane disconnected.
		/// </summary>
		private void connectAndDownloadWorker_Completed(object sender, System.EventArgs e)
		{
			if (!IsDisposed)
			{
				if (mManager.Connected && connectionState != ConnectionState.Cancelling)
					SetConnected();
				else
					SetDisconnected();
			}
			if (lastConnectWorker != null)
			{
				lastConnectWorker.Failed -= new TaskMessageHandler(connectAndDownloadWorker_Failed);
				lastConnectWorker.Cancelled -= new EventHandler(connectAndDownloadWorker_Cancelled);
				lastConnectWorker.Completed -= new EventHandler(connectAndDownloadWorker_Completed);
				lastConnectWorker.ProgressChanged -= new ProgressReportHandler(connectAndDownloadWorker_ProgressChanged);
			}
			lastConnectWorker = null;
		}

		/// <summary>
		/// Passes worker progress on to the pane's own progress reporting.
		/// </summary>
		private void connectAndDownloadWorker_ProgressChanged(object sender, TaskProgressArgs e)
		{
			if (!IsDisposed)
				OnProgressChanged(e);
		}

		public override string MenuItemName
		{
			get
			{
				return mMenuItemName;
			}
		}

		/// <summary>
		/// Makes sure the blocking port search runs at most once for the pane.
		/// </summary>
		private bool initialized = false;

		/// <summary>
		/// Set the underlying manager object, if suitable.
		/// </summary>
		public override Cognex.GalnoRia.DataMan.UIBase.ManagerBase Manager
		{
			get
			{
				return mManager;
			}
			set
			{
				// Only the first non-null manager is taken; later assignments are ignored,
				// including null.
				if (this.mManager != null)
				{
					return;
				}
				this.mManager = value;
				if (this.mManager != null)
				{
					DateTime now = DateTime.Now;
					if (initialized == false)
						this.mManager.SearchAvailableComPorts(false);

					initialized = true;
					TimeSpan elapsed = DateTime.Now - now;
					// Blocks the UI thread for one second before reading the port list.
					System.Threading.Thread.Sleep(1000);
					string[] ports = this.mManager.AvailalbeComPorts;
					Hashtable portTable = new Hashtable();
					// Ports are keyed by their first number and those without digits are dropped;
					// "COM10" and "COM2" sort numerically to COM2, COM10, and a repeated number
					// keeps the first name.
					foreach (string portName in ports)
					{
						Regex rex = new Regex(@"\d+");
						if (rex.IsMatch(portName))
						{
							int port = int.Parse(rex.Match(portName).Value);
							if (!portTable.Contains(port))
								portTable.Add(port, portName);
						}
					}
					ArrayList sortArray = new ArrayList(portTable.Keys);
					sortArray.Sort();
					comboBoxComPort.Items.Clear();
					foreach (int port in sortArray)
					{
						comboBoxComPort.Items.Add(portTable[port]);
					}
						this.mManager.ComPortAvailabilityChanged += new DeviceNameEventHandler(mManager_ComPortAvailabilityChanged);
					if (comboBoxComPort.Items.Count > 0)
						comboBoxComPort.SelectedIndex = 0;
					ArrayList packetSizeArray = new ArrayList();
					// Doubles from the minimum while below the maximum, then adds the maximum and
					// reverses; min 512 and max 4096 give 4096, 2048, 1024, 512.
					for (int packetSize = mManager.MinPacketSize; packetSize < mManager.MaxPacketSize; packetSize *= 2)
						packetSizeArray.Add(packetSize);
					packetSizeArray.Add(mManager.MaxPacketSize);
					packetSizeArray.Reverse();
					comboBoxPacketSize.Items.Clear();
					foreach (int packetSize in packetSizeArray)
						comboBoxPacketSize.Items.Add(packetSize);
				
					comboBoxConnectionSpeed.Items.Clear();
					foreach (int baudrate in mManager.AvailableBaudRates)
						comboBoxConnectionSpeed.Items.Add(baudrate);
					// 115200 baud is preselected only when the manager offers it.
					if (comboBoxConnectionSpeed.Items.Contains(115200))
						comboBoxConnectionSpeed.SelectedItem = 115200;

					if (comboBoxPacketSize.Items.Contains(this.mManager.DefaultPacketSize))
						this.comboBoxPacketSize.SelectedItem = this.mManager.DefaultPacketSize;
					mManager.ConnectedChanged += new System.EventHandler(this.mManager_ConnectedChanged);
					mManager.ConnectionLost += new System.EventHandler(this.mManager_ConnectionLost);
					// The state is taken from the manager without calling SetConnected, so the
					// picture and caption stay as the constructor set them.
					if (mManager.Connected)
						connectionState = ConnectionState.Connected;
					else
						connectionState = ConnectionState.Disconnected;
					// Runs after the lists are filled, because restoring saved values selects
					// existing items.
					LoadStoredConnectionParameters();
					mManager.ComPortSearchingFinished += new System.EventHandler(mManager_ComPortSearchingFinished);
				}
			}
		}

		public override DockStyle RecommendedDockStyle
		{
			get
			{
				return DockStyle.None;
			}
		}

		/// <summary>
		/// This will be triggered whenever the system detects the availability/non-availability
		/// of a serial port.
		/// </summary>
		/// <param name="sender">Sender of the event, always mManager</param>
		/// <param name="e">Arguments of the type Cognex.GalnoRia.DataMan.Data.Serial.DeviceNameEventArgs</param>
		private void mManager_ComPortAvailabilityChanged(object sender, DeviceNameEventArgs e)
		{
			if (comboBoxComPort.IsDisposed)
				return;
			// comportUpdateLock guards the list rewrite; Monitor.Pulse at the end wakes one thread
			// waiting on it.
			lock (comportUpdateLock)
			{
				string selectedItem = comboBoxComPort.Text.Split(new char[] { ' ' })[0];
				int index = 0;
				foreach (string entry in comboBoxComPort.Items)
				{
					// Only an entry equal to the bare port name matches, so an entry that already
					// has a device name is not extended again.
					if (entry.Equals(e.PortName))
					{
						string newEntry = entry + " " + e.Data.Device;
						comboBoxComPort.Items[index] = newEntry;
						break;
					}
					index++;
				}
				comboBoxComPort.SuspendLayout();
				// The first entry is selected first so that a selection exists even when the old
				// port is gone.
				if (comboBoxComPort.Items.Count > 0)
					comboBoxComPort.SelectedIndex = 0;
				foreach (object entry in comboBoxComPort.Items)
				{
					string entryAsText = entry as string;
					string curAllPorts = entryAsText.Split(new char[] { ' ' })[0];
					if (curAllPorts.Equals(selectedItem))
						comboBoxComPort.SelectedItem = entry;
				}
				comboBoxComPort.ResumeLayout(true);
				Monitor.Pulse(comportUpdateLock);
			}

		}

		/// <summary>
		/// Tracks the blink phase; yellow means the next tick brings pictureBox3 to the front.
		/// </summary>
		private Color actBlinkColor = System.Drawing.Color.Yellow;

		private void timerBlink_Tick(object sender, System.EventArgs e)
		{
			if (actBlinkColor == System.Drawing.Color.Yellow)
			{
				this.pictureBox3.BringToFront();
				actBlinkColor = this.BackColor;
			}
			else
			{
				this.pictureBox2.BringToFront();
				actBlinkColor = System.Drawing.Color.Yellow;
			}
			// Handles pending window messages so the swapped picture is drawn during long
			// operations.
			Application.DoEvents();
		}

		/// <summary>
		/// One-shot: the 3000 ms timer only stops itself when it fires.
		/// </summary>
		private void timerComSearchStarter_Tick(object sender, System.EventArgs e)
		{
			timerComSearchStarter.Stop();
		}

		/// <summary>
		/// The running connect worker, kept so its handlers can be detached and so a connecting
		/// click can cancel it.
		/// </summary>
		private ManagerBase.ConnectAndDownloadWorker lastConnectWorker;

		/// <summary>
		/// Rebuilds the list from the manager's current ports: device names are removed, new ports
		/// added, missing ones dropped, then the list is sorted by number and a new search starts.
		/// </summary>
		private void buttonRefreshPorts_Click(object sender, System.EventArgs e)
		{
			buttonRefreshPorts.Enabled = false;
			// Null when nothing is selected; the Split below then throws, and the catch only logs
			// it.
			string selectedItem = (string)comboBoxComPort.SelectedItem;
			string[] currentPorts = mManager.AvailalbeComPorts;
			ArrayList arrayList = new ArrayList(comboBoxComPort.Items);
			ArrayList onlyPorts = new ArrayList();
			// Strip off WBT
			foreach (string entry in comboBoxComPort.Items)
				onlyPorts.Add(entry.Split(new char[] { ' ' })[0]);

			//replace all entries by their port names without device name
			int index = 0;
			foreach (string port in onlyPorts)
			{
				arrayList[index] = port;
				index++;
			}
			//add new ports
			foreach (string port in currentPorts)
				if (!onlyPorts.Contains(port))
					arrayList.Add(port);

			//remove ports that are no longer available
			ArrayList toRemove = new ArrayList();
			// Entries whose port part is not in the current list are collected first, because an
			// ArrayList cannot be changed while it is enumerated.
			foreach (string port in arrayList)
			{
				bool contained = false;
				foreach (string currentEntry in currentPorts)
					if (currentEntry.Equals(port.Split(new char[] { ' ' })[0]))
						contained = true;
				if (!contained)
					toRemove.Add(port);
			}
			foreach (string entry in toRemove)
				arrayList.Remove(entry);

			Hashtable portTable = new Hashtable();
			foreach (string portName in arrayList)
			{
				Regex rex = new Regex(@"\d+");
				if (rex.IsMatch(portName))
				{
					int port = int.Parse(rex.Match(portName).Value);
					if (!portTable.Contains(port))
						portTable.Add(port, portName);
				}
			}
			ArrayList sortArray = new ArrayList(portTable.Keys);
			sortArray.Sort();
			comboBoxComPort.Items.Clear();
			foreach (int port in sortArray)
			{
				comboBoxComPort.Items.Add(portTable[port]);
			}
			try
			{
				comboBoxComPort.SelectedItem = selectedItem.Split(new char[] { ' ' })[0];
			}
			catch (Exception eee)
			{
				Debug.print(this, 3, eee);
			}
			// The wait cursor and disabled button stay until mManager_ComPortSearchingFinished
			// restores them.
			mManager.SearchAvailableComPorts(true);
			Cursor = Cursors.WaitCursor;
		}

		private bool mAdvanced;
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

		/// <summary>
		/// Resets the cursor always, but only rewrites the selection while disconnected;
		/// labelComPort being enabled also means disconnected.
		/// </summary>
		private void mManager_ComPortSearchingFinished(object sender, System.EventArgs e)
		{
			Cursor = Cursors.Default;
			if (connectionState == ConnectionState.Connecting || connectionState == ConnectionState.Connected || connectionState == ConnectionState.Cancelling)
				return;
			if (labelComPort.Enabled)
				buttonRefreshPorts.Enabled = true;

			comboBoxComPort.SuspendLayout();
			string selectedItem = comboBoxComPort.Text.Split(new char[] { ' ' })[0];
			int selectedIndex = comboBoxComPort.SelectedIndex;
			try
			{
				bool selected = false;
				foreach (object entry in comboBoxComPort.Items)
				{
					string entryAsText = entry as string;
					entryAsText = entryAsText.Trim();
					string[] splittedEntry = entryAsText.Split(new char[] { ' ' });
					// Two tokens mean a port with a device name: the first such entry is selected,
					// then a later named entry for the previously selected port takes precedence.
					// A device name containing spaces gives more tokens and is only logged.
					switch (splittedEntry.Length)
					{
						case 2:	// One entry has a name
							if (!selected)
							{
								comboBoxComPort.SelectedItem = entry;
								selected = true;
							}
							else
							{
								if (splittedEntry[0].Equals(selectedItem))
									comboBoxComPort.SelectedItem = entry;
							}
							break;
						case 1:	// Every other entry has no name							
							break;
						default:
							Debug.print(this, 3, "Garbage in comboboxComPorts Entry");
							break;
					}
				}
			}
			catch (Exception eee)
			{
				Debug.print(this, 3, eee);
			}
			finally
			{
				comboBoxComPort.ResumeLayout();
			}
		}

		#region Pictures

		/// <summary>
		/// Draws the localized disconnected text centred in the 270 by 40 picture.
		/// </summary>
		private void pictureBox4_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			System.Drawing.Graphics g = e.Graphics;
			System.Drawing.SolidBrush sb = new System.Drawing.SolidBrush(System.Drawing.SystemColors.ControlText);
			System.Drawing.Font fontf = new System.Drawing.Font("Tahoma", 19.0f);
			System.Drawing.RectangleF rectangle = new System.Drawing.RectangleF(new PointF(0f, 0f), new SizeF(270f, 40f)); //(13;18);270*40
			System.Drawing.StringFormat stringf = new System.Drawing.StringFormat();
			stringf.Alignment = StringAlignment.Center;
			stringf.LineAlignment = StringAlignment.Center;
			g.DrawString(UIResources.GetString("DisconnectedString"), fontf, sb, rectangle, stringf);
		}


		/// <summary>
		/// Blink partner of pictureBox2; both draw the same connecting text, and timerBlink swaps
		/// which one is in front.
		/// </summary>
		private void pictureBox3_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			System.Drawing.Graphics g = e.Graphics;
			System.Drawing.SolidBrush sb = new System.Drawing.SolidBrush(System.Drawing.SystemColors.ControlText);
			System.Drawing.Font fontf = new System.Drawing.Font("Tahoma", 19.0f);
			System.Drawing.RectangleF rectangle = new System.Drawing.RectangleF(new PointF(0f, 0f), new SizeF(270f, 40f)); //(13;18);270*40
			System.Drawing.StringFormat stringf = new System.Drawing.StringFormat();
			stringf.Alignment = StringAlignment.Center;
			stringf.LineAlignment = StringAlignment.Center;
			g.DrawString(UIResources.GetString("connectingString"), fontf, sb, rectangle, stringf);
		}

		/// <summary>
		/// The picture SetConnecting brings forward first.
		/// </summary>
		private void pictureBox2_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			System.Drawing.Graphics gr = e.Graphics;
			System.Drawing.SolidBrush sb = new System.Drawing.SolidBrush(System.Drawing.SystemColors.ControlText);
			System.Drawing.Font font = new System.Drawing.Font("Tahoma", 19.0f);
			System.Drawing.RectangleF rect = new System.Drawing.RectangleF(new PointF(0f, 0f), new SizeF(270f, 40f)); //(13;18);270*40
			System.Drawing.StringFormat stringf = new System.Drawing.StringFormat();
			stringf.Alignment = StringAlignment.Center;
			stringf.LineAlignment = StringAlignment.Center;
			gr.DrawString(UIResources.GetString("connectingString"), font, sb, rect, stringf);

		}

		/// <summary>
		/// Shown in front by SetConnected.
		/// </summary>
		private void pictureBox1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			System.Drawing.Graphics g = e.Graphics;
			System.Drawing.SolidBrush sb = new System.Drawing.SolidBrush(System.Drawing.SystemColors.ControlText);
			System.Drawing.Font fontf = new System.Drawing.Font("Tahoma", 19.0f);
			System.Drawing.RectangleF rectangle = new System.Drawing.RectangleF(new PointF(0f, 0f), new SizeF(270f, 40f)); //(13;18);270*40
			System.Drawing.StringFormat stringf = new System.Drawing.StringFormat();
			stringf.Alignment = StringAlignment.Center;
			stringf.LineAlignment = StringAlignment.Center;
			g.DrawString(UIResources.GetString("connectedString"), fontf, sb, rectangle, stringf);

		}

		#endregion

		/// <summary>
		/// Lock used only by mManager_ComPortAvailabilityChanged.
		/// </summary>
		private object comportUpdateLock = new object();

		/// <summary>
		/// XmlSerializer stores these public fields and needs the public parameterless constructor
		/// to read them back.
		/// </summary>
		[Serializable]
		public class SaveData
		{
			/// <summary>
			/// Index into possibleConnParamsRB; values outside 0..2 fall back to the cabled reader
			/// when loaded.
			/// </summary>
			public int SelectedRB;
			/// <summary>
			/// Port part only, without any device name.
			/// </summary>
			public string PortName;
			/// <summary>
			/// Restored only if the packet-size list contains this exact value.
			/// </summary>
			public int PacketSize;
			public bool ForcePacketSizeUsage;
			/// <summary>
			/// Baud rate; restored only if the speed list contains this exact value.
			/// </summary>
			public int ConnectionSpeed;

			public SaveData()
			{
			}
		}
	}
}
