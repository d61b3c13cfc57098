/*
 * Serves sale order data to the point-of-sale side. It loads branch sale orders and their items,
 * taxes and stock figures, and saves or deletes orders that are parked on hold or queued for
 * delivery. Database entities come from m_DbContext and are copied into view models with
 * InjectFrom, and view models are copied back the same way. Stock queries are handed straight to
 * CInventoryManager. Each save builds a DbEntityList holding one insert or update and commits it
 * with SaveUpdateTransaction. A new on-hold or delivery order gets the next order number after the
 * largest one in SaleOrders and in its own table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;


using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.DbContext;

using ElteRio.LinkedPOS.Exceptions;
using System.Security.Cryptography;
using System.Windows.Forms;
using Newtonsoft.Json;
using ShopifySharp;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;


namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS
    {
        #region ILinkedPOS {Interface of LinkedPOS Library}

        /// <summary>
        /// Gets Sale Order Details With its Items
        /// </summary>
        /// <param name="_OrderId">Order Id for which details will be fectched</param>
        /// <param name="_InvoiceNumber">Invoice number </param>
        /// <param name="_SaleOrder"></param>
        /// <returns></returns>
        public enReturnCode GetBranchSaleOrder(ref VMSaleOrder _SaleOrder ,string _OrderId = null, string _InvoiceNumber = null)
        {
            enReturnCode RetCode = enReturnCode.Success;

            // A pair of identifiers that are both null, empty or whitespace is rejected. When the
            // order id is present it takes precedence over the invoice number.
            if (string.IsNullOrWhiteSpace(_OrderId) && string.IsNullOrWhiteSpace(_InvoiceNumber))
            {
                return (RetCode = enReturnCode.InvalidInput);
            }            

            // The lookup below may replace this placeholder through the ref argument, which is why
            // dbOrder is checked for null again afterwards.
            SaleOrders dbOrder = new SaleOrders();

            if (!string.IsNullOrWhiteSpace(_OrderId))
            {
                RetCode = m_DbContext.GetBranchSaleOrder(m_RequestContext, ref dbOrder, _OrderId);
            }                
            else if (!string.IsNullOrWhiteSpace(_InvoiceNumber))
            {
                RetCode = m_DbContext.GetBranchSaleOrder(m_RequestContext, ref dbOrder, null, _InvoiceNumber);
            }                

            // If the order lookup fails, _SaleOrder is not touched and the caller gets that
            // failure code. Once the order is found, the method returns the code from the item
            // fetch instead.
            if (RetCode == enReturnCode.Success && dbOrder != null)
            {
                // The caller's reference is replaced with a fresh view model, so whatever
                // _SaleOrder held before is discarded.
                _SaleOrder = new VMSaleOrder().InjectFrom(dbOrder);

                List<SaleOrderItems> dbOrderItems = new List<SaleOrderItems>();

                // Items are fetched with images excluded (false), keyed by the primary key of the
                // order just loaded rather than by the caller's identifier.
                RetCode = m_DbContext.GetBranchSaleOrderItems(m_RequestContext, dbOrder.SaleOrderIdPK, false, ref dbOrderItems);

                if (RetCode == enReturnCode.Success && dbOrderItems != null)
                {
                    // Each sold item is resolved to its catalogue item through three sources in
                    // turn: the sellable items cache, then the sellable products cache, then the
                    // database. Later sources are consulted only when the earlier ones find
                    // nothing.
                    foreach (SaleOrderItems saleOrderItem in dbOrderItems)
                    {                            
                        // The cache is scanned linearly over its values with a case-insensitive id
                        // comparison, instead of being looked up by key. Ids that differ only in
                        // letter case therefore still match.
                        VMItem VMItem = CAppCache.INSTANCE.SellableItemsById.Values.FirstOrDefault(
                            itm => string.Compare(itm.ItemIdPK, saleOrderItem.ItemIdFK, true) == 0);

                        if(VMItem == null)
                            VMItem = CAppCache.INSTANCE.SellableProductsById.Values.FirstOrDefault(
                            prod => string.Compare(prod.ItemIdPK, saleOrderItem.ItemIdFK, true) == 0);

                        if(VMItem == null)
                        {
                            Items dbItem = null;
                            // The return code of this database call is ignored. If the item cannot
                            // be found anywhere, Item on the sold line is left null and the line
                            // is still added.
                            m_DbContext.GetItem(m_RequestContext, saleOrderItem.ItemIdFK, null,  ref dbItem);

                            if (dbItem != null)
                            {
                                VMItem = new VMItem().InjectFrom(dbItem);
                            }                               
                        }

                        // Copies the stored line's columns onto the sold-item view model, then
                        // attaches the item resolved above.
                        VMSaleOrderItemSold VMSaleOrderItem = new VMSaleOrderItemSold().InjectFrom(saleOrderItem);
                        VMSaleOrderItem.Item = VMItem;

                        _SaleOrder.SoldItems.Add(VMSaleOrderItem);
                    }
                }
            }

            return RetCode;
        }

        /// <summary>
        /// Items are appended to _VMSOSku without clearing it first, so the caller must pass an
        /// allocated list and will keep any entries already in it.
        /// </summary>
        public enReturnCode GetSaleOrderItems(string _SaleOrderId, bool includeImages, ref List<VMSaleOrderItem> _VMSOSku)
        {
            enReturnCode RetCode = enReturnCode.Success;

            List<SaleOrderItems> dbSkus = null;

            // Unlike GetBranchSaleOrderItems, this uses the non-branch item query and does not
            // pass the request context.
            RetCode = m_DbContext.GetSaleOrderItems(m_RequestContext, _SaleOrderId, includeImages, ref dbSkus);

            if (RetCode == enReturnCode.Success && dbSkus != null)
            {
                foreach (SaleOrderItems dbSO in dbSkus)
                {
                    _VMSOSku.Add(new VMSaleOrderItem().InjectFrom(dbSO));
                }
            }

            return RetCode;
        }

        /// <summary>
        /// Same mapping as GetSaleOrderItems, but it reads through the branch query with the
        /// request context. Results are appended to the caller's list, which must not be null.
        /// </summary>
        public enReturnCode GetBranchSaleOrderItems(string _SaleOrderId, bool includeImages, ref List<VMSaleOrderItem> _SaleOrderItems)
        {
            enReturnCode RetCode = enReturnCode.Success;

            List<SaleOrderItems> dbSkus = null;

            RetCode = m_DbContext.GetBranchSaleOrderItems(m_RequestContext, _SaleOrderId, includeImages, ref dbSkus);

            if (RetCode == enReturnCode.Success && dbSkus != null)
            {
                foreach (SaleOrderItems dbSO in dbSkus)
                {
                    _SaleOrderItems.Add(new VMSaleOrderItem().InjectFrom(dbSO));
                }
            }

            return RetCode;
        }

        /// <summary>
        /// Gets the Taxes which were applied on the Given Sale Order Item
        /// </summary>
        /// <param name="_SaleOrderItemId">Sale Order Item Id</param>
        /// <param name="_AppliedTaxRuleList"></param>
        /// <returns>Returns Success or Failure</returns>
        public enReturnCode GetSaleOrderItemTaxes(string _SaleOrderItemId, ref List<VMTaxDefinitionSold> _AppliedTaxRuleList)
        {            
            enReturnCode retVal = enReturnCode.Success;

            // The output list is always replaced, even when the query fails, so callers never see
            // tax rows left over from an earlier call.
            _AppliedTaxRuleList = new List<VMTaxDefinitionSold>();

            DataTable dbtAppliedTaxRules = null;

            retVal = m_DbContext.GetSaleOrderItemTaxes(_SaleOrderItemId, ref dbtAppliedTaxRules);

            // A null table makes the conditional comparison false, so a missing result and an
            // empty result both leave the list empty. Rows are mapped whenever they exist,
            // whatever retVal holds.
            if(dbtAppliedTaxRules?.Rows.Count > 0)
            {
                foreach (DataRow taxRow in dbtAppliedTaxRules.Rows)
                {                    
                    // Each row is injected twice: first into a VMTaxDefinitions passed to the
                    // VMTaxDefinitionSold constructor, then again onto the sold object itself.
                    // Columns that match either type are therefore carried over.
                    _AppliedTaxRuleList.Add(
                        new VMTaxDefinitionSold(new VMTaxDefinitions().InjectFrom(taxRow)).InjectFrom(taxRow));
                }                
            }

            return retVal;
        }
        
        /// <summary>
        /// Checks stock availability, as in, whether the given quantity of the
        /// item is available in stock or not.
        /// </summary>
        /// <param name="_ItemId">Item Column Id</param>
        /// <param name="_ItemStockDetailList">Output list with stock information.
        /// </param>
        /// <param name="_ItemType">Item type</param>
        /// <param name="_Level">
        /// Inventory level</param>
        /// <param name="_Quantity">Quantity</param>
        /// <returns>Return value</returns>
        public enReturnCode CheckItemStock(string _ItemId, enItemType _ItemType,
            int _Level, decimal _Quantity,
            List<VMItemStockDetail> _ItemStockDetailList)
        {
            // The last error message is cleared before delegating, so a stale message from an
            // earlier call is not reported with this result.
            m_LastErrorMessage = string.Empty;
            return CInventoryManager.CheckItemStock(_ItemId, _ItemType, _Level,
                _Quantity, _ItemStockDetailList);
        }

        /// <summary>
        /// Gets Summarized stock of an Item, summarized on the basis of inventory
        /// levels
        /// </summary>
        /// <param name="_ItemId"></param>
        /// <param name="_ItemType"></param>
        /// <param name="_ItemStock"></param>
        /// <returns></returns>
        public enReturnCode GetItemStockSummarized(string _ItemId, enItemType _ItemType, ref decimal _ItemStock)
        {
            // Clears the last error message, then delegates the level-by-level summary to the
            // inventory manager.
            m_LastErrorMessage = "";
            return CInventoryManager.GetItemStockSummarized(_ItemId, _ItemType, ref _ItemStock);
        }

        public enReturnCode GetItemAvailableStock(string _ItemId, enItemType _ItemType, ref decimal _AvailableQuantity)
        {
            // Clears the last error message before asking the inventory manager for the available
            // quantity.
            m_LastErrorMessage = "";
            return CInventoryManager.GetItemAvailableStock(_ItemId,_ItemType, ref _AvailableQuantity);
        }

        public enReturnCode GetItemAvailableStockPurchasePrice(string _ItemId, enItemType _ItemType, ref decimal _HighestPurchasePrice, ref decimal _LastPurchasePrice)
        {
            // This method and the stock and price lookups after it delegate without clearing
            // m_LastErrorMessage, unlike the three methods above.
            return CInventoryManager.GetItemAvailableStockPurchasePrice(_ItemId, _ItemType, ref _HighestPurchasePrice,ref _LastPurchasePrice);
        }

        public enReturnCode GetItemLastPurchasePrice(string _ItemId, ref decimal _HighestPurchasePrice, ref decimal _LastPurchasePrice)
        {
            return CInventoryManager.GetItemLastPurchasePrice(_ItemId, ref _HighestPurchasePrice, ref _LastPurchasePrice);
        }

        public enReturnCode GetItemStockInShop(string _ItemId, enItemType _ItemType, ref decimal _AvailableQuantity)
        {
            return CInventoryManager.GetItemStockInShop(_ItemId, _ItemType, ref _AvailableQuantity);
        }

        public enReturnCode GetItemStockInStoreroom(string _ItemId, enItemType _ItemType, ref decimal _AvailableQuantity)
        {
            return CInventoryManager.GetItemStockInStoreroom(_ItemId, _ItemType, ref _AvailableQuantity);
        }

        public enReturnCode GetLastItemStock(string _ItemId, ref VMItemStock _ItemStock)
        {
            // Blank ids are rejected with InvalidInputParameter. This code is distinct from the
            // InvalidInput returned by GetBranchSaleOrder.
            if (string.IsNullOrWhiteSpace(_ItemId)) return enReturnCode.InvalidInputParameter;

            enReturnCode retCode = enReturnCode.Failure;

            ItemStock dbItemStock = null;
            retCode = m_DbContext.GetLastItemStock(m_RequestContext,_ItemId, ref dbItemStock);
            // When no stock row exists, _ItemStock keeps whatever the caller passed in, while the
            // database return code is still returned.
            if(retCode == enReturnCode.Success && dbItemStock != null)
            {
                _ItemStock = new VMItemStock().InjectFrom(dbItemStock);
            }

            return retCode;
        }

        /// <summary>
        /// Moves stock from its corresponding VM "VMItemStock"
        /// </summary>
        /// <param name="_ItemStock">Item Stock View Model</param>
        /// <returns>Return enReturnCode</returns>
        public enReturnCode MoveStock(VMItemStock _ItemStock)
        {
            // The view model is copied into a new ItemStock entity, and the database move receives
            // only that entity, without the request context.
            return m_DbContext.MoveStock(new ItemStock().InjectFrom(_ItemStock));
        }

        public enReturnCode UpdateLoyaltyPoints(string _AccountIdPK = null)
        {
            // A null account id is passed straight through to the database layer.
            return m_DbContext.UpdateLoyaltyPoints(_AccountIdPK);
        }
        #region Orders On Hold
        /// <summary>
        /// Entries are appended to _OrdersOnHold, so the caller supplies an allocated list and any
        /// earlier contents remain.
        /// </summary>
        public enReturnCode GetSaleOrderOnHoldList(int _OfficeId, int _SaleDeskId, List<CDFilter> _Filter, ref List<VMSaleOrderOnHold> _OrdersOnHold)
        {
            enReturnCode retVal = Exceptions.enReturnCode.Success;            
            List<SaleOrderOnHold> dbOrdersOnHold = null;

            retVal = m_DbContext.GetSaleOrderOnHoldList(m_RequestContext, _OfficeId, _SaleDeskId, _Filter, ref dbOrdersOnHold);
            
            if (retVal == enReturnCode.Success && dbOrdersOnHold != null)
            {
                foreach (SaleOrderOnHold dbOrderOnHold in dbOrdersOnHold)
                {                    
                    _OrdersOnHold.Add(new VMSaleOrderOnHold().InjectFrom(dbOrderOnHold));
                }
            }

            return retVal;
        }
        
        /// <summary>
        /// The DataTable overload hands the caller's table straight to the database layer without
        /// mapping to view models.
        /// </summary>
        public enReturnCode GetSaleOrderOnHoldList(int _OfficeId, int _SaleDeskId, List<CDFilter> _Filter, ref DataTable _OrdersOnHold)
        {            
            return m_DbContext.GetSaleOrderOnHoldList(m_RequestContext, _OfficeId, _SaleDeskId, _Filter, ref _OrdersOnHold);
        }

        /// <summary>
        /// This method Saves or Updates the Order Record on-Hold. The Order record can become ON-HOLD in case of a Pickup Order
        /// which have One or More Out of stock Item(s). The on Hold Order Record is to be fetched by SaleDesk and shall Complete the
        /// Pickup Order.  
        /// </summary>
        /// <param name="_SaleOrder">Sale Order to be saved on hold</param>
        /// <returns>Returns Success or Failure</returns>
        public enReturnCode SaveUpdateSaleOrderOnHold(VMSaleOrder _SaleOrder)
        {
            enReturnCode retVal = Exceptions.enReturnCode.Success;
            DateTime createdDateTime = CDT.GetCurrentDateTime();
            // An order without an id gets a new GUID. Because the id is written onto the caller's
            // view model, the caller can use it afterwards to find or delete the held record.
            if (string.IsNullOrWhiteSpace(_SaleOrder.SaleOrderIdPK))
            {
                _SaleOrder.SaleOrderIdPK = Guid.NewGuid().ToString();
            }

            SaleOrderOnHold dbOrder = null;
            DbEntityList dbEntities = new DbEntityList();
            // The held record is keyed by the sale order id, so saving the same order again
            // updates its row instead of inserting a second one.
            retVal = m_DbContext.GetFirstOrDefault<SaleOrderOnHold>(ref dbOrder, new { SaleOrderOnHoldIdPK = _SaleOrder.SaleOrderIdPK });
            if(retVal!=enReturnCode.Success)
            {
                return retVal;
            }
            // The update path leaves the stored OrderNumber as it is. It overwrites the summary
            // fields, the office and desk, both the created and modified audit fields, and the
            // JSON snapshot.
            if (dbOrder!=null)
            {
                dbOrder.DeliveryOrderNumber = _SaleOrder.DeliveryOrderNumber;
                dbOrder.Total = _SaleOrder.GrandTotal;
                dbOrder.AccountIdFK = _SaleOrder.AccountIdFK;

                // An office or sale desk id of zero or below falls back to 1. The office comes
                // from CurrentUser, and the desk from the current client context's user.
                dbOrder.OfficeIdFK = CurrentUser.CurrentOffice <= 0 ? 1 : CurrentUser.CurrentOffice;
                dbOrder.SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk <= 0 ? 1 : CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;


                dbOrder.CreatedBy = CurrentUser.UserId;
                dbOrder.CreatedDate = createdDateTime;
                dbOrder.ModifiedBy = CurrentUser.UserId;
                dbOrder.ModifiedDate = createdDateTime;

                // The whole view model is stored as JSON, so the held order can be rebuilt from
                // this column alone.
                dbOrder.SaleOrderJson = JsonConvert.SerializeObject(_SaleOrder);

                dbEntities.Update(dbOrder);
            }
            else
            {
                int orderNumber = 1;
                int ordersOnHoldNumber = 1;
                // Order Number generation only when needed i.e. dbOrder is null
                if (dbOrder == null || string.IsNullOrWhiteSpace(dbOrder.SaleOrderOnHoldIdPK))
                {
                    // The new number is one more than the larger of the two maxima, so held orders
                    // never reuse a number already issued in SaleOrders. For example, if
                    // SaleOrders peaks at 120 and SaleOrderOnHold at 125, orderNumber becomes 125
                    // and then 126.
                    retVal = m_DbContext.GetMaxId("SaleOrders", "OrderNumber", ref orderNumber);
                    retVal = m_DbContext.GetMaxId("SaleOrderOnHold", "OrderNumber", ref ordersOnHoldNumber);
                    if (ordersOnHoldNumber > orderNumber)
                    {
                        orderNumber = ordersOnHoldNumber;
                    }
                    orderNumber++;
                }

                // The number is written to the view model before it is serialized below, so the
                // JSON snapshot carries the same order number as the column.
                _SaleOrder.OrderNumber = orderNumber;
                dbOrder = new SaleOrderOnHold()
                {
                    SaleOrderOnHoldIdPK = _SaleOrder.SaleOrderIdPK,
                    OrderNumber = _SaleOrder.OrderNumber,
                    DeliveryOrderNumber = _SaleOrder.DeliveryOrderNumber,
                    AccountIdFK = _SaleOrder.AccountIdFK,
                    Total = _SaleOrder.GrandTotal,
                    OfficeIdFK = CurrentUser.CurrentOffice <= 0 ? 1 : CurrentUser.CurrentOffice,
                    SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk <= 0 ? 1 : CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                    CreatedBy = CurrentUser.UserId,
                    CreatedDate = createdDateTime,
                    ModifiedBy = CurrentUser.UserId,
                    ModifiedDate = createdDateTime,
                    SaleOrderJson = JsonConvert.SerializeObject(_SaleOrder)
                };
                dbEntities.Insert(dbOrder);
            }
            // The single queued insert or update is committed here. Nothing is written before this
            // call.
            retVal = m_DbContext.SaveUpdateTransaction(dbEntities);

            return retVal;
        }

        public enReturnCode DeleteSaleOrderOnHold(string _InvoiceOnHoldId)
        {            
            // Delegates deletion of the held record with the given id.
            return m_DbContext.DeleteSaleOrderOnHold(m_RequestContext, _InvoiceOnHoldId);
        }
        #endregion

        #region Orders On Delivery
        /// <summary>
        /// Results are appended to the caller's list, which must already be allocated.
        /// </summary>
        public enReturnCode GetSaleOrderOnDeliveryList(int _OfficeId, int _SaleDeskId, List<CDFilter> _Filter, ref List<VMSaleOrderOnDelivery> _OrdersOnDelivery)
        {
            enReturnCode retVal = Exceptions.enReturnCode.Success;
            List<SaleOrderOnDelivery> dbOrdersOnDelivery = null;

            retVal = m_DbContext.GetSaleOrderOnDeliveryList(m_RequestContext, _OfficeId, _SaleDeskId,_Filter, ref dbOrdersOnDelivery);

            if (retVal == enReturnCode.Success && dbOrdersOnDelivery != null)
            {
                foreach (SaleOrderOnDelivery dbOrderOnDelivery in dbOrdersOnDelivery)
                {
                    _OrdersOnDelivery.Add(new VMSaleOrderOnDelivery().InjectFrom(dbOrderOnDelivery));
                }
            }
            return retVal;
        }
       
        public enReturnCode GetSaleOrderOnDeliveryList(int _OfficeId, int _SaleDeskId, List<CDFilter> _Filter,ref DataTable _OrdersOnDelivery)
        {
            // Returns the raw DataTable from the database layer without mapping to view models.
            return m_DbContext.GetSaleOrderOnDeliveryList(m_RequestContext, _OfficeId, _SaleDeskId, _Filter, ref _OrdersOnDelivery);
        }

        /// <summary>
        /// This method Saves or Updates the Order Record in case of an Orders Delivery. The Order is saved when needed to be made into 
        /// On-Delivery stage and the record will be fetched by the Delivery Reps 
        /// </summary>
        /// <param name="_SaleOrder">Sale Order to be saved for delivery</param>
        /// <returns>Returns Success or Failure</returns>
        public enReturnCode SaveUpdateSaleOrderOnDelivery(VMSaleOrder _SaleOrder)
        {
            enReturnCode retVal = Exceptions.enReturnCode.Success;
            DateTime createdDateTime = CDT.GetCurrentDateTime();
            // As with held orders, a missing id is filled with a new GUID on the caller's view
            // model, and that id becomes the delivery record's key.
            if (string.IsNullOrWhiteSpace(_SaleOrder.SaleOrderIdPK))
            {
                _SaleOrder.SaleOrderIdPK = Guid.NewGuid().ToString();
            }

            SaleOrderOnDelivery dbOrder = null;
            DbEntityList dbEntities = new DbEntityList();
            // Returns immediately if the lookup itself fails, before anything is queued for
            // saving.
            retVal = m_DbContext.GetFirstOrDefault<SaleOrderOnDelivery>(ref dbOrder, new { SaleOrderForDeliveryIdPK = _SaleOrder.SaleOrderIdPK });
            if (retVal != enReturnCode.Success)
            {
                return retVal;
            } 

            if (dbOrder != null)
            {
                dbOrder.DeliveryOrderNumber = _SaleOrder.DeliveryOrderNumber;
                dbOrder.AccountIdFK = _SaleOrder.AccountIdFK;
                dbOrder.AccountName = _SaleOrder.AccountName;
                // OrderDeliveryDetails is dereferenced directly, so the view model must carry
                // delivery details or this line throws.
                dbOrder.OrderDeliveryAddressIdFK = _SaleOrder.OrderDeliveryDetails.OrderDeliveryAddressIdFK;
                // The address and then the delivery details are injected after the explicit
                // assignments. Any property they write replaces the value set just above.
                dbOrder.InjectFrom(_SaleOrder.OrderDeliveryAddress);
                dbOrder.InjectFrom(_SaleOrder.OrderDeliveryDetails);
                dbOrder.Total = _SaleOrder.GrandTotal;
                dbOrder.AccountIdFK = _SaleOrder.AccountIdFK;

                // Office and desk ids of zero or below default to 1, the same rule used for held
                // orders.
                dbOrder.OfficeIdFK = CurrentUser.CurrentOffice <= 0 ? 1 : CurrentUser.CurrentOffice;
                dbOrder.SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk <= 0 ? 1 : CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;


                dbOrder.CreatedBy = CurrentUser.UserId;
                dbOrder.CreatedDate = createdDateTime;
                dbOrder.ModifiedBy = CurrentUser.UserId;
                dbOrder.ModifiedDate = createdDateTime;

                dbOrder.SaleOrderJson = JsonConvert.SerializeObject(_SaleOrder);

                dbEntities.Update(dbOrder);
            }
            else
            {
                int orderNumber = 1;
                int ordersForDelivery = 1;
                // Order Number generation only when needed i.e. dbOrder is null
                if (dbOrder == null || string.IsNullOrWhiteSpace(dbOrder.SaleOrderForDeliveryIdPK))
                {
                    // The next number is one more than the larger of the SaleOrders and
                    // SaleOrderOnDelivery maxima. For example, maxima of 40 and 37 give 41.
                    retVal = m_DbContext.GetMaxId("SaleOrders", "OrderNumber", ref orderNumber);
                    retVal = m_DbContext.GetMaxId("SaleOrderOnDelivery", "OrderNumber", ref ordersForDelivery);
                    if (ordersForDelivery > orderNumber)
                    {
                        orderNumber = ordersForDelivery;
                    }
                    orderNumber++;
                }

                // Assigned before serialization, so the stored JSON includes the new order number.
                _SaleOrder.OrderNumber = orderNumber;
                dbOrder = new SaleOrderOnDelivery()
                {
                    SaleOrderForDeliveryIdPK = _SaleOrder.SaleOrderIdPK,
                    OrderNumber = _SaleOrder.OrderNumber,
                    DeliveryOrderNumber = _SaleOrder.DeliveryOrderNumber,
                    AccountIdFK = _SaleOrder.AccountIdFK,
                    AccountName = _SaleOrder.AccountName,
                    OrderDeliveryAddressIdFK = _SaleOrder.OrderDeliveryDetails.OrderDeliveryAddressIdFK,                    
                    Total = _SaleOrder.GrandTotal,
                    OfficeIdFK = CurrentUser.CurrentOffice <= 0 ? 1 : CurrentUser.CurrentOffice,
                    SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk <= 0 ? 1 : CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                    CreatedBy = CurrentUser.UserId,
                    CreatedDate = createdDateTime,
                    ModifiedBy = CurrentUser.UserId,
                    ModifiedDate = createdDateTime,
                    SaleOrderJson = JsonConvert.SerializeObject(_SaleOrder)
                };
                // Runs after the object initializer, so whatever the address and delivery details
                // inject replaces the values set there.
                dbOrder.InjectFrom(_SaleOrder.OrderDeliveryAddress);
                dbOrder.InjectFrom(_SaleOrder.OrderDeliveryDetails);
                dbEntities.Insert(dbOrder);
            }
            // Commits the one queued insert or update as a single transaction.
            retVal = m_DbContext.SaveUpdateTransaction(dbEntities);

            return retVal;
        }

        /// <summary>
        /// This overload saves an already-built delivery record. It does not generate an id, so the
        /// record is looked up by whatever SaleOrderForDeliveryIdPK the caller supplies.
        /// </summary>
        public enReturnCode SaveUpdateSaleOrderOnDelivery(VMSaleOrderOnDelivery _SaleOrderOnDelivery)
        {
            enReturnCode retVal = Exceptions.enReturnCode.Success;
            DateTime createdDateTime = CDT.GetCurrentDateTime();
            
            SaleOrderOnDelivery dbOrder = null;
            DbEntityList dbEntities = new DbEntityList();
            retVal = m_DbContext.GetFirstOrDefault<SaleOrderOnDelivery>(ref dbOrder, new { SaleOrderForDeliveryIdPK = _SaleOrderOnDelivery.SaleOrderForDeliveryIdPK });
            if (retVal != enReturnCode.Success)
            {
                return retVal;
            }

            // Updating keeps the stored created fields and order number. It stores the caller's
            // JSON as given instead of serializing anything.
            if (dbOrder != null)
            {
                dbOrder.DeliveryOrderNumber = _SaleOrderOnDelivery.DeliveryOrderNumber;
                dbOrder.AccountIdFK = _SaleOrderOnDelivery.AccountIdFK;
                dbOrder.AccountName = _SaleOrderOnDelivery.AccountName;
                dbOrder.OrderDeliveryAddressIdFK = _SaleOrderOnDelivery.OrderDeliveryAddressIdFK;
                dbOrder.Total = _SaleOrderOnDelivery.Total;
                dbOrder.OfficeIdFK = CurrentUser.CurrentOffice <= 0 ? 1 : CurrentUser.CurrentOffice;
                dbOrder.SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk <= 0 ? 1 : CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
                dbOrder.ModifiedBy = CurrentUser.UserId;
                dbOrder.ModifiedDate = createdDateTime;
                // The JSON snapshot is taken verbatim from the caller, so it may not match the
                // other columns if the caller did not refresh it.
                dbOrder.SaleOrderJson = _SaleOrderOnDelivery.SaleOrderJson;

                dbEntities.Update(dbOrder);
            } 
            else 
            {
                int orderNumber = 1;
                int ordersForDelivery = 1;
                // Order Number generation only when needed i.e. dbOrder is null
                if (dbOrder == null || string.IsNullOrWhiteSpace(dbOrder.SaleOrderForDeliveryIdPK))
                {
                    retVal = m_DbContext.GetMaxId("SaleOrders", "OrderNumber", ref orderNumber);
                    retVal = m_DbContext.GetMaxId("SaleOrderOnDelivery", "OrderNumber", ref ordersForDelivery);
                    if (ordersForDelivery > orderNumber)
                    {
                        orderNumber = ordersForDelivery;
                    }
                    orderNumber++;
                }

                // Set on the view model before it is injected below, so the inserted entity
                // receives the new number.
                _SaleOrderOnDelivery.OrderNumber = orderNumber;
                // The entity is built entirely from the view model. Office, desk, created and
                // modified fields come from the caller rather than the current user, and no
                // fallback to 1 is applied.
                dbOrder = new SaleOrderOnDelivery().InjectFrom(_SaleOrderOnDelivery);
                
                dbEntities.Insert(dbOrder);
            }
            retVal = m_DbContext.SaveUpdateTransaction(dbEntities);

            return retVal;
        }

        public enReturnCode DeleteSaleOrderOnDelivery(string _OrderForDeliveryId)
        {
            // Delegates deletion of the delivery record with the given id.
            return m_DbContext.DeleteSaleOrderForDelivery(m_RequestContext, _OrderForDeliveryId);
        }
        #endregion

        #endregion

    }
}
