// Stand-in for ElteRio.MessagingClient.CMessagingClientV2 (the real messaging client is not served
// here, and its server lies outside this machine): it makes no network calls, never connects, and
// so every operation gets no reply (null), which callers treat as "server not reachable".
using System;
using ElteRio.MessagingCommon;

namespace ElteRio.MessagingClient
{
    public sealed class CMessagingClientV2
    {
        private static readonly CMessagingClientV2 m_INSTANCE = new CMessagingClientV2();
        public static CMessagingClientV2 INSTANCE { get { return m_INSTANCE; } }

        private CMessagingClientV2() { }

        public bool IsConnected { get { return false; } }

        public void Connect(string _ServerUrl, bool _ForceNewConnection)
        {
        }

        public IObjAction ExecuteOperation(string _ServerUrl, IObjAction _Action)
        {
            return null;
        }
    }
}
