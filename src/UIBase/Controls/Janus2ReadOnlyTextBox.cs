using System.Windows.Forms;

using Cognex.GalnoRia.DataMan.DataObjects.Parameters;

namespace Cognex.GalnoRia.DataMan.UIBase.Controls
{
	/// <summary>
	/// A read-only text box that shows a <see cref="DisplayParameter"/>'s value and follows its changes.
	/// </summary>
	public class Janus2ReadOnlyTextBox : TextBox
	{
		#region Private members
		private Janus2Binding mBinding = new Janus2Binding();
		#endregion

		#region Constructor
		/// <summary>
		/// Creates a read-only text box showing the parameter's value.
		/// </summary>
		public Janus2ReadOnlyTextBox(DisplayParameter parameter)
		{
			ReadOnly = true;
			mBinding.Bind(parameter, this, null, delegate { Text = parameter.Value; });
		}
		#endregion

		#region Public methods
		/// <summary>
		/// Detaches the text box from its parameter: it no longer follows the value.
		/// </summary>
		public void UnInit()
		{
			mBinding.UnInit();
		}
		#endregion
	}
}
