// Stand-in for the barcode reader: the reader's parameter trees, their defaults, saved state and configuration files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace ReaderStandIn
{
	/// <summary>Holds the device info tree (id -1), the main setup (id 0) and setups 1-3.</summary>
	class Settings
	{
		public SortedDictionary<int, Setup> Setups = new SortedDictionary<int, Setup>();

		/// <summary>Loads the data file and sets /Info/DeviceID in the device info and the main setup.</summary>
		public Settings(string dataFile, string deviceId)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(dataFile);
			foreach (XmlElement e in doc.DocumentElement.GetElementsByTagName("setup"))
			{
				Setup s = Setup.FromXml(e);
				Setups[s.Id] = s;
			}
			foreach (Setup s in Setups.Values)
			{
				Parameter p = s["/Info/DeviceID"];
				if (p != null && deviceId != null)
					p.Value = p.Default = deviceId;
			}
		}

		/// <summary>The main setup.</summary>
		public Setup Main
		{
			get { return Setups[0]; }
		}

		/// <summary>The setup with the id, or null.</summary>
		public Setup Get(int id)
		{
			Setup s;
			return Setups.TryGetValue(id, out s) ? s : null;
		}

		/// <summary>Checks every (setup, path, value) first and stores them only if all are valid;
		/// returns null or the reason for the first refused one.</summary>
		public string SetValues(List<string[]> values)
		{
			foreach (string[] v in values)
			{
				int id;
				Setup s = int.TryParse(v[0], out id) ? Get(id) : null;
				if (s == null)
					return "no setup " + v[0];
				if (s[v[1]] == null)
					return "no parameter " + v[1] + " in setup " + v[0];
				string reason = s[v[1]].Check(v[2]);
				if (reason != null)
					return reason;
			}
			foreach (string[] v in values)
				Get(int.Parse(v[0]))[v[1]].Value = v[2];
			return null;
		}

		/// <summary>Restores the data file's values of one setup, or of all when id is null.</summary>
		public void Default(int? id)
		{
			foreach (Setup s in Setups.Values)
				if (id == null || s.Id == id)
					foreach (Parameter p in s.Parameters)
						p.Value = p.Default;
		}

		/// <summary>Every settable value and setup name as a configuration file: &lt;configuration&gt; with
		/// &lt;name setup value/&gt; and &lt;value setup path value/&gt; elements.</summary>
		public string ConfigXml()
		{
			StringBuilder sb = new StringBuilder();
			XmlWriterSettings ws = new XmlWriterSettings();
			ws.OmitXmlDeclaration = true;
			ws.Indent = true;
			ws.NewLineHandling = NewLineHandling.Entitize;
			using (XmlWriter w = XmlWriter.Create(new StringWriter(sb), ws))
			{
				w.WriteStartElement("configuration");
				foreach (Setup s in Setups.Values)
					if (s.Id >= 0)
					{
						w.WriteStartElement("name");
						w.WriteAttributeString("setup", s.Id.ToString());
						w.WriteAttributeString("value", s.Name);
						w.WriteEndElement();
					}
				foreach (Setup s in Setups.Values)
					foreach (Parameter p in s.Parameters)
						if (p.Type != "display")
						{
							w.WriteStartElement("value");
							w.WriteAttributeString("setup", s.Id.ToString());
							w.WriteAttributeString("path", p.Path);
							w.WriteAttributeString("value", p.Value);
							w.WriteEndElement();
						}
				w.WriteEndElement();
			}
			return sb.ToString();
		}

		/// <summary>Reads a configuration file's values (setup, path, value), or with element "name" its setup
		/// names (setup, "", name); throws when the text is not a configuration.</summary>
		public static List<string[]> ParseConfig(string xml, string element = "value")
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			if (doc.DocumentElement.Name != "configuration")
				throw new FormatException("not a configuration");
			List<string[]> values = new List<string[]>();
			foreach (XmlElement e in doc.DocumentElement.GetElementsByTagName(element))
				values.Add(new string[] { e.GetAttribute("setup"), e.GetAttribute("path"), e.GetAttribute("value") });
			return values;
		}

		/// <summary>Takes the values kept in the state file, skipping any the data file no longer accepts.</summary>
		public void LoadState(string file)
		{
			if (!File.Exists(file))
				return;
			foreach (string[] v in ParseConfig(File.ReadAllText(file)))
			{
				List<string[]> one = new List<string[]>();
				one.Add(v);
				SetValues(one);
			}
			SetNames(ParseConfig(File.ReadAllText(file), "name"));
		}

		/// <summary>Gives the setups that exist the names (setup, "", name) of a configuration file.</summary>
		public void SetNames(List<string[]> names)
		{
			foreach (string[] v in names)
			{
				int id;
				if (int.TryParse(v[0], out id) && id >= 0 && Get(id) != null)
					Get(id).Name = v[2];
			}
		}

		/// <summary>The values that differ from the data file's, one "setup TAB path TAB value" line each.</summary>
		public string ChangedValues()
		{
			StringBuilder sb = new StringBuilder();
			foreach (Setup s in Setups.Values)
				foreach (Parameter p in s.Parameters)
					if (p.Value != p.Default)
						sb.Append(s.Id).Append('\t').Append(p.Path).Append('\t').Append(p.Value).Append('\n');
			return sb.ToString();
		}
	}
}
