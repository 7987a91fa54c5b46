// Stand-in for the barcode reader: the framing of the reader link (start line, headers, empty line, Content-Length body).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace ReaderStandIn
{
	/// <summary>One message of the link: start line, headers and body.</summary>
	class Message
	{
		public string Method, Path;
		public Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		public byte[] Body = new byte[0];

		/// <summary>The header's value, or null.</summary>
		public string Header(string name)
		{
			string v;
			return Headers.TryGetValue(name, out v) ? v : null;
		}

		/// <summary>The body as UTF-8 text.</summary>
		public string Text
		{
			get { return Encoding.UTF8.GetString(Body); }
		}
	}

	/// <summary>Reads requests from and writes responses and pushes to one byte stream.</summary>
	class Link
	{
		Stream mStream;
		object mLock = new object();

		public Link(Stream stream)
		{
			mStream = stream;
		}

		/// <summary>The next request, or null when the stream has ended.</summary>
		public Message Read()
		{
			string start = ReadLine();
			while (start == "")
				start = ReadLine();
			if (start == null)
				return null;
			Message m = new Message();
			string[] parts = start.Split(' ');
			m.Method = parts[0];
			m.Path = parts.Length > 1 ? parts[1] : "";
			string line;
			while (!string.IsNullOrEmpty(line = ReadLine()))
			{
				int colon = line.IndexOf(':');
				if (colon > 0)
					m.Headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
			}
			if (line == null)
				return null;
			int length;
			if (int.TryParse(m.Header("Content-Length"), NumberStyles.None, CultureInfo.InvariantCulture, out length) && length > 0)
			{
				m.Body = new byte[length];
				int read = 0;
				while (read < length)
				{
					int n = mStream.Read(m.Body, read, length - read);
					if (n <= 0)
						return null;
					read += n;
				}
			}
			return m;
		}

		string ReadLine()
		{
			MemoryStream line = new MemoryStream();
			int b;
			while ((b = mStream.ReadByte()) >= 0)
			{
				if (b == '\n')
				{
					byte[] bytes = line.ToArray();
					int n = bytes.Length > 0 && bytes[bytes.Length - 1] == '\r' ? bytes.Length - 1 : bytes.Length;
					return Encoding.UTF8.GetString(bytes, 0, n);
				}
				line.WriteByte((byte)b);
			}
			return null;
		}

		/// <summary>Writes one message: start line, extra headers, Content-Length, empty line, body.</summary>
		public void Send(string startLine, byte[] body, params string[] headers)
		{
			StringBuilder sb = new StringBuilder(startLine).Append("\r\n");
			foreach (string h in headers)
				sb.Append(h).Append("\r\n");
			sb.Append("Content-Length: ").Append(body.Length).Append("\r\n\r\n");
			byte[] head = Encoding.ASCII.GetBytes(sb.ToString());
			lock (mLock)
			{
				mStream.Write(head, 0, head.Length);
				mStream.Write(body, 0, body.Length);
				mStream.Flush();
			}
		}

		/// <summary>Writes an unsolicited push "PUT path HTTP/1.0".</summary>
		public void Push(string path, byte[] body)
		{
			Send("PUT " + path + " HTTP/1.0", body);
		}

		/// <summary>Writes a text push.</summary>
		public void Push(string path, string text)
		{
			Push(path, Encoding.UTF8.GetBytes(text));
		}

		/// <summary>Pushes a value that the reader changed by itself ("PUT /value" with Setup and Parameter).</summary>
		public void PushValue(int setup, string path, string value)
		{
			Send("PUT /value HTTP/1.0", Encoding.UTF8.GetBytes(value), "Setup: " + setup, "Parameter: " + path);
		}
	}
}
