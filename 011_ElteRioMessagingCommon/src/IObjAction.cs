using System;

namespace ElteRio.MessagingCommon {
    /// <summary>
    /// One message exchanged with the messaging server: a request carries Command, SubCommand and
    /// CommandData; the reply carries Code (0 for success) and CommandData, and HeaderType tells
    /// what HeaderData holds (1 for paging: the total count).
    /// </summary>
    public interface IObjAction : IDisposable {
        int Version { get; set; }
        String LanguageCode { get; set; }
        int Command { get; set; }
        int SubCommand { get; set; }
        Byte[] CommandData { get; set; }
        int Code { get; set; }
        int HeaderType { get; set; }
        Byte[] HeaderData { get; set; }
    }
}
