using System;
using System.Collections;
using System.IO;
using System.Text;

namespace Cognex.GalnoRia.DataMan.Data.Serial
{
	/// <summary>
	/// Handles a message from the reader.
	/// </summary>
	public delegate void ReaderMessageHandler(object sender, ReaderMessage message);

	/// <summary>
	/// One message of the reader link: a start line, headers and a body (protocol.md).
	/// </summary>
	public class ReaderMessage
	{
		#region Fields
		private string mStartLine;
		private Hashtable mHeaders;
		private byte[] mBody;
		#endregion

		#region Constructor
		/// <summary>
		/// Creates a message from its parts; headers and body may be null.
		/// </summary>
		public ReaderMessage(string startLine, Hashtable headers, byte[] body)
		{
			mStartLine = startLine;
			mHeaders = headers != null ? headers : new Hashtable();
			mBody = body != null ? body : new byte[0];
		}
		#endregion

		#region Properties
		/// <summary>
		/// The start line, e.g. "PUT /result HTTP/1.0" or "HTTP/1.0 200 OK".
		/// </summary>
		public string StartLine
		{
			get { return mStartLine; }
		}

		/// <summary>
		/// The headers, name to value.
		/// </summary>
		public Hashtable Headers
		{
			get { return mHeaders; }
		}

		/// <summary>
		/// The body bytes.
		/// </summary>
		public byte[] Body
		{
			get { return mBody; }
		}

		/// <summary>
		/// The body as UTF-8 text.
		/// </summary>
		public string BodyText
		{
			get { return Encoding.UTF8.GetString(mBody); }
		}

		/// <summary>
		/// Whether this is a push from the reader (a PUT start line) rather than a response.
		/// </summary>
		public bool IsPush
		{
			get { return mStartLine.StartsWith("PUT "); }
		}

		/// <summary>
		/// The path of a push, e.g. "/result".
		/// </summary>
		public string Path
		{
			get { return mStartLine.Split(' ')[1]; }
		}

		/// <summary>
		/// The status code of a response, e.g. 200.
		/// </summary>
		public int StatusCode
		{
			get { return int.Parse(mStartLine.Split(' ')[1]); }
		}
		#endregion

		#region Methods
		/// <summary>
		/// Writes the message to the stream with its Content-Length header, in blocks of at most
		/// packetSize bytes (in one block when packetSize is 0 or less).
		/// </summary>
		public void Write(Stream stream, int packetSize)
		{
			StringBuilder head = new StringBuilder();
			head.Append(mStartLine).Append("\r\n");
			foreach (DictionaryEntry header in mHeaders)
				head.Append(header.Key).Append(": ").Append(header.Value).Append("\r\n");
			head.Append("Content-Length: ").Append(mBody.Length).Append("\r\n\r\n");
			byte[] headBytes = Encoding.ASCII.GetBytes(head.ToString());
			byte[] all = new byte[headBytes.Length + mBody.Length];
			headBytes.CopyTo(all, 0);
			mBody.CopyTo(all, headBytes.Length);
			if (packetSize <= 0)
				packetSize = all.Length;
			for (int offset = 0; offset < all.Length; offset += packetSize)
				stream.Write(all, offset, Math.Min(packetSize, all.Length - offset));
			stream.Flush();
		}

		/// <summary>
		/// Reads one message from the stream; null when the stream ends before a start line.
		/// </summary>
		public static ReaderMessage Read(Stream stream)
		{
			string startLine = ReadLine(stream);
			while (startLine != null && startLine.Length == 0)
				startLine = ReadLine(stream);
			if (startLine == null)
				return null;
			Hashtable headers = new Hashtable();
			int length = 0;
			string line;
			while ((line = ReadLine(stream)) != null && line.Length > 0)
			{
				int colon = line.IndexOf(':');
				if (colon < 0)
					continue;
				string name = line.Substring(0, colon).Trim();
				string value = line.Substring(colon + 1).Trim();
				if (String.Compare(name, "Content-Length", true) == 0)
					length = int.Parse(value);
				else
					headers[name] = value;
			}
			if (line == null)
				throw new EndOfStreamException();
			byte[] body = new byte[length];
			int read = 0;
			while (read < length)
			{
				int n = stream.Read(body, read, length - read);
				if (n <= 0)
					throw new EndOfStreamException();
				read += n;
			}
			return new ReaderMessage(startLine, headers, body);
		}

		/// <summary>
		/// Reads one CRLF-ended ASCII line; null at the end of the stream.
		/// </summary>
		private static string ReadLine(Stream stream)
		{
			StringBuilder line = new StringBuilder();
			while (true)
			{
				int b = stream.ReadByte();
				if (b < 0)
				{
					if (line.Length == 0)
						return null;
					throw new EndOfStreamException();
				}
				if (b == '\n')
				{
					if (line.Length > 0 && line[line.Length - 1] == '\r')
						line.Length--;
					return line.ToString();
				}
				line.Append((char)b);
			}
		}
		#endregion
	}
}
