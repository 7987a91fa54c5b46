/*
 * Declares the COM interface the help browser uses to ask its host about context menus, host
 * flags, accelerator keys, drop target, external object, URL translation and data filtering; calls
 * go by slot position, so reordering or removing a member shifts every later slot.
 */
using System;
using System.Runtime.InteropServices;

namespace Cognex.GalnoRia.DataMan.UI
{
	/// <summary>
	/// The browser host's user interface handler (IDocHostUIHandler): context menu, host flags, accelerator
	/// keys and drop target of the help browser. The members are in the interface's slot order.
	/// </summary>
	[ComImport, Guid("bd3f23c0-d43e-11cf-893b-00aa00bdce1a"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDocHostUIHandler
	{
		/// <summary>
		/// PreserveSig passes the returned uint to the browser unchanged as the HRESULT, so the
		/// implementation picks the result code instead of throwing.
		/// </summary>
		[PreserveSig]
		uint ShowContextMenu(uint dwID, ref mshtml.tagPOINT ppt, [MarshalAs(UnmanagedType.IUnknown)] object pcmdtReserved, [MarshalAs(UnmanagedType.IDispatch)] object pdispReserved);
		/// <summary>
		/// Without PreserveSig, an exception thrown here reaches the browser as a failure HRESULT.
		/// </summary>
		void GetHostInfo(ref DOCHOSTUIINFO theHostUIInfo);
		void ShowUI(uint dwID, ref object pActiveObject, ref object pCommandTarget, ref object pFrame, ref object pDoc);
		void HideUI();
		void UpdateUI();
		void EnableModeless(int fEnable);
		void OnDocWindowActivate(int fActivate);
		void OnFrameWindowActivate(int fActivate);
		void ResizeBorder(ref mshtml.tagRECT prcBorder, int pUIWindow, int fRameWindow);
		[PreserveSig]
		uint TranslateAccelerator(ref tagMSG lpMsg, ref Guid pguidCmdGroup, uint nCmdID);
		void GetOptionKeyPath([MarshalAs(UnmanagedType.LPWStr)] ref string pchKey, uint dw);
		/// <summary>
		/// Returns an int HRESULT and hands back the chosen drop target through the out parameter.
		/// </summary>
		[PreserveSig]
		int GetDropTarget(FormMain.IDropTarget pDropTarget, out FormMain.IDropTarget ppDropTarget);
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetExternal();
		[PreserveSig]
		uint TranslateUrl(uint dwTranslate, [MarshalAs(UnmanagedType.LPWStr)] string URLIn, [MarshalAs(UnmanagedType.LPWStr)] ref string URLOut);
		System.Windows.Forms.IDataObject FilterDataObject(System.Windows.Forms.IDataObject pDO);
	}
}
