using System;
using System.Windows.Forms;

using Cognex.GalnoRia.DataMan.DataObjects.Parameters;

namespace Cognex.GalnoRia.DataMan.UIBase.Controls
{
	/// <summary>
	/// The binding the Janus2 editors share: the editor shows the parameter's value and follows its
	/// changes, writes its own value to the parameter (shows the parameter's value again when the
	/// parameter refuses it), and its label is shown and enabled with it.
	/// </summary>
	internal class Janus2Binding
	{
		#region Private members
		private ContentParameter mParameter;
		private Label mLabel;
		private MethodInvoker mShowValue;
		private bool mBound;
		#endregion

		#region Public methods
		/// <summary>
		/// Shows the parameter's value in the editor through <paramref name="showValue"/>, now and
		/// on each change of the value; the label (or null) is enabled with the editor.
		/// </summary>
		public void Bind(ContentParameter parameter, Control editor, Label label, MethodInvoker showValue)
		{
			mParameter = parameter;
			mLabel = label;
			mShowValue = showValue;
			showValue();
			mParameter.ValueChanged += new ParameterValueChangedHandler(Parameter_ValueChanged);
			mBound = true;
			if (mLabel != null)
			{
				editor.EnabledChanged += new EventHandler(Editor_EnabledChanged);
			}
		}

		/// <summary>
		/// Writes the editor's value to the parameter through <paramref name="write"/> while bound.
		/// When the parameter refuses it, shows the parameter's value again and returns false.
		/// </summary>
		public bool Write(MethodInvoker write)
		{
			if (mBound)
			{
				try
				{
					write();
				}
				catch (ArgumentException)
				{
					mShowValue();
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Shows or hides the label with the editor.
		/// </summary>
		public void ShowLabel(bool visible)
		{
			if (mLabel != null)
			{
				mLabel.Visible = visible;
			}
		}

		/// <summary>
		/// Detaches the editor from its parameter: it no longer follows or writes the value.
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
		private void Editor_EnabledChanged(object sender, EventArgs e)
		{
			mLabel.Enabled = ((Control)sender).Enabled;
		}

		private void Parameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			mShowValue();
		}
		#endregion
	}
}
