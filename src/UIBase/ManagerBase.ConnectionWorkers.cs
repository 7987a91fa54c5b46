using System;

using Cognex.GalnoRia.DataMan.Data.Serial;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.UI.Resources;

namespace Cognex.GalnoRia.DataMan.UIBase
{
	/// <summary>
	/// The workers that connect and disconnect.
	/// </summary>
	public partial class ManagerBase
	{
		#region Factories
		/// <summary>
		/// A worker that opens the link and downloads the setups.
		/// </summary>
		public ConnectAndDownloadWorker GetConnectAndDownloadWorker(ConnectionParameters cp)
		{
			return new ConnectAndDownloadWorker(this, cp);
		}

		/// <summary>
		/// A worker that ends the session and closes the link.
		/// </summary>
		public DisconnectWorker GetDisconnectWorker()
		{
			return new DisconnectWorker(this);
		}
		#endregion

		#region Workers
		/// <summary>
		/// Opens the link (fails with "Could not open port"), downloads device info, setups and
		/// status, then sets Connected and raises SetupsArrived.
		/// </summary>
		public class ConnectAndDownloadWorker : WorkerThreadBase
		{
			private ConnectionParameters mConnectionParameters;

			internal ConnectAndDownloadWorker(ManagerBase manager, ConnectionParameters cp)
				: base(manager)
			{
				mConnectionParameters = cp;
			}

			/// <summary>
			/// Also closes the link, so that a request waiting for an answer fails at once.
			/// </summary>
			public override void Cancel()
			{
				base.Cancel();
				Manager.CloseLink();
			}

			protected override void DoWork()
			{
				ReportProgress(0, 3, 0, UIResources.GetString("connectingString"));
				Manager.OpenLink(mConnectionParameters);
				try
				{
					if (CancelRequested)
					{
						Manager.CloseLink();
						return;
					}
					ReportProgress(0, 3, 1, UIResources.GetString("connectingString"));
					SetupContainer setupContainer = Manager.DownloadSetupContainer();
					if (CancelRequested)
					{
						Manager.CloseLink();
						return;
					}
					ReportProgress(0, 3, 3, UIResources.GetString("connectedString"));
					ManagerBase manager = Manager;
					manager.Post(delegate(object state)
					{
						manager.InstallSetupContainer(setupContainer);
					});
					manager.SetConnected(true);
					manager.RaiseSetupsArrived(setupContainer);
				}
				catch (Exception)
				{
					Manager.CloseLink();
					throw;
				}
			}
		}

		/// <summary>
		/// Ends the session (DELETE /session) and closes the link; Connected goes false without
		/// ConnectionLost.
		/// </summary>
		public class DisconnectWorker : WorkerThreadBase
		{
			internal DisconnectWorker(ManagerBase manager)
				: base(manager)
			{
			}

			protected override void DoWork()
			{
				try
				{
					Manager.ExpectClose(true);
					Manager.Send("DELETE", "/session", null, (byte[])null);
				}
				finally
				{
					Manager.CloseLink();
					Manager.SetConnected(false);
				}
			}
		}
		#endregion
	}
}
