/*
 * Validates the item editor form and saves it. btnSave_Click checks the item name, status and
 * selling price, stopping at the first field that fails with a message and focus on that field. It
 * then copies the form controls into m_Item and calls SaveUpdateItem. Values on tabs the user
 * never opened are taken from m_ItemFromDb when it is set, and item codes and suppliers come from
 * the ItemCodesList and ItemSuppliers members unless their grids were visited. On success
 * OnOKDialog runs before the form closes, a failing return code goes to ReturnCodeHandler, and any
 * exception is logged while the form stays open.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.Data;
using ElteRio.LinkedPOS.Properties;
namespace ElteRio.LinkedPOS
{
    public partial class ItemEditor : ThemedForm
    {
        /// <summary>
        /// Each validation step returns early, so m_Item is changed only after every check passes.
        /// The order of the checks decides which message the user sees first when several fields
        /// are wrong.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // A null, empty or whitespace-only name fails here. The 100-character limit below is
            // checked on the untrimmed value, so leading and trailing spaces count toward it.
            if (string.IsNullOrWhiteSpace(fldItemName._Value) || fldItemName._Value.Length < 1)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.BLNK_ITEM_NAME.ToString(), string.Format("[{0}] must contain more than {1} characters.", fldItemName._LabelText, 1)), null);
                this.fldItemName.Focus();
                return;
            }
            if (fldItemName._Value.Length > 100)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_LONG_ITEM_NAME.ToString(), string.Format("[{0}] must contain less than {1} characters.", fldItemName._LabelText, 100)), null);
                this.fldItemName.Focus();
                return;
            }
            // A negative selected value is treated as no valid status being chosen.
            if (this.cboStatus._SelectedValue < 0)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.INVLD_ITEM_STATUS.ToString(), string.Format("[{0}] is invalid.", cboStatus._LabelText)), null);
                cboStatus.Focus();
                return;
            }
            // A zero price is allowed only after the user answers Yes, and any other answer ends
            // the save with nothing changed. Negative prices, and prices above 2147483647.999999,
            // are rejected without a question.
            if (fldSellingPricePerUnit._Value == 0)
            {
                if (Msg.Question(CLocale.GetTextByName("QSTN_SELLING_PRICE_ZERO", "Selling price is 0. Are you sure you want to contiune with selling price 0?"), null, null) != System.Windows.Forms.DialogResult.Yes)
                {
                    return;
                }
            }
            else if (fldSellingPricePerUnit._Value < 0)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.BLNK_ITEM_SELLING_PRICE.ToString(), string.Format("[{0}] value must be greater than {1}.", fldSellingPricePerUnit._LabelText, 0)), null);
                fldSellingPricePerUnit.Focus();
                return;
            }
            else if (fldSellingPricePerUnit._Value > 2147483647.999999m)
            {
                // The limit 2147483647.999999 is the one compared above, and it is shown in the
                // message text.
                Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_AMOUNT_LIMIT_EXCEEDS.ToString(), string.Format("[{0}] must contain less than {1} characters.", fldSellingPricePerUnit._LabelText, 2147483647.999999)), null);
                this.fldSellingPricePerUnit.Focus();
                return;
            }
            // Everything from here on runs inside the try. An exception from the copy, the office
            // dialog or the save is written to the log, and the form stays open with m_Item partly
            // updated.
            try
            {
                CDT.GetCurrentDateTime();
                // Codes and the name are trimmed, and a null becomes an empty string. The short
                // name, description and other text fields are stored exactly as entered.
                m_Item.ItemCode = (this.fldItemCode._Value ?? "").Trim();
                m_Item.InternalItemCode = (this.fldInternalItemCode._Value ?? "").Trim();
                m_Item.InternationalItemCode = (this.fldInternationalItemCode._Value ?? "").Trim();
                m_Item.ItemName = (this.fldItemName._Value ?? "").Trim();
                m_Item.ItemShortName = fldItemShortName._Value;
                m_Item.UnitOfMeasureIdFK = this.cboUnitOfMeasure._SelectedValue;
                m_Item.DepartmentIdFK = this.cboItemDepartment._SelectedValue;
                m_Item.SectionIdFK = this.cboItemSection._SelectedValue;
                m_Item.CategoryIdFK = this.cboItemCategory._SelectedValue;
                m_Item.SubCategoryIdFK = this.cboItemSubCategory._SelectedValue;
                m_Item.BrandIdFK = this.cboItemBrand._SelectedValue;
                m_Item.ManufacturerIdFK = this.cboManufacturer._SelectedValue;
                m_Item.ForGenderGroup = cboForGenderGroup._SelectedValue;
                m_Item.ForAgeGroup = cboForAgeGroup._SelectedValue;
                m_Item.ForSeason = cboForSeason._SelectedValue;
                m_Item.QualityGroup = cboQualityGroup._SelectedValue;
                // The office always comes from the current user's current office, not from a form
                // field.
                m_Item.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
                // The purchase price, discount, tax and default quantity are reset to zero on
                // every save, in both Create and Edit mode.
                m_Item.PurchasePricePerUnit = 0.0m;
                m_Item.PurchasePriceDiscountPercent = 0.0m;
                m_Item.PurchasePriceTaxPercent = 0.0m;
                m_Item.DefaultPurchaseQuantity = 0.0m;
                m_Item.ItemDescription = fldDiscription._Value;
                m_Item.StatusIdFK = cboStatus._SelectedValue;
                m_Item.MinimumSellingQuantity = fldMinimumSellingQuantity._Value;
                m_Item.MaximumSellingQuantity = fldMaximumSellingQuantity._Value;
                m_Item.DefaultSellingQuantity = fldSellingQuantitySize._Value;
                m_Item.ReOrderLevel = fldReOrderLevel._Value;
                m_Item.SellingPricePerUnit = fldSellingPricePerUnit._Value;
                m_Item.SkipDiscountRules = this.cbSkipDiscountRules.Checked ? 1 : 0;
                m_Item.ExpiryCheckDays = (int)fldExpiryCheckDays._Value;
                // In Create mode the checkbox maps directly to 1 or 0. In Edit mode the stored
                // flag value is adjusted rather than replaced, so bits the checkbox does not
                // represent can survive. In any other mode the value is left untouched.
                if (m_ObjectMode == enObjectMode.Create)
                {
                    m_Item.PriceInclusiveTaxes = (byte)(this.cbPriceInclusiveTax.Checked ? 1 : 0);
                }
                else if (m_ObjectMode == enObjectMode.Edit)
                {
                    // When the box is checked, a stored 0 becomes 1. Any other value gets the None
                    // bits ORed in, but only if they are not all present already.
                    if (this.cbPriceInclusiveTax.Checked)
                    {
                        if (m_Item.PriceInclusiveTaxes == 0)
                        {
                            m_Item.PriceInclusiveTaxes = 1;
                        }
                        else if ((m_Item.PriceInclusiveTaxes & (int)enPriceInclusiveTaxes.None) 
                            != (int)enPriceInclusiveTaxes.None)
                        {
                            m_Item.PriceInclusiveTaxes = 
                                (byte)(m_Item.PriceInclusiveTaxes | (int)enPriceInclusiveTaxes.None);
                        }
                    }
                    else if ((m_Item.PriceInclusiveTaxes & (int)enPriceInclusiveTaxes.None) 
                        == (int)enPriceInclusiveTaxes.None)
                    {
                        // This branch is reached only when the box is unchecked and every None bit
                        // is set in the stored value. The result keeps PurchaseAndSales when all
                        // of its bits are present and is otherwise cleared to 0. When the box is
                        // unchecked and the None bits are not all set, the value stays as stored.
                        if ((m_Item.PriceInclusiveTaxes & (int)enPriceInclusiveTaxes.PurchaseAndSales) 
                            == (int)enPriceInclusiveTaxes.PurchaseAndSales)
                        {
                            m_Item.PriceInclusiveTaxes = (int)enPriceInclusiveTaxes.PurchaseAndSales;
                        }
                        else
                        {
                            m_Item.PriceInclusiveTaxes = 0;
                        }
                    }
                }
                // The properties tab controls are read only when that tab was visited. Otherwise
                // the values loaded in m_ItemFromDb are copied back, and for a new item, where
                // m_ItemFromDb is null, m_Item keeps what it already holds. In both cases the
                // gender, age, season and quality values set earlier are overwritten.
                if (bPropertiesTabVisited)
                {
                    m_Item.ItemColor = cboColor._SelectedValue;
                    m_Item.ItemSize = cboSize._SelectedValue;
                    m_Item.ForGenderGroup = cboForGenderGroup._SelectedValue;
                    m_Item.ForAgeGroup = cboForAgeGroup._SelectedValue;
                    m_Item.ForSeason = cboForSeason._SelectedValue;
                    m_Item.QualityGroup = cboQualityGroup._SelectedValue;
                    m_Item.ItemRack = fldRack._Value;
                    m_Item.ItemTags = fldItemTags._Value;
                    m_Item.SerialNumber1 = fldSerialNumber1._Value;
                    m_Item.SerialNumber2 = fldSerialNumber2._Value;
                    m_Item.Property1 = fldProperty1._Value;
                    m_Item.Property2 = fldProperty2._Value;
                }
                else
                {
                    if (m_ItemFromDb != null)
                    {
                        m_Item.ItemColor = m_ItemFromDb.ItemColor;
                        m_Item.ItemSize = m_ItemFromDb.ItemSize;
                        m_Item.ForGenderGroup = m_ItemFromDb.ForGenderGroup;
                        m_Item.ForAgeGroup = m_ItemFromDb.ForAgeGroup;
                        m_Item.ForSeason = m_ItemFromDb.ForSeason;
                        m_Item.QualityGroup = m_ItemFromDb.QualityGroup;
                        m_Item.ItemRack = m_ItemFromDb.ItemRack;
                        m_Item.ItemTags = m_ItemFromDb.ItemTags;
                        m_Item.SerialNumber1 = m_ItemFromDb.SerialNumber1;
                        m_Item.SerialNumber2 = m_ItemFromDb.SerialNumber2;
                        m_Item.Property1 = m_ItemFromDb.Property1;
                        m_Item.Property2 = m_ItemFromDb.Property2;
                    }
                }
                // The base item link is cleared first. A visited conversions tab with an empty
                // base item or an empty id therefore saves the item with no base item and a
                // quantity of 0.
                m_Item.BaseItemQuantity = 0.0m;
                m_Item.BaseItemIdFK = null;
                if (!bConversionsTabVisited)
                {
                    // For an unvisited conversions tab, the stored link is restored from
                    // m_ItemFromDb when one was loaded.
                    if (m_ItemFromDb != null)
                    {
                        m_Item.BaseItemQuantity = m_ItemFromDb.BaseItemQuantity;
                        m_Item.BaseItemIdFK = m_ItemFromDb.BaseItemIdFK;
                    }
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(this.fldBaseItem._Value) && !string.IsNullOrWhiteSpace(this.fldBaseItem._ValueId as string))
                    {
                        m_Item.BaseItemIdFK = this.fldBaseItem._ValueId as string;
                        m_Item.BaseItemQuantity = fldBaseItemQuantity._Value;
                    }
                }

                // Without an image, the blank resource is stored. ImageName is set only when a
                // picture is present, so the no-image path keeps whatever name m_Item already had.
                if (fldPicture._HasImage)
                {
                    m_Item.DefaultImage = fldPicture._ImageData;
                    m_Item.ImageName = "150x114";
                }
                else
                {
                    m_Item.DefaultImage = CTypeHelper.FromImage(Resources.blank);
                }

                enReturnCode returnCode;

                if (m_ObjectMode == enObjectMode.Create)
                {
                    // In Create mode, a user with more than one office must confirm the office
                    // dialog. Cancelling it returns before anything is saved.
                    if (CClientContext.Current.LinkedPOS.CurrentUser.Offices.Count > 1)
                    {
                        using (SelectOfficesDialog _selectOfficesDialog = new SelectOfficesDialog())
                        {
                            if (_selectOfficesDialog.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                            {
                                return;
                            }
                            List<int> _offices = new List<int>(_selectOfficesDialog.SelectedOffices);
                        }
                    }
                }
                // The item codes start from ItemCodesList. If the tab was visited they are rebuilt
                // from the grid, one VMItemCode per row whose Tag is a DataRow, and rows without
                // such a Tag are skipped.
                m_Item.ItemCodes = ItemCodesList;
                if (bItemCodesTabVisited)
                {
                    m_Item.ItemCodes = new List<VMItemCode>();
                    DataRow _tmpDataRow = null;
                    for (int i = 0, len = GridItemCodes._Grid.Rows.Count; i < len; i++)
                    {
                        _tmpDataRow = GridItemCodes._Grid.Rows[i].Tag as DataRow;
                        if (_tmpDataRow != null)
                        {
                            m_Item.ItemCodes.Add(CValueIjector.InjectFrom<VMItemCode>(new VMItemCode(), _tmpDataRow));
                        }
                    }
                }
                // The suppliers start from ItemSuppliers and are rebuilt from the grid the same
                // way when that tab was visited.
                m_Item.ItemSuppliers = ItemSuppliers;
                if (bSuppliersTabVisited)
                {
                    // The default account is reset, then set again only for a row whose
                    // AccountIdFK matches DefaultSupplier. Every other row gets IsDefault 0.
                    m_Item.DefaultSupplierAccountIdFK = null;
                    m_Item.ItemSuppliers = new List<VMItemSuppliers>();
                    DataRow _tmpDataRow = null;
                    VMItemSuppliers _tmpItemSupplier = null;
                    for (int i = 0, len = GridSuppliers._Grid.Rows.Count; i < len; i++)
                    {
                        _tmpDataRow = GridSuppliers._Grid.Rows[i].Tag as DataRow;
                        if (_tmpDataRow != null)
                        {
                            m_Item.ItemSuppliers.Add(_tmpItemSupplier = CValueIjector.InjectFrom<VMItemSuppliers>(new VMItemSuppliers(), _tmpDataRow));
                            _tmpItemSupplier.IsDefault = 0;
                            if (DefaultSupplier != null && _tmpItemSupplier.AccountIdFK == DefaultSupplier.AccountIdFK)
                            {
                                _tmpItemSupplier.IsDefault = 1;
                                m_Item.DefaultSupplierAccountIdFK = _tmpItemSupplier.AccountIdFK;
                            }
                        }
                    }
                }
                // When DefaultSupplier is null, the first supplier in the list becomes the
                // default. For example, with three suppliers and none chosen, the one at index 0
                // is marked. The null-conditional Count makes a null list skip this step.
                if (m_Item.ItemSuppliers?.Count > 0 && DefaultSupplier == null)
                {
                    m_Item.ItemSuppliers[0].IsDefault = 1;
                    m_Item.DefaultSupplierAccountIdFK = m_Item.ItemSuppliers[0].AccountIdFK;
                }

                // The same call is made in both Create and Edit mode. Only Success closes the
                // form, after OnOKDialog runs if it is subscribed. Any other code is passed to
                // ReturnCodeHandler and the form stays open for correction.
                returnCode = CClientContext.Current.LinkedPOS.SaveUpdateItem(m_Item);
                if (returnCode == enReturnCode.Success)
                {
                    if (OnOKDialog != null)
                    {
                        OnOKDialog();
                    }
                    this.Close();
                }
                else
                {
                    ReturnCodeHandler.Handle(returnCode);
                }
            }
            catch (Exception _ex)
            {
                CLoggingHelper.INSTANCE.Write(_ex);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // On the cancel path, OnCancelDialog runs if it is subscribed, then the form closes
            // without saving m_Item.
            if (OnCancelDialog != null)
            {
                OnCancelDialog();
            }
            this.Close();
        }

        #region Dispose
        /// <summary>
        /// Releases the components container only when disposing and only if it exists, then passes
        /// the call on to the ThemedForm base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
