using System;

namespace Cognex.GalnoRia.DataMan.DataObjects
{
	/// <summary>
	/// Handles a message of a worker, e.g. the reason it failed.
	/// </summary>
	public delegate void TaskMessageHandler(object sender, TaskMessageArgs e);

	/// <summary>
	/// Carries the message of a worker.
	/// </summary>
	public class TaskMessageArgs : EventArgs
	{
		#region Fields
		private string mMessage;
		#endregion

		#region Constructor
		/// <summary>
		/// Creates the event arguments for the given message (null allowed).
		/// </summary>
		public TaskMessageArgs(string message)
		{
			mMessage = message;
		}
		#endregion

		#region Properties
		/// <summary>
		/// The message; may be null.
		/// </summary>
		public string Message
		{
			get { return mMessage; }
		}
		#endregion
	}
}
