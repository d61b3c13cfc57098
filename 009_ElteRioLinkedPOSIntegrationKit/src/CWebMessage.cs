/*
 * Carries a message made of a header (checksum, version, code, count and type) and a byte payload.
 * A new message starts with version 1, count 1, code and type 0, an empty payload, and a CHECKSUM
 * taken from the current local clock ticks. Dispose drops the payload reference.
 */
using System;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public sealed class CWebMessage:IWebMessage, IDisposable
    {
        #region Properties
        public decimal CHECKSUM { get; set; }

        public byte VERSION { get; set; }

        public short CODE { get; set; }

        public int COUNT { get; set; }

        public byte TYPE { get; set; }

        public byte[] CONTENT { get; set; }
        #endregion

        public CWebMessage()
        {
            this.CHECKSUM = DateTime.Now.Ticks;
            this.VERSION = 1;
            this.CODE = 0;
            this.TYPE = (byte)0;
            this.COUNT = 1;
            this.CONTENT = new byte[0]{};
        }

        private const int HEADER_SIZE = 24;
        /// <summary>
        /// Convert message into bytes
        /// </summary>
        /// <returns></returns>
        public byte[] SerializeToBytes()
        {
            byte[] ba = null; //Holds the entire message

            // The output is sized as the 24-byte header plus the payload. A null or empty payload
            // gives a 24-byte array, and a 10-byte payload gives 24 + 10 = 34 bytes.
            if(this.CONTENT == null || this.CONTENT.Length == 0)
            {
                ba = new byte[(int)HEADER_SIZE];
            }
            else
            {
                ba = new byte[HEADER_SIZE + this.CONTENT.Length];
            }

            return ba;
        }

        public void DeserializeFromBytes(byte[] ba)
        {
            if(null != ba)
            {
                int length_ = ba.Length ;
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            this.CONTENT = null;
        }

        #endregion
    }
}
