/*
 * Holds per-request identity and settings that travel with a call: a request id, a session id, a
 * language code, an edition and an optional security token. Each new instance gets fresh GUID
 * strings for both ids and "EN" as its language, and callers may overwrite any of them.
 */
using System;
using System.Security.Cryptography;
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class CAppRequestContext: CDisposable
    {
        private string m_RequestID = Guid.NewGuid().ToString();
        public string RequestID
        {
            get { return m_RequestID; }
            set { m_RequestID = value; }
        }

        private string m_LanguageISO = "EN";
        public string LanguageISO
        {
            get { return m_LanguageISO; }
            set { m_LanguageISO = value; }
        }

        private enEdition m_Edition;
        public enEdition Edition
        {
            get { return m_Edition; }
            set { m_Edition = value; }
        }

        private string m_SessionID = Guid.NewGuid().ToString();
        public string SessionID
        {
            get { return m_SessionID; }
            set { m_SessionID = value; }
        }

        private byte[] m_SecurityToken;
        public byte[] SecurityToken
        {
            get { return m_SecurityToken; }
            set { m_SecurityToken = value; }
        }

        private bool m_Disposed = false;
        /// <summary>
        /// Clears the reference fields under SyncLocker. The check is repeated inside the lock so
        /// that two threads disposing together clear them only once. base.Dispose runs on every
        /// call, even a repeated one.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && !m_Disposed)
            {
                lock (this.SyncLocker)
                {
                    if (disposing && !m_Disposed)
                    {
                        m_RequestID = null;
                        m_LanguageISO = null;
                        m_SessionID = null;
                        m_SecurityToken = null;
                    }

                    m_Disposed = true;
                }
            }

            base.Dispose(disposing);
        }
    }
}
