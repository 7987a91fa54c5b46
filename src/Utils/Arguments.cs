using System;
using System.Collections;

namespace Cognex.GalnoRia.DataMan.Utils
{
	/// <summary>
	/// The command line as name/value pairs: <c>name=value</c> with an optional leading <c>-</c>,
	/// <c>--</c> or <c>/</c>; a bare <c>name</c> means "true".
	/// </summary>
	public class Arguments
	{
		private Hashtable mParameters = new Hashtable();

		/// <summary>
		/// Reads the arguments.
		/// </summary>
		public Arguments(string[] argv)
		{
			foreach (string arg in argv)
			{
				string text = arg.TrimStart('-', '/');
				int equals = text.IndexOf('=');
				if (equals < 0)
				{
					mParameters[text] = "true";
				}
				else
				{
					mParameters[text.Substring(0, equals)] = text.Substring(equals + 1);
				}
			}
		}

		/// <summary>
		/// The value of an argument, or null when it was not given.
		/// </summary>
		public string this[string name]
		{
			get { return (string)mParameters[name]; }
		}
	}
}
