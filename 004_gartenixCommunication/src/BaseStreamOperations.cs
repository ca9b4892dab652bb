/*
 * Converts objects to and from the byte packets that both session backends exchange. Serialize
 * runs the object through the formatter, then the optional compressor, then the optional
 * encryptor, and puts a 4-byte CRC32 of the result in front. Deserialize checks that CRC and
 * undoes the steps in reverse order. Both sides must pass the same formatter, compressor and
 * encryptor, with null for any step neither uses, because nothing in the packet records which
 * steps were applied.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization;
using gartenix.Core;
using gartenix.Core.Compression;

namespace gartenix.Communication {
	/// <summary>
	/// Static class that can serialize/deserialize data.
	/// </summary>
	static class BaseStreamOperations {

		/// <summary>
		/// Deserializes from buffer.
		/// </summary>
		/// <param name="pBuffer">Buffer.</param>
		/// <param name="pSerializer">Serializer object.</param>
		/// <param name="pCompressor">Compressor object.</param>
		/// <param name="pEncryptor">Encryptor object.</param>
		/// <returns>Object.</returns>
		public static object Deserialize(byte[] pBuffer, IFormatter pSerializer, ICompression pCompressor, IEncryptionProvider pEncryptor) {
			// The checksum covers everything after the first 4 bytes, so a buffer must hold at
			// least those 4; for a 14-byte buffer it spans bytes 4 to 13.
			ulong checksum = CRC.CalcCRC32(pBuffer, 4, pBuffer.Length - 4);
			ulong originChecksum = BitConverter.ToUInt32(pBuffer, 0);
			if (checksum != originChecksum)
				throw new ChecksumException("Checksum error. Original checksum=" + originChecksum.ToString("X8") + ", real checksum=" + checksum.ToString("X8"));
			MemoryStream ms = new MemoryStream(pBuffer.Length); 
			ms.Write(pBuffer, 4, pBuffer.Length - 4);
			if (pEncryptor != null) {
				ms.Position = 0;
				MemoryStream ms2 = new MemoryStream((int)ms.Length);
				pEncryptor.DecryptStream(ms, ms2);
				ms = ms2;
			}
			if (pCompressor != null) {
				ms.Position = 0;
				// GZip data is decompressed as a stream straight into the formatter instead of
				// into a second MemoryStream; leaveOpen keeps ms open when the GZipStream is
				// disposed.
				if (pCompressor is GZipCompression) { 
					//workarround old bug in .NET framework: ungzipping crashes with memory stream
					using (var gz = new GZipStream (ms, CompressionMode.Decompress, true)) {
						return pSerializer.Deserialize (gz);
					}
				} else {
					MemoryStream ms2 = new MemoryStream((int)ms.Length);
					pCompressor.DecompressStream(ms, ms2);
					ms = ms2;
				}
			}
			ms.Position = 0;

			return pSerializer.Deserialize(ms);
		}

		/// <summary>
		/// Serializes the object.
		/// </summary>
		/// <param name="pObject">Object to serialize.</param>
		/// <param name="pSerializer">Serializer object.</param>
		/// <param name="pCompressor">Compressor object.</param>
		/// <param name="pEncryptor">Encryptor object.</param>
		/// <returns>Buffer.</returns>
		public static byte[] Serialize(object pObject, IFormatter pSerializer, ICompression pCompressor, IEncryptionProvider pEncryptor) {
			MemoryStream ms = new MemoryStream();
			pSerializer.Serialize(ms, pObject);
			if (pCompressor != null) {
				ms.Position = 0;
				MemoryStream ms2 = new MemoryStream((int)ms.Length);
				pCompressor.CompressStream(ms, ms2);
				ms = ms2;
			}
			if (pEncryptor != null) {
				ms.Position = 0;
				MemoryStream ms2 = new MemoryStream((int)ms.Length);
				pEncryptor.EncryptStream(ms, ms2);
				ms = ms2;
			}
			ms.Position = 0;
			byte[] buf = new byte[ms.Length + 4];
			// GetBuffer returns the whole backing array, which can be longer than the written
			// data, so only ms.Length bytes are copied, placed after the 4 bytes reserved for the
			// checksum.
			Buffer.BlockCopy(ms.GetBuffer(), 0, buf, 4, buf.Length - 4);
			// The checksum is computed over the payload already copied into buf and written into
			// the reserved front, which is the span Deserialize checks.
			Buffer.BlockCopy(BitConverter.GetBytes(CRC.CalcCRC32(buf, 4, buf.Length - 4)),0, buf, 0, 4);
			return buf;
		}
	}
}
