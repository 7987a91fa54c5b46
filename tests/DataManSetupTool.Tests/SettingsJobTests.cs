/*
 * Drives the settings panes and child dialogs of a connected main form and checks each edit in the
 * reader's configuration. A test opens a pane from the basic or advanced task tree, or a dialog
 * under a pane's node in the advanced tree. It then changes a control as a user would, either by
 * setting Checked or SelectedIndex, or by setting Text and calling the private Leave handler.
 * Finally it fetches the reader's value with ReaderValue. Both openers first wait for the form's
 * panesInitialised flag. Trace listeners gather logged exception lines for failure messages and
 * for Select's check.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UI;
using Cognex.GalnoRia.DataMan.UI.Panes;
using Xunit;

namespace Cognex.GalnoRia.DataMan.Tests
{
	/// <summary>
	/// The settings panes and their child dialogs, opened from the task trees of a
	/// connected main form; edits are checked in the reader stand-in's configuration.
	/// </summary>
	public class SettingsJobTests : IDisposable
	{
		#region Helpers

		/// <summary>
		/// The session tests wait for FormMain.panesInitialised; in test runs it is often still
		/// false 30 s after the panes appear (the form then refuses tree selections with
		/// MessageBoxOnTreeViewGrayNode), so they stay off until that is understood.
		/// </summary>

		/// <summary>
		/// Exceptions logged while the session connects and sets up its panes.
		/// </summary>
		ExceptionLog mLog = new ExceptionLog();

		/// <summary>
		/// Trace.Listeners is process-wide; xUnit builds a new instance for each test, so the log
		/// covers that test's body, and other test classes hold an instance only inside a using
		/// block.
		/// </summary>
		public SettingsJobTests()
		{
			Trace.Listeners.Add(mLog);
		}

		public void Dispose()
		{
			// Removing the listener keeps trace output from later tests out of this log.
			Trace.Listeners.Remove(mLog);
		}

		/// <summary>
		/// Waits until the connected form has given every pane the manager.
		/// </summary>
		void WaitForPanes(ReaderSession s)
		{
			// Polled in 50 ms pump steps for up to 30 s instead of with PumpUntil, so that a
			// failure message can carry the exception lines collected by mLog.
			DateTime end = DateTime.Now.AddSeconds(30);
			while (!(bool)ReaderSession.Field(s.Form, "panesInitialised") && DateTime.Now < end)
				ReaderSession.Pump(50);
			Assert.True((bool)ReaderSession.Field(s.Form, "panesInitialised"), mLog.Lines);
		}

		/// <summary>
		/// Collects the log lines that report an exception.
		/// </summary>
		class ExceptionLog : TraceListener
		{
			/// <summary>
			/// Empty means no matching line was written; Select asserts exactly that.
			/// </summary>
			public string Lines = "";
			/// <summary>
			/// Only WriteLine messages are inspected; Write output is dropped.
			/// </summary>
			public override void Write(string message) { }
			public override void WriteLine(string message)
			{
				// A case-sensitive substring test, so any line naming an exception type such as
				// NullReferenceException is kept.
				if (message.Contains("Exception"))
					Lines += message + "\n";
			}
		}

		/// <summary>
		/// Selects a node in a task tree and pumps until the control shows; no exception may be logged.
		/// </summary>
		static void Select(TreeView tree, TreeNode node, Control shown)
		{
			// A log of its own covers just this selection, so exceptions logged while connecting
			// do not fail it.
			ExceptionLog log = new ExceptionLog();
			Trace.Listeners.Add(log);
			try
			{
				tree.SelectedNode = node;
				ReaderSession.PumpUntil(() => shown.Visible);
				// The extra 200 ms lets handlers that run after the control appears log their
				// exceptions too.
				ReaderSession.Pump(200);
			}
			finally
			{
				// Removed in finally, so a PumpUntil time-out does not leave the listener
				// attached.
				Trace.Listeners.Remove(log);
			}
			Assert.Equal("", log.Lines);
		}

		/// <summary>
		/// Opens the pane of the given type from the basic task tree, or from the advanced one.
		/// </summary>
		internal T OpenPane<T>(ReaderSession s, bool advanced = false) where T : PaneBase
		{
			// The panes must have the manager before a node is selected.
			WaitForPanes(s);
			Hashtable panes = (Hashtable)ReaderSession.Field(s.Form, "panes");
			// Single throws unless exactly one pane of type T exists; CodeQualitySettingsPane, for
			// example, is present only when the form was set to build all panes.
			T pane = panes.Values.OfType<T>().Single();
			TreeView tree = advanced ? AdvancedView(s) : s.Tree;
			// Only top-level nodes are searched, by text equal to the pane's MenuItemName.
			Select(tree, tree.Nodes.Cast<TreeNode>().Single(n => n.Text == pane.MenuItemName), pane);
			return pane;
		}

		/// <summary>
		/// Opens the child dialog of the given type from the advanced task tree.
		/// </summary>
		PaneDialogBase OpenDialog(ReaderSession s, Type type)
		{
			WaitForPanes(s);
			Hashtable panes = (Hashtable)ReaderSession.Field(s.Form, "panes");
			// The owning pane is the single one whose Dialogs holds an instance of exactly this
			// type; subclasses do not match.
			PaneBase pane = panes.Values.Cast<PaneBase>().Single(p => p.Dialogs != null && p.Dialogs.Values.Cast<object>().Any(d => d.GetType() == type));
			// The entry's key is the text of the dialog's child node under the pane's node.
			DictionaryEntry entry = pane.Dialogs.Cast<DictionaryEntry>().First(e => e.Value.GetType() == type);
			TreeView advanced = AdvancedView(s);
			// A two-level lookup in the advanced tree: first the pane's node, then its child named
			// by the dialog key.
			TreeNode node = advanced.Nodes.Cast<TreeNode>().Single(n => n.Text == pane.MenuItemName).Nodes.Cast<TreeNode>().Single(n => n.Text == entry.Key.ToString());
			PaneDialogBase dialog = (PaneDialogBase)entry.Value;
			// The parent is expanded so that the child node is shown before it is selected.
			node.Parent.Expand();
			Select(advanced, node, dialog);
			return dialog;
		}

		/// <summary>
		/// Switches to the advanced view (View > Advanced) and returns its task tree.
		/// </summary>
		static TreeView AdvancedView(ReaderSession s)
		{
			// The form's private ToggleViewMode is invoked on each call and given 100 ms of
			// pumping before the advanced tree is returned.
			s.Form.GetType().GetMethod("ToggleViewMode", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(s.Form, null);
			ReaderSession.Pump(100);
			return (TreeView)ReaderSession.Field(s.Form, "treeViewAdvanced");
		}

		internal T OpenDialog<T>(ReaderSession s) where T : PaneDialogBase
		{
			// A typed wrapper; the dialog was found by this exact type, so the cast matches.
			return (T)OpenDialog(s, typeof(T));
		}

		/// <summary>
		/// Calls a private event handler, as the control's event would (Leave, KeyDown, MouseUp).
		/// </summary>
		internal static void Call(object owner, string handler, EventArgs e = null)
		{
			// GetMethod runs on the runtime type only, so a private handler must be declared
			// there, because private methods of base classes are not found; the owner is passed as
			// sender, and a null e becomes EventArgs.Empty.
			owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { owner, e ?? EventArgs.Empty });
		}

		/// <summary>
		/// A control of a pane or dialog by its field name.
		/// </summary>
		internal static T Get<T>(object owner, string name)
		{
			// The cast throws if the field holds another type.
			return (T)ReaderSession.Field(owner, name);
		}

		/// <summary>
		/// The value the reader holds for a parameter of a setup, from its configuration.
		/// </summary>
		internal static string ReaderValue(ReaderSession s, string path, int setup = 0)
		{
			// The 300 ms pump gives the edit just made time to reach the reader before its
			// configuration is fetched.
			ReaderSession.Pump(300);
			XmlDocument config = new XmlDocument();
			config.Load(s.Manager.TransmitCommand("GET /config HTTP/1.0"));
			// For setup 1 and "/Setup control/Enabled", this selects
			// /configuration/value[@setup='1' and @path='/Setup control/Enabled'].
			XmlElement value = (XmlElement)config.SelectSingleNode("/configuration/value[@setup='" + setup + "' and @path='" + path + "']");
			// Null when the reader holds no such value.
			return value == null ? null : value.GetAttribute("value");
		}

		/// <summary>
		/// The program's copy of a parameter of the main setup.
		/// </summary>
		static ContentParameter Param(ReaderSession s, string path)
		{
			// This is the program's side of the value, unlike ReaderValue, which asks the reader.
			return s.Manager.SetupContainer.MainSetup.ContentDataObjects[path];
		}

		#endregion

		[Fact]
		public void SetupEnabledIsShownAndSent()
		{
			using (ReaderSession s = new ReaderSession())
			{
				SetupSettingsPane pane = OpenPane<SetupSettingsPane>(s);
				CheckBox enabled = Get<CheckBox>(Get<SetupControlContainer>(pane, "setupContainerControl1"), "checkBoxEnabled");
				// Setup 1's enabled box starts unticked, and ticking it must reach the reader's
				// entry for setup 1.
				Assert.False(enabled.Checked);

				enabled.Checked = true;

				Assert.Equal("true", ReaderValue(s, "/Setup control/Enabled", 1));
			}
		}

		[Fact]
		public void CameraManualModeIsSentAndEnablesGain()
		{
			using (ReaderSession s = new ReaderSession())
			{
				CameraControlDialog dialog = OpenDialog<CameraControlDialog>(s);
				CameraControlContainer main = Get<CameraControlContainer>(dialog, "cameraControlContainerMainSetup");
				Assert.True(Get<RadioButton>(main, "radioButtonAuto").Checked);
				// Auto regulation is the default, and the gain bar stays disabled while it is on.
				Assert.False(Get<TrackBar>(main, "trackBarGain").Enabled);

				Get<RadioButton>(main, "radioButtonManual").Checked = true;

				// Choosing manual sends false for auto regulation and enables the gain bar.
				Assert.Equal("false", ReaderValue(s, "/Camera/Auto regulation"));
				Assert.True(Get<TrackBar>(main, "trackBarGain").Enabled);
			}
		}

		[Fact]
		public void RoiTextIsSentBadTextRevertsFullImageResets()
		{
			using (ReaderSession s = new ReaderSession())
			{
				ROIDialog dialog = OpenDialog<ROIDialog>(s);
				ROIContainer main = Get<ROIContainer>(dialog, "roiContainerMainSetup");
				TextBox left = Get<TextBox>(main, "textBoxLeft");
				Assert.Equal("0", left.Text);

				left.Text = "100";
				Call(main, "textBoxLeft_Leave");
				// Leave commits the text, and a valid number reaches the reader.
				Assert.Equal("100", ReaderValue(s, "/ROI/Left"));
				left.Text = "1x";
				Call(main, "textBoxLeft_Leave");
				// Text that is not a number is refused, and the box goes back to the last value,
				// 100.
				Assert.Equal("100", left.Text);

				Get<Button>(main, "buttonFullImage").PerformClick();
				// Full image puts Left back to 0 on the reader.
				Assert.Equal("0", ReaderValue(s, "/ROI/Left"));
			}
		}

		[Fact]
		public void LightBasicTimeoutIsSentBadTextRevertsExternalNeedsOut1()
		{
			using (ReaderSession s = new ReaderSession("--device-id 14"))
			{
				LightSettingsPane pane = OpenPane<LightSettingsPane>(s);
				LightSettingsBasic basic = Get<LightSettingsBasic>(pane, "lightSettingsBasic");
				Assert.True(basic.Visible);
				TextBox timeout = Get<TextBox>(basic, "textBoxTimeout");
				Assert.Equal("1000", timeout.Text);
				Assert.False(Get<RadioButton>(basic, "radioButtonExternal").Enabled);

				timeout.Text = "2000";
				Call(basic, "textBoxTimeout_Leave");
				Assert.Equal("2000", ReaderValue(s, "/Decoder/External Timeout [ms]"));
				timeout.Text = "soon";
				Call(basic, "textBoxTimeout_Leave");
				// Non-numeric text reverts to the value last sent, 2000.
				Assert.Equal("2000", timeout.Text);
			}
		}

		[Fact]
		public void LightAdvancedIntensityIsSent()
		{
			using (ReaderSession s = new ReaderSession("--device-id 14"))
			{
				// Passing true opens the pane from the advanced tree, where its advanced control
				// is shown.
				LightSettingsPane pane = OpenPane<LightSettingsPane>(s, true);
				LightSettingsAdvanced advanced = Get<LightSettingsAdvanced>(pane, "lightsettingsAdvanced");
				Assert.True(advanced.Visible);
				TextBox intensity = Get<TextBox>(advanced, "textBoxIntens");
				Assert.Equal("100", intensity.Text);

				intensity.Text = "40";
				Call(advanced, "textBoxIntens_Leave");

				Assert.Equal("40", ReaderValue(s, "/Camera/Intensity"));
			}
		}

		[Fact]
		public void ResetSetupBringsTheDefaultsBack()
		{
			using (ReaderSession s = new ReaderSession("--device-id 14"))
			{
				LightSettingsBasic basic = Get<LightSettingsBasic>(OpenPane<LightSettingsPane>(s), "lightSettingsBasic");
				TextBox timeout = Get<TextBox>(basic, "textBoxTimeout");
				timeout.Text = "3000";
				Call(basic, "textBoxTimeout_Leave");
				Assert.Equal("3000", ReaderValue(s, "/Decoder/External Timeout [ms]"));

				Get<Button>(basic, "buttonResetSetup").PerformClick();

				// The reset is awaited first in the program's copy of the parameter, then checked
				// in the reader, then in the text box.
				ReaderSession.PumpUntil(() => Param(s, "/Decoder/External Timeout [ms]").ValueString == "1000");
				Assert.Equal("1000", ReaderValue(s, "/Decoder/External Timeout [ms]"));
				ReaderSession.PumpUntil(() => timeout.Text == "1000");
			}
		}

		[Fact]
		public void TickingA1DSymbologyTurnsOn1DDecoding()
		{
			using (ReaderSession s = new ReaderSession())
			{
				SymbologyPane pane = OpenPane<SymbologyPane>(s);
				CheckBox code93 = Get<CheckBox>(pane, "checkBoxCode93");
				Assert.False(code93.Checked);
				// Code 93 starts off while Code 128 starts on.
				Assert.True(Get<CheckBox>(pane, "checkBoxCode128").Checked);

				code93.Checked = true;

				// Ticking one 1D symbology also turns on 1D decoding and autodiscrimination in the
				// reader.
				Assert.Equal("true", ReaderValue(s, "/1D Barcode/Decoder/Code 93/Enabled"));
				Assert.Equal("true", ReaderValue(s, "/Decoder/1D Barcode"));
				Assert.Equal("true", ReaderValue(s, "/Decoder/Autodiscrimination"));
			}
		}

		/// <summary>
		/// A check box or radio button of a child dialog shows the reader's value, and checking or
		/// unchecking it reaches the reader (the symbology dialogs and others).
		/// </summary>
		[Theory]
		[InlineData(typeof(DataMatrixDialog), "radioButtonExtended", "/Data Matrix/Decoder/Decoding strategy", "1")]
		[InlineData(typeof(QRDialog), "radioButtonExtended", "/QR/Decoder/Decoding strategy", "1")]
		[InlineData(typeof(SymbologySettingsDialog1D), "radioButtonExtended", "/1D Barcode/Decoder/Usage type", "1")]
		[InlineData(typeof(SymbologySettingsDialog1D), "checkBoxLaserScanning", "/1D Barcode/Decoder/Target decoding", "true")]
		[InlineData(typeof(Code39Dialog), "checkBoxFullAscii", "/1D Barcode/Decoder/Code 39/Full ASCII", "true")]
		[InlineData(typeof(Code93Dialog), "checkBoxAny", "/1D Barcode/Decoder/Code 93/Any", "false")]
		[InlineData(typeof(Interleaved2of5Dialog), "checkBoxCheckChar", "/1D Barcode/Decoder/Interleaved 2 of 5/Check character", "true")]
		[InlineData(typeof(CodabarDialog), "checkBoxTransmitCheckChar", "/1D Barcode/Decoder/Codabar/Transmit check character", "true")]
		[InlineData(typeof(UPCDialog), "checkBoxUPCE1", "/1D Barcode/Decoder/UPC/EAN/UPCE1 Enabled", "true")]
		[InlineData(typeof(RSSDialog), "checkBoxRSSLimited", "/1D Barcode/Decoder/RSS/RSS Limited", "true")]
		[InlineData(typeof(EANUCCDialog), "radioButtonExtended", "/1D Barcode/Decoder/EAN.UCC Composite/Data Transmission Mode", "1")]
		[InlineData(typeof(PostalDialog), "checkBoxPlanet", "/1D Barcode/Decoder/PLANET/Transmit check character", "true")]
		[InlineData(typeof(NonprintingCharactersDialog), "checkBoxUnprintableChars", "/Communication/Protocols/raw/Translate unprintable chars", "true")]
		[InlineData(typeof(BluetoothDialog), "checkBoxOfflineBuffering", "/Communication/Interfaces/Bluetooth/Offline buffering", "true")]
		[InlineData(typeof(PresentationModeDialog), "checkBoxCodeTwice", "/Communication/Interfaces/Output/Never read same code twice in a row", "true")]
		[InlineData(typeof(StartupMessageDialog), "checkBoxStartup", "/Communication/Send startup message", "true")]
		public void DialogChoiceIsShownAndSent(Type dialogType, string control, string path, string wanted)
		{
			using (ReaderSession s = new ReaderSession())
			{
				PaneDialogBase dialog = OpenDialog(s, dialogType);
				ButtonBase button = Get<ButtonBase>(dialog, control);
				// Checked is read by reflection, since ButtonBase has no such property while
				// CheckBox and RadioButton each have one.
				PropertyInfo check = button.GetType().GetProperty("Checked");
				string before = ReaderValue(s, path);
				// The reader must not already hold the wanted value, so a pass shows that the
				// change made it.
				Assert.NotEqual(wanted, before);
				bool shown = (bool)check.GetValue(button);

				// A radio button is selected by setting true, and a check box is toggled. For
				// Code93Dialog's checkBoxAny the wanted value is "false", so the toggle must send
				// false.
				check.SetValue(button, button is RadioButton ? true : !shown);

				Assert.Equal(wanted, ReaderValue(s, path));
			}
		}

		[Fact]
		public void UpcSupplementalsComboIsSent()
		{
			using (ReaderSession s = new ReaderSession())
			{
				UPCDialog dialog = OpenDialog<UPCDialog>(s);
				ComboBox supplementals = Get<ComboBox>(dialog, "comboBoxSupplementals");
				Assert.Equal(0, supplementals.SelectedIndex);

				supplementals.SelectedIndex = 2;

				// Index 2 reaches the reader as "2".
				Assert.Equal("2", ReaderValue(s, "/1D Barcode/Decoder/UPC/EAN/Supplementals"));
			}
		}

		[Fact]
		public void PatternValidationIsSentAndEnablesThePatternBox()
		{
			using (ReaderSession s = new ReaderSession())
			{
				ValidationSettings dm = Get<ValidationSettings>(OpenPane<DataValidationPane>(s), "validationSettingsDataMatrix");
				Assert.True(Get<RadioButton>(dm, "radioButtonNone").Checked);
				TextBox pattern = Get<TextBox>(dm, "textBoxPattern");
				Assert.False(pattern.Enabled);

				Get<RadioButton>(dm, "radioButtonPattern").Checked = true;
				Assert.Equal("true", ReaderValue(s, "/Data Matrix/Data Validation/Pattern match"));
				// Choosing pattern validation sends Pattern match true and enables the pattern
				// box, whose text is then committed by Leave.
				Assert.True(pattern.Enabled);
				pattern.Text = "[0-9]+";
				Call(dm, "textBoxPattern_Leave");

				Assert.Equal("[0-9]+", ReaderValue(s, "/Data Matrix/Data Validation/Match pattern"));
			}
		}

		[Fact]
		public void CodeQualityPaneOnlyWithAllPanesAndEnableIsSent()
		{
			using (ReaderSession s = new ReaderSession())
			{
				// A session with the default panes builds no code quality pane.
				Assert.Empty(((Hashtable)ReaderSession.Field(s.Form, "panes")).Values.OfType<CodeQualitySettingsPane>());
			}
			// The session starts unconnected, so mAllPanes can be set on the form before
			// connecting builds the panes.
			using (ReaderSession s = new ReaderSession(connect: false))
			{
				typeof(FormMain).GetField("mAllPanes", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(s.Form, true);
				((CheckBox)ReaderSession.Field(s.ConnectionPane, "checkBoxTcpIp")).Checked = true;
				((Button)ReaderSession.Field(s.ConnectionPane, "buttonConnectDisconnect")).PerformClick();
				// Only the nodes are awaited here; OpenPane then waits for panesInitialised.
				ReaderSession.PumpUntil(() => s.Tree.Nodes.Count > 1);
				CodeQualitySettingsPane pane = OpenPane<CodeQualitySettingsPane>(s);
				CheckBox enabled = Get<CheckBox>(pane, "checkBoxCodeQualityEnabled");
				Assert.False(enabled.Checked);

				enabled.Checked = true;

				Assert.Equal("true", ReaderValue(s, "/Code Quality Settings/Enabled"));
			}
		}

		[Fact]
		public void HeaderIsSentTestWaitsForARead()
		{
			using (ReaderSession s = new ReaderSession())
			{
				DataFormattingSettings dm = Get<DataFormattingSettings>(OpenPane<DataFormattingPane>(s), "dataFormattingSettingsDataMatrix");
				// The test button is disabled while no read has come in.
				Assert.False(Get<Button>(dm, "buttonTest").Enabled);
				Get<CheckBox>(dm, "checkBoxFormattingEnabled").Checked = true;
				TextBox header = Get<TextBox>(dm, "textBoxLeadingText");
				Assert.Equal("", header.Text);

				header.Text = "HDR";
				Call(dm, "textBoxLeadingText_Leave");

				Assert.Equal("HDR", ReaderValue(s, "/Data Matrix/Code parsing/Header"));
			}
		}

		[Fact]
		public void PatternSearchReplaceModeAndPatternAreSent()
		{
			using (ReaderSession s = new ReaderSession())
			{
				PSREContainer dm = Get<PSREContainer>(OpenDialog<PSREDialog>(s), "psreContainerDM");
				Assert.True(Get<RadioButton>(dm, "radioButtonBasic").Checked);

				// The Output string box is not covered, and the container shows the whole group.
				Assert.False(Get<CheckBox>(dm, "checkBoxDiscardUnmatchedData").Bounds.IntersectsWith(Get<TextBox>(dm, "textBoxSubstitutePattern").Bounds));
				// The group box's bottom, offset by the back panel's top, must fit within the
				// container's height.
				Assert.True(Get<Panel>(dm, "panelBack").Top + Get<GroupBox>(dm, "groupBoxPSRE").Bottom <= dm.Height);
				Get<RadioButton>(dm, "radioButtonPSRE").Checked = true;
				TextBox match = Get<TextBox>(dm, "textBoxMatchPattern");
				match.Text = "(.*)";
				Call(dm, "textBoxMatchPattern_Leave");

				// The PSRE choice is stored as mode "2".
				Assert.Equal("2", ReaderValue(s, "/Data Matrix/Code parsing/Mode"));
				Assert.Equal("(.*)", ReaderValue(s, "/Data Matrix/Code parsing/Match pattern"));
			}
		}

		[Fact]
		public void BaudRateIsShownAndSent()
		{
			using (ReaderSession s = new ReaderSession())
			{
				ComboBox baud = Get<ComboBox>(OpenPane<CommunicationSettingsPane>(s), "comboBoxBaud");
				// At the start, the box shows 115200.
				Assert.Equal("115200", baud.Text);

				baud.SelectedIndex = baud.FindStringExact("9600");

				// Choosing 9600 stores "0" as the reader's baud rate value.
				Assert.Equal("0", ReaderValue(s, "/Communication/Interfaces/COM1/Baud rate"));
			}
		}

		[Fact]
		public void PresentationModeAndNoReadStringAreSent()
		{
			using (ReaderSession s = new ReaderSession())
			{
				SystemSettingsPane pane = OpenPane<SystemSettingsPane>(s);
				TextBox noRead = Get<TextBox>(pane, "textBoxNoRead");
				Assert.Equal("NoRead", noRead.Text);

				Get<CheckBox>(pane, "checkBoxPresentationMode").Checked = true;
				noRead.Text = "NR";
				Call(pane, "textBoxNoRead_Leave");

				Assert.Equal("true", ReaderValue(s, "/Communication/Interfaces/Input/Presentation mode"));
				// The no-read text is stored as the raw protocol's error code.
				Assert.Equal("NR", ReaderValue(s, "/Communication/Protocols/raw/Error code"));
			}
		}

		[Fact]
		public void IoModuleShownAndInputActionSent()
		{
			using (ReaderSession s = new ReaderSession("--device-id 14"))
			{
				SystemSettingsPaneForDM100_2 pane = OpenPane<SystemSettingsPaneForDM100_2>(s);
				// The IO module box starts at its first entry.
				Assert.Equal(0, Get<ComboBox>(pane, "comboBoxIOModule").SelectedIndex);

				Get<CheckBox>(Get<SystemSettingsInput>(pane, "systemSettingsInput"), "checkBoxTrainCode").Checked = true;

				Assert.Equal("true", ReaderValue(s, "/Communication/Interfaces/Input/Input 1/Train code"));
			}
		}

		[Fact]
		public void EveryOutputSendsItsEventAndPulseWidth()
		{
			using (ReaderSession s = new ReaderSession("--device-id 14"))
			{
				SystemSettingsOutput outputs = Get<SystemSettingsOutput>(OpenPane<SystemSettingsPaneForDM100_2>(s), "systemSettingsOutput");
				// All eight outputs are edited before any is checked, so the second loop also
				// shows that later edits left earlier ones in place.
				for (int i = 0; i < 8; i++)
				{
					Get<CheckBox>(outputs, "checkBoxOut" + i + "_NoRead").Checked = true;
					TextBox width = Get<TextBox>(outputs, "textBoxOut" + i + "_PulseWidth");
					Assert.Equal("50", width.Text);
					width.Text = "wide";
					Call(outputs, "textBoxOut" + i + "_PulseWidth_Leave");
					// A non-numeric width reverts to the default 50.
					Assert.Equal("50", width.Text);
					// Each output gets its own width, 60 + i; OUT 3, for example, gets 63.
					width.Text = (60 + i).ToString();
					Call(outputs, "textBoxOut" + i + "_PulseWidth_Leave");
				}
				for (int i = 0; i < 8; i++)
				{
					// Each output's NoRead tick sets its Bad read entry to 1, while its width
					// lands under Good read.
					Assert.Equal("1", ReaderValue(s, "/Communication/Interfaces/Output/Bad read/OUT " + i));
					Assert.Equal((60 + i).ToString(), ReaderValue(s, "/Communication/Interfaces/Output/Good read/Pulse width [ms] out " + i));
				}
			}
		}

		[Fact]
		public void NoTimeoutIsSentAndDisablesTheTrackBar()
		{
			using (ReaderSession s = new ReaderSession())
			{
				TimeoutsDialog dialog = OpenDialog<TimeoutsDialog>(s);
				TrackBar timeout = Get<TrackBar>(dialog, "trackBarTimeout");
				Assert.Equal(10, timeout.Value);
				// The track bar starts at 10 and enabled.
				Assert.True(timeout.Enabled);

				Get<CheckBox>(dialog, "checkBoxNoTimeout").Checked = true;

				Assert.Equal("true", ReaderValue(s, "/Power Management/No timeout"));
				// No timeout sends true and disables the track bar.
				Assert.False(timeout.Enabled);
			}
		}

		[Fact]
		public void ProcessMonitorStartsCountsAndStops()
		{
			using (ReaderSession s = new ReaderSession("--device-id 14"))
			{
				ProcessMonitorPane pane = OpenPane<ProcessMonitorPane>(s);
				Button startStop = Get<Button>(pane, "buttonStartStopProcessMonitor");
				string startText = startStop.Text;

				startStop.PerformClick();
				ReaderSession.PumpUntil(() => startStop.Enabled);
				// Starting is done when the button is enabled again, and its caption then differs
				// from the idle one.
				Assert.NotEqual(startText, startStop.Text);
				Get<Button>(pane, "buttonClearStatistics").PerformClick();
				ReaderSession.Pump(300);
				// Clearing statistics zeroes the total trigger count within 300 ms.
				Assert.Equal("0", Get<Label>(pane, "labelTotalTriggersNo").Text);

				startStop.PerformClick();
				// Stopping brings the idle caption back.
				ReaderSession.PumpUntil(() => startStop.Text == startText);
			}
		}
	}
}
