/*
 * Holds one payment mode as an integer key, a text id capped at 50 characters and two name fields,
 * with no logic of its own.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

#pragma warning disable 1591

namespace ElteRio.LinkedPOS.IntegrationKit
{

    public class VMLSTPaymentModes : ViewModelBase
    {

        public System.Int32 PaymentModeIdPK { get; set; }

        [MaxLength(50)]
        public System.String PaymentModeTextId { get; set; }

        public System.String PaymentModeName { get; set; }

        public System.String PaymentModeName2 { get; set; }


    }

}
