using System.Collections.Generic;
using kairo.unity.util;
using main;

namespace form
{
	// イベント画面 (8) のページ
	public partial class SubForm : MyFormBase
	{
		/// <summary>
		/// The event screen (8) over the pages of the talks AppData.talks_[talks[i]] in turn, each talk's
		/// pages drawn happy or sad by moods[i] (EVENT_HAPPY / EVENT_UNHAPPY).
		/// </summary>
		public static SubForm MakeEvent(int[] talks, int[] moods)
		{
			List<int> ids = new List<int>();
			List<string> texts = new List<string>();
			for (int i = 0; i < talks.Length; i++) {
				string[] strs = StringUtil.Split(AppData.talks_[talks[i]], "\t");
				for (int page = 2; page < strs.Length; page++) {
					ids.Add(moods[i]);
					texts.Add(strs[page]);
				}
			}
			SubForm form = new SubForm(TYPE_EVENT);
			form.eventIds_ = ids.ToArray();
			form.eventTexts_ = texts.ToArray();
			return form;
		}
	}
}
