using System;
using System.Runtime.InteropServices;

namespace Cognex.GalnoRia.DataMan.UI
{
	/// <summary>
	/// A window message as IDocHostUIHandler.TranslateAccelerator receives it. wParam and lParam have the
	/// 32-bit widths that FormMain's code works with.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct tagMSG
	{
		public IntPtr hwnd;
		public uint message;
		public uint wParam;
		public int lParam;
		public uint time;
		public mshtml.tagPOINT pt;
	}
}
