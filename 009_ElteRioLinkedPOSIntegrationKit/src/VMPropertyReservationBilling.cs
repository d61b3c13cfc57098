/*
 * Holds one billing line of a property reservation: the breakdown from the configured amount
 * through discount and tax to the net amount, plus the taxes charged on that line.
 */
using System;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
   
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS.IntegrationKit
{
	public class VMPropertyReservationBilling : ViewModelBase
	{
        /// <summary>
        /// Starts with an empty, non-null tax list, so callers can add to
        /// PropertyReservationBillTaxes straight away.
        /// </summary>
        public VMPropertyReservationBilling()
        {
            PropertyReservationBillTaxes = new List<VMPropertyReservationBillTaxes>();
        }

        public List<VMPropertyReservationBillTaxes> PropertyReservationBillTaxes { get; set; }

        #region Properties...
        [MaxLength(36)]
        public string PropertyReservationBillingIdPK { get; set; }

        [MaxLength(36)]
        public string PropertyReservationIdFK { get; set; }

        public int SerialNumber { get; set; }

        public string Description { get; set; }

        public int BillingType { get; set; }

        /// <summary>
        /// The constructor does not set BillingDate, so it holds DateTime.MinValue until assigned.
        /// </summary>
        public DateTime BillingDate { get; set; }

        /// <summary>
        /// Each amount is stored separately. This class does not compute NetBillingAmount from
        /// BillingAmount, DiscountAmount or TaxAmount, nor TaxAmount from the tax list.
        /// </summary>
        public decimal ConfiguredBillingAmount { get; set; }

        public decimal BillingAmount { get; set; }

        public decimal DiscountAmount { get; set; }

        public decimal TaxableBillingAmount { get; set; }

        public decimal TaxAmount { get; set; }

        public decimal NetBillingAmount { get; set; }

        public string Comments { get; set; }

        #endregion
	}
}
