namespace Cognex.GalnoRia.DataMan.Utils
{
	/// <summary>
	/// Checks the optional key files that unlock extra functions. This build holds no key to
	/// verify them with, so it authorises nothing: the checks stay in force.
	/// </summary>
	public class Authorization
	{
		/// <summary>
		/// Checks the key file at the given path; no key file is accepted.
		/// </summary>
		public static void CheckVsitKeyfile(string path)
		{
			Debug.print(typeof(Authorization), 3, "Key file not authorised: " + path);
		}

		/// <summary>
		/// Checks the optional device info file; nothing is authorised.
		/// </summary>
		public static void AuthorizeDeviceInfo(bool enable)
		{
			Debug.print(typeof(Authorization), 3, "Device info not authorised");
		}
	}
}
