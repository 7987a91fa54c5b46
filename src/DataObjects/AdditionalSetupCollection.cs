using System;
using System.Collections;

namespace Cognex.GalnoRia.DataMan.DataObjects
{
	/// <summary>
	/// The additional setups of a reader, found by setup number (1..3).
	/// </summary>
	public class AdditionalSetupCollection
	{
		#region Data Members

		private SortedList mSetups = new SortedList();

		#endregion

		#region Constructor

		internal AdditionalSetupCollection(SetupTree[] setups)
		{
			if (setups != null)
			{
				foreach (SetupTree setup in setups)
				{
					if (setup != null)
					{
						mSetups[setup.Id] = setup;
					}
				}
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// The setup with this number, or null when the reader has none.
		/// </summary>
		public SetupTree this[int id]
		{
			get { return (SetupTree)mSetups[id]; }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// The setups in order of their number.
		/// </summary>
		public SetupTree[] ToArray()
		{
			SetupTree[] setups = new SetupTree[mSetups.Count];
			mSetups.Values.CopyTo(setups, 0);
			return setups;
		}

		#endregion
	}
}
