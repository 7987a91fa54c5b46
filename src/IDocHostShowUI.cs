/*
 * Declares the COM interface the hosted browser calls for its message boxes and help, so the host
 * can handle them itself.
 */
using System;
using System.Runtime.InteropServices;

namespace Cognex.GalnoRia.DataMan.UI
{
	/// <summary>
	/// The browser host's message box and help handler (IDocHostShowUI).
	/// </summary>
	[ComImport, Guid("C4D244B0-D43E-11CF-893B-00AA00BDCE1A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDocHostShowUI
	{
		/// <summary>
		/// PreserveSig returns the uint as the raw HRESULT instead of throwing on failure codes;
		/// lpResult carries the message box's answer.
		/// </summary>
		[PreserveSig]
		uint ShowMessage(IntPtr hwnd, [MarshalAs(UnmanagedType.LPWStr)] string msgText, [MarshalAs(UnmanagedType.LPWStr)] string msgCaption, uint dwType, [MarshalAs(UnmanagedType.LPWStr)] string lpstrHelpFile, uint dwHelpContext, out int lpResult);
		/// <summary>
		/// Also returns its HRESULT unchanged.
		/// </summary>
		[PreserveSig]
		uint ShowHelp(IntPtr hwnd, [MarshalAs(UnmanagedType.LPWStr)] string pszHelpFile, uint uCommand, uint dwData, mshtml.tagPOINT ptMouse, [MarshalAs(UnmanagedType.IDispatch)] object pDispatchObjectHit);
	}
}
