using System;
using System.Drawing;
using System.Windows.Forms;

namespace Cognex.GalnoRia.DataMan.UIBase.Controls
{
	/// <summary>
	/// Base of small dialogs: a bottom strip with OK and Cancel. OK closes the dialog with
	/// DialogResult.OK, Cancel (or Escape) with DialogResult.Cancel. A derived dialog adds its
	/// contents docked to fill above the strip.
	/// </summary>
	public class FormOkCancel : Form
	{
		#region Fields
		private Panel mPanelButtons;
		private Button mButtonOK;
		private Button mButtonCancel;
		#endregion

		#region Constructor
		/// <summary>
		/// Creates the dialog with its OK and Cancel buttons.
		/// </summary>
		public FormOkCancel()
		{
			mButtonOK = new Button();
			mButtonOK.Text = "OK";
			mButtonOK.DialogResult = DialogResult.OK;
			mButtonOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			mButtonOK.Location = new Point(128, 8);
			mButtonOK.Size = new Size(75, 23);
			mButtonOK.TabIndex = 0;

			mButtonCancel = new Button();
			mButtonCancel.Text = "Cancel";
			mButtonCancel.DialogResult = DialogResult.Cancel;
			mButtonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			mButtonCancel.Location = new Point(211, 8);
			mButtonCancel.Size = new Size(75, 23);
			mButtonCancel.TabIndex = 1;

			mPanelButtons = new Panel();
			mPanelButtons.Dock = DockStyle.Bottom;
			mPanelButtons.Size = new Size(296, 40);
			mPanelButtons.TabIndex = 1;
			mPanelButtons.Controls.Add(mButtonOK);
			mPanelButtons.Controls.Add(mButtonCancel);

			ClientSize = new Size(296, 159);
			Controls.Add(mPanelButtons);
			AcceptButton = mButtonOK;
			CancelButton = mButtonCancel;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
		}
		#endregion
	}
}
