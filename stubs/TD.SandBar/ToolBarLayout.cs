// Stand-in for TD.SandBar.ToolBarLayout: the flow direction of a bar.
namespace TD.SandBar
{
	/// <summary>
	/// Flow direction of a bar.
	/// </summary>
	public enum ToolBarLayout
	{
		/// <summary>Left to right.</summary>
		Horizontal
	}
}
