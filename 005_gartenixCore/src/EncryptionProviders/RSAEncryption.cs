using System.Security.Cryptography;

namespace gartenix.Core.EncryptionProviders
{
	/// <summary>
	/// RSA with PKCS#1 v1.5 padding. The keys are CAPI key blobs (RSACryptoServiceProvider's
	/// ExportCspBlob); either one lets the other side encrypt for this object.
	/// </summary>
	public class RSAEncryption
	{
		private RSACryptoServiceProvider mRsa;

		public void GenerateKeys(out byte[] pPrivateKey, out byte[] pPublicKey, int pKeySize)
		{
			mRsa = new RSACryptoServiceProvider(pKeySize);
			pPrivateKey = mRsa.ExportCspBlob(true);
			pPublicKey = mRsa.ExportCspBlob(false);
		}

		public byte[] DecryptBlock(byte[] pData)
		{
			return mRsa.Decrypt(pData, false);
		}
	}
}
