/*
 * Drives the running application as a user would and checks what reaches the reader through
 * ReaderValue, or what appears on disk and on screen. The controls driven are the Results pane,
 * the settings dialogs and panes, the live viewer and the developer menu. Each test opens and
 * disposes its own ReaderSession. A SettingsJobTests instance supplies OpenDialog and OpenPane,
 * and the statically imported helpers Get and Call reach private controls and handlers. A click
 * that opens a modal dialog blocks until the dialog closes, so OnDialog's timer does the work
 * inside it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UI.Panes;
using Cognex.GalnoRia.DataMan.UIBase.Controls;
using Xunit;
using static Cognex.GalnoRia.DataMan.Tests.SettingsJobTests;

namespace Cognex.GalnoRia.DataMan.Tests
{
	/// <summary>
	/// The Results pane's buttons and dialogs, the live viewer, results logging, the sub-string
	/// range and the developer tools, as a user drives them.
	/// </summary>
	public class PaneJobTests : IDisposable
	{
		/// <summary>
		/// xUnit calls Dispose after each test, which disposes this helper too.
		/// </summary>
		SettingsJobTests mSettings = new SettingsJobTests();

		public void Dispose()
		{
			mSettings.Dispose();
		}

		/// <summary>
		/// From a timer, does the given thing on the next open form of type T (a modal dialog).
		/// </summary>
		static Timer OnDialog<T>(Action<T> act) where T : Form
		{
			// A Windows Forms timer ticks on the UI thread, so it keeps firing inside the modal
			// dialog's message loop; it polls every 100 ms for the first visible form of type T.
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				T f = Application.OpenForms.Cast().OfType<T>().FirstOrDefault(d => d.Visible);
				if (f != null)
				{
					// The timer stops before act runs, so a slow or blocking act is not entered
					// again by the next tick.
					timer.Stop();
					act(f);
				}
			};
			timer.Start();
			return timer;
		}

		[Fact]
		public void SetupButtonEnablesThatSetupThenDisablesTheOthers()
		{
			using (ReaderSession s = new ReaderSession())
			{
				ResultsPane pane = ResultsJobTests.ShowResults(s);
				// Clicking buttonXP2 sets Enabled on setup 1 and clears it on setup 0.
				Get<Button>(pane, "buttonXP2").PerformClick();
				Assert.Equal("true", ReaderValue(s, "/Setup control/Enabled", 1));
				Assert.Equal("false", ReaderValue(s, "/Setup control/Enabled", 0));
			}
		}

		[Fact]
		public void TransferImageOffIsSentAndReadsComeWithoutImage()
		{
			using (ReaderSession s = new ReaderSession())
			{
				ResultsPane pane = ResultsJobTests.ShowResults(s);
				Get<CheckBox>(pane, "checkBoxTransferImage").Checked = false;
				Assert.Equal("false", ReaderValue(s, "/Communication/Transfer and display images"));
				ResultsJobTests.CtrlT(s);
				// The extra 500 ms pump after the code shows gives a late image time to arrive, so
				// a null picture means none came.
				ReaderSession.PumpUntil(() => Get<Label>(pane, "labelCode").Text == "HELLO-QR");
				ReaderSession.Pump(500);
				Assert.Null(pane.GetPictureBoxImage);
			}
		}

		[Fact]
		public void ImageQualityIsSentFormatStaysBehindItsLicence()
		{
			using (ReaderSession s = new ReaderSession())
			{
				ImageQualityDialog dialog = mSettings.OpenDialog<ImageQualityDialog>(s);
				Get<TrackBar>(dialog, "trackBarImageQuality").Value = 70;
				// Setting the track bar's Value sends nothing by itself, so the mouse-up handler
				// is called directly to make the dialog send 70.
				Call(dialog, "trackBarImageQuality_MouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
				Assert.Equal("70", ReaderValue(s, "/Graphic/Image quality"));
				Assert.False(Get<Panel>(dialog, "panelImageFormat").Enabled);
			}
		}

		[Fact]
		public void LiveViewerDrawsTheFrame()
		{
			using (ReaderSession s = new ReaderSession())
			{
				// Half-size frames, as Image Settings can choose: smaller than the viewer, shown at their own size.
				((EnumerationParameter)s.Manager.SetupContainer.MainSetup.ContentDataObjects["/Graphic/Livestream size"]).Value = 1;
				Viewer viewer = Get<Viewer>(mSettings.OpenPane<SetupSettingsPane>(s), "viewer");
				// The test waits for the first frame, then 300 ms for painting, copies the picture
				// box from the screen and expects a white pixel somewhere along the middle row.
				ReaderSession.PumpUntil(() => viewer.Image != null);
				ReaderSession.Pump(300);
				Rectangle box = viewer.PictureBox.RectangleToScreen(viewer.PictureBox.ClientRectangle);
				using (Bitmap shot = new Bitmap(box.Width, box.Height))
				{
					using (Graphics g = Graphics.FromImage(shot))
						g.CopyFromScreen(box.Location, Point.Empty, shot.Size);
					Assert.Contains(Color.White.ToArgb(), Enumerable.Range(0, box.Width).Select(x => shot.GetPixel(x, box.Height / 2).ToArgb()));
				}
			}
		}

		[Fact]
		public void AutosaveAllAppendsEachReadToCodesLog()
		{
			string log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "codes.log");
			bool had = File.Exists(log);
			// The line count is taken beforehand so the wait finishes only on a newly appended
			// line; the log is deleted afterwards only if this test created it.
			int lines = had ? File.ReadAllLines(log).Length : 0;
			using (ReaderSession s = new ReaderSession())
			{
				StartJobTests.CtrlAlt(s, Keys.G);
				StartJobTests.Activate(ReaderSession.Field(s.Form, "menuButtonItemAutosaveCodesAll"));
				ResultsJobTests.CtrlT(s);
				ReaderSession.PumpUntil(() => File.Exists(log) && File.ReadAllLines(log).Length > lines);
				Assert.EndsWith(" HELLO-QR", File.ReadAllLines(log).Last());
			}
			if (!had)
				File.Delete(log);
		}

		[Fact]
		public void TransmitCommandShowsTheReadersAnswer()
		{
			using (ReaderSession s = new ReaderSession())
			{
				string answer = null;
				StartJobTests.CtrlAlt(s, Keys.G);
				// Activating the menu item blocks in the modal dialog, so typing, sending and
				// reading the answer all happen in the OnDialog callback before it closes the
				// dialog.
				using (OnDialog<TransmitCommandDialog>(d =>
				{
					Get<TextBox>(d, "textBoxCommand").Text = "GET /debug_log.rtf";
					Get<Button>(d, "buttonSend").PerformClick();
					answer = Get<TextBox>(d, "textBoxAnswer").Text;
					d.Close();
				}))
					StartJobTests.Activate(ReaderSession.Field(s.Form, "menuButtonItemTransmitCommand"));
				// The check looks for text inside the returned answer, not for the command that
				// was sent.
				Assert.Contains("GET /setup.xml", answer);
			}
		}

		[Fact]
		public void CodeQualityToolbarStaysHiddenWithoutLicence()
		{
			using (ReaderSession s = new ReaderSession())
			{
				Control toolBar = Get<Control>(s.Form, "toolBarCodeQuality");
				Assert.False(toolBar.Visible);
				List<string> captions = new List<string>();
				using (StartJobTests.Answer("OK", captions))
				{
					// Forcing the toolbar visible brings up one message box, answered OK by
					// Answer, after which the toolbar is hidden again.
					toolBar.Visible = true;
					ReaderSession.PumpUntil(() => captions.Count == 1);
				}
				Assert.False(toolBar.Visible);
			}
		}

		[Fact]
		public void SubStringRangeKeepsWhatIsTyped()
		{
			using (ReaderSession s = new ReaderSession())
			{
				DataFormattingSettings part = Get<DataFormattingSettings>(mSettings.OpenPane<DataFormattingPane>(s), "dataFormattingSettingsDataMatrix");
				Get<CheckBox>(part, "checkBoxFormattingEnabled").Checked = true;
				FormSubString form = Get<FormSubString>(part, "subStringDialog");
				using (OnDialog<FormSubString>(d =>
				{
					// Typing "1a-3" one character at a time drops the letter and leaves "1-3"; the
					// form object stays readable after the dialog closes.
					foreach (char c in "1a-3")
						Get<TextBox>(d, "textBoxSubString").SelectedText = c.ToString();
					d.DialogResult = DialogResult.OK;
				}))
					Get<Button>(part, "buttonSubString").PerformClick();
				Assert.Equal("1-3", form.SubStringText);
				// Assigning the text directly is normalised too: letters are dropped and repeated
				// separators collapse, so "1a,,4--7;;9" becomes "1,4-7;9".
				form.SubStringText = "1a,,4--7;;9";
				Assert.Equal("1,4-7;9", form.SubStringText);
			}
		}

		[Fact]
		public void ResultsLoggingSavesImagesInsideTheChosenFolders()
		{
			// A fresh temp folder holds the sample QR image and a blank 64x64 image; the first
			// trigger is expected to save into Decoded and the second into Failed.
			string images = Path.Combine(Path.GetTempPath(), "PaneJobTests-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(images);
			File.Copy(Path.Combine(Path.GetDirectoryName(ManagerTests.StandInExe()), "samples", "1-qr.png"), Path.Combine(images, "1-qr.png"));
			using (Bitmap blank = new Bitmap(64, 64))
				blank.Save(Path.Combine(images, "2-blank.png"));
			using (ReaderSession s = new ReaderSession("--device-id 14 --images \"" + images + "\""))
			{
				ResultsLoggingDialog dialog = mSettings.OpenDialog<ResultsLoggingDialog>(s);
				foreach (string kind in new string[] { "Decoded", "Failed", "Buffered" })
				{
					// Each target folder is created inside the session folder before its path is
					// typed in.
					Directory.CreateDirectory(Path.Combine(s.Dir, kind));
					Get<TextBox>(dialog, "textBoxSave" + kind + "ImagesPath").Text = Path.Combine(s.Dir, kind);
				}
				CheckBox decoded = Get<CheckBox>(dialog, "checkBoxSaveDecodedImages"), failed = Get<CheckBox>(dialog, "checkBoxSaveFailedImages");
				decoded.Checked = failed.Checked = true;
				ResultsJobTests.CtrlT(s);
				ReaderSession.PumpUntil(() => Directory.GetFiles(Path.Combine(s.Dir, "Decoded")).Length == 1);
				ResultsJobTests.CtrlT(s);
				ReaderSession.PumpUntil(() => Directory.GetFiles(Path.Combine(s.Dir, "Failed")).Length == 1);
				ProcessMonitorPane monitor = mSettings.OpenPane<ProcessMonitorPane>(s);
				Button startStop = Get<Button>(monitor, "buttonStartStopProcessMonitor");
				startStop.PerformClick();
				try
				{
					// The monitor is started and the test waits until its button is usable again;
					// then the serial trigger worker fires so buffered images exist to save.
					ReaderSession.PumpUntil(() => startStop.Enabled);
					// The reader's own trigger input fires while the process is monitored.
					s.Manager.GetSerialTriggerWorker(TriggerState.On).StartWorker();
					ReaderSession.PumpUntil(() => Get<Panel>(monitor, "panelSaveImagesToDisk").Enabled);
				}
				finally
				{
					// Monitoring is stopped in finally, so a timed-out wait does not leave it
					// running.
					startStop.PerformClick();
				}
				Button save = Get<Button>(monitor, "buttonSaveImagesToDisk");
				ReaderSession.PumpUntil(() => save.Enabled);
				save.PerformClick();
				ReaderSession.PumpUntil(() => Directory.GetFiles(Path.Combine(s.Dir, "Buffered")).Length == 1);
				// Both save options are cleared before the session closes.
				decoded.Checked = failed.Checked = false;
			}
			Directory.Delete(images, true);
		}
	}
}
