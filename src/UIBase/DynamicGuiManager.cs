using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UIBase.Controls;

namespace Cognex.GalnoRia.DataMan.UIBase
{
	/// <summary>
	/// The program's manager: a <see cref="ManagerBase"/> that also builds the developer interface,
	/// a tree of parameter groups with a group box of generated controls for each group.
	/// </summary>
	public class DynamicGuiManager : ManagerBase
	{
		#region Constants
		private const int RowHeight = 26;
		private const int EditorWidth = 180;
		private const int Spacing = 8;
		private const int TitleHeight = 20;
		#endregion

		#region Constructor
		/// <summary>
		/// Creates the manager.
		/// </summary>
		public DynamicGuiManager() : base()
		{
		}
		#endregion

		#region Public methods
		/// <summary>
		/// Builds the node hierarchy of a parameter tree, one <see cref="DynamicGuiTreeNode"/> per group
		/// of the parameter paths ("/Decoder/QR" lies in the node "Decoder" under the root), and for each
		/// node the group box of its parameters' controls, measuring the labels with the given Graphics.
		/// </summary>
		/// <returns>The root node.</returns>
		public TreeNode CreateDynamicGui(ParameterTree tree, Graphics g)
		{
			DynamicGuiTreeNode rootNode = new DynamicGuiTreeNode("/");
			// Group path ("" for the root, "/Decoder", ...) -> node; the list keeps the nodes in order.
			Hashtable groupNodes = new Hashtable();
			ArrayList nodes = new ArrayList();
			groupNodes.Add("", rootNode);
			nodes.Add(rootNode);

			foreach (ContentParameter parameter in tree.ContentDataObjects)
			{
				string path = parameter.ParameterPathIdentifier;
				int lastSlash = path.LastIndexOf('/');
				string groupPath = lastSlash < 0 ? "" : path.Substring(0, lastSlash);
				GetGroupNode(groupPath, groupNodes, nodes).Parameters.Add(parameter);
			}

			foreach (DynamicGuiTreeNode node in nodes)
			{
				node.GroupBox = CreateGroupBox(node, g);
			}
			return rootNode;
		}

		/// <summary>
		/// The group box with the controls of the node's parameters; null when the node holds no
		/// parameter of its own.
		/// </summary>
		public Janus2GroupBox GetNodesGroupBox(DynamicGuiTreeNode node)
		{
			return node.GroupBox;
		}
		#endregion

		#region Private methods
		/// <summary>
		/// Finds the node of a group path, creating it and the nodes of its parent groups as needed.
		/// </summary>
		private DynamicGuiTreeNode GetGroupNode(string groupPath, Hashtable groupNodes, ArrayList nodes)
		{
			DynamicGuiTreeNode node = (DynamicGuiTreeNode)groupNodes[groupPath];
			if (node == null)
			{
				int lastSlash = groupPath.LastIndexOf('/');
				DynamicGuiTreeNode parentNode = GetGroupNode(groupPath.Substring(0, lastSlash), groupNodes, nodes);
				node = new DynamicGuiTreeNode(groupPath.Substring(lastSlash + 1));
				parentNode.Nodes.Add(node);
				groupNodes.Add(groupPath, node);
				nodes.Add(node);
			}
			return node;
		}

		/// <summary>
		/// The text of a parameter's label: the last part of its path, with the unit of an integer.
		/// </summary>
		private string GetLabelText(ContentParameter parameter)
		{
			string path = parameter.ParameterPathIdentifier;
			string text = path.Substring(path.LastIndexOf('/') + 1);
			IntegerParameter integerParameter = parameter as IntegerParameter;
			if (integerParameter != null && integerParameter.Unit != "")
			{
				text += " [" + integerParameter.Unit + "]";
			}
			return text;
		}

		/// <summary>
		/// Creates the editor bound to a parameter, by the parameter's type.
		/// </summary>
		private Control CreateEditor(ContentParameter parameter, Label label)
		{
			if (parameter is BooleanParameter)
			{
				return new Janus2CheckBox((BooleanParameter)parameter, label);
			}
			if (parameter is EnumerationParameter)
			{
				return new Janus2ComboBox((EnumerationParameter)parameter, label);
			}
			if (parameter is IntegerParameter)
			{
				return new Janus2IntSelector((IntegerParameter)parameter, label);
			}
			if (parameter is TextParameter)
			{
				return new Janus2TextBox((TextParameter)parameter, label);
			}
			if (parameter is DisplayParameter)
			{
				return new Janus2ReadOnlyTextBox((DisplayParameter)parameter);
			}
			return null;
		}

		/// <summary>
		/// Creates the group box of a node: one row per parameter, its label in a column as wide as
		/// the widest label, its editor beside it.
		/// </summary>
		private Janus2GroupBox CreateGroupBox(DynamicGuiTreeNode node, Graphics g)
		{
			if (node.Parameters.Count == 0)
			{
				return null;
			}

			Janus2GroupBox groupBox = new Janus2GroupBox();
			groupBox.SuspendLayout();
			groupBox.Text = node.Text;

			int labelWidth = 0;
			foreach (ContentParameter parameter in node.Parameters)
			{
				int width = (int)Math.Ceiling(g.MeasureString(GetLabelText(parameter), groupBox.Font).Width);
				labelWidth = Math.Max(labelWidth, width);
			}

			int top = TitleHeight;
			foreach (ContentParameter parameter in node.Parameters)
			{
				Label label = new Label();
				label.Text = GetLabelText(parameter);
				label.TextAlign = ContentAlignment.MiddleLeft;
				label.SetBounds(Spacing, top, labelWidth, RowHeight - 4);

				Control editor = CreateEditor(parameter, label);
				if (editor == null)
				{
					continue;
				}
				editor.SetBounds(Spacing + labelWidth + Spacing, top, EditorWidth, RowHeight - 4);

				groupBox.Controls.Add(label);
				groupBox.Controls.Add(editor);
				top += RowHeight;
			}

			groupBox.Size = new Size(Spacing + labelWidth + Spacing + EditorWidth + Spacing, top + Spacing);
			groupBox.ResumeLayout(false);
			return groupBox;
		}
		#endregion
	}
}
