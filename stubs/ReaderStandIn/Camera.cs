// Stand-in for the barcode reader: its camera (images from a folder or uploaded) and decoder (ZXing.Net).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using ZXing;

namespace ReaderStandIn
{
	/// <summary>One acquisition: the image and what the decoder found in it.</summary>
	class Read
	{
		public Bitmap Image;
		public Result Code;          // null: no code found
		public string Symbology = "";
		public long DecodeTime;
		public DateTime Time;
		public int GoodReads, BadReads;  // the reader's statistics with this read
	}

	/// <summary>Takes images from a folder in turn, decodes them with the symbologies the setup enables,
	/// and encodes images, overlays and results for the link.</summary>
	class Camera
	{
		string[] mFiles;
		int mNext;

		// ZXing format(s) -> symbology name, and the switch that enables them in the main setup.
		static readonly object[][] Symbologies = new object[][]
		{
			new object[] { "QR", "/Decoder/QR", new[] { BarcodeFormat.QR_CODE } },
			new object[] { "Data Matrix", "/Decoder/Data Matrix", new[] { BarcodeFormat.DATA_MATRIX } },
			new object[] { "Code 128", "/1D Barcode/Decoder/Code 128/Enabled", new[] { BarcodeFormat.CODE_128 } },
			new object[] { "Code 39", "/1D Barcode/Decoder/Code 39/Enabled", new[] { BarcodeFormat.CODE_39 } },
			new object[] { "Code 93", "/1D Barcode/Decoder/Code 93/Enabled", new[] { BarcodeFormat.CODE_93 } },
			new object[] { "Codabar", "/1D Barcode/Decoder/Codabar/Enabled", new[] { BarcodeFormat.CODABAR } },
			new object[] { "Interleaved 2 of 5", "/1D Barcode/Decoder/Interleaved 2 of 5/Enabled", new[] { BarcodeFormat.ITF } },
			new object[] { "UPC/EAN", "/1D Barcode/Decoder/UPC/EAN/Enabled", new[] { BarcodeFormat.EAN_8, BarcodeFormat.EAN_13, BarcodeFormat.UPC_A, BarcodeFormat.UPC_E } },
			new object[] { "PDF417", "/1D Barcode/Decoder/PDF417/Enabled", new[] { BarcodeFormat.PDF_417 } },
			new object[] { "RSS", "/1D Barcode/Decoder/RSS/Enabled", new[] { BarcodeFormat.RSS_14, BarcodeFormat.RSS_EXPANDED } },
			new object[] { "Pharmacode", "/1D Barcode/Decoder/Pharmacode/Enabled", new[] { BarcodeFormat.PHARMA_CODE } },
			new object[] { "USPS OneCode", "/1D Barcode/Decoder/4 State/USPS OneCode", new[] { BarcodeFormat.IMB } },
		};

		public Camera(string folder)
		{
			mFiles = Directory.Exists(folder)
				? Directory.GetFiles(folder).Where(f => IsImageFile(f)).OrderBy(f => f, StringComparer.Ordinal).ToArray()
				: new string[0];
		}

		static bool IsImageFile(string file)
		{
			string ext = Path.GetExtension(file).ToLowerInvariant();
			return ext == ".png" || ext == ".bmp" || ext == ".jpg" || ext == ".jpeg" || ext == ".gif";
		}

		/// <summary>The frame in front of the camera: the next image of the folder (null when it is empty).</summary>
		public Bitmap Peek()
		{
			return mFiles.Length == 0 ? null : Load(File.ReadAllBytes(mFiles[mNext % mFiles.Length]));
		}

		/// <summary>Takes the next image of the folder, cycling; null when it is empty.</summary>
		public Bitmap Acquire()
		{
			Bitmap b = Peek();
			mNext = (mNext + 1) % Math.Max(1, mFiles.Length);
			return b;
		}

		/// <summary>An image from BMP/JPEG/PNG bytes; throws when the bytes are not an image.</summary>
		public static Bitmap Load(byte[] bytes)
		{
			using (Image i = Image.FromStream(new MemoryStream(bytes)))
				return new Bitmap(i);
		}

		/// <summary>Decodes the image with the symbologies the main setup enables.</summary>
		public static Read Decode(Bitmap image, Setup main)
		{
			Read r = new Read();
			r.Image = image;
			r.Time = DateTime.Now;
			List<BarcodeFormat> formats = new List<BarcodeFormat>();
			foreach (object[] s in Symbologies)
			{
				string path = (string)s[1];
				bool oneD = path.StartsWith("/1D Barcode/");
				if (main.Value(path) == "true" && (!oneD || main.Value("/Decoder/1D Barcode") == "true"))
					formats.AddRange((BarcodeFormat[])s[2]);
			}
			Stopwatch watch = Stopwatch.StartNew();
			if (formats.Count > 0 && image != null)
			{
				BarcodeReader reader = new BarcodeReader();
				reader.Options.PossibleFormats = formats;
				reader.Options.TryHarder = true;
				r.Code = reader.Decode(image);
			}
			r.DecodeTime = watch.ElapsedMilliseconds;
			if (r.Code != null)
				foreach (object[] s in Symbologies)
					if (((BarcodeFormat[])s[2]).Contains(r.Code.BarcodeFormat))
						r.Symbology = (string)s[0];
			return r;
		}

		/// <summary>The &lt;result&gt; element of protocol.md for a read, validated and formatted as the setup asks;
		/// a read that the formatting discards is reported as a no-read.</summary>
		public static string ResultXml(Read r, Setup setup, int imageSlot, int missedTriggers)
		{
			Check check = Validation.Validate(r, setup);
			string output = r.Code != null ? Formatting.Output(r, setup, check) : null;
			string code = output != null ? r.Code.Text : setup.Value("/Communication/Protocols/raw/Error code");
			check = output != null ? check : null;
			StringBuilder sb = new StringBuilder();
			XmlWriterSettings ws = new XmlWriterSettings();
			ws.OmitXmlDeclaration = true;
			ws.NewLineHandling = NewLineHandling.Entitize;
			ws.CheckCharacters = false;  // control characters of a code (GS, RS, EOT) go as character references
			using (XmlWriter w = XmlWriter.Create(new StringWriter(sb), ws))
			{
				w.WriteStartElement("result");
				w.WriteAttributeString("code", code);
				w.WriteAttributeString("output", output ?? code);
				w.WriteAttributeString("symbology", r.Symbology);
				w.WriteAttributeString("time", r.Time.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture));
				w.WriteAttributeString("decodeTime", r.DecodeTime.ToString(CultureInfo.InvariantCulture));
				w.WriteAttributeString("status", output != null ? "NoError" : "NoCodeFound");
				w.WriteAttributeString("imageSlot", imageSlot.ToString(CultureInfo.InvariantCulture));
				w.WriteAttributeString("missedTriggers", missedTriggers.ToString(CultureInfo.InvariantCulture));
				if (check != null)
				{
					w.WriteAttributeString("validation", check.Valid ? "Valid" : "Invalid");
					w.WriteStartElement("validation");
					w.WriteAttributeString("concatenatedUID", check.Uid);
					w.WriteAttributeString("iso", check.Iso);
					w.WriteAttributeString("matchPattern", check.MatchPattern);
					w.WriteAttributeString("formatHeader", check.FormatHeader);
					w.WriteAttributeString("errorPosition", check.ErrorPosition.ToString(CultureInfo.InvariantCulture));
					w.WriteAttributeString("errorString", check.Error);
					foreach (string e in check.Elements)
						w.WriteElementString("element", e);
					w.WriteEndElement();
				}
				if (imageSlot >= 0)
					w.WriteElementString("thumbnail", Convert.ToBase64String(Thumbnail(r.Image)));
				w.WriteEndElement();
			}
			return sb.ToString();
		}

		/// <summary>The SVG overlay of a read: lines through the code's corner points and its text.</summary>
		public static string Svg(Read r)
		{
			CultureInfo ci = CultureInfo.InvariantCulture;
			StringBuilder sb = new StringBuilder();
			XmlWriterSettings ws = new XmlWriterSettings();
			ws.OmitXmlDeclaration = true;
			ws.CheckCharacters = false;
			using (XmlWriter w = XmlWriter.Create(new StringWriter(sb), ws))
			{
				w.WriteStartElement("svg", "http://www.w3.org/2000/svg");
				w.WriteAttributeString("width", (r.Image == null ? 0 : r.Image.Width).ToString(ci));
				w.WriteAttributeString("height", (r.Image == null ? 0 : r.Image.Height).ToString(ci));
				w.WriteStartElement("g");
				w.WriteAttributeString("stroke", "#00ff00");
				ResultPoint[] pts = Corners(r);
				for (int i = 0; i < pts.Length && pts.Length > 1; i++)
				{
					ResultPoint a = pts[i], b = pts[(i + 1) % pts.Length];
					if (pts.Length == 2 && i == 1)
						break;
					w.WriteStartElement("line");
					w.WriteAttributeString("x1", a.X.ToString("0.#", ci));
					w.WriteAttributeString("y1", a.Y.ToString("0.#", ci));
					w.WriteAttributeString("x2", b.X.ToString("0.#", ci));
					w.WriteAttributeString("y2", b.Y.ToString("0.#", ci));
					w.WriteEndElement();
				}
				if (r.Code != null)
				{
					RectangleF box = Box(r);
					w.WriteStartElement("text");
					w.WriteAttributeString("x", box.X.ToString("0.#", ci));
					w.WriteAttributeString("y", Math.Max(14, box.Y - 4).ToString("0.#", ci));
					w.WriteAttributeString("font-size", "14");
					w.WriteAttributeString("font-family", "Arial");
					w.WriteString(r.Code.Text);
					w.WriteEndElement();
				}
				w.WriteEndElement();
				w.WriteEndElement();
			}
			return sb.ToString();
		}

		/// <summary>The code's corner points; for three finder points (bottom left, top left, top right) the
		/// fourth corner completes the parallelogram.</summary>
		static ResultPoint[] Corners(Read r)
		{
			ResultPoint[] pts = r.Code == null || r.Code.ResultPoints == null ? new ResultPoint[0] : r.Code.ResultPoints;
			if (pts.Length == 3 || (pts.Length == 4 && r.Code.BarcodeFormat == BarcodeFormat.QR_CODE))
				pts = new[] { pts[0], pts[1], pts[2], new ResultPoint(pts[2].X + pts[0].X - pts[1].X, pts[2].Y + pts[0].Y - pts[1].Y) };
			return pts;
		}

		/// <summary>The bounding box of the code's corner points.</summary>
		public static RectangleF Box(Read r)
		{
			ResultPoint[] pts = Corners(r);
			if (pts == null || pts.Length == 0)
				return RectangleF.Empty;
			float x0 = pts.Min(p => p.X), y0 = pts.Min(p => p.Y);
			return new RectangleF(x0, y0, pts.Max(p => p.X) - x0, pts.Max(p => p.Y) - y0);
		}

		/// <summary>The image as JPEG (with the quality 1..100) or BMP bytes, scaled down by 2^shrink.</summary>
		public static byte[] Encode(Image image, bool bmp, int quality, int shrink)
		{
			using (Bitmap b = new Bitmap(image, Math.Max(1, image.Width >> shrink), Math.Max(1, image.Height >> shrink)))
			{
				MemoryStream ms = new MemoryStream();
				if (bmp)
				{
					b.Save(ms, ImageFormat.Bmp);
				}
				else
				{
					ImageCodecInfo jpeg = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
					EncoderParameters ep = new EncoderParameters(1);
					ep.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)Math.Max(1, Math.Min(100, quality)));
					b.Save(ms, jpeg, ep);
				}
				return ms.ToArray();
			}
		}

		/// <summary>A JPEG thumbnail of the image (of an image slot), at most 80 pixels wide.</summary>
		public static byte[] Thumbnail(Image image)
		{
			int shrink = 0;
			while ((image.Width >> shrink) > 80) shrink++;
			return Encode(image, false, 75, shrink);
		}

		/// <summary>The image encoded as the main setup's /Graphic/Image format, quality and size ask.</summary>
		public static byte[] EncodeImage(Image image, Setup main)
		{
			return Encode(image, main.Value("/Graphic/Image format") == "1", Int(main, "/Graphic/Image quality"), Int(main, "/Graphic/Image size"));
		}

		static int Int(Setup s, string path)
		{
			int n;
			return int.TryParse(s.Value(path), out n) ? n : 0;
		}

		/// <summary>A 2-D code (QR) of the text, as BMP bytes.</summary>
		public static byte[] Code2D(string text)
		{
			BarcodeWriter writer = new BarcodeWriter();
			writer.Format = BarcodeFormat.QR_CODE;
			writer.Options.Margin = 2;
			using (Bitmap b = writer.Write(text))
			{
				MemoryStream ms = new MemoryStream();
				b.Save(ms, ImageFormat.Bmp);
				return ms.ToArray();
			}
		}
	}
}
