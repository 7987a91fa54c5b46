using System;
using System.Drawing;
using System.Windows.Forms;

namespace Cognex.GalnoRia.DataMan.UIBase.Controls
{
	/// <summary>
	/// A status bar that draws a progress bar (Minimum..Maximum, Value) in the panel at
	/// ProgressBarPanelIndex. That panel must have the style OwnerDraw.
	/// </summary>
	public class StatusBarProgress : StatusBar
	{
		#region Fields
		private int mMinimum = 0;
		private int mMaximum = 100;
		private int mValue = 0;
		private int mProgressBarPanelIndex = -1;
		#endregion

		#region Properties
		/// <summary>Lower end of the range; a larger Value follows it.</summary>
		public int Minimum
		{
			get { return mMinimum; }
			set
			{
				mMinimum = value;
				if (mMaximum < value) mMaximum = value;
				if (mValue < value) mValue = value;
				Invalidate();
			}
		}

		/// <summary>Upper end of the range; a smaller Value follows it.</summary>
		public int Maximum
		{
			get { return mMaximum; }
			set
			{
				mMaximum = value;
				if (mMinimum > value) mMinimum = value;
				if (mValue > value) mValue = value;
				Invalidate();
			}
		}

		/// <summary>Current position; outside Minimum..Maximum throws ArgumentOutOfRangeException.</summary>
		public int Value
		{
			get { return mValue; }
			set
			{
				if (value < mMinimum || value > mMaximum)
					throw new ArgumentOutOfRangeException("Value");
				mValue = value;
				Invalidate();
			}
		}

		/// <summary>Index of the (owner-drawn) panel that shows the bar.</summary>
		public int ProgressBarPanelIndex
		{
			get { return mProgressBarPanelIndex; }
			set { mProgressBarPanelIndex = value; Invalidate(); }
		}
		#endregion

		#region Drawing
		/// <summary>
		/// Draws the bar in the progress panel.
		/// </summary>
		protected override void OnDrawItem(StatusBarDrawItemEventArgs sbdevent)
		{
			base.OnDrawItem(sbdevent);
			if (mProgressBarPanelIndex < 0 || mProgressBarPanelIndex >= Panels.Count || sbdevent.Panel != Panels[mProgressBarPanelIndex])
				return;
			Rectangle r = sbdevent.Bounds;
			r.Inflate(-1, -1);
			int range = mMaximum - mMinimum;
			int width = range > 0 ? (int)((long)r.Width * (mValue - mMinimum) / range) : 0;
			sbdevent.Graphics.FillRectangle(SystemBrushes.Control, r);
			sbdevent.Graphics.FillRectangle(SystemBrushes.Highlight, r.X, r.Y, width, r.Height);
		}
		#endregion
	}
}
