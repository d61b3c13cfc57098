using System;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// A program version as it travels to and from the update service (JSON keeps the four parts).
    /// </summary>
    public class CVersion
    {
        public int Major { get; set; }
        public int Minor { get; set; }
        public int Build { get; set; }
        public int Revision { get; set; }

        public CVersion()
        {
        }

        public CVersion(Version _Version)
        {
            Major = _Version.Major;
            Minor = _Version.Minor;
            Build = _Version.Build;
            Revision = _Version.Revision;
        }
    }
}
