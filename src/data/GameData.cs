/*
 * A game title the player owns: an instance of a BaseGameData kind with its own name, params
 * and popularity, which development raises. Titles are made from the kind's table values
 * (GetPlainGameData) and live in UserData.gameDataList_; all of a title is run-time state.
 */
using main;
using game;

namespace data
{
	public class GameData
	{
		/** Longest title name (half-width units; 7 full-width characters) */
		public const int GAMENAME_LENGTH = 14;

		/** Genre points a recycled title gives back, per point of param 0..2 */
		private const int RECYCLE_RATE = 2;

		/** The working copy of the title under development */
		private static GameData develGameData_ = new GameData();

		public int uid_ = -1;
		public string name_;
		public int baseGameDataId_;
		/** 1 = in development (not released), 0 = released */
		public int setInfo_;
		/** copies in stock */
		public int num_;
		public bool new_;
		public int[] param_ = new int[5];
		public int[] generationPopular_ = new int[6];
		public int[] genderPopular_ = new int[2];
		/** development items used on this title so far */
		public int develItemNum_;

		/** The title a working copy was made from; its gains go to the original as well */
		private GameData origin_;

		/// <summary>A new uid_ for a title: one more than the highest owned.</summary>
		internal static int NewUid()
		{
			java.util.Vector list = UserData.GetInstance().gameDataList_;
			int uid = 0;
			for (int i = 0; i < list.Size(); i++) {
				uid = System.Math.Max(uid, ((GameData)list.ElementAt(i)).uid_ + 1);
			}
			return uid;
		}

		/// <summary>The working copy of the title under development (uid_ -1 before any).</summary>
		public static GameData Get_develGameData()
		{
			return develGameData_;
		}

		/// <summary>Copies gd into the working copy; gains added to the copy are added to gd too.</summary>
		public static void Copy_develGameData(GameData gd)
		{
			GameData c = develGameData_;
			c.uid_ = gd.uid_;
			c.name_ = gd.name_;
			c.baseGameDataId_ = gd.baseGameDataId_;
			c.setInfo_ = gd.setInfo_;
			c.num_ = gd.num_;
			c.new_ = gd.new_;
			c.param_ = (int[])gd.param_.Clone();
			c.generationPopular_ = (int[])gd.generationPopular_.Clone();
			c.genderPopular_ = (int[])gd.genderPopular_.Clone();
			c.develItemNum_ = gd.develItemNum_;
			c.origin_ = gd;
		}

		/// <summary>A title of kind baseId with the kind's table values, not owned (no uid_).</summary>
		public static GameData GetPlainGameData(int baseId)
		{
			BaseGameData bgd = AppData.GetInstance().baseGameData_[baseId];
			GameData gd = new GameData();
			gd.baseGameDataId_ = baseId;
			gd.name_ = bgd.nameInitSet_;
			for (int i = 0; i < gd.param_.Length; i++) {
				gd.param_[i] = bgd.GetParam(i);
			}
			for (int i = 0; i < gd.generationPopular_.Length; i++) {
				gd.generationPopular_[i] = bgd.GetGenerationPopular(i);
			}
			return gd;
		}

		public BaseGameData GetBaseGameData()
		{
			return AppData.GetInstance().baseGameData_[baseGameDataId_];
		}

		public int GetParam(int i)
		{
			return param_[i];
		}

		public void AddParam(int i, int v)
		{
			param_[i] = AppData.Clamp(param_[i] + v, 0, BaseGameData.PARAM_MAXVALUE[i]);
			if (origin_ != null) {
				origin_.AddParam(i, v);
			}
		}

		/// <summary>Popularity: the mean of the six generation popularities.</summary>
		public int GetPopular()
		{
			int sum = 0;
			for (int i = 0; i < generationPopular_.Length; i++) {
				sum += generationPopular_[i];
			}
			return sum / generationPopular_.Length;
		}

		public int GetGenerationPopular(int gen)
		{
			return generationPopular_[gen];
		}

		public int GetGenderPopular(int g)
		{
			return genderPopular_[g];
		}

		public void AddGenerationPopular(int gen, int v)
		{
			generationPopular_[gen] = AppData.ClampMin(generationPopular_[gen] + v, 0);
			if (origin_ != null) {
				origin_.AddGenerationPopular(gen, v);
			}
		}

		/// <summary>Gender popularity += v; a gender past the last (debug loops) is ignored.</summary>
		public void AddGenderPopular(int g, int v)
		{
			if (g < 0 || g >= genderPopular_.Length) {
				return;
			}
			genderPopular_[g] = AppData.ClampMin(genderPopular_[g] + v, 0);
			if (origin_ != null) {
				origin_.AddGenderPopular(g, v);
			}
		}

		/// <summary>Money to take this title on an activity: ten plays at its fee.</summary>
		public int GetActivityJoinCost()
		{
			return GetParam(3) * 10;
		}

		public int GetDevelCapacity()
		{
			return GetBaseGameData().develCapacity_;
		}

		public int GetDevelItemNum()
		{
			return develItemNum_;
		}

		/// <summary>Genre points given back when the title is recycled: RECYCLE_RATE per point of params 0..2 (withDevelItems: also per development item used).</summary>
		public int GetGameRecycleGenrePoint(bool withDevelItems)
		{
			int point = (param_[0] + param_[1] + param_[2]) * RECYCLE_RATE / 10;
			if (withDevelItems) {
				point += develItemNum_ * RECYCLE_RATE;
			}
			return point;
		}

		/// <summary>This title is the one chosen for development (UserData.develParam_ game slot).</summary>
		public bool IsDevelopGameData()
		{
			return uid_ >= 0 && UserData.GetInstance().develParam_[UserData.DEVELPARAM_GAME] == uid_;
		}

		public void AddNum(int n)
		{
			num_ = AppData.ClampMin(num_ + n, 0);
		}
	}
}
