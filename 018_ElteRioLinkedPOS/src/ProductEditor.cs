/*
 * A modal WinForms editor that creates or modifies a product made up of other items, each with its
 * own quantity. On load it fills the lookup combos from the client cache. In modify mode it also
 * copies the product and its component list into the controls, and the grid then prices each
 * component through repeated item lookups. m_Product and m_ProductItems hold the shared state: the
 * grid handlers add, remove and re-quantify entries in m_ProductItems, while btnSave_Click copies
 * the fields and grid rows into m_Product and sends it to SaveUpdateProduct. ObjectMode, and in
 * modify mode _Product, must be set before the form loads, because Load reads both.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Properties;
using ElteRio.Windows;
using TenTec.Windows.iGridLib;

namespace ElteRio.LinkedPOS
{
    public class ProductEditor : ThemedForm
    {
        /// <summary>
        /// Both are raised with no arguments just before the form closes: OnOKDialog after a save
        /// returns OK, and OnCancelDialog when Close is clicked.
        /// </summary>
        public event OKDialog OnOKDialog;
        public event CancelDialog OnCancelDialog;
        
        /// <summary>
        /// Add or modify. Load reads it to choose between defaults and loaded values, and
        /// btnSave_Click reads it again to decide on office selection.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ElteRio.Common.enObjectMode m_ObjectMode;
        private IContainer components;
        private Heading3 lblHeading;
        private ButtonEx btnSave;
        private ButtonEx btnClose;
        private GridViewSimple GridProductItems;
        private Panel pnlNew;
        private PanelEx pnlLeft;
        private ComboBoxInt64ValueField cboStatus;
        private NumericField fldSellingPricePerUnit;
        private ComboBoxInt64ValueField cboItemBrand;
        private ComboBoxInt64ValueField cboItemCategory;
        private ComboBoxInt64ValueField cboUnitOfMeasure;
        private TextBoxField fldProductName;
        private TextBoxField fldProductCode;
        private ButtonEx btnBarCodePrint;
        private ImageControl fldPicture;
        private PanelEx pnlBarcode;
        private GS128BarcodeField GS128BarcodeControl;
        private PanelEx pnlQuantity;
        private NumericField fldMaximumSellingQuantity;
        private Separator separator9;
        private NumericField fldMinimumSellingQuantity;
        private Separator separator1;
        private Separator separator2;
        private Separator separator3;
        private Separator separator4;
        private Separator separator5;
        private Separator separator6;
        private Separator separator7;
        private Separator separator8;
        private CheckBoxEx cbPriceInclusiveTax;
        private TableLayoutPanelEx tblMain;
        private TableLayoutPanelEx tblButtons;
        private TableLayoutPanelEx tblNewItem;
        private TableLayoutPanelEx tblPictureAndDescription;
        private TableLayoutPanelEx tblPrintBarCodeButton;
        private TextBoxField fldItemTags;
        private Separator separator10;
        private ComboBoxInt64ValueField cboManufacturer;
        private PanelEx pnlItemsWrapper;
        
        /// <summary>
        /// The product being edited. In modify mode the caller supplies it through _Product, and
        /// btnSave_Click overwrites its fields before saving it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMItem m_Product = new VMItem();
        
        /// <summary>
        /// The component lines shown in the grid. GetItemsInProduct fills it in modify mode, and
        /// the new, delete and cell-edit handlers change it. PurchasePrice and SellingPrice on each
        /// entry are recomputed every time the grid loads.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<VMItemsCombo> m_ProductItems = new List<VMItemsCombo>();

        public ElteRio.Common.enObjectMode ObjectMode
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

        public VMItem _Product
        {
            get
            {
                return m_Product;
            }
            set
            {
                m_Product = value;
            }
        }

        public List<VMItemsCombo> ProductItems
        {
            get
            {
                return m_ProductItems;
            }
            set
            {
                m_ProductItems = value;
            }
        }

        /// <summary>
        /// The locale layout is applied to the form before the designer controls are created.
        /// </summary>
        public ProductEditor()
        {
            CLocale.SetLayout((Form)this);
            InitializeComponent();
        }

        /// <summary>
        /// Populates the five combos from the cache first, then either sets the Add defaults or
        /// loads the existing product, so the modify branch assigns selected values only after the
        /// combo entries exist.
        /// </summary>
        private void ProductEditor_Load(object sender, EventArgs e)
        {
            if (this.DesignMode)
                return;

            this.Text = CLocale.GetTextByName(this.Text);

            fldMinimumSellingQuantity._MinimumValue = CGlobal.GetMinimumValue(CLocale.DigitsAfterDecimalInQuantity);

            // Each entry keeps its cache object in Tag. The combo value is the cache Val, which
            // btnSave_Click later casts back to int for the foreign keys.
            foreach (VMCacheIntItem unitOfMeasure in CClientContext.Current.LinkedPOS.Cache.UnitOfMeasures)
            {
                cboUnitOfMeasure.AddItem(new CListBoxInt32Item()
                {
                    Text = unitOfMeasure.Txt,
                    Value = unitOfMeasure.Val,
                    Tag = unitOfMeasure
                });
            }

            foreach (VMCacheIntItem brand in CClientContext.Current.LinkedPOS.Cache.Brands)
            {
                cboItemBrand.AddItem(new CListBoxInt32Item()
                {
                    Text = brand.Txt,
                    Value = brand.Val,
                    Tag = brand
                });
            }

            foreach (VMCacheIntItem category in CClientContext.Current.LinkedPOS.Cache.Categories)
            {
                cboItemCategory.AddItem(new CListBoxInt32Item()
                {
                    Text = category.Txt,
                    Value = category.Val,
                    Tag = category
                });
            }
            foreach (VMCacheIntItem manufacturer in CClientContext.Current.LinkedPOS.Cache.Manufacturers)
            {
                cboManufacturer.AddItem(new CListBoxInt32Item()
                {
                    Text = manufacturer.Txt,
                    Value = manufacturer.Val,
                    Tag = manufacturer
                });
            }

            foreach (VMCacheIntItem status in CClientContext.Current.LinkedPOS.Cache.Statuses)
            {
                cboStatus.AddItem(new CListBoxInt32Item()
                {
                    Text = status.Txt,
                    Value = status.Val,
                    Tag = status
                });
            }

            // Default
            if (this.ObjectMode == ElteRio.Common.enObjectMode.Add)
            {
                // Add mode marks the action as A and preselects status value 1, so the below-zero
                // status check in btnSave_Click passes without any user input.
                this.Text = lblHeading.Text = CLocale.GetTextByName("NEW_PRODUCT");

                m_Product.Action = enAction.A;

                cboStatus._SelectedValue = 1;
            }

            else
            {
                this.Text = lblHeading.Text = CLocale.GetTextByName("MODIFY_PRODUCT");

                // Modify mode marks the action as M and copies each stored field into its control.
                // The price-inclusive flag is stored as a byte, and the box is shown checked only
                // when it equals 1.
                m_Product.Action = enAction.M;

                fldProductCode._Value = m_Product.ItemCode;
                // The barcode is set directly here as well as through the code field's change
                // handler.
                GS128BarcodeControl.Code = m_Product.ItemCode;
                fldProductName._Value = m_Product.ItemName;
                cboUnitOfMeasure._SelectedValue = m_Product.UnitOfMeasureIdFK.Value;
                cboItemCategory._SelectedValue = m_Product.CategoryIdFK.Value;
                cboItemBrand._SelectedValue = m_Product.BrandIdFK.Value;
                cboManufacturer._SelectedValue = m_Product.ManufacturerIdFK.Value;
                fldSellingPricePerUnit._Value = m_Product.SellingPricePerUnit;
                fldMinimumSellingQuantity._Value = m_Product.MinimumSellingQuantity;
                fldMaximumSellingQuantity._Value = m_Product.MaximumSellingQuantity;
                cboStatus._SelectedValue = m_Product.StatusIdFK;
                cbPriceInclusiveTax.Checked = m_Product.PriceInclusiveTaxes == 1;
                fldItemTags._Value = _Product.ItemTags;
                if (m_Product.DefaultImage != null)
                {
                    fldPicture._ImageData = m_Product.DefaultImage;
                }

                // Fills m_ProductItems by reference. GridProductItems__OnGridViewLoad later reads
                // this list to build the grid rows.
                CClientContext.Current.LinkedPOS.GetItemsInProduct(m_Product.ItemIdPK, ref m_ProductItems);
            }

            this.ActiveControl = fldProductCode;
        }



        /// <summary>
        /// Centres the form on the primary screen's working area once it is first shown. For
        /// example, a 1040-pixel-high area and a 700-pixel-high form give Top = (1040 - 700) / 2 =
        /// 170.
        /// </summary>
        protected override void OnVisibleFirstTime(EventArgs e)
        {
            base.OnVisibleFirstTime(e);

            this.Top = (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2;
            this.Left = (Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2;
        }

        /// <summary>
        /// Builds the grid's data table from m_ProductItems, refreshing each line's prices first.
        /// The unit purchase price depends on ItemType: type 1 sums over that item's own
        /// components, type 2 takes PurchasePriceNetPerUnit, and any other type takes the last
        /// purchase price. A line whose item fetch returns null keeps its previous prices. When the
        /// list is null or empty, dataSource is left as it was.
        /// </summary>
        private void GridProductItems__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            if (m_ProductItems?.Count > 0)
            {
                VMItem _Item = null;
                foreach (var item in m_ProductItems)
                {
                    _Item = null;
                    // _Item is reset before each call so that a failed fetch cannot reuse the
                    // previous line's item.
                    CClientContext.Current.LinkedPOS.GetItem(item.ItemIdFK, ref _Item, false);
                    // Skip if item wasn't fetched

                    if (_Item != null)
                    {
                        decimal itemPurchasePrice = 0.0m;
                        decimal itemLastSaleBarcodeExpiryDate = 0.0m;

                        if (_Item.ItemType.GetValueOrDefault() == 1) // Type = Product
                        {
                            List<VMItemsCombo> _ProductItems = new List<VMItemsCombo>();

                            // For type 1, a type 2 component adds its PurchasePriceNetPerUnit, and
                            // any other component adds its last purchase price times the
                            // component's quantity. Components that fail to load add nothing to
                            // the total.
                            CClientContext.Current.LinkedPOS.GetItemsInProduct(_Item.ItemIdPK, ref _ProductItems);

                            if (_ProductItems?.Count > 0)
                            {
                                VMItem __Item = null;
                                foreach (var productItem in _ProductItems)
                                {
                                    __Item = null;
                                    CClientContext.Current.LinkedPOS.GetItem(productItem.ItemIdFK, ref __Item, false);
                                    if (__Item != null)
                                    {
                                        if (__Item.ItemType.GetValueOrDefault() == 2) // Note: Only non-stock services can have purchase price
                                        {
                                            itemPurchasePrice += __Item.PurchasePriceNetPerUnit;
                                        }
                                        else
                                        {
                                            decimal itemLastSaleBarcodeExpiryDateInner = 0.0m;

                                            // The last ref argument receives the unit purchase
                                            // price that is multiplied below.
                                            CClientContext.Current.LinkedPOS.GetItemLastPurchasePrice(__Item.ItemIdPK, ref itemLastSaleBarcodeExpiryDate, ref itemLastSaleBarcodeExpiryDateInner);
                                            itemPurchasePrice += (itemLastSaleBarcodeExpiryDateInner * productItem.ItemQuantity);
                                        }

                                    }
                                }
                            }
                        }
                        else if (_Item.ItemType.GetValueOrDefault() == 2) // Note: Only non-stock services can have purchase price
                        {
                            itemPurchasePrice = _Item.PurchasePriceNetPerUnit;
                        }
                        else
                        {

                            CClientContext.Current.LinkedPOS.GetItemLastPurchasePrice(_Item.ItemIdPK, ref itemLastSaleBarcodeExpiryDate, ref itemPurchasePrice);
                        }

                        // Each line total is the line quantity times the unit price, rounded to
                        // the locale's amount digits with Math.Round's default to-even rule. For
                        // example, quantity 3 at 1.2345 gives 3.7035, which is stored as 3.70 with
                        // 2 digits.
                        item.PurchasePrice = Math.Round(item.ItemQuantity * itemPurchasePrice, CLocale.DigitsAfterDecimalInAmount);
                        item.SellingPrice = Math.Round(item.ItemQuantity * _Item.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount);
                    }
                }
                dataSource = CTypeHelper.ToDataTable<VMItemsCombo>(m_ProductItems, true);
            }
        }

        /// <summary>
        /// Runs after a cell edit; only the quantity column is editable in the grid setup. Every
        /// grid row, not just the edited one, is mapped back to a VMItemsCombo, and its quantity is
        /// copied onto the m_ProductItems entry with the same ItemIdFK. This keeps the list and the
        /// grid in agreement before the redraw.
        /// </summary>
        private void GridProductItems__OnCellValueChangeCompleted(iGrid _Grid, iGRow _Row, int _RowIndex, int _ColumnIndex, ref object _NewValue, CGridColumn _GridColumn, DataRow _RowData)
        {
            // Edits on rows without valid row data are ignored.
            if (!CTypeHelper.IsValid(_RowData)) return;


            VMItemsCombo newProductItem = null;
            VMItemsCombo existingProductItem = null;

            foreach (DataRow row in GridProductItems._AllRows.Values)
            {
                newProductItem = new VMItemsCombo().InjectFrom<VMItemsCombo>(row) as VMItemsCombo;
                existingProductItem = m_ProductItems.First(pi => pi.ItemIdFK == newProductItem.ItemIdFK);
                if (existingProductItem != null)
                {
                    existingProductItem.ItemQuantity = newProductItem.ItemQuantity;
                }
            }

            // Soft reload i.e. source data will not be fetchedg again. Only grid will be re-drawn.
            GridProductItems.RefreshCurrentPage(false);
        }

        /// <summary>
        /// Adds components picked from a multi-select lookup dialog. Nothing changes if the dialog
        /// is cancelled or returns no items. The whole selection is rejected if it includes the
        /// product itself. A type 1 selection is also rejected if any of its own components is a
        /// sellable product, which keeps nesting to one level. Items already listed are skipped,
        /// and new lines start at quantity 0, which btnSave_Click refuses until the user enters a
        /// quantity.
        /// </summary>
        private void GridProductItems__OnNewButtonClicked(ref DataRow _DataRow)
        {
            ItemNonStockServicesLookupDialog dialog;

            List<VMItem> _SelectedItems = new List<VMItem>();
            using (dialog = new ItemNonStockServicesLookupDialog() { _AllowMultipleRowSection = true })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                if (dialog._SelectedItemsList != null && dialog._SelectedItemsList.Count > 0)
                {
                    _SelectedItems = dialog._SelectedItemsList;
                }
                else
                {
                    return;
                }
            }

            // Check if current product is being selected.
            foreach (var selectedItem in _SelectedItems)
            {
                // IDs are compared case-insensitively, and every selection is checked before any
                // item is added.
                if (string.Compare(selectedItem.ItemIdPK, m_Product.ItemIdPK, true) == 0)
                {
                    Msg.Err(CLocale.GetTextByName("ERR_SELF_AS_INGREDIENT", "Product cannot be added to itself."));
                    return;
                }
            }

            // Unlimited nesting level is prevented
            foreach (var selectedItem in _SelectedItems)
            {

                if (selectedItem.ItemType.GetValueOrDefault() == 1) // Type = Product
                {
                    List<VMItemsCombo> _ProductItems = null;

                    CClientContext.Current.LinkedPOS.GetItemsInProduct(selectedItem.ItemIdPK, ref _ProductItems);

                    if (_ProductItems?.Count > 0)
                    {
                        foreach (var productItem in _ProductItems)
                        {
                            // A component counts as a nested product when its ID is a key of the
                            // cache's SellableProductsById. Returning here skips the grid refresh,
                            // but selections already added earlier in this loop stay in
                            // m_ProductItems.
                            if (CClientContext.Current.LinkedPOS.Cache.SellableProductsById.ContainsKey(productItem.ItemIdFK))
                            {
                                Msg.Err(CLocale.GetTextByName("ERR_PRODUCT_IN_PRODUCT_LEVEL2", "Porudct in Product is not supported at 2nd Level."));
                                return;
                            }
                        }

                    }
                }

                // The duplicate check compares IDs by exact string equality, unlike the
                // case-insensitive self check above.
                if (m_ProductItems.FirstOrDefault(x => x.ItemIdFK == selectedItem.ItemIdPK) == null)
                {
                    VMItemsCombo newItem = new VMItemsCombo()
                    {
                        ItemIdFK = selectedItem.ItemIdPK,
                        ItemCode = selectedItem.ItemCode,
                        ItemName = selectedItem.ItemName,
                        ItemQuantity = 0.0m,
                        SellingPrice = 0.0m
                    };

                    m_ProductItems.Add(newItem);
                }
                
            }


            // Soft reload i.e. source data will not be fetchedg again. Only grid will be re-drawn.
            GridProductItems.RefreshCurrentPage(false);
        }

        /// <summary>
        /// The grid row is deleted only when an m_ProductItems entry with the same ItemIdFK,
        /// compared case-insensitively, is found and removed. Otherwise _ShouldDeleteRow stays
        /// false and the row remains.
        /// </summary>
        private void GridProductItems__OnDeleteButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldDeleteRow, ref bool _ShouldRefreshGrid)
        {
            _ShouldDeleteRow = false;

            VMItemsCombo productItem = new VMItemsCombo().InjectFrom<VMItemsCombo>(_RowData) as VMItemsCombo;

            VMItemsCombo existingProductitem = m_ProductItems.FirstOrDefault(prodItem => string.Compare(prodItem.ItemIdFK, productItem.ItemIdFK, true) == 0);

            if (existingProductitem != null)
            {
                if (m_ProductItems.Contains(existingProductitem))
                {
                    m_ProductItems.Remove(existingProductitem);
                    
                }

                _ShouldDeleteRow = true;
            }
            

        }

        /// <summary>
        /// Supplies an image from the online image dialog. _Image is left unchanged unless the
        /// dialog is confirmed with OK.
        /// </summary>
        private void fldPicture__LoadOnlineImage(ref Image _Image)
        {
            using (OnlineItemImagesDialog dlg = new OnlineItemImagesDialog())
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    _Image = dlg.SelectedImage;
                }
            }
        }

        /// <summary>
        /// Keeps the barcode preview in step with the code field whenever that field's value
        /// changes.
        /// </summary>
        private void fldItemCode__OnValueChanged(object _Field, string _NewValue)
        {
            GS128BarcodeControl.Code = fldProductCode._Value;
        }

        /// <summary>
        /// Opens the label chosen in OpenLabelDialog in the label designer, passing the dialog's
        /// mode and file path. It passes m_Product as it stands: only btnSave_Click copies field
        /// edits into it, so unsaved changes are not included.
        /// </summary>
        private void btnBarCodePrint_Click(object sender, EventArgs e)
        {
            using (OpenLabelDialog _OpenLabelDialog = new OpenLabelDialog())
            {
                if (_OpenLabelDialog.ShowDialog(this) == DialogResult.OK)
                {
                    using (ProductLabelDesigner labelDesigner = new ProductLabelDesigner())
                    {
                        labelDesigner.LabelDesignMode =  _OpenLabelDialog.ObjectMode;
                        labelDesigner.LabelFilePath = _OpenLabelDialog.SelectedLabelFilePath;
                        labelDesigner._Product = _Product;
                        labelDesigner.ShowDialog(this);
                    }
                }
            }
        }

        /// <summary>
        /// Validates the fields, copies them and the grid rows into m_Product, then saves. Each
        /// failed check shows a message, focuses the offending field where there is one, and
        /// returns without saving. A zero selling price needs a Yes answer; negative prices and
        /// prices above 2147483647.999999 are refused.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            #region Validations
            // Null, empty or whitespace-only names are refused here, and names over 100 characters
            // are refused by the next check.
            if (string.IsNullOrWhiteSpace(fldProductName._Value) || fldProductName._Value.Length < 1)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_MANDATORY_FIELD_MIN_VALUE_UNDERFLOW.ToString()
                                            , string.Format("[{0}] must contain more than {1} characters.", fldProductName._LabelText, 1)));
                fldProductName.Focus();
                return;
            }

            if (fldProductName._Value.Length > 100)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_MANDATORY_FIELD_MAX_VALUE_OVERFLOW.ToString()
                                            , string.Format("[{0}] must contain less than {1} characters.", fldProductName._LabelText, 100)));
                fldProductName.Focus();
                return;
            }

            // An unselected combo still holds the designer default long.MinValue, which this
            // below-zero test catches.
            if (cboStatus._SelectedValue < 0)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_FIELD_INVALID.ToString()
                                            , string.Format("[{0}] is invalid.", cboStatus._LabelText)));
                cboStatus.Focus();
                return;
            }


            if(fldSellingPricePerUnit._Value == 0.0m)
            {
                if (Msg.Question(CLocale.GetTextByName("QSTN_SELLING_PRICE_ZERO", "Selling price is 0. Are you sure you want to contiune with selling price 0?"), null) != DialogResult.Yes) return;
            }
            else if (fldSellingPricePerUnit._Value < 0.0m)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_FIELD_MIN_VALUE_UNDERFLOW.ToString()
                                            , string.Format("[{0}] value must be greater than {1}.", fldSellingPricePerUnit._LabelText, 0)));
                fldSellingPricePerUnit.Focus();
                return;
            }
            else if (fldSellingPricePerUnit._Value > 2147483647.999999m)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_SUPERVISOR_IN_ACTIVE_SHIFT_MAX_LIMIT_OVERFLOW.ToString()
                                            , string.Format("[{0}] must contain less than {1} characters.", fldSellingPricePerUnit._LabelText, 2147483647.999999)));
                fldSellingPricePerUnit.Focus();
                return;
            }
            #endregion

            try
            {
                enReturnCode rv = default(enReturnCode);

                // Base Item Stuff
                m_Product.ItemCode = (fldProductCode._Value ?? "").Trim();
                m_Product.ItemName = (fldProductName._Value ?? "").Trim();
                // An unselected combo holds long.MinValue, whose low 32 bits are zero, so in an
                // unchecked context the int cast stores 0.
                m_Product.UnitOfMeasureIdFK = (int)cboUnitOfMeasure._SelectedValue;
                m_Product.CategoryIdFK = (int)cboItemCategory._SelectedValue;
                m_Product.BrandIdFK = (int)cboItemBrand._SelectedValue;
                m_Product.ManufacturerIdFK = (int)cboManufacturer._SelectedValue;
                m_Product.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
                m_Product.SellingPricePerUnit = fldSellingPricePerUnit._Value;
                m_Product.MinimumSellingQuantity = fldMinimumSellingQuantity._Value;
                m_Product.MaximumSellingQuantity = fldMaximumSellingQuantity._Value;
                // The default selling quantity is taken from the minimum quantity field, and the
                // reorder level is always set to 0.
                m_Product.DefaultSellingQuantity = fldMinimumSellingQuantity._Value;
                m_Product.ReOrderLevel = 0m;
                m_Product.StatusIdFK = (int)cboStatus._SelectedValue;
                m_Product.PriceInclusiveTaxes = (byte)(cbPriceInclusiveTax.Checked ? 1 : 0);
                m_Product.ItemTags = fldItemTags._Value;


                // Image
                if (fldPicture._HasImage)
                {
                    m_Product.DefaultImage = fldPicture._ImageData;
                }
                else
                {
                    // No image case
                    m_Product.DefaultImage = CTypeHelper.FromImage(Resources.blank);
                }

                // The field values have already been copied into m_Product at this point, so any
                // return below leaves them there without saving. At least one grid row is
                // required.
                Dictionary<int, DataRow> _Rows = GridProductItems._AllRows;
                if (_Rows == null || _Rows.Count <= 0)
                {
                    Msg.Err(CLocale.GetTextByName("ERR_MINIMUM_ONE_ITEM_REQUIRED", "Minimum one item is required."));
                    return;
                }

                // The saved component list is rebuilt from the grid rows, not from m_ProductItems.
                // _Product and m_Product refer to the same object. Any row with a quantity of 0 or
                // less stops the save, including new rows still at their starting 0.
                _Product.ProductItems = new List<VMItemsCombo>();
                VMItemsCombo itemsCombo = null;

                foreach (var row in _Rows.Values)
                {
                    itemsCombo = new VMItemsCombo().InjectFrom<VMItemsCombo>(row) as VMItemsCombo;
                    if(itemsCombo.ItemQuantity <= 0)
                    {
                        Msg.Warn(CLocale.GetTextByName("ERR_QUANTITY_MUST_BE_GREATER_THAN_ZERO", "Quantity must be greater than zero."));
                        return;
                    }

                    _Product.ProductItems.Add(itemsCombo);
                }

                // In Add mode, a user with more than one office must confirm SelectOfficesDialog,
                // or the save is aborted.
                if (m_ObjectMode == ElteRio.Common.enObjectMode.Add)
                {
                    if (CClientContext.Current.LinkedPOS.CurrentUser.Offices.Count > 1)
                    {
                        using (SelectOfficesDialog _Dlg = new SelectOfficesDialog())
                        {
                            if (_Dlg.ShowDialog(this) != DialogResult.OK) return;
                            List<int> _Offices = new List<int>(_Dlg.SelectedOffices);
                        }
                    }
                    else
                    {
                        var _Offices = CClientContext.Current.LinkedPOS.CurrentUser.Offices;
                    }
                }
                else
                {
                    var _Offices = CClientContext.Current.LinkedPOS.CurrentUser.Offices;
                }

                // Any result other than OK goes to ReturnCodeHandler and leaves the form open.
                // Exceptions are logged and also leave the form open.
                rv = CClientContext.Current.LinkedPOS.SaveUpdateProduct(m_Product);


                if (rv == enReturnCode.OK)
                {
                    // Call OK event to notify parent form that save operation was successful.
                    if (OnOKDialog != null) this.OnOKDialog();

                    this.Close();
                }
                else
                {
                    ReturnCodeHandler.Handle(rv);
                }
            }
            catch (Exception ex)
            {
                CLoggingHelper.INSTANCE.Write(ex);
            }
        }

        /// <summary>
        /// Raises OnCancelDialog if it has subscribers, then closes without saving.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Call CancelDialog event to notify parent form that save operation was cancelled.
            if (this.OnCancelDialog != null) this.OnCancelDialog();

            this.Close();
        }



        /// <summary>
        /// Disposes the designer container, which owns the table layout panels created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout as a four-row table: a 30-pixel heading, a fill-height field area, a
        /// 175-pixel component grid and a 35-pixel button row. The grid's five columns bind by name
        /// to VMItemsCombo properties, with only ItemQuantity editable and sums shown for quantity
        /// and both prices. The combos start at long.MinValue with no selection. The grid, picture
        /// and code-field events are wired here to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {

            this.components = new System.ComponentModel.Container();
            CGridColumn _Col0 = new CGridColumn();
            CGridColumn _Col1 = new CGridColumn();
            CGridColumn _Col2 = new CGridColumn();
            CGridColumn _Col3 = new CGridColumn();
            CGridColumn _Col4 = new CGridColumn();

            this.tblMain = new TableLayoutPanelEx(this.components);
            this.lblHeading = new Heading3();
            this.tblButtons = new TableLayoutPanelEx(this.components);
            this.btnSave = new ButtonEx();
            this.btnClose = new ButtonEx();
            this.pnlItemsWrapper = new PanelEx();
            this.GridProductItems = new GridViewSimple();
            this.pnlNew = new Panel();
            this.tblNewItem = new TableLayoutPanelEx(this.components);
            this.tblPictureAndDescription = new TableLayoutPanelEx(this.components);
            this.fldPicture = new ImageControl();
            this.pnlQuantity = new PanelEx();
            this.cboStatus = new ComboBoxInt64ValueField();
            this.separator10 = new Separator();
            this.fldMaximumSellingQuantity = new NumericField();
            this.separator9 = new Separator();
            this.fldMinimumSellingQuantity = new NumericField();
            this.pnlBarcode = new PanelEx();
            this.GS128BarcodeControl = new GS128BarcodeField();
            this.tblPrintBarCodeButton = new TableLayoutPanelEx(this.components);
            this.btnBarCodePrint = new ButtonEx();
            this.pnlLeft = new PanelEx();
            this.fldItemTags = new TextBoxField();
            this.separator7 = new Separator();
            this.cbPriceInclusiveTax = new CheckBoxEx();
            this.fldSellingPricePerUnit = new NumericField();
            this.separator6 = new Separator();
            this.cboManufacturer = new ComboBoxInt64ValueField();
            this.separator5 = new Separator();
            this.cboItemBrand = new ComboBoxInt64ValueField();
            this.separator4 = new Separator();
            this.cboItemCategory = new ComboBoxInt64ValueField();
            this.separator3 = new Separator();
            this.cboUnitOfMeasure = new ComboBoxInt64ValueField();
            this.separator2 = new Separator();
            this.fldProductName = new TextBoxField();
            this.separator1 = new Separator();
            this.fldProductCode = new TextBoxField();
            this.separator8 = new Separator();
            this.tblMain.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.pnlItemsWrapper.SuspendLayout();
            this.pnlNew.SuspendLayout();
            this.tblNewItem.SuspendLayout();
            this.tblPictureAndDescription.SuspendLayout();
            this.pnlQuantity.SuspendLayout();
            this.pnlBarcode.SuspendLayout();
            this.tblPrintBarCodeButton.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.tblButtons, 0, 3);
            this.tblMain.Controls.Add(this.pnlItemsWrapper, 0, 2);
            this.tblMain.Controls.Add(this.pnlNew, 0, 1);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 4;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 175F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tblMain.Size = new System.Drawing.Size(698, 649);
            this.tblMain.TabIndex = 0;
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.AutoSize = true;
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.375F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(698, 30);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "NEW_PRODUCT";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 4;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.Controls.Add(this.btnSave, 1, 0);
            this.tblButtons.Controls.Add(this.btnClose, 2, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 614);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(698, 35);
            this.tblButtons.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.DisplayText = "";
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnSave.Location = new System.Drawing.Point(225, 1);
            this.btnSave.Margin = new System.Windows.Forms.Padding(1);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(123, 33);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "SAVE";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DisplayText = "";
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnClose.Location = new System.Drawing.Point(350, 1);
            this.btnClose.Margin = new System.Windows.Forms.Padding(1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(123, 33);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlItemsWrapper
            // 
            this.pnlItemsWrapper.Controls.Add(this.GridProductItems);
            this.pnlItemsWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlItemsWrapper.Location = new System.Drawing.Point(1, 440);
            this.pnlItemsWrapper.Margin = new System.Windows.Forms.Padding(1);
            this.pnlItemsWrapper.Name = "pnlItemsWrapper";
            this.pnlItemsWrapper.Padding = new System.Windows.Forms.Padding(2);
            this.pnlItemsWrapper.Size = new System.Drawing.Size(696, 173);
            this.pnlItemsWrapper.TabIndex = 2;
            // 
            // GridProductItems
            // 
            this.GridProductItems._ActiveRow = null;
            this.GridProductItems._AllowColumnGrouping = false;

            _Col0._Increment = 1;
            _Col0._MaximumValue = 2147483647;
            _Col0._MinimumValue = 0;
            _Col0.AllowFilter = true;
            _Col0.AllowSorting = true;
            _Col0.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            _Col0.ContentType = enGridColumnContentType.Text;
            _Col0.DataPropertyName = "ItemCode";
            _Col0.DisplayFormat = "";
            _Col0.DisplayName = "CODE";
            _Col0.DisplayOrder = 0;
            _Col0.Expression = "";
            _Col0.ReadOnly = true;
            _Col0.Visible = true;
            _Col0.Width = 115;
            _Col0.WidthStyle = enColumnWidthStyle.Resizable;

            _Col1._Increment = 1;
            _Col1._MaximumValue = 2147483647;
            _Col1._MinimumValue = 0;
            _Col1.AllowFilter = true;
            _Col1.AllowSorting = true;
            _Col1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            _Col1.ContentType = enGridColumnContentType.Text;
            _Col1.DataPropertyName = "ItemName";
            _Col1.DisplayFormat = "";
            _Col1.DisplayName = "ITEM_NAME";
            _Col1.DisplayOrder = 1;
            _Col1.Expression = "";
            _Col1.ReadOnly = true;
            _Col1.Visible = true;
            _Col1.Width = 200;
            _Col1.WidthStyle = enColumnWidthStyle.Resizable;

            _Col2._AggregateType = enAggregateType.Sum;
            _Col2._Increment = 1;
            _Col2._MaximumValue = 2147483647;
            _Col2._MinimumValue = 0;
            _Col2.AllowFilter = true;
            _Col2.AllowSorting = true;
            _Col2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            _Col2.ContentType = enGridColumnContentType.Quantity;
            _Col2.DataPropertyName = "ItemQuantity";
            _Col2.DisplayFormat = "0";
            _Col2.DisplayName = "QUANTITY";
            _Col2.DisplayOrder = 2;
            _Col2.Expression = "";
            _Col2.ReadOnly = false;
            _Col2.Visible = true;
            _Col2.Width = 90;
            _Col2.WidthStyle = enColumnWidthStyle.Resizable;

            _Col3._AggregateType = enAggregateType.Sum;
            _Col3._DecimalPlaces = 2;
            _Col3._Increment = 0.05m;
            _Col3._MaximumValue = 2147483647;
            _Col3._MinimumValue = 0;
            _Col3.AllowFilter = true;
            _Col3.AllowSorting = true;
            _Col3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            _Col3.ContentType = enGridColumnContentType.NumberWithDecimal;
            _Col3.DataPropertyName = "PurchasePrice";
            _Col3.DisplayFormat = "0.00";
            _Col3.DisplayName = "PURCHASE_PRICE";
            _Col3.DisplayOrder = 3;
            _Col3.Expression = "";
            _Col3.ReadOnly = true;
            _Col3.Visible = true;
            _Col3.Width = 125;
            _Col3.WidthStyle = enColumnWidthStyle.Resizable;



            _Col4._AggregateType = enAggregateType.Sum;
            _Col4._DecimalPlaces = 2;
            _Col4._Increment = 0.05m;
            _Col4._MaximumValue = 2147483647;
            _Col4._MinimumValue = 0;
            _Col4.AllowFilter = true;
            _Col4.AllowSorting = true;
            _Col4.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            _Col4.ContentType = enGridColumnContentType.NumberWithDecimal;
            _Col4.DataPropertyName = "SellingPrice";
            _Col4.DisplayFormat = "0.00";
            _Col4.DisplayName = "SELLING_PRICE";
            _Col4.DisplayOrder = 4;
            _Col4.Expression = "";
            _Col4.ReadOnly = true;
            _Col4.Visible = true;
            _Col4.Width = 125;
            _Col4.WidthStyle = enColumnWidthStyle.Resizable;

            GridProductItems._Columns = new CGridColumn[] { _Col0,_Col1, _Col2, _Col3, _Col4};
            GridProductItems._SelectedFilter = null;
            GridProductItems._ShowDataFiltersButton = false;
            GridProductItems._ShowDefaultImageButton = false;
            GridProductItems._ShowEditButton = false;
            GridProductItems._ShowExportButton = false;
            GridProductItems._ShowFilterControls = false;
            GridProductItems._ShowHeading = false;
            GridProductItems._ShowImportButton = false;
            GridProductItems._ShowOkButton = false;
            GridProductItems._ShowPagingbar = false;
            GridProductItems._ShowViewButton = false;
            GridProductItems._StatusText = "Status";

            this.GridProductItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridProductItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridProductItems.IsActiveAcontrol = false;
            this.GridProductItems.Location = new System.Drawing.Point(3, 3);
            this.GridProductItems.Margin = new System.Windows.Forms.Padding(0);
            this.GridProductItems.MinimumSize = new System.Drawing.Size(133, 123);
            this.GridProductItems.Name = "GridProductItems";
            this.GridProductItems.Size = new System.Drawing.Size(690, 167);
            this.GridProductItems.TabIndex = 0;
            this.GridProductItems.TabStop = false;
            this.GridProductItems._OnGridViewLoad += new GridViewLoad(this.GridProductItems__OnGridViewLoad);
            this.GridProductItems._OnNewButtonClicked += new NewButtonClicked(this.GridProductItems__OnNewButtonClicked);
            this.GridProductItems._OnDeleteButtonClicked += new DeleteButtonClicked(this.GridProductItems__OnDeleteButtonClicked);
            this.GridProductItems._OnCellValueChangeCompleted += new CellValueChangeCompleted(this.GridProductItems__OnCellValueChangeCompleted);
            // 
            // pnlNew
            // 
            this.pnlNew.Controls.Add(this.tblNewItem);
            this.pnlNew.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNew.Location = new System.Drawing.Point(3, 33);
            this.pnlNew.Name = "pnlNew";
            this.pnlNew.Size = new System.Drawing.Size(692, 403);
            this.pnlNew.TabIndex = 0;
            // 
            // tblNewItem
            // 
            this.tblNewItem.ColumnCount = 2;
            this.tblNewItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblNewItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblNewItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tblNewItem.Controls.Add(this.tblPictureAndDescription, 1, 0);
            this.tblNewItem.Controls.Add(this.pnlLeft, 0, 0);
            this.tblNewItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblNewItem.Location = new System.Drawing.Point(0, 0);
            this.tblNewItem.Name = "tblNewItem";
            this.tblNewItem.RowCount = 1;
            this.tblNewItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblNewItem.Size = new System.Drawing.Size(692, 403);
            this.tblNewItem.TabIndex = 0;
            // 
            // tblPictureAndDescription
            // 
            this.tblPictureAndDescription.ColumnCount = 1;
            this.tblPictureAndDescription.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPictureAndDescription.Controls.Add(this.fldPicture, 0, 0);
            this.tblPictureAndDescription.Controls.Add(this.pnlQuantity, 0, 3);
            this.tblPictureAndDescription.Controls.Add(this.pnlBarcode, 0, 1);
            this.tblPictureAndDescription.Controls.Add(this.tblPrintBarCodeButton, 0, 2);
            this.tblPictureAndDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblPictureAndDescription.Location = new System.Drawing.Point(346, 0);
            this.tblPictureAndDescription.Margin = new System.Windows.Forms.Padding(0);
            this.tblPictureAndDescription.Name = "tblPictureAndDescription";
            this.tblPictureAndDescription.RowCount = 4;
            this.tblPictureAndDescription.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 166F));
            this.tblPictureAndDescription.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.tblPictureAndDescription.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblPictureAndDescription.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPictureAndDescription.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblPictureAndDescription.Size = new System.Drawing.Size(346, 403);
            this.tblPictureAndDescription.TabIndex = 1;
            // 
            // fldPicture
            // 
            this.fldPicture._EnableDownloadButton = true;
            this.fldPicture._EnableGallaryButton = true;
            this.fldPicture._EnableScanButton = true;
            this.fldPicture._EnableWebcamButton = true;
            this.fldPicture._HasImage = false;
            this.fldPicture._ImageData = null;
            this.fldPicture._ImagePath = "";
            this.fldPicture._PhotographFrameSize = new System.Drawing.Size(150, 114);
            this.fldPicture._ShowDownloadButton = true;
            this.fldPicture._ShowGallaryButton = true;
            this.fldPicture._ShowScanButton = true;
            this.fldPicture._ShowToolbar = true;
            this.fldPicture._ShowWebcamButton = true;
            this.fldPicture.BackColor = System.Drawing.Color.White;
            this.fldPicture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldPicture.Location = new System.Drawing.Point(0, 0);
            this.fldPicture.Margin = new System.Windows.Forms.Padding(0);
            this.fldPicture.MinimumSize = new System.Drawing.Size(160, 160);
            this.fldPicture.Name = "fldPicture";
            this.fldPicture.Size = new System.Drawing.Size(346, 166);
            this.fldPicture.TabIndex = 0;
            this.fldPicture.TabStop = false;
            this.fldPicture._LoadOnlineImage += new ImageControl.LoadOnlineImage(this.fldPicture__LoadOnlineImage);
            // 
            // pnlQuantity
            // 
            this.pnlQuantity.Controls.Add(this.cboStatus);
            this.pnlQuantity.Controls.Add(this.separator10);
            this.pnlQuantity.Controls.Add(this.fldMaximumSellingQuantity);
            this.pnlQuantity.Controls.Add(this.separator9);
            this.pnlQuantity.Controls.Add(this.fldMinimumSellingQuantity);
            this.pnlQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlQuantity.Location = new System.Drawing.Point(3, 256);
            this.pnlQuantity.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.pnlQuantity.Name = "pnlQuantity";
            this.pnlQuantity.Padding = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.pnlQuantity.Size = new System.Drawing.Size(340, 144);
            this.pnlQuantity.TabIndex = 2;
            // 
            // cboStatus
            // 
            this.cboStatus._AllowNewValues = false;
            this.cboStatus._LabelText = "STATUS";
            this.cboStatus._Mandatory = true;
            this.cboStatus._ReadOnly = false;
            this.cboStatus._SelectedIndex = -1;
            this.cboStatus._SelectedText = "";
            this.cboStatus._SelectedValue = -9223372036854775808L;
            this.cboStatus._Sorted = true;
            this.cboStatus._ValueMaxLength = 100;
            this.cboStatus.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboStatus.Location = new System.Drawing.Point(6, 91);
            this.cboStatus.Margin = new System.Windows.Forms.Padding(0);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(328, 41);
            this.cboStatus.TabIndex = 2;
            // 
            // separator10
            // 
            this.separator10._BorderStyle3D = true;
            this.separator10._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator10._SeparatorHeight = 3;
            this.separator10.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator10.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator10.Enabled = false;
            this.separator10.Location = new System.Drawing.Point(6, 88);
            this.separator10.Margin = new System.Windows.Forms.Padding(0);
            this.separator10.Name = "separator10";
            this.separator10.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator10.Size = new System.Drawing.Size(328, 3);
            this.separator10.TabIndex = 20;
            this.separator10.TabStop = false;
            // 
            // fldMaximumSellingQuantity
            // 
            this.fldMaximumSellingQuantity._Increment = 1;
            this.fldMaximumSellingQuantity._LabelText = "MAXIMUM_SELLING_QUANTITY";
            this.fldMaximumSellingQuantity._Mandatory = false;
            this.fldMaximumSellingQuantity._MaximumValue = 2147483647;
            this.fldMaximumSellingQuantity._MinimumValue = 0;
            this.fldMaximumSellingQuantity._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            this.fldMaximumSellingQuantity._Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.fldMaximumSellingQuantity._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldMaximumSellingQuantity.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldMaximumSellingQuantity.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldMaximumSellingQuantity.Location = new System.Drawing.Point(6, 48);
            this.fldMaximumSellingQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.fldMaximumSellingQuantity.Name = "fldMaximumSellingQuantity";
            this.fldMaximumSellingQuantity.Size = new System.Drawing.Size(328, 40);
            this.fldMaximumSellingQuantity.TabIndex = 1;
            // 
            // separator9
            // 
            this.separator9._BorderStyle3D = true;
            this.separator9._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator9._SeparatorHeight = 5;
            this.separator9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator9.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator9.Enabled = false;
            this.separator9.Location = new System.Drawing.Point(6, 44);
            this.separator9.Margin = new System.Windows.Forms.Padding(0);
            this.separator9.Name = "separator9";
            this.separator9.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator9.Size = new System.Drawing.Size(328, 4);
            this.separator9.TabIndex = 19;
            this.separator9.TabStop = false;
            // 
            // fldMinimumSellingQuantity
            // 
            this.fldMinimumSellingQuantity._Increment = 1;
            this.fldMinimumSellingQuantity._LabelText = "MINIMUM_SELLING_QUANTITY";
            this.fldMinimumSellingQuantity._Mandatory = false;
            this.fldMinimumSellingQuantity._MaximumValue = 2147483647;
            this.fldMinimumSellingQuantity._MinimumValue = 1;
            this.fldMinimumSellingQuantity._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            this.fldMinimumSellingQuantity._Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.fldMinimumSellingQuantity._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldMinimumSellingQuantity.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldMinimumSellingQuantity.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldMinimumSellingQuantity.Location = new System.Drawing.Point(6, 4);
            this.fldMinimumSellingQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.fldMinimumSellingQuantity.Name = "fldMinimumSellingQuantity";
            this.fldMinimumSellingQuantity.Size = new System.Drawing.Size(328, 40);
            this.fldMinimumSellingQuantity.TabIndex = 0;
            // 
            // pnlBarcode
            // 
            this.pnlBarcode.Controls.Add(this.GS128BarcodeControl);
            this.pnlBarcode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBarcode.Location = new System.Drawing.Point(2, 168);
            this.pnlBarcode.Margin = new System.Windows.Forms.Padding(2);
            this.pnlBarcode.Name = "pnlBarcode";
            this.pnlBarcode.Padding = new System.Windows.Forms.Padding(1);
            this.pnlBarcode.Size = new System.Drawing.Size(342, 54);
            this.pnlBarcode.TabIndex = 0;
            // 
            // GS128BarcodeControl
            // 
            this.GS128BarcodeControl.BackColor = System.Drawing.Color.White;
            this.GS128BarcodeControl.Code = "0000000000000";
            this.GS128BarcodeControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GS128BarcodeControl.Location = new System.Drawing.Point(3, 3);
            this.GS128BarcodeControl.Margin = new System.Windows.Forms.Padding(0);
            this.GS128BarcodeControl.Name = "GS128BarcodeControl";
            this.GS128BarcodeControl.Size = new System.Drawing.Size(336, 48);
            this.GS128BarcodeControl.TabIndex = 0;
            this.GS128BarcodeControl.TabStop = false;
            // 
            // tblPrintBarCodeButton
            // 
            this.tblPrintBarCodeButton.ColumnCount = 3;
            this.tblPrintBarCodeButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblPrintBarCodeButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblPrintBarCodeButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblPrintBarCodeButton.Controls.Add(this.btnBarCodePrint, 1, 0);
            this.tblPrintBarCodeButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblPrintBarCodeButton.Location = new System.Drawing.Point(0, 224);
            this.tblPrintBarCodeButton.Margin = new System.Windows.Forms.Padding(0);
            this.tblPrintBarCodeButton.Name = "tblPrintBarCodeButton";
            this.tblPrintBarCodeButton.RowCount = 1;
            this.tblPrintBarCodeButton.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPrintBarCodeButton.Size = new System.Drawing.Size(346, 30);
            this.tblPrintBarCodeButton.TabIndex = 1;
            // 
            // btnBarCodePrint
            // 
            this.btnBarCodePrint.BackColor = System.Drawing.Color.Transparent;
            this.btnBarCodePrint.DisplayText = "";
            this.btnBarCodePrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBarCodePrint.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnBarCodePrint.Location = new System.Drawing.Point(110, 0);
            this.btnBarCodePrint.Margin = new System.Windows.Forms.Padding(0);
            this.btnBarCodePrint.Name = "btnBarCodePrint";
            this.btnBarCodePrint.Size = new System.Drawing.Size(125, 30);
            this.btnBarCodePrint.TabIndex = 0;
            this.btnBarCodePrint.Text = "PRINT";
            this.btnBarCodePrint.UseVisualStyleBackColor = false;
            this.btnBarCodePrint.Click += new System.EventHandler(this.btnBarCodePrint_Click);
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.fldItemTags);
            this.pnlLeft.Controls.Add(this.separator7);
            this.pnlLeft.Controls.Add(this.cbPriceInclusiveTax);
            this.pnlLeft.Controls.Add(this.fldSellingPricePerUnit);
            this.pnlLeft.Controls.Add(this.separator6);
            this.pnlLeft.Controls.Add(this.cboManufacturer);
            this.pnlLeft.Controls.Add(this.separator5);
            this.pnlLeft.Controls.Add(this.cboItemBrand);
            this.pnlLeft.Controls.Add(this.separator4);
            this.pnlLeft.Controls.Add(this.cboItemCategory);
            this.pnlLeft.Controls.Add(this.separator3);
            this.pnlLeft.Controls.Add(this.cboUnitOfMeasure);
            this.pnlLeft.Controls.Add(this.separator2);
            this.pnlLeft.Controls.Add(this.fldProductName);
            this.pnlLeft.Controls.Add(this.separator1);
            this.pnlLeft.Controls.Add(this.fldProductCode);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeft.Location = new System.Drawing.Point(3, 3);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(340, 397);
            this.pnlLeft.TabIndex = 0;
            // 
            // fldItemTags
            // 
            this.fldItemTags._AllowedCahracters = "";
            this.fldItemTags._BorderBottom = false;
            this.fldItemTags._LabelText = "SEARCH_TAGS";
            this.fldItemTags._Mandatory = false;
            this.fldItemTags._NotAllowedCahracters = "";
            this.fldItemTags._ReadOnly = false;
            this.fldItemTags._Value = "";
            this.fldItemTags._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldItemTags._ValueMaxLength = 100;
            this.fldItemTags._ValueMinLength = 0;
            this.fldItemTags._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldItemTags.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldItemTags.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldItemTags.IsInputTranslateable = true;
            this.fldItemTags.Location = new System.Drawing.Point(6, 340);
            this.fldItemTags.Margin = new System.Windows.Forms.Padding(0);
            this.fldItemTags.Name = "fldItemTags";
            this.fldItemTags.Size = new System.Drawing.Size(328, 40);
            this.fldItemTags.TabIndex = 8;
            // 
            // separator7
            // 
            this.separator7._BorderStyle3D = true;
            this.separator7._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator7._SeparatorHeight = 5;
            this.separator7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator7.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator7.Enabled = false;
            this.separator7.Location = new System.Drawing.Point(6, 336);
            this.separator7.Margin = new System.Windows.Forms.Padding(0);
            this.separator7.Name = "separator7";
            this.separator7.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator7.Size = new System.Drawing.Size(328, 4);
            this.separator7.TabIndex = 15;
            this.separator7.TabStop = false;
            // 
            // cbPriceInclusiveTax
            // 
            this.cbPriceInclusiveTax.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbPriceInclusiveTax.Location = new System.Drawing.Point(6, 314);
            this.cbPriceInclusiveTax.Name = "cbPriceInclusiveTax";
            this.cbPriceInclusiveTax.Size = new System.Drawing.Size(328, 22);
            this.cbPriceInclusiveTax.TabIndex = 7;
            this.cbPriceInclusiveTax.Text = "PRICE_INCLUSIVE_TAX";
            this.cbPriceInclusiveTax.UseVisualStyleBackColor = true;
            // 
            // fldSellingPricePerUnit
            // 
            this.fldSellingPricePerUnit._DecimalPlaces = 2;
            this.fldSellingPricePerUnit._Increment = 0.05m;
            this.fldSellingPricePerUnit._LabelText = "SELLING_PRICE";
            this.fldSellingPricePerUnit._Mandatory = true;
            this.fldSellingPricePerUnit._MaximumValue = 2147483647;
            this.fldSellingPricePerUnit._MinimumValue = 0;
            this.fldSellingPricePerUnit._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            this.fldSellingPricePerUnit._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldSellingPricePerUnit._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldSellingPricePerUnit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldSellingPricePerUnit.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldSellingPricePerUnit.Location = new System.Drawing.Point(6, 274);
            this.fldSellingPricePerUnit.Margin = new System.Windows.Forms.Padding(0);
            this.fldSellingPricePerUnit.Name = "fldSellingPricePerUnit";
            this.fldSellingPricePerUnit.Size = new System.Drawing.Size(328, 40);
            this.fldSellingPricePerUnit.TabIndex = 6;
            // 
            // separator6
            // 
            this.separator6._BorderStyle3D = true;
            this.separator6._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator6._SeparatorHeight = 5;
            this.separator6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator6.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator6.Enabled = false;
            this.separator6.Location = new System.Drawing.Point(6, 270);
            this.separator6.Margin = new System.Windows.Forms.Padding(0);
            this.separator6.Name = "separator6";
            this.separator6.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator6.Size = new System.Drawing.Size(328, 4);
            this.separator6.TabIndex = 14;
            this.separator6.TabStop = false;
            // 
            // cboManufacturer
            // 
            this.cboManufacturer._AllowNewValues = false;
            this.cboManufacturer._LabelText = "MANUFACTURER";
            this.cboManufacturer._Mandatory = false;
            this.cboManufacturer._ReadOnly = false;
            this.cboManufacturer._SelectedIndex = -1;
            this.cboManufacturer._SelectedText = "";
            this.cboManufacturer._SelectedValue = -9223372036854775808L;
            this.cboManufacturer._Sorted = true;
            this.cboManufacturer._ValueMaxLength = 100;
            this.cboManufacturer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboManufacturer.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboManufacturer.Location = new System.Drawing.Point(6, 229);
            this.cboManufacturer.Margin = new System.Windows.Forms.Padding(0);
            this.cboManufacturer.Name = "cboManufacturer";
            this.cboManufacturer.Size = new System.Drawing.Size(328, 41);
            this.cboManufacturer.TabIndex = 5;
            // 
            // separator5
            // 
            this.separator5._BorderStyle3D = true;
            this.separator5._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator5._SeparatorHeight = 5;
            this.separator5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator5.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator5.Enabled = false;
            this.separator5.Location = new System.Drawing.Point(6, 225);
            this.separator5.Margin = new System.Windows.Forms.Padding(0);
            this.separator5.Name = "separator5";
            this.separator5.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator5.Size = new System.Drawing.Size(328, 4);
            this.separator5.TabIndex = 13;
            this.separator5.TabStop = false;
            // 
            // cboItemBrand
            // 
            this.cboItemBrand._AllowNewValues = false;
            this.cboItemBrand._LabelText = "ITEM_BRAND";
            this.cboItemBrand._Mandatory = false;
            this.cboItemBrand._ReadOnly = false;
            this.cboItemBrand._SelectedIndex = -1;
            this.cboItemBrand._SelectedText = "";
            this.cboItemBrand._SelectedValue = -9223372036854775808L;
            this.cboItemBrand._Sorted = true;
            this.cboItemBrand._ValueMaxLength = 100;
            this.cboItemBrand.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboItemBrand.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboItemBrand.Location = new System.Drawing.Point(6, 184);
            this.cboItemBrand.Margin = new System.Windows.Forms.Padding(0);
            this.cboItemBrand.Name = "cboItemBrand";
            this.cboItemBrand.Size = new System.Drawing.Size(328, 41);
            this.cboItemBrand.TabIndex = 4;
            // 
            // separator4
            // 
            this.separator4._BorderStyle3D = true;
            this.separator4._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator4._SeparatorHeight = 5;
            this.separator4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator4.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator4.Enabled = false;
            this.separator4.Location = new System.Drawing.Point(6, 180);
            this.separator4.Margin = new System.Windows.Forms.Padding(0);
            this.separator4.Name = "separator4";
            this.separator4.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator4.Size = new System.Drawing.Size(328, 4);
            this.separator4.TabIndex = 12;
            this.separator4.TabStop = false;
            // 
            // cboItemCategory
            // 
            this.cboItemCategory._AllowNewValues = false;
            this.cboItemCategory._LabelText = "ITEM_CATEGORY";
            this.cboItemCategory._Mandatory = false;
            this.cboItemCategory._ReadOnly = false;
            this.cboItemCategory._SelectedIndex = -1;
            this.cboItemCategory._SelectedText = "";
            this.cboItemCategory._SelectedValue = -9223372036854775808L;
            this.cboItemCategory._Sorted = true;
            this.cboItemCategory._ValueMaxLength = 100;
            this.cboItemCategory.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboItemCategory.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboItemCategory.Location = new System.Drawing.Point(6, 139);
            this.cboItemCategory.Margin = new System.Windows.Forms.Padding(0);
            this.cboItemCategory.Name = "cboItemCategory";
            this.cboItemCategory.Size = new System.Drawing.Size(328, 41);
            this.cboItemCategory.TabIndex = 3;
            // 
            // separator3
            // 
            this.separator3._BorderStyle3D = true;
            this.separator3._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator3._SeparatorHeight = 5;
            this.separator3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator3.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator3.Enabled = false;
            this.separator3.Location = new System.Drawing.Point(6, 135);
            this.separator3.Margin = new System.Windows.Forms.Padding(0);
            this.separator3.Name = "separator3";
            this.separator3.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator3.Size = new System.Drawing.Size(328, 4);
            this.separator3.TabIndex = 11;
            this.separator3.TabStop = false;
            // 
            // cboUnitOfMeasure
            // 
            this.cboUnitOfMeasure._AllowNewValues = false;
            this.cboUnitOfMeasure._LabelText = "UNIT_OF_MEASURE";
            this.cboUnitOfMeasure._Mandatory = false;
            this.cboUnitOfMeasure._ReadOnly = false;
            this.cboUnitOfMeasure._SelectedIndex = -1;
            this.cboUnitOfMeasure._SelectedText = "";
            this.cboUnitOfMeasure._SelectedValue = -9223372036854775808L;
            this.cboUnitOfMeasure._Sorted = true;
            this.cboUnitOfMeasure._ValueMaxLength = 100;
            this.cboUnitOfMeasure.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboUnitOfMeasure.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboUnitOfMeasure.Location = new System.Drawing.Point(6, 94);
            this.cboUnitOfMeasure.Margin = new System.Windows.Forms.Padding(0);
            this.cboUnitOfMeasure.Name = "cboUnitOfMeasure";
            this.cboUnitOfMeasure.Size = new System.Drawing.Size(328, 41);
            this.cboUnitOfMeasure.TabIndex = 2;
            // 
            // separator2
            // 
            this.separator2._BorderStyle3D = true;
            this.separator2._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator2._SeparatorHeight = 5;
            this.separator2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator2.Enabled = false;
            this.separator2.Location = new System.Drawing.Point(6, 90);
            this.separator2.Margin = new System.Windows.Forms.Padding(0);
            this.separator2.Name = "separator2";
            this.separator2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator2.Size = new System.Drawing.Size(328, 4);
            this.separator2.TabIndex = 10;
            this.separator2.TabStop = false;
            // 
            // fldProductName
            // 
            this.fldProductName._AllowedCahracters = "";
            this.fldProductName._BorderBottom = false;
            this.fldProductName._LabelText = "NAME";
            this.fldProductName._Mandatory = true;
            this.fldProductName._NotAllowedCahracters = "";
            this.fldProductName._ReadOnly = false;
            this.fldProductName._Value = "";
            this.fldProductName._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldProductName._ValueMaxLength = 100;
            this.fldProductName._ValueMinLength = 1;
            this.fldProductName._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldProductName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldProductName.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldProductName.IsInputTranslateable = true;
            this.fldProductName.Location = new System.Drawing.Point(6, 50);
            this.fldProductName.Margin = new System.Windows.Forms.Padding(0);
            this.fldProductName.Name = "fldProductName";
            this.fldProductName.Size = new System.Drawing.Size(328, 40);
            this.fldProductName.TabIndex = 1;
            // 
            // separator1
            // 
            this.separator1._BorderStyle3D = true;
            this.separator1._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator1._SeparatorHeight = 5;
            this.separator1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator1.Enabled = false;
            this.separator1.Location = new System.Drawing.Point(6, 46);
            this.separator1.Margin = new System.Windows.Forms.Padding(0);
            this.separator1.Name = "separator1";
            this.separator1.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator1.Size = new System.Drawing.Size(328, 4);
            this.separator1.TabIndex = 9;
            this.separator1.TabStop = false;
            // 
            // fldProductCode
            // 
            this.fldProductCode._AllowedCahracters = "";
            this.fldProductCode._BorderBottom = false;
            this.fldProductCode._LabelText = "CODE";
            this.fldProductCode._Mandatory = false;
            this.fldProductCode._NotAllowedCahracters = "";
            this.fldProductCode._ReadOnly = false;
            this.fldProductCode._Value = "";
            this.fldProductCode._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldProductCode._ValueMaxLength = 100;
            this.fldProductCode._ValueMinLength = 0;
            this.fldProductCode._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldProductCode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldProductCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldProductCode.IsInputTranslateable = true;
            this.fldProductCode.Location = new System.Drawing.Point(6, 6);
            this.fldProductCode.Margin = new System.Windows.Forms.Padding(0);
            this.fldProductCode.Name = "fldProductCode";
            this.fldProductCode.Size = new System.Drawing.Size(328, 40);
            this.fldProductCode.TabIndex = 0;
            this.fldProductCode._OnValueChanged += new ValueChanged(this.fldItemCode__OnValueChanged);
            // 
            // separator8
            // 
            this.separator8._BorderStyle3D = true;
            this.separator8._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator8._SeparatorHeight = 5;
            this.separator8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator8.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator8.Enabled = false;
            this.separator8.Location = new System.Drawing.Point(6, 359);
            this.separator8.Margin = new System.Windows.Forms.Padding(0);
            this.separator8.Name = "separator8";
            this.separator8.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator8.Size = new System.Drawing.Size(303, 4);
            this.separator8.TabIndex = 16;
            this.separator8.TabStop = false;
            // 
            // ProductEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(700, 674);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.Name = "ProductEditor";
            this.Sizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NEW PRODUCT";
            this.Load += new System.EventHandler(this.ProductEditor_Load);
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.tblButtons.ResumeLayout(false);
            this.pnlItemsWrapper.ResumeLayout(false);
            this.pnlNew.ResumeLayout(false);
            this.tblNewItem.ResumeLayout(false);
            this.tblPictureAndDescription.ResumeLayout(false);
            this.pnlQuantity.ResumeLayout(false);
            this.pnlBarcode.ResumeLayout(false);
            this.tblPrintBarCodeButton.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
