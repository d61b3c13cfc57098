using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// The delivery addresses of one customer, one address card each. Select on a card returns
    /// that address in OrderDeliveryAddress; New adds an address through the address editor and
    /// returns it.
    /// </summary>
    public class DeliveryAddressListDialog : ThemedForm
    {
        public string AccountId { get; set; }
        public string AccountNumber { get; set; }
        public string AccountName { get; set; }

        public VMOrderDeliveryAddress OrderDeliveryAddress { get; private set; }

        private Label lblHeading;
        private FlowLayoutPanel pnlAddresses;
        private Button btnNew;
        private Button btnCancel;

        public DeliveryAddressListDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void DeliveryAddressListDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = CLocale.GetTextByName("DELIVERY_ADDRESSES", "Delivery Addresses");
            lblHeading.Text = string.Format("{0} ({1})", AccountName, AccountNumber);
            btnNew.Text = CLocale.GetTextByName("NEW", "New");
            btnCancel.Text = CLocale.GetTextByName("CANCEL", "Cancel");

            List<VMOrderDeliveryAddress> addresses = new List<VMOrderDeliveryAddress>();
            CClientContext.Current.LinkedPOS.GetOrderDeliveryAddressesList(AccountId, ref addresses);
            foreach (VMOrderDeliveryAddress address in addresses ?? new List<VMOrderDeliveryAddress>())
            {
                DeliveryAddressControl card = new DeliveryAddressControl
                {
                    AccountId = AccountId,
                    AccountNumber = AccountNumber,
                    AccountName = AccountName,
                    OrderDeliveryAddress = address,
                    Margin = new Padding(4)
                };
                card.OnOrderDeliveryAddressSelected += DeliveryAddress_Selected;
                pnlAddresses.Controls.Add(card);
            }
        }

        private void DeliveryAddress_Selected(VMOrderDeliveryAddress _OrderDeliveryAddress)
        {
            if (_OrderDeliveryAddress == null) return;
            OrderDeliveryAddress = _OrderDeliveryAddress;
            DialogResult = DialogResult.OK;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            using (DeliveryAddressEditorDialog dlg = new DeliveryAddressEditorDialog { AccountId = AccountId, AccountNumber = AccountNumber, AccountName = AccountName })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    DeliveryAddress_Selected(dlg.OrderDeliveryAddress);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            TableLayoutPanel tblMain = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 3, Padding = new Padding(6) };
            this.lblHeading = new Label { Dock = DockStyle.Fill, Font = new Font("Arial", 12F, FontStyle.Bold), TextAlign = ContentAlignment.MiddleLeft, Name = "lblHeading" };
            this.pnlAddresses = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, Name = "pnlAddresses" };
            this.btnNew = new Button { Dock = DockStyle.Fill, Text = "NEW", Name = "btnNew" };
            this.btnCancel = new Button { Dock = DockStyle.Fill, Text = "CANCEL", Name = "btnCancel" };
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            tblMain.SuspendLayout();
            this.SuspendLayout();
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 44F));
            tblMain.Controls.Add(this.lblHeading, 0, 0);
            tblMain.SetColumnSpan(this.lblHeading, 3);
            tblMain.Controls.Add(this.pnlAddresses, 0, 1);
            tblMain.SetColumnSpan(this.pnlAddresses, 3);
            tblMain.Controls.Add(this.btnNew, 1, 2);
            tblMain.Controls.Add(this.btnCancel, 2, 2);
            this.CancelButton = this.btnCancel;
            this.BackColor = Color.White;
            this.ClientSize = new Size(760, 520);
            this.Controls.Add(tblMain);
            this.MinimizeBox = false;
            this.Name = "DeliveryAddressListDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "DELIVERY_ADDRESSES";
            this.Load += new EventHandler(this.DeliveryAddressListDialog_Load);
            tblMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
