using System;

namespace Cognex.GalnoRia.DataMan.DataObjects
{
	/// <summary>
	/// Handles a state that is on or off.
	/// </summary>
	public delegate void BooleanHandler(object sender, BooleanEventArgs e);

	/// <summary>
	/// Carries a state that is on or off.
	/// </summary>
	public class BooleanEventArgs : EventArgs
	{
		#region Fields
		private bool mValue;
		#endregion

		#region Constructor
		/// <summary>
		/// Creates the event arguments for the given state.
		/// </summary>
		public BooleanEventArgs(bool value)
		{
			mValue = value;
		}
		#endregion

		#region Properties
		/// <summary>
		/// The state.
		/// </summary>
		public bool Value
		{
			get { return mValue; }
		}
		#endregion
	}
}
