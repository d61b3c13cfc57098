/*
 * Drives a Windows Forms dialog that creates, edits and completes an offline purchase order and
 * lists that order's goods received notes (GRNs) on a second tab. Callers set ObjectMode and
 * PurchaseOrder before showing the form. Load then decides, from the mode and the LinkedPOS
 * open-status check, whether the item grid is editable, builds the grid columns to match, and
 * fills the header fields and rows. Items reach the grid from the lookup box (queued and drained
 * by a timer), the quick item picker or a file import, and each grid change runs CalculateTotal,
 * which rebuilds the order totals from the row tags, refreshes the summary fields and marks the
 * dialog dirty. Save writes the header and rows back into the order, syncs each item's
 * tax-inclusive flag and clears the dirty flag, which Print requires for new orders; Mark as
 * completed checks the GRNs first and then submits the completion on a background task.
 */
#region Imports
	
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using TenTec.Windows.iGridLib;

#endregion Imports

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Callers assign ObjectMode, PurchaseOrder and optionally PurchaseAutoOrder, subscribe to
    /// OnOKDialog or OnCancelDialog, and show the form. After it closes, RefreshList tells them
    /// whether a save or completion succeeded.
    /// </summary>
    public class PurchaseOfflineDialogHeadOffice : ThemedForm
    {
        #region Interface to support return value from dialog

        /// <summary>
        /// 1. Clients can specify the handler using the syntax dlg.OnOKDialog += new 
        /// OKDialog( OwnerFunction ).
        /// 2. Delegate fired when OK button is clicked.
        /// </summary>
        public event OKDialog OnOKDialog;

        /// <summary>
        /// 1, Clients can specify the handler using the syntax dlg.OnCancelDialog += new
        /// CancelDialog( OwnerFunction )
        /// 2. Delegate fired when the cancel button is clicked.
        /// </summary>
        public event CancelDialog OnCancelDialog;

        /// <summary>
        /// To create a new purchase order, set it to enObjectMode.Add.
        /// To view or edit an existing purchase order, set it to enObjectMode.Edit.
        /// </summary>
        public enObjectMode ObjectMode
        {
            get
            {
                return this.m_ObjectMode;
            }
            set
            {
                this.m_ObjectMode = value;
            }
        }

        /// <summary>
        /// Purchase order being viewed, edited or newly created. This value must be set prior to calling ShowDialog().
        /// </summary>
        public VMPurchaseOrders PurchaseOrder
        {
            get
            {
                return this.m_PurchaseOrder;
            }
            set
            {
                this.m_PurchaseOrder = value;
            }
        }

        /// <summary>
        /// Optional auto order linked to this purchase order. When it is set, a successful save
        /// marks it completed and stores it through SaveUpdatePurchaseAutoOrderOnly; when it is
        /// null, save ignores it.
        /// </summary>
        public VMPurchaseAutoOrders PurchaseAutoOrder
        {
            get
            {
                return this.m_PurchaseAutoOrder;
            }
            set
            {
                this.m_PurchaseAutoOrder = value;
            }
        }
		
        #endregion Interface to support return value from dialog

        #region Table constants

        /// <summary>
        /// Grid column index of the delete icon. It is only valid because Load adds the
        /// "DeleteRecord" image column before any data column, and only when the order is editable.
        /// On a read-only order column 0 is the item code, but CellMouseUp returns early in that
        /// case.
        /// </summary>
        public const int CELL_INDEX_DEL = 0;

        /// <summary>
        /// Status value Load compares with the IsPurchaseOrderOpen result in Edit mode; only an
        /// exact match unlocks editing.
        /// </summary>
        private const int PURCHASE_ORDER_OPEN_CODE = 129;
        /// <summary>
        /// Return code from MarkAsCompeltedOfflinePurchase that moves focus to the supplier field
        /// instead of showing a message.
        /// </summary>
        private const int RET_CODE_INVALID_SUPPLIER = -1098;
        /// <summary>
        /// Return code from MarkAsCompeltedOfflinePurchase that moves focus to the order number
        /// field instead of showing a message.
        /// </summary>
        private const int RET_CODE_INVALID_ORDER_NUMBER = -1097;

        #endregion Table constants

        #region Table constants

        /// <summary>
        /// Static, so the supplier lookup filters last chosen in any instance of this dialog are
        /// offered again the next time the lookup opens in the same process.
        /// </summary>
        static List<CFilter> m_SuppliersFilters = null;
        /// <summary>
        /// Static companion to m_SuppliersFilters: the filter that was selected in the last
        /// successful supplier lookup.
        /// </summary>
        static CSelectedFilter m_SuppliersSelectedFilter = null;

        #endregion Table constants

        /// <summary>
        /// Lookup text entered with Return waits here until the next timer tick, so typing or
        /// scanning never blocks on the cache search.
        /// </summary>
        private Queue<string> ItemsQueue = new Queue<string>();
        /// <summary>
        /// Windows Forms timer that is enabled as soon as the field is created. It ticks every 250
        /// ms on the UI thread, so the tick handler can change the grid directly.
        /// </summary>
        private Timer timerAddItem = new Timer() { Enabled = true, Interval = 250 };//250 ms
        /// <summary>
        /// Starts true, so the grid stays read-only unless Load finds Add mode or an order whose
        /// status matches PURCHASE_ORDER_OPEN_CODE. Load must set it before building columns,
        /// because the editable columns copy its value.
        /// </summary>
        private bool m_IsReadOnly = true;
        /// <summary>
        /// Supplier id, kept in step with fldSupplier._ValueId by Load, the browse lookup and
        /// SetSupplier; it is passed to the quick item picker.
        /// </summary>
        private string m_SupplierAccountIdFK = null;
        private string m_SupplierAccountName = null;
        /// <summary>
        /// These are found by name in GridGRN's toolbar during Load. ctrlTab_SelectedIndexChanged
        /// uses them, so they stay null if the toolbar has no item with that name.
        /// </summary>
        private ToolStripItem btnNew;
        private ToolStripItem btnEdit;
        /// <summary>
        /// Set true after a successful save or completion, so the caller knows its order list needs
        /// reloading.
        /// </summary>
        public bool RefreshList = false;
        /// <summary>
        /// Links each order line object to its grid row. The ExtensionMethodsPO helpers read and
        /// update it, and it is cleared together with the grid rows whenever the whole item list is
        /// replaced.
        /// </summary>
        private Dictionary<VMPurchaseOrderItemsPurchased, iGRow> m_PurchaseOrderItemRowMap =
            new Dictionary<VMPurchaseOrderItemsPurchased, iGRow>();
        /// <summary>
        /// Starts true and is set true on every CalculateTotal. Only a successful save clears it,
        /// so Print refuses a NEW order until it has been saved after its last change.
        /// </summary>
        private bool m_IsDirty = true;

        #region Constructors and Destructors

        public PurchaseOfflineDialogHeadOffice()
        {
            // Layout is set before InitializeComponent so that the controls are created under the
            // locale's layout.
            CLocale.SetLayout(this);
            InitializeComponent();

            // The delete icon is the only image in this list; the image column that Load adds for
            // deleting rows draws from this list.
            ImageList images = new ImageList()
            {
                ImageSize = new System.Drawing.Size(24, 24)
            };

            images.Images.Add(Properties.Resources.delete2_24x24);
            GridPurchaseOrderItems.ImageList = images;

            // The timer is already enabled, so the queue is polled for the whole life of the form.
            timerAddItem.Tick += new EventHandler(timerAddItems_Tick);
        }

        #endregion Constructors and Destructors

        #region Event Handler

        private void PurchaseOfflineDialogEx_Load(object sender, EventArgs e)
        {
            // In the designer there is no order or client context, so loading stops before any
            // LinkedPOS call.
            if (this.DesignMode) return;

            // The designer texts are locale keys (for example "PURCHASE_ORDER"); each one is
            // replaced by its translation, and the tooltips get the same text.
            this.Text = CLocale.GetTextByName(this.lblHeading.Text);

            this.btnAddItems.Text = btnAddItems.ToolTipText =
                CLocale.GetTextByName(this.btnAddItems.Text);
            this.ddImportExport.Text = ddImportExport.ToolTipText =
                CLocale.GetTextByName(this.ddImportExport.Text);
            this.btnImportItems.Text = btnImportItems.ToolTipText =
                CLocale.GetTextByName(this.btnImportItems.Text);
            this.btnOptions.Text = btnOptions.ToolTipText =
                CLocale.GetTextByName(this.btnOptions.Text);
            this.btnOptions_PrintGrid.Text = btnOptions_PrintGrid.ToolTipText =
                CLocale.GetTextByName(this.btnOptions_PrintGrid.Text);
            this.btnOptions_ExportToExcel.Text = btnOptions_ExportToExcel.ToolTipText =
                CLocale.GetTextByName(this.btnOptions_ExportToExcel.Text);

            // The editable state has to be settled here, before columns are added, because the
            // price, tax-inclusive and quantity columns take ReadOnly from m_IsReadOnly at the
            // moment they are created.
            if (this.m_ObjectMode == enObjectMode.Add)
            {
                m_IsReadOnly = false;

                // The delete icon column is added first, so it lands at index CELL_INDEX_DEL.
                GridPurchaseOrderItems.AddImageColumn("DeleteRecord", Cursors.Hand, false);
            }
            else if (this.m_ObjectMode == enObjectMode.Edit)
            {
                // In Edit mode the order is editable only when LinkedPOS reports the open status
                // code; any other result leaves the grid read-only and no delete column is added.
                int status = (int)CClientContext.Current.LinkedPOS.IsPurchaseOrderOpen(
                    m_PurchaseOrder.PurchaseOrderIdPK);

                if (status == PURCHASE_ORDER_OPEN_CODE)
                {
                    this.m_IsReadOnly = false;
                    GridPurchaseOrderItems.AddImageColumn("DeleteRecord", Cursors.Hand, false);
                }
            }

            // The name match ignores case. The two buttons found here are shown or hidden later
            // depending on the order status when the GRN tab is selected.
            foreach (ToolStripItem button in GridGRN.MainToolbar.Items)
            {
                if (string.Compare(button.Name, "btnNew", true) == 0)
                {
                    this.btnNew = button;
                }
                else if (string.Compare(button.Name, "btnEdit", true) == 0)
                {
                    this.btnEdit = button;
                }
            }

            // The column order set here is the grid's column order. The item code column carries a
            // Count summary, so its footer shows the number of rows.
            this.GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_CODE"),
                Key = "ItemCode",
                DataPropertyName = "ItemCode",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleLeft,
                ReadOnly = true,
                Summary = iGAggregateFunction.Count
            });

            this.GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_INTL_ITEM_CODE"),
                Key = "InternationalItemCode",
                DataPropertyName = "InternationalItemCode",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleLeft,
                ReadOnly = true
            });

            this.GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_INT_ITEM_CODE"),
                Key = "InternalItemCode",
                DataPropertyName = "InternalItemCode",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleLeft,
                ReadOnly = true
            });

            this.GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_NAME"),
                Key = "ItemName",
                DataPropertyName = "ItemName",
                Width = 200,
                TextAlignment = iGContentAlignment.MiddleLeft,
                ReadOnly = true
            });

            // Width 0 keeps the description and unit-of-measure columns in the grid without
            // visible width.
            this.GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_DESCRIPTION"),
                Key = "ItemDescription",
                DataPropertyName = "ItemDescription",
                Width = 0,
                TextAlignment = iGContentAlignment.MiddleLeft,
                ReadOnly = true
            });

            this.GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_UOM"),
                Key = "UnitOfMeasureName",
                DataPropertyName = "UnitOfMeasureName",
                Width = 0,
                TextAlignment = iGContentAlignment.MiddleLeft,
                ReadOnly = true
            });

            // The format string is "0." followed by one zero per amount decimal place; with
            // DigitsAfterDecimalInAmount = 2 it is "0.00". The column is editable only when the
            // order is, and ApplyToAllCellsButton allows bulk edits, which end in
            // OnBulkUpdateCompleted.
            this.GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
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

            // The tick box drives OnCellCheckStateChanged, which recalculates that line with tax
            // included or excluded.
            this.GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_TAX_INCL"),
                Key = "IsPriceInclusiveTaxes",
                DataPropertyName = "IsPriceInclusiveTaxes",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleCenter,
                ReadOnly = m_IsReadOnly,
                ColType = iGCellType.Check
            });

            this.GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_UNIT_TAX"),
                Key = "PriceTaxAmount",
                DataPropertyName = "PriceTaxAmount",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleRight,
                ReadOnly = true,
                DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInAmount, '0')
            });

            this.GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_UNIT_NET_PRICE"),
                Key = "PriceNetPerUnit",
                DataPropertyName = "PriceNetPerUnit",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleRight,
                ReadOnly = true,
                DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInAmount, '0')
            });

            // The quantity format uses DigitsAfterDecimalInQuantity rather than the amount digits;
            // with 3 digits it is "0.000". The Sum summary shows the total quantity in the footer.
            this.GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_PURCHASED_QUANTITY"),
                Key = "PurchasedQuantity",
                DataPropertyName = "PurchasedQuantity",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleRight,
                ReadOnly = m_IsReadOnly,
                DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInQuantity, '0'),
                ApplyToAllCellsButton = true,
                Summary = iGAggregateFunction.Sum,
            });

            this.GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_SUB_TOTAL"),
                Key = "ItemSubTotal",
                DataPropertyName = "ItemSubTotal",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleRight,
                ReadOnly = true,
                DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInAmount, '0')
            });

            this.GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_ITEM_TAXABLE_SUBTOTAL"),
                Key = "ItemTaxableSubTotal",
                DataPropertyName = "ItemTaxableSubTotal",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleRight,
                ReadOnly = true,
                DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInAmount, '0')
            });

            this.GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_TAX_VAT"),
                Key = "ItemTotalTax",
                DataPropertyName = "ItemTotalTax",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleRight,
                ReadOnly = true,
                DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInAmount, '0')
            });

            this.GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_ITEM_TOTAL"),
                Key = "ItemTotal",
                DataPropertyName = "ItemTotal",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleRight,
                ReadOnly = true,
                DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInAmount, '0')
            });

            this.GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_EXPIRY_DATE"),
                Key = "ExpiryDate",
                DataPropertyName = "ExpiryDate",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleRight,
                ReadOnly = true,
                ContentType = enGridColumnContentType.Date
            });

            this.GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_RACK"),
                Key = "ItemRack",
                DataPropertyName = "ItemRack",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleLeft,
                ReadOnly = true
            });

            // A new order gets a temporary number from LinkedPOS and a fresh GUID key. Save may
            // replace this number if it is taken by then.
            if (this.m_ObjectMode == enObjectMode.Add)
            {
                int nxtOrderID = 0;
                CClientContext.Current.LinkedPOS.GetTemporaryNextPurchaseOrderId(ref nxtOrderID);

                this.fldOrderNumber._Value = nxtOrderID.ToString();

                this.m_PurchaseOrder = new VMPurchaseOrders()
                {
                    Action = enAction.Insert,
					PurchaseOrderStatusIdFK = (int)enPurchaseOrderStatus.NEW,
                    PurchaseOrderIdPK = Guid.NewGuid().ToString(),
                    PurchaseOrderNumber = this.fldOrderNumber._Value
                };

                // With no items yet, neither completing nor saving is possible. Adding or
                // importing items re-enables Save, and CalculateTotal decides Mark as completed.
                this.btnMarkAsCompleted.Enabled = false;

                this.btnSave.Enabled = false;
            }
            else if (this.m_ObjectMode == enObjectMode.Edit)
            {
                // Edit mode requires PurchaseOrder to be set before the form loads. When it is
                // missing, the error is shown and Load stops before filters, totals and stored
                // form properties are applied.
                if (m_PurchaseOrder == null)
                {
                    Msg.Err(CLocale.GetTextByName("INVALID_PURCHASE_ORDER", "Invalid Purchase Order"));
                    return;
                }

                // From here on the order is treated as an existing record, so a save updates it
                // instead of inserting it.
                this.m_PurchaseOrder.Action = enAction.Update;

                fldOrderNumber._Value = m_PurchaseOrder.PurchaseOrderNumber;
                fldReferenceNumber._Value = m_PurchaseOrder.ReferenceNumber;
                fldSupplier._ValueId = m_SupplierAccountIdFK = m_PurchaseOrder.PurchasedFromAccountIdFK;
                fldSupplier._Value = m_SupplierAccountName = m_PurchaseOrder.PurchasedFromAccountName;
                fldTotalQuantity._Value = m_PurchaseOrder.PurchasedQuantity;
                fldSubTotal._Value = m_PurchaseOrder.GrandSubTotal;
                fldTaxOrTax._Value = m_PurchaseOrder.GrandTaxAmount;
                fldGrandTotal._Value = m_PurchaseOrder.GrandTotal;

                // Save and Mark as completed start disabled and are enabled only for an editable
                // order. A read-only order also locks the header fields and item entry, and its
                // GRN grid offers View instead of New or Edit.
                this.btnSave.Enabled = false;

                btnMarkAsCompleted.Enabled = false;

                if (!m_IsReadOnly)
                {
                    this.btnSave.Enabled = true;

                    btnMarkAsCompleted.Enabled = true;
                }
                else
                {
                    this.fldSupplier._ReadOnly = true;
                    this.fldOrderNumber._ReadOnly = true;
                    this.fldReferenceNumber._ReadOnly = true;
                    this.btnAddItems.Enabled = false;
                    this.ddImportExport.Enabled = false;
                    this.btnImportItems.Enabled = false;
                    this.txtItemLookup.Enabled = false;
                    GridGRN._ShowNewButton = false;
                    GridGRN._ShowEditButton = false;
                    GridGRN._ShowViewButton = true;
                }

                // Reads .Value on the nullable status, so an order without a status throws
                // InvalidOperationException here. For a returned order the button text becomes the
                // "PURCHASE_RETURN" key, and the button stays enabled only for purchase-type
                // orders.
                if (m_PurchaseOrder.PurchaseOrderStatusIdFK.Value == (int)enPurchaseOrderStatus.RETURNED)
                {
                    btnMarkAsCompleted.Text = "PURCHASE_RETURN";
                    btnMarkAsCompleted.Enabled = m_PurchaseOrder.OrderTypeIdFK == (int)enOrderType.Purchase;
                }

                // OrderItems is filled by reference from LinkedPOS, and those same objects become
                // the tags of the grid rows.
                CClientContext.Current.LinkedPOS.GetPuchaseOrderItems(m_PurchaseOrder.PurchaseOrderIdPK,
                    ref m_PurchaseOrder.OrderItems);

                VMPurchaseOrderItemsPurchased itemPurchaseOrderItem = null;
                int poCount = m_PurchaseOrder.OrderItems.Count;

                // Suspending redraw while rows are added one by one avoids a repaint per row.
                GridPurchaseOrderItems.BeginUpdate();

                for (int idx = 0; idx < poCount; idx++)
                {
                    itemPurchaseOrderItem = m_PurchaseOrder.OrderItems[idx];

                    // An editable line is repriced from its edited unit price. Discount, tax and
                    // net are reset to zero and then recomputed by ProcessPurchaseOrderItem. The
                    // tax-inclusive tick is on when the stored flag is Purchase or
                    // PurchaseAndSales; a Sale-only flag leaves it off.
                    if (!m_IsReadOnly)
                    {
                        itemPurchaseOrderItem.IsPriceInclusiveTaxes =
                            itemPurchaseOrderItem.PriceInclusiveTaxes == (int)enPriceInclusiveTaxes.Purchase ||
                            itemPurchaseOrderItem.PriceInclusiveTaxes == (int)enPriceInclusiveTaxes.PurchaseAndSales;

                        itemPurchaseOrderItem.PricePerUnit = itemPurchaseOrderItem.EditedPricePerUnit;

                        itemPurchaseOrderItem.PriceDiscountAmount = 0.0M;
                        itemPurchaseOrderItem.PriceTaxableAmount = itemPurchaseOrderItem.EditedPricePerUnit;
                        itemPurchaseOrderItem.PriceTaxAmount = 0.0M;
                        itemPurchaseOrderItem.PriceNetPerUnit = 0.0M;
                        itemPurchaseOrderItem.ProcessPurchaseOrderItem();
                    }

                    // Passing null for the row lets the helper create a new row and record it in
                    // m_PurchaseOrderItemRowMap.
                    ExtensionMethodsPO.AddUpdatePurchaseOrderItem(this.GridPurchaseOrderItems,
                        itemPurchaseOrderItem, this.m_PurchaseOrderItemRowMap, m_IsReadOnly, null);
                }

                GridPurchaseOrderItems.EndUpdate();
            }

            this.GridPurchaseOrderItems.AddFilters();

            // Only editable orders are recalculated from their rows. A read-only order keeps the
            // stored totals shown above, and m_IsDirty stays at its initial true.
            if (!m_IsReadOnly)
            {
                CalculateTotal();
            }

            // Restores saved form properties for this form type; FormClosing saves them back
            // through FormsManager.
            FormsManager.ApplyFormProperties(this.GetType(), this);
        }

        #endregion Event Handler
        private void PurchaseOfflineDialogHeadOffice_FormClosing(object sender, FormClosingEventArgs e)
        {
            FormsManager.SaveFormProperties(this.GetType(), this);
        }

        /// <summary>
        /// Opens the supplier lookup with the filters remembered in the static fields. On OK the
        /// chosen filters are kept for the next lookup and the supplier name and id are written to
        /// both the field and the cached members; cancelling changes nothing.
        /// </summary>
        private void fldSupplier__OnBrowseClick(BrowseField _Field)
        {
            if (_Field != null)
            {
                using (AllSupplierLookupDialog dlg = new AllSupplierLookupDialog()
                {
                    _Filters = m_SuppliersFilters,
                    _SelectedFilter = m_SuppliersSelectedFilter
                })
                {
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        m_SuppliersFilters = dlg._Filters;
                        m_SuppliersSelectedFilter = dlg._SelectedFilter;

                        fldSupplier._Value = m_SupplierAccountName = dlg.Account.AccountName;
                        fldSupplier._ValueId = m_SupplierAccountIdFK = dlg.Account.AccountIdPK;
                    }
                }
            }
        }

        /// <summary>
        /// Grand total is subtotal plus tax; with 100.00 and 15.00 it shows 115.00. CalculateTotal
        /// then writes its own rounded GrandTotal after the subtotal and tax fields, so that value
        /// wins.
        /// </summary>
        private void fldSubTotal__OnValueChanged(object _NumericBox, decimal _NewValue)
        {
            fldGrandTotal._Value = fldSubTotal._Value + fldTaxOrTax._Value;
        }

        /// <summary>
        /// Same sum as the subtotal handler, so whichever of the two fields changes last, the grand
        /// total follows.
        /// </summary>
        private void fldTaxOrTax__OnValueChanged(object _NumericBox, decimal _NewValue)
        {
            fldGrandTotal._Value = fldSubTotal._Value + fldTaxOrTax._Value;
        }

        private void ctrlTab_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The GRN tab hides the order's own buttons. New and Edit GRN are offered only while
            // the order status is NEW (a null status counts as 0), and the GRN list is reloaded
            // from LinkedPOS each time the tab is shown.
            if (ctrlTab.SelectedTab == tabGoodsReceivedNotes)
            {
                btnMarkAsCompleted.Visible = false;
                btnPrint.Visible = false;
                btnSave.Visible = false;
                btnNew.Visible = m_PurchaseOrder.PurchaseOrderStatusIdFK.GetValueOrDefault() == (int)enPurchaseOrderStatus.NEW;
                btnEdit.Visible = m_PurchaseOrder.PurchaseOrderStatusIdFK.GetValueOrDefault() == (int)enPurchaseOrderStatus.NEW;
                GridGRN.RefreshCurrentPage(false);
            }
            else
            {
                btnMarkAsCompleted.Visible = true;
                // Coming back to the order tab, Mark as completed is enabled by status alone,
                // without the subtotal check that CalculateTotal applies.
                btnMarkAsCompleted.Enabled = m_PurchaseOrder.PurchaseOrderStatusIdFK.GetValueOrDefault() == (int)enPurchaseOrderStatus.NEW;
                btnPrint.Visible = true;
                btnSave.Visible = true;
            }
        }

        #region Purchase Items Grid View

        private void txtItemLookup_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Return queues the text. The box is emptied at once so the next code can be
            // typed or scanned while the timer processes the queue.
            if (e.KeyCode == Keys.Return)
            {
                this.ItemsQueue.Enqueue(txtItemLookup.Text);
                txtItemLookup.Text = "";
                txtItemLookup.Focus();
            }
        }

        #region Methods
        /// <summary>
        /// Drains the whole queue on each tick. Blank entries are skipped, and each entry is
        /// searched by code and then by name in the LinkedPOS cache. A found item is added to the
        /// grid and totals are recalculated per item; an entry with no match shows an error naming
        /// it.
        /// </summary>
        private void timerAddItems_Tick(object sender, EventArgs e)
        {
            VMItem sellableItem = null;
            String barcode = String.Empty;

            while (this.ItemsQueue.Count > 0)
            {
                barcode = this.ItemsQueue.Dequeue();
                barcode = barcode.Trim();

                if (string.IsNullOrWhiteSpace(barcode)) continue;

                sellableItem = null;

                // Each lookup is called twice, once to test and once to fetch, so the code match
                // always takes priority over the name match.
                if (CAppExtensionMethods
                    .GetSellableItemsByCode(CClientContext.Current.LinkedPOS.Cache, barcode) != null)
                {
                    sellableItem = CAppExtensionMethods.GetSellableItemsByCode(
                        CClientContext.Current.LinkedPOS.Cache, barcode);
                }
                else if (CAppExtensionMethods
                        .GetSellableItemsByName(CClientContext.Current.LinkedPOS.Cache, barcode) != null)
                {
                    sellableItem = CAppExtensionMethods.GetSellableItemsByName(
                        CClientContext.Current.LinkedPOS.Cache, barcode);
                }

                if (sellableItem != null)
                {
                    List<VMItem> items = new List<VMItem>();

                    // The quantity below is set on the object InjectFrom returns for a new VMItem,
                    // not on the cache reference held in sellableItem before this line.
                    sellableItem = CValueIjector.InjectFrom<VMItem>(new VMItem(), sellableItem);

                    // The default purchase quantity is used when it is positive, otherwise the
                    // default selling quantity; with 0 and 1 the line starts at 1.
                    sellableItem.PurchasedQuantity = sellableItem.DefaultPurchaseQuantity > 0 ? sellableItem.DefaultPurchaseQuantity : sellableItem.DefaultSellingQuantity;
                    items.Add(sellableItem);
                    // A one-item list uses the same add helper as the picker and import paths,
                    // which is given the row map so it can track the new row.
                    ExtensionMethodsPO.AddItemsToPurchaseOrder(this.GridPurchaseOrderItems,
                        this.m_PurchaseOrderItemRowMap, items, m_IsReadOnly);

                    CalculateTotal();
                }
                else
                {
                    Msg.Err(string.Format("{0} not found.", barcode));
                }

            }
        }
        #endregion
        #endregion Purchase Items Grid View

        /// <summary>
        /// When LinkedItemDeptSecCatSubCat is on, a supplier must be chosen first, because the
        /// quick item picker is given the supplier id.
        /// </summary>
        private void btnAddItems_Click(object sender, EventArgs e)
        {
            if (CRuntimeSettings.LinkedItemDeptSecCatSubCat)
            {
                if (string.IsNullOrWhiteSpace(fldSupplier._Value))
                {
                    Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED",
                        "Please select {0}."), fldSupplier._LabelDisplayText));
                    return;
                }
            }

            VMItem item = null;
            List<VMItem> items = new List<VMItem>();
            VMPurchaseOrderItemsPurchased purchaseOrderItem = null;

            // Rebuilds the current grid contents as VMItem objects so the picker opens with them
            // preselected. Quantity carries each line's purchased quantity, and lines whose item
            // is not in the cache are left out.
            foreach (iGRow row in GridPurchaseOrderItems.Rows)
            {
                purchaseOrderItem = row.Tag as VMPurchaseOrderItemsPurchased;

                if (purchaseOrderItem != null)
                {
                    if (!string.IsNullOrWhiteSpace(purchaseOrderItem.ItemIdFK))
                    {
                        item = CAppExtensionMethods.GetSellableItemsById(
                            CClientContext.Current.LinkedPOS.Cache, purchaseOrderItem.ItemIdFK);

                        if (item != null)
                        {
                            item = CValueIjector.InjectFrom<VMItem>(new VMItem(), item);
                            item.Quantity = purchaseOrderItem.PurchasedQuantity;

                            items.Add(item);
                        }
                    }
                }
            }

            using (QuickItemListDialog dlg = new QuickItemListDialog())
            {
                dlg._SupplierAccountIDFK = m_SupplierAccountIdFK;
                dlg._SelectedItemsList = items;

                // Cancelling, or confirming with an empty selection, leaves the grid untouched.
                if (dlg.ShowDialog(this) != DialogResult.OK) return;

                if (dlg._SelectedItemsList == null || dlg._SelectedItemsList.Count == 0)
                    return;

                items = dlg._SelectedItemsList;

                if (items.Count > 0)
                {
                    // The picker returns chosen amounts in Quantity, while the add helper works
                    // from PurchasedQuantity, so the value is copied across for every item.
                    for (int count = items.Count, itemIndex = 0; itemIndex < count; itemIndex++)
                    {
                        items[itemIndex].PurchasedQuantity = items[itemIndex].Quantity;
                    }
                }
            }

            // The grid and the row map are cleared together so no map entry points at a removed
            // row; the picker's list then replaces all previous lines.
            this.m_PurchaseOrderItemRowMap.Clear();
            this.GridPurchaseOrderItems.Rows.Clear();

            ExtensionMethodsPO.AddItemsToPurchaseOrder(this.GridPurchaseOrderItems,
                this.m_PurchaseOrderItemRowMap, items, m_IsReadOnly);

            // Save is enabled only when at least one row ended up in the map.
            btnSave.Enabled = this.m_PurchaseOrderItemRowMap.Count > 0;

            CalculateTotal();
        }

        /// <summary>
        /// Runs a two-step import. The first dialog picks the source type, file and matching
        /// options; a second dialog chosen by source type then reads the file into _ItemsList, and
        /// that list replaces the grid contents.
        /// </summary>
        private void btnImportItems_Click(object sender, EventArgs e)
        {
            string sourceType = "";
            string fileName = "";
            bool findItemByItemCode = false;
            bool findItemByItemName = false;
            bool includeItemsWithZeroQuantity = false;
            bool mergeRepeatedItems = false;

            using (ImportPurchaseOrderItemsStep1Dialog dlg = new ImportPurchaseOrderItemsStep1Dialog())
            {
                // Cancelling the first step leaves the grid as it is.
                if (dlg.ShowDialog(this) != DialogResult.OK) return;

                sourceType = dlg.SelectedSourceType;
                fileName = dlg.SelectedFileName;
                findItemByItemCode = dlg.FindItemByItemCode;
                findItemByItemName = dlg.FindItemByItemName;
                includeItemsWithZeroQuantity = dlg.IncludeItemsWithZeroQuantity;
                mergeRepeatedItems = dlg.MergeRepeatedItems;
            }

            // Start processing at this point.
            List<VMItem> itemsList = null;

            // The source type match ignores case. If the file no longer exists or the type is not
            // one of the three handled, itemsList stays null.
            if (File.Exists(fileName))
            {
                if (String.Compare(sourceType, "CSV_FILE", true) == 0)
                {
                    using (ImportPurchaseOrderItemsFromCSVFileDialog dlg2 = 
                        new ImportPurchaseOrderItemsFromCSVFileDialog()
                    {
                        SelectedSourceType = sourceType,
                        SelectedFileName = fileName,
                        FindItemByItemCode = findItemByItemCode,
                        FindItemByItemName = findItemByItemName,
                        IncludeItemsWithZeroQuantity = includeItemsWithZeroQuantity,
                        MergeRepeatedItems = mergeRepeatedItems
                    })
                    {
                        dlg2.ShowDialog(this);

                        itemsList = dlg2._ItemsList;
                    }
                }
                else if (String.Compare(sourceType, "TEXT_FILE", true) == 0)
                {
                    using (ImportPurchaseOrderItemsFromTextFileDialog dlg2 = 
                        new ImportPurchaseOrderItemsFromTextFileDialog()
                    {
                        SelectedSourceType = sourceType,
                        SelectedFileName = fileName,
                        FindItemByItemCode = findItemByItemCode,
                        FindItemByItemName = findItemByItemName,
                        IncludeItemsWithZeroQuantity = includeItemsWithZeroQuantity,
                        MergeRepeatedItems = mergeRepeatedItems
                    })
                    {
                        dlg2.ShowDialog(this);

                        itemsList = dlg2._ItemsList;
                    }
                }
                else if (String.Compare(sourceType, "EXCEL_SHEET", true) == 0)
                {
                    using (ImportPurchaseOrderItemsFromExcelSheetDialog dlg2 = 
                        new ImportPurchaseOrderItemsFromExcelSheetDialog()
                    {
                        SelectedSourceType = sourceType,
                        SelectedFileName = fileName,
                        FindItemByItemCode = findItemByItemCode,
                        FindItemByItemName = findItemByItemName,
                        IncludeItemsWithZeroQuantity = includeItemsWithZeroQuantity,
                        MergeRepeatedItems = mergeRepeatedItems
                    })
                    {
                        dlg2.ShowDialog(this);

                        itemsList = dlg2._ItemsList;
                    }
                }
            }

            // This runs even when no source dialog ran, so the grid is emptied and the helper
            // receives itemsList as it stands, null included.
            this.m_PurchaseOrderItemRowMap.Clear();
            this.GridPurchaseOrderItems.Rows.Clear();

            ExtensionMethodsPO.AddItemsToPurchaseOrder(this.GridPurchaseOrderItems,
                this.m_PurchaseOrderItemRowMap, itemsList, m_IsReadOnly);

            btnSave.Enabled = this.m_PurchaseOrderItemRowMap.Count > 0;

            CalculateTotal();
        }

        private void GridPurchaseOrderItems_CellMouseUp(object sender, iGCellMouseUpEventArgs e)
        {
            // In a read-only order clicks are ignored, because there is no delete column there and
            // column 0 holds the item code.
            if (m_IsReadOnly) return;

            if (e.ColIndex == CELL_INDEX_DEL)
            {
                // The helper removes the clicked row and its map entry; totals are recalculated
                // afterwards.
                ExtensionMethodsPO.RemoveItemFromPurchaseOrder(this.GridPurchaseOrderItems,
                    this.m_PurchaseOrderItemRowMap, e);

                CalculateTotal();
            }
        }

        /// <summary>
        /// Bulk edits skip recalculation per cell (see OnBulkUpdateCellValueChanged), so the totals
        /// are rebuilt once here after the whole batch.
        /// </summary>
        private void GridPurchaseOrderItems_OnBulkUpdateCompleted()
        {
            CalculateTotal();
        }

        private void GridPurchaseOrderItems_OnCellValueChanged(object sender, iGAfterCommitEditEventArgs e)
        {
            // The grid helper applies the edited value to the row's line object through the row
            // map before the totals are rebuilt from the row tags.
            GridPurchaseOrderItems.CellValueChanged_Handler(e, this.m_PurchaseOrderItemRowMap, m_IsReadOnly);

            CalculateTotal();
        }

        private void GridPurchaseOrderItems_OnCellCheckStateChanged(object sender, iGAfterCommitEditEventArgs e)
        {
            int rowIndex = e.RowIndex;
            int colIndex = e.ColIndex;

            // The row's tag is the order line object. Rows without one are ignored.
            VMPurchaseOrderItemsPurchased itemPurchaseOrderItem = GridPurchaseOrderItems.Rows[rowIndex].Tag
                as VMPurchaseOrderItemsPurchased;

            if (itemPurchaseOrderItem != null)
            {
                // The line is reset to its edited unit price before the new tax-inclusive state is
                // applied, so reprocessing starts from the same base whichever way the box is
                // ticked.
                itemPurchaseOrderItem.PricePerUnit = itemPurchaseOrderItem.EditedPricePerUnit;
                // A cell value that cannot be read as a boolean becomes false through the
                // fallback.
                itemPurchaseOrderItem.IsPriceInclusiveTaxes = GridPurchaseOrderItems.Rows[rowIndex]
                    .Cells[colIndex].Value.ToBoolean(false).Value;
                itemPurchaseOrderItem.ProcessPurchaseOrderItem();
                // Passing the existing row makes the helper refresh that row instead of adding a
                // new one.
                ExtensionMethodsPO.AddUpdatePurchaseOrderItem(GridPurchaseOrderItems,
                    itemPurchaseOrderItem,
                    this.m_PurchaseOrderItemRowMap,
                    m_IsReadOnly,
                    GridPurchaseOrderItems.Rows[rowIndex]);

                CalculateTotal();
            }
        }

        private void GridPurchaseOrderItems_OnBulkUpdateCellValueChanged(object sender,
            iGAfterCommitEditEventArgs e)
        {
            // Same per-cell update as a single edit but without CalculateTotal; the totals follow
            // in OnBulkUpdateCompleted.
            GridPurchaseOrderItems.CellValueChanged_Handler(e, this.m_PurchaseOrderItemRowMap, m_IsReadOnly);
        }

        private void btnOptions_PrintGrid_Click(object sender, EventArgs e)
        {
            // The grid title is set to the heading text before printing or exporting so the output
            // carries it.
            GridPurchaseOrderItems.Title = this.lblHeading.Text;
            GridPurchaseOrderItems.PrintPreview();
        }

        private void btnOptions_ExportToExcel_Click(object sender, EventArgs e)
        {
            GridPurchaseOrderItems.Title = this.lblHeading.Text;
            GridPurchaseOrderItems.ExportToExcel();
        }

        #region Helper Methods

        /// <summary>
        /// Rebuilds every order total from the grid rows, so the grid is the only source of the
        /// totals. All totals are zeroed first, then each row's tag adds its quantity, subtotal,
        /// tax and total. The order-level discount and tax stay zero, and the grand figures are
        /// rounded to the amount digits. With DigitsAfterDecimalInAmount = 2 and rows of 10.005 +
        /// 5.00 subtotal and 1.20 + 0.50 tax, Math.Round's default to-even rounding gives
        /// GrandSubTotal 15.00, GrandTaxAmount 1.70 and GrandTotal 16.70. Does nothing when no
        /// order is set.
        /// </summary>
        private void CalculateTotal()
        {
            if (m_PurchaseOrder == null) return;

            m_PurchaseOrder.PurchasedQuantity = 0.0M;
            m_PurchaseOrder.ItemsSubTotal = 0.0M;
            m_PurchaseOrder.ItemsDiscountAmount = 0.0M;
            m_PurchaseOrder.ItemsTaxableSubTotal = 0.0M;
            m_PurchaseOrder.ItemsTaxAmount = 0.0M;
            m_PurchaseOrder.ItemsTotal = 0.0M;
            m_PurchaseOrder.OrderSubTotal = 0.0M;
            m_PurchaseOrder.OrderCustomerDiscountAmount = 0.0M;
            m_PurchaseOrder.OrderDiscountAmount = 0.0M;
            m_PurchaseOrder.OrderTaxableSubTotal = 0.0M;
            m_PurchaseOrder.OrderTaxAmount = 0.0M;
            m_PurchaseOrder.OrderExpensesAmount = 0.0M;
            m_PurchaseOrder.OrderTotal = 0.0M;
            m_PurchaseOrder.GrandSubTotal = 0.0M;
            m_PurchaseOrder.GrandDiscountAmount = 0.0M;
            m_PurchaseOrder.GrandTaxableSubTotal = 0.0M;
            m_PurchaseOrder.GrandTaxAmount = 0.0M;
            m_PurchaseOrder.GrandExpensesAmount = 0.0M;
            m_PurchaseOrder.GrandTotal = 0.0M;

            VMPurchaseOrderItemsPurchased itemPurchaseOrder = null;

            int poRowCount = GridPurchaseOrderItems.Rows.Count;

            for (int idx = 0; idx < poRowCount; idx++)
            {
                // Rows without an order line tag add nothing.
                itemPurchaseOrder = GridPurchaseOrderItems.Rows[idx].Tag as VMPurchaseOrderItemsPurchased;

                if (itemPurchaseOrder != null)
                {
                    // Items summary
                    m_PurchaseOrder.PurchasedQuantity += itemPurchaseOrder.PurchasedQuantity;
                    m_PurchaseOrder.ItemsSubTotal += itemPurchaseOrder.ItemSubTotal;
                    m_PurchaseOrder.ItemsDiscountAmount = 0.0M;
                    m_PurchaseOrder.ItemsTaxableSubTotal += itemPurchaseOrder.ItemSubTotal;
                    m_PurchaseOrder.ItemsTaxAmount += itemPurchaseOrder.ItemTotalTax;
                    m_PurchaseOrder.ItemsTotal += itemPurchaseOrder.ItemTotal;
                }
            }

            // Order level summary
            m_PurchaseOrder.OrderSubTotal = m_PurchaseOrder.ItemsSubTotal;
            m_PurchaseOrder.OrderCustomerDiscountAmount = 0.0M;
            m_PurchaseOrder.OrderDiscountAmount = 0.0M;
            m_PurchaseOrder.OrderTaxableSubTotal = m_PurchaseOrder.ItemsTaxableSubTotal;
            m_PurchaseOrder.OrderTaxAmount = 0.0M; // These would be per item values and not order level values.

            m_PurchaseOrder.OrderTotal = m_PurchaseOrder.ItemsTotal;

            // Grand Total

            // Round the grand totals.
            m_PurchaseOrder.GrandSubTotal =
                Math.Round(m_PurchaseOrder.ItemsSubTotal, CLocale.DigitsAfterDecimalInAmount);
            // The discount is the sum of three terms that are all zero here, so
            // GrandTaxableSubTotal equals GrandSubTotal.
            m_PurchaseOrder.GrandDiscountAmount = Math.Round(m_PurchaseOrder.ItemsDiscountAmount +
                m_PurchaseOrder.OrderCustomerDiscountAmount +
                m_PurchaseOrder.OrderDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
            m_PurchaseOrder.GrandTaxableSubTotal = Math.Round(m_PurchaseOrder.GrandSubTotal -
                m_PurchaseOrder.GrandDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
            m_PurchaseOrder.GrandTaxAmount = Math.Round(m_PurchaseOrder.ItemsTaxAmount +
                m_PurchaseOrder.OrderTaxAmount, CLocale.DigitsAfterDecimalInAmount);
            m_PurchaseOrder.GrandTotal = Math.Round(m_PurchaseOrder.GrandTaxableSubTotal +
                m_PurchaseOrder.GrandTaxAmount, CLocale.DigitsAfterDecimalInAmount);

            // InvokeUIMethod is used so the summary fields and button are changed from the UI
            // thread. Mark as completed is enabled only for a NEW order with a positive subtotal.
            this.InvokeUIMethod(() =>
            {
                fldTotalQuantity._Value = m_PurchaseOrder.PurchasedQuantity;
                fldSubTotal._Value = m_PurchaseOrder.GrandSubTotal;
                fldTaxOrTax._Value = m_PurchaseOrder.GrandTaxAmount;
                fldGrandTotal._Value = m_PurchaseOrder.GrandTotal;
                btnMarkAsCompleted.Enabled = m_PurchaseOrder.PurchaseOrderStatusIdFK.GetValueOrDefault() == (int)enPurchaseOrderStatus.NEW && fldSubTotal._Value > 0.0M;
            });

            // Any recalculation counts as an unsaved change, even one that leaves the figures the
            // same.
            m_IsDirty = true;
        }

        #endregion Helper Methods

        public void ProcessSelectedItemsList(List<VMItem> selectedItemsList)
        {

        }

        /// <summary>
        /// Lets the caller preset the supplier, updating the visible field and the cached name and
        /// id together, the same way the browse lookup does.
        /// </summary>
        public void SetSupplier(string _SupplierAccountId, string _SupplierName)
        {
            fldSupplier._Value = m_SupplierAccountName = _SupplierName;
            fldSupplier._ValueId = m_SupplierAccountIdFK = _SupplierAccountId;
        }

        /// <summary>
        /// The first load of the GRN grid goes through the filter handler with no filters.
        /// </summary>
        private void GridGRN__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            GridGRN__OnGridViewFilter(null, false, ref dataSource);
        }

        private void GridGRN__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, 
            ref DataTable dataSource)
        {
            // Loads the GRNs of this order into the grid's table by reference; filters are
            // converted with Transform, or null is passed when none are given.
            CClientContext.Current.LinkedPOS.GetGRNList(ref dataSource, m_PurchaseOrder.PurchaseOrderIdPK, 
                filtersList != null ? filtersList.Transform() : null);
        }

        /// <summary>
        /// Opens the GRN dialog in Add mode for this order. When it closes, the main window is
        /// brought to the front and the GRN list is reloaded. The DataRow argument is not used.
        /// </summary>
        private void GridGRN__OnNewButtonClicked(ref DataRow _DataRow)
        {
            using (PurchaseGRNDialog dlg = new PurchaseGRNDialog())
            {
                dlg.ObjectMode = enObjectMode.Add;
                dlg.PurchaseOrder = m_PurchaseOrder;

                dlg.ShowDialog(this);

                CClientGlobal.MainWindowInstance.BringToFront();

                GridGRN.RefreshCurrentPage(false);
            }
        }

        /// <summary>
        /// View and double-click both reuse the edit handler. The refresh flag is passed in but
        /// never read there; the handler always reloads the GRN list itself.
        /// </summary>
        private void GridGRN__OnViewButtonClicked(int _RowIndex, DataRow _RowData)
        {
            bool refresh = true;
            GridGRN__OnEditButtonClicked(_RowIndex, _RowData, ref refresh);
        }

        private void GridGRN__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            // Rows that fail IsValid open nothing.
            if (!_RowData.IsValid()) return;

            using (PurchaseGRNDialog dlg = new PurchaseGRNDialog())
            {
                // The selected row is copied into a VMPurchaseOrders, which is handed to the GRN
                // dialog as the GRN being edited, alongside this form's order.
                VMPurchaseOrders selectedGRN = CValueIjector.InjectFrom<VMPurchaseOrders>(
                                    new VMPurchaseOrders(), _RowData);

                dlg.ObjectMode = enObjectMode.Edit;
                dlg.PurchaseOrder = this.PurchaseOrder;

                dlg.GRN = selectedGRN;
                dlg.ShowDialog(this);

                CClientGlobal.MainWindowInstance.BringToFront();

                GridGRN.RefreshCurrentPage(false);
            }
        }

        private void GridGRN__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            bool refresh = true;
            GridGRN__OnEditButtonClicked(_RowIndex, _RowData, ref refresh);
        }

        /// <summary>
        /// Completes the order. First the order's GRNs are read: when the read succeeds there must
        /// be at least one GRN and none still in NEW status. Completion fields are stamped with the
        /// current user and time, and the LinkedPOS call runs on a background task while the wait
        /// dialog is shown. The return code decides between focusing a field, closing with OK, or
        /// showing a localized error.
        /// </summary>
        private void btnMarkAsCompleted_Click(object sender, EventArgs e)
        {
            List<VMPurchaseOrders> grnList = new List<VMPurchaseOrders>();
            enReturnCode retCode = CClientContext.Current.LinkedPOS.GetGRNList(ref grnList, m_PurchaseOrder.PurchaseOrderIdPK, null);

            // The GRN checks apply only when the list was read; any other return code skips them
            // and completion goes ahead.
            if (retCode == enReturnCode.Success)
            {
                if (grnList == null || grnList.Count == 0)
                {
                    Msg.Err(CLocale.GetTextByName("ERR_NO_GRN_CREATED_FOR_PURCHASE_ORDER", "" +
                        "No GRN was created for the purchase order. Minimum 1 GRN order must be created."));
                    return;
                }

                // A null GRN status counts as 0 and is compared with NEW like any other value.
                if (grnList.Exists(grn => grn.PurchaseOrderStatusIdFK.GetValueOrDefault() == (int)enPurchaseOrderStatus.NEW)
                    )
                {
                    Msg.Err(CLocale.GetTextByName("ERR_ONE_OR_MORE_GRN_OPEN",
                        "One or more GRN is open. Please dispose of open GRN and then mark the purchase order complete."));
                    return;
                }
            }

            m_PurchaseOrder.OrderTypeIdFK = (int)(enOrderType.Purchase);
            m_PurchaseOrder.PurchaseOrderStatusIdFK = (int)(enPurchaseOrderStatus.COMPLETED);
            m_PurchaseOrder.CompletedByUserProfileId = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
            m_PurchaseOrder.CompletedByUserId = CClientContext.Current.LinkedPOS.CurrentUser.UserUUID;
            m_PurchaseOrder.CompletedOnDateTime = CDT.GetCurrentDateTime();
            m_PurchaseOrder.CompletedByUserName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
			
            // Reset so the checks below do not reuse the result of GetGRNList.
            retCode = enReturnCode.Success;

            // The completion call runs off the UI thread. Its finally block hides the wait dialog
            // through InvokeUIMethod even when the call throws.
            Task.Run(() =>
            {
                try
                { 
                    retCode = CClientContext.Current.LinkedPOS.MarkAsCompeltedOfflinePurchase(m_PurchaseOrder);
                }
                finally
                {
                    this.InvokeUIMethod(() => WaitDialog.HideWaitDialog());
                }
            });

            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."),
                CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."));

            // The result checks below read retCode after ShowWaitDialog has returned.
            if ((int)retCode == RET_CODE_INVALID_SUPPLIER)
            {
                fldSupplier.Focus();
                return;
            }

            if ((int)retCode == RET_CODE_INVALID_ORDER_NUMBER)
            {
                fldOrderNumber.Focus();
                return;
            }

            // On success the OK event fires before the form closes, and RefreshList is set for the
            // caller.
            if (retCode == enReturnCode.Success)
            {
                if (this.OnOKDialog != null)
                {
                    this.OnOKDialog();
                }

                this.Close();

                RefreshList = true;
                return;
            }

            // The message map gives text for the current language ISO2 code. When it only has the
            // generic unknown-error text, the locale text keyed by the return code name is shown
            // instead, with no fallback text.
            string errorMessage = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, retCode];

            if (string.Compare(errorMessage, "Unknown error occurred.", true) == 0)
            {
                Msg.Err(CLocale.GetTextByName(retCode.ToString()));
                return;
            }

            Msg.Err(CLocale.GetTextByName(retCode.ToString(), errorMessage));
        }

        /// <summary>
        /// Any earlier auto-order dialog is disposed before a new one is created, so at most one is
        /// held. It is shown modeless with this form as owner, and confirming it brings the main
        /// window to the front.
        /// </summary>
        private void btnAudotOrder_Click(object sender, EventArgs e)
        {
            if (mPurchaseEstimationDialog != null)
            {
                mPurchaseEstimationDialog.Dispose();
                mPurchaseEstimationDialog = null;
            }
            mPurchaseEstimationDialog = new PurchaseAutoOrderDialog();

            mPurchaseEstimationDialog.OnOKDialog += delegate
            {

                CClientGlobal.MainWindowInstance.BringToFront();

            };

            mPurchaseEstimationDialog.Show(this);

        }

        /// <summary>
        /// Printing needs an order number and a supplier. A NEW order must also be saved since its
        /// last recalculation (m_IsDirty); a null status compares false, so that check passes.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(fldOrderNumber._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY",
                    "{0} is empty. Please enter {0}."), fldOrderNumber._LabelDisplayText));
                fldOrderNumber.Focus();
                return;
            }

            if (string.IsNullOrWhiteSpace(fldSupplier._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED",
                    "Please select {0}."), fldSupplier._LabelDisplayText));
                return;
            }


            if (m_IsDirty && m_PurchaseOrder.PurchaseOrderStatusIdFK == (int)enPurchaseOrderStatus.NEW)
            {
                Msg.Warn(CLocale.GetTextByName("WARN_SAVE_BEFORE_PRINT", "Please save changes and then try to print."));
                return;
            }

            m_PurchaseOrder.PaidAmount = 0.0M;

            string entityName = CLocale.GetTextByName("PURCHASE_ORDER", "Purchase Order");

            // Every print that passes the checks writes a back-office audit entry naming the
            // entity and order number.
            CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
            {
                AuditIdPK = Guid.NewGuid().ToString(),
                ActionDate = CDT.GetCurrentDateTime(),
                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                AuditEntity = "BACKOFFICE",
                Actions = "REPORT_PRINTED",
                Description = string.Format("{0} - {1}", entityName, fldOrderNumber._Value)
            });

            // With LinkedItemDeptSecCatSubCat on, each line is checked against the quantity
            // already received through GRNs before the extended report prints. Purchased 10 and
            // received 7 gives ShortQuantity 3; received 12 gives -2, so OverQuantity is 2; equal
            // quantities set neither field.
            if (CRuntimeSettings.LinkedItemDeptSecCatSubCat)
            {
                if (m_PurchaseOrder?.OrderItems?.Count > 0)
                {
                    decimal grnQty = 0.0m;
                    decimal shortQty = 0.0m;
                    foreach (VMPurchaseOrderItemsPurchased purchaseOrderItem in m_PurchaseOrder.OrderItems)
                    {
                        // grnQty is shared across lines and is overwritten by reference on each
                        // call.
                        CClientContext.Current.LinkedPOS.GetItemReceivedGRNQuantity(PurchaseOrder.PurchaseOrderIdPK,
                        purchaseOrderItem.ItemIdFK, ref grnQty);

                        purchaseOrderItem.GRNQuantity = grnQty;

                        // The difference is rounded to the quantity digits before its sign is
                        // tested, so differences smaller than that precision count as zero.
                        shortQty = Math.Round(purchaseOrderItem.PurchasedQuantity - purchaseOrderItem.GRNQuantity,
                                CLocale.DigitsAfterDecimalInQuantity);

                        if (shortQty < 0)
                        {
                            purchaseOrderItem.OverQuantity = Math.Abs(shortQty);
                        }
                        else if (shortQty > 0)
                        {
                            purchaseOrderItem.ShortQuantity = shortQty;
                        }
                    }
                }

                CReportManagerEx.PrintPurchaseOrderEx(m_PurchaseOrder, this);
            }
            else
            {
                CReportManagerEx.PrintPurchaseOrder(m_PurchaseOrder, this);
            }
        }

        /// <summary>
        /// Stores the order. It requires an order number and supplier. In Add mode it replaces a
        /// number that is already in use and stamps the creator. It then copies the header fields,
        /// rebuilds OrderItems from the grid rows, updates each item's tax-inclusive flag, takes
        /// the grand totals from the summary fields, and saves. On success the dialog switches to
        /// Edit mode so the next save updates the record.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(fldOrderNumber._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY",
                    "{0} is empty. Please enter {0}."), fldOrderNumber._LabelDisplayText));
                fldOrderNumber.Focus();
                return;
            }

            if (string.IsNullOrWhiteSpace(fldSupplier._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED",
                    "Please select {0}."), fldSupplier._LabelDisplayText));
                return;
            }

            if (m_ObjectMode == enObjectMode.Add)
            {
                // If an offline order already has this number, a new temporary number is fetched
                // and shown, so two new orders prepared at the same time do not end up with the
                // same number.
                if (!string.IsNullOrWhiteSpace(fldOrderNumber._Value))
                {
                    VMPurchaseOrders orderPurchaseOrder = null;
                    CClientContext.Current.LinkedPOS.GetOfflinePurchaseOrder(ref orderPurchaseOrder, null,
                        fldOrderNumber._Value);

                    if (orderPurchaseOrder != null)
                    {
                        int invoiceIdPK = 0;

                        CClientContext.Current.LinkedPOS.GetTemporaryNextPurchaseOrderId(ref invoiceIdPK);

                        fldOrderNumber._Value = invoiceIdPK.ToString();

                        m_PurchaseOrder.PurchaseOrderNumber = fldOrderNumber._Value;
                    }
                }

                m_PurchaseOrder.CreatedOnDateTime = CDT.GetCurrentDateTime();
                m_PurchaseOrder.CreatedByUserProfileId = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                m_PurchaseOrder.CreatedByUserId = CClientContext.Current.LinkedPOS.CurrentUser.UserUUID;
                m_PurchaseOrder.CreatedByUserName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
            }

            // The license id and the account id both come from the supplier field's id.
            m_PurchaseOrder.PurchasedFromLicenseId = fldSupplier._ValueId.ToString();
            m_PurchaseOrder.PurchasedFromAccountIdFK = fldSupplier._ValueId.ToString();
            m_PurchaseOrder.PurchasedFromAccountName = fldSupplier._Value;
            m_PurchaseOrder.PurchasedFromLanguageISO = CLocale.LanguageISO;
            m_PurchaseOrder.PurchaseOrderNumber = fldOrderNumber._Value;
            m_PurchaseOrder.ReferenceNumber = fldReferenceNumber._Value;
            m_PurchaseOrder.OrderTypeIdFK = (int)enOrderType.Purchase;
            m_PurchaseOrder.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
            m_PurchaseOrder.CompletedOnDateTime = CDT.GetCurrentDateTime();
            m_PurchaseOrder.CompletedByUserProfileId = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
            m_PurchaseOrder.CompletedByUserId = CClientContext.Current.LinkedPOS.CurrentUser.UserUUID;
            m_PurchaseOrder.CreatedByUserName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;

            VMPurchaseOrderItemsPurchased itemPurchaseOrder = null;
            // OrderItems is rebuilt from the grid on each save, so deleted rows drop out and the
            // grid's row order becomes the line order.
            m_PurchaseOrder.OrderItems.Clear();
            int poRowCount = GridPurchaseOrderItems.Rows.Count;

            for (int idx = 0; idx < poRowCount; idx++)
            {
                itemPurchaseOrder = GridPurchaseOrderItems.Rows[idx].Tag as VMPurchaseOrderItemsPurchased;

                if (itemPurchaseOrder != null)
                {
                    itemPurchaseOrder.Action = enAction.Insert;

                    // The serial follows the grid row position; the third row gets 3, and a row
                    // without an order line leaves a gap in the numbering.
                    itemPurchaseOrder.SerialNumber = idx + 1;
                    itemPurchaseOrder.PriceDiscountAmount = 0.0M;
                    itemPurchaseOrder.PurchaseOrderIdFK = m_PurchaseOrder.PurchaseOrderIdPK;
                    this.m_PurchaseOrder.OrderItems.Add(itemPurchaseOrder);

                    // The item's stored tax-inclusive setting is brought into line with this
                    // line's tick box. Ticked: None becomes Purchase, and any other value gets the
                    // Purchase flag added. Unticked: a value holding Purchase keeps only Sale if
                    // Sale was set, otherwise it becomes None. LinkedPOS is called only when the
                    // value changes.
                    VMItem cloudStoresItem = CAppExtensionMethods.GetAllSellableItemsAndProductsById(
                            CClientContext.Current.LinkedPOS.Cache, itemPurchaseOrder.ItemIdFK);

                    if (itemPurchaseOrder.IsPriceInclusiveTaxes)
                    {
                        if (cloudStoresItem.PriceInclusiveTaxes == (int)enPriceInclusiveTaxes.None)
                        {
                            cloudStoresItem.PriceInclusiveTaxes = (int)enPriceInclusiveTaxes.Purchase;

                            CClientContext.Current.LinkedPOS.UpdateItemPriceInclusiveTaxFlag(
                                cloudStoresItem.ItemIdPK,
                                (enPriceInclusiveTaxes)cloudStoresItem.PriceInclusiveTaxes);
                        }
                        else
                        {
                            if ((cloudStoresItem.PriceInclusiveTaxes &
                                (int)enPriceInclusiveTaxes.Purchase) !=
                                (int)enPriceInclusiveTaxes.Purchase)
                            {
                                // OR-ing in Purchase keeps any Sale flag; the result is narrowed
                                // to a byte before being stored.
                                cloudStoresItem.PriceInclusiveTaxes = (int)(byte)
                                    (cloudStoresItem.PriceInclusiveTaxes |
                                    (int)enPriceInclusiveTaxes.Purchase);

                                CClientContext.Current.LinkedPOS.UpdateItemPriceInclusiveTaxFlag(
                                  cloudStoresItem.ItemIdPK,
                                  (enPriceInclusiveTaxes)cloudStoresItem.PriceInclusiveTaxes);
                            }
                        }
                    }
                    else
                    {
                        if ((cloudStoresItem.PriceInclusiveTaxes &
                            (int)enPriceInclusiveTaxes.Purchase) ==
                            (int)enPriceInclusiveTaxes.Purchase)
                        {
                            if ((cloudStoresItem.PriceInclusiveTaxes &
                                (int)enPriceInclusiveTaxes.Sale) == (int)enPriceInclusiveTaxes.Sale)
                            {
                                cloudStoresItem.PriceInclusiveTaxes = (int)enPriceInclusiveTaxes.Sale;

                                CClientContext.Current.LinkedPOS.UpdateItemPriceInclusiveTaxFlag(
                                  cloudStoresItem.ItemIdPK,
                                  (enPriceInclusiveTaxes)cloudStoresItem.PriceInclusiveTaxes);
                            }
                            else
                            {
                                cloudStoresItem.PriceInclusiveTaxes = (int)enPriceInclusiveTaxes.None;

                                CClientContext.Current.LinkedPOS.UpdateItemPriceInclusiveTaxFlag(
                                  cloudStoresItem.ItemIdPK,
                                  (enPriceInclusiveTaxes)cloudStoresItem.PriceInclusiveTaxes);
                            }
                        }
                    }
                }
            }

            // The totals are taken from the summary fields that CalculateTotal last wrote, not
            // recomputed here; the discount and paid amount are fixed at zero.
            m_PurchaseOrder.GrandSubTotal = this.fldSubTotal._Value;
            m_PurchaseOrder.GrandDiscountAmount = 0.0M;
            m_PurchaseOrder.GrandTaxableSubTotal = this.fldSubTotal._Value;
            m_PurchaseOrder.GrandTaxAmount = this.fldTaxOrTax._Value;
            m_PurchaseOrder.GrandTotal = this.fldGrandTotal._Value;
            m_PurchaseOrder.PaidAmount = 0.0M;

            if (CClientContext.Current.LinkedPOS.SaveUpdateOfflinePurchaseOrder(m_PurchaseOrder) ==
                enReturnCode.Success
                )
            {
                // After the first successful save the order is an update target, and m_IsDirty is
                // cleared so Print is allowed until the next change.
                m_PurchaseOrder.Action = enAction.Update;
                m_ObjectMode = enObjectMode.Edit;
                m_IsDirty = false;
                RefreshList = true;
				
                // A linked auto order is marked completed and stamped with the current user and
                // time, but only after the purchase order itself saved successfully.
                if (PurchaseAutoOrder != null)
                {
                    PurchaseAutoOrder.PurchaseAutoOrderStatusIdFK = ((int)(enPurchaseAutoOrderStatus.COMPLETED));
                    PurchaseAutoOrder.ModifiedByUserId = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                    PurchaseAutoOrder.ModifiedByUserName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
                    PurchaseAutoOrder.ModifiedOnDateTime = CUtility.GetCurrentDateTime();

                    CClientContext.Current.LinkedPOS.SaveUpdatePurchaseAutoOrderOnly(PurchaseAutoOrder);
                }
            }
            else
            {
                // A failed save leaves the mode, the action and m_IsDirty unchanged, so the user
                // can retry.
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_SAVE_RECORD",
                    "Error occurred while saving {0}."), this.Text));
            }
        }

        /// <summary>
        /// The cancel event fires before the form closes, so subscribers run while the form is
        /// still open.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (this.OnCancelDialog != null)
            {
                this.OnCancelDialog();
            }

            this.Close();
        }

        /// <summary>
        /// Disposes the designer component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component initialization ...

        private enObjectMode m_ObjectMode;

        private VMPurchaseOrders m_PurchaseOrder;
        private VMPurchaseAutoOrders m_PurchaseAutoOrder;
        /// <summary>
        /// Holds the modeless auto-order dialog opened by btnAudotOrder_Click, so it can be
        /// disposed when that dialog is opened again.
        /// </summary>
        private PurchaseAutoOrderDialog mPurchaseEstimationDialog;

        private System.ComponentModel.IContainer components;
        private Heading2 lblHeading;
        private ButtonEx btnClose;
        private ButtonEx btnSave;
        private PanelEx pnlPurchaseOrderNumber;
        private TextBoxField fldOrderNumber;
        private PanelEx pnlSupplier;
        private BrowseField fldSupplier;
        private PanelEx pnlDGVPOItems;
        private PanelEx pnlTotal;
        private ButtonEx btnMarkAsCompleted;
        private ButtonEx btnPrint;
        private PanelEx pnlClientArea;
        private PanelEx pnlSubTotalWrapper;
        private NumericField fldSubTotal;
        private PanelEx pnlTaxOrVATWrapper;
        private NumericField fldTaxOrTax;
        private NumericField fldGrandTotal;
        private PanelEx pnlReferenceNumber;
        private TextBoxField fldReferenceNumber;
        private TableLayoutPanelEx tblMain;
        private TableLayoutPanelEx tblButtons;
        private TableLayoutPanelEx tblControl;
        private TableLayoutPanelEx tblSummary;
        private TableLayoutPanelEx tblClientArea;
        private TabControlEx ctrlTab;
        private TabPage tabPurchaseOrder;
        private TabPage tabGoodsReceivedNotes;
        private PanelEx pnlGRNWrapper;
        private GridViewSimple GridGRN;
        private PanelEx panelEx1;
        private NumericField fldTotalQuantity;
        private ToolStripEx GridItemsToolbar;
        protected ToolStripButton btnAddItems;
        private ToolStripDropDownButton ddImportExport;
        private ToolStripMenuItem btnImportItems;
        private iGridEx GridPurchaseOrderItems;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripTextBox txtItemLookup;
        private ToolStripDropDownButton btnOptions;
        private ToolStripMenuItem btnOptions_PrintGrid;
        private ToolStripMenuItem btnOptions_ExportToExcel;

        /// <summary>
        /// Builds the layout: a heading, a tab control with the order tab (header fields, item
        /// toolbar and grid, totals) and the GRN tab, and a bottom button row. It also wires every
        /// handler in this form, including Load, FormClosing, the grid edit events and the GRN grid
        /// callbacks. The texts set here are locale keys that Load translates, which replaces the
        /// "Print" tooltip on the export item too.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            CGridColumn cGridColumn1 = new CGridColumn();
            CGridColumn cGridColumn2 = new CGridColumn();
            CGridColumn cGridColumn3 = new CGridColumn();
            CGridColumn cGridColumn4 = new CGridColumn();
            CGridColumn cGridColumn5 = new CGridColumn();
            CGridColumn cGridColumn6 = new CGridColumn();
            CGridColumn cGridColumn7 = new CGridColumn();
            CGridColumn cGridColumn8 = new CGridColumn();
            CGridColumn cGridColumn9 = new CGridColumn();
            CGridColumn cGridColumn10 = new CGridColumn();
            this.tblMain = new TableLayoutPanelEx(this.components);
            this.lblHeading = new Heading2();
            this.tblButtons = new TableLayoutPanelEx(this.components);
            this.btnClose = new ButtonEx();
            this.btnMarkAsCompleted = new ButtonEx();
            this.btnSave = new ButtonEx();
            this.btnPrint = new ButtonEx();
            this.pnlClientArea = new PanelEx();
            this.ctrlTab = new TabControlEx();
            this.tabPurchaseOrder = new TabPage();
            this.tblClientArea = new TableLayoutPanelEx(this.components);
            this.tblControl = new TableLayoutPanelEx(this.components);
            this.pnlPurchaseOrderNumber = new PanelEx();
            this.fldOrderNumber = new TextBoxField();
            this.pnlSupplier = new PanelEx();
            this.fldSupplier = new BrowseField();
            this.pnlReferenceNumber = new PanelEx();
            this.fldReferenceNumber = new TextBoxField();
            this.pnlDGVPOItems = new PanelEx();
            this.GridPurchaseOrderItems = new iGridEx();
            this.GridItemsToolbar = new ToolStripEx();
            this.btnAddItems = new ToolStripButton();
            this.ddImportExport = new ToolStripDropDownButton();
            this.btnImportItems = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.txtItemLookup = new ToolStripTextBox();
            this.btnOptions = new ToolStripDropDownButton();
            this.btnOptions_PrintGrid = new ToolStripMenuItem();
            this.btnOptions_ExportToExcel = new ToolStripMenuItem();
            this.tblSummary = new TableLayoutPanelEx(this.components);
            this.panelEx1 = new PanelEx();
            this.fldTotalQuantity = new NumericField();
            this.pnlTotal = new PanelEx();
            this.fldGrandTotal = new NumericField();
            this.pnlSubTotalWrapper = new PanelEx();
            this.fldSubTotal = new NumericField();
            this.pnlTaxOrVATWrapper = new PanelEx();
            this.fldTaxOrTax = new NumericField();
            this.tabGoodsReceivedNotes = new TabPage();
            this.pnlGRNWrapper = new PanelEx();
            this.GridGRN = new GridViewSimple();
            this.tblMain.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.pnlClientArea.SuspendLayout();
            this.ctrlTab.SuspendLayout();
            this.tabPurchaseOrder.SuspendLayout();
            this.tblClientArea.SuspendLayout();
            this.tblControl.SuspendLayout();
            this.pnlPurchaseOrderNumber.SuspendLayout();
            this.pnlSupplier.SuspendLayout();
            this.pnlReferenceNumber.SuspendLayout();
            this.pnlDGVPOItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridPurchaseOrderItems)).BeginInit();
            this.GridItemsToolbar.SuspendLayout();
            this.tblSummary.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.pnlTotal.SuspendLayout();
            this.pnlSubTotalWrapper.SuspendLayout();
            this.pnlTaxOrVATWrapper.SuspendLayout();
            this.tabGoodsReceivedNotes.SuspendLayout();
            this.pnlGRNWrapper.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.tblButtons, 0, 2);
            this.tblMain.Controls.Add(this.pnlClientArea, 0, 1);
            this.tblMain.Dock = DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Margin = new Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tblMain.Size = new System.Drawing.Size(898, 575);
            this.tblMain.TabIndex = 1;
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(113, 186, 240);
            this.lblHeading.Dock = DockStyle.Fill;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.4375F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(247, 255, 255);
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(898, 30);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "PURCHASE_ORDER";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 8;
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 225F));
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tblButtons.Controls.Add(this.btnClose, 6, 0);
            this.tblButtons.Controls.Add(this.btnMarkAsCompleted, 1, 0);
            this.tblButtons.Controls.Add(this.btnSave, 5, 0);
            this.tblButtons.Controls.Add(this.btnPrint, 4, 0);
            this.tblButtons.Dock = DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 535);
            this.tblButtons.Margin = new Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(898, 40);
            this.tblButtons.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DisplayText = "";
            this.btnClose.Dock = DockStyle.Fill;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnClose.Location = new System.Drawing.Point(766, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(119, 34);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnMarkAsCompleted
            // 
            this.btnMarkAsCompleted.BackColor = System.Drawing.Color.Transparent;
            this.btnMarkAsCompleted.DisplayText = "";
            this.btnMarkAsCompleted.Dock = DockStyle.Fill;
            this.btnMarkAsCompleted.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnMarkAsCompleted.Location = new System.Drawing.Point(13, 3);
            this.btnMarkAsCompleted.Name = "btnMarkAsCompleted";
            this.btnMarkAsCompleted.Size = new System.Drawing.Size(219, 34);
            this.btnMarkAsCompleted.TabIndex = 6;
            this.btnMarkAsCompleted.Text = "MARK_AS_COMPLETED";
            this.btnMarkAsCompleted.UseVisualStyleBackColor = true;
            this.btnMarkAsCompleted.Click += new System.EventHandler(this.btnMarkAsCompleted_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.DisplayText = "";
            this.btnSave.Dock = DockStyle.Fill;
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnSave.Location = new System.Drawing.Point(641, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(119, 34);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "SAVE";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.Transparent;
            this.btnPrint.DisplayText = "";
            this.btnPrint.Dock = DockStyle.Fill;
            this.btnPrint.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnPrint.Location = new System.Drawing.Point(516, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(119, 34);
            this.btnPrint.TabIndex = 7;
            this.btnPrint.Text = "PRINT";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // pnlClientArea
            // 
            this.pnlClientArea.Controls.Add(this.ctrlTab);
            this.pnlClientArea.Dock = DockStyle.Fill;
            this.pnlClientArea.Location = new System.Drawing.Point(3, 33);
            this.pnlClientArea.Name = "pnlClientArea";
            this.pnlClientArea.Padding = new Padding(0);
            this.pnlClientArea.Size = new System.Drawing.Size(892, 499);
            this.pnlClientArea.TabIndex = 5;
            // 
            // ctrlTab
            // 
            this.ctrlTab._ActiveColor = System.Drawing.Color.FromArgb(35, 168, 109);
            this.ctrlTab._BaseColor = System.Drawing.Color.FromArgb(45, 47, 49);
            this.ctrlTab.Controls.Add(this.tabPurchaseOrder);
            this.ctrlTab.Controls.Add(this.tabGoodsReceivedNotes);
            this.ctrlTab.Dock = DockStyle.Fill;
            this.ctrlTab.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ctrlTab.ItemSize = new System.Drawing.Size(250, 40);
            this.ctrlTab.Location = new System.Drawing.Point(3, 3);
            this.ctrlTab.Margin = new Padding(0);
            this.ctrlTab.Name = "ctrlTab";
            this.ctrlTab.RightToLeft = RightToLeft.No;
            this.ctrlTab.SelectedIndex = 0;
            this.ctrlTab.Size = new System.Drawing.Size(886, 493);
            this.ctrlTab.SizeMode = TabSizeMode.Fixed;
            this.ctrlTab.TabIndex = 0;
            this.ctrlTab.SelectedIndexChanged += new System.EventHandler(this.ctrlTab_SelectedIndexChanged);
            // 
            // tabPurchaseOrder
            // 
            this.tabPurchaseOrder.Controls.Add(this.tblClientArea);
            this.tabPurchaseOrder.Location = new System.Drawing.Point(4, 44);
            this.tabPurchaseOrder.Name = "tabPurchaseOrder";
            this.tabPurchaseOrder.Padding = new Padding(3);
            this.tabPurchaseOrder.Size = new System.Drawing.Size(878, 445);
            this.tabPurchaseOrder.TabIndex = 0;
            this.tabPurchaseOrder.Text = "PURCHASE_ORDER";
            this.tabPurchaseOrder.UseVisualStyleBackColor = true;
            // 
            // tblClientArea
            // 
            this.tblClientArea.ColumnCount = 1;
            this.tblClientArea.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblClientArea.Controls.Add(this.tblControl, 0, 0);
            this.tblClientArea.Controls.Add(this.pnlDGVPOItems, 0, 1);
            this.tblClientArea.Controls.Add(this.tblSummary, 0, 2);
            this.tblClientArea.Dock = DockStyle.Fill;
            this.tblClientArea.Location = new System.Drawing.Point(3, 3);
            this.tblClientArea.Margin = new Padding(0);
            this.tblClientArea.Name = "tblClientArea";
            this.tblClientArea.RowCount = 3;
            this.tblClientArea.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tblClientArea.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblClientArea.RowStyles.Add(new RowStyle(SizeType.Absolute, 52F));
            this.tblClientArea.Size = new System.Drawing.Size(872, 439);
            this.tblClientArea.TabIndex = 0;
            // 
            // tblControl
            // 
            this.tblControl.ColumnCount = 3;
            this.tblControl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tblControl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            this.tblControl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45F));
            this.tblControl.Controls.Add(this.pnlPurchaseOrderNumber, 0, 0);
            this.tblControl.Controls.Add(this.pnlSupplier, 2, 0);
            this.tblControl.Controls.Add(this.pnlReferenceNumber, 1, 0);
            this.tblControl.Dock = DockStyle.Fill;
            this.tblControl.Location = new System.Drawing.Point(0, 0);
            this.tblControl.Margin = new Padding(0);
            this.tblControl.Name = "tblControl";
            this.tblControl.RowCount = 1;
            this.tblControl.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblControl.Size = new System.Drawing.Size(872, 50);
            this.tblControl.TabIndex = 2;
            // 
            // pnlPurchaseOrderNumber
            // 
            this.pnlPurchaseOrderNumber.Controls.Add(this.fldOrderNumber);
            this.pnlPurchaseOrderNumber.Dock = DockStyle.Fill;
            this.pnlPurchaseOrderNumber.Location = new System.Drawing.Point(1, 1);
            this.pnlPurchaseOrderNumber.Margin = new Padding(1);
            this.pnlPurchaseOrderNumber.Name = "pnlPurchaseOrderNumber";
            this.pnlPurchaseOrderNumber.Padding = new Padding(1);
            this.pnlPurchaseOrderNumber.Size = new System.Drawing.Size(216, 48);
            this.pnlPurchaseOrderNumber.TabIndex = 2;
            // 
            // fldOrderNumber
            // 
            this.fldOrderNumber._AllowedCahracters = "";
            this.fldOrderNumber._BorderBottom = false;
            this.fldOrderNumber._LabelText = "ORDER_NUMBER";
            this.fldOrderNumber._Mandatory = false;
            this.fldOrderNumber._NotAllowedCahracters = "";
            this.fldOrderNumber._ReadOnly = true;
            this.fldOrderNumber._Value = "";
            this.fldOrderNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldOrderNumber._ValueMaxLength = 50;
            this.fldOrderNumber._ValueMinLength = 0;
            this.fldOrderNumber._ValueType = enTextBoxContentType.Text;
            this.fldOrderNumber.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldOrderNumber.Dock = DockStyle.Fill;
            this.fldOrderNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldOrderNumber.IsInputTranslateable = true;
            this.fldOrderNumber.Location = new System.Drawing.Point(2, 2);
            this.fldOrderNumber.Margin = new Padding(0);
            this.fldOrderNumber.Name = "fldOrderNumber";
            this.fldOrderNumber.Size = new System.Drawing.Size(212, 40);
            this.fldOrderNumber.TabIndex = 0;
            this.fldOrderNumber.TabStop = false;
            // 
            // pnlSupplier
            // 
            this.pnlSupplier.Controls.Add(this.fldSupplier);
            this.pnlSupplier.Dock = DockStyle.Fill;
            this.pnlSupplier.Location = new System.Drawing.Point(480, 1);
            this.pnlSupplier.Margin = new Padding(1);
            this.pnlSupplier.Name = "pnlSupplier";
            this.pnlSupplier.Padding = new Padding(1);
            this.pnlSupplier.Size = new System.Drawing.Size(391, 48);
            this.pnlSupplier.TabIndex = 3;
            // 
            // fldSupplier
            // 
            this.fldSupplier._LabelText = "SUPPLIER";
            this.fldSupplier._Mandatory = true;
            this.fldSupplier._ReadOnly = false;
            this.fldSupplier._Value = "";
            this.fldSupplier._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldSupplier._ValueId = null;
            this.fldSupplier.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldSupplier.Dock = DockStyle.Fill;
            this.fldSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldSupplier.Location = new System.Drawing.Point(2, 2);
            this.fldSupplier.Margin = new Padding(0);
            this.fldSupplier.Name = "fldSupplier";
            this.fldSupplier.Size = new System.Drawing.Size(387, 40);
            this.fldSupplier.TabIndex = 1;
            this.fldSupplier._OnBrowseClick += new BrowseField.BrowseClickHandler(this.fldSupplier__OnBrowseClick);
            // 
            // pnlReferenceNumber
            // 
            this.pnlReferenceNumber.Controls.Add(this.fldReferenceNumber);
            this.pnlReferenceNumber.Dock = DockStyle.Fill;
            this.pnlReferenceNumber.Location = new System.Drawing.Point(219, 1);
            this.pnlReferenceNumber.Margin = new Padding(1);
            this.pnlReferenceNumber.Name = "pnlReferenceNumber";
            this.pnlReferenceNumber.Padding = new Padding(2);
            this.pnlReferenceNumber.Size = new System.Drawing.Size(259, 48);
            this.pnlReferenceNumber.TabIndex = 4;
            // 
            // fldReferenceNumber
            // 
            this.fldReferenceNumber._AllowedCahracters = "";
            this.fldReferenceNumber._BorderBottom = false;
            this.fldReferenceNumber._LabelText = "REFERENCE_NUMBER";
            this.fldReferenceNumber._Mandatory = false;
            this.fldReferenceNumber._NotAllowedCahracters = "";
            this.fldReferenceNumber._ReadOnly = false;
            this.fldReferenceNumber._Value = "";
            this.fldReferenceNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldReferenceNumber._ValueMaxLength = 50;
            this.fldReferenceNumber._ValueMinLength = 0;
            this.fldReferenceNumber._ValueType = enTextBoxContentType.Text;
            this.fldReferenceNumber.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldReferenceNumber.Dock = DockStyle.Fill;
            this.fldReferenceNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldReferenceNumber.IsInputTranslateable = true;
            this.fldReferenceNumber.Location = new System.Drawing.Point(3, 3);
            this.fldReferenceNumber.Margin = new Padding(0);
            this.fldReferenceNumber.Name = "fldReferenceNumber";
            this.fldReferenceNumber.Size = new System.Drawing.Size(253, 40);
            this.fldReferenceNumber.TabIndex = 1;
            // 
            // pnlDGVPOItems
            // 
            this.pnlDGVPOItems.Controls.Add(this.GridPurchaseOrderItems);
            this.pnlDGVPOItems.Controls.Add(this.GridItemsToolbar);
            this.pnlDGVPOItems.Dock = DockStyle.Fill;
            this.pnlDGVPOItems.Location = new System.Drawing.Point(1, 51);
            this.pnlDGVPOItems.Margin = new Padding(1);
            this.pnlDGVPOItems.Name = "pnlDGVPOItems";
            this.pnlDGVPOItems.Padding = new Padding(1);
            this.pnlDGVPOItems.Size = new System.Drawing.Size(870, 335);
            this.pnlDGVPOItems.TabIndex = 3;
            // 
            // GridPurchaseOrderItems
            // 
            this.GridPurchaseOrderItems.BackColorEvenRows = System.Drawing.Color.FromArgb(236, 247, 253);
            this.GridPurchaseOrderItems.BackColorOddRows = System.Drawing.Color.FromArgb(245, 251, 254);
            this.GridPurchaseOrderItems.BorderStyle = iGBorderStyle.System;
            this.GridPurchaseOrderItems.DefaultAutoGroupRow.Height = 22;
            this.GridPurchaseOrderItems.DefaultRow.Height = 22;
            this.GridPurchaseOrderItems.DefaultRow.NormalCellHeight = 22;
            this.GridPurchaseOrderItems.Dock = DockStyle.Fill;
            this.GridPurchaseOrderItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GridPurchaseOrderItems.Header.Height = 20;
            this.GridPurchaseOrderItems.Header.SortInfoColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.GridPurchaseOrderItems.Location = new System.Drawing.Point(2, 34);
            this.GridPurchaseOrderItems.Margin = new Padding(0);
            this.GridPurchaseOrderItems.MinimumSize = new System.Drawing.Size(100, 100);
            this.GridPurchaseOrderItems.Name = "GridPurchaseOrderItems";
            this.GridPurchaseOrderItems.SingleClickEdit = true;
            this.GridPurchaseOrderItems.Size = new System.Drawing.Size(866, 299);
            this.GridPurchaseOrderItems.TabIndex = 3;
            this.GridPurchaseOrderItems.Title = "";
            this.GridPurchaseOrderItems.OnCellValueChanged += new iGridEx.CellValueChanged(this.GridPurchaseOrderItems_OnCellValueChanged);
            this.GridPurchaseOrderItems.OnBulkUpdateCompleted += new iGridEx.BulkUpdateCompleted(this.GridPurchaseOrderItems_OnBulkUpdateCompleted);
            this.GridPurchaseOrderItems.OnCellCheckStateChanged += new iGridEx.CellCheckStateChanged(this.GridPurchaseOrderItems_OnCellCheckStateChanged);
            this.GridPurchaseOrderItems.OnBulkUpdateCellValueChanged += new iGridEx.BulkUpdateCellValueChanged(this.GridPurchaseOrderItems_OnBulkUpdateCellValueChanged);
            this.GridPurchaseOrderItems.CellMouseUp += new iGCellMouseUpEventHandler(this.GridPurchaseOrderItems_CellMouseUp);
            // 
            // GridItemsToolbar
            // 
            this.GridItemsToolbar.AutoSize = false;
            this.GridItemsToolbar.ForeColor = System.Drawing.Color.FromArgb(8, 8, 8);
            this.GridItemsToolbar.GripStyle = ToolStripGripStyle.Hidden;
            this.GridItemsToolbar.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.GridItemsToolbar.Items.AddRange(new ToolStripItem[] {
            this.btnAddItems,
            this.ddImportExport,
            this.toolStripSeparator1,
            this.txtItemLookup,
            this.btnOptions});
            this.GridItemsToolbar.Location = new System.Drawing.Point(2, 2);
            this.GridItemsToolbar.Name = "GridItemsToolbar";
            this.GridItemsToolbar.Size = new System.Drawing.Size(866, 32);
            this.GridItemsToolbar.TabIndex = 2;
            this.GridItemsToolbar.Text = "toolStripEx1";
            // 
            // btnAddItems
            // 
            this.btnAddItems.AutoSize = false;
            this.btnAddItems.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnAddItems.Image = Properties.Resources.new_24x24;
            this.btnAddItems.ImageScaling = ToolStripItemImageScaling.None;
            this.btnAddItems.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddItems.Name = "btnAddItems";
            this.btnAddItems.Size = new System.Drawing.Size(36, 30);
            this.btnAddItems.Text = "New";
            this.btnAddItems.Click += new System.EventHandler(this.btnAddItems_Click);
            // 
            // ddImportExport
            // 
            this.ddImportExport.AutoSize = false;
            this.ddImportExport.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.ddImportExport.DropDownItems.AddRange(new ToolStripItem[] {
            this.btnImportItems});
            this.ddImportExport.Image = Properties.Resources.excel_24x24;
            this.ddImportExport.ImageScaling = ToolStripItemImageScaling.None;
            this.ddImportExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ddImportExport.Name = "ddImportExport";
            this.ddImportExport.Size = new System.Drawing.Size(36, 30);
            this.ddImportExport.Text = "Import Export";
            // 
            // btnImportItems
            // 
            this.btnImportItems.AutoSize = false;
            this.btnImportItems.Image = Properties.Resources.import_24x24;
            this.btnImportItems.ImageScaling = ToolStripItemImageScaling.None;
            this.btnImportItems.Name = "btnImportItems";
            this.btnImportItems.Size = new System.Drawing.Size(180, 30);
            this.btnImportItems.Text = "IMPORT";
            this.btnImportItems.Click += new System.EventHandler(this.btnImportItems_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 32);
            // 
            // txtItemLookup
            // 
            this.txtItemLookup.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtItemLookup.Name = "txtItemLookup";
            this.txtItemLookup.Size = new System.Drawing.Size(300, 32);
            this.txtItemLookup.KeyDown += new KeyEventHandler(this.txtItemLookup_KeyDown);
            // 
            // btnOptions
            // 
            this.btnOptions.Alignment = ToolStripItemAlignment.Right;
            this.btnOptions.AutoSize = false;
            this.btnOptions.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnOptions.DropDownItems.AddRange(new ToolStripItem[] {
            this.btnOptions_PrintGrid,
            this.btnOptions_ExportToExcel});
            this.btnOptions.Image = Properties.Resources.options_dots_10x18;
            this.btnOptions.ImageScaling = ToolStripItemImageScaling.None;
            this.btnOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.Size = new System.Drawing.Size(23, 30);
            this.btnOptions.Text = "OPTIONS";
            // 
            // btnOptions_PrintGrid
            // 
            this.btnOptions_PrintGrid.AutoSize = false;
            this.btnOptions_PrintGrid.Image = Properties.Resources.printer_24x24;
            this.btnOptions_PrintGrid.ImageScaling = ToolStripItemImageScaling.None;
            this.btnOptions_PrintGrid.Name = "btnOptions_PrintGrid";
            this.btnOptions_PrintGrid.Size = new System.Drawing.Size(184, 30);
            this.btnOptions_PrintGrid.Text = "PRINT";
            this.btnOptions_PrintGrid.ToolTipText = "Print";
            this.btnOptions_PrintGrid.Click += new System.EventHandler(this.btnOptions_PrintGrid_Click);
            // 
            // btnOptions_ExportToExcel
            // 
            this.btnOptions_ExportToExcel.AutoSize = false;
            this.btnOptions_ExportToExcel.Image = Properties.Resources.excel_24x24;
            this.btnOptions_ExportToExcel.ImageScaling = ToolStripItemImageScaling.None;
            this.btnOptions_ExportToExcel.Name = "btnOptions_ExportToExcel";
            this.btnOptions_ExportToExcel.Size = new System.Drawing.Size(188, 30);
            this.btnOptions_ExportToExcel.Text = "EXPORT";
            this.btnOptions_ExportToExcel.ToolTipText = "Print";
            this.btnOptions_ExportToExcel.Click += new System.EventHandler(this.btnOptions_ExportToExcel_Click);
            // 
            // tblSummary
            // 
            this.tblSummary.ColumnCount = 5;
            this.tblSummary.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 175F));
            this.tblSummary.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblSummary.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 175F));
            this.tblSummary.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            this.tblSummary.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 175F));
            this.tblSummary.Controls.Add(this.panelEx1, 0, 0);
            this.tblSummary.Controls.Add(this.pnlTotal, 4, 0);
            this.tblSummary.Controls.Add(this.pnlSubTotalWrapper, 2, 0);
            this.tblSummary.Controls.Add(this.pnlTaxOrVATWrapper, 3, 0);
            this.tblSummary.Dock = DockStyle.Fill;
            this.tblSummary.Location = new System.Drawing.Point(0, 387);
            this.tblSummary.Margin = new Padding(0);
            this.tblSummary.Name = "tblSummary";
            this.tblSummary.RowCount = 1;
            this.tblSummary.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblSummary.Size = new System.Drawing.Size(872, 52);
            this.tblSummary.TabIndex = 2;
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.fldTotalQuantity);
            this.panelEx1.Dock = DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(1, 1);
            this.panelEx1.Margin = new Padding(1);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(173, 50);
            this.panelEx1.TabIndex = 10;
            // 
            // fldTotalQuantity
            // 
            this.fldTotalQuantity._DecimalPlaces = 2;
            this.fldTotalQuantity._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            this.fldTotalQuantity._LabelText = "TOTAL_QUANTITY";
            this.fldTotalQuantity._Mandatory = false;
            this.fldTotalQuantity._MaximumValue = new decimal(new int[] { -1, -1, -1, 0 });
            this.fldTotalQuantity._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldTotalQuantity._NumericContentType = enDecimalContentType.Amount;
            this.fldTotalQuantity._ReadOnly = true;
            this.fldTotalQuantity._Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldTotalQuantity._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldTotalQuantity.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldTotalQuantity.Dock = DockStyle.Fill;
            this.fldTotalQuantity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.fldTotalQuantity.Location = new System.Drawing.Point(6, 6);
            this.fldTotalQuantity.Margin = new Padding(0);
            this.fldTotalQuantity.Name = "fldTotalQuantity";
            this.fldTotalQuantity.Size = new System.Drawing.Size(161, 40);
            this.fldTotalQuantity.TabIndex = 9;
            this.fldTotalQuantity.TabStop = false;
            // 
            // pnlTotal
            // 
            this.pnlTotal.Controls.Add(this.fldGrandTotal);
            this.pnlTotal.Dock = DockStyle.Fill;
            this.pnlTotal.Location = new System.Drawing.Point(698, 1);
            this.pnlTotal.Margin = new Padding(1);
            this.pnlTotal.Name = "pnlTotal";
            this.pnlTotal.Size = new System.Drawing.Size(173, 50);
            this.pnlTotal.TabIndex = 0;
            // 
            // fldGrandTotal
            // 
            this.fldGrandTotal._DecimalPlaces = 2;
            this.fldGrandTotal._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            this.fldGrandTotal._LabelText = "GRAND_TOTAL";
            this.fldGrandTotal._Mandatory = false;
            this.fldGrandTotal._MaximumValue = new decimal(new int[] { -1, -1, -1, 0 });
            this.fldGrandTotal._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldGrandTotal._NumericContentType = enDecimalContentType.Amount;
            this.fldGrandTotal._ReadOnly = true;
            this.fldGrandTotal._Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldGrandTotal._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldGrandTotal.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldGrandTotal.Dock = DockStyle.Fill;
            this.fldGrandTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldGrandTotal.Location = new System.Drawing.Point(6, 6);
            this.fldGrandTotal.Margin = new Padding(0);
            this.fldGrandTotal.Name = "fldGrandTotal";
            this.fldGrandTotal.Size = new System.Drawing.Size(161, 40);
            this.fldGrandTotal.TabIndex = 3;
            this.fldGrandTotal.TabStop = false;
            // 
            // pnlSubTotalWrapper
            // 
            this.pnlSubTotalWrapper.Controls.Add(this.fldSubTotal);
            this.pnlSubTotalWrapper.Dock = DockStyle.Fill;
            this.pnlSubTotalWrapper.Location = new System.Drawing.Point(398, 1);
            this.pnlSubTotalWrapper.Margin = new Padding(1);
            this.pnlSubTotalWrapper.Name = "pnlSubTotalWrapper";
            this.pnlSubTotalWrapper.Size = new System.Drawing.Size(173, 50);
            this.pnlSubTotalWrapper.TabIndex = 8;
            // 
            // fldSubTotal
            // 
            this.fldSubTotal._DecimalPlaces = 2;
            this.fldSubTotal._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            this.fldSubTotal._LabelText = "SUB_TOTAL";
            this.fldSubTotal._Mandatory = false;
            this.fldSubTotal._MaximumValue = new decimal(new int[] { -1, -1, -1, 0 });
            this.fldSubTotal._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldSubTotal._NumericContentType = enDecimalContentType.Amount;
            this.fldSubTotal._ReadOnly = true;
            this.fldSubTotal._Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldSubTotal._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldSubTotal.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldSubTotal.Dock = DockStyle.Fill;
            this.fldSubTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.fldSubTotal.Location = new System.Drawing.Point(6, 6);
            this.fldSubTotal.Margin = new Padding(0);
            this.fldSubTotal.Name = "fldSubTotal";
            this.fldSubTotal.Size = new System.Drawing.Size(161, 40);
            this.fldSubTotal.TabIndex = 9;
            this.fldSubTotal.TabStop = false;
            this.fldSubTotal._OnValueChanged += new NumericValueChanged(this.fldSubTotal__OnValueChanged);
            // 
            // pnlTaxOrVATWrapper
            // 
            this.pnlTaxOrVATWrapper.Controls.Add(this.fldTaxOrTax);
            this.pnlTaxOrVATWrapper.Dock = DockStyle.Fill;
            this.pnlTaxOrVATWrapper.Location = new System.Drawing.Point(573, 1);
            this.pnlTaxOrVATWrapper.Margin = new Padding(1);
            this.pnlTaxOrVATWrapper.Name = "pnlTaxOrVATWrapper";
            this.pnlTaxOrVATWrapper.Size = new System.Drawing.Size(123, 50);
            this.pnlTaxOrVATWrapper.TabIndex = 9;
            // 
            // fldTaxOrTax
            // 
            this.fldTaxOrTax._DecimalPlaces = 2;
            this.fldTaxOrTax._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            this.fldTaxOrTax._LabelText = "TAX_VAT";
            this.fldTaxOrTax._Mandatory = false;
            this.fldTaxOrTax._MaximumValue = new decimal(new int[] { -1, -1, -1, 0 });
            this.fldTaxOrTax._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldTaxOrTax._NumericContentType = enDecimalContentType.Amount;
            this.fldTaxOrTax._ReadOnly = true;
            this.fldTaxOrTax._Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldTaxOrTax._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldTaxOrTax.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldTaxOrTax.Dock = DockStyle.Fill;
            this.fldTaxOrTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.fldTaxOrTax.Location = new System.Drawing.Point(6, 6);
            this.fldTaxOrTax.Margin = new Padding(0);
            this.fldTaxOrTax.Name = "fldTaxOrTax";
            this.fldTaxOrTax.Size = new System.Drawing.Size(111, 40);
            this.fldTaxOrTax.TabIndex = 8;
            this.fldTaxOrTax.TabStop = false;
            this.fldTaxOrTax._OnValueChanged += new NumericValueChanged(this.fldTaxOrTax__OnValueChanged);
            // 
            // tabGoodsReceivedNotes
            // 
            this.tabGoodsReceivedNotes.Controls.Add(this.pnlGRNWrapper);
            this.tabGoodsReceivedNotes.Location = new System.Drawing.Point(4, 44);
            this.tabGoodsReceivedNotes.Name = "tabGoodsReceivedNotes";
            this.tabGoodsReceivedNotes.Padding = new Padding(3);
            this.tabGoodsReceivedNotes.Size = new System.Drawing.Size(878, 445);
            this.tabGoodsReceivedNotes.TabIndex = 1;
            this.tabGoodsReceivedNotes.Text = "GRN (GRN)";
            this.tabGoodsReceivedNotes.UseVisualStyleBackColor = true;
            // 
            // pnlGRNWrapper
            // 
            this.pnlGRNWrapper.Controls.Add(this.GridGRN);
            this.pnlGRNWrapper.Dock = DockStyle.Fill;
            this.pnlGRNWrapper.Location = new System.Drawing.Point(3, 3);
            this.pnlGRNWrapper.Name = "pnlGRNWrapper";
            this.pnlGRNWrapper.Size = new System.Drawing.Size(872, 439);
            this.pnlGRNWrapper.TabIndex = 0;
            // 
            // GridGRN
            // 
            this.GridGRN._ActiveRow = null;
            this.GridGRN._AllowColumnGrouping = false;
            cGridColumn1._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn1._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn1._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn1.AllowFilter = true;
            cGridColumn1.AllowSorting = true;
            cGridColumn1.ContentAlign = HorizontalAlignment.Left;
            cGridColumn1.ContentType = enGridColumnContentType.Text;
            cGridColumn1.DataPropertyName = "ReferenceNumber";
            cGridColumn1.DisplayFormat = "";
            cGridColumn1.DisplayName = "REFERENCE_NUMBER";
            cGridColumn1.DisplayOrder = 0;
            cGridColumn1.Expression = "";
            cGridColumn1.ReadOnly = true;
            cGridColumn1.Visible = true;
            cGridColumn1.Width = 200;
            cGridColumn1.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn2._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn2._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn2._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn2.AllowFilter = true;
            cGridColumn2.AllowSorting = true;
            cGridColumn2.ContentAlign = HorizontalAlignment.Right;
            cGridColumn2.ContentType = enGridColumnContentType.Number;
            cGridColumn2.DataPropertyName = "TotalQuantity";
            cGridColumn2.DisplayFormat = "0";
            cGridColumn2.DisplayName = "TOTAL_QUANTITY";
            cGridColumn2.DisplayOrder = 1;
            cGridColumn2.Expression = "";
            cGridColumn2.ReadOnly = true;
            cGridColumn2.Visible = true;
            cGridColumn2.Width = 100;
            cGridColumn2.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn3._DecimalPlaces = 2;
            cGridColumn3._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            cGridColumn3._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn3._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn3.AllowFilter = true;
            cGridColumn3.AllowSorting = true;
            cGridColumn3.ContentAlign = HorizontalAlignment.Right;
            cGridColumn3.ContentType = enGridColumnContentType.NumberWithDecimal;
            cGridColumn3.DataPropertyName = "GrandSubTotal";
            cGridColumn3.DisplayFormat = "0.00";
            cGridColumn3.DisplayName = "SUB_TOTAL";
            cGridColumn3.DisplayOrder = 2;
            cGridColumn3.Expression = "";
            cGridColumn3.ReadOnly = true;
            cGridColumn3.Visible = true;
            cGridColumn3.Width = 100;
            cGridColumn3.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn4._DecimalPlaces = 2;
            cGridColumn4._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            cGridColumn4._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn4._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn4.AllowFilter = true;
            cGridColumn4.AllowSorting = true;
            cGridColumn4.ContentAlign = HorizontalAlignment.Right;
            cGridColumn4.ContentType = enGridColumnContentType.NumberWithDecimal;
            cGridColumn4.DataPropertyName = "GrandTaxAmount";
            cGridColumn4.DisplayFormat = "0.00";
            cGridColumn4.DisplayName = "TAX_VAT";
            cGridColumn4.DisplayOrder = 3;
            cGridColumn4.Expression = "";
            cGridColumn4.ReadOnly = true;
            cGridColumn4.Visible = true;
            cGridColumn4.Width = 100;
            cGridColumn4.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn5._DecimalPlaces = 2;
            cGridColumn5._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            cGridColumn5._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn5._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn5.AllowFilter = true;
            cGridColumn5.AllowSorting = true;
            cGridColumn5.ContentAlign = HorizontalAlignment.Right;
            cGridColumn5.ContentType = enGridColumnContentType.NumberWithDecimal;
            cGridColumn5.DataPropertyName = "GrandTotal";
            cGridColumn5.DisplayFormat = "0.00";
            cGridColumn5.DisplayName = "GRAND_TOTAL";
            cGridColumn5.DisplayOrder = 4;
            cGridColumn5.Expression = "";
            cGridColumn5.ReadOnly = true;
            cGridColumn5.Visible = true;
            cGridColumn5.Width = 100;
            cGridColumn5.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn6._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn6._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn6._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn6.AllowFilter = true;
            cGridColumn6.AllowSorting = true;
            cGridColumn6.ContentAlign = HorizontalAlignment.Right;
            cGridColumn6.ContentType = enGridColumnContentType.DateTime;
            cGridColumn6.DataPropertyName = "CreatedOnDateTime";
            cGridColumn6.DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt";
            cGridColumn6.DisplayName = "CREATED_DATE";
            cGridColumn6.DisplayOrder = 5;
            cGridColumn6.Expression = "";
            cGridColumn6.ReadOnly = true;
            cGridColumn6.Visible = true;
            cGridColumn6.Width = 150;
            cGridColumn6.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn7._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn7._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn7._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn7.AllowFilter = true;
            cGridColumn7.AllowSorting = true;
            cGridColumn7.ContentAlign = HorizontalAlignment.Left;
            cGridColumn7.ContentType = enGridColumnContentType.Text;
            cGridColumn7.DataPropertyName = "CreatedByUserName";
            cGridColumn7.DisplayFormat = "";
            cGridColumn7.DisplayName = "CREATED_BY";
            cGridColumn7.DisplayOrder = 6;
            cGridColumn7.Expression = "";
            cGridColumn7.ReadOnly = true;
            cGridColumn7.Visible = true;
            cGridColumn7.Width = 150;
            cGridColumn7.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn8._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn8._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn8._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn8.AllowFilter = true;
            cGridColumn8.AllowSorting = true;
            cGridColumn8.ContentAlign = HorizontalAlignment.Left;
            cGridColumn8.ContentType = enGridColumnContentType.Text;
            cGridColumn8.DataPropertyName = "CompletedOnDateTime";
            cGridColumn8.DisplayFormat = "";
            cGridColumn8.DisplayName = "COMPLETED_DATE";
            cGridColumn8.DisplayOrder = 7;
            cGridColumn8.Expression = "";
            cGridColumn8.ReadOnly = true;
            cGridColumn8.Visible = true;
            cGridColumn8.Width = 150;
            cGridColumn8.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn9._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn9._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn9._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn9.AllowFilter = true;
            cGridColumn9.AllowSorting = true;
            cGridColumn9.ContentAlign = HorizontalAlignment.Left;
            cGridColumn9.ContentType = enGridColumnContentType.Text;
            cGridColumn9.DataPropertyName = "CompletedByUserName";
            cGridColumn9.DisplayFormat = "";
            cGridColumn9.DisplayName = "COMPLETED_BY";
            cGridColumn9.DisplayOrder = 8;
            cGridColumn9.Expression = "";
            cGridColumn9.ReadOnly = true;
            cGridColumn9.Visible = true;
            cGridColumn9.Width = 150;
            cGridColumn9.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn10._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn10._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn10._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn10.AllowFilter = true;
            cGridColumn10.AllowSorting = true;
            cGridColumn10.ContentAlign = HorizontalAlignment.Left;
            cGridColumn10.ContentType = enGridColumnContentType.Text;
            cGridColumn10.DataPropertyName = "PurchaseOrderStatusName";
            cGridColumn10.DisplayFormat = "";
            cGridColumn10.DisplayName = "STATUS";
            cGridColumn10.DisplayOrder = 9;
            cGridColumn10.Expression = "";
            cGridColumn10.ReadOnly = true;
            cGridColumn10.Visible = true;
            cGridColumn10.Width = 100;
            cGridColumn10.WidthStyle = enColumnWidthStyle.Fixed;
            this.GridGRN._Columns = new CGridColumn[] {
            cGridColumn1,
            cGridColumn2,
            cGridColumn3,
            cGridColumn4,
            cGridColumn5,
            cGridColumn6,
            cGridColumn7,
            cGridColumn8,
            cGridColumn9,
            cGridColumn10};
            this.GridGRN._SelectedFilter = null;
            this.GridGRN._ShowDefaultImageButton = false;
            this.GridGRN._ShowDeleteButton = false;
            this.GridGRN._ShowExportButton = false;
            this.GridGRN._ShowHeading = false;
            this.GridGRN._ShowImportButton = false;
            this.GridGRN._ShowOkButton = false;
            this.GridGRN._ShowViewButton = false;
            this.GridGRN._StatusText = "Status";
            this.GridGRN.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.GridGRN.Dock = DockStyle.Fill;
            this.GridGRN.IsActiveAcontrol = false;
            this.GridGRN.Location = new System.Drawing.Point(6, 6);
            this.GridGRN.Margin = new Padding(0);
            this.GridGRN.MinimumSize = new System.Drawing.Size(206, 197);
            this.GridGRN.Name = "GridGRN";
            this.GridGRN.Size = new System.Drawing.Size(860, 427);
            this.GridGRN.TabIndex = 5;
            this.GridGRN._OnGridViewLoad += new GridViewLoad(this.GridGRN__OnGridViewLoad);
            this.GridGRN._OnGridViewFilter += new GridViewFilter(this.GridGRN__OnGridViewFilter);
            this.GridGRN._OnViewButtonClicked += new ViewButtonClicked(this.GridGRN__OnViewButtonClicked);
            this.GridGRN._OnNewButtonClicked += new NewButtonClicked(this.GridGRN__OnNewButtonClicked);
            this.GridGRN._OnEditButtonClicked += new EditButtonClicked(this.GridGRN__OnEditButtonClicked);
            this.GridGRN._OnRowDoubleClicked += new RowDoubleClicked(this.GridGRN__OnRowDoubleClicked);
            // 
            // PurchaseOfflineDialogHeadOffice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.tblMain);
            this.Icon = Properties.Resources.system_icon_16x16;
            this.Name = "PurchaseOfflineDialogHeadOffice";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "PURCHASE_ORDER";
            this.FormClosing += new FormClosingEventHandler(this.PurchaseOfflineDialogHeadOffice_FormClosing);
            this.Load += new System.EventHandler(this.PurchaseOfflineDialogEx_Load);
            this.tblMain.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.pnlClientArea.ResumeLayout(false);
            this.ctrlTab.ResumeLayout(false);
            this.tabPurchaseOrder.ResumeLayout(false);
            this.tblClientArea.ResumeLayout(false);
            this.tblControl.ResumeLayout(false);
            this.pnlPurchaseOrderNumber.ResumeLayout(false);
            this.pnlSupplier.ResumeLayout(false);
            this.pnlReferenceNumber.ResumeLayout(false);
            this.pnlDGVPOItems.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridPurchaseOrderItems)).EndInit();
            this.GridItemsToolbar.ResumeLayout(false);
            this.GridItemsToolbar.PerformLayout();
            this.tblSummary.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.pnlTotal.ResumeLayout(false);
            this.pnlSubTotalWrapper.ResumeLayout(false);
            this.pnlTaxOrVATWrapper.ResumeLayout(false);
            this.tabGoodsReceivedNotes.ResumeLayout(false);
            this.pnlGRNWrapper.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Component initialization ...

    }
}
