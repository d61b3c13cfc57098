/*
 * Holds one whole quotation: header data about the account, office and sales desk, the quoted
 * lines, the discount and tax rules applied at customer and quotation level, payment info, and
 * three tiers of totals. The amounts form Items, Quotation and Grand sets, each with sub-total,
 * discount, taxable sub-total, tax and total fields. The class only stores these amounts and
 * computes none of them. The constructor makes every collection and PaymentInfo non-null, so the
 * object can be filled in place.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMQuotations : ViewModelBase
    {
        /// <summary>
        /// Each entry carries its own line-level applied rules, while the lists below hold the
        /// rules applied to the quotation as a whole.
        /// </summary>
        public List<VMQuotationItemsQuoted> QuotedItems { get; set; }
        public List<VMDiscountDefinitionQuoted> AppliedCustomerDiscountRuleList { get; set; }
        public List<VMDiscountDefinitionQuoted> AppliedQuotationDiscountRuleList { get; set; }
        public List<VMTaxDefinitionQuoted> AppliedQuotationTaxRuleList { get; set; }
        public VMPaymentInfo PaymentInfo { get; set; }
        [MaxLength(36)]
        public string QuotationIdPK { get; set; }
        [MaxLength(39)]
        public string QuotationNumber { get; set; }
        [MaxLength(36)]
        public string AccountIdFK { get; set; }
        public string AccountNumber { get; set; }
        public string AccountName { get; set; }
        public string Mobile { get; set; }
        public string PostalAddress { get; set; }
        public string City { get; set; }
        public string StateOrProvince { get; set; }
        public string ZipCode { get; set; }
        public string CountryISOFK { get; set; }
        public string CountryName { get; set; }
        public int OfficeIdFK { get; set; }
        public string OfficeName { get; set; }
        public int SalesDeskIdFK { get; set; }
        public string SalesDeskName { get; set; }
        /// <summary>
        /// A single-byte id, so its values range from 0 to 255.
        /// </summary>
        public byte BadgeIdFK { get; set; }
        public decimal QuantityQuoted { get; set; }
        public decimal ItemsSubTotal { get; set; }
        public decimal ItemsDiscountAmount { get; set; }
        public decimal ItemsTaxableSubTotal { get; set; }
        public decimal ItemsTaxAmount { get; set; }
        public decimal ItemsTotal { get; set; }
        public decimal QuotationSubTotal { get; set; }
        public decimal QuotationCustomerDiscountAmount { get; set; }
        public decimal QuotationDiscountAmount { get; set; }
        public decimal QuotationTaxableSubTotal { get; set; }
        public decimal QuotationTaxAmount { get; set; }
        /// <summary>
        /// Only the Quotation and Grand tiers have an expenses amount; the Items tier has none.
        /// </summary>
        public decimal QuotationExpensesAmount { get; set; }
        public decimal QuotationTotal { get; set; }
        public decimal GrandSubTotal { get; set; }
        public decimal GrandDiscountAmount { get; set; }
        public decimal GrandTaxableSubTotal { get; set; }
        public decimal GrandTaxAmount { get; set; }
        public decimal GrandExpensesAmount { get; set; }
        public decimal GrandTotal { get; set; }
        public int? HasCustomizedDiscountRules { get; set; }
        public int? HasCustomizedOrderTaxRules { get; set; }
        public string ReferenceNumber { get; set; }
        /// <summary>
        /// Unlike the audit dates, this is not nullable, so a quotation built without setting it
        /// carries DateTime.MinValue.
        /// </summary>
        public DateTime ExpiryDate { get; set; }
        [MaxLength(4000)]
        public string Comments { get; set; }
        public int QuotationStatusIdFK { get; set; }
        public string QuotationStatusName { get; set; }
        public DateTime? CreatedDate { get; set; }
        public int CreatedBy { get; set; }
        public string CreatedByName { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public int ModifiedBy { get; set; }
        public string ModifiedByName { get; set; }
        public string DesignViewName { get; set; }
        [MaxLength(128)]
        public byte[] RowCRC { get; set; }
        public byte? RowVersion { get; set; }
        [Timestamp()]
        [ConcurrencyCheck()]
        public byte[] Ora_Rowscn { get; set; }
        /// <summary>
        /// Creates empty lists and a fresh VMPaymentInfo. Scalar fields such as QuotationIdPK stay
        /// null or zero, since no id is generated here.
        /// </summary>
        public VMQuotations():base()
        {
            this.QuotedItems = new List<VMQuotationItemsQuoted>();
            this.AppliedCustomerDiscountRuleList = new List<VMDiscountDefinitionQuoted>();
            this.AppliedQuotationDiscountRuleList = new List<VMDiscountDefinitionQuoted>();
            this.AppliedQuotationTaxRuleList = new List<VMTaxDefinitionQuoted>();
            this.PaymentInfo = new VMPaymentInfo();
        }
    }
}
