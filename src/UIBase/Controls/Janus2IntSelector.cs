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
		private Label mLabel;
		private bool mBound;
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
			mLabel = label;
			Minimum = mParameter.Min;
			Maximum = mParameter.Max;
			Increment = mParameter.Step;
			Value = mParameter.Value;
			mParameter.ValueChanged += new ParameterValueChangedHandler(Parameter_ValueChanged);
			mBound = true;
		}
		#endregion

		#region Public properties and methods
		/// <summary>
		/// The parameter this number box edits.
		/// </summary>
		public IntegerParameter Parameter
		{
			get
			{
				return mParameter;
			}
		}

		/// <summary>
		/// Detaches the number box from its parameter: it no longer follows or writes the value.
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
		protected override void OnValueChanged(EventArgs e)
		{
			if (mBound)
			{
				try
				{
					mParameter.Value = (int)Value;
				}
				catch (ArgumentException)
				{
					// The parameter refused the value: show its own value again.
					Value = mParameter.Value;
					return;
				}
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

		private void Parameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			Value = mParameter.Value;
		}
		#endregion
	}
}
