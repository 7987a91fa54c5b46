using System;

namespace Cognex.GalnoRia.DataMan.DataObjects.Parameters
{
	/// <summary>
	/// Handles a change of a parameter's value.
	/// </summary>
	public delegate void ParameterValueChangedHandler(object sender, ParameterValueChangedEventArgs e);

	/// <summary>
	/// Tells the handlers of ValueChanged where the new value came from.
	/// </summary>
	public class ParameterValueChangedEventArgs : EventArgs
	{
		#region Data Members

		private bool mFromDevice;

		#endregion

		#region Constructor

		/// <summary>
		/// fromDevice is true for a value that came from the reader, false for a write by the user interface.
		/// </summary>
		public ParameterValueChangedEventArgs(bool fromDevice)
		{
			mFromDevice = fromDevice;
		}

		#endregion

		#region Properties

		/// <summary>
		/// True when the value came from the reader; such a value is not sent back.
		/// </summary>
		public bool FromDevice
		{
			get { return mFromDevice; }
		}

		#endregion
	}
}
