/*
 * Runs ManagerBase jobs against a ReaderStandIn process that each test starts under mono on a free
 * loopback port, with its own images folder and state file. Session starts the process, waits for
 * its "listening" line, points the static ReaderLink.ReaderAddress at it, and creates the manager
 * under a chosen SynchronizationContext. Unless told not to, it then connects and downloads the
 * setups. Run and Outcome start a worker and pump messages until Completed, Cancelled or Failed
 * fires, and ReaderValue asks the reader what it really holds.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

using Cognex.GalnoRia.DataMan.Business.SetupToolBusinessLayer;
using Cognex.GalnoRia.DataMan.Data;
using Cognex.GalnoRia.DataMan.Data.Serial;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UI.Panes;
using Cognex.GalnoRia.DataMan.UIBase;
using Xunit;

namespace Cognex.GalnoRia.DataMan.Tests
{
	/// <summary>
	/// The manager tests run while no other test runs: they point the one ReaderAddress setting
	/// at their own stand-ins.
	/// </summary>
	[CollectionDefinition("ManagerTests", DisableParallelization = true)]
	public class ManagerTestsCollection
	{
	}

	/// <summary>
	/// The manager's jobs against the reader stand-in, which each test starts on a free port of
	/// this machine. The manager is created without a SynchronizationContext, so its events are
	/// raised directly on the worker and link threads.
	/// </summary>
	[Collection("ManagerTests")]
	public class ManagerTests
	{
		/// <summary>
		/// Milliseconds that each wait in these tests allows before it fails.
		/// </summary>
		const int Wait = 20000;

		#region Stand-in session
		/// <summary>
		/// A running stand-in, and a manager connected to it over TCP/IP.
		/// </summary>
		class Session : IDisposable
		{
			public Process StandIn;
			public ManagerBase Manager;
			public string Dir;
			/// <summary>
			/// Incremented by the SetupsArrived handler on whatever thread raises it.
			/// </summary>
			public int SetupsArrivedCount;
			/// <summary>
			/// Field initializers run before the constructor body, so this holds the context from
			/// before the session changed it; Dispose puts it back.
			/// </summary>
			SynchronizationContext mSaved = SynchronizationContext.Current;

			public Session(string imageFile)
				: this(imageFile, null, true)
			{
			}

			/// <summary>
			/// With a context, the manager is created under it (like on the UI thread) and stays
			/// under it until Dispose.
			/// </summary>
			public Session(string imageFile, SynchronizationContext context, bool connect)
			{
				// A new GUID in "N" form (32 hex digits) keeps each session's folder apart from
				// the others.
				Dir = Path.Combine(Path.GetTempPath(), "ManagerTests-" + Guid.NewGuid().ToString("N"));
				string images = Path.Combine(Dir, "images");
				Directory.CreateDirectory(images);
				// The image is copied into the folder passed to the reader with --images, and the
				// reads in the tests then use that image.
				if (imageFile != null)
					File.Copy(imageFile, Path.Combine(images, Path.GetFileName(imageFile)));

				// Port 0 lets the system choose a free loopback port; the listener is stopped
				// again so that the ReaderStandIn process can bind it.
				TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
				probe.Start();
				int port = ((IPEndPoint)probe.LocalEndpoint).Port;
				probe.Stop();

				ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + StandInExe() + "\" --port " + port + " --images \"" + images + "\" --state \"" + Path.Combine(Dir, "state.xml") + "\"");
				start.UseShellExecute = false;
				start.RedirectStandardOutput = true;
				StandIn = Process.Start(start);
				// Blocks until the process writes its first line, so no connect is tried before
				// the reader is listening.
				string line = StandIn.StandardOutput.ReadLine();
				Assert.Contains("listening", line);

				ReaderLink.ReaderAddress = "127.0.0.1:" + port;
				// The manager is constructed under the given context, and a null context means
				// none.
				SynchronizationContext.SetSynchronizationContext(context);
				Manager = new ManagerBase();
				if (context == null)
					SynchronizationContext.SetSynchronizationContext(mSaved);
				// With automatic transmission a parameter change is sent at once, which the dialog
				// and configuration tests check through ReaderValue.
				Manager.AutoTransmitParameterChanges = true;
				Manager.SetupsArrived += delegate(SetupEventArgs e) { SetupsArrivedCount++; };

				// An unconnected session lets a test connect with its own parameters or through a
				// pane.
				if (!connect)
					return;
				ConnectionParameters cp = new ConnectionParameters();
				cp.ConnectionMethod = ConnectionMethod.TcpIp;
				try
				{
					Run(Manager.GetConnectAndDownloadWorker(cp));
				}
				catch (Exception)
				{
					// A using block never calls Dispose when the constructor throws, so the
					// process is killed and the folder deleted here before the exception is
					// rethrown.
					Dispose();
					throw;
				}
			}

			public void Dispose()
			{
				SynchronizationContext.SetSynchronizationContext(mSaved);
				try { StandIn.Kill(); } catch (Exception) { } // already ended
				// Waiting for the exit lets the process let go of the session folder before it is
				// deleted.
				StandIn.WaitForExit();
				Directory.Delete(Dir, true);
			}
		}

		/// <summary>
		/// The stand-in's program, from the repository's build output.
		/// </summary>
		internal static string StandInExe()
		{
			// Climbs from the test's base folder to the first folder that holds
			// stubs/ReaderStandIn; at the root GetDirectoryName gives null, which ends the loop.
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			while (dir != null && !Directory.Exists(Path.Combine(dir, "stubs", "ReaderStandIn")))
				dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
			Assert.NotNull(dir);
			string[] found = Directory.GetFiles(Path.Combine(dir, "stubs", "ReaderStandIn", "bin"), "ReaderStandIn.exe", SearchOption.AllDirectories);
			Assert.NotEmpty(found);
			return found[0];
		}

		/// <summary>
		/// The stand-in's sample image of the given name.
		/// </summary>
		static string Sample(string name)
		{
			return Path.Combine(Path.GetDirectoryName(StandInExe()), "samples", name);
		}

		/// <summary>
		/// The value the reader holds for a parameter of the main setup, from its configuration.
		/// </summary>
		static string ReaderValue(ManagerBase manager, string path)
		{
			XmlDocument config = new XmlDocument();
			// The whole configuration is fetched from the reader, so the value checked is what the
			// reader holds, not the manager's copy.
			config.Load(manager.TransmitCommand("GET /config HTTP/1.0"));
			// Only the element of setup 0 with exactly this path matches.
			return ((XmlElement)config.SelectSingleNode("/configuration/value[@setup='0' and @path='" + path + "']")).GetAttribute("value");
		}

		/// <summary>
		/// Starts the worker and waits for Completed; Failed or Cancelled fail the test.
		/// </summary>
		static void Run(WorkerThreadBase worker)
		{
			Assert.Equal("Completed", Outcome(worker));
		}

		/// <summary>
		/// Starts the worker and returns how it ended: Completed, Cancelled or "Failed: message".
		/// </summary>
		static string Outcome(WorkerThreadBase worker)
		{
			string outcome = null;
			ManualResetEvent done = new ManualResetEvent(false);
			// All three handlers are attached before StartWorker, so a worker that finishes at
			// once is not missed, and each sets outcome before it signals.
			worker.Completed += delegate { outcome = "Completed"; done.Set(); };
			worker.Cancelled += delegate { outcome = "Cancelled"; done.Set(); };
			worker.Failed += delegate(object sender, TaskMessageArgs e) { outcome = "Failed: " + e.Message; done.Set(); };
			worker.StartWorker();
			// Pumping lets handlers that were posted to this thread run; without a context they
			// run on the worker's thread and only set the event.
			Assert.True(Pump(done), "worker did not finish");
			return outcome;
		}

		/// <summary>
		/// Waits for the event while running the posted events of this thread.
		/// </summary>
		static bool Pump(WaitHandle handle)
		{
			return Pump(delegate { return handle.WaitOne(0); });
		}

		/// <summary>
		/// Waits until the condition holds while running the posted events of this thread.
		/// </summary>
		static bool Pump(Func<bool> condition)
		{
			// The deadline is Wait milliseconds after the call.
			DateTime end = DateTime.Now.AddMilliseconds(Wait);
			while (!condition())
			{
				Thread.Sleep(10);
				// Checked after each 10 ms sleep; a condition that already holds on entry returns
				// true without sleeping or pumping.
				if (DateTime.Now > end)
					return false;
				// DoEvents runs this thread's queued messages, among them calls posted through a
				// WindowsFormsSynchronizationContext.
				Application.DoEvents();
			}
			return true;
		}

		/// <summary>
		/// Starts the worker and waits for the first read result.
		/// </summary>
		static DataManReadResult ReadResultOf(ManagerBase manager, WorkerThreadBase worker)
		{
			DataManReadResult result = null;
			ManualResetEvent arrived = new ManualResetEvent(false);
			// Added before the worker starts, because the result can arrive before Run returns.
			CodeHandler handler = delegate(object sender, CodeReadEventArgs e) { result = e.Result; arrived.Set(); };
			manager.CodeReadArrived += handler;
			Run(worker);
			// Waited for without pumping, because in these sessions the manager has no context and
			// raises the event on another thread.
			Assert.True(arrived.WaitOne(Wait), "no read result");
			manager.CodeReadArrived -= handler;
			return result;
		}
		#endregion

		[Fact]
		public void ConnectDownloadsSetupsAndDeviceInfo()
		{
			using (Session s = new Session(null))
			{
				Assert.True(s.Manager.Connected);
				// One SetupsArrived for the connect and download.
				Assert.Equal(1, s.SetupsArrivedCount);
				SetupContainer setups = s.Manager.SetupContainer;
				Assert.Equal("Reader Stand-In", setups.DeviceInfo.ContentDataObjects["/Info/Device"].ValueString);
				Assert.NotNull(setups.MainSetup.ContentDataObjects["/Decoder/QR"]);
				// The reader offers three setups besides the main one.
				Assert.Equal(3, setups.AdditionalSetups.ToArray().Length);
				Assert.NotNull(setups.StatusContainer);
			}
		}

		[Fact]
		public void PacketSizeZeroWritesEachMessageInOneBlock()
		{
			using (Session s = new Session(null, null, false))
			{
				ConnectionParameters cp = new ConnectionParameters();
				cp.ConnectionMethod = ConnectionMethod.TcpIp;
				cp.PacketSize = 0;
				Run(s.Manager.GetConnectAndDownloadWorker(cp));
				Assert.True(s.Manager.Connected);
			}
		}

		[Fact]
		public void ConnectionPaneConnectsOverTcpIpAfterThePortSearch()
		{
			// A WindowsFormsSynchronizationContext, as on a UI thread, so the pane's events are
			// posted here and run by Pump.
			using (Session s = new Session(null, new WindowsFormsSynchronizationContext(), false))
			using (ConnectionPane pane = new ConnectionPane(-1, -1))
			{
				pane.SetFilePath(s.Dir);
				pane.ShowMessageBoxes = false;
				bool searched = false;
				// Attached before the pane gets the manager, so a search that ends while the
				// manager is being set is still seen.
				s.Manager.ComPortSearchingFinished += delegate { searched = true; };
				pane.Manager = s.Manager;
				Assert.True(Pump(delegate { return searched; }), "port search did not finish");
				pane.AddSecret();
				((CheckBox)pane.Controls.Find("checkBoxTcpIp", true)[0]).Checked = true;

				// The click handler is called directly, as a press of the button would call it.
				pane.buttonConnectDisconnect_Click(pane, EventArgs.Empty);

				Assert.True(Pump(delegate { return !pane.IsConnecting(); }), "connect did not end");
				Assert.True(s.Manager.Connected);
				Assert.Equal(1, s.SetupsArrivedCount);
				Assert.False(pane.IsDisconnected());
			}
		}

		[Fact]
		public void DialogEditIsSentToTheReader()
		{
			using (Session s = new Session(null))
			using (QRDialog dialog = new QRDialog())
			{
				const string path = "/QR/Decoder/Model-2 enabled";
				dialog.Manager = s.Manager;
				CheckBox model2 = (CheckBox)dialog.Controls.Find("checkBoxModel2", true)[0];
				// The opposite of the current state, so the edit is a change whatever the reader
				// started with.
				bool wanted = !model2.Checked;

				model2.Checked = wanted;

				Assert.True(s.Manager.AnyParameterChanges);
				// ToLower turns "True" into "true", the form that the reader's configuration uses.
				Assert.Equal(wanted.ToString().ToLower(), ReaderValue(s.Manager, path));
			}
		}

		[Fact]
		public void CameraManualSwitchReadsTheExposureOfItsOwnSetup()
		{
			using (ReaderSession s = new ReaderSession())
			{
				PaneBase pane = ((Hashtable)ReaderSession.Field(s.Form, "panes")).Values.OfType<SetupSettingsPane>().Single();
				object setupA = ReaderSession.Field(pane.Dialogs.Values.OfType<CameraControlDialog>().Single(), "cameraControlContainerSetup1");
				ContentParameter exposure = s.Manager.SetupContainer.AdditionalSetups[1].ContentDataObjects["/Camera/IT5k Exposure [s]"];
				// The program no longer knows the reader's exposure (3) of Setup A.
				exposure.SetValueString("0", true);
				((RadioButton)ReaderSession.Field(setupA, "radioButtonAuto")).Checked = true;
				((RadioButton)ReaderSession.Field(setupA, "radioButtonManual")).Checked = true;
				// Switching from Auto to Manual has to fetch the exposure again, so the parameter
				// comes back to the reader's 3.
				ReaderSession.PumpUntil(() => exposure.ValueString == "3");
			}
		}

		[Fact]
		public void RefusedValueIsReportedAndComesBack()
		{
			using (Session s = new Session(null))
			{
				const string path = "/1D Barcode/Decoder/Code 128/Code size min";
				// Kept so the test can check that the refused value changed nothing on the reader.
				string readerValue = ReaderValue(s.Manager, path);
				// A tree that allows more than the reader does, so the reader refuses the value.
				string xml = new StreamReader(s.Manager.TransmitCommand("GET /setup.xml HTTP/1.0")).ReadToEnd();
				// Every max="80" in the setup XML becomes 1000, so the local tree accepts 500
				// while the reader still holds to its own limit.
				SetupTree wide = (SetupTree)ParameterTree.FromXml(xml.Replace("max=\"80\"", "max=\"1000\""));
				IntegerParameter size = (IntegerParameter)wide.ContentDataObjects[path];
				size.Value = 500;
				string error = null;
				s.Manager.ErrorArrived += delegate(object sender, HttpPutCodeResult e) { error = e.Content; };

				string outcome = Outcome(s.Manager.GetParameterValueUpdateWorker(size));

				Assert.StartsWith("Failed: ", outcome);
				Assert.Contains("500", error);
				// The refused value is undone locally too: the parameter reads the reader's value
				// again.
				Assert.Equal(readerValue, size.ValueString);
				Assert.Equal(readerValue, ReaderValue(s.Manager, path));
			}
		}

		[Fact]
		public void TriggerOnKnownCodeGivesItsText()
		{
			// The QR sample is put in the reader's images folder, so a trigger reads it.
			using (Session s = new Session(Sample("1-qr.png")))
			{
				DataManReadResult result = ReadResultOf(s.Manager, s.Manager.GetSerialTriggerWorker(TriggerState.On));
				Assert.Equal(DataManResultAvailability.NoError, result.GeneralStatus);
				Assert.Equal("QR", result.Symbology);
				Assert.Equal("HELLO-QR", result.CodeString);
			}
		}

		[Fact]
		public void UploadedImageWithoutCodeGivesNoRead()
		{
			using (Session s = new Session(null))
			{
				string file = Path.Combine(s.Dir, "blank.bmp");
				using (Bitmap blank = new Bitmap(64, 64))
				{
					using (Graphics g = Graphics.FromImage(blank))
						g.Clear(Color.White);
					blank.Save(file, ImageFormat.Bmp);
				}
				DataManReadResult result = ReadResultOf(s.Manager, s.Manager.GetImageUploadWorker(file));
				Assert.Equal(DataManResultAvailability.NoCodeFound, result.GeneralStatus);
			}
		}

		[Fact]
		public void OpenConfigurationBringsSavedValueBack()
		{
			using (Session s = new Session(null))
			{
				string file = Path.Combine(s.Dir, "saved.cfg");
				BooleanParameter qr = (BooleanParameter)s.Manager.SetupContainer.MainSetup.ContentDataObjects["/Decoder/QR"];
				bool saved = qr.Value;
				// Saved while QR holds its first value; the flip that follows is sent to the
				// reader at once.
				Run(s.Manager.GetSaveConfigWorker(file, true));
				qr.Value = !saved;
				Assert.Equal((!saved).ToString().ToLower(), ReaderValue(s.Manager, "/Decoder/QR"));

				// Opening the file sets the value back both in the manager and on the reader.
				Run(s.Manager.GetOpenConfigWorker(file));
				Assert.Equal(saved, qr.Value);
				Assert.Equal(saved.ToString().ToLower(), ReaderValue(s.Manager, "/Decoder/QR"));
			}
		}

		[Fact]
		public void StoppingTheReaderRaisesConnectionLost()
		{
			using (Session s = new Session(null))
			{
				ManualResetEvent lost = new ManualResetEvent(false);
				s.Manager.ConnectionLost += delegate { lost.Set(); };
				// Killing the process drops the TCP link; Dispose later finds the process already
				// ended.
				s.StandIn.Kill();
				Assert.True(lost.WaitOne(Wait), "no ConnectionLost");
				Assert.False(s.Manager.Connected);
			}
		}

		[Fact]
		public void FirmwareUploadCompletesBeforeTheRebootDropsTheLink()
		{
			using (Session s = new Session(null))
			{
				string file = Path.Combine(s.Dir, "firmware.bin.gz");
				using (FileStream f = File.Create(file))
				using (GZipStream z = new GZipStream(f, CompressionMode.Compress))
					z.Write(new byte[1000], 0, 1000);
				string events = "";
				ManualResetEvent lost = new ManualResetEvent(false);
				// Handlers run on different threads, so the log string is changed under a lock on
				// the session.
				s.Manager.MessageArrived += delegate(object sender, HttpPutCodeResult e) { lock (s) events += "message "; };
				s.Manager.ConnectionLost += delegate { lock (s) events += "lost"; lost.Set(); };
				WorkerThreadBase worker = s.Manager.GetFirmwareUpdateWorker(file);
				worker.Completed += delegate { lock (s) events += "completed "; };

				worker.StartWorker();

				Assert.True(lost.WaitOne(Wait), "no ConnectionLost");
				// Three messages, then the worker's Completed, and only after that the link lost
				// to the reboot.
				Assert.Equal("message message message completed lost", events);
				Assert.False(s.Manager.Connected);
			}
		}

		[Fact]
		public void EventsArePostedToTheUiThreadSoWaitForFinishCannotBlockThem()
		{
			// Created and connected under a WindowsFormsSynchronizationContext, so the manager
			// posts its events to this thread.
			using (Session s = new Session(null, new WindowsFormsSynchronizationContext(), true))
			{
				int uiThread = Thread.CurrentThread.ManagedThreadId;
				int raisedOn = -1;
				ManualResetEvent completed = new ManualResetEvent(false);
				WorkerThreadBase apply = s.Manager.GetApplyWorker();
				apply.Completed += delegate { raisedOn = Thread.CurrentThread.ManagedThreadId; completed.Set(); };

				apply.StartWorker();
				// WaitForFinish waits only for the worker thread, while Completed is still queued
				// here, so the event is not yet set.
				apply.WaitForFinish();

				Assert.False(completed.WaitOne(0));
				Assert.True(Pump(completed));
				Assert.Equal(uiThread, raisedOn);
				Assert.True(s.Manager.Connected);
			}
		}

		[Fact]
		public void DisconnectRaisesNoConnectionLost()
		{
			using (Session s = new Session(null))
			{
				bool lost = false;
				s.Manager.ConnectionLost += delegate { lost = true; };
				Run(s.Manager.GetDisconnectWorker());
				// Half a second for a late ConnectionLost to arrive before the test checks that
				// none came.
				Thread.Sleep(500);
				Assert.False(s.Manager.Connected);
				Assert.False(lost);
			}
		}

		[Fact]
		public void PortThatDoesNotOpenFailsTheConnect()
		{
			ConnectionParameters cp = new ConnectionParameters();
			cp.ConnectionMethod = ConnectionMethod.Serial;
			cp.PortName = "NOSUCHPORT";
			string message = null;
			ManualResetEvent done = new ManualResetEvent(false);
			SynchronizationContext saved = SynchronizationContext.Current;
			// With no context while the manager is built, Failed comes on the worker's thread, so
			// WaitOne needs no pumping; the old context is put back right after.
			SynchronizationContext.SetSynchronizationContext(null);
			ManagerBase manager = new ManagerBase();
			SynchronizationContext.SetSynchronizationContext(saved);
			WorkerThreadBase worker = manager.GetConnectAndDownloadWorker(cp);
			worker.Failed += delegate(object sender, TaskMessageArgs e) { message = e.Message; done.Set(); };
			worker.StartWorker();
			Assert.True(done.WaitOne(Wait));
			Assert.Equal("Could not open port", message);
			Assert.False(manager.Connected);
		}
	}
}
