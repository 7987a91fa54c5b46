using System.Resources;

namespace Cognex.GalnoRia.DataMan.UI.Resources
{
	/// <summary>
	/// The program's strings. The table is chosen by ResourceBase ("Strings_en" and so on);
	/// "Strings_en" is the default and the only table shipped.
	/// </summary>
	public class UIResources
	{
		private static ResourceManager mResourceManager = CreateManager("Strings_en");

		private static ResourceManager CreateManager(string resourceBase)
		{
			return new ResourceManager(typeof(UIResources).Namespace + "." + resourceBase, typeof(UIResources).Assembly);
		}

		/// <summary>
		/// Selects the string table, e.g. "Strings_en".
		/// </summary>
		public static string ResourceBase
		{
			set { mResourceManager = CreateManager(value); }
		}

		/// <summary>
		/// The string of a key, or null for an unknown key.
		/// </summary>
		public static string GetString(string key)
		{
			return mResourceManager.GetString(key);
		}

		/// <summary>
		/// The string of a key with its {0}... filled from the arguments.
		/// </summary>
		public static string FormatString(string key, params object[] args)
		{
			return string.Format(GetString(key), args);
		}
	}
}
