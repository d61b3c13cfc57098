using System.IO;
using System.Reflection;

namespace UpdateMonitor
{
    class CUtility
    {
        /// <summary>
        /// Folder this tool runs from.
        /// </summary>
        internal static string GetApplicationDirectory()
        {
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }
    }
}
