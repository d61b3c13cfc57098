using System;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Asks for the comments that go with a step of a stock audit (completed, verified, approved
    /// by). Title is a text name resolved through the locale.
    /// </summary>
    public partial class ItemStockAuditCommentsDialog : ThemedForm
    {
        public string Title { get; set; } = "COMMENTS";

        public string CommentsText { get; set; } = "";

        public ItemStockAuditCommentsDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void ItemStockAuditCommentsDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = CLocale.GetTextByName(Title);
            lblHeading.Text = Text;
            fldComments._Value = CommentsText;
            ActiveControl = fldComments;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            CommentsText = fldComments._Value ?? "";
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
