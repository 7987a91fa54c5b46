using System;

namespace Cognex.GalnoRia.DataMan.DataObjects
{
	/// <summary>
	/// Handles the progress of a transfer.
	/// </summary>
	public delegate void ProgressReportHandler(object sender, TaskProgressArgs e);

	/// <summary>
	/// The progress of a transfer: a value between a minimum and a maximum, and a message.
	/// </summary>
	public class TaskProgressArgs : EventArgs
	{
		#region Fields
		private int mMinimum;
		private int mMaximum;
		private int mValue;
		private string mMessage;
		#endregion

		#region Constructor
		/// <summary>
		/// Creates the progress with the given range, value and message.
		/// </summary>
		public TaskProgressArgs(int min, int max, int value, string message)
		{
			mMinimum = min;
			mMaximum = max;
			mValue = value;
			mMessage = message;
		}
		#endregion

		#region Properties
		/// <summary>
		/// No progress: an empty range and no message.
		/// </summary>
		public static TaskProgressArgs EmptyProgress
		{
			get { return new TaskProgressArgs(0, 0, 0, ""); }
		}

		/// <summary>
		/// The lowest value.
		/// </summary>
		public int Minimum
		{
			get { return mMinimum; }
		}

		/// <summary>
		/// The highest value.
		/// </summary>
		public int Maximum
		{
			get { return mMaximum; }
		}

		/// <summary>
		/// The current value.
		/// </summary>
		public int Value
		{
			get { return mValue; }
		}

		/// <summary>
		/// The text shown with the progress.
		/// </summary>
		public string Message
		{
			get { return mMessage; }
			set { mMessage = value; }
		}
		#endregion
	}
}
