/*
 * Carries one discount coupon definition as plain properties with no logic of its own. Most
 * foreign keys sit beside a text field holding their display value. DataAnnotations attributes cap
 * string and array lengths for validation and mark Ora_Rowscn for optimistic concurrency.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMDiscountCouponDefinitions : ViewModelBase
    {
        public int DiscountCouponDefinitionIdPK { get; set; }
        /// <summary>
        /// MaxLength(50) is a validation bound on the string length; the setter itself does not
        /// enforce it.
        /// </summary>
        [MaxLength(50)]
        public string DiscountCouponDefinitionTxtId { get; set; }
        public string DiscountCouponDefinitionName { get; set; }
        public string DiscountCouponDefinitionName2 { get; set; }
        [MaxLength(50)]
        public string DiscountCouponCode { get; set; }
        public int DiscountCouponTypeIdFK { get; set; }
        public string DiscountCouponTypeName { get; set; }
        /// <summary>
        /// One decimal serves as either an amount or a percent; the class does not record which,
        /// and only the separate amount and percent text properties sit beside it.
        /// </summary>
        public decimal DiscountCouponAmountOrPercent { get; set; }
        public string DiscountCouponAmountText { get; set; }
        public string DiscountCouponPercentText { get; set; }
        public int AppliesToIdFK { get; set; }
        public string AppliesToText { get; set; }
        public int ConditionIdFK { get; set; }
        public string ConditionText { get; set; }
        public decimal MaxLimit { get; set; }
        public string MaxLimitText { get; set; }
        public int ApplyFrequencyIdFK { get; set; }
        public string ApplyFrequencyText { get; set; }
        /// <summary>
        /// Both dates are non-nullable, so an unset value is DateTime.MinValue rather than null.
        /// </summary>
        public DateTime StartedDate { get; set; }
        public DateTime EndedDate { get; set; }
        public int StatusIdFK { get; set; }
        public string StatusName { get; set; }
        public int OfficeIdFK { get; set; }
        public string OfficeName { get; set; }

        public String GreetingsMessage { get; set; }     
        public String TermsAndCondtions { get; set; }

        public DateTime CreatedDate { get; set; }
        /// <summary>
        /// Creator and modifier ids are nullable, whereas CreatedDate is not and defaults to
        /// DateTime.MinValue.
        /// </summary>
        public Int32? CreatedBy { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public Int32? ModifiedBy { get; set; }
        /// <summary>
        /// On a byte array, MaxLength(128) limits the array length to 128 elements.
        /// </summary>
        [MaxLength(128)]
        public byte[] RowCRC { get; set; }
        public byte? RowVersion { get; set; }
        /// <summary>
        /// Timestamp marks this as a row-version column, and ConcurrencyCheck adds it to optimistic
        /// concurrency checks, so updates compare it against the stored value.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck]        
        public byte[] Ora_Rowscn { get; set; }
    }


}
