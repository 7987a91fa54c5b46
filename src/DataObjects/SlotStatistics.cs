using System;
using System.Drawing;

namespace Cognex.GalnoRia.DataMan.DataObjects
{
	/// <summary>
	/// One filled image slot of the reader's process monitor.
	/// </summary>
	public class SlotStatistics
	{
		#region Data Members

		private Image mThumbnailImage;

		#endregion

		#region Constructor

		internal SlotStatistics(Image thumbnailImage)
		{
			mThumbnailImage = thumbnailImage;
		}

		#endregion

		#region Properties

		/// <summary>
		/// The slot's thumbnail, null when the reader sent none.
		/// </summary>
		public Image ThumbnailImage
		{
			get { return mThumbnailImage; }
		}

		#endregion
	}
}
