namespace Cognex.GalnoRia.DataMan.DataObjects
{
	/// <summary>
	/// The trigger command sent to the reader.
	/// </summary>
	public enum TriggerState
	{
		/// <summary>Trigger pressed: acquire and decode.</summary>
		On,
		/// <summary>Trigger released.</summary>
		Off,
		/// <summary>Long press (DM100).</summary>
		Enable
	}
}
