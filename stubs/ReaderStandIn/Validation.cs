// Stand-in for the barcode reader: its data validation (pattern match, match string, ISO 15434 and DoD UID).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace ReaderStandIn
{
	/// <summary>What the validation of one read computed.</summary>
	class Check
	{
		public bool Valid, Outside;  // Outside: the match string's start position or length lies outside the code
		public List<string> Elements = new List<string>();
		public string FormatHeader = "", Uid = "", Iso = "", MatchPattern = "", Error = "", Eid = "", Sn = "", Pn = "";
		public int ErrorPosition;
	}

	/// <summary>Validates a read as the &lt;root&gt;/Data Validation/ parameters of its symbology ask.</summary>
	static class Validation
	{
		static readonly string[] Roots = { "/Data Matrix", "/QR", "/1D Barcode" };

		// Data identifiers of the enterprise id, serial number and part number, as the Data Formatting pane sorts
		// the elements (longest first within each).
		static readonly string[][] Identifiers =
		{
			new[] { "17V", "12V", "18V", "CAG", "MFR", "SPL", "DUN", "EUC", "7L", "3V", "95" },
			new[] { "SER", "UCN", "SEQ", "1T", "21", "S" },
			new[] { "LOT", "BII", "LTN", "PNO", "1P", "10", "01" },
		};

		/// <summary>The parameter root of a symbology: /Data Matrix, /QR, else /1D Barcode.</summary>
		public static string Root(string symbology)
		{
			return symbology == "QR" || symbology == "Data Matrix" ? "/" + symbology : "/1D Barcode";
		}

		/// <summary>The validation of a read; null for a no-read or when its symbology validates nothing.</summary>
		public static Check Validate(Read r, Setup s)
		{
			if (r.Code == null)
				return null;
			string v = Root(r.Symbology) + "/Data Validation/", code = r.Code.Text;
			Check c = new Check();
			if (s.Value(v + "Pattern match") == "true")
			{
				c.MatchPattern = s.Value(v + "Match pattern");
				try { c.Valid = Regex.IsMatch(code, "^(?:" + c.MatchPattern + ")$"); }
				catch (ArgumentException e) { c.Error = e.Message; }
				return c.Valid ? c : Fail(c, "the code does not match the pattern", 0);
			}
			if (s.Value(v + "Match String Validation/Enabled") == "true")
			{
				string m = s.Value(v + "Match String Validation/Match string");
				int start = int.Parse(s.Value(v + "Match String Validation/Start position"), CultureInfo.InvariantCulture) - 1;
				int length = s.Value(v + "Match String Validation/Length") == "0" ? code.Length - start : m.Length;
				c.MatchPattern = m;
				c.Outside = start < 0 || length < 0 || start + length > code.Length;
				c.Valid = !c.Outside && code.Substring(start, length) == m;
				return c.Valid ? c : Fail(c, c.Outside ? "start position or length outside the code" : "the code does not match the match string", start + 1);
			}
			bool dod = s.Value(v + "DoD UID") == "true";
			if (!dod && s.Value(v + "ISO validation") != "true")
				return null;
			// ISO 15434: "[)>" RS, format envelopes (header GS element GS element ...) separated by RS, then RS EOT.
			if (!code.StartsWith("[)>\u001e") || !code.EndsWith("\u001e\u0004") || code.Length < 7)
				return Fail(c, "no ISO 15434 message envelope", 0);
			foreach (string format in code.Substring(4, code.Length - 6).Split('\u001e'))
			{
				string[] fields = format.Split('\u001d');
				if (fields[0].Length != 2 || fields.Length < 2)
					return Fail(c, "format envelope without a two-character header and data elements", code.IndexOf(format) + 1);
				if (c.FormatHeader == "")
					c.FormatHeader = fields[0];
				c.Elements.AddRange(fields.Skip(1));
			}
			foreach (string e in c.Elements)
				for (int i = 0; i < 3; i++)
				{
					string id = Identifiers[i].FirstOrDefault(e.StartsWith);
					if (id != null)
					{
						string value = e.Substring(id.Length).Trim();
						if (i == 0) c.Eid = value; else if (i == 1) c.Sn = value; else c.Pn = value;
						break;
					}
				}
			c.Valid = true;
			if (!dod)
			{
				Parameter type = s[v + "ISO validation type"];
				c.Iso = type == null ? "ISO 15434" : type.ItemName(type.Value);
				return c;
			}
			// DoD UID: construct 1 is EID + serial number, construct 2 EID + part number + serial number.
			string construct = s.Value(v + "DoD UID type");
			bool two = construct == "2" || (construct != "1" && c.Pn != "");
			if (c.Eid == "" || c.Sn == "" || (two && c.Pn == ""))
				return Fail(c, "the data elements do not make a UID of " + (two ? "construct 2" : "construct 1"), 0);
			c.Uid = c.Eid + (two ? c.Pn : "") + c.Sn;
			if (s.Value(v + "Check EID") == "true" && c.Eid != s.Value(v + "Expected EID"))
				return Fail(c, "the EID is not the expected EID", code.IndexOf(c.Eid) + 1);
			if (s.Value(v + "Check PN") == "true" && c.Pn != s.Value(v + "Expected PN"))
				return Fail(c, "the part number is not the expected part number", code.IndexOf(c.Pn) + 1);
			return c;
		}

		/// <summary>Marks the check invalid with the error (unless it already has one) and its position.</summary>
		static Check Fail(Check c, string error, int position)
		{
			c.Valid = false;
			c.Error = c.Error == "" ? error : c.Error;
			c.ErrorPosition = position;
			return c;
		}

		/// <summary>After a read's result, for each symbology with match string validation: sets the flag "Invalid start
		/// position or length", and with "Increment numerical component" steps the match string's (last) number by the
		/// step size on a success, and on a no-read or a failure where asked. Pushes each value it changes.</summary>
		public static void Step(Read r, Setup s, Link link)
		{
			Check c = Validate(r, s);
			foreach (string root in Roots)
			{
				string v = root + "/Data Validation/Match String Validation/";
				if (s.Value(v + "Enabled") != "true" || (r.Code != null && root != Root(r.Symbology)))
					continue;
				if (c != null)
					Set(s, v + "Invalid start position or length", c.Outside ? "true" : "false", link);
				bool step = c == null ? s.Value(v + "Update on no-read") == "true" : c.Valid || s.Value(v + "Update on validation failure") == "true";
				Match m = Regex.Match(s.Value(v + "Match string"), @"[0-9]{1,18}(?=[^0-9]*$)");
				if (step && m.Success && s.Value(v + "Increment numerical component") == "true")
				{
					string n = (long.Parse(m.Value) + int.Parse(s.Value(v + "Step size"))).ToString(CultureInfo.InvariantCulture);
					Set(s, v + "Match string", m.Result("$`") + n.PadLeft(m.Length, '0') + m.Result("$'"), link);
				}
			}
		}

		/// <summary>Sets a value of the setup and pushes it, when it changes.</summary>
		static void Set(Setup s, string path, string value, Link link)
		{
			if (s[path] == null || s[path].Value == value)
				return;
			s[path].Value = value;
			link.PushValue(s.Id, path, value);
		}
	}
}
