/*
 * Holds the server list a request connects to, one entry per server.
 */
using System.Collections.Generic;
using gartenix.Core;

namespace gartenix.Communication.Client {
	public class CommConfigSet : CSettingsBase {
        public List<CommConfig> Servers = new List<CommConfig>();
    }

}
