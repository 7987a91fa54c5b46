namespace Cognex.GalnoRia.DataMan.Data.Serial
{
	/// <summary>
	/// The settings of one connection to a reader.
	/// </summary>
	public class ConnectionParameters
	{
		#region Fields
		private ConnectionMethod mConnectionMethod = ConnectionMethod.Serial;
		private string mPortName = "";
		private int mPortSpeed = 115200;
		private int mPacketSize = 2048;
		private bool mForcePacketSizeUsage;
		private bool mFixedSpeed;
		private bool mForceConnect;
		private bool mSerialConnectionToDm7xxx;
		#endregion

		#region Properties
		/// <summary>
		/// Serial port or TCP/IP.
		/// </summary>
		public ConnectionMethod ConnectionMethod
		{
			get { return mConnectionMethod; }
			set { mConnectionMethod = value; }
		}

		/// <summary>
		/// The serial port, e.g. "COM3".
		/// </summary>
		public string PortName
		{
			get { return mPortName; }
			set { mPortName = value; }
		}

		/// <summary>
		/// The baud rate of the serial port.
		/// </summary>
		public int PortSpeed
		{
			get { return mPortSpeed; }
			set { mPortSpeed = value; }
		}

		/// <summary>
		/// The packet size chosen in the connection pane.
		/// </summary>
		public int PacketSize
		{
			get { return mPacketSize; }
			set { mPacketSize = value; }
		}

		/// <summary>
		/// Whether the packet size is forced.
		/// </summary>
		public bool ForcePacketSizeUsage
		{
			get { return mForcePacketSizeUsage; }
			set { mForcePacketSizeUsage = value; }
		}

		/// <summary>
		/// Whether the port speed is fixed.
		/// </summary>
		public bool FixedSpeed
		{
			get { return mFixedSpeed; }
			set { mFixedSpeed = value; }
		}

		/// <summary>
		/// Whether the connection is forced.
		/// </summary>
		public bool ForceConnect
		{
			get { return mForceConnect; }
			set { mForceConnect = value; }
		}

		/// <summary>
		/// Whether the serial connection goes to a DM7xxx.
		/// </summary>
		public bool SerialConnectionToDm7xxx
		{
			get { return mSerialConnectionToDm7xxx; }
			set { mSerialConnectionToDm7xxx = value; }
		}
		#endregion
	}
}
