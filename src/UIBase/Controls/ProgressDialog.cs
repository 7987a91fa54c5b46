using System;
using System.Drawing;
using System.Windows.Forms;

namespace Cognex.GalnoRia.DataMan.UIBase.Controls
{
	/// <summary>
	/// Progress of a transfer to the reader (firmware, feature keys): the file name, a bar with
	/// its percentage, a message log and a Cancel button. Cancel raises <see cref="Cancelled"/>;
	/// the dialog does not close itself, the handler hides it (which closes it when shown modally).
	/// </summary>
	public class ProgressDialog : Form
	{
		#region Fields
		private Label mLabelFilename;
		private Label mLabelMessages;
		private Label mLabelPercent;
		private ProgressBar mProgressBar;
		private Button mButtonCancel;
		#endregion

		#region Events
		/// <summary>
		/// Raised when the Cancel button is clicked.
		/// </summary>
		public event EventHandler Cancelled;
		#endregion

		#region Constructor
		/// <summary>
		/// Creates the dialog.
		/// </summary>
		public ProgressDialog()
		{
			mLabelFilename = new Label();
			mLabelFilename.Location = new Point(8, 8);
			mLabelFilename.Size = new Size(376, 32);

			mLabelMessages = new Label();
			mLabelMessages.Location = new Point(8, 8);
			mLabelMessages.Size = new Size(376, 80);

			mProgressBar = new ProgressBar();
			mProgressBar.Location = new Point(8, 96);
			mProgressBar.Size = new Size(320, 20);

			mLabelPercent = new Label();
			mLabelPercent.Location = new Point(336, 98);
			mLabelPercent.Size = new Size(48, 20);
			mLabelPercent.Text = "0 %";

			mButtonCancel = new Button();
			mButtonCancel.Location = new Point(309, 128);
			mButtonCancel.Size = new Size(75, 23);
			mButtonCancel.Text = "Cancel";
			mButtonCancel.Click += new EventHandler(mButtonCancel_Click);

			ClientSize = new Size(392, 160);
			Controls.AddRange(new Control[] { mLabelFilename, mLabelMessages, mProgressBar, mLabelPercent, mButtonCancel });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ControlBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
		}
		#endregion

		#region Properties
		/// <summary>The label showing the file being transferred.</summary>
		public Label LabelFilename { get { return mLabelFilename; } }

		/// <summary>The label collecting the reader's messages.</summary>
		public Label LabelMessages { get { return mLabelMessages; } }

		/// <summary>The label showing the percentage.</summary>
		public Label LabelPercent { get { return mLabelPercent; } }

		/// <summary>The Cancel (or Close) button.</summary>
		public Button ButtonCancel { get { return mButtonCancel; } }

		/// <summary>Lower end of the range.</summary>
		public int Minimum
		{
			get { return mProgressBar.Minimum; }
			set { mProgressBar.Minimum = value; ShowPercent(); }
		}

		/// <summary>Upper end of the range.</summary>
		public int Maximum
		{
			get { return mProgressBar.Maximum; }
			set { mProgressBar.Maximum = value; ShowPercent(); }
		}

		/// <summary>Current position; must lie within Minimum..Maximum.</summary>
		public int Value
		{
			get { return mProgressBar.Value; }
			set { mProgressBar.Value = value; ShowPercent(); }
		}
		#endregion

		#region Methods
		/// <summary>
		/// Hides the dialog. Shown modally, it is closed through its DialogResult instead: under
		/// Mono hiding a modal form leaves its owner disabled, and Close is ignored while another
		/// modal box (an error) is open. It can be shown again either way.
		/// </summary>
		public new void Hide()
		{
			if (Modal)
				DialogResult = DialogResult.Cancel;
			else
				base.Hide();
		}
		#endregion

		#region Implementation
		private void ShowPercent()
		{
			int range = mProgressBar.Maximum - mProgressBar.Minimum;
			int percent = range > 0 ? (int)((long)(mProgressBar.Value - mProgressBar.Minimum) * 100 / range) : 0;
			mLabelPercent.Text = percent + " %";
		}

		private void mButtonCancel_Click(object sender, EventArgs e)
		{
			if (Cancelled != null)
				Cancelled(this, EventArgs.Empty);
		}
		#endregion
	}
}
