// Stand-in for ElteRio.MessagingClient.CMessagingClientV1, the older messaging client (the real
// client is not served here, and its server lies outside this machine): like CMessagingClientV2 it
// makes no network calls, never connects, and every post gets no reply (null).
using System;
using ElteRio.MessagingCommon;

namespace ElteRio.MessagingClient
{
    public sealed class CMessagingClientV1
    {
        private static readonly CMessagingClientV1 m_INSTANCE = new CMessagingClientV1();
        public static CMessagingClientV1 INSTANCE { get { return m_INSTANCE; } }

        private CMessagingClientV1() { }

        public bool IsConnected { get { return false; } }

        public void Connect(string _ServerUrl, bool _ForceNewConnection)
        {
        }

        public IObjAction Post(string _ServerUrl, IObjAction _Action)
        {
            return null;
        }
    }
}
