using System;

namespace Cognex.GalnoRia.DataMan.DataObjects
{
	/// <summary>
	/// One code-quality metric: its measured value, its grade and, for print growth, the units
	/// of the value. An empty pair (all "") stands for a metric the reader did not compute.
	/// </summary>
	public class ValueGradePair
	{
		#region Fields
		private string mValue = "";
		private string mGrade = "";
		private string mUnits = "";
		#endregion

		#region Constructors
		/// <summary>
		/// An empty pair: value, grade and units "".
		/// </summary>
		public ValueGradePair()
		{
		}

		/// <summary>
		/// A pair of value, grade and units (null is stored as "").
		/// </summary>
		public ValueGradePair(string value, string grade, string units)
		{
			mValue = value ?? "";
			mGrade = grade ?? "";
			mUnits = units ?? "";
		}
		#endregion

		#region Properties
		/// <summary>
		/// The measured value as the reader reports it, or "".
		/// </summary>
		public string Value
		{
			get { return mValue; }
		}

		/// <summary>
		/// The grade as the reader reports it (e.g. "A" or "4.0"), or "".
		/// </summary>
		public string Grade
		{
			get { return mGrade; }
		}

		/// <summary>
		/// The units of Value (used by print growth), or "".
		/// </summary>
		public string Units
		{
			get { return mUnits; }
		}
		#endregion
	}
}
