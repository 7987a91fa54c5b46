namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	/// <summary>
	/// Which of a pane's two views is shown.
	/// </summary>
	public enum ViewState
	{
		/// <summary>The standard (basic) view.</summary>
		Standard,
		/// <summary>The advanced view.</summary>
		Advanced
	}
}
