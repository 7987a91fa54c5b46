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
	/// The program as Main starts it (the manager into the main form), connected through its
	/// connection pane to a reader stand-in that runs on a free port of this machine.
	/// </summary>
	internal class ReaderSession : IDisposable
	{
		public Process StandIn;
		public FormMain Form;
		public ManagerBase Manager;
		public ConnectionPane ConnectionPane;
		public TreeView Tree;
		public string Dir;

		/// <summary>
		/// Starts the stand-in with the given extra options (e.g. "--device-id 14") and, unless
		/// connect is false, connects the form to it.
		/// </summary>
		public ReaderSession(string standInOptions = "", bool connect = true)
		{
			Dir = Path.Combine(Path.GetTempPath(), "ReaderSession-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Dir);
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + ManagerTests.StandInExe() + "\" --port " + port + " --state \"" + Path.Combine(Dir, "state.xml") + "\" " + standInOptions);
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			StandIn = Process.Start(start);
			Assert.Contains("listening", StandIn.StandardOutput.ReadLine());
			ReaderLink.ReaderAddress = "127.0.0.1:" + port;

			FormSplash.ShowSplashScreen();
			Manager = new DynamicGuiManager();
			Form = new FormMain(Manager, "G", false, true, -1, -1);
			FormSplash.CloseForm(0);
			Form.Show();
			Tree = (TreeView)Field(Form, "treeViewBasic");
			ConnectionPane = (ConnectionPane)Field(Form, "connectionPane");
			PumpUntil(() => Tree.Nodes.Count == 1);
			if (connect)
			{
				((CheckBox)Field(ConnectionPane, "checkBoxTcpIp")).Checked = true;
				((Button)Field(ConnectionPane, "buttonConnectDisconnect")).PerformClick();
				PumpUntil(() => Tree.Nodes.Count > 1 && (bool)Field(Form, "panesInitialised"));
			}
		}

		/// <summary>
		/// A field of an object, private ones included.
		/// </summary>
		public static object Field(object o, string name)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (f != null)
					return f.GetValue(o);
			}
			throw new ArgumentException(name);
		}

		/// <summary>
		/// Pumps the form's messages until the condition holds (30 s at most).
		/// </summary>
		public static void PumpUntil(Func<bool> done)
		{
			DateTime end = DateTime.Now.AddSeconds(30);
			while (!done() && DateTime.Now < end)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
			Assert.True(done(), "timed out");
		}

		/// <summary>
		/// Pumps the form's messages for the given time.
		/// </summary>
		public static void Pump(int milliseconds)
		{
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
			while (DateTime.Now < end)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
		}

		public void Dispose()
		{
			Manager.AnyParameterChanges = false;
			Form.Close();
			Form.Dispose();
			try { StandIn.Kill(); } catch (Exception) { } // already ended
			StandIn.WaitForExit();
			Directory.Delete(Dir, true);
		}
	}
}
