using System;

using Cognex.GalnoRia.DataMan.DataObjects;

namespace Cognex.GalnoRia.DataMan.Business.SetupToolBusinessLayer
{
	/// <summary>
	/// Handles a read result pushed by the reader.
	/// </summary>
	public delegate void CodeHandler(object sender, CodeReadEventArgs e);

	/// <summary>
	/// Carries one read result.
	/// </summary>
	public class CodeReadEventArgs : EventArgs
	{
		#region Fields
		private DataManReadResult mResult;
		#endregion

		#region Constructor
		/// <summary>
		/// Creates the event arguments for the given result (null allowed).
		/// </summary>
		public CodeReadEventArgs(DataManReadResult result)
		{
			mResult = result;
		}
		#endregion

		#region Properties
		/// <summary>
		/// The read result; may be null.
		/// </summary>
		public DataManReadResult Result
		{
			get { return mResult; }
		}
		#endregion
	}
}
