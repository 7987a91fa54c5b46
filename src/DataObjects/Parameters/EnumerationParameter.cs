using System;
using System.Collections;
using System.Globalization;

namespace Cognex.GalnoRia.DataMan.DataObjects.Parameters
{
	/// <summary>
	/// A choice among named items; the value is the chosen item's integer value.
	/// </summary>
	public class EnumerationParameter : ContentParameter
	{
		#region Data Members

		private int mValue;
		private Hashtable mItems2Val = new Hashtable();
		private Hashtable mVal2Item = new Hashtable();
		private Hashtable mVal2Show = new Hashtable();
		private Hashtable mItemLocalizedToVal = new Hashtable();
		private Hashtable mVal2ItemLocalized = new Hashtable();

		#endregion

		#region Constructor

		internal EnumerationParameter(string path, int value) : base(path)
		{
			mValue = value;
		}

		#endregion

		#region Properties

		/// <summary>
		/// The value of the chosen item; setting it is a write by the user interface and throws
		/// ArgumentException for a value that is not an item's.
		/// </summary>
		public int Value
		{
			get { return mValue; }
			set { SetValue(value, false); }
		}

		/// <summary>
		/// The name of the chosen item.
		/// </summary>
		public string ValueDescription
		{
			get { return (string)mVal2Item[mValue]; }
		}

		/// <summary>
		/// Item name (string) to value (int).
		/// </summary>
		public Hashtable Items2Val
		{
			get { return mItems2Val; }
		}

		/// <summary>
		/// Value (int) to "true" or "false": whether the item is offered.
		/// </summary>
		public Hashtable Val2Show
		{
			get { return mVal2Show; }
		}

		/// <summary>
		/// Localized item name (string) to value (int); filled by the user interface.
		/// </summary>
		public Hashtable ItemLocalizedToVal
		{
			get { return mItemLocalizedToVal; }
		}

		/// <summary>
		/// Value (int) to localized item name (string); filled by the user interface.
		/// </summary>
		public Hashtable Val2ItemLocalized
		{
			get { return mVal2ItemLocalized; }
		}

		/// <summary>
		/// The chosen item's value in decimal.
		/// </summary>
		public override string ValueString
		{
			get { return mValue.ToString(CultureInfo.InvariantCulture); }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Sets the value from an item's value in decimal.
		/// </summary>
		public override void SetValueString(string text, bool fromDevice)
		{
			SetValue(IntegerParameter.Parse(text), fromDevice);
		}

		#endregion

		#region Internal Methods

		/// <summary>
		/// Adds an item; show is "true" or "false".
		/// </summary>
		internal void AddItem(string name, int value, string show)
		{
			mItems2Val.Add(name, value);
			mVal2Item.Add(value, name);
			mVal2Show.Add(value, show);
		}

		#endregion

		#region Private Methods

		private void SetValue(int value, bool fromDevice)
		{
			if (value == mValue)
			{
				return;
			}
			if (!mVal2Item.Contains(value))
			{
				throw new ArgumentException("Value " + value + " is not an item of " + ParameterPathIdentifier);
			}
			mValue = value;
			OnValueChanged(fromDevice);
		}

		#endregion
	}
}
