using System;
using System.IO;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Step 1 of the items import: the kind of source, the file and the type of the items to create.
    /// The caller reads the choices after OK and opens the matching step-2 dialog.
    /// </summary>
    public partial class ImportItemsStep1Dialog : ThemedForm
    {
        public string SelectedSourceType { get; set; } = "";

        public string SelectedFileName { get; set; } = "";

        /// <summary>
        /// An enItemType value. A caller may preset it, e.g. 3 for deposit items.
        /// </summary>
        public int SelectedItemsType { get; set; } = 0;

        public ImportItemsStep1Dialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void ImportItemsStep1Dialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = CLocale.GetTextByName("IMPORT_ITEMS", "Import Items");
            lblHeading.Text = Text;

            cboSourceType.AddItem(new CListBoxStringItem() { Text = CLocale.GetTextByName("CSV_FILE", "CSV File"), Value = "CSV_FILE" });
            cboSourceType.AddItem(new CListBoxStringItem() { Text = CLocale.GetTextByName("TEXT_FILE", "Text File"), Value = "TEXT_FILE" });
            cboSourceType.AddItem(new CListBoxStringItem() { Text = CLocale.GetTextByName("EXCEL_SHEET", "Excel Sheet"), Value = "EXCEL_SHEET" });
            cboSourceType._SelectedValue = string.IsNullOrEmpty(SelectedSourceType) ? "CSV_FILE" : SelectedSourceType;
            fldFileName._Value = SelectedFileName;

            cboItemsType.AddItem(new CListBoxInt32Item() { Text = CLocale.GetTextByName("ITEMS", "Items"), Value = (int)enItemType.ITEM });
            cboItemsType.AddItem(new CListBoxInt32Item() { Text = CLocale.GetTextByName("ITEMS_NON_STOCK", "Non-Stock Items"), Value = (int)enItemType.ITEM_NON_STOCK });
            cboItemsType.AddItem(new CListBoxInt32Item() { Text = CLocale.GetTextByName("DEPOSIT_ITEMS", "Deposit Items"), Value = (int)enItemType.DEPOSIT_ITEM });
            cboItemsType._SelectedValue = SelectedItemsType;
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

            if (cboItemsType._SelectedValue < 0)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED", "Value for {0} not selected. Please select a value."), cboItemsType._LabelDisplayText), this);
                return;
            }

            SelectedSourceType = cboSourceType._SelectedValue;
            SelectedFileName = fldFileName._Value;
            SelectedItemsType = cboItemsType._SelectedValue;

            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
