/*
 * AppData: background music, jingles and sound effects, through the framework's sound player.
 * Sound ids are one space: the BGM ids 0..6 (RESSOUND_SND_BGM_*) then the SE ids 7..26.
 */
using kairo.unity;

namespace main
{
	public partial class AppData
	{
		/** BGM ids (RESSOUND_SND_BGM_*); the SE ids follow them */
		public static readonly int[] BGM = {
			RESSOUND_SND_BGM_FIGHT_A1, RESSOUND_SND_BGM_FIGHT_B1, RESSOUND_SND_BGM_MAIN, RESSOUND_SND_BGM_PODIUM,
			RESSOUND_SND_BGM_EVENT1, RESSOUND_SND_BGM_MAIN_UPPER1, RESSOUND_SND_BGM_TITLE,
		};

		/** Clip names: [0][id] for the BGM ids, [1][id - BGM.Length] for the SE ids */
		public static string[][] SOUND_FILENAME = {
			new string[] {
				"bgm_fight_a1", "bgm_fight_b1", "bgm_main", "bgm_podium", "bgm_event1", "bgm_main_upper1", "bgm_title",
			},
			new string[] {
				"se_yorokobi", "se_yorokobi_short", "se_kanashimi", "se_kanashimi_short", "se_kuchibue",
				"se_zawameki", "se_cranegame", "se_medalgame", "se_videogame", "se_atk_lv1",
				"se_atk_lv2", "se_atk_lv3", "se_atk_hissatu", "se_06decide", "se_kiran1",
				"se_bu", "se_07", "se_kiran2", "se_03_miss", "se_04_kiran3",
			},
		};

		/** BGM playing now (-1 = none) */
		private int bgmNow_ = -1;

		/** Volume levels 0..3 from the options (BGM or SE) */
		private int BgmLevel() { return sysSave_.ints[SYSSAVEI_BGM_LEVEL]; }

		private int SeLevel() { return sysSave_.ints[SYSSAVEI_SE_LEVEL]; }

		/// <summary>Loops a BGM; nothing happens when it is the one already playing.</summary>
		public void PlayBgm(int soundId)
		{
			if (bgmNow_ == soundId) {
				return;
			}
			bgmNow_ = soundId;
			Sound.Play(SOUND_FILENAME[0][soundId], BgmLevel(), true);
		}

		/// <summary>The shop's BGM: the upper-grade tune once the shop has earned it.</summary>
		public void PlayBgmMain()
		{
			PlayBgm(save_.ints[SAVEI_MAIN_BGM_GRADE] > 0 ? RESSOUND_SND_BGM_MAIN_UPPER1 : RESSOUND_SND_BGM_MAIN);
		}

		/// <summary>A fanfare: the BGM stops, the jingle plays once, then the BGM starts again.</summary>
		public void PlayJingle(int soundId)
		{
			Sound.Stop();
			Sound.Play(SOUND_FILENAME[1][soundId - BGM.Length], SeLevel(), false);
			if (bgmNow_ >= 0) {
				Sound.Play(SOUND_FILENAME[0][bgmNow_], BgmLevel(), true);
			}
		}

		/// <summary>One sound effect (id 7..26).</summary>
		public void PlaySe(int soundId)
		{
			Sound.Play(SOUND_FILENAME[1][soundId - BGM.Length], SeLevel(), false);
		}
	}
}
