using System;

namespace Cognex.GalnoRia.DataMan.DataObjects
{
	/// <summary>
	/// The reader's read counters since they were last cleared.
	/// </summary>
	public class ReadStats
	{
		#region Data Members

		private long mGoodReads;
		private long mBadReads;
		private long mTriggersMissed;

		#endregion

		#region Constructor

		internal ReadStats(long goodReads, long badReads, long triggersMissed)
		{
			mGoodReads = goodReads;
			mBadReads = badReads;
			mTriggersMissed = triggersMissed;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Triggers that gave a read.
		/// </summary>
		public long GoodReads
		{
			get { return mGoodReads; }
		}

		/// <summary>
		/// Triggers that gave no read.
		/// </summary>
		public long BadReads
		{
			get { return mBadReads; }
		}

		/// <summary>
		/// Triggers the reader missed.
		/// </summary>
		public long TriggersMissed
		{
			get { return mTriggersMissed; }
		}

		#endregion
	}
}
