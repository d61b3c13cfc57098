using System;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Self-service card payment: shows the amount to pay on the card machine. OK means the
    /// machine approved the card; Cancel leaves the order unpaid.
    /// </summary>
    public class CardSwipingMachineDialog : ThemedForm
    {
        public decimal Amount { get; set; }

        private Label lblMessage;
        private Label lblAmount;
        private Button btnOK;
        private Button btnCancel;

        public CardSwipingMachineDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void CardSwipingMachineDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = CLocale.GetTextByName("CARD_PAYMENT", "Card Payment");
            lblMessage.Text = CLocale.GetTextByName("INFO_SWIPE_CARD_ON_MACHINE", "Please insert or swipe your card on the card machine.");
            lblAmount.Text = CFormatHelper.FormatNumber(Amount, CLocale.DigitsAfterDecimalInAmount);
            btnOK.Text = CLocale.GetTextByName("CARD_APPROVED", "Card Approved");
            btnCancel.Text = CLocale.GetTextByName("CANCEL", "Cancel");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            TableLayoutPanel tblMain = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 3, Padding = new Padding(10) };
            this.lblMessage = new Label { Dock = DockStyle.Fill, Font = new Font("Arial", 12F), TextAlign = ContentAlignment.MiddleCenter, Name = "lblMessage" };
            this.lblAmount = new Label { Dock = DockStyle.Fill, Font = new Font("Arial", 28F, FontStyle.Bold), TextAlign = ContentAlignment.MiddleCenter, Name = "lblAmount" };
            this.btnOK = new Button { Dock = DockStyle.Fill, Text = "OK", Name = "btnOK" };
            this.btnCancel = new Button { Dock = DockStyle.Fill, Text = "CANCEL", Name = "btnCancel" };
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            tblMain.SuspendLayout();
            this.SuspendLayout();
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tblMain.Controls.Add(this.lblMessage, 0, 0);
            tblMain.SetColumnSpan(this.lblMessage, 2);
            tblMain.Controls.Add(this.lblAmount, 0, 1);
            tblMain.SetColumnSpan(this.lblAmount, 2);
            tblMain.Controls.Add(this.btnOK, 0, 2);
            tblMain.Controls.Add(this.btnCancel, 1, 2);
            this.CancelButton = this.btnCancel;
            this.BackColor = Color.White;
            this.ClientSize = new Size(460, 260);
            this.Controls.Add(tblMain);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CardSwipingMachineDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "CARD_PAYMENT";
            this.Load += new EventHandler(this.CardSwipingMachineDialog_Load);
            tblMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
