using System;
using System.IO;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Step 1 of the stock export: the kind of file to write, its name and, for a text file, the field separator.
    /// The caller reads the choices after OK and opens the matching step-2 dialog.
    /// </summary>
    public partial class ExportStockStep1Dialog : ThemedForm
    {
        public string SelectedDestinationType { get; set; } = "";

        public string SelectedFileName { get; set; } = "";

        public string FieldSeparator { get; set; } = "|";

        public ExportStockStep1Dialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void ExportStockStep1Dialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = CLocale.GetTextByName("EXPORT_STOCK", "Export Stock");
            lblHeading.Text = Text;

            cboSourceType.AddItem(new CListBoxStringItem() { Text = CLocale.GetTextByName("CSV_FILE", "CSV File"), Value = "CSV_FILE" });
            cboSourceType.AddItem(new CListBoxStringItem() { Text = CLocale.GetTextByName("TEXT_FILE", "Text File"), Value = "TEXT_FILE" });
            cboSourceType.AddItem(new CListBoxStringItem() { Text = CLocale.GetTextByName("EXCEL_SHEET", "Excel Sheet"), Value = "EXCEL_SHEET" });
            cboSourceType._SelectedValue = string.IsNullOrEmpty(SelectedDestinationType) ? "CSV_FILE" : SelectedDestinationType;
            fldFileName._Value = SelectedFileName;
            fldFieldSeparator._Value = FieldSeparator;
        }

        private void fldFileName__OnBrowseClick(BrowseField _Field)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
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

            if (string.IsNullOrWhiteSpace(fldFileName._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldFileName._LabelDisplayText), this);
                return;
            }

            SelectedDestinationType = cboSourceType._SelectedValue;
            SelectedFileName = fldFileName._Value;
            FieldSeparator = fldFieldSeparator._Value;

            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
