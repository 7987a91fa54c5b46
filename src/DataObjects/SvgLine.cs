using System;

namespace Cognex.GalnoRia.DataMan.DataObjects
{
	/// <summary>
	/// One &lt;line&gt; of an SVG overlay, in the coordinates of the SVG's width and height.
	/// </summary>
	public class SvgLine
	{
		#region Fields
		private float mX1;
		private float mY1;
		private float mX2;
		private float mY2;
		#endregion

		#region Constructor
		/// <summary>
		/// A line from (x1, y1) to (x2, y2).
		/// </summary>
		public SvgLine(float x1, float y1, float x2, float y2)
		{
			mX1 = x1;
			mY1 = y1;
			mX2 = x2;
			mY2 = y2;
		}
		#endregion

		#region Properties
		/// <summary>
		/// X of the start point.
		/// </summary>
		public float X1
		{
			get { return mX1; }
		}

		/// <summary>
		/// Y of the start point.
		/// </summary>
		public float Y1
		{
			get { return mY1; }
		}

		/// <summary>
		/// X of the end point.
		/// </summary>
		public float X2
		{
			get { return mX2; }
		}

		/// <summary>
		/// Y of the end point.
		/// </summary>
		public float Y2
		{
			get { return mY2; }
		}
		#endregion
	}
}
