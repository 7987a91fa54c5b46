using System;
using System.Drawing;

namespace Cognex.GalnoRia.DataMan.DataObjects
{
	/// <summary>
	/// An image from the reader together with its SVG overlay; either may be null.
	/// </summary>
	public class Snapshot
	{
		#region Fields
		private Image mSnapshotImage;
		private SvgData mSvgData;
		#endregion

		#region Constructor
		/// <summary>
		/// A snapshot of an image and its overlay (each may be null).
		/// </summary>
		public Snapshot(Image image, SvgData svg)
		{
			mSnapshotImage = image;
			mSvgData = svg;
		}
		#endregion

		#region Properties
		/// <summary>
		/// The image, or null.
		/// </summary>
		public Image SnapshotImage
		{
			get { return mSnapshotImage; }
		}

		/// <summary>
		/// The SVG overlay, or null.
		/// </summary>
		public SvgData SvgData
		{
			get { return mSvgData; }
		}
		#endregion
	}
}
