/*
 * Holds one stock transfer header with its source and destination office, counts and order totals.
 * It also keeps a user, date and comments for each step: created, modified, verified, approved,
 * dispatched, and branch received and approved. The constructor creates an empty
 * ItemStockTransferDetails list and the setter is private, so callers add
 * VMItemStockTransferDetails lines to that list rather than replace it. The totals are plain
 * properties; nothing here sums them from the lines.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

using ElteRio.Common;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMItemStockTransfers : ViewModelBase
    {
        public string ItemStockTransferIdPK { get; set; }
        public int TransferSerialNumber { get; set; }
        public string TransferReferenceNumber { get; set; }
        public int TransferFromOfficeIdFK { get; set; }
        public string TransferFromOfficeCode { get; set; }
        public string TransferFromOfficeName { get; set; }
        public int TransferToOfficeIdFK { get; set; }
        public string TransferToOfficeCode { get; set; }
        public string TransferToOfficeName { get; set; }
        public string TransferToMultipleOffices { get; set; }
        /// <summary>
        /// ItemsCount is a decimal, not an int, and nothing here keeps it equal to the number of
        /// entries in ItemStockTransferDetails.
        /// </summary>
        public decimal ItemsCount { get; set; }
        public decimal ItemsQuantityTransferred { get; set; }
        public decimal OrderSubTotal { get; set; }
        public decimal OrderDiscountAmount { get; set; }
        public decimal OrderTaxableSubTotal { get; set; }
        public decimal OrderTaxAmount { get; set; }
        public decimal OrderExpensesAmount { get; set; }
        public decimal OrderTotal { get; set; }
        public DateTime CreatedDate { get; set; }
        public int CreatedBy { get; set; }
        public string CreatedByName { get; set; }
        public string CreatedByComments { get; set; }
        public DateTime ModifiedDate { get; set; }
        public int ModifiedBy { get; set; }
        public string ModifiedByName { get; set; }
        public string ModifiedByComments { get; set; }
        /// <summary>
        /// The verified, approved and dispatched steps use a nullable date and user id, so they can
        /// stay null. The created and modified values are non-nullable and default to
        /// DateTime.MinValue and 0 when unset.
        /// </summary>
        public DateTime? VerifiedDate { get; set; }
        public int? VerifiedBy { get; set; }
        public string VerifiedByName { get; set; }
        public string VerifiedByComments { get; set; }
        public DateTime? ApprovedDate { get; set; }
        public int? ApprovedBy { get; set; }
        public string ApprovedByName { get; set; }
        public string ApprovedByComments { get; set; }
        public DateTime? DispatchedDate { get; set; }
        public int? DispatchedBy { get; set; }
        public string DispatchedByName { get; set; }
        public string DispatchedByComments { get; set; }
        public int ItemStockTransferStatusIdFK { get; set; }
        public string ItemStockTransferStatusName { get; set; }
        public DateTime? BranchReceivedDate { get; set; }
        public int? BranchReceivedBy { get; set; }
        public string BranchReceivedByName { get; set; }
        public string BranchReceivedByComments { get; set; }
        public DateTime? BranchApprovedDate { get; set; }
        public int? BranchApprovedBy { get; set; }
        public string BranchApprovedByName { get; set; }
        public string BranchApprovedByComments { get; set; }
        /// <summary>
        /// BranchStockTransferStatusIdFK is a status separate from ItemStockTransferStatusIdFK.
        /// Both are non-nullable ints, so each is 0 until set.
        /// </summary>
        public int BranchStockTransferStatusIdFK { get; set; }
        public string BranchStockTransferStatusName { get; set; }

        public List<VMItemStockTransferDetails> ItemStockTransferDetails { get; private set; }

        /// <summary>
        /// Creating the list here means ItemStockTransferDetails is never null on a constructed
        /// object. Because of the private setter, only this class can replace it.
        /// </summary>
        public VMItemStockTransfers()
        {
            ItemStockTransferDetails = new List<VMItemStockTransferDetails>();
        }
    }
}
