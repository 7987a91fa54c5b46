using System.Runtime.InteropServices;

namespace Cognex.GalnoRia.DataMan.UI
{
	/// <summary>
	/// OLE document site (IOleDocumentSite): lets a document object ask its site to activate it.
	/// </summary>
	[ComImport, Guid("b722bcc7-4e68-101b-a2bc-00aa00404770"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IOleDocumentSite
	{
		void ActivateMe([MarshalAs(UnmanagedType.Interface)] ref object pViewToActivate);
	}
}
