using System;
using System.Windows.Forms;

using Cognex.GalnoRia.DataMan.DataObjects.Parameters;

namespace Cognex.GalnoRia.DataMan.UIBase.Controls
{
	/// <summary>
	/// A check box bound to a <see cref="BooleanParameter"/>: a change of Checked is written to the
	/// parameter, and a change of the parameter's value is shown.
	/// </summary>
	public class Janus2CheckBox : CheckBox
	{
		#region Private members
		private BooleanParameter mParameter;
		private Janus2Binding mBinding = new Janus2Binding();
		#endregion

		#region Events
		/// <summary>
		/// Raised after CheckedChanged, once the new state has been written to the parameter.
		/// </summary>
		public event EventHandler JanusCheckedChanged;
		#endregion

		#region Constructor
		/// <summary>
		/// Creates a check box showing the parameter's value; the label names it and is shown and
		/// enabled with it.
		/// </summary>
		public Janus2CheckBox(BooleanParameter parameter, Label label)
		{
			mParameter = parameter;
			mBinding.Bind(parameter, this, label, delegate { Checked = mParameter.Value; });
		}
		#endregion

		#region Public properties and methods
		/// <summary>The parameter this check box edits.</summary>
		public BooleanParameter Parameter { get { return mParameter; } }

		/// <summary>
		/// Detaches the check box from its parameter: it no longer follows or writes the value.
		/// </summary>
		public void UnInit()
		{
			mBinding.UnInit();
		}
		#endregion

		#region Overrides
		protected override void OnCheckedChanged(EventArgs e)
		{
			if (!mBinding.Write(delegate { mParameter.Value = Checked; }))
			{
				return;
			}
			base.OnCheckedChanged(e);
			if (JanusCheckedChanged != null)
			{
				JanusCheckedChanged(this, e);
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
