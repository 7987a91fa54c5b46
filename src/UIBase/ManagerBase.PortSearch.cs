using System;
using System.Collections;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Xml;

using Cognex.GalnoRia.DataMan.Data.Serial;
using Cognex.GalnoRia.DataMan.Utils;

namespace Cognex.GalnoRia.DataMan.UIBase
{
	/// <summary>
	/// The serial port search and the serial settings the connection pane offers.
	/// </summary>
	public partial class ManagerBase
	{
		#region Fields
		private string[] mAvailableComPorts = new string[0];
		private static readonly int[] mAvailableBaudRates = new int[] { 9600, 19200, 38400, 57600, 115200 };
		#endregion

		#region Events
		/// <summary>
		/// A port search found a reader on a serial port.
		/// </summary>
		public event DeviceNameEventHandler ComPortAvailabilityChanged;

		/// <summary>
		/// The port search ended.
		/// </summary>
		public event EventHandler ComPortSearchingFinished;
		#endregion

		#region Properties
		/// <summary>
		/// The serial ports of the system, as the last search found them.
		/// </summary>
		public string[] AvailalbeComPorts
		{
			get { return mAvailableComPorts; }
		}

		/// <summary>
		/// The smallest packet size.
		/// </summary>
		public int MinPacketSize
		{
			get { return 128; }
		}

		/// <summary>
		/// The largest packet size.
		/// </summary>
		public int MaxPacketSize
		{
			get { return 2048; }
		}

		/// <summary>
		/// The packet size chosen by default.
		/// </summary>
		public int DefaultPacketSize
		{
			get { return 256; }
		}

		/// <summary>
		/// The baud rates of the serial link.
		/// </summary>
		public int[] AvailableBaudRates
		{
			get { return mAvailableBaudRates; }
		}
		#endregion

		#region Methods
		/// <summary>
		/// Lists the serial ports at once, then probes each on a background thread for a reader's
		/// device name (ComPortAvailabilityChanged) and ends with ComPortSearchingFinished. The
		/// argument tells a refresh from the first search; both search the same way.
		/// </summary>
		public void SearchAvailableComPorts(bool refresh)
		{
			string[] ports;
			try
			{
				ports = SerialPort.GetPortNames();
			}
			catch (Exception e)
			{
				Debug.print(this, 3, e);
				ports = new string[0];
			}
			mAvailableComPorts = ports;
			Thread thread = new Thread(delegate()
			{
				foreach (string port in ports)
				{
					if (mLink != null && mConnectionParameters != null && mConnectionParameters.ConnectionMethod == ConnectionMethod.Serial && mConnectionParameters.PortName == port)
						continue;
					string device = ProbePort(port);
					if (device != null)
					{
						DeviceNameEventArgs args = new DeviceNameEventArgs(port, device);
						Post(delegate(object state)
						{
							DeviceNameEventHandler handler = ComPortAvailabilityChanged;
							if (handler != null)
								handler(this, args);
						});
					}
				}
				Post(delegate(object state)
				{
					EventHandler handler = ComPortSearchingFinished;
					if (handler != null)
						handler(this, EventArgs.Empty);
				});
			});
			thread.IsBackground = true;
			thread.Name = "PortSearch";
			thread.Start();
		}

		/// <summary>
		/// Asks the port for device.xml at 115200 baud; returns /Info/Device or null when no reader
		/// answers within a second.
		/// </summary>
		private string ProbePort(string port)
		{
			ConnectionParameters cp = new ConnectionParameters();
			cp.ConnectionMethod = ConnectionMethod.Serial;
			cp.PortName = port;
			ReaderLink link = null;
			try
			{
				link = ReaderLink.Open(cp);
				ReaderMessage response = link.Request("GET", "/device.xml", null, null, 1000);
				if (response.StatusCode != 200)
					return null;
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(response.BodyText);
				XmlElement device = (XmlElement)doc.SelectSingleNode("//parameter[@path='/Info/Device']");
				return device == null ? null : device.GetAttribute("value");
			}
			catch (Exception e)
			{
				Debug.print(this, 3, "No reader on " + port + ": " + e.Message);
				return null;
			}
			finally
			{
				if (link != null)
					link.Close();
			}
		}
		#endregion
	}
}
