using System.IO;

namespace gartenix.Core.Compression
{
	/// <summary>
	/// Packs what is left of one stream into another, and back.
	/// </summary>
	public interface ICompression
	{
		void CompressStream(Stream pInput, Stream pOutput);
		void DecompressStream(Stream pInput, Stream pOutput);
	}
}
