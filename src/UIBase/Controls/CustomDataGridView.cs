using System;
using System.Windows.Forms;

namespace Cognex.GalnoRia.DataMan.UIBase.Controls
{
	/// <summary>
	/// A DataGridView that can select a row by index.
	/// </summary>
	public class CustomDataGridView : DataGridView
	{
		/// <summary>
		/// Selects (b true) or deselects (b false) the row at rowIndex.
		/// </summary>
		public void SetSelectedRow(int rowIndex, bool b)
		{
			Rows[rowIndex].Selected = b;
		}
	}
}
