namespace Cognex.GalnoRia.DataMan.Utils
{
	/// <summary>
	/// A firmware upgrade key: the device and vendor it is for and the latest version it allows.
	/// </summary>
	public class UpgradeKey
	{
		/// <summary>The device id the key is for.</summary>
		public string Device;
		/// <summary>The vendor (manufacturer id) the key is for.</summary>
		public string Vendor;
		/// <summary>The latest version the key allows.</summary>
		public string Version;
	}
}
