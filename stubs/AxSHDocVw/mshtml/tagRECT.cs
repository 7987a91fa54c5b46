// Stand-in for the mshtml interop struct tagRECT (a rectangle in pixels), as the browser's host interfaces use it.
namespace mshtml
{
	/// <summary>
	/// A rectangle in pixels.
	/// </summary>
	public struct tagRECT
	{
		public int left;
		public int top;
		public int right;
		public int bottom;
	}
}
