using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    /// <summary>
    /// Outcome of handing a text message to the SMS gateway. ErrorCode is Success only when the
    /// gateway accepted the message.
    /// </summary>
    public class MessageResponse
    {
        public enReturnCode ErrorCode { get; set; }
    }
}
