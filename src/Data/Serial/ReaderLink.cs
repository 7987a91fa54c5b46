using System;
using System.Collections;
using System.Configuration;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Cognex.GalnoRia.DataMan.Data.Serial
{
	/// <summary>
	/// The byte stream to a reader, over a serial port or TCP, framed as in protocol.md. Requests
	/// are sent one at a time and answered in order; one reader thread hands pushes to
	/// PushArrived and responses to the waiting request.
	/// </summary>
	public class ReaderLink
	{
		#region Fields
		private static string mReaderAddress;

		private SerialPort mSerialPort;
		private TcpClient mTcpClient;
		private Stream mStream;
		private Thread mReadThread;
		private readonly object mRequestLock = new object();
		private readonly object mResponseLock = new object();
		private ReaderMessage mResponse;
		private volatile bool mClosing;
		private bool mLost;
		private bool mEnding;
		private int mPacketSize;
		#endregion

		#region Events
		/// <summary>
		/// A push from the reader arrived; raised on the link's reader thread.
		/// </summary>
		public event ReaderMessageHandler PushArrived;

		/// <summary>
		/// The stream ended or failed without Close; raised once, on the link's reader thread.
		/// </summary>
		public event EventHandler Lost;
		#endregion

		#region Constructor
		private ReaderLink()
		{
		}
		#endregion

		#region Properties
		/// <summary>
		/// The TCP target "host:port": the setting ReaderAddress of the program's .config file
		/// unless set here.
		/// </summary>
		public static string ReaderAddress
		{
			get
			{
				if (mReaderAddress == null)
					mReaderAddress = ConfigurationManager.AppSettings["ReaderAddress"];
				return mReaderAddress;
			}
			set { mReaderAddress = value; }
		}
		#endregion

		#region Methods
		/// <summary>
		/// Opens the link the parameters describe and starts its reader thread. Throws an
		/// IOException with the message "Could not open port" when the port does not open.
		/// </summary>
		public static ReaderLink Open(ConnectionParameters cp)
		{
			ReaderLink link = new ReaderLink();
			link.mPacketSize = cp.PacketSize;
			try
			{
				if (cp.ConnectionMethod == ConnectionMethod.TcpIp)
				{
					string address = ReaderAddress;
					int colon = address.LastIndexOf(':');
					link.mTcpClient = new TcpClient();
					link.mTcpClient.NoDelay = true;
					link.mTcpClient.Connect(address.Substring(0, colon), int.Parse(address.Substring(colon + 1)));
					link.mStream = link.mTcpClient.GetStream();
				}
				else
				{
					link.mSerialPort = new SerialPort(cp.PortName, cp.PortSpeed);
					// Reads wake up now and then, so that Close can end the reader thread before it
					// closes the port (see SerialInput).
					link.mSerialPort.ReadTimeout = 200;
					link.mSerialPort.Open();
					link.mStream = link.mSerialPort.BaseStream;
				}
			}
			catch (Exception e)
			{
				link.Close();
				throw new IOException("Could not open port", e);
			}
			link.mReadThread = new Thread(new ThreadStart(link.ReadLoop));
			link.mReadThread.IsBackground = true;
			link.mReadThread.Name = "ReaderLink";
			link.mReadThread.Start();
			return link;
		}

		/// <summary>
		/// Sends a request and waits for its response. headers and body may be null. Throws an
		/// IOException when the link is lost or closed, or no response comes within timeout
		/// milliseconds (Timeout.Infinite waits for ever).
		/// </summary>
		public ReaderMessage Request(string method, string path, Hashtable headers, byte[] body, int timeout)
		{
			return Request(method + " " + path + " HTTP/1.0", headers, body, timeout);
		}

		/// <summary>
		/// Sends a request with the given start line and waits for its response (see above).
		/// </summary>
		public ReaderMessage Request(string startLine, Hashtable headers, byte[] body, int timeout)
		{
			lock (mRequestLock)
			{
				lock (mResponseLock)
				{
					if (mClosing || mLost)
						throw new IOException("Link closed");
					mResponse = null;
				}
				new ReaderMessage(startLine, headers, body).Write(mStream, mPacketSize);
				lock (mResponseLock)
				{
					while (mResponse == null && !mClosing && !mLost)
					{
						if (!Monitor.Wait(mResponseLock, timeout))
							throw new IOException("No response");
					}
					if (mResponse == null)
						throw new IOException("Link closed");
					ReaderMessage response = mResponse;
					mResponse = null;
					return response;
				}
			}
		}

		/// <summary>
		/// Tells the link whether the reader is about to close it (after DELETE /session or a
		/// firmware upload), so that its end does not raise Lost.
		/// </summary>
		public void ExpectClose(bool expected)
		{
			lock (mResponseLock)
				mEnding = expected;
		}

		/// <summary>
		/// Closes the link; Lost is not raised for it.
		/// </summary>
		public void Close()
		{
			lock (mResponseLock)
			{
				mClosing = true;
				Monitor.PulseAll(mResponseLock);
			}
			if (mSerialPort != null && mReadThread != null && mReadThread != Thread.CurrentThread)
				mReadThread.Join(2000);
			try
			{
				if (mTcpClient != null)
					mTcpClient.Close();
				if (mSerialPort != null)
					mSerialPort.Close();
			}
			catch (Exception)
			{
				// The link is gone either way.
			}
		}

		/// <summary>
		/// Reads messages until the stream ends or fails: pushes go to PushArrived, responses to
		/// the waiting request.
		/// </summary>
		private void ReadLoop()
		{
			Stream input = new BufferedStream(mSerialPort != null ? new SerialInput(this) : mStream);
			try
			{
				while (true)
				{
					ReaderMessage message = ReaderMessage.Read(input);
					if (message == null)
						break;
					if (message.IsPush)
					{
						ReaderMessageHandler handler = PushArrived;
						if (handler != null)
							handler(this, message);
					}
					else
					{
						lock (mResponseLock)
						{
							mResponse = message;
							Monitor.PulseAll(mResponseLock);
						}
					}
				}
			}
			catch (Exception)
			{
				// A failed stream is a lost link, like one that ended.
			}
			bool lost;
			lock (mResponseLock)
			{
				lost = !mClosing && !mEnding;
				mLost = true;
				Monitor.PulseAll(mResponseLock);
			}
			if (lost)
			{
				EventHandler handler = Lost;
				if (handler != null)
					handler(this, EventArgs.Empty);
			}
		}
		#endregion

		#region Nested types
		/// <summary>
		/// The serial port's input for the reader thread: a read that times out is tried again
		/// until Close is called, then the input ends. Close waits for the reader thread before it
		/// closes the port, because a read still pending on a closed port can read from whatever
		/// file the system opens next under the same handle.
		/// </summary>
		private class SerialInput : Stream
		{
			private ReaderLink mLink;

			public SerialInput(ReaderLink link)
			{
				mLink = link;
			}

			public override int Read(byte[] buffer, int offset, int count)
			{
				while (true)
				{
					if (mLink.mClosing)
						return 0;
					try
					{
						return mLink.mStream.Read(buffer, offset, count);
					}
					catch (TimeoutException)
					{
						// Nothing arrived yet; look at mClosing and read again.
					}
				}
			}

			public override bool CanRead { get { return true; } }
			public override bool CanSeek { get { return false; } }
			public override bool CanWrite { get { return false; } }
			public override long Length { get { throw new NotSupportedException(); } }
			public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
			public override void Flush() { }
			public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
			public override void SetLength(long value) { throw new NotSupportedException(); }
			public override void Write(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
		}
		#endregion
	}
}
