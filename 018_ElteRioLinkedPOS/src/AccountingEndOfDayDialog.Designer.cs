using System;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    partial class AccountingEndOfDayDialog
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.tblHeader = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.lblUser = new ElteRio.Windows.Heading3();
            this.lblSalesDesk = new ElteRio.Windows.Heading3();
            this.lblDate = new ElteRio.Windows.Heading3();
            this.tblContent = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.lblNotesCoins = new ElteRio.Windows.Heading2();
            this.dgvDenominations = new System.Windows.Forms.DataGridView();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnits = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fldCountedCash = new ElteRio.Windows.NumericField();
            this.lblSummary = new ElteRio.Windows.Heading2();
            this.dgvSummary = new System.Windows.Forms.DataGridView();
            this.colItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCounted = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDifference = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblTransactions = new ElteRio.Windows.Heading2();
            this.dgvTransactions = new System.Windows.Forms.DataGridView();
            this.tblDifferences = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.lblCashDifference = new ElteRio.Windows.Heading3();
            this.lblNetDifference = new ElteRio.Windows.Heading3();
            this.fldComments = new ElteRio.Windows.MultilineField();
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnPrint = new ElteRio.Windows.ButtonEx();
            this.btnOK = new ElteRio.Windows.ButtonEx();
            this.btnCancel = new ElteRio.Windows.ButtonEx();
            this.tblMain.SuspendLayout();
            this.tblHeader.SuspendLayout();
            this.tblContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDenominations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransactions)).BeginInit();
            this.tblDifferences.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.tblHeader, 0, 0);
            this.tblMain.Controls.Add(this.tblContent, 0, 1);
            this.tblMain.Controls.Add(this.tblDifferences, 0, 2);
            this.tblMain.Controls.Add(this.fldComments, 0, 3);
            this.tblMain.Controls.Add(this.tblButtons, 0, 4);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 5;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.TabIndex = 0;
            // 
            // tblHeader
            // 
            this.tblHeader.ColumnCount = 3;
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblHeader.Controls.Add(this.lblUser, 0, 0);
            this.tblHeader.Controls.Add(this.lblSalesDesk, 1, 0);
            this.tblHeader.Controls.Add(this.lblDate, 2, 0);
            this.tblHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblHeader.Margin = new System.Windows.Forms.Padding(0);
            this.tblHeader.Name = "tblHeader";
            this.tblHeader.RowCount = 1;
            this.tblHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // lblUser
            // 
            this.lblUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUser.Name = "lblUser";
            // 
            // lblSalesDesk
            // 
            this.lblSalesDesk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSalesDesk.Name = "lblSalesDesk";
            // 
            // lblDate
            // 
            this.lblDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDate.Name = "lblDate";
            // 
            // tblContent
            // 
            this.tblContent.ColumnCount = 2;
            this.tblContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tblContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tblContent.Controls.Add(this.lblNotesCoins, 0, 0);
            this.tblContent.Controls.Add(this.dgvDenominations, 0, 1);
            this.tblContent.Controls.Add(this.fldCountedCash, 0, 3);
            this.tblContent.Controls.Add(this.lblSummary, 1, 0);
            this.tblContent.Controls.Add(this.dgvSummary, 1, 1);
            this.tblContent.Controls.Add(this.lblTransactions, 1, 2);
            this.tblContent.Controls.Add(this.dgvTransactions, 1, 3);
            this.tblContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblContent.Margin = new System.Windows.Forms.Padding(0);
            this.tblContent.Name = "tblContent";
            this.tblContent.RowCount = 4;
            this.tblContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblContent.SetRowSpan(this.dgvDenominations, 2);
            // 
            // lblNotesCoins
            // 
            this.lblNotesCoins.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNotesCoins.Name = "lblNotesCoins";
            this.lblNotesCoins.Text = "NOTES_AND_COINS";
            // 
            // dgvDenominations
            // 
            this.dgvDenominations.AllowUserToAddRows = false;
            this.dgvDenominations.AllowUserToDeleteRows = false;
            this.dgvDenominations.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDenominations.BackgroundColor = System.Drawing.Color.White;
            this.dgvDenominations.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colValue,
            this.colUnits,
            this.colTotal});
            this.dgvDenominations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDenominations.Name = "dgvDenominations";
            this.dgvDenominations.RowHeadersVisible = false;
            this.dgvDenominations.TabIndex = 0;
            this.dgvDenominations.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDenominations_CellEndEdit);
            // 
            // colValue
            // 
            this.colValue.HeaderText = "NOTE_COIN";
            this.colValue.Name = "colValue";
            this.colValue.ReadOnly = true;
            // 
            // colUnits
            // 
            this.colUnits.HeaderText = "COUNT";
            this.colUnits.Name = "colUnits";
            // 
            // colTotal
            // 
            this.colTotal.HeaderText = "TOTAL";
            this.colTotal.Name = "colTotal";
            this.colTotal.ReadOnly = true;
            // 
            // fldCountedCash
            // 
            this.fldCountedCash._LabelText = "COUNTED_CASH";
            this.fldCountedCash._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            this.fldCountedCash.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldCountedCash.Name = "fldCountedCash";
            this.fldCountedCash.TabIndex = 1;
            this.fldCountedCash._OnValueChanged += new ElteRio.Windows.NumericValueChanged(this.fldCountedCash__OnValueChanged);
            // 
            // lblSummary
            // 
            this.lblSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSummary.Name = "lblSummary";
            this.lblSummary.Text = "SUMMARY";
            // 
            // dgvSummary
            // 
            this.dgvSummary.AllowUserToAddRows = false;
            this.dgvSummary.AllowUserToDeleteRows = false;
            this.dgvSummary.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSummary.BackgroundColor = System.Drawing.Color.White;
            this.dgvSummary.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colItem,
            this.colDay,
            this.colCounted,
            this.colDifference});
            this.dgvSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSummary.Name = "dgvSummary";
            this.dgvSummary.RowHeadersVisible = false;
            this.dgvSummary.TabIndex = 2;
            this.dgvSummary.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSummary_CellEndEdit);
            // 
            // colItem
            // 
            this.colItem.HeaderText = "PAYMENT_TYPE";
            this.colItem.Name = "colItem";
            this.colItem.ReadOnly = true;
            // 
            // colDay
            // 
            this.colDay.HeaderText = "BOOKED";
            this.colDay.Name = "colDay";
            this.colDay.ReadOnly = true;
            // 
            // colCounted
            // 
            this.colCounted.HeaderText = "COUNTED";
            this.colCounted.Name = "colCounted";
            // 
            // colDifference
            // 
            this.colDifference.HeaderText = "DIFFERENCE";
            this.colDifference.Name = "colDifference";
            this.colDifference.ReadOnly = true;
            // 
            // lblTransactions
            // 
            this.lblTransactions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTransactions.Name = "lblTransactions";
            this.lblTransactions.Text = "TRANSACTIONS";
            // 
            // dgvTransactions
            // 
            this.dgvTransactions.AllowUserToAddRows = false;
            this.dgvTransactions.AllowUserToDeleteRows = false;
            this.dgvTransactions.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgvTransactions.BackgroundColor = System.Drawing.Color.White;
            this.dgvTransactions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTransactions.Name = "dgvTransactions";
            this.dgvTransactions.ReadOnly = true;
            this.dgvTransactions.RowHeadersVisible = false;
            this.dgvTransactions.TabIndex = 3;
            // 
            // tblDifferences
            // 
            this.tblDifferences.ColumnCount = 2;
            this.tblDifferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblDifferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblDifferences.Controls.Add(this.lblCashDifference, 0, 0);
            this.tblDifferences.Controls.Add(this.lblNetDifference, 1, 0);
            this.tblDifferences.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblDifferences.Margin = new System.Windows.Forms.Padding(0);
            this.tblDifferences.Name = "tblDifferences";
            this.tblDifferences.RowCount = 1;
            this.tblDifferences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // lblCashDifference
            // 
            this.lblCashDifference.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCashDifference.Name = "lblCashDifference";
            // 
            // lblNetDifference
            // 
            this.lblNetDifference.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNetDifference.Name = "lblNetDifference";
            // 
            // fldComments
            // 
            this.fldComments._LabelText = "COMMENTS";
            this.fldComments._LineCount = 3;
            this.fldComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldComments.Name = "fldComments";
            this.fldComments.TabIndex = 4;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 5;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.Controls.Add(this.btnPrint, 1, 0);
            this.tblButtons.Controls.Add(this.btnOK, 2, 0);
            this.tblButtons.Controls.Add(this.btnCancel, 3, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.Transparent;
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrint.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.TabIndex = 5;
            this.btnPrint.Text = "PRINT";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "END_DAY";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "CLOSE";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // AccountingEndOfDayDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(1000, 680);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinimizeBox = false;
            this.Name = "AccountingEndOfDayDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "END_OF_DAY";
            this.Load += new System.EventHandler(this.AccountingEndOfDayDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblHeader.ResumeLayout(false);
            this.tblContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDenominations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransactions)).EndInit();
            this.tblDifferences.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.TableLayoutPanelEx tblHeader;
        private ElteRio.Windows.Heading3 lblUser;
        private ElteRio.Windows.Heading3 lblSalesDesk;
        private ElteRio.Windows.Heading3 lblDate;
        private ElteRio.Windows.TableLayoutPanelEx tblContent;
        private ElteRio.Windows.Heading2 lblNotesCoins;
        private System.Windows.Forms.DataGridView dgvDenominations;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUnits;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTotal;
        private ElteRio.Windows.NumericField fldCountedCash;
        private ElteRio.Windows.Heading2 lblSummary;
        private System.Windows.Forms.DataGridView dgvSummary;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDay;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCounted;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDifference;
        private ElteRio.Windows.Heading2 lblTransactions;
        private System.Windows.Forms.DataGridView dgvTransactions;
        private ElteRio.Windows.TableLayoutPanelEx tblDifferences;
        private ElteRio.Windows.Heading3 lblCashDifference;
        private ElteRio.Windows.Heading3 lblNetDifference;
        private ElteRio.Windows.MultilineField fldComments;
        private ElteRio.Windows.TableLayoutPanelEx tblButtons;
        private ElteRio.Windows.ButtonEx btnPrint;
        private ElteRio.Windows.ButtonEx btnOK;
        private ElteRio.Windows.ButtonEx btnCancel;
    }
}
