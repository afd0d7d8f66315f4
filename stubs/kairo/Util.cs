// Stand-in for the framework's kairo.unity.util utilities (not part of the game).
using System;
using System.Collections.Generic;
using kairo.unity.ui;

namespace kairo.unity.util
{
	public static class StringUtil
	{
		/// <summary>The one placeholder that the texts fill with Replace(text, arg).</summary>
		public const string PLACEHOLDER = "%s";

		public static string Replace(string text, string from, string to)
		{
			return text.Replace(from, to);
		}

		public static string Replace(string text, string arg)
		{
			return text.Replace(PLACEHOLDER, arg);
		}

		/// <summary>Splits on the literal separator, keeping empty and trailing fields.</summary>
		public static string[] Split(string text, string separator)
		{
			return text.Split(new[] { separator }, StringSplitOptions.None);
		}
	}

	public static class BitUtil
	{
		public static bool Check(int value, int mask) { return (value & mask) != 0; }

		public static int On(int value, int mask) { return value | mask; }
	}

	/// <summary>The framework's log: lines go to standard error.</summary>
	public static class Log
	{
		public static void Info(Exception e) { Console.Error.WriteLine(e); }

		public static void Info(string message, Exception e)
		{
			Console.Error.WriteLine(e == null ? message : message + " " + e);
		}
	}

	/// <summary>Blocks of bytes in a stream: an int32 length (-1 for null), then the bytes.</summary>
	public static class StreamUtil
	{
		public static byte[] Read(java.io.InputStream s, bool sized)
		{
			var reader = new System.IO.BinaryReader(s.stream_);
			int length = reader.ReadInt32();
			return length < 0 ? null : reader.ReadBytes(length);
		}

		public static void Write(java.io.OutputStream s, byte[] data, bool sized)
		{
			var writer = new System.IO.BinaryWriter(s.stream_);
			writer.Write(data == null ? -1 : data.Length);
			if (data != null) {
				writer.Write(data);
			}
			writer.Flush();
		}
	}

	/// <summary>A saved record: arrays of ints, longs, strings and byte blocks.</summary>
	public class Property
	{
		public int[] ints;
		public long[] lngs;
		public string[] strs;
		public byte[][] bytes;

		public Property(int intCount, int longCount, int stringCount, int byteCount)
		{
			ints = new int[intCount];
			lngs = new long[longCount];
			strs = new string[stringCount];
			bytes = new byte[byteCount][];
		}
	}

	/// <summary>A resource set: blank placeholder images and sprite sheets.</summary>
	public class ResourceManager
	{
		public Image[] img;
		public SpriteSheet[] seb;

		public ResourceManager(int imageCount, int sheetCount)
		{
			img = new Image[imageCount];
			for (int i = 0; i < imageCount; i++) {
				img[i] = new Image(16, 16);
			}
			seb = new SpriteSheet[sheetCount];
			for (int i = 0; i < sheetCount; i++) {
				seb[i] = new SpriteSheet();
			}
		}
	}
}
