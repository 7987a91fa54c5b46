// Stand-in for the barcode reader: its output formatting (code parsing, data formatting tokens, regular expressions).
using System;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using ZXing;

namespace ReaderStandIn
{
	/// <summary>Formats a read as the /Code parsing/ parameters of its symbology (else of /Decoder) ask.</summary>
	static class Formatting
	{
		/// <summary>The output of a read: while the Mode is not OFF, in Advanced mode the match pattern replaced by the
		/// substitute pattern, else header + data formatting tokens (the code when there are none) + trailer (+ CRLF).
		/// A failed validation outputs what its failure action asks (+ CRLF). Null when the read is discarded.</summary>
		public static string Output(Read r, Setup s, Check c)
		{
			string text = r.Code.Text, v = Validation.Root(r.Symbology) + "/Data Validation/";
			foreach (string p in new[] { Validation.Root(r.Symbology) + "/Code parsing/", "/Decoder/Code parsing/" })
			{
				Parameter mode = s[p + "Mode"];
				if (mode == null || mode.ItemName(mode.Value) == "OFF")
					continue;
				if (mode.ItemName(mode.Value) == "Advanced")
				{
					string pattern = s.Value(p + "Match pattern");
					try
					{
						if (pattern != "" && !Regex.IsMatch(text, pattern) && s.Value(p + "Discard unmatched data") == "true")
							return null;
						text = pattern == "" ? text : Regex.Replace(text, pattern, s.Value(p + "Substitute pattern"));
					}
					catch (ArgumentException) { }  // a pattern that is no regular expression changes nothing
				}
				else
				{
					string format = s.Value(p + "Data formatting");
					text = s.Value(p + "Header") + (format == "" ? text : Regex.Replace(format, "<([^<>]*)>", m => Token(m.Groups[1].Value, r, c)))
						+ s.Value(p + "Trailer") + (s.Value(p + "CRLF") == "true" ? "\r\n" : "");
				}
				break;
			}
			if (c != null && !c.Valid)
				text = (s.Value(v + "Failure action") == "0" ? s.Value("/Communication/Protocols/raw/Error code") : text)
					+ (s.Value(v + "Append CRLF") == "true" ? "\r\n" : "");
			return text;
		}

		/// <summary>The value of one data formatting token (the text between &lt; and &gt;): code-quality and unknown
		/// tokens give "".</summary>
		static string Token(string t, Read r, Check c)
		{
			CultureInfo ci = CultureInfo.InvariantCulture;
			string code = r.Code.Text;
			RectangleF box = Camera.Box(r);
			switch (t)
			{
				case "r": return code;
				case "itdc": return r.DecodeTime.ToString(ci);
				case "ittr": return r.Time.ToString("HH:mm:ss.fff", ci);
				case "isym": return r.Symbology;
				case "isym_id":
					object id;
					return r.Code.ResultMetadata != null && r.Code.ResultMetadata.TryGetValue(ResultMetadataType.SYMBOLOGY_IDENTIFIER, out id) ? id.ToString() : "";
				case "ipos": return (int)(box.X + box.Width / 2) + "," + (int)(box.Y + box.Height / 2);
				case "sr_good": return r.GoodReads.ToString(ci);
				case "sr_bad": return r.BadReads.ToString(ci);
				case "st_total": case "st_index": return (r.GoodReads + r.BadReads).ToString(ci);
				case "st_missed": return "0";
				case "va_eid": return c == null ? "" : c.Eid;
				case "va_sn": return c == null ? "" : c.Sn;
				case "va_pn": return c == null ? "" : c.Pn;
				case "va_uii": return c == null ? "" : c.Uid;
			}
			if (t.StartsWith("t"))  // literal text with \r, \n, \t and octal \NNN escapes
				return Regex.Replace(t.Substring(1), @"\\([0-7]{1,3}|.)", e => e.Groups[1].Value == "r" ? "\r" : e.Groups[1].Value == "n" ? "\n"
					: e.Groups[1].Value == "t" ? "\t" : char.IsDigit(e.Groups[1].Value[0]) ? ((char)Convert.ToInt32(e.Groups[1].Value, 8)).ToString() : e.Groups[1].Value);
			if (!Regex.IsMatch(t, "^r[0-9,;-]+$"))
				return "";
			// Sub-string ranges, 1-based: "1,4-" is the first character and the characters from the fourth to the end.
			StringBuilder sb = new StringBuilder();
			foreach (string range in t.Substring(1).Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string[] ends = range.Split('-');
				int from = ends[0] == "" ? 1 : int.Parse(ends[0], ci);
				int to = ends.Length == 1 ? from : ends[1] == "" ? code.Length : int.Parse(ends[1], ci);
				for (int i = Math.Max(1, from); i <= Math.Min(to, code.Length); i++)
					sb.Append(code[i - 1]);
			}
			return sb.ToString();
		}
	}
}
