/*
 * Plain settings for one client connection: the endpoint (port, URL, host), a stream magic number,
 * connect/write/read/request timeouts, proxy credentials and a list of types to suppress.
 */
namespace gartenix.Communication.Client
{
    using System.Collections.Generic;
    using System;
    using System.Xml.Serialization;

    public class CommConfig
    {
        public int Port;
        public string URL = "";
        public string Host = "";

        public int MagicNumber;

        /// <summary>
        /// Tag is skipped by both binary and XML serialization, so it can hold any runtime object
        /// without affecting stored settings.
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        public object Tag;

        // Timeouts

        public int TimeoutConnect = 20000;
        public int TimeoutWrite = 10000;
        public int TimeoutRead = 20000;
        public int TimeoutRequest = 10000;

        // Proxy

        public string ProxyDomain = "";
        public string ProxyHost = "";
        public int ProxyPort = 3128;

        public string ProxyUser = "";
        public string ProxyPassword = "";

        public List<Type> SuppressBackends = new List<Type>();
    }
}
