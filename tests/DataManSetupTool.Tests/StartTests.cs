using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;

using Cognex.GalnoRia.DataMan.Data.Serial;
using Cognex.GalnoRia.DataMan.UI;
using Cognex.GalnoRia.DataMan.UI.Panes;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.Utils;
using Xunit;

namespace Cognex.GalnoRia.DataMan.Tests
{
	/// <summary>
	/// The start path as Main runs it: the manager into the main form, then connect and disconnect
	/// through the connection pane, with the reader stand-in on a free port of this machine.
	/// </summary>
	public class StartTests
	{
		static object Field(object o, string name)
		{
			return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
		}

		static void PumpUntil(Func<bool> done)
		{
			DateTime end = DateTime.Now.AddSeconds(30);
			while (!done() && DateTime.Now < end)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
			Assert.True(done(), "timed out");
		}

		[Fact]
		public void FormOpensConnectsToTheReaderAndDisconnects()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			string state = Path.Combine(Path.GetTempPath(), "StartTests-" + Guid.NewGuid().ToString("N") + ".xml");
			ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + ManagerTests.StandInExe() + "\" --port " + port + " --state \"" + state + "\"");
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			Process standIn = Process.Start(start);
			try
			{
				Assert.Contains("listening", standIn.StandardOutput.ReadLine());
				ReaderLink.ReaderAddress = "127.0.0.1:" + port;

				FormSplash.ShowSplashScreen();
				FormMain form = new FormMain(new DynamicGuiManager(), "G", false, true, -1, -1);
				FormSplash.CloseForm(0);
				form.Show();
				TreeView tree = (TreeView)Field(form, "treeViewBasic");
				ConnectionPane pane = (ConnectionPane)Field(form, "connectionPane");
				PumpUntil(() => tree.Nodes.Count == 1);

				((CheckBox)Field(pane, "checkBoxTcpIp")).Checked = true;
				((Button)Field(pane, "buttonConnectDisconnect")).PerformClick();
				// The stand-in's default model gets the pane list with the Setup pane.
				PumpUntil(() => tree.Nodes.Count == 8);
				Assert.Equal(pane.MenuItemName, tree.Nodes[0].Text);

				((Button)Field(pane, "buttonConnectDisconnect")).PerformClick();
				PumpUntil(() => pane.IsDisconnected() && tree.Nodes.Count == 1);
				form.Close();
			}
			finally
			{
				try { standIn.Kill(); } catch (Exception) { } // already ended
				File.Delete(state);
			}
		}
	}
}
