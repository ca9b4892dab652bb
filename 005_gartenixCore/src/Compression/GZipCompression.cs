using System.IO;
using System.IO.Compression;

namespace gartenix.Core.Compression
{
	/// <summary>
	/// The gzip format, as gzip and GZipStream read it.
	/// </summary>
	public class GZipCompression : ICompression
	{
		public void CompressStream(Stream pInput, Stream pOutput)
		{
			using (var lZip = new GZipStream(pOutput, CompressionMode.Compress, true))
				pInput.CopyTo(lZip);
		}

		public void DecompressStream(Stream pInput, Stream pOutput)
		{
			using (var lZip = new GZipStream(pInput, CompressionMode.Decompress, true))
				lZip.CopyTo(pOutput);
		}
	}
}
