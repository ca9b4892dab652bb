using System.IO;

namespace gartenix.Core.EncryptionProviders
{
	/// <summary>
	/// XOR with a repeated key, byte i of the data with byte i of the key modulo its length.
	/// Encrypting and decrypting are the same; the block methods work in place.
	/// </summary>
	public class CXorEncryption : IEncryptionProvider
	{
		private readonly byte[] mKey;

		public CXorEncryption(byte[] pKey)
		{
			mKey = pKey;
		}

		public byte[] EncryptBlock(byte[] pData)
		{
			return EncryptBlock(pData, 0, pData.Length);
		}

		public byte[] EncryptBlock(byte[] pData, int pOffset, int pCount)
		{
			for (int i = 0; i < pCount; i++)
				pData[pOffset + i] ^= mKey[i % mKey.Length];
			return pData;
		}

		public byte[] DecryptBlock(byte[] pData)
		{
			return EncryptBlock(pData, 0, pData.Length);
		}

		public void EncryptStream(Stream pInput, Stream pOutput)
		{
			var lBuffer = new byte[mKey.Length * 1024];
			int lRead;
			while ((lRead = pInput.Read(lBuffer, 0, lBuffer.Length)) > 0)
				pOutput.Write(EncryptBlock(lBuffer, 0, lRead), 0, lRead);
		}

		public void DecryptStream(Stream pInput, Stream pOutput)
		{
			EncryptStream(pInput, pOutput);
		}
	}
}
