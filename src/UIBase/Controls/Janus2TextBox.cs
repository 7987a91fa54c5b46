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
		private Janus2Binding mBinding = new Janus2Binding();
		#endregion

		#region Constructor
		/// <summary>
		/// Creates a text box showing the parameter's value, at most Length characters long; the
		/// label names it and is shown and enabled with it.
		/// </summary>
		public Janus2TextBox(TextParameter parameter, Label label)
		{
			mParameter = parameter;
			MaxLength = mParameter.Length;
			mBinding.Bind(parameter, this, label, delegate { Text = mParameter.Value; });
		}
		#endregion

		#region Public properties and methods
		/// <summary>The parameter this text box edits.</summary>
		public TextParameter Parameter { get { return mParameter; } }

		/// <summary>
		/// Detaches the text box from its parameter: it no longer follows or writes the value.
		/// </summary>
		public void UnInit()
		{
			mBinding.UnInit();
		}
		#endregion

		#region Overrides
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Enter)
			{
				mBinding.Write(delegate { mParameter.Value = Text; });
			}
		}

		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);
			mBinding.Write(delegate { mParameter.Value = Text; });
		}

		protected override void SetVisibleCore(bool value)
		{
			base.SetVisibleCore(value);
			mBinding.ShowLabel(value);
		}
		#endregion
	}
}
