using System;
using System.Collections;
using System.Windows.Forms;

using Cognex.GalnoRia.DataMan.DataObjects.Parameters;

namespace Cognex.GalnoRia.DataMan.UIBase.Controls
{
	/// <summary>
	/// A drop-down list bound to an <see cref="EnumerationParameter"/>: it lists the item names in
	/// ascending value order (without the items whose show flag is "false"), writes the chosen item's
	/// value to the parameter and shows the parameter's value when it changes.
	/// </summary>
	public class Janus2ComboBox : ComboBox
	{
		#region Private members
		private EnumerationParameter mParameter;
		private Janus2Binding mBinding = new Janus2Binding();
		// The item value of each list entry, by list index.
		private ArrayList mValues = new ArrayList();
		#endregion

		#region Constructor
		/// <summary>
		/// Creates a list of the parameter's items with its value selected; the label names it and
		/// is shown and enabled with it.
		/// </summary>
		public Janus2ComboBox(EnumerationParameter parameter, Label label)
		{
			mParameter = parameter;
			DropDownStyle = ComboBoxStyle.DropDownList;

			int[] values = new int[mParameter.Items2Val.Count];
			string[] names = new string[mParameter.Items2Val.Count];
			int i = 0;
			foreach (DictionaryEntry entry in mParameter.Items2Val)
			{
				names[i] = (string)entry.Key;
				values[i] = (int)entry.Value;
				i++;
			}
			Array.Sort(values, names);
			for (i = 0; i < values.Length; i++)
			{
				string show = mParameter.Val2Show[values[i]] as string;
				if (show == null || !show.Equals("false", StringComparison.OrdinalIgnoreCase))
				{
					Items.Add(names[i]);
					mValues.Add(values[i]);
				}
			}
			mBinding.Bind(parameter, this, label, delegate { SelectedIndex = mValues.IndexOf(mParameter.Value); });
		}
		#endregion

		#region Public properties and methods
		/// <summary>The parameter this list edits.</summary>
		public EnumerationParameter Parameter { get { return mParameter; } }

		/// <summary>
		/// Detaches the list from its parameter: it no longer follows or writes the value.
		/// </summary>
		public void UnInit()
		{
			mBinding.UnInit();
		}
		#endregion

		#region Overrides
		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			if (SelectedIndex >= 0 && !mBinding.Write(delegate { mParameter.Value = (int)mValues[SelectedIndex]; }))
			{
				return;
			}
			base.OnSelectedIndexChanged(e);
		}

		protected override void SetVisibleCore(bool value)
		{
			base.SetVisibleCore(value);
			mBinding.ShowLabel(value);
		}
		#endregion
	}
}
