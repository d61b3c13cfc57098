/*
 * Manages lay-by sale orders: reads one with its items and payments in date order, lists them,
 * saves new or changed lay-bys with their payments, and completes or cancels them. Each write
 * gathers entity inserts and updates, plus ledger entries from CAccountingManager, into one
 * collection that is committed in a single transaction. The full sale order is stored as JSON on
 * the lay-by row when it is saved, and is deserialized again at completion. At completion it is
 * posted as a retail sale inside a separate local transaction. Completion and cancellation first
 * store any payments marked enAction.Insert through the one-argument save overload, then reload
 * the lay-by row before changing its status.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using ElteRio.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using Newtonsoft.Json;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : ILinkedPOS
    {
        /// <summary>
        /// Builds the view model in three lookups: the header row, then its items, then its
        /// payments. If the header lookup succeeds but finds no row, _SaleOrderLayby is left
        /// untouched and Success is returned.
        /// </summary>
        public enReturnCode GetSaleOrderOnLayby(string SaleOrderOnLaybyId, ref VMSaleOrderOnLayby _SaleOrderLayby)
        {
            enReturnCode rc = enReturnCode.Success;
            SaleOrderOnLayby soltmp = null;

            // The result code is reassigned by each later lookup, so the value returned is that of
            // the last lookup made.
            rc = m_DbContext.GetSaleOrderOnLayby(m_RequestContext, SaleOrderOnLaybyId, ref soltmp);

            // Only a found header fills _SaleOrderLayby, and items and payments are looked up only
            // in that case.
            if (rc == enReturnCode.Success && soltmp != null)
            {
                _SaleOrderLayby = CValueIjector.InjectFrom<VMSaleOrderOnLayby>(new VMSaleOrderOnLayby(), soltmp);

                //Get Item Details
                List<SaleOrderOnLaybyItems> SaleOrderLaybyItems = null;
                // An item lookup that fails or finds nothing adds no items, but the payment lookup
                // still runs.
                rc = m_DbContext.GetSaleOrderOnLaybyItems(m_RequestContext, SaleOrderOnLaybyId, ref SaleOrderLaybyItems); 

                if (rc == enReturnCode.Success)
                {
                    if (SaleOrderLaybyItems?.Count > 0)
                    {
                        for (int i = 0; i < SaleOrderLaybyItems.Count; i++)
                        {
                            _SaleOrderLayby.LaybyItems.Add(CValueIjector.InjectFrom<VMSaleOrderOnLaybyItems>(new VMSaleOrderOnLaybyItems(), SaleOrderLaybyItems[i]));
                        }
                    }
                }

                //Get Payment details
                List<SaleOrderOnLaybyPayments> SaleOrderLaybyPayments = null;
                // This result becomes the method's return code whenever a header was found.
                rc = m_DbContext.GetSaleOrderOnLaybyPayments(m_RequestContext, SaleOrderOnLaybyId, ref SaleOrderLaybyPayments);

                if (rc == enReturnCode.Success)
                {
                    if (SaleOrderLaybyPayments?.Count > 0)
                    {
                        // Payments are sorted ascending by PaymentDate before mapping, so the view
                        // lists the oldest payment first.
                        SaleOrderLaybyPayments = (SaleOrderLaybyPayments.OrderBy(solp => solp.PaymentDate).ToList());

                        for (int i = 0; i < SaleOrderLaybyPayments.Count; i++)
                        {
                            _SaleOrderLayby.Payments.Add(CValueIjector.InjectFrom<VMSaleOrderOnLaybyPayments>(new VMSaleOrderOnLaybyPayments(), SaleOrderLaybyPayments[i]));
                        }
                    }
                }
            }

            return rc;
        }

        /// <summary>
        /// Passes the office, desk and filters to the data context together with the current
        /// request context, and fills _OrdersOnLayby.
        /// </summary>
        public enReturnCode GetSaleOrderOnLaybyList(int _OfficeId, int _SaleDeskId, List<CDFilter> _Filter, ref DataTable _OrdersOnLayby)
        {
            return m_DbContext.GetSaleOrderOnLaybyList(m_RequestContext, _OfficeId, _SaleDeskId, _Filter, ref _OrdersOnLayby);
        }

        /// <summary>
        /// Inserts the lay-by when no row exists for its key, otherwise updates it. Either way
        /// every entity change and ledger entry goes into DBECollection and is committed by one
        /// SaveUpdateTransaction call, so they are stored together or not at all.
        /// </summary>
        public enReturnCode SaveUpdateSaleOrderLayby(VMSaleOrderOnLayby _SaleOrderLayby, VMSaleOrder _SaleOrder)
        {
            enReturnCode rc = enReturnCode.Success;
            DateTime CurrentDate = CDT.GetCurrentDateTime();
            int LastNumber = 1;

            // For an insert, the key, order number and invoice number are set on the view model
            // before it is copied into the entity below.
            if (_SaleOrderLayby.Action == enAction.Insert)
            {
                if (String.IsNullOrWhiteSpace(_SaleOrderLayby.SaleOrderOnLaybyIdPK))
                {
                    _SaleOrderLayby.SaleOrderOnLaybyIdPK = Guid.NewGuid().ToString();
                }

                // The next order number is one above the value GetMaxId returns; for example, a
                // returned 41 gives OrderNumber 42.
                rc = m_DbContext.GetMaxId(nameof(SaleOrderOnLayby), nameof(SaleOrderOnLayby.OrderNumber), ref LastNumber, 1);
                _SaleOrderLayby.OrderNumber = LastNumber + 1;
                // Two-digit year, two-digit month and day, three-digit office, three-digit
                // absolute desk number, then an eight-digit order number. For example, month 3,
                // office 7, desk -12 and order 42 give "03", "007", "012" and "00000042" after the
                // year.
                _SaleOrderLayby.SaleOrderOnLaybyInvoiceNumber = string.Format("{0}{1:00}{2:00}{3:000}{4:000}{5:00000000}"
                    , CurrentDate.Year.ToString().Substring(2), CurrentDate.Month, CurrentDate.Day, CurrentUser.CurrentOffice
                    , Math.Abs(CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk), _SaleOrderLayby.OrderNumber);
            }

            SaleOrderOnLayby sol = null;
            DbEntityList DBECollection = new DbEntityList();

            // The lookup is keyed on the primary key alone. A failed lookup returns before
            // anything is queued.
            rc = m_DbContext.GetFirstOrDefault<SaleOrderOnLayby>(ref sol
                , new { _SaleOrderLayby.SaleOrderOnLaybyIdPK }
                );
            if (rc != enReturnCode.Success)
            {
                return rc;
            }

            // No stored row means a new lay-by: the entity is copied from the view model and given
            // the serialized sale order, which CompleteSaleOrderLayby later deserializes.
            if (sol == null)
            {
                sol = CValueIjector.InjectFrom<SaleOrderOnLayby>(new SaleOrderOnLayby(), _SaleOrderLayby);
                sol.SaleOrderJson = JsonConvert.SerializeObject(_SaleOrder);

                // Every supplied item is inserted, whatever its Action, after its foreign key is
                // pointed at the lay-by key.
                if (_SaleOrderLayby.LaybyItems?.Count > 0)
                {
                    foreach (VMSaleOrderOnLaybyItems item in _SaleOrderLayby.LaybyItems)
                    {
                        item.SaleOrderOnLaybyIdFK = _SaleOrderLayby.SaleOrderOnLaybyIdPK;
                        DBECollection.Insert(CValueIjector.InjectFrom<SaleOrderOnLaybyItems>(new SaleOrderOnLaybyItems(), item));
                    }
                }

                // On a new lay-by every payment is queued, whatever its Action. Each payment takes
                // its creator, creation date, office and desk from the lay-by header.
                if (_SaleOrderLayby.Payments?.Count > 0)
                {
                    foreach (VMSaleOrderOnLaybyPayments pmt in _SaleOrderLayby.Payments)
                    {
                        pmt.SaleOrderOnLaybyIdFK = sol.SaleOrderOnLaybyIdPK;
                        pmt.CreatedBy = _SaleOrderLayby.CreatedBy;
                        pmt.CreatedDate = _SaleOrderLayby.CreatedDate;
                        pmt.CreatedByName = _SaleOrderLayby.CreatedByName;
                        pmt.OfficeIdFK = _SaleOrderLayby.OfficeIdFK;
                        pmt.SalesDeskIdFK = _SaleOrderLayby.SalesDeskIdFK;
                        // Ledger entries for the payment are added to the same collection, so they
                        // are committed in the same transaction as the payment row.
                        CAccountingManager.CreateLaybyPaymentLedgerEntries(_SaleOrderLayby
                            , pmt, DBECollection);

                        DBECollection.Insert(CValueIjector.InjectFrom<SaleOrderOnLaybyPayments>(new SaleOrderOnLaybyPayments(), pmt));
                    }
                }

                DBECollection.Insert(sol);
            }
            else
            {
                // An office or desk number of zero or below is stored as 1; for example, desk -3
                // becomes 1. Items are not touched on this update path.
                sol.OfficeIdFK = (CurrentUser.CurrentOffice <= 0) ? 1 : CurrentUser.CurrentOffice;
                sol.SalesDeskIdFK = (CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk <= 0) ? 1 : CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
                sol.ModifiedBy = CurrentUser.UserId;
                sol.ModifiedDate = CurrentDate;
                sol.SaleOrderJson = JsonConvert.SerializeObject(_SaleOrder);

                // Only payments marked enAction.Insert are added, as in the overload below.
                if (_SaleOrderLayby.Payments?.Count > 0)
                {
                    foreach (VMSaleOrderOnLaybyPayments pmt in _SaleOrderLayby.Payments)
                    {
                        if (pmt.Action != enAction.Insert)
                        {
                            continue;
                        }

                        pmt.SaleOrderOnLaybyIdFK = sol.SaleOrderOnLaybyIdPK;
                        pmt.CreatedBy = _SaleOrderLayby.CreatedBy;
                        pmt.CreatedDate = _SaleOrderLayby.CreatedDate;
                        pmt.CreatedByName = _SaleOrderLayby.CreatedByName;
                        pmt.OfficeIdFK = _SaleOrderLayby.OfficeIdFK;
                        pmt.SalesDeskIdFK = _SaleOrderLayby.SalesDeskIdFK;
                        CAccountingManager.CreateLaybyPaymentLedgerEntries(_SaleOrderLayby
                            , pmt, DBECollection);

                        DBECollection.Insert(CValueIjector.InjectFrom<SaleOrderOnLaybyPayments>(new SaleOrderOnLaybyPayments(), pmt));
                    }
                }

                // The header update is queued after its payment inserts, in the same collection.
                DBECollection.Update(sol);
            }

            // The result of this transaction is the method's result. The code from GetMaxId above
            // is overwritten here.
            rc = m_DbContext.SaveUpdateTransaction(DBECollection);

            return rc;
        }

        /// <summary>
        /// Updates an existing lay-by's totals and adds only the payments marked enAction.Insert,
        /// together with their ledger entries, in one transaction. The stored sale order JSON and
        /// the items are left unchanged. CompleteSaleOrderLayby and CancelSaleOrderLayby call this
        /// overload before changing status.
        /// </summary>
        public enReturnCode SaveUpdateSaleOrderLayby(VMSaleOrderOnLayby _SaleOrderLayby)
        {
            enReturnCode rc = enReturnCode.Success;
            DateTime CurrentDate = CDT.GetCurrentDateTime();

            SaleOrderOnLayby sol = null;
            DbEntityList DBECollection = new DbEntityList();

            rc = m_DbContext.GetFirstOrDefault<SaleOrderOnLayby>(ref sol, new { _SaleOrderLayby.SaleOrderOnLaybyIdPK });
            if (rc != enReturnCode.Success)
            {
                return rc;
            }

            // The office and desk fall back to 1 when the current value is zero or below, the same
            // rule the other writers use.
            sol.OfficeIdFK = (CurrentUser.CurrentOffice <= 0) ? 1 : CurrentUser.CurrentOffice;
            sol.SalesDeskIdFK = (CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk <= 0) ? 1 : CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
            sol.ModifiedBy = CurrentUser.UserId;
            sol.ModifiedDate = CurrentDate;
            // Paid and Balance are copied from the caller as given; they are not recomputed from
            // the payments.
            sol.Paid = _SaleOrderLayby.Paid;
            sol.Balance = _SaleOrderLayby.Balance;

            if (_SaleOrderLayby.Payments?.Count > 0)
            {
                foreach (VMSaleOrderOnLaybyPayments pmt in _SaleOrderLayby.Payments)
                {
                    // Payments with any other Action are assumed to be stored already and are
                    // skipped. Their foreign key is used exactly as the caller set it.
                    if (pmt.Action == enAction.Insert)
                    {
                        pmt.CreatedBy = _SaleOrderLayby.CreatedBy;
                        pmt.CreatedDate = _SaleOrderLayby.CreatedDate;
                        pmt.CreatedByName = _SaleOrderLayby.CreatedByName;
                        pmt.OfficeIdFK = _SaleOrderLayby.OfficeIdFK;
                        pmt.SalesDeskIdFK = _SaleOrderLayby.SalesDeskIdFK;

                        CAccountingManager.CreateLaybyPaymentLedgerEntries(_SaleOrderLayby
                            , pmt, DBECollection);

                        DBECollection.Insert(CValueIjector.InjectFrom<SaleOrderOnLaybyPayments>(new SaleOrderOnLaybyPayments(), pmt));
                    }
                }
            }

            DBECollection.Update(sol);

            rc = m_DbContext.SaveUpdateTransaction(DBECollection);
            return rc;
        }

        /// <summary>
        /// Marks the lay-by COMPLETED and posts its stored sale order as a completed retail sale.
        /// The status change, the ledger entries and the posted sale are all saved through
        /// dbContextLocal's transaction.
        /// </summary>
        public enReturnCode CompleteSaleOrderLayby(VMSaleOrderOnLayby _SaleOrderLayby)
        {
            enReturnCode rc = enReturnCode.Success;
            Boolean SaveEntities = false;

            // New payments are saved first, in their own transaction, so the reload below reads
            // the latest stored totals.
            if (_SaleOrderLayby.Payments?.Count > 0)
            {
                if (_SaleOrderLayby.Payments.Exists(pmt => pmt.Action == enAction.Insert))
                {
                    SaveEntities = true;
                }
            }

            if (SaveEntities)
            {
                // If that save fails, the method returns before completion starts.
                rc = SaveUpdateSaleOrderLayby(_SaleOrderLayby);
                if (rc != enReturnCode.Success)
                {
                    return rc;
                }
            }

            DateTime CurrentDate = CDT.GetCurrentDateTime();
            bool saved = false;
            using (CDbContext dbContextLocal = new CDbContext())
            {
                try
                {
                    SaleOrderOnLayby sol = null;
                    // The reload goes through m_DbContext, outside the local transaction that is
                    // opened further down.
                    rc = m_DbContext.GetFirstOrDefault<SaleOrderOnLayby>(ref sol, new { _SaleOrderLayby.SaleOrderOnLaybyIdPK });
                    if (rc != enReturnCode.Success)
                    {
                        return rc;
                    }

                    // Rebuilds the full sale order from the JSON snapshot stored when the lay-by
                    // was saved.
                    VMSaleOrder sod = JsonConvert.DeserializeObject<VMSaleOrder>(sol.SaleOrderJson);

                    int OrderNumber = 0;
                    string InvoiceNumber = string.Empty;
                    // Counters are drawn only when no lock is required. Otherwise OrderNumber
                    // stays 0, InvoiceNumber stays empty and iLastLoyaltyNumber stays -1, and all
                    // three are passed on to PostRetailSaleOrder. This invoice format has the same
                    // layout as the one above, except that the desk number is used without
                    // Math.Abs.
                    if (!m_DbContext.IsLockRequired())
                    {
                        m_DbContext.GetNextCounter((int)enCounter.OrderNumber, ref OrderNumber);
                        InvoiceNumber = string.Format("{0}{1:00}{2:00}{3:000}{4:000}{5:00000000}"
                            , CurrentDate.Year.ToString().Substring(2)
                            , CurrentDate.Month
                            , CurrentDate.Day
                            , CurrentUser.CurrentOffice
                            , CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk
                            , OrderNumber
                            );
                    }


                    // The current receipt counter is read only when the order earned discount
                    // coupons.
                    int iLastLoyaltyNumber = -1;
                    if ((sod.EarnedDiscountCouponsList?.Count > 0)
                            && (!m_DbContext.IsLockRequired()))
                    {
                        m_DbContext.GetCurrentCounter((int)enCounter.ReceiptNumber, ref iLastLoyaltyNumber);
                    }

                    // Every return from here on leaves the local transaction unsaved; the finally
                    // block closes it.
                    rc = dbContextLocal.OpenTransactionDbContext();
                    if (rc != enReturnCode.Success)
                    {
                        return rc;
                    }

                    sol.OfficeIdFK = (CurrentUser.CurrentOffice <= 0) ? 1 : CurrentUser.CurrentOffice;
                    sol.SalesDeskIdFK = (CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk <= 0) ? 1 : CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
                    sol.CompletedBy = CurrentUser.UserId;
                    sol.CompletedDate = CurrentDate;
                    sol.Paid = _SaleOrderLayby.Paid;
                    sol.Balance = _SaleOrderLayby.Balance;
                    // The status change is queued first in the local collection, ahead of the
                    // ledger entries and the posted sale.
                    sol.LaybyStatusIdPK = (int)enLaybyStatus.COMPLETED;

                    dbContextLocal.DbEntityCollection.Update(sol);

                    // When locking is required, a lock is taken on every sold item except
                    // transaction-only items. If every item is skipped, no lock is requested and
                    // rc is left as it was.
                    if (dbContextLocal.IsLockRequired())
                    {
                        List<SaleOrderItemsSync> Items = new List<SaleOrderItemsSync>();
                        foreach (VMSaleOrderItemSold item in sod.SoldItems)
                        {
                            if (item.Item != null
                                    && item.Item.ItemType == (int)enItemType.TranasctionOnly)
                            {
                                continue;
                            }

                            Items.Add(new SaleOrderItemsSync()
                            {
                                ItemIdFK = item.ItemIdFK
                            });
                        }

                        if (Items.Count > 0)
                        {
                            rc = dbContextLocal.AcquireLock(Items);
                        }
                    }


                    // A failed lock acquisition ends completion before the sale order is changed
                    // or posted.
                    if (rc != enReturnCode.Success)
                    {
                        return rc;
                    }

                    // The settled and unsettled amounts of the posted sale come from the lay-by
                    // totals, not from the stored snapshot.
                    sod.PaidSettled = _SaleOrderLayby.Paid;
                    sod.UnpaidUnsettled = _SaleOrderLayby.Balance;

                    sod.OfficeIdFK = (CurrentUser.CurrentOffice <= 0) ? 1 : CurrentUser.CurrentOffice;
                    sod.SalesDeskIdFK = (CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk <= 0) ? 1 : CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
                    sod.StartEndOfDayId = CRuntimeSettings.StartEndOfDayId;
                    sod.ModifiedBy = CurrentUser.UserId;
                    sod.ModifiedDate = CurrentDate;
                    sod.SaleOrderStatusIdFK = (int)enSaleOrderStatus.Completed;

                    // Completion ledger entries go into the local collection, so they are
                    // committed with the posted sale.
                    CAccountingManager.CreateLaybyCompletionLedgerEntries(_SaleOrderLayby, sod, null, null
                        , CurrentUser, CAccountingManager.LastTransactionNumber, dbContextLocal.DbEntityCollection);

                    // The account key must be exactly 36 characters long.
                    rc = CValidator.ValidateString(sod.AccountIdFK, 36, 36);
                    if (rc != enReturnCode.Success)
                    {
                        return rc;
                    }

                    foreach (VMSaleOrderItemSold item in sod.SoldItems)
                    {
                        // Each item needs a key of 1 to 36 characters, taken from the nested Item
                        // when present and from ItemIdFK otherwise. Quantity and unit price must
                        // lie between 0.0001 and 2147483647.999999, and a failure is reported with
                        // its own specific return code.
                        rc = CValidator.ValidateString(item.Item?.ItemIdPK ?? item.ItemIdFK, 1, 36);
                        if (rc != enReturnCode.Success)
                        {
                            return rc;
                        }

                        rc = CValidator.ValidateDecimal(item.QuantitySold, 0.0001M, 2147483647.999999M);
                        if (rc != enReturnCode.Success)
                        {
                            return rc = enReturnCode._SaleQuantityInvalid;
                        }

                        rc = CValidator.ValidateDecimal(item.PricePerUnit, 0.0001M, 2147483647.999999M);
                        if (rc != enReturnCode.Success)
                        {
                            return rc = enReturnCode._SaleUnitPriceInvalid;
                        }
                    }


                    // PostRetailSaleOrder receives the counters by reference, so it can update the
                    // order and loyalty numbers.
                    rc = PostRetailSaleOrder(dbContextLocal, sod, InvoiceNumber
                        , ref OrderNumber, ref iLastLoyaltyNumber, null);
                    if (rc == enReturnCode.Success)
                    {
                        // The rc from the save overwrites the post result. The loyalty and
                        // stock-temp cleanup below runs only when the save succeeded.
                        rc = dbContextLocal.SaveTransactionDbContext();
                        if (rc != enReturnCode.Success)
                        {
                            return rc;
                        }
                        // Once this flag is set, an exception from the loyalty or stock steps
                        // below no longer changes rc into a failure.
                        saved = true;

                        m_DbContext.UpdateLoyaltyPoints(null);

                        // Once the sale is saved, temporary stock rows are deleted only where the
                        // real stock row shows nothing left to sell. The lookups leave rc as is.
                        foreach (VMSaleOrderItemSold item in sod.SoldItems)
                        {
                            if (item.ItemStockTemp != null)
                            {
                                ItemStock its = null;
                                m_DbContext.GetFirstOrDefault<ItemStock>(ref its, new { item.ItemStockTemp.ItemStockIdPK });
                                if (its != null && its.StockAvailable <= decimal.Zero)
                                {
                                    m_DbContext.SaveUpdate(CValueIjector.InjectFrom<ItemStockTemp>(new ItemStockTemp(), item.ItemStockTemp), enEntityState.Deleted);
                                }
                            }
                        }
                    }
                }
                catch (Exception Ex)
                {
                    // Exceptions are logged, not rethrown. When the sale was not saved, the
                    // caller gets a failure return code.
                    CLoggingHelper.INSTANCE.Write(Ex);
                    // An exception before the save, including one thrown by the save itself,
                    // becomes Fail_LogicalError_1003.
                    if (!saved)
                    {
                        rc = enReturnCode.Fail_LogicalError_1003;
                    }
                }
                finally
                {
                    // The local transaction is closed on every path, including the early returns
                    // and exceptions.
                    dbContextLocal.CloseTransactionDbContext();
                }
            }
            return rc;
        }

        /// <summary>
        /// Stores any new payments, then marks the lay-by CANCELLED and records the refund and
        /// cancellation ledger entries in one transaction. The stored sale order is not posted.
        /// </summary>
        public enReturnCode CancelSaleOrderLayby(VMSaleOrderOnLayby _SaleOrderLayby)
        {
            enReturnCode rc = enReturnCode.Success;
            Boolean SaveEntities = false;

            if (_SaleOrderLayby.Payments?.Count > 0)
            {
                if (_SaleOrderLayby.Payments.Exists(pmt => pmt.Action == enAction.Insert))
                {
                    SaveEntities = true;
                }
            }

            if (SaveEntities)
            {
                rc = SaveUpdateSaleOrderLayby(_SaleOrderLayby);
                if (rc != enReturnCode.Success)
                {
                    return rc;
                }
            }

            DateTime CurrentDate = CDT.GetCurrentDateTime();
            DbEntityList DBECollection = new DbEntityList();

            SaleOrderOnLayby sol = null;
            rc = m_DbContext.GetFirstOrDefault<SaleOrderOnLayby>(ref sol, new { _SaleOrderLayby.SaleOrderOnLaybyIdPK });
            if (rc != enReturnCode.Success)
            {
                return rc;
            }

            sol.OfficeIdFK = (CurrentUser.CurrentOffice <= 0) ? 1 : CurrentUser.CurrentOffice;
            sol.SalesDeskIdFK = (CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk <= 0) ? 1 : CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
            sol.Paid = _SaleOrderLayby.Paid;
            sol.Balance = _SaleOrderLayby.Balance;
            // The refund is the amount paid minus the cancellation fee; for example, 150 paid with
            // a fee of 20 gives a refund of 130.
            sol.RefundAmount = (_SaleOrderLayby.Paid - _SaleOrderLayby.CancellationFee);
            sol.CancelledBy = CurrentUser.UserId;
            sol.CancelledDate = CurrentDate;
            sol.LaybyStatusIdPK = (int)enLaybyStatus.CANCELLED;

            DBECollection.Update(sol);

            // Cancellation ledger entries are queued in the same collection as the status update,
            // so both are committed together.
            CAccountingManager.CreateLaybyCancellationLedgerEntries(_SaleOrderLayby, null, null
                , CurrentUser, CAccountingManager.LastTransactionNumber, DBECollection);

            // The result of this transaction is returned as the method's result.
            rc = m_DbContext.SaveUpdateTransaction(DBECollection);
            return rc;
        }

        /// <summary>
        /// Passes the office, desk and filters to the data context together with the request
        /// context, and fills _LaybyItemsStockData.
        /// </summary>
        public enReturnCode GetLaybyItemsStockReportData(int _OfficeId, int _SaleDeskId, List<CDFilter> _Filter, ref DataTable _LaybyItemsStockData)
        {
            return m_DbContext.GetLaybyItemsStockReportData(m_RequestContext, _OfficeId, _SaleDeskId, _Filter, ref _LaybyItemsStockData);
        }
    }
}
