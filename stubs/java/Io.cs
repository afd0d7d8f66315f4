// Stand-in for the framework's java.io compatibility layer (not part of the game).
namespace java.io
{
	/// <summary>A readable stream, over a .NET stream.</summary>
	public class InputStream
	{
		public readonly System.IO.Stream stream_;

		public InputStream(System.IO.Stream stream) { stream_ = stream; }
	}

	/// <summary>A writable stream, over a .NET stream.</summary>
	public class OutputStream
	{
		public readonly System.IO.Stream stream_;

		public OutputStream(System.IO.Stream stream) { stream_ = stream; }
	}
}
