using System;


namespace gartenix.Communication{
	/// <summary>
	/// Exception in RPC library
	/// </summary>
	public class RPCException : Exception {

		/// <summary>
		/// Initializes a new instance of the gartenix.Communication.RPCException class.
		/// </summary>
		/// <param name="pMessage">Exception message.</param>
		public RPCException(string pMessage)
			: base(pMessage) {
		}
	}
}
