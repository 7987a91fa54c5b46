using System;
using System.Text.RegularExpressions;
using System.Xml;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;

namespace Cognex.GalnoRia.DataMan.DataObjects
{
	/// <summary>
	/// One tree of the reader's parameters: a setup, or the device info (Id -1).
	/// </summary>
	public class ParameterTree
	{
		#region Data Members

		private int mId;
		private string mName;
		private ContentParameterCollection mContentDataObjects = new ContentParameterCollection();

		#endregion

		#region Constructor

		internal ParameterTree(int id, string name)
		{
			mId = id;
			mName = name;
		}

		#endregion

		#region Events

		/// <summary>
		/// Raised when Name changes.
		/// </summary>
		public event EventHandler NameChanged;

		/// <summary>
		/// Raised when NameTranslated changes.
		/// </summary>
		public event EventHandler NameTranslatedChanged;

		#endregion

		#region Properties

		/// <summary>
		/// The setup number (0 for the main setup, 1..3 for the others), -1 for the device info.
		/// </summary>
		public int Id
		{
			get { return mId; }
		}

		/// <summary>
		/// The name given in the reader's description, null when it gives none.
		/// </summary>
		public string Name
		{
			get { return mName; }
			set
			{
				if (value == mName)
				{
					return;
				}
				mName = value;
				if (NameChanged != null)
				{
					NameChanged(this, EventArgs.Empty);
				}
				if (NameTranslatedChanged != null)
				{
					NameTranslatedChanged(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// The name as shown to the user: the translation of Name where one exists, else Name;
		/// null when there is no name.
		/// </summary>
		public string NameTranslated
		{
			get
			{
				if (mName == null)
				{
					return null;
				}
				// The resource key is the name's letters and digits, e.g. "Setup-A 1" gives "SetupA1".
				string key = Regex.Replace(mName, "[^A-Za-z0-9]", "");
				string translated = (key.Length == 0) ? null : UIResources.GetString(key);
				return (translated == null) ? mName : translated;
			}
		}

		/// <summary>
		/// The tree's parameters, found by path (null for an absent path).
		/// </summary>
		public ContentParameterCollection ContentDataObjects
		{
			get { return mContentDataObjects; }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Reads a tree in the reader's setup format (&lt;setup id= name=&gt; with one &lt;parameter&gt;
		/// per parameter). Returns a SetupTree when id is 0 or more, else a ParameterTree.
		/// </summary>
		public static ParameterTree FromXml(string xml)
		{
			XmlDocument document = new XmlDocument();
			document.LoadXml(xml);
			XmlElement root = document.DocumentElement;

			int id = ParseInt(root, "id", 0);
			string name = root.GetAttribute("name");
			if (name.Length == 0)
			{
				name = null;
			}

			ParameterTree tree;
			if (id >= 0)
			{
				tree = new SetupTree(id, name);
			}
			else
			{
				tree = new ParameterTree(id, name);
			}

			foreach (XmlNode node in root.ChildNodes)
			{
				XmlElement element = node as XmlElement;
				if (element == null || element.Name != "parameter")
				{
					continue;
				}
				ContentParameter parameter = ParseParameter(element);
				parameter.Show = element.GetAttribute("show");
				parameter.State = element.GetAttribute("state");
				parameter.Tree = tree;
				tree.mContentDataObjects.Add(parameter);
			}
			return tree;
		}

		#endregion

		#region Private Methods

		private static ContentParameter ParseParameter(XmlElement element)
		{
			string path = element.GetAttribute("path");
			string type = element.GetAttribute("type");
			string value = element.GetAttribute("value");

			switch (type)
			{
				case "boolean":
					return new BooleanParameter(path, BooleanParameter.Parse(value));

				case "integer":
					return new IntegerParameter(path, IntegerParameter.Parse(value),
						ParseInt(element, "min", Int32.MinValue), ParseInt(element, "max", Int32.MaxValue),
						ParseInt(element, "step", 1), element.GetAttribute("unit"));

				case "enumeration":
					EnumerationParameter enumeration = new EnumerationParameter(path, IntegerParameter.Parse(value));
					foreach (XmlNode itemNode in element.ChildNodes)
					{
						XmlElement item = itemNode as XmlElement;
						if (item == null || item.Name != "item")
						{
							continue;
						}
						string show = item.HasAttribute("show") ? item.GetAttribute("show") : "true";
						enumeration.AddItem(item.GetAttribute("name"), IntegerParameter.Parse(item.GetAttribute("value")), show);
					}
					return enumeration;

				case "text":
					int length = ParseInt(element, "length", Int32.MaxValue);
					return new TextParameter(path, value, length, ParseInt(element, "width", length));

				case "display":
					return new DisplayParameter(path, value);

				default:
					throw new ArgumentException("Unknown type \"" + type + "\" of parameter " + path);
			}
		}

		private static int ParseInt(XmlElement element, string attribute, int defaultValue)
		{
			if (!element.HasAttribute(attribute))
			{
				return defaultValue;
			}
			return IntegerParameter.Parse(element.GetAttribute(attribute));
		}

		#endregion
	}
}
