namespace Cognex.GalnoRia.DataMan.UI
{
	/// <summary>
	/// Why the reader was last rebooted by this program; FormMain words the after-connect
	/// message by it. The default value is NotSet.
	/// </summary>
	public enum LastRebootReason
	{
		/// <summary>No reboot by this program (a plain connect).</summary>
		NotSet,
		/// <summary>Rebooted after a firmware upload.</summary>
		FirmwareUpload,
		/// <summary>Rebooted after a feature key (licence) upload.</summary>
		FeatureKeyUpload
	}
}
