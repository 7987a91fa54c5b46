// The <result> element (pushes /result and /format_test, ../shared/protocol.md) with the detail
// child elements read here. The reader fills only what it computes; an absent attribute or
// element means "not available" (status NotAvailable, detail member null, metric pair empty).
//
// <result code="raw text" output="formatted text" symbology="QR" time="2026-12-13T10:00:00.000"
//         decodeTime="12" status="NoError" validation="Valid" quality="Valid" calibration="Valid"
//         imageSlot="-1" missedTriggers="0">
//   <thumbnail>base64 JPEG of the image slot's thumbnail</thumbnail>
//   <validation concatenatedUID="" iso="" matchPattern="" formatHeader=""
//               errorPosition="0" errorCode="0" errorString="">
//     <element>data element text</element>                 (one per data element, in order)
//   </validation>
//   <quality set="ContractCompliantVerification" mode="" method="ISO 15415" aimDpmGrade=""
//            symbolGrade="" modulation="" fpd="" rd="" extremeReflectance="" decode="">
//     <metric name="SymbolContrast" value="78%" grade="A" units=""/>   (one per metric computed)
//   </quality>                                             (at most one per set)
//   <supplemental>
//     <metric name="ImageSharpness" value="" grade=""/>
//   </supplemental>
// </result>
//
// status, validation, quality, calibration: a DataManResultAvailability name (NoError,
// NoCodeFound, Valid, Invalid, ...). quality set: ContractCompliantVerification,
// MarkQualityAssessment, ProcessControlMetrics, CalibrateSystem or Custom. <quality> metric
// names: SymbolContrast, AxialNonUniformity, GridNonUniformity, UnusedErrorCorrection, LMin,
// PrintGrowthHorizontal, PrintGrowthVertical, AngleOfDistortion, CellFillX, CellFillY,
// SizeOvalityFailed, PositionFailed. <supplemental> metric names: BackgroundUniformity,
// SymbolSeparability, ModuleSeparability, FinderPatternContinuous, FinderPatternDotMatrix,
// ImageSharpness. CodeString is the formatted `output` (the code when output is absent); an
// absent time is the time of arrival.
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Xml;

namespace Cognex.GalnoRia.DataMan.DataObjects
{
	/// <summary>
	/// One read result from the reader: the code, its statuses and the validation and
	/// code-quality details the reader computed.
	/// </summary>
	public class DataManReadResult
	{
		#region Fields
		private DataManResultAvailability mGeneralStatus;
		private DataManResultAvailability mValidationStatus = DataManResultAvailability.NotAvailable;
		private DataManResultAvailability mCodeQualityStatus = DataManResultAvailability.NotAvailable;
		private DataManResultAvailability mCalibrationStatus = DataManResultAvailability.NotAvailable;
		private string mCodeString;
		private string mSymbology;
		private DateTime mTimeStamp;
		private int mDecodeTime;
		private int mImageSlot = -1;
		private Image mImageThumbnail;
		private int mMissedTriggers;

		private string mConcatenatedUID = "";
		private string mValidationISO = "";
		private string mValidationMatchPattern = "";
		private string mFormatHeader = "";
		private string[] mDataElements = new string[0];
		private int mValidationErrorPosition;
		private int mValidationErrorCode;
		private string mValidationErrorString = "";

		private CodeQualityMainData mCodeQualityContractCompliantVerification;
		private CodeQualityMainData mCodeQualityMarkQualityAssessment;
		private CodeQualityMainData mCodeQualityProcessControlMetrics;
		private CodeQualityMainData mCodeQualityCalibrateSystem;
		private CodeQualityMainData mCodeQualityCustom;
		private CodeQualitySupplemental mCodeQualitySupplementals;
		#endregion

		#region Constructor
		/// <summary>
		/// A result with no image slot (-1) and no validation, code-quality or calibration
		/// details.
		/// </summary>
		public DataManReadResult(DataManResultAvailability generalStatus, Image imageThumbnail, string codeString,
			int decodeTime, int missedTriggers, string symbology, DateTime timeStamp)
		{
			mGeneralStatus = generalStatus;
			mImageThumbnail = imageThumbnail;
			mCodeString = codeString;
			mDecodeTime = decodeTime;
			mMissedTriggers = missedTriggers;
			mSymbology = symbology;
			mTimeStamp = timeStamp;
		}
		#endregion

		#region Properties: read
		/// <summary>
		/// Overall status: NoError (a code was read) or NoCodeFound.
		/// </summary>
		public DataManResultAvailability GeneralStatus
		{
			get { return mGeneralStatus; }
		}

		/// <summary>
		/// The code as the reader outputs it, after its data formatting.
		/// </summary>
		public string CodeString
		{
			get { return mCodeString; }
		}

		/// <summary>
		/// Name of the symbology read (e.g. "QR").
		/// </summary>
		public string Symbology
		{
			get { return mSymbology; }
		}

		/// <summary>
		/// When the reader made the read.
		/// </summary>
		public DateTime TimeStamp
		{
			get { return mTimeStamp; }
		}

		/// <summary>
		/// TimeStamp as a short time text.
		/// </summary>
		public string TimeStampShort
		{
			get { return mTimeStamp.ToShortTimeString(); }
		}

		/// <summary>
		/// Decode time in milliseconds.
		/// </summary>
		public int DecodeTime
		{
			get { return mDecodeTime; }
		}

		/// <summary>
		/// Buffered image slot (0..5) the read's image went to, or -1 for none.
		/// </summary>
		public int ImageSlot
		{
			get { return mImageSlot; }
		}

		/// <summary>
		/// Thumbnail of the slot image, or null.
		/// </summary>
		public Image ImageThumbnail
		{
			get { return mImageThumbnail; }
		}

		/// <summary>
		/// Triggers the reader missed since the previous result.
		/// </summary>
		public int MissedTriggers
		{
			get { return mMissedTriggers; }
		}
		#endregion

		#region Properties: validation
		/// <summary>
		/// Valid, Invalid or NotAvailable.
		/// </summary>
		public DataManResultAvailability ValidationStatus
		{
			get { return mValidationStatus; }
		}

		/// <summary>
		/// The concatenated UII, or "".
		/// </summary>
		public string ConcatenatedUID
		{
			get { return mConcatenatedUID; }
		}

		/// <summary>
		/// The ISO validation result, or "".
		/// </summary>
		public string ValidationISO
		{
			get { return mValidationISO; }
		}

		/// <summary>
		/// The match-pattern validation result, or "".
		/// </summary>
		public string ValidationMatchPattern
		{
			get { return mValidationMatchPattern; }
		}

		/// <summary>
		/// The format header of the validated data, or "".
		/// </summary>
		public string FormatHeader
		{
			get { return mFormatHeader; }
		}

		/// <summary>
		/// The validated data elements (never null).
		/// </summary>
		public string[] DataElements
		{
			get { return mDataElements; }
		}

		/// <summary>
		/// Position of the validation error.
		/// </summary>
		public int ValidationErrorPosition
		{
			get { return mValidationErrorPosition; }
		}

		/// <summary>
		/// Code of the validation error.
		/// </summary>
		public int ValidationErrorCode
		{
			get { return mValidationErrorCode; }
		}

		/// <summary>
		/// Text of the validation error, or "".
		/// </summary>
		public string ValidationErrorString
		{
			get { return mValidationErrorString; }
		}
		#endregion

		#region Properties: code quality and calibration
		/// <summary>
		/// Valid (Available), Invalid or NotAvailable.
		/// </summary>
		public DataManResultAvailability CodeQualityStatus
		{
			get { return mCodeQualityStatus; }
		}

		/// <summary>
		/// Valid, Invalid or NotAvailable.
		/// </summary>
		public DataManResultAvailability CalibrationStatus
		{
			get { return mCalibrationStatus; }
		}

		/// <summary>
		/// Contract-compliant verification metrics, or null.
		/// </summary>
		public CodeQualityMainData CodeQualityContractCompliantVerification
		{
			get { return mCodeQualityContractCompliantVerification; }
		}

		/// <summary>
		/// Mark quality assessment metrics (grades only), or null.
		/// </summary>
		public CodeQualityMainData CodeQualityMarkQualityAssessment
		{
			get { return mCodeQualityMarkQualityAssessment; }
		}

		/// <summary>
		/// Process control metrics, or null.
		/// </summary>
		public CodeQualityMainData CodeQualityProcessControlMetrics
		{
			get { return mCodeQualityProcessControlMetrics; }
		}

		/// <summary>
		/// Calibrate-system metrics, or null.
		/// </summary>
		public CodeQualityMainData CodeQualityCalibrateSystem
		{
			get { return mCodeQualityCalibrateSystem; }
		}

		/// <summary>
		/// Custom metrics, or null.
		/// </summary>
		public CodeQualityMainData CodeQualityCustom
		{
			get { return mCodeQualityCustom; }
		}

		/// <summary>
		/// Supplemental metrics, or null.
		/// </summary>
		public CodeQualitySupplemental CodeQualitySupplementals
		{
			get { return mCodeQualitySupplementals; }
		}
		#endregion

		#region Parsing
		/// <summary>
		/// Reads a &lt;result&gt; element in the format described at the top of this file.
		/// Throws XmlException, FormatException or ArgumentException on text not in that format.
		/// </summary>
		public static DataManReadResult FromXml(string xml)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			XmlElement r = doc.DocumentElement;

			string codeString = r.HasAttribute("output") ? r.GetAttribute("output") : r.GetAttribute("code");
			DateTime timeStamp = r.HasAttribute("time")
				? XmlConvert.ToDateTime(r.GetAttribute("time"), XmlDateTimeSerializationMode.RoundtripKind)
				: DateTime.Now;
			Image thumbnail = null;
			XmlElement thumb = r["thumbnail"];
			if (thumb != null)
			{
				thumbnail = Image.FromStream(new MemoryStream(Convert.FromBase64String(thumb.InnerText)));
			}

			DataManReadResult result = new DataManReadResult(ParseStatus(r, "status"), thumbnail, codeString,
				ParseInt(r, "decodeTime", 0), ParseInt(r, "missedTriggers", 0), r.GetAttribute("symbology"), timeStamp);
			result.mImageSlot = ParseInt(r, "imageSlot", -1);
			result.mValidationStatus = ParseStatus(r, "validation");
			result.mCodeQualityStatus = ParseStatus(r, "quality");
			result.mCalibrationStatus = ParseStatus(r, "calibration");

			XmlElement v = r["validation"];
			if (v != null)
			{
				result.mConcatenatedUID = v.GetAttribute("concatenatedUID");
				result.mValidationISO = v.GetAttribute("iso");
				result.mValidationMatchPattern = v.GetAttribute("matchPattern");
				result.mFormatHeader = v.GetAttribute("formatHeader");
				result.mValidationErrorPosition = ParseInt(v, "errorPosition", 0);
				result.mValidationErrorCode = ParseInt(v, "errorCode", 0);
				result.mValidationErrorString = v.GetAttribute("errorString");
				ArrayList elements = new ArrayList();
				foreach (XmlElement e in v.GetElementsByTagName("element"))
				{
					elements.Add(e.InnerText);
				}
				result.mDataElements = (string[])elements.ToArray(typeof(string));
			}

			foreach (XmlElement q in r.GetElementsByTagName("quality"))
			{
				CodeQualityMainData data = ParseMainData(q);
				switch (q.GetAttribute("set"))
				{
					case "ContractCompliantVerification":
						result.mCodeQualityContractCompliantVerification = data;
						break;
					case "MarkQualityAssessment":
						result.mCodeQualityMarkQualityAssessment = data;
						break;
					case "ProcessControlMetrics":
						result.mCodeQualityProcessControlMetrics = data;
						break;
					case "CalibrateSystem":
						result.mCodeQualityCalibrateSystem = data;
						break;
					case "Custom":
						result.mCodeQualityCustom = data;
						break;
					default:
						throw new FormatException("Unknown quality set \"" + q.GetAttribute("set") + "\"");
				}
			}

			XmlElement s = r["supplemental"];
			if (s != null)
			{
				Hashtable m = ParseMetrics(s);
				result.mCodeQualitySupplementals = new CodeQualitySupplemental(
					Metric(m, "BackgroundUniformity"), Metric(m, "SymbolSeparability"), Metric(m, "ModuleSeparability"),
					Metric(m, "FinderPatternContinuous"), Metric(m, "FinderPatternDotMatrix"), Metric(m, "ImageSharpness"));
			}
			return result;
		}

		/// <summary>
		/// One &lt;quality&gt; element.
		/// </summary>
		private static CodeQualityMainData ParseMainData(XmlElement q)
		{
			Hashtable m = ParseMetrics(q);
			return new CodeQualityMainData(q.GetAttribute("mode"), q.GetAttribute("method"),
				q.GetAttribute("aimDpmGrade"), q.GetAttribute("symbolGrade"), Metric(m, "SymbolContrast"),
				q.GetAttribute("modulation"), Metric(m, "AxialNonUniformity"), Metric(m, "GridNonUniformity"),
				Metric(m, "UnusedErrorCorrection"), Metric(m, "LMin"), q.GetAttribute("fpd"),
				Metric(m, "PrintGrowthHorizontal"), Metric(m, "PrintGrowthVertical"), q.GetAttribute("rd"),
				q.GetAttribute("extremeReflectance"), q.GetAttribute("decode"), Metric(m, "AngleOfDistortion"),
				Metric(m, "CellFillX"), Metric(m, "CellFillY"), Metric(m, "SizeOvalityFailed"), Metric(m, "PositionFailed"));
		}

		/// <summary>
		/// The &lt;metric name value grade units&gt; children of an element, by name.
		/// </summary>
		private static Hashtable ParseMetrics(XmlElement parent)
		{
			Hashtable metrics = new Hashtable();
			foreach (XmlElement e in parent.GetElementsByTagName("metric"))
			{
				metrics[e.GetAttribute("name")] = new ValueGradePair(e.GetAttribute("value"), e.GetAttribute("grade"),
					e.GetAttribute("units"));
			}
			return metrics;
		}

		/// <summary>
		/// The named metric, or an empty pair when the reader did not send it.
		/// </summary>
		private static ValueGradePair Metric(Hashtable metrics, string name)
		{
			ValueGradePair pair = (ValueGradePair)metrics[name];
			return pair ?? new ValueGradePair();
		}

		/// <summary>
		/// A status attribute; absent or empty is NotAvailable.
		/// </summary>
		private static DataManResultAvailability ParseStatus(XmlElement e, string name)
		{
			string text = e.GetAttribute(name);
			if (text.Length == 0)
			{
				return DataManResultAvailability.NotAvailable;
			}
			return (DataManResultAvailability)Enum.Parse(typeof(DataManResultAvailability), text);
		}

		/// <summary>
		/// An integer attribute; absent or empty is defaultValue.
		/// </summary>
		private static int ParseInt(XmlElement e, string name, int defaultValue)
		{
			string text = e.GetAttribute(name);
			if (text.Length == 0)
			{
				return defaultValue;
			}
			return int.Parse(text, NumberStyles.Integer, CultureInfo.InvariantCulture);
		}
		#endregion
	}
}
