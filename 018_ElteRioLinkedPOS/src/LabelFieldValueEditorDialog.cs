using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Lets the user check and change the values of the label's data fields before the label is
    /// designed or printed. The CFieldValue entries of Fields are changed in place on OK.
    /// </summary>
    public partial class LabelFieldValueEditorDialog : ThemedForm
    {
        public List<CFieldValue> Fields { get; set; } = new List<CFieldValue>();

        public LabelFieldValueEditorDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void LabelFieldValueEditorDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = CLocale.GetTextByName("LABEL_FIELD_VALUES", "Label Field Values");
            lblHeading.Text = Text;
        }

        private void GridFields__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            GridFields__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        private void GridFields__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            // The row index keeps each row tied to its entry in Fields.
            DataTable table = new DataTable();
            table.Columns.Add("FieldIndex", typeof(int));
            table.Columns.Add("FieldName", typeof(string));
            table.Columns.Add("FieldValue", typeof(string));
            for (int i = 0; i < Fields.Count; i++)
            {
                table.Rows.Add(i, Fields[i].FieldName, Fields[i].FieldValue);
            }
            dataSource = table;
        }

        /// <summary>
        /// A number or amount field must hold a number; the first one that does not is reported
        /// and nothing is changed.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Dictionary<int, string> values = new Dictionary<int, string>();
            foreach (DataRow row in GridFields._AllRows.Values)
            {
                int index = CTypeHelper.ToInt32(row["FieldIndex"], -1).Value;
                if (index < 0 || index >= Fields.Count) continue;

                string value = row["FieldValue"] == DBNull.Value ? "" : row["FieldValue"].ToString();
                enContentType type = Fields[index].FieldValueType;
                if ((type == enContentType.Number || type == enContentType.Amount) && !string.IsNullOrWhiteSpace(value) && !decimal.TryParse(value, out _))
                {
                    Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_INVALID", "Entered value for {0} is invalid."), Fields[index].FieldName), this);
                    return;
                }
                values[index] = value;
            }

            foreach (KeyValuePair<int, string> value in values)
            {
                Fields[value.Key].FieldValue = value.Value;
            }
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
