using System;

namespace Cognex.GalnoRia.DataMan.UI
{
	/// <summary>
	/// Flags of DOCHOSTUIINFO.dwFlags.
	/// </summary>
	[Flags]
	public enum DOCHOSTUIINFOFLAG
	{
		/// <summary>No 3D border around the page.</summary>
		DOCHOSTUIFLAG_NO3DBORDER = 0x4,
		/// <summary>No scripts while the browser is inactive.</summary>
		DOCHOSTUIFLAG_DISABLE_SCRIPT_INACTIVE = 0x10
	}
}
