using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Xml;

namespace Cognex.GalnoRia.DataMan.DataObjects
{
	/// <summary>
	/// The reader's process monitor status (status.xml).
	/// </summary>
	public class StatusContainer
	{
		#region Data Members

		private Statistics mStatistics;

		#endregion

		#region Constructor

		internal StatusContainer(Statistics statistics)
		{
			mStatistics = statistics;
		}

		#endregion

		#region Properties

		/// <summary>
		/// The statistics of the process monitor.
		/// </summary>
		public Statistics Statistics
		{
			get { return mStatistics; }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Reads &lt;status goodReads= badReads= triggersMissed=&gt; with one &lt;slot index=&gt; per filled
		/// image slot, whose text is the thumbnail as base64 JPEG (empty for none).
		/// </summary>
		public static StatusContainer FromXml(string xml)
		{
			XmlDocument document = new XmlDocument();
			document.LoadXml(xml);
			XmlElement root = document.DocumentElement;

			Statistics statistics = new Statistics(new ReadStats(
				ParseLong(root, "goodReads"), ParseLong(root, "badReads"), ParseLong(root, "triggersMissed")));

			foreach (XmlNode node in root.ChildNodes)
			{
				XmlElement slot = node as XmlElement;
				if (slot == null || slot.Name != "slot")
				{
					continue;
				}
				Image thumbnail = null;
				string base64 = slot.InnerText.Trim();
				if (base64.Length > 0)
				{
					thumbnail = Image.FromStream(new MemoryStream(Convert.FromBase64String(base64)));
				}
				statistics.Add((int)ParseLong(slot, "index"), new SlotStatistics(thumbnail));
			}
			return new StatusContainer(statistics);
		}

		#endregion

		#region Private Methods

		private static long ParseLong(XmlElement element, string attribute)
		{
			string text = element.GetAttribute(attribute);
			return (text.Length == 0) ? 0 : Int64.Parse(text, CultureInfo.InvariantCulture);
		}

		#endregion
	}
}
