using System.Drawing;

namespace Cognex.GalnoRia.DataMan.Utils
{
	/// <summary>
	/// The branding of a branded build. This build carries no branding: every member is null, and
	/// the callers then use their defaults.
	/// </summary>
	public class CompanySpecificResources
	{
		/// <summary>The branded window title.</summary>
		public static string ApplicationTitle { get { return null; } }
		/// <summary>The branded window icon.</summary>
		public static Icon ApplicationIcon { get { return null; } }
		/// <summary>The branded about text.</summary>
		public static string AboutText { get { return null; } }
		/// <summary>The branded copyright text.</summary>
		public static string AboutCopyrightText { get { return null; } }
		/// <summary>The branded link of the about dialog.</summary>
		public static string AboutLinkText { get { return null; } }
		/// <summary>The branded knowledge base file.</summary>
		public static string KnowledgebaseLocation { get { return null; } }
		/// <summary>The branded folder below the application data folder.</summary>
		public static string ApplicationDataFolder { get { return null; } }
		/// <summary>The branded folder below the common program files folder.</summary>
		public static string ProgramFilesSubFolder { get { return null; } }
	}
}
