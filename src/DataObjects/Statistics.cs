using System;
using System.Collections;

namespace Cognex.GalnoRia.DataMan.DataObjects
{
	/// <summary>
	/// The process monitor's statistics: the filled image slots by index and the read counters.
	/// </summary>
	public class Statistics
	{
		#region Data Members

		private Hashtable mSlots = new Hashtable();
		private ReadStats mReadStats;

		#endregion

		#region Constructor

		internal Statistics(ReadStats readStats)
		{
			mReadStats = readStats;
		}

		#endregion

		#region Properties

		/// <summary>
		/// The slot with this index, or null when it is empty.
		/// </summary>
		public SlotStatistics this[int index]
		{
			get { return (SlotStatistics)mSlots[index]; }
		}

		/// <summary>
		/// The read counters.
		/// </summary>
		public ReadStats ReadStats
		{
			get { return mReadStats; }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Whether the slot with this index is filled.
		/// </summary>
		public bool Contains(int index)
		{
			return mSlots.Contains(index);
		}

		#endregion

		#region Internal Methods

		internal void Add(int index, SlotStatistics slot)
		{
			mSlots[index] = slot;
		}

		#endregion
	}
}
