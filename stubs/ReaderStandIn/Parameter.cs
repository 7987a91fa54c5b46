// Stand-in for the barcode reader: one parameter of a setup, in the setup format of protocol.md.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace ReaderStandIn
{
	/// <summary>One parameter: path, type, current and default value, limits, items and Show/State rules.</summary>
	class Parameter
	{
		public string Path, Type, Value, Default, Show = "", State = "", Unit = "";
		public int Min, Max, Step, Length, Width;
		public List<XmlElement> Items = new List<XmlElement>();

		/// <summary>Reads a &lt;parameter&gt; element.</summary>
		public static Parameter FromXml(XmlElement e)
		{
			Parameter p = new Parameter();
			p.Path = e.GetAttribute("path");
			p.Type = e.GetAttribute("type");
			p.Value = p.Default = e.GetAttribute("value");
			p.Show = e.GetAttribute("show");
			p.State = e.GetAttribute("state");
			p.Unit = e.GetAttribute("unit");
			p.Min = Int(e, "min"); p.Max = Int(e, "max"); p.Step = Int(e, "step");
			p.Length = Int(e, "length"); p.Width = Int(e, "width");
			foreach (XmlElement item in e.GetElementsByTagName("item"))
				p.Items.Add(item);
			return p;
		}

		static int Int(XmlElement e, string name)
		{
			return e.HasAttribute(name) ? int.Parse(e.GetAttribute(name), CultureInfo.InvariantCulture) : 0;
		}

		/// <summary>Null when the text is a valid value of this parameter, else the reason it is refused.</summary>
		public string Check(string text)
		{
			int n;
			switch (Type)
			{
				case "boolean":
					return text == "true" || text == "false" ? null : Path + ": not true or false: " + text;
				case "integer":
					if (!int.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out n))
						return Path + ": not an integer: " + text;
					return n < Min || n > Max ? Path + ": " + n + " is outside " + Min + ".." + Max : null;
				case "enumeration":
					if (int.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out n) && ItemName(text) != null)
						return null;
					return Path + ": no item has the value " + text;
				case "text":
					return Length > 0 && text.Length > Length ? Path + ": longer than " + Length + " characters" : null;
				default:
					return Path + ": read-only parameter";
			}
		}

		/// <summary>The name of the enumeration item with the given value, or null.</summary>
		public string ItemName(string value)
		{
			foreach (XmlElement item in Items)
				if (item.GetAttribute("value") == value)
					return item.GetAttribute("name");
			return null;
		}

		/// <summary>Writes the parameter with its current value.</summary>
		public void Write(XmlWriter w)
		{
			w.WriteStartElement("parameter");
			w.WriteAttributeString("path", Path);
			w.WriteAttributeString("type", Type);
			w.WriteAttributeString("value", Value);
			if (Type == "integer")
			{
				w.WriteAttributeString("min", Min.ToString(CultureInfo.InvariantCulture));
				w.WriteAttributeString("max", Max.ToString(CultureInfo.InvariantCulture));
				w.WriteAttributeString("step", Step.ToString(CultureInfo.InvariantCulture));
				w.WriteAttributeString("unit", Unit);
			}
			if (Type == "text")
			{
				w.WriteAttributeString("length", Length.ToString(CultureInfo.InvariantCulture));
				w.WriteAttributeString("width", Width.ToString(CultureInfo.InvariantCulture));
			}
			w.WriteAttributeString("show", Show);
			w.WriteAttributeString("state", State);
			foreach (XmlElement item in Items)
				item.WriteTo(w);
			w.WriteEndElement();
		}

		/// <summary>The value as a boolean (false for anything but "true").</summary>
		public bool IsTrue
		{
			get { return Value == "true"; }
		}
	}
}
