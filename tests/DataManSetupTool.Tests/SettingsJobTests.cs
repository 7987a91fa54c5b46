using System;
using System.Collections;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UI;
using Cognex.GalnoRia.DataMan.UI.Panes;
using Xunit;

namespace Cognex.GalnoRia.DataMan.Tests
{
	/// <summary>
	/// The settings panes and their child dialogs (jobs J37-J71), opened from the task trees of a
	/// connected main form; edits are checked in the reader stand-in's configuration.
	/// </summary>
	public class SettingsJobTests
	{
		#region Helpers

		/// <summary>
		/// Collects the log lines that report an exception.
		/// </summary>
		class ExceptionLog : TraceListener
		{
			public string Lines = "";
			public override void Write(string message) { }
			public override void WriteLine(string message)
			{
				if (message.Contains("Exception"))
					Lines += message + "\n";
			}
		}

		/// <summary>
		/// Opens the pane of the given type by selecting its node in the basic task tree.
		/// </summary>
		static T OpenPane<T>(ReaderSession s) where T : PaneBase
		{
			Hashtable panes = (Hashtable)ReaderSession.Field(s.Form, "panes");
			T pane = panes.Values.OfType<T>().Single();
			ExceptionLog log = new ExceptionLog();
			Trace.Listeners.Add(log);
			try
			{
				s.Tree.SelectedNode = s.Tree.Nodes.Cast<TreeNode>().Single(n => n.Text == pane.MenuItemName);
				ReaderSession.PumpUntil(() => pane.Visible);
				ReaderSession.Pump(200);
			}
			finally
			{
				Trace.Listeners.Remove(log);
			}
			Assert.Equal("", log.Lines);
			return pane;
		}

		/// <summary>
		/// Opens the child dialog of the given type by selecting its node in the advanced task tree.
		/// </summary>
		static T OpenDialog<T>(ReaderSession s) where T : PaneDialogBase
		{
			Hashtable panes = (Hashtable)ReaderSession.Field(s.Form, "panes");
			PaneBase pane = panes.Values.Cast<PaneBase>().Single(p => p.Dialogs != null && p.Dialogs.Values.OfType<T>().Any());
			T dialog = pane.Dialogs.Values.OfType<T>().First();
			string name = pane.Dialogs.Cast<DictionaryEntry>().First(e => e.Value == dialog).Key.ToString();
			TreeView advanced = (TreeView)ReaderSession.Field(s.Form, "treeViewAdvanced");
			TreeNode node = advanced.Nodes.Cast<TreeNode>().Single(n => n.Text == pane.MenuItemName).Nodes.Cast<TreeNode>().Single(n => n.Text == name);
			ExceptionLog log = new ExceptionLog();
			Trace.Listeners.Add(log);
			try
			{
				advanced.SelectedNode = node;
				ReaderSession.PumpUntil(() => dialog.Visible);
				ReaderSession.Pump(200);
			}
			finally
			{
				Trace.Listeners.Remove(log);
			}
			Assert.Equal("", log.Lines);
			return dialog;
		}

		/// <summary>
		/// A control of a pane or dialog by its field name.
		/// </summary>
		static T Get<T>(object owner, string name)
		{
			return (T)ReaderSession.Field(owner, name);
		}

		/// <summary>
		/// The value the reader holds for a parameter of a setup, from its configuration.
		/// </summary>
		static string ReaderValue(ReaderSession s, string path, int setup = 0)
		{
			ReaderSession.Pump(300);
			XmlDocument config = new XmlDocument();
			config.Load(s.Manager.TransmitCommand("GET /config HTTP/1.0"));
			XmlElement value = (XmlElement)config.SelectSingleNode("/configuration/value[@setup='" + setup + "' and @path='" + path + "']");
			return value == null ? null : value.GetAttribute("value");
		}

		/// <summary>
		/// The program's copy of a parameter of the main setup.
		/// </summary>
		static ContentParameter Param(ReaderSession s, string path)
		{
			return s.Manager.SetupContainer.MainSetup.ContentDataObjects[path];
		}

		#endregion

		[Fact]
		public void J37SetupEnabledIsShownAndSent()
		{
			using (ReaderSession s = new ReaderSession())
			{
				SetupSettingsPane pane = OpenPane<SetupSettingsPane>(s);
				CheckBox enabled = Get<CheckBox>(Get<SetupControlContainer>(pane, "setupContainerControl1"), "checkBoxEnabled");
				Assert.False(enabled.Checked);

				enabled.Checked = true;

				Assert.Equal("true", ReaderValue(s, "/Setup control/Enabled", 1));
			}
		}
	}
}
