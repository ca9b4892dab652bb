using System;

namespace gartenix.Communication {
	/// <summary>
	/// Exception when checksum mismatch
	/// </summary>
	public class ChecksumException : RPCException {

		/// <summary>
		/// Initializes a new instance of the gartenix.Communication.ChecksumException class.
		/// </summary>
		/// <param name="pMessage">Exception message.</param>
		public ChecksumException(string pMessage)
			: base(pMessage) {
		}
	}
}
