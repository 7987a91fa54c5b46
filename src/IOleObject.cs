using System.Runtime.InteropServices;

namespace Cognex.GalnoRia.DataMan.UI
{
	/// <summary>
	/// OLE object (IOleObject), the help browser's object as GetOcx() returns it. Only its first slot,
	/// SetClientSite, is declared: it is the one FormMain calls.
	/// </summary>
	[ComImport, Guid("00000112-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IOleObject
	{
		void SetClientSite([MarshalAs(UnmanagedType.Interface)] IOleClientSite pClientSite);
	}
}
