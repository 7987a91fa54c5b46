// Stand-in for TD.SandBar.MenuButtonItem: an entry of a drop-down menu.
using System.Windows.Forms;

namespace TD.SandBar
{
	/// <summary>
	/// An entry of a drop-down menu. With items of its own it opens a submenu.
	/// </summary>
	public class MenuButtonItem : MenuItemBase
	{
		#region Fields

		private Shortcut mShortcut = Shortcut.None;

		#endregion

		#region Properties

		/// <summary>
		/// The key that activates the item while its form has the focus, as long as the item and the menus
		/// above it are visible and enabled. It is shown beside the menu text.
		/// </summary>
		public Shortcut Shortcut
		{
			get { return mShortcut; }
			set { mShortcut = value; Changed(); }
		}

		#endregion
	}
}
