// Stand-in for TD.SandBar.MenuItemBase: the base of the menu items (top-level menus and menu entries).
namespace TD.SandBar
{
	/// <summary>
	/// Base of the menu items: a menu item may hold items of its own, shown as its drop-down menu.
	/// </summary>
	public abstract class MenuItemBase : ToolbarItemBase
	{
		#region Delegates

		/// <summary>
		/// Handler of BeforePopup.
		/// </summary>
		public delegate void BeforePopupEventHandler(object sender, MenuPopupEventArgs e);

		#endregion

		#region Fields

		private ToolbarItemCollection mItems;
		private bool mBeginGroup;

		#endregion

		#region Constructor

		protected MenuItemBase()
		{
			mItems = new ToolbarItemCollection(this);
		}

		#endregion

		#region Events

		/// <summary>
		/// Raised just before the item's drop-down menu opens.
		/// </summary>
		public event BeforePopupEventHandler BeforePopup;

		#endregion

		#region Properties

		/// <summary>
		/// The items of the drop-down menu.
		/// </summary>
		public ToolbarItemCollection Items
		{
			get { return mItems; }
		}

		/// <summary>
		/// Whether a separator line comes before this item in its menu.
		/// </summary>
		public bool BeginGroup
		{
			get { return mBeginGroup; }
			set { mBeginGroup = value; Changed(); }
		}

		#endregion

		#region Internal

		/// <summary>
		/// Raises BeforePopup.
		/// </summary>
		internal void PerformBeforePopup()
		{
			if (BeforePopup != null)
			{
				BeforePopup(this, new MenuPopupEventArgs());
			}
		}

		#endregion
	}
}
