using System;
using System.IO;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Step 1 of importing the items of a purchase order: source, file and how items are matched and merged.
    /// The caller reads the choices after OK and opens the matching step-2 dialog.
    /// </summary>
    public partial class ImportPurchaseOrderItemsStep1Dialog : ThemedForm
    {
        public string SelectedSourceType { get; set; } = "";

        public string SelectedFileName { get; set; } = "";

        public bool FindItemByItemCode { get; set; } = true;

        public bool FindItemByItemName { get; set; } = false;

        public bool IncludeItemsWithZeroQuantity { get; set; } = false;

        public bool MergeRepeatedItems { get; set; } = true;

        public ImportPurchaseOrderItemsStep1Dialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void ImportPurchaseOrderItemsStep1Dialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = CLocale.GetTextByName("IMPORT_PURCHASE_ORDER_ITEMS", "Import Purchase Order Items");
            lblHeading.Text = Text;

            cboSourceType.AddItem(new CListBoxStringItem() { Text = CLocale.GetTextByName("CSV_FILE", "CSV File"), Value = "CSV_FILE" });
            cboSourceType.AddItem(new CListBoxStringItem() { Text = CLocale.GetTextByName("TEXT_FILE", "Text File"), Value = "TEXT_FILE" });
            cboSourceType.AddItem(new CListBoxStringItem() { Text = CLocale.GetTextByName("EXCEL_SHEET", "Excel Sheet"), Value = "EXCEL_SHEET" });
            cboSourceType._SelectedValue = string.IsNullOrEmpty(SelectedSourceType) ? "CSV_FILE" : SelectedSourceType;
            fldFileName._Value = SelectedFileName;
            chkFindItemByItemCode.Checked = FindItemByItemCode;
            chkFindItemByItemName.Checked = FindItemByItemName;
            chkIncludeItemsWithZeroQuantity.Checked = IncludeItemsWithZeroQuantity;
            chkMergeRepeatedItems.Checked = MergeRepeatedItems;
        }

        private void fldFileName__OnBrowseClick(BrowseField _Field)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                // The filter follows the chosen source type; the last entry lets any file be picked.
                switch (cboSourceType._SelectedValue)
                {
                    case "CSV_FILE": dlg.Filter = "CSV Files (*.csv)|*.csv|All Files (*.*)|*.*"; break;
                    case "TEXT_FILE": dlg.Filter = "Text Files (*.txt)|*.txt|All Files (*.*)|*.*"; break;
                    case "EXCEL_SHEET": dlg.Filter = "Excel Files (*.xlsx)|*.xlsx|All Files (*.*)|*.*"; break;
                    default: dlg.Filter = "All Files (*.*)|*.*"; break;
                }
                if (!string.IsNullOrWhiteSpace(fldFileName._Value)) dlg.FileName = fldFileName._Value;

                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    fldFileName._Value = dlg.FileName;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(cboSourceType._SelectedValue))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED", "Value for {0} not selected. Please select a value."), cboSourceType._LabelDisplayText), this);
                return;
            }

            if (!File.Exists(fldFileName._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FILE_NOT_FOUND", "The file {0} does not exist."), fldFileName._Value), this);
                return;
            }

            SelectedSourceType = cboSourceType._SelectedValue;
            SelectedFileName = fldFileName._Value;
            FindItemByItemCode = chkFindItemByItemCode.Checked;
            FindItemByItemName = chkFindItemByItemName.Checked;
            IncludeItemsWithZeroQuantity = chkIncludeItemsWithZeroQuantity.Checked;
            MergeRepeatedItems = chkMergeRepeatedItems.Checked;

            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
