/*
 * Handles product records for the application context. It edits an existing item after validating
 * it and checking that its name and code are unique, then saves it in a transaction and refreshes
 * the item cache. It also reads a single product, the combo items of a product, and the variants
 * that share a common SKU, turning database entities into view models with CloneToModel. Deposit
 * items can be listed either as a DataTable or as a paged list; both add a default ItemType filter
 * when the caller gives none. Every method returns an enReturnCode that callers treat as success
 * only when it is 0, and every method works through the shared m_DbContext, m_RequestContext and
 * CurrentLanguage.
 */
#region using

using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

#endregion using

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS
    {
        /// <summary>
        /// Saves changes only when vmProduct is non-null and its Action is Edit; for any other
        /// action, or a null product, it returns 0 without touching the database. The office list
        /// is only checked for being non-empty.
        /// </summary>
        public enReturnCode SaveUpdateProductOnly(VMItem vmProduct, List<int> _Offices)
        {
            enReturnCode retCode = 0;
            // An empty office list returns OfficeMissing before the product is examined at all.
            if (_Offices.Count <= 0)
            {
                return retCode = enReturnCode.OfficeMissing;
            }
            if (null != vmProduct && vmProduct.Action == enAction.Edit)
            {
                try
                {
                    // The name must pass ValidateString with bounds 1 and 255; any nonzero code
                    // from a validator is returned unchanged.
                    retCode = CValidator.ValidateString(vmProduct.ItemName, 1, 255);
                    if (retCode != 0)
                    {
                        return retCode;
                    }
                    // Reading .Value on a null UnitOfMeasureIdFK or CategoryIdFK throws
                    // InvalidOperationException, which the catch block below turns into
                    // GeneralError.
                    retCode = CValidator.ValidateInt(vmProduct.UnitOfMeasureIdFK.Value, 0, int.MaxValue);
                    if (retCode != 0)
                    {
                        return retCode;
                    }
                    retCode = CValidator.ValidateInt(vmProduct.CategoryIdFK.Value, 0, int.MaxValue);
                    if (retCode != 0)
                    {
                        return retCode;
                    }
                    Items dbItem = null, dbItems = null;
                    DbEntityList lstItems = new DbEntityList();
                    // The text id is derived from the name with 50 passed as the length argument,
                    // and is assigned to the entity later.
                    string TextId = CUtility.ExtractTextId(vmProduct.ItemName, 50);
                    // Loads the row being edited by primary key; if no row matches, the method
                    // returns ProductCodeNotFound.
                    retCode = m_DbContext.GetFirstOrDefault(ref dbItem, item => item.ItemIdPK == vmProduct.ItemIdPK);
                    if (retCode != 0)
                    {
                        return retCode;
                    }
                    if (null == dbItem)
                    {
                        return retCode = enReturnCode.ProductCodeNotFound;
                    }
                    // The name match ignores case. If the row found is the one being edited, the
                    // check passes, so a change of case alone is allowed. For example, renaming
                    // item 7 to "Cola" while item 9 is "COLA" returns DuplicateEntry.
                    retCode = m_DbContext.GetFirstOrDefault(ref dbItems, item => String.Compare(item.ItemName, vmProduct.ItemName, true) == 0);
                    if (retCode != 0)
                    {
                        return retCode;
                    }
                    if (null != dbItems && dbItems.ItemIdPK != dbItem.ItemIdPK)
                    {
                        return retCode = enReturnCode.DuplicateEntry;
                    }
                    Items dbItemByCode = null;
                    // Unlike the name check, the item code must match exactly; a different row
                    // with the same code returns ItemCodeMustBeUnique.
                    retCode = m_DbContext.GetFirstOrDefault(ref dbItemByCode, item => item.ItemCode == vmProduct.ItemCode);
                    if (retCode != 0)
                    {
                        return retCode;
                    }
                    if (null != dbItemByCode && dbItemByCode.ItemIdPK != dbItem.ItemIdPK)
                    {
                        return retCode = enReturnCode.ItemCodeMustBeUnique;
                    }

                    // Copies the model onto the loaded entity only after every check has passed,
                    // so a rejected edit leaves the entity unchanged.
                    dbItem.ItemTextId = TextId;
                    dbItem.ItemCode = vmProduct.ItemCode;
                    dbItem.ExternalItemCode = vmProduct.ExternalItemCode;
                    dbItem.ItemName = vmProduct.ItemName;
                    dbItem.ItemDescription = vmProduct.ItemDescription;
                    dbItem.UnitOfMeasureIdFK = vmProduct.UnitOfMeasureIdFK;
                    dbItem.CategoryIdFK = vmProduct.CategoryIdFK;
                    dbItem.BrandIdFK = vmProduct.BrandIdFK;
                    dbItem.ManufacturerIdFK = vmProduct.ManufacturerIdFK;
                    dbItem.SellingPricePerUnit = vmProduct.SellingPricePerUnit;
                    dbItem.MinimumSellingQuantity = vmProduct.MinimumSellingQuantity;
                    dbItem.MaximumSellingQuantity = vmProduct.MaximumSellingQuantity;
                    // The default selling quantity is taken from the minimum selling quantity.
                    dbItem.DefaultSellingQuantity = vmProduct.MinimumSellingQuantity;
                    dbItem.ReOrderLevel = vmProduct.ReOrderLevel;
                    // Stamps the modification time and the current user on each successful edit.
                    dbItem.ModifiedDate = CUtility.GetCurrentDateTime();
                    dbItem.ModifiedBy = CurrentUser.UserId;
                    dbItem.StatusIdFK = vmProduct.StatusIdFK;
                    dbItem.PriceInclusiveTaxes = vmProduct.PriceInclusiveTaxes;
                    dbItem.IsVariant = vmProduct.IsVariant;
                    dbItem.SKU = vmProduct.SKU;
                    dbItem.CommonSKU = vmProduct.CommonSKU;
                    dbItem.ItemColor = vmProduct.ItemColor;
                    dbItem.ItemSize = vmProduct.ItemSize;
                    dbItem.ItemWeight = vmProduct.ItemWeight;
                    dbItem.ItemFlavor = vmProduct.ItemFlavor;
                    dbItem.ItemFormula = vmProduct.ItemFormula;
                    dbItem.ItemIngredients = vmProduct.ItemIngredients;
                    dbItem.ItemDesign = vmProduct.ItemDesign;
                    dbItem.ItemTaste = vmProduct.ItemTaste;
                    dbItem.ItemSmell = vmProduct.ItemSmell;
                    dbItem.ItemTexture = vmProduct.ItemTexture;
                    dbItem.ItemPackaging = vmProduct.ItemPackaging;
                    dbItem.ItemRack = vmProduct.ItemRack;
                    dbItem.ForGenderGroup = vmProduct.ForGenderGroup;
                    dbItem.ForAgeGroup = vmProduct.ForAgeGroup;
                    dbItem.ForSeason = vmProduct.ForSeason;
                    dbItem.QualityGroup = vmProduct.QualityGroup;
                    dbItem.SerialNumber1 = vmProduct.SerialNumber1;
                    dbItem.SerialNumber2 = vmProduct.SerialNumber2;
                    dbItem.SerialNumber3 = vmProduct.SerialNumber3;
                    dbItem.Property1 = vmProduct.Property1;
                    dbItem.Property2 = vmProduct.Property2;
                    dbItem.Property3 = vmProduct.Property3;
                    dbItem.Property4 = vmProduct.Property4;
                    dbItem.Property5 = vmProduct.Property5;
                    dbItem.Property6 = vmProduct.Property6;
                    dbItem.ItemTags = vmProduct.ItemTags;
                    // Marks the entity for update in the list; nothing reaches the database until
                    // SaveUpdateTransaction runs.
                    lstItems.Update(dbItem);
                    // retCode is always 0 here, because every earlier nonzero result has already
                    // returned.
                    if (retCode == 0)
                    {
                        retCode = m_DbContext.SaveUpdateTransaction(lstItems);
                        if (retCode == 0)
                        {
                            // The cache is refreshed for the current language, and only after the
                            // transaction reports success.
                            CAppCache.INSTANCE.RefreshItemsAndProductsCache(CurrentLanguage.LanguageISO2);
                        }
                    }
                }
                catch (Exception exception)
                {
                    // Any exception raised during validation, lookup or save is logged and
                    // reported as GeneralError.
                    CLoggingHelper.INSTANCE.Write(exception);
                    retCode = enReturnCode.GeneralError;
                }
            }
            return retCode;
        }
        /// <summary>
        /// Delegates the lookup to the database context with the shared request context. _VMProduct
        /// is only assigned when the call succeeds and returns a row, so otherwise it keeps the
        /// caller's value.
        /// </summary>
        public enReturnCode GetProduct(string _ProductId, ref VMItem _VMProduct, bool includeImages)
        {
            Items dbItem = null;
            enReturnCode retCode = m_DbContext.GetProduct(m_RequestContext, _ProductId, ref dbItem, includeImages);
            if (retCode == 0 && null != dbItem)
                _VMProduct = dbItem.CloneToModel<Items, VMItem>();
            return retCode;
        }
        /// <summary>
        /// The output list is replaced with a new empty list before the query, so on failure the
        /// caller gets an empty list rather than null or stale entries.
        /// </summary>
        public enReturnCode GetItemsInProduct(string _ProductId, ref List<VMItemsCombo> _ProductItemsList)
        {
            enReturnCode i_nRetCode = 0;
            _ProductItemsList = new List<VMItemsCombo>();
            List<ItemsCombo> lstItems = null;
            i_nRetCode = m_DbContext.GetItemsInProduct(m_RequestContext, _ProductId, ref lstItems);
            if (i_nRetCode == 0 && null != lstItems)
                _ProductItemsList.AddRange(lstItems.Select(f =>
                    f.CloneToModel<ItemsCombo, VMItemsCombo>()));
            return i_nRetCode;
        }
        /// <summary>
        /// Returns every item that the database context finds for the common SKU, converted to
        /// VMItem; the output list is reset first, as in GetItemsInProduct.
        /// </summary>
        public enReturnCode GetItemVariants(string _CommonSKU, ref List<VMItem> _ItemVariants)
        {
            enReturnCode i_nRetCode = 0;
            _ItemVariants = new List<VMItem>();
            List<Items> dbItem = null;
            i_nRetCode = m_DbContext.GetItemVariants(m_RequestContext, _CommonSKU, ref dbItem);
            if (i_nRetCode == 0 && null != dbItem)
                _ItemVariants.AddRange(dbItem.Select(s => s.CloneToModel<Items, VMItem>()));
            return i_nRetCode;
        }
        /// <summary>
        /// Returns deposit items as a DataTable using the VMItemsPOS view. A null filter list is
        /// replaced with a new one. A non-null list belongs to the caller and is changed in place
        /// when the default filter is added.
        /// </summary>
        public enReturnCode GetDepositItemsList(List<int> _OfficesList, ref DataTable _DataTableItems, List<CDFilter> _FilterList, bool includeImages)
        {
            if (_OfficesList.Count < 1)
            {
                return enReturnCode.NoOfficeInList;
            }

            if (_FilterList == null)
            {
                _FilterList = new List<CDFilter>();
            }

            // The default EqualTo filter on ItemType with the DepositItem value is added only if
            // no filter on ItemType exists, matched without regard to case. A caller that supplies
            // its own ItemType filter therefore overrides the deposit restriction.
            if (!_FilterList.Exists(f => String.Compare(f.FieldName, nameof(Items.ItemType), true) == 0))
            {
                CDFilter oItem = new CDFilter();
                oItem.FieldName = nameof(Items.ItemType);
                oItem.ContentType = enContentType.Number;
                oItem.CLRDataType = typeof(int).ToString();
                oItem.Operator = "EqualTo";
                oItem.Values.Add(((int)enItemType.DepositItem).ToString());
                oItem.Values.Add(((int)enItemType.DepositItem).ToString());
                _FilterList.Add(oItem);
            }
            // The shared request context gets the current language. The query itself runs with a
            // fresh context that carries only the offices and the language.
            m_RequestContext.LanguageISO2 = CurrentLanguage.LanguageISO2;
            return m_DbContext.GetItemsList(new CRequestContext()
            {
                Offices = _OfficesList,
                LanguageISO2 = CurrentLanguage.LanguageISO2,
            }, (int)enContentView.VMItemsPOS, ref _DataTableItems, _FilterList, includeImages);
        }
        /// <summary>
        /// Paged form of the deposit-item listing. Page number and records per page are passed
        /// straight to the database context, which also sets totalPages. _VMSku is reset before the
        /// office check, so even a NoOfficeInList result leaves an empty list.
        /// </summary>
        public enReturnCode GetDepositItemsList(List<int> _OfficesList, ref List<VMItem> _VMSku, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            enReturnCode retCode = 0;
            _VMSku = new List<VMItem>();
            if (_OfficesList.Count < 1)
            {
                return retCode = enReturnCode.NoOfficeInList;
            }

            if (_FilterList == null)
            {
                _FilterList = new List<CDFilter>();
            }

            // Applies the same default ItemType filter rule as the DataTable overload, and
            // likewise changes a caller-supplied list in place.
            if (!_FilterList.Exists(f => String.Compare(f.FieldName, nameof(Items.ItemType), true) == 0))
            {
                CDFilter oItem = new CDFilter();
                oItem.FieldName = nameof(Items.ItemType);
                oItem.ContentType = enContentType.Number;
                oItem.CLRDataType = typeof(int).ToString();
                oItem.Operator = "EqualTo";
                oItem.Values.Add(((int)enItemType.DepositItem).ToString());
                oItem.Values.Add(((int)enItemType.DepositItem).ToString());
                _FilterList.Add(oItem);
            }
            List<Items> lstItems = null;
            m_RequestContext.LanguageISO2 = CurrentLanguage.LanguageISO2;
            retCode = m_DbContext.GetItemsList(new CRequestContext()
            {
                Offices = _OfficesList,
                LanguageISO2 = CurrentLanguage.LanguageISO2
            }, (int)enContentView.VMItemsPOS, ref lstItems, _FilterList, _PageNumber, _RecordsPerPage, includeImages, ref totalPages);
            // Items are converted to VMItem only when the query succeeded and returned a list.
            if (null != lstItems && retCode == 0)
                _VMSku.AddRange(lstItems.Select(f =>
                    f.CloneToModel<Items, VMItem>()));
            return retCode;
        }
    }
}
