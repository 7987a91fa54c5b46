using System;
using System.Drawing;
using System.IO;

using Cognex.GalnoRia.DataMan.Business.SetupToolBusinessLayer;
using Cognex.GalnoRia.DataMan.Data;
using Cognex.GalnoRia.DataMan.Data.Serial;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.Utils;

namespace Cognex.GalnoRia.DataMan.UIBase
{
	/// <summary>
	/// The events of the manager and the pushes of the reader that raise them. Every event is
	/// posted to the UI thread (see Post).
	/// </summary>
	public partial class ManagerBase
	{
		#region Events
		/// <summary>The setups arrived after a connect.</summary>
		public event SetupsArrivedHandler SetupsArrived;
		/// <summary>A read result (PUT /result).</summary>
		public event CodeHandler CodeReadArrived;
		/// <summary>The result of a formatting test (PUT /format_test).</summary>
		public event CodeHandler FormattingTestArrived;
		/// <summary>The image of the newest read.</summary>
		public event SnapShotHandler SnapshotArrived;
		/// <summary>A snapshot transfer was cancelled or found no image.</summary>
		public event EventHandler SnapshotCanceled;
		/// <summary>The image of "get and save image".</summary>
		public event SnapShotHandler GetSnapshotArrived;
		/// <summary>The presentation-mode overlay (PUT /svg_image.img).</summary>
		public event SnapShotHandler PresentationSvgArrived;
		/// <summary>The requested image area.</summary>
		public event SnapShotHandler ImageAreaArrived;
		/// <summary>Progress of an incoming push; Message is its path.</summary>
		public event ProgressReportHandler IncomingDataProgressChanged;
		/// <summary>One live frame.</summary>
		public event LiveStreamFrameHandler LiveStreamFrameArrived;
		/// <summary>The image of a buffered image slot.</summary>
		public event BufferedImageHandler BufferedImageArrived;
		/// <summary>The configuration-code bitmap.</summary>
		public event vsBmpHandler vsBmpArrived;
		/// <summary>The process monitor state of the reader (PUT /process_monitor).</summary>
		public event BooleanHandler ProcessMonitorStateChanged;
		/// <summary>The active setup (PUT /info).</summary>
		public event HttpPutCodeHandler InfoArrived;
		/// <summary>A message of the reader (PUT /message).</summary>
		public event HttpPutCodeHandler MessageArrived;
		/// <summary>An error of the reader (PUT /error) or a refused value.</summary>
		public event HttpPutCodeHandler ErrorArrived;
		#endregion

		#region Raising
		internal void RaiseSetupsArrived(SetupContainer setupContainer)
		{
			Post(delegate(object state)
			{
				SetupsArrivedHandler handler = SetupsArrived;
				if (handler != null)
					handler(new SetupEventArgs(setupContainer));
			});
		}

		internal void RaiseCode(bool formattingTest, DataManReadResult result)
		{
			Post(delegate(object state)
			{
				CodeHandler handler = formattingTest ? FormattingTestArrived : CodeReadArrived;
				if (handler != null)
					handler(this, new CodeReadEventArgs(result));
			});
		}

		internal void RaiseSnapshotArrived(Snapshot snapshot)
		{
			Post(delegate(object state)
			{
				SnapShotHandler handler = SnapshotArrived;
				if (handler != null)
					handler(this, new SnapShotEventArgs(snapshot));
			});
		}

		internal void RaiseSnapshotCanceled()
		{
			Post(delegate(object state)
			{
				EventHandler handler = SnapshotCanceled;
				if (handler != null)
					handler(this, EventArgs.Empty);
			});
		}

		internal void RaiseGetSnapshotArrived(Snapshot snapshot)
		{
			Post(delegate(object state)
			{
				SnapShotHandler handler = GetSnapshotArrived;
				if (handler != null)
					handler(this, new SnapShotEventArgs(snapshot));
			});
		}

		internal void RaisePresentationSvgArrived(Snapshot snapshot)
		{
			Post(delegate(object state)
			{
				SnapShotHandler handler = PresentationSvgArrived;
				if (handler != null)
					handler(this, new SnapShotEventArgs(snapshot));
			});
		}

		internal void RaiseImageAreaArrived(Snapshot snapshot)
		{
			Post(delegate(object state)
			{
				SnapShotHandler handler = ImageAreaArrived;
				if (handler != null)
					handler(this, new SnapShotEventArgs(snapshot));
			});
		}

		internal void RaiseIncomingDataProgressChanged(TaskProgressArgs progress)
		{
			Post(delegate(object state)
			{
				ProgressReportHandler handler = IncomingDataProgressChanged;
				if (handler != null)
					handler(this, progress);
			});
		}

		internal void RaiseLiveStreamFrameArrived(Image frame)
		{
			Post(delegate(object state)
			{
				LiveStreamFrameHandler handler = LiveStreamFrameArrived;
				if (handler != null)
					handler(new LiveStreamFrameArgs(frame));
			});
		}

		internal void RaiseBufferedImageArrived(int slot, Image image)
		{
			Post(delegate(object state)
			{
				BufferedImageHandler handler = BufferedImageArrived;
				if (handler != null)
					handler(this, new BufferedImageEventArgs(slot, image));
			});
		}

		internal void RaiseVsBmpArrived(Bitmap bitmap)
		{
			Post(delegate(object state)
			{
				vsBmpHandler handler = vsBmpArrived;
				if (handler != null)
					handler(this, new vsBmpEventArgs(bitmap));
			});
		}

		internal void RaiseProcessMonitorStateChanged(bool on)
		{
			Post(delegate(object state)
			{
				BooleanHandler handler = ProcessMonitorStateChanged;
				if (handler != null)
					handler(this, new BooleanEventArgs(on));
			});
		}

		internal void RaiseInfoArrived(string content)
		{
			Post(delegate(object state)
			{
				HttpPutCodeHandler handler = InfoArrived;
				if (handler != null)
					handler(this, new HttpPutCodeResult(content));
			});
		}

		internal void RaiseMessageArrived(string content)
		{
			Post(delegate(object state)
			{
				HttpPutCodeHandler handler = MessageArrived;
				if (handler != null)
					handler(this, new HttpPutCodeResult(content));
			});
		}

		internal void RaiseErrorArrived(string content)
		{
			Post(delegate(object state)
			{
				HttpPutCodeHandler handler = ErrorArrived;
				if (handler != null)
					handler(this, new HttpPutCodeResult(content));
			});
		}
		#endregion

		#region Pushes
		/// <summary>
		/// Turns a push of the reader into its event (protocol.md, Pushes). Runs on the link's
		/// reader thread; a push that cannot be read is logged and dropped.
		/// </summary>
		private void link_PushArrived(object sender, ReaderMessage message)
		{
			try
			{
				switch (message.Path)
				{
					case "/result":
						RaiseCode(false, DataManReadResult.FromXml(message.BodyText));
						break;
					case "/format_test":
						RaiseCode(true, DataManReadResult.FromXml(message.BodyText));
						break;
					case "/info":
						RaiseInfoArrived(message.BodyText);
						break;
					case "/message":
						RaiseMessageArrived(message.BodyText);
						break;
					case "/error":
						RaiseErrorArrived(message.BodyText);
						break;
					case "/snapshot.img":
						RaiseSnapshotArrived(new Snapshot(ToImage(message.Body), null));
						break;
					case "/svg_image.img":
						int length = message.Body.Length;
						RaiseIncomingDataProgressChanged(new TaskProgressArgs(0, length, length, message.Path));
						RaisePresentationSvgArrived(new Snapshot(null, SvgData.Parse(message.BodyText)));
						RaiseIncomingDataProgressChanged(new TaskProgressArgs(0, length, 0, message.Path));
						break;
					case "/process_monitor":
						RaiseProcessMonitorStateChanged(message.BodyText.Trim() == "on");
						break;
					case "/live.img":
						RaiseLiveStreamFrameArrived(ToImage(message.Body));
						break;
					case "/value":
						int id = int.Parse((string)message.Headers["Setup"]);
						SetupTree setup = id == 0 ? SetupContainer.MainSetup : SetupContainer.AdditionalSetups[id];
						ContentParameter parameter = setup.ContentDataObjects[(string)message.Headers["Parameter"]];
						Post(delegate(object state)
						{
							UpdateFromDevice(parameter, message.BodyText);
						});
						break;
					default:
						Debug.print(this, 3, "Unknown push " + message.StartLine);
						break;
				}
			}
			catch (Exception e)
			{
				Debug.print(this, 4, e);
			}
		}

		/// <summary>
		/// Decodes image bytes (BMP or JPEG); null for no bytes.
		/// </summary>
		internal static Image ToImage(byte[] bytes)
		{
			if (bytes == null || bytes.Length == 0)
				return null;
			return Image.FromStream(new MemoryStream(bytes));
		}
		#endregion
	}
}
