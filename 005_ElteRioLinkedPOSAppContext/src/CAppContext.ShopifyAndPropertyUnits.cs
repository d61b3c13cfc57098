/*
 * Stores products, customers and orders received from Shopify as local database rows and reads
 * them back, and loads property unit definitions with their charges, taxes and amenities as view
 * models. Each method calls m_DbContext and reports its enReturnCode to the caller, so the caller
 * has to check the result. Writes first look up the row by its Shopify Id to choose between insert
 * and update, and copy database-only link columns from the stored row so that an update keeps
 * them. Timestamps that arrive as DateTimeOffset are stored as local DateTime values, and each
 * full incoming object is also kept as JSON in JSONDocument.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.Common;
using ShopifySharp;

namespace ElteRio.LinkedPOS.AppContext { 
    public partial class CAppContext : CDisposable, ILinkedPOS, IElteRio {
        /// <summary>
        /// Builds one DbEntityList with the product row and its variant rows, and saves it with a
        /// single SaveUpdateTransaction call. The result of that call is the method's result. The
        /// return code of the first product lookup is not checked; only whether a record came back
        /// decides between insert and update.
        /// </summary>
        public enReturnCode SaveUpdateShopifyProduct(Product _ShopifyProduct) {
            var Now = CUtility.GetCurrentDateTime();
            DbEntityList _DbEntityList = new DbEntityList();
            ShopifyProducts _ShopifyProductRecord = null;

            // A null _ShopifyProductRecord after this call means the product Id is not stored yet,
            // which selects the insert branch below.
            m_DbContext.GetFirstOrDefault<ShopifyProducts>(ref _ShopifyProductRecord, new { Id = _ShopifyProduct.Id });
            var product = new ShopifyProducts {
                Id = _ShopifyProduct.Id
                , Title = _ShopifyProduct.Title
                , ProductType = _ShopifyProduct.ProductType
                , Status = _ShopifyProduct.Status
                , JSONDocument = JsonConvert.SerializeObject(_ShopifyProduct)
            };
            // Converting through UtcDateTime and then ToLocalTime stores the instant in
            // server-local time whatever the source offset. For example, 10:00 at +02:00 becomes
            // 08:00 UTC and is then shifted by the local zone. A null timestamp leaves the column
            // at its default.
            if(_ShopifyProduct.CreatedAt != null) product.CreatedAt = _ShopifyProduct.CreatedAt.Value.UtcDateTime.ToLocalTime();
            if(_ShopifyProduct.PublishedAt != null) product.PublishedAt = _ShopifyProduct.PublishedAt.Value.UtcDateTime.ToLocalTime();
            if(_ShopifyProduct.UpdatedAt != null) product.UpdatedAt = _ShopifyProduct.UpdatedAt.Value.UtcDateTime.ToLocalTime();

            // For a new product, the product and every variant are inserted with no per-variant
            // lookup, because none of its variants can be linked to a stored product yet.
            if(_ShopifyProductRecord == null) {
                _DbEntityList.Insert(product);

                // A null or empty Variants collection skips variant handling, so only the product
                // row is written.
                if(_ShopifyProduct.Variants != null && _ShopifyProduct.Variants.Count() > 0) {
                    ShopifyProductVariants _ShopifyProductVariantRecord = null;
                    foreach(var variant in _ShopifyProduct.Variants) {
                        _ShopifyProductVariantRecord = new ShopifyProductVariants {
                            Id = variant.Id
                            , ProductId = variant.ProductId
                            , InventoryItemId = variant.InventoryItemId
                            , Title = variant.Title
                            , SKU = variant.SKU
                            , Barcode = variant.Barcode
                            , Price = variant.Price
                            , InventoryQuantity = variant.InventoryQuantity
                            , InventoryManagement = variant.InventoryManagement
                            , InventoryPolicy = variant.InventoryPolicy
                            , FulfillmentService = variant.FulfillmentService
                            , JSONDocument = JsonConvert.SerializeObject(variant)
                        };
                        // The timestamps are assigned after the entity is added to the list. They
                        // end up in the saved row only if DbEntityList keeps a reference to the
                        // entity rather than a snapshot of it.
                        _DbEntityList.Insert(_ShopifyProductVariantRecord);
                        if(variant.CreatedAt != null) _ShopifyProductVariantRecord.CreatedAt = variant.CreatedAt.Value.UtcDateTime.ToLocalTime();
                        if(variant.UpdatedAt != null) _ShopifyProductVariantRecord.UpdatedAt = variant.UpdatedAt.Value.UtcDateTime.ToLocalTime();
                    }
                }
            }
            else {
                // ItemIdFK does not come from Shopify. Copying it from the stored row keeps the
                // product's link to its local item when the update overwrites the row.
                product.ItemIdFK = _ShopifyProductRecord.ItemIdFK;
                _DbEntityList.Update(product);

                // Each incoming variant is looked up on its own, because a product that is already
                // stored may have gained variants since it was last saved.
                if(_ShopifyProduct.Variants != null && _ShopifyProduct.Variants.Count() > 0) {
                    ShopifyProductVariants _ShopifyProductVariantRecord = null;
                    ShopifyProductVariants _tempShopifyProductVariant = null;
                    foreach(var variant in _ShopifyProduct.Variants) {
                        _tempShopifyProductVariant = new ShopifyProductVariants {
                            Id = variant.Id
                            , ProductId = variant.ProductId
                            , InventoryItemId = variant.InventoryItemId
                            , Title = variant.Title
                            , SKU = variant.SKU
                            , Barcode = variant.Barcode
                            , Price = variant.Price
                            , InventoryQuantity = variant.InventoryQuantity
                            , InventoryManagement = variant.InventoryManagement
                            , InventoryPolicy = variant.InventoryPolicy
                            , FulfillmentService = variant.FulfillmentService
                            , JSONDocument = JsonConvert.SerializeObject(variant)
                        };
                        if(variant.CreatedAt != null) _tempShopifyProductVariant.CreatedAt = variant.CreatedAt.Value.UtcDateTime.ToLocalTime();
                        if(variant.UpdatedAt != null) _tempShopifyProductVariant.UpdatedAt = variant.UpdatedAt.Value.UtcDateTime.ToLocalTime();

                        // The same _ShopifyProductVariantRecord variable is passed by ref on every
                        // iteration. The insert-or-update choice for a variant therefore depends
                        // on what this call leaves in it for that variant's Id.
                        var variantResult = m_DbContext.GetFirstOrDefault<ShopifyProductVariants>(ref _ShopifyProductVariantRecord, new { Id = _tempShopifyProductVariant.Id });
                        // A variant whose lookup does not return Success is left out of the batch,
                        // and the rest of the product is still saved. Stored variants that are
                        // missing from the incoming product are neither updated nor removed here.
                        if(variantResult == enReturnCode.Success) {
                            if(_ShopifyProductVariantRecord != null)
                                _DbEntityList.Update(_tempShopifyProductVariant);
                            else
                                _DbEntityList.Insert(_tempShopifyProductVariant);
                        }
                    }

                }
            }

            // Product and variant changes are committed together through one transaction call.
            return m_DbContext.SaveUpdateTransaction(_DbEntityList);
        }
        /// <summary>
        /// Reads one page of stored customers through the context's paging query and maps each row
        /// to a ShopifySharp Customer. Only Id, names, email, phone and state are filled in;
        /// JSONDocument is not read back.
        /// </summary>
        public enReturnCode GetShopifyCustomersList(ref List<Customer> _ShopifyCustomersList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages) {
            var result = enReturnCode.Success;
            // The output list is replaced before the query runs. A caller therefore gets an empty
            // list, not null, on failure or when no rows match.
            _ShopifyCustomersList = new List<Customer>();

            List<ShopifyCustomers> _shopifyCustomerList = null;
            // totalPages is filled by the context call and passed through to the caller as it is.
            result = m_DbContext.GetShopifyCustomersList(ref _shopifyCustomerList, _FilterList, _PageNumber, _RecordsPerPage, includeImages, ref totalPages);
            if(result == enReturnCode.Success && _shopifyCustomerList?.Count > 0) {
                ShopifyCustomers _ShopifyCustomers = null;
                for(var index = 0; index < _shopifyCustomerList.Count; index++) {
                    _ShopifyCustomers = _shopifyCustomerList[index];
                    _ShopifyCustomersList.Add(new Customer {
                        Id = _ShopifyCustomers.Id
                        , FirstName =  _ShopifyCustomers.FirstName
                        , LastName = _ShopifyCustomers.LastName
                        , Email = _ShopifyCustomers.Email
                        , Phone = _ShopifyCustomers.Phone                        
                        , State = _ShopifyCustomers.State                        
                    });
                }
            }
            return result;
        }
        /// <summary>
        /// Upserts one customer and replaces all of the customer's stored addresses with the
        /// incoming ones, all in one transaction. If the first lookup fails, its code is returned
        /// and nothing is written.
        /// </summary>
        public enReturnCode SaveUpdateShopifyCustomer(Customer _ShopifyCustomer) {
            var result = enReturnCode.Success;

            ShopifyCustomers _CustomerRecord = null;
            result = m_DbContext.GetFirstOrDefault<ShopifyCustomers>(ref _CustomerRecord, new { Id = _ShopifyCustomer.Id });
            if(result == enReturnCode.Success) {
                var _dbEntityList = new DbEntityList();
                var _tempCustomerRecord = new ShopifyCustomers {
                    Id = _ShopifyCustomer.Id
                    , FirstName = _ShopifyCustomer.FirstName
                    , LastName = _ShopifyCustomer.LastName
                    , Email = _ShopifyCustomer.Email
                    , Phone = _ShopifyCustomer.Phone
                    , State = _ShopifyCustomer.State
                    , JSONDocument = JsonConvert.SerializeObject(_ShopifyCustomer)
                };

                // A null record means the customer Id is new, so there are no old addresses to
                // remove.
                if(_CustomerRecord == null) {
                    _dbEntityList.Insert(_tempCustomerRecord);
                }
                else {
                    // For a known customer, every stored address row is queued for deletion before
                    // the new ones are inserted. The address set always ends up exactly matching
                    // the incoming list rather than being merged with it.
                    _dbEntityList.Update(_tempCustomerRecord);
                    List<ShopifyCustomerAddresses> _AddressRecord = null;
                    result = m_DbContext.GetList<ShopifyCustomerAddresses>(ref _AddressRecord, new { IdFK = _tempCustomerRecord.Id });
                    // If the address query fails, the method returns before saving, so neither the
                    // customer update nor any address change is applied.
                    if(result != enReturnCode.Success) return result;

                    if(_AddressRecord?.Count > 0) {
                        foreach(var addr in _AddressRecord) {
                            _dbEntityList.Delete(addr);
                        }
                    }
                }

                ShopifyCustomerAddresses _Addr = null;
                // Each address gets a fresh GUID key because rows are recreated on every save.
                // Address keys are therefore not stable across saves.
                foreach(var address in _ShopifyCustomer.Addresses) {
                    _Addr = new ShopifyCustomerAddresses {
                        AddressIdPK = Guid.NewGuid().ToString()
                        , IdFK = _ShopifyCustomer.Id
                        , Name = address.Name
                        , FirstName = address.FirstName
                        , LastName = address.LastName
                        , Phone = address.Phone
                        , ProvinceCode = address.ProvinceCode
                        , Province = address.Province
                        , CountryCode = address.CountryCode
                        , CountryName = address.CountryName
                        , JSONDocument = JsonConvert.SerializeObject(address)
                    };

                    _dbEntityList.Insert(_Addr);
                }

                // The customer row, the deletions and the inserts are committed together, so a
                // failed save leaves the old addresses in place.
                result = m_DbContext.SaveUpdateTransaction(_dbEntityList);
            }

            return result;
        }
        /// <summary>
        /// Reads one page of stored orders and maps each row to a ShopifySharp Order. The stored
        /// timestamps are assigned back directly without any time-zone conversion.
        /// </summary>
        public enReturnCode GetShopifyOrdersList(ref List<Order> _ShopifyOrdersList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages) {
            var result = enReturnCode.Success;
            // The output list is reset first, so it is empty rather than null on failure or when
            // no rows match.
            _ShopifyOrdersList = new List<Order>();

            List<ShopifyOrders> _shopifyOrderList = new List<ShopifyOrders>();
            result = m_DbContext.GetShopifyOrdersList(ref _shopifyOrderList, _FilterList, _PageNumber, _RecordsPerPage, includeImages, ref totalPages);
            if(result == enReturnCode.Success && _shopifyOrderList?.Count > 0) {
                foreach(var _ShopifyOrder in _shopifyOrderList) {
                    _ShopifyOrdersList.Add(new Order {
                        Id = _ShopifyOrder.Id
                        , UserId = _ShopifyOrder.UserId
                        , Number = _ShopifyOrder.Number
                        , OrderNumber = _ShopifyOrder.OrderNumber
                        , CartToken = _ShopifyOrder.CartToken
                        , Name = _ShopifyOrder.Name
                        , Email = _ShopifyOrder.Email
                        , Phone = _ShopifyOrder.Phone
                        , Token = _ShopifyOrder.Token
                        , CurrentSubtotalPrice = _ShopifyOrder.CurrentSubtotalPrice
                        , CurrentTotalDiscounts = _ShopifyOrder.CurrentTotalDiscounts
                        , CurrentTotalTax = _ShopifyOrder.CurrentTotalTax
                        , CurrentTotalPrice = _ShopifyOrder.CurrentTotalPrice
                        , FinancialStatus = _ShopifyOrder.FinancialStatus
                        , FulfillmentStatus = _ShopifyOrder.FulfillmentStatus
                        , CancelReason = _ShopifyOrder.CancelReason
                        , CreatedAt = _ShopifyOrder.CreatedAt
                        , UpdatedAt = _ShopifyOrder.UpdatedAt
                        , CancelledAt = _ShopifyOrder.CancelledAt
                    });
                }
            }

            return result;
        }
        /// <summary>
        /// Loads one stored order and copies its columns into a VMShopifyOrder. When no row
        /// matches, the call can still return Success with the ref argument left unchanged. A
        /// caller should therefore pass in a known value, such as null, and test for it.
        /// </summary>
        public enReturnCode GetShopifyOrder(long _ShopifyOrderId, ref VMShopifyOrder _ShopifyOrder) {
            ShopifyOrders _shopifyOrderRecord = null;
            var result = m_DbContext.GetFirstOrDefault<ShopifyOrders>(ref _shopifyOrderRecord, new { Id = _ShopifyOrderId });

            if(result == enReturnCode.Success && _shopifyOrderRecord != null) {
                _ShopifyOrder = CValueIjector.InjectFrom<VMShopifyOrder>(new VMShopifyOrder(), _shopifyOrderRecord);
            }

            return result;
        }
        /// <summary>
        /// Upserts a single order row with one SaveUpdate call rather than a DbEntityList batch. No
        /// child rows are written here.
        /// </summary>
        public enReturnCode SaveUpdateShopifyOrder(Order _ShopifyOrder) {
            enReturnCode result = enReturnCode.Success;
            var Now = CUtility.GetCurrentDateTime();
            ShopifyOrders _ShopifyOrderRecord = null;

            result = m_DbContext.GetFirstOrDefault<ShopifyOrders>(ref _ShopifyOrderRecord, new { Id = _ShopifyOrder.Id });
            // A failed lookup ends the method before anything is written, because insert or update
            // cannot be chosen without it.
            if(result != enReturnCode.Success) return result;
            var shopifyOrder = new ShopifyOrders {
                Id = _ShopifyOrder.Id
                , UserId = _ShopifyOrder.UserId
                , Number = _ShopifyOrder.Number
                , OrderNumber = _ShopifyOrder.OrderNumber
                , CartToken = _ShopifyOrder.CartToken
                , Name = _ShopifyOrder.Name
                , Email = _ShopifyOrder.Email
                , Phone = _ShopifyOrder.Phone
                , Token = _ShopifyOrder.Token
                , CurrentSubtotalPrice = _ShopifyOrder.CurrentSubtotalPrice
                , CurrentTotalDiscounts = _ShopifyOrder.CurrentTotalDiscounts
                , CurrentTotalTax = _ShopifyOrder.CurrentTotalTax
                , CurrentTotalPrice = _ShopifyOrder.CurrentTotalPrice
                , FinancialStatus = _ShopifyOrder.FinancialStatus
                , FulfillmentStatus = _ShopifyOrder.FulfillmentStatus
                , CancelReason = _ShopifyOrder.CancelReason
                , JSONDocument = JsonConvert.SerializeObject(_ShopifyOrder)
            };
            // The created, updated and cancelled times are converted from their offsets to local
            // time. For example, an order cancelled at 18:00 -05:00 is stored as 23:00 UTC shifted
            // to the server's zone.
            if(_ShopifyOrder.CreatedAt != null) shopifyOrder.CreatedAt = _ShopifyOrder.CreatedAt.Value.UtcDateTime.ToLocalTime();
            if(_ShopifyOrder.UpdatedAt != null) shopifyOrder.UpdatedAt = _ShopifyOrder.UpdatedAt.Value.UtcDateTime.ToLocalTime();
            if(_ShopifyOrder.CancelledAt != null) shopifyOrder.CancelledAt = _ShopifyOrder.CancelledAt.Value.UtcDateTime.ToLocalTime();
            if(_ShopifyOrderRecord == null) {
                result = m_DbContext.SaveUpdate<ShopifyOrders>(shopifyOrder, enEntityState.Insert);
            }
            else {
                // SaleOrderIdFK links the order to a local sale order and is not part of the
                // Shopify data. It is carried over so that an update does not clear that link.
                shopifyOrder.SaleOrderIdFK = _ShopifyOrderRecord.SaleOrderIdFK;
                result = m_DbContext.SaveUpdate<ShopifyOrders>(shopifyOrder, enEntityState.Update);
            }

            // The outcome of the lookup and of the save is passed back to the caller.
            return result;
        }        
        /// <summary>
        /// Delegates the online-item sync query to the database context together with
        /// m_RequestContext, and passes its DataTable and return code through unchanged.
        /// </summary>
        public enReturnCode GetItemsListOnlineForSync(bool includeImages, List<CDFilter> _FilterList, ref DataTable dataTable) {
            return m_DbContext.GetItemsListOnlineForSync(m_RequestContext, includeImages, _FilterList, ref dataTable);
        }
        /// <summary>
        /// Finds the property definition for a floor and unit, then fills its charges and taxes
        /// from rows keyed on PropertyDefinitionIdFK. A lookup failure at any step returns at once
        /// with that code.
        /// </summary>
        public enReturnCode GetPropertyUnit(int _PropertyFloorId, int _PropertyUnitId, ref VMPropertyDefinitions _VMPropertyDefinition) {
            var result = enReturnCode.Success;
            PropertyDefinitions _PropertyDefinitionRecord = null;
            result = m_DbContext.GetPropertyDefinition(_PropertyFloorId, _PropertyUnitId, ref _PropertyDefinitionRecord);
            if(result != enReturnCode.Success) return result;

            // Only a record with a positive PropertyDefinitionIdPK counts as found. Otherwise the
            // view model is left as the caller passed it, and the method still returns Success.
            if(_PropertyDefinitionRecord != null
                && _PropertyDefinitionRecord.PropertyDefinitionIdPK > 0) {
                _VMPropertyDefinition = CValueIjector.InjectFrom<VMPropertyDefinitions>(new VMPropertyDefinitions(), _PropertyDefinitionRecord);

                List<PropertyUnitCharges> _PropertyUnitChargesRecords = null;
                result = m_DbContext.GetList<PropertyUnitCharges>(ref _PropertyUnitChargesRecords, new { PropertyDefinitionIdFK = _VMPropertyDefinition.PropertyDefinitionIdPK });
                // Returning here leaves _VMPropertyDefinition already assigned with the definition
                // fields, but with its charge and tax lists not yet filled.
                if(result != enReturnCode.Success) return result;
                // Clearing the list first means it holds only the charge rows read in this call.
                _VMPropertyDefinition.PropertyUnitCharges.Clear();
                if(_PropertyUnitChargesRecords?.Count > 0) {
                    // Charges are sorted by DisplayOrder before they are copied. OrderBy is
                    // stable, so rows with equal DisplayOrder keep the order the query returned
                    // them in. For example, orders 2, 1, 2 become 1, 2, 2.
                    _PropertyUnitChargesRecords = _PropertyUnitChargesRecords.OrderBy(cl => cl.DisplayOrder).ToList();
                    foreach(PropertyUnitCharges _PropertyUnitChargesRecord in _PropertyUnitChargesRecords) {
                        _VMPropertyDefinition.PropertyUnitCharges.Add(
                            CValueIjector.InjectFrom<VMPropertyUnitCharges>(new VMPropertyUnitCharges(), _PropertyUnitChargesRecord)
                        );
                    }
                }

                // Taxes are cleared and refilled in the order the query returns them; unlike
                // charges, they are not sorted.
                _VMPropertyDefinition.PropertyUnitTaxes.Clear();
                List<PropertyUnitTaxes> _PropertyUnitTaxesRecords = null;
                result = m_DbContext.GetList<PropertyUnitTaxes>(ref _PropertyUnitTaxesRecords, new { PropertyDefinitionIdFK = _VMPropertyDefinition.PropertyDefinitionIdPK });
                if(result != enReturnCode.Success) return result;
                if(_PropertyUnitTaxesRecords?.Count > 0) {
                    foreach(PropertyUnitTaxes _PropertyUnitTaxesRecord in _PropertyUnitTaxesRecords) {
                        _VMPropertyDefinition.PropertyUnitTaxes.Add(
                            CValueIjector.InjectFrom<VMPropertyUnitTaxes>(new VMPropertyUnitTaxes(), _PropertyUnitTaxesRecord)
                        );
                    }
                }
            }

            return result;
        }
        /// <summary>
        /// Returns the charges of one property definition as view models, sorted by DisplayOrder.
        /// The query's code is returned, but any rows it yields are still mapped whatever that code
        /// is. The output is an empty list, not null, when nothing matches.
        /// </summary>
        public enReturnCode GetPropertyUnitChargesList(int _PropertyDefinitionId, ref List<VMPropertyUnitCharges> _PropertyUnitChargesList) {
            enReturnCode result = enReturnCode.Success;
            _PropertyUnitChargesList = new List<VMPropertyUnitCharges>();

            List<PropertyUnitCharges> _PropertyUnitChargesRecords = new List<PropertyUnitCharges>();
            result = m_DbContext.GetList<PropertyUnitCharges>(ref _PropertyUnitChargesRecords, new { PropertyDefinitionIdFK = _PropertyDefinitionId });
            if(_PropertyUnitChargesRecords?.Count > 0) {
                _PropertyUnitChargesRecords = _PropertyUnitChargesRecords.OrderBy(dl => dl.DisplayOrder).ToList();
                foreach(PropertyUnitCharges _PropertyUnitChargesRecord in _PropertyUnitChargesRecords) {
                    _PropertyUnitChargesList.Add(CValueIjector.InjectFrom<VMPropertyUnitCharges>(new VMPropertyUnitCharges(), _PropertyUnitChargesRecord));
                }
            }

            return result;
        }
        /// <summary>
        /// Returns the taxes of one property definition as view models, in query order. The output
        /// list is always created anew, so it is empty on no rows, and the query's code is passed
        /// back unchanged.
        /// </summary>
        public enReturnCode GetPropertyUnitTaxesList(int _PropertyDefinitionId, ref List<VMPropertyUnitTaxes> _PropertyUnitTaxesList) {
            enReturnCode result = enReturnCode.Success;
            _PropertyUnitTaxesList = new List<VMPropertyUnitTaxes>();

            List<PropertyUnitTaxes> _PropertyUnitTaxesRecords = new List<PropertyUnitTaxes>();
            result = m_DbContext.GetList<PropertyUnitTaxes>(ref _PropertyUnitTaxesRecords, new { PropertyDefinitionIdFK = _PropertyDefinitionId });
            if(_PropertyUnitTaxesRecords?.Count > 0) {
                foreach(PropertyUnitTaxes _PropertyUnitTaxesRecord in _PropertyUnitTaxesRecords) {
                    _PropertyUnitTaxesList.Add(CValueIjector.InjectFrom<VMPropertyUnitTaxes>(new VMPropertyUnitTaxes(), _PropertyUnitTaxesRecord));
                }
            }

            return result;
        }
        /// <summary>
        /// Returns the taxes attached to a property service rather than to a unit, selected by
        /// PropertyServiceIdFK, in query order. The output is an empty list when the service has no
        /// tax rows.
        /// </summary>
        public enReturnCode GetPropertyServiceTaxesList(int _PropertyServiceId, ref List<VMPropertyServiceTaxes> _PropertyServiceTaxesList) {
            enReturnCode result = enReturnCode.Success;
            _PropertyServiceTaxesList = new List<VMPropertyServiceTaxes>();

            List<PropertyServiceTaxes> _PropertyUnitTaxesRecords = new List<PropertyServiceTaxes>();
            result = m_DbContext.GetList<PropertyServiceTaxes>(ref _PropertyUnitTaxesRecords, new { PropertyServiceIdFK = _PropertyServiceId });
            if(_PropertyUnitTaxesRecords?.Count > 0) {
                foreach(PropertyServiceTaxes _PropertyUnitTaxesRecord in _PropertyUnitTaxesRecords) {
                    _PropertyServiceTaxesList.Add(CValueIjector.InjectFrom<VMPropertyServiceTaxes>(new VMPropertyServiceTaxes(), _PropertyUnitTaxesRecord));
                }
            }

            return result;
        }
        /// <summary>
        /// Returns the amenities of one property definition as view models in query order. The
        /// output list starts empty, so a definition with no amenities gives an empty list rather
        /// than null.
        /// </summary>
        public enReturnCode GetPropertyAmenities(int _PropertyDefinitionId, ref List<VMPropertyAmenities> _PropertyAmenitiesList) {
            enReturnCode result = enReturnCode.Success;
            _PropertyAmenitiesList = new List<VMPropertyAmenities>();

            List<PropertyAmenities> _PropertyAmenitiesRecords = null;
            result = m_DbContext.GetList<PropertyAmenities>(ref _PropertyAmenitiesRecords, new { PropertyDefinitionIdFK = _PropertyDefinitionId });
            if(_PropertyAmenitiesRecords?.Count > 0) {
                foreach(PropertyAmenities _PropertyAmenitiesRecord in _PropertyAmenitiesRecords) {
                    _PropertyAmenitiesList.Add(CValueIjector.InjectFrom<VMPropertyAmenities>(new VMPropertyAmenities(), _PropertyAmenitiesRecord));
                }
            }

            return result;
        }
    }
}
