using system;
using Xunit;

namespace ArcadeGame.Tests
{
	public class KairoTextTests
	{
		[Fact]
		public void TranslateKeepsTheTextAndFillsThePlaceholder()
		{
			// Outside Japanese mode the empty table finds nothing: the text comes back as it was
			// given, not as the <br> key it was looked up by.
			Assert.Equal("第一行\n第二行", KairoText.Translate("第一行\n第二行"));
			Assert.Equal("第3回大会", KairoText.TranslateWithNumber("第%s回大会", 3));
			Assert.Equal("欢迎光临小明", KairoText.TranslateWithText("欢迎光临%s", "小明"));
		}
	}
}
