using System;
using System.Threading;

using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.Utils;

namespace Cognex.GalnoRia.DataMan.UIBase
{
	/// <summary>
	/// The base of every worker: it runs one exchange with the reader on a background thread and
	/// posts its events to the manager's UI thread.
	/// </summary>
	public abstract class WorkerThreadBase
	{
		#region Fields
		private ManagerBase mManager;
		private Thread mThread;
		private volatile bool mCancelRequested;
		private bool mMakesBusy = true;
		#endregion

		#region Events
		/// <summary>The work is done.</summary>
		public event EventHandler Completed;
		/// <summary>The work stopped after Cancel.</summary>
		public event EventHandler Cancelled;
		/// <summary>The work failed; Message says why.</summary>
		public event TaskMessageHandler Failed;
		/// <summary>Progress of the work.</summary>
		public event ProgressReportHandler ProgressChanged;
		#endregion

		#region Constructor
		/// <summary>
		/// Creates a worker of the given manager.
		/// </summary>
		protected WorkerThreadBase(ManagerBase manager)
		{
			mManager = manager;
		}
		#endregion

		#region Properties
		/// <summary>
		/// The manager the worker belongs to.
		/// </summary>
		protected ManagerBase Manager
		{
			get { return mManager; }
		}

		/// <summary>
		/// Whether Cancel was called.
		/// </summary>
		protected bool CancelRequested
		{
			get { return mCancelRequested; }
		}

		/// <summary>
		/// Whether the manager counts the worker as Busy while it runs (true by default).
		/// </summary>
		protected bool MakesBusy
		{
			get { return mMakesBusy; }
			set { mMakesBusy = value; }
		}
		#endregion

		#region Methods
		/// <summary>
		/// Starts the work on a background thread and returns at once.
		/// </summary>
		public void StartWorker()
		{
			if (mMakesBusy)
				mManager.ChangeBusy(1);
			mThread = new Thread(new ThreadStart(Run));
			mThread.IsBackground = true;
			mThread.Name = GetType().Name;
			mThread.Start();
		}

		/// <summary>
		/// Blocks until the worker's thread ends. The events are posted, so they run afterwards.
		/// </summary>
		public void WaitForFinish()
		{
			Thread thread = mThread;
			if (thread != null)
				thread.Join();
		}

		/// <summary>
		/// Asks the worker to stop; it raises Cancelled instead of Completed.
		/// </summary>
		public virtual void Cancel()
		{
			mCancelRequested = true;
		}

		/// <summary>
		/// The exchange with the reader. An exception fails the worker with its message.
		/// </summary>
		protected abstract void DoWork();

		/// <summary>
		/// Runs on the worker thread after the final event is posted; nothing by default.
		/// </summary>
		protected virtual void Finished()
		{
		}

		/// <summary>
		/// Posts ProgressChanged.
		/// </summary>
		protected void ReportProgress(int min, int max, int value, string message)
		{
			TaskProgressArgs progress = new TaskProgressArgs(min, max, value, message);
			mManager.Post(delegate(object state)
			{
				ProgressReportHandler handler = ProgressChanged;
				if (handler != null)
					handler(this, progress);
			});
		}

		/// <summary>
		/// Runs DoWork and posts Completed, Cancelled or Failed.
		/// </summary>
		private void Run()
		{
			string failure = null;
			try
			{
				DoWork();
			}
			catch (Exception e)
			{
				Debug.print(this, 3, e);
				failure = e.Message;
			}
			bool cancelled = mCancelRequested;
			mManager.Post(delegate(object state)
			{
				if (failure != null && !cancelled)
				{
					TaskMessageHandler handler = Failed;
					if (handler != null)
						handler(this, new TaskMessageArgs(failure));
				}
				else
				{
					EventHandler handler = cancelled ? Cancelled : Completed;
					if (handler != null)
						handler(this, EventArgs.Empty);
				}
			});
			if (mMakesBusy)
				mManager.ChangeBusy(-1);
			Finished();
		}
		#endregion
	}
}
