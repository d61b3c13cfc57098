/*
 * Edits one offline purchase order. Load builds the item grid and, in edit mode, fills the fields
 * and rows from m_PurchaseOrder. After that, every cell edit, item add, import or delete ends in
 * CalculateTotal, which re-sums the rows tagged with VMPurchaseOrderItemsPurchased into the
 * order's totals and the three read-only total fields. m_IsReadOnly is settled during Load and
 * decides whether columns are editable and whether a delete column exists. Save copies fields and
 * rows into the order and stores it unposted. Approve does the same, takes a payment, closes the
 * order and posts it on a background task.
 */
using ElteRio.LinkedPOS.Exceptions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Common;
using System.Dynamic;
using Microsoft.CSharp.RuntimeBinder;
using System.Net.Http;
using ElteRio.MessagingCommon;
using TenTec.Windows.iGridLib;

namespace ElteRio.LinkedPOS
{
    public partial class PurchaseOfflineDialog : ThemedForm
    {
        /// <summary>
        /// Raised only after a successful approval, just before the form closes; a plain save does
        /// not raise it.
        /// </summary>
        public event OKDialog OnOKDialog = null;
        /// <summary>
        /// Raised from the Close button before closing; closing the window any other way does not
        /// raise it.
        /// </summary>
        public event CancelDialog OnCancelDialog = null;

        /// <summary>
        /// Column of the delete image. Load adds that image column before every data column, so it
        /// sits at index 0 whenever the order is editable; read-only orders have no such column.
        /// </summary>
        public const int CELL_INDEX_DEL = 0;

        /// <summary>
        /// Chooses the Load path: AddNew builds a fresh order, while Edit loads m_PurchaseOrder. A
        /// successful save switches it to Edit, so later saves update the stored order instead of
        /// stamping creation data again.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private enObjectMode m_ObjectMode = enObjectMode.AddNew;
        /// <summary>
        /// Must be set before the form loads, because Load reads it once to decide between creating
        /// and loading an order.
        /// </summary>
        public enObjectMode ObjectMode
        {
            get { return m_ObjectMode; }
            set { m_ObjectMode = value; }
        }

        /// <summary>
        /// The order being edited. In Edit mode the caller must set it before Load; AddNew mode
        /// replaces it with a new instance. CalculateTotal, Save, Approve, Print and the advanced
        /// views all read and write this same object.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private VMPurchaseOrders m_PurchaseOrder = null;
        public VMPurchaseOrders PurchaseOrder
        {
            get { return m_PurchaseOrder; }
            set { m_PurchaseOrder = value; }
        }

        /// <summary>
        /// Static, so one lock object is shared by every instance of this dialog. The whole
        /// approval, including its modal payment prompt, runs while holding it.
        /// </summary>
        public static readonly Object SyncLocker = new Object();

        /// <summary>
        /// Starts true and is cleared in Load only for new orders or for orders the backend reports
        /// as open. It must be settled before the columns are created, because each column copies
        /// its value once as its ReadOnly setting.
        /// </summary>
        bool m_IsReadOnly = true;

        /// <summary>
        /// Links each order item to its grid row so the grid helper methods can find and update the
        /// row of an item. Import clears it together with the rows so the two stay in step.
        /// </summary>
        Dictionary<VMPurchaseOrderItemsPurchased, iGRow> m_PurchaseOrderItemRowMap = new Dictionary<VMPurchaseOrderItemsPurchased, iGRow>();

        /// <summary>
        /// Static lookup filter state, shared across instances so the item and supplier lookups
        /// reopen with the filters chosen last time. It is written back only when a lookup ends
        /// with OK.
        /// </summary>
        static List<CFilter> m_ItemsFilters = null;
        static CSelectedFilter m_ItemsSelectedFilter = null;
        static List<CFilter> m_SuppliersFilters = null;
        static CSelectedFilter m_SuppliersSelectedFilter = null;
                
        /// <summary>
        /// Starts true and is set again by every CalculateTotal; only a successful save clears it.
        /// Print refuses an order that is dirty and still in New status.
        /// </summary>
        bool m_IsDirty = true;

        /// <summary>
        /// Set true after a successful save or approval, so the caller can tell that the order list
        /// needs reloading.
        /// </summary>
        public bool RefreshList = false;

        public PurchaseOfflineDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();

            // The grid's image list holds a single 24x24 delete icon at index 0, for the
            // DeleteRecord image column added in Load.
            ImageList imgList = new ImageList() { ImageSize = new Size(24, 24) };
            imgList.Images.Add(Properties.Resources.delete2_24x24);
            GridPurchaseOrderItems.ImageList = imgList;
        }

        private void PurchaseOfflineDialog_Load(object sender, EventArgs e)
        {
            // When hosted in the designer, all backend calls and grid building below are skipped.
            if (this.DesignMode)
                return;

            // The designer texts are resource keys. Here they are swapped for localized text, and
            // each toolbar item gets the same text as its tooltip.
            this.Text = CLocale.GetTextByName(lblHeading.Text);
            btnAddItems.Text = btnAddItems.ToolTipText = CLocale.GetTextByName(btnAddItems.Text);
            ddImportExport.Text = ddImportExport.ToolTipText = CLocale.GetTextByName(ddImportExport.Text);
            btnImportItems.Text = btnImportItems.ToolTipText = CLocale.GetTextByName(btnImportItems.Text);
            btnOptions.Text = btnOptions.ToolTipText = CLocale.GetTextByName(btnOptions.Text);
            btnOptions_PrintGrid.Text = btnOptions_PrintGrid.ToolTipText = CLocale.GetTextByName(btnOptions_PrintGrid.Text);
            btnOptions_ExportToExcel.Text = btnOptions_ExportToExcel.ToolTipText = CLocale.GetTextByName(btnOptions_ExportToExcel.Text);

            // New orders are always editable. An edited order is editable only while the backend
            // reports it open. Editable orders get the delete image column, added before any data
            // column so it lands at CELL_INDEX_DEL.
            if (ObjectMode == enObjectMode.AddNew)
            {
                m_IsReadOnly = false;
                GridPurchaseOrderItems.AddImageColumn("DeleteRecord", Cursors.Hand, false);
            }
            else if (ObjectMode == enObjectMode.Edit)
            {
                if (CClientContext.Current.LinkedPOS.IsPurchaseOrderOpen(
                    m_PurchaseOrder.PurchaseOrderIdPK) == enReturnCode.IsPurchaseOrderOpen)
                {
                    m_IsReadOnly = false;
                    GridPurchaseOrderItems.AddImageColumn("DeleteRecord", Cursors.Hand, false);
                }
            }

            // Each column is keyed by the item property it binds to. The order of the AddColumn
            // calls is the on-screen order after the optional delete column.
            GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_CODE"),
                Key = "ItemCode",
                DataPropertyName = "ItemCode",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleLeft,
                ReadOnly = true,
            });
            GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_INTL_ITEM_CODE"),
                Key = "InternationalItemCode",
                DataPropertyName = "InternationalItemCode",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleLeft,
                ReadOnly = true,
            });
            GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_INT_ITEM_CODE"),
                Key = "InternalItemCode",
                DataPropertyName = "InternalItemCode",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleLeft,
                ReadOnly = true,
            });
            GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_NAME"),
                Key = "ItemName",
                DataPropertyName = "ItemName",
                Width = 200,
                TextAlignment = iGContentAlignment.MiddleLeft,
                ReadOnly = true,
            });
            // Created with zero width, like the unit of measure column below.
            GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_DESCRIPTION"),
                Key = "ItemDescription",
                DataPropertyName = "ItemDescription",
                Width = 0,
                TextAlignment = iGContentAlignment.MiddleLeft,
                ReadOnly = true,
            });
            GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_UOM"),
                Key = "UnitOfMeasureName",
                DataPropertyName = "UnitOfMeasureName",
                Width = 0,
                TextAlignment = iGContentAlignment.MiddleLeft,
                ReadOnly = true,
            });
            // Editable only when the order is. The amount format is built from the locale: with 2
            // digits after the decimal, "".PadLeft(2, '0') gives "00" and the format becomes
            // "0.00"; with 0 digits it is just "0.".
            GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_UNIT_PRICE"),
                Key = "PricePerUnit",
                DataPropertyName = "PricePerUnit",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleRight,
                ReadOnly = m_IsReadOnly,
                DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInAmount, '0'),
                ApplyToAllCellsButton = true
            });
            // Check column; toggling it raises OnCellCheckStateChanged, which reprices the row
            // from its entered unit price.
            GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_TAX_INCL"),
                Key = "IsPriceInclusiveTaxes",
                DataPropertyName = "IsPriceInclusiveTaxes",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleCenter,
                ReadOnly = m_IsReadOnly,
                ColType = iGCellType.Check
            });
            GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_UNIT_TAX"),
                Key = "PriceTaxAmount",
                DataPropertyName = "PriceTaxAmount",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleRight,
                ReadOnly = true,
                DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInAmount, '0'),
            });
            GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_UNIT_NET_PRICE"),
                Key = "PriceNetPerUnit",
                DataPropertyName = "PriceNetPerUnit",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleRight,
                ReadOnly = true,
                DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInAmount, '0'),
            });
            // Quantity uses the quantity precision rather than the amount precision, and it
            // carries a sum summary in the grid.
            GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_PURCHASED_QUANTITY"),
                Key = "PurchasedQuantity",
                DataPropertyName = "PurchasedQuantity",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleRight,
                ReadOnly = m_IsReadOnly,
                DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInQuantity, '0'),
                ApplyToAllCellsButton = true,
                Summary = iGAggregateFunction.Sum
            });
            GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_SUB_TOTAL"),
                Key = "ItemSubTotal",
                DataPropertyName = "ItemSubTotal",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleRight,
                ReadOnly = true,
                DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInAmount, '0'),
            });
            GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_ITEM_TAXABLE_SUBTOTAL"),
                Key = "ItemTaxableSubTotal",
                DataPropertyName = "ItemTaxableSubTotal",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleRight,
                ReadOnly = true,
                DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInAmount, '0'),
            });
            GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_TAX_VAT"),
                Key = "ItemTotalTax",
                DataPropertyName = "ItemTotalTax",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleRight,
                ReadOnly = true,
                DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInAmount, '0'),
            });
            GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_ITEM_TOTAL"),
                Key = "ItemTotal",
                DataPropertyName = "ItemTotal",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleRight,
                ReadOnly = true,
                DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInAmount, '0'),
            });
            // Expiry date follows the order's editability; all derived amount columns around it
            // stay read-only.
            GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_EXPIRY_DATE"),
                Key = "ExpiryDate",
                DataPropertyName = "ExpiryDate",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleRight,
                ReadOnly = m_IsReadOnly,
                ContentType = enGridColumnContentType.Date
            });
            GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_RACK"),
                Key = "ItemRack",
                DataPropertyName = "ItemRack",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleLeft,
                ReadOnly = true,
            });

            // New order: a temporary next number is fetched and shown, and a fresh order object is
            // built with a new GUID key and New status. Save and Approve start disabled. Adding or
            // importing items enables Save, and CalculateTotal enables Approve only when the
            // backend reports the order open and the subtotal is above zero.
            if (ObjectMode == enObjectMode.AddNew)
            {
                int tmpOrderId = 0;
                CClientContext.Current.LinkedPOS.GetTemporaryNextPurchaseOrderId(ref tmpOrderId);
                fldOrderNumber._Value = tmpOrderId.ToString();

                m_PurchaseOrder = new VMPurchaseOrders()
                {
                    Action = enAction.Add,
                    PurchaseOrderStatusIdFK = (int)enPurchaseOrderStatus.New,

                    PurchaseOrderIdPK = Guid.NewGuid().ToString(),
                    PurchaseOrderNumber = fldOrderNumber._Value,
                };

                btnApprovedAndUpdateStock.Enabled = false;
                btnSave.Enabled = false;
            }
            else if (ObjectMode == enObjectMode.Edit)
            {
                // Edit mode requires the caller to have set PurchaseOrder. Without it the dialog
                // shows an error and stops, leaving grid filters, totals and saved form properties
                // unapplied.
                if (m_PurchaseOrder == null)
                {
                    Msg.Err(CLocale.GetTextByName("INVALID_PURCHASE_ORDER", "Invalid Purchase Order"));
                    return;
                }

                m_PurchaseOrder.Action = enAction.Edit;

                // The stored header totals are shown first. For editable orders, the
                // CalculateTotal call at the end of Load replaces them with totals recomputed from
                // the rows.
                fldOrderNumber._Value = m_PurchaseOrder.PurchaseOrderNumber;
                fldReferenceNumber._Value = m_PurchaseOrder.ReferenceNumber;
                fldSupplier._ValueId = m_PurchaseOrder.PurchasedFromAccountIdFK;
                fldSupplier._Value = m_PurchaseOrder.PurchasedFromAccountName;
                fldSubTotal._Value = m_PurchaseOrder.GrandSubTotal;
                fldTaxOrTax._Value = m_PurchaseOrder.GrandTaxAmount;
                fldGrandTotal._Value = m_PurchaseOrder.GrandTotal;

                btnApprovedAndUpdateStock.Enabled = false;
                btnSave.Enabled = false;

                // Editable: Save is on, and Approve only when the stored grand total is positive.
                // Read-only: the header fields and item adding are locked, Approve is hidden, and
                // the advanced-view button is relabelled for returns, which btnAdvanceViews_Click
                // opens for closed orders.
                if (m_IsReadOnly == false)
                {
                    btnApprovedAndUpdateStock.Enabled = m_PurchaseOrder.GrandTotal > 0M;
                    btnSave.Enabled = true;
                }
                else
                {
                    fldSupplier._ReadOnly = true;
                    fldOrderNumber._ReadOnly = true;
                    fldReferenceNumber._ReadOnly = true;

                    btnAddItems.Enabled = false;
                    ddImportExport.Enabled = false;
                    btnImportItems.Enabled = false;

                    btnApprovedAndUpdateStock.Visible = false;
                    btnAdvanceViews.Text = "PURCHASE_RETURN";
                }

                // Items are fetched by ref into the order's own OrderItems list, so the loop below
                // reads the freshly loaded list.
                CClientContext.Current.LinkedPOS.GetPuchaseOrderItems(m_PurchaseOrder.PurchaseOrderIdPK, ref PurchaseOrder.OrderItems);

                VMPurchaseOrderItemsPurchased purchaseOrderItemPurchased = null;
                int orderItemCount = PurchaseOrder.OrderItems.Count;

                GridPurchaseOrderItems.BeginUpdate();
                for (int i = 0; i < orderItemCount; i++)
                {
                    purchaseOrderItemPurchased = PurchaseOrder.OrderItems[i];
                    // Editable rows are re-derived before display. The tax-inclusive check is true
                    // when the stored flags are PurchasedPriceInclusiveTaxes alone or combined
                    // with PriceInclusiveTaxes. The unit price is reset to the last entered price,
                    // discount, tax and net are zeroed, and ProcessPurchaseOrderItem recomputes
                    // them. Read-only rows are shown exactly as stored.
                    if (m_IsReadOnly == false)
                    {
                        purchaseOrderItemPurchased.IsPriceInclusiveTaxes =
                            (purchaseOrderItemPurchased.PriceInclusiveTaxes == (int)enPriceInclusiveTaxes.PurchasedPriceInclusiveTaxes
                            || purchaseOrderItemPurchased.PriceInclusiveTaxes == (int)(enPriceInclusiveTaxes.PurchasedPriceInclusiveTaxes | enPriceInclusiveTaxes.PriceInclusiveTaxes));
                                             
                        purchaseOrderItemPurchased.PricePerUnit = purchaseOrderItemPurchased.EditedPricePerUnit;
                        purchaseOrderItemPurchased.PriceDiscountAmount = 0M;
                        purchaseOrderItemPurchased.PriceTaxableAmount = purchaseOrderItemPurchased.EditedPricePerUnit;
                        purchaseOrderItemPurchased.PriceTaxAmount = 0M;
                        purchaseOrderItemPurchased.PriceNetPerUnit = 0M;
                        purchaseOrderItemPurchased.ProcessPurchaseOrderItem();
                    }
                    
                    // Adds the row, or updates it if the map already holds one for this item, and
                    // records the item-to-row link.
                    GridPurchaseOrderItems.AddUpdatePurchaseOrderItem(purchaseOrderItemPurchased, m_PurchaseOrderItemRowMap, m_IsReadOnly);
                }
                GridPurchaseOrderItems.EndUpdate();
            }

            GridPurchaseOrderItems.AddFilters();

            // Read-only orders keep the stored totals shown above; only editable ones are
            // recomputed from the grid.
            if(m_IsReadOnly == false)
            {
                CalculateTotal();
            }

            // Saved form settings are restored last, after the columns exist; FormClosing stores
            // them again.
            FormsManager.ApplyFormProperties(this.GetType(), this);
        }

        /// <summary>
        /// Runs on every close path, including after approval and after the terminal or return
        /// views set DialogResult.
        /// </summary>
        private void PurchaseOfflineDialogNew_FormClosing(object sender, FormClosingEventArgs e)
        {
            FormsManager.SaveFormProperties(this.GetType(), this);
        }

        private void fldSupplier__OnBrowseClick(BrowseField _Field)
        {
            // The lookup starts from the static supplier filters. On OK those filters are kept for
            // the next lookup, and the field receives the chosen account's name and id. Save and
            // Approve later copy that id into both the account id and the license id of the order.
            if (_Field == null)
                return;

            using (AllSupplierLookupDialog dlg = new AllSupplierLookupDialog() { _Filters = m_SuppliersFilters, _SelectedFilter = m_SuppliersSelectedFilter })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    m_SuppliersFilters = dlg._Filters;
                    m_SuppliersSelectedFilter = dlg._SelectedFilter;

                    fldSupplier._Value = dlg.Account.AccountName;
                    fldSupplier._ValueId = dlg.Account.AccountIdPK;
                }
            }
        }

        /// <summary>
        /// Both total fields keep the grand total equal to subtotal plus tax; for example, 150.00 +
        /// 22.50 gives 172.50.
        /// </summary>
        private void fldSubTotal__OnValueChanged(object _NumericBox, decimal _NewValue)
        {
            fldGrandTotal._Value = fldSubTotal._Value + fldTaxOrTax._Value;
        }

        private void fldTaxOrTax__OnValueChanged(object _NumericBox, decimal _NewValue)
        {
            fldGrandTotal._Value = fldSubTotal._Value + fldTaxOrTax._Value;
        }

        private void btnAddItems_Click(object sender, EventArgs e)
        {
            // Multi-select lookup of sellable items that also allows creating a new item. The
            // filters persist in the static fields only after OK.
            using (ItemLookupDialog dlg = new ItemLookupDialog()
            {
                _Filters = m_ItemsFilters,
                _SelectedFilter = m_ItemsSelectedFilter,
                _AllowMultipleRowSection = true,
                _AllowAddingNewItem = true,
                _ItemType = enItemType.SellableItem
            })
            {
                if (dlg.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                    return;

                m_ItemsFilters = dlg._Filters;
                m_ItemsSelectedFilter = dlg._SelectedFilter;

                // Selected items are appended to the grid and the map. Save is enabled once at
                // least one mapped item exists, and totals are recomputed.
                GridPurchaseOrderItems.AddItemsToPurchaseOrder(m_PurchaseOrderItemRowMap, dlg._SelectedItemsList, m_IsReadOnly);

                btnSave.Enabled = m_PurchaseOrderItemRowMap.Count > 0;
                CalculateTotal();
            }
        }

        private void btnImportItems_Click(object sender, EventArgs e)
        {
            // Step 1 collects the source kind, file path and matching options. Cancelling it
            // returns before anything changes.
            string fileExportSourceType = "";
            string filePath = "";
            bool findItemByItemCode = false;
            bool findItemByItemName = false;
            bool includeItemsWithZeroQuantity = false;
            bool mergeRepeatedItems = false;

            using (ImportPurchaseOrderItemsStep1Dialog dlg = new ImportPurchaseOrderItemsStep1Dialog())
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;

                fileExportSourceType = dlg.SelectedSourceType;
                filePath = dlg.SelectedFileName;
                findItemByItemCode = dlg.FindItemByItemCode;
                findItemByItemName = dlg.FindItemByItemName;
                includeItemsWithZeroQuantity = dlg.IncludeItemsWithZeroQuantity;
                mergeRepeatedItems = dlg.MergeRepeatedItems;
            }

            List<VMItem> vmItemsList = null;

            // The step 2 dialog is chosen by comparing the source kind case-insensitively with
            // CSV_FILE, TEXT_FILE and EXCEL_SHEET. Its item list is taken whatever result the
            // dialog closes with. No step 2 runs when the file does not exist or the kind matches
            // none of the three.
            if (File.Exists(filePath))
            {
                if (string.Compare(fileExportSourceType, "CSV_FILE", true) == 0)
                {
                    using (ImportPurchaseOrderItemsFromCSVFileDialog step2Dlg = new ImportPurchaseOrderItemsFromCSVFileDialog()
                    {
                        SelectedSourceType = fileExportSourceType,
                        SelectedFileName = filePath,
                        FindItemByItemCode = findItemByItemCode,
                        FindItemByItemName = findItemByItemName,
                        IncludeItemsWithZeroQuantity = includeItemsWithZeroQuantity,
                        MergeRepeatedItems = mergeRepeatedItems
                    })
                    {
                        step2Dlg.ShowDialog(this);
                        vmItemsList = step2Dlg._ItemsList;
                    }
                }
                else if (string.Compare(fileExportSourceType, "TEXT_FILE", true) == 0)
                {
                    using (ImportPurchaseOrderItemsFromTextFileDialog step2Dlg = new ImportPurchaseOrderItemsFromTextFileDialog()
                    {
                        SelectedSourceType = fileExportSourceType,
                        SelectedFileName = filePath,
                        FindItemByItemCode = findItemByItemCode,
                        FindItemByItemName = findItemByItemName,
                        IncludeItemsWithZeroQuantity = includeItemsWithZeroQuantity,
                        MergeRepeatedItems = mergeRepeatedItems
                    })
                    {
                        step2Dlg.ShowDialog(this);
                        vmItemsList = step2Dlg._ItemsList;
                    }
                }
                else if (string.Compare(fileExportSourceType, "EXCEL_SHEET", true) == 0)
                {
                    using (ImportPurchaseOrderItemsFromExcelSheetDialog step2Dlg = new ImportPurchaseOrderItemsFromExcelSheetDialog()
                    {
                        SelectedSourceType = fileExportSourceType,
                        SelectedFileName = filePath,
                        FindItemByItemCode = findItemByItemCode,
                        FindItemByItemName = findItemByItemName,
                        IncludeItemsWithZeroQuantity = includeItemsWithZeroQuantity,
                        MergeRepeatedItems = mergeRepeatedItems
                    })
                    {
                        step2Dlg.ShowDialog(this);
                        vmItemsList = step2Dlg._ItemsList;
                    }
                }                               
            }
            // Import replaces the current rows: the map and the grid are emptied before the
            // imported items are added.
            m_PurchaseOrderItemRowMap.Clear();
            GridPurchaseOrderItems.Rows.Clear();
            GridPurchaseOrderItems.AddItemsToPurchaseOrder(m_PurchaseOrderItemRowMap, vmItemsList, m_IsReadOnly);

            btnSave.Enabled = m_PurchaseOrderItemRowMap.Count > 0;
            CalculateTotal();
        }

        #region Item Level Functions
        private void GridPurchaseOrderItems_CellMouseUp(object sender, iGCellMouseUpEventArgs e)
        {
            // Read-only orders have no delete column, so column 0 there is a data column;
            // returning first keeps a click on it from deleting a row.
            if (m_IsReadOnly == true)
                return;

            // A mouse-up on the delete column removes that row's item from the grid and the map,
            // then totals are rebuilt without it.
            if (e.ColIndex == CELL_INDEX_DEL)
            {
                GridPurchaseOrderItems.RemoveItemFromPurchaseOrder(m_PurchaseOrderItemRowMap, e);
                CalculateTotal();
            }
        }

        /// <summary>
        /// Bulk edits skip per-cell recalculation in the handler below; totals are recomputed once
        /// here when the bulk update ends.
        /// </summary>
        private void GridPurchaseOrderItems_OnBulkUpdateCompleted()
        {
            CalculateTotal();
        }

        private void GridPurchaseOrderItems_OnCellValueChanged(object sender, iGAfterCommitEditEventArgs e)
        {
            // The grid helper applies the edit to the row's item, and then totals are rebuilt from
            // all rows.
            GridPurchaseOrderItems.CellValueChanged_Handler(e, m_PurchaseOrderItemRowMap, m_IsReadOnly);
            CalculateTotal();
        }

        private void GridPurchaseOrderItems_OnCellCheckStateChanged(object sender, iGAfterCommitEditEventArgs e)
        {
            // The row's Tag carries its order item; rows without one are ignored.
            int rowIndex = e.RowIndex;
            int colIndex = e.ColIndex;

            VMPurchaseOrderItemsPurchased purchaseOrderItemPurchased = GridPurchaseOrderItems.Rows[rowIndex].Tag as VMPurchaseOrderItemsPurchased;
            if (purchaseOrderItemPurchased == null)
                return;

            // Repricing starts from the entered unit price, so toggling the flag works from that
            // price and not from a previously derived one. The new check value, with false as the
            // ToBoolean fallback, sets the flag; the item recomputes, and the same row is updated
            // in place.
            purchaseOrderItemPurchased.PricePerUnit = purchaseOrderItemPurchased.EditedPricePerUnit;
            purchaseOrderItemPurchased.IsPriceInclusiveTaxes = GridPurchaseOrderItems.Rows[rowIndex].Cells[colIndex].Value.ToBoolean(false).Value; ;

            purchaseOrderItemPurchased.ProcessPurchaseOrderItem();
            GridPurchaseOrderItems.AddUpdatePurchaseOrderItem(purchaseOrderItemPurchased,
                m_PurchaseOrderItemRowMap,
                m_IsReadOnly,
                GridPurchaseOrderItems.Rows[rowIndex]);

            CalculateTotal();
        }

        private void GridPurchaseOrderItems_OnBulkUpdateCellValueChanged(object sender, iGAfterCommitEditEventArgs e)
        {
            // Applies each bulk edit to its item without recomputing totals; OnBulkUpdateCompleted
            // does that once at the end.
            GridPurchaseOrderItems.CellValueChanged_Handler(e, m_PurchaseOrderItemRowMap, m_IsReadOnly);
        }

        private void btnOptions_PrintGrid_Click(object sender, EventArgs e)
        {
            // The heading text becomes the grid title, so the preview and the export carry it.
            GridPurchaseOrderItems.Title = lblHeading.Text;
            GridPurchaseOrderItems.PrintPreview();
        }

        private void btnOptions_ExportToExcel_Click(object sender, EventArgs e)
        {
            GridPurchaseOrderItems.Title = lblHeading.Text;
            GridPurchaseOrderItems.ExportToExcel();
        }

        #endregion

        #region Save/Approve Functions

        private void CalculateTotal()
        {
            // Every aggregate is zeroed first, so repeated calls never accumulate. Discounts,
            // order-level tax and expenses stay zero throughout.
            m_PurchaseOrder.PurchasedQuantity = 0M;

            m_PurchaseOrder.ItemsSubTotal = 0M;
            m_PurchaseOrder.ItemsDiscountAmount = 0M;
            m_PurchaseOrder.ItemsTaxableSubTotal = 0M;
            m_PurchaseOrder.ItemsTaxAmount = 0M;
            m_PurchaseOrder.ItemsTotal = 0M;

            m_PurchaseOrder.OrderSubTotal = 0M;
            m_PurchaseOrder.OrderCustomerDiscountAmount = 0M;
            m_PurchaseOrder.OrderDiscountAmount = 0M;
            m_PurchaseOrder.OrderTaxableSubTotal = 0M;
            m_PurchaseOrder.OrderTaxAmount = 0M;
            m_PurchaseOrder.OrderExpensesAmount = 0M;
            m_PurchaseOrder.OrderTotal = 0M;

            m_PurchaseOrder.GrandSubTotal = 0M;
            m_PurchaseOrder.GrandDiscountAmount = 0M;
            m_PurchaseOrder.GrandTaxableSubTotal = 0M;
            m_PurchaseOrder.GrandTaxAmount = 0M;
            m_PurchaseOrder.GrandExpensesAmount = 0M;
            m_PurchaseOrder.GrandTotal = 0M;

            VMPurchaseOrderItemsPurchased purchaseOrderItem = null;
            int rowCount = GridPurchaseOrderItems.Rows.Count;
            // Only rows tagged with an order item count. Example: rows with subtotals 100 and 50
            // and taxes 15 and 7.50 give an ItemsSubTotal of 150 and an ItemsTaxAmount of 22.50,
            // and ItemsTotal is the sum of the two item totals.
            for (int rowIndex = 0; rowIndex < rowCount; rowIndex++)
            {
                purchaseOrderItem = GridPurchaseOrderItems.Rows[rowIndex].Tag as VMPurchaseOrderItemsPurchased;

                if (purchaseOrderItem != null)
                {
                    m_PurchaseOrder.PurchasedQuantity += purchaseOrderItem.PurchasedQuantity;

                    m_PurchaseOrder.ItemsSubTotal += purchaseOrderItem.ItemSubTotal;
                    m_PurchaseOrder.ItemsDiscountAmount = 0M;
                    m_PurchaseOrder.ItemsTaxableSubTotal += purchaseOrderItem.ItemSubTotal;
                    m_PurchaseOrder.ItemsTaxAmount += purchaseOrderItem.ItemTotalTax;
                    m_PurchaseOrder.ItemsTotal += purchaseOrderItem.ItemTotal;
                }
            }

            m_PurchaseOrder.OrderSubTotal = m_PurchaseOrder.ItemsSubTotal;
            m_PurchaseOrder.OrderCustomerDiscountAmount = 0M;
            m_PurchaseOrder.OrderDiscountAmount = 0M;
            m_PurchaseOrder.OrderTaxableSubTotal = m_PurchaseOrder.ItemsTaxableSubTotal;
            m_PurchaseOrder.OrderTaxAmount = 0M;
            m_PurchaseOrder.OrderTotal = m_PurchaseOrder.ItemsTotal;

            // Grand values are rounded to the amount precision. Continuing the example with 2
            // digits: GrandSubTotal 150.00, GrandDiscountAmount 0, GrandTaxableSubTotal 150.00,
            // GrandTaxAmount 22.50 and GrandTotal 172.50. The grand total is built from the
            // subtotal and tax, not from ItemsTotal.
            m_PurchaseOrder.GrandSubTotal = Math.Round(m_PurchaseOrder.ItemsSubTotal, CLocale.DigitsAfterDecimalInAmount);
            m_PurchaseOrder.GrandDiscountAmount = Math.Round(m_PurchaseOrder.ItemsDiscountAmount + m_PurchaseOrder.OrderCustomerDiscountAmount + m_PurchaseOrder.OrderDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
            m_PurchaseOrder.GrandTaxableSubTotal = Math.Round(m_PurchaseOrder.GrandSubTotal - m_PurchaseOrder.GrandDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
            m_PurchaseOrder.GrandTaxAmount = Math.Round(m_PurchaseOrder.ItemsTaxAmount + m_PurchaseOrder.OrderTaxAmount, CLocale.DigitsAfterDecimalInAmount);
            m_PurchaseOrder.GrandTotal = Math.Round(m_PurchaseOrder.GrandTaxableSubTotal + m_PurchaseOrder.GrandTaxAmount, CLocale.DigitsAfterDecimalInAmount);

            // The fields and the Approve button are updated through CUtility.InvokeUIMethod.
            // Approve is enabled only while the backend reports the order open and the subtotal is
            // above zero; otherwise its state is left unchanged.
            CUtility.InvokeUIMethod(this, delegate
            {
                fldSubTotal._Value = m_PurchaseOrder.GrandSubTotal;
                fldTaxOrTax._Value = m_PurchaseOrder.GrandTaxAmount;
                fldGrandTotal._Value = m_PurchaseOrder.GrandTotal;

                if (CClientContext.Current.LinkedPOS.IsPurchaseOrderOpen(m_PurchaseOrder.PurchaseOrderIdPK) == enReturnCode.IsPurchaseOrderOpen)
                {
                    btnApprovedAndUpdateStock.Enabled = fldSubTotal._Value > 0M;
                }
            });

            // Any recalculation marks the order as changed, which blocks printing of New orders
            // until they are saved.
            m_IsDirty = true;
        }

        private void btnApprovedAndUpdateStock_Click(object sender, EventArgs e)
        {
            // Order number and supplier must be filled, and no audit may be pending, before
            // approval starts. Only the order number field gets focus on failure.
            if (string.IsNullOrWhiteSpace(fldOrderNumber._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldOrderNumber._LabelDisplayText));
                fldOrderNumber.Focus();
                return;
            }

            if (string.IsNullOrWhiteSpace(fldSupplier._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED", "Please select {0}."), fldSupplier._LabelDisplayText));
                return;
            }

            if (CClientContext.Current.LinkedPOS.IsPendingAuditExists())
            {
                Msg.Err(CLocale.GetTextByName("ERR_PENDING_AUDIT", "Pending Audit found. Please finalize the Audit and then try again."));
                return;
            }
            
            // lRetCode and bContinue are written inside the background task below and read after
            // the wait dialog call returns.
            enReturnCode lRetCode = enReturnCode.Success;

            // Status before approval. The error paths of the switch below restore it, since
            // approval sets Closed before posting.
            enPurchaseOrderStatus currentOrderStatus = (enPurchaseOrderStatus)m_PurchaseOrder.PurchaseOrderStatusIdFK;
            // The open check and every change to the order happen under the shared lock. If the
            // order is no longer open, both buttons are disabled and nothing is changed.
            lock (SyncLocker)
            {
                if (CClientContext.Current.LinkedPOS.IsPurchaseOrderOpen(m_PurchaseOrder.PurchaseOrderIdPK) != enReturnCode.IsPurchaseOrderOpen)
                {
                    btnApprovedAndUpdateStock.Enabled = false;
                    btnSave.Enabled = false;
                    Msg.Err(CLocale.GetTextByName("ERR_ORDER_CANNOT_APPROVE", "The order cannot be approved."));
                    return;
                }

                // The supplier id serves as both the license id and the account id; the credit
                // check below uses the license id.
                m_PurchaseOrder.PurchasedFromLicenseId = fldSupplier._ValueId.ToString();
                m_PurchaseOrder.PurchasedFromAccountIdFK = fldSupplier._ValueId.ToString();
                m_PurchaseOrder.PurchasedFromAccountName = fldSupplier._Value;
                m_PurchaseOrder.PurchaseOrderNumber = fldOrderNumber._Value;
                m_PurchaseOrder.ReferenceNumber = fldReferenceNumber._Value;
                m_PurchaseOrder.GrandSubTotal = fldSubTotal._Value;
                m_PurchaseOrder.GrandTaxAmount = fldTaxOrTax._Value;
                m_PurchaseOrder.GrandTotal = fldGrandTotal._Value;

                m_PurchaseOrder.OrderTypeIdFK = (int)enOrderType.Retail;
                m_PurchaseOrder.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
                m_PurchaseOrder.SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
                m_PurchaseOrder.StartEndOfDayId = CRuntimeSettings.StartEndOfDayId;

                // OrderItems is rebuilt from the visible rows each time. Every row is marked Add,
                // numbered from 1 in grid order, and given a StockInShop equal to its purchased
                // quantity; for example, the third row gets SerialNumber 3.
                m_PurchaseOrder.OrderItems.Clear();
                StringBuilder sbNoExternalCodeItems = new StringBuilder();
                // When the PRAL integration is enabled, the backend fills this case-insensitive
                // map with items that lack an external code. Otherwise it stays empty and no item
                // is flagged.
                var allItems = new Dictionary<string, VMItem>(StringComparer.OrdinalIgnoreCase);
                if (CIntegrationManager.INSTANCE?.PRAL?.Enabled == true)
                {
                    CClientContext.Current.LinkedPOS.GetItemsWithoutExternalCode(ref allItems);
                }
                
                int rowCount = GridPurchaseOrderItems.Rows.Count;
                for (int rowIndex = 0; rowIndex < rowCount; rowIndex++)
                {
                    VMPurchaseOrderItemsPurchased purchaseOrderItemPurchased = GridPurchaseOrderItems.Rows[rowIndex].Tag as VMPurchaseOrderItemsPurchased;
                    if (purchaseOrderItemPurchased != null)
                    {
                        // New Record
                        purchaseOrderItemPurchased.Action = enAction.Add;
                        purchaseOrderItemPurchased.SerialNumber = rowIndex + 1;
                        purchaseOrderItemPurchased.PriceDiscountAmount = 0M;
                        purchaseOrderItemPurchased.PurchaseOrderIdFK = m_PurchaseOrder.PurchaseOrderIdPK;
                        purchaseOrderItemPurchased.StockInShop = purchaseOrderItemPurchased.PurchasedQuantity;
                        m_PurchaseOrder.OrderItems.Add(purchaseOrderItemPurchased);

                        if (allItems.ContainsKey(purchaseOrderItemPurchased.ItemIdFK))
                        {
                            sbNoExternalCodeItems.AppendLine(string.Format("{0}, {1}",
                                allItems[purchaseOrderItemPurchased.ItemIdFK].ItemCode ?? "",
                                allItems[purchaseOrderItemPurchased.ItemIdFK].ItemName ?? ""));
                        }
                    }
                }

                // Flagged items are listed one per line as code and name in a log dialog, and
                // approval stops before payment with the order status unchanged.
                if (sbNoExternalCodeItems.Length > 0)
                {
                    using (var alert = new ViewLogDialog
                    {
                        LogText =
                            "Following items do not have External Code. Cannot be purchased." + Environment.NewLine +
                            sbNoExternalCodeItems.ToString()
                    })
                    {
                        alert.ShowDialog(this);
                        return;
                    }
                }
                    #region Payment

                    // Payment defaults to cash for the full grand total. The user may change the
                    // mode and the amount, including setting it to zero. Cancelling the dialog
                    // aborts the approval.
                    using (PaymentReceiptDialog dlg1 = new PaymentReceiptDialog())
                {
                    dlg1.PaymentReceiptMode = enPaymentReceiptMode.Payment;
                    dlg1.PaymentInfo.PaymentMode = (int)enPaymentMode.Cash;
                    dlg1.PaymentInfo.PaidToOrReceiptFromId = fldSupplier._ValueId.ToString();
                    dlg1.PaymentInfo.PaidToOrReceiptFromName = fldSupplier._Value;

                    dlg1.PaymentInfo.DueAmount = PurchaseOrder.GrandTotal;
                    dlg1.PaymentInfo.SettledAmount = PurchaseOrder.GrandTotal;

                    dlg1.AllowChangingPaidAmount = true;
                    dlg1.AllowChangingPaymentMode = true;
                    dlg1.AllowZeroPaidAmount = true;
                    
                    dlg1.PaymentInfo.OfficeId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
                    dlg1.PaymentInfo.SaleDeskId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
                    dlg1.PaymentInfo.StartEndOfDayId = CRuntimeSettings.StartEndOfDayId;
                    dlg1.PaymentInfo.UserId = CClientContext.Current.LinkedPOS.CurrentUser.UserId;

                    if (dlg1.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }

                    // A walk-in supplier must be paid in full; settling less than the grand total
                    // is refused before the payment is attached to the order.
                    if ((string.Compare(m_PurchaseOrder.PurchasedFromAccountIdFK, POSConstants.ACCOUNT_Walk_In_Supplier.AccountIdPK, true) == 0) &&
                        (dlg1.PaymentInfo.SettledAmount < m_PurchaseOrder.GrandTotal))
                    {
                        Msg.Err(CLocale.GetTextByName("CREDIT_PURCHASE_SUPPLIER_EMPTY", "Credit purchase should be from known supplier. Please select supplier."));
                        return;
                    }

                    m_PurchaseOrder.PaymentInfo = dlg1.PaymentInfo;
                }
                #endregion

                // Header totals are taken again from the displayed fields, with the taxable
                // subtotal equal to the subtotal and the discount at zero. The paid amount is
                // taken from the settled payment.
                m_PurchaseOrder.GrandSubTotal = fldSubTotal._Value;
                m_PurchaseOrder.GrandDiscountAmount = 0M;
                m_PurchaseOrder.GrandTaxableSubTotal = fldSubTotal._Value;
                m_PurchaseOrder.GrandTaxAmount = fldTaxOrTax._Value;
                m_PurchaseOrder.GrandTotal = fldGrandTotal._Value;

                m_PurchaseOrder.PaidAmount = m_PurchaseOrder.PaymentInfo.SettledAmount;

                m_PurchaseOrder.OrderTypeIdFK = (int)enOrderType.Retail;
                // Status is set to Closed before posting; the switch restores currentOrderStatus
                // if posting returns an error code.
                currentOrderStatus = (enPurchaseOrderStatus)m_PurchaseOrder.PurchaseOrderStatusIdFK;
                m_PurchaseOrder.PurchaseOrderStatusIdFK = (int)enPurchaseOrderStatus.Closed;

                m_PurchaseOrder.CompletedByUserProfileId = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                m_PurchaseOrder.CompletedByUserId = CClientContext.Current.LinkedPOS.CurrentUser.UserUUID;
                m_PurchaseOrder.CompletedOnDateTime = CDT.GetCurrentDateTime();
                m_PurchaseOrder.CompletedByUserName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;

                #region Checking Credit Limit

                bool bContinue = true;
                VMAccountStatement accountStatment = null;
                // The credit check and the posting run on a background task. The wait dialog shown
                // after it is hidden by the task, and UI work inside the task goes through
                // CUtility.InvokeUIMethod.
                Task.Run(() =>
                {
                    // The credit check runs only for a partial payment with credit-limit
                    // validation on. A statement is fetched unless the license id is empty or
                    // equals the walk-in customer account.
                    if ((m_PurchaseOrder.PaidAmount < m_PurchaseOrder.GrandTotal) &&
                        (CRuntimeSettings.EnableCustomerCreditLimitValidation == true))
                    {
                        if ((accountStatment == null) &&
                            (!string.IsNullOrWhiteSpace(m_PurchaseOrder.PurchasedFromLicenseId)) &&
                            (string.Compare(m_PurchaseOrder.PurchasedFromLicenseId, POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, true) != 0))
                        {
                            CClientContext.Current.LinkedPOS.GetAccountStatement(new string[] { m_PurchaseOrder.PurchasedFromLicenseId }, ref accountStatment);
                        }
                        if (accountStatment != null)
                        {
                            // The balance is debits minus credits, minus the unpaid part of this
                            // order. Example: debits 100, credits 500, grand total 800, paid 500
                            // gives (100 - 500) - 300 = -700; with a credit limit of 500, 700 >
                            // 500 and the purchase is rejected. A null or non-positive limit, or a
                            // balance of zero or more, never rejects.
                            decimal creditOrDebitBalance = (accountStatment.Debits - accountStatment.Credits) - (m_PurchaseOrder.GrandTotal - m_PurchaseOrder.PaidAmount);
                            VMAccounts oAccount = null;
                            CClientContext.Current.LinkedPOS.GetAccount(m_PurchaseOrder.PurchasedFromLicenseId, ref oAccount);
                            if ((oAccount != null) &&
                                (oAccount.CreditLimit != null) &&
                                (oAccount.CreditLimit > 0M) &&
                                (creditOrDebitBalance < 0M) &&
                                (Math.Abs(creditOrDebitBalance) > oAccount.CreditLimit))
                            {
                                // On rejection the wait dialog is hidden here, because returning
                                // before the try block skips its finally. bContinue set to false
                                // stops the return code from being evaluated.
                                CUtility.InvokeUIMethod(this, delegate
                                {
                                    WaitDialog.HideWaitDialog();

                                });

                                bContinue = false;

                                CUtility.InvokeUIMethod(this, delegate
                                {
                                    Msg.Err(string.Format(CLocale.GetTextByName("ERR_CREDIT_LIMIT_REACHED", "Credit limit {0} reached. Transaction rejected."), CFormatHelper.FormatNumber(oAccount.CreditLimit.Value, CLocale.DigitsAfterDecimalInAmount)));
                                });

                                return;
                            }
                        }
                    }

                    try
                    {
                        // The finally hides the wait dialog whether posting succeeds or throws.
                        lRetCode = CClientContext.Current.LinkedPOS.PostOfflinePurchase(m_PurchaseOrder);
                    }
                    finally
                    {
                        CUtility.InvokeUIMethod(this, delegate
                        {
                            WaitDialog.HideWaitDialog();

                        });
                    }

                });

                WaitDialog.ShowWaitDialog(
                    CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."),
                    CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."));
                #endregion

                if (bContinue == false)
                {
                    return;
                }

                switch (lRetCode)
                {
                    // Success marks the list for refresh, notifies OnOKDialog subscribers and
                    // closes the form.
                    case enReturnCode.Success:
                        #region SUCCESS

                        this.RefreshList = true;

                        if (this.OnOKDialog != null)
                            this.OnOKDialog();

                        this.Close();
                        break;
                    #endregion

                    // The two validation codes restore the prior status and focus the field
                    // concerned, without a message.
                    case enReturnCode.ErrPaymentPONoSupplier:
                        #region ErrPaymentPONoSupplier
                        {
                            m_PurchaseOrder.PurchaseOrderStatusIdFK = (int)currentOrderStatus;
                            fldSupplier.Focus();
                        }

                        break;
                    #endregion

                    case enReturnCode.ErrPaymentPONoOrderNumber:
                        #region ErrPaymentPONoOrderNumber
                        {
                            m_PurchaseOrder.PurchaseOrderStatusIdFK = (int)currentOrderStatus;
                            fldOrderNumber.Focus();
                        }

                        break;
                    #endregion

                    default:
                        #region Default
                        {
                            m_PurchaseOrder.PurchaseOrderStatusIdFK = (int)currentOrderStatus;
                            // Other codes restore the status and look up the message mapped for
                            // the current language and code. If the map returns its generic
                            // unknown-error text, the localized code name is shown alone.
                            // Otherwise the code name is localized with the mapped text as
                            // fallback.
                            string s = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, lRetCode];
                            if (string.Compare(s, "Unknown error occurred.", true) == 0)
                            {
                                Msg.Err(CLocale.GetTextByName(lRetCode.ToString()));
                                return;
                            }

                            Msg.Err(CLocale.GetTextByName(lRetCode.ToString(), s));
                        }

                        break;
                        #endregion
                }
            }
        }

        private void btnAdvanceViews_Click(object sender, EventArgs e)
        {
            // Needs a known status and no pending audit. An open order goes to the purchase
            // terminal window with the same order and mode, and a closed one goes to the return
            // dialog; any other status does nothing.
            if (!m_PurchaseOrder.PurchaseOrderStatusIdFK.HasValue)
                return;

            if (CClientContext.Current.LinkedPOS.IsPendingAuditExists())
            {
                Msg.Err(CLocale.GetTextByName("ERR_PENDING_AUDIT", "Pending Audit found. Please finalize the Audit and then try again."));
                return;
            }

            if (CClientContext.Current.LinkedPOS.IsPurchaseOrderOpen(m_PurchaseOrder.PurchaseOrderIdPK) == enReturnCode.IsPurchaseOrderOpen)
            {
                // Before the order is handed over, its grand total is set to the displayed
                // subtotal.
                m_PurchaseOrder.GrandTotal = fldSubTotal._Value;

                using (PurchaseTerminalWindow dialog = new PurchaseTerminalWindow())
                {
                    dialog.PurchaseOrder = PurchaseOrder;
                    dialog.ObjectMode = this.m_ObjectMode;
                    dialog.ShowDialog(this);

                    // Setting DialogResult ends this form when it is shown modally. For the
                    // terminal window this always happens once it closes; for returns, only when
                    // the return dialog did not end with Cancel.
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
            else if (m_PurchaseOrder.PurchaseOrderStatusIdFK.Value == (int)enPurchaseOrderStatus.Closed)
            {
                using (PurchaseOrderReturnDialog dialog = new PurchaseOrderReturnDialog())
                {
                    dialog.PurchaseOrder = m_PurchaseOrder;
                    if (dialog.ShowDialog(this) != System.Windows.Forms.DialogResult.Cancel)
                    {
                        base.DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                }
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Print needs the same order number and supplier checks as Save.
            if (string.IsNullOrWhiteSpace(fldOrderNumber._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldOrderNumber._LabelDisplayText));
                fldOrderNumber.Focus();
                return;
            }

            if (string.IsNullOrWhiteSpace(fldSupplier._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED", "Please select {0}."), fldSupplier._LabelDisplayText));
                return;
            }

            // An unsaved change blocks printing only while the order is in New status; other
            // statuses print the in-memory order as it stands.
            if (m_IsDirty == true)
            {
                if (m_PurchaseOrder.PurchaseOrderStatusIdFK.Value == (int)enPurchaseOrderStatus.New)
                {
                    Msg.Warn(CLocale.GetTextByName("WARN_SAVE_BEFORE_PRINT", "Please save changes and then try to print."));
                    return;
                }
            }
            // The paid amount is zeroed on the order before printing, and an audit entry records
            // the printed report with the heading and the order number.
            m_PurchaseOrder.PaidAmount = 0M;

            string formHeading = CLocale.GetTextByName("PURCHASE_ORDER", "Purchase Order");
            CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
            {
                AuditIdPK = Guid.NewGuid().ToString(),
                ActionDate = CDT.GetCurrentDateTime(),
                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                AuditEntity = "BACKOFFICE",
                Actions = "REPORT_PRINTED",
                Description = string.Format("{0} - {1}", formHeading, fldOrderNumber._Value),
            });

            CReportManagerEx.PrintPurchaseOrder(m_PurchaseOrder, this);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(fldOrderNumber._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldOrderNumber._LabelDisplayText));
                fldOrderNumber.Focus();
                return;
            }

            if (string.IsNullOrWhiteSpace(fldSupplier._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED", "Please select {0}."), fldSupplier._LabelDisplayText));
                return;
            }

            // Saving is refused unless the backend reports the order open.
            if (CClientContext.Current.LinkedPOS.IsPurchaseOrderOpen(m_PurchaseOrder.PurchaseOrderIdPK) != enReturnCode.IsPurchaseOrderOpen)
            {
                Msg.Err(CLocale.GetTextByName("ORDER_NOT_OPEN", "Oder not open."));
                return;
            }
            
            // For a new order, a number already used by a stored offline order is replaced by a
            // fresh temporary number, shown in the field and copied to the order. Creation stamps
            // are set only here; since a successful save switches the mode to Edit, later saves
            // skip this block.
            if (m_ObjectMode == enObjectMode.AddNew)
            {
                if (!string.IsNullOrWhiteSpace(fldOrderNumber._Value))
                {
                    VMPurchaseOrders lPO = null;
                    CClientContext.Current.LinkedPOS.GetOfflinePurchaseOrder(ref lPO, null, fldOrderNumber._Value);
                    if (lPO != null)
                    {
                        int tmpOrderId = 0;
                        CClientContext.Current.LinkedPOS.GetTemporaryNextPurchaseOrderId(ref tmpOrderId);
                        fldOrderNumber._Value = tmpOrderId.ToString();
                        m_PurchaseOrder.PurchaseOrderNumber = fldOrderNumber._Value;
                    }
                }
                                
                m_PurchaseOrder.CreatedOnDateTime = CDT.GetCurrentDateTime();
                m_PurchaseOrder.CreatedByUserProfileId = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                m_PurchaseOrder.CreatedByUserId = CClientContext.Current.LinkedPOS.CurrentUser.UserUUID;
                m_PurchaseOrder.CreatedByUserName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
            }

            // Header fields are copied from the form; the supplier id fills both the license and
            // account ids, and the locale language is recorded on the order.
            m_PurchaseOrder.PurchasedFromLicenseId = fldSupplier._ValueId.ToString();
            m_PurchaseOrder.PurchasedFromAccountIdFK = fldSupplier._ValueId.ToString();
            m_PurchaseOrder.PurchasedFromAccountName = fldSupplier._Value;
            m_PurchaseOrder.PurchasedFromLanguageISO = CLocale.LanguageISO;
            m_PurchaseOrder.PurchaseOrderNumber = fldOrderNumber._Value;
            m_PurchaseOrder.ReferenceNumber = fldReferenceNumber._Value;
            m_PurchaseOrder.OrderTypeIdFK = (int)enOrderType.Retail; ;
            m_PurchaseOrder.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
            m_PurchaseOrder.CompletedOnDateTime = CDT.GetCurrentDateTime();
            m_PurchaseOrder.CompletedByUserProfileId = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
            m_PurchaseOrder.CompletedByUserId = CClientContext.Current.LinkedPOS.CurrentUser.UserUUID;
            m_PurchaseOrder.CreatedByUserName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;

            var tmpDateTime = CDT.GetCurrentDateTime();
            VMPurchaseOrderItemsPurchased purchaseOrderItem = null;
            m_PurchaseOrder.OrderItems.Clear();
            int rowCount = GridPurchaseOrderItems.Rows.Count;

            // The same row-to-item rebuild as in approval: each tagged row is marked Add and
            // numbered from 1, but StockInShop is not set.
            for (int rowIndex = 0; rowIndex < rowCount; rowIndex++)
            {
                purchaseOrderItem = GridPurchaseOrderItems.Rows[rowIndex].Tag as VMPurchaseOrderItemsPurchased;
                if (purchaseOrderItem != null)
                {
                    // New Record
                    purchaseOrderItem.Action = enAction.Add;
                    purchaseOrderItem.SerialNumber = rowIndex + 1;
                    purchaseOrderItem.PriceDiscountAmount = 0M;
                    purchaseOrderItem.PurchaseOrderIdFK = m_PurchaseOrder.PurchaseOrderIdPK;
                    m_PurchaseOrder.OrderItems.Add(purchaseOrderItem);

                    // The cached item's PriceInclusiveTaxes flags are synced with the row's check
                    // box and written back only when they change. Checked sets
                    // PurchasedPriceInclusiveTaxes, alone when the flags were None and OR-ed in
                    // otherwise. Unchecked removes it, leaving PriceInclusiveTaxes if present or
                    // None. Example: PriceInclusiveTaxes plus PurchasedPriceInclusiveTaxes with
                    // the box unchecked becomes PriceInclusiveTaxes.
                    var objVmItem = CAppExtensionMethods.GetAllSellableItemsAndProductsById(CClientContext.Current.LinkedPOS.Cache, purchaseOrderItem.ItemIdFK);
                    if (purchaseOrderItem.IsPriceInclusiveTaxes)
                    {
                        if (objVmItem.PriceInclusiveTaxes == (int)enPriceInclusiveTaxes.None)
                        {
                            objVmItem.PriceInclusiveTaxes = (int)enPriceInclusiveTaxes.PurchasedPriceInclusiveTaxes;
                            CClientContext.Current.LinkedPOS.UpdateItemPriceInclusiveTaxFlag(objVmItem.ItemIdPK, (enPriceInclusiveTaxes)objVmItem.PriceInclusiveTaxes);
                        }
                        else if ((objVmItem.PriceInclusiveTaxes & (int)enPriceInclusiveTaxes.PurchasedPriceInclusiveTaxes) == (int)enPriceInclusiveTaxes.None)
                        {
                            objVmItem.PriceInclusiveTaxes |= (int)enPriceInclusiveTaxes.PurchasedPriceInclusiveTaxes;
                            CClientContext.Current.LinkedPOS.UpdateItemPriceInclusiveTaxFlag(objVmItem.ItemIdPK, (enPriceInclusiveTaxes)objVmItem.PriceInclusiveTaxes);
                        }
                    }
                    else
                    {
                        if ((objVmItem.PriceInclusiveTaxes & (int)enPriceInclusiveTaxes.PurchasedPriceInclusiveTaxes) == (int)enPriceInclusiveTaxes.PurchasedPriceInclusiveTaxes)
                        {
                            if ((objVmItem.PriceInclusiveTaxes & (int)enPriceInclusiveTaxes.PriceInclusiveTaxes) == (int)enPriceInclusiveTaxes.PriceInclusiveTaxes)
                            {
                                objVmItem.PriceInclusiveTaxes = (int)enPriceInclusiveTaxes.PriceInclusiveTaxes;
                                CClientContext.Current.LinkedPOS.UpdateItemPriceInclusiveTaxFlag(objVmItem.ItemIdPK, (enPriceInclusiveTaxes)objVmItem.PriceInclusiveTaxes);
                            }
                            else
                            {
                                objVmItem.PriceInclusiveTaxes = (int)enPriceInclusiveTaxes.None;
                                CClientContext.Current.LinkedPOS.UpdateItemPriceInclusiveTaxFlag(objVmItem.ItemIdPK, (enPriceInclusiveTaxes)objVmItem.PriceInclusiveTaxes);
                            }
                        }
                    }
                }
            }

            // Totals come from the displayed fields, and the paid amount is zero on a saved,
            // unapproved order.
            m_PurchaseOrder.GrandSubTotal = fldSubTotal._Value;
            m_PurchaseOrder.GrandDiscountAmount = 0M;
            m_PurchaseOrder.GrandTaxableSubTotal = fldSubTotal._Value;
            m_PurchaseOrder.GrandTaxAmount = fldTaxOrTax._Value;
            m_PurchaseOrder.GrandTotal = fldGrandTotal._Value;            
            m_PurchaseOrder.PaidAmount = 0M;

            enReturnCode lRetCode = CClientContext.Current.LinkedPOS.SaveUpdateOfflinePurchaseOrder(this.m_PurchaseOrder);

            // On success the order switches to Edit, so the next save updates it and Print is
            // allowed again. A failure only shows an error and leaves the order dirty.
            if (lRetCode == enReturnCode.Success)
            {
                m_PurchaseOrder.Action = enAction.Edit;
                m_ObjectMode = enObjectMode.Edit;
                this.m_IsDirty = false;

                this.RefreshList = true;
            }
            else
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_SAVE_RECORD", "Error occurred while saving {0}."), this.Text));
            }
        }
        
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Cancel subscribers are notified before closing; FormClosing still saves the form
            // properties afterwards.
            if (this.OnCancelDialog != null)
                this.OnCancelDialog();

            this.Close();
        }
        #endregion
    }
}
