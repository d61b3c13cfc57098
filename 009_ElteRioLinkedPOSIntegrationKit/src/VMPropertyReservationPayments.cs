/*
 * Records one payment made against a property reservation: its date, mode (as both code and name),
 * amount, day-session id and ledger id.
 */
using System;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System.ComponentModel.DataAnnotations;

using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMPropertyReservationPayments : ViewModelBase
    {
        #region Properties...

        /// <summary>
        /// Both ids are capped at 36 characters, which is the length of a hyphenated GUID string.
        /// </summary>
        [MaxLength(36)]
        public string PropertyReservationPaymentIdPK { get; set; }

        [MaxLength(36)]
        public string PropertyReservationIdFK { get; set; }
        public string StartEndOfDayId { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// PaymentDate holds DateTime.MinValue when it is not assigned.
        /// </summary>
        public DateTime PaymentDate { get; set; }

        public int PaymentMode { get; set; }
        public string PaymentModeName { get; set; }

        public decimal Amount { get; set; }

        public string Comments { get; set; }

        public string LedgerIdFK { get; set; }

        #endregion
    }
}
