using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Asks why delivered items of a customer order are rejected, when fewer are accepted than
    /// were received. The earlier comments of the order are shown above the reason; OK adds the
    /// reason to the order's comments and saves the order, Cancel stops the confirmation.
    /// </summary>
    public class RejectedOrderItemsDialog : ThemedForm
    {
        public string OrderGlobalUniqueId { get; set; }

        private TextBox txtComments;
        private TextBox txtReason;
        private Button btnOK;
        private Button btnCancel;

        public RejectedOrderItemsDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void RejectedOrderItemsDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = CLocale.GetTextByName("REJECTED_ORDER_ITEMS", "Rejected Order Items");
            btnOK.Text = CLocale.GetTextByName("OK", "OK");
            btnCancel.Text = CLocale.GetTextByName("CANCEL", "Cancel");

            List<VMOrderComments> comments = new List<VMOrderComments>();
            CClientContext.Current.LinkedPOS.GetOrderComments(OrderGlobalUniqueId, ref comments);
            foreach (VMOrderComments comment in comments ?? new List<VMOrderComments>())
                txtComments.AppendText(string.Format("{0} ({1}): {2}\r\n", comment.CommentByUserName, comment.CommentCreatedOnDateTime, comment.CommentsText));
            txtReason.Focus();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtReason.Text))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_REQUIRED", "{0} is required."), CLocale.GetTextByName("REASON", "Reason")), this);
                return;
            }

            VMOrders order = null;
            CClientContext.Current.LinkedPOS.GetCustomerOrder(OrderGlobalUniqueId, ref order);
            if (order == null)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_ENTITY_NOT_FOUND", "{0} not found."), CLocale.GetTextByName("ORDER", "Order")), this);
                return;
            }

            if (order.OrderComments == null) order.OrderComments = new List<VMOrderComments>();
            order.OrderComments.Add(new VMOrderComments
            {
                Action = enAction.Add,
                CommentGlobalUniqueId = Guid.NewGuid().ToString(),
                OrderGlobalUniqueId = order.OrderGlobalUniqueId,
                CommentOwnerGlobalUniqueId = order.OrderGlobalUniqueId,
                CommentByLanguageISO = order.OrderByLanguageISO,
                CommentByLicenseId = order.OrderByLicenseId,
                CommentByBusinessName = order.OrderByBusinessName,
                CommentByUserId = order.OrderByUserId,
                CommentByUserName = order.OrderByUserName,
                CommentsText = txtReason.Text.Trim(),
                CommentCreatedOnDateTime = CDT.GetCurrentDateTime()
            });

            if (CClientContext.Current.LinkedPOS.SaveCustomerOrderOnline(order) != enReturnCode.Success)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_SAVE_RECORD", "Error occurred while saving {0}."), Text), this);
                return;
            }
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
            this.txtComments = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Name = "txtComments" };
            this.txtReason = new TextBox { Dock = DockStyle.Fill, Multiline = true, Name = "txtReason" };
            this.btnOK = new Button { Dock = DockStyle.Fill, Text = "OK", Name = "btnOK" };
            this.btnCancel = new Button { Dock = DockStyle.Fill, Text = "CANCEL", Name = "btnCancel" };
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            tblMain.SuspendLayout();
            this.SuspendLayout();
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 44F));
            tblMain.Controls.Add(this.txtComments, 0, 0);
            tblMain.SetColumnSpan(this.txtComments, 2);
            Label lblReason = new Label { Dock = DockStyle.Fill, Text = CLocale.GetTextByName("REASON", "Reason"), TextAlign = ContentAlignment.BottomLeft };
            tblMain.Controls.Add(lblReason, 0, 1);
            tblMain.SetColumnSpan(lblReason, 2);
            tblMain.Controls.Add(this.txtReason, 0, 2);
            tblMain.SetColumnSpan(this.txtReason, 2);
            tblMain.Controls.Add(this.btnOK, 0, 3);
            tblMain.Controls.Add(this.btnCancel, 1, 3);
            this.CancelButton = this.btnCancel;
            this.BackColor = Color.White;
            this.ClientSize = new Size(460, 360);
            this.Controls.Add(tblMain);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RejectedOrderItemsDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "REJECTED_ORDER_ITEMS";
            this.Load += new EventHandler(this.RejectedOrderItemsDialog_Load);
            tblMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
