/*
 * Carries one gift voucher definition as plain properties with no behavior. Ids are paired with
 * their display text. Length limits and concurrency marking come from DataAnnotations attributes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMGiftVoucherDefinitions : ViewModelBase
    {
        public int GiftVoucherDefinitionIdPK { get; set; }
        /// <summary>
        /// Both the code and the text id are capped at 50 characters by validation only.
        /// </summary>
        [MaxLength(50)]
        public string GiftVoucherCode { get; set; }
        [MaxLength(50)]
        public string GiftVoucherTextId { get; set; }
        public string GiftVoucherName { get; set; }
        public int GiftVoucherTypeIdFK { get; set; }
        public string GiftVoucherTypeName { get; set; }
        /// <summary>
        /// One decimal holds either an amount or a percent; both text forms sit beside it, and
        /// nothing here says which applies.
        /// </summary>
        public decimal GiftVoucherAmountOrPercent { get; set; }
        public string GiftVoucherAmountText { get; set; }
        public string GiftVoucherPercentText { get; set; }
        public int AppliesToIdFK { get; set; }
        public string AppliesToText { get; set; }
        public int ConditionIdFK { get; set; }
        public string ConditionText { get; set; }
        public decimal MaxLimit { get; set; }
        public string MaxLimitText { get; set; }
        public int ApplyFrequencyIdFK { get; set; }
        public string ApplyFrequencyText { get; set; }
        /// <summary>
        /// Start and end dates are non-nullable and default to DateTime.MinValue; nothing here
        /// checks that the start precedes the end.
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
        /// Creator and modifier ids are nullable, and ModifiedDate is too, so an unmodified record
        /// can leave all three null.
        /// </summary>
        public Int32? CreatedBy { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public Int32? ModifiedBy { get; set; }
        /// <summary>
        /// MaxLength(128) caps the byte array at 128 elements.
        /// </summary>
        [MaxLength(128)]
        public byte[] RowCRC { get; set; }
        public byte? RowVersion { get; set; }
        /// <summary>
        /// Timestamp and ConcurrencyCheck mark this byte array as the row version that optimistic
        /// concurrency compares on update.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck]
        public byte[] Ora_Rowscn { get; set; }
    }


}
