using System;
using System.Drawing;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.DataObjects;

namespace Cognex.GalnoRia.DataMan.UIBase.Controls
{
	/// <summary>
	/// A PictureBox that draws the lines and texts of an SVG overlay over its image, scaled from
	/// the SVG size to the box's client size (the image is stretched to the same size).
	/// </summary>
	public class SvgOverlayPicutreBox : PictureBox
	{
		#region Fields
		private SvgData mSvgOverlay;
		#endregion

		#region Properties
		/// <summary>
		/// The overlay drawn over the image; null draws none.
		/// </summary>
		public SvgData SvgOverlay
		{
			get { return mSvgOverlay; }
			set
			{
				mSvgOverlay = value;
				Invalidate();
			}
		}
		#endregion

		#region Drawing
		/// <summary>
		/// Draws the image, then the overlay.
		/// </summary>
		protected override void OnPaint(PaintEventArgs pe)
		{
			// Mono draws a 24-bit image at its own size on screen as nothing and then nothing more on
			// that Graphics; a 32-bit copy of it is drawn instead.
			if (Image != null && Image.PixelFormat == System.Drawing.Imaging.PixelFormat.Format24bppRgb)
				using (Bitmap copy = new Bitmap(Image))
					pe.Graphics.DrawImage(copy, ClientRectangle);
			else
				base.OnPaint(pe);
			if (mSvgOverlay == null)
				return;
			float scaleWidth = ClientSize.Width / mSvgOverlay.SvgWidth;
			float scaleHeight = ClientSize.Height / mSvgOverlay.SvgHeight;
			foreach (SvgGroup group in mSvgOverlay.Groups)
				PaintGroup(group, pe.Graphics, scaleWidth, scaleHeight);
		}

		/// <summary>
		/// Draws a group in its stroke colour (0xRRGGBB), then its subgroups on top. Font sizes
		/// scale with the height, as in the results log's overlay.
		/// </summary>
		private void PaintGroup(SvgGroup group, Graphics graphics, float scaleWidth, float scaleHeight)
		{
			Color color = Color.FromArgb((group.Stroke >> 16) & 0xff, (group.Stroke >> 8) & 0xff, group.Stroke & 0xff);
			using (Pen pen = new Pen(color))
			using (Brush brush = new SolidBrush(color))
			{
				foreach (SvgLine line in group.Lines)
					graphics.DrawLine(pen, line.X1 * scaleWidth, line.Y1 * scaleHeight, line.X2 * scaleWidth, line.Y2 * scaleHeight);
				foreach (SvgText text in group.Texts)
				{
					float size = text.Size * scaleHeight;
					if (size <= 0)
						continue;
					using (Font font = new Font(text.Family, size))
						graphics.DrawString(text.Text, font, brush, text.X * scaleWidth, text.Y * scaleHeight);
				}
			}
			foreach (SvgGroup subGroup in group.SubGroups)
				PaintGroup(subGroup, graphics, scaleWidth, scaleHeight);
		}
		#endregion
	}
}
