using System;

namespace Cognex.GalnoRia.DataMan.DataObjects.Parameters
{
	/// <summary>
	/// A text of at most Length characters.
	/// </summary>
	public class TextParameter : ContentParameter
	{
		#region Data Members

		private string mValue;
		private int mLength;
		private int mWidth;

		#endregion

		#region Constructor

		internal TextParameter(string path, string value, int length, int width) : base(path)
		{
			mValue = (value == null) ? "" : value;
			mLength = length;
			mWidth = width;
		}

		#endregion

		#region Properties

		/// <summary>
		/// The value; setting it is a write by the user interface and throws ArgumentException past Length characters.
		/// </summary>
		public string Value
		{
			get { return mValue; }
			set { SetValue(value, false); }
		}

		/// <summary>
		/// The maximum length of the value.
		/// </summary>
		public int Length
		{
			get { return mLength; }
		}

		/// <summary>
		/// The maximum length the edit box allows for this text.
		/// </summary>
		public int Width
		{
			get { return mWidth; }
		}

		/// <summary>
		/// The text itself.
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
			SetValue(text, fromDevice);
		}

		#endregion

		#region Private Methods

		private void SetValue(string value, bool fromDevice)
		{
			if (value == null)
			{
				throw new ArgumentException("No text for " + ParameterPathIdentifier);
			}
			if (value == mValue)
			{
				return;
			}
			if (value.Length > mLength)
			{
				throw new ArgumentException("Text of " + ParameterPathIdentifier + " is longer than " + mLength + " characters");
			}
			mValue = value;
			OnValueChanged(fromDevice);
		}

		#endregion
	}
}
