/*
 * Spreads a counted quantity for one item over that item's audit rows in serial order, saving each
 * row it changes, and moves the audit header through its statuses from the dialog's buttons.
 * Batches with stock available fill first and record shortages. Any surplus goes to a zero-stock
 * row or to the last stocked batch. An item with no rows is added to the audit and split again by
 * recursion. ValidateItem checks that an id and a code name the same cached sellable item. The
 * complete, verify, approve and cancel handlers share one pattern: take comments in a modal
 * dialog, stamp the header with the current user, office and time, save, and only on success set
 * m_RefreshList, fire OnOKDialog and close.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    public partial class ItemStockAuditDialog : ThemedForm
    {
        /// <summary>
        /// Example: rows with serials 1 and 2 holding 5 and 3 available and a count of 7 give row 1
        /// counted 5, and row 2 counted 2 with short 1 and cash difference -price. impItem is used
        /// only when the item has no rows, as a code fallback and as log text.
        /// </summary>
        private void SplitStockCountedAmongBatches(List<VMItemsStockAuditDetails> _ItemStockAuditDetailsList, string _ItemId, string _ItemCode, decimal _StockCounted, VMItemsStockAuditDetails impItem = null)
        {
            // A null or empty list saves nothing, and even the missing-item path is skipped.
            if (_ItemStockAuditDetailsList == null || _ItemStockAuditDetailsList.Count == 0)
            {
                return;
            }

            // A negative count is treated as nothing counted, so every stocked matching batch
            // becomes fully short.
            if (_StockCounted < 0)
            {
                _StockCounted = 0;
            }

            // itemFound separates "no matching rows" (item gets added) from "rows exist but the
            // count is used up".
            bool itemFound = false;
            VMItemsStockAuditDetails currItemStockAuditDetails = null;
            VMItemsStockAuditDetails lastItemStockAuditDetails = null;

            // Matching rows with zero stock available are collected here, and the first of them
            // can later take the surplus.
            List<VMItemsStockAuditDetails> tmpItemStockAuditDetailsList = new List<VMItemsStockAuditDetails>();

            // sz is read before sorting, and OrderBy keeps the element count, so the loop bound
            // still fits the sorted list.
            int sz = _ItemStockAuditDetailsList.Count;
            // The sort by serial number decides which batches fill first. It builds a new list, so
            // the caller's order is unchanged, but the row objects are shared and every change
            // below is visible through the caller's list.
            _ItemStockAuditDetailsList = _ItemStockAuditDetailsList.OrderBy(isad => isad.ItemStockAuditSerialNumber).ToList();
            for (int idx = 0; idx < sz; idx++)
            {
                currItemStockAuditDetails = _ItemStockAuditDetailsList[idx];
                // Null rows are skipped, and the id comparison ignores case.
                if (currItemStockAuditDetails != null && string.Compare(currItemStockAuditDetails.ItemIdFK, _ItemId, true) == 0)
                {
                    // The code narrows the match only when both sides have one; if either is
                    // blank, the id alone decides.
                    if (string.IsNullOrWhiteSpace(_ItemCode) || string.IsNullOrWhiteSpace(currItemStockAuditDetails.ItemCode) || string.Compare(_ItemCode, currItemStockAuditDetails.ItemCode, true) == 0)
                    {
                        itemFound = true;

                        #region Start to Split Stock Counted
                        // Zero-stock rows are not saved in the loop, and unless chosen for surplus
                        // they keep the values they already had.
                        if (currItemStockAuditDetails.StockAvailable == 0)
                        {
                            tmpItemStockAuditDetailsList.Add(currItemStockAuditDetails);
                            continue;
                        }
                        else
                        {
                            // The last stocked matching row in serial order, which takes the
                            // surplus when there is no zero-stock row.
                            lastItemStockAuditDetails = currItemStockAuditDetails;

                            // The price is refreshed from the sellable-item cache before any cash
                            // difference is computed; when the item is not cached, the row keeps
                            // its existing price.
                            VMItem currItem = CClientContext.Current.LinkedPOS.Cache.GetSellableItemsById(currItemStockAuditDetails.ItemIdFK);
                            if (currItem != null)
                            {
                                currItemStockAuditDetails.SellingPricePerUnit = currItem.SellingPricePerUnit;
                            }

                            // Exact fill uses up the whole remaining count, so every later batch
                            // falls into the branch where nothing is counted.
                            if (_StockCounted == currItemStockAuditDetails.StockAvailable)
                            {
                                currItemStockAuditDetails.StockCounted = _StockCounted;
                                currItemStockAuditDetails.StockOver = 0;
                                currItemStockAuditDetails.StockShort = 0;
                                currItemStockAuditDetails.CashDifference = 0;

                                _StockCounted = 0;
                            }
                            else if (_StockCounted > currItemStockAuditDetails.StockAvailable)
                            {
                                // Stock computer is less than import stock
                                currItemStockAuditDetails.StockCounted = currItemStockAuditDetails.StockAvailable;
                                currItemStockAuditDetails.StockOver = 0;
                                currItemStockAuditDetails.StockShort = 0;
                                currItemStockAuditDetails.CashDifference = 0;

                                // Only this batch's available amount is consumed and the rest
                                // carries on. Example: a count of 10 against 5 available leaves 5
                                // for the next batch.
                                _StockCounted -= currItemStockAuditDetails.StockAvailable;
                            }
                            else if (_StockCounted < currItemStockAuditDetails.StockAvailable)
                            {
                                // Partial fill: the shortage is what the batch lacks, priced as a
                                // negative difference. Example: 3 available, 2 remaining and price
                                // 4 give short 1 and cash difference -4.
                                if (_StockCounted > 0)
                                {
                                    // Stock computer is greater than import stock
                                    currItemStockAuditDetails.StockCounted = _StockCounted;
                                    currItemStockAuditDetails.StockOver = 0;
                                    currItemStockAuditDetails.StockShort = currItemStockAuditDetails.StockAvailable - _StockCounted;
                                    currItemStockAuditDetails.CashDifference = -1M * (currItemStockAuditDetails.SellingPricePerUnit * currItemStockAuditDetails.StockShort);

                                    _StockCounted = 0;
                                }
                                else
                                {
                                    // The count is already used up, so the whole batch is short.
                                    currItemStockAuditDetails.StockCounted = 0;
                                    currItemStockAuditDetails.StockOver = 0;
                                    currItemStockAuditDetails.StockShort = currItemStockAuditDetails.StockAvailable;
                                    currItemStockAuditDetails.CashDifference = -1M * (currItemStockAuditDetails.SellingPricePerUnit * currItemStockAuditDetails.StockShort);

                                    _StockCounted = 0;
                                }
                            }

                            // Each stocked matching row is saved, including those counted exactly.
                            currItemStockAuditDetails.Action = enAction.Update;
                            CClientContext.Current.LinkedPOS.SaveUpdateItemStockAuditDetails(currItemStockAuditDetails);
                        }
                        #endregion
                    }
                }
            }

            // Surplus remains only when the count exceeded the total available across all matching
            // stocked batches.
            if (_StockCounted > 0 && itemFound != false)
            {
                // add extra stock counted...
                if (tmpItemStockAuditDetailsList.Count > 0)
                {
                    // The surplus replaces this zero-stock row's counted and over values, since it
                    // expected nothing.
                    currItemStockAuditDetails = tmpItemStockAuditDetailsList[0];
                    currItemStockAuditDetails.StockCounted = _StockCounted;
                    currItemStockAuditDetails.StockOver = _StockCounted;
                    currItemStockAuditDetails.StockShort = 0;

                    VMItem currItem = CClientContext.Current.LinkedPOS.Cache.GetSellableItemsById(currItemStockAuditDetails.ItemIdFK);
                    if (currItem != null)
                    {
                        currItemStockAuditDetails.SellingPricePerUnit = currItem.SellingPricePerUnit;
                    }
                    // Surplus gives a positive cash difference, e.g. 2 over at price 4 gives 8.
                    currItemStockAuditDetails.CashDifference = currItemStockAuditDetails.SellingPricePerUnit * currItemStockAuditDetails.StockOver;

                    currItemStockAuditDetails.Action = enAction.Update;
                    CClientContext.Current.LinkedPOS.SaveUpdateItemStockAuditDetails(currItemStockAuditDetails);
                }
                else if (lastItemStockAuditDetails != null)
                {
                    // Added on top of the loop's values. This row was filled to its available
                    // amount with over 0, so over now equals the surplus. Example: batches of 5
                    // and 3 and a count of 10 leave the second batch counted 5, over 2.
                    lastItemStockAuditDetails.StockCounted += _StockCounted;
                    lastItemStockAuditDetails.StockOver += _StockCounted;

                    VMItem currItem = CClientContext.Current.LinkedPOS.Cache.GetSellableItemsById(lastItemStockAuditDetails.ItemIdFK);
                    if (currItem != null)
                    {
                        lastItemStockAuditDetails.SellingPricePerUnit = currItem.SellingPricePerUnit;
                    }
                    lastItemStockAuditDetails.CashDifference = lastItemStockAuditDetails.SellingPricePerUnit * lastItemStockAuditDetails.StockOver;

                    lastItemStockAuditDetails.Action = enAction.Update;
                    CClientContext.Current.LinkedPOS.SaveUpdateItemStockAuditDetails(lastItemStockAuditDetails);
                }
            }
            else if (itemFound == false)
            {
                // add missing one...
                VMItem vmItem = CClientContext.Current.LinkedPOS.Cache.GetSellableItemsById(_ItemId);
                // If the id is not cached, the imported row's code is tried instead.
                if (vmItem == null && impItem != null && !string.IsNullOrEmpty(impItem.ItemCode))
                {
                    vmItem = CClientContext.Current.LinkedPOS.Cache.GetSellableItemsByCode(impItem.ItemCode);
                }
                if (vmItem != null)
                {
                    List<VMItemsStockAuditDetails> vmItemsStockAuditDetailsList = null;
                    CClientContext.Current.LinkedPOS.AddItemToItemsStockAudit(m_ItemsStockAudit.ItemStockAuditPK, vmItem.ItemIdFK, ref vmItemsStockAuditDetailsList);

                    // The split is retried only when rows come back through the ref list. The
                    // retry passes the cached item's own id and code, no impItem, and the count
                    // already clamped to zero or more.
                    if (vmItemsStockAuditDetailsList != null && vmItemsStockAuditDetailsList.Count > 0)
                    {
                        SplitStockCountedAmongBatches(vmItemsStockAuditDetailsList, vmItem.ItemIdFK, vmItem.ItemCode, _StockCounted);
                    }
                }
                else
                {
                    // An unknown item's count is dropped, and only a log line records it.
                    if (impItem != null)
                    {
                        CLoggingHelper.INSTANCE.Write("ItemId=" + _ItemId + ", ItemCode=" + impItem.ItemCode + ", ItemName=" + impItem.ItemName + " not found.");
                    }
                    else
                    {
                        CLoggingHelper.INSTANCE.Write("ItemId=" + _ItemId + " not found.");
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when the id and code agree on one cached sellable item. The id is
        /// tried first; if it resolves, a given code must match, and a mismatch does not fall back
        /// to a code lookup. Otherwise the code is looked up and a given id must match. Both blank
        /// gives false, and all comparisons ignore case.
        /// </summary>
        private bool ValidateItem(string _ItemId, string _ItemCode)
        {
            VMItem vmBrilaraItem = null;
            if (!string.IsNullOrEmpty(_ItemId))
            {
                vmBrilaraItem = CClientContext.Current.LinkedPOS.Cache.GetSellableItemsById(_ItemId);
            }
            if (vmBrilaraItem != null)
            {
                if (!string.IsNullOrWhiteSpace(_ItemCode) && string.Compare(_ItemCode, vmBrilaraItem.ItemCode, true) != 0)
                {
                    vmBrilaraItem = null;
                }
            }
            else if (!string.IsNullOrWhiteSpace(_ItemCode))
            {
                vmBrilaraItem = CClientContext.Current.LinkedPOS.Cache.GetSellableItemsByCode(_ItemCode);
                if (vmBrilaraItem != null && !string.IsNullOrWhiteSpace(_ItemId) && string.Compare(_ItemId, vmBrilaraItem.ItemIdFK, true) != 0)
                {
                    vmBrilaraItem = null;
                }
            }
            return (vmBrilaraItem != null);
        }

        /// <summary>
        /// Completing needs a reference number and an OK from the comments dialog. It stores status
        /// Pending (1), which the window then offers for verifying.
        /// </summary>
        private void btnComplete_Click(object sender, EventArgs e)
        {
            // The reference number is checked before the comments dialog opens, and the field's
            // label text names it in the message.
            if (string.IsNullOrWhiteSpace(fldReferenceNumber._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldReferenceNumber._LabelDisplayText));
                fldReferenceNumber.Focus();
                return;
            }
            // Dismissing the comments dialog without OK leaves the audit unchanged and the window
            // open.
            using (ItemStockAuditCommentsDialog dialog = new ItemStockAuditCommentsDialog { Title = "COMPLETED_BY_COMMENTS" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Update profile
                    ItemsStockAudit.AuditReferenceNumber = fldReferenceNumber._Value;
                    // The office comes from the current user's session, not from the audit being
                    // edited.
                    ItemsStockAudit.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
                    ItemsStockAudit.OfficeName = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOfficeName;
                    ItemsStockAudit.AuditDescription = fldAuditDescription._Value;
                    // Meta data
                    ItemsStockAudit.ItemsStockAuditStatusIdFK = (int)enItemStockAuditStatus.Pending;
                    ItemsStockAudit.ItemsStockAuditStatusName = CLocale.GetTextByName(enItemStockAuditStatus.Pending.ToString());
                    ItemsStockAudit.CompletedDate = CUtility.GetCurrentDateTime();
                    ItemsStockAudit.CompletedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                    ItemsStockAudit.CompletedByComments = dialog.CommentsText;
                    // Save/Update
                    ItemsStockAudit.Action = ElteRio.Common.enAction.Update;
                    // On a failed save nothing is shown and the window stays open, though the
                    // header fields are already changed in memory.
                    if (CClientContext.Current.LinkedPOS.SaveUpdateItemStockAudit(ItemsStockAudit) == enReturnCode.Success)
                    {
                        // m_RefreshList is set before OnOKDialog fires, and Close comes last.
                        m_RefreshList = true;
                        if (OnOKDialog != null)
                        {
                            OnOKDialog.Invoke();
                        }
                        Close();
                    }
                }
            }
        }

        /// <summary>
        /// Verifying stores status Completed (2), which the window then offers for approval, and
        /// records who verified, when, and their comments.
        /// </summary>
        private void btnVerify_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(fldReferenceNumber._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldReferenceNumber._LabelDisplayText));
                fldReferenceNumber.Focus();
                return;
            }
            // Same flow as completing, but it stamps only the Verified fields and leaves the
            // Completed stamps as they were.
            using (ItemStockAuditCommentsDialog dialog = new ItemStockAuditCommentsDialog { Title = "VERIFIED_BY_COMMENTS" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Update profile
                    ItemsStockAudit.AuditReferenceNumber = fldReferenceNumber._Value;
                    ItemsStockAudit.AuditDescription = fldAuditDescription._Value;
                    ItemsStockAudit.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
                    ItemsStockAudit.OfficeName = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOfficeName;
                    // Meta data
                    ItemsStockAudit.ItemsStockAuditStatusIdFK = (int)enItemStockAuditStatus.Completed;
                    ItemsStockAudit.ItemsStockAuditStatusName = CLocale.GetTextByName(enItemStockAuditStatus.Completed.ToString());
                    ItemsStockAudit.VerifiedDate = CUtility.GetCurrentDateTime();
                    ItemsStockAudit.VerifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                    ItemsStockAudit.VerifiedByComments = dialog.CommentsText;
                    // Save/Update
                    ItemsStockAudit.Action = ElteRio.Common.enAction.Update;
                    if (CClientContext.Current.LinkedPOS.SaveUpdateItemStockAudit(ItemsStockAudit) == enReturnCode.Success)
                    {
                        m_RefreshList = true;
                        if (OnOKDialog != null)
                        {
                            OnOKDialog.Invoke();
                        }
                        Close();
                    }
                }
            }
        }

        /// <summary>
        /// Moves the audit to Approved and stamps the Approved fields. It saves through
        /// ApproveItemStockAudit instead of the plain save, and reports a failed return code to the
        /// user.
        /// </summary>
        private void btnApprove_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(fldReferenceNumber._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldReferenceNumber._LabelDisplayText));
                fldReferenceNumber.Focus();
                return;
            }
            using (ItemStockAuditCommentsDialog dialog = new ItemStockAuditCommentsDialog { Title = "APPROVED_BY_COMMENTS" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Update profile
                    ItemsStockAudit.AuditReferenceNumber = fldReferenceNumber._Value;
                    ItemsStockAudit.AuditDescription = fldAuditDescription._Value;
                    ItemsStockAudit.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
                    ItemsStockAudit.OfficeName = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOfficeName;
                    // Meta data
                    ItemsStockAudit.ItemsStockAuditStatusIdFK = (int)enItemStockAuditStatus.Approved;
                    ItemsStockAudit.ItemsStockAuditStatusName = CLocale.GetTextByName(enItemStockAuditStatus.Approved.ToString());
                    ItemsStockAudit.ApprovedDate = CUtility.GetCurrentDateTime();
                    ItemsStockAudit.ApprovedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                    ItemsStockAudit.ApprovedByComments = dialog.CommentsText;
                    // Save/Update
                    ItemsStockAudit.Action = ElteRio.Common.enAction.Update;
                    enReturnCode rc = CClientContext.Current.LinkedPOS.ApproveItemStockAudit(ItemsStockAudit);
                    if (rc == enReturnCode.Success)
                    {
                        m_RefreshList = true;
                        if (OnOKDialog != null)
                        {
                            OnOKDialog.Invoke();
                        }
                        Close();
                    }
                    else
                    {
                        // The return code is mapped to text for the current language. When that
                        // gives the generic unknown-error text, only the locale lookup of the
                        // code's name is shown. Otherwise the mapped text goes with the code's
                        // name to the locale lookup.
                        string strMsg = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, rc];
                        if (string.Compare(strMsg, "Unknown error occurred.", true) == 0)
                        {
                            Msg.Err(CLocale.GetTextByName(rc.ToString()));
                        }
                        else
                        {
                            Msg.Err(CLocale.GetTextByName(rc.ToString(), strMsg));
                        }
                    }
                }
            }
        }

        private void btnCancelAudit_Click(object sender, EventArgs e)
        {
            // Cancelling asks for a Yes first but, unlike the other actions, does not require a
            // reference number.
            if (Msg.Question(CLocale.GetTextByName("QSTN_SURE_TO_CANCEL_AUDIT", "Are you sure you want to cancel Audit?")) != DialogResult.Yes)
            {
                return;
            }
            using (ItemStockAuditCommentsDialog dialog = new ItemStockAuditCommentsDialog { Title = "CANCELLED_BY_COMMENTS" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Update profile
                    ItemsStockAudit.AuditReferenceNumber = fldReferenceNumber._Value;
                    ItemsStockAudit.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
                    ItemsStockAudit.OfficeName = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOfficeName;
                    ItemsStockAudit.AuditDescription = fldAuditDescription._Value;
                    // Meta data
                    ItemsStockAudit.ItemsStockAuditStatusIdFK = (int)enItemStockAuditStatus.Cancelled;
                    ItemsStockAudit.ItemsStockAuditStatusName = CLocale.GetTextByName(enItemStockAuditStatus.Cancelled.ToString());
                    // The cancellation is recorded in the Completed date, user and comments
                    // fields, so a cancelled audit carries those stamps.
                    ItemsStockAudit.CompletedDate = CUtility.GetCurrentDateTime();
                    ItemsStockAudit.CompletedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                    ItemsStockAudit.CompletedByComments = dialog.CommentsText;
                    // Save/Update
                    ItemsStockAudit.Action = ElteRio.Common.enAction.Update;
                    if (CClientContext.Current.LinkedPOS.SaveUpdateItemStockAudit(ItemsStockAudit) == enReturnCode.Success)
                    {
                        m_RefreshList = true;
                        if (OnOKDialog != null)
                        {
                            OnOKDialog.Invoke();
                        }
                        Close();
                    }
                }
            }
        }

        /// <summary>
        /// Closing without a workflow action still marks the list for refresh, and fires
        /// OnCancelDialog rather than OnOKDialog.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            m_RefreshList = true;
            if (OnCancelDialog != null)
            {
                OnCancelDialog.Invoke();
            }
            Close();
        }

        /// <summary>
        /// Disposes the components container only when disposing from code, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
