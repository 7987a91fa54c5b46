using System.Windows.Forms;

using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using TD.SandBar;
using Xunit;

namespace Cognex.GalnoRia.DataMan.Tests
{
	/// <summary>
	/// The docks and the View menu's ticks, driven through the main form's menus and panes.
	/// </summary>
	public class SandBarJobTests
	{
		private static bool Checked(ReaderSession s, string item)
		{
			return ((ToolbarItemBase)ReaderSession.Field(s.Form, item)).Checked;
		}

		[Fact]
		public void ResultsDockOpensAtItsWidthWithThePane()
		{
			using (ReaderSession s = new ReaderSession())
			{
				Control dock = (Control)ReaderSession.Field(s.Form, "rightSandBarDockResults");
				Control pane = (Control)ReaderSession.Field(s.Form, "raResultsPane");
				// With Pattern match on, the Results pane opens the dock by itself.
				((BooleanParameter)s.Manager.SetupContainer.MainSetup.ContentDataObjects["/QR/Data Validation/Pattern match"]).Value = true;
				ResultsJobTests.ShowResults(s);
				ReaderSession.Pump(200);
				Assert.True(pane.Visible && dock.Width > pane.Width);
				ResultsJobTests.Activate(s, "menuButtonItemRAResults");
				Assert.False(dock.Visible);
				ResultsJobTests.Activate(s, "menuButtonItemRAResults");
				Assert.True(pane.Visible && dock.Width > pane.Width);
			}
		}

		[Fact]
		public void ViewMenuTicksFollowThePanels()
		{
			using (ReaderSession s = new ReaderSession())
			{
				ResultsJobTests.Activate(s, "menuButtonItemHelp");
				Assert.False(Checked(s, "menuButtonItemHelp"));
				ResultsJobTests.Activate(s, "menuButtonItemHelp");
				Assert.True(Checked(s, "menuButtonItemHelp"));
				// On the Results pane the results and help take the right dock in turn.
				ResultsJobTests.ShowResults(s);
				ResultsJobTests.Activate(s, "menuButtonItemRAResults");
				Assert.True(Checked(s, "menuButtonItemRAResults") && !Checked(s, "menuButtonItemHelp"));
				ResultsJobTests.Activate(s, "menuButtonItemHelp");
				Assert.True(Checked(s, "menuButtonItemHelp") && !Checked(s, "menuButtonItemRAResults"));
			}
		}
	}
}
