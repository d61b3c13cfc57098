/*
 * Reads and writes whole UTF-8 files, either as raw text or as JSON through Newtonsoft.Json. Both
 * Save overloads create or truncate the target and hold it with no sharing while writing. The Open
 * methods also hold the file unshared while reading, so File.Open throws if another handle has it
 * open. A blank path makes Save return false. A blank path, a missing file or a zero-length file
 * makes each Open return an empty result instead of throwing: an empty string, default(T) or null.
 */
namespace ElteRio.LinkedPOS.Common
{
    using System.IO;
    using System.Text;
    using Newtonsoft.Json;

    public class CFileUtility
    {
        public static bool Save(string jsonFilePath, string jsonContent)
        {
            if (string.IsNullOrWhiteSpace(jsonFilePath))
            {
                return false;
            }

            // FileMode.Create writes from the start of the file, replacing any earlier content
            // rather than appending.
            using (Stream fs = File.Open(jsonFilePath, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                using (StreamWriter sw = new StreamWriter(fs, Encoding.UTF8))
                {
                    // A null content still produces a file and returns true.
                    sw.Write(jsonContent ?? "");
                }
            }

            return true;
        }

        public static bool Save<T>(string jsonFilePath, T jsonObject)
        {
            if (string.IsNullOrWhiteSpace(jsonFilePath))
            {
                return false;
            }

            using (Stream fs = File.Open(jsonFilePath, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                using (StreamWriter sw = new StreamWriter(fs, Encoding.UTF8))
                {
                    // A null object serializes to the text "null", which Open<T> reads back as
                    // null for reference types.
                    sw.Write(JsonConvert.SerializeObject(jsonObject, Formatting.Indented));
                }
            }

            return true;
        }

        public static string Open(string jsonFilePath)
        {
            if (!string.IsNullOrWhiteSpace(jsonFilePath) &&
                File.Exists(jsonFilePath) &&
                new FileInfo(jsonFilePath).Length > 0)
            {
                using (Stream fs = File.Open(jsonFilePath, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    using (StreamReader sr = new StreamReader(fs, Encoding.UTF8))
                    {
                        return sr.ReadToEnd();
                    }
                }
            }

            return "";
        }

        public static T Open<T>(string jsonFilePath)
        {
            if (!string.IsNullOrWhiteSpace(jsonFilePath) &&
                File.Exists(jsonFilePath) &&
                new FileInfo(jsonFilePath).Length > 0)
            {
                using (Stream fs = File.Open(jsonFilePath, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    using (StreamReader sr = new StreamReader(fs, Encoding.UTF8))
                    {
                        var jsonText = sr.ReadToEnd();
                        // Whitespace-only content skips the deserializer and falls through to
                        // default(T).
                        if (!string.IsNullOrWhiteSpace(jsonText))
                        {
                            return JsonConvert.DeserializeObject<T>(jsonText);
                        }
                    }
                }
            }

            return default(T);
        }

        public static dynamic OpenDynamic(string jsonFilePath)
        {
            if (!string.IsNullOrWhiteSpace(jsonFilePath) &&
                File.Exists(jsonFilePath) &&
                new FileInfo(jsonFilePath).Length > 0)
            {
                using (Stream fs = File.Open(jsonFilePath, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    using (StreamReader sr = new StreamReader(fs, Encoding.UTF8))
                    {
                        var jsonText = sr.ReadToEnd();
                        if (!string.IsNullOrWhiteSpace(jsonText))
                        {
                            // Without a type argument Newtonsoft returns its own token objects,
                            // for example a JObject for "{...}", so members are resolved at run
                            // time through dynamic.
                            return JsonConvert.DeserializeObject(jsonText);
                        }
                    }
                }
            }

            return null;
        }
    }
}
