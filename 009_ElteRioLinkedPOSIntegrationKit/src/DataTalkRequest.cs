using System;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    /// <summary>
    /// A request queued for head office to carry out later, such as an invoice SMS that could not
    /// be sent from the till. TalkType is the HTTP method (PUT or POST) and TalkObjects the address
    /// or body it is sent with; LocalId is the local record the request is about.
    /// </summary>
    public class DataTalkRequest
    {
        public string LocalId { get; set; }
        public string TalkType { get; set; }
        public string TalkObjects { get; set; }
        public string RequestId { get; set; }
        public string RequestType { get; set; }
        public string MessageBody { get; set; }
        public DateTime CreatedDateTime { get; set; }
    }
}
