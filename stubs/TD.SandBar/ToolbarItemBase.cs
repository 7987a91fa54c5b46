// Stand-in for TD.SandBar.ToolbarItemBase: the base of every menu and toolbar item. An item is no control of
// its own; the bar that holds it draws it and raises its Activate event on a click.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TD.SandBar
{
	/// <summary>
	/// Base of the menu and toolbar items. Every property reads back the value last set.
	/// </summary>
	public abstract class ToolbarItemBase : Component
	{
		#region Fields

		private string mText = "";
		private string mToolTipText = "";
		private Icon mIcon;
		private Bitmap mIconBitmap;
		private Image mImage;
		private int mImageIndex = -1;
		private bool mEnabled = true;
		private bool mVisible = true;
		private bool mChecked;

		/// <summary>
		/// The bar or menu item whose Items hold this item; null while it is in none.
		/// </summary>
		internal object mOwner;

		#endregion

		#region Events

		/// <summary>
		/// Raised when the user clicks the item or presses its shortcut key.
		/// </summary>
		public event EventHandler Activate;

		#endregion

		#region Properties

		/// <summary>
		/// The item's text (the menu text; toolbar buttons show their image only).
		/// </summary>
		public string Text
		{
			get { return mText; }
			set { mText = value; Changed(); }
		}

		/// <summary>
		/// The text shown while the mouse rests on a toolbar button.
		/// </summary>
		public string ToolTipText
		{
			get { return mToolTipText; }
			set { mToolTipText = value; Changed(); }
		}

		/// <summary>
		/// The item's icon; it is shown in preference to Image and ImageIndex.
		/// </summary>
		public Icon Icon
		{
			get { return mIcon; }
			set
			{
				mIcon = value;
				if (mIconBitmap != null)
				{
					mIconBitmap.Dispose();
					mIconBitmap = null;
				}
				if (mIcon != null)
				{
					mIconBitmap = mIcon.ToBitmap();
				}
				Changed();
			}
		}

		/// <summary>
		/// The item's image; it is shown when no Icon is set.
		/// </summary>
		public Image Image
		{
			get { return mImage; }
			set { mImage = value; Changed(); }
		}

		/// <summary>
		/// Index into the ImageList of the item's bar; shown when neither Icon nor Image is set. -1 for none.
		/// </summary>
		public int ImageIndex
		{
			get { return mImageIndex; }
			set { mImageIndex = value; Changed(); }
		}

		/// <summary>
		/// Whether the item can be clicked; a disabled item is drawn grey.
		/// </summary>
		public bool Enabled
		{
			get { return mEnabled; }
			set { mEnabled = value; Changed(); }
		}

		/// <summary>
		/// Whether the item is shown. Reads back the value last set, whether or not the bar is on screen.
		/// </summary>
		public bool Visible
		{
			get { return mVisible; }
			set { mVisible = value; Changed(); }
		}

		/// <summary>
		/// Whether the item is checked: a toolbar button is drawn pressed, a menu item with a check mark.
		/// </summary>
		public bool Checked
		{
			get { return mChecked; }
			set { mChecked = value; Changed(); }
		}

		#endregion

		#region Internal

		/// <summary>
		/// The bar that shows this item (through the menu items above it), or null.
		/// </summary>
		internal ToolBar Bar
		{
			get
			{
				object owner = mOwner;
				while (owner is ToolbarItemBase)
				{
					owner = ((ToolbarItemBase)owner).mOwner;
				}
				return owner as ToolBar;
			}
		}

		/// <summary>
		/// The image to draw: the Icon, else the Image, else entry ImageIndex of the given list; null for none.
		/// </summary>
		internal Image GetImage(ImageList imageList)
		{
			if (mIconBitmap != null)
			{
				return mIconBitmap;
			}
			if (mImage != null)
			{
				return mImage;
			}
			if (imageList != null && mImageIndex >= 0 && mImageIndex < imageList.Images.Count)
			{
				return imageList.Images[mImageIndex];
			}
			return null;
		}

		/// <summary>
		/// Raises Activate.
		/// </summary>
		internal void PerformActivate()
		{
			if (Activate != null)
			{
				Activate(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Tells the item's bar to lay out and draw again.
		/// </summary>
		internal void Changed()
		{
			ToolBar bar = Bar;
			if (bar != null)
			{
				bar.ItemsChanged();
			}
		}

		#endregion

		#region Dispose

		protected override void Dispose(bool disposing)
		{
			if (disposing && mIconBitmap != null)
			{
				mIconBitmap.Dispose();
				mIconBitmap = null;
			}
			base.Dispose(disposing);
		}

		#endregion
	}
}
