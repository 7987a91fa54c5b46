using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using Cognex.GalnoRia.DataMan.UI;
using Cognex.GalnoRia.DataMan.UI.Panes;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.UIBase.Controls;
using Xunit;

namespace Cognex.GalnoRia.DataMan.Tests
{
	/// <summary>
	/// The device tasks and the results display, driven through the main form as the user does.
	/// </summary>
	public class ResultsJobTests
	{
		#region Helpers
		/// <summary>
		/// Calls a private method of an object.
		/// </summary>
		static object Call(object o, string name, params object[] args)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				MethodInfo m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (m != null)
					return m.Invoke(o, args);
			}
			throw new ArgumentException(name);
		}

		/// <summary>
		/// Shows the Results pane (as a click on its tree node does) and returns it.
		/// </summary>
		internal static ResultsPane ShowResults(ReaderSession s)
		{
			ResultsPane pane = (ResultsPane)((Hashtable)ReaderSession.Field(s.Form, "panes"))[UIResources.GetString("ResultsPaneName")];
			foreach (TreeNode node in s.Tree.Nodes)
				if (node.Text == pane.MenuItemName)
					s.Tree.SelectedNode = node;
			ReaderSession.PumpUntil(() => pane.Visible);
			return pane;
		}

		/// <summary>
		/// Ctrl+T pressed and released on the main form.
		/// </summary>
		internal static void CtrlT(ReaderSession s)
		{
			Call(s.Form, "FormMain_KeyDown", s.Form, new KeyEventArgs(Keys.T | Keys.Control));
			Call(s.Form, "FormMain_KeyUp", s.Form, new KeyEventArgs(Keys.T));
		}

		/// <summary>
		/// Raises a toolbar button's or menu item's Activate, as a click on it does.
		/// </summary>
		internal static void Activate(ReaderSession s, string item)
		{
			Call(ReaderSession.Field(s.Form, item), "PerformActivate");
			ReaderSession.Pump(200);
		}
		#endregion

		[Fact]
		public void TriggerShowsReadWithItsImageInResultsPane()
		{
			using (ReaderSession s = new ReaderSession())
			{
				ResultsPane pane = ShowResults(s);
				CtrlT(s);
				ReaderSession.PumpUntil(() => ((Label)ReaderSession.Field(pane, "labelCode")).Text == "HELLO-QR");
				ReaderSession.PumpUntil(() => pane.GetPictureBoxImage != null);
				ReaderSession.Pump(300);
				// What the screen shows: the white corner of the code's image, not the black viewer.
				PictureBox box = ((Viewer)ReaderSession.Field(pane, "viewer")).PictureBox;
				using (Bitmap shot = new Bitmap(4, 4))
				{
					using (Graphics g = Graphics.FromImage(shot))
						g.CopyFromScreen(box.PointToScreen(new Point(1, 1)), Point.Empty, shot.Size);
					Assert.Equal(Color.White.ToArgb(), shot.GetPixel(1, 1).ToArgb());
				}
				// The toolbar's trigger button, released off the button, lets go of the trigger, so the next press reads.
				Label code = (Label)ReaderSession.Field(pane, "labelCode");
				Control toolBar = (Control)ReaderSession.Field(s.Form, "toolBarFile");
				Call(s.Form, "toolBarFile_MouseDown", toolBar, new MouseEventArgs(MouseButtons.Left, 1, 40, 10, 0));
				ReaderSession.PumpUntil(() => code.Text == "CODE128-123");
				Call(s.Form, "toolBarFile_MouseUp", toolBar, new MouseEventArgs(MouseButtons.Left, 1, 200, 10, 0));
				Call(s.Form, "toolBarFile_MouseDown", toolBar, new MouseEventArgs(MouseButtons.Left, 1, 40, 10, 0));
				ReaderSession.PumpUntil(() => code.Text == "DATAMATRIX-42");
				Call(s.Form, "toolBarFile_MouseUp", toolBar, new MouseEventArgs(MouseButtons.Left, 1, 40, 10, 0));
			}
		}
		[Fact]
		public void ZoomResultsDockAndStatusBarAfterARead()
		{
			using (ReaderSession s = new ReaderSession())
			{
				ResultsPane pane = ShowResults(s);
				CtrlT(s);
				ReaderSession.PumpUntil(() => pane.GetPictureBoxImage != null);
				PictureBox box = ((Viewer)ReaderSession.Field(pane, "viewer")).PictureBox;
				int width = box.Width;
				Activate(s, "buttonItemZoomIn");
				Assert.Equal(2 * width, box.Width);
				Activate(s, "buttonItemFitImage");
				Assert.Equal(width, box.Width);
				Control dock = (Control)ReaderSession.Field(s.Form, "rightSandBarDockResults");
				bool shown = dock.Visible;
				Activate(s, "menuButtonItemRAResults");
				Assert.NotEqual(shown, dock.Visible);
				// The status bar shows the read until a disconnect, also when it is resized after that.
				StatusBarPanel code = (StatusBarPanel)ReaderSession.Field(s.Form, "statusBarPanelCode");
				Assert.Contains("HELLO-QR", code.Text);
				s.Tree.SelectedNode = s.Tree.Nodes[0];
				ReaderSession.PumpUntil(() => s.ConnectionPane.Visible);
				StartJobTests.Click(s.ConnectionPane);
				ReaderSession.PumpUntil(() => s.ConnectionPane.IsDisconnected());
				s.Form.Width -= 20;
				ReaderSession.Pump(300);
				Assert.Equal("", code.Text);
			}
		}
	}
}
