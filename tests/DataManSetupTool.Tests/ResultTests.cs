/*
 * Parses reader result XML and SVG overlay markup into the program's data objects and checks,
 * field by field, the values the panes read, including what absent attributes and elements turn
 * into. The three tests need no reader session.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Cognex.GalnoRia.DataMan.DataObjects;
using Xunit;

namespace Cognex.GalnoRia.DataMan.Tests
{
	public class ResultTests
	{
		[Fact]
		public void ResultWithDetailsFillsWhatThePanesRead()
		{
			string thumbnail;
			using (Bitmap bmp = new Bitmap(4, 3))
			using (MemoryStream ms = new MemoryStream())
			{
				// A real 4x3 JPEG, base64-encoded, so the thumbnail element is decoded into an
				// image whose width can be checked.
				bmp.Save(ms, ImageFormat.Jpeg);
				thumbnail = Convert.ToBase64String(ms.ToArray());
			}
			string xml =
				"<result code=\"ABC\" output=\"[ABC]&#13;&#10;\" symbology=\"Data Matrix\" time=\"2026-12-13T10:00:00.000\"" +
				" decodeTime=\"12\" status=\"NoError\" validation=\"Valid\" quality=\"Invalid\" imageSlot=\"3\" missedTriggers=\"2\">" +
				"<thumbnail>" + thumbnail + "</thumbnail>" +
				"<validation concatenatedUID=\"UN123\" formatHeader=\"[)&gt;06\"><element>1PABC</element><element>S42</element></validation>" +
				"<quality set=\"MarkQualityAssessment\" mode=\"Mark Quality\" method=\"ISO 15415\" symbolGrade=\"B\">" +
				"<metric name=\"SymbolContrast\" value=\"78%\" grade=\"A\"/><metric name=\"PrintGrowthHorizontal\" value=\"3\" units=\"%\"/></quality>" +
				"<supplemental><metric name=\"ImageSharpness\" value=\"0.9\" grade=\"C\"/></supplemental>" +
				"</result>";

			DataManReadResult r = DataManReadResult.FromXml(xml);

			// CodeString comes from the output attribute, with the CR LF character references
			// decoded, not from the code attribute.
			Assert.Equal("[ABC]\r\n", r.CodeString);
			// The good read is tested as NoError (FormMain), Success (logging dialog), Available
			// (formatting pane) and gsContinue (process monitor).
			Assert.Equal(DataManResultAvailability.NoError, r.GeneralStatus);
			// These asserts on one property can all hold only if NoError, Success, Available and
			// gsContinue share the same value.
			Assert.Equal(DataManResultAvailability.Success, r.GeneralStatus);
			Assert.Equal(DataManResultAvailability.Available, r.GeneralStatus);
			Assert.Equal(DataManResultAvailability.gsContinue, r.GeneralStatus);
			// The ".000" milliseconds of the time attribute leave a whole-second DateTime.
			Assert.Equal(new DateTime(2026, 12, 13, 10, 0, 0), r.TimeStamp);
			Assert.Equal(3, r.ImageSlot);
			Assert.Equal(2, r.MissedTriggers);
			Assert.Equal(4, r.ImageThumbnail.Width);
			Assert.Equal(DataManResultAvailability.Valid, r.ValidationStatus);
			Assert.Equal("UN123", r.ConcatenatedUID);
			// No ISO attribute is given, so ValidationISO is empty rather than null.
			Assert.Equal("", r.ValidationISO);
			Assert.Equal("[)>06", r.FormatHeader);
			Assert.Equal(new[] { "1PABC", "S42" }, r.DataElements);
			Assert.Equal(DataManResultAvailability.Invalid, r.CodeQualityStatus);
			// Without a calibration element the status is NotAvailable, and since only the Mark
			// Quality set is given, the contract verification stays null.
			Assert.Equal(DataManResultAvailability.NotAvailable, r.CalibrationStatus);
			Assert.Null(r.CodeQualityContractCompliantVerification);
			CodeQualityMainData q = r.CodeQualityMarkQualityAssessment;
			Assert.Equal("ISO 15415", q.Method);
			Assert.Equal("B", q.SymbolGrade);
			Assert.Equal("A", q.SymbolContrast.Grade);
			Assert.Equal("%", q.PrintGrowthHorizontal.Units);
			// Metrics missing from the XML still exist as objects, with empty values and grades.
			Assert.Equal("", q.PrintGrowthVertical.Value);
			Assert.Equal("", q.CellFillX.Grade);
			Assert.Equal("C", r.CodeQualitySupplementals.ImageSharpness.Grade);
			Assert.Equal("", r.CodeQualitySupplementals.BackgroundUniformity.Value);
		}

		[Fact]
		public void NoReadIsFailedAndCarriesNoDetails()
		{
			DataManReadResult r = DataManReadResult.FromXml("<result code=\"\" output=\"NoRead\" status=\"NoCodeFound\"/>");

			// FormMain tests a bad read as != NoError, the logging dialog saves failed images on Failed.
			Assert.NotEqual(DataManResultAvailability.NoError, r.GeneralStatus);
			Assert.Equal(DataManResultAvailability.Failed, r.GeneralStatus);
			Assert.Equal(DataManResultAvailability.NotAvailable, r.ValidationStatus);
			Assert.Equal(DataManResultAvailability.NotAvailable, r.CodeQualityStatus);
			// Absent details give an empty element list, empty strings, null objects and image
			// slot -1.
			Assert.Empty(r.DataElements);
			Assert.Equal("", r.ConcatenatedUID);
			Assert.Null(r.CodeQualitySupplementals);
			Assert.Null(r.ImageThumbnail);
			Assert.Equal(-1, r.ImageSlot);
		}

		[Fact]
		public void SvgNestedGroupsAndControlCharactersAreParsed()
		{
			string svg =
				"<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"640\" height=\"480\">" +
				"<g stroke=\"#ff8000\"><line x1=\"1\" y1=\"2.5\" x2=\"3\" y2=\"4\"/>" +
				"<g><text x=\"10\" y=\"20\" font-size=\"12\" font-family=\"Arial\">CODE&#x1E;</text></g></g>" +
				"<g stroke=\"#00ff00\"/></svg>";

			SvgData data = SvgData.Parse(svg);

			Assert.Equal(640f, data.SvgWidth);
			Assert.Equal(480f, data.SvgHeight);
			// Only the two top-level g elements count; the nested one becomes a subgroup of the
			// first.
			Assert.Equal(2, data.Groups.Length);
			SvgGroup g = data.Groups[0];
			// The stroke "#ff8000" is parsed into the integer 0xFF8000.
			Assert.Equal(0xFF8000, g.Stroke);
			Assert.Equal(2.5f, g.Lines[0].Y1);
			Assert.Equal(4f, g.Lines[0].Y2);
			SvgGroup sub = g.SubGroups[0];
			// The nested group has no stroke of its own and takes its parent's.
			Assert.Equal(0xFF8000, sub.Stroke);
			// The &#x1E; character reference arrives as the control character U+001E.
			Assert.Equal("CODE\u001e", sub.Texts[0].Text);
			Assert.Equal(12f, sub.Texts[0].Size);
			Assert.Equal("Arial", sub.Texts[0].Family);
			Assert.Equal(0x00FF00, data.Groups[1].Stroke);
			// A group with no children has an empty line array, not a null one.
			Assert.Empty(data.Groups[1].Lines);
		}
	}
}
