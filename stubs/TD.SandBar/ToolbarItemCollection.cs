// Stand-in for the Items collection of TD.SandBar's bars and menu items.
using System.Collections;

namespace TD.SandBar
{
	/// <summary>
	/// The items of a bar or of a menu item, in display order.
	/// </summary>
	public class ToolbarItemCollection : CollectionBase
	{
		#region Fields

		private object mOwner;

		#endregion

		#region Constructor

		/// <summary>
		/// Creates the collection of the given bar or menu item.
		/// </summary>
		internal ToolbarItemCollection(object owner)
		{
			mOwner = owner;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Adds an item at the end.
		/// </summary>
		public int Add(ToolbarItemBase item)
		{
			return List.Add(item);
		}

		/// <summary>
		/// Adds the items at the end, in their order.
		/// </summary>
		public void AddRange(ToolbarItemBase[] items)
		{
			foreach (ToolbarItemBase item in items)
			{
				List.Add(item);
			}
		}

		#endregion

		#region CollectionBase

		protected override void OnInsertComplete(int index, object value)
		{
			((ToolbarItemBase)value).mOwner = mOwner;
			Changed();
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			((ToolbarItemBase)value).mOwner = null;
			Changed();
		}

		protected override void OnClear()
		{
			foreach (ToolbarItemBase item in InnerList)
			{
				item.mOwner = null;
			}
		}

		protected override void OnClearComplete()
		{
			Changed();
		}

		#endregion

		#region Private

		private void Changed()
		{
			ToolBar bar = mOwner as ToolBar;
			if (bar == null && mOwner is ToolbarItemBase)
			{
				bar = ((ToolbarItemBase)mOwner).Bar;
			}
			if (bar != null)
			{
				bar.ItemsChanged();
			}
		}

		#endregion
	}
}
