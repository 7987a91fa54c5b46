/*
 * Exercises the parameter model by parsing setup XML strings into trees and checking the typed
 * parameters, the Show/State expression evaluator, the value setters and a dialog bound to a
 * setup. Most tests build their trees from the Main constant through CreateManager. CreateManager
 * wraps a device tree, the main setup and one additional setup in a SetupContainer and attaches it
 * to a ManagerBase. EvaluateExpression and ExpressionDependsOn then resolve references through
 * that manager. Status XML is parsed on its own path through StatusContainer, and the dialog test
 * reaches private controls by reflection through Field.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UI.Panes;
using Cognex.GalnoRia.DataMan.UIBase;
using Xunit;

namespace Cognex.GalnoRia.DataMan.Tests
{
	/// <summary>
	/// The parameter model: the setup format, the Show/State expressions, the setters, and a
	/// symbology dialog bound to a parsed setup.
	/// </summary>
	public class ModelTests
	{
		/// <summary>
		/// Holds one parameter of each type (boolean, integer, enumeration, text, display), so a
		/// single parse checks every type; the Bitmap item's show="false" is what leaves the combo
		/// below with one entry.
		/// </summary>
		private const string ProtocolExample =
			"<setup id=\"0\" name=\"\">" +
			"<parameter path=\"/Decoder/QR\" type=\"boolean\" value=\"true\" show=\"\" state=\"\"/>" +
			"<parameter path=\"/1D Barcode/Decoder/Code 128/Code size min\" type=\"integer\" value=\"1\" min=\"1\" max=\"80\" step=\"1\" unit=\"\"" +
			" state=\"[/1D Barcode/Decoder/Code 128/Any] == false\"/>" +
			"<parameter path=\"/Graphic/Image format\" type=\"enumeration\" value=\"0\">" +
			"<item name=\"JPEG\" value=\"0\"/><item name=\"Bitmap\" value=\"1\" show=\"false\"/></parameter>" +
			"<parameter path=\"/Communication/Protocols/raw/Error code\" type=\"text\" value=\"NoRead\" length=\"32\"/>" +
			"<parameter path=\"/Info/Device\" type=\"display\" value=\"DM100\"/>" +
			"</setup>";

		/// <summary>
		/// The expression theory's expected results rest on these values: /B/On true, /B/Off false,
		/// /I/Five 5 within 0..10, /E/Format at item 1 (Bitmap), /T/Text "abc" with length 5.
		/// </summary>
		private const string Main =
			"<setup id=\"0\" name=\"\">" +
			"<parameter path=\"/B/On\" type=\"boolean\" value=\"true\"/>" +
			"<parameter path=\"/B/Off\" type=\"boolean\" value=\"false\"/>" +
			"<parameter path=\"/I/Five\" type=\"integer\" value=\"5\" min=\"0\" max=\"10\" step=\"1\" unit=\"ms\"/>" +
			"<parameter path=\"/E/Format\" type=\"enumeration\" value=\"1\"><item name=\"JPEG\" value=\"0\"/><item name=\"Bitmap\" value=\"1\"/></parameter>" +
			"<parameter path=\"/T/Text\" type=\"text\" value=\"abc\" length=\"5\"/>" +
			"</setup>";

		private static ManagerBase CreateManager(out SetupTree main, out SetupTree second)
		{
			main = (SetupTree)ParameterTree.FromXml(Main);
			// The second setup has its own /B/On set to false, which lets the reference test tell
			// an own-setup lookup from one in the main setup.
			second = (SetupTree)ParameterTree.FromXml("<setup id=\"1\" name=\"Second\"><parameter path=\"/B/On\" type=\"boolean\" value=\"false\"/></setup>");
			// Id -1 makes this the device tree; its /Info/DeviceID can still be referenced from
			// expressions.
			ParameterTree device = ParameterTree.FromXml("<setup id=\"-1\"><parameter path=\"/Info/DeviceID\" type=\"display\" value=\"14\"/></setup>");
			ManagerBase manager = new ManagerBase();
			// Only with the container attached can the manager resolve references across device,
			// main and additional setups.
			manager.SetupContainer = new SetupContainer(device, main, new SetupTree[] { second }, null);
			return manager;
		}

		[Fact]
		public void ProtocolSetupParsesIntoTheModel()
		{
			ParameterTree tree = ParameterTree.FromXml(ProtocolExample);
			// Id 0 yields a SetupTree that reports itself as the main setup, and an empty name
			// attribute reads back as a null Name.
			SetupTree setup = Assert.IsType<SetupTree>(tree);
			Assert.True(setup.IsMainSetup);
			Assert.Null(setup.Name);

			BooleanParameter qr = (BooleanParameter)setup.ContentDataObjects["/Decoder/QR"];
			Assert.True(qr.Value);
			Assert.Equal("", qr.Show);
			Assert.Same(setup, qr.Tree);

			IntegerParameter min = (IntegerParameter)setup.ContentDataObjects["/1D Barcode/Decoder/Code 128/Code size min"];
			// Value, Min, Max and Step are compared together as 1, 1, 80, 1.
			Assert.Equal(new[] { 1, 1, 80, 1 }, new[] { min.Value, min.Min, min.Max, min.Step });
			Assert.Equal("[/1D Barcode/Decoder/Code 128/Any] == false", min.State);

			EnumerationParameter format = (EnumerationParameter)setup.ContentDataObjects["/Graphic/Image format"];
			Assert.Equal("JPEG", format.ValueDescription);
			Assert.Equal(1, (int)format.Items2Val["Bitmap"]);
			Assert.Equal("false", format.Val2Show[1]);
			// The hidden Bitmap item is left out of the combo, so it holds only JPEG, and its
			// selection maps back to value 0 through ItemLocalizedToVal.
			ComboBox combo = new ComboBox();
			PaneUtils.InitEnumerationCombo(combo, format);
			Assert.Equal(1, combo.Items.Count);
			Assert.Equal(0, (int)format.ItemLocalizedToVal[combo.SelectedItem]);

			TextParameter text = (TextParameter)setup.ContentDataObjects["/Communication/Protocols/raw/Error code"];
			Assert.Equal("NoRead", text.Value);
			Assert.Equal(32, text.Width);
			Assert.Equal("DM100", ((DisplayParameter)setup.ContentDataObjects["/Info/Device"]).Value);
			// A path that is not in the setup gives null rather than throwing.
			Assert.Null(setup.ContentDataObjects["/No/Such"]);

			ParameterTree device = ParameterTree.FromXml("<setup id=\"-1\" name=\"\"/>");
			Assert.IsNotType<SetupTree>(device);
			SetupTree third = (SetupTree)ParameterTree.FromXml("<setup id=\"3\" name=\"Line B\"/>");
			SetupTree first = (SetupTree)ParameterTree.FromXml("<setup id=\"1\" name=\"Line A\"/>");
			// The additional setups are passed as third, first; the container orders them by id as
			// first, third and sets each one's SetupContainer back to itself, and index 2 yields
			// null instead of throwing.
			SetupContainer container = new SetupContainer(device, setup, new SetupTree[] { third, first }, null);
			Assert.Same(container, third.SetupContainer);
			Assert.Null(container.AdditionalSetups[2]);
			Assert.Equal(new[] { first, third }, container.AdditionalSetups.ToArray());
			Assert.Equal("Line A", first.NameTranslated);
		}

		[Fact]
		public void StatusParsesSlotsAndCounters()
		{
			// A real 4x3 JPEG goes into slot 2 as base64 so its thumbnail can be decoded; slot 4
			// has no content.
			MemoryStream jpeg = new MemoryStream();
			new Bitmap(4, 3).Save(jpeg, ImageFormat.Jpeg);
			StatusContainer status = StatusContainer.FromXml("<status goodReads=\"3\" badReads=\"1\" triggersMissed=\"2\">" +
				"<slot index=\"2\">" + Convert.ToBase64String(jpeg.ToArray()) + "</slot><slot index=\"4\"/></status>");

			Assert.Equal(new long[] { 3, 1, 2 }, new[] { status.Statistics.ReadStats.GoodReads, status.Statistics.ReadStats.BadReads, status.Statistics.ReadStats.TriggersMissed });
			Assert.Equal(4, status.Statistics[2].ThumbnailImage.Width);
			// An empty slot is still listed but has a null thumbnail, while slot 0 never appeared
			// and is not contained.
			Assert.True(status.Statistics.Contains(4));
			Assert.Null(status.Statistics[4].ThumbnailImage);
			Assert.False(status.Statistics.Contains(0));
		}

		/// <summary>
		/// Each case is evaluated against Main with /I/Five as context. An empty expression is
		/// true, and a bare boolean reference gives its value, but a bare integer reference is
		/// false. &amp;&amp; binds tighter than ||: On || Off &amp;&amp; Off is true, the
		/// parenthesised form false. Enumerations compare by item name or by value, and an integer
		/// compared with a quoted string is false. A missing reference makes both == and != false,
		/// and malformed input evaluates to false rather than throwing.
		/// </summary>
		[Theory]
		[InlineData("", true)]
		[InlineData("[/B/On]", true)]
		[InlineData("![/B/On]", false)]
		[InlineData("[/B/On] == true", true)]
		[InlineData("[/B/Off] != false", false)]
		[InlineData("[/I/Five] == 5", true)]
		[InlineData("[/I/Five] != 5", false)]
		[InlineData("[/I/Five] < 6", true)]
		[InlineData("[/I/Five] <= 4", false)]
		[InlineData("[/I/Five] > -1", true)]
		[InlineData("[/I/Five] >= 6", false)]
		[InlineData("[/B/On] && [/B/Off]", false)]
		[InlineData("[/B/Off] || [/B/On]", true)]
		[InlineData("[/B/On] || [/B/Off] && [/B/Off]", true)]
		[InlineData("([/B/On] || [/B/Off]) && [/B/Off]", false)]
		[InlineData("[/E/Format] == \"Bitmap\"", true)]
		[InlineData("[/E/Format] == \"JPEG\"", false)]
		[InlineData("[/E/Format] == 1", true)]
		[InlineData("[/E/Format] < 1", false)]
		[InlineData("[/T/Text] == \"abc\"", true)]
		[InlineData("[/Info/DeviceID] == \"14\"", true)]
		[InlineData("[/No/Such] == 1", false)]
		[InlineData("[/No/Such] != 1", false)]
		[InlineData("[/No/Such]", false)]
		[InlineData("[/I/Five] == \"5\"", false)]
		[InlineData("[/I/Five]", false)]
		[InlineData("[/B/On] && ", false)]
		[InlineData("[/B/On", false)]
		public void ExpressionRules(string expression, bool expected)
		{
			SetupTree main, second;
			ManagerBase manager = CreateManager(out main, out second);
			Assert.Equal(expected, manager.EvaluateExpression(expression, main.ContentDataObjects["/I/Five"]));
		}

		[Fact]
		public void ReferencesResolveInOwnSetupFirstAndDependenciesOnce()
		{
			SetupTree main, second;
			ManagerBase manager = CreateManager(out main, out second);
			// For a parameter of the second setup, [/B/On] resolves to that setup's own false
			// value, while /I/Five, absent there, is found in the main setup.
			ContentParameter own = second.ContentDataObjects["/B/On"];
			Assert.False(manager.EvaluateExpression("[/B/On]", own));
			Assert.True(manager.EvaluateExpression("[/I/Five] == 5", own));

			// Dependencies accumulate across both calls in first-reference order, each parameter
			// once despite repeats, and /No/Such is left out; the /B/On entry is the second
			// setup's own parameter.
			ContentParameterCollection dependsOn = new ContentParameterCollection();
			manager.ExpressionDependsOn("[/I/Five] > 1 && ([/B/On] || [/I/Five] < 3) && [/No/Such]", own, dependsOn);
			manager.ExpressionDependsOn("[/E/Format] == 1 || [/B/On]", own, dependsOn);
			Assert.Equal(new[] { main.ContentDataObjects["/I/Five"], own, main.ContentDataObjects["/E/Format"] }, dependsOn.ToArray());
		}

		[Fact]
		public void SettersRefuseInvalidValuesAndSignalChangesOnce()
		{
			SetupTree main, second;
			CreateManager(out main, out second);
			IntegerParameter five = (IntegerParameter)main.ContentDataObjects["/I/Five"];
			EnumerationParameter format = (EnumerationParameter)main.ContentDataObjects["/E/Format"];
			TextParameter text = (TextParameter)main.ContentDataObjects["/T/Text"];

			// These values throw: 11 is above max 10, enumeration value 2 has no item, "abcdef"
			// exceeds length 5, and "yes" is not a boolean. The refused set leaves the value at 5.
			Assert.Throws<ArgumentException>(() => five.Value = 11);
			Assert.Throws<ArgumentException>(() => format.Value = 2);
			Assert.Throws<ArgumentException>(() => text.Value = "abcdef");
			Assert.Throws<ArgumentException>(() => main.ContentDataObjects["/B/On"].SetValueString("yes", true));
			Assert.Equal("5", five.ValueString);

			int calls = 0;
			bool fromDevice = false;
			// Assigning the current value 1 raises no ValueChanged; a real change through
			// SetValueString raises it once, with FromDevice taken from its second argument.
			format.ValueChanged += delegate (object sender, ParameterValueChangedEventArgs e) { calls++; fromDevice = e.FromDevice; };
			format.Value = 1;
			Assert.Equal(0, calls);
			format.SetValueString("0", true);
			Assert.Equal(1, calls);
			Assert.True(fromDevice);
			Assert.Equal("JPEG", format.ValueDescription);
		}

		[Fact]
		public void Code128DialogShowsWritesAndFollowsItsStateRule()
		{
			// The state rule on Code size min keeps it enabled only while Any is false.
			SetupTree main = (SetupTree)ParameterTree.FromXml(
				"<setup id=\"0\" name=\"\">" +
				"<parameter path=\"/1D Barcode/Decoder/Code 128/Any\" type=\"boolean\" value=\"false\"/>" +
				"<parameter path=\"/1D Barcode/Decoder/Code 128/Code size min\" type=\"integer\" value=\"5\" min=\"1\" max=\"80\" step=\"1\"" +
				" state=\"[/1D Barcode/Decoder/Code 128/Any] == false\"/>" +
				"<parameter path=\"/1D Barcode/Decoder/Code 128/Code size max\" type=\"integer\" value=\"40\" min=\"1\" max=\"80\" step=\"1\"/>" +
				"</setup>");
			ManagerBase manager = new ManagerBase();
			manager.SetupContainer = new SetupContainer(null, main, null, null);
			BooleanParameter any = (BooleanParameter)main.ContentDataObjects["/1D Barcode/Decoder/Code 128/Any"];

			using (Code128Dialog dialog = new Code128Dialog())
			{
				// Assigning Manager fills the controls from the setup (Any false, min 5, max text
				// "40") and enables the min track bar because its state rule holds.
				dialog.Manager = manager;
				CheckBox checkBoxAny = Field<CheckBox>(dialog, "checkBoxAny");
				TrackBar trackBarMin = Field<TrackBar>(dialog, "trackBarCodeSizeMin");
				Assert.False(checkBoxAny.Checked);
				Assert.Equal(5, trackBarMin.Value);
				Assert.Equal("40", Field<TextBox>(dialog, "textBoxCodeSizeMaxVal").Text);
				Assert.True(trackBarMin.Enabled);

				// Checking the box writes Any to the model and re-evaluates the state rule, which
				// disables the min track bar.
				checkBoxAny.Checked = true;
				Assert.True(any.Value);
				Assert.False(trackBarMin.Enabled);

				// A change made on the model side flows back to the check box and re-enables the
				// track bar.
				any.SetValueString("false", true);
				Assert.False(checkBoxAny.Checked);
				Assert.True(trackBarMin.Enabled);
			}
		}

		private static T Field<T>(object owner, string name)
		{
			// Reads a private instance field by name; if the name is wrong, GetField returns null
			// and the call throws NullReferenceException.
			return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}
	}
}
