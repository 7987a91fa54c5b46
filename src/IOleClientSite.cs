using System.Runtime.InteropServices;

namespace Cognex.GalnoRia.DataMan.UI
{
	/// <summary>
	/// OLE client site (IOleClientSite): the container side of an embedded object. FormMain is the help
	/// browser's client site.
	/// </summary>
	[ComImport, Guid("00000118-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IOleClientSite
	{
		void SaveObject();
		void GetMoniker(uint dwAssign, uint dwWhichMoniker, [MarshalAs(UnmanagedType.Interface)] ref object ppmk);
		void GetContainer([MarshalAs(UnmanagedType.Interface)] ref object ppContainer);
		void ShowObject();
		void OnShowWindow([MarshalAs(UnmanagedType.Bool)] bool fShow);
		void RequestNewObjectLayout();
	}
}
