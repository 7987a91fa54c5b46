using System;

namespace Cognex.GalnoRia.DataMan.DataObjects
{
	/// <summary>
	/// One &lt;text&gt; of an SVG overlay: a string drawn at (X, Y) in font Family of size Size,
	/// in the coordinates of the SVG's width and height.
	/// </summary>
	public class SvgText
	{
		#region Fields
		private float mX;
		private float mY;
		private float mSize;
		private string mFamily;
		private string mText;
		#endregion

		#region Constructor
		/// <summary>
		/// A text at (x, y) with font size and family.
		/// </summary>
		public SvgText(float x, float y, float size, string family, string text)
		{
			mX = x;
			mY = y;
			mSize = size;
			mFamily = family;
			mText = text;
		}
		#endregion

		#region Properties
		/// <summary>
		/// X of the text position.
		/// </summary>
		public float X
		{
			get { return mX; }
		}

		/// <summary>
		/// Y of the text position.
		/// </summary>
		public float Y
		{
			get { return mY; }
		}

		/// <summary>
		/// Font size (font-size).
		/// </summary>
		public float Size
		{
			get { return mSize; }
		}

		/// <summary>
		/// Font family name (font-family).
		/// </summary>
		public string Family
		{
			get { return mFamily; }
		}

		/// <summary>
		/// The text itself.
		/// </summary>
		public string Text
		{
			get { return mText; }
		}
		#endregion
	}
}
