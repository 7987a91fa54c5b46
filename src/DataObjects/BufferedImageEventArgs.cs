using System;
using System.Drawing;

namespace Cognex.GalnoRia.DataMan.DataObjects
{
	/// <summary>
	/// Handles the image of a buffered image slot.
	/// </summary>
	public delegate void BufferedImageHandler(object sender, BufferedImageEventArgs e);

	/// <summary>
	/// Carries the image of one buffered image slot of the reader.
	/// </summary>
	public class BufferedImageEventArgs : EventArgs
	{
		#region Fields
		private int mNum;
		private Image mImage;
		#endregion

		#region Constructor
		/// <summary>
		/// Creates the event arguments for the given slot and its image (null allowed).
		/// </summary>
		public BufferedImageEventArgs(int num, Image image)
		{
			mNum = num;
			mImage = image;
		}
		#endregion

		#region Properties
		/// <summary>
		/// The slot number.
		/// </summary>
		public int Num
		{
			get { return mNum; }
		}

		/// <summary>
		/// The slot's image; null when the slot is empty.
		/// </summary>
		public Image Image
		{
			get { return mImage; }
		}
		#endregion
	}
}
