using System;
using System.Collections;
using System.Windows.Forms;

using Cognex.GalnoRia.DataMan.UIBase.Controls;

namespace Cognex.GalnoRia.DataMan.UIBase
{
	/// <summary>
	/// A node of the developer interface's parameter tree: one group of the parameter paths
	/// ("/Decoder/QR" lies in the node "Decoder" under the root node).
	/// </summary>
	public class DynamicGuiTreeNode : TreeNode
	{
		#region Private members
		private ArrayList mParameters = new ArrayList();
		private Janus2GroupBox mGroupBox;
		#endregion

		#region Constructor
		/// <summary>
		/// Creates a node showing the given group name.
		/// </summary>
		public DynamicGuiTreeNode(string text) : base(text)
		{
		}
		#endregion

		#region Internal properties
		/// <summary>
		/// The parameters that lie directly in this group, in the order of their tree.
		/// </summary>
		internal ArrayList Parameters
		{
			get
			{
				return mParameters;
			}
		}

		/// <summary>
		/// The group box with the controls of this node's parameters; null when the node holds none.
		/// </summary>
		internal Janus2GroupBox GroupBox
		{
			get
			{
				return mGroupBox;
			}
			set
			{
				mGroupBox = value;
			}
		}
		#endregion
	}
}
