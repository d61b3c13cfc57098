using System;
using System.Security.Cryptography;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    /// <summary>
    /// Contract for a message exchanged with the web side; CHECKSUM covers CODE, COUNT and CONTENT,
    /// so changing any of them means recomputing it.
    /// </summary>
    public interface IWebMessage
    {
        /// <summary>
        /// Validation bytes containing check sum of CODE + COUNT + CONTENT
        /// </summary>
        Decimal CHECKSUM { get; set; }
        /// <summary>
        /// Version of a server
        /// </summary>
        byte VERSION { get; set; }
        /// <summary>
        /// A code giving information about CONTENT
        /// </summary>
        short CODE { get; set; }
        /// <summary>
        /// Number of bytes containing in size of CONTENT
        /// </summary>
        Int32 COUNT { get; set; }
        /// <summary>
        /// Representing content type of CONTENT
        /// </summary>
        byte TYPE { get; set; }
        /// <summary>
        /// Actual data which contains all operations input/output parameters
        /// </summary>
        Byte[] CONTENT { get; set; }
    }
}
