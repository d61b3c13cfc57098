/*
 * Handles the item editor's user actions: choosing a base item for conversion, printing barcode
 * labels, loading an online picture, computing an EAN-13 check digit and saving the item. Saving
 * first validates the name, status and selling price, then copies the form values into m_Item.
 * Tabs the user never opened do not overwrite stored data; their values come from m_ItemFromDb or
 * from the preloaded ItemCodesList and ItemSuppliers lists. SaveUpdateItem then persists the item:
 * on OK the form fires OnOKDialog and closes, and other return codes go to ReturnCodeHandler. The
 * base-item browse writes into fldBaseItem, which the save reads only when the conversions tab was
 * visited.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using Newtonsoft.Json;
using TenTec.Windows.iGridLib;
using System.Drawing.Imaging;

namespace ElteRio.LinkedPOS
{
    public partial class ItemEditorEx : ThemedForm
    {
        /// <summary>
        /// Opens a single-selection lookup of good items and puts the chosen item into fldBaseItem.
        /// It refuses if the edited item still has stock, if the item picks itself, or if the
        /// choice would nest composed items two levels deep.
        /// </summary>
        private void fldBaseItem__OnBrowseClick(BrowseField _Field)
        {
            VMItem selectedItem = null;
            List<VMItem> selectedItems = new List<VMItem>();

            using (var lookup = new ItemLookupDialog()
            {
                _Filters = ItemEditorEx.m_ItemsFilters,
                _SelectedFilter = ItemEditorEx.m_SelectedItemsFilter,
                _AllowMultipleRowSection = false,
                _ItemType = enItemType.GoodItem
            })
            {
                if (lookup.ShowDialog(this) == DialogResult.OK)
                {
                    // The filters are static, so saving them here on OK makes the next lookup in
                    // any editor instance start from them.
                    ItemEditorEx.m_ItemsFilters = lookup._Filters;
                    ItemEditorEx.m_SelectedItemsFilter = lookup._SelectedFilter;
                }

                // The selection list is read whatever the dialog returned; a null or empty list
                // ends the browse without changes.
                if (lookup._SelectedItemsList == null || lookup._SelectedItemsList.Count == 0)
                    return;

                selectedItems = lookup._SelectedItemsList;
            }

            if (selectedItems == null || selectedItems.Count == 0)
                return;

            if (this._Item != null)
            {
                List<VMItemStock> itmStkList = new List<VMItemStock>();
                // The stock check uses the sum of StockAvailable across all batches. For example,
                // batches of 5 and -5 sum to 0 and pass, while any positive total blocks the
                // conversion.
                CClientContext.Current.LinkedPOS.GetItemStockBatchesList(_Item.ItemIdPK, null, ref itmStkList);

                if (itmStkList?.Count > 0 && itmStkList.Sum(itmStk => itmStk.StockAvailable) > 0)
                {
                    Msg.Err(CLocale.GetTextByName("ERR_ITEM_HAS_STOCK", "[" + _Item.ItemName + "] has stock available. Please clear the stock and then convert to composed item."));
                    return;
                }
            }
            
            // Only the first entry is used, which matches the lookup being opened with multiple
            // selection off.
            selectedItem = selectedItems[0];

            // The ids are compared ignoring case, so "abc" and "ABC" count as the same item.
            if (string.Compare(_Item.ItemIdPK, selectedItem.ItemIdPK, true) == 0)
            {
                Msg.Err(CLocale.GetTextByName("ERR_ITEM_NOT_ALLOWED_SEL", "[" + _Item.ItemName + "] cannot be added to itself for conversion. Please select different item."));
                return;
            }

            VMItem baseItem = null;
            // The selected item is reloaded on its own. If it is composed, its base item is loaded
            // into the same variable and checked in turn. For example, A (composed) over B (plain)
            // is accepted, while A over a composed B is rejected.
            CClientContext.Current.LinkedPOS.GetItemOnly(selectedItem.ItemIdPK, ref baseItem);

            if (baseItem?.IsComposedItem == true)
            {
                CClientContext.Current.LinkedPOS.GetItemOnly(baseItem.BaseItemIdFK, ref baseItem);
                if (baseItem?.IsComposedItem == true)
                {
                    Msg.Err(CLocale.GetTextByName("ERR_COMPOSED_IN_COMPOSED_LEVEL2", "Composed Item in Composed Item is not supported at 2nd Level."));
                    return;
                }
            }

            // The save requires both the display name and the id to be non-blank before it links
            // the base item.
            fldBaseItem._Value = selectedItem.ItemName;
            fldBaseItem._ValueId = selectedItem.ItemIdPK;
        }

        /// <summary>
        /// Returns the EAN-13 check digit for a 12-digit code, or an empty string when the length
        /// is wrong or any character is not 0 to 9.
        /// </summary>
        public static string GetCheckSum(string eanCode)
        {
            if (eanCode.Length != 12)
                return "";

            if (!eanCode.All(x => x >= '0' && x <= '9'))
                return "";

            int iOddSum = 0;
            int iEvenSum = 0;
            int iDigit = 0;

            // Positions are counted 1 to 12 from the left. iOddSum collects three times each digit
            // at an even position, and iEvenSum collects the digits at odd positions. For example,
            // "400638133393" gives 20 + 3×23 = 89, so the check digit is 1.
            for (int i = eanCode.Length; i >= 1; i--)
            {
                iDigit = Convert.ToInt32(eanCode.Substring(i - 1, 1));
                if (i % 2 == 0)
                    iOddSum += iDigit * 3;
                else
                    iEvenSum += iDigit;
            }
            int TotlSum = iOddSum + iEvenSum;
            // The outer % 10 turns a total that is a multiple of 10 into 0 rather than 10. For
            // example, a total of 90 gives (10 - 0) % 10 = 0.
            int iCksum = (10 - (TotlSum % 10)) % 10;
            return iCksum.ToString();
        }

        /// <summary>
        /// The caller's image is replaced only when the user confirms; on cancel the ref parameter
        /// keeps its current value.
        /// </summary>
        private void fldPicture__LoadOnlineImage(ref Image _Image)
        {
            using (var lookup = new OnlineItemImagesDialog())
            {
                if (lookup.ShowDialog(this) == DialogResult.OK)
                    _Image = lookup.SelectedImage;
            }
        }

        /// <summary>
        /// Picks a label file and mode, then opens the label designer on the current m_Item.
        /// Cancelling the first dialog skips the designer.
        /// </summary>
        private void btnBarCodePrint_Click(object sender, EventArgs e)
        {

            using (var openLabel = new OpenLabelDialog())
            {
                if (openLabel.ShowDialog(this) == DialogResult.OK)
                {
                    using (var labelDesigner = new ItemLabelDesigner())
                    {
                        labelDesigner.LabelDesignMode = openLabel.ObjectMode;
                        labelDesigner.LabelFilePath = openLabel.SelectedLabelFilePath;
                        labelDesigner._Item = m_Item;
                        labelDesigner.ShowDialog(this);
                    }
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // IsNullOrWhiteSpace already rejects empty and blank names. Length limits are checked
            // on the untrimmed value, but the name is stored trimmed.
            if (string.IsNullOrWhiteSpace(fldItemName._Value) || fldItemName._Value.Length < 1)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_INVALID_VALUE_MIN_LENGTH.ToString(), $"[{fldItemName._LabelText}] must contain more than {1} characters."));
                fldItemName.Focus();
                return;
            }

            // A 100-character name passes and a 101-character name is rejected.
            if (fldItemName._Value.Length > 100)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_INVALID_VALUE_MAX_LENGTH.ToString(), $"[{fldItemName._LabelText}] must contain less than {100} characters."));
                fldItemName.Focus();
                return;
            }

            // A negative selected value is rejected.
            if (cboStatus._SelectedValue < 0)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_INVALID_VALUE.ToString(), $"[{cboStatus._LabelText}] is invalid."));
                cboStatus.Focus();
                return;
            }

            // A zero price needs confirmation, and any answer other than Yes aborts the save.
            // Nonzero prices must be positive and no larger than int.MaxValue plus .999999.
            if (fldSellingPricePerUnit._Value == 0)
            {
                if (Msg.Question(CLocale.GetTextByName("QSTN_SELLING_PRICE_ZERO", "Selling price is 0. Are you sure you want to contiune with selling price 0?")) != DialogResult.Yes)
                {
                    return;
                }
            }
            else
            {
                if (fldSellingPricePerUnit._Value < 0)
                {
                    Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_INVALID_VALUE_GREATER_THAN.ToString(), $"[{fldSellingPricePerUnit._LabelText}] value must be greater than {0}."));
                    fldSellingPricePerUnit.Focus();
                    return;
                }

                if (fldSellingPricePerUnit._Value > 2147483647.999999m)
                {
                    Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_INVALID_VALUE_LESS_THAN.ToString(), $"[{fldSellingPricePerUnit._LabelText}] must contain less than {2147483647.999999} characters."));
                    fldSellingPricePerUnit.Focus();
                    return;
                }
            }

            try
            {
                // Null codes and names become empty strings and are trimmed, while the short name
                // is stored as entered.
                m_Item.ItemCode = (fldItemCode._Value ?? "").Trim();
                m_Item.InternationalItemCode = (fldInternationalItemCode._Value ?? "").Trim();
                m_Item.InternalItemCode = (fldInternalItemCode._Value ?? "").Trim();
                m_Item.ItemName = (fldItemName._Value ?? "").Trim();
                m_Item.ItemShortName = fldItemShortName._Value;

                m_Item.UnitOfMeasureIdFK = cboUnitOfMeasure._SelectedValue;
                m_Item.DepartmentIdFK = cboItemDepartment._SelectedValue;
                m_Item.SectionIdFK = cboItemSection._SelectedValue;
                m_Item.CategoryIdFK = cboItemCategory._SelectedValue;
                m_Item.SubCategoryIdFK = cboItemSubCategory._SelectedValue;
                m_Item.BrandIdFK = cboItemBrand._SelectedValue;
                m_Item.ManufacturerIdFK = cboManufacturer._SelectedValue;
                m_Item.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;

                m_Item.PurchasePricePerUnit = fldPurchasePricePerUnit._Value;
                m_Item.PurchasePriceDiscountPercent = fldPurchaseDiscountPercent._Value;
                m_Item.PurchasePriceTaxPercent = fldPurchaseTaxPercent._Value;
                m_Item.DefaultPurchaseQuantity = fldPurchaseQuantitySize._Value;
                m_Item.SellingPricePerUnit = fldSellingPricePerUnit._Value;
                m_Item.StatusIdFK = cboStatus._SelectedValue;
                m_Item.SkipDiscountRules = cbSkipDiscountRules.Checked ? 1 : 0;

                // The property controls are read only if their tab was visited. Otherwise the
                // stored values are copied. For a new item whose tab was never opened, m_Item
                // keeps the values it already had.
                if (bPropertiesTabVisited)
                {
                    m_Item.ItemColor = cboColor._SelectedValue;
                    m_Item.ItemSize = cboSize._SelectedValue;
                    m_Item.ItemRack = fldRack._Value;
                    m_Item.ItemTags = fldItemTags._Value;
                    m_Item.MinimumSellingQuantity = fldMinimumSellingQuantity._Value;
                    m_Item.MaximumSellingQuantity = fldMaximumSellingQuantity._Value;
                    m_Item.DefaultSellingQuantity = fldSellingQuantitySize._Value;
                    m_Item.ReOrderLevel = fldReOrderLevel._Value;
                    // The cast drops any fractional part, so 7.9 days is stored as 7.
                    m_Item.ExpiryCheckDays = (int)fldExpiryCheckDays._Value;
                    m_Item.ItemDescription = fldDiscription._Value;
                }
                else if (m_ItemFromDb != null)
                {
                    m_Item.ItemColor = m_ItemFromDb.ItemColor;
                    m_Item.ItemSize = m_ItemFromDb.ItemSize;
                    m_Item.ItemRack = m_ItemFromDb.ItemRack;
                    m_Item.ItemTags = m_ItemFromDb.ItemTags;
                    m_Item.MinimumSellingQuantity = m_ItemFromDb.MinimumSellingQuantity;
                    m_Item.MaximumSellingQuantity = m_ItemFromDb.MaximumSellingQuantity;
                    m_Item.DefaultSellingQuantity = m_ItemFromDb.DefaultSellingQuantity;
                    m_Item.ReOrderLevel = m_ItemFromDb.ReOrderLevel;
                    m_Item.ExpiryCheckDays = m_ItemFromDb.ExpiryCheckDays;
                    m_Item.ItemDescription = m_ItemFromDb.ItemDescription;
                }

                // The base link is cleared first. A visited tab with a blank name or a non-string
                // id therefore saves no base item, as does an unvisited tab with no stored item.
                m_Item.BaseItemQuantity = 0.0M;
                m_Item.BaseItemIdFK = null;
                if (bConversionsTabVisited)
                {
                    if (!string.IsNullOrWhiteSpace(fldBaseItem._Value) && !string.IsNullOrWhiteSpace(fldBaseItem._ValueId as string))
                    {
                        m_Item.BaseItemIdFK = fldBaseItem._ValueId as string;
                        m_Item.BaseItemQuantity = fldBaseItemQuantity._Value;
                    }
                }
                else if (m_ItemFromDb != null)
                {
                    m_Item.BaseItemQuantity = m_ItemFromDb.BaseItemQuantity;
                    m_Item.BaseItemIdFK = m_ItemFromDb.BaseItemIdFK;
                }

                // PriceInclusiveTaxes is treated as bit flags, with value 1 meaning inclusive. Add
                // overwrites it with 0 or 1. Edit sets bit 1 and keeps the other bits, so 2
                // becomes 3. Clearing keeps only value 2 if it was set, so 3 becomes 2 and 5
                // becomes 0.
                if (m_ObjectMode == enObjectMode.Add)
                    m_Item.PriceInclusiveTaxes = cbPriceInclusiveTax.Checked ? (byte)1 : (byte)0;
                else if (m_ObjectMode == enObjectMode.Edit)
                {
                    if (cbPriceInclusiveTax.Checked)
                    {
                        if (m_Item.PriceInclusiveTaxes == 0)
                            m_Item.PriceInclusiveTaxes = 1; // means Inclusive Item
                        else if ((m_Item.PriceInclusiveTaxes & 1) != 1)
                            m_Item.PriceInclusiveTaxes = (byte)(m_Item.PriceInclusiveTaxes | 1);
                    }
                    else if ((m_Item.PriceInclusiveTaxes & 1) == 1)
                    {
                        if ((m_Item.PriceInclusiveTaxes & 2) == 2)
                            m_Item.PriceInclusiveTaxes = 2;
                        else
                            m_Item.PriceInclusiveTaxes = 0;
                    }
                }

                // Without a picture, the blank resource image is stored and ImageName is left
                // unchanged.
                if (fldPicture._HasImage)
                {
                    m_Item.DefaultImage = fldPicture._ImageData;
                    m_Item.ImageName = "150x114";
                }
                else
                {
                    m_Item.DefaultImage = CTypeHelper.FromImage(Properties.Resources.blank);
                }

                // For a new item, a user with several offices must confirm the office dialog. A
                // cancel returns without saving, and m_Item keeps the values assigned above.
                if (m_ObjectMode == enObjectMode.Add && CClientContext.Current.LinkedPOS.CurrentUser.Offices.Count > 1)
                {
                    using (var selectOffice = new SelectOfficesDialog())
                    {
                        if (selectOffice.ShowDialog(this) != DialogResult.OK)
                            return;
                    }
                }

                // The preloaded codes are saved unless the tab was visited; then the list is
                // rebuilt from the grid rows, and rows without a DataRow tag are skipped.
                m_Item.ItemCodes = ItemCodesList;
                if (bItemCodesTabVisited)
                {
                    m_Item.ItemCodes = new List<VMItemCode>();
                    DataRow rowTag = null;
                    for (int i = 0, iCnt = GridItemCodes._Grid.Rows.Count; i < iCnt; i++)
                    {
                        rowTag = GridItemCodes._Grid.Rows[i].Tag as DataRow;
                        if (rowTag == null)
                            continue;

                        m_Item.ItemCodes.Add(CValueIjector.InjectFrom<VMItemCode>(new VMItemCode(), rowTag));
                    }
                }

                // When the suppliers tab was visited, each row's IsDefault is recomputed by
                // matching AccountIdFK against DefaultSupplier. The default account is reset
                // first, so it stays null if nothing matches.
                m_Item.ItemSuppliers = ItemSuppliers;
                if (bSuppliersTabVisited)
                {
                    m_Item.DefaultSupplierAccountIdFK = null;
                    m_Item.ItemSuppliers = new List<VMItemSuppliers>();
                    DataRow rowTag = null;
                    VMItemSuppliers _ItemSuppplier = null;
                    for (int i = 0, iCnt = GridSuppliers._Grid.Rows.Count; i < iCnt; i++)
                    {
                        rowTag = GridSuppliers._Grid.Rows[i].Tag as DataRow;
                        if (rowTag == null)
                            continue;

                        m_Item.ItemSuppliers.Add(_ItemSuppplier = CValueIjector.InjectFrom<VMItemSuppliers>(new VMItemSuppliers(), rowTag));

                        _ItemSuppplier.IsDefault = 0;
                        if (DefaultSupplier != null && _ItemSuppplier.AccountIdFK == DefaultSupplier.AccountIdFK)
                        {
                            _ItemSuppplier.IsDefault = 1;
                            m_Item.DefaultSupplierAccountIdFK = _ItemSuppplier.AccountIdFK;
                        }
                    }
                }

                // The object cast forces a reference null test. Without a DefaultSupplier, the
                // first supplier in the list becomes the default.
                if (m_Item.ItemSuppliers?.Count > 0 && (object)DefaultSupplier == null)
                {
                    m_Item.ItemSuppliers[0].IsDefault = 1;
                    m_Item.DefaultSupplierAccountIdFK = m_Item.ItemSuppliers[0].AccountIdFK;
                }

                // On OK the callback runs before the form closes. Any other code is passed to
                // ReturnCodeHandler and the form stays open for correction.
                enReturnCode iReturnCode = CClientContext.Current.LinkedPOS.SaveUpdateItem(m_Item);

                if (iReturnCode == enReturnCode.OK)
                {
                    if (OnOKDialog != null)
                        OnOKDialog.Invoke();

                    Close();
                }
                else
                {
                    ReturnCodeHandler.Handle(iReturnCode);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged, so the form stays open and no message is shown from
                // here.
                CLoggingHelper.INSTANCE.Write(ex);
            }
        }

        /// <summary>
        /// The cancel callback runs before the form closes, whether or not anything was edited.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (OnCancelDialog != null)
                OnCancelDialog.Invoke();

            Close();
        }

        /// <summary>
        /// Disposes the designer-created components container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
