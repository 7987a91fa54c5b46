using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

using Cognex.GalnoRia.DataMan.Data.Serial;
using Cognex.GalnoRia.DataMan.DataObjects;

namespace Cognex.GalnoRia.DataMan.UIBase
{
	/// <summary>
	/// The workers that trigger reads and move images.
	/// </summary>
	public partial class ManagerBase
	{
		#region Factories
		/// <summary>
		/// A worker that sends a trigger (on, off, enable).
		/// </summary>
		public SerialTriggerWorker GetSerialTriggerWorker(TriggerState state)
		{
			return new SerialTriggerWorker(this, state);
		}

		/// <summary>
		/// A worker that fetches the image and overlay of the last read (SnapshotArrived).
		/// </summary>
		public SnapshotWorker GetSnapshotWorker()
		{
			return new SnapshotWorker(this);
		}

		/// <summary>
		/// A worker that fetches the image of the last read and saves it (GetSnapshotArrived).
		/// </summary>
		public GetAndSaveSnapshotWorker GetGetAndSaveSnapshotWorker()
		{
			return new GetAndSaveSnapshotWorker(this);
		}

		/// <summary>
		/// A worker that fetches one live frame (LiveStreamFrameArrived). The argument is not used.
		/// </summary>
		public LiveStreamFrameWorker GetLiveStreamFrameWorker(bool unused)
		{
			return new LiveStreamFrameWorker(this);
		}

		/// <summary>
		/// A worker that fetches an area of the image relative to the code or the image
		/// (ImageAreaArrived).
		/// </summary>
		public ImageAreaWorker GetImageAreaWorker(string anchor, int x, int y, int width, int height)
		{
			return new ImageAreaWorker(this, anchor, x, y, width, height);
		}

		/// <summary>
		/// A worker that uploads an image for the reader to decode (the result arrives as
		/// CodeReadArrived).
		/// </summary>
		public ImageUploadWorker GetImageUploadWorker(string imageFilePath)
		{
			return new ImageUploadWorker(this, imageFilePath);
		}

		/// <summary>
		/// A worker that re-runs formatting and validation of the last code
		/// (FormattingTestArrived). The argument is not used.
		/// </summary>
		public FormattingTestWorker GetFormattingTestWorker(bool unused)
		{
			return new FormattingTestWorker(this);
		}

		/// <summary>
		/// A worker that fetches the configuration-code bitmap (vsBmpArrived).
		/// </summary>
		public VsBmpWorker GetVsBmpWorker()
		{
			return new VsBmpWorker(this);
		}
		#endregion

		#region Workers
		/// <summary>
		/// POST /trigger with on, off or enable.
		/// </summary>
		public class SerialTriggerWorker : WorkerThreadBase
		{
			private TriggerState mState;

			internal SerialTriggerWorker(ManagerBase manager, TriggerState state)
				: base(manager)
			{
				mState = state;
			}

			protected override void DoWork()
			{
				Manager.Send("POST", "/trigger", null, mState.ToString().ToLower());
			}
		}

		/// <summary>
		/// GET /snapshot.img and /snapshot.svg; raises SnapshotArrived, or SnapshotCanceled when
		/// cancelled or there is no image.
		/// </summary>
		public class SnapshotWorker : WorkerThreadBase
		{
			internal SnapshotWorker(ManagerBase manager)
				: base(manager)
			{
			}

			protected override void DoWork()
			{
				Snapshot snapshot = null;
				try
				{
					ReportProgress(0, 2, 0, "/snapshot.img");
					snapshot = GetSnapshot(Manager);
					ReportProgress(0, 2, 2, "/snapshot.img");
				}
				finally
				{
					if (snapshot == null || CancelRequested)
						Manager.RaiseSnapshotCanceled();
					else
						Manager.RaiseSnapshotArrived(snapshot);
				}
			}

			/// <summary>
			/// Fetches image and overlay of the last read; null when there is none.
			/// </summary>
			internal static Snapshot GetSnapshot(ManagerBase manager)
			{
				ReaderMessage image = manager.Request("GET", "/snapshot.img", null, null);
				if (image.StatusCode != 200)
					return null;
				ReaderMessage svg = manager.Request("GET", "/snapshot.svg", null, null);
				return new Snapshot(ToImage(image.Body), svg.StatusCode == 200 ? SvgData.Parse(svg.BodyText) : null);
			}
		}

		/// <summary>
		/// GET /snapshot.img and /snapshot.svg; writes the image in its own format to the user's
		/// Personal folder, named by the time, and raises GetSnapshotArrived. No image fails the worker.
		/// </summary>
		public class GetAndSaveSnapshotWorker : WorkerThreadBase
		{
			internal GetAndSaveSnapshotWorker(ManagerBase manager)
				: base(manager)
			{
			}

			protected override void DoWork()
			{
				ReportProgress(0, 2, 0, "/snapshot.img");
				Snapshot snapshot = SnapshotWorker.GetSnapshot(Manager);
				ReportProgress(0, 2, 2, "/snapshot.img");
				if (snapshot == null)
					throw new InvalidOperationException("No image");
				if (!CancelRequested)
				{
					Image image = snapshot.SnapshotImage;
					image.Save(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss-fff"))
						+ (image.RawFormat.Guid == ImageFormat.Jpeg.Guid ? ".jpg" : ".bmp"));
					Manager.RaiseGetSnapshotArrived(snapshot);
				}
			}
		}

		/// <summary>
		/// GET /live.img; raises LiveStreamFrameArrived (null frame when there is none).
		/// </summary>
		public class LiveStreamFrameWorker : WorkerThreadBase
		{
			internal LiveStreamFrameWorker(ManagerBase manager)
				: base(manager)
			{
				MakesBusy = false;
			}

			protected override void DoWork()
			{
				ReaderMessage frame = Manager.Request("GET", "/live.img", null, null);
				Manager.RaiseLiveStreamFrameArrived(frame.StatusCode == 200 ? ToImage(frame.Body) : null);
			}
		}

		/// <summary>
		/// GET /image_area; raises ImageAreaArrived. A refusal raises ErrorArrived and fails the worker.
		/// </summary>
		public class ImageAreaWorker : WorkerThreadBase
		{
			private Hashtable mHeaders = new Hashtable();

			internal ImageAreaWorker(ManagerBase manager, string anchor, int x, int y, int width, int height)
				: base(manager)
			{
				mHeaders["Anchor"] = anchor;
				mHeaders["X"] = x;
				mHeaders["Y"] = y;
				mHeaders["Width"] = width;
				mHeaders["Height"] = height;
			}

			protected override void DoWork()
			{
				ReaderMessage area = Manager.SendReported("GET", "/image_area", mHeaders, (byte[])null);
				Manager.RaiseImageAreaArrived(new Snapshot(ToImage(area.Body), null));
			}
		}

		/// <summary>
		/// PUT /image with the file's bytes; a refusal raises ErrorArrived and fails the worker.
		/// </summary>
		public class ImageUploadWorker : WorkerThreadBase
		{
			private string mImageFilePath;

			internal ImageUploadWorker(ManagerBase manager, string imageFilePath)
				: base(manager)
			{
				mImageFilePath = imageFilePath;
			}

			protected override void DoWork()
			{
				byte[] image = File.ReadAllBytes(mImageFilePath);
				ReportProgress(0, image.Length, 0, mImageFilePath);
				Manager.SendReported("PUT", "/image", null, image);
				ReportProgress(0, image.Length, image.Length, mImageFilePath);
			}
		}

		/// <summary>
		/// POST /format_test; the result arrives as FormattingTestArrived.
		/// </summary>
		public class FormattingTestWorker : WorkerThreadBase
		{
			internal FormattingTestWorker(ManagerBase manager)
				: base(manager)
			{
			}

			protected override void DoWork()
			{
				Manager.Send("POST", "/format_test", null, (byte[])null);
			}
		}

		/// <summary>
		/// GET /config_code.bmp; raises vsBmpArrived.
		/// </summary>
		public class VsBmpWorker : WorkerThreadBase
		{
			internal VsBmpWorker(ManagerBase manager)
				: base(manager)
			{
			}

			protected override void DoWork()
			{
				byte[] bitmap = Manager.Send("GET", "/config_code.bmp", null, (byte[])null).Body;
				Manager.RaiseVsBmpArrived(new Bitmap(new MemoryStream(bitmap)));
			}
		}
		#endregion
	}
}
