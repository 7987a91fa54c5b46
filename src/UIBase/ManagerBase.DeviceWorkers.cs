using System;
using System.Collections;
using System.IO;
using System.Text;

using Cognex.GalnoRia.DataMan.Data.Serial;

namespace Cognex.GalnoRia.DataMan.UIBase
{
	/// <summary>
	/// The workers for firmware, licences, the no-alive timeout and the process monitor.
	/// </summary>
	public partial class ManagerBase
	{
		#region Factories
		/// <summary>
		/// A worker that sends a firmware file; the reader then reboots (ConnectionLost after
		/// Completed).
		/// </summary>
		public FirmwareUpdateWorker GetFirmwareUpdateWorker(string firmwareFilePath)
		{
			return new FirmwareUpdateWorker(this, firmwareFilePath);
		}

		/// <summary>
		/// A worker that sends a licence (feature) key.
		/// </summary>
		public LicenseBitUploadWorker GetLicenseBitUploadWorker(string licenseKey)
		{
			return new LicenseBitUploadWorker(this, licenseKey);
		}

		/// <summary>
		/// A worker that switches the reader's no-alive timeout off (true) or on (false).
		/// </summary>
		public NoAliveTimeoutWorker GetNoAliveTimeoutWorker(bool disableNoAliveTimeout)
		{
			return new NoAliveTimeoutWorker(this, disableNoAliveTimeout);
		}

		/// <summary>
		/// A worker that starts or stops the reader's process monitor.
		/// </summary>
		public ProcessMonitorWorker GetProcessMonitorWorker(bool on)
		{
			return new ProcessMonitorWorker(this, on);
		}

		/// <summary>
		/// A worker that clears the reader's read statistics.
		/// </summary>
		public DeleteStatisticsWorker GetDeleteStatisticsWorker()
		{
			return new DeleteStatisticsWorker(this);
		}

		/// <summary>
		/// A worker that clears the reader's buffered image slots.
		/// </summary>
		public DeleteImageSlotsWorker GetDeleteImageSlotsWorker()
		{
			return new DeleteImageSlotsWorker(this);
		}

		/// <summary>
		/// A worker that fetches the image of one buffered image slot (BufferedImageArrived).
		/// </summary>
		public BufferedImageWorker GetBufferedImageWorker(int slot)
		{
			return new BufferedImageWorker(this, slot);
		}
		#endregion

		#region Methods
		/// <summary>
		/// Sends a request like Send; a refusal also raises ErrorArrived with the reader's reason,
		/// as a refused value does.
		/// </summary>
		internal ReaderMessage SendReported(string method, string path, Hashtable headers, byte[] body)
		{
			try
			{
				return Send(method, path, headers, body);
			}
			catch (InvalidOperationException e)
			{
				RaiseErrorArrived(e.Message);
				throw;
			}
		}
		#endregion

		#region Workers
		/// <summary>
		/// PUT /firmware. After the reader's answer it closes the link for its reboot: Completed is
		/// raised first, then ConnectionLost. A refusal raises ErrorArrived and fails the worker.
		/// </summary>
		public class FirmwareUpdateWorker : WorkerThreadBase
		{
			private string mFirmwareFilePath;
			private ReaderLink mRebootingLink;

			internal FirmwareUpdateWorker(ManagerBase manager, string firmwareFilePath)
				: base(manager)
			{
				mFirmwareFilePath = firmwareFilePath;
			}

			protected override void DoWork()
			{
				byte[] firmware = File.ReadAllBytes(mFirmwareFilePath);
				ReportProgress(0, firmware.Length, 0, mFirmwareFilePath);
				ReaderLink link = Manager.mLink;
				Manager.ExpectClose(true);
				try
				{
					Manager.SendReported("PUT", "/firmware", null, firmware);
				}
				catch (Exception)
				{
					Manager.ExpectClose(false);
					throw;
				}
				mRebootingLink = link;
				ReportProgress(0, firmware.Length, firmware.Length, mFirmwareFilePath);
			}

			protected override void Finished()
			{
				if (mRebootingLink != null)
				{
					mRebootingLink.Close();
					Manager.LinkLost(mRebootingLink);
				}
			}
		}

		/// <summary>
		/// PUT /license with the key; a refusal raises ErrorArrived and fails the worker.
		/// </summary>
		public class LicenseBitUploadWorker : WorkerThreadBase
		{
			private string mLicenseKey;

			internal LicenseBitUploadWorker(ManagerBase manager, string licenseKey)
				: base(manager)
			{
				mLicenseKey = licenseKey;
			}

			protected override void DoWork()
			{
				ReportProgress(0, 1, 0, "/license");
				Manager.SendReported("PUT", "/license", null, Encoding.UTF8.GetBytes(mLicenseKey));
				ReportProgress(0, 1, 1, "/license");
			}
		}

		/// <summary>
		/// POST /no_alive_timeout with off (disable) or on.
		/// </summary>
		public class NoAliveTimeoutWorker : WorkerThreadBase
		{
			private bool mDisable;

			internal NoAliveTimeoutWorker(ManagerBase manager, bool disableNoAliveTimeout)
				: base(manager)
			{
				mDisable = disableNoAliveTimeout;
			}

			protected override void DoWork()
			{
				Manager.Send("POST", "/no_alive_timeout", null, mDisable ? "off" : "on");
			}
		}

		/// <summary>
		/// POST /process_monitor with on or off; the state comes back as ProcessMonitorStateChanged.
		/// </summary>
		public class ProcessMonitorWorker : WorkerThreadBase
		{
			private bool mOn;

			internal ProcessMonitorWorker(ManagerBase manager, bool on)
				: base(manager)
			{
				mOn = on;
			}

			protected override void DoWork()
			{
				Manager.Send("POST", "/process_monitor", null, mOn ? "on" : "off");
			}
		}

		/// <summary>
		/// DELETE /statistics, then the status is re-read.
		/// </summary>
		public class DeleteStatisticsWorker : WorkerThreadBase
		{
			internal DeleteStatisticsWorker(ManagerBase manager)
				: base(manager)
			{
			}

			protected override void DoWork()
			{
				Manager.Send("DELETE", "/statistics", null, (byte[])null);
				Manager.RefreshStatus();
			}
		}

		/// <summary>
		/// DELETE /image_slots, then the status is re-read.
		/// </summary>
		public class DeleteImageSlotsWorker : WorkerThreadBase
		{
			internal DeleteImageSlotsWorker(ManagerBase manager)
				: base(manager)
			{
			}

			protected override void DoWork()
			{
				Manager.Send("DELETE", "/image_slots", null, (byte[])null);
				Manager.RefreshStatus();
			}
		}

		/// <summary>
		/// GET /image_slot/&lt;i&gt;.img; raises BufferedImageArrived (null image for an empty slot).
		/// </summary>
		public class BufferedImageWorker : WorkerThreadBase
		{
			private int mSlot;

			internal BufferedImageWorker(ManagerBase manager, int slot)
				: base(manager)
			{
				mSlot = slot;
			}

			protected override void DoWork()
			{
				ReaderMessage image = Manager.Request("GET", "/image_slot/" + mSlot + ".img", null, null);
				Manager.RaiseBufferedImageArrived(mSlot, image.StatusCode == 200 ? ToImage(image.Body) : null);
			}
		}
		#endregion
	}
}
