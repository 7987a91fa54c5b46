using System;

namespace Cognex.GalnoRia.DataMan.DataObjects
{
	/// <summary>
	/// Handles the arrival of the reader's setups.
	/// </summary>
	public delegate void SetupsArrivedHandler(SetupEventArgs e);

	/// <summary>
	/// Carries the downloaded setups.
	/// </summary>
	public class SetupEventArgs : EventArgs
	{
		#region Fields
		private SetupContainer mSetupContainer;
		#endregion

		#region Constructor
		/// <summary>
		/// Creates the event arguments for the given setups.
		/// </summary>
		public SetupEventArgs(SetupContainer setupContainer)
		{
			mSetupContainer = setupContainer;
		}
		#endregion

		#region Properties
		/// <summary>
		/// The downloaded setups.
		/// </summary>
		public SetupContainer SetupContainer
		{
			get { return mSetupContainer; }
		}
		#endregion
	}
}
