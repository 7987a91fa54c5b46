using System;

namespace Cognex.GalnoRia.DataMan.DataObjects.Parameters
{
	/// <summary>
	/// A parameter that is on or off ("true"/"false").
	/// </summary>
	public class BooleanParameter : ContentParameter
	{
		#region Data Members

		private bool mValue;

		#endregion

		#region Constructor

		internal BooleanParameter(string path, bool value) : base(path)
		{
			mValue = value;
		}

		#endregion

		#region Properties

		/// <summary>
		/// The value; setting it is a write by the user interface.
		/// </summary>
		public bool Value
		{
			get { return mValue; }
			set { SetValue(value, false); }
		}

		/// <summary>
		/// "true" or "false".
		/// </summary>
		public override string ValueString
		{
			get { return mValue ? "true" : "false"; }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Sets the value from "true" or "false".
		/// </summary>
		public override void SetValueString(string text, bool fromDevice)
		{
			SetValue(Parse(text), fromDevice);
		}

		#endregion

		#region Private Methods

		internal static bool Parse(string text)
		{
			if (text == "true")
			{
				return true;
			}
			if (text == "false")
			{
				return false;
			}
			throw new ArgumentException("Not a boolean value: " + text);
		}

		private void SetValue(bool value, bool fromDevice)
		{
			if (value == mValue)
			{
				return;
			}
			mValue = value;
			OnValueChanged(fromDevice);
		}

		#endregion
	}
}
