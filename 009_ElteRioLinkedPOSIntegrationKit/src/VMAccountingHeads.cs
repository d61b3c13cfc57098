using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    /// <summary>
    /// Top level of the chart of accounts.
    /// </summary>
    public class VMAccountingMainHead : ViewModels.ViewModelBase
    {
        public int MainHeadIdPK { get; set; }
        public string MainHeadCode { get; set; }
        public string MainHeadTextId { get; set; }
        public string MainHeadName { get; set; }
    }

    public class VMAccountingSubHead : ViewModels.ViewModelBase
    {
        public int SubHeadIdPK { get; set; }
        public string SubHeadCode { get; set; }
        public string SubHeadTextId { get; set; }
        public string SubHeadName { get; set; }
        /// <summary>
        /// Points to the parent VMAccountingMainHead by its MainHeadIdPK.
        /// </summary>
        public int MainHeadIdFK { get; set; }
    }
}
