namespace ElteRio.LinkedPOS
{
    partial class SplittedOrderTotalControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tblEqSplitPayment = new System.Windows.Forms.TableLayoutPanel();
            this.lblBalanceAmountValue = new System.Windows.Forms.Label();
            this.lblBalanceAmount = new System.Windows.Forms.Label();
            this.lblPaidAmountValue = new System.Windows.Forms.Label();
            this.lblPaidAmount = new System.Windows.Forms.Label();
            this.lblTotalAmount = new System.Windows.Forms.Label();
            this.lblTotalAmountValue = new System.Windows.Forms.Label();
            this.tblEqSplitPayment.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblEqSplitPayment
            // 
            this.tblEqSplitPayment.BackColor = System.Drawing.Color.White;
            this.tblEqSplitPayment.ColumnCount = 6;
            this.tblEqSplitPayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.tblEqSplitPayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblEqSplitPayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tblEqSplitPayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblEqSplitPayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tblEqSplitPayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblEqSplitPayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblEqSplitPayment.Controls.Add(this.lblBalanceAmountValue, 5, 0);
            this.tblEqSplitPayment.Controls.Add(this.lblBalanceAmount, 4, 0);
            this.tblEqSplitPayment.Controls.Add(this.lblPaidAmountValue, 3, 0);
            this.tblEqSplitPayment.Controls.Add(this.lblPaidAmount, 2, 0);
            this.tblEqSplitPayment.Controls.Add(this.lblTotalAmount, 0, 0);
            this.tblEqSplitPayment.Controls.Add(this.lblTotalAmountValue, 1, 0);
            this.tblEqSplitPayment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblEqSplitPayment.Location = new System.Drawing.Point(1, 1);
            this.tblEqSplitPayment.Margin = new System.Windows.Forms.Padding(0);
            this.tblEqSplitPayment.Name = "tblEqSplitPayment";
            this.tblEqSplitPayment.RowCount = 1;
            this.tblEqSplitPayment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblEqSplitPayment.Size = new System.Drawing.Size(709, 34);
            this.tblEqSplitPayment.TabIndex = 0;
            // 
            // lblBalanceAmountValue
            // 
            this.lblBalanceAmountValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblBalanceAmountValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBalanceAmountValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBalanceAmountValue.ForeColor = System.Drawing.Color.Red;
            this.lblBalanceAmountValue.Location = new System.Drawing.Point(553, 3);
            this.lblBalanceAmountValue.Margin = new System.Windows.Forms.Padding(3);
            this.lblBalanceAmountValue.Name = "lblBalanceAmountValue";
            this.lblBalanceAmountValue.Size = new System.Drawing.Size(153, 28);
            this.lblBalanceAmountValue.TabIndex = 7;
            this.lblBalanceAmountValue.Text = "0.00";
            this.lblBalanceAmountValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBalanceAmount
            // 
            this.lblBalanceAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBalanceAmount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblBalanceAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBalanceAmount.ForeColor = System.Drawing.Color.Red;
            this.lblBalanceAmount.Location = new System.Drawing.Point(423, 3);
            this.lblBalanceAmount.Margin = new System.Windows.Forms.Padding(3);
            this.lblBalanceAmount.Name = "lblBalanceAmount";
            this.lblBalanceAmount.Size = new System.Drawing.Size(124, 28);
            this.lblBalanceAmount.TabIndex = 6;
            this.lblBalanceAmount.Text = "BALANCE";
            this.lblBalanceAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPaidAmountValue
            // 
            this.lblPaidAmountValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPaidAmountValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPaidAmountValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPaidAmountValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.lblPaidAmountValue.Location = new System.Drawing.Point(298, 3);
            this.lblPaidAmountValue.Margin = new System.Windows.Forms.Padding(3);
            this.lblPaidAmountValue.Name = "lblPaidAmountValue";
            this.lblPaidAmountValue.Size = new System.Drawing.Size(119, 28);
            this.lblPaidAmountValue.TabIndex = 5;
            this.lblPaidAmountValue.Text = "0.00";
            this.lblPaidAmountValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPaidAmount
            // 
            this.lblPaidAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPaidAmount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblPaidAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPaidAmount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.lblPaidAmount.Location = new System.Drawing.Point(223, 3);
            this.lblPaidAmount.Margin = new System.Windows.Forms.Padding(3);
            this.lblPaidAmount.Name = "lblPaidAmount";
            this.lblPaidAmount.Size = new System.Drawing.Size(69, 28);
            this.lblPaidAmount.TabIndex = 4;
            this.lblPaidAmount.Text = "PAID";
            this.lblPaidAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalAmount
            // 
            this.lblTotalAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTotalAmount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblTotalAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalAmount.Location = new System.Drawing.Point(3, 3);
            this.lblTotalAmount.Margin = new System.Windows.Forms.Padding(3);
            this.lblTotalAmount.Name = "lblTotalAmount";
            this.lblTotalAmount.Size = new System.Drawing.Size(89, 28);
            this.lblTotalAmount.TabIndex = 3;
            this.lblTotalAmount.Text = "TOTAL";
            this.lblTotalAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalAmountValue
            // 
            this.lblTotalAmountValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTotalAmountValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTotalAmountValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalAmountValue.Location = new System.Drawing.Point(98, 3);
            this.lblTotalAmountValue.Margin = new System.Windows.Forms.Padding(3);
            this.lblTotalAmountValue.Name = "lblTotalAmountValue";
            this.lblTotalAmountValue.Size = new System.Drawing.Size(119, 28);
            this.lblTotalAmountValue.TabIndex = 2;
            this.lblTotalAmountValue.Text = "0.00";
            this.lblTotalAmountValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EqualSplitTotalPaymentControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(141)))), ((int)(((byte)(213)))));
            this.Controls.Add(this.tblEqSplitPayment);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "EqualSplitTotalPaymentControl";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(711, 36);
            this.Load += new System.EventHandler(this.EqualSplitTotalPaymentControl_Load);
            this.tblEqSplitPayment.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblEqSplitPayment;
        private System.Windows.Forms.Label lblTotalAmountValue;
        private System.Windows.Forms.Label lblTotalAmount;
        private System.Windows.Forms.Label lblPaidAmount;
        private System.Windows.Forms.Label lblPaidAmountValue;
        private System.Windows.Forms.Label lblBalanceAmount;
        private System.Windows.Forms.Label lblBalanceAmountValue;
    }
}
