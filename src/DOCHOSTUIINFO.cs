using System.Runtime.InteropServices;

namespace Cognex.GalnoRia.DataMan.UI
{
	/// <summary>
	/// The host's settings that IDocHostUIHandler.GetHostInfo fills in for the browser.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DOCHOSTUIINFO
	{
		public uint cbSize;
		/// <summary>DOCHOSTUIINFOFLAG values, or-ed.</summary>
		public uint dwFlags;
		public uint dwDoubleClick;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pchHostCss;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pchHostNS;
	}
}
