/*
 * A data record for one mobile money provider, keyed by MobileMoneyProviderIdPK, with a text id of
 * at most 50 characters and two names. The status and office it belongs to are each stored as an
 * id with a display name.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System;
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMLSTMobileMoneyProviders : ViewModelBase
    {
        [Key]
        public int MobileMoneyProviderIdPK { get; set; }
        [MaxLength(50)]
        public string MobileMoneyProviderTextId { get; set; }
        public string MobileMoneyProviderName { get; set; }
        public string MobileMoneyProviderName2 { get; set; }
        public int StatusIdFK { get; set; }
        public string StatusName { get; set; }
        public int OfficeIdFK { get; set; }
        public string OfficeName { get; set; }

        /// <summary>
        /// RowVersion is a nullable single byte, so it can be left without a value.
        /// </summary>
        public Nullable<byte> RowVersion { get; set; }
    }
}
