/*
 * Drives the main form's start, connection, menu, key and dialog jobs through reflection, because
 * most controls and handlers are private. Item and ReaderSession.Field read the form's fields,
 * Activate calls an item's PerformActivate, and CtrlAlt sends a key through Control.OnKeyDown. A
 * modal box blocks the call that opens it, so Answer starts a WinForms timer before that call; its
 * ticks still run in the box's own message loop, find the button by its text, record the box's
 * texts and click. Effects on the reader are checked in the state file that the session's reader
 * process writes to the session directory. Some tests open two sessions in turn to see what the
 * first one leaves for the next start.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;

using Cognex.GalnoRia.DataMan.Data.Serial;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UI.Panes;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.UIBase;
using Xunit;

namespace Cognex.GalnoRia.DataMan.Tests
{
	/// <summary>
	/// The start, connection, file, system, view and help jobs as a user drives them through the
	/// main form's menus, keys, panes and boxes.
	/// </summary>
	public class StartJobTests
	{
		#region Helpers

		/// <summary>
		/// Raises a menu item's or toolbar button's Activate as a click on it does.
		/// </summary>
		internal static void Activate(object item)
		{
			// The Invoke passes no arguments, so the PerformActivate that is found must take no
			// parameters.
			item.GetType().GetMethod("PerformActivate", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item, null);
		}

		private static object Item(ReaderSession s, string name)
		{
			return ReaderSession.Field(s.Form, name);
		}

		private static bool Visible(object item)
		{
			// Items are of several unrelated control and menu types, so Visible is read by name
			// rather than through a shared base type.
			return (bool)item.GetType().GetProperty("Visible").GetValue(item, null);
		}

		/// <summary>
		/// Presses a key with Ctrl and Alt on the main form.
		/// </summary>
		internal static void CtrlAlt(ReaderSession s, Keys key)
		{
			// Calling the protected Control.OnKeyDown runs the form's key handling without a real
			// key press; the given key is always combined with Ctrl and Alt.
			typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(s.Form, new object[] { new KeyEventArgs(key | Keys.Control | Keys.Alt) });
		}

		/// <summary>
		/// From a timer, presses the button with the given text on the next modal box or dialog
		/// that opens and notes the box's caption.
		/// </summary>
		internal static Timer Answer(string button, List<string> captions)
		{
			// This is a WinForms timer, so its Tick runs on the UI thread, including inside a
			// modal box's message loop.
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				// The open forms are copied into a list, so the loop walks a snapshot while a
				// click closes forms.
				foreach (Form f in new List<Form>(Application.OpenForms.Cast()))
				{
					// Only modal forms are searched, so buttons on the main form or on modeless
					// windows never match.
					Button b = f.Modal ? FindButton(f, button) : null;
					if (b != null)
					{
						// The timer stops before it clicks, so each timer answers at most one box,
						// and a second box needs a new Answer.
						timer.Stop();
						// Each entry is the box title, a newline, then the text of every nested
						// control, so tests can match a caption with StartsWith.
						captions.Add(f.Text + "\n" + AllText(f));
						b.PerformClick();
						return;
					}
				}
			};
			timer.Start();
			return timer;
		}

		private static string AllText(Control c)
		{
			string text = "";
			foreach (Control child in c.Controls)
				text += child.Text + "\n" + AllText(child);
			return text;
		}

		private static Button FindButton(Control c, string text)
		{
			foreach (Control child in c.Controls)
			{
				Button b = child as Button;
				// "&" is removed so that a mnemonic label such as "&Yes" matches "Yes", and hidden
				// buttons are skipped; the first match in depth-first order wins.
				if (b != null && b.Visible && b.Text.Replace("&", "") == text)
					return b;
				b = FindButton(child, text);
				if (b != null)
					return b;
			}
			return null;
		}

		private static IntegerParameter ImageQuality(ReaderSession s)
		{
			return (IntegerParameter)s.Manager.SetupContainer.MainSetup.ContentDataObjects["/Graphic/Image quality"];
		}

		internal static void Click(ConnectionPane pane)
		{
			((Button)ReaderSession.Field(pane, "buttonConnectDisconnect")).PerformClick();
		}

		#endregion

		[Fact]
		public void AllPanesAndOwnDeveloperKey()
		{
			using (ReaderSession s = new ReaderSession(connect: false))
			{
				// Both fields are set before connecting, so the tree is built with every pane and
				// the developer-mode key is "K" instead of the usual G.
				typeof(UI.FormMain).GetField("mAllPanes", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(s.Form, true);
				typeof(UI.FormMain).GetField("mDevModeKey", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(s.Form, "K");
				((CheckBox)ReaderSession.Field(s.ConnectionPane, "checkBoxTcpIp")).Checked = true;
				Click(s.ConnectionPane);
				// Connection and all ten panes, whatever the model.
				ReaderSession.PumpUntil(() => s.Tree.Nodes.Count == 11);

				// With the key changed, Ctrl+Alt+G must leave the menu hidden and only Ctrl+Alt+K
				// shows it.
				CtrlAlt(s, Keys.G);
				Assert.False(Visible(Item(s, "menuBarItemCognex")));
				CtrlAlt(s, Keys.K);
				Assert.True(Visible(Item(s, "menuBarItemCognex")));
			}
		}

		[Fact]
		public void ScanPortsListsThePortsAgain()
		{
			using (ReaderSession s = new ReaderSession(connect: false))
			{
				Button scan = (Button)ReaderSession.Field(s.ConnectionPane, "buttonRefreshPorts");
				ComboBox ports = (ComboBox)ReaderSession.Field(s.ConnectionPane, "comboBoxComPort");
				// Scanning disables the button until it finishes; the test waits for the scan at
				// start, starts another, and then checks the cursor and that the port list matches
				// the manager's.
				ReaderSession.PumpUntil(() => scan.Enabled);
				scan.PerformClick();
				Assert.False(scan.Enabled);
				ReaderSession.PumpUntil(() => scan.Enabled);
				Assert.Equal(Cursors.Default, s.ConnectionPane.Cursor);
				Assert.Equal(s.Manager.AvailalbeComPorts.Length, ports.Items.Count);
			}
		}

		[Fact]
		public void CancelWhileConnectingEndsDisconnected()
		{
			using (ReaderSession s = new ReaderSession(connect: false))
			{
				// A port that accepts but never answers.
				TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
				silent.Start();
				// ReaderAddress is static and the session did not connect, so the next click
				// connects to the silent listener instead of the reader.
				ReaderLink.ReaderAddress = "127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port;
				((CheckBox)ReaderSession.Field(s.ConnectionPane, "checkBoxTcpIp")).Checked = true;
				Click(s.ConnectionPane);
				// The 500 ms pump leaves the connect in progress when the second click cancels it.
				ReaderSession.Pump(500);
				Click(s.ConnectionPane);
				ReaderSession.PumpUntil(() => s.ConnectionPane.IsDisconnected());
				// The listener is closed and the form pumped a second longer, so a late failure of
				// the cancelled connect must not change the disconnected state.
				silent.Stop();
				ReaderSession.Pump(1000);
				Assert.True(s.ConnectionPane.IsDisconnected());
				Assert.Single(s.Tree.Nodes);
				Assert.False(s.Manager.Connected);
			}
		}

		[Fact]
		public void DisconnectWithChangesAppliesOnYes()
		{
			using (ReaderSession s = new ReaderSession())
			{
				ImageQuality(s).Value = 61;
				ReaderSession.PumpUntil(() => s.Manager.AnyParameterChanges);
				List<string> captions = new List<string>();
				// Cancel must leave the session connected, with exactly one apply-settings box
				// recorded; Yes then applies 61 to the reader and disconnects.
				using (Answer("Cancel", captions))
					Click(s.ConnectionPane);
				Assert.StartsWith(UIResources.GetString("MessageBoxApplySettingsCaption"), Assert.Single(captions));
				Assert.True(s.Manager.Connected);

				using (Answer("Yes", captions))
					Click(s.ConnectionPane);
				ReaderSession.PumpUntil(() => s.ConnectionPane.IsDisconnected() && s.Tree.Nodes.Count == 1);
				Assert.Contains("quality\" value=\"61\"", File.ReadAllText(Path.Combine(s.Dir, "state.xml")));
			}
		}

		[Fact]
		public void ConnectionOptionsStayShownAndTheTypeIsKept()
		{
			using (ReaderSession s = new ReaderSession(connect: false))
			{
				((RadioButton)ReaderSession.Field(s.ConnectionPane, "radioButtonSerCon")).Checked = true;
				CheckBox tcpIp = (CheckBox)ReaderSession.Field(s.ConnectionPane, "checkBoxTcpIp");
				tcpIp.Checked = true;
				Click(s.ConnectionPane);
				ReaderSession.PumpUntil(() => s.Tree.Nodes.Count > 1);
				// Developer mode on, off, on again; the disconnect leaves it too (show-connect is given).
				CtrlAlt(s, Keys.G);
				CtrlAlt(s, Keys.G);
				CtrlAlt(s, Keys.G);
				Click(s.ConnectionPane);
				ReaderSession.PumpUntil(() => s.ConnectionPane.IsDisconnected() && s.Tree.Nodes.Count == 1);
				Assert.True(tcpIp.Visible);
			}
			using (ReaderSession s = new ReaderSession(connect: false))
			{
				Assert.True(((RadioButton)ReaderSession.Field(s.ConnectionPane, "radioButtonSerCon")).Checked);
				// The next start is back to the default type.
				((RadioButton)ReaderSession.Field(s.ConnectionPane, "radioButtonCabledReader")).Checked = true;
				((CheckBox)ReaderSession.Field(s.ConnectionPane, "checkBoxTcpIp")).Checked = true;
				Click(s.ConnectionPane);
				ReaderSession.PumpUntil(() => s.Tree.Nodes.Count > 1);
				// The cabled reader's template is the one with the fixed speed.
				Assert.True(s.Manager.ConnectionParameters.FixedSpeed);
			}
		}

		[Fact]
		public void ReconnectSubscribesEachPaneToTheManagerOnce()
		{
			// The default model's panes, then the DM100 list with the light settings pane.
			foreach (string model in new[] { "", "--device-id 14" })
				using (ReaderSession s = new ReaderSession(model))
				{
					Click(s.ConnectionPane);
					ReaderSession.PumpUntil(() => s.ConnectionPane.IsDisconnected() && s.Tree.Nodes.Count == 1);
					Click(s.ConnectionPane);
					ReaderSession.PumpUntil(() => s.Tree.Nodes.Count > 1 && (bool)ReaderSession.Field(s.Form, "panesInitialised"));

					// Each delegate-typed non-public field of the manager is checked; a pane
					// subscribed twice leaves equal delegates (same target and method), which
					// Distinct drops, so the counts differ.
					foreach (FieldInfo f in typeof(ManagerBase).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
					{
						Delegate handlers = f.GetValue(s.Manager) as Delegate;
						if (handlers != null)
							Assert.True(handlers.GetInvocationList().Length == handlers.GetInvocationList().Distinct().Count(), f.Name);
					}
				}
		}

		[Fact]
		public void LostConnectionIsReportedAndPanesGo()
		{
			using (ReaderSession s = new ReaderSession())
			{
				List<string> captions = new List<string>();
				using (Answer("OK", captions))
				{
					// Killing the reader process drops the connection; the lost-connection box
					// must appear and the tree must go back to the connection node alone.
					s.StandIn.Kill();
					ReaderSession.PumpUntil(() => captions.Count == 1 && s.Tree.Nodes.Count == 1);
				}
				Assert.StartsWith(UIResources.GetString("ConnectionLostCaption"), captions[0]);
				Assert.True(s.ConnectionPane.IsDisconnected());
			}
		}

		[Fact]
		public void SaveSettingsStoresTheValuesOnTheReader()
		{
			using (ReaderSession s = new ReaderSession())
			{
				ImageQuality(s).Value = 62;
				ReaderSession.PumpUntil(() => s.Manager.AnyParameterChanges);
				// Apply clears the change flag at once, while the reader writes its state file
				// later, so the file is polled.
				Activate(Item(s, "menuButtonItemApply"));
				Assert.False(s.Manager.AnyParameterChanges);
				string state = Path.Combine(s.Dir, "state.xml");
				ReaderSession.PumpUntil(() => File.Exists(state) && File.ReadAllText(state).Contains("quality\" value=\"62\""));
			}
		}

		[Fact]
		public void ResetDeviceBringsBackTheDefaults()
		{
			using (ReaderSession s = new ReaderSession())
			{
				ImageQuality(s).Value = 63;
				ReaderSession.Pump(300);
				// Setup A renamed on the reader: the reset brings its name as a value from the reader.
				Hashtable setupA = new Hashtable();
				// The PUT renames setup A on the reader behind the program's back; the reset must
				// then bring that name and the default quality 50 back as values from the reader.
				setupA["Setup"] = 1;
				s.Manager.Send("PUT", "/setup_name", setupA, "Gate 2");
				// The flag is cleared before the reset so the final check shows that values coming
				// from the reset don't count as changes.
				s.Manager.AnyParameterChanges = false;
				Activate(Item(s, "menuButtonItemDefaultAll"));
				ReaderSession.PumpUntil(() => ImageQuality(s).Value == 50);
				ReaderSession.PumpUntil(() => s.Manager.SetupContainer.AdditionalSetups[1].Name == "Gate 2");
				Assert.False(s.Manager.AnyParameterChanges);
			}
		}

		[Fact]
		public void PrintCodeShowsTheReadersCode()
		{
			using (ReaderSession s = new ReaderSession())
			{
				Assert.True((bool)Item(s, "menuButtonItemPrintConfigurationCode").GetType().GetProperty("Enabled").GetValue(Item(s, "menuButtonItemPrintConfigurationCode"), null));
				List<string> captions = new List<string>();
				PictureBox picture = null;
				// A custom timer is used because the dialog is found by type and visibility rather
				// than by a button; it keeps the dialog's picture box and closes it.
				using (Timer timer = new Timer())
				{
					timer.Interval = 100;
					timer.Tick += delegate
					{
						foreach (Form f in new List<Form>(Application.OpenForms.Cast()))
							if (f is UI.PrintConfigurationCodeDialog && f.Visible)
							{
								timer.Stop();
								picture = (PictureBox)ReaderSession.Field(f, "pictureBox");
								f.Close();
							}
					};
					timer.Start();
					Activate(Item(s, "menuButtonItemPrintConfigurationCode"));
					ReaderSession.PumpUntil(() => picture != null);
				}
				Assert.NotNull(picture.Image);
			}
		}

		[Fact]
		public void ExitWithChangesCanBeCancelled()
		{
			using (ReaderSession s = new ReaderSession())
			{
				ImageQuality(s).Value = 64;
				ReaderSession.PumpUntil(() => s.Manager.AnyParameterChanges);
				List<string> captions = new List<string>();
				// Cancel on the exit box must keep the form shown and the reader connected.
				using (Answer("Cancel", captions))
					Activate(Item(s, "menuButtonItemExit"));
				Cognex.GalnoRia.DataMan.Utils.UnhandledExceptionHandler.IgnoreExceptions = false;
				Assert.Single(captions);
				Assert.True(s.Form.Visible);
				Assert.True(s.Manager.Connected);
			}
		}

		[Fact]
		public void NavigatingShowsThePaneAndItsHelpPage()
		{
			using (ReaderSession s = new ReaderSession())
			{
				string results = UIResources.GetString("ResultsPaneName");
				foreach (TreeNode node in s.Tree.Nodes)
					if (node.Text == results)
						s.Tree.SelectedNode = node;
				ReaderSession.Pump(300);
				PaneBase pane = (PaneBase)Item(s, "currentPane");
				Assert.IsType<ResultsPane>(pane);
				Assert.True(pane.Visible);
				// The help view is read through its private text field, which must name the shown
				// pane.
				TextBox help = (TextBox)ReaderSession.Field(Item(s, "axWebBrowserHelp"), "mView");
				Assert.Contains(results, help.Text);
			}
		}

		[Fact]
		public void AdvancedViewAddsTheDialogs()
		{
			using (ReaderSession s = new ReaderSession())
			{
				TreeView advanced = (TreeView)Item(s, "treeViewAdvanced");
				Activate(Item(s, "menuButtonItemViewToggle"));
				ReaderSession.Pump(300);
				Assert.True(advanced.Visible);
				// The advanced tree must list the same panes as the basic tree, with dialogs under
				// the second node.
				Assert.Equal(s.Tree.Nodes.Count, advanced.Nodes.Count);
				Assert.NotEmpty(advanced.Nodes[1].Nodes);
				Activate(Item(s, "menuButtonItemViewToggle"));
				ReaderSession.Pump(300);
				Assert.True(s.Tree.Visible);
			}
		}

		[Fact]
		public void HidingTheTasksGivesTheRoomToThePane()
		{
			using (ReaderSession s = new ReaderSession())
			{
				Control dock = (Control)Item(s, "leftSandBarDock");
				Control pane = s.ConnectionPane;
				int left = pane.PointToScreen(System.Drawing.Point.Empty).X;
				Activate(Item(s, "menuButtonItemTasks"));
				ReaderSession.Pump(300);
				// Hiding the tasks unticks the menu item, shrinks the left dock to nothing and
				// moves the pane's left edge further left.
				Assert.False((bool)Item(s, "menuButtonItemTasks").GetType().GetProperty("Checked").GetValue(Item(s, "menuButtonItemTasks"), null));
				Assert.Equal(0, dock.Width);
				Assert.True(pane.PointToScreen(System.Drawing.Point.Empty).X < left);
				// The empty dock takes no room when its window gets its old width back (Mono, at a connect
				// after a start with the Tasks hidden).
				dock.Width = 280;
				ReaderSession.Pump(300);
				Assert.Equal(0, dock.Width);
				Activate(Item(s, "menuButtonItemTasks"));
				ReaderSession.Pump(300);
				Assert.True(s.Tree.Visible && dock.Width > 0);
			}
		}

		[Fact]
		public void CopyTakesTheSelectedText()
		{
			using (ReaderSession s = new ReaderSession())
			{
				string name = UIResources.GetString("DataFormattingPaneName");
				foreach (TreeNode node in s.Tree.Nodes)
					if (node.Text == name)
						s.Tree.SelectedNode = node;
				ReaderSession.Pump(300);
				TextBox box = null;
				// Only one code type's settings part is visible at a time, so the leading-text box
				// of the shown one is used.
				foreach (string part in new string[] { "dataFormattingSettings1DBarcode", "dataFormattingSettingsDataMatrix", "dataFormattingSettingsQRCode" })
				{
					TextBox b = (TextBox)ReaderSession.Field(ReaderSession.Field(Item(s, "currentPane"), part), "textBoxLeadingText");
					if (b.Visible)
						box = b;
				}
				box.Text = "HEAD";
				box.SelectAll();
				Activate(Item(s, "menuButtonItemCopy"));
				Assert.Equal("HEAD", Clipboard.GetText());
			}
		}

		[Fact]
		public void HiddenMenusStayHidden()
		{
			using (ReaderSession s = new ReaderSession())
			{
				Assert.False(Visible(Item(s, "menuBarItemLanguage")));
				Assert.False(Visible(Item(s, "menuButtonItemConfigureUltraLight")));
				Assert.Equal(UIResources.GetString("ConnectionPaneName"), s.Tree.Nodes[0].Text);
			}
		}

		[Fact]
		public void DeveloperModeAndSecretView()
		{
			using (ReaderSession s = new ReaderSession())
			{
				// Ctrl+Alt+G toggles developer mode: this press turns it on and the later press
				// turns it off.
				CtrlAlt(s, Keys.G);
				Assert.True(Visible(Item(s, "menuBarItemCognex")));
				Assert.True(Visible(Item(s, "menuButtonItemViewSecret")));

				Activate(Item(s, "menuButtonItemViewSecret"));
				ReaderSession.Pump(300);
				AdvancedPane secret = (AdvancedPane)Item(s, "advancedPane");
				Assert.True(secret.Visible);
				Assert.False(s.ConnectionPane.Visible);

				// Leaving developer mode closes the secret view and hides the menu again.
				CtrlAlt(s, Keys.G);
				ReaderSession.Pump(300);
				Assert.False(secret.Visible);
				Assert.False(Visible(Item(s, "menuBarItemCognex")));
				Assert.True(s.Tree.Visible);
			}
		}

		[Fact]
		public void WindowLayoutIsRemembered()
		{
			System.Drawing.Size size = new System.Drawing.Size(900, 700);
			using (ReaderSession s = new ReaderSession(connect: false))
			{
				s.Form.Size = size;
				// The toolbar shown here must still be shown in the next session, which also
				// restores the form size.
				Activate(Item(s, "menuButtonItemViewTaskToolBar"));
				Assert.True(((Control)Item(s, "toolBarTasks")).Visible);
			}
			using (ReaderSession s = new ReaderSession(connect: false))
			{
				Assert.Equal(size, s.Form.Size);
				Assert.True(((Control)Item(s, "toolBarTasks")).Visible);
				// Toggling it back hides the toolbar again, so later sessions start with the usual
				// layout.
				Activate(Item(s, "menuButtonItemViewTaskToolBar"));
			}
		}

		[Fact]
		public void SystemInfoAndAboutShowTheVersions()
		{
			using (ReaderSession s = new ReaderSession())
			{
				List<string> captions = new List<string>();
				using (Answer("OK", captions))
				{
					Activate(Item(s, "menuButtonItemSystemInfo"));
					ReaderSession.PumpUntil(() => captions.Count == 1);
				}
				using (Answer("OK", captions))
				{
					Activate(Item(s, "menuButtonItemAbout"));
					ReaderSession.PumpUntil(() => captions.Count == 2);
				}
				// The reader's firmware version, then the program's own.
				Assert.Contains("2.1.0", captions[0]);
				Assert.Contains("3.1.0", captions[1]);
			}
		}
	}

	/// <summary>
	/// FormCollection is only a non-generic IEnumerable; this parameterless Cast lets new
	/// List&lt;Form&gt;(...) copy the open forms.
	/// </summary>
	internal static class FormCollectionExtensions
	{
		/// <summary>
		/// The open forms as a sequence.
		/// </summary>
		public static IEnumerable<Form> Cast(this FormCollection forms)
		{
			foreach (Form f in forms)
				yield return f;
		}
	}
}
