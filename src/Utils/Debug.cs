using System;
using System.Diagnostics;

namespace Cognex.GalnoRia.DataMan.Utils
{
	/// <summary>
	/// Writes the program's debug messages to the trace output, one line each, with the time,
	/// the sender's type and the level.
	/// </summary>
	public class Debug
	{
		#region Level names

		// The callers name their levels in several ways; each name is an int constant, so that
		// every call site passes an int level.

		/// <summary>Levels of the validation settings.</summary>
		public static class Levels { public const int USER_DEBUG = 1; public const int DEVELOPER_DEBUG = 3; }
		/// <summary>Levels of the region of interest.</summary>
		public static class DebugLevel { public const int INFO = 1; public const int WARNING = 2; }
		/// <summary>Levels of the Code 93 dialog.</summary>
		public static class DebugLevels { public const int ERROR = 4; }
		/// <summary>Levels of the camera control and 1D settings.</summary>
		public static class Level { public const int Requirement = 1; public const int Warning = 2; public const int DEVELOPMENT = 3; public const int Alert = 4; }
		/// <summary>Levels of the system inputs.</summary>
		public static class dbgLevel { public const int Warning5 = 5; }
		/// <summary>Levels of the data formatting settings.</summary>
		public static class ExceptionLevel { public const int Information = 1; public const int Error = 4; }
		/// <summary>Levels of the process monitor.</summary>
		public static class Detail { public const int Low = 1; }
		/// <summary>Levels of the Codabar dialog.</summary>
		public static class WarnLevelEnum { public const int WARN_2 = 2; }
		/// <summary>Levels of the postal dialog.</summary>
		public static class eDebugLevels { public const int DEBUG_LEVEL_ERRORS = 4; }

		#endregion

		#region Static fields

		private static string mBrandingFolder;
		private static string mResourceBase;

		#endregion

		#region Static properties

		/// <summary>
		/// Sets the folder of the branded build, kept for the log.
		/// </summary>
		public static string BrandingFolder
		{
			set { mBrandingFolder = value; }
		}

		#endregion

		#region Static methods

		/// <summary>
		/// Sets the language resource base, kept for the log.
		/// </summary>
		public static void SetResourceBase(string resourceBase)
		{
			mResourceBase = resourceBase;
		}

		/// <summary>
		/// Writes a message.
		/// </summary>
		public static void print(object sender, int level, string message)
		{
			string senderName = sender == null ? "-" : (sender is Type ? ((Type)sender).Name : sender.GetType().Name);
			Trace.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " [" + level + "] " + senderName + ": " + message);
		}

		/// <summary>
		/// Writes an exception.
		/// </summary>
		public static void print(object sender, int level, Exception exception)
		{
			print(sender, level, exception == null ? "(null)" : exception.ToString());
		}

		/// <summary>
		/// Writes any object as its text.
		/// </summary>
		public static void print(object sender, int level, object message)
		{
			print(sender, level, message == null ? "(null)" : message.ToString());
		}

		#endregion
	}

	/// <summary>Levels of the results pane and the calibration dialog.</summary>
	public static class DebugLevel { public const int TRACE = 1; public const int WARNING = 2; public const int DebugUI = 3; }

	/// <summary>Levels of the RSS dialog.</summary>
	public static class verbosity { public const int DIALOG = 3; }

	/// <summary>
	/// Holds the trace levels of the Code 39 dialog.
	/// </summary>
	public static class Misc
	{
		/// <summary>Trace levels.</summary>
		public static class TraceLevel { public const int LIGHT = 1; }
	}
}
