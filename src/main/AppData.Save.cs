/*
 * AppData: the game's life cycle and its saves. The system save (options, slot headers, high
 * score) and the game save are framework Property records written through the storage stand-in:
 * "sys.sav", "save.sav" (the player's save) and "auto.sav" (written when the app pauses); the
 * service's own blobs go to "service.sav" and "service_game.sav". The game save holds, next to
 * the ints/longs/strings of save_, one byte block per part of the running game (SAVEB_*): the
 * runtime state of the data tables, UserData, the camera, the map and the people in the store.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using kairo.unity.util;
using kairo.unity.form;
using kairo.unity.system;
using game;

namespace main
{
	public partial class AppData
	{
		/** Storage records */
		public const string RECORD_SYSTEM		= "sys.sav";
		public const string RECORD_SAVE			= "save.sav";
		public const string RECORD_AUTO			= "auto.sav";
		public const string RECORD_SERVICE		= "service.sav";
		public const string RECORD_SERVICE_GAME	= "service_game.sav";

		/** Layout version of the game save (save_.ints[SAVEI_SAVEDATA_VERSION]) */
		public const int SAVEDATA_VERSION = 1;

		/** Size of eventNum_: the talk events 0..172 and the news events 200..219 */
		public const int EVENTNUM_MAX = EVENT_NEWS_INIT_HSC + 1;

		/** Money of a new game */
		public const long START_MONEY = 10000;

		/** Volume level of a new system save (0..3) */
		private const int DEFAULT_SOUND_LEVEL = 2;

		/**
		 * The stand-in's Property has no props: the event counts (SAVEP_EVENT_NUM) go into the
		 * byte block SAVEB_END + SAVEP_EVENT_NUM, after the SAVEB_* blocks.
		 */
		private const int SAVE_BYTES_COUNT = SAVEB_END + SAVEP_END;

		/** Options kept as shared touch values by the config screen: {touch key, sysSave_.ints index} */
		private static readonly int[][] CONFIG_SYSSAVE = {
			new int[] { 0x80000, SYSSAVEI_BGM_LEVEL },
			new int[] { 0x90000, SYSSAVEI_SE_LEVEL },
			new int[] { 0xB0000, SYSSAVEI_SCREEN_ORIENTATION },
			new int[] { 0xC0000, SYSSAVEI_PADMODE },
		};

		/** Any form reads and writes the touch values (they are shared by every form) */
		private static readonly FormBase touchValues_ = new FormBase(FORMID_SUB);

		#region System save
		/// <summary>Reads sys.sav, or starts a new system save when there is none; the options go back to the touch values.</summary>
		public void LoadSystem()
		{
			byte[] bytes = Storage.Read(RECORD_SYSTEM);
			if (bytes != null) {
				sysSave_ = Storage.FromBytes(bytes);
			} else {
				sysSave_ = new Property(SYSSAVEI_END, SYSSAVEL_END, SYSSAVES_END, SYSSAVEB_END);
				sysSave_.ints[SYSSAVEI_VER] = APPLI_VERSION;
				sysSave_.ints[SYSSAVEI_BGM_LEVEL] = DEFAULT_SOUND_LEVEL;
				sysSave_.ints[SYSSAVEI_SE_LEVEL] = DEFAULT_SOUND_LEVEL;
				sysSave_.strs[SYSSAVES_ERROR] = "";
			}
			foreach (int[] option in CONFIG_SYSSAVE) {
				touchValues_.SetTouchValue(option[0], sysSave_.ints[option[1]]);
			}
		}

		/// <summary>Writes sys.sav (with the options from the touch values) and the service's system blob. Throws when it cannot.</summary>
		public void SaveSystem()
		{
			foreach (int[] option in CONFIG_SYSSAVE) {
				sysSave_.ints[option[1]] = touchValues_.GetTouchValue(option[0], sysSave_.ints[option[1]]);
			}
			sysSave_.ints[SYSSAVEI_VER] = APPLI_VERSION;
			byte[] bytes = Storage.ToBytes(sysSave_);
			if (bytes.Length > RSSYS_SIZE_SYSSAME) {
				throw new IOException("system save too large: " + bytes.Length);
			}
			Storage.Write(RECORD_SYSTEM, bytes);
			KairoBase service = KairoBase.GetBase();
			if (service != null) {
				MemoryStream stream = new MemoryStream();
				service.WriteSystem(stream);
				Storage.Write(RECORD_SERVICE, stream.ToArray());
			}
		}
		#endregion

		#region Game life cycle
		public bool ExistsGameSave()
		{
			return Storage.Exists(RECORD_SAVE) || Storage.Exists(RECORD_AUTO);
		}

		/// <summary>A fresh game: the tables at their start values, a new UserData state, a new save_ with the start date and money.</summary>
		public void NewGame()
		{
			data.DataLoader.LoadAll(this);
			UserData.GetInstance().Init();
			// Nothing else opens the menus: a new store has them all, each marked new until first chosen.
			UserData.GetInstance().OnEventFlg(UserData.EVENTFLG_MENU_ASSOCIATION | UserData.EVENTFLG_MENU_ASSOCIATION_NEW
				| UserData.EVENTFLG_MENU_HIGHSCORE | UserData.EVENTFLG_MENU_HIGHSCORE_NEW
				| UserData.EVENTFLG_MENU_RIVAL | UserData.EVENTFLG_MENU_RIVAL_NEW
				| UserData.EVENTFLG_MENU_GAMEROOM | UserData.EVENTFLG_MENU_GAMEROOM_NEW
				| UserData.EVENTFLG_MENU_DEVELOP | UserData.EVENTFLG_MENU_DEVELOP_NEW
				| UserData.EVENTFLG_MENU_SHOP | UserData.EVENTFLG_MENU_SHOP_NEW);
			// The store opens with startNum_ copies of the start titles in stock.
			foreach (data.BaseGameData bgd in baseGameData_) {
				if (bgd.startNum_ > 0) {
					data.GameData gd = data.BaseGameData.GetGame(bgd.id_);
					gd.num_ = bgd.startNum_;
					gd.new_ = false;
				}
			}
			save_ = new Property(SAVEI_END, SAVEL_END, SAVES_END, SAVE_BYTES_COUNT);
			save_.ints[SAVEI_SAVEVER] = APPLI_VERSION;
			save_.ints[SAVEI_SAVEDATA_VERSION] = SAVEDATA_VERSION;
			save_.ints[SAVEI_YEAR] = 0;
			save_.ints[SAVEI_MONTH] = 0;
			save_.ints[SAVEI_WEEK] = 0;
			save_.lngs[SAVEL_MONEY] = START_MONEY;
			save_.strs[SAVES_NAME] = "";
			eventNum_ = new int[EVENTNUM_MAX];
			delayEvents_ = new java.util.Vector();
			popupScriptBuffer_ = new java.util.Vector();
			KairoBase.GetBase()?.NewGame(true);
		}

		/// <summary>Writes the running game to save.sav (auto: auto.sav) and updates the slot header in the system save. Throws when it cannot.</summary>
		public void SaveGame(bool auto)
		{
			saveLine_ = 1;
			UserData udat = UserData.GetInstance();
			SaveCodec codec = new SaveCodec(this);
			save_.ints[SAVEI_SAVEVER] = APPLI_VERSION;
			save_.ints[SAVEI_SAVEDATA_VERSION] = SAVEDATA_VERSION;
			byte[][] blocks = new byte[SAVE_BYTES_COUNT][];
			saveLine_ = 2;
			blocks[SAVEB_DELAY_EVENTS]		= codec.WriteValue(delayEvents_);
			blocks[SAVEB_ACTCHARADATA]		= codec.WriteRows(actChara_);
			blocks[SAVEB_ACTIVITYDATA]		= codec.WriteRows(activityData_);
			blocks[SAVEB_BASEGAMEDATA]		= codec.WriteRows(baseGameData_);
			blocks[SAVEB_GUESTDATA]			= codec.WriteRows(guestData_);
			blocks[SAVEB_HSCDATA]			= codec.WriteRows(hscData_);
			blocks[SAVEB_ITEMDATA]			= codec.WriteRows(itemData_);
			blocks[SAVEB_TMDATA]			= codec.WriteRows(tmData_);
			blocks[SAVEB_TMBONUSDATA]		= codec.WriteRows(tmBonusData_);
			blocks[SAVEB_SPCORNERDATA]		= codec.WriteRows(spCornerData_);
			blocks[SAVEB_GENERATIONDATA]	= codec.WriteRows(generationData_);
			saveLine_ = 3;
			blocks[SAVEB_USERDATA]			= codec.WriteRows(new object[] { udat });
			saveLine_ = 4;
			blocks[SAVEB_CAMERA]			= codec.WriteValue(camera);
			blocks[SAVEB_MAP]				= codec.WriteValue(mapchip_);
			blocks[SAVEB_HUMAN]				= codec.WriteValue(humans_);
			blocks[SAVEB_GROUP]				= codec.WriteValue(groups_);
			blocks[SAVEB_GAMEDATA]			= codec.WriteValue(udat.gameDataList_);
			blocks[SAVEB_GAMEMACHINE]		= codec.WriteValue(udat.gameMachineList_);
			blocks[SAVEB_END + SAVEP_EVENT_NUM] = codec.WriteValue(eventNum_);
			save_.bytes = blocks;
			saveLine_ = 5;
			Storage.Write(auto ? RECORD_AUTO : RECORD_SAVE, Storage.ToBytes(save_));
			saveLine_ = 6;
			KairoBase service = KairoBase.GetBase();
			if (service != null) {
				MemoryStream stream = new MemoryStream();
				service.WriteGame(stream);
				Storage.Write(RECORD_SERVICE_GAME, stream.ToArray());
			}
			saveLine_ = 7;
			// Slot header: when, whose shop, how much money.
			int minutes = (int)(DateTimeOffset.UtcNow.ToUnixTimeSeconds() / 60);
			string money = CommaSeparate(save_.lngs[SAVEL_MONEY]);
			if (auto) {
				sysSave_.ints[SYSSAVEI_AUTO1_DATE] = minutes;
				sysSave_.strs[SYSSAVES_AUTO1_NAME] = save_.strs[SAVES_NAME];
				sysSave_.strs[SYSSAVES_AUTO1_MONEY] = money;
				sysSave_.ints[SYSSAVEI_CURRENT_SAVE] = RSSYS_AUTO1;
			} else {
				sysSave_.ints[SYSSAVEI_SAVE1_DATE] = minutes;
				sysSave_.strs[SYSSAVES_SAVE1_NAME] = save_.strs[SAVES_NAME];
				sysSave_.strs[SYSSAVES_SAVE1_MONEY] = money;
				sysSave_.ints[SYSSAVEI_CURRENT_SAVE] = RSSYS_SAVE1;
			}
			SaveSystem();
			saveLine_ = 0;
		}

		/// <summary>Reads the game save back (save.sav, else auto.sav); false when there is none.</summary>
		public bool LoadGame()
		{
			byte[] bytes = Storage.Read(RECORD_SAVE) ?? Storage.Read(RECORD_AUTO);
			if (bytes == null) {
				return false;
			}
			Property save = Storage.FromBytes(bytes);
			// Fresh objects first; the saved state is then read into them.
			data.DataLoader.LoadAll(this);
			UserData udat = UserData.GetInstance();
			udat.Init();
			SaveCodec codec = new SaveCodec(this);
			byte[][] blocks = save.bytes;
			delayEvents_ = (java.util.Vector)codec.ReadValue(blocks[SAVEB_DELAY_EVENTS]);
			codec.ReadRows(blocks[SAVEB_ACTCHARADATA], actChara_);
			codec.ReadRows(blocks[SAVEB_ACTIVITYDATA], activityData_);
			codec.ReadRows(blocks[SAVEB_BASEGAMEDATA], baseGameData_);
			codec.ReadRows(blocks[SAVEB_GUESTDATA], guestData_);
			codec.ReadRows(blocks[SAVEB_HSCDATA], hscData_);
			codec.ReadRows(blocks[SAVEB_ITEMDATA], itemData_);
			codec.ReadRows(blocks[SAVEB_TMDATA], tmData_);
			codec.ReadRows(blocks[SAVEB_TMBONUSDATA], tmBonusData_);
			codec.ReadRows(blocks[SAVEB_SPCORNERDATA], spCornerData_);
			codec.ReadRows(blocks[SAVEB_GENERATIONDATA], generationData_);
			codec.ReadRows(blocks[SAVEB_USERDATA], new object[] { udat });
			camera		= (Camera)codec.ReadValue(blocks[SAVEB_CAMERA]);
			mapchip_	= (Mapchip[][])codec.ReadValue(blocks[SAVEB_MAP]);
			humans_		= (java.util.Vector)codec.ReadValue(blocks[SAVEB_HUMAN]);
			groups_		= (java.util.Vector)codec.ReadValue(blocks[SAVEB_GROUP]);
			udat.gameDataList_		= (java.util.Vector)codec.ReadValue(blocks[SAVEB_GAMEDATA]);
			udat.gameMachineList_	= (java.util.Vector)codec.ReadValue(blocks[SAVEB_GAMEMACHINE]);
			eventNum_	= (int[])codec.ReadValue(blocks[SAVEB_END + SAVEP_EVENT_NUM]);
			popupScriptBuffer_ = new java.util.Vector();
			save.bytes = new byte[SAVE_BYTES_COUNT][];
			save_ = save;
			byte[] service = Storage.Read(RECORD_SERVICE_GAME);
			if (service != null) {
				KairoBase.GetBase()?.LoadGame(new MemoryStream(service));
			}
			return true;
		}

		/// <summary>Deletes the game saves and clears their slot headers.</summary>
		public void DeleteGame()
		{
			foreach (string record in new string[] { RECORD_SAVE, RECORD_AUTO, RECORD_SERVICE_GAME }) {
				if (Storage.Exists(record)) {
					Storage.Delete(record);
				}
			}
			sysSave_.ints[SYSSAVEI_SAVE1_DATE] = 0;
			sysSave_.ints[SYSSAVEI_AUTO1_DATE] = 0;
			sysSave_.strs[SYSSAVES_SAVE1_NAME] = null;
			sysSave_.strs[SYSSAVES_SAVE1_MONEY] = null;
			sysSave_.strs[SYSSAVES_AUTO1_NAME] = null;
			sysSave_.strs[SYSSAVES_AUTO1_MONEY] = null;
			sysSave_.ints[SYSSAVEI_CURRENT_SAVE] = 0;
			SaveSystem();
		}
		#endregion

		#region Save codec
		/// <summary>
		/// Writes and reads the game's objects by their instance fields. One codec is used
		/// for all the blocks of one save, in the same order on writing and reading, so that an
		/// object met in several blocks (a machine on the map and in the machine list) comes back
		/// as one object. Rows of the data tables are written as references (table, index), their
		/// own state only in their table's block. Framework objects (images, sprite sheets, forms)
		/// are not saved: such a field keeps what the object's constructor gave it.
		/// </summary>
		private class SaveCodec
		{
			private const byte T_NULL = 0, T_REF = 1, T_ROW = 2, T_OBJ = 3, T_ARRAY = 4, T_LIST = 5, T_SKIP = 6;
			private const byte T_INT = 10, T_LONG = 11, T_BOOL = 12, T_STRING = 13, T_FLOAT = 14, T_DOUBLE = 15;
			private const byte T_BYTE = 16, T_SHORT = 17, T_CHAR = 18, T_ENUM = 19, T_JINTEGER = 20;

			/** A read value that the save did not hold (the field keeps its value) */
			private static readonly object SKIP = new object();

			private static readonly Dictionary<Type, Dictionary<string, FieldInfo>> fieldsOf_ = new Dictionary<Type, Dictionary<string, FieldInfo>>();

			/** The data tables, numbered for the row references */
			private readonly Array[] tables_;
			private readonly Dictionary<object, int[]> rows_ = new Dictionary<object, int[]>(ReferenceEqualityComparer.Instance);

			/** Writing: objects and names met so far */
			private readonly Dictionary<object, int> ids_ = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
			private readonly Dictionary<string, int> names_ = new Dictionary<string, int>();

			/** Reading: the same, by number */
			private readonly List<object> objects_ = new List<object>();
			private readonly List<string> nameList_ = new List<string>();

			private BinaryWriter w_;
			private BinaryReader r_;

			public SaveCodec(AppData apdat)
			{
				tables_ = new Array[] {
					apdat.actChara_, apdat.activityData_, apdat.baseGameData_, apdat.guestData_, apdat.hscData_,
					apdat.itemData_, apdat.tmData_, apdat.tmBonusData_, apdat.spCornerData_, apdat.generationData_,
					apdat.mapchipData_, apdat.rankUpTerm_, apdat.actData_, apdat.attackData_,
				};
				for (int t = 0; t < tables_.Length; t++) {
					if (tables_[t] == null) {
						continue;
					}
					for (int i = 0; i < tables_[t].Length; i++) {
						object row = tables_[t].GetValue(i);
						if (row != null) {
							rows_[row] = new int[] { t, i };
						}
					}
				}
			}

			#region Writing
			/// <summary>One value as a block.</summary>
			public byte[] WriteValue(object v)
			{
				MemoryStream stream = Begin();
				Write(v);
				return End(stream);
			}

			/// <summary>The fields of each object of a table (or of one object), as a block.</summary>
			public byte[] WriteRows(IList rows)
			{
				MemoryStream stream = Begin();
				w_.Write(rows == null ? -1 : rows.Count);
				if (rows != null) {
					foreach (object row in rows) {
						WriteFields(row);
					}
				}
				return End(stream);
			}

			private MemoryStream Begin()
			{
				MemoryStream stream = new MemoryStream();
				w_ = new BinaryWriter(stream, Encoding.UTF8);
				return stream;
			}

			private byte[] End(MemoryStream stream)
			{
				w_.Flush();
				w_ = null;
				return stream.ToArray();
			}

			private void WriteName(string name)
			{
				if (names_.TryGetValue(name, out int index)) {
					w_.Write(index);
				} else {
					names_[name] = names_.Count;
					w_.Write(-1);
					w_.Write(name);
				}
			}

			private void WriteFields(object o)
			{
				Dictionary<string, FieldInfo> fields = FieldsOf(o.GetType());
				w_.Write(fields.Count);
				foreach (KeyValuePair<string, FieldInfo> f in fields) {
					WriteName(f.Key);
					Write(f.Value.GetValue(o));
				}
			}

			private void Write(object v)
			{
				if (v == null) { w_.Write(T_NULL); return; }
				Type type = v.GetType();
				if (type.IsEnum) {
					w_.Write(T_ENUM);
					WriteName(type.FullName);
					w_.Write(Convert.ToInt64(v));
					return;
				}
				switch (v) {
					case int i:		w_.Write(T_INT); w_.Write(i); return;
					case long l:	w_.Write(T_LONG); w_.Write(l); return;
					case bool b:	w_.Write(T_BOOL); w_.Write(b); return;
					case string s:	w_.Write(T_STRING); w_.Write(s); return;
					case float f:	w_.Write(T_FLOAT); w_.Write(f); return;
					case double d:	w_.Write(T_DOUBLE); w_.Write(d); return;
					case byte by:	w_.Write(T_BYTE); w_.Write(by); return;
					case short sh:	w_.Write(T_SHORT); w_.Write(sh); return;
					case char c:	w_.Write(T_CHAR); w_.Write((int)c); return;
					case java.lang.JInteger ji:	w_.Write(T_JINTEGER); w_.Write(ji.IntValue()); return;
				}
				if (rows_.TryGetValue(v, out int[] row)) {
					w_.Write(T_ROW);
					w_.Write(row[0]);
					w_.Write(row[1]);
					return;
				}
				if (ids_.TryGetValue(v, out int id)) {
					w_.Write(T_REF);
					w_.Write(id);
					return;
				}
				if (type.IsArray && type.GetArrayRank() == 1) {
					ids_[v] = ids_.Count;
					Array array = (Array)v;
					w_.Write(T_ARRAY);
					WriteName(type.GetElementType().FullName);
					w_.Write(array.Length);
					foreach (object e in array) {
						Write(e);
					}
					return;
				}
				if (IsList(type)) {
					ids_[v] = ids_.Count;
					w_.Write(T_LIST);
					WriteName(type.FullName);
					List<object> items = new List<object>();
					foreach (object e in (IEnumerable)v) {
						items.Add(e);
					}
					w_.Write(items.Count);
					foreach (object e in items) {
						Write(e);
					}
					return;
				}
				if (IsGameObject(type)) {
					ids_[v] = ids_.Count;
					w_.Write(T_OBJ);
					WriteName(type.FullName);
					WriteFields(v);
					return;
				}
				w_.Write(T_SKIP);
			}
			#endregion

			#region Reading
			/// <summary>The value of a block written by WriteValue.</summary>
			public object ReadValue(byte[] block)
			{
				r_ = new BinaryReader(new MemoryStream(block), Encoding.UTF8);
				object v = Read();
				r_ = null;
				return v == SKIP ? null : v;
			}

			/// <summary>Reads a block written by WriteRows into the given objects (rows the save has beyond them are read and dropped).</summary>
			public void ReadRows(byte[] block, IList rows)
			{
				r_ = new BinaryReader(new MemoryStream(block), Encoding.UTF8);
				int count = r_.ReadInt32();
				for (int i = 0; i < count; i++) {
					ReadFields(rows != null && i < rows.Count ? rows[i] : null);
				}
				r_ = null;
			}

			private string ReadName()
			{
				int index = r_.ReadInt32();
				if (index >= 0) {
					return nameList_[index];
				}
				string name = r_.ReadString();
				nameList_.Add(name);
				return name;
			}

			/// <summary>Sets the saved fields that the object's type still has; o null drops them.</summary>
			private void ReadFields(object o)
			{
				int count = r_.ReadInt32();
				for (int i = 0; i < count; i++) {
					string name = ReadName();
					object v = Read();
					if (o == null || v == SKIP) {
						continue;
					}
					if (FieldsOf(o.GetType()).TryGetValue(name, out FieldInfo f)) {
						Set(f, o, v);
					}
				}
			}

			private static void Set(FieldInfo f, object o, object v)
			{
				if (v == null) {
					if (!f.FieldType.IsValueType) {
						f.SetValue(o, null);
					}
				} else if (f.FieldType.IsInstanceOfType(v)) {
					f.SetValue(o, v);
				} else if (f.FieldType.IsPrimitive && v is IConvertible) {
					f.SetValue(o, Convert.ChangeType(v, f.FieldType));
				}
			}

			private object Read()
			{
				byte tag = r_.ReadByte();
				switch (tag) {
					case T_NULL:		return null;
					case T_SKIP:		return SKIP;
					case T_INT:			return r_.ReadInt32();
					case T_LONG:		return r_.ReadInt64();
					case T_BOOL:		return r_.ReadBoolean();
					case T_STRING:		return r_.ReadString();
					case T_FLOAT:		return r_.ReadSingle();
					case T_DOUBLE:		return r_.ReadDouble();
					case T_BYTE:		return r_.ReadByte();
					case T_SHORT:		return r_.ReadInt16();
					case T_CHAR:		return (char)r_.ReadInt32();
					case T_JINTEGER:	return new java.lang.JInteger(r_.ReadInt32());
					case T_ENUM: {
						Type type = TypeOf(ReadName());
						long value = r_.ReadInt64();
						return type == null ? SKIP : Enum.ToObject(type, value);
					}
					case T_ROW: {
						int t = r_.ReadInt32();
						int i = r_.ReadInt32();
						Array table = tables_[t];
						return table != null && i < table.Length ? table.GetValue(i) : null;
					}
					case T_REF:
						return objects_[r_.ReadInt32()];
					case T_ARRAY: {
						Type element = TypeOf(ReadName());
						int length = r_.ReadInt32();
						Array array = Array.CreateInstance(element ?? typeof(object), length);
						objects_.Add(array);
						for (int i = 0; i < length; i++) {
							object e = Read();
							if (e != SKIP && (e == null ? !array.GetType().GetElementType().IsValueType : array.GetType().GetElementType().IsInstanceOfType(e))) {
								array.SetValue(e, i);
							}
						}
						return array;
					}
					case T_LIST: {
						Type type = TypeOf(ReadName());
						IEnumerable list = (IEnumerable)Create(type ?? typeof(java.util.Vector));
						objects_.Add(list);
						int count = r_.ReadInt32();
						MethodInfo add = list.GetType().GetMethod("Add");
						for (int i = 0; i < count; i++) {
							object e = Read();
							add.Invoke(list, new object[] { e == SKIP ? null : e });
						}
						return list;
					}
					case T_OBJ: {
						Type type = TypeOf(ReadName());
						object o = type == null ? null : Create(type);
						objects_.Add(o);
						ReadFields(o);
						return o;
					}
				}
				throw new InvalidDataException("bad save data tag " + tag);
			}

			private static readonly Dictionary<string, Type> types_ = new Dictionary<string, Type>();

			private static Type TypeOf(string name)
			{
				if (types_.TryGetValue(name, out Type type)) {
					return type;
				}
				type = typeof(AppData).Assembly.GetType(name) ?? Type.GetType(name);
				if (type == null) {
					foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies()) {
						type = a.GetType(name);
						if (type != null) {
							break;
						}
					}
				}
				types_[name] = type;
				return type;
			}

			/// <summary>
			/// A new object of the type: its parameterless constructor, else the constructor with
			/// the fewest parameters given default values, else a blank object.
			/// </summary>
			private static object Create(Type type)
			{
				ConstructorInfo[] ctors = type.GetConstructors(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				Array.Sort(ctors, (a, b) => a.GetParameters().Length - b.GetParameters().Length);
				foreach (ConstructorInfo ctor in ctors) {
					ParameterInfo[] ps = ctor.GetParameters();
					object[] args = new object[ps.Length];
					for (int i = 0; i < ps.Length; i++) {
						args[i] = ps[i].ParameterType.IsValueType ? Activator.CreateInstance(ps[i].ParameterType) : null;
					}
					try {
						return ctor.Invoke(args);
					} catch (TargetInvocationException) {
						// This constructor needs real arguments; try the next one.
					}
				}
				return RuntimeHelpers.GetUninitializedObject(type);
			}
			#endregion

			/// <summary>The instance fields that are saved (of the type and its bases; delegates left out), by name.</summary>
			private static Dictionary<string, FieldInfo> FieldsOf(Type type)
			{
				if (!fieldsOf_.TryGetValue(type, out Dictionary<string, FieldInfo> fields)) {
					fields = new Dictionary<string, FieldInfo>();
					for (Type t = type; t != null && t != typeof(object); t = t.BaseType) {
						foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
							if (!typeof(Delegate).IsAssignableFrom(f.FieldType) && !fields.ContainsKey(f.Name)) {
								fields[f.Name] = f;
							}
						}
					}
					fieldsOf_[type] = fields;
				}
				return fields;
			}

			/// <summary>java.util.Vector (any element type) or a List.</summary>
			private static bool IsList(Type type)
			{
				for (Type t = type; t != null; t = t.BaseType) {
					if (t.IsGenericType && (t.GetGenericTypeDefinition() == typeof(java.util.Vector<>) || t.GetGenericTypeDefinition() == typeof(List<>))) {
						return true;
					}
				}
				return false;
			}

			/// <summary>The game's own model objects (namespaces game and data, and the 3D vectors they hold).</summary>
			private static bool IsGameObject(Type type)
			{
				if (type == typeof(UserData) || typeof(FormBase).IsAssignableFrom(type) || typeof(Delegate).IsAssignableFrom(type)) {
					return false;
				}
				return type.Namespace == "game" || type.Namespace == "data" || type == typeof(kairo.unity.m3d4.util3d.Vector3D);
			}
		}
		#endregion
	}
}
