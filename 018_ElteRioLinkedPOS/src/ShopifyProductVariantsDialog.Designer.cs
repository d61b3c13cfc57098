using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using ElteRio.Common;
using WaitDialog = ElteRio.Windows.WaitDialog;

namespace ElteRio.LinkedPOS
{
    public class ShopifyProductVariantsDialog : Windows.ThemedForm
    {
    #region Properties

        private ElteRio.LinkedPOS.IntegrationKit.VMItem m_Item;

        private List <ElteRio.LinkedPOS.IntegrationKit.VMItem> m_ItemVariantsList;

        public ElteRio.LinkedPOS.IntegrationKit.VMItem _Item
        {
            get { return m_Item; }
            set { m_Item = value; }
        }

        public List <ElteRio.LinkedPOS.IntegrationKit.VMItem> _ItemVariantsList
        {
            get { return m_ItemVariantsList; }
            set { m_ItemVariantsList = value; }
        }

        private Dictionary <String,ElteRio.LinkedPOS.IntegrationKit.VMItem> m_ProductVariantsFinal = new Dictionary<string, IntegrationKit.VMItem>(StringComparer.OrdinalIgnoreCase);
    #endregion
    
    #region Constructor

        public ShopifyProductVariantsDialog()
        {

            CLocale.SetLayout(this);

            InitializeComponent();
        }

    #endregion

    #region Event Handlers

        /// <summary>
        /// Fills the heading, description, colour and size options and the variants grid when the form loads
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void ShopifyProductVariantsDialog_Load(object sender, EventArgs e)
        {
            if (this.DesignMode)
            {
                return;
            }

            lblHeading.Text = m_Item.CommonSKU + "-" + m_Item.ItemName;

            txtDescription.Text = m_Item.ItemDescription;

            var availableColors = new Dictionary <String, IntegrationKit.VMItem>(StringComparer.OrdinalIgnoreCase);

            var availableSizes = new Dictionary<String, IntegrationKit.VMItem>(StringComparer.OrdinalIgnoreCase);

            if (this.m_ItemVariantsList?.Count > 0)
            {
                foreach (var item in this.m_ItemVariantsList)
                {
                    if (!String.IsNullOrWhiteSpace(item.ItemColor))
                    {
                        if (!availableColors.ContainsKey(item.ItemColor))
                        {
                            availableColors.Add(item.ItemColor, item);

                            var lbColorTemp = new Label() {AutoSize = true, BorderStyle = BorderStyle.FixedSingle, BackColor = Color.Transparent, Text = item.ItemColor, Margin = new Padding(0, 3, 3, 0) };
                            this.tblColors.Controls.Add(lbColorTemp);
                        }

                        if (!String.IsNullOrWhiteSpace(item.ItemSize) && !availableSizes.ContainsKey(item.ItemSize))
                        {
                            availableSizes.Add(item.ItemSize, item);

                            var lbSizeTemp = new Label() { AutoSize = true, BorderStyle = BorderStyle.FixedSingle, BackColor = Color.Transparent, Text = item.ItemSize, Margin = new Padding(0, 3, 3, 0) };
                            this.tblSizes.Controls.Add(lbSizeTemp);
                        }
                    }
                }
            }

            foreach (DataGridViewColumn column in this.dgvProductVariants.Columns)
            {
                var col = column;
                
                col.HeaderText = col.ToolTipText = CLocale.GetTextByName(column.HeaderText);
            }

            this.dgvProductVariants.Columns[this.dgvProductVariants.Columns.Count -1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomRight;

            this.dgvProductVariants.Columns[this.dgvProductVariants.Columns.Count -2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomRight;

            IntegrationKit.VMItem __stockAndPrice = null;

            String __colorSizeKey = String.Empty;

            DataGridViewRow __gv_Row = null;

            DataGridViewImageCell __gv_ImageCell = null;

            DataGridViewTextBoxCell __gv_TextBoxCell = null;

            foreach (var items in this.m_ItemVariantsList ?? new List<IntegrationKit.VMItem>())
            {
                if (!String.IsNullOrWhiteSpace(items.ItemColor) && !String.IsNullOrWhiteSpace(items.ItemSize))
                {
                    __colorSizeKey = items.ItemColor + "_" + items.ItemSize;

                    if (!this.m_ProductVariantsFinal.ContainsKey(__colorSizeKey))
                    {
                        m_ProductVariantsFinal[__colorSizeKey] = items;

                        __gv_Row = new DataGridViewRow();

                        __gv_ImageCell = new DataGridViewImageCell();
                        __gv_ImageCell.Value = Properties.Resources.cancel_16x16;
                        __gv_Row.Cells.Add(__gv_ImageCell);

                        __gv_TextBoxCell = new DataGridViewTextBoxCell();
                        __gv_TextBoxCell.Value = items.ItemCode;
                        __gv_Row.Cells.Add(__gv_TextBoxCell);

                        __gv_TextBoxCell = new DataGridViewTextBoxCell();
                        __gv_TextBoxCell.Value = items.ItemCode;
                        __gv_Row.Cells.Add(__gv_TextBoxCell);

                        __gv_TextBoxCell = new DataGridViewTextBoxCell();
                        __gv_TextBoxCell.Value = items.ItemName;
                        __gv_Row.Cells.Add(__gv_TextBoxCell);

                        __gv_TextBoxCell = new DataGridViewTextBoxCell();
                        __gv_TextBoxCell.Value = CFormatHelper.FormatNumber(items.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount);
                        
                        __gv_TextBoxCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        
                        __gv_Row.Cells.Add(__gv_TextBoxCell);

                        __stockAndPrice = null;

                        IntegrationKit.CClientContext.Current.LinkedPOS.GetItemStock(IntegrationKit.CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice, items.ItemIdPK, ref __stockAndPrice);

                        items.StockAvailable = (__stockAndPrice?.StockAvailable.HasValue ?? false) ? __stockAndPrice.StockAvailable.Value : 0M;

                        __gv_TextBoxCell = new DataGridViewTextBoxCell();
                        __gv_TextBoxCell.Value = CFormatHelper.FormatNumber(items.StockAvailable.Value, CLocale.DigitsAfterDecimalInQuantity);
                        
                        __gv_TextBoxCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        
                        __gv_Row.Cells.Add(__gv_TextBoxCell);

                        this.dgvProductVariants.Rows.Add(__gv_Row);

                        __gv_Row.Tag = items;
                    }
                }
            }
        }

        private void dgvProductVariants_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                this.dgvProductVariants.Cursor = Cursors.Hand;
            }
            else
            {
                this.dgvProductVariants.Cursor = Cursors.Default;
            }
        }

        private void dgvProductVariants_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                this.dgvProductVariants.Rows.RemoveAt(e.RowIndex);
            }
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
        #region Upload
            var __itemVariantsList = new List <IntegrationKit.VMItem>();

            IntegrationKit.VMItem __gvItem = null;

            foreach (DataGridViewRow gv_row in this.dgvProductVariants.Rows)
            {
                __gvItem = gv_row.Tag as IntegrationKit.VMItem;

                if (__gvItem != null)
                {
                    __itemVariantsList.Add(__gvItem);
                }
            }

            Task.Run(() => 
            {
                try
                {
                    WaitDialog.UpdateWaitDialogMessage(string.Format(CLocale.GetTextByName("INFO_UPLOADING_PRODUCT_NAME", "Uploading product {0}..."), m_Item.ItemCode + " " + m_Item.ItemName));

                    CIntegrationManager.INSTANCE.Shopify.UploadProduct(__itemVariantsList);
                }
                catch (Exception ex)
                {
                    CLoggingHelper.INSTANCE.Write(ex);
                }
                finally
                {
                    WaitDialog.HideWaitDialog();
                }
            });

            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_UPLOADING_INVENTORY", "Uploading inventory"), CLocale.GetTextByName("INFO_UPLOADING_INVENTORY_PLEASE_WAIT", "Uploading inventory. Please wait..."));
        #endregion
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

    #endregion
    
    #region Dispose Method
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    #endregion

    #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnUpload = new ElteRio.Windows.ButtonEx();
            this.btnClose = new ElteRio.Windows.ButtonEx();
            this.lblHeading = new ElteRio.Windows.Heading1();
            this.pnlMain = new ElteRio.Windows.PanelEx();
            this.pnlProductVariants = new ElteRio.Windows.PanelEx();
            this.dgvProductVariants = new System.Windows.Forms.DataGridView();
            this.COL_DELETE = new System.Windows.Forms.DataGridViewImageColumn();
            this.SKU = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Barcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Variant = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pric = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Stock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlOptionsDescription = new System.Windows.Forms.Panel();
            this.tblOptionsDescription = new System.Windows.Forms.TableLayoutPanel();
            this.pnlOptions = new ElteRio.Windows.PanelEx();
            this.tblSizes = new System.Windows.Forms.FlowLayoutPanel();
            this.lblHeadingSize = new ElteRio.Windows.Heading4();
            this.separator1 = new ElteRio.Windows.Separator();
            this.tblColors = new System.Windows.Forms.FlowLayoutPanel();
            this.lblHeadingColor = new ElteRio.Windows.Heading4();
            this.pnlDescription = new ElteRio.Windows.PanelEx();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.lblHeadingDescription = new ElteRio.Windows.Heading4();
            this.tblMain.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlProductVariants.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductVariants)).BeginInit();
            this.pnlOptionsDescription.SuspendLayout();
            this.tblOptionsDescription.SuspendLayout();
            this.pnlOptions.SuspendLayout();
            this.pnlDescription.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.tblButtons, 0, 2);
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.pnlMain, 0, 1);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.Size = new System.Drawing.Size(798, 525);
            this.tblMain.TabIndex = 0;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 4;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.Controls.Add(this.btnUpload, 1, 0);
            this.tblButtons.Controls.Add(this.btnClose, 2, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 485);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(798, 40);
            this.tblButtons.TabIndex = 1;
            // 
            // btnUpload
            // 
            this.btnUpload.BackColor = System.Drawing.Color.Transparent;
            this.btnUpload.DisplayText = "";
            this.btnUpload.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnUpload.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnUpload.Location = new System.Drawing.Point(277, 3);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(119, 34);
            this.btnUpload.TabIndex = 0;
            this.btnUpload.Text = "UPLOAD";
            this.btnUpload.UseVisualStyleBackColor = false;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DisplayText = "";
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnClose.Location = new System.Drawing.Point(402, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(119, 34);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.AutoSize = true;
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.5F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(798, 30);
            this.lblHeading.TabIndex = 2;
            this.lblHeading.Text = "Item Name";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlProductVariants);
            this.pnlMain.Controls.Add(this.pnlOptionsDescription);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(1, 31);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(1);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(2);
            this.pnlMain.Size = new System.Drawing.Size(796, 453);
            this.pnlMain.TabIndex = 3;
            // 
            // pnlProductVariants
            // 
            this.pnlProductVariants.Controls.Add(this.dgvProductVariants);
            this.pnlProductVariants.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlProductVariants.Location = new System.Drawing.Point(3, 222);
            this.pnlProductVariants.Name = "pnlProductVariants";
            this.pnlProductVariants.Size = new System.Drawing.Size(790, 228);
            this.pnlProductVariants.TabIndex = 5;
            // 
            // dgvProductVariants
            // 
            this.dgvProductVariants.AllowUserToAddRows = false;
            this.dgvProductVariants.AllowUserToDeleteRows = false;
            this.dgvProductVariants.AllowUserToResizeRows = false;
            this.dgvProductVariants.BackgroundColor = System.Drawing.Color.White;
            this.dgvProductVariants.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvProductVariants.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProductVariants.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.COL_DELETE, this.SKU, this.Barcode, this.Variant, this.Pric, this.Stock });
            this.dgvProductVariants.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvProductVariants.Location = new System.Drawing.Point(6, 6);
            this.dgvProductVariants.Name = "dgvProductVariants";
            this.dgvProductVariants.ReadOnly = true;
            this.dgvProductVariants.RowHeadersVisible = false;
            this.dgvProductVariants.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvProductVariants.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProductVariants.Size = new System.Drawing.Size(778, 216);
            this.dgvProductVariants.TabIndex = 0;
            this.dgvProductVariants.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvProductVariants_CellMouseClick);
            this.dgvProductVariants.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProductVariants_CellMouseEnter);
            // 
            // COL_DELETE
            // 
            this.COL_DELETE.Frozen = true;
            this.COL_DELETE.HeaderText = "";
            this.COL_DELETE.MinimumWidth = 30;
            this.COL_DELETE.Name = "COL_DELETE";
            this.COL_DELETE.ReadOnly = true;
            this.COL_DELETE.Width = 30;
            // 
            // SKU
            // 
            this.SKU.Frozen = true;
            this.SKU.HeaderText = "COL_SKU";
            this.SKU.Name = "SKU";
            this.SKU.ReadOnly = true;
            this.SKU.Width = 125;
            // 
            // Barcode
            // 
            this.Barcode.HeaderText = "COL_CODE";
            this.Barcode.Name = "Barcode";
            this.Barcode.ReadOnly = true;
            this.Barcode.Width = 125;
            // 
            // Variant
            // 
            this.Variant.HeaderText = "COL_VARIANT";
            this.Variant.Name = "Variant";
            this.Variant.ReadOnly = true;
            this.Variant.Width = 250;
            // 
            // Pric
            // 
            this.Pric.HeaderText = "COL_PRICE";
            this.Pric.Name = "Pric";
            this.Pric.ReadOnly = true;
            // 
            // Stock
            // 
            this.Stock.HeaderText = "COL_QUANTITY";
            this.Stock.Name = "Stock";
            this.Stock.ReadOnly = true;
            // 
            // pnlOptionsDescription
            // 
            this.pnlOptionsDescription.Controls.Add(this.tblOptionsDescription);
            this.pnlOptionsDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOptionsDescription.Location = new System.Drawing.Point(3, 3);
            this.pnlOptionsDescription.Margin = new System.Windows.Forms.Padding(0);
            this.pnlOptionsDescription.Name = "pnlOptionsDescription";
            this.pnlOptionsDescription.Size = new System.Drawing.Size(790, 219);
            this.pnlOptionsDescription.TabIndex = 4;
            // 
            // tblOptionsDescription
            // 
            this.tblOptionsDescription.ColumnCount = 2;
            this.tblOptionsDescription.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblOptionsDescription.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblOptionsDescription.Controls.Add(this.pnlOptions, 0, 0);
            this.tblOptionsDescription.Controls.Add(this.pnlDescription, 1, 0);
            this.tblOptionsDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblOptionsDescription.Location = new System.Drawing.Point(0, 0);
            this.tblOptionsDescription.Margin = new System.Windows.Forms.Padding(0);
            this.tblOptionsDescription.Name = "tblOptionsDescription";
            this.tblOptionsDescription.RowCount = 1;
            this.tblOptionsDescription.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblOptionsDescription.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblOptionsDescription.Size = new System.Drawing.Size(790, 219);
            this.tblOptionsDescription.TabIndex = 0;
            // 
            // pnlOptions
            // 
            this.pnlOptions.Controls.Add(this.tblSizes);
            this.pnlOptions.Controls.Add(this.lblHeadingSize);
            this.pnlOptions.Controls.Add(this.separator1);
            this.pnlOptions.Controls.Add(this.tblColors);
            this.pnlOptions.Controls.Add(this.lblHeadingColor);
            this.pnlOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOptions.Location = new System.Drawing.Point(0, 0);
            this.pnlOptions.Margin = new System.Windows.Forms.Padding(0);
            this.pnlOptions.Name = "pnlOptions";
            this.pnlOptions.Size = new System.Drawing.Size(395, 219);
            this.pnlOptions.TabIndex = 0;
            // 
            // tblSizes
            // 
            this.tblSizes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSizes.Location = new System.Drawing.Point(6, 131);
            this.tblSizes.Name = "tblSizes";
            this.tblSizes.Padding = new System.Windows.Forms.Padding(3);
            this.tblSizes.Size = new System.Drawing.Size(383, 82);
            this.tblSizes.TabIndex = 5;
            // 
            // lblHeadingSize
            // 
            this.lblHeadingSize._ThemeEnabled = true;
            this.lblHeadingSize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblHeadingSize.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeadingSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.3125F);
            this.lblHeadingSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblHeadingSize.Location = new System.Drawing.Point(6, 105);
            this.lblHeadingSize.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeadingSize.Name = "lblHeadingSize";
            this.lblHeadingSize.Size = new System.Drawing.Size(383, 26);
            this.lblHeadingSize.TabIndex = 4;
            this.lblHeadingSize.Text = "COL_SIZE";
            this.lblHeadingSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // separator1
            // 
            this.separator1._BorderStyle3D = true;
            this.separator1._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator1._SeparatorHeight = 3;
            this.separator1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator1.Enabled = false;
            this.separator1.Location = new System.Drawing.Point(6, 102);
            this.separator1.Margin = new System.Windows.Forms.Padding(0);
            this.separator1.Name = "separator1";
            this.separator1.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator1.Size = new System.Drawing.Size(383, 3);
            this.separator1.TabIndex = 3;
            this.separator1.TabStop = false;
            // 
            // tblColors
            // 
            this.tblColors.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblColors.Location = new System.Drawing.Point(6, 32);
            this.tblColors.Name = "tblColors";
            this.tblColors.Padding = new System.Windows.Forms.Padding(3);
            this.tblColors.Size = new System.Drawing.Size(383, 70);
            this.tblColors.TabIndex = 2;
            // 
            // lblHeadingColor
            // 
            this.lblHeadingColor._ThemeEnabled = true;
            this.lblHeadingColor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblHeadingColor.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeadingColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.3125F);
            this.lblHeadingColor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblHeadingColor.Location = new System.Drawing.Point(6, 6);
            this.lblHeadingColor.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeadingColor.Name = "lblHeadingColor";
            this.lblHeadingColor.Size = new System.Drawing.Size(383, 26);
            this.lblHeadingColor.TabIndex = 1;
            this.lblHeadingColor.Text = "COL_COLOR";
            this.lblHeadingColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlDescription
            // 
            this.pnlDescription.Controls.Add(this.txtDescription);
            this.pnlDescription.Controls.Add(this.lblHeadingDescription);
            this.pnlDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDescription.Location = new System.Drawing.Point(395, 0);
            this.pnlDescription.Margin = new System.Windows.Forms.Padding(0);
            this.pnlDescription.Name = "pnlDescription";
            this.pnlDescription.Size = new System.Drawing.Size(395, 219);
            this.pnlDescription.TabIndex = 1;
            // 
            // txtDescription
            // 
            this.txtDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDescription.Location = new System.Drawing.Point(6, 32);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(383, 181);
            this.txtDescription.TabIndex = 1;
            // 
            // lblHeadingDescription
            // 
            this.lblHeadingDescription._ThemeEnabled = true;
            this.lblHeadingDescription.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblHeadingDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeadingDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.3125F);
            this.lblHeadingDescription.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblHeadingDescription.Location = new System.Drawing.Point(6, 6);
            this.lblHeadingDescription.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeadingDescription.Name = "lblHeadingDescription";
            this.lblHeadingDescription.Size = new System.Drawing.Size(383, 26);
            this.lblHeadingDescription.TabIndex = 0;
            this.lblHeadingDescription.Text = "COL_DESCRIPTION";
            this.lblHeadingDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ShopifyProductVariantsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(800, 550);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShopifyProductVariantsDialog";
            this.Sizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ITEM";
            this.Load += new System.EventHandler(this.ShopifyProductVariantsDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.tblButtons.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlProductVariants.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductVariants)).EndInit();
            this.pnlOptionsDescription.ResumeLayout(false);
            this.tblOptionsDescription.ResumeLayout(false);
            this.pnlOptions.ResumeLayout(false);
            this.pnlDescription.ResumeLayout(false);
            this.pnlDescription.PerformLayout();
            this.ResumeLayout(false);

        }



    #endregion
        private System.ComponentModel.IContainer components = null;
        private Windows.TableLayoutPanelEx tblMain;
        private Windows.TableLayoutPanelEx tblButtons;
        private Windows.ButtonEx btnUpload;
        private Windows.ButtonEx btnClose;
        private Windows.Heading1 lblHeading;
        
        private Windows.PanelEx pnlMain;
        private System.Windows.Forms.Panel pnlOptionsDescription;
        private System.Windows.Forms.TableLayoutPanel tblOptionsDescription;
        private Windows.PanelEx pnlOptions;
        private Windows.PanelEx pnlDescription;
        private Windows.Heading4 lblHeadingDescription;
        private System.Windows.Forms.TextBox txtDescription;
        private Windows.Heading4 lblHeadingColor;
        private System.Windows.Forms.FlowLayoutPanel tblColors;
        private Windows.Separator separator1;
        private System.Windows.Forms.FlowLayoutPanel tblSizes;
        private Windows.Heading4 lblHeadingSize;
        private Windows.PanelEx pnlProductVariants;
        private System.Windows.Forms.DataGridView dgvProductVariants;
        private System.Windows.Forms.DataGridViewImageColumn COL_DELETE;
        private System.Windows.Forms.DataGridViewTextBoxColumn SKU;
        private System.Windows.Forms.DataGridViewTextBoxColumn Barcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Variant;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pric;
        private System.Windows.Forms.DataGridViewTextBoxColumn Stock;
    }
}
