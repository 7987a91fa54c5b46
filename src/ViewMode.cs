namespace Cognex.GalnoRia.DataMan.UI
{
	/// <summary>
	/// Values of FormMain's int currentViewMode (1 basic, 2 advanced).
	/// </summary>
	public static class ViewMode
	{
		/// <summary>The advanced view.</summary>
		public const int ADVANCED = 2;
	}
}
