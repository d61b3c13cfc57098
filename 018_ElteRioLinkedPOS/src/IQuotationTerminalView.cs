using System;
using System.Collections.Generic;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Quotation terminal layout; view settings are kept as string pairs, as for the sales terminal.
    /// </summary>
    public interface IQuotationTerminalView
    {
        bool _ViewOnly { get; set; }
        enView _ViewMode { get; set; }
        enSize _ViewSize { get; set; }
        Dictionary<String, String> _ViewSettings { get; set; }

        /// <summary>
        /// Returns the current settings as string pairs, suitable for storing.
        /// </summary>
        Dictionary<String, String> GetViewSettings();
        void SetViewSettings(Dictionary<String, String> viewSettings);
    }
}
