/*
 * A decimal-entry TextBoxEx in which Text is the source of truth: _Value parses Text on every
 * read, falling back to m_OldValue. OnKeyPress limits what can be typed. ProcessCmdKey turns Up
 * and Down into steps whose size depends on the caret position. OnTextChanged reverts out-of-range
 * text and raises _OnValueChanged when the text really changes. OnEnter clears a zero, and OnLeave
 * clamps to the range and rounds. The digit count comes from CLocale for the content type in
 * System mode, and from _DecimalPlaces otherwise.
 */
using ElteRio.Common;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.DbClient;


namespace ElteRio.Windows {
    [DefaultEvent("_OnValueChanged")]
    public class NumericBox : TextBoxEx {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Version m_Version = new Version(1, 0, 0, 0);
        [Browsable(true), ReadOnly(true)]
        public Version Version {
            get {
                return m_Version;
            }
        }

        public new bool ReadOnly {
            get {
                return base.ReadOnly;
            }
            set {
                base.ReadOnly = value;
            }
        }

        private Color m_DefaultBorderEraserColor = SystemColors.Control;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Color m_ValueForeColor = SystemColors.ControlText;
        [Browsable(true), ReadOnly(false)]
        public Color _ValueForeColor {
            get {
                return m_ValueForeColor;
            }
            set {
                m_ValueForeColor = value;
                base.ForeColor = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private enDecimalContentType m_NumericContentType = enDecimalContentType.Default;
        [Browsable(true), ReadOnly(false)]
        [DefaultValue(typeof(enDecimalContentType), "Default")]
        public enDecimalContentType _NumericContentType {
            get {
                return m_NumericContentType;
            }
            set {
                m_NumericContentType = value;
                // Goes through the checked _DecimalPlaces setter. In System mode it stores the
                // CLocale digit count for the new content type.
                _DecimalPlaces = GetNumberOfDigitsAfterDecimal(_DecimalPlacesMode);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private enDecimalPlacesMode m_DecimalPlacesMode = enDecimalPlacesMode.System;
        [Browsable(true), ReadOnly(false)]
        [DefaultValue(typeof(enDecimalPlacesMode), "System")]
        public enDecimalPlacesMode _DecimalPlacesMode {
            get {
                return m_DecimalPlacesMode;
            }
            set {
                m_DecimalPlacesMode = value;
                // Writes the field directly, skipping the 0 to 28 check. In any mode other than
                // System, GetNumberOfDigitsAfterDecimal returns m_DecimalPlaces itself, so the
                // value stays the same.
                m_DecimalPlaces = GetNumberOfDigitsAfterDecimal(value);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_DecimalPlaces = 0;
        [Browsable(true), ReadOnly(false)]
        [DefaultValue(0)]
        public int _DecimalPlaces {
            get {
                return m_DecimalPlaces;
            }
            set {
                // 28 is the largest scale a decimal can hold and the highest digit count
                // Math.Round(decimal, int) accepts. A value out of range shows a message and keeps
                // the old setting.
                if (value >= 0 && value <= 28) {
                    m_DecimalPlaces = value;
                }
                else {
                    MessageBox.Show("Value for _DecimalPlaces must be between 0 to 28.");
                }
            }
        }

        private string m_OldText = "";

        private decimal m_OldValue;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal m_Value;
        [Browsable(true), ReadOnly(false)]
        [DefaultValue(0)]
        public decimal _Value {
            get {
                // Empty or unparsable text yields m_OldValue. The parsed result is also cached in
                // m_Value.
                return m_Value = CTypeHelper.ToDecimal(Text, m_OldValue).Value;
            }
            set {
                // A value outside the range is ignored without notice, and Text stays as it was.
                if (value >= m_MinimumValue && value <= m_MaximumValue) {
                    m_Value = value;
                    // Only the text is rounded. With 2 digits, 3.14159 is shown as "3.14", and the
                    // next read of _Value parses that back as 3.14. Writing base.Text runs
                    // OnTextChanged.
                    base.Text = Math.Round(value, GetNumberOfDigitsAfterDecimal(_DecimalPlacesMode)).ToString();
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal m_Increment = 1;
        [Browsable(true), ReadOnly(false)]
        [DefaultValue(1)]
        public decimal _Increment {
            get {
                return m_Increment;
            }
            set {
                m_Increment = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal m_MinimumValue = 0;
        [Browsable(true), ReadOnly(false)]
        [DefaultValue(0)]
        public decimal _MinimumValue {
            get {
                return m_MinimumValue;
            }
            set {
                m_MinimumValue = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal m_MaximumValue = Int32.MaxValue;
        [Browsable(true), ReadOnly(false)]
        [DefaultValue(Int32.MaxValue)]
        public decimal _MaximumValue {
            get {
                return m_MaximumValue;
            }
            set {
                m_MaximumValue = value;
            }
        }

        private bool m_IsBackColorDetermined = false;

        public NumericBox() {
            // Numbers read right-aligned. OnRightToLeftChanged keeps that layout from being
            // mirrored.
            TextAlign = HorizontalAlignment.Right;
        }

        protected override void OnRightToLeftChanged(EventArgs e) {
            base.OnRightToLeftChanged(e);

            if (RightToLeft == RightToLeft.Yes) {
                // Setting this raises the handler again with No, which changes nothing, so the
                // call does not loop.
                RightToLeft = RightToLeft.No;
                TextAlign = HorizontalAlignment.Left;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            var selStartPos = SelectionStart;
            bool hd = false;
            decimal _NewIncrementValue = _Increment;

            // The step is the place value of the digit just right of the caret. With "1234.56":
            // caret 1 gives "100", caret 4 gives 1, caret 5 gives ".1" = 0.1, and caret 6 gives
            // ".01". Without a dot, "1234" with caret 2 gives 10. With the caret at the end or the
            // text blank, _Increment is used, and it is also the fallback if conversion fails.
            if (!String.IsNullOrWhiteSpace(Text) && selStartPos < Text.Length) {
                var DotPoint = Text.IndexOf('.');
                var AfterRemoveEnterText = Text.Substring(selStartPos);
                if (DotPoint >= 0) {
                    if (AfterRemoveEnterText.IndexOf('.') >= 0) {
                        _NewIncrementValue = (Decimal)CTypeHelper.ToInt64(("1").PadRight(AfterRemoveEnterText.Substring(0, AfterRemoveEnterText.IndexOf('.')).Length, '0'), (long)_Increment).Value;
                    }
                    else {
                        _NewIncrementValue = CTypeHelper.ToDecimal("." + ("1").PadLeft(selStartPos - DotPoint, '0'), _Increment).Value;
                    }
                }
                else {
                    _NewIncrementValue = (Decimal)CTypeHelper.ToInt64(("1").PadRight(AfterRemoveEnterText.Length, '0'), (long)_Increment).Value;
                }
            }

            switch (keyData) {
                case Keys.Up:
                    if (!ReadOnly) {
                        // Assigning Text runs OnTextChanged, which puts the old text back if the
                        // sum is out of range. The caret is then restored so repeated presses step
                        // the same digit.
                        m_Value = _Value + _NewIncrementValue;
                        Text = m_Value.ToString();
                        SelectionStart = selStartPos;
                    }
                    // Up and Down are consumed even when ReadOnly, so they never reach the base
                    // key handling.
                    hd = true;
                    break;
                case Keys.Down:
                    if (!ReadOnly) {
                        m_Value = _Value - _NewIncrementValue;
                        Text = m_Value.ToString();
                        SelectionStart = selStartPos;
                    }
                    hd = true;
                    break;
                default:
                    hd = false;
                    break;
            }

            if (hd) {
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        public delegate void ValChanged(NumericBox _NumericBox, Decimal _NewValue);
        public event ValChanged _OnValueChanged;

        protected override void OnKeyPress(KeyPressEventArgs e) {
            var ch = e.KeyChar;
            // The empty branches accept the character. A dot is accepted when none exists or all
            // the text is selected and will be replaced. A minus sign needs a negative minimum, no
            // existing minus and the caret at the start. Backspace and Ctrl+A/C/V/X control
            // characters are also accepted. Any other non-digit is dropped. Pasted text does not
            // pass through this filter.
            if (!Char.IsDigit(ch)) {
                if (ch == '.' && _DecimalPlaces > 0 && Text.IndexOf('.') < 0) { }
                else if (ch == '.' && _DecimalPlaces > 0 && Text.Length > 0 && Text.Length == SelectionLength) { }
                else if (ch == '-' && _MinimumValue < 0 && Text.IndexOf('-') < 0 && SelectionStart == 0) { }
                else if (ch == (char)Keys.Back) { }
                else if (Control.ModifierKeys == Keys.Control && (ch == '\u0001' || ch == '\u0003' || ch == '\u0016' || ch == '\u0018')) {
                    //if user press Ctrl-A, Ctrl-C, Ctrl-V, or Ctrl-X
                }
                else {
                    e.Handled = true;
                }
            }

            // Called even for rejected keys, with Handled already true, so base handling and
            // subscribers still see them.
            base.OnKeyPress(e);
        }

        protected override void OnEnter(EventArgs e) {
            base.OnEnter(e);
            // Any text that parses to 0, such as "0.00", is cleared so typing starts fresh. The
            // clearing goes through OnTextChanged like any other edit.
            if (_Value == 0) {
                Text = "";
            }
        }

        protected override void OnLeave(EventArgs e) {
            base.OnLeave(e);

            // Blank or too-small input becomes the minimum. For example, with minimum 0 a cleared
            // box gets "0" on leave.
            if (String.IsNullOrWhiteSpace(base.Text) || _Value < _MinimumValue) {
                _Value = _MinimumValue;
            }
            else if (_Value > _MaximumValue) {
                _Value = _MaximumValue;
            }

            // Each _Value assignment rewrites Text and runs OnTextChanged again, so leaving can
            // raise _OnValueChanged.
            _Value = Math.Round(_Value, GetNumberOfDigitsAfterDecimal(_DecimalPlacesMode));
        }

        protected override void OnTextChanged(EventArgs e) {
            base.OnTextChanged(e);

            // Trace for a keystroke that goes past the maximum: assigning m_OldText re-enters this
            // method, which finds the old text in range and sets normal colors. Back here, the
            // warning colors are applied last. The texts now match, so no value-changed event
            // fires.
            if (_Value > _MaximumValue || _Value < _MinimumValue) {
                Text = m_OldText;
                BackColor = SystemColors.Info;
                ForeColor = Color.Red;
            }
            else {
                BackColor = SystemColors.Window;
                ForeColor = SystemColors.WindowText;
            }

            // Fires only when the text differs from the last recorded text, so rewrites that give
            // the same string do not raise the event.
            if (String.Compare(m_OldText, Text) != 0) {
                m_OldText = Text;
                if (_OnValueChanged != null) {
                    _OnValueChanged(this, _Value);
                }
            }
        }

        /// <summary>
        /// A content type missing from the switch gives 0 digits.
        /// </summary>
        private int GetNumberOfDigitsAfterDecimal(enDecimalPlacesMode decimalPlacesMode = enDecimalPlacesMode.System) {
            var numDP = 0;

            if (decimalPlacesMode == enDecimalPlacesMode.System) {
                switch (_NumericContentType) {
                    case enDecimalContentType.Amount:
                        numDP = CLocale.DigitsAfterDecimalInAmount;
                        break;
                    case enDecimalContentType.Quantity:
                        numDP = CLocale.DigitsAfterDecimalInQuantity;
                        break;
                    case enDecimalContentType.Default:
                        numDP = CLocale.DigitsAfterDecimalInNumber;
                        break;
                }
            }
            else {
                numDP = m_DecimalPlaces;
            }

            return numDP;
        }
    }
}
