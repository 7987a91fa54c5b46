using System;

namespace Cognex.GalnoRia.DataMan.DataObjects.Parameters
{
	/// <summary>
	/// Base of every parameter: the Show and State expressions that decide whether the controls
	/// bound to it are visible and enabled.
	/// </summary>
	public abstract class ElementParameter
	{
		#region Data Members

		private string mShow = "";
		private string mState = "";

		#endregion

		#region Properties

		/// <summary>
		/// The expression deciding visibility; never null, "" means no rule.
		/// </summary>
		public string Show
		{
			get { return mShow; }
			internal set { mShow = (value == null) ? "" : value; }
		}

		/// <summary>
		/// The expression deciding whether the parameter can be edited; never null, "" means no rule.
		/// </summary>
		public string State
		{
			get { return mState; }
			internal set { mState = (value == null) ? "" : value; }
		}

		#endregion
	}
}
