using System;

namespace Cognex.GalnoRia.DataMan.DataObjects
{
	/// <summary>
	/// One setup of the reader: the main setup (Id 0) or an additional one (Id 1..3).
	/// </summary>
	public class SetupTree : ParameterTree
	{
		#region Data Members

		private SetupContainer mSetupContainer;

		#endregion

		#region Constructor

		internal SetupTree(int id, string name) : base(id, name)
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Whether this is the main setup.
		/// </summary>
		public bool IsMainSetup
		{
			get { return Id == 0; }
		}

		/// <summary>
		/// The container holding this setup, null while it belongs to none.
		/// </summary>
		public SetupContainer SetupContainer
		{
			get { return mSetupContainer; }
			internal set { mSetupContainer = value; }
		}

		#endregion
	}
}
