/*
 * Shows a read-only dialog listing stock shortfalls, with one grid row per item giving its name,
 * available, sold and short quantities and a message. The caller assigns ItemStockDetailList
 * before the form loads. The constructor builds the cell styles and applies them to the five
 * designer-created columns. The Load handler translates the column headers and adds one row per
 * entry, sorted by SerialNumber. A SizeChanged handler gives the three quantity columns fixed
 * widths and splits the remaining width between the name and message columns. Form properties are
 * applied through FormsManager on load and saved on closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    public class ItemStockErrorDialog : Windows.ThemedForm
    {
        /// <summary>
        /// These indexes must match the order in which InitializeComponent adds the columns: name,
        /// available, sold, short, message. The constructor, Load and SizeChanged all address
        /// columns through these constants.
        /// </summary>
        public const int COL_INDEX_ITEM_NAME = 0;
        public const int COL_INDEX_AVAL_QTY = 1;
        public const int COL_INDEX_SOLD_QTY = 2;
        public const int COL_INDEX_SHORT_QTY = 3;
        public const int COL_INDEX_MESSAGE = 4;
        /// <summary>
        /// Fixed pixel widths for the three quantity columns. COL_WIDTH_NEW_QTY is the width used
        /// for the sold-quantity column. COL_WIDTH_MESSAGE is only the designer's starting width,
        /// and SizeChanged overwrites it.
        /// </summary>
        public const int COL_WIDTH_AVAL_QTY = 100;
        public const int COL_WIDTH_NEW_QTY = 100;
        public const int COL_WIDTH_SHORT_QTY = 100;
        public const int COL_WIDTH_MESSAGE = 250;
        /// <summary>
        /// Applied to each row after the row has been added to the grid.
        /// </summary>
        public const int ROW_HEIGHT = 36;
        private DataGridViewCellStyle HdrTextDefaultCellStyle;
        private DataGridViewCellStyle HdrNumDefaultCellStyle;
        private DataGridViewCellStyle RowDefaultCellStyle;
        private DataGridViewCellStyle RowAlternativeCellStyle;
        /// <summary>
        /// Shared by the header styles and by every data cell created in Load.
        /// </summary>
        Font HeaderFont = new Font("Arial", 12.0f, FontStyle.Bold, GraphicsUnit.Point, 0);
        Font PrimaryCellFont = new Font("Arial", 12.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
        private string m_RestuOrderId = string.Empty;
        public string RestuOrderId
        {
            get { return m_RestuOrderId; }
            set { m_RestuOrderId = value; }
        }
        List<VMItemStockDetail> m_ItemStockDetailList = new List<VMItemStockDetail>();

        public List<VMItemStockDetail> ItemStockDetailList
        {
            get
            {
                return m_ItemStockDetailList;
            }
            // Clear runs on whatever list is currently held, including a list a caller assigned
            // earlier. When value is null, that emptied list is kept, so the property never
            // becomes null.
            set
            {
                m_ItemStockDetailList.Clear();
                if (value != null)
                    m_ItemStockDetailList = value;
            }
        }

        public ItemStockErrorDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();

            //
            //HdrTextCell style setting
            //
            HdrTextDefaultCellStyle = new DataGridViewCellStyle();
            HdrTextDefaultCellStyle.Font = HeaderFont;
            HdrTextDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            HdrTextDefaultCellStyle.BackColor = Color.White;
            HdrTextDefaultCellStyle.ForeColor = SystemColors.ControlDarkDark;
            HdrTextDefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            HdrTextDefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            HdrTextDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            //
            //HdrNumCell style setting
            //
            HdrNumDefaultCellStyle = new DataGridViewCellStyle();
            HdrNumDefaultCellStyle.Font = HeaderFont;
            HdrNumDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            HdrNumDefaultCellStyle.BackColor = Color.White;
            HdrNumDefaultCellStyle.ForeColor = SystemColors.ControlDarkDark;
            HdrNumDefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            HdrNumDefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            HdrNumDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            //
            //RowCell style setting
            //
            RowDefaultCellStyle = new DataGridViewCellStyle();
            RowDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            RowDefaultCellStyle.Font = PrimaryCellFont;
            RowDefaultCellStyle.BackColor = SystemColors.ControlLightLight;
            RowDefaultCellStyle.ForeColor = SystemColors.ControlDarkDark;
            RowDefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            RowDefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            RowDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            RowAlternativeCellStyle = new DataGridViewCellStyle();
            RowAlternativeCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            RowAlternativeCellStyle.Font = PrimaryCellFont;
            RowAlternativeCellStyle.BackColor = Color.Azure;
            RowAlternativeCellStyle.ForeColor = SystemColors.ControlDarkDark;
            RowAlternativeCellStyle.SelectionBackColor = SystemColors.Highlight;
            RowAlternativeCellStyle.SelectionForeColor = SystemColors.HighlightText;
            RowAlternativeCellStyle.WrapMode = DataGridViewTriState.False;
            // The name and message columns use the left-aligned style and the quantity columns use
            // the right-aligned one. These column-level styles take precedence over the grid-wide
            // DefaultCellStyle set at the end of the constructor.
            dgvRestuOrder.Columns[COL_INDEX_ITEM_NAME].DefaultCellStyle = HdrTextDefaultCellStyle;
            dgvRestuOrder.Columns[COL_INDEX_AVAL_QTY].DefaultCellStyle = HdrNumDefaultCellStyle;
            dgvRestuOrder.Columns[COL_INDEX_SOLD_QTY].DefaultCellStyle = HdrNumDefaultCellStyle;
            dgvRestuOrder.Columns[COL_INDEX_SHORT_QTY].DefaultCellStyle = HdrNumDefaultCellStyle;
            dgvRestuOrder.Columns[COL_INDEX_MESSAGE].DefaultCellStyle = HdrTextDefaultCellStyle;

            // Header cells get the bold header font. The quantity headers are right-aligned so
            // they line up with the right-aligned numbers below them.
            dgvRestuOrder.Columns[COL_INDEX_ITEM_NAME].HeaderCell.Style.Font = HeaderFont;
            dgvRestuOrder.Columns[COL_INDEX_AVAL_QTY].HeaderCell.Style.Font = HeaderFont;
            dgvRestuOrder.Columns[COL_INDEX_AVAL_QTY].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvRestuOrder.Columns[COL_INDEX_SOLD_QTY].HeaderCell.Style.Font = HeaderFont;
            dgvRestuOrder.Columns[COL_INDEX_SOLD_QTY].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvRestuOrder.Columns[COL_INDEX_SHORT_QTY].HeaderCell.Style.Font = HeaderFont;
            dgvRestuOrder.Columns[COL_INDEX_SHORT_QTY].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvRestuOrder.Columns[COL_INDEX_MESSAGE].HeaderCell.Style.Font = HeaderFont;
            // Replaces the grid default built in InitializeComponent. It only affects cells whose
            // column or own style leaves a property unset.
            dgvRestuOrder.DefaultCellStyle = RowDefaultCellStyle;
        }


        private void ItemStockErrorDialog_Load(object sender, EventArgs e)
        {
            // Stops the designer host from calling CLocale and FormsManager when the form is
            // opened for editing.
            if (this.DesignMode)
                return;

            //set the Column HeaderText from translations
            dgvRestuOrder.Columns[COL_INDEX_ITEM_NAME].HeaderText = CLocale.GetTextByName("NAME", "Name");
            dgvRestuOrder.Columns[COL_INDEX_AVAL_QTY].HeaderText = CLocale.GetTextByName("AVAL_QTY", "Avaiable Qty");
            dgvRestuOrder.Columns[COL_INDEX_SOLD_QTY].HeaderText = CLocale.GetTextByName("SOLD_QTY", "Sold Qty");
            dgvRestuOrder.Columns[COL_INDEX_SHORT_QTY].HeaderText = CLocale.GetTextByName("SHORT_QTY", "Short Qty");
            dgvRestuOrder.Columns[COL_INDEX_MESSAGE].HeaderText = CLocale.GetTextByName("MESSAGE", "Message");

            //check if the list is not null and order by SerialNumber to view the list items as they are added
            if (m_ItemStockDetailList?.Count > 0)
            {
                VMItemStockDetail itemStockDetailItem = null;
                // Sorting into a new list leaves m_ItemStockDetailList in its original order.
                // OrderBy is stable, so entries with equal SerialNumber keep their list order.
                var tmpOrderItems = (from oi in m_ItemStockDetailList select oi).OrderBy(oi => oi.SerialNumber).ToList();
                if (tmpOrderItems?.Count > 0)
                {
                    for (int i = 0; i < tmpOrderItems.Count; i++)
                    {
                        itemStockDetailItem = tmpOrderItems[i];

                        // The row is unbound, so its cells map to columns by position. Cells must
                        // be added in the same order as the COL_INDEX constants.
                        DataGridViewRow dataGridViewItemRow = new DataGridViewRow();

                        //add Item Name cell to row
                        DataGridViewTextBoxCell itemNameTextBoxCell = new DataGridViewTextBoxCell();
                        itemNameTextBoxCell.Value = itemStockDetailItem.ItemName;
                        itemNameTextBoxCell.Style.Font = PrimaryCellFont;
                        dataGridViewItemRow.Cells.Add(itemNameTextBoxCell);

                        //add Available Quantity cell to row
                        DataGridViewTextBoxCell availableQuantityTextBoxCell = new DataGridViewTextBoxCell();
                        // Quantities are stored as formatted strings with
                        // CLocale.DigitsAfterDecimalInQuantity decimals. Each quantity cell sets
                        // its own right alignment, which repeats what its column style already
                        // gives.
                        availableQuantityTextBoxCell.Value = CFormatHelper.FormatNumber(itemStockDetailItem.AvailableQuantity, CLocale.DigitsAfterDecimalInQuantity);
                        availableQuantityTextBoxCell.Style.Font = PrimaryCellFont;
                        availableQuantityTextBoxCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dataGridViewItemRow.Cells.Add(availableQuantityTextBoxCell);

                        //add Sold Quantity cell to row
                        DataGridViewTextBoxCell soldQuantityTextBoxCell = new DataGridViewTextBoxCell();
                        soldQuantityTextBoxCell.Value = CFormatHelper.FormatNumber(itemStockDetailItem.SoldQuantity, CLocale.DigitsAfterDecimalInQuantity);
                        soldQuantityTextBoxCell.Style.Font = PrimaryCellFont;
                        soldQuantityTextBoxCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dataGridViewItemRow.Cells.Add(soldQuantityTextBoxCell);

                        //add Short Quantity cell to row
                        DataGridViewTextBoxCell shortQuantityTextBoxCell = new DataGridViewTextBoxCell();
                        shortQuantityTextBoxCell.Value = CFormatHelper.FormatNumber(itemStockDetailItem.ShortQuantity, CLocale.DigitsAfterDecimalInQuantity);
                        shortQuantityTextBoxCell.Style.Font = PrimaryCellFont;
                        shortQuantityTextBoxCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dataGridViewItemRow.Cells.Add(shortQuantityTextBoxCell);

                        //add Message cell to row
                        DataGridViewTextBoxCell messageTextBoxCell = new DataGridViewTextBoxCell();
                        messageTextBoxCell.Value = itemStockDetailItem.Message;
                        messageTextBoxCell.Style.Font = PrimaryCellFont;
                        dataGridViewItemRow.Cells.Add(messageTextBoxCell);

                        // Height is set after Rows.Add, and ROW_HEIGHT applies to each row.
                        dgvRestuOrder.Rows.Add(dataGridViewItemRow);
                        
                        //set row height
                        dataGridViewItemRow.Height = ROW_HEIGHT;

                        // Runs on every pass, so after the loop the last row's name cell is
                        // current. With FullRowSelect, that row ends up selected.
                        dgvRestuOrder.CurrentCell = itemNameTextBoxCell;
                    }
                }
            }

            // Called after the rows are filled, at the end of Load.
            FormsManager.ApplyFormProperties(GetType(), this);

        }

        private void ItemStockErrorDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Pairs with ApplyFormProperties in Load, so FormsManager receives the same form type
            // on both calls.
            FormsManager.SaveFormProperties(GetType(), this);
        }

        private void dgvRestuOrder_SizeChanged(object sender, EventArgs e)
        {
            // The width left after the three fixed 100-pixel columns is halved between name and
            // message, using integer division. For example, a width of 780 gives (780 - 300) / 2 =
            // 240, and 781 also gives 240. At a width of 300 or less the result is zero or
            // negative, so Math.Max falls back to each column's MinimumWidth, which is 100 for the
            // name column.
            int dynamicWidth = (int)(dgvRestuOrder.Width - COL_WIDTH_AVAL_QTY - COL_WIDTH_NEW_QTY - COL_WIDTH_SHORT_QTY) / 2;

            //set the dynamic width for the item name  and message column
            dgvRestuOrder.Columns[COL_INDEX_MESSAGE].Width = Math.Max(dynamicWidth, dgvRestuOrder.Columns[COL_INDEX_MESSAGE].MinimumWidth);
            dgvRestuOrder.Columns[COL_INDEX_AVAL_QTY].Width = COL_WIDTH_AVAL_QTY;
            dgvRestuOrder.Columns[COL_INDEX_SOLD_QTY].Width = COL_WIDTH_NEW_QTY;
            dgvRestuOrder.Columns[COL_INDEX_SHORT_QTY].Width = COL_WIDTH_SHORT_QTY;
            dgvRestuOrder.Columns[COL_INDEX_ITEM_NAME].Width = Math.Max(dynamicWidth, dgvRestuOrder.Columns[COL_INDEX_ITEM_NAME].MinimumWidth);
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult on a modally shown form closes it, and the FormClosing handler
            // then runs.
            this.DialogResult = DialogResult.Cancel;
        }

        private IContainer components;
        private Windows.Heading1 lblHeading;
        private Windows.ButtonEx btnClose;
        private Windows.TableLayoutPanelEx tblMain;
        private Windows.TableLayoutPanelEx tblButtons;
        private Windows.PanelEx pnlBodyWrapper;
        private TableLayoutPanel tblBodyLayout;
        private DataGridView dgvRestuOrder;
        private DataGridViewTextBoxColumn colItemName;
        private DataGridViewTextBoxColumn colAvailableQuantity;
        private DataGridViewTextBoxColumn colSoldQuantity;
        private DataGridViewTextBoxColumn colShortQuantity;
        private DataGridViewTextBoxColumn MESSAGE;

        /// <summary>
        /// Disposes the components container that the TableLayoutPanelEx instances were created
        /// with, then lets the base form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a three-row layout: a 30-pixel heading, a body that fills the rest and holds the
        /// grid, and a 40-pixel strip with the centred Close button. The grid is read-only with
        /// single full-row selection and no row headers, and user resizing and sorting are turned
        /// off. Its columns are added in the order the COL_INDEX constants expect.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle columnHeadersCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle gridDefaultCellStyle = new DataGridViewCellStyle();
            this.tblMain = new Windows.TableLayoutPanelEx(this.components);
            this.lblHeading = new Windows.Heading1();
            this.tblButtons = new Windows.TableLayoutPanelEx(this.components);
            this.btnClose = new Windows.ButtonEx();
            this.pnlBodyWrapper = new Windows.PanelEx();
            this.tblBodyLayout = new TableLayoutPanel();
            this.dgvRestuOrder = new DataGridView();
            this.colItemName = new DataGridViewTextBoxColumn();
            this.colAvailableQuantity = new DataGridViewTextBoxColumn();
            this.colSoldQuantity = new DataGridViewTextBoxColumn();
            this.colShortQuantity = new DataGridViewTextBoxColumn();
            this.MESSAGE = new DataGridViewTextBoxColumn();
            this.tblMain.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.pnlBodyWrapper.SuspendLayout();
            this.tblBodyLayout.SuspendLayout();
            ((ISupportInitialize)(this.dgvRestuOrder)).BeginInit();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.tblButtons, 0, 2);
            this.tblMain.Controls.Add(this.pnlBodyWrapper, 0, 1);
            this.tblMain.Dock = DockStyle.Fill;
            this.tblMain.Location = new Point(1, 24);
            this.tblMain.Margin = new Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tblMain.Size = new Size(798, 575);
            this.tblMain.TabIndex = 0;
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.BackColor = Color.FromArgb(113, 186, 240);
            this.lblHeading.Dock = DockStyle.Fill;
            this.lblHeading.Font = new Font("Microsoft Sans Serif", 16.5F);
            this.lblHeading.ForeColor = Color.FromArgb(247, 255, 255);
            this.lblHeading.Location = new Point(0, 0);
            this.lblHeading.Margin = new Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new Size(798, 30);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "STOCK_ERROR";
            this.lblHeading.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 3;
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tblButtons.Controls.Add(this.btnClose, 1, 0);
            this.tblButtons.Dock = DockStyle.Fill;
            this.tblButtons.Location = new Point(0, 535);
            this.tblButtons.Margin = new Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblButtons.Size = new Size(798, 40);
            this.tblButtons.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.DisplayText = "";
            this.btnClose.Dock = DockStyle.Fill;
            this.btnClose.Font = new Font("Tahoma", 9.5F);
            this.btnClose.Location = new Point(339, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(119, 34);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // pnlBodyWrapper
            // 
            this.pnlBodyWrapper.Controls.Add(this.tblBodyLayout);
            this.pnlBodyWrapper.Dock = DockStyle.Fill;
            this.pnlBodyWrapper.Location = new Point(2, 32);
            this.pnlBodyWrapper.Margin = new Padding(2);
            this.pnlBodyWrapper.Name = "pnlBodyWrapper";
            this.pnlBodyWrapper.Padding = new Padding(1);
            this.pnlBodyWrapper.Size = new Size(794, 501);
            this.pnlBodyWrapper.TabIndex = 2;
            // 
            // tblBodyLayout
            // 
            this.tblBodyLayout.ColumnCount = 1;
            this.tblBodyLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblBodyLayout.Controls.Add(this.dgvRestuOrder, 0, 0);
            this.tblBodyLayout.Dock = DockStyle.Fill;
            this.tblBodyLayout.Location = new Point(3, 3);
            this.tblBodyLayout.Margin = new Padding(0);
            this.tblBodyLayout.Name = "tblBodyLayout";
            this.tblBodyLayout.RowCount = 1;
            this.tblBodyLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblBodyLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tblBodyLayout.Size = new Size(788, 495);
            this.tblBodyLayout.TabIndex = 0;
            // 
            // dgvRestuOrder
            // 
            this.dgvRestuOrder.AllowUserToAddRows = false;
            this.dgvRestuOrder.AllowUserToDeleteRows = false;
            this.dgvRestuOrder.AllowUserToResizeColumns = false;
            this.dgvRestuOrder.AllowUserToResizeRows = false;
            this.dgvRestuOrder.BackgroundColor = Color.White;
            this.dgvRestuOrder.BorderStyle = BorderStyle.None;
            this.dgvRestuOrder.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.dgvRestuOrder.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            columnHeadersCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeadersCellStyle.BackColor = SystemColors.Control;
            columnHeadersCellStyle.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            columnHeadersCellStyle.ForeColor = Color.FromArgb(64, 64, 64);
            columnHeadersCellStyle.SelectionBackColor = SystemColors.Control;
            columnHeadersCellStyle.SelectionForeColor = Color.FromArgb(64, 64, 64);
            columnHeadersCellStyle.WrapMode = DataGridViewTriState.True;
            this.dgvRestuOrder.ColumnHeadersDefaultCellStyle = columnHeadersCellStyle;
            this.dgvRestuOrder.ColumnHeadersHeight = 26;
            this.dgvRestuOrder.Columns.AddRange(new DataGridViewColumn[] {
            this.colItemName,
            this.colAvailableQuantity,
            this.colSoldQuantity,
            this.colShortQuantity,
            this.MESSAGE});
            gridDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            gridDefaultCellStyle.BackColor = Color.White;
            gridDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            gridDefaultCellStyle.ForeColor = Color.FromArgb(64, 64, 0);
            gridDefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            gridDefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            gridDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dgvRestuOrder.DefaultCellStyle = gridDefaultCellStyle;
            this.dgvRestuOrder.Dock = DockStyle.Fill;
            this.dgvRestuOrder.Location = new Point(4, 4);
            this.dgvRestuOrder.Margin = new Padding(4);
            this.dgvRestuOrder.MultiSelect = false;
            this.dgvRestuOrder.Name = "dgvRestuOrder";
            this.dgvRestuOrder.ReadOnly = true;
            this.dgvRestuOrder.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.dgvRestuOrder.RowHeadersVisible = false;
            this.dgvRestuOrder.ScrollBars = ScrollBars.Vertical;
            this.dgvRestuOrder.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvRestuOrder.Size = new Size(780, 487);
            this.dgvRestuOrder.TabIndex = 1;
            this.dgvRestuOrder.SizeChanged += new EventHandler(this.dgvRestuOrder_SizeChanged);
            // 
            // colItemName
            // 
            this.colItemName.Frozen = true;
            this.colItemName.HeaderText = "NAME";
            this.colItemName.MinimumWidth = 100;
            this.colItemName.Name = "colItemName";
            this.colItemName.ReadOnly = true;
            this.colItemName.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colItemName.Width = 225;
            // 
            // colAvailableQuantity
            // 
            this.colAvailableQuantity.HeaderText = "AVAL_QTY";
            this.colAvailableQuantity.MinimumWidth = 50;
            this.colAvailableQuantity.Name = "colAvailableQuantity";
            this.colAvailableQuantity.ReadOnly = true;
            this.colAvailableQuantity.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colSoldQuantity
            // 
            this.colSoldQuantity.HeaderText = "SOLD_QTY";
            this.colSoldQuantity.MinimumWidth = 50;
            this.colSoldQuantity.Name = "colSoldQuantity";
            this.colSoldQuantity.ReadOnly = true;
            this.colSoldQuantity.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colShortQuantity
            // 
            this.colShortQuantity.HeaderText = "SHORT_QTY";
            this.colShortQuantity.MinimumWidth = 50;
            this.colShortQuantity.Name = "colShortQuantity";
            this.colShortQuantity.ReadOnly = true;
            this.colShortQuantity.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // MESSAGE
            // 
            this.MESSAGE.HeaderText = "MESSAGE";
            this.MESSAGE.Name = "MESSAGE";
            this.MESSAGE.ReadOnly = true;
            this.MESSAGE.Width = COL_WIDTH_MESSAGE;
            // 
            // ItemStockErrorDialog
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.MenuHighlight;
            this.ClientSize = new Size(800, 600);
            this.Controls.Add(this.tblMain);
            this.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Icon = Properties.Resources.system_icon_16x16;
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ItemStockErrorDialog";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "STOCK_ERROR";
            this.FormClosing += new FormClosingEventHandler(this.ItemStockErrorDialog_FormClosing);
            this.Load += new EventHandler(this.ItemStockErrorDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.pnlBodyWrapper.ResumeLayout(false);
            this.tblBodyLayout.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvRestuOrder)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
