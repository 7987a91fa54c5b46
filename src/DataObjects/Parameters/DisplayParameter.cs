using System;

namespace Cognex.GalnoRia.DataMan.DataObjects.Parameters
{
	/// <summary>
	/// A read-only text that only the reader sets.
	/// </summary>
	public class DisplayParameter : ContentParameter
	{
		#region Data Members

		private string mValue;

		#endregion

		#region Constructor

		internal DisplayParameter(string path, string value) : base(path)
		{
			mValue = (value == null) ? "" : value;
		}

		#endregion

		#region Properties

		/// <summary>
		/// The text.
		/// </summary>
		public string Value
		{
			get { return mValue; }
		}

		/// <summary>
		/// The text.
		/// </summary>
		public override string ValueString
		{
			get { return mValue; }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Sets the text.
		/// </summary>
		public override void SetValueString(string text, bool fromDevice)
		{
			if (text == null)
			{
				throw new ArgumentException("No text for " + ParameterPathIdentifier);
			}
			if (text == mValue)
			{
				return;
			}
			mValue = text;
			OnValueChanged(fromDevice);
		}

		#endregion
	}
}
