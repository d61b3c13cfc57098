/*
 * Loads, rebuilds and saves how a restaurant order's bill is split into guest shares, and moves an
 * order to another floor and table or room. GetRestuOrderPaymentSplit reads the share rows and
 * their item rows through m_DbContext. It keys each share by a unique guest number and nests
 * modifier rows under their base item. Both save overloads queue deletes and inserts in a
 * DbEntityList and pass them to SaveUpdateTransaction in a single call. The list overload turns
 * the nested items back into flat rows, and the remaining methods only delegate timestamp reads
 * and checks to the same db context.
 */
using ElteRio.Common;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS, IElteRio, IDisposable
    {
        #region Restaurant Management

        #region OrderPaymentSplit

        /// <summary>
        /// Builds the guest-number-keyed share list for an order. It returns the code of the last
        /// database read, so an item read failure is returned even after the shares were loaded.
        /// </summary>
        public enReturnCode GetRestuOrderPaymentSplit(string _RestuOrderId, ref SortedList<int, VMRestuOrderPaymentSplit> _SplitPaymentList)
        {
            enReturnCode rt = enReturnCode.Success;
            // The caller's list is always replaced, so it comes back empty when the read fails or
            // finds no shares.
            _SplitPaymentList = new SortedList<int, VMRestuOrderPaymentSplit>();
            List<RestuOrderPaymentSplit> _SplitPaymentData = null;
            rt = m_DbContext.GetRestuOrderPaymentSplit(_RestuOrderId, ref _SplitPaymentData);
            if (rt == enReturnCode.Success && _SplitPaymentData?.Count > 0)
            {
                // Starting at 1 keeps guest 1 inside the gap search below even when every stored
                // guest number is lower.
                int iMaxGuestNumber = 1;
                List<VMRestuOrderPaymentSplit> lstNonUniqueSplitPayment = new List<VMRestuOrderPaymentSplit>();
                foreach (var item in _SplitPaymentData)
                {
                    if (!_SplitPaymentList.ContainsKey(item.GuestNumber))
                    {
                        _SplitPaymentList.Add(item.GuestNumber, CValueIjector.InjectFrom<VMRestuOrderPaymentSplit>(new VMRestuOrderPaymentSplit(), item));
                        if (item.GuestNumber > iMaxGuestNumber)
                        {
                            iMaxGuestNumber = item.GuestNumber;
                        }
                    }
                    else
                    {
                        // A share whose guest number is already taken is set aside and renumbered
                        // later, because SortedList keys must be unique.
                        lstNonUniqueSplitPayment.Add(CValueIjector.InjectFrom<VMRestuOrderPaymentSplit>(new VMRestuOrderPaymentSplit(), item));
                    }
                }
                if (lstNonUniqueSplitPayment.Count > 0)
                {
                    // Each duplicate takes the lowest free number from 1 to the highest stored
                    // number. Example: stored guests 1, 3, 3, 3 give keys 1 and 3 and a maximum of
                    // 3. The first duplicate becomes guest 2, and the second finds no gap and
                    // waits for the step below.
                    for (int i = 0; i < lstNonUniqueSplitPayment.Count; i++)
                    {
                        for (int j = 1; j <= iMaxGuestNumber; j++)
                        {
                            if (!_SplitPaymentList.ContainsKey(j))
                            {
                                lstNonUniqueSplitPayment[i].GuestNumber = j;
                                _SplitPaymentList.Add(lstNonUniqueSplitPayment[i].GuestNumber, lstNonUniqueSplitPayment[i]);
                                // RemoveAt shifts the next duplicate into index i, and i-- makes
                                // the loop test that index again rather than skip it.
                                lstNonUniqueSplitPayment.RemoveAt(i);
                                i--;
                                break;
                            }
                        }
                    }
                    if (lstNonUniqueSplitPayment.Count > 0)
                    {
                        // Duplicates left without a gap get consecutive numbers above the maximum.
                        // In the example above the last duplicate becomes guest 4.
                        int _iMaxGuestNumber = iMaxGuestNumber;
                        for (int jj = 0; jj < lstNonUniqueSplitPayment.Count; jj++)
                        {
                            _iMaxGuestNumber++;
                            lstNonUniqueSplitPayment[jj].GuestNumber = _iMaxGuestNumber;
                            _SplitPaymentList.Add(lstNonUniqueSplitPayment[jj].GuestNumber, lstNonUniqueSplitPayment[jj]);
                        }
                    }
                }
                List<RestuOrderPaymentSplitItems> _SplitPaymentItemsData = null;
                rt = m_DbContext.GetRestuOrderPaymentSplitItems(_RestuOrderId, ref _SplitPaymentItemsData);
                if (rt == enReturnCode.Success && _SplitPaymentItemsData?.Count > 0)
                {
                    // The key joins the share id and the order item id and ignores case. A later
                    // base row with the same key replaces the earlier one.
                    Dictionary<string, VMRestuOrderPaymentSplitItems> dicAllSplitPayItems = new Dictionary<string, VMRestuOrderPaymentSplitItems>(StringComparer.OrdinalIgnoreCase);
                    foreach (var item in _SplitPaymentItemsData)
                    {
                        // Base items, meaning rows without a modifier id, are collected first so
                        // every parent exists before the second pass attaches modifiers.
                        if (string.IsNullOrWhiteSpace(item.RestuOrderItemModifierIdFK))
                        {
                            dicAllSplitPayItems[item.RestuOrderPaymentSplitIdFK + item.RestuOrderItemIdFK] = CValueIjector.InjectFrom<VMRestuOrderPaymentSplitItems>(new VMRestuOrderPaymentSplitItems(), item);
                        }
                    }
                    foreach (var item in _SplitPaymentItemsData)
                    {
                        if (!string.IsNullOrWhiteSpace(item.RestuOrderItemModifierIdFK))
                        {
                            string strKey = item.RestuOrderPaymentSplitIdFK + item.RestuOrderItemIdFK;
                            // A modifier row whose share and item key has no base item is dropped.
                            if (dicAllSplitPayItems.ContainsKey(strKey))
                            {
                                dicAllSplitPayItems[strKey].ItemModifiers.Add(CValueIjector.InjectFrom<VMRestuOrderPaymentSplitItems>(new VMRestuOrderPaymentSplitItems(), item));
                            }
                        }
                    }
                    // Each share receives every base item whose share foreign key matches its
                    // primary key, ignoring case. Every item key is scanned once per share.
                    foreach (var item in _SplitPaymentList)
                    {
                        foreach (var splitItemKey in dicAllSplitPayItems.Keys)
                        {
                            if (string.Compare(item.Value.RestuOrderPaymentSplitIdPK, dicAllSplitPayItems[splitItemKey].RestuOrderPaymentSplitIdFK, true) == 0)
                            {
                                item.Value.OrderPaymentSplitItems.Add(dicAllSplitPayItems[splitItemKey]);
                            }
                        }
                    }
                }
            }
            return rt;
        }

        /// <summary>
        /// Saves one share. The stored items of that share are queued for deletion first, whatever
        /// the action. A null share does nothing and returns Success.
        /// </summary>
        public enReturnCode SaveUpdateRestuOrderPaymentSplit(string _RestuOrderId, VMRestuOrderPaymentSplit _SplitPayment)
        {
            enReturnCode rt = enReturnCode.Success;
            if (_SplitPayment != null)
            {
                DbEntityList lstEntities = new DbEntityList();
                List<RestuOrderPaymentSplitItems> _SplitPaymentData = new List<RestuOrderPaymentSplitItems>();
                rt = m_DbContext.GetRestuOrderPaymentSplitItems(_RestuOrderId, _SplitPayment.RestuOrderPaymentSplitIdPK, ref _SplitPaymentData);
                if (rt == enReturnCode.Success && _SplitPaymentData?.Count > 0)
                {
                    foreach (var item in _SplitPaymentData)
                    {
                        lstEntities.Delete(item);
                    }
                }
                if (_SplitPayment.Action == enAction.Delete)
                {
                    // A delete removes the share row and also the item rows carried in the view
                    // model, on top of the stored items queued above.
                    lstEntities.Delete(CValueIjector.InjectFrom<RestuOrderPaymentSplit>(new RestuOrderPaymentSplit(), _SplitPayment));
                    if (_SplitPayment.OrderPaymentSplitItems?.Count > 0)
                    {
                        foreach (var item in _SplitPayment.OrderPaymentSplitItems)
                        {
                            lstEntities.Delete(CValueIjector.InjectFrom<RestuOrderPaymentSplitItems>(new RestuOrderPaymentSplitItems(), item));
                        }
                    }
                }
                else
                {
                    // Any other action inserts the share row and its items. An update first deletes
                    // the stored share row, as the stored items are deleted above.
                    if (_SplitPayment.Action == enAction.Update)
                    {
                        lstEntities.Delete(CValueIjector.InjectFrom<RestuOrderPaymentSplit>(new RestuOrderPaymentSplit(), _SplitPayment));
                    }
                    lstEntities.Insert(CValueIjector.InjectFrom<RestuOrderPaymentSplit>(new RestuOrderPaymentSplit(), _SplitPayment));
                    if (_SplitPayment.OrderPaymentSplitItems?.Count > 0)
                    {
                        foreach (var item in _SplitPayment.OrderPaymentSplitItems)
                        {
                            // Only the top-level items are inserted here. Their ItemModifiers are
                            // not written, unlike in the list overload below.
                            lstEntities.Insert(CValueIjector.InjectFrom<RestuOrderPaymentSplitItems>(new RestuOrderPaymentSplitItems(), item));
                        }
                    }
                }
                if (lstEntities.Count > 0)
                {
                    rt = m_DbContext.SaveUpdateTransaction(lstEntities);
                }
            }
            return rt;
        }


        /// <summary>
        /// Replaces every share of the order with the given list. A stored item is deleted only
        /// when the order also has stored share rows. An empty list therefore leaves the order with
        /// no shares.
        /// </summary>
        public enReturnCode SaveUpdateRestuOrderPaymentSplit(string _RestuOrderId, ref SortedList<int, VMRestuOrderPaymentSplit> _SplitPaymentList)
        {
            enReturnCode rt = enReturnCode.Success;
            DbEntityList lstEntities = new DbEntityList();
            List<RestuOrderPaymentSplit> _SplitPaymentData = null;
            rt = m_DbContext.GetRestuOrderPaymentSplit(_RestuOrderId, ref _SplitPaymentData);
            if (rt == enReturnCode.Success && _SplitPaymentData?.Count > 0)
            {
                List<RestuOrderPaymentSplitItems> _SplitPaymentItemsData = new List<RestuOrderPaymentSplitItems>();
                rt = m_DbContext.GetRestuOrderPaymentSplitItems(_RestuOrderId, ref _SplitPaymentItemsData);
                if (rt == enReturnCode.Success && _SplitPaymentItemsData?.Count > 0)
                {
                    // Item rows are queued for deletion ahead of the share rows they belong to.
                    foreach (var item in _SplitPaymentItemsData)
                    {
                        lstEntities.Delete(item);
                    }
                }
                foreach (var item in _SplitPaymentData)
                {
                    lstEntities.Delete(item);
                }
            }

            // Shares are inserted with the guest numbers and ids they hold in the list, including
            // any numbers reassigned by GetRestuOrderPaymentSplit.
            foreach (var item in _SplitPaymentList)
            {
                lstEntities.Insert(CValueIjector.InjectFrom<RestuOrderPaymentSplit>(new RestuOrderPaymentSplit(), item.Value));

                // The nesting built on load is flattened again: each base item and then each of
                // its modifiers is written as a separate RestuOrderPaymentSplitItems row.
                foreach (var splitItem in item.Value.OrderPaymentSplitItems)
                {
                    lstEntities.Insert(CValueIjector.InjectFrom<RestuOrderPaymentSplitItems>(new RestuOrderPaymentSplitItems(), splitItem));

                    foreach (var modifier in splitItem.ItemModifiers)
                    {
                        lstEntities.Insert(CValueIjector.InjectFrom<RestuOrderPaymentSplitItems>(new RestuOrderPaymentSplitItems(), modifier));
                    }
                }
            }
            if (lstEntities.Count > 0)
            {
                rt = m_DbContext.SaveUpdateTransaction(lstEntities);
            }
            return rt;
        }

        #endregion OrderPaymentSplit

        #region RestuOrders

        /// <summary>
        /// Reads the order's stored timestamp bytes through the db context.
        /// </summary>
        public enReturnCode GetRestuOrderTimestamp(string _RestuOrderId, ref byte[] _Timestamp)
        {
            return m_DbContext.GetRestuOrderTimestamp(_RestuOrderId, ref _Timestamp);
        }

        /// <summary>
        /// Hands the held timestamp bytes to the db context, which checks them against the order's
        /// stored value.
        /// </summary>
        public enReturnCode ValidateRestuOrderTimestamp(string _RestuOrderId, byte[] _Timestamp)
        {
            return m_DbContext.ValidateRestuOrderTimestamp(_RestuOrderId, _Timestamp);
        }

        /// <summary>
        /// Moves an order to a new floor and table or room and records who changed it. If the
        /// lookup fails or finds no order, nothing is saved and the lookup's code is returned.
        /// </summary>
        public enReturnCode TransferRestaurantTableOrRoom(string _RestuOrderId, int _FloorId, string _FloorName, int _TableOrRoomId, string _TableOrRoomName, int _ModifiedBy, string _ModifiedByName)
        {
            enReturnCode rt = enReturnCode.Success;
            RestuOrders _restuOrder = null;
            rt = m_DbContext.GetFirstOrDefault<RestuOrders>(ref _restuOrder, new { RestuOrderIdPK = _RestuOrderId });
            if (rt == enReturnCode.Success && _restuOrder != null)
            {
                _restuOrder.FloorId = _FloorId;
                _restuOrder.FloorName = _FloorName;
                _restuOrder.TableOrRoomId = _TableOrRoomId;
                _restuOrder.TableOrRoomName = _TableOrRoomName;
                _restuOrder.ModifiedBy = _ModifiedBy;
                _restuOrder.ModifiedByName = _ModifiedByName;
                rt = m_DbContext.SaveUpdate<RestuOrders>(_restuOrder);
            }
            return rt;
        }

        #endregion RestuOrders

        #endregion Restaurant Management
    }
}
