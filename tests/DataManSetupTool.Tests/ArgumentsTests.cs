/*
 * Checks how command-line words are parsed into named values and how the string table looks up and
 * formats its strings.
 */
using Cognex.GalnoRia.DataMan.Utils;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Xunit;

namespace Cognex.GalnoRia.DataMan.Tests
{
	/// <summary>
	/// The command-line rules DataManSetupTool.Main relies on, and the string table.
	/// </summary>
	public class ArgumentsTests
	{
		[Fact]
		public void FlagsValuesAndAbsentNames()
		{
			// A bare word and names led by "--", "/" or "-" with "=value" all parse, and the
			// prefix is dropped from the name.
			Arguments args = new Arguments(new string[] { "all-panes", "--dev-mode-key=K", "/force-speed=abc", "-show-connect=true" });

			// A bare word reads as "true".
			Assert.Equal("true", args["all-panes"]);
			Assert.Equal("K", args["dev-mode-key"]);
			Assert.Equal("abc", args["force-speed"]);
			Assert.Equal("true", args["show-connect"]);
			Assert.Null(args["no-shutdown"]);
		}

		[Fact]
		public void StringTableKnownUnknownAndFormat()
		{
			Assert.Equal("Setup", UIResources.GetString("DefaultSetupName"));
			// An unknown key gives null rather than throwing.
			Assert.Null(UIResources.GetString("NoSuchKeyInTheTable"));
			Assert.Equal("Setup 3", UIResources.FormatString("gbSetupName", "3"));
		}
	}
}
