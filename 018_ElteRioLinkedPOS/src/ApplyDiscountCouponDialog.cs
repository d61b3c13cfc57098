using System;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Redeems a discount coupon on the order being sold. The cashier keys or scans the coupon
    /// code; only an issued coupon that has not expired is accepted, and it comes back in
    /// DiscountCouponApplied for the grid to apply.
    /// </summary>
    public class ApplyDiscountCouponDialog : ThemedForm
    {
        public decimal DueAmount { get; set; }

        public VMDiscountCouponApplied DiscountCouponApplied { get; private set; }

        private Label lblDue;
        private Label lblCode;
        private TextBox txtCode;
        private Button btnOK;
        private Button btnCancel;

        public ApplyDiscountCouponDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void ApplyDiscountCouponDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = CLocale.GetTextByName("REDEEM_DISCOUNT_COUPON", "Redeem Discount Coupon");
            lblDue.Text = string.Format("{0} : {1}", CLocale.GetTextByName("DUE", "Due"), CFormatHelper.FormatNumber(DueAmount, CLocale.DigitsAfterDecimalInAmount));
            lblCode.Text = CLocale.GetTextByName("DISCOUNT_COUPON_CODE", "Discount Coupon Code");
            btnOK.Text = CLocale.GetTextByName("OK", "OK");
            btnCancel.Text = CLocale.GetTextByName("CANCEL", "Cancel");
            txtCode.Focus();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string code = txtCode.Text.Trim();
            if (string.IsNullOrWhiteSpace(code))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_REQUIRED", "{0} is required."), lblCode.Text), this);
                return;
            }

            VMDiscountCouponsIssued coupon = null;
            CClientContext.Current.LinkedPOS.GetDiscountCouponIssued(code, ref coupon);
            if (coupon == null)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_ENTITY_NOT_FOUND", "{0} not found."), lblCode.Text), this);
                return;
            }
            if (coupon.DiscountCouponStatusIdFK != (int)enDiscountCouponStatus.ISSUED)
            {
                Msg.Err(CLocale.GetTextByName("ERR_DISCOUNT_COUPON_NOT_VALID", "Discount Coupon is not valid."), this);
                return;
            }
            if (coupon.DiscountCouponExpiryDate.Date < CDT.GetCurrentDateTime().Date)
            {
                Msg.Err(CLocale.GetTextByName("ERR_DISCOUNT_COUPON_EXPIRED", "Discount Coupon has expired."), this);
                return;
            }

            DiscountCouponApplied = CValueIjector.InjectFrom<VMDiscountCouponApplied>(new VMDiscountCouponApplied(), coupon);
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            TableLayoutPanel tblMain = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 4, Padding = new Padding(8) };
            this.lblDue = new Label { Dock = DockStyle.Fill, Font = new Font("Arial", 12F, FontStyle.Bold), TextAlign = ContentAlignment.MiddleLeft };
            this.lblCode = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.BottomLeft };
            this.txtCode = new TextBox { Dock = DockStyle.Fill, Font = new Font("Arial", 14F), Name = "txtCode" };
            this.btnOK = new Button { Dock = DockStyle.Fill, Text = "OK", Name = "btnOK" };
            this.btnCancel = new Button { Dock = DockStyle.Fill, Text = "CANCEL", Name = "btnCancel" };
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            tblMain.SuspendLayout();
            this.SuspendLayout();
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblMain.Controls.Add(this.lblDue, 0, 0);
            tblMain.SetColumnSpan(this.lblDue, 2);
            tblMain.Controls.Add(this.lblCode, 0, 1);
            tblMain.SetColumnSpan(this.lblCode, 2);
            tblMain.Controls.Add(this.txtCode, 0, 2);
            tblMain.SetColumnSpan(this.txtCode, 2);
            tblMain.Controls.Add(this.btnOK, 0, 3);
            tblMain.Controls.Add(this.btnCancel, 1, 3);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.BackColor = Color.White;
            this.ClientSize = new Size(380, 180);
            this.Controls.Add(tblMain);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ApplyDiscountCouponDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "DISCOUNT_COUPON";
            this.Load += new EventHandler(this.ApplyDiscountCouponDialog_Load);
            tblMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
