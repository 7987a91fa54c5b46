using Xunit;

namespace Cognex.GalnoRia.DataMan.Tests
{
	public class ArgumentsTests
	{
		[Fact]
		public void Placeholder()
		{
			Assert.True(true);
		}
	}
}
