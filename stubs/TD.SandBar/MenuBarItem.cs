// Stand-in for TD.SandBar.MenuBarItem: a top-level menu of a MenuBar.
namespace TD.SandBar
{
	/// <summary>
	/// A top-level menu of a menu bar; a click opens its Items as a drop-down menu.
	/// </summary>
	public class MenuBarItem : MenuItemBase
	{
	}
}
