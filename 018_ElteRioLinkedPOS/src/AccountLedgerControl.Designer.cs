namespace ElteRio.LinkedPOS {
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing;
    using ElteRio.Windows;

    partial class AccountLedgerControl {
        private IContainer components;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new Container();
            CGridColumn cgridcolumn = new CGridColumn();
            CGridColumn cgridcolumn2 = new CGridColumn();
            CGridColumn cgridcolumn3 = new CGridColumn();
            CGridColumn cgridcolumn4 = new CGridColumn();
            CGridColumn cgridcolumn5 = new CGridColumn();
            this.tblMain = new TableLayoutPanelEx(this.components);
            this.GridAccountLedger = new GridViewPaged();
            this.tblSummary = new TableLayoutPanelEx(this.components);
            this.lblDebitValue = new Label();
            this.lblDebitTitle = new Heading3();
            this.lblCreditValue = new Label();
            this.lblCreditTitle = new Heading3();
            this.lblBalanceValue = new Label();
            this.lblBalanceTitle = new Heading3();

            this.tblMain.SuspendLayout();
            this.tblSummary.SuspendLayout();
            this.SuspendLayout();

            // 
            // tblMain
            // 
            this.tblMain.BackColor = Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tblMain.Controls.Add(this.GridAccountLedger, 0, 0);
            this.tblMain.Controls.Add(this.tblSummary, 0, 1);
            this.tblMain.Dock = DockStyle.Fill;
            this.tblMain.Location = new Point(0, 0);
            this.tblMain.Margin = new Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 2;
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tblMain.Size = new Size(800, 500);
            this.tblMain.TabIndex = 2;
            // 
            // GridAccountLedger
            // 
            this.GridAccountLedger._AllowMultipleRowSelection = false;
            cgridcolumn.AllowFilter = true;
            cgridcolumn.AllowSorting = true;
            cgridcolumn.ContentAlign = HorizontalAlignment.Right;
            cgridcolumn.ContentType = enGridColumnContentType.DateTime;
            cgridcolumn.DataPropertyName = "CreatedDate";
            cgridcolumn.DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt";
            cgridcolumn.DisplayName = "DATE";
            cgridcolumn.DisplayOrder = 0;
            cgridcolumn.Expression = "";
            cgridcolumn._Increment = new decimal(new int[] {1, 0, 0, 0});
            cgridcolumn._MaximumValue = new decimal(new int[] {2147483647, 0, 0, 0});
            cgridcolumn._MinimumValue = new decimal(new int[] {0, 0, 0, 0});
            cgridcolumn.ReadOnly = true;
            cgridcolumn.Visible = true;
            cgridcolumn.Width = 160;
            cgridcolumn.WidthStyle = enColumnWidthStyle.Resizable;
            cgridcolumn2.AllowFilter = true;
            cgridcolumn2.AllowSorting = true;
            cgridcolumn2.ContentAlign = HorizontalAlignment.Left;
            cgridcolumn2.ContentType = enGridColumnContentType.Text;
            cgridcolumn2.DataPropertyName = "EntryDescription";
            cgridcolumn2.DisplayFormat = "";
            cgridcolumn2.DisplayName = "DESCRIPTION";
            cgridcolumn2.DisplayOrder = 1;
            cgridcolumn2.Expression = "";
            cgridcolumn2._Increment = new decimal(new int[] {1, 0, 0, 0});
            cgridcolumn2._MaximumValue = new decimal(new int[] {2147483647, 0, 0, 0});
            cgridcolumn2._MinimumValue = new decimal(new int[] {0, 0, 0, 0});
            cgridcolumn2.ReadOnly = true;
            cgridcolumn2.Visible = true;
            cgridcolumn2.Width = 250;
            cgridcolumn2.WidthStyle = enColumnWidthStyle.Resizable;
            cgridcolumn3.AllowFilter = true;
            cgridcolumn3.AllowSorting = true;
            cgridcolumn3.ContentAlign = HorizontalAlignment.Right;
            cgridcolumn3.ContentType = enGridColumnContentType.NumberWithDecimal;
            cgridcolumn3.DataPropertyName = "Debit";
            cgridcolumn3.DisplayFormat = "0.00";
            cgridcolumn3.DisplayName = "DEBIT";
            cgridcolumn3.DisplayOrder = 2;
            cgridcolumn3.Expression = "";
            cgridcolumn3._DecimalPlaces = 2;
            cgridcolumn3._Increment = new decimal(new int[] {5, 0, 0, 131072});
            cgridcolumn3._MaximumValue = new decimal(new int[] {2147483647, 0, 0, 0});
            cgridcolumn3._MinimumValue = new decimal(new int[] {0, 0, 0, 0});
            cgridcolumn3.ReadOnly = true;
            cgridcolumn3.Visible = true;
            cgridcolumn3.Width = 100;
            cgridcolumn3.WidthStyle = enColumnWidthStyle.Resizable;
            cgridcolumn4.AllowFilter = true;
            cgridcolumn4.AllowSorting = true;
            cgridcolumn4.ContentAlign = HorizontalAlignment.Right;
            cgridcolumn4.ContentType = enGridColumnContentType.NumberWithDecimal;
            cgridcolumn4.DataPropertyName = "Credit";
            cgridcolumn4.DisplayFormat = "0.00";
            cgridcolumn4.DisplayName = "CREDIT";
            cgridcolumn4.DisplayOrder = 3;
            cgridcolumn4.Expression = "";
            cgridcolumn4._DecimalPlaces = 2;
            cgridcolumn4._Increment = new decimal(new int[] {5, 0, 0, 131072});
            cgridcolumn4._MaximumValue = new decimal(new int[] {2147483647, 0, 0, 0});
            cgridcolumn4._MinimumValue = new decimal(new int[] {0, 0, 0, 0});
            cgridcolumn4.ReadOnly = true;
            cgridcolumn4.Visible = true;
            cgridcolumn4.Width = 100;
            cgridcolumn4.WidthStyle = enColumnWidthStyle.Resizable;
            cgridcolumn5.AllowFilter = true;
            cgridcolumn5.AllowSorting = true;
            cgridcolumn5.ContentAlign = HorizontalAlignment.Left;
            cgridcolumn5.ContentType = enGridColumnContentType.Text;
            cgridcolumn5.DataPropertyName = "Comments";
            cgridcolumn5.DisplayFormat = "";
            cgridcolumn5.DisplayName = "COMMENTS";
            cgridcolumn5.DisplayOrder = 4;
            cgridcolumn5.Expression = "";
            cgridcolumn5._Increment = new decimal(new int[] {1, 0, 0, 0});
            cgridcolumn5._MaximumValue = new decimal(new int[] {2147483647, 0, 0, 0});
            cgridcolumn5._MinimumValue = new decimal(new int[] {0, 0, 0, 0});
            cgridcolumn5.ReadOnly = true;
            cgridcolumn5.Visible = true;
            cgridcolumn5.Width = 300;
            cgridcolumn5.WidthStyle = enColumnWidthStyle.Resizable;
            this.GridAccountLedger._Columns = new CGridColumn[]{cgridcolumn, cgridcolumn2, cgridcolumn3, cgridcolumn4, cgridcolumn5};
            this.GridAccountLedger._HeadingText = "ACCOUNT_LEDGER";
            this.GridAccountLedger._ShowDefaultImageButton = false;
            this.GridAccountLedger._ShowDeleteButton = false;
            this.GridAccountLedger._ShowNewButton = false;
            this.GridAccountLedger._ShowOkButton = false;
            this.GridAccountLedger._ShowOnlineButton = false;
            this.GridAccountLedger._ShowPrintButton = true;
            this.GridAccountLedger._ShowViewButton = false;
            this.GridAccountLedger.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.GridAccountLedger.Dock = DockStyle.Fill;
            this.GridAccountLedger.IsActiveAcontrol = false;
            this.GridAccountLedger.Location = new Point(0, 0);
            this.GridAccountLedger.Margin = new Padding(0);
            this.GridAccountLedger.MinimumSize = new Size(117, 115);
            this.GridAccountLedger.Name = "GridAccountLedger";
            this.GridAccountLedger.Size = new Size(800, 470);
            this.GridAccountLedger.TabIndex = 2;
            this.GridAccountLedger._OnGridViewLoad += GridAccountLedger__OnGridViewLoad;
            this.GridAccountLedger._OnGridViewPageDataNeeded += this.GridAccountLedger__OnPageDataNeeded;
            this.GridAccountLedger._OnPrintData += this.GridAccountLedger__OnPrintData;
            this.GridAccountLedger._OnViewButtonClicked += this.GridAccountLedger__OnViewButtonClicked;
            this.GridAccountLedger._OnEditButtonClicked += this.GridAccountLedger__OnEditButtonClicked;
            this.GridAccountLedger._OnRowDoubleClicked += this.GridAccountLedger__OnRowDoubleClicked;
            this.GridAccountLedger._OnGridViewFilter += this.GridAccountLedger__OnGridViewFilter;
            //
            // tblSummary
            //
            this.tblSummary.ColumnCount = 8;
            this.tblSummary.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblSummary.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            this.tblSummary.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            this.tblSummary.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            this.tblSummary.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            this.tblSummary.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            this.tblSummary.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            this.tblSummary.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tblSummary.Controls.Add(this.lblDebitValue, 2, 0);
            this.tblSummary.Controls.Add(this.lblDebitTitle, 1, 0);
            this.tblSummary.Controls.Add(this.lblCreditValue, 4, 0);
            this.tblSummary.Controls.Add(this.lblCreditTitle, 3, 0);
            this.tblSummary.Controls.Add(this.lblBalanceValue, 6, 0);
            this.tblSummary.Controls.Add(this.lblBalanceTitle, 5, 0);
            this.tblSummary.Dock = DockStyle.Fill;
            this.tblSummary.Location = new Point(0, 470);
            this.tblSummary.Margin = new Padding(0);
            this.tblSummary.Name = "tblSummary";
            this.tblSummary.RowCount = 1;
            this.tblSummary.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tblSummary.Size = new Size(800, 30);
            this.tblSummary.TabIndex = 3;
            // 
            // lblDebitValue
            //
            this.lblDebitValue.BorderStyle = BorderStyle.FixedSingle;
            this.lblDebitValue.Dock = DockStyle.Fill;
            this.lblDebitValue.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDebitValue.Location = new Point(165, 1);
            this.lblDebitValue.Margin = new Padding(0, 1, 0, 1);
            this.lblDebitValue.Name = "lblDebitValue";
            this.lblDebitValue.Size = new Size(125, 28);
            this.lblDebitValue.TabIndex = 6;
            this.lblDebitValue.Text = "0";
            this.lblDebitValue.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblDebitTitle
            // 
            this.lblDebitTitle.BackColor = Color.White;
            this.lblDebitTitle.Dock = DockStyle.Fill;
            this.lblDebitTitle.Font = new Font("Microsoft Sans Serif", 12.375F);
            this.lblDebitTitle.ForeColor = SystemColors.WindowText;
            this.lblDebitTitle.Location = new Point(43, 3);
            this.lblDebitTitle.Margin = new Padding(3);
            this.lblDebitTitle.Name = "lblDebitTitle";
            this.lblDebitTitle.Size = new Size(119, 24);
            this.lblDebitTitle.TabIndex = 5;
            this.lblDebitTitle.Text = "DEBIT";
            this.lblDebitTitle.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblCreditValue
            //
            this.lblCreditValue.BorderStyle = BorderStyle.FixedSingle;
            this.lblCreditValue.Dock = DockStyle.Fill;
            this.lblCreditValue.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblCreditValue.Location = new Point(415, 1);
            this.lblCreditValue.Margin = new Padding(0, 1, 0, 1);
            this.lblCreditValue.Name = "lblCreditValue";
            this.lblCreditValue.Size = new Size(125, 28);
            this.lblCreditValue.TabIndex = 4;
            this.lblCreditValue.Text = "0";
            this.lblCreditValue.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblCreditTitle
            // 
            this.lblCreditTitle.BackColor = Color.White;
            this.lblCreditTitle.Dock = DockStyle.Fill;
            this.lblCreditTitle.Font = new Font("Microsoft Sans Serif", 12.375F);
            this.lblCreditTitle.ForeColor = SystemColors.WindowText;
            this.lblCreditTitle.Location = new Point(293, 3);
            this.lblCreditTitle.Margin = new Padding(3);
            this.lblCreditTitle.Name = "lblCreditTitle";
            this.lblCreditTitle.Size = new Size(119, 24);
            this.lblCreditTitle.TabIndex = 3;
            this.lblCreditTitle.Text = "CREDIT";
            this.lblCreditTitle.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblBalanceValue
            // 
            this.lblBalanceValue.BorderStyle = BorderStyle.FixedSingle;
            this.lblBalanceValue.Dock = DockStyle.Fill;
            this.lblBalanceValue.Font = new Font("Arial", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblBalanceValue.Location = new Point(665, 1);
            this.lblBalanceValue.Margin = new Padding(0, 1, 0, 1);
            this.lblBalanceValue.Name = "lblBalanceValue";
            this.lblBalanceValue.Size = new Size(125, 28);
            this.lblBalanceValue.TabIndex = 1;
            this.lblBalanceValue.Text = "0";
            this.lblBalanceValue.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblBalanceTitle
            // 
            this.lblBalanceTitle.BackColor = Color.White;
            this.lblBalanceTitle.Dock = DockStyle.Fill;
            this.lblBalanceTitle.Font = new Font("Microsoft Sans Serif", 12.375F);
            this.lblBalanceTitle.ForeColor = SystemColors.WindowText;
            this.lblBalanceTitle.Location = new Point(543, 3);
            this.lblBalanceTitle.Margin = new Padding(3);
            this.lblBalanceTitle.Name = "lblBalanceTitle";
            this.lblBalanceTitle.Size = new Size(119, 24);
            this.lblBalanceTitle.TabIndex = 2;
            this.lblBalanceTitle.Text = "BALANCE";
            this.lblBalanceTitle.TextAlign = ContentAlignment.MiddleRight;

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tblMain);
            this.Margin = new Padding(0);
            this.Name = "AccountLedgerControl";
            this.Size = new Size(800, 500);
            this.tblMain.ResumeLayout(false);
            this.tblSummary.ResumeLayout(false);
            this.ResumeLayout(false);

            this.Load += AccountLedgerControl_Load;
        }

        private TableLayoutPanelEx tblMain;
        private TableLayoutPanelEx tblSummary;
        private GridViewPaged GridAccountLedger;
        private Label lblBalanceValue;
        private Heading3 lblBalanceTitle;
        private Heading3 lblCreditTitle;
        private Label lblCreditValue;
        private Heading3 lblDebitTitle;
        private Label lblDebitValue;
    }
}
