// Stand-in for the framework's sound player and its storage (not part of the game): sound is not
// played, each request is logged as one line; storage keeps named records as files in a folder.
using System.IO;
using System.Text;

namespace kairo.unity
{
	public static class Sound
	{
		public static void Play(string name, int volume, bool loop)
		{
			EventLog.Add("sound: " + (loop ? "loop " : "play ") + name + " volume " + volume);
		}

		public static void Stop() { EventLog.Add("sound: stop"); }
	}
}

namespace kairo.unity.util
{
	/// <summary>Named records kept as files in the folder of the setting KAIRO_SAVE_DIR (default: save beside the program).</summary>
	public static class Storage
	{
		public static string Folder()
		{
			return Settings.Get("KAIRO_SAVE_DIR", Path.Combine(System.AppContext.BaseDirectory, "save"));
		}

		private static string PathOf(string name) { return Path.Combine(Folder(), name); }

		public static bool Exists(string name) { return File.Exists(PathOf(name)); }

		public static void Delete(string name) { File.Delete(PathOf(name)); }

		/// <summary>The record's bytes, or null when there is none.</summary>
		public static byte[] Read(string name) { return Exists(name) ? File.ReadAllBytes(PathOf(name)) : null; }

		/// <summary>Writes the record; throws when it cannot be written.</summary>
		public static void Write(string name, byte[] data)
		{
			Directory.CreateDirectory(Folder());
			File.WriteAllBytes(PathOf(name), data);
		}

		public static byte[] ToBytes(Property p)
		{
			var stream = new MemoryStream();
			var w = new BinaryWriter(stream, Encoding.UTF8);
			w.Write(p.ints.Length);
			foreach (int v in p.ints) w.Write(v);
			w.Write(p.lngs.Length);
			foreach (long v in p.lngs) w.Write(v);
			w.Write(p.strs.Length);
			foreach (string v in p.strs) { w.Write(v != null); if (v != null) w.Write(v); }
			w.Write(p.bytes.Length);
			foreach (byte[] v in p.bytes) { w.Write(v == null ? -1 : v.Length); if (v != null) w.Write(v); }
			w.Flush();
			return stream.ToArray();
		}

		public static Property FromBytes(byte[] data)
		{
			var r = new BinaryReader(new MemoryStream(data), Encoding.UTF8);
			var p = new Property(0, 0, 0, 0);
			p.ints = new int[r.ReadInt32()];
			for (int i = 0; i < p.ints.Length; i++) p.ints[i] = r.ReadInt32();
			p.lngs = new long[r.ReadInt32()];
			for (int i = 0; i < p.lngs.Length; i++) p.lngs[i] = r.ReadInt64();
			p.strs = new string[r.ReadInt32()];
			for (int i = 0; i < p.strs.Length; i++) p.strs[i] = r.ReadBoolean() ? r.ReadString() : null;
			p.bytes = new byte[r.ReadInt32()][];
			for (int i = 0; i < p.bytes.Length; i++) { int n = r.ReadInt32(); p.bytes[i] = n < 0 ? null : r.ReadBytes(n); }
			return p;
		}
	}
}
