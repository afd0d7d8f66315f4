/*
 * Gives each listed guest the season-event bonus its content value selects: battle experience,
 * satisfaction points for the player, or favor toward the current game.
 */
using data;
using game;

namespace form
{
	// 季節事件の結果ボーナス(48)
	public partial class SubForm : MyFormBase
	{
		/// <summary>
		/// 48 を閉じるとき: 参加した客それぞれに、Init が決めたボーナス(activityBonusContent_ と
		/// activityBonusValue_)が入る。0 経験値、1 満足ポイント、2 季節事件のゲームの好感度(48 の描画と同じ)。
		/// </summary>
		private void Proc_activityCapBonus()
		{
			// When this is null, content-2 bonuses are skipped, and so are content values outside
			// 0 to 2.
			GameData gameData = udat_.GetVacanceGameData();
			for (int i = 0; i < udat_.activityCapList_.Size(); i++)
			{
				GuestData gd = (GuestData)udat_.activityCapList_.ElementAt(i);
				if (gd.activityBonusContent_ == 0)
				{
					gd.AddBattleExp(gd.activityBonusValue_);
				}
				else if (gd.activityBonusContent_ == 1)
				{
					// Each such guest adds to one shared player total.
					udat_.AddHeart(gd.activityBonusValue_);
				}
				else if (gd.activityBonusContent_ == 2 && gameData != null)
				{
					gd.AddGameFavor(gameData.baseGameDataId_, gd.activityBonusValue_);
				}
			}
		}
	}
}
