/*
 * Models a stock return between two offices. The header holds the from and to offices, item
 * counts, money totals and a chain of audit steps, each with a date, user id, name and comments.
 * The created and modified steps use non-nullable values, while the verified, approved and two
 * head office steps use nullable dates and ids, so a return can exist before those steps happen.
 * The constructor creates the detail list, so lines can be added right after construction.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System;
using System.Collections.Generic;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMItemStockReturns : ViewModelBase
    {
        public String ItemStockReturnIdPK { get; set; }
        public String ReturnReferenceNumber { get; set; }
        public int ReturnFromOfficeIdFK { get; set; }
        public string ReturnFromOfficeCode { get; set; }
        public string ReturnFromOfficeName { get; set; }
        public int ReturnToOfficeIdFK { get; set; }
        public string ReturnToOfficeCode { get; set; }
        public string ReturnToOfficeName { get; set; }
        public Decimal ItemsCount { get; set; }
        public Decimal ItemsQuantityReturned { get; set; }
        public Decimal OrderSubTotal { get; set; }
        public Decimal OrderDiscountAmount { get; set; }
        public Decimal OrderTaxableSubTotal { get; set; }
        public Decimal OrderTaxAmount { get; set; }
        public Decimal OrderExpensesAmount { get; set; }
        /// <summary>
        /// OrderTotal sits beside the subtotal, discount, taxable, tax and expenses amounts but is
        /// a plain property. Nothing here adds them up.
        /// </summary>
        public Decimal OrderTotal { get; set; }
        public DateTime CreatedDate { get; set; }
        public int CreatedBy { get; set; }
        public string CreatedByName { get; set; }
        public string CreatedByComments { get; set; }
        public DateTime ModifiedDate { get; set; }
        public int ModifiedBy { get; set; }
        public string ModifiedByName { get; set; }
        public string ModifiedByComments { get; set; }
        public DateTime? VerifiedDate { get; set; }
        public Nullable<int> VerifiedBy { get; set; }
        public string VerifiedByName { get; set; }
        public string VerifiedByComments { get; set; }
        public DateTime? ApprovedDate { get; set; }
        public Nullable<int> ApprovedBy { get; set; }
        public string ApprovedByName { get; set; }
        public string ApprovedByComments { get; set; }
        public int ItemStockReturnStatusIdFK { get; set; }
        public string ItemStockReturnStatusName { get; set; }
        public DateTime? HeadOfficeReceivedDate { get; set; }
        public Nullable<int> HeadOfficeReceivedBy { get; set; }
        public string HeadOfficeReceivedByName { get; set; }
        public string HeadOfficeReceivedByComments { get; set; }
        public DateTime? HeadOfficeApprovedDate { get; set; }
        public Nullable<int> HeadOfficeApprovedBy { get; set; }
        public string HeadOfficeApprovedByName { get; set; }
        public string HeadOfficeApprovedByComments { get; set; }
        /// <summary>
        /// A second status pair for the head office side, separate from ItemStockReturnStatusIdFK,
        /// so a return carries two independent statuses.
        /// </summary>
        public int HeadOfficeStockRetrnStatusIdFK { get; set; }
        public string HeadOfficeStockRetrnStatusName { get; set; }

        /// <summary>
        /// The private setter means callers fill this list but cannot replace it, so it is never
        /// null after construction.
        /// </summary>
        public List<VMItemStockReturnDetails> ItemStockReturnDetails { get; private set; }

        public VMItemStockReturns()
        {
            this.ItemStockReturnDetails = new List<VMItemStockReturnDetails>();
        }
    }
}
