/*
 * Sets a connected session's validation, formatting and substitution options through the panes'
 * private controls and handlers, then triggers reads with Ctrl+T and checks the results pane, the
 * results dock and the formatting test box. Each test opens its own ReaderSession, and panes and
 * dialogs are opened through a SettingsJobTests helper that is disposed with the test class. The
 * reader sends its sample reads in a fixed turn, so the number of Ctrl+T presses in a test decides
 * which code a check sees.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UI.Panes;
using Xunit;

namespace Cognex.GalnoRia.DataMan.Tests
{
	/// <summary>
	/// Reads validated and formatted by the reader as the validation and formatting panes set it up
	/// (validation, formatting, substitution, results dock); the stand-in's sample images come in turn: QR "HELLO-QR", Code 128
	/// "CODE128-123", Data Matrix "DATAMATRIX-42".
	/// </summary>
	public class FormattingJobTests : IDisposable
	{
		/// <summary>
		/// xUnit creates a new instance of the class for each test and calls Dispose after it, so
		/// each test gets its own helper.
		/// </summary>
		SettingsJobTests mPanes = new SettingsJobTests();

		public void Dispose()
		{
			mPanes.Dispose();
		}

		[Fact]
		public void PatternValidationShowsValidAndInvalidReadsInResultsDock()
		{
			using (ReaderSession s = new ReaderSession())
			{
				DataValidationPane pane = mPanes.OpenPane<DataValidationPane>(s);
				// Setting Text in code moves no focus, so Leave never fires by itself; calling the
				// Leave handler directly is what hands the typed pattern to the settings.
				foreach (string name in new[] { "validationSettingsQRCode", "validationSettingsUPC" })
				{
					ValidationSettings v = SettingsJobTests.Get<ValidationSettings>(pane, name);
					SettingsJobTests.Get<RadioButton>(v, "radioButtonPattern").Checked = true;
					SettingsJobTests.Get<TextBox>(v, "textBoxPattern").Text = "HELLO-.*";
					SettingsJobTests.Call(v, "textBoxPattern_Leave");
				}
				ResultsJobTests.ShowResults(s);
				RAResultsPane results = (RAResultsPane)ReaderSession.Field(s.Form, "raResultsPane");
				Panel valid = (Panel)ReaderSession.Field(results, "panelValidationValid");
				Panel invalid = (Panel)ReaderSession.Field(results, "panelValidationInvalid");

				// The first read is "HELLO-QR", which matches "HELLO-.*", so the valid panel must
				// show and the UID box must carry the pattern.
				ResultsJobTests.CtrlT(s);
				ReaderSession.PumpUntil(() => valid.Visible);
				Assert.Equal("HELLO-.*", ((TextBox)ReaderSession.Field(results, "textBoxConcatenatedUID")).Text);

				// The second read is "CODE128-123", which the pattern rejects, so the invalid
				// panel shows and the valid one must be hidden again.
				ResultsJobTests.CtrlT(s);
				ReaderSession.PumpUntil(() => invalid.Visible);
				Assert.False(valid.Visible);
			}
		}

		[Fact]
		public void TestShowsTheTokensOfTheLastRead()
		{
			using (ReaderSession s = new ReaderSession())
			{
				DataFormattingPane pane = mPanes.OpenPane<DataFormattingPane>(s);
				SettingsJobTests.Get<ComboBox>(pane, "comboBoxCodeType").SelectedIndex = 1;
				DataFormattingSettings qr = SettingsJobTests.Get<DataFormattingSettings>(pane, "dataFormattingSettingsQRCode");
				SettingsJobTests.Get<CheckBox>(qr, "checkBoxFormattingEnabled").Checked = true;
				Button test = SettingsJobTests.Get<Button>(qr, "buttonTest");
				// The test button is only waited on once it is enabled, and the test waits for a
				// read to enable it.
				ResultsJobTests.CtrlT(s);
				ReaderSession.PumpUntil(() => test.Enabled);
				ListBox general = SettingsJobTests.Get<ListBox>(qr, "listBoxGeneral");
				foreach (int item in new[] { 4, 1 })  // <Symbology>, <Full String>
				{
					general.SelectedIndex = item;
					SettingsJobTests.Get<Button>(qr, "buttonAdd").PerformClick();
				}

				// The two tokens are joined with no separator, so the symbology "QR" followed by
				// the full string "HELLO-QR" gives "QRHELLO-QR".
				test.PerformClick();

				TextBox output = SettingsJobTests.Get<TextBox>(qr, "textBoxTest");
				// The box is empty until the test result arrives, so the wait is for any text.
				ReaderSession.PumpUntil(() => output.Text != "");
				Assert.Equal("QRHELLO-QR", output.Text);
			}
		}

		[Fact]
		public void ClickInLiteralTextBeforeTheFirstTokenSelectsUpToThatToken()
		{
			using (ReaderSession s = new ReaderSession())
			{
				DataFormattingSettings dm = SettingsJobTests.Get<DataFormattingSettings>(mPanes.OpenPane<DataFormattingPane>(s), "dataFormattingSettingsDataMatrix");
				((TextParameter)s.Manager.SetupContainer.MainSetup.ContentDataObjects["/Data Matrix/Code parsing/Data formatting"]).Value = "ab<r>";
				TextBox data = SettingsJobTests.Get<TextBox>(dm, "textBoxData");
				// Select only places the caret inside the literal "ab", one character in, and
				// raises no mouse event, so the MouseUp handler is called directly; the check
				// needs the whole box text to end up selected.
				data.Select(1, 0);

				SettingsJobTests.Call(dm, "textBoxData_MouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));

				Assert.Equal(data.Text, data.SelectedText);
			}
		}

		[Fact]
		public void SectionWithoutHeaderDataOrTrailerKeepsTheirPanelsHidden()
		{
			using (ReaderSession s = new ReaderSession())
			{
				DataFormattingSettings dm = SettingsJobTests.Get<DataFormattingSettings>(mPanes.OpenPane<DataFormattingPane>(s), "dataFormattingSettingsDataMatrix");
				SetupTree main = s.Manager.SetupContainer.MainSetup;
				// Removing the three paths from the private lookup table makes the section lack
				// them; UnInit followed by Init rebuilds the panel against the trimmed tree.
				Hashtable byPath = (Hashtable)ReaderSession.Field(main.ContentDataObjects, "mByPath");
				foreach (string missing in new[] { "Header", "Data formatting", "Trailer" })
					byPath.Remove("/Data Matrix/Code parsing/" + missing);
				dm.UnInit(null, "/Data Matrix", s.Manager);

				dm.Init(main, "/Data Matrix", s.Manager);

				Assert.True(SettingsJobTests.Get<Panel>(dm, "panelOptions").Visible);
				Assert.False(SettingsJobTests.Get<Panel>(dm, "panelLeadingText").Visible);
				Assert.False(SettingsJobTests.Get<Panel>(dm, "panelData").Visible);
				Assert.False(SettingsJobTests.Get<Panel>(dm, "panelTrailingText").Visible);
			}
		}

		[Fact]
		public void SubstitutionReplacesTheNextRead()
		{
			using (ReaderSession s = new ReaderSession())
			{
				// The Leave handlers are called for the same reason as with the validation
				// patterns; "^HELLO" replaced by "BYE" turns the first read "HELLO-QR" into
				// "BYE-QR".
				PSREContainer qr = SettingsJobTests.Get<PSREContainer>(mPanes.OpenDialog<PSREDialog>(s), "psreContainerQR");
				SettingsJobTests.Get<RadioButton>(qr, "radioButtonPSRE").Checked = true;
				SettingsJobTests.Get<TextBox>(qr, "textBoxMatchPattern").Text = "^HELLO";
				SettingsJobTests.Call(qr, "textBoxMatchPattern_Leave");
				SettingsJobTests.Get<TextBox>(qr, "textBoxSubstitutePattern").Text = "BYE";
				SettingsJobTests.Call(qr, "textBoxSubstitutePattern_Leave");
				// The label is taken before the read, and the wait below is for any text in it.
				Label code = (Label)ReaderSession.Field(ResultsJobTests.ShowResults(s), "labelCode");

				ResultsJobTests.CtrlT(s);

				ReaderSession.PumpUntil(() => code.Text != "");
				Assert.Equal("BYE-QR", code.Text);
			}
		}
	}
}
