using System;
using System.Threading;
using System.Windows.Forms;

namespace Cognex.GalnoRia.DataMan.Utils
{
	/// <summary>
	/// Shows an exception that nothing else caught and ends the program, unless told not to.
	/// </summary>
	public class UnhandledExceptionHandler
	{
		/// <summary>
		/// When true, the program goes on after showing the exception.
		/// </summary>
		public static bool DoNotExit = false;

		/// <summary>
		/// When true, exceptions are neither shown nor end the program.
		/// </summary>
		public static bool IgnoreExceptions = false;

		/// <summary>
		/// Shows the exception and ends the program unless DoNotExit.
		/// </summary>
		public static void HandleUnhandledException(Exception e)
		{
			if (IgnoreExceptions)
			{
				return;
			}
			Debug.print(typeof(UnhandledExceptionHandler), 5, e);
			MessageBox.Show(e.ToString(), "Unhandled exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
			if (!DoNotExit)
			{
				Environment.Exit(1);
			}
		}

		/// <summary>
		/// Handles AppDomain.UnhandledException.
		/// </summary>
		public static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			HandleUnhandledException(e.ExceptionObject as Exception);
		}

		/// <summary>
		/// Handles Application.ThreadException.
		/// </summary>
		public static void OnGuiUnhandedException(object sender, ThreadExceptionEventArgs e)
		{
			HandleUnhandledException(e.Exception);
		}
	}
}
