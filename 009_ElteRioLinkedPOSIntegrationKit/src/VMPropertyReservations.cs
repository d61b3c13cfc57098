/*
 * Models a property reservation. It covers the guest and account contact details, the floor and
 * unit reserved, guest counts and stay dates. It also holds the billing lines, the payments with
 * their foreign-currency detail, the applied loyalty rules, the grand totals, and audit and
 * concurrency columns. The constructor gives every new instance a fresh GUID key and empty,
 * non-null lists, so a caller can append billing, payment and loyalty entries at once. No property
 * computes anything, so totals such as GrandTotal and UnpaidUnsettled hold whatever is assigned,
 * and the caller must keep them consistent with the lists.
 */
using System;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;

using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMPropertyReservations : ViewModelBase
    {
        #region Construction...

        /// <summary>
        /// Guid.NewGuid().ToString() produces the 36-character hyphenated form, which fits
        /// MaxLength(36) on the key. A reservation loaded from storage keeps this new key unless
        /// its stored key is assigned after construction. Guest and LoyaltyPoints stay null.
        /// </summary>
        public VMPropertyReservations()
        {
            PropertyReservationIdPK = Guid.NewGuid().ToString();
            PaymentInfoList = new List<VMPaymentInfo>();
            PaymentInfoFXList = new List<VMPaymentInfoFX>();

            PropertyReservationBilling = new List<VMPropertyReservationBilling>();
            PropertyReservationPayments = new List<VMPropertyReservationPayments>();

            AppliedLoyaltyDiscountRuleList = new List<VMDiscountDefinitionSold>();

            // The stay dates are seeded from DateTime.Now, which is local time at the moment of
            // construction.
            ReserveFrom = DateTime.Now;
            ReserveTo = DateTime.Now.AddDays(-1);
        }

        #endregion

        #region Properties...

        /// <summary>
        /// Guest is null until assigned. The account fields below hold contact data as flat
        /// strings, so assigning Guest does not update them.
        /// </summary>
        public VMAccounts Guest
        {
            get;
            set;
        }

        /// <summary>
        /// PaymentInfoList and PaymentInfoFXList are separate lists, and nothing here links an FX
        /// entry to a plain one.
        /// </summary>
        public List<VMPaymentInfo> PaymentInfoList { get; set; }
        public List<VMPaymentInfoFX> PaymentInfoFXList { get; set; }

        public List<VMPropertyReservationBilling> PropertyReservationBilling { get; set; }
        public List<VMPropertyReservationPayments> PropertyReservationPayments { get; set; }

        public List<VMDiscountDefinitionSold> AppliedLoyaltyDiscountRuleList { get; set; }
        public VMLoyaltyPoints LoyaltyPoints { get; set; }

        public string StartEndOfDayId { get; set; }

        /// <summary>
        /// The 36-character limit fits the GUID string generated in the constructor.
        /// </summary>
        [MaxLength(36)]
        public string PropertyReservationIdPK { get; set; }

        public int? OrderTypeIdFK { get; set; }

        public int ReservationNumber { get; set; }

        [MaxLength(39)]
        public string InvoiceNumber { get; set; }

        [MaxLength(50)]
        public string ExternalInvoiceNumber { get; set; }

        [MaxLength(100)]
        public string ReservationReference { get; set; }

        #region Account Section...

        [MaxLength(36)]
        public string AccountIdFK { get; set; }
        public string AccountCode { get; set; }
        public string AccountNumber
        {
            get;
            set;
        }

        public string AccountName { get; set; }

        public string Phone { get; set; }

        public string Mobile { get; set; }

        public string PostalAddress { get; set; }

        public string City { get; set; }

        public string District { get; set; }

        public string StateOrProvince { get; set; }

        public string ZipCode { get; set; }

        public string CountryName { get; set; }

        /// <summary>
        /// The office, sales desk, floor and unit are each stored as an id plus a display name, and
        /// the two are set independently.
        /// </summary>
        public int OfficeIdFK { get; set; }
        public string OfficeName { get; set; }

        public int SalesDeskIdFK { get; set; }
        public string SalesDeskName { get; set; }

        public int PropertyFloorId { get; set; }
        public string PropertyFloorName { get; set; }

        public int PropertyUnitId { get; set; }
        public string PropertyUnitName { get; set; }

        /// <summary>
        /// The guest counts are plain ints with no minimum, and both start at 0.
        /// </summary>
        public int GuestCountAdults { get; set; }
        public int GuestCountChildren { get; set; }

        /// <summary>
        /// The constructor does not set ReservationDate, so it stays DateTime.MinValue until
        /// assigned.
        /// </summary>
        public DateTime ReservationDate { get; set; }

        public DateTime ReserveFrom { get; set; }

        public DateTime ReserveTo { get; set; }

        #endregion

        #region Payments & Financials...

        /// <summary>
        /// The grand amounts are stored, not derived. For example, setting GrandSubTotal to 200 and
        /// GrandTaxAmount to 30 leaves GrandTotal at 0 until it is set too.
        /// </summary>
        public decimal GrandSubTotal { get; set; }

        public decimal GrandDiscountAmount { get; set; }

        public decimal GrandTaxableSubTotal { get; set; }

        public decimal GrandTaxAmount { get; set; }

        public decimal GrandExpensesAmount { get; set; }

        public decimal ServiceCharges { get; set; }

        public decimal GrandTotal { get; set; }

        /// <summary>
        /// CustomerBalancePrev keeps a second balance beside CustomerBalance. None of these four
        /// figures changes when entries are added to the payment lists.
        /// </summary>
        public decimal PaidSettled { get; set; }
        public decimal UnpaidUnsettled { get; set; }
        public decimal CustomerBalance { get; set; }
        public decimal CustomerBalancePrev { get; set; }

        #endregion

        /// <summary>
        /// These are nullable ints, so null is distinct from 0.
        /// </summary>
        public int? HasCustomizedDiscountRules { get; set; }

        public int? HasCustomizedOrderTaxRules { get; set; }

        public decimal? RewardedLoyaltyPoints { get; set; }

        public string Comments { get; set; }

        public DateTime CreatedDate { get; set; }

        public int? CreatedBy { get; set; }

        public string CreatedByName { get; set; }

        public DateTime? ModifiedDate { get; set; }

        public int? ModifiedBy { get; set; }

        public string ModifiedByName { get; set; }

        public int PropertyReservationStatusIdFK { get; set; }
        public string PropertyReservationStatusName { get; set; }

        [MaxLength(128)]
        public byte[] RowCRC { get; set; }

        public byte? RowVersion { get; set; }

        /// <summary>
        /// Timestamp and ConcurrencyCheck make this byte array a concurrency token that Entity
        /// Framework-style consumers compare on update.
        /// </summary>
        [Timestamp, ConcurrencyCheck]
        public byte[] Ora_Rowscn { get; set; }

        #endregion
    }
}
