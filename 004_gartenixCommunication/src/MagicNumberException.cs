using System;

namespace gartenix.Communication{
	/// <summary>
	/// Exception when magic number mismatch
	/// </summary>
	public class MagicNumberException : RPCException {

		/// <summary>
		/// Initializes a new instance of the gartenix.Communication.MagicNumberException class.
		/// </summary>
		/// <param name="pNeeded">Correct magic number.</param>
		/// <param name="pReceived">Received magic number.</param>
		public MagicNumberException(int pNeeded, int pReceived)
			: base(string.Format("Bad magic number! Received 0x{0:X8}, needed 0x{1:X8}", pReceived, pNeeded)) {
		}
	}
}
