using System;

namespace Cognex.GalnoRia.DataMan.Data.Serial
{
	/// <summary>
	/// Handles the device name found on a serial port.
	/// </summary>
	public delegate void DeviceNameEventHandler(object sender, DeviceNameEventArgs e);

	/// <summary>
	/// What a port probe learnt about the reader on the port.
	/// </summary>
	public class DeviceNameData
	{
		#region Fields
		private string mDevice;
		#endregion

		#region Constructor
		/// <summary>
		/// Creates the data for the given device name.
		/// </summary>
		public DeviceNameData(string device)
		{
			mDevice = device;
		}
		#endregion

		#region Properties
		/// <summary>
		/// The reader's device name (/Info/Device).
		/// </summary>
		public string Device
		{
			get { return mDevice; }
		}
		#endregion
	}

	/// <summary>
	/// A serial port and the reader's device name found on it.
	/// </summary>
	public class DeviceNameEventArgs : EventArgs
	{
		#region Fields
		private string mPortName;
		private DeviceNameData mData;
		#endregion

		#region Constructor
		/// <summary>
		/// Creates the event arguments for the given port and device name.
		/// </summary>
		public DeviceNameEventArgs(string portName, string device)
		{
			mPortName = portName;
			mData = new DeviceNameData(device);
		}
		#endregion

		#region Properties
		/// <summary>
		/// The serial port.
		/// </summary>
		public string PortName
		{
			get { return mPortName; }
		}

		/// <summary>
		/// What the probe found on the port.
		/// </summary>
		public DeviceNameData Data
		{
			get { return mData; }
		}
		#endregion
	}
}
