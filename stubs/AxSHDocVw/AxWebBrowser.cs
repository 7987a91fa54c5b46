// Stand-in for AxSHDocVw.AxWebBrowser, the web browser control of the help pane. There is no browser here: the
// control shows the text of the local HTML page it is sent to, with the markup stripped, in a read-only text box.
// GetOcx() returns an object that accepts the host through the OLE object interface's SetClientSite (see
// OleObjectProxy); OcxState and ISupportInitialize are kept for the designer code.
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace AxSHDocVw
{
	/// <summary>
	/// The help browser: shows a local HTML page as plain text.
	/// </summary>
	public class AxWebBrowser : Control, ISupportInitialize
	{
		#region Fields

		private TextBox mView;
		private AxHost.State mOcxState;
		private OleObjectProxy mOcx;

		#endregion

		#region Constructor

		/// <summary>
		/// Creates the browser with an empty page.
		/// </summary>
		public AxWebBrowser()
		{
			mView = new TextBox();
			mView.Multiline = true;
			mView.ReadOnly = true;
			mView.ScrollBars = ScrollBars.Vertical;
			mView.BorderStyle = BorderStyle.None;
			mView.BackColor = System.Drawing.SystemColors.Window;
			mView.Dock = DockStyle.Fill;
			Controls.Add(mView);
		}

		#endregion

		#region Properties

		/// <summary>
		/// The control's saved state from the designer's resources; kept, not used.
		/// </summary>
		public AxHost.State OcxState
		{
			get { return mOcxState; }
			set { mOcxState = value; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// The browser's OLE object: it accepts a client site through the OLE object interface's SetClientSite.
		/// </summary>
		public object GetOcx()
		{
			if (mOcx == null)
			{
				mOcx = new OleObjectProxy();
			}
			return mOcx.GetTransparentProxy();
		}

		/// <summary>
		/// Shows the local page at URL (a file path or file: URL) as text. The other arguments are not used. A page
		/// that cannot be read is reported in the view.
		/// </summary>
		public void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
		{
			string path = URL;
			Uri uri;
			if (Uri.TryCreate(URL, UriKind.Absolute, out uri) && uri.IsFile)
			{
				path = uri.LocalPath;
			}
			string text;
			try
			{
				text = HtmlToText(File.ReadAllText(path));
			}
			catch (Exception e)
			{
				text = "The page cannot be displayed: " + URL + "\r\n\r\n" + e.Message;
			}
			mView.Text = text;
			mView.Select(0, 0);
		}

		#endregion

		#region ISupportInitialize

		/// <summary>
		/// Starts the designer's initialisation (nothing to do).
		/// </summary>
		public void BeginInit()
		{
		}

		/// <summary>
		/// Ends the designer's initialisation (nothing to do).
		/// </summary>
		public void EndInit()
		{
		}

		#endregion

		#region Private

		/// <summary>
		/// The text of an HTML page: scripts, styles and tags removed, entities decoded, one line per block.
		/// </summary>
		private static string HtmlToText(string html)
		{
			string text = Regex.Replace(html, @"<(script|style)\b.*?</\1\s*>", " ", RegexOptions.IgnoreCase | RegexOptions.Singleline);
			text = Regex.Replace(text, @"\s+", " ");
			text = Regex.Replace(text, @"<(br|/p|/h[1-6]|/li|/div|/tr|/title)\b[^>]*>", "\n", RegexOptions.IgnoreCase);
			text = Regex.Replace(text, @"<[^>]*>", "");
			text = WebUtility.HtmlDecode(text);
			string[] lines = text.Split('\n');
			for (int i = 0; i < lines.Length; i++)
			{
				lines[i] = lines[i].Trim();
			}
			return Regex.Replace(String.Join("\r\n", lines), @"(\r\n){3,}", "\r\n\r\n").Trim();
		}

		#endregion
	}
}
