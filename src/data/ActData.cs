/*
 * One action of a battle character and the attack it makes (data/act.tsv).
 */
using main;

namespace data
{
	public class ActData
	{
		public int chara_;
		public int act_;
		/** index into AppData.attackData_ (row 0 is the empty box of actions that do not hit) */
		public int attackId_;

		/// <summary>Action actId of battle character charaId; null when it has none.</summary>
		public static ActData GetActData(int charaId, int actId)
		{
			ActData[] acts = AppData.GetInstance().actData_;
			for (int i = 0; i < acts.Length; i++) {
				if (acts[i].chara_ == charaId && acts[i].act_ == actId) {
					return acts[i];
				}
			}
			return null;
		}

		/// <summary>The hit box of this action.</summary>
		public AttackData GetAttackData()
		{
			return AppData.GetInstance().attackData_[attackId_];
		}
	}
}
