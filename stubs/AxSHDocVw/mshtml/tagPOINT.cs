// Stand-in for the mshtml interop struct tagPOINT (a point in pixels), as the browser's host interfaces use it.
namespace mshtml
{
	/// <summary>
	/// A point in pixels.
	/// </summary>
	public struct tagPOINT
	{
		public int x;
		public int y;
	}
}
