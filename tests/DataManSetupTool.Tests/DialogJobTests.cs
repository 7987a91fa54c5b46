/*
 * Drives the main form's file, firmware, licence, image and exit jobs through its menus, as a user
 * would. The dialogs are answered by Windows Forms timers: Pick fills in and confirms file and
 * folder dialogs, CloseAfter closes any modal form still open, and StartJobTests.Answer records
 * message box captions. ReaderSession supplies the form, manager and session folder, and its Field
 * reads private fields by name. Each test activates a menu item, then checks files, captions, the
 * status bar and that the form is enabled again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UI;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.Utils;
using Xunit;

namespace Cognex.GalnoRia.DataMan.Tests
{
	/// <summary>
	/// The jobs that run in dialogs (progress, file, folder and image area dialogs) and the exit,
	/// driven through the main form's menus as the user does.
	/// </summary>
	public class DialogJobTests
	{
		#region Helpers
		/// <summary>
		/// From a timer, answers the next file or folder dialog with the path, as a user types it
		/// and presses Save or OK (an open dialog first goes to the folder, then opens the file).
		/// Each step waits a tick, so the dialog has listed its folder.
		/// </summary>
		internal static Timer Pick(string path)
		{
			// A Windows Forms timer ticks on the UI thread, so it runs inside the modal loop of
			// the dialog that the menu item opens and can act on it.
			Timer timer = new Timer();
			timer.Interval = 200;
			// Counts only ticks that find a dialog. For save and folder dialogs, step 1 waits and
			// step 2 fills in and confirms. For open dialogs, step 2 types the folder and clicks,
			// and step 3 types the full path and clicks.
			int step = 0;
			timer.Tick += delegate
			{
				// Copied to a list first, because a click can close a form while the loop runs.
				foreach (Form f in new List<Form>(Application.OpenForms.Cast()))
				{
					// A visible modal form of type DialogForm is taken as a common dialog's
					// window, and its owner field gives the dialog object; any other form gives
					// null.
					object d = f.Modal && f.Visible && f.GetType().Name == "DialogForm" ? ReaderSession.Field(f, "owner") : null;
					if (d == null || step++ == 0)
						continue;
					if (d is FolderBrowserDialog)
						((FolderBrowserDialog)d).SelectedPath = path;
					else
						((ComboBox)ReaderSession.Field(d, "fileNameComboBox")).Text = d is OpenFileDialog && step == 2 ? Path.GetDirectoryName(path) : path;
					// Stopped before the last click, so no later tick acts on a dialog opened
					// after this one.
					if (!(d is OpenFileDialog) || step == 3)
						timer.Stop();
					((Button)ReaderSession.Field(d, d is FolderBrowserDialog ? "okButton" : "openSaveButton")).PerformClick();
				}
			};
			// Returned so that the caller's using block disposes it, which stops it if it never
			// finished.
			timer.Start();
			return timer;
		}

		/// <summary>
		/// From a timer, closes the modal dialogs still open after the time, so that a test whose
		/// dialog never ends fails instead of waiting for ever.
		/// </summary>
		internal static Timer CloseAfter(int milliseconds)
		{
			Timer timer = new Timer();
			timer.Interval = milliseconds;
			timer.Tick += delegate
			{
				// Stopped first, so it fires only once.
				timer.Stop();
				// Closing a modal form ends its modal loop, so the test gets back control and
				// fails on its asserts.
				foreach (Form f in new List<Form>(Application.OpenForms.Cast()))
					if (f.Modal)
						f.Close();
			};
			timer.Start();
			return timer;
		}

		/// <summary>
		/// A file of the test's session: a stand-in sample image saved in the format, or a blank
		/// image when name is null.
		/// </summary>
		static string Picture(ReaderSession s, string name, ImageFormat format)
		{
			// Example: the name "2-code128.png" with ImageFormat.Bmp gives "2-code128.png.bmp" in
			// the session folder, and a null name with Bmp gives "blank.bmp".
			string path = Path.Combine(s.Dir, (name ?? "blank") + "." + format.ToString().ToLower());
			// A null name gives a new 64-by-64 bitmap with nothing drawn; otherwise the sample
			// beside the ReaderStandIn program is loaded and saved again in the given format.
			using (Bitmap b = name == null ? new Bitmap(64, 64) : new Bitmap(Path.Combine(Path.GetDirectoryName(ManagerTests.StandInExe()), "samples", name)))
				b.Save(path, format);
			return path;
		}

		/// <summary>
		/// A read of the stand-in's first sample, as a trigger makes it.
		/// </summary>
		static void Read(ReaderSession s)
		{
			// The worker is only started; the wait is on the status bar, which shows the code once
			// the result reaches the form.
			s.Manager.GetSerialTriggerWorker(TriggerState.On).StartWorker();
			ReaderSession.PumpUntil(() => ((StatusBarPanel)ReaderSession.Field(s.Form, "statusBarPanelCode")).Text.Contains("HELLO-QR"));
		}

		static string Personal(string name)
		{
			// Personal("") gives the Personal folder itself, because Path.Combine returns the
			// first part when the second is empty.
			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), name);
		}

		static string ErrorCaption
		{
			// The error entries the tests expect start with this caption and a newline.
			get { return UIResources.GetString("MessageBoxErrorCaption") + "\n"; }
		}
		#endregion

		[Fact]
		public void ExitWithChangesAppliesAndDisconnectsOnYes()
		{
			using (ReaderSession s = new ReaderSession())
			{
				((IntegerParameter)s.Manager.SetupContainer.MainSetup.ContentDataObjects["/Graphic/Image quality"]).Value = 66;
				// Changing a value of the main setup leaves a change not yet applied, so the exit
				// asks once whether to apply it.
				ReaderSession.PumpUntil(() => s.Manager.AnyParameterChanges);
				List<string> captions = new List<string>();
				using (StartJobTests.Answer("Yes", captions))
				{
					ResultsJobTests.Activate(s, "menuButtonItemExit");
					ReaderSession.PumpUntil(() => s.Form.IsDisposed);
				}
				UnhandledExceptionHandler.IgnoreExceptions = false;
				Assert.Single(captions);
				Assert.False(s.Manager.Connected);
				// Answering Yes applied the change before the disconnect, so the state file in the
				// session folder holds 66.
				Assert.Contains("quality\" value=\"66\"", File.ReadAllText(Path.Combine(s.Dir, "state.xml")));
			}
		}

		[Fact]
		public void FirmwareUpdateRebootsAndShowsARefusal()
		{
			using (ReaderSession s = new ReaderSession())
			{
				List<string> captions = new List<string>();
				// Plain text under a .gz name is refused with one error box, and the form is
				// enabled again.
				File.WriteAllText(Path.Combine(s.Dir, "bad.bin.gz"), "no firmware");
				using (Pick(Path.Combine(s.Dir, "bad.bin.gz")))
				using (StartJobTests.Answer("OK", captions))
					ResultsJobTests.Activate(s, "menuButtonItemFirmwareUpdate");
				Assert.StartsWith(ErrorCaption, Assert.Single(captions));
				Assert.True(s.Form.Enabled);

				// A gzip file of 1000 zero bytes is accepted; Close answers the message boxes, and
				// CloseAfter closes any dialog still open after 30 seconds.
				using (System.IO.Compression.GZipStream z = new System.IO.Compression.GZipStream(File.Create(Path.Combine(s.Dir, "fw.bin.gz")), System.IO.Compression.CompressionMode.Compress))
					z.Write(new byte[1000], 0, 1000);
				using (Pick(Path.Combine(s.Dir, "fw.bin.gz")))
				using (StartJobTests.Answer("Close", captions))
				using (CloseAfter(30000))
					ResultsJobTests.Activate(s, "menuButtonItemFirmwareUpdate");
				// Closed after the reboot and the reconnection.
				Assert.Contains("rebooting", captions[1]);
				Assert.True(s.Manager.Connected);
				Assert.True(s.Form.Enabled);
			}
		}

		[Fact]
		public void LicenceKeyRefusalIsShown()
		{
			using (ReaderSession s = new ReaderSession())
			{
				List<string> captions = new List<string>();
				File.WriteAllText(Path.Combine(s.Dir, "licence.xml"), "<Licenses><LicenseKey>NO-KEY</LicenseKey></Licenses>");
				using (Pick(Path.Combine(s.Dir, "licence.xml")))
				using (StartJobTests.Answer("OK", captions))
				using (CloseAfter(20000))
					ResultsJobTests.Activate(s, "menuButtonItemUploadLicenseFile");
				Assert.StartsWith(ErrorCaption, Assert.Single(captions));
				Assert.True(s.Form.Enabled);
			}
		}

		[Fact]
		public void SaveImageWritesTheDisplayedImage()
		{
			using (ReaderSession s = new ReaderSession())
			{
				// Selecting the Results node makes it the current pane, which shows the image of a
				// read.
				foreach (TreeNode node in s.Tree.Nodes)
					if (node.Text == UIResources.GetString("ResultsPaneName"))
						s.Tree.SelectedNode = node;
				Read(s);
				UI.Panes.ResultsPane pane = (UI.Panes.ResultsPane)ReaderSession.Field(s.Form, "currentPane");
				// The image reaches the pane only after the read, and saving before that would
				// have nothing to write.
				ReaderSession.PumpUntil(() => pane.GetPictureBoxImage != null);
				string file = Path.Combine(s.Dir, "saved.jpg");
				using (Pick(file))
					ResultsJobTests.Activate(s, "menuButtonItemSaveImage");
				// Compared by size only, because JPEG compression changes pixel values.
				using (Image saved = Image.FromFile(file))
					Assert.Equal(pane.GetPictureBoxImage.Size, saved.Size);
			}
		}

		[Fact]
		public void LoadImageDecodesItAndShowsARefusal()
		{
			using (ReaderSession s = new ReaderSession())
			{
				List<string> captions = new List<string>();
				File.WriteAllText(Path.Combine(s.Dir, "note.txt"), "no image");
				using (Pick(Path.Combine(s.Dir, "note.txt")))
				using (StartJobTests.Answer("OK", captions))
					ResultsJobTests.Activate(s, "menuButtonItemLoadImage");
				Assert.StartsWith(ErrorCaption, Assert.Single(captions));
				Assert.True(s.Form.Enabled);
				// A PNG sample saved as a BMP is decoded, and its text shows in the status bar.
				using (Pick(Picture(s, "2-code128.png", ImageFormat.Bmp)))
				using (CloseAfter(20000))
					ResultsJobTests.Activate(s, "menuButtonItemLoadImage");
				ReaderSession.PumpUntil(() => ((StatusBarPanel)ReaderSession.Field(s.Form, "statusBarPanelCode")).Text.Contains("CODE128-123"));
				Assert.True(s.Form.Enabled);
			}
		}

		[Fact]
		public void LoadImagesWritesEachCodeToTheResultFile()
		{
			using (ReaderSession s = new ReaderSession())
			{
				string qr = Picture(s, "1-qr.png", ImageFormat.Bmp), code128 = Picture(s, "2-code128.png", ImageFormat.Jpeg);
				using (Pick(s.Dir))
					ResultsJobTests.Activate(s, "menuButtonItemLoadImages");
				// Each line of the result file starts with the image's full path and "; " and ends
				// with "; " and the code text.
				string[] results = File.ReadAllLines(Personal("load_images_result.txt"));
				Assert.Contains(results, line => line.StartsWith(qr + "; ") && line.EndsWith("; HELLO-QR"));
				Assert.Contains(results, line => line.StartsWith(code128 + "; ") && line.EndsWith("; CODE128-123"));
			}
		}

		[Fact]
		public void GetAndSaveImageWritesItToPersonal()
		{
			using (ReaderSession s = new ReaderSession())
			{
				Read(s);
				// Listing the .jpg files before the job lets the test find the single file that
				// the job adds.
				string[] before = Directory.GetFiles(Personal(""), "*.jpg");
				using (CloseAfter(20000))
					ResultsJobTests.Activate(s, "menuButtonItemGetAndSaveImage");
				string saved = Assert.Single(Directory.GetFiles(Personal(""), "*.jpg").Except(before));
				// Deleted before the name check, so a wrong name still leaves no file behind.
				File.Delete(saved);
				// The name is the date and time down to milliseconds, in the form
				// yyyy-MM-dd_HH-mm-ss-fff.
				Assert.Matches(@"/\d{4}-\d\d-\d\d_\d\d-\d\d-\d\d-\d{3}\.jpg$", saved);
				Assert.True(s.Form.Enabled);
			}
		}

		[Fact]
		public void SaveDeviceInfoWritesDeviceInfoXml()
		{
			using (ReaderSession s = new ReaderSession())
			{
				string file = Personal("DeviceInfo.xml");
				// Removed first, so its presence shows that this job wrote it; the wait also needs
				// content, because the file can exist before it is written.
				File.Delete(file);
				ResultsJobTests.Activate(s, "menuButtonItemSaveDeviceInfo");
				ReaderSession.PumpUntil(() => File.Exists(file) && new FileInfo(file).Length > 0);
				Assert.Contains("/Info/Device", File.ReadAllText(file));
			}
		}

		[Fact]
		public void ImageAreaOnTheCodeAfterANoReadIsRefused()
		{
			using (ReaderSession s = new ReaderSession())
			{
				// Uploading a blank image first gives a no-read, the state in which this test
				// opens the image area dialog.
				UIBase.ManagerBase.ImageUploadWorker blank = s.Manager.GetImageUploadWorker(Picture(s, null, ImageFormat.Bmp));
				blank.StartWorker();
				blank.WaitForFinish();
				List<string> captions = new List<string>();
				// Counts ticks that find the dialog shown; at 100 ms each, 100 of them close it
				// after about ten seconds if no error box came.
				int ticks = 0;
				using (StartJobTests.Answer("OK", captions))
				using (Timer get = new Timer())
				{
					get.Interval = 100;
					get.Tick += delegate
					{
						foreach (Form f in new List<Form>(Application.OpenForms.Cast()))
						{
							if (!(f is ImageAreaDialog) || !f.Visible)
								continue;
							// Once an error box is answered, the dialog is closed, so the menu
							// activation can return.
							if (captions.Count > 0 || ++ticks > 100)
								f.Close();
							else if (ticks == 1)
							{
								// On the first tick all four area boxes are set to 10 and Get is
								// pressed.
								foreach (string box in new string[] { "textBoxXoff", "textBoxYoff", "textBoxWidth", "textBoxHeight" })
									((TextBox)ReaderSession.Field(f, box)).Text = "10";
								((Button)ReaderSession.Field(f, "buttonGet")).PerformClick();
							}
						}
					};
					get.Start();
					ResultsJobTests.Activate(s, "menuButtonItemImageArea");
				}
				Assert.StartsWith(ErrorCaption, Assert.Single(captions));
			}
		}
	}
}
