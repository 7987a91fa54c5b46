using System;
using System.Windows.Forms;

namespace Cognex.GalnoRia.DataMan.UIBase.Controls
{
	/// <summary>
	/// The group box that holds the generated parameter controls of one node of the developer
	/// interface, one row (label and editor) per parameter.
	/// </summary>
	public class Janus2GroupBox : GroupBox
	{
		#region Constructor
		/// <summary>
		/// Creates an empty group box.
		/// </summary>
		public Janus2GroupBox()
		{
		}
		#endregion
	}
}
