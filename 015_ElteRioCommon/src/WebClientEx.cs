using System;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
namespace ElteRio.Common
{
    /// <summary>
    /// sealed class WebClientEx
    /// Purpose  :  for implimenting next generation secure protocols TLS 1.x and Cerificate validation handling
    ///             Request time out value can be set
    /// </summary>
    public sealed class WebClientEx:WebClient
    {
        #region Constructor

        /// <summary>
        /// Sets process-wide ServicePointManager state once, when the type is first used. It
        /// affects every HTTP request in the AppDomain, not only this client's.
        /// </summary>
        static WebClientEx()
        {
            System.Net.ServicePointManager.Expect100Continue = true;
            System.Net.ServicePointManager.SecurityProtocol =    System.Net.SecurityProtocolType.Tls |
                                                                        System.Net.SecurityProtocolType.Tls11 |
                                                                        System.Net.SecurityProtocolType.Tls12;
            // The handler accepts only certificates with no policy errors. Because it is appended
            // with +=, any other registered callbacks also run.
            System.Net.ServicePointManager.ServerCertificateValidationCallback += ValidateCertificate;
        }

        public WebClientEx()
        {
            // Timeout is in milliseconds, so 120000 is two minutes.
            this.RequestTimeout = 120000;
        }

        /// <summary>
        /// A call with no arguments binds to the parameterless constructor (120 s), not to this one
        /// with its 60 s default. Zero or negative values also fall back to 120 s, e.g. 30 gives
        /// 30000 ms.
        /// </summary>
        public WebClientEx(int timeOutInSeconds = 60)
        {
            if (timeOutInSeconds > 0)
            {
                this.RequestTimeout = timeOutInSeconds * 1000;
            }
            else
            {
                this.RequestTimeout = 120000;
            }
        }
        #endregion Constructor

        public int RequestTimeout
        {
            get; private set;
        }

        private static bool ValidateCertificate(Object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors policyErrors)
        {
            return policyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Applies RequestTimeout to each request; WebClient itself exposes no timeout setting.
        /// </summary>
        protected override WebRequest GetWebRequest(Uri uri)
        {
            WebRequest w = base.GetWebRequest(uri);
            w.Timeout = this.RequestTimeout;
            return w;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
