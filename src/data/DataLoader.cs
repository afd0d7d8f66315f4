/*
 * Loads the game's data tables from the data folder: one UTF-8 tab-separated file per table,
 * the first line the column names, one row per entry in id order. Lists in one cell are
 * comma-separated ("a,b,c", empty = none), tables in one cell are rows separated by ';'
 * ("x,y;x,y"). Every load makes fresh objects, so the run-time state starts from the table.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using main;

namespace data
{
	/// <summary>
	/// Reads the game's tab-separated tables into fresh arrays on AppData and resets the statics
	/// that depend on them. ReadRows turns a file into rows that map column names to trimmed cells.
	/// A Load method per table builds one new object per row, and most of them set id_ to the row's
	/// position rather than to a column. The Int, IntList, IntTable and StrList helpers parse the
	/// cells. LoadAll fixes the load order and then clears the build and rank-up state, so a reload
	/// starts again from the tables.
	/// </summary>
	public static class DataLoader
	{
		/// <summary>The data folder: the setting KAIRO_DATA_DIR, else "data" beside the program.</summary>
		public static string Folder()
		{
			// If the setting is absent, the folder falls back to a "data" directory under
			// AppContext.BaseDirectory, the directory the program runs from.
			return kairo.unity.Settings.Get("KAIRO_DATA_DIR", Path.Combine(AppContext.BaseDirectory, "data"));
		}

		/// <summary>The rows of a table file, each keyed by the column names of the first line. Blank lines are skipped.</summary>
		public static List<Dictionary<string, string>> ReadRows(string fileName)
		{
			// The whole file is read at once. A missing file or folder throws, and that exception
			// leaves LoadAll part way through.
			string[] lines = File.ReadAllLines(Path.Combine(Folder(), fileName), Encoding.UTF8);
			List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
			// The first line must exist and hold the column names. An empty file has no lines[0]
			// and throws here.
			string[] header = lines[0].Split('\t');
			for (int i = 1; i < lines.Length; i++) {
				// Lines that are empty or hold only whitespace are skipped, so a trailing newline
				// adds no row. Ids come from row positions, so deleting a row shifts the id of
				// every row after it.
				if (lines[i].Trim().Length == 0) {
					continue;
				}
				string[] cells = lines[i].Split('\t');
				Dictionary<string, string> row = new Dictionary<string, string>();
				for (int c = 0; c < header.Length; c++) {
					// A short row is padded with "" for its missing columns, and cells past the
					// last header are dropped. Example: with header "name\tflag" and line "x", the
					// row is {name: "x", flag: ""}. Int(r, "flag") then throws, because "" is not
					// a number.
					row[header[c].Trim()] = c < cells.Length ? cells[c].Trim() : "";
				}
				rows.Add(row);
			}
			return rows;
		}

		/// <summary>Fills the 14 data tables of apdat with fresh objects, and the statics that point into them.</summary>
		public static void LoadAll(AppData apdat)
		{
			// Each assignment replaces a whole array. If a table fails to load, the tables before
			// it are already new and the ones after it are still old.
			apdat.generationData_ = LoadGenerations();
			apdat.mapchipData_ = LoadMapchips();
			apdat.attackData_ = LoadAttacks();
			apdat.actData_ = LoadActs();
			apdat.actChara_ = LoadActCharas();
			apdat.baseGameData_ = LoadBaseGames();
			apdat.itemData_ = LoadItems();
			// Guests come after base games and items because their per-kind favour array and
			// per-item catcher array are sized from those two counts.
			apdat.guestData_ = LoadGuests(apdat.baseGameData_.Length, apdat.itemData_.Length);
			apdat.hscData_ = LoadHscs();
			apdat.tmData_ = LoadTournaments();
			apdat.tmBonusData_ = LoadTmBonuses();
			apdat.spCornerData_ = LoadSpCorners();
			apdat.activityData_ = LoadActivities();
			apdat.rankUpTerm_ = LoadRankUpTerms();

			// the state kept in statics starts again with the tables
			BaseGameData.buildGameDataIndex = -1;
			BaseGameData.buildGameData = null;
			BaseGameData.buildMapchipFrame = 0;
			BaseGameData.buildTabMode_ = 0;
			ItemData.tenantItemCombi = -1;
			RankUpTerm.rankUpTerm_ch = new bool[0];
			RankUpTerm.rankUpTerm_value = new int[0];
			// The development working copy becomes a blank title with uid_ -1. Its origin_ is this
			// throwaway object, so gains added to it before a real Copy_develGameData reach no
			// owned title.
			GameData.Copy_develGameData(new GameData());
		}

		//---- tables

		private static GenerationData[] LoadGenerations()
		{
			List<Dictionary<string, string>> rows = ReadRows("generation.tsv");
			GenerationData[] table = new GenerationData[rows.Count];
			for (int i = 0; i < rows.Count; i++) {
				Dictionary<string, string> r = rows[i];
				GenerationData d = new GenerationData();
				// The id is the row's position among the non-blank lines, so the table rows must
				// stay in id order.
				d.id_ = i;
				d.name_ = r["name"];
				table[i] = d;
			}
			return table;
		}

		private static MapchipData[] LoadMapchips()
		{
			List<Dictionary<string, string>> rows = ReadRows("mapchip.tsv");
			MapchipData[] table = new MapchipData[rows.Count];
			for (int i = 0; i < rows.Count; i++) {
				Dictionary<string, string> r = rows[i];
				MapchipData d = new MapchipData();
				d.id_ = i;
				d.name_ = r["name"];
				d.seb_ = Int(r, "seb");
				d.flag_ = Int(r, "flag");
				d.buildAreaInfo_ = Int(r, "buildArea");
				d.buildLayoutPattern_ = Int(r, "layout");
				// Each of these cells holds a small table of rows separated by ';'. Example:
				// "1,2;3,4" gives {{1,2},{3,4}}.
				d.offPos_ = IntTable(r, "offPos");
				d.depthOption_ = IntTable(r, "depth");
				table[i] = d;
			}
			return table;
		}

		private static AttackData[] LoadAttacks()
		{
			List<Dictionary<string, string>> rows = ReadRows("attack.tsv");
			AttackData[] table = new AttackData[rows.Count];
			for (int i = 0; i < rows.Count; i++) {
				Dictionary<string, string> r = rows[i];
				AttackData d = new AttackData();
				d.id_ = i;
				// The four columns are stored in the order AttackData.atk_range_ expects: x, y,
				// width, height.
				d.atk_range_ = new int[] { Int(r, "x"), Int(r, "y"), Int(r, "w"), Int(r, "h") };
				table[i] = d;
			}
			return table;
		}

		private static ActData[] LoadActs()
		{
			List<Dictionary<string, string>> rows = ReadRows("act.tsv");
			ActData[] table = new ActData[rows.Count];
			for (int i = 0; i < rows.Count; i++) {
				Dictionary<string, string> r = rows[i];
				// Actions get no id_. GetActData finds one by a linear search on the chara and act
				// pair and returns the first match, so a later row with the same pair is never
				// found.
				ActData d = new ActData();
				d.chara_ = Int(r, "chara");
				d.act_ = Int(r, "act");
				d.attackId_ = Int(r, "attack");
				table[i] = d;
			}
			return table;
		}

		private static ActChara[] LoadActCharas()
		{
			List<Dictionary<string, string>> rows = ReadRows("actchara.tsv");
			ActChara[] table = new ActChara[rows.Count];
			for (int i = 0; i < rows.Count; i++) {
				Dictionary<string, string> r = rows[i];
				ActChara d = new ActChara();
				d.id_ = i;
				d.name_ = r["name"];
				d.nameLogoIndex_ = Int(r, "logo");
				d.state_ = Int(r, "state");
				table[i] = d;
			}
			return table;
		}

		private static BaseGameData[] LoadBaseGames()
		{
			List<Dictionary<string, string>> rows = ReadRows("basegame.tsv");
			BaseGameData[] table = new BaseGameData[rows.Count];
			// The special kinds are cleared before the loop, so a reload whose table lacks a kind
			// leaves that kind null instead of keeping the old object.
			BaseGameData.gameData_ufo = null;
			BaseGameData.gameData_drive = null;
			BaseGameData.gameData_race = null;
			BaseGameData.gameData_shoting = null;
			BaseGameData.gameData_tmUse = null;
			for (int i = 0; i < rows.Count; i++) {
				Dictionary<string, string> r = rows[i];
				BaseGameData d = new BaseGameData();
				d.id_ = i;
				d.name_ = r["name"];
				d.nameInitSet_ = r["nameInit"];
				d.explain_ = r["explain"];
				d.icon_ = Int(r, "icon");
				d.flag_ = Int(r, "flag");
				d.playHow_ = Int(r, "playHow");
				d.playInfo_ = Int(r, "playInfo");
				d.buildType_ = Int(r, "buildType");
				d.buildTabType_ = Int(r, "buildTab");
				d.mapchipDataId_ = Int(r, "mapchip");
				d.preparation_ = Int(r, "preparation");
				d.infoType_ = Int(r, "infoType");
				d.infoTypeIndex_ = Int(r, "infoIndex");
				// The list length comes from the cell. GetPlainGameData copies 5 params and 6
				// generation popularities from this kind, so these cells need at least that many
				// values.
				d.param_ = IntList(r, "params");
				d.dataParam_ = IntList(r, "dataParams");
				d.generationPopular_ = IntList(r, "genePopular");
				d.gameRoomUpValue_ = IntList(r, "roomUp");
				d.hscNeedParamId_ = Int(r, "hscParam");
				d.develCapacity_ = Int(r, "develCapacity");
				d.startNum_ = Int(r, "startNum");
				d.state_ = Int(r, "state");
				// Each row must have a "special" cell, even if it is empty. Values other than the
				// five names, including "", match no case. If two rows name the same kind, the
				// later row wins.
				switch (r["special"]) {
				case "ufo":
					BaseGameData.gameData_ufo = d;
					break;
				case "drive":
					BaseGameData.gameData_drive = d;
					break;
				case "race":
					BaseGameData.gameData_race = d;
					break;
				case "shoting":
					BaseGameData.gameData_shoting = d;
					break;
				case "tmUse":
					BaseGameData.gameData_tmUse = d;
					break;
				}
				table[i] = d;
			}
			return table;
		}

		private static ItemData[] LoadItems()
		{
			List<Dictionary<string, string>> rows = ReadRows("item.tsv");
			ItemData[] table = new ItemData[rows.Count];
			// Cleared first for the same reason as the special kinds. If several rows are flagged
			// as the trophy, the last one is kept.
			ItemData.itemData_trophy_ = null;
			for (int i = 0; i < rows.Count; i++) {
				Dictionary<string, string> r = rows[i];
				ItemData d = new ItemData();
				d.id_ = i;
				d.name_ = r["name"];
				d.explain_ = r["explain"];
				d.icon_ = Int(r, "icon");
				d.flag_ = Int(r, "flag");
				d.price_ = Int(r, "price");
				d.rankShop_ = Int(r, "rankShop");
				d.develGenreCost_ = Int(r, "develCost");
				d.develGenerationPopular_ = IntList(r, "develGene");
				d.develGenderPopular_ = IntList(r, "develGender");
				d.tenantItemUp_ = IntList(r, "tenantUp");
				d.tmJoinPrizeLv_ = Int(r, "tmPrizeLv");
				d.ufoItemType_ = Int(r, "ufoType");
				d.ufoItemGetParam_ = IntList(r, "ufoGet");
				d.ufoParam_ = IntList(r, "ufoParam");
				d.haveNum_ = Int(r, "haveNum");
				// Any nonzero value counts as true.
				d.isAutoStock_ = Int(r, "autoStock") != 0;
				if (Int(r, "trophy") != 0) {
					ItemData.itemData_trophy_ = d;
				}
				table[i] = d;
			}
			return table;
		}

		private static GuestData[] LoadGuests(int baseGameNum, int itemNum)
		{
			List<Dictionary<string, string>> rows = ReadRows("guest.tsv");
			GuestData[] table = new GuestData[rows.Count];
			for (int i = 0; i < rows.Count; i++) {
				Dictionary<string, string> r = rows[i];
				GuestData d = new GuestData();
				d.id_ = i;
				d.name_ = r["name"];
				d.charaType_ = Int(r, "charaType");
				d.hero_ = Int(r, "hero") != 0;
				d.gender_ = Int(r, "gender");
				d.generation_ = Int(r, "generation");
				d.faceImg_ = Int(r, "faceImg");
				d.faceIndex_ = Int(r, "faceIndex");
				d.bodyImg_ = Int(r, "bodyImg");
				d.tmUseChara_ = Int(r, "tmUseChara");
				d.tmJoinCommentId_ = Int(r, "tmJoinComment");
				// The pair is stored as {group, order}.
				d.appearActGroup_ = new int[] { Int(r, "appearGroup"), Int(r, "appearOrder") };
				d.execsScript_appear = r["script"];
				d.playMoney_ = Int(r, "playMoney");
				d.salary_ = Int(r, "salary");
				// Slot 0 is always 0, and the two table clerk values go to slots 1 and 2.
				d.clerkData_ = new int[] { 0, Int(r, "clerk1"), Int(r, "clerk2") };
				d.grCost_ = Int(r, "grCost");
				d.actJoinCost_ = Int(r, "actJoinCost");
				d.tmEva_ = Int(r, "tmEva");
				d.state_ = Int(r, "state");
				d.gameLv_ = Int(r, "lv");
				// Experience starts at three zeros, and none of it comes from the table.
				d.exp_ = new int[3];
				d.param_ = IntList(r, "params");
				d.medal_ = new int[] { Int(r, "medal") };
				d.uniform_ = Int(r, "uniform");
				d.clerkPopular_ = Int(r, "clerkPopular");
				// goodFriend_ and goodFriend_appearWin_ are sized to the guest count. Because
				// guest ids are row positions, goodFriend_[other.id_] in
				// ActivityData.AddBonusValue stays in range. gameFavor_ gets one slot per machine
				// kind and ufoGetItem_ one slot per item.
				d.gameFavor_ = new int[baseGameNum];
				d.goodFriend_ = new int[rows.Count];
				d.goodFriend_appearWin_ = new bool[rows.Count];
				d.ufoGetItem_ = new bool[itemNum];
				d.tmInfo_ = new int[2];
				d.tmResult_ = new int[2];
				table[i] = d;
			}
			return table;
		}

		private static HscData[] LoadHscs()
		{
			List<Dictionary<string, string>> rows = ReadRows("hsc.tsv");
			HscData[] table = new HscData[rows.Count];
			for (int i = 0; i < rows.Count; i++) {
				Dictionary<string, string> r = rows[i];
				HscData d = new HscData();
				d.id_ = i;
				d.game_ = Int(r, "game");
				d.purpose_ = Int(r, "purpose");
				d.purposeStep_ = Int(r, "purposeStep");
				d.cost_ = Int(r, "cost");
				d.costStep_ = Int(r, "costStep");
				table[i] = d;
			}
			return table;
		}

		private static TMData[] LoadTournaments()
		{
			List<Dictionary<string, string>> rows = ReadRows("tm.tsv");
			TMData[] table = new TMData[rows.Count];
			for (int i = 0; i < rows.Count; i++) {
				Dictionary<string, string> r = rows[i];
				TMData d = new TMData();
				d.id_ = i;
				d.name_ = r["name"];
				d.explain_ = r["explain"];
				d.type_ = Int(r, "type");
				d.dispRank_ = Int(r, "dispRank");
				d.joinCost_ = Int(r, "joinCost");
				d.month_ = Int(r, "month");
				d.entry_type_ = Int(r, "entryType");
				d.entry_value_ = IntList(r, "entryValues");
				// Any nonzero value makes the tournament a single match.
				d.oneMatch_ = Int(r, "oneMatch") != 0;
				d.ntmGuestData_ = IntList(r, "members");
				d.ntmChara_ = IntList(r, "charas");
				// Player names are comma-separated strings and are not parsed as numbers.
				d.ntmPlayerName_ = StrList(r, "players");
				d.lv_ = IntList(r, "lv");
				d.lvUpAdd_ = Int(r, "lvUpAdd");
				d.victoryMoney_ = Int(r, "money");
				d.victoryHeart_ = Int(r, "heart");
				d.victoryPopular_ = Int(r, "popular");
				d.prizeGuest_ = Int(r, "prizeGuest");
				d.rankUp_ = Int(r, "rankUp");
				d.tmJoinPrizeLv_ = Int(r, "prizeLv");
				d.execsScript_prize_ = r["script"];
				d.state_ = Int(r, "state");
				table[i] = d;
			}
			return table;
		}

		private static TMBonusData[] LoadTmBonuses()
		{
			List<Dictionary<string, string>> rows = ReadRows("tmbonus.tsv");
			TMBonusData[] table = new TMBonusData[rows.Count];
			for (int i = 0; i < rows.Count; i++) {
				Dictionary<string, string> r = rows[i];
				TMBonusData d = new TMBonusData();
				d.id_ = i;
				d.prize_type_ = Int(r, "prizeType");
				d.prize_dataId_ = Int(r, "prizeId");
				d.prize_num_ = Int(r, "prizeNum");
				d.needPoint_ = Int(r, "needPoint");
				d.state_ = Int(r, "state");
				table[i] = d;
			}
			return table;
		}

		private static SpCornerData[] LoadSpCorners()
		{
			List<Dictionary<string, string>> rows = ReadRows("spcorner.tsv");
			SpCornerData[] table = new SpCornerData[rows.Count];
			for (int i = 0; i < rows.Count; i++) {
				Dictionary<string, string> r = rows[i];
				SpCornerData d = new SpCornerData();
				d.id_ = i;
				d.name_ = r["name"];
				d.flag_ = Int(r, "flag");
				d.efValue1_ = Int(r, "ef1");
				d.efValue2_ = Int(r, "ef2");
				d.tenantList_ = IntList(r, "tenants");
				d.state_ = Int(r, "state");
				table[i] = d;
			}
			return table;
		}

		private static ActivityData[] LoadActivities()
		{
			List<Dictionary<string, string>> rows = ReadRows("activity.tsv");
			ActivityData[] table = new ActivityData[rows.Count];
			for (int i = 0; i < rows.Count; i++) {
				Dictionary<string, string> r = rows[i];
				ActivityData d = new ActivityData();
				d.id_ = i;
				d.name_ = r["name"];
				d.explain_ = r["explain"];
				d.icon_ = Int(r, "icon");
				d.appearRank_ = Int(r, "appearRank");
				d.cost_ = Int(r, "cost");
				// Per ActivityData, this list is a {kind, amount} pair. An empty "items" cell
				// below gives an empty array, not null.
				d.effect_ = IntList(r, "effect");
				d.discoverDevelItem_ = IntList(r, "items");
				d.dispFukidashiType_ = Int(r, "fukidashi");
				d.dispPattern_ = Int(r, "dispPattern");
				d.vacationEffect_ = Int(r, "vacationEffect");
				d.state_ = Int(r, "state");
				table[i] = d;
			}
			return table;
		}

		private static RankUpTerm[] LoadRankUpTerms()
		{
			List<Dictionary<string, string>> rows = ReadRows("rankup.tsv");
			RankUpTerm[] table = new RankUpTerm[rows.Count];
			for (int i = 0; i < rows.Count; i++) {
				Dictionary<string, string> r = rows[i];
				RankUpTerm d = new RankUpTerm();
				// Row n holds the terms for rank n, and the terms and their values are two
				// parallel lists.
				d.rank_ = i;
				d.terms_ = IntList(r, "terms");
				d.termValues_ = IntList(r, "values");
				table[i] = d;
			}
			return table;
		}

		//---- cells

		private static int Int(Dictionary<string, string> row, string column)
		{
			// A missing column throws KeyNotFoundException. A cell that is "" or not an integer,
			// such as "1.5", throws FormatException.
			return int.Parse(row[column]);
		}

		private static int[] IntList(Dictionary<string, string> row, string column)
		{
			return ParseInts(row[column]);
		}

		private static int[] ParseInts(string cell)
		{
			// An empty cell gives an empty array, not {0}.
			if (cell.Length == 0) {
				return new int[0];
			}
			// Each part is trimmed before parsing, so "3, 5" gives {3,5}. "3,,5" throws, because
			// its middle part is "".
			string[] parts = cell.Split(',');
			int[] values = new int[parts.Length];
			for (int i = 0; i < parts.Length; i++) {
				values[i] = int.Parse(parts[i].Trim());
			}
			return values;
		}

		private static int[][] IntTable(Dictionary<string, string> row, string column)
		{
			string cell = row[column];
			if (cell.Length == 0) {
				// An empty cell gives zero rows.
				return new int[0][];
			}
			// Each row goes through ParseInts. A trailing ';' leaves "" as the last part, so
			// "1,2;" gives {{1,2},{}} rather than throwing.
			string[] parts = cell.Split(';');
			int[][] values = new int[parts.Length][];
			for (int i = 0; i < parts.Length; i++) {
				values[i] = ParseInts(parts[i].Trim());
			}
			return values;
		}

		private static string[] StrList(Dictionary<string, string> row, string column)
		{
			string cell = row[column];
			// An empty cell gives an empty array.
			if (cell.Length == 0) {
				return new string[0];
			}
			// Parts are only trimmed, so "a, b" gives {"a","b"}, and "a,,b" keeps an empty string
			// in the middle.
			string[] parts = cell.Split(',');
			for (int i = 0; i < parts.Length; i++) {
				parts[i] = parts[i].Trim();
			}
			return parts;
		}
	}
}
