/*
 * AppData: loading at boot. The resource sets (the stand-in makes blank images and sprite sheets)
 * and the data: the tables through data.DataLoader, and AppData's own text tables from the data
 * folder: talks.tsv (one talk a line: label, next talk (-1 = end), then its pages), news.tsv
 * (type: 0 shop, 1 tournament, 2 guests, 3 games; title; text; one row per EVENT_NEWS_OPEN..
 * EVENT_NEWS_INIT_HSC) and manual.tsv (title, text of each page).
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using kairo.unity.util;
using data;

namespace main
{
	public partial class AppData
	{
		/** Images and sprite sheets of one resource set */
		private const int RES_IMAGE_COUNT = 512;
		private const int RES_SEB_COUNT = 128;

		/// <summary>Creates every resource set.</summary>
		public void LoadResources()
		{
			resCom_			= new ResourceManager(RES_IMAGE_COUNT, RES_SEB_COUNT);
			resMapChip_		= new ResourceManager(RES_IMAGE_COUNT, RES_SEB_COUNT);
			resEffect_		= new ResourceManager(RES_IMAGE_COUNT, RES_SEB_COUNT);
			resEvent_		= new ResourceManager(RES_IMAGE_COUNT, RES_SEB_COUNT);
			resSound_		= new ResourceManager(RES_IMAGE_COUNT, RES_SEB_COUNT);
			resKairo_		= new ResourceManager(RES_IMAGE_COUNT, RES_SEB_COUNT);
			resTM_			= new ResourceManager(RES_IMAGE_COUNT, RES_SEB_COUNT);
			resGameAnime_	= new ResourceManager(RES_IMAGE_COUNT, RES_SEB_COUNT);
			resHuman_		= new ResourceManager(RES_IMAGE_COUNT, RES_SEB_COUNT);
			resHumanWoman_	= new ResourceManager(RES_IMAGE_COUNT, RES_SEB_COUNT);
			resClerk_		= new ResourceManager(RES_IMAGE_COUNT, RES_SEB_COUNT);
			resChip_		= new ResourceManager(RES_IMAGE_COUNT, RES_SEB_COUNT);
			resChipSeason_	= new ResourceManager(RES_IMAGE_COUNT, RES_SEB_COUNT);
		}

		/// <summary>The data tables and the text tables.</summary>
		public void LoadData()
		{
			DataLoader.LoadAll(this);

			// Each line after the header is one talk, already in the talks_ form.
			List<string> talks = new List<string>();
			string[] lines = File.ReadAllLines(Path.Combine(DataLoader.Folder(), "talks.tsv"), Encoding.UTF8);
			for (int i = 1; i < lines.Length; i++) {
				if (lines[i].Trim().Length > 0) {
					talks.Add(lines[i]);
				}
			}
			talks_ = talks.ToArray();

			List<Dictionary<string, string>> news = DataLoader.ReadRows("news.tsv");
			newsTypes_ = new int[news.Count];
			newsTitles_ = new string[news.Count];
			newsTexts_ = new string[news.Count];
			for (int i = 0; i < news.Count; i++) {
				newsTypes_[i] = int.Parse(news[i]["type"]);
				newsTitles_[i] = news[i]["title"];
				newsTexts_[i] = news[i]["text"];
			}

			List<Dictionary<string, string>> manual = DataLoader.ReadRows("manual.tsv");
			manualTexts_ = new string[manual.Count];
			for (int i = 0; i < manual.Count; i++) {
				manualTexts_[i] = "<co=0064FF>" + manual[i]["title"] + "</co><br>" + manual[i]["text"];
			}
		}
	}
}
