using System;
using System.Runtime.InteropServices;

namespace Cognex.GalnoRia.DataMan.UI
{
	/// <summary>
	/// Storage medium kinds of FORMATETC and STGMEDIUM (FormMain's nested data-transfer declarations).
	/// </summary>
	[Flags]
	public enum TYMED
	{
		TYMED_NULL = 0,
		TYMED_HGLOBAL = 1,
		TYMED_FILE = 2,
		TYMED_ISTREAM = 4,
		TYMED_ISTORAGE = 8,
		TYMED_GDI = 16,
		TYMED_MFPICT = 32,
		TYMED_ENHMF = 64
	}

	/// <summary>
	/// A storage medium of a data transfer (FormMain.IDataObject's GetData, GetDataHere and SetData).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct STGMEDIUM
	{
		public TYMED tymed;
		public IntPtr unionmember;
		[MarshalAs(UnmanagedType.IUnknown)]
		public object pUnkForRelease;
	}

	/// <summary>
	/// Enumerator of data formats (FormMain.IDataObject.EnumFormatEtc). Nothing calls it, so no method is
	/// declared.
	/// </summary>
	[ComImport, Guid("00000103-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IEnumFORMATETC
	{
	}
}
