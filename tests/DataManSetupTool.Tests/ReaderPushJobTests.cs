/*
 * Each test opens a ReaderSession, a main form connected to a local reader process, reaches
 * private controls by field name through ReaderSession.Field, and waits with PumpUntil for what
 * the reader sends on its own, failing after 30 s. Showing the Results pane and the Ctrl+T trigger
 * are borrowed from ResultsJobTests, and opening settings panes from SettingsJobTests.
 */
using System.Collections;
using System.Windows.Forms;

using Cognex.GalnoRia.DataMan.UI.Panes;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Xunit;

namespace Cognex.GalnoRia.DataMan.Tests
{
	/// <summary>
	/// What the reader does by itself reaches the main form (live frames, learned code, thumbnails),
	/// and the setup names reach the reader.
	/// </summary>
	public class ReaderPushJobTests
	{
		[Fact]
		public void LiveDisplayShowsTheCamerasFrames()
		{
			using (ReaderSession s = new ReaderSession())
			{
				ResultsPane pane = ResultsJobTests.ShowResults(s);
				((CheckBox)ReaderSession.Field(pane, "checkBoxLiveDisplayEnabled")).Checked = true;
				// Frames arrive asynchronously, so the test only waits for the pane to hold an
				// image; PumpUntil's own assert is the check.
				ReaderSession.PumpUntil(() => pane.GetPictureBoxImage != null);
			}
		}

		[Fact]
		public void LearningReadShowsTheLearnedCodeInTheStatusBarAndTip()
		{
			using (ReaderSession s = new ReaderSession())
			{
				StatusBarPanel train = (StatusBarPanel)ReaderSession.Field(s.Form, "statusBarPanelTrain");
				// Before any learning, the train panel shows the resource's untrained text.
				Assert.Equal(UIResources.GetString("sbUntrained"), train.Text);
				ResultsPane pane = ResultsJobTests.ShowResults(s);
				Button learn = (Button)ReaderSession.Field(pane, "buttonXPLearnCode");
				learn.PerformClick();
				ResultsJobTests.CtrlT(s);
				// The first triggered read is "HELLO-QR", as ResultsJobTests also sees, which is
				// eight characters, so the panel reads "QR 8 characters".
				ReaderSession.PumpUntil(() => train.Text == "QR 8 characters");
				// The second read learns another symbology; the button's tip shows that read's info.
				ResultsJobTests.CtrlT(s);
				ToolTip tips = (ToolTip)ReaderSession.Field(pane, "toolTipButtons");
				// The next read, "CODE128-123", has 11 characters; both the panel and the learn
				// button's tip must show it.
				ReaderSession.PumpUntil(() => train.Text == "Code 128 11 characters" && tips.GetToolTip(learn) == train.Text);
			}
		}

		[Fact]
		public void SetupNameSurvivesAReconnect()
		{
			using (ReaderSession s = new ReaderSession())
			using (SettingsJobTests settings = new SettingsJobTests())
			{
				SetupControlContainer setup = (SetupControlContainer)ReaderSession.Field(settings.OpenPane<SetupSettingsPane>(s), "setupContainerControl1");
				TextBox name = (TextBox)ReaderSession.Field(setup, "textBoxSetupName");
				name.Text = "Line 2";
				// Setting Text does not raise Leave, so the handler that commits the name is
				// called directly.
				SettingsJobTests.Call(setup, "textBoxSetupName_Leave");
				// The change flag is cleared before disconnecting, as ReaderSession.Dispose also
				// does before closing the form.
				s.Manager.AnyParameterChanges = false;
				s.Tree.SelectedNode = s.Tree.Nodes[0];
				ReaderSession.PumpUntil(() => s.ConnectionPane.Visible);
				StartJobTests.Click(s.ConnectionPane);
				ReaderSession.PumpUntil(() => s.ConnectionPane.IsDisconnected() && s.Tree.Nodes.Count == 1);
				StartJobTests.Click(s.ConnectionPane);
				ReaderSession.PumpUntil(() => s.Tree.Nodes.Count > 1 && (bool)ReaderSession.Field(s.Form, "panesInitialised"));
				// The same text box instance is read after the panes have been set up again.
				Assert.Equal("Line 2", name.Text);
			}
		}

		[Fact]
		public void ReadsKeptInImageSlotsShowTheirThumbnails()
		{
			using (ReaderSession s = new ReaderSession("--device-id 14"))
			using (SettingsJobTests settings = new SettingsJobTests())
			{
				ProcessMonitorPane pane = settings.OpenPane<ProcessMonitorPane>(s);
				Button startStop = (Button)ReaderSession.Field(pane, "buttonStartStopProcessMonitor");
				// The idle caption is kept so that the stop can be recognised when it returns.
				string start = startStop.Text;
				startStop.PerformClick();
				ReaderSession.PumpUntil(() => startStop.Enabled);
				// The process monitor locks the trigger; the developer menu's Trigger On still reaches the reader.
				StartJobTests.CtrlAlt(s, Keys.G);
				StartJobTests.Activate(ReaderSession.Field(s.Form, "menuButtonItemTriggerOn"));
				ReaderSession.PumpUntil(() => ((RichTextBox)ReaderSession.Field(pane, "richTextBoxReadResultHistory")).Text != "");
				startStop.PerformClick();
				ReaderSession.PumpUntil(() => startStop.Text == start);
				// The first image slot's picture box must hold a thumbnail from the triggered
				// read.
				Assert.NotNull(((PictureBox)((ArrayList)ReaderSession.Field(pane, "pictureBoxes"))[0]).Image);
			}
		}
	}
}
