using System;
using System.Windows.Forms;

using Cognex.GalnoRia.DataMan.DataObjects.Parameters;

namespace Cognex.GalnoRia.DataMan.UIBase.Controls
{
	/// <summary>
	/// A text box bound to a <see cref="TextParameter"/>: the text is written to the parameter when
	/// Enter is pressed or the box is left, and a change of the parameter's value is shown.
	/// </summary>
	public class Janus2TextBox : TextBox
	{
		#region Private members
		private TextParameter mParameter;
		private Label mLabel;
		private bool mBound;
		#endregion

		#region Constructor
		/// <summary>
		/// Creates a text box showing the parameter's value, at most Length characters long; the
		/// label names it and is shown and enabled with it.
		/// </summary>
		public Janus2TextBox(TextParameter parameter, Label label)
		{
			mParameter = parameter;
			mLabel = label;
			MaxLength = mParameter.Length;
			Text = mParameter.Value;
			mParameter.ValueChanged += new ParameterValueChangedHandler(Parameter_ValueChanged);
			mBound = true;
		}
		#endregion

		#region Public properties and methods
		/// <summary>
		/// The parameter this text box edits.
		/// </summary>
		public TextParameter Parameter
		{
			get
			{
				return mParameter;
			}
		}

		/// <summary>
		/// Detaches the text box from its parameter: it no longer follows or writes the value.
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

		#region Overrides and handlers
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Enter)
			{
				WriteParameter();
			}
		}

		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);
			WriteParameter();
		}

		protected override void SetVisibleCore(bool value)
		{
			base.SetVisibleCore(value);
			if (mLabel != null)
			{
				mLabel.Visible = value;
			}
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			if (mLabel != null)
			{
				mLabel.Enabled = Enabled;
			}
		}

		private void WriteParameter()
		{
			if (!mBound)
			{
				return;
			}
			try
			{
				mParameter.Value = Text;
			}
			catch (ArgumentException)
			{
				// The parameter refused the text: show its own value again.
				Text = mParameter.Value;
			}
		}

		private void Parameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			Text = mParameter.Value;
		}
		#endregion
	}
}
