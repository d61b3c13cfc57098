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
    /// The items parked online for this licence, waiting to be taken in. Take In acknowledges the
    /// checked items to the server and Remove drops them; the dialog closes with OK when anything
    /// was taken in, so the caller refreshes its list of ItemType items. Without a licence or a
    /// connection the list is empty.
    /// </summary>
    public class OnlineItemsDialog : ThemedForm
    {
        public enItemType ItemType { get; set; } = enItemType.ITEM;

        private CheckedListBox lstItems;
        private Button btnTakeIn;
        private Button btnRemove;
        private Button btnClose;
        private bool m_TakenIn;

        public OnlineItemsDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void OnlineItemsDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = CLocale.GetTextByName("ONLINE_ITEMS", "Online Items");
            btnTakeIn.Text = CLocale.GetTextByName("TAKE_IN", "Take In");
            btnRemove.Text = CLocale.GetTextByName("REMOVE", "Remove");
            btnClose.Text = CLocale.GetTextByName("CLOSE", "Close");
            LoadItems();
        }

        private void LoadItems()
        {
            lstItems.Items.Clear();
            foreach (CParkedWorkflow item in CPOSClient_Ob.INSTANCE.ReceiveMyOnlineItemsList(CLocale.LanguageISO))
                lstItems.Items.Add(item.ObjectUniqueID);
        }

        /// <summary>
        /// Sends each checked item to the server with the given call and reloads the list.
        /// </summary>
        private int ForCheckedItems(Func<string, string, bool> _Call)
        {
            int done = 0;
            foreach (object item in lstItems.CheckedItems)
                if (_Call(CLocale.LanguageISO, (string)item)) done++;
            LoadItems();
            return done;
        }

        private void btnTakeIn_Click(object sender, EventArgs e)
        {
            if (ForCheckedItems((language, id) => CPOSClient_Ob.INSTANCE.MarkOnlineItem(language, id) && CPOSClient_Ob.INSTANCE.AcknowledgeOnlineItem(language, id)) > 0)
                m_TakenIn = true;
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            ForCheckedItems((language, id) => CPOSClient_Ob.INSTANCE.RemoveOnlineItem(language, id));
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = m_TakenIn ? DialogResult.OK : DialogResult.Cancel;
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            TableLayoutPanel tblMain = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 4, RowCount = 2, Padding = new Padding(8) };
            this.lstItems = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, Name = "lstItems" };
            this.btnTakeIn = new Button { Dock = DockStyle.Fill, Text = "TAKE_IN", Name = "btnTakeIn" };
            this.btnRemove = new Button { Dock = DockStyle.Fill, Text = "REMOVE", Name = "btnRemove" };
            this.btnClose = new Button { Dock = DockStyle.Fill, Text = "CLOSE", Name = "btnClose" };
            this.btnTakeIn.Click += new EventHandler(this.btnTakeIn_Click);
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            tblMain.SuspendLayout();
            this.SuspendLayout();
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            for (int c = 0; c < 3; c++) tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 44F));
            tblMain.Controls.Add(this.lstItems, 0, 0);
            tblMain.SetColumnSpan(this.lstItems, 4);
            tblMain.Controls.Add(this.btnTakeIn, 1, 1);
            tblMain.Controls.Add(this.btnRemove, 2, 1);
            tblMain.Controls.Add(this.btnClose, 3, 1);
            this.BackColor = Color.White;
            this.ClientSize = new Size(560, 400);
            this.Controls.Add(tblMain);
            this.MinimizeBox = false;
            this.Name = "OnlineItemsDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ONLINE_ITEMS";
            this.Load += new EventHandler(this.OnlineItemsDialog_Load);
            tblMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
