// Stand-in for the barcode reader: answers the requests of the reader link and sends its pushes.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;

namespace ReaderStandIn
{
	/// <summary>The reader: settings, camera, last read, process monitor and debug log, serving one link at a time.</summary>
	class Reader
	{
		Settings mSettings;
		Camera mCamera;
		string mStateFile;
		Link mLink;
		Read mLast;
		bool mProcessMonitor, mNoAliveTimeout;
		Bitmap[] mSlots = new Bitmap[6];
		int mNextSlot, mGoodReads, mBadReads, mSetup = -1;
		object mLock = new object();
		List<string> mLog = new List<string>();

		public Reader(Settings settings, Camera camera, string stateFile)
		{
			mSettings = settings;
			mCamera = camera;
			mStateFile = stateFile;
		}

		/// <summary>Serves requests on the link until it ends, a session is closed or the firmware "reboots".</summary>
		public void Serve(Link link)
		{
			mLink = link;
			mLink.Push("/info", mSettings.Main.Name);
			new Thread(() => Live(link)) { IsBackground = true }.Start();
			Message m;
			while ((m = mLink.Read()) != null)
			{
				mLog.Add(DateTime.Now.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture) + " " + m.Method + " " + m.Path);
				bool go;
				try
				{
					lock (mLock)
						go = Handle(m);
				}
				catch (Exception e) when (!(e is IOException))
				{
					Respond(400, e.Message);
					go = true;
				}
				if (!go)
					return;
			}
		}

		void Respond(int code, byte[] body)
		{
			string reason = code == 200 ? "OK" : code == 400 ? "Bad Request" : "Not Found";
			mLink.Send("HTTP/1.0 " + code + " " + reason, body ?? new byte[0]);
		}

		void Respond(int code, string text)
		{
			Respond(code, Encoding.UTF8.GetBytes(text));
		}

		void Ok()
		{
			Respond(200, new byte[0]);
		}

		/// <summary>Answers one request; false when the link is to be closed afterwards.</summary>
		bool Handle(Message m)
		{
			string request = m.Method + " " + m.Path;
			Match match;
			int id;
			switch (request)
			{
				case "GET /device.xml": Respond(200, mSettings.Get(-1).ToXml()); return true;
				case "GET /setup.xml": Respond(200, mSettings.Main.ToXml()); return true;
				case "GET /status.xml": Respond(200, StatusXml()); return true;
				case "PUT /value":
					return Values(new List<string[]> { new[] { m.Header("Setup") ?? "", m.Header("Parameter") ?? "", m.Text } });
				case "PUT /values":
					List<string[]> values = new List<string[]>();
					foreach (string line in m.Text.Split('\n'))
						if (line.TrimEnd('\r') != "")
						{
							string[] v = line.TrimEnd('\r').Split(new[] { '\t' }, 3);
							if (v.Length < 3) { Respond(400, "not \"setup TAB path TAB value\": " + line); return true; }
							values.Add(v);
						}
					return Values(values);
				case "GET /value":
					Setup s = int.TryParse(m.Header("Setup"), out id) ? mSettings.Get(id) : null;
					Parameter p = s == null ? null : s[m.Header("Parameter") ?? ""];
					if (p == null) Respond(404, "no such parameter"); else Respond(200, p.Value);
					return true;
				case "POST /apply":
					File.WriteAllText(mStateFile, mSettings.ConfigXml());
					Ok(); return true;
				case "POST /default":
					if (m.Header("Setup") == null)
						mSettings.Default(null);
					else if (int.TryParse(m.Header("Setup"), out id) && id >= 0 && mSettings.Get(id) != null)
						mSettings.Default(id);
					else { Respond(404, "no such setup"); return true; }
					Ok(); return true;
				case "GET /config": Respond(200, mSettings.ConfigXml()); return true;
				case "PUT /config":
					List<string[]> config;
					try { config = Settings.ParseConfig(m.Text); }
					catch (Exception e) { Respond(400, "not a configuration: " + e.Message); return true; }
					string refused = mSettings.SetValues(config);
					if (refused != null) { Respond(400, refused); return true; }
					mSettings.SetNames(Settings.ParseConfig(m.Text, "name"));
					Ok(); return true;
				case "POST /trigger":
					string t = m.Text.Trim();
					if (t != "on" && t != "off" && t != "enable") { Respond(400, "trigger takes on, off or enable"); return true; }
					Ok();
					if (t == "on")
						Acquire(mCamera.Acquire());
					return true;
				case "PUT /image":
					Bitmap uploaded;
					try { uploaded = Camera.Load(m.Body); }
					catch (Exception) { Respond(400, "not an image"); return true; }
					Ok();
					Acquire(uploaded);
					return true;
				case "GET /snapshot.img":
					if (mLast == null || mLast.Image == null) Respond(404, "no image yet"); else Respond(200, Camera.EncodeImage(mLast.Image, mSettings.Main));
					return true;
				case "GET /snapshot.svg":
					if (mLast == null) Respond(404, "no image yet"); else Respond(200, Camera.Svg(mLast));
					return true;
				case "GET /live.img":
					byte[] frame = LiveFrame();
					if (frame == null) Respond(404, "no image"); else Respond(200, frame);
					return true;
				case "GET /image_area": ImageArea(m); return true;
				case "POST /format_test":
					if (mLast == null) { Respond(400, "no code read yet"); return true; }
					Ok();
					mLink.Push("/format_test", Camera.ResultXml(mLast, mSettings.Main, -1, 0));
					return true;
				case "GET /config_code.bmp":
					try { Respond(200, Camera.Code2D("ReaderStandIn configuration\n" + mSettings.ChangedValues())); }
					catch (Exception e) { Respond(400, "configuration does not fit a code: " + e.Message); }
					return true;
				case "POST /process_monitor":
					string pm = m.Text.Trim();
					if (pm != "on" && pm != "off") { Respond(400, "process monitor takes on or off"); return true; }
					mProcessMonitor = pm == "on";
					Ok();
					mLink.Push("/process_monitor", pm);
					return true;
				case "DELETE /statistics": mGoodReads = mBadReads = 0; Ok(); return true;
				case "DELETE /image_slots": mSlots = new Bitmap[6]; mNextSlot = 0; Ok(); return true;
				case "PUT /firmware": return Firmware(m);
				case "PUT /license": Respond(400, "invalid license key"); return true;
				case "POST /no_alive_timeout":
					string na = m.Text.Trim();
					if (na != "on" && na != "off") { Respond(400, "no alive timeout takes on or off"); return true; }
					mNoAliveTimeout = na == "on";
					Ok(); return true;
				case "GET /debug_log.rtf": Respond(200, DebugLogRtf()); return true;
				case "DELETE /debug_log.rtf": mLog.Clear(); Ok(); return true;
				case "DELETE /session": Ok(); return false;
				case "PUT /setup_name":
					Setup named = int.TryParse(m.Header("Setup"), out id) && id >= 0 ? mSettings.Get(id) : null;
					if (named == null) { Respond(404, "no such setup"); return true; }
					if (m.Text.Length > 32) { Respond(400, "a setup name has at most 32 characters"); return true; }
					named.Name = m.Text;
					Ok(); return true;
			}
			if (m.Method == "GET" && (match = Regex.Match(m.Path, @"^/setup_([1-9][0-9]*)\.xml$")).Success
				&& mSettings.Get(int.Parse(match.Groups[1].Value)) != null)
			{
				Respond(200, mSettings.Get(int.Parse(match.Groups[1].Value)).ToXml());
				return true;
			}
			if (m.Method == "GET" && (match = Regex.Match(m.Path, @"^/image_slot/([0-5])\.img$")).Success
				&& mSlots[int.Parse(match.Groups[1].Value)] != null)
			{
				Respond(200, Camera.EncodeImage(mSlots[int.Parse(match.Groups[1].Value)], mSettings.Main));
				return true;
			}
			Respond(404, "unknown request " + request);
			return true;
		}

		static int Int(string text)
		{
			int n;
			return int.TryParse(text, out n) ? n : 0;
		}

		bool Values(List<string[]> values)
		{
			string refused = mSettings.SetValues(values);
			if (refused != null) Respond(400, refused); else Ok();
			return true;
		}

		/// <summary>Decodes an image with the next enabled setup and pushes what it learned, the setup's name,
		/// the presentation overlay, the result and the active image transfer.</summary>
		void Acquire(Bitmap image)
		{
			Setup main = mSettings.Main, setup = NextSetup();
			Read r = Camera.Decode(image, main);
			mLast = r;
			int slot = -1;
			if (mProcessMonitor && image != null)
			{
				// /Image storage/Image type: "All images", "Good reads" or "No reads" are kept in a slot.
				string keep = ItemName(main, "/Image storage/Image type");
				if (keep == "All images" || keep == (r.Code != null ? "Good reads" : "No reads"))
				{
					slot = mNextSlot;
					mSlots[slot] = image;
					mNextSlot = (mNextSlot + 1) % mSlots.Length;
				}
				if (r.Code != null) mGoodReads++; else mBadReads++;
			}
			r.GoodReads = mGoodReads; r.BadReads = mBadReads;
			Learn(r);
			mLink.Push("/info", setup.Name);
			if (main.Value("/Communication/Interfaces/Input/Presentation mode") == "true")
				mLink.Push("/svg_image.img", Camera.Svg(r));
			// Setups 1-3 hold camera, ROI and enable only; validation and formatting are the main setup's.
			mLink.Push("/result", Camera.ResultXml(r, main, slot, 0));
			Validation.Step(r, main, mLink);
			if (main.Value("/Communication/Active image transfer") == "true" && image != null)
				mLink.Push("/snapshot.img", Camera.EncodeImage(image, main));
		}

		/// <summary>The enabled setup (/Setup control/Enabled) after the one of the last read, in turn;
		/// the main setup when none is enabled.</summary>
		Setup NextSetup()
		{
			List<Setup> enabled = mSettings.Setups.Values.Where(s => s.Id >= 0 && s.Value("/Setup control/Enabled") == "true").ToList();
			Setup next = enabled.FirstOrDefault(s => s.Id > mSetup) ?? enabled.FirstOrDefault() ?? mSettings.Main;
			mSetup = next.Id;
			return next;
		}

		static string ItemName(Setup s, string path)
		{
			Parameter p = s[path];
			return p == null ? null : p.ItemName(p.Value);
		}

		/// <summary>While /Decoder/Optimize decoder is on, a good read teaches the learned info and symbology;
		/// while /Decoder/Optimize brightness is on, the image's mean brightness sets the exposure (one step
		/// per factor 2 from the data file's exposure towards /Camera/Target brightness). Each change is pushed.</summary>
		void Learn(Read r)
		{
			Setup main = mSettings.Main;
			Parameter learned = main["/Decoder/Learned symbology"];
			XmlElement item = learned == null || r.Code == null ? null
				: learned.Items.FirstOrDefault(i => i.GetAttribute("name") == r.Symbology);
			if (ItemName(main, "/Decoder/Optimize decoder") == "on" && item != null)
			{
				Change(main["/Decoder/Learned info"], r.Code.Text.Length + " characters");
				Change(learned, item.GetAttribute("value"));
			}
			Parameter exposure = main["/Camera/Exposure [s]"];
			if (ItemName(main, "/Decoder/Optimize brightness") == "on" && exposure != null && r.Image != null)
			{
				long sum = 0;
				int n = 0;
				for (int y = 0; y < r.Image.Height; y += 1 + r.Image.Height / 64)
					for (int x = 0; x < r.Image.Width; x += 1 + r.Image.Width / 64, n++)
						sum += (int)(r.Image.GetPixel(x, y).GetBrightness() * 255);
				double mean = Math.Max(1.0, (double)sum / n);
				int step = Int(exposure.Default) + (int)Math.Round(Math.Log(Math.Max(1, Int(main.Value("/Camera/Target brightness"))) / mean, 2));
				Change(exposure, Math.Max(0, Math.Min(exposure.Items.Count - 1, step)).ToString(CultureInfo.InvariantCulture));
			}
		}

		/// <summary>Sets a main setup value the reader changed by itself and pushes it.</summary>
		void Change(Parameter p, string value)
		{
			if (p == null || p.Value == value)
				return;
			p.Value = value;
			mLink.PushValue(0, p.Path, value);
		}

		/// <summary>The current camera frame (the last read's image, else the one in front of the camera) as
		/// /Graphic/Livestream quality and size ask; null without one.</summary>
		byte[] LiveFrame()
		{
			Bitmap frame = mLast != null && mLast.Image != null ? mLast.Image : mCamera.Peek();
			return frame == null ? null : Camera.Encode(frame, false, Int(mSettings.Main.Value("/Graphic/Livestream quality")),
				Int(mSettings.Main.Value("/Graphic/Livestream size")));
		}

		/// <summary>Pushes the current camera frame a few times a second while
		/// /Communication/Interfaces/Input/Live image display is true, until the link is gone.</summary>
		void Live(Link link)
		{
			try
			{
				while (mLink == link)
				{
					Thread.Sleep(300);
					lock (mLock)
					{
						byte[] frame = mLink == link && mSettings.Main.Value("/Communication/Interfaces/Input/Live image display") == "true" ? LiveFrame() : null;
						if (frame != null)
							link.Push("/live.img", frame);
					}
				}
			}
			catch (Exception e) when (e is IOException || e is ObjectDisposedException)
			{
				// The client went away.
			}
		}

		/// <summary>Answers GET /image_area: a rectangle of the last image, relative to the code or the image.</summary>
		void ImageArea(Message m)
		{
			if (mLast == null || mLast.Image == null) { Respond(400, "no image"); return; }
			bool code = m.Header("Anchor") == "code";
			if (code && mLast.Code == null) { Respond(400, "no code found in the last image"); return; }
			int x, y, w, h;
			if (!int.TryParse(m.Header("X"), out x) || !int.TryParse(m.Header("Y"), out y)
				|| !int.TryParse(m.Header("Width"), out w) || !int.TryParse(m.Header("Height"), out h))
			{
				Respond(400, "X, Y, Width and Height must be integers");
				return;
			}
			if (code)
			{
				RectangleF box = Camera.Box(mLast);
				x += (int)box.X;
				y += (int)box.Y;
			}
			Rectangle area = Rectangle.Intersect(new Rectangle(x, y, w, h), new Rectangle(Point.Empty, mLast.Image.Size));
			if (area.Width <= 0 || area.Height <= 0) { Respond(400, "the area lies outside the image"); return; }
			using (Bitmap cut = mLast.Image.Clone(area, mLast.Image.PixelFormat))
				Respond(200, Camera.Encode(cut, mSettings.Main.Value("/Graphic/Image format") == "1", Int(mSettings.Main.Value("/Graphic/Image quality")), 0));
		}

		/// <summary>The status.xml of protocol.md: read statistics and a JPEG thumbnail per filled image slot.</summary>
		string StatusXml()
		{
			StringBuilder sb = new StringBuilder();
			XmlWriterSettings ws = new XmlWriterSettings();
			ws.OmitXmlDeclaration = true;
			using (XmlWriter w = XmlWriter.Create(new StringWriter(sb), ws))
			{
				w.WriteStartElement("status");
				w.WriteAttributeString("goodReads", mGoodReads.ToString(CultureInfo.InvariantCulture));
				w.WriteAttributeString("badReads", mBadReads.ToString(CultureInfo.InvariantCulture));
				w.WriteAttributeString("triggersMissed", "0");
				for (int i = 0; i < mSlots.Length; i++)
					if (mSlots[i] != null)
					{
						w.WriteStartElement("slot");
						w.WriteAttributeString("index", i.ToString(CultureInfo.InvariantCulture));
						w.WriteString(Convert.ToBase64String(Camera.Thumbnail(mSlots[i])));
						w.WriteEndElement();
					}
				w.WriteEndElement();
			}
			return sb.ToString();
		}

		/// <summary>Answers PUT /firmware: 400 unless the body gunzips; else progress messages, 200, and the link closes.</summary>
		bool Firmware(Message m)
		{
			long size = 0;
			try
			{
				if (m.Body.Length < 2 || m.Body[0] != 0x1f || m.Body[1] != 0x8b)
					throw new InvalidDataException("no gzip header");
				using (GZipStream z = new GZipStream(new MemoryStream(m.Body), CompressionMode.Decompress))
				{
					byte[] buffer = new byte[65536];
					int n;
					while ((n = z.Read(buffer, 0, buffer.Length)) > 0)
						size += n;
				}
			}
			catch (Exception e)
			{
				Respond(400, "not a firmware file: " + e.Message);
				return true;
			}
			mLink.Push("/message", "Firmware received: " + size + " bytes");
			mLink.Push("/message", "Writing firmware");
			mLink.Push("/message", "Firmware written; rebooting");
			Ok();
			return false;
		}

		/// <summary>The requests served so far, as RTF.</summary>
		string DebugLogRtf()
		{
			StringBuilder sb = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Courier New;}}\f0\fs18 ");
			foreach (string line in mLog)
			{
				foreach (char c in line)
				{
					if (c == '\\' || c == '{' || c == '}') sb.Append('\\').Append(c);
					else if (c > 127) sb.Append(@"\u").Append((int)c).Append('?');
					else sb.Append(c);
				}
				sb.Append(@"\par ");
			}
			return sb.Append('}').ToString();
		}
	}
}
