using System.Windows.Forms;

using Xunit;

// The tests share the static reader address and the forms of one process: they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Cognex.GalnoRia.DataMan.Tests
{
	/// <summary>
	/// The start path as Main runs it: the manager into the main form, then connect and disconnect
	/// through the connection pane.
	/// </summary>
	public class StartTests
	{
		[Fact]
		public void FormOpensConnectsToTheReaderAndDisconnects()
		{
			using (ReaderSession s = new ReaderSession(connect: false))
			{
				Assert.Equal(s.ConnectionPane.MenuItemName, s.Tree.Nodes[0].Text);

				((CheckBox)ReaderSession.Field(s.ConnectionPane, "checkBoxTcpIp")).Checked = true;
				((Button)ReaderSession.Field(s.ConnectionPane, "buttonConnectDisconnect")).PerformClick();
				// The stand-in's default model gets the pane list with the Setup pane.
				ReaderSession.PumpUntil(() => s.Tree.Nodes.Count == 8);

				((Button)ReaderSession.Field(s.ConnectionPane, "buttonConnectDisconnect")).PerformClick();
				ReaderSession.PumpUntil(() => s.ConnectionPane.IsDisconnected() && s.Tree.Nodes.Count == 1);
			}
		}
	}
}
