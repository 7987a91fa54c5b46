// Stand-in for TD.SandBar.SandBarManager: the component that ties the bars of a form together. Here it only
// holds the two settings the designer gives it; the bars and docks work on their own.
using System.ComponentModel;
using System.Windows.Forms;

namespace TD.SandBar
{
	/// <summary>
	/// Manager component of a form's bars.
	/// </summary>
	public class SandBarManager : Component
	{
		#region Fields

		private bool mEnableContextMenu = true;
		private Form mOwnerForm;

		#endregion

		#region Constructor

		/// <summary>
		/// Creates the manager and adds it to the form's component container.
		/// </summary>
		public SandBarManager(IContainer container)
		{
			container.Add(this);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Whether a right click on a bar offers a menu of the bars (no such menu here).
		/// </summary>
		public bool EnableContextMenu
		{
			get { return mEnableContextMenu; }
			set { mEnableContextMenu = value; }
		}

		/// <summary>
		/// The form whose bars this manager handles.
		/// </summary>
		public Form OwnerForm
		{
			get { return mOwnerForm; }
			set { mOwnerForm = value; }
		}

		#endregion
	}
}
