using System;
using System.Globalization;

namespace Cognex.GalnoRia.DataMan.DataObjects.Parameters
{
	/// <summary>
	/// A whole number within [Min, Max], edited in steps of Step.
	/// </summary>
	public class IntegerParameter : ContentParameter
	{
		#region Data Members

		private int mValue;
		private int mMin;
		private int mMax;
		private int mStep;
		private string mUnit;

		#endregion

		#region Constructor

		internal IntegerParameter(string path, int value, int min, int max, int step, string unit) : base(path)
		{
			mValue = value;
			mMin = min;
			mMax = max;
			mStep = step;
			mUnit = (unit == null) ? "" : unit;
		}

		#endregion

		#region Properties

		/// <summary>
		/// The value; setting it is a write by the user interface and throws ArgumentException outside [Min, Max].
		/// </summary>
		public int Value
		{
			get { return mValue; }
			set { SetValue(value, false); }
		}

		/// <summary>
		/// The smallest allowed value.
		/// </summary>
		public int Min
		{
			get { return mMin; }
		}

		/// <summary>
		/// The largest allowed value.
		/// </summary>
		public int Max
		{
			get { return mMax; }
		}

		/// <summary>
		/// The step between values.
		/// </summary>
		public int Step
		{
			get { return mStep; }
		}

		/// <summary>
		/// The unit shown after the value, "" when none.
		/// </summary>
		public string Unit
		{
			get { return mUnit; }
		}

		/// <summary>
		/// The value in decimal.
		/// </summary>
		public override string ValueString
		{
			get { return mValue.ToString(CultureInfo.InvariantCulture); }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Sets the value from its decimal text.
		/// </summary>
		public override void SetValueString(string text, bool fromDevice)
		{
			SetValue(Parse(text), fromDevice);
		}

		#endregion

		#region Private Methods

		internal static int Parse(string text)
		{
			int value;
			if (text == null || !Int32.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out value))
			{
				throw new ArgumentException("Not an integer value: " + text);
			}
			return value;
		}

		private void SetValue(int value, bool fromDevice)
		{
			if (value == mValue)
			{
				return;
			}
			if (value < mMin || value > mMax)
			{
				throw new ArgumentException("Value " + value + " of " + ParameterPathIdentifier + " is outside [" + mMin + ", " + mMax + "]");
			}
			mValue = value;
			OnValueChanged(fromDevice);
		}

		#endregion
	}
}
