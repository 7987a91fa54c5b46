// Stand-in for TD.SandBar.ToolBarContainer: a dock at one edge of the form that holds bars. A top or bottom dock
// lays its visible bars out in rows by DockLine (ascending), left to right in the order of their left edges when
// first laid out (as the designer placed them), each at its preferred size (a MenuBar takes the rest of its row),
// and takes the height of its rows. A left or right dock gives its visible bars its whole area below a 2-pixel
// margin, and takes no width while it shows no bar. Hiding a dock raises VisibleChanged of its shown bars.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace TD.SandBar
{
	/// <summary>
	/// A dock for bars, docked at an edge of the form.
	/// </summary>
	public class ToolBarContainer : Control
	{
		#region Nested types

		/// <summary>
		/// Orders bars by their place in their row.
		/// </summary>
		private class OrderComparer : IComparer
		{
			public int Compare(object x, object y)
			{
				return ((ToolBar)x).DockOrder.CompareTo(((ToolBar)y).DockOrder);
			}
		}

		#endregion

		#region Fields

		private Guid mGuid = Guid.Empty;
		private SandBarManager mManager;
		private bool mInLayout;
		/// <summary>The width of a side dock before it emptied; 0 while it is not emptied.</summary>
		private int mSideWidth;

		#endregion

		#region Properties

		/// <summary>
		/// The dock's identity for saved layouts (no layouts are saved here).
		/// </summary>
		public Guid Guid
		{
			get { return mGuid; }
			set { mGuid = value; }
		}

		/// <summary>
		/// The manager of the form's bars.
		/// </summary>
		public SandBarManager Manager
		{
			get { return mManager; }
			set { mManager = value; }
		}

		#endregion

		#region Control

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			PerformLayout();
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			// Windows Forms raises VisibleChanged of the shown bars when their dock is hidden; Mono does not.
			if (!Visible)
			{
				foreach (Control control in Controls)
				{
					ToolBar bar = control as ToolBar;
					if (bar != null && bar.OwnVisible)
					{
						bar.DockHidden(e);
					}
				}
			}
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			if (mInLayout)
			{
				return;
			}
			mInLayout = true;
			try
			{
				if (Dock == DockStyle.Top || Dock == DockStyle.Bottom)
				{
					LayoutRows();
				}
				else
				{
					// A side dock with no bar shown takes no room; it gets its width back when a bar is shown again.
					bool anyShown = false;
					foreach (Control control in Controls)
					{
						ToolBar bar = control as ToolBar;
						anyShown |= bar != null && bar.OwnVisible;
					}
					if (!anyShown && Width > 0)
					{
						// Mono gives an emptied dock its old width back (a window has no zero width); it keeps the first.
						if (mSideWidth == 0)
						{
							mSideWidth = Width;
						}
						Width = 0;
					}
					else if (anyShown && mSideWidth > 0)
					{
						Width = mSideWidth;
						mSideWidth = 0;
					}
					foreach (Control control in Controls)
					{
						ToolBar bar = control as ToolBar;
						if (bar != null && bar.OwnVisible)
						{
							bar.Bounds = new Rectangle(0, 2, Width, Math.Max(0, Height - 2));
						}
					}
				}
			}
			finally
			{
				mInLayout = false;
			}
		}

		#endregion

		#region Private

		private void LayoutRows()
		{
			SortedList lines = new SortedList();
			foreach (Control control in Controls)
			{
				ToolBar bar = control as ToolBar;
				if (bar == null || !bar.OwnVisible)
				{
					continue;
				}
				ArrayList line = (ArrayList)lines[bar.DockLine];
				if (line == null)
				{
					line = new ArrayList();
					lines[bar.DockLine] = line;
				}
				line.Add(bar);
			}
			int y = 0;
			foreach (ArrayList line in lines.Values)
			{
				line.Sort(new OrderComparer());
				int height = 0;
				foreach (ToolBar bar in line)
				{
					height = Math.Max(height, bar.PreferredBarSize.Height);
				}
				int x = 2;
				foreach (ToolBar bar in line)
				{
					int width = bar is MenuBar ? Math.Max(0, Width - x) : bar.PreferredBarSize.Width;
					bar.Bounds = new Rectangle(x, y, width, height);
					x += width + 2;
				}
				y += height;
			}
			if (Height != y)
			{
				Height = y;
			}
		}

		#endregion
	}
}
