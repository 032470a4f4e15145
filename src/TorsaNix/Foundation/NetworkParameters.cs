using System;

namespace TorsaNix.Foundation
{
    /// <summary>
    /// Where the scalable server and the web API are, and how the connection behaves. Delays are
    /// in seconds.
    /// </summary>
    [Serializable]
    public class NetworkParameters
    {
        public string HostName;
        public int HostPort;
        /// <summary>
        /// The server is accepted only when its certificate's public key string is one of these.
        /// </summary>
        public string[] PinPublicKeys;
        public float AutoReconnectDelay;
        public float PingDelay;
        public string GameType;
        public string WebApiBaseUrl;
    }
}
