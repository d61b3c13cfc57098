using System;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    /// <summary>
    /// Name and version of the running program. Window titles show ToLongString, the update check
    /// compares ProgrameName with a release name and ToVersion with the release version.
    /// </summary>
    public class CAppInfo
    {
        public string ProgrameName { get; private set; }
        public int Major { get; private set; }
        public int Minor { get; private set; }
        public int Build { get; private set; }
        public int Revision { get; private set; }

        public CAppInfo(string _ProgrameName, int _Major, int _Minor, int _Build, int _Revision)
        {
            ProgrameName = _ProgrameName;
            Major = _Major;
            Minor = _Minor;
            Build = _Build;
            Revision = _Revision;
        }

        public Version ToVersion()
        {
            return new Version(Major, Minor, Build, Revision);
        }

        /// <summary>
        /// The version alone, for example "1.0.2.7".
        /// </summary>
        public override string ToString()
        {
            return ToVersion().ToString();
        }

        /// <summary>
        /// Name and version, for example "LinkedPOS Express 1.0.2.7".
        /// </summary>
        public string ToLongString()
        {
            return string.Format("{0} {1}", ProgrameName, ToString());
        }
    }
}
