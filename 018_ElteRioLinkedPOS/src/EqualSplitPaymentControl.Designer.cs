namespace ElteRio.LinkedPOS {
  partial class EqualSplitPaymentControl {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.tblEqSplitPayment = new System.Windows.Forms.TableLayoutPanel();
      this.lblSerial = new System.Windows.Forms.Label();
      this.txtGuestName = new ElteRio.Windows.TextBoxEx();
      this.lblEqualPaymentAmount = new System.Windows.Forms.Label();
      this.btnPay = new ElteRio.Windows.ButtonFlat();
      this.cboPaymentMode = new ElteRio.Windows.ComboBoxEx();
      this.tblEqSplitPayment.SuspendLayout();
      this.SuspendLayout();
      // 
      // tblEqSplitPayment
      // 
      this.tblEqSplitPayment.BackColor = System.Drawing.Color.White;
      this.tblEqSplitPayment.ColumnCount = 5;
      this.tblEqSplitPayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
      this.tblEqSplitPayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tblEqSplitPayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
      this.tblEqSplitPayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
      this.tblEqSplitPayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
      this.tblEqSplitPayment.Controls.Add(this.lblSerial, 0, 0);
      this.tblEqSplitPayment.Controls.Add(this.txtGuestName, 1, 0);
      this.tblEqSplitPayment.Controls.Add(this.lblEqualPaymentAmount, 2, 0);
      this.tblEqSplitPayment.Controls.Add(this.btnPay, 4, 0);
      this.tblEqSplitPayment.Controls.Add(this.cboPaymentMode, 3, 0);
      this.tblEqSplitPayment.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tblEqSplitPayment.Location = new System.Drawing.Point(1, 1);
      this.tblEqSplitPayment.Margin = new System.Windows.Forms.Padding(0);
      this.tblEqSplitPayment.Name = "tblEqSplitPayment";
      this.tblEqSplitPayment.RowCount = 1;
      this.tblEqSplitPayment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tblEqSplitPayment.Size = new System.Drawing.Size(598, 34);
      this.tblEqSplitPayment.TabIndex = 0;
      // 
      // lblSerial
      // 
      this.lblSerial.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblSerial.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.lblSerial.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblSerial.Location = new System.Drawing.Point(3, 3);
      this.lblSerial.Margin = new System.Windows.Forms.Padding(3);
      this.lblSerial.Name = "lblSerial";
      this.lblSerial.Size = new System.Drawing.Size(34, 28);
      this.lblSerial.TabIndex = 0;
      this.lblSerial.Text = "1";
      this.lblSerial.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // txtGuestName
      // 
      this.txtGuestName.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtGuestName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtGuestName.Location = new System.Drawing.Point(43, 3);
      this.txtGuestName.Name = "txtGuestName";
      this.txtGuestName.Size = new System.Drawing.Size(192, 29);
      this.txtGuestName.TabIndex = 1;
      // 
      // lblEqualPaymentAmount
      // 
      this.lblEqualPaymentAmount.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblEqualPaymentAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblEqualPaymentAmount.Location = new System.Drawing.Point(241, 3);
      this.lblEqualPaymentAmount.Margin = new System.Windows.Forms.Padding(3);
      this.lblEqualPaymentAmount.Name = "lblEqualPaymentAmount";
      this.lblEqualPaymentAmount.Size = new System.Drawing.Size(124, 28);
      this.lblEqualPaymentAmount.TabIndex = 2;
      this.lblEqualPaymentAmount.Text = "0.00";
      this.lblEqualPaymentAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // btnPay
      // 
      this.btnPay._BorderRadius = 10;
      this.btnPay._ButtonType = ElteRio.Windows.enButtonType.Secondary;
      this.btnPay._DisplayText = "";
      this.btnPay._WrapText = false;
      this.btnPay.Dock = System.Windows.Forms.DockStyle.Fill;
      this.btnPay.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnPay.Location = new System.Drawing.Point(518, 0);
      this.btnPay.Margin = new System.Windows.Forms.Padding(0);
      this.btnPay.Name = "btnPay";
      this.btnPay.Size = new System.Drawing.Size(80, 34);
      this.btnPay.TabIndex = 3;
      this.btnPay.Text = "PAY";
      this.btnPay.UseVisualStyleBackColor = true;
      this.btnPay.Click += new System.EventHandler(this.btnPay_Click);
      // 
      // cboPaymentMode
      // 
      this.cboPaymentMode.Dock = System.Windows.Forms.DockStyle.Fill;
      this.cboPaymentMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboPaymentMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.cboPaymentMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cboPaymentMode.FormattingEnabled = true;
      this.cboPaymentMode.Location = new System.Drawing.Point(371, 3);
      this.cboPaymentMode.Name = "cboPaymentMode";
      this.cboPaymentMode.Size = new System.Drawing.Size(144, 28);
      this.cboPaymentMode.TabIndex = 4;
      // 
      // EqualSplitPaymentControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(141)))), ((int)(((byte)(213)))));
      this.Controls.Add(this.tblEqSplitPayment);
      this.Margin = new System.Windows.Forms.Padding(0);
      this.Name = "EqualSplitPaymentControl";
      this.Padding = new System.Windows.Forms.Padding(1);
      this.Size = new System.Drawing.Size(600, 36);
      this.Load += new System.EventHandler(this.EqualSplitPaymentControl_Load);
      this.SizeChanged += new System.EventHandler(this.EqualSplitPaymentControl_SizeChanged);
      this.tblEqSplitPayment.ResumeLayout(false);
      this.tblEqSplitPayment.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.TableLayoutPanel tblEqSplitPayment;
    private System.Windows.Forms.Label lblSerial;
    private ElteRio.Windows.TextBoxEx txtGuestName;
    private System.Windows.Forms.Label lblEqualPaymentAmount;
    private Windows.ButtonFlat btnPay;
    private Windows.ComboBoxEx cboPaymentMode;
    private System.Windows.Forms.Label lblGuestName;
    private System.Windows.Forms.Label lblPaymentMode;
    private Windows.ButtonFlat btnPrint;
  }
}
