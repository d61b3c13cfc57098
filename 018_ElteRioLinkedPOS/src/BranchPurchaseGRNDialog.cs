/*
 * Shows one branch purchase order as a goods received note with its header, item grid and totals.
 * The caller sets GRN before the form loads. Load then builds the grid columns, reloads the order
 * from the LinkedPOS client context by its key, and copies its header fields, totals and items
 * into the controls. The toolbar prints or exports the grid, and Close cancels the dialog. Window
 * properties are restored at the end of Load and saved on closing. The supplier lookup filters sit
 * in static fields, so every instance of the dialog shares them.
 */
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Common;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public class BranchPurchaseGRNDialog : ThemedForm
    {
        #region  Members

        public const int CELL_INDEX_DEL = 0;

        private Queue<string> ItemsQueue = new Queue<string>();
        private Timer timerAddItem = new Timer() { Enabled = true, Interval = 250 };

        /// <summary>
        /// Load passes this same map to the grid for every order item, so whatever the grid records
        /// in it is collected across the whole loop.
        /// </summary>
        private Dictionary<VMBranchPurchaseOrderItems, TenTec.Windows.iGridLib.iGRow> m_PurchaseOrderItemRowMap = new Dictionary<VMBranchPurchaseOrderItems, TenTec.Windows.iGridLib.iGRow>();
        /// <summary>
        /// Keys are compared ignoring case, so "A1" and "a1" resolve to the same entry.
        /// </summary>
        private Dictionary<string, VMBranchPurchaseOrderItems> m_PurchaseOrderItemsMasterList = new Dictionary<string, VMBranchPurchaseOrderItems>(StringComparer.OrdinalIgnoreCase);

        private static List<CFilter> m_ItemsFilters;
        private static CSelectedFilter m_ItemsSelectedFilter;

        /// <summary>
        /// Static, so the filters chosen in the supplier lookup carry over from one opening of this
        /// dialog to the next within the process.
        /// </summary>
        private static List<CFilter> m_SuppliersFilters;
        private static CSelectedFilter m_SuppliersSelectedFilter;

        /// <summary>
        /// Set only from the loaded order in Load. A supplier picked through the browse button
        /// updates fldSupplier but not this field or m_SupplierAccountName.
        /// </summary>
        private string m_SupplierAccountIdFK;

        private string m_SupplierAccountName;

        private bool m_IsDirty = true;

        #endregion

        #region  Constructor(s)

        /// <summary>
        /// Layout is set before InitializeComponent builds the controls. The delete icon becomes
        /// image index 0 of the grid's image list.
        /// </summary>
        public BranchPurchaseGRNDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
            ImageList icons = new ImageList() { ImageSize = new System.Drawing.Size(24, 24) };
            icons.Images.Add(LinkedPOS.Properties.Resources.delete2_24x24);
            GridGRNItems.ImageList = icons;
        }

        #endregion

        #region  Properties
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private VMBranchPurchaseOrders m_GRN = null;
        /// <summary>
        /// Must be assigned before the form loads, or Load reports an invalid order and leaves the
        /// grid empty. Load passes the backing field by ref, so the fetch can replace the instance,
        /// and callers should read GRN again afterwards.
        /// </summary>
        public VMBranchPurchaseOrders GRN
        {
            get { return m_GRN; }
            set { m_GRN = value; }
        }
        #endregion

        #region  Methods

        #region  Events   

        private void PurchaseGRNDialog_Load(object sender, EventArgs e)
        {
            // Stops the designer from running localization, column setup and the server fetch
            // below.
            if (DesignMode == true)
                return;

            // The heading text set by the designer is used as the lookup name, so the window title
            // matches the localized heading.
            Text = CLocale.GetTextByName(lblHeading.Text);

            // The designer texts act as lookup names, and each menu item's tooltip gets the same
            // localized string as its caption.
            btnOptions.Text = btnOptions.ToolTipText = CLocale.GetTextByName(btnOptions.Text);
            btnOptions_PrintGrid.Text = btnOptions_PrintGrid.ToolTipText = CLocale.GetTextByName(btnOptions_PrintGrid.Text);
            btnOptions_ExportToExcel.Text = btnOptions_ExportToExcel.ToolTipText = CLocale.GetTextByName(btnOptions_ExportToExcel.Text);

            // Columns are bound to the item properties through DataPropertyName and have to exist
            // before rows are added in the loop further down.
            GridGRNItems.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_CODE"), Key = "ItemCode", DataPropertyName = "ItemCode", Width = 100, TextAlignment = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft, ReadOnly = true });
            GridGRNItems.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_INTL_ITEM_CODE"), Key = "InternationalItemCode", DataPropertyName = "InternationalItemCode", Width = 100, TextAlignment = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft, ReadOnly = true });
            GridGRNItems.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_INT_ITEM_CODE"), Key = "InternalItemCode", DataPropertyName = "InternalItemCode", Width = 100, TextAlignment = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft, ReadOnly = true });
            GridGRNItems.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_NAME"), Key = "ItemName", DataPropertyName = "ItemName", Width = 200, TextAlignment = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft, ReadOnly = true });
            GridGRNItems.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_DESCRIPTION"), Key = "ItemDescription", DataPropertyName = "ItemDescription", Width = 0, TextAlignment = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft, ReadOnly = true });
            GridGRNItems.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_UOM"), Key = "UnitOfMeasureName", DataPropertyName = "UnitOfMeasureName", Width = 0, TextAlignment = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft, ReadOnly = true });
            // The format is "0." followed by DigitsAfterDecimalInAmount zeros. With 2 digits that
            // gives "0.00", so 12.5 is shown as 12.50.
            if (CRuntimeSettings.LinkedItemDeptSecCatSubCat == true)
                GridGRNItems.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_UNIT_PRICE"), Key = "PricePerUnit", DataPropertyName = "PricePerUnit", Width = 100, TextAlignment = TenTec.Windows.iGridLib.iGContentAlignment.MiddleRight, ReadOnly = true, DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInAmount, '0'), ApplyToAllCellsButton = true });
            else
                GridGRNItems.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_UNIT_PRICE"), Key = "PricePerUnit", DataPropertyName = "PricePerUnit", Width = 100, TextAlignment = TenTec.Windows.iGridLib.iGContentAlignment.MiddleRight, ReadOnly = true, DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInAmount, '0'), ApplyToAllCellsButton = true });
            GridGRNItems.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_TAX_INCL"), Key = "IsPriceInclusiveTaxes", DataPropertyName = "IsPriceInclusiveTaxes", Width = 100, TextAlignment = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter, ReadOnly = true, ColType = TenTec.Windows.iGridLib.iGCellType.Check });
            GridGRNItems.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_UNIT_TAX"), Key = "PriceTaxAmount", DataPropertyName = "PriceTaxAmount", Width = 100, TextAlignment = TenTec.Windows.iGridLib.iGContentAlignment.MiddleRight, ReadOnly = true, DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInAmount, '0') });
            GridGRNItems.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_UNIT_NET_PRICE"), Key = "PriceNetPerUnit", DataPropertyName = "PriceNetPerUnit", Width = 100, TextAlignment = TenTec.Windows.iGridLib.iGContentAlignment.MiddleRight, ReadOnly = true, DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInAmount, '0') });
            // Quantities use their own digit count: with 3 digits the format is "0.000". A column
            // sum is also requested for this column.
            GridGRNItems.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_PURCHASED_QUANTITY"), Key = "PurchasedQuantity", DataPropertyName = "PurchasedQuantity", Width = 100, TextAlignment = TenTec.Windows.iGridLib.iGContentAlignment.MiddleRight, ReadOnly = true, DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInQuantity, '0'), ApplyToAllCellsButton = true, Summary = TenTec.Windows.iGridLib.iGAggregateFunction.Sum });
            GridGRNItems.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_SUB_TOTAL"), Key = "ItemSubTotal", DataPropertyName = "ItemSubTotal", Width = 100, TextAlignment = TenTec.Windows.iGridLib.iGContentAlignment.MiddleRight, ReadOnly = true, DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInAmount, '0') });
            GridGRNItems.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_ITEM_TAXABLE_SUBTOTAL"), Key = "ItemTaxableSubTotal", DataPropertyName = "ItemTaxableSubTotal", Width = 100, TextAlignment = TenTec.Windows.iGridLib.iGContentAlignment.MiddleRight, ReadOnly = true, DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInAmount, '0') });
            GridGRNItems.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_TAX_VAT"), Key = "ItemTotalTax", DataPropertyName = "ItemTotalTax", Width = 100, TextAlignment = TenTec.Windows.iGridLib.iGContentAlignment.MiddleRight, ReadOnly = true, DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInAmount, '0') });
            GridGRNItems.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_ITEM_TOTAL"), Key = "ItemTotal", DataPropertyName = "ItemTotal", Width = 100, TextAlignment = TenTec.Windows.iGridLib.iGContentAlignment.MiddleRight, ReadOnly = true, DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInAmount, '0') });

            GridGRNItems.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_EXPIRY_DATE"), Key = "ExpiryDate", DataPropertyName = "ExpiryDate", Width = 100, TextAlignment = TenTec.Windows.iGridLib.iGContentAlignment.MiddleRight, ReadOnly = true, ContentType = enGridColumnContentType.Date });
            GridGRNItems.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_RACK"), Key = "ItemRack", DataPropertyName = "ItemRack", Width = 100, TextAlignment = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft, ReadOnly = true });

            // The check runs after the columns are added, so on a null order the dialog stays open
            // with an empty, fully set up grid. This return also skips ApplyFormProperties.
            if (this.m_GRN == null)
            {
                Msg.Err(CLocale.GetTextByName("INVALID_PURCHASE_ORDER", "Invalid GRN Order"));
                return;
            }

            // Reloads the order by its primary key, so the view reflects the stored order and its
            // items rather than whatever the caller passed in.
            CClientContext.Current.LinkedPOS.GetBranchPurchaseOrder(ref m_GRN, m_GRN.PurchaseOrderIdPK);

            fldOrderNumber._Value = m_GRN.PurchaseOrderNumber;

            fldReferenceNumber._Value = m_GRN.ReferenceNumber;

            // The chained assignment gives the browse field and the member field the same supplier
            // id, and the next line does the same for the name.
            fldSupplier._ValueId = m_SupplierAccountIdFK = m_GRN.PurchasedFromAccountIdFK;
            fldSupplier._Value = m_SupplierAccountName = m_GRN.PurchasedFromAccountName;


            // Totals come from the order itself and are not recomputed from the grid rows.
            fldTotalQuantity._Value = m_GRN.PurchasedQuantity;
            fldSubTotal._Value = m_GRN.GrandSubTotal;
            fldTaxOrTax._Value = m_GRN.GrandTaxAmount;
            // Assigned last, so the field ends up showing the order's stored grand total even if
            // the subtotal and tax change handlers recomputed it a moment earlier.
            fldGrandTotal._Value = m_GRN.GrandTotal;

            // The designer leaves this field editable, and it is locked here so the whole header
            // is view only.
            fldReferenceNumber._ReadOnly = true;

            VMBranchPurchaseOrderItems PurchaseOrderItem = null;
            // With zero items the loop never runs and the grid stays empty.
            int PurchaseOrderItemCount = m_GRN.OrderItems.Count;

            // Batches the row additions into one redraw, and EndUpdate must follow the loop to
            // show them.
            GridGRNItems.BeginUpdate();
            for (int idx = 0; idx < PurchaseOrderItemCount; idx++)
            {
                PurchaseOrderItem = m_GRN.OrderItems[idx];

                GridGRNItems.AddUpdateBranchPurchaseOrderItem(PurchaseOrderItem, m_PurchaseOrderItemRowMap);
            }
            GridGRNItems.EndUpdate();

            // Called after every row is in place.
            GridGRNItems.AddFilters();

            // Restores saved window properties keyed by this form's type, which pairs with
            // SaveFormProperties in FormClosing.
            FormsManager.ApplyFormProperties(this.GetType(), this);
        }

        private void PurchaseGRNDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            FormsManager.SaveFormProperties(this.GetType(), this);
        }

        /// <summary>
        /// The shared static filters are handed to the lookup and stored back only when it returns
        /// OK, so cancelling keeps the previous filters.
        /// </summary>
        private void fldSupplier__OnBrowseClick(BrowseField _Field)
        {
            if (_Field == null)
                return;

            using (AllSupplierLookupDialog AccountPickerDlg = new AllSupplierLookupDialog())
            {
                AccountPickerDlg._Filters = m_SuppliersFilters;
                AccountPickerDlg._SelectedFilter = m_SuppliersSelectedFilter;

                if (AccountPickerDlg.ShowDialog(this) == DialogResult.OK)
                {
                    m_SuppliersFilters = AccountPickerDlg._Filters;
                    m_SuppliersSelectedFilter = AccountPickerDlg._SelectedFilter;

                    // Only the displayed supplier changes, and the loaded order is left untouched.
                    fldSupplier._Value = AccountPickerDlg.Account.AccountName;
                    fldSupplier._ValueId = AccountPickerDlg.Account.AccountIdPK;
                }
            }

        }

        /// <summary>
        /// Both change handlers add the two fields' current values rather than using _NewValue, so
        /// either change gives the same sum. For example, 100.00 + 15.00 gives 115.00.
        /// </summary>
        private void fldSubTotal__OnValueChanged(object _NumericBox, decimal _NewValue)
        {
            fldGrandTotal._Value = fldSubTotal._Value + fldTaxOrTax._Value;
        }

        private void fldTaxOrTax__OnValueChanged(object _NumericBox, decimal _NewValue)
        {
            fldGrandTotal._Value = fldSubTotal._Value + fldTaxOrTax._Value;
        }

        #endregion

        #region  Options

        /// <summary>
        /// The title is set before each print or export so the output carries the current heading
        /// text.
        /// </summary>
        private void btnOptions_PrintGrid_Click(object sender, EventArgs e)
        {
            GridGRNItems.Title = this.lblHeading.Text;
            GridGRNItems.PrintPreview();
        }

        private void btnOptions_ExportToExcel_Click(object sender, EventArgs e)
        {
            GridGRNItems.Title = this.lblHeading.Text;
            GridGRNItems.ExportToExcel();
        }

        #endregion

        private void CalculateTotal()
        {

        }

        #endregion

        /// <summary>
        /// Setting DialogResult ends the dialog with Cancel, and FormClosing then saves the window
        /// properties.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. A heading row sits above a client area with three rows: header fields
        /// (50 px high), the item grid with its toolbar (fills the rest), and a summary row (52
        /// px). The summary row holds total quantity, subtotal, tax, grand total, a stretching gap
        /// and the close button. The designer adds no grid columns; those come from Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.lblHeading = new ElteRio.Windows.Heading2();
            this.btnClose = new ElteRio.Windows.ButtonEx();
            this.pnlClientArea = new ElteRio.Windows.PanelEx();
            this.tblClientArea = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.tblControl = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.pnlPurchaseOrderNumber = new ElteRio.Windows.PanelEx();
            this.fldOrderNumber = new ElteRio.Windows.TextBoxField();
            this.pnlSupplier = new ElteRio.Windows.PanelEx();
            this.fldSupplier = new ElteRio.Windows.BrowseField();
            this.pnlReferenceNumber = new ElteRio.Windows.PanelEx();
            this.fldReferenceNumber = new ElteRio.Windows.TextBoxField();
            this.pnlDGVPOItems = new ElteRio.Windows.PanelEx();
            this.GridGRNItems = new ElteRio.Windows.iGridEx();
            this.GridItemsToolbar = new ElteRio.Windows.ToolStripEx();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnOptions = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnOptions_PrintGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.btnOptions_ExportToExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.tblSummary = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.pnlTotal = new ElteRio.Windows.PanelEx();
            this.fldGrandTotal = new ElteRio.Windows.NumericField();
            this.pnlSubTotalWrapper = new ElteRio.Windows.PanelEx();
            this.fldSubTotal = new ElteRio.Windows.NumericField();
            this.pnlTaxOrVATWrapper = new ElteRio.Windows.PanelEx();
            this.fldTaxOrTax = new ElteRio.Windows.NumericField();
            this.fldTotalQuantity = new ElteRio.Windows.NumericField();
            this.pnlTotalQuantityWrapper = new ElteRio.Windows.PanelEx();
            this.tblMain.SuspendLayout();
            this.pnlClientArea.SuspendLayout();
            this.tblClientArea.SuspendLayout();
            this.tblControl.SuspendLayout();
            this.pnlPurchaseOrderNumber.SuspendLayout();
            this.pnlSupplier.SuspendLayout();
            this.pnlReferenceNumber.SuspendLayout();
            this.pnlDGVPOItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridGRNItems)).BeginInit();
            this.GridItemsToolbar.SuspendLayout();
            this.tblSummary.SuspendLayout();
            this.pnlTotal.SuspendLayout();
            this.pnlSubTotalWrapper.SuspendLayout();
            this.pnlTaxOrVATWrapper.SuspendLayout();
            this.pnlTotalQuantityWrapper.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.pnlClientArea, 0, 1);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Margin = new System.Windows.Forms.Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 2;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMain.Size = new System.Drawing.Size(898, 575);
            this.tblMain.TabIndex = 1;
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.4375F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(898, 30);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "GRN (GRN)";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DisplayText = "";
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnClose.Location = new System.Drawing.Point(764, 15);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(119, 34);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlClientArea
            // 
            this.pnlClientArea.Controls.Add(this.tblClientArea);
            this.pnlClientArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlClientArea.Location = new System.Drawing.Point(3, 33);
            this.pnlClientArea.Name = "pnlClientArea";
            this.pnlClientArea.Padding = new System.Windows.Forms.Padding(0);
            this.pnlClientArea.Size = new System.Drawing.Size(892, 539);
            this.pnlClientArea.TabIndex = 5;
            // 
            // tblClientArea
            // 
            this.tblClientArea.ColumnCount = 1;
            this.tblClientArea.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblClientArea.Controls.Add(this.tblControl, 0, 0);
            this.tblClientArea.Controls.Add(this.pnlDGVPOItems, 0, 1);
            this.tblClientArea.Controls.Add(this.tblSummary, 0, 2);
            this.tblClientArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblClientArea.Location = new System.Drawing.Point(3, 3);
            this.tblClientArea.Margin = new System.Windows.Forms.Padding(0);
            this.tblClientArea.Name = "tblClientArea";
            this.tblClientArea.RowCount = 3;
            this.tblClientArea.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblClientArea.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblClientArea.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tblClientArea.Size = new System.Drawing.Size(886, 533);
            this.tblClientArea.TabIndex = 0;
            // 
            // tblControl
            // 
            this.tblControl.ColumnCount = 3;
            this.tblControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tblControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tblControl.Controls.Add(this.pnlPurchaseOrderNumber, 0, 0);
            this.tblControl.Controls.Add(this.pnlSupplier, 2, 0);
            this.tblControl.Controls.Add(this.pnlReferenceNumber, 1, 0);
            this.tblControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblControl.Location = new System.Drawing.Point(0, 0);
            this.tblControl.Margin = new System.Windows.Forms.Padding(0);
            this.tblControl.Name = "tblControl";
            this.tblControl.RowCount = 1;
            this.tblControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblControl.Size = new System.Drawing.Size(886, 50);
            this.tblControl.TabIndex = 2;
            // 
            // pnlPurchaseOrderNumber
            // 
            this.pnlPurchaseOrderNumber.Controls.Add(this.fldOrderNumber);
            this.pnlPurchaseOrderNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPurchaseOrderNumber.Location = new System.Drawing.Point(1, 1);
            this.pnlPurchaseOrderNumber.Margin = new System.Windows.Forms.Padding(1);
            this.pnlPurchaseOrderNumber.Name = "pnlPurchaseOrderNumber";
            this.pnlPurchaseOrderNumber.Padding = new System.Windows.Forms.Padding(1);
            this.pnlPurchaseOrderNumber.Size = new System.Drawing.Size(219, 48);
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
            this.fldOrderNumber._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldOrderNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldOrderNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldOrderNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldOrderNumber.IsInputTranslateable = true;
            this.fldOrderNumber.Location = new System.Drawing.Point(2, 2);
            this.fldOrderNumber.Margin = new System.Windows.Forms.Padding(0);
            this.fldOrderNumber.Name = "fldOrderNumber";
            this.fldOrderNumber.Size = new System.Drawing.Size(215, 40);
            this.fldOrderNumber.TabIndex = 0;
            this.fldOrderNumber.TabStop = false;
            // 
            // pnlSupplier
            // 
            this.pnlSupplier.Controls.Add(this.fldSupplier);
            this.pnlSupplier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSupplier.Location = new System.Drawing.Point(487, 1);
            this.pnlSupplier.Margin = new System.Windows.Forms.Padding(1);
            this.pnlSupplier.Name = "pnlSupplier";
            this.pnlSupplier.Padding = new System.Windows.Forms.Padding(1);
            this.pnlSupplier.Size = new System.Drawing.Size(398, 48);
            this.pnlSupplier.TabIndex = 3;
            // 
            // fldSupplier
            // 
            this.fldSupplier._LabelText = "SUPPLIER";
            this.fldSupplier._Mandatory = true;
            this.fldSupplier._ReadOnly = true;
            this.fldSupplier._Value = "";
            this.fldSupplier._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldSupplier._ValueId = null;
            this.fldSupplier.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldSupplier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldSupplier.Location = new System.Drawing.Point(2, 2);
            this.fldSupplier.Margin = new System.Windows.Forms.Padding(0);
            this.fldSupplier.Name = "fldSupplier";
            this.fldSupplier.Size = new System.Drawing.Size(394, 40);
            this.fldSupplier.TabIndex = 1;
            this.fldSupplier.TabStop = false;
            this.fldSupplier._OnBrowseClick += new ElteRio.Windows.BrowseField.BrowseClickHandler(this.fldSupplier__OnBrowseClick);
            // 
            // pnlReferenceNumber
            // 
            this.pnlReferenceNumber.Controls.Add(this.fldReferenceNumber);
            this.pnlReferenceNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlReferenceNumber.Location = new System.Drawing.Point(222, 1);
            this.pnlReferenceNumber.Margin = new System.Windows.Forms.Padding(1);
            this.pnlReferenceNumber.Name = "pnlReferenceNumber";
            this.pnlReferenceNumber.Padding = new System.Windows.Forms.Padding(2);
            this.pnlReferenceNumber.Size = new System.Drawing.Size(263, 48);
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
            this.fldReferenceNumber._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldReferenceNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldReferenceNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldReferenceNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldReferenceNumber.IsInputTranslateable = true;
            this.fldReferenceNumber.Location = new System.Drawing.Point(3, 3);
            this.fldReferenceNumber.Margin = new System.Windows.Forms.Padding(0);
            this.fldReferenceNumber.Name = "fldReferenceNumber";
            this.fldReferenceNumber.Size = new System.Drawing.Size(257, 40);
            this.fldReferenceNumber.TabIndex = 1;
            // 
            // pnlDGVPOItems
            // 
            this.pnlDGVPOItems.Controls.Add(this.GridGRNItems);
            this.pnlDGVPOItems.Controls.Add(this.GridItemsToolbar);
            this.pnlDGVPOItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDGVPOItems.Location = new System.Drawing.Point(1, 51);
            this.pnlDGVPOItems.Margin = new System.Windows.Forms.Padding(1);
            this.pnlDGVPOItems.Name = "pnlDGVPOItems";
            this.pnlDGVPOItems.Padding = new System.Windows.Forms.Padding(1);
            this.pnlDGVPOItems.Size = new System.Drawing.Size(884, 429);
            this.pnlDGVPOItems.TabIndex = 3;
            // 
            // GridGRNItems
            // 
            this.GridGRNItems.BackColorEvenRows = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.GridGRNItems.BackColorOddRows = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(251)))), ((int)(((byte)(254)))));
            this.GridGRNItems.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.System;
            this.GridGRNItems.DefaultAutoGroupRow.Height = 22;
            this.GridGRNItems.DefaultRow.Height = 22;
            this.GridGRNItems.DefaultRow.NormalCellHeight = 22;
            this.GridGRNItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridGRNItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GridGRNItems.Header.Height = 20;
            this.GridGRNItems.Header.SortInfoColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.GridGRNItems.Location = new System.Drawing.Point(2, 34);
            this.GridGRNItems.Margin = new System.Windows.Forms.Padding(0);
            this.GridGRNItems.MinimumSize = new System.Drawing.Size(100, 100);
            this.GridGRNItems.Name = "GridGRNItems";
            this.GridGRNItems.SingleClickEdit = true;
            this.GridGRNItems.Size = new System.Drawing.Size(880, 393);
            this.GridGRNItems.TabIndex = 3;
            this.GridGRNItems.Title = "";
            // 
            // GridItemsToolbar
            // 
            this.GridItemsToolbar.AutoSize = false;
            this.GridItemsToolbar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(8)))), ((int)(((byte)(8)))));
            this.GridItemsToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.GridItemsToolbar.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.GridItemsToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.btnOptions});
            this.GridItemsToolbar.Location = new System.Drawing.Point(2, 2);
            this.GridItemsToolbar.Name = "GridItemsToolbar";
            this.GridItemsToolbar.Size = new System.Drawing.Size(880, 32);
            this.GridItemsToolbar.TabIndex = 2;
            this.GridItemsToolbar.Text = "toolStripEx1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 32);
            // 
            // btnOptions
            // 
            this.btnOptions.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnOptions.AutoSize = false;
            this.btnOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnOptions_PrintGrid,
            this.btnOptions_ExportToExcel});
            this.btnOptions.Image = LinkedPOS.Properties.Resources.options_dots_10x18;
            this.btnOptions.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.Size = new System.Drawing.Size(23, 30);
            this.btnOptions.Text = "OPTIONS";
            // 
            // btnOptions_PrintGrid
            // 
            this.btnOptions_PrintGrid.AutoSize = false;
            this.btnOptions_PrintGrid.Image = LinkedPOS.Properties.Resources.printer_24x24;
            this.btnOptions_PrintGrid.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnOptions_PrintGrid.Name = "btnOptions_PrintGrid";
            this.btnOptions_PrintGrid.Size = new System.Drawing.Size(184, 30);
            this.btnOptions_PrintGrid.Text = "PRINT";
            this.btnOptions_PrintGrid.ToolTipText = "Print";
            this.btnOptions_PrintGrid.Click += new System.EventHandler(this.btnOptions_PrintGrid_Click);
            // 
            // btnOptions_ExportToExcel
            // 
            this.btnOptions_ExportToExcel.AutoSize = false;
            this.btnOptions_ExportToExcel.Image = LinkedPOS.Properties.Resources.excel_24x24;
            this.btnOptions_ExportToExcel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnOptions_ExportToExcel.Name = "btnOptions_ExportToExcel";
            this.btnOptions_ExportToExcel.Size = new System.Drawing.Size(188, 30);
            this.btnOptions_ExportToExcel.Text = "EXPORT";
            this.btnOptions_ExportToExcel.ToolTipText = "Print";
            this.btnOptions_ExportToExcel.Click += new System.EventHandler(this.btnOptions_ExportToExcel_Click);
            // 
            // tblSummary
            // 
            this.tblSummary.ColumnCount = 6;
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 165F));
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 165F));
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 165F));
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblSummary.Controls.Add(this.btnClose, 5, 0);
            this.tblSummary.Controls.Add(this.pnlTotalQuantityWrapper, 0, 0);
            this.tblSummary.Controls.Add(this.pnlTotal, 3, 0);
            this.tblSummary.Controls.Add(this.pnlSubTotalWrapper, 1, 0);
            this.tblSummary.Controls.Add(this.pnlTaxOrVATWrapper, 2, 0);
            this.tblSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSummary.Location = new System.Drawing.Point(0, 481);
            this.tblSummary.Margin = new System.Windows.Forms.Padding(0);
            this.tblSummary.Name = "tblSummary";
            this.tblSummary.RowCount = 1;
            this.tblSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSummary.Size = new System.Drawing.Size(886, 52);
            this.tblSummary.TabIndex = 2;
            // 
            // pnlTotal
            // 
            this.pnlTotal.Controls.Add(this.fldGrandTotal);
            this.pnlTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTotal.Location = new System.Drawing.Point(456, 1);
            this.pnlTotal.Margin = new System.Windows.Forms.Padding(1);
            this.pnlTotal.Name = "pnlTotal";
            this.pnlTotal.Size = new System.Drawing.Size(163, 50);
            this.pnlTotal.TabIndex = 0;
            // 
            // fldGrandTotal
            // 
            this.fldGrandTotal._DecimalPlaces = 2;
            this.fldGrandTotal._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.fldGrandTotal._LabelText = "GRAND_TOTAL";
            this.fldGrandTotal._Mandatory = false;
            this.fldGrandTotal._MaximumValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.fldGrandTotal._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldGrandTotal._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
            this.fldGrandTotal._ReadOnly = true;
            this.fldGrandTotal._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldGrandTotal._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldGrandTotal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldGrandTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldGrandTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldGrandTotal.Location = new System.Drawing.Point(6, 6);
            this.fldGrandTotal.Margin = new System.Windows.Forms.Padding(0);
            this.fldGrandTotal.Name = "fldGrandTotal";
            this.fldGrandTotal.Size = new System.Drawing.Size(151, 40);
            this.fldGrandTotal.TabIndex = 3;
            this.fldGrandTotal.TabStop = false;
            // 
            // pnlSubTotalWrapper
            // 
            this.pnlSubTotalWrapper.Controls.Add(this.fldSubTotal);
            this.pnlSubTotalWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSubTotalWrapper.Location = new System.Drawing.Point(166, 1);
            this.pnlSubTotalWrapper.Margin = new System.Windows.Forms.Padding(1);
            this.pnlSubTotalWrapper.Name = "pnlSubTotalWrapper";
            this.pnlSubTotalWrapper.Size = new System.Drawing.Size(163, 50);
            this.pnlSubTotalWrapper.TabIndex = 8;
            // 
            // fldSubTotal
            // 
            this.fldSubTotal._DecimalPlaces = 2;
            this.fldSubTotal._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.fldSubTotal._LabelText = "SUB_TOTAL";
            this.fldSubTotal._Mandatory = false;
            this.fldSubTotal._MaximumValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.fldSubTotal._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldSubTotal._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
            this.fldSubTotal._ReadOnly = true;
            this.fldSubTotal._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldSubTotal._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldSubTotal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldSubTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldSubTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.fldSubTotal.Location = new System.Drawing.Point(6, 6);
            this.fldSubTotal.Margin = new System.Windows.Forms.Padding(0);
            this.fldSubTotal.Name = "fldSubTotal";
            this.fldSubTotal.Size = new System.Drawing.Size(151, 40);
            this.fldSubTotal.TabIndex = 9;
            this.fldSubTotal.TabStop = false;
            this.fldSubTotal._OnValueChanged += new ElteRio.Windows.NumericValueChanged(this.fldSubTotal__OnValueChanged);
            // 
            // pnlTaxOrVATWrapper
            // 
            this.pnlTaxOrVATWrapper.Controls.Add(this.fldTaxOrTax);
            this.pnlTaxOrVATWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTaxOrVATWrapper.Location = new System.Drawing.Point(331, 1);
            this.pnlTaxOrVATWrapper.Margin = new System.Windows.Forms.Padding(1);
            this.pnlTaxOrVATWrapper.Name = "pnlTaxOrVATWrapper";
            this.pnlTaxOrVATWrapper.Size = new System.Drawing.Size(123, 50);
            this.pnlTaxOrVATWrapper.TabIndex = 9;
            // 
            // fldTaxOrTax
            // 
            this.fldTaxOrTax._DecimalPlaces = 2;
            this.fldTaxOrTax._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.fldTaxOrTax._LabelText = "TAX_VAT";
            this.fldTaxOrTax._Mandatory = false;
            this.fldTaxOrTax._MaximumValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.fldTaxOrTax._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldTaxOrTax._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
            this.fldTaxOrTax._ReadOnly = true;
            this.fldTaxOrTax._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldTaxOrTax._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldTaxOrTax.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldTaxOrTax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldTaxOrTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.fldTaxOrTax.Location = new System.Drawing.Point(6, 6);
            this.fldTaxOrTax.Margin = new System.Windows.Forms.Padding(0);
            this.fldTaxOrTax.Name = "fldTaxOrTax";
            this.fldTaxOrTax.Size = new System.Drawing.Size(111, 40);
            this.fldTaxOrTax.TabIndex = 8;
            this.fldTaxOrTax.TabStop = false;
            this.fldTaxOrTax._OnValueChanged += new ElteRio.Windows.NumericValueChanged(this.fldTaxOrTax__OnValueChanged);
            // 
            // fldTotalQuantity
            // 
            this.fldTotalQuantity._DecimalPlaces = 2;
            this.fldTotalQuantity._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.fldTotalQuantity._LabelText = "TOTAL_QUANTITY";
            this.fldTotalQuantity._Mandatory = false;
            this.fldTotalQuantity._MaximumValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.fldTotalQuantity._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldTotalQuantity._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
            this.fldTotalQuantity._ReadOnly = true;
            this.fldTotalQuantity._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldTotalQuantity._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldTotalQuantity.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldTotalQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldTotalQuantity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.fldTotalQuantity.Location = new System.Drawing.Point(6, 6);
            this.fldTotalQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.fldTotalQuantity.Name = "fldTotalQuantity";
            this.fldTotalQuantity.Size = new System.Drawing.Size(151, 40);
            this.fldTotalQuantity.TabIndex = 9;
            this.fldTotalQuantity.TabStop = false;
            // 
            // pnlTotalQuantityWrapper
            // 
            this.pnlTotalQuantityWrapper.Controls.Add(this.fldTotalQuantity);
            this.pnlTotalQuantityWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTotalQuantityWrapper.Location = new System.Drawing.Point(1, 1);
            this.pnlTotalQuantityWrapper.Margin = new System.Windows.Forms.Padding(1);
            this.pnlTotalQuantityWrapper.Name = "pnlTotalQuantityWrapper";
            this.pnlTotalQuantityWrapper.Size = new System.Drawing.Size(163, 50);
            this.pnlTotalQuantityWrapper.TabIndex = 10;
            // 
            // BranchPurchaseGRNDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.tblMain);
            this.Icon = LinkedPOS.Properties.Resources.system_icon_16x16;
            this.Name = "BranchPurchaseGRNDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GRN (GRN)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PurchaseGRNDialog_FormClosing);
            this.Load += new System.EventHandler(this.PurchaseGRNDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.pnlClientArea.ResumeLayout(false);
            this.tblClientArea.ResumeLayout(false);
            this.tblControl.ResumeLayout(false);
            this.pnlPurchaseOrderNumber.ResumeLayout(false);
            this.pnlSupplier.ResumeLayout(false);
            this.pnlReferenceNumber.ResumeLayout(false);
            this.pnlDGVPOItems.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridGRNItems)).EndInit();
            this.GridItemsToolbar.ResumeLayout(false);
            this.GridItemsToolbar.PerformLayout();
            this.tblSummary.ResumeLayout(false);
            this.pnlTotal.ResumeLayout(false);
            this.pnlSubTotalWrapper.ResumeLayout(false);
            this.pnlTaxOrVATWrapper.ResumeLayout(false);
            this.pnlTotalQuantityWrapper.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private ElteRio.Windows.Heading2 lblHeading;
        private ElteRio.Windows.ButtonEx btnClose;
        private ElteRio.Windows.PanelEx pnlPurchaseOrderNumber;
        private ElteRio.Windows.TextBoxField fldOrderNumber;
        private ElteRio.Windows.PanelEx pnlSupplier;
        private ElteRio.Windows.BrowseField fldSupplier;
        private ElteRio.Windows.PanelEx pnlDGVPOItems;
        private ElteRio.Windows.PanelEx pnlTotal;
        private ElteRio.Windows.PanelEx pnlClientArea;
        private ElteRio.Windows.PanelEx pnlSubTotalWrapper;
        private ElteRio.Windows.NumericField fldSubTotal;
        private ElteRio.Windows.PanelEx pnlTaxOrVATWrapper;
        private ElteRio.Windows.NumericField fldTaxOrTax;
        private ElteRio.Windows.NumericField fldGrandTotal;
        private ElteRio.Windows.PanelEx pnlReferenceNumber;
        private ElteRio.Windows.TextBoxField fldReferenceNumber;
        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.TableLayoutPanelEx tblControl;
        private ElteRio.Windows.TableLayoutPanelEx tblSummary;
        private ElteRio.Windows.TableLayoutPanelEx tblClientArea;
        private ElteRio.Windows.ToolStripEx GridItemsToolbar;
        /// <summary>
        /// Its columns are defined at run time in Load, so the grid has none until the form loads.
        /// </summary>
        private ElteRio.Windows.iGridEx GridGRNItems;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripDropDownButton btnOptions;
        private System.Windows.Forms.ToolStripMenuItem btnOptions_PrintGrid;
        private System.Windows.Forms.ToolStripMenuItem btnOptions_ExportToExcel;
        private ElteRio.Windows.PanelEx pnlTotalQuantityWrapper;
        private ElteRio.Windows.NumericField fldTotalQuantity;

        #endregion
    }
}
