using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Common;

namespace ElteRio.Windows
{
    /// <summary>
    /// Text field for touch screens: caption and text box side by side on one row, the caption
    /// _LabelWidth pixels wide. With _ShowOnScreenKeyboard set, the on-screen keyboard opens while
    /// the box has the focus and closes when it leaves.
    /// </summary>
    public class TextBoxFieldOSK : UserControl
    {
        private TableLayoutPanelEx tblMain;
        private Label lblCaption;
        private TextBoxEx txtValue;

        private string m_LabelText = "Caption";
        private enTextBoxContentType m_ValueType = enTextBoxContentType.Text;
        private int m_LineCount = 1;

        public TextBoxFieldOSK()
        {
            tblMain = new TableLayoutPanelEx() { Dock = DockStyle.Fill, Margin = new Padding(0), ColumnCount = 2, RowCount = 1 };
            lblCaption = new Label() { Dock = DockStyle.Fill, Margin = new Padding(0), Text = "Caption", TextAlign = ContentAlignment.MiddleLeft, ForeColor = ColorTranslator.FromHtml("#5C5C5C") };
            txtValue = new TextBoxEx() { Dock = DockStyle.Fill, Margin = new Padding(2, 0, 0, 0), MaxLength = 100 };

            tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblMain.Controls.Add(lblCaption, 0, 0);
            tblMain.Controls.Add(txtValue, 1, 0);
            Controls.Add(tblMain);
            Margin = new Padding(0);
            Size = new Size(200, 24);

            txtValue.TextChanged += (sender, e) => TextAfterChange = txtValue.Text;
            txtValue.KeyPress += txtValue_KeyPress;
            txtValue.Enter += (sender, e) => { if (_ShowOnScreenKeyboard && !_ReadOnly) OnScreenKeyboard.ShowOnScreenKeyboard(); };
            txtValue.Click += (sender, e) => { if (_ShowOnScreenKeyboard && !_ReadOnly) OnScreenKeyboard.ShowOnScreenKeyboard(); };
            txtValue.Leave += (sender, e) => OnScreenKeyboard.HideOnScreenKeyboard();
        }

        [DefaultValue("Caption")]
        public string _LabelText
        {
            get { return CLocale.GetTextByName(m_LabelText ?? "Caption"); }
            set { m_LabelText = value; lblCaption.Text = CLocale.GetTextByName(value, value); }
        }

        public int _LabelWidth
        {
            get { return (int)tblMain.ColumnStyles[0].Width; }
            set { tblMain.ColumnStyles[0].Width = value; }
        }

        [DefaultValue(false)]
        public bool _ShowOnScreenKeyboard { get; set; }

        public string _Value
        {
            get { return txtValue.Text; }
            set { txtValue.Text = value ?? ""; }
        }

        [Browsable(false)]
        public string TextAfterChange { get; set; } = "";

        public enTextBoxContentType _ValueType
        {
            get { return m_ValueType; }
            set { m_ValueType = value; txtValue.PasswordChar = (value == enTextBoxContentType.Password) ? '*' : '\0'; }
        }

        public Color _ValueForeColor
        {
            get { return txtValue.ForeColor; }
            set { txtValue.ForeColor = value; }
        }

        public int _ValueMinLength { get; set; }

        public int _ValueMaxLength
        {
            get { return txtValue.MaxLength; }
            set { txtValue.MaxLength = value; }
        }

        public string _AllowedCahracters { get; set; } = "";

        public string _NotAllowedCahracters { get; set; } = "";

        [DefaultValue(false)]
        public bool _ReadOnly
        {
            get { return txtValue.ReadOnly; }
            set { txtValue.ReadOnly = value; txtValue.TabStop = !value; txtValue.BackColor = SystemColors.Window; }
        }

        /// <summary>
        /// More than one line makes the box multiline; the row keeps the height the host gives it.
        /// </summary>
        public int _LineCount
        {
            get { return m_LineCount; }
            set { if (value >= 1) { m_LineCount = value; txtValue.Multiline = value > 1; } }
        }

        private void txtValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar)) return;
            if (m_ValueType == enTextBoxContentType.AllowedChars && _AllowedCahracters.IndexOf(e.KeyChar) < 0) e.Handled = true;
            if (m_ValueType == enTextBoxContentType.NotAllowedChars && _NotAllowedCahracters.IndexOf(e.KeyChar) >= 0) e.Handled = true;
        }
    }
}
