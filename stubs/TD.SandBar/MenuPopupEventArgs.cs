// Stand-in for TD.SandBar.MenuPopupEventArgs: the arguments of MenuItemBase.BeforePopup.
using System;

namespace TD.SandBar
{
	/// <summary>
	/// Arguments of the BeforePopup event, raised before a menu's items are shown.
	/// </summary>
	public class MenuPopupEventArgs : EventArgs
	{
	}
}
