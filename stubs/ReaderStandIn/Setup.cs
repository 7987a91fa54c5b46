// Stand-in for the barcode reader: one parameter tree (device info, main setup or setup 1-3).
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace ReaderStandIn
{
	/// <summary>A parameter tree with its id (-1 device info, 0 main setup, 1..3) and name.</summary>
	class Setup
	{
		public int Id;
		public string Name;
		public List<Parameter> Parameters = new List<Parameter>();
		Dictionary<string, Parameter> mByPath = new Dictionary<string, Parameter>();

		/// <summary>Reads a &lt;setup&gt; element.</summary>
		public static Setup FromXml(XmlElement e)
		{
			Setup s = new Setup();
			s.Id = int.Parse(e.GetAttribute("id"));
			s.Name = e.GetAttribute("name");
			foreach (XmlElement pe in e.GetElementsByTagName("parameter"))
			{
				Parameter p = Parameter.FromXml(pe);
				s.Parameters.Add(p);
				s.mByPath[p.Path] = p;
			}
			return s;
		}

		/// <summary>The parameter at the path, or null.</summary>
		public Parameter this[string path]
		{
			get { Parameter p; return mByPath.TryGetValue(path, out p) ? p : null; }
		}

		/// <summary>The value text at the path, or "" when the path is absent.</summary>
		public string Value(string path)
		{
			Parameter p = this[path];
			return p == null ? "" : p.Value;
		}

		/// <summary>The tree in the setup format of protocol.md, with the current values.</summary>
		public string ToXml()
		{
			StringBuilder sb = new StringBuilder();
			XmlWriterSettings ws = new XmlWriterSettings();
			ws.OmitXmlDeclaration = true;
			ws.Indent = true;
			ws.NewLineHandling = NewLineHandling.Entitize;
			using (XmlWriter w = XmlWriter.Create(new StringWriter(sb), ws))
			{
				w.WriteStartElement("setup");
				w.WriteAttributeString("id", Id.ToString());
				w.WriteAttributeString("name", Name);
				foreach (Parameter p in Parameters)
					p.Write(w);
				w.WriteEndElement();
			}
			return sb.ToString();
		}
	}
}
