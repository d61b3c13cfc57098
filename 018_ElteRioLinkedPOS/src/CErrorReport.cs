using System;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// An unexpected error as reported to the support service: the message and where it happened.
    /// </summary>
    public class CErrorReport
    {
        public string Message { get; set; }
        public string Details { get; set; }
        public DateTime OccurredOn { get; set; }
    }
}
