// Stand-in for the barcode reader: the console program that listens on 127.0.0.1 and serves the reader link.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace ReaderStandIn
{
	/// <summary>Reads the options, loads the reader's data and serves one client after the other.</summary>
	static class Program
	{
		const string Usage = "usage: ReaderStandIn.exe [--port N] [--images DIR] [--state FILE] [--device-id ID]";

		static int Main(string[] args)
		{
			string home = AppDomain.CurrentDomain.BaseDirectory;
			int port = 7000;
			string images = Path.Combine(home, "samples");
			string state = Path.Combine(home, "ReaderStandIn.state.xml");
			string deviceId = "12";
			for (int i = 0; i < args.Length; i++)
			{
				string value = i + 1 < args.Length ? args[i + 1] : null;
				switch (args[i])
				{
					case "--port": if (value == null || !int.TryParse(value, out port)) return Fail(); break;
					case "--images": images = value; break;
					case "--state": state = value; break;
					case "--device-id": deviceId = value; break;
					default: return Fail();
				}
				if (value == null)
					return Fail();
				i++;
			}

			Settings settings = new Settings(Path.Combine(home, "ReaderData.xml"), deviceId);
			settings.LoadState(state);
			Reader reader = new Reader(settings, new Camera(images), state);

			TcpListener listener = new TcpListener(IPAddress.Loopback, port);
			// A restart on the same port must not wait for the closed links of the last run.
			listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
			listener.Start();
			Console.WriteLine("ReaderStandIn listening on 127.0.0.1:" + port);
			while (true)
			{
				using (TcpClient client = listener.AcceptTcpClient())
				{
					client.NoDelay = true;
					try
					{
						reader.Serve(new Link(client.GetStream()));
					}
					catch (IOException)
					{
						// The client went away; wait for the next one.
					}
				}
			}
		}

		static int Fail()
		{
			Console.Error.WriteLine(Usage);
			return 2;
		}
	}
}
