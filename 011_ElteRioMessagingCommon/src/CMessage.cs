using System;
using System.Text;
using Newtonsoft.Json;

namespace ElteRio.MessagingCommon {
    public enum enMessageType {
        Normal = 0
    }

    public enum enMessageCommand {
        SyncRemoteClientCommand = 1
    }

    /// <summary>
    /// Envelope of a message posted to a web peer: a header (version, language, type, command)
    /// and the serialized command as Body. It travels as JSON; a reply comes back as the bytes of
    /// such a JSON text.
    /// </summary>
    [Serializable]
    public class CMessage : CDisposable {
        public int Version { get; set; }
        public String LanguageCode { get; set; }
        public enMessageType MessageType { get; set; }
        public enMessageCommand MessageCommand { get; set; }
        public Byte[] Body { get; set; }

        public String ToJson() {
            return JsonConvert.SerializeObject(this);
        }

        /// <summary>
        /// Null or empty input gives null.
        /// </summary>
        public static CMessage MessageFromByteArray(Byte[] _Bytes) {
            if (_Bytes == null || _Bytes.Length == 0) {
                return null;
            }
            return JsonConvert.DeserializeObject<CMessage>(Encoding.UTF8.GetString(_Bytes));
        }
    }
}
