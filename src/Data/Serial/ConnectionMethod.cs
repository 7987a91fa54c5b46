namespace Cognex.GalnoRia.DataMan.Data.Serial
{
	/// <summary>
	/// How the program reaches the reader.
	/// </summary>
	public enum ConnectionMethod
	{
		/// <summary>A serial port (PortName at PortSpeed).</summary>
		Serial,
		/// <summary>TCP to the host:port of the setting ReaderAddress.</summary>
		TcpIp
	}
}
