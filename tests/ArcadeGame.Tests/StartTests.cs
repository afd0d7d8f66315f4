/*
 * Plays a new game through the host from the title prompt, typing a shop name, and checks the main
 * menu it reaches.
 */
using Xunit;

namespace ArcadeGame.Tests
{
	public class StartTests
	{
		[Fact]
		public void ANewGameWithATypedShopNameOpensTheMainMenu()
		{
			string output = Host.Run("ok\nok\ntext 星光游戏城\ntouch 131076\ntouch 131076\nwait 12\nok\nsoftl");
			Assert.Contains("请按确定键", Host.Frame(output, "start"));
			Assert.Contains("星光游戏城", Host.Frame(output, "text 星光游戏城"));
			string menu = Host.Last(output);
			Assert.Contains("星光游戏城", menu);
			Assert.Contains("资金 10,000日元", menu);
			foreach (string row in new[] { "建造", "对战大赛", "游戏室", "活动", "购物", "信息", "系统" }) {
				// Each menu row is matched after its closing parenthesis.
				Assert.Contains(") " + row, menu);
			}
		}
	}
}
