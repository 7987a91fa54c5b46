using System.Collections;

namespace Cognex.GalnoRia.DataMan.Utils
{
	/// <summary>
	/// The firmware upgrade keys of a key file. A key counts only when it can be verified, and
	/// this build holds no key to verify one with: the store lists no upgrade key, whatever the
	/// file holds, so the latest allowed version comes from the reader's own versions.
	/// </summary>
	public class UpgradeKeyStore : IEnumerable
	{
		private ArrayList mKeys = new ArrayList();

		/// <summary>
		/// Opens the key file at the given path.
		/// </summary>
		public UpgradeKeyStore(string keyFilePath)
		{
			Debug.print(this, 3, "No verifiable upgrade key in " + keyFilePath);
		}

		/// <summary>
		/// Enumerates the verified keys.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return mKeys.GetEnumerator();
		}
	}
}
