using System;

using Cognex.GalnoRia.DataMan.DataObjects;

namespace Cognex.GalnoRia.DataMan.Business.SetupToolBusinessLayer
{
	/// <summary>
	/// Handles an image (with its overlay) from the reader.
	/// </summary>
	public delegate void SnapShotHandler(object sender, SnapShotEventArgs e);

	/// <summary>
	/// Carries one snapshot.
	/// </summary>
	public class SnapShotEventArgs : EventArgs
	{
		#region Fields
		private Snapshot mSnapshot;
		#endregion

		#region Constructor
		/// <summary>
		/// Creates the event arguments for the given snapshot (null allowed).
		/// </summary>
		public SnapShotEventArgs(Snapshot snapshot)
		{
			mSnapshot = snapshot;
		}
		#endregion

		#region Properties
		/// <summary>
		/// The snapshot; may be null.
		/// </summary>
		public Snapshot Snapshot
		{
			get { return mSnapshot; }
		}
		#endregion
	}
}
