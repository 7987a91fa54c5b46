// Stand-in for TD.SandBar.ButtonItem: a toolbar button.
namespace TD.SandBar
{
	/// <summary>
	/// A toolbar button: it shows its image and its ToolTipText, and is drawn pressed while Checked.
	/// </summary>
	public class ButtonItem : ToolbarItemBase
	{
	}
}
