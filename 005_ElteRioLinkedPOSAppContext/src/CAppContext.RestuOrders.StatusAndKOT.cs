/*
 * Applies status, stage and kitchen-ticket changes to restaurant orders by reading rows through
 * m_DbContext, changing or replacing them, and writing them back. Department-wise status rows are
 * rebuilt in one transaction from the departments that serve the order's items, and single
 * department rows are then moved to ORDER or PREPARED. Methods that change the order row then read
 * back its stored timestamp and copy it onto the view model's Ora_Rowscn, so the caller holds the
 * current row version. Most methods log any exception and return ExceptionServerSide; the
 * department lookup and the two KOT item methods have no handler, so exceptions there reach the
 * caller.
 */
#region NameSpaces

using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections.Generic;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.Common;
#endregion NameSpaces

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS, IElteRio
    {
        #region Public Method
        /// <summary>
        /// Passes the order id with its stage, status and payment mode ids to SetRestuOrderStatus
        /// in one call, and refreshes the row timestamp only when that call reports Success.
        /// </summary>
        public enReturnCode UpdateRestuOrderStatus(VMRestuOrder vmRestuOrder)
        {
            enReturnCode retCode = enReturnCode.Success;
            try
            {
                retCode = m_DbContext.SetRestuOrderStatus(vmRestuOrder.RestuOrderIdPK, vmRestuOrder.RestuOrderStageIdFK,
                                                              vmRestuOrder.RestuOrderStatusIdFK, vmRestuOrder.PaymentModeIdFK);
                if (retCode == enReturnCode.Success)
                {
                    byte[] lastUpdatedTimestampOnDB = null;
                    // The return code of the timestamp read is not checked; Ora_Rowscn is
                    // overwritten only when a non-empty timestamp comes back, so a failed or empty
                    // read leaves the caller's previous value in place.
                    this.GetRestuOrderTimestamp(vmRestuOrder.RestuOrderIdPK, ref lastUpdatedTimestampOnDB);
                    if (lastUpdatedTimestampOnDB != null && lastUpdatedTimestampOnDB.Length > 0)
                        vmRestuOrder.Ora_Rowscn = lastUpdatedTimestampOnDB;
                }

            }
            catch (Exception _Ex)
            {
                CLoggingHelper.INSTANCE.Write(_Ex);
                // The caller gets only this code; the exception details go to the log.
                retCode = enReturnCode.ExceptionServerSide;
            }
            return retCode;
        }

        /// <summary>
        /// Rebuilds the order's department-wise status rows from the departments of its items and
        /// updates the order's stage and comments, all saved together.
        /// </summary>
        public enReturnCode SetRestuOrderStatusDepartmentWisePreparing(VMRestuOrder vmRestuOrder)
        {
            enReturnCode retCode = enReturnCode.Success;
            try
            {
                RestuOrders restuOrder = null;
                // Each of the three reads must succeed before anything is written; the first
                // failing code is returned and no change is saved.
                retCode = this.m_DbContext.GetRestuOrder(ref restuOrder, vmRestuOrder.RestuOrderIdPK);
                if (retCode != enReturnCode.Success)
                    return retCode;

                List<RestuDepartmentMenu> restuDepartmentMenuList = null;
                retCode = this.m_DbContext.GetRestuOrderItemsDeparments(vmRestuOrder.RestuOrderIdPK, ref restuDepartmentMenuList);
                if (retCode != enReturnCode.Success)
                    return retCode;

                List<RestuOrderStatusDepartmentWise> restuOrderStatusDepartmentWiseList = null;
                retCode = this.m_DbContext.GetRestuOrderStatusDepartmentWise(vmRestuOrder.RestuOrderIdPK, ref restuOrderStatusDepartmentWiseList);
                if (retCode != enReturnCode.Success)
                    return retCode;

                // Collecting the order update, deletes and inserts in one DbEntityList lets
                // SaveUpdateTransaction apply them as a single transaction rather than one save
                // per row.
                DbEntityList lstToExecute = new DbEntityList();
                // Only the stage, comments and modified fields are copied from the view model; the
                // order's status and payment mode are left as stored.
                restuOrder.RestuOrderStageIdFK = vmRestuOrder.RestuOrderStageIdFK;
                restuOrder.Comments = vmRestuOrder.Comments;
                restuOrder.ModifiedDate = CUtility.GetCurrentDateTime();
                restuOrder.ModifiedBy = CurrentUser.UserId;
                restuOrder.ModifiedByName = CurrentUser.FullName;
                lstToExecute.Update(restuOrder);

                // Every existing department row for the order is deleted first, so running this
                // again replaces the earlier rows instead of adding to them.
                if (restuOrderStatusDepartmentWiseList?.Count > 0)
                {
                    foreach (RestuOrderStatusDepartmentWise restuOrderStsDepwise in restuOrderStatusDepartmentWiseList)
                    {
                        lstToExecute.Delete(restuOrderStsDepwise);
                    }
                }

                if (restuDepartmentMenuList?.Count > 0)
                {
                    Int32 restuDepartmentId = -1;
                    // The dictionary serves as a set of departments already inserted; items in
                    // departments 3, 5 and 3 give exactly two new rows, for 3 and for 5.
                    Dictionary<Int32, Int32> restuDepartmentAdded = new Dictionary<Int32, Int32>();
                    foreach (RestuDepartmentMenu depMenu in restuDepartmentMenuList)
                    {
                        restuDepartmentId = depMenu.RestuDepartmentIdFK;
                        if (restuDepartmentAdded.ContainsKey(restuDepartmentId) == false)
                        {
                            // Each new department row starts at the ORDER stage, stamped with the
                            // current time and user as its assignment.
                            lstToExecute.Insert(new RestuOrderStatusDepartmentWise
                            {
                                RestuOrderIdFK = restuOrder.RestuOrderIdPK,
                                RestuDepartmentIdFK = restuDepartmentId,
                                AssignedDateTime = CUtility.GetCurrentDateTime(),
                                AssignedBy = CurrentUser.UserId,
                                AssignedByName = CurrentUser.FullName,
                                DepartmentalStatusIdFK = (Int32)enRestuOrderStage.ORDER
                            });
                            restuDepartmentAdded.Add(restuDepartmentId, restuDepartmentId);
                        }
                    }
                }
                // The order update is always in the list, so the save runs every time this point
                // is reached, even when the order has no items.
                if (lstToExecute.Count > 0)
                {
                    retCode = this.m_DbContext.SaveUpdateTransaction(lstToExecute);
                    if (retCode == enReturnCode.Success)
                    {
                        byte[] lastUpdatedTimestampOnDB = null;
                        // Refreshes Ora_Rowscn only after a successful transaction, as in
                        // UpdateRestuOrderStatus.
                        this.GetRestuOrderTimestamp(vmRestuOrder.RestuOrderIdPK, ref lastUpdatedTimestampOnDB);
                        if (lastUpdatedTimestampOnDB != null && lastUpdatedTimestampOnDB.Length > 0)
                            vmRestuOrder.Ora_Rowscn = lastUpdatedTimestampOnDB;
                    }

                }


            }
            catch (Exception _Ex)
            {
                CLoggingHelper.INSTANCE.Write(_Ex);
                retCode = enReturnCode.ExceptionServerSide;
            }
            return retCode;
        }

        /// <summary>
        /// Sets the department-wise row for the given department and order back to the ORDER stage;
        /// the order row itself is not touched.
        /// </summary>
        public enReturnCode SetRestuOrderStatusDepartmentWisePreparing(Int32 _DepartmentId, String _RestuOrderId, enRestuOrderStage _OrderStage)
        {
            enReturnCode retCode = enReturnCode.Success;
            try
            {
                List<RestuOrderStatusDepartmentWise> restuOrderStatusDepartmentWiseList = null;
                retCode = this.m_DbContext.GetRestuOrderStatusDepartmentWise(_RestuOrderId, ref restuOrderStatusDepartmentWiseList);
                if (retCode != enReturnCode.Success)
                    return retCode;
                // When no row matches the department, nothing is saved and the Success code from
                // the read is returned.
                if (restuOrderStatusDepartmentWiseList?.Count > 0)
                {
                    foreach (RestuOrderStatusDepartmentWise item in restuOrderStatusDepartmentWiseList)
                    {
                        if (item.RestuDepartmentIdFK == _DepartmentId)
                        {
                            item.DepartmentalStatusIdFK = (Int32)enRestuOrderStage.ORDER;
                            // The return code of this save is assigned to retCode, so the
                            // method reports whatever this save returns.
                            retCode = this.m_DbContext.SaveUpdate(item, enEntityState.Updated);
                            // Only the first matching row is changed.
                            break;
                        }
                    }
                }
            }
            catch (Exception _Ex)
            {
                CLoggingHelper.INSTANCE.Write(_Ex);
                retCode = enReturnCode.ExceptionServerSide;
            }
            return retCode;
        }

        /// <summary>
        /// Marks one department's row for the order as PREPARED and records who completed it and
        /// when.
        /// </summary>
        public enReturnCode SetRestuOrderStatusDepartmentWisePrepared(Int32 _DepartmentId, VMRestuOrder vmRestuOrder)
        {
            enReturnCode retCode = enReturnCode.Success;
            try
            {
                RestuOrders restuOrder = null;
                // The order read must succeed; a failure returns its code before any department
                // row is read or changed.
                retCode = this.m_DbContext.GetRestuOrder(ref restuOrder, vmRestuOrder.RestuOrderIdPK);
                if (retCode != enReturnCode.Success)
                    return retCode;

                List<RestuOrderStatusDepartmentWise> restuOrderStatusDepartmentWiseList = null;
                retCode = this.m_DbContext.GetRestuOrderStatusDepartmentWise(vmRestuOrder.RestuOrderIdPK, ref restuOrderStatusDepartmentWiseList);
                if (retCode != enReturnCode.Success)
                    return retCode;




                if (restuOrderStatusDepartmentWiseList?.Count > 0)
                {
                    foreach (RestuOrderStatusDepartmentWise item in restuOrderStatusDepartmentWiseList)
                    {
                        if (item.RestuDepartmentIdFK == _DepartmentId)
                        {
                            // Completion time and user are set only on the matched row; other
                            // departments of the same order keep their own stage.
                            item.CompletedDateTime = CUtility.GetCurrentDateTime();
                            item.CompletedBy = CurrentUser.UserId;
                            item.CompletedByName = CurrentUser.FullName;
                            item.DepartmentalStatusIdFK = (Int32)enRestuOrderStage.PREPARED;

                            // The method returns whatever this save returns; with no matching
                            // department it returns the Success from the reads.
                            retCode = this.m_DbContext.SaveUpdate(item, enEntityState.Updated);
                            break;
                        }
                    }
                }
            }
            catch (Exception _Ex)
            {
                CLoggingHelper.INSTANCE.Write(_Ex);
                retCode = enReturnCode.ExceptionServerSide;
            }
            return retCode;
        }

        /// <summary>
        /// Copies the department-wise row for one department of an order into the ref view model,
        /// or leaves the ref argument unchanged when no row matches.
        /// </summary>
        public enReturnCode GetRestuOrderStatusDepartmentWise(String _RestuOrderId, Int32 _DepartmentId, ref VMRestuOrderStatusDepartmentWise _RestuOrderStatusDepartmentWise)
        {
            enReturnCode retCode = enReturnCode.Success;

            List<RestuOrderStatusDepartmentWise> restuOrderStatusDepartmentWiseList = null;
            retCode = this.m_DbContext.GetRestuOrderStatusDepartmentWise(_RestuOrderId, ref restuOrderStatusDepartmentWiseList);
            if (retCode != enReturnCode.Success)
                return retCode;

            foreach (RestuOrderStatusDepartmentWise item in restuOrderStatusDepartmentWiseList)
            {
                if (item.RestuDepartmentIdFK == _DepartmentId)
                {
                    // CValueIjector builds a new view model from the entity's values, so the
                    // caller does not hold the stored entity.
                    _RestuOrderStatusDepartmentWise = CValueIjector.InjectFrom<VMRestuOrderStatusDepartmentWise>(new VMRestuOrderStatusDepartmentWise(), item);
                    break;
                }
            }

            return retCode;

        }


        /// <summary>
        /// Reads the order's KOT items and returns them as view models in the ref list.
        /// </summary>
        public enReturnCode GetRestuOrderKOTItems(String _RestuOrderId, ref List<VMRestuOrderKOTItems> _RestuOrderKOTList)
        {
            enReturnCode retCode = enReturnCode.Success;
            // The list is replaced with a new empty one before the read, so the caller always gets
            // a non-null list, empty when the read fails or finds nothing.
            _RestuOrderKOTList = new List<VMRestuOrderKOTItems>();
            List<RestuOrderKOTItems> restuOrderKOTLst = null;
            retCode = this.m_DbContext.GetRestuOrderKOT(_RestuOrderId, ref restuOrderKOTLst);
            if (retCode == enReturnCode.Success &&
                restuOrderKOTLst != null)
            {
                foreach (RestuOrderKOTItems item in restuOrderKOTLst)
                {
                    _RestuOrderKOTList.Add(CValueIjector.InjectFrom<VMRestuOrderKOTItems>(new VMRestuOrderKOTItems(), item));
                }
            }

            return retCode;
        }


        /// <summary>
        /// Replaces all KOT items of the order with the given list: every stored item is deleted
        /// and every given item inserted, in one transaction.
        /// </summary>
        public enReturnCode SaveRestuOrderKOTItems(String _RestuOrderId, List<VMRestuOrderKOTItems> _RestuOrderKOTList)
        {
            enReturnCode retCode = enReturnCode.Success;
            DbEntityList lstToExecute = new DbEntityList();
            List<RestuOrderKOTItems> restuOrderKOTLst = null;
            retCode = this.m_DbContext.GetRestuOrderKOT(_RestuOrderId, ref restuOrderKOTLst);
            if (retCode != enReturnCode.Success)
                return retCode;
            // A null or empty input list still deletes every stored item, which clears the order's
            // KOT items.
            if (restuOrderKOTLst?.Count > 0)
            {
                foreach (RestuOrderKOTItems item in restuOrderKOTLst)
                {
                    lstToExecute.Delete(item);
                }
            }

            if (_RestuOrderKOTList?.Count > 0)
            {
                foreach (VMRestuOrderKOTItems restuOrderKOTItem in _RestuOrderKOTList)
                {
                    // The order id passed in is used only to find the rows to delete; inserted
                    // rows take their values from the view models through CValueIjector.
                    lstToExecute.Insert(CValueIjector.InjectFrom<RestuOrderKOTItems>(new RestuOrderKOTItems(), restuOrderKOTItem));
                }
            }


            // When there are no stored and no given items, nothing is saved and Success is
            // returned.
            if (lstToExecute.Count > 0)
                retCode = this.m_DbContext.SaveUpdateTransaction(lstToExecute);

            return retCode;
        }

        /// <summary>
        /// Sets the order's KOT-printed flag through SetKOTPrinted.
        /// </summary>
        public enReturnCode SetKOTPrinted(VMRestuOrder vmRestuOrder)
        {
            enReturnCode retCode = enReturnCode.Success;
            try
            {
                // A null IsKOTPrinted is sent as 1, so a view model without the flag marks the KOT
                // as printed.
                retCode = m_DbContext.SetKOTPrinted(vmRestuOrder.RestuOrderIdPK, vmRestuOrder.IsKOTPrinted.HasValue ? vmRestuOrder.IsKOTPrinted.Value : 1);
            }
            catch (Exception _Ex)
            {
                CLoggingHelper.INSTANCE.Write(_Ex);
                retCode = enReturnCode.ExceptionServerSide;
            }
            return retCode;
        }

        /// <summary>
        /// Sets the order's temporary-bill-printed flag; a null IsTempBillPrinted is sent as 1.
        /// </summary>
        public enReturnCode SetTempBillPrinted(VMRestuOrder vmRestuOrder)
        {
            enReturnCode retCode = enReturnCode.Success;
            try
            {
                retCode = m_DbContext.SetTempBillPrinted(vmRestuOrder.RestuOrderIdPK, vmRestuOrder.IsTempBillPrinted.HasValue ? vmRestuOrder.IsTempBillPrinted.Value : 1);
            }
            catch (Exception _Ex)
            {
                CLoggingHelper.INSTANCE.Write(_Ex);
                retCode = enReturnCode.ExceptionServerSide;
            }
            return retCode;
        }

        /// <summary>
        /// Sets the order's picked, delivered or served flag; a null IsPickedOrDeliveredOrServed is
        /// sent as 1.
        /// </summary>
        public enReturnCode SetPickedOrDeliveredOrServed(VMRestuOrder vmRestuOrder)
        {
            enReturnCode retCode = enReturnCode.Success;
            try
            {
                retCode = m_DbContext.SetPickedOrDeliveredOrServed(vmRestuOrder.RestuOrderIdPK, vmRestuOrder.IsPickedOrDeliveredOrServed.HasValue ? vmRestuOrder.IsPickedOrDeliveredOrServed.Value : 1);
            }
            catch (Exception _Ex)
            {
                CLoggingHelper.INSTANCE.Write(_Ex);
                retCode = enReturnCode.ExceptionServerSide;
            }
            // Unlike the stage changes above, these three flag setters do not refresh Ora_Rowscn
            // on the view model.
            return retCode;
        }
        #endregion Public Method
    }
}
