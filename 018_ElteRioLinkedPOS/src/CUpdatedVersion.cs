using System;
using System.Collections.Generic;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Asks the update service for the files of a newer release: the request carries the current
    /// version and the licence id; the answer adds the newer version and its files (name to server
    /// path). NewVersion stays null while no newer release is found.
    /// </summary>
    public class CUpdatedVersion
    {
        public string LicenceId { get; set; }
        public CVersion CurrentVersion { get; set; }
        public CVersion NewVersion { get; set; }
        public Dictionary<string, string> RemoteFiles { get; set; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
    }
}
