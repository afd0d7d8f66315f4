// Stand-in for the framework's java.lang compatibility layer (not part of the game).
namespace java.lang
{
	/// <summary>An immutable boxed int, equal by value.</summary>
	public class JInteger
	{
		private readonly int value_;

		public JInteger(int value) { value_ = value; }

		public int IntValue() { return value_; }

		/// <summary>Decimal text to int; throws on bad text.</summary>
		public static int ParseInt(string s) { return int.Parse(s.Trim()); }

		public override bool Equals(object o) { return o is JInteger other && other.value_ == value_; }

		public override int GetHashCode() { return value_; }

		public override string ToString() { return value_.ToString(); }
	}

	public static class JString
	{
		public static string ValueOf(int value) { return value.ToString(); }
	}

	public static class JSystem
	{
		public static void Arraycopy(System.Array src, int srcPos, System.Array dst, int dstPos, int length)
		{
			System.Array.Copy(src, srcPos, dst, dstPos, length);
		}
	}

	public static class StringEx
	{
		public static int Length(string s) { return s.Length; }

		/// <summary>Java's substring(begin).</summary>
		public static string SubstringJ(string s, int begin) { return s.Substring(begin); }
	}

	public static class JMath
	{
		public static int Abs(int value) { return System.Math.Abs(value); }
	}

	public class JThread
	{
		public static void Sleep(long ms) { System.Threading.Thread.Sleep((int)ms); }
	}
}
