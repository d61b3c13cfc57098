/*
 * Reads, saves and cancels property reservations by copying between view-model objects and
 * database entities with CValueIjector.InjectFrom, and sends all database work through
 * m_DbContext. Reads load the main reservation first, then attach its billing and payment child
 * rows, each sorted by date. The composite writes collect inserts, updates and deletes into one
 * DbEntityList. That list includes ledger entries built by CAccountingManager, and it is committed
 * with a single SaveUpdateTransaction call. After a successful commit, the reservation's
 * Ora_Rowscn is read back from the stored row onto the view model, so the caller holds the value
 * the database now has.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS, IElteRio
    {
        /// <summary>
        /// Gets the reservation with all the childs records
        /// </summary>
        /// <param name="_FloorId"></param>
        /// <param name="_PropertyUnitId"></param>
        /// <param name="_PropertyReservationStatus"></param>
        /// <param name="_PropertyReservation"></param>
        /// <returns></returns>
        public enReturnCode GetPropertyReservation(int _FloorId, int _PropertyUnitId, enPropertyReservationStatus _PropertyReservationStatus, ref VMPropertyReservations _PropertyReservation)
        {
            enReturnCode enResult = enReturnCode.Success;
            // Only negative ids are rejected; zero passes, so floor 0 or unit 0 still reaches the
            // query.
            if (_FloorId < 0 || _PropertyUnitId < 0)
            {
                return enReturnCode.InvalidArguments;
            }

            // The main reservation for this floor, unit and status is requested first. Any failure
            // code from that call is returned unchanged, and no child rows are loaded.
            enResult = GetPropertyReservationOnly(_FloorId, _PropertyUnitId, _PropertyReservationStatus, ref _PropertyReservation);
            if (enResult != enReturnCode.Success)
            {
                return enResult;
            }

            // Finding no reservation is not an error: the method returns Success and leaves the
            // reference null, so callers must check for null before using it.
            if (_PropertyReservation == null)
            {
                return enResult;
            }

            List<PropertyReservationBilling> oList = null;
            // Billing rows are fetched by the reservation's primary key, which means this step
            // only runs once the main record is known.
            enResult = m_DbContext.GetList<PropertyReservationBilling>(ref oList, new GetByPropertyReservationId_Query<string>(_PropertyReservation.PropertyReservationIdPK));
            if (enResult != enReturnCode.Success)
            {
                return enResult;
            }

            // The null-conditional test is false both for a null list and for an empty one,
            // because a null Count compared with 0 evaluates to false.
            if (oList?.Count > 0)
            {
                foreach (PropertyReservationBilling prb in oList)
                {
                    // Each entity is copied into a new view model and appended to the existing
                    // PropertyReservationBilling collection, so any entries already there are kept
                    // alongside the loaded ones.
                    _PropertyReservation.PropertyReservationBilling.Add(CValueIjector.InjectFrom<VMPropertyReservationBilling>(new VMPropertyReservationBilling(), prb));
                }

                // Sorting replaces the collection with a new list in ascending BillingDate order.
                // OrderBy is stable, so rows that share a date keep the order in which they were
                // loaded.
                _PropertyReservation.PropertyReservationBilling = _PropertyReservation.PropertyReservationBilling.OrderBy(prb => prb.BillingDate).ToList();
            }

            List<PropertyReservationPayments> oPaymentList = null;
            // Payments are loaded with the same reservation key. If this call fails, the billing
            // rows already attached stay on the object even though a failure code is returned.
            enResult = m_DbContext.GetList<PropertyReservationPayments>(ref oPaymentList, new GetByPropertyReservationId_Query<string>(_PropertyReservation.PropertyReservationIdPK));
            if (enResult != enReturnCode.Success)
            {
                return enResult;
            }

            if (oPaymentList?.Count > 0)
            {
                foreach (PropertyReservationPayments prp in oPaymentList)
                {
                    _PropertyReservation.PropertyReservationPayments.Add(CValueIjector.InjectFrom<VMPropertyReservationPayments>(new VMPropertyReservationPayments(), prp));
                }
                // Payments are reordered by PaymentDate in the same way, and the sorted copy
                // replaces the collection.
                _PropertyReservation.PropertyReservationPayments = _PropertyReservation.PropertyReservationPayments.OrderBy(prp => prp.PaymentDate).ToList();
            }

            return enResult;
        }

        /// <summary>
        /// Gets the reservations of the property unit
        /// </summary>
        /// <param name="_PropertyFloorId"></param>
        /// <param name="_PropertyUnitId"></param>
        /// <param name="_PropertyReservationList"></param>
        /// <returns></returns>
        public enReturnCode GetPropertyReservations(int _PropertyFloorId, int _PropertyUnitId, ref List<VMPropertyReservations> _PropertyReservationList)
        {
            enReturnCode enResult = enReturnCode.Success;

            // The caller's list is replaced with a fresh empty list before the query runs. Earlier
            // contents are discarded, and a failed query still hands back an empty list rather
            // than null.
            _PropertyReservationList = new List<VMPropertyReservations>();

            List<PropertyReservations> oList = null;
            // The result code is not checked before copying, so any rows that did come back are
            // still converted. The code itself is returned at the end.
            enResult = m_DbContext.GetPropertyReservations(_PropertyFloorId, _PropertyUnitId, ref oList);

            if (oList?.Count > 0)
            {
                for (int i = 0; i < oList.Count; i++)
                {
                    // Each database row becomes a new view model, in the order the query returned
                    // them; no sorting is applied here.
                    _PropertyReservationList.Add(CValueIjector.InjectFrom<VMPropertyReservations>(new VMPropertyReservations(), oList[i]));
                }
            }
            return enResult;
        }

        public enReturnCode GetPropertyReservationTimestamp(string _PropertyReservationId, ref byte[] _Timestamp)
        {
            // Pure pass-through to the database context, which fills the ref timestamp and
            // supplies the result code.
            return m_DbContext.GetPropertyReservationTimestamp(_PropertyReservationId, ref _Timestamp);
        }

        public enReturnCode ValidatePropertyReservationTimestamp(string _PropertyReservationId, byte[] _Timestamp)
        {
            // Pass-through as well; the result code from the database context is returned without
            // being interpreted here.
            return m_DbContext.ValidatePropertyReservationTimestamp(_PropertyReservationId, _Timestamp);
        }

        /// <summary>
        /// Save the Property Reservation Bill
        /// </summary>
        /// <param name="_PropertyReservationBill"></param>
        /// <returns></returns>
        public enReturnCode SaveUpdatePropertyReservationBilling(VMPropertyReservationBilling _PropertyReservationBill)
        {
            enReturnCode enResult = enReturnCode.Success;
            if (_PropertyReservationBill == null)
            {
                return enReturnCode.InvalidArguments;
            }

            PropertyReservationBilling Query_PropertyReservationBill = null;
            // Looks up the stored billing by its primary key. A null result with Success means the
            // bill is new, and it decides between the update, delete and insert branches below.
            enResult = m_DbContext.GetFirstOrDefault<PropertyReservationBilling>(ref Query_PropertyReservationBill, new GetPropertyReservationBillingById_Query<string>(_PropertyReservationBill.PropertyReservationBillingIdPK));
            if (enResult != enReturnCode.Success)
            {
                return enResult;
            }

            List<PropertyReservationBillTaxes> Query_BillTaxes = null;
            // Fetches the tax rows that belong to this billing id before anything is queued.
            enResult = m_DbContext.GetList<PropertyReservationBillTaxes>(ref Query_BillTaxes, new GetAllPropertyReservationBillTaxesByReservationBillingId_Query<string>(_PropertyReservationBill.PropertyReservationBillingIdPK));
            if (enResult != enReturnCode.Success)
            {
                return enResult;
            }


            // Every operation below is queued in this list so that one transaction applies them
            // together.
            DbEntityList oList = new DbEntityList();
            if (Query_BillTaxes?.Count > 0)
            {
                foreach (PropertyReservationBillTaxes prbt in Query_BillTaxes)
                {
                    // Existing taxes are always queued for deletion, whatever the action. Updates
                    // and inserts then add taxes again from the view model, so the tax set is
                    // replaced as a whole: with 3 stored taxes and 2 in the view model, the list
                    // gets 3 deletes and 2 inserts.
                    oList.Delete(prbt);
                }
            }

            if (Query_PropertyReservationBill != null)//Updating or Deleting
            {
                if (_PropertyReservationBill.Action == enAction.Delete)
                {
                    // On a delete action, the billing row is deleted together with the tax deletes
                    // queued above.
                    oList.Delete(CValueIjector.InjectFrom<PropertyReservationBilling>(new PropertyReservationBilling(), _PropertyReservationBill));
                }
                else
                {
                    // The billing row is updated from the view model. Its taxes are then inserted
                    // fresh, because the old ones are already queued for deletion.
                    oList.Update(CValueIjector.InjectFrom<PropertyReservationBilling>(new PropertyReservationBilling(), _PropertyReservationBill));

                    //Bill Taxes
                    if (_PropertyReservationBill.PropertyReservationBillTaxes?.Count > 0)
                    {
                        foreach (VMPropertyReservationBillTaxes vsmbt in _PropertyReservationBill.PropertyReservationBillTaxes)
                        {
                            oList.Insert(CValueIjector.InjectFrom<PropertyReservationBillTaxes>(new PropertyReservationBillTaxes(), vsmbt));
                        }
                    }
                }//Inserting New record
            }
            else if (_PropertyReservationBill.Action != enAction.Delete)
            {
                // A new billing is inserted only when the action is not Delete. Asking to delete a
                // bill that is not stored queues nothing except the deletes of any matching taxes.
                oList.Insert(CValueIjector.InjectFrom<PropertyReservationBilling>(new PropertyReservationBilling(), _PropertyReservationBill));

                //Bill Taxes
                if (_PropertyReservationBill.PropertyReservationBillTaxes?.Count > 0)
                {
                    foreach (VMPropertyReservationBillTaxes vsmbt in _PropertyReservationBill.PropertyReservationBillTaxes)
                    {
                        oList.Insert(CValueIjector.InjectFrom<PropertyReservationBillTaxes>(new PropertyReservationBillTaxes(), vsmbt));
                    }
                }
            }

            // With nothing queued, no transaction runs and the Success from the lookups is
            // returned. For example, Delete for an unknown id with no taxes gives an empty list
            // and Success.
            if (oList.Count > 0)
            {
                enResult = m_DbContext.SaveUpdateTransaction(oList);
            }
            return enResult;
        }

        /// <summary>
        /// Save the Property Reservation Payment
        /// </summary>
        /// <param name="_PropertyReservation"></param>
        /// <param name="_PropertyReservationPayment"></param>
        /// <param name="_PaymentInfo"></param>
        /// <param name="_PaymentOrReceipt"></param>
        public enReturnCode SavePropertyReservationPayment(VMPropertyReservations _PropertyReservation, VMPropertyReservationPayments _PropertyReservationPayment, VMPaymentInfo _PaymentInfo, enPaymentReceiptMode _PaymentOrReceipt)
        {
            // Builds the ledger entries and the single payment row, all in one list, so they
            // commit together.
            DbEntityList oList = new DbEntityList();

            //Accounting
            CAccountingManager.CreatePropertyReservationPaymentLedgerEntries(_PropertyReservation, _PaymentInfo, null, enPaymentReceiptMode.Receipt, oList);
            // CAccountingManager.LastTransactionNumber is read after the payment ledger entries
            // are created, so the foreign-currency entries see its value as it stands after that
            // call.
            CAccountingManager.CreateForeignCurrencyPropertyReservationLedgerEntries(_PropertyReservation, CAccountingManager.LastTransactionNumber, oList);

            // The payment row takes its LedgerIdFK from _PaymentInfo, read only after the ledger
            // entries have been built.
            _PropertyReservationPayment.LedgerIdFK = _PaymentInfo.LedgerIdFK;
            oList.Insert(CValueIjector.InjectFrom<PropertyReservationPayments>(new PropertyReservationPayments(), _PropertyReservationPayment));

            // Ledger entries and the payment are written in one transaction.
            enReturnCode enResult = m_DbContext.SaveUpdateTransaction(oList);

            //Update the Ora_Rowscn
            if (enResult == enReturnCode.Success)
            {
                PropertyReservations prsv = null;
                // After a successful save, the stored reservation is read again to copy its
                // Ora_Rowscn onto the view model. This lookup's result is ignored: if the row is
                // not found, the old value stays and Success is still returned.
                m_DbContext.GetFirstOrDefault<PropertyReservations>(ref prsv, new GetPropertyReservationById_Query<string>(_PropertyReservation.PropertyReservationIdPK));
                if (prsv != null)
                {
                    _PropertyReservation.Ora_Rowscn = prsv.Ora_Rowscn;
                }
            }

            return enResult;
        }
        /// <summary>
        /// Payment info i is paired with payment i, and the loop runs over _PaymentInfoList.
        /// _PropertyReservationPaymentList therefore needs at least as many items, or indexing
        /// throws.
        /// </summary>
        public enReturnCode SavePropertyReservationPayment(VMPropertyReservations _PropertyReservation, List<VMPropertyReservationPayments> _PropertyReservationPaymentList, List<VMPaymentInfo> _PaymentInfoList, List<VMPaymentInfoFX> _PaymentInfoFXList, enPaymentReceiptMode _PaymentOrReceipt)
        {
            DbEntityList oList = new DbEntityList();

            // Each payment info gets its ledger entries and foreign-currency entries, and then its
            // paired payment row, before the next one starts.
            for (int i = 0; i < _PaymentInfoList.Count; i++)
            {
                //Accounting
                CAccountingManager.CreatePropertyReservationPaymentLedgerEntries(_PropertyReservation, _PaymentInfoList[i], null, enPaymentReceiptMode.Receipt, oList);
                CAccountingManager.CreateForeignCurrencyPropertyReservationLedgerEntries(_PropertyReservation, CAccountingManager.LastTransactionNumber, oList);

                _PropertyReservationPaymentList[i].LedgerIdFK = _PaymentInfoList[i].LedgerIdFK;
                // CreatedDate is a nullable value read with .Value, so a payment info without a
                // created date throws InvalidOperationException before anything is saved.
                _PropertyReservationPaymentList[i].PaymentDate = _PaymentInfoList[i].CreatedDate.Value;
                _PropertyReservationPaymentList[i].PaymentMode = _PaymentInfoList[i].PaymentMode;
                oList.Insert(CValueIjector.InjectFrom<PropertyReservationPayments>(new PropertyReservationPayments(), _PropertyReservationPaymentList[i]));
            }


            // All ledger entries and payment rows from every iteration commit in one transaction.
            enReturnCode enResult = m_DbContext.SaveUpdateTransaction(oList);

            //Update the Ora_Rowscn
            if (enResult == enReturnCode.Success)
            {
                PropertyReservations prsv = null;
                // Refreshes Ora_Rowscn the same way as the single-payment overload, ignoring the
                // lookup's own result.
                m_DbContext.GetFirstOrDefault<PropertyReservations>(ref prsv, new GetPropertyReservationById_Query<string>(_PropertyReservation.PropertyReservationIdPK));
                if (prsv != null)
                {
                    _PropertyReservation.Ora_Rowscn = prsv.Ora_Rowscn;
                }
            }

            return enResult;
        }

        /// <summary>
        /// Cancels the property reservation
        /// </summary>
        /// <param name="_PropertyReservation"></param>
        /// <returns></returns>
        public enReturnCode CancelPropertyReservation(VMPropertyReservations _PropertyReservation)
        {
            enReturnCode enResult = enReturnCode.Success;
            if (_PropertyReservation == null)
            {
                // A null reservation is rejected before any lookup.
                return enReturnCode.InvalidArguments;
            }

            PropertyReservations prsv = null;
            // The lookup result is not checked. If no row is found, nothing is changed and the
            // initial Success is returned.
            m_DbContext.GetFirstOrDefault<PropertyReservations>(ref prsv, new GetPropertyReservationById_Query<string>(_PropertyReservation.PropertyReservationIdPK));

            if (prsv != null)
            {
                // Only the status and the modified-by fields change, and they are set on the
                // stored row, not on the view model. Other edits the caller made to the view model
                // are therefore not saved here.
                prsv.PropertyReservationStatusIdFK = 4; //Cancelled

                prsv.ModifiedBy = CurrentUser.UserId;
                prsv.ModifiedByName = CurrentUser.FullName;
                // DateTime.Now records local time, not UTC.
                prsv.ModifiedDate = DateTime.Now;

                // Saved as a single entity update rather than through a transaction list.
                enResult = m_DbContext.SaveUpdate<PropertyReservations>(prsv, enEntityState.Updated);
            }
            return enResult;
        }


        /// <summary>
        /// Save the Reservation Main record with its billing, taxes and payments
        /// </summary>
        /// <param name="_PropertyReservation"></param>
        /// <returns></returns>
        public enReturnCode SaveUpdatePropertyReservation(VMPropertyReservations _PropertyReservation)
        {
            enReturnCode enResult = enReturnCode.Success;
            if (_PropertyReservation == null)
            {
                return enReturnCode.InvalidArguments;
            }

            DbEntityList oList = new DbEntityList();
            // Only New and Edit build any operations. Any other action leaves the list empty, but
            // SaveUpdateTransaction is still called with it.
            if (((VMPropertyReservations)_PropertyReservation).Action == enAction.New)
            {
                int iLastPropertyReservationNumber = 1;
                // The next number is the current maximum plus one; for example, a stored maximum
                // of 57 gives 58. The GetMaxId result is ignored, so if it leaves the variable
                // untouched the number becomes 2.
                m_DbContext.GetMaxId("PropertyReservations", "ReservationNumber", ref iLastPropertyReservationNumber);
                _PropertyReservation.ReservationNumber = iLastPropertyReservationNumber + 1;
                // The reference is the high-resolution Stopwatch tick count rendered in base 36.
                _PropertyReservation.ReservationReference = CTypeHelper.ToBase36(Stopwatch.GetTimestamp());

                // The main row is queued first, then each billing followed by its own taxes.
                oList.Insert(CValueIjector.InjectFrom<PropertyReservations>(new PropertyReservations(), _PropertyReservation));

                if (_PropertyReservation.PropertyReservationBilling?.Count > 0)
                {
                    foreach (VMPropertyReservationBilling vsmb in _PropertyReservation.PropertyReservationBilling)
                    {
                        oList.Insert(CValueIjector.InjectFrom<PropertyReservationBilling>(new PropertyReservationBilling(), vsmb));

                        if (vsmb.PropertyReservationBillTaxes?.Count > 0)
                        {
                            foreach (VMPropertyReservationBillTaxes vmsbt in vsmb.PropertyReservationBillTaxes)
                            {
                                oList.Insert(CValueIjector.InjectFrom<PropertyReservationBillTaxes>(new PropertyReservationBillTaxes(), vmsbt));
                            }
                        }
                    }
                }

                //Accounting and Payment
                if (_PropertyReservation.PaymentInfoList?.Count > 0)
                {
                    // For each payment info, ledger entries are created and then every payment's
                    // LedgerIdFK is overwritten with that info's value. With infos A then B, all
                    // payments end up carrying B's LedgerIdFK.
                    foreach (VMPaymentInfo pi in _PropertyReservation.PaymentInfoList)
                    {
                        CAccountingManager.CreatePropertyReservationPaymentLedgerEntries(_PropertyReservation, pi, null, enPaymentReceiptMode.Receipt, oList);

                        if (_PropertyReservation.PropertyReservationPayments?.Count > 0)
                        {
                            foreach (VMPropertyReservationPayments vspp in _PropertyReservation.PropertyReservationPayments)
                            {
                                vspp.LedgerIdFK = pi.LedgerIdFK;
                            }
                        }
                    }
                }

                // Payments are queued after the loop, so they carry the LedgerIdFK assigned by the
                // last payment info.
                if (_PropertyReservation.PropertyReservationPayments?.Count > 0)
                {
                    foreach (VMPropertyReservationPayments vspp in _PropertyReservation.PropertyReservationPayments)
                    {
                        oList.Insert(CValueIjector.InjectFrom<PropertyReservationPayments>(new PropertyReservationPayments(), vspp));
                    }
                }

                //For Foreign Currency Ledgers
                CAccountingManager.CreateForeignCurrencyPropertyReservationLedgerEntries(_PropertyReservation, CAccountingManager.LastTransactionNumber, oList);

            }
            else
            {
                if (((VMPropertyReservations)_PropertyReservation).Action == enAction.Edit)
                {
                    PropertyReservations Org_PropertyReservations = null;
                    // The lookup's result code is ignored. A null row makes this edit an insert of
                    // the main record instead of an update.
                    m_DbContext.GetFirstOrDefault(ref Org_PropertyReservations, new GetPropertyReservationById_Query<string>(_PropertyReservation.PropertyReservationIdPK));

                    if (Org_PropertyReservations == null)
                    {
                        oList.Insert(CValueIjector.InjectFrom<PropertyReservations>(new PropertyReservations(), _PropertyReservation));
                    }
                    else
                    {
                        oList.Update(CValueIjector.InjectFrom<PropertyReservations>(new PropertyReservations(), _PropertyReservation));
                    }

                    List<PropertyReservationBilling> Query_Billing = null;
                    // Loads every stored billing row for the reservation so it can be deleted.
                    enResult = m_DbContext.GetList<PropertyReservationBilling>(ref Query_Billing, new GetByPropertyReservationId_Query<string>(_PropertyReservation.PropertyReservationIdPK));
                    if (enResult != enReturnCode.Success)
                    {
                        return enResult;
                    }

                    List<PropertyReservationBillTaxes> Query_BillTaxes = null;
                    // Tax rows are fetched with the same reservation-id query type as billing, so
                    // every tax under this reservation is collected.
                    enResult = m_DbContext.GetList<PropertyReservationBillTaxes>(ref Query_BillTaxes, new GetByPropertyReservationId_Query<string>(_PropertyReservation.PropertyReservationIdPK));
                    if (enResult != enReturnCode.Success)
                    {
                        return enResult;
                    }

                    List<PropertyReservationPayments> Query_Payments = null;
                    // Stored payments are collected too. A failure in any of these three lookups
                    // returns before anything is saved.
                    enResult = m_DbContext.GetList<PropertyReservationPayments>(ref Query_Payments, new GetByPropertyReservationId_Query<string>(_PropertyReservation.PropertyReservationIdPK));
                    if (enResult != enReturnCode.Success)
                    {
                        return enResult;
                    }



                    //Deleting the Details List
                    if (Query_Billing?.Count > 0)
                    {
                        // All stored children are queued for deletion and then rebuilt from the
                        // view model, a full replacement. For example, 2 stored billings, 3 taxes
                        // and 1 payment give 6 deletes before the inserts.
                        foreach (PropertyReservationBilling srsd in Query_Billing)
                        {
                            oList.Delete(srsd);
                        }
                    }

                    if (Query_BillTaxes?.Count > 0)
                    {
                        foreach (PropertyReservationBillTaxes srtd in Query_BillTaxes)
                        {
                            oList.Delete(srtd);
                        }
                    }

                    if (Query_Payments?.Count > 0)
                    {
                        foreach (PropertyReservationPayments srtd in Query_Payments)
                        {
                            oList.Delete(srtd);
                        }
                    }


                    // Inserting New Reservation Billing
                    if (_PropertyReservation.PropertyReservationBilling?.Count > 0)
                    {
                        foreach (VMPropertyReservationBilling vsmb in _PropertyReservation.PropertyReservationBilling)
                        {
                            // New billing rows and their taxes are queued after the deletes, in
                            // the same nesting as the New path.
                            oList.Insert(CValueIjector.InjectFrom<PropertyReservationBilling>(new PropertyReservationBilling(), vsmb));

                            if (vsmb.PropertyReservationBillTaxes?.Count > 0)
                            {
                                foreach (VMPropertyReservationBillTaxes vmsbt in vsmb.PropertyReservationBillTaxes)
                                {
                                    oList.Insert(CValueIjector.InjectFrom<PropertyReservationBillTaxes>(new PropertyReservationBillTaxes(), vmsbt));
                                }
                            }

                        }
                    }

                    //Accounting and Payment
                    if (_PropertyReservation.PaymentInfoList?.Count > 0)
                    {
                        foreach (VMPaymentInfo pi in _PropertyReservation.PaymentInfoList)
                        {
                            // Same ledger handling as the New path: each payment info overwrites
                            // LedgerIdFK on every payment, so the last one wins.
                            CAccountingManager.CreatePropertyReservationPaymentLedgerEntries(_PropertyReservation, pi, null, enPaymentReceiptMode.Receipt, oList);

                            if (_PropertyReservation.PropertyReservationPayments?.Count > 0)
                            {
                                foreach (VMPropertyReservationPayments vspp in _PropertyReservation.PropertyReservationPayments)
                                {
                                    vspp.LedgerIdFK = pi.LedgerIdFK;
                                }
                            }
                        }
                    }


                    if (_PropertyReservation.PropertyReservationPayments?.Count > 0)
                    {
                        foreach (VMPropertyReservationPayments vspp in _PropertyReservation.PropertyReservationPayments)
                        {
                            // Payments are re-inserted from the view model, replacing the deleted
                            // stored ones.
                            oList.Insert(CValueIjector.InjectFrom<PropertyReservationPayments>(new PropertyReservationPayments(), vspp));
                        }
                    }

                    //For Foreign Currency Ledgers
                    CAccountingManager.CreateForeignCurrencyPropertyReservationLedgerEntries(_PropertyReservation, CAccountingManager.LastTransactionNumber, oList);
                }

            }

            //Save in the Database
            enResult = m_DbContext.SaveUpdateTransaction(oList);

            //Update the Ora_Rowscn
            if (enResult == enReturnCode.Success)
            {
                PropertyReservations prsv = null;
                // After a successful save, Ora_Rowscn is copied back from the stored row; a lookup
                // miss leaves the old value in place.
                m_DbContext.GetFirstOrDefault<PropertyReservations>(ref prsv, new GetPropertyReservationById_Query<string>(_PropertyReservation.PropertyReservationIdPK));
                if (prsv != null)
                {
                    _PropertyReservation.Ora_Rowscn = prsv.Ora_Rowscn;
                }
            }

            return enResult;
        }

        //------ Saveing individual record
        public enReturnCode SaveUpdatePropertyReservationOnly(VMPropertyReservations _PropertyReservation)
        {
            if (_PropertyReservation == null)
            {
                // A null reservation is rejected before any lookup.
                return enReturnCode.InvalidArguments;
            }

            PropertyReservations Query_PropertyReservation = null;
            // If the lookup fails, its code is returned and nothing is written.
            enReturnCode enResult = m_DbContext.GetFirstOrDefault<PropertyReservations>(ref Query_PropertyReservation, new GetPropertyReservationById_Query<string>(_PropertyReservation.PropertyReservationIdPK));
            if (enResult == enReturnCode.Success)
            {
                if (Query_PropertyReservation == null)
                {
                    // The insert's own result is discarded, so the returned code reflects only the
                    // lookup.
                    m_DbContext.SaveUpdate<PropertyReservations>(CValueIjector.InjectFrom<PropertyReservations>(new PropertyReservations(), _PropertyReservation), enEntityState.New);
                    return enResult;
                }

                // An existing row is updated from the view model. Here too, the save's result is
                // not part of the returned code.
                m_DbContext.SaveUpdate<PropertyReservations>(CValueIjector.InjectFrom<PropertyReservations>(new PropertyReservations(), _PropertyReservation), enEntityState.Updated);
            }
            return enResult;
        }
    }
}
