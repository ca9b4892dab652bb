using System;
using System.IO;
using SharpCompress.Compressors.LZMA;

namespace gartenix.Core.Compression
{
	/// <summary>
	/// LZMA through SharpCompress, laid out as a .lzma file: 5 bytes of coder properties, the
	/// unpacked length as a little-endian Int64, then the packed data.
	/// </summary>
	public class LzmaCompression : ICompression
	{
		public void CompressStream(Stream pInput, Stream pOutput)
		{
			using (var lLzma = new LzmaStream(new LzmaEncoderProperties(), false, pOutput))
			{
				pOutput.Write(lLzma.Properties, 0, lLzma.Properties.Length);
				pOutput.Write(BitConverter.GetBytes(pInput.Length - pInput.Position), 0, 8);
				pInput.CopyTo(lLzma);
			}
		}

		public void DecompressStream(Stream pInput, Stream pOutput)
		{
			var lHeader = new byte[13];
			if (pInput.Read(lHeader, 0, lHeader.Length) != lHeader.Length)
				throw new EndOfStreamException("LZMA header is cut short");

			var lProperties = new byte[5];
			Array.Copy(lHeader, lProperties, 5);
			using (var lLzma = new LzmaStream(lProperties, pInput, pInput.Length - pInput.Position, BitConverter.ToInt64(lHeader, 5)))
				lLzma.CopyTo(pOutput);
		}
	}
}
