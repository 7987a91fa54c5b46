using System;
using System.Drawing;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.UI.Resources;

namespace Cognex.GalnoRia.DataMan.Utils
{
	/// <summary>
	/// The splash screen shown while the main form is built.
	/// </summary>
	public class FormSplash : Form
	{
		private static FormSplash mSplash;

		private FormSplash()
		{
			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.CenterScreen;
			ShowInTaskbar = false;
			Size = new Size(400, 120);
			Label title = new Label();
			title.Dock = DockStyle.Fill;
			title.TextAlign = ContentAlignment.MiddleCenter;
			title.Font = new Font(Font.FontFamily, 16);
			title.Text = CompanySpecificResources.ApplicationTitle != null ? CompanySpecificResources.ApplicationTitle : UIResources.GetString("About");
			Controls.Add(title);
		}

		/// <summary>
		/// Shows the splash screen.
		/// </summary>
		public static void ShowSplashScreen()
		{
			mSplash = new FormSplash();
			mSplash.Show();
			Application.DoEvents();
		}

		/// <summary>
		/// Closes the splash screen after the given time in milliseconds.
		/// </summary>
		public static void CloseForm(int milliseconds)
		{
			if (mSplash == null)
			{
				return;
			}
			Timer timer = new Timer();
			timer.Interval = Math.Max(1, milliseconds);
			timer.Tick += delegate
			{
				timer.Stop();
				mSplash.Close();
				mSplash = null;
			};
			timer.Start();
		}
	}
}
