using System;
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
		private DisplayParameter mParameter;
		private bool mBound;
		#endregion

		#region Constructor
		/// <summary>
		/// Creates a read-only text box showing the parameter's value.
		/// </summary>
		public Janus2ReadOnlyTextBox(DisplayParameter parameter)
		{
			mParameter = parameter;
			ReadOnly = true;
			Text = mParameter.Value;
			mParameter.ValueChanged += new ParameterValueChangedHandler(Parameter_ValueChanged);
			mBound = true;
		}
		#endregion

		#region Public methods
		/// <summary>
		/// Detaches the text box from its parameter: it no longer follows the value.
		/// </summary>
		public void UnInit()
		{
			if (mBound)
			{
				mParameter.ValueChanged -= new ParameterValueChangedHandler(Parameter_ValueChanged);
				mBound = false;
			}
		}
		#endregion

		#region Handlers
		private void Parameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			Text = mParameter.Value;
		}
		#endregion
	}
}
