/*
 * Holds one ledger source type as an integer key, a text id of up to 50 characters and a name,
 * with no logic of its own.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System;
using System.ComponentModel.DataAnnotations;

#pragma warning disable 1591

namespace ElteRio.LinkedPOS.IntegrationKit
{

    public class VMLedgerGeneralSourceTypes : ViewModelBase
    {

        public System.Int32 LedgerGeneralSourceTypeIdPK { get; set; }

        [MaxLength(50)]
        public System.String LedgerGeneralSourceTypeTextId { get; set; }

        public System.String LedgerGeneralSourceTypeName { get; set; }


    }

}
