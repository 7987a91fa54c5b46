/*
 * Builds the developer interface for a setup of four parameters, then checks the node tree, the
 * control made for each parameter type, and the binding in both directions.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.UIBase.Controls;
using Xunit;

namespace Cognex.GalnoRia.DataMan.Tests
{
	/// <summary>
	/// The developer interface: the node hierarchy of a setup and the controls bound to its parameters.
	/// </summary>
	public class DynamicGuiTests
	{
		[Fact]
		public void GroupNodesAndControlsBoundToParameters()
		{
			// One boolean, one enumeration, one integer and one text parameter; the parts of each
			// path before its last name become nodes, so the QR header sits two levels down.
			ParameterTree tree = ParameterTree.FromXml(
				"<setup id=\"0\" name=\"\">" +
				"<parameter path=\"/Decoder/QR\" type=\"boolean\" value=\"true\"/>" +
				"<parameter path=\"/Decoder/Algorithm\" type=\"enumeration\" value=\"1\">" +
				"<item name=\"IDQuick\" value=\"0\"/><item name=\"IDMax\" value=\"1\"/></parameter>" +
				"<parameter path=\"/Power Management/Idle timeout\" type=\"integer\" value=\"30\" min=\"0\" max=\"600\" step=\"10\" unit=\"s\"/>" +
				"<parameter path=\"/QR/Code parsing/Header\" type=\"text\" value=\"ab\" length=\"8\"/>" +
				"</setup>");
			DynamicGuiManager manager = new DynamicGuiManager();
			TreeNode root;
			// CreateDynamicGui takes a Graphics, here one that draws on a 1-by-1 bitmap, so no
			// window is needed.
			using (Bitmap bitmap = new Bitmap(1, 1))
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				root = manager.CreateDynamicGui(tree, g);
			}

			// The top nodes come from the first parts of the paths, and /QR/Code parsing/Header
			// puts "Code parsing" under QR.
			Assert.Equal(new[] { "Decoder", "Power Management", "QR" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
			Assert.Equal("Code parsing", root.Nodes[2].Nodes[0].Text);
			// The root node gets no group box.
			Assert.Null(manager.GetNodesGroupBox((DynamicGuiTreeNode)root));

			Janus2GroupBox decoder = manager.GetNodesGroupBox((DynamicGuiTreeNode)root.Nodes[0]);
			Janus2CheckBox qr = decoder.Controls.OfType<Janus2CheckBox>().Single();
			Janus2ComboBox algorithm = decoder.Controls.OfType<Janus2ComboBox>().Single();
			Janus2IntSelector timeout = manager.GetNodesGroupBox((DynamicGuiTreeNode)root.Nodes[1]).Controls.OfType<Janus2IntSelector>().Single();
			Janus2TextBox header = manager.GetNodesGroupBox((DynamicGuiTreeNode)root.Nodes[2].Nodes[0]).Controls.OfType<Janus2TextBox>().Single();
			Assert.True(qr.Checked);
			// The enumeration shows the name of the item whose value is 1.
			Assert.Equal("IDMax", algorithm.Text);
			Assert.Equal(30, timeout.Value);
			Assert.Equal("ab", header.Text);

			// UI changes write the parameters; a value from the reader is shown.
			qr.Checked = false;
			algorithm.SelectedIndex = 0;
			timeout.Value = 40;
			// Each control change is written straight into the parameter's value string, with
			// false written as "false".
			Assert.Equal("false", tree.ContentDataObjects["/Decoder/QR"].ValueString);
			Assert.Equal("0", tree.ContentDataObjects["/Decoder/Algorithm"].ValueString);
			Assert.Equal("40", tree.ContentDataObjects["/Power Management/Idle timeout"].ValueString);
			// A value set on the parameter through SetValueString reaches the check box.
			tree.ContentDataObjects["/Decoder/QR"].SetValueString("true", true);
			Assert.True(qr.Checked);
		}
	}
}
