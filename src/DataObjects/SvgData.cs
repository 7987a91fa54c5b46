using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Xml;

namespace Cognex.GalnoRia.DataMan.DataObjects
{
	/// <summary>
	/// An SVG overlay from the reader (the outline and text of a code): the size of its
	/// coordinate space and its groups of lines and texts.
	/// </summary>
	public class SvgData
	{
		#region Fields
		private float mSvgWidth;
		private float mSvgHeight;
		private SvgGroup[] mGroups;
		#endregion

		#region Constructor
		/// <summary>
		/// An overlay of the given size and groups.
		/// </summary>
		public SvgData(float svgWidth, float svgHeight, SvgGroup[] groups)
		{
			mSvgWidth = svgWidth;
			mSvgHeight = svgHeight;
			mGroups = groups;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Width of the SVG coordinate space (the root's width).
		/// </summary>
		public float SvgWidth
		{
			get { return mSvgWidth; }
		}

		/// <summary>
		/// Height of the SVG coordinate space (the root's height).
		/// </summary>
		public float SvgHeight
		{
			get { return mSvgHeight; }
		}

		/// <summary>
		/// The top-level groups (never null).
		/// </summary>
		public SvgGroup[] Groups
		{
			get { return mGroups; }
		}
		#endregion

		#region Parsing
		/// <summary>
		/// Reads an SVG text: the root &lt;svg width height&gt;, its &lt;g stroke="#rrggbb"&gt;
		/// groups (nested ones become SubGroups), their &lt;line x1 y1 x2 y2&gt; and
		/// &lt;text x y font-size font-family&gt;text&lt;/text&gt;. Other elements are skipped.
		/// Throws XmlException or FormatException on text that is not such an SVG.
		/// </summary>
		public static SvgData Parse(string svgText)
		{
			XmlReaderSettings settings = new XmlReaderSettings();
			settings.DtdProcessing = DtdProcessing.Ignore;
			settings.XmlResolver = null;
			settings.CheckCharacters = false;  // a code's control characters (GS, RS, EOT) come as character references
			XmlDocument doc = new XmlDocument();
			using (XmlReader reader = XmlReader.Create(new StringReader(svgText), settings))
			{
				doc.Load(reader);
			}

			XmlElement root = doc.DocumentElement;
			if (root.LocalName != "svg")
			{
				throw new FormatException("Not an SVG: root element is <" + root.LocalName + ">");
			}

			ArrayList groups = new ArrayList();
			foreach (XmlNode node in root.ChildNodes)
			{
				if (node is XmlElement && node.LocalName == "g")
				{
					groups.Add(ParseGroup((XmlElement)node, 0));
				}
			}
			return new SvgData(ParseNumber(root.GetAttribute("width")), ParseNumber(root.GetAttribute("height")),
				(SvgGroup[])groups.ToArray(typeof(SvgGroup)));
		}

		/// <summary>
		/// One &lt;g&gt; with its lines, texts and nested groups; without a stroke it takes
		/// parentStroke.
		/// </summary>
		private static SvgGroup ParseGroup(XmlElement g, int parentStroke)
		{
			int stroke = parentStroke;
			string strokeText = g.GetAttribute("stroke").Trim();
			if (strokeText.StartsWith("#"))
			{
				stroke = int.Parse(strokeText.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
			}

			ArrayList lines = new ArrayList();
			ArrayList texts = new ArrayList();
			ArrayList subGroups = new ArrayList();
			foreach (XmlNode node in g.ChildNodes)
			{
				XmlElement e = node as XmlElement;
				if (e == null)
				{
					continue;
				}
				switch (e.LocalName)
				{
					case "line":
						lines.Add(new SvgLine(ParseNumber(e.GetAttribute("x1")), ParseNumber(e.GetAttribute("y1")),
							ParseNumber(e.GetAttribute("x2")), ParseNumber(e.GetAttribute("y2"))));
						break;
					case "text":
						// SVG's initial font size is "medium", 16 user units.
						float size = e.HasAttribute("font-size") ? ParseNumber(e.GetAttribute("font-size")) : 16;
						string family = e.HasAttribute("font-family") ? e.GetAttribute("font-family") : "Arial";
						texts.Add(new SvgText(ParseNumber(e.GetAttribute("x")), ParseNumber(e.GetAttribute("y")),
							size, family, e.InnerText));
						break;
					case "g":
						subGroups.Add(ParseGroup(e, stroke));
						break;
				}
			}
			return new SvgGroup(stroke, (SvgLine[])lines.ToArray(typeof(SvgLine)),
				(SvgText[])texts.ToArray(typeof(SvgText)), (SvgGroup[])subGroups.ToArray(typeof(SvgGroup)));
		}

		/// <summary>
		/// An SVG number or length in user units ("12", "12.5", "12px"); absent is 0.
		/// </summary>
		private static float ParseNumber(string text)
		{
			text = text.Trim();
			if (text.EndsWith("px"))
			{
				text = text.Substring(0, text.Length - 2);
			}
			if (text.Length == 0)
			{
				return 0;
			}
			return float.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
		}
		#endregion
	}
}
