using System.IO;

namespace gartenix.Core
{
	/// <summary>
	/// Encrypts what is left of one stream into another, and back.
	/// </summary>
	public interface IEncryptionProvider
	{
		void EncryptStream(Stream pInput, Stream pOutput);
		void DecryptStream(Stream pInput, Stream pOutput);
	}
}
