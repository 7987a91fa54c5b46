// Stand-in for TD.SandBar.MenuBar: the form's menu bar. It shows its MenuBarItems by text; pressing one opens its
// items as a Windows Forms drop-down menu (after raising BeforePopup), and choosing an entry raises that entry's
// Activate. While OwnerForm is set, the Shortcut keys of the entries are watched: a shortcut pressed in a control
// of OwnerForm raises the entry's Activate when the entry and every menu above it are visible and enabled.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TD.SandBar
{
	/// <summary>
	/// The menu bar: a bar of top-level menus.
	/// </summary>
	public class MenuBar : ToolBar
	{
		#region Nested types

		/// <summary>
		/// Watches the key-down messages of the application for the menu's shortcut keys.
		/// </summary>
		private class ShortcutFilter : IMessageFilter
		{
			private const int WM_KEYDOWN = 0x0100;
			private const int WM_SYSKEYDOWN = 0x0104;

			private MenuBar mBar;

			public ShortcutFilter(MenuBar bar)
			{
				mBar = bar;
			}

			public bool PreFilterMessage(ref Message m)
			{
				if (m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN)
				{
					return false;
				}
				Control target = Control.FromChildHandle(m.HWnd);
				if (target == null || mBar.OwnerForm == null || target.FindForm() != mBar.OwnerForm)
				{
					return false;
				}
				Keys key = ((Keys)(int)(long)m.WParam & Keys.KeyCode) | Control.ModifierKeys;
				return mBar.ProcessShortcut((Shortcut)(int)key);
			}
		}

		#endregion

		#region Constants

		/// <summary>Height of the menu bar.</summary>
		internal const int BarHeight = 23;

		#endregion

		#region Fields

		private Form mOwnerForm;
		private ShortcutFilter mFilter;
		private MenuBarItem mOpenItem;
		private MenuBarItem mClosedItem;
		private int mClosedAt;

		#endregion

		#region Properties

		/// <summary>
		/// The form whose key presses are checked for the menu's shortcut keys.
		/// </summary>
		public Form OwnerForm
		{
			get { return mOwnerForm; }
			set
			{
				mOwnerForm = value;
				if (mOwnerForm != null && mFilter == null)
				{
					mFilter = new ShortcutFilter(this);
					Application.AddMessageFilter(mFilter);
				}
				else if (mOwnerForm == null && mFilter != null)
				{
					Application.RemoveMessageFilter(mFilter);
					mFilter = null;
				}
			}
		}

		#endregion

		#region Shortcuts

		/// <summary>
		/// Raises Activate of the first entry with the given shortcut that the user could click now. Returns
		/// whether there was one.
		/// </summary>
		internal bool ProcessShortcut(Shortcut shortcut)
		{
			if (shortcut == Shortcut.None || !Enabled || !OwnVisible)
			{
				return false;
			}
			MenuButtonItem item = FindShortcut(Items, shortcut);
			if (item == null)
			{
				return false;
			}
			Activate(item);
			return true;
		}

		/// <summary>
		/// Raises the item's Activate; an exception thrown there goes to Application.ThreadException as a click
		/// handler's does (Mono drops one thrown in a BeginInvoke call).
		/// </summary>
		private static void Activate(ToolbarItemBase item)
		{
			try
			{
				item.PerformActivate();
			}
			catch (Exception ex)
			{
				Application.OnThreadException(ex);
			}
		}

		private static MenuButtonItem FindShortcut(ToolbarItemCollection items, Shortcut shortcut)
		{
			foreach (ToolbarItemBase item in items)
			{
				if (!item.Visible || !item.Enabled)
				{
					continue;
				}
				MenuButtonItem button = item as MenuButtonItem;
				if (button != null && button.Shortcut == shortcut)
				{
					return button;
				}
				MenuItemBase menu = item as MenuItemBase;
				if (menu != null)
				{
					MenuButtonItem found = FindShortcut(menu.Items, shortcut);
					if (found != null)
					{
						return found;
					}
				}
			}
			return null;
		}

		#endregion

		#region Drop-down menus

		/// <summary>
		/// Opens the drop-down menu of a top-level menu below it.
		/// </summary>
		private void OpenMenu(MenuBarItem item, Rectangle bounds)
		{
			item.PerformBeforePopup();
			ContextMenuStrip menu = new ContextMenuStrip();
			FillMenu(menu.Items, item.Items);
			if (menu.Items.Count == 0)
			{
				menu.Dispose();
				return;
			}
			mOpenItem = item;
			Invalidate();
			menu.Closed += new ToolStripDropDownClosedEventHandler(Menu_Closed);
			menu.Show(this, new Point(bounds.Left, bounds.Bottom));
		}

		/// <summary>
		/// Fills a drop-down menu with the visible items, a separator before each BeginGroup item.
		/// </summary>
		private void FillMenu(ToolStripItemCollection target, ToolbarItemCollection items)
		{
			foreach (ToolbarItemBase item in items)
			{
				if (!item.Visible)
				{
					continue;
				}
				MenuItemBase menuItem = item as MenuItemBase;
				if (menuItem != null && menuItem.BeginGroup && target.Count > 0)
				{
					target.Add(new ToolStripSeparator());
				}
				ToolStripMenuItem entry = new ToolStripMenuItem(item.Text);
				entry.Tag = item;
				entry.Image = item.GetImage(ImageList);
				entry.Checked = item.Checked;
				entry.Enabled = item.Enabled;
				MenuButtonItem button = item as MenuButtonItem;
				if (button != null && button.Shortcut != Shortcut.None)
				{
					entry.ShortcutKeyDisplayString = TypeDescriptor.GetConverter(typeof(Keys)).ConvertToString((Keys)(int)button.Shortcut);
				}
				if (menuItem != null && menuItem.Items.Count > 0)
				{
					FillMenu(entry.DropDownItems, menuItem.Items);
					entry.DropDownOpening += new EventHandler(Entry_DropDownOpening);
				}
				else
				{
					entry.Click += new EventHandler(Entry_Click);
				}
				target.Add(entry);
			}
		}

		private void Entry_DropDownOpening(object sender, EventArgs e)
		{
			ToolStripMenuItem entry = (ToolStripMenuItem)sender;
			MenuItemBase item = (MenuItemBase)entry.Tag;
			item.PerformBeforePopup();
			entry.DropDownItems.Clear();
			FillMenu(entry.DropDownItems, item.Items);
		}

		private void Entry_Click(object sender, EventArgs e)
		{
			// Raised once the menu has closed, so a handler may open dialogs.
			ToolbarItemBase item = (ToolbarItemBase)((ToolStripItem)sender).Tag;
			BeginInvoke(new MethodInvoker(delegate { Activate(item); }));
		}

		private void Menu_Closed(object sender, ToolStripDropDownClosedEventArgs e)
		{
			mClosedItem = mOpenItem;
			mClosedAt = Environment.TickCount;
			mOpenItem = null;
			Invalidate();
			BeginInvoke(new MethodInvoker(((ContextMenuStrip)sender).Dispose));
		}

		#endregion

		#region ToolBar

		internal override Size PreferredBarSize
		{
			get { return new Size(Width, BarHeight); }
		}

		internal override ArrayList LayoutItems()
		{
			ArrayList places = new ArrayList();
			int x = 2;
			foreach (ToolbarItemBase item in Items)
			{
				if (item.Visible)
				{
					int width = TextRenderer.MeasureText(item.Text == null ? "" : item.Text, Font).Width + 12;
					places.Add(new ItemPlace(item, new Rectangle(x, 1, width, BarHeight - 2)));
					x += width;
				}
			}
			return places;
		}

		internal override void ItemPressed(ItemPlace place)
		{
			MenuBarItem item = place.Item as MenuBarItem;
			mPressed = null;
			Capture = false;
			// A press on the menu whose drop-down this same press closed only closes it.
			if (item == null || (item == mClosedItem && Environment.TickCount - mClosedAt < 300))
			{
				mClosedItem = null;
				return;
			}
			OpenMenu(item, place.Bounds);
		}

		internal override void ItemClicked(ItemPlace place)
		{
		}

		internal override void DrawItem(Graphics g, ItemPlace place)
		{
			ToolbarItemBase item = place.Item;
			bool open = item == mOpenItem;
			Color color = item.Enabled ? ForeColor : SystemColors.GrayText;
			if (open)
			{
				g.FillRectangle(SystemBrushes.Highlight, place.Bounds);
				color = SystemColors.HighlightText;
			}
			else if (item == mHot && item.Enabled)
			{
				ControlPaint.DrawBorder3D(g, place.Bounds, Border3DStyle.RaisedInner);
			}
			TextRenderer.DrawText(g, item.Text, Font, place.Bounds, color, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
		}

		internal override void DrawGrip(Graphics g)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				OwnerForm = null;
			}
			base.Dispose(disposing);
		}

		#endregion
	}
}
