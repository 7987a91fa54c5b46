using System;
using System.Drawing;
using System.Windows.Forms;

namespace Cognex.GalnoRia.DataMan.UIBase.Controls
{
	/// <summary>
	/// Shows an image in a replaceable PictureBox, sized by <see cref="ImageSizeMode"/> and a zoom
	/// factor, with scroll bars when it is larger than the view.
	/// </summary>
	public class Viewer : UserControl
	{
		#region Fields
		private PictureBox mPictureBox;
		private SizeMode mImageSizeMode = SizeMode.Fit;
		private float mZoomFactor = 1.0F;
		#endregion

		#region Constructor
		/// <summary>
		/// Creates the viewer with an SvgOverlayPicutreBox without overlay, which draws a 24-bit
		/// image as a 32-bit copy (Mono draws one shown at its own size as nothing).
		/// </summary>
		public Viewer()
		{
			AutoScroll = true;
			PictureBox = new SvgOverlayPicutreBox();
		}
		#endregion

		#region Properties
		/// <summary>
		/// The image shown (the PictureBox's image).
		/// </summary>
		public Image Image
		{
			get { return mPictureBox.Image; }
			set
			{
				mPictureBox.Image = value;
				LayoutPicture();
			}
		}

		/// <summary>
		/// How the image is sized in the view.
		/// </summary>
		public SizeMode ImageSizeMode
		{
			get { return mImageSizeMode; }
			set
			{
				mImageSizeMode = value;
				LayoutPicture();
			}
		}

		/// <summary>
		/// The PictureBox that shows the image; it may be replaced by a derived one (e.g. an
		/// SvgOverlayPicutreBox).
		/// </summary>
		public PictureBox PictureBox
		{
			get { return mPictureBox; }
			set
			{
				if (mPictureBox != null)
					Controls.Remove(mPictureBox);
				mPictureBox = value;
				mPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
				mPictureBox.ContextMenuStrip = ContextMenuStrip;
				Controls.Add(mPictureBox);
				LayoutPicture();
			}
		}
		#endregion

		#region Zoom
		/// <summary>
		/// Sets the zoom factor (1 = the size the size mode gives) and scrolls so that the image
		/// point at center (view coordinates) comes to the middle of the view.
		/// </summary>
		public void Zoom(Point center, float factor)
		{
			Rectangle old = mPictureBox.Bounds;
			float fx = old.Width > 0 ? (center.X - old.X) / (float)old.Width : 0.5F;
			float fy = old.Height > 0 ? (center.Y - old.Y) / (float)old.Height : 0.5F;
			mZoomFactor = factor;
			LayoutPicture();
			Size s = mPictureBox.Size;
			AutoScrollPosition = new Point((int)(fx * s.Width) - ClientSize.Width / 2, (int)(fy * s.Height) - ClientSize.Height / 2);
			LayoutPicture();
		}

		/// <summary>
		/// Like <see cref="Zoom"/>; a point with a negative coordinate means the middle of the view.
		/// </summary>
		public void Zoom2(Point center, float factor)
		{
			if (center.X < 0 || center.Y < 0)
				center = new Point(ClientSize.Width / 2, ClientSize.Height / 2);
			Zoom(center, factor);
		}
		#endregion

		#region Layout
		/// <summary>
		/// Lays the picture out again when the view changes size.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			LayoutPicture();
		}

		/// <summary>
		/// Passes the context menu on to the PictureBox, so it opens over the image too.
		/// </summary>
		protected override void OnContextMenuStripChanged(EventArgs e)
		{
			base.OnContextMenuStripChanged(e);
			if (mPictureBox != null)
				mPictureBox.ContextMenuStrip = ContextMenuStrip;
		}

		/// <summary>
		/// Sizes and places the PictureBox: the image size (or the view size without an image),
		/// scaled to fit for Fit (never enlarged) and ExpandImageToFit, times the zoom factor;
		/// centred unless DisplayFullImage; scrollable unless Center.
		/// </summary>
		private void LayoutPicture()
		{
			if (mPictureBox == null)
				return;
			Size view = ClientSize;
			Size size = mPictureBox.Image != null ? mPictureBox.Image.Size : view;
			float scale = 1.0F;
			if ((mImageSizeMode == SizeMode.Fit || mImageSizeMode == SizeMode.ExpandImageToFit) && size.Width > 0 && size.Height > 0)
			{
				scale = Math.Min(view.Width / (float)size.Width, view.Height / (float)size.Height);
				if (mImageSizeMode == SizeMode.Fit && scale > 1.0F)
					scale = 1.0F;
			}
			int width = (int)(size.Width * scale * mZoomFactor);
			int height = (int)(size.Height * scale * mZoomFactor);
			int x = 0, y = 0;
			if (mImageSizeMode == SizeMode.Center)
			{
				x = (view.Width - width) / 2;
				y = (view.Height - height) / 2;
			}
			else if (mImageSizeMode != SizeMode.DisplayFullImage)
			{
				x = Math.Max(0, (view.Width - width) / 2);
				y = Math.Max(0, (view.Height - height) / 2);
			}
			AutoScroll = mImageSizeMode != SizeMode.Center;
			mPictureBox.Bounds = new Rectangle(x + AutoScrollPosition.X, y + AutoScrollPosition.Y, width, height);
		}
		#endregion
	}
}
