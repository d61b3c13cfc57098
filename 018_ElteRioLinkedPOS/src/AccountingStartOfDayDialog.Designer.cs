using System;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    partial class AccountingStartOfDayDialog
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
            this.lblNotesCoins = new ElteRio.Windows.Heading2();
            this.dgvDenominations = new System.Windows.Forms.DataGridView();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnits = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fldStartingCash = new ElteRio.Windows.NumericField();
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnOK = new ElteRio.Windows.ButtonEx();
            this.btnCancel = new ElteRio.Windows.ButtonEx();
            this.tblMain.SuspendLayout();
            this.tblHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDenominations)).BeginInit();
            this.tblButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.tblHeader, 0, 0);
            this.tblMain.Controls.Add(this.lblNotesCoins, 0, 1);
            this.tblMain.Controls.Add(this.dgvDenominations, 0, 2);
            this.tblMain.Controls.Add(this.fldStartingCash, 0, 3);
            this.tblMain.Controls.Add(this.tblButtons, 0, 4);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 5;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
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
            // fldStartingCash
            // 
            this.fldStartingCash._LabelText = "STARTING_CASH";
            this.fldStartingCash._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            this.fldStartingCash.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldStartingCash.Name = "fldStartingCash";
            this.fldStartingCash.TabIndex = 1;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 4;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.Controls.Add(this.btnOK, 1, 0);
            this.tblButtons.Controls.Add(this.btnCancel, 2, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "START_DAY";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // AccountingStartOfDayDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(560, 520);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AccountingStartOfDayDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "START_OF_DAY";
            this.Load += new System.EventHandler(this.AccountingStartOfDayDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDenominations)).EndInit();
            this.tblButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.TableLayoutPanelEx tblHeader;
        private ElteRio.Windows.Heading3 lblUser;
        private ElteRio.Windows.Heading3 lblSalesDesk;
        private ElteRio.Windows.Heading3 lblDate;
        private ElteRio.Windows.Heading2 lblNotesCoins;
        private System.Windows.Forms.DataGridView dgvDenominations;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUnits;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTotal;
        private ElteRio.Windows.NumericField fldStartingCash;
        private ElteRio.Windows.TableLayoutPanelEx tblButtons;
        private ElteRio.Windows.ButtonEx btnOK;
        private ElteRio.Windows.ButtonEx btnCancel;
    }
}
