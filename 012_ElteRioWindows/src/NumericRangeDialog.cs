using System;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Common;

namespace ElteRio.Windows
{
    /// <summary>
    /// Modal picker for a lowest and highest number, the numeric counterpart of DateRangeDialog.
    /// Callers set StartValue and EndValue before showing it and read them back after an OK
    /// result. A start above the end is refused and the dialog stays open.
    /// </summary>
    public class NumericRangeDialog : ThemedForm
    {
        private TableLayoutPanelEx tblMain;
        private FlowLayoutPanel pnlButtons;
        private NumericField fldStartValue;
        private NumericField fldEndValue;
        private ButtonEx btnOK;
        private ButtonEx btnCancel;

        public NumericRangeDialog(int _DecimalPlaces)
        {
            CLocale.SetLayout(this);

            Text = CLocale.GetTextByName("NUMBER_RANGE", "Number Range");
            Icon = CEnvironment.ICON;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            Size = new Size(320, 190);

            tblMain = new TableLayoutPanelEx() { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 2, Padding = new Padding(8) };
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));

            fldStartValue = new NumericField() { Dock = DockStyle.Top, _LabelText = "FROM", _NumericContentType = enDecimalContentType.Default, _MinimumValue = decimal.MinValue, _MaximumValue = decimal.MaxValue, _DecimalPlaces = _DecimalPlaces };
            fldEndValue = new NumericField() { Dock = DockStyle.Top, _LabelText = "TO", _NumericContentType = enDecimalContentType.Default, _MinimumValue = decimal.MinValue, _MaximumValue = decimal.MaxValue, _DecimalPlaces = _DecimalPlaces };
            pnlButtons = new FlowLayoutPanel() { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft, Margin = new Padding(0) };
            btnCancel = new ButtonEx() { Text = "CANCEL", Size = new Size(90, 28), DialogResult = DialogResult.Cancel };
            btnOK = new ButtonEx() { Text = "OK", Size = new Size(90, 28) };
            btnOK.Click += btnOK_Click;
            pnlButtons.Controls.Add(btnCancel);
            pnlButtons.Controls.Add(btnOK);

            tblMain.Controls.Add(fldStartValue, 0, 0);
            tblMain.Controls.Add(fldEndValue, 1, 0);
            tblMain.Controls.Add(pnlButtons, 0, 1);
            tblMain.SetColumnSpan(pnlButtons, 2);
            Controls.Add(tblMain);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        public decimal StartValue
        {
            get { return fldStartValue._Value; }
            set { fldStartValue._Value = value; }
        }

        public decimal EndValue
        {
            get { return fldEndValue._Value; }
            set { fldEndValue._Value = value; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (StartValue > EndValue)
            {
                Msg.Err(CLocale.GetTextByName("ERR_START_VALUE_GREATER_THAN_END_VALUE", "Start Value cannot be greater than End Value."), null);
                return;
            }

            DialogResult = DialogResult.OK;
        }
    }
}
