using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Common;

namespace ElteRio.Windows
{
    /// <summary>
    /// Numeric field for touch screens: caption and number box side by side on one row, the
    /// caption _LabelWidth wide (pixels or percent, as _LabelWidthType says). With
    /// _ShowOnScreenNumPad set, the on-screen number pad opens while the box has the focus.
    /// </summary>
    [DefaultEvent("_OnValueChanged")]
    public class NumericFieldOSK : UserControl
    {
        private TableLayoutPanelEx tblMain;
        private Label lblCaption;
        private NumericBox txtNumeric;
        private Label lblMandatorySymbol;

        private string m_LabelText = "Caption";
        private int m_LabelWidth = 100;
        private enSizeType m_LabelWidthType = enSizeType.Fixed;

        public event NumericValueChanged _OnValueChanged;

        public NumericFieldOSK()
        {
            tblMain = new TableLayoutPanelEx() { Dock = DockStyle.Fill, Margin = new Padding(0), ColumnCount = 3, RowCount = 1 };
            lblCaption = new Label() { Dock = DockStyle.Fill, Margin = new Padding(0), Text = "Caption", TextAlign = ContentAlignment.MiddleLeft, ForeColor = ColorTranslator.FromHtml("#5C5C5C") };
            txtNumeric = new NumericBox() { Dock = DockStyle.Fill, Margin = new Padding(0), TextAlign = HorizontalAlignment.Right, _MinimumValue = 0, _MaximumValue = int.MaxValue, _Increment = 1 };
            lblMandatorySymbol = new Label() { Dock = DockStyle.Fill, Margin = new Padding(0), Text = "*", ForeColor = Color.Red, Visible = false, TextAlign = ContentAlignment.MiddleCenter, Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold) };

            tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, m_LabelWidth));
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 15F));
            tblMain.Controls.Add(lblCaption, 0, 0);
            tblMain.Controls.Add(txtNumeric, 1, 0);
            tblMain.Controls.Add(lblMandatorySymbol, 2, 0);
            Controls.Add(tblMain);
            Margin = new Padding(0);
            Size = new Size(200, 24);

            txtNumeric._OnValueChanged += (box, value) => { if (_OnValueChanged != null) _OnValueChanged(this, value); };
            txtNumeric.Enter += (sender, e) => { if (_ShowOnScreenNumPad && !_ReadOnly) OnScreenNumPad.ShowOnScreenNumPad(this); };
            txtNumeric.Click += (sender, e) => { if (_ShowOnScreenNumPad && !_ReadOnly) OnScreenNumPad.ShowOnScreenNumPad(this); };
            txtNumeric.Leave += (sender, e) => OnScreenNumPad.HideOnScreenNumPad();
        }

        [DefaultValue("Caption")]
        public string _LabelText
        {
            get { return CLocale.GetTextByName(m_LabelText ?? "Caption"); }
            set { m_LabelText = value; lblCaption.Text = CLocale.GetTextByName(value, value); }
        }

        public ContentAlignment _LabelTextAlign
        {
            get { return lblCaption.TextAlign; }
            set { lblCaption.TextAlign = value; }
        }

        public int _LabelWidth
        {
            get { return m_LabelWidth; }
            set { m_LabelWidth = value; ApplyLabelWidth(); }
        }

        public enSizeType _LabelWidthType
        {
            get { return m_LabelWidthType; }
            set { m_LabelWidthType = value; ApplyLabelWidth(); }
        }

        public bool _Mandatory
        {
            get { return lblMandatorySymbol.Visible; }
            set { lblMandatorySymbol.Visible = value; }
        }

        [DefaultValue(false)]
        public bool _ReadOnly
        {
            get { return txtNumeric.ReadOnly; }
            set { txtNumeric.ReadOnly = value; txtNumeric.TabStop = !value; if (value) txtNumeric.BackColor = SystemColors.Window; }
        }

        [DefaultValue(false)]
        public bool _ShowOnScreenNumPad { get; set; }

        public enDecimalContentType _NumericContentType { get { return txtNumeric._NumericContentType; } set { txtNumeric._NumericContentType = value; } }
        public int _DecimalPlaces { get { return txtNumeric._DecimalPlaces; } set { txtNumeric._DecimalPlaces = value; } }
        public decimal _Increment { get { return txtNumeric._Increment; } set { txtNumeric._Increment = value; } }
        public decimal _MinimumValue { get { return txtNumeric._MinimumValue; } set { txtNumeric._MinimumValue = value; } }
        public decimal _MaximumValue { get { return txtNumeric._MaximumValue; } set { txtNumeric._MaximumValue = value; } }
        public decimal _Value { get { return txtNumeric._Value; } set { txtNumeric._Value = value; } }
        public Color _ValueForeColor { get { return txtNumeric._ValueForeColor; } set { txtNumeric._ValueForeColor = value; } }

        /// <summary>
        /// A percent caption width gives the box the rest of the row.
        /// </summary>
        private void ApplyLabelWidth()
        {
            if (m_LabelWidthType == enSizeType.Percent)
            {
                tblMain.ColumnStyles[0] = new ColumnStyle(SizeType.Percent, m_LabelWidth);
                tblMain.ColumnStyles[1] = new ColumnStyle(SizeType.Percent, 100 - m_LabelWidth);
            }
            else
            {
                tblMain.ColumnStyles[0] = new ColumnStyle(SizeType.Absolute, m_LabelWidth);
                tblMain.ColumnStyles[1] = new ColumnStyle(SizeType.Percent, 100F);
            }
        }
    }
}
