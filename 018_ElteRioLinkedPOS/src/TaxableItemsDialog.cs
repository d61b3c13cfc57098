/*
 * A two-list picker dialog. The constructor splits every sellable item and product in the client
 * cache into an available table and a selected table, depending on whether the item's id appears
 * as TaxableEntityIdFK in the tax entity list passed in. Each grid pulls its table through its
 * _OnGridViewLoad handler, and the four arrow buttons move rows between the grids with the grids'
 * own transfer methods. Pressing OK rebuilds TaxEntities from the rows in the selected grid, one
 * new entity per distinct id, and closes with DialogResult.OK. Cancel leaves the list as it was
 * passed in, and callers read the result through TaxEntities after the dialog returns.
 */
namespace ElteRio.LinkedPOS
{
    using ElteRio.Windows;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using ElteRio.LinkedPOS.IntegrationKit;
    using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
    using System.Linq;
    using System.Diagnostics;
    using ElteRio.Common;

    public class TaxableItemsDialog : ThemedForm
    {
        /// <summary>
        /// Holds the rows for the left grid; the list constructor ends by replacing it with a
        /// sorted copy, so no reference taken before then stays current.
        /// </summary>
        private DataTable m_DataTableAvailableItems;
        private DataTable m_DataTableSelectedItems;
        /// <summary>
        /// Owns the layout panels that are created with it in InitializeComponent, and is disposed
        /// in Dispose.
        /// </summary>
        private IContainer components;
        private ElteRio.Windows.ButtonEx btnCancel;
        private ElteRio.Windows.ButtonEx btnOK;
        private ElteRio.Windows.PanelEx pnlAvailableItems;
        private ElteRio.Windows.PanelEx pnlSelectedItems;
        private ElteRio.Windows.GridViewSimple GridAvailableItems;
        private ElteRio.Windows.GridViewSimple GridSelectedItems;
        private System.Windows.Forms.Button btnMoveAvailableToSelected;
        private System.Windows.Forms.Button btnMoveSelectedToAvailable;
        private System.Windows.Forms.Button btnMoveAllSelectedToAvailable;
        private System.Windows.Forms.Button btnMoveAllAvailableToSelected;
        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.TableLayoutPanelEx tblButtons;
        private ElteRio.Windows.TableLayoutPanelEx tblClientArea;
        private ElteRio.Windows.TableLayoutPanelEx tblMoveItemsLeftRight;

        public List<ElteRio.LinkedPOS.IntegrationKit.ViewModels.VMTaxEntity> TaxEntities
        {
            get { return m_TaxEntities; }
            set { m_TaxEntities = value; }
        }
        /// <summary>
        /// Hidden from the debugger's variable windows; inspect it through TaxEntities.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<ElteRio.LinkedPOS.IntegrationKit.ViewModels.VMTaxEntity> m_TaxEntities = new List<IntegrationKit.ViewModels.VMTaxEntity>();

        /// <summary>
        /// These names must match the DataPropertyName values set on the grid columns in
        /// InitializeComponent. ItemIdPK has no grid column, but it rides along in every row so
        /// btnOK_Click can read the id back.
        /// </summary>
        private string colNameItemIdId = "ItemIdPK";
        private string colNameItemName = "ItemName";
        private string colNameItemCode = "ItemCode";
        private string colNameSearchAsType = "SearchAsType";

        /// <summary>
        /// Both tables get the same four string columns so rows can move between the grids. Used
        /// alone, this constructor leaves both tables empty.
        /// </summary>
        public TaxableItemsDialog()
        {
            m_DataTableAvailableItems = new DataTable("AVAILABLE");
            m_DataTableAvailableItems.Columns.Add(colNameItemIdId);
            m_DataTableAvailableItems.Columns.Add(colNameItemName);
            m_DataTableAvailableItems.Columns.Add(colNameItemCode);
            m_DataTableAvailableItems.Columns.Add(colNameSearchAsType);
            m_DataTableAvailableItems.AcceptChanges();

            m_DataTableSelectedItems = new DataTable("SELECTED");
            m_DataTableSelectedItems.Columns.Add(colNameItemIdId);
            m_DataTableSelectedItems.Columns.Add(colNameItemName);
            m_DataTableSelectedItems.Columns.Add(colNameItemCode);
            m_DataTableSelectedItems.Columns.Add(colNameSearchAsType);
            m_DataTableSelectedItems.AcceptChanges();

            ElteRio.Common.CLocale.SetLayout(this);
            InitializeComponent();
        }
        /// <summary>
        /// Chains to the parameterless constructor first, so the tables and controls exist before
        /// any rows are added.
        /// </summary>
        public TaxableItemsDialog(List<VMTaxEntity> _TaxEntities) : this()
        {
            m_TaxEntities = _TaxEntities;
            ICollection<IntegrationKit.VMItem> allITems = ElteRio.LinkedPOS.IntegrationKit.CClientContext.Current.LinkedPOS.Cache.AllSellableItemsAndProductsById.Values;
            if (CRuntimeSettings.AllowDuplicateItemNames)
            {
                allITems = ElteRio.LinkedPOS.IntegrationKit.CClientContext.Current.LinkedPOS.Cache.AllSellableItemsAndProductsById.Values;
            }
            // With no entities to match, every cached item goes to the available table and the
            // method returns early. This path therefore skips the name sort below and keeps the
            // cache's order.
            if (m_TaxEntities == null || m_TaxEntities.Count == 0)
            {
                foreach (IntegrationKit.VMItem availableItem in allITems)
                {
                    DataRow availableItemRow = m_DataTableAvailableItems.NewRow();
                    availableItemRow[this.colNameItemIdId] = availableItem.ItemIdPK;                    
                    availableItemRow[this.colNameItemName] = availableItem.ItemName;
                    availableItemRow[this.colNameItemCode] = availableItem.ItemCode;
                    // The grid's search column, which has _SearchAsTypeEnabled, reads this text;
                    // for example, name Cola and code C01 give ColaC01.
                    availableItemRow[this.colNameSearchAsType] = availableItem.ItemName + availableItem.ItemCode;
                    m_DataTableAvailableItems.Rows.Add(availableItemRow);
                }

                m_DataTableAvailableItems.AcceptChanges();
                return;
            }

            foreach (IntegrationKit.VMItem availableItem in allITems)
            {
                // Runs a linear search per item with a culture-sensitive, case-sensitive
                // comparison, so an id differing only in letter case does not count as a match. An
                // entity whose id matches no cached item gets no row, so it is absent from the
                // result after OK.
                IntegrationKit.ViewModels.VMTaxEntity taxInThisList = m_TaxEntities.Find(ent => string.Compare(ent.TaxableEntityIdFK, availableItem.ItemIdPK) == 0);
                if (taxInThisList == null)
                {
                    DataRow availableItemRow = m_DataTableAvailableItems.NewRow();
                    availableItemRow[this.colNameItemIdId] = availableItem.ItemIdPK;
                    availableItemRow[this.colNameItemName] = availableItem.ItemName;
                    availableItemRow[this.colNameItemCode] = availableItem.ItemCode;
                    availableItemRow[this.colNameSearchAsType] = availableItem.ItemName + availableItem.ItemCode;
                    m_DataTableAvailableItems.Rows.Add(availableItemRow);
                }
                else
                {
                    DataRow selectedItemRow = m_DataTableSelectedItems.NewRow();
                    selectedItemRow[this.colNameItemIdId] = availableItem.ItemIdPK;
                    selectedItemRow[this.colNameItemName] = availableItem.ItemName;
                    selectedItemRow[this.colNameItemCode] = availableItem.ItemCode;
                    selectedItemRow[this.colNameSearchAsType] = availableItem.ItemName + availableItem.ItemCode;
                    m_DataTableSelectedItems.Rows.Add(selectedItemRow);
                }
            }

            m_DataTableAvailableItems.AcceptChanges();
            m_DataTableSelectedItems.AcceptChanges();

            // DataView.ToTable returns a new table in the view's order, so the field is swapped
            // for a copy sorted ascending by item name. The load handlers return whatever the
            // fields hold at the moment they are called.
            if (m_DataTableAvailableItems?.Rows.Count > 0)
            {
                DataView dv = new DataView(m_DataTableAvailableItems);
                dv.Sort = colNameItemName;
                m_DataTableAvailableItems = dv.ToTable();
            }
            if (m_DataTableSelectedItems?.Rows.Count > 0)
            {
                DataView dv = new DataView(m_DataTableSelectedItems);
                dv.Sort = colNameItemName;
                m_DataTableSelectedItems = dv.ToTable();
            }
        }

        #region Events
        void TaxableItemsDialog_Load(object sender, EventArgs e)
        {
        }
        void GridAvailableItems__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            // Hands the grid the current field value through the ref parameter; includeImages is
            // not read.
            dataSource = m_DataTableAvailableItems;
        }
        void GridSelectedItems__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            dataSource = m_DataTableSelectedItems;
        }
        void btnMoveAvailableToSelected_Click(object sender, EventArgs e)
        {
            // Moves only the rows highlighted in the available grid.
            this.GridAvailableItems.TransferSelectedRowsTo(this.GridSelectedItems);
        }
        void btnMoveAllAvailableToSelected_Click(object sender, EventArgs e)
        {
            // Moves every row the grid reports as visible, not only the highlighted ones.
            this.GridAvailableItems.TransferVisibleRowsTo(this.GridSelectedItems);
        }
        void btnMoveAllSelectedToAvailable_Click(object sender, EventArgs e)
        {
            this.GridSelectedItems.TransferVisibleRowsTo(this.GridAvailableItems);
        }
        void btnMoveSelectedToAvailable_Click(object sender, EventArgs e)
        {
            this.GridSelectedItems.TransferSelectedRowsTo(this.GridAvailableItems);
        }
        void btnOK_Click(object sender, EventArgs e)
        {
            IntegrationKit.ViewModels.VMTaxEntity ent = null;
            // Keys are compared case-insensitively, so ids A1 and a1 collapse into one entity, and
            // the first row seen wins.
            Dictionary<string, IntegrationKit.ViewModels.VMTaxEntity> selectedEntities = new Dictionary<string, IntegrationKit.ViewModels.VMTaxEntity>(StringComparer.OrdinalIgnoreCase);
            // Reads the selected grid's _AllRows collection rather than the
            // m_DataTableSelectedItems field.
            Dictionary<int, DataRow> selectedEntCodes = GridSelectedItems._AllRows;
            // If the selected grid has no rows, TaxEntities is cleared.
            if (selectedEntCodes?.Count > 0)
            {
                foreach (var code in selectedEntCodes.Values)
                {
                    // Each entity is new and gets only type 0 and the item id; other values on the
                    // entities passed in are not carried over.
                    ent = new IntegrationKit.ViewModels.VMTaxEntity();
                    ent.TaxableEntityType = 0;
                    ent.TaxableEntityIdFK = Convert.ToString(code[this.colNameItemIdId]);
                    if (!selectedEntities.ContainsKey(ent.TaxableEntityIdFK))
                    {
                        selectedEntities[ent.TaxableEntityIdFK] = ent;
                    }
                }
            }
            // Replaces the field with a new list and leaves the caller's original list unmodified,
            // so callers must read TaxEntities after OK. With no selected rows, this is an empty
            // list.
            this.m_TaxEntities = selectedEntities.Values.ToList<IntegrationKit.ViewModels.VMTaxEntity>();
            // On a form shown modally, setting DialogResult closes it and makes ShowDialog return
            // OK.
            this.DialogResult = DialogResult.OK;
        }
        void btnCancel_Click(object sender, EventArgs e)
        {
            // The field still refers to the list given to the constructor.
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposing components releases the panels it owns, and base.Dispose then disposes the
            // child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Builds a 40-pixel button bar under a client area of two equal grid panes. Between the
        /// panes is a 50-pixel column of arrow buttons, held in four fixed-height rows with a
        /// flexible row above and below to keep them centred.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ElteRio.Windows.CGridColumn cGridColumn1 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn2 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn3 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn4 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn5 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn6 = new ElteRio.Windows.CGridColumn();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnCancel = new ElteRio.Windows.ButtonEx();
            this.btnOK = new ElteRio.Windows.ButtonEx();
            this.tblClientArea = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.pnlAvailableItems = new ElteRio.Windows.PanelEx();
            this.GridAvailableItems = new ElteRio.Windows.GridViewSimple();
            this.pnlSelectedItems = new ElteRio.Windows.PanelEx();
            this.GridSelectedItems = new ElteRio.Windows.GridViewSimple();
            this.tblMoveItemsLeftRight = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnMoveSelectedToAvailable = new System.Windows.Forms.Button();
            this.btnMoveAllSelectedToAvailable = new System.Windows.Forms.Button();
            this.btnMoveAllAvailableToSelected = new System.Windows.Forms.Button();
            this.btnMoveAvailableToSelected = new System.Windows.Forms.Button();
            this.tblMain.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.tblClientArea.SuspendLayout();
            this.pnlAvailableItems.SuspendLayout();
            this.pnlSelectedItems.SuspendLayout();
            this.tblMoveItemsLeftRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.tblButtons, 0, 1);
            this.tblMain.Controls.Add(this.tblClientArea, 0, 0);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 2;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.Size = new System.Drawing.Size(848, 575);
            this.tblMain.TabIndex = 0;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 4;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.Controls.Add(this.btnCancel, 2, 0);
            this.tblButtons.Controls.Add(this.btnOK, 1, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 535);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(848, 40);
            this.tblButtons.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.DisplayText = "";
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnCancel.Location = new System.Drawing.Point(427, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(119, 34);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.DisplayText = "";
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnOK.Location = new System.Drawing.Point(302, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(119, 34);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tblClientArea
            // 
            this.tblClientArea.ColumnCount = 3;
            this.tblClientArea.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblClientArea.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblClientArea.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblClientArea.Controls.Add(this.pnlAvailableItems, 0, 0);
            this.tblClientArea.Controls.Add(this.pnlSelectedItems, 2, 0);
            this.tblClientArea.Controls.Add(this.tblMoveItemsLeftRight, 1, 0);
            this.tblClientArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblClientArea.Location = new System.Drawing.Point(0, 0);
            this.tblClientArea.Margin = new System.Windows.Forms.Padding(0);
            this.tblClientArea.Name = "tblClientArea";
            this.tblClientArea.RowCount = 1;
            this.tblClientArea.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblClientArea.Size = new System.Drawing.Size(848, 535);
            this.tblClientArea.TabIndex = 0;
            // 
            // pnlAvailableItems
            // 
            this.pnlAvailableItems.Controls.Add(this.GridAvailableItems);
            this.pnlAvailableItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAvailableItems.Location = new System.Drawing.Point(1, 1);
            this.pnlAvailableItems.Margin = new System.Windows.Forms.Padding(1);
            this.pnlAvailableItems.Name = "pnlAvailableItems";
            this.pnlAvailableItems.Padding = new System.Windows.Forms.Padding(1);
            this.pnlAvailableItems.Size = new System.Drawing.Size(397, 533);
            this.pnlAvailableItems.TabIndex = 0;
            // 
            // GridAvailableItems
            // 
            this.GridAvailableItems._AllowColumnGrouping = false;
            cGridColumn1._Increment = 1M;
            cGridColumn1._MaximumValue = 2147483647M;
            cGridColumn1._MinimumValue = 0M;
            cGridColumn1.AllowFilter = true;
            cGridColumn1.AllowSorting = true;
            cGridColumn1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn1.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn1.DataPropertyName = "ItemName";
            cGridColumn1.DisplayFormat = "";
            cGridColumn1.DisplayName = "NAME";
            cGridColumn1.DisplayOrder = 0;
            cGridColumn1.Expression = "";
            cGridColumn1.ReadOnly = true;
            cGridColumn1.Visible = true;
            cGridColumn1.Width = 200;
            cGridColumn1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn2._Increment = 1M;
            cGridColumn2._MaximumValue = 2147483647M;
            cGridColumn2._MinimumValue = 0M;
            cGridColumn2.AllowFilter = true;
            cGridColumn2.AllowSorting = true;
            cGridColumn2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn2.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn2.DataPropertyName = "ItemCode";
            cGridColumn2.DisplayFormat = "";
            cGridColumn2.DisplayName = "CODE";
            cGridColumn2.DisplayOrder = 1;
            cGridColumn2.Expression = "";
            cGridColumn2.ReadOnly = true;
            cGridColumn2.Visible = true;
            cGridColumn2.Width = 140;
            cGridColumn2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn3._Increment = 1M;
            cGridColumn3._MaximumValue = 2147483647M;
            cGridColumn3._MinimumValue = 0M;
            cGridColumn3._SearchAsTypeEnabled = true;
            cGridColumn3.AllowFilter = true;
            cGridColumn3.AllowSorting = true;
            cGridColumn3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn3.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn3.DataPropertyName = "SearchAsType";
            cGridColumn3.DisplayFormat = "";
            cGridColumn3.DisplayName = "SEARCH";
            cGridColumn3.DisplayOrder = 2;
            cGridColumn3.Expression = "";
            cGridColumn3.ReadOnly = true;
            cGridColumn3.Visible = true;
            cGridColumn3.Width = 0;
            cGridColumn3.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridAvailableItems._Columns = new ElteRio.Windows.CGridColumn[] {
        cGridColumn1,
        cGridColumn2,
        cGridColumn3};
            this.GridAvailableItems._HeadingText = "AVAILABLE";
            this.GridAvailableItems._SelectedFilter = null;
            this.GridAvailableItems._ShowDefaultImageButton = false;
            this.GridAvailableItems._ShowDeleteButton = false;
            this.GridAvailableItems._ShowEditButton = false;
            this.GridAvailableItems._ShowExportButton = false;
            this.GridAvailableItems._ShowImportButton = false;
            this.GridAvailableItems._ShowNewButton = false;
            this.GridAvailableItems._ShowOkButton = false;
            this.GridAvailableItems._ShowRefreshButton = false;
            this.GridAvailableItems._ShowViewButton = false;
            this.GridAvailableItems._StatusText = "Status";
            this.GridAvailableItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridAvailableItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridAvailableItems.IsActiveAcontrol = false;
            this.GridAvailableItems.Location = new System.Drawing.Point(2, 2);
            this.GridAvailableItems.Margin = new System.Windows.Forms.Padding(0);
            this.GridAvailableItems.MinimumSize = new System.Drawing.Size(100, 100);
            this.GridAvailableItems.Name = "GridAvailableItems";
            this.GridAvailableItems.Size = new System.Drawing.Size(393, 529);
            this.GridAvailableItems.TabIndex = 0;
            this.GridAvailableItems._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridAvailableItems__OnGridViewLoad);
            // 
            // pnlSelectedItems
            // 
            this.pnlSelectedItems.Controls.Add(this.GridSelectedItems);
            this.pnlSelectedItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSelectedItems.Location = new System.Drawing.Point(450, 1);
            this.pnlSelectedItems.Margin = new System.Windows.Forms.Padding(1);
            this.pnlSelectedItems.Name = "pnlSelectedItems";
            this.pnlSelectedItems.Padding = new System.Windows.Forms.Padding(1);
            this.pnlSelectedItems.Size = new System.Drawing.Size(397, 533);
            this.pnlSelectedItems.TabIndex = 1;
            // 
            // GridSelectedItems
            // 
            this.GridSelectedItems._AllowColumnGrouping = false;
            cGridColumn4._Increment = 1M;
            cGridColumn4._MaximumValue = 2147483647M;
            cGridColumn4._MinimumValue = 0M;
            cGridColumn4.AllowFilter = true;
            cGridColumn4.AllowSorting = true;
            cGridColumn4.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn4.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn4.DataPropertyName = "ItemName";
            cGridColumn4.DisplayFormat = "";
            cGridColumn4.DisplayName = "NAME";
            cGridColumn4.DisplayOrder = 0;
            cGridColumn4.Expression = "";
            cGridColumn4.ReadOnly = true;
            cGridColumn4.Visible = true;
            cGridColumn4.Width = 200;
            cGridColumn4.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn5._Increment = 1M;
            cGridColumn5._MaximumValue = 2147483647M;
            cGridColumn5._MinimumValue = 0M;
            cGridColumn5.AllowFilter = true;
            cGridColumn5.AllowSorting = true;
            cGridColumn5.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn5.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn5.DataPropertyName = "ItemCode";
            cGridColumn5.DisplayFormat = "";
            cGridColumn5.DisplayName = "CODE";
            cGridColumn5.DisplayOrder = 1;
            cGridColumn5.Expression = "";
            cGridColumn5.ReadOnly = true;
            cGridColumn5.Visible = true;
            cGridColumn5.Width = 140;
            cGridColumn5.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn6._Increment = 1M;
            cGridColumn6._MaximumValue = 2147483647M;
            cGridColumn6._MinimumValue = 0M;
            cGridColumn6._SearchAsTypeEnabled = true;
            cGridColumn6.AllowFilter = true;
            cGridColumn6.AllowSorting = true;
            cGridColumn6.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn6.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn6.DataPropertyName = "SearchAsType";
            cGridColumn6.DisplayFormat = "";
            cGridColumn6.DisplayName = "SEARCH";
            cGridColumn6.DisplayOrder = 2;
            cGridColumn6.Expression = "";
            cGridColumn6.ReadOnly = true;
            cGridColumn6.Visible = true;
            cGridColumn6.Width = 100;
            cGridColumn6.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridSelectedItems._Columns = new ElteRio.Windows.CGridColumn[] {
        cGridColumn4,
        cGridColumn5,
        cGridColumn6};
            this.GridSelectedItems._HeadingText = "SELECTED";
            this.GridSelectedItems._SelectedFilter = null;
            this.GridSelectedItems._ShowDefaultImageButton = false;
            this.GridSelectedItems._ShowDeleteButton = false;
            this.GridSelectedItems._ShowEditButton = false;
            this.GridSelectedItems._ShowExportButton = false;
            this.GridSelectedItems._ShowImportButton = false;
            this.GridSelectedItems._ShowNewButton = false;
            this.GridSelectedItems._ShowOkButton = false;
            this.GridSelectedItems._ShowRefreshButton = false;
            this.GridSelectedItems._ShowViewButton = false;
            this.GridSelectedItems._StatusText = "Status";
            this.GridSelectedItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridSelectedItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridSelectedItems.IsActiveAcontrol = false;
            this.GridSelectedItems.Location = new System.Drawing.Point(2, 2);
            this.GridSelectedItems.Margin = new System.Windows.Forms.Padding(0);
            this.GridSelectedItems.MinimumSize = new System.Drawing.Size(100, 100);
            this.GridSelectedItems.Name = "GridSelectedItems";
            this.GridSelectedItems.Size = new System.Drawing.Size(393, 529);
            this.GridSelectedItems.TabIndex = 0;
            this.GridSelectedItems._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridSelectedItems__OnGridViewLoad);
            // 
            // tblMoveItemsLeftRight
            // 
            this.tblMoveItemsLeftRight.ColumnCount = 1;
            this.tblMoveItemsLeftRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMoveItemsLeftRight.Controls.Add(this.btnMoveSelectedToAvailable, 0, 4);
            this.tblMoveItemsLeftRight.Controls.Add(this.btnMoveAllSelectedToAvailable, 0, 3);
            this.tblMoveItemsLeftRight.Controls.Add(this.btnMoveAllAvailableToSelected, 0, 2);
            this.tblMoveItemsLeftRight.Controls.Add(this.btnMoveAvailableToSelected, 0, 1);
            this.tblMoveItemsLeftRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMoveItemsLeftRight.Location = new System.Drawing.Point(399, 0);
            this.tblMoveItemsLeftRight.Margin = new System.Windows.Forms.Padding(0);
            this.tblMoveItemsLeftRight.Name = "tblMoveItemsLeftRight";
            this.tblMoveItemsLeftRight.RowCount = 6;
            this.tblMoveItemsLeftRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblMoveItemsLeftRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblMoveItemsLeftRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblMoveItemsLeftRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblMoveItemsLeftRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblMoveItemsLeftRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblMoveItemsLeftRight.Size = new System.Drawing.Size(50, 535);
            this.tblMoveItemsLeftRight.TabIndex = 2;
            // 
            // btnMoveSelectedToAvailable
            // 
            this.btnMoveSelectedToAvailable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnMoveSelectedToAvailable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMoveSelectedToAvailable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMoveSelectedToAvailable.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMoveSelectedToAvailable.Location = new System.Drawing.Point(1, 318);
            this.btnMoveSelectedToAvailable.Margin = new System.Windows.Forms.Padding(1);
            this.btnMoveSelectedToAvailable.Name = "btnMoveSelectedToAvailable";
            this.btnMoveSelectedToAvailable.Size = new System.Drawing.Size(48, 48);
            this.btnMoveSelectedToAvailable.TabIndex = 3;
            this.btnMoveSelectedToAvailable.Text = "<";
            this.btnMoveSelectedToAvailable.UseVisualStyleBackColor = true;
            this.btnMoveSelectedToAvailable.Click += new System.EventHandler(this.btnMoveSelectedToAvailable_Click);
            // 
            // btnMoveAllSelectedToAvailable
            // 
            this.btnMoveAllSelectedToAvailable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnMoveAllSelectedToAvailable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMoveAllSelectedToAvailable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMoveAllSelectedToAvailable.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMoveAllSelectedToAvailable.Location = new System.Drawing.Point(1, 268);
            this.btnMoveAllSelectedToAvailable.Margin = new System.Windows.Forms.Padding(1);
            this.btnMoveAllSelectedToAvailable.Name = "btnMoveAllSelectedToAvailable";
            this.btnMoveAllSelectedToAvailable.Size = new System.Drawing.Size(48, 48);
            this.btnMoveAllSelectedToAvailable.TabIndex = 2;
            this.btnMoveAllSelectedToAvailable.Text = "<<";
            this.btnMoveAllSelectedToAvailable.UseVisualStyleBackColor = true;
            this.btnMoveAllSelectedToAvailable.Click += new System.EventHandler(this.btnMoveAllSelectedToAvailable_Click);
            // 
            // btnMoveAllAvailableToSelected
            // 
            this.btnMoveAllAvailableToSelected.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnMoveAllAvailableToSelected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMoveAllAvailableToSelected.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMoveAllAvailableToSelected.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMoveAllAvailableToSelected.Location = new System.Drawing.Point(1, 218);
            this.btnMoveAllAvailableToSelected.Margin = new System.Windows.Forms.Padding(1);
            this.btnMoveAllAvailableToSelected.Name = "btnMoveAllAvailableToSelected";
            this.btnMoveAllAvailableToSelected.Size = new System.Drawing.Size(48, 48);
            this.btnMoveAllAvailableToSelected.TabIndex = 1;
            this.btnMoveAllAvailableToSelected.Text = ">>";
            this.btnMoveAllAvailableToSelected.UseVisualStyleBackColor = true;
            this.btnMoveAllAvailableToSelected.Click += new System.EventHandler(this.btnMoveAllAvailableToSelected_Click);
            // 
            // btnMoveAvailableToSelected
            // 
            this.btnMoveAvailableToSelected.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnMoveAvailableToSelected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMoveAvailableToSelected.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMoveAvailableToSelected.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMoveAvailableToSelected.Location = new System.Drawing.Point(1, 168);
            this.btnMoveAvailableToSelected.Margin = new System.Windows.Forms.Padding(1);
            this.btnMoveAvailableToSelected.Name = "btnMoveAvailableToSelected";
            this.btnMoveAvailableToSelected.Size = new System.Drawing.Size(48, 48);
            this.btnMoveAvailableToSelected.TabIndex = 0;
            this.btnMoveAvailableToSelected.Text = ">";
            this.btnMoveAvailableToSelected.UseVisualStyleBackColor = true;
            this.btnMoveAvailableToSelected.Click += new System.EventHandler(this.btnMoveAvailableToSelected_Click);
            // 
            // TaxableItemsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(850, 600);
            this.Controls.Add(this.tblMain);
            this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.Name = "TaxableItemsDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TAXABLE_ITEMS";
            this.Load += new System.EventHandler(this.TaxableItemsDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.tblClientArea.ResumeLayout(false);
            this.pnlAvailableItems.ResumeLayout(false);
            this.pnlSelectedItems.ResumeLayout(false);
            this.tblMoveItemsLeftRight.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
