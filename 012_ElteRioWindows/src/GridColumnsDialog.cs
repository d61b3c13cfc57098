using System;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Common;

namespace ElteRio.Windows
{
    /// <summary>
    /// Lets the user tick which grid columns are shown. On OK the Visible flags of the given
    /// column definitions are set from the ticks; Cancel leaves them as they were.
    /// </summary>
    public class GridColumnsDialog : ThemedForm
    {
        private TableLayoutPanelEx tblMain;
        private CheckedListBox lstColumns;
        private FlowLayoutPanel pnlButtons;
        private CGridColumn[] m_Columns = new CGridColumn[0];

        public GridColumnsDialog()
        {
            CLocale.SetLayout(this);

            Text = CLocale.GetTextByName("COLUMNS", "Columns");
            Icon = CEnvironment.ICON;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            Size = new Size(320, 420);

            tblMain = new TableLayoutPanelEx() { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 2, Padding = new Padding(8) };
            tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            lstColumns = new CheckedListBox() { Dock = DockStyle.Fill, CheckOnClick = true };
            pnlButtons = new FlowLayoutPanel() { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft, Margin = new Padding(0) };
            ButtonEx btnCancel = new ButtonEx() { Text = "CANCEL", Size = new Size(90, 28), DialogResult = DialogResult.Cancel };
            ButtonEx btnOK = new ButtonEx() { Text = "OK", Size = new Size(90, 28) };
            btnOK.Click += btnOK_Click;
            pnlButtons.Controls.Add(btnCancel);
            pnlButtons.Controls.Add(btnOK);
            tblMain.Controls.Add(lstColumns, 0, 0);
            tblMain.Controls.Add(pnlButtons, 0, 1);
            Controls.Add(tblMain);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        public CGridColumn[] Columns
        {
            get { return m_Columns; }
            set
            {
                m_Columns = value ?? new CGridColumn[0];
                lstColumns.Items.Clear();
                foreach (CGridColumn column in m_Columns)
                {
                    lstColumns.Items.Add(column.DisplayName, column.Visible);
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < m_Columns.Length; i++)
            {
                m_Columns[i].Visible = lstColumns.GetItemChecked(i);
            }

            DialogResult = DialogResult.OK;
        }
    }
}
