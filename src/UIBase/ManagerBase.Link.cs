using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Cognex.GalnoRia.DataMan.Data.Serial;
using Cognex.GalnoRia.DataMan.Utils;

namespace Cognex.GalnoRia.DataMan.UIBase
{
	/// <summary>
	/// The link part of the manager: the connection to the reader, its state and the raising of
	/// events on the UI thread.
	/// </summary>
	public partial class ManagerBase
	{
		#region Fields
		private SynchronizationContext mContext;
		private Control mMarshal;
		private ReaderLink mLink;
		private bool mConnected;
		private int mBusyCount;
		private ConnectionParameters mConnectionParameters;
		private string mResourceBase;
		#endregion

		#region Constructor
		/// <summary>
		/// Creates the manager. Its events are posted to the SynchronizationContext of the creating
		/// thread (raised directly when it has none).
		/// </summary>
		public ManagerBase()
		{
			mContext = SynchronizationContext.Current;
			// Mono's WindowsFormsSynchronizationContext posts to the first thread of the process
			// that made one, which need not be this one; a control made here posts to this thread.
			if (mContext is WindowsFormsSynchronizationContext)
			{
				mMarshal = new Control();
				IntPtr handle = mMarshal.Handle;
			}
		}
		#endregion

		#region Events
		/// <summary>
		/// Connected changed.
		/// </summary>
		public event EventHandler ConnectedChanged;

		/// <summary>
		/// The link failed or ended without a disconnect.
		/// </summary>
		public event EventHandler ConnectionLost;

		/// <summary>
		/// Busy changed.
		/// </summary>
		public event EventHandler BusyChanged;
		#endregion

		#region Properties
		/// <summary>
		/// Whether a reader is connected and its setups are downloaded.
		/// </summary>
		public bool Connected
		{
			get { return mConnected; }
		}

		/// <summary>
		/// Whether a worker is exchanging data with the reader.
		/// </summary>
		public bool Busy
		{
			get { return mBusyCount > 0; }
		}

		/// <summary>
		/// The parameters of the current (or last) connection.
		/// </summary>
		public ConnectionParameters ConnectionParameters
		{
			get { return mConnectionParameters; }
		}
		#endregion

		#region Methods
		/// <summary>
		/// Sends text as the start line of a request without body and returns the response body;
		/// null on 404 or without a connection.
		/// </summary>
		public Stream TransmitCommand(string command)
		{
			ReaderLink link = mLink;
			if (link == null)
				return null;
			ReaderMessage response;
			try
			{
				response = link.Request(command, null, null, Timeout.Infinite);
			}
			catch (IOException e)
			{
				Debug.print(this, 3, e);
				return null;
			}
			if (response.StatusCode == 404)
				return null;
			return new MemoryStream(response.Body);
		}

		/// <summary>
		/// Drops the setups and the state of the last connection.
		/// </summary>
		public void Clear()
		{
			InstallSetupContainer(null);
			mConnectionParameters = null;
		}

		/// <summary>
		/// Sets the resource base (language) of the manager's texts.
		/// </summary>
		public void SetResourceBase(string resourceBase)
		{
			mResourceBase = resourceBase;
		}

		/// <summary>
		/// The local expert-mode password check. There is no key in this program: every password
		/// is refused.
		/// </summary>
		public bool Check(string password)
		{
			return false;
		}

		/// <summary>
		/// Runs the callback on the captured SynchronizationContext by posting it (never
		/// blocking; a Windows Forms context through the control made on its thread), or directly
		/// when there was none.
		/// </summary>
		internal void Post(SendOrPostCallback callback)
		{
			if (mMarshal != null)
				mMarshal.BeginInvoke(callback, new object[] { null });
			else if (mContext != null)
				mContext.Post(callback, null);
			else
				callback(null);
		}

		/// <summary>
		/// Opens the link, throwing an IOException "Could not open port" when it fails.
		/// </summary>
		internal void OpenLink(ConnectionParameters cp)
		{
			ReaderLink link = ReaderLink.Open(cp);
			link.PushArrived += new ReaderMessageHandler(link_PushArrived);
			link.Lost += new EventHandler(link_Lost);
			mConnectionParameters = cp;
			mLink = link;
		}

		/// <summary>
		/// Tells the link that the reader is about to close it, which is no lost connection.
		/// </summary>
		internal void ExpectClose(bool expected)
		{
			ReaderLink link = mLink;
			if (link != null)
				link.ExpectClose(expected);
		}

		/// <summary>
		/// Closes the link without raising ConnectionLost.
		/// </summary>
		internal void CloseLink()
		{
			ReaderLink link = mLink;
			mLink = null;
			if (link != null)
				link.Close();
		}

		/// <summary>
		/// Sends a request and returns the response. Throws an IOException without a link, and
		/// an InvalidOperationException with the reader's reason on 400 or 404.
		/// </summary>
		internal ReaderMessage Send(string method, string path, Hashtable headers, byte[] body)
		{
			ReaderMessage response = Request(method, path, headers, body);
			if (response.StatusCode != 200)
			{
				string reason = response.BodyText;
				if (reason.Length == 0)
					reason = response.StartLine;
				throw new InvalidOperationException(reason);
			}
			return response;
		}

		/// <summary>
		/// Sends a request and returns the response, whatever its status. Throws an IOException
		/// without a link.
		/// </summary>
		internal ReaderMessage Request(string method, string path, Hashtable headers, byte[] body)
		{
			ReaderLink link = mLink;
			if (link == null)
				throw new IOException("Not connected");
			return link.Request(method, path, headers, body, Timeout.Infinite);
		}

		/// <summary>
		/// Sends a request with a text body (see Send).
		/// </summary>
		internal ReaderMessage Send(string method, string path, Hashtable headers, string body)
		{
			return Send(method, path, headers, body == null ? null : Encoding.UTF8.GetBytes(body));
		}

		/// <summary>
		/// Sets Connected on the UI thread and raises ConnectedChanged when it changes.
		/// </summary>
		internal void SetConnected(bool connected)
		{
			Post(delegate(object state)
			{
				if (mConnected == connected)
					return;
				mConnected = connected;
				EventHandler handler = ConnectedChanged;
				if (handler != null)
					handler(this, EventArgs.Empty);
			});
		}

		/// <summary>
		/// Counts a worker in or out of Busy and raises BusyChanged when Busy changes.
		/// </summary>
		internal void ChangeBusy(int delta)
		{
			Post(delegate(object state)
			{
				bool before = Busy;
				mBusyCount += delta;
				if (Busy != before)
				{
					EventHandler handler = BusyChanged;
					if (handler != null)
						handler(this, EventArgs.Empty);
				}
			});
		}

		/// <summary>
		/// The link ended or failed without a disconnect.
		/// </summary>
		private void link_Lost(object sender, EventArgs e)
		{
			LinkLost((ReaderLink)sender);
		}

		/// <summary>
		/// The given link is lost; when it is the current one, Connected goes false and
		/// ConnectionLost is raised.
		/// </summary>
		internal void LinkLost(ReaderLink link)
		{
			if (link != mLink)
				return;
			mLink = null;
			SetConnected(false);
			Post(delegate(object state)
			{
				EventHandler handler = ConnectionLost;
				if (handler != null)
					handler(this, EventArgs.Empty);
			});
		}
		#endregion
	}
}
