using System;
using System.Windows.Forms;

using Cognex.GalnoRia.DataMan.DataObjects.Parameters;

namespace Cognex.GalnoRia.DataMan.UIBase.Controls
{
	/// <summary>
	/// A number box bound to an <see cref="IntegerParameter"/> (its Min, Max and Step): a change of
	/// the number is written to the parameter, and a change of the parameter's value is shown.
	/// </summary>
	public class Janus2IntSelector : NumericUpDown
	{
		#region Private members
		private IntegerParameter mParameter;
		private Janus2Binding mBinding = new Janus2Binding();
		#endregion

		#region Events
		/// <summary>
		/// Raised after the number changed, once it has been written to the parameter.
		/// </summary>
		public event EventHandler SelectedIndexChanged;
		#endregion

		#region Constructor
		/// <summary>
		/// Creates a number box showing the parameter's value; the label names it and is shown and
		/// enabled with it.
		/// </summary>
		public Janus2IntSelector(IntegerParameter parameter, Label label)
		{
			mParameter = parameter;
			Minimum = mParameter.Min;
			Maximum = mParameter.Max;
			Increment = mParameter.Step;
			mBinding.Bind(parameter, this, label, delegate { Value = mParameter.Value; });
		}
		#endregion

		#region Public properties and methods
		/// <summary>The parameter this number box edits.</summary>
		public IntegerParameter Parameter { get { return mParameter; } }

		/// <summary>
		/// Detaches the number box from its parameter: it no longer follows or writes the value.
		/// </summary>
		public void UnInit()
		{
			mBinding.UnInit();
		}
		#endregion

		#region Overrides
		protected override void OnValueChanged(EventArgs e)
		{
			if (!mBinding.Write(delegate { mParameter.Value = (int)Value; }))
			{
				return;
			}
			base.OnValueChanged(e);
			if (SelectedIndexChanged != null)
			{
				SelectedIndexChanged(this, e);
			}
		}

		protected override void SetVisibleCore(bool value)
		{
			base.SetVisibleCore(value);
			mBinding.ShowLabel(value);
		}
		#endregion
	}
}
