namespace ElteRio.LinkedPOS
{
    partial class ImportStockFromCSVFileDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportStockFromCSVFileDialog));
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.lblHeading = new ElteRio.Windows.Heading1();
            this.tableLayoutPanel1 = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnCancel = new ElteRio.Windows.ButtonEx();
            this.btnImport = new ElteRio.Windows.ButtonEx();
            this.pnlClientArea = new ElteRio.Windows.PanelEx();
            this.pnlGridWrapper = new ElteRio.Windows.PanelEx();
            this.dgvColumnMapping = new System.Windows.Forms.DataGridView();
            this.ItemColumns = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExternlaColumns = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cbFirstRowContainsColumnHeaders = new ElteRio.Windows.CheckBoxEx();
            this.tblMain.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlClientArea.SuspendLayout();
            this.pnlGridWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvColumnMapping)).BeginInit();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.tableLayoutPanel1, 0, 2);
            this.tblMain.Controls.Add(this.pnlClientArea, 0, 1);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.Size = new System.Drawing.Size(548, 575);
            this.tblMain.TabIndex = 0;
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.5F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(548, 30);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "IMPORT_STOCK";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.btnCancel, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnImport, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 535);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(548, 40);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.DisplayText = "";
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnCancel.Location = new System.Drawing.Point(277, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(119, 34);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnImport
            // 
            this.btnImport.DisplayText = "";
            this.btnImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnImport.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnImport.Location = new System.Drawing.Point(152, 3);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(119, 34);
            this.btnImport.TabIndex = 1;
            this.btnImport.Text = "IMPORT";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // pnlClientArea
            // 
            this.pnlClientArea.Controls.Add(this.pnlGridWrapper);
            this.pnlClientArea.Controls.Add(this.cbFirstRowContainsColumnHeaders);
            this.pnlClientArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlClientArea.Location = new System.Drawing.Point(5, 35);
            this.pnlClientArea.Margin = new System.Windows.Forms.Padding(5);
            this.pnlClientArea.Name = "pnlClientArea";
            this.pnlClientArea.Padding = new System.Windows.Forms.Padding(10);
            this.pnlClientArea.Size = new System.Drawing.Size(538, 495);
            this.pnlClientArea.TabIndex = 2;
            // 
            // pnlGridWrapper
            // 
            this.pnlGridWrapper.Controls.Add(this.dgvColumnMapping);
            this.pnlGridWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGridWrapper.Location = new System.Drawing.Point(15, 35);
            this.pnlGridWrapper.Name = "pnlGridWrapper";
            this.pnlGridWrapper.Size = new System.Drawing.Size(508, 445);
            this.pnlGridWrapper.TabIndex = 1;
            // 
            // dgvColumnMapping
            // 
            this.dgvColumnMapping.AllowUserToAddRows = false;
            this.dgvColumnMapping.AllowUserToDeleteRows = false;
            this.dgvColumnMapping.AllowUserToResizeRows = false;
            this.dgvColumnMapping.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ControlDark;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvColumnMapping.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvColumnMapping.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvColumnMapping.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ItemColumns,
            this.ExternlaColumns});
            this.dgvColumnMapping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvColumnMapping.Location = new System.Drawing.Point(6, 6);
            this.dgvColumnMapping.Name = "dgvColumnMapping";
            this.dgvColumnMapping.RowHeadersVisible = false;
            this.dgvColumnMapping.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvColumnMapping.Size = new System.Drawing.Size(496, 433);
            this.dgvColumnMapping.TabIndex = 2;
            this.dgvColumnMapping.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvColumnMapping_CellClick);
            // 
            // ItemColumns
            // 
            this.ItemColumns.Frozen = true;
            this.ItemColumns.HeaderText = "Item Columns";
            this.ItemColumns.Name = "ItemColumns";
            this.ItemColumns.ReadOnly = true;
            this.ItemColumns.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ItemColumns.Width = 225;
            // 
            // ExternlaColumns
            // 
            this.ExternlaColumns.HeaderText = "ExternlaColumns";
            this.ExternlaColumns.Name = "ExternlaColumns";
            this.ExternlaColumns.ReadOnly = true;
            this.ExternlaColumns.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ExternlaColumns.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ExternlaColumns.Width = 267;
            // 
            // cbFirstRowContainsColumnHeaders
            // 
            this.cbFirstRowContainsColumnHeaders.AutoSize = true;
            this.cbFirstRowContainsColumnHeaders.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbFirstRowContainsColumnHeaders.Location = new System.Drawing.Point(15, 15);
            this.cbFirstRowContainsColumnHeaders.Name = "cbFirstRowContainsColumnHeaders";
            this.cbFirstRowContainsColumnHeaders.Size = new System.Drawing.Size(508, 20);
            this.cbFirstRowContainsColumnHeaders.TabIndex = 0;
            this.cbFirstRowContainsColumnHeaders.Text = "FIRST_ROW_CONTAINS_COLUMN_HEADERS";
            this.cbFirstRowContainsColumnHeaders.UseVisualStyleBackColor = true;
            // 
            // ImportStockFromCSVFileDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(550, 600);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 32);
            this.Name = "ImportStockFromCSVFileDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IMPORT_STOCK";
            this.Load += new System.EventHandler(this.ImportItemsFromCSVFileDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnlClientArea.ResumeLayout(false);
            this.pnlClientArea.PerformLayout();
            this.pnlGridWrapper.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvColumnMapping)).EndInit();
            this.ResumeLayout(false);
        }

        private ElteRio.Windows.Heading1 lblHeading;
        private ElteRio.Windows.ButtonEx btnCancel;
        private ElteRio.Windows.ButtonEx btnImport;
        private ElteRio.Windows.PanelEx pnlClientArea;
        private ElteRio.Windows.CheckBoxEx cbFirstRowContainsColumnHeaders;
        private ElteRio.Windows.PanelEx pnlGridWrapper;
        private System.Windows.Forms.DataGridView dgvColumnMapping;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemColumns;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExternlaColumns;
        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.TableLayoutPanelEx tableLayoutPanel1;
    }
}
