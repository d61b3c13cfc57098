/*
 * Edits one non-stock item held in a VMItem. On load it fills six lookup combos from the client
 * cache, then either defaults the status to Active for a new item or copies the item's fields into
 * the controls. Callers set ObjectMode and _Item before the form is shown, because the load
 * handler reads them once. Saving validates the name, status and selling price, writes the
 * controls back into the same VMItem, and calls SaveUpdateItemNonStock. On success it raises
 * OnOKDialog and closes; on a failure code it leaves the form open. Edits to the item code update
 * the barcode preview as the user types.
 */
using System;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    public partial class ItemNonStockEditor : ThemedForm
    {
        /// <summary>
        /// Read by the load handler and by btnSave_Click. In the load handler, any value other than
        /// Add takes the update path.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        enObjectMode m_ObjectMode;
        public enObjectMode ObjectMode
        {
            get
            {
                return m_ObjectMode;
            }
            set
            {
                m_ObjectMode = value;
            }
        }

        /// <summary>
        /// Starts as an empty VMItem, so Add mode works without the caller supplying one. Save
        /// writes into this same instance, and the print button also passes it to the label
        /// designer.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        VMItem m_Item = new IntegrationKit.VMItem();
        public VMItem _Item
        {
            get
            {
                return m_Item;
            }
            set
            {
                m_Item = value;
            }
        }


        public ItemNonStockEditor()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }        

        private void ItemNonStockEditor_Load(object sender, EventArgs e)
        {
            // Returns early in the designer, so the cache and client context are not touched.
            if (DesignMode)
            {
                return;
            }

            // Replaces the designer's fixed minimum of 1 with a bound derived from the locale's
            // number of quantity decimal places.
            fldMinimumSellingQuantity._MinimumValue = CGlobal.GetMinimumValue(CLocale.DigitsAfterDecimalInQuantity);

            // The combos are filled before any _SelectedValue is assigned below, so the stored ids
            // can match a loaded entry. Each entry keeps its cache object in Tag.
            foreach (var cacheItem in CClientContext.Current.LinkedPOS.Cache.UnitOfMeasures)
            {
                cboUnitOfMeasure.AddItem(new CListBoxInt32Item() { Text = cacheItem.Txt, Value = cacheItem.Val, Tag = cacheItem });
            }

            foreach (var cacheItem in CClientContext.Current.LinkedPOS.Cache.Brands)
            {
                cboItemBrand.AddItem(new CListBoxInt32Item() { Text = cacheItem.Txt, Value = cacheItem.Val, Tag = cacheItem });
            }

            foreach (var cacheItem in CClientContext.Current.LinkedPOS.Cache.Categories)
            {
                cboItemCategory.AddItem(new CListBoxInt32Item() { Text = cacheItem.Txt, Value = cacheItem.Val, Tag = cacheItem });
            }

            foreach (var cacheItem in CClientContext.Current.LinkedPOS.Cache.SubCategories)
            {
                cboItemSubCategory.AddItem(new CListBoxInt32Item() { Text = cacheItem.Txt, Value = cacheItem.Val, Tag = cacheItem });
            }

            foreach (var cacheItem in CClientContext.Current.LinkedPOS.Cache.Manufacturers)
            {
                cboManufacturer.AddItem(new CListBoxInt32Item() { Text = cacheItem.Txt, Value = cacheItem.Val, Tag = cacheItem });
            }

            foreach (var cacheItem in CClientContext.Current.LinkedPOS.Cache.Statuses)
            {
                cboStatus.AddItem(new CListBoxInt32Item() { Text = cacheItem.Txt, Value = cacheItem.Val, Tag = cacheItem });
            }

            // Focus starts on the item code in both modes.
            ActiveControl = fldItemCode;

            if (ObjectMode == enObjectMode.Add)
            {
                Text = CLocale.GetTextByName("NEW_ITEM_NON_STOCK");
                lblHeading.Text = "NEW_ITEM_NON_STOCK";
                // Action tells SaveUpdateItemNonStock whether to insert or update. It is set here
                // and is not changed at save time.
                m_Item.Action = enAction.Add;
                cboStatus._SelectedValue = (long)ElteRio.Common.enStatus.Active;
            }
            else
            {
                Text = CLocale.GetTextByName("UPDATE_ITEM_NON_STOCK");
                lblHeading.Text = "UPDATE_ITEM_NON_STOCK";
                m_Item.Action = enAction.Update;

                fldItemCode._Value = m_Item.ItemCode;
                // The barcode is assigned directly, so it shows the stored code whether or not
                // setting _Value programmatically raises _OnValueChanged.
                GS128BarcodeControl.Code = m_Item.ItemCode;
                fldItemName._Value = m_Item.ItemName;

                // Each nullable foreign key is applied only when present. An absent key leaves the
                // combo at the designer default (index -1, value long.MinValue), and save reads
                // that back as null through its "< 0" test.
                if (m_Item.UnitOfMeasureIdFK.HasValue)
                {
                    cboUnitOfMeasure._SelectedValue = m_Item.UnitOfMeasureIdFK.Value;
                }

                if (m_Item.CategoryIdFK.HasValue)
                {
                    cboItemCategory._SelectedValue = m_Item.CategoryIdFK.Value;
                }

                if (m_Item.SubCategoryIdFK.HasValue)
                {
                    cboItemSubCategory._SelectedValue = m_Item.SubCategoryIdFK.Value;
                }

                if (m_Item.BrandIdFK.HasValue)
                {
                    cboItemBrand._SelectedValue = m_Item.BrandIdFK.Value;
                }

                if (m_Item.ManufacturerIdFK.HasValue)
                {
                    cboManufacturer._SelectedValue = m_Item.ManufacturerIdFK.Value;
                }

                fldPurchasePricePerUnit._Value = m_Item.PurchasePricePerUnit;
                fldSellingPricePerUnit._Value = m_Item.SellingPricePerUnit;
                fldMinimumSellingQuantity._Value = m_Item.MinimumSellingQuantity;
                fldMaximumSellingQuantity._Value = m_Item.MaximumSellingQuantity;

                // PriceInclusiveTaxes is a bit mask, and each box is checked when its flag bit is
                // set. If the value holds both flags, both boxes are checked; if it holds None,
                // neither is.
                cbPriceInclusivePurchaseTax.Checked = (m_Item.PriceInclusiveTaxes & (int)enPriceInclusiveTaxes.PurchaseTax) == (int)enPriceInclusiveTaxes.PurchaseTax;
                cbPriceInclusiveTax.Checked = (m_Item.PriceInclusiveTaxes & (int)enPriceInclusiveTaxes.SaleTax) == (int)enPriceInclusiveTaxes.SaleTax;

                cboStatus._SelectedValue = m_Item.StatusIdFK;

                fldDiscription._Value = m_Item.ItemDescription;
                fldItemTags._Value = m_Item.ItemTags;

                // A null image leaves the picture control empty, so on save the blank resource
                // image is stored instead.
                if (m_Item.DefaultImage != null)
                {
                    fldPicture._ImageData = m_Item.DefaultImage;
                }
            }
        }

        #region Events

        /// <summary>
        /// Keeps the barcode preview equal to the current item code on every change. It reads the
        /// field's _Value rather than _NewValue.
        /// </summary>
        private void fldItemCode__OnValueChanged(object _Field, string _NewValue)
        {
            GS128BarcodeControl.Code = fldItemCode._Value;
        }
        protected override void OnVisibleFirstTime(EventArgs e)
        {
            base.OnVisibleFirstTime(e);

            // Centres the form on the primary screen's working area using integer division. For
            // example, a 650-pixel-tall form in a 1040-pixel work area gets Top = 195.
            Top = (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - Height) / 2;
            Left = (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - Width) / 2;
        }

        /// <summary>
        /// _Image is a ref parameter and is assigned only on OK. On cancel the image control gets
        /// back whatever it passed in.
        /// </summary>
        private void fldPicture__LoadOnlineImage(ref System.Drawing.Image _Image)
        {
            using (OnlineItemImagesDialog d = new OnlineItemImagesDialog())
            {
                if (d.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    _Image = d.SelectedImage;
                }
            }
        }


        /// <summary>
        /// The label file and design mode come from the first dialog. The designer receives m_Item,
        /// which holds the loaded or last saved values, not unsaved edits still sitting in the
        /// controls.
        /// </summary>
        private void btnBarCodePrint_Click(object sender, EventArgs e)
        {
            using (OpenLabelDialog Dialog = new OpenLabelDialog())
            {
                if (Dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    using (NonStockItemLabelDesigner ItemEditorDialog = new NonStockItemLabelDesigner())
                    {
                        ItemEditorDialog.LabelDesignMode = Dialog.ObjectMode;
                        ItemEditorDialog.LabelFilePath = Dialog.SelectedLabelFilePath;
                        ItemEditorDialog._Item = m_Item;
                        ItemEditorDialog.ShowDialog(this);
                    }
                }
            }
        }
        /// <summary>
        /// The checks run in order: name, status, then selling price. The first failure shows a
        /// message, focuses that field and returns before m_Item is modified.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Names that are empty or whitespace-only are rejected. The upper bound of 100 matches
            // the field's designer _ValueMaxLength.
            if (string.IsNullOrWhiteSpace(fldItemName._Value) || fldItemName._Value.Length < 1)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_INVALID_VALUE_MIN_LENGTH.ToString(), string.Format("[{0}] must contain more than {1} characters.", fldItemName._LabelText, 1)));
                fldItemName.Focus();
                return;
            }
            else if (fldItemName._Value.Length > 100)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_INVALID_VALUE_MAX_LENGTH.ToString(), string.Format("[{0}] must contain less than {1} characters.", fldItemName._LabelText, 100)));
                fldItemName.Focus();
                return;
            }

            // A negative value means no status is selected, for example the designer default of
            // long.MinValue.
            if (cboStatus._SelectedValue < 0)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.INVLD_ITEM_STATUS.ToString(), string.Format("[{0}] is invalid.", cboStatus._LabelText)));
                cboStatus.Focus();
                return;
            }

            // A price of zero is allowed only after the user answers Yes. A negative price, or a
            // price above 2147483647.999999, is rejected with focus on the field.
            if (fldSellingPricePerUnit._Value == 0)
            {
                if (Msg.Question(CLocale.GetTextByName("QSTN_SELLING_PRICE_ZERO", "Selling price is 0. Are you sure you want to contiune with selling price 0?")) != System.Windows.Forms.DialogResult.Yes)
                {
                    return;
                }
            }
            else if (fldSellingPricePerUnit._Value < 0)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_INVALID_VALUE_GREATER_THAN.ToString(), string.Format("[{0}] value must be greater than {1}.", fldSellingPricePerUnit._LabelText, 0)));
                fldSellingPricePerUnit.Focus();
                return;
            }
            else if (fldSellingPricePerUnit._Value > 2147483647.999999M)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_INVALID_VALUE_LESS_THAN.ToString(), string.Format("[{0}] must contain less than {1} characters.", fldSellingPricePerUnit._LabelText, 2147483647.999999)));
                fldSellingPricePerUnit.Focus();
                return;
            }

            try
            {
                // Null is coalesced to empty before trimming, so the stored code and name are
                // never null.
                m_Item.ItemCode = (fldItemCode._Value ?? "").Trim();

                m_Item.ItemName = (fldItemName._Value ?? "").Trim();
                // Unlike the optional lookups below, the unit of measure is cast directly, with no
                // "< 0" mapping to null.
                m_Item.UnitOfMeasureIdFK = (int)cboUnitOfMeasure._SelectedValue;
                // For an optional lookup, any negative selection (nothing chosen) becomes null;
                // otherwise the long id is narrowed to int.
                m_Item.CategoryIdFK = cboItemCategory._SelectedValue < 0 ? (int?)null : (int)cboItemCategory._SelectedValue;
                m_Item.SubCategoryIdFK = cboItemSubCategory._SelectedValue < 0 ? (int?)null : (int)cboItemSubCategory._SelectedValue;
                m_Item.BrandIdFK = cboItemBrand._SelectedValue < 0 ? (int?)null : (int)cboItemBrand._SelectedValue;
                m_Item.ManufacturerIdFK = cboManufacturer._SelectedValue < 0 ? (int?)null : (int)cboManufacturer._SelectedValue;
                m_Item.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;

                m_Item.PurchasePricePerUnit = fldPurchasePricePerUnit._Value;
                m_Item.SellingPricePerUnit = fldSellingPricePerUnit._Value;
                m_Item.MinimumSellingQuantity = fldMinimumSellingQuantity._Value;
                m_Item.MaximumSellingQuantity = fldMaximumSellingQuantity._Value;
                // The default selling quantity is always set to the minimum selling quantity.
                m_Item.DefaultSellingQuantity = fldMinimumSellingQuantity._Value;

                // Reorder level and expiry check days are always zeroed for this item type.
                m_Item.ReOrderLevel = 0;
                m_Item.ExpiryCheckDays = 0;

                if (m_ObjectMode == enObjectMode.Add)
                {
                    #region Set Tax Fields

                    // Two flags are combined by addition: both boxes give PurchaseTax + SaleTax,
                    // one box gives its own flag, and neither gives None. Any other ObjectMode
                    // leaves PriceInclusiveTaxes unchanged.
                    if (cbPriceInclusivePurchaseTax.Checked == true && cbPriceInclusiveTax.Checked == true)
                        m_Item.PriceInclusiveTaxes = (int)enPriceInclusiveTaxes.PurchaseTax + (int)enPriceInclusiveTaxes.SaleTax;
                    else if (cbPriceInclusivePurchaseTax.Checked == true && cbPriceInclusiveTax.Checked == false)
                        m_Item.PriceInclusiveTaxes = (int)enPriceInclusiveTaxes.PurchaseTax;
                    else if (cbPriceInclusivePurchaseTax.Checked == false && cbPriceInclusiveTax.Checked == true)
                        m_Item.PriceInclusiveTaxes = (int)enPriceInclusiveTaxes.SaleTax;
                    else
                        m_Item.PriceInclusiveTaxes = (int)enPriceInclusiveTaxes.None;

                    #endregion

                }
                else if (m_ObjectMode == enObjectMode.Update)
                {
                    #region Set Tax Fields

                    if (cbPriceInclusivePurchaseTax.Checked == true && cbPriceInclusiveTax.Checked == true)
                        m_Item.PriceInclusiveTaxes = (int)enPriceInclusiveTaxes.PurchaseTax + (int)enPriceInclusiveTaxes.SaleTax;
                    else if (cbPriceInclusivePurchaseTax.Checked == true && cbPriceInclusiveTax.Checked == false)
                        m_Item.PriceInclusiveTaxes = (int)enPriceInclusiveTaxes.PurchaseTax;
                    else if (cbPriceInclusivePurchaseTax.Checked == false && cbPriceInclusiveTax.Checked == true)
                        m_Item.PriceInclusiveTaxes = (int)enPriceInclusiveTaxes.SaleTax;
                    else
                        m_Item.PriceInclusiveTaxes = (int)enPriceInclusiveTaxes.None;

                    #endregion

                }

                m_Item.ItemTags = fldItemTags._Value;
                m_Item.ItemDescription = fldDiscription._Value;

                m_Item.StatusIdFK = (int)cboStatus._SelectedValue;

                // ImageName "150x114" matches the picture's frame size. Without an image, the
                // blank resource is converted to bytes and ImageName is left as it was.
                if (fldPicture._HasImage)
                {
                    m_Item.DefaultImage = fldPicture._ImageData;
                    m_Item.ImageName = "150x114";
                }
                else
                {
                    m_Item.DefaultImage = CTypeHelper.FromImage(Properties.Resources.blank);
                }

                enReturnCode _OperationResult;

                if (m_ObjectMode == enObjectMode.Add)
                {
                    // Users with more than one office must confirm this dialog, and cancelling
                    // returns without saving even though m_Item is already updated. The dialog's
                    // result is not read beyond OK.
                    if (CClientContext.Current.LinkedPOS.CurrentUser.Offices.Count > 1)
                    {
                        using (SelectOfficesDialog Dialog = new SelectOfficesDialog())
                        {
                            if (Dialog.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                                return;
                        }
                    }
                }

                // One call covers both add and update; the Action set during load tells them
                // apart.
                _OperationResult = CClientContext.Current.LinkedPOS.SaveUpdateItemNonStock(m_Item);

                if (_OperationResult == enReturnCode.Success)
                {
                    // OnOKDialog is raised before Close. On a failure code, ReturnCodeHandler
                    // reports it and the form stays open for correction.
                    if (OnOKDialog != null)
                        OnOKDialog();

                    Close();
                }
                else
                {
                    ReturnCodeHandler.Handle(_OperationResult);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged here and their message is shown; the form stays open.
                CLoggingHelper.INSTANCE.Write(ex);
                Msg.Err(ex.Message);
            }
        }

        /// <summary>
        /// OnCancelDialog is raised before the form closes, and nothing is saved.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (OnCancelDialog != null)
                OnCancelDialog();

            Close();
        }

        #endregion

        #region Add/Remove Events

        /// <summary>
        /// Subscribers attach before the form is shown. These are raised only by the save-success
        /// path and the Close button.
        /// </summary>
        public event OKDialog OnOKDialog;
        public event CancelDialog OnCancelDialog;

        #endregion

    }
}
