using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Adds or edits a deposit item (a returnable deposit such as a bottle or crate): code, name,
    /// deposit amount and status. Save stores it as a deposit item; on success OnOKDialog is
    /// raised and the editor closes, otherwise the code is reported and it stays open.
    /// </summary>
    public class DepositItemEditor : ThemedForm
    {
        public event OKDialog OnOKDialog;
        public event CancelDialog OnCancelDialog;

        public enObjectMode ObjectMode { get; set; }

        private VMItem m_Item = new VMItem();
        public VMItem _Item
        {
            get { return m_Item; }
            set { m_Item = value; }
        }

        private TextBox txtItemCode;
        private TextBox txtItemName;
        private TextBox txtAmount;
        private CheckBox cbActive;
        private Button btnSave;
        private Button btnClose;

        public DepositItemEditor()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void DepositItemEditor_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = CLocale.GetTextByName("DEPOSIT_ITEM", "Deposit Item");
            btnSave.Text = CLocale.GetTextByName("SAVE", "Save");
            btnClose.Text = CLocale.GetTextByName("CLOSE", "Close");
            cbActive.Text = CLocale.GetTextByName("ACTIVE", "Active");

            txtItemCode.Text = m_Item.ItemCode;
            txtItemName.Text = m_Item.ItemName;
            txtAmount.Text = m_Item.SellingPricePerUnit.ToString(CultureInfo.InvariantCulture);
            cbActive.Checked = ObjectMode == enObjectMode.Add || m_Item.StatusIdFK == 1;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            decimal amount;
            if (!decimal.TryParse(txtAmount.Text.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out amount) || amount < 0)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_MUST_BE_GTE", "Value of {0} must be greater than or equal to {1}."), CLocale.GetTextByName("AMOUNT", "Amount"), 0), this);
                return;
            }

            m_Item.Action = ObjectMode == enObjectMode.Add ? enAction.Add : enAction.Update;
            m_Item.ItemType = (int)enItemType.DEPOSIT_ITEM;
            m_Item.ItemCode = txtItemCode.Text.Trim();
            m_Item.ItemName = txtItemName.Text.Trim();
            m_Item.SellingPricePerUnit = amount;
            m_Item.StatusIdFK = cbActive.Checked ? 1 : 0;
            if (m_Item.DefaultSellingQuantity <= 0) m_Item.DefaultSellingQuantity = 1;

            enReturnCode result = CClientContext.Current.LinkedPOS.SaveUpdateDepositItem(m_Item);
            if (result == enReturnCode.Success)
            {
                OnOKDialog?.Invoke();
                Close();
            }
            else
            {
                ReturnCodeHandler.Handle(result);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            OnCancelDialog?.Invoke();
            Close();
        }

        #region Windows Form Designer generated code

        private TextBox AddField(TableLayoutPanel tbl, int row, string caption, string name)
        {
            tbl.Controls.Add(new Label { Dock = DockStyle.Fill, Text = CLocale.GetTextByName(caption), TextAlign = ContentAlignment.MiddleLeft }, 0, row);
            TextBox txt = new TextBox { Dock = DockStyle.Fill, Name = name };
            tbl.Controls.Add(txt, 1, row);
            return txt;
        }

        private void InitializeComponent()
        {
            TableLayoutPanel tblMain = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 5, Padding = new Padding(8) };
            tblMain.SuspendLayout();
            this.SuspendLayout();
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            for (int r = 0; r < 4; r++) tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.txtItemCode = AddField(tblMain, 0, "ITEM_CODE", "txtItemCode");
            this.txtItemName = AddField(tblMain, 1, "ITEM_NAME", "txtItemName");
            this.txtAmount = AddField(tblMain, 2, "AMOUNT", "txtAmount");
            this.cbActive = new CheckBox { Dock = DockStyle.Fill, Text = "ACTIVE", Name = "cbActive" };
            tblMain.Controls.Add(this.cbActive, 1, 3);
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft };
            this.btnClose = new Button { Text = "CLOSE", Name = "btnClose", Size = new Size(100, 36) };
            this.btnSave = new Button { Text = "SAVE", Name = "btnSave", Size = new Size(100, 36) };
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            pnlButtons.Controls.Add(this.btnClose);
            pnlButtons.Controls.Add(this.btnSave);
            tblMain.Controls.Add(pnlButtons, 0, 4);
            tblMain.SetColumnSpan(pnlButtons, 2);
            this.BackColor = Color.White;
            this.ClientSize = new Size(440, 220);
            this.Controls.Add(tblMain);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DepositItemEditor";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "DEPOSIT_ITEM";
            this.Load += new EventHandler(this.DepositItemEditor_Load);
            tblMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
