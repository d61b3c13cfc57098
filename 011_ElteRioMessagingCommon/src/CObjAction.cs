using System;

namespace ElteRio.MessagingCommon {
    [Serializable]
    public class CObjAction : CDisposable, IObjAction {
        public int Version { get; set; }
        public String LanguageCode { get; set; }
        public int Command { get; set; }
        public int SubCommand { get; set; }
        public Byte[] CommandData { get; set; }
        public int Code { get; set; }
        public int HeaderType { get; set; }
        public Byte[] HeaderData { get; set; }

        public CObjAction() {
        }
    }
}
