using System;
using System.Net;

namespace ElteRio.MessagingCommon {
    /// <summary>
    /// WebClient whose requests time out after the given number of seconds.
    /// </summary>
    public class WebClientEx : WebClient {
        private readonly int m_TimeoutSeconds;

        public WebClientEx(int _TimeoutSeconds) {
            m_TimeoutSeconds = _TimeoutSeconds;
        }

        protected override WebRequest GetWebRequest(Uri address) {
            WebRequest request = base.GetWebRequest(address);
            if (request != null) {
                request.Timeout = m_TimeoutSeconds * 1000;
            }
            return request;
        }
    }
}
