using System;

namespace Cognex.GalnoRia.DataMan.Data
{
	/// <summary>
	/// Handles a text pushed by the reader (info, message or error).
	/// </summary>
	public delegate void HttpPutCodeHandler(object sender, HttpPutCodeResult e);

	/// <summary>
	/// The text body of a push from the reader (PUT /info, /message, /error), or the reason of a
	/// refused request.
	/// </summary>
	public class HttpPutCodeResult : EventArgs
	{
		#region Fields
		private string mContent;
		#endregion

		#region Constructor
		/// <summary>
		/// Creates the event arguments for the given text.
		/// </summary>
		public HttpPutCodeResult(string content)
		{
			mContent = content;
		}
		#endregion

		#region Properties
		/// <summary>
		/// The text the reader sent.
		/// </summary>
		public string Content
		{
			get { return mContent; }
		}
		#endregion
	}
}
