// Stand-in for TD.SandBar.ToolBar: a bar of buttons, a real control that draws its items itself. Mouse events
// are raised in the bar's own coordinates before the bar handles them: a press and release on the same enabled
// button raises that button's Activate. Buttons are 23 x 22 pixels, side by side from x = 8 (after the grip) at
// y = 2, so on a bar whose first two buttons are visible the second covers x 31..53, y 2..23.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace TD.SandBar
{
	/// <summary>
	/// A toolbar: a control showing its Items as buttons, laid out by the ToolBarContainer it is docked in.
	/// </summary>
	public class ToolBar : Control
	{
		#region Nested types

		/// <summary>
		/// Where an item is drawn on the bar.
		/// </summary>
		internal class ItemPlace
		{
			public ToolbarItemBase Item;
			public Rectangle Bounds;

			public ItemPlace(ToolbarItemBase item, Rectangle bounds)
			{
				Item = item;
				Bounds = bounds;
			}
		}

		#endregion

		#region Constants

		/// <summary>Width of the grip before the first button.</summary>
		internal const int GripWidth = 8;
		/// <summary>Width of a button.</summary>
		internal const int ButtonWidth = 23;
		/// <summary>Height of a button.</summary>
		internal const int ButtonHeight = 22;
		/// <summary>Distance of the buttons from the top of the bar.</summary>
		internal const int ButtonTop = 2;

		#endregion

		#region Fields

		private ToolbarItemCollection mItems;
		private ImageList mImageList;
		private bool mAddRemoveButtonsVisible = true;
		private bool mDrawActionsButton = true;
		private int mDockLine;
		private Guid mGuid = Guid.Empty;
		private bool mOwnVisible = true;
		private int mDockOrder;
		private bool mDockOrderSet;
		private ToolTip mToolTip;
		private Timer mToolTipTimer;

		/// <summary>The item under the mouse, or null.</summary>
		internal ToolbarItemBase mHot;
		/// <summary>The item the left button went down on and is still held, or null.</summary>
		internal ToolbarItemBase mPressed;

		#endregion

		#region Constructor

		/// <summary>
		/// Creates an empty bar.
		/// </summary>
		public ToolBar()
		{
			mItems = new ToolbarItemCollection(this);
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.Selectable, false);
		}

		#endregion

		#region Properties

		/// <summary>
		/// The bar's items, drawn left to right.
		/// </summary>
		public ToolbarItemCollection Items
		{
			get { return mItems; }
		}

		/// <summary>
		/// The images that the items' ImageIndex points into.
		/// </summary>
		public ImageList ImageList
		{
			get { return mImageList; }
			set { mImageList = value; ItemsChanged(); }
		}

		/// <summary>
		/// Whether the bar offers to add or remove buttons (no such offer here).
		/// </summary>
		public bool AddRemoveButtonsVisible
		{
			get { return mAddRemoveButtonsVisible; }
			set { mAddRemoveButtonsVisible = value; }
		}

		/// <summary>
		/// Whether the bar draws a button for its actions (no such button here).
		/// </summary>
		public bool DrawActionsButton
		{
			get { return mDrawActionsButton; }
			set { mDrawActionsButton = value; }
		}

		/// <summary>
		/// The row (top or bottom dock) the bar is laid out in; rows are stacked in ascending order.
		/// </summary>
		public int DockLine
		{
			get { return mDockLine; }
			set { mDockLine = value; LayoutParent(); }
		}

		/// <summary>
		/// The bar's identity for saved layouts (no layouts are saved here).
		/// </summary>
		public Guid Guid
		{
			get { return mGuid; }
			set { mGuid = value; }
		}

		#endregion

		#region Internal

		/// <summary>
		/// The visibility last set on the bar itself, whether or not its form is on screen.
		/// </summary>
		internal bool OwnVisible
		{
			get { return mOwnVisible; }
		}

		/// <summary>
		/// The bar's place in its row: its left edge when its dock first laid it out.
		/// </summary>
		internal int DockOrder
		{
			get
			{
				if (!mDockOrderSet)
				{
					mDockOrder = Left;
					mDockOrderSet = true;
				}
				return mDockOrder;
			}
		}

		/// <summary>
		/// The size the bar wants in a top or bottom dock.
		/// </summary>
		internal virtual Size PreferredBarSize
		{
			get { return new Size(GripWidth + LayoutItems().Count * ButtonWidth + 3, ButtonTop + ButtonHeight + 2); }
		}

		/// <summary>
		/// Called when an item, the item list or the images change: lays the dock out and draws again.
		/// </summary>
		internal void ItemsChanged()
		{
			LayoutParent();
			Invalidate();
		}

		/// <summary>
		/// The visible items and where they are drawn.
		/// </summary>
		internal virtual ArrayList LayoutItems()
		{
			ArrayList places = new ArrayList();
			int x = GripWidth;
			foreach (ToolbarItemBase item in mItems)
			{
				if (item.Visible)
				{
					places.Add(new ItemPlace(item, new Rectangle(x, ButtonTop, ButtonWidth, ButtonHeight)));
					x += ButtonWidth;
				}
			}
			return places;
		}

		/// <summary>
		/// The place of the visible item at the given point, or null.
		/// </summary>
		internal ItemPlace PlaceAt(Point p)
		{
			foreach (ItemPlace place in LayoutItems())
			{
				if (place.Bounds.Contains(p))
				{
					return place;
				}
			}
			return null;
		}

		/// <summary>
		/// The left button went down on an enabled item.
		/// </summary>
		internal virtual void ItemPressed(ItemPlace place)
		{
		}

		/// <summary>
		/// The left button was released on the enabled item it went down on: raises its Activate.
		/// </summary>
		internal virtual void ItemClicked(ItemPlace place)
		{
			place.Item.PerformActivate();
		}

		/// <summary>
		/// Draws an item in its place: its image in a raised edge, lighter under the mouse, pressed while checked
		/// or held, grey while disabled.
		/// </summary>
		internal virtual void DrawItem(Graphics g, ItemPlace place)
		{
			Rectangle r = place.Bounds;
			ToolbarItemBase item = place.Item;
			bool down = item.Checked || (item == mPressed && item == mHot);
			if (item.Checked || (item == mHot && item.Enabled))
			{
				using (Brush b = new SolidBrush(item.Checked ? ControlPaint.LightLight(BackColor) : ControlPaint.Light(BackColor)))
				{
					g.FillRectangle(b, r);
				}
			}
			if (down)
			{
				ControlPaint.DrawBorder3D(g, r, Border3DStyle.SunkenOuter);
			}
			else if (item.Enabled)
			{
				ControlPaint.DrawBorder3D(g, r, Border3DStyle.Raised);
			}
			else
			{
				ControlPaint.DrawBorder(g, r, SystemColors.GrayText, ButtonBorderStyle.Solid);
			}
			Image image = item.GetImage(mImageList);
			if (image != null)
			{
				Rectangle ir = new Rectangle(r.X + (r.Width - 16) / 2, r.Y + (r.Height - 16) / 2, 16, 16);
				if (down)
				{
					ir.Offset(1, 1);
				}
				DrawImage(g, image, ir, item.Enabled);
			}
		}

		/// <summary>
		/// Draws the grip at the left end of the bar.
		/// </summary>
		internal virtual void DrawGrip(Graphics g)
		{
			for (int y = 4; y < Height - 4; y += 3)
			{
				ControlPaint.DrawBorder3D(g, new Rectangle(3, y, 2, 2), Border3DStyle.RaisedInner);
			}
		}

		/// <summary>
		/// Draws an image into a rectangle, grey and faint when disabled.
		/// </summary>
		internal static void DrawImage(Graphics g, Image image, Rectangle r, bool enabled)
		{
			if (enabled)
			{
				g.DrawImage(image, r);
				return;
			}
			ColorMatrix grey = new ColorMatrix(new float[][] {
				new float[] { 0.3f, 0.3f, 0.3f, 0, 0 },
				new float[] { 0.59f, 0.59f, 0.59f, 0, 0 },
				new float[] { 0.11f, 0.11f, 0.11f, 0, 0 },
				new float[] { 0, 0, 0, 0.4f, 0 },
				new float[] { 0, 0, 0, 0, 1 } });
			using (ImageAttributes attributes = new ImageAttributes())
			{
				attributes.SetColorMatrix(grey);
				g.DrawImage(image, r, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
			}
		}

		/// <summary>
		/// Raises VisibleChanged when the dock that holds the bar is hidden.
		/// </summary>
		internal void DockHidden(EventArgs e)
		{
			OnVisibleChanged(e);
		}

		/// <summary>
		/// Lays out the dock that holds the bar.
		/// </summary>
		internal void LayoutParent()
		{
			if (Parent != null)
			{
				Parent.PerformLayout();
			}
		}

		#endregion

		#region Tool tips

		/// <summary>
		/// Shows the ToolTipText of the item under the mouse below it, half a second after the mouse came to it.
		/// </summary>
		private void ToolTipTimer_Tick(object sender, EventArgs e)
		{
			mToolTipTimer.Stop();
			if (mHot == null || String.IsNullOrEmpty(mHot.ToolTipText))
			{
				return;
			}
			foreach (ItemPlace place in LayoutItems())
			{
				if (place.Item == mHot)
				{
					if (mToolTip == null)
					{
						mToolTip = new ToolTip();
					}
					mToolTip.Show(mHot.ToolTipText, this, place.Bounds.Left, place.Bounds.Bottom + 2, 5000);
				}
			}
		}

		private void HideToolTip()
		{
			if (mToolTipTimer != null)
			{
				mToolTipTimer.Stop();
			}
			if (mToolTip != null)
			{
				mToolTip.Hide(this);
			}
		}

		#endregion

		#region Control

		protected override void SetVisibleCore(bool value)
		{
			mOwnVisible = value;
			base.SetVisibleCore(value);
			LayoutParent();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			DrawGrip(g);
			foreach (ItemPlace place in LayoutItems())
			{
				DrawItem(g, place);
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			HideToolTip();
			if (e.Button != MouseButtons.Left)
			{
				return;
			}
			ItemPlace place = PlaceAt(e.Location);
			if (place != null && place.Item.Enabled)
			{
				mPressed = place.Item;
				mHot = place.Item;
				Capture = true;
				Invalidate();
				ItemPressed(place);
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (e.Button != MouseButtons.Left || mPressed == null)
			{
				return;
			}
			ToolbarItemBase pressed = mPressed;
			mPressed = null;
			Capture = false;
			Invalidate();
			ItemPlace place = PlaceAt(e.Location);
			if (place != null && place.Item == pressed && pressed.Enabled)
			{
				ItemClicked(place);
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			ItemPlace place = PlaceAt(e.Location);
			ToolbarItemBase hot = place == null ? null : place.Item;
			if (hot != mHot)
			{
				mHot = hot;
				Invalidate();
				HideToolTip();
				if (hot != null && !String.IsNullOrEmpty(hot.ToolTipText) && mPressed == null)
				{
					if (mToolTipTimer == null)
					{
						mToolTipTimer = new Timer();
						mToolTipTimer.Interval = 500;
						mToolTipTimer.Tick += new EventHandler(ToolTipTimer_Tick);
					}
					mToolTipTimer.Start();
				}
			}
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			HideToolTip();
			if (mHot != null && mPressed == null)
			{
				mHot = null;
				Invalidate();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				HideToolTip();
				if (mToolTip != null)
				{
					mToolTip.Dispose();
					mToolTip = null;
				}
				if (mToolTipTimer != null)
				{
					mToolTipTimer.Dispose();
					mToolTipTimer = null;
				}
			}
			base.Dispose(disposing);
		}

		#endregion
	}
}
