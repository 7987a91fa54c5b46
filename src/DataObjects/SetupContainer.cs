using System;

namespace Cognex.GalnoRia.DataMan.DataObjects
{
	/// <summary>
	/// Everything downloaded from a reader: its device info, its main setup, its additional
	/// setups and its process monitor status.
	/// </summary>
	public class SetupContainer
	{
		#region Data Members

		private static string mResourceBase = "Strings_en";

		private ParameterTree mDeviceInfo;
		private SetupTree mMainSetup;
		private AdditionalSetupCollection mAdditionalSetups;
		private StatusContainer mStatusContainer;

		#endregion

		#region Constructor

		/// <summary>
		/// Joins the trees into one container; each setup then refers back to it.
		/// </summary>
		public SetupContainer(ParameterTree deviceInfo, SetupTree mainSetup, SetupTree[] additionalSetups, StatusContainer statusContainer)
		{
			mDeviceInfo = deviceInfo;
			mMainSetup = mainSetup;
			mAdditionalSetups = new AdditionalSetupCollection(additionalSetups);
			mStatusContainer = statusContainer;

			if (mainSetup != null)
			{
				mainSetup.SetupContainer = this;
			}
			foreach (SetupTree setup in mAdditionalSetups.ToArray())
			{
				setup.SetupContainer = this;
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// The main setup (setup.xml).
		/// </summary>
		public SetupTree MainSetup
		{
			get { return mMainSetup; }
		}

		/// <summary>
		/// The additional setups (setup_1.xml .. setup_3.xml) by number.
		/// </summary>
		public AdditionalSetupCollection AdditionalSetups
		{
			get { return mAdditionalSetups; }
		}

		/// <summary>
		/// The device info tree (device.xml).
		/// </summary>
		public ParameterTree DeviceInfo
		{
			get { return mDeviceInfo; }
		}

		/// <summary>
		/// The reader's process monitor status, null when not read.
		/// </summary>
		public StatusContainer StatusContainer
		{
			get { return mStatusContainer; }
			set { mStatusContainer = value; }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Chooses the string table (e.g. "Strings_en") for the setups' translated names.
		/// </summary>
		public static void SetResourceBase(string resourceBase)
		{
			mResourceBase = resourceBase;
		}

		#endregion
	}
}
