using System;

namespace Cognex.GalnoRia.DataMan.DataObjects
{
	/// <summary>
	/// One &lt;g&gt; of an SVG overlay: its stroke colour, its lines and texts, and the groups
	/// nested in it.
	/// </summary>
	public class SvgGroup
	{
		#region Fields
		private int mStroke;
		private SvgLine[] mLines;
		private SvgText[] mTexts;
		private SvgGroup[] mSubGroups;
		#endregion

		#region Constructor
		/// <summary>
		/// A group with stroke colour 0xRRGGBB, its lines, texts and nested groups.
		/// </summary>
		public SvgGroup(int stroke, SvgLine[] lines, SvgText[] texts, SvgGroup[] subGroups)
		{
			mStroke = stroke;
			mLines = lines;
			mTexts = texts;
			mSubGroups = subGroups;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Stroke colour as 0xRRGGBB (from stroke="#rrggbb"; a group without one takes its
		/// parent's).
		/// </summary>
		public int Stroke
		{
			get { return mStroke; }
		}

		/// <summary>
		/// The group's own lines (never null).
		/// </summary>
		public SvgLine[] Lines
		{
			get { return mLines; }
		}

		/// <summary>
		/// The group's own texts (never null).
		/// </summary>
		public SvgText[] Texts
		{
			get { return mTexts; }
		}

		/// <summary>
		/// The groups nested in this one (never null).
		/// </summary>
		public SvgGroup[] SubGroups
		{
			get { return mSubGroups; }
		}
		#endregion
	}
}
