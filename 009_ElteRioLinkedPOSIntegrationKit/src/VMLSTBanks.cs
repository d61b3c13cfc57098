/*
 * Describes one bank entry for a lookup list: integer key, text id and display name, status and
 * office ids each paired with a name, and a row version byte. The class holds only auto-properties
 * and does no validation.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

#pragma warning disable 1591

namespace ElteRio.LinkedPOS.IntegrationKit
{

    public class VMLSTBanks : ViewModelBase
    {

        public System.Int32 BankIdPK { get; set; }

        public System.String BankTextId { get; set; }

        public System.String BankName { get; set; }
        public System.Int32 StatusIdFK { get; set; }
        public System.String StatusName { get; set; }
        public System.Int32 OfficeIdFK { get; set; }
        public System.String OfficeName { get; set; }
        public System.Byte? RowVersion { get; set; }

    }

}
