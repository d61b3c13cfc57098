/*
 * Builds a form field from a caption label, a multiline text box and a red asterisk, and keeps the
 * box's input in line with a content type. Setting _ValueType creates a validator, and every later
 * change to length limits or character sets is pushed into it by SetValidatorProperties.
 * Keystrokes are filtered in txtValue_KeyPress before they reach the box, and Evaluate runs the
 * validator on the whole text. The control's height is recomputed from the caption and the line
 * count whenever a part resizes. Text box events are passed on through the underscore-prefixed
 * events, and the on-screen keyboard is shown on entry or click and hidden on leave.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using ElteRio.Common;

namespace ElteRio.Windows
{
    public partial class MultilineField : UserControl, IControlValidator
    {
        /// <summary>
        /// Receives the field and the text box's full text after a change.
        /// </summary>
        public delegate void ValueChanged(MultilineField _Field, string _NewValue);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Version m_Version = new Version(1, 0, 0, 0);

        #region --------------- Event handlers ...

        /// <summary>
        /// Raised from txtValue_TextChanged after the Text-type completion step, with txtValue.Text
        /// as the value.
        /// </summary>
        public event ValueChanged _OnValueChanged;
        /// <summary>
        /// Raised inside a finally after OnKeyDown, so it still fires if a KeyDown handler throws;
        /// the sender is the text box, not this control.
        /// </summary>
        public event KeyEventHandler _OnKeyDown;
        public event KeyEventHandler _OnKeyUp;
        /// <summary>
        /// _OnEnter and _OnLeave also pass the text box as sender; _OnLeave fires after the
        /// keyboard is hidden.
        /// </summary>
        public event EventHandler _OnEnter;
        public event EventHandler _OnLeave;

        #endregion

        #region ----------------- Properties ...

        [Browsable(true)]
        [ReadOnly(true)]
        public Version Version { get { return m_Version; } }

        /// <summary>
        /// Read only by _LabelText; changing it does not re-translate text already in the caption.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool m_TranslationEnabled = true;
        [DefaultValue(true)]
        public bool _TranslationEnabled
        {
            get { return m_TranslationEnabled; }
            set { m_TranslationEnabled = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool m_ShowOnScreenKeyboard = false;
        /// <summary>
        /// The setter calls ShowOnScreenKeyboard at once, which acts only if the text box is
        /// active; setting false does not hide a keyboard already shown.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(false)]
        public bool _ShowOnScreenKeyboard
        {
            get { return m_ShowOnScreenKeyboard; }
            set { m_ShowOnScreenKeyboard = value; ShowOnScreenKeyboard(); }
        }

        /// <summary>
        /// Hides the base member, so the child controls are updated only when the call goes through
        /// a MultilineField reference.
        /// </summary>
        new public bool Enabled
        {
            get { return base.Enabled; }
            set
            {
                base.Enabled = value;
                if (this.lblCaption != null) this.lblCaption.Enabled = value;
                if (this.txtValue != null) this.txtValue.Enabled = value;
                if (this.lblMandatorySymbol != null) this.lblMandatorySymbol.Enabled = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_LabelText = "Caption";
        /// <summary>
        /// Stores the untranslated key; with translation on, both getter and setter map it through
        /// CLocale, and a null key becomes "Caption".
        /// </summary>
        [Browsable(true)]
        [ReadOnly(false)]
        public string _LabelText
        {
            get
            {
                if (this._TranslationEnabled == true) return CLocale.GetTextByName(m_LabelText ?? "Caption");
                return m_LabelText;
            }
            // The else pairs with the translation test, so nothing is written when lblCaption is
            // null.
            set { m_LabelText = value; if (this.lblCaption != null) if (this._TranslationEnabled == true) this.lblCaption.Text = CLocale.GetTextByName(value ?? "Caption"); else this.lblCaption.Text = value; }
        }

        [ReadOnly(true)]
        public string _LabelDisplayText
        {
            // Reads what the label actually shows, which can differ from _LabelText after
            // translation is toggled.
            get { return (this.lblCaption != null ? this.lblCaption.Text : ""); }
        }

        /// <summary>
        /// Matches the designer's caption colour of 92,92,92; the setter is private, so only this
        /// class can change it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Color m_LabelForeColor = System.Drawing.ColorTranslator.FromHtml("#5C5C5C");
        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(typeof(Color), "#5C5C5C")]
        public Color _LabelForeColor
        {
            get { return m_LabelForeColor; }
            private set { m_LabelForeColor = value; this.lblCaption.ForeColor = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool m_Mandatory = false;
        [Browsable(true)]
        [ReadOnly(false)]
        public bool _Mandatory
        {
            get { return m_Mandatory; }
            // Turning this on raises a zero minimum length to 1 so MustHaveValue becomes true;
            // turning it off leaves the minimum as it was. Example: min 0, set true gives min 1;
            // set false afterwards keeps min 1 and MustHaveValue stays true.
            set { m_Mandatory = value; this.lblMandatorySymbol.Visible = value; this.m_ValueMinLength = (value && (this.m_ValueMinLength <= 0) ? 1 : this.m_ValueMinLength); this.SetValidatorProperties(); }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string m_Value = "";
        [Browsable(true)]
        [ReadOnly(false)]
        public string _Value
        {
            // The text box is the real store; m_Value only caches the last value read or written.
            get { this.m_Value = this.txtValue.Text; return this.m_Value; }
            // Null and empty both end up as "".
            set { if (String.IsNullOrEmpty(value) == true) this.txtValue.Text = this.m_Value = ""; else this.txtValue.Text = this.m_Value = value; }
        }

        /// <summary>
        /// Stays null until _ValueType is assigned; until then SetValidatorProperties does nothing
        /// and Evaluate returns true.
        /// </summary>
        IValidator m_Validator;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        enTextBoxContentType m_ValueType = enTextBoxContentType.Text;
        [Browsable(true)]
        [ReadOnly(false)]
        public enTextBoxContentType _ValueType
        {
            get { return this.m_ValueType; }
            set
            {
                // Cleared first so leaving the Password type removes the masking.
                this.txtValue.PasswordChar = '\0';
                this.m_ValueType = value;
                // A fresh validator replaces the old one; the stored limits and character sets are
                // copied into it by the call at the end of this setter.
                this.m_Validator = CValidator.CreateValidator(value);
                // For text and numeric types the box takes the new validator's own MaxLength, read
                // before SetValidatorProperties overwrites that validator value with
                // m_ValueMaxLength.
                if ((value == enTextBoxContentType.Text) || (value == enTextBoxContentType.Byte) || (value == enTextBoxContentType.SByte) || (value == enTextBoxContentType.Int16) || (value == enTextBoxContentType.UInt16) || (value == enTextBoxContentType.Int32) || (value == enTextBoxContentType.UInt32) || (value == enTextBoxContentType.Int64) || (value == enTextBoxContentType.UInt64) || (value == enTextBoxContentType.Float) || (value == enTextBoxContentType.Double) || (value == enTextBoxContentType.Decimal)) this.txtValue.MaxLength = this.m_Validator.MaxLength;
                else if (value == enTextBoxContentType.Password) { this.txtValue.PasswordChar = '*'; this.txtValue.MaxLength = 32; }
                else if (value == enTextBoxContentType.AllowedChars) { if (String.IsNullOrEmpty(this.m_AllowedCahracters) == true) this.m_AllowedCahracters = "0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ"; }
                else if (value == enTextBoxContentType.NotAllowedChars) { if (String.IsNullOrEmpty(this.m_NotAllowedCahracters) == true) this.m_NotAllowedCahracters = "'\\;:~`\""; }
                // Reapplies min/max length and character sets to the new validator.
                this.SetValidatorProperties();
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Color m_ValueForeColor = SystemColors.ControlText;
        [Browsable(true)]
        [ReadOnly(false)]
        public Color _ValueForeColor
        {
            get { return m_ValueForeColor; }
            // Also applied straight to the text box.
            set { m_ValueForeColor = value; this.txtValue.ForeColor = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int m_ValueMinLength = 0;
        [Browsable(true)]
        [ReadOnly(false)]
        public int _ValueMinLength
        {
            get { return m_ValueMinLength; }
            // A negative value shows an error and keeps the old minimum. The asterisk follows min
            // > 0, not _Mandatory: with _Mandatory true, setting 0 hides the asterisk and clears
            // MustHaveValue while m_Mandatory stays true.
            set { if (value < 0) this.ShowInvalidPropertyValueError(); else { this.m_ValueMinLength = value; this.lblMandatorySymbol.Visible = value > 0; } this.SetValidatorProperties(); }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int m_ValueMaxLength = 100;
        [Browsable(true)]
        [ReadOnly(false)]
        public int _ValueMaxLength
        {
            get { return m_ValueMaxLength; }
            // Also limits typing in the box; a negative value leaves both limits unchanged.
            set { if (value < 0) this.ShowInvalidPropertyValueError(); else { this.m_ValueMaxLength = value; this.txtValue.MaxLength = value; } this.SetValidatorProperties(); }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string m_AllowedCahracters = "";
        [Browsable(true)]
        [ReadOnly(false)]
        public string _AllowedCahracters
        {
            get { return this.m_AllowedCahracters; }
            // Used by KeyPress for the AllowedChars type and copied into the validator.
            set { this.m_AllowedCahracters = value; this.SetValidatorProperties(); }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string m_NotAllowedCahracters = "";
        [Browsable(true)]
        [ReadOnly(false)]
        public string _NotAllowedCahracters
        {
            get { return this.m_NotAllowedCahracters; }
            // Used by KeyPress for the NotAllowedChars type and copied into the validator.
            set { this.m_NotAllowedCahracters = value; this.SetValidatorProperties(); }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_ReadOnly = false;
        [Browsable(true)]
        [ReadOnly(false)]
        public bool _ReadOnly
        {
            get { return m_ReadOnly; }
            set
            {
                this.m_ReadOnly = value;
                if (this.txtValue != null)
                {
                    this.txtValue.ReadOnly = value;
                    // Removes both this control and the box from the tab order while read-only.
                    this.TabStop = !value;
                    this.txtValue.TabStop = !value;
                    // Keeps the window background instead of the read-only look.
                    this.txtValue.BackColor = System.Drawing.SystemColors.Window;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_LineCount = 2;
        /// <summary>
        /// Number of text rows the height is sized for; values below 1 are ignored without notice.
        /// </summary>
        [Browsable(true)]
        [ReadOnly(false)]
        public int _LineCount
        {
            get { return m_LineCount; }
            set
            {
                if (value >= 1)
                {
                    m_LineCount = value;
                    AdjustSize();
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_TextBeforeChange = "";
        /// <summary>
        /// Snapshot of the box's text taken at each KeyPress, read by TextChanged through the
        /// field.
        /// </summary>
        [Browsable(false)]
        private string TextBeforeChange
        {
            get { return this.m_TextBeforeChange; }
            set { this.m_TextBeforeChange = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_TextAfterChange = "";
        /// <summary>
        /// Set to the box's text on every TextChanged.
        /// </summary>
        [Browsable(false)]
        public string TextAfterChange
        {
            get { return this.m_TextAfterChange; }
            set { this.m_TextAfterChange = value; }
        }

        #endregion

        #region ------------------ Methods ...

        /// <summary>
        /// Leaves m_Validator null; it is created only when _ValueType is assigned.
        /// </summary>
        public MultilineField()
        {
            InitializeComponent();
        }

        // Under Mono a fixed-height table row sets the height back, which would raise
        // OnSizeChanged again without end: one adjustment at a time.
        private bool m_AdjustingSize;
        private void AdjustSize()
        {
            if (m_AdjustingSize) return;
            m_AdjustingSize = true;
            // The finally clears the flag even if sizing throws, so later adjustments are not
            // blocked.
            try { AdjustSizeOnce(); } finally { m_AdjustingSize = false; }
        }
        private void AdjustSizeOnce()
        {
            // Row 0 is resized to the caption so the text box gets the rest of the height.
            this.tblMain.RowStyles[0].Height = lblCaption.PreferredHeight;
            // Only the height changes. Example: Padding 0, caption 13, box preferred height 20,
            // two lines gives 13 + 20 * 2 = 53; Padding 2 on every side adds (2 + 2) * 2 = 8 more.
            this.Height = this.Padding.Top * 2 + this.Padding.Bottom * 2 + lblCaption.PreferredHeight + txtValue.PreferredHeight * m_LineCount;
        }

        /// <summary>
        /// Setting Height inside AdjustSize re-enters here; the nested call skips adjusting but
        /// still calls base, so SizeChanged can be raised for both the inner and the outer change.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            AdjustSize();
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// A caption resize, such as after a font or text change, alters the height it needs.
        /// </summary>
        private void lblCaption_SizeChanged(object sender, EventArgs e)
        {
            AdjustSize();
        }

        private void txtValue_SizeChanged(object sender, EventArgs e)
        {
            AdjustSize();
        }

        private void txtValue_KeyDown(object sender, KeyEventArgs e)
        {
            // Raises this control's own KeyDown before the caret position is saved.
            try { this.OnKeyDown(e); m_CaretLastPosition = txtValue.SelectionStart; }
            finally { if (this._OnKeyDown != null) this._OnKeyDown(sender, e); }
        }

        int m_CaretLastPosition = 0;
        private void txtValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Saved so TextChanged can tell whether the box was empty before this key.
            m_TextBeforeChange = txtValue.Text;
            char _KeyChar = e.KeyChar;
            if (this.m_ValueType == enTextBoxContentType.Boolean)
            {
                // At caret position 0, t or f replaces the whole text with the full word in the
                // typed case, e.g. 'T' gives "True" and 'f' gives "false"; the key itself is then
                // swallowed.
                if ((txtValue.SelectionStart == 0) && ((_KeyChar == 't') || (_KeyChar == 'T') | (_KeyChar == 'f') || (_KeyChar == 'F')))
                {
                    if ((_KeyChar == 't') || (_KeyChar == 'T')) txtValue.Text = _KeyChar.ToString() + "rue";
                    else txtValue.Text = _KeyChar.ToString() + "alse";
                    e.Handled = true;
                    return;
                }
                // Letters, symbols and punctuation are swallowed for Boolean; other characters
                // pass through.
                if ((Char.IsLetter(_KeyChar) == true) || (Char.IsSymbol(_KeyChar) == true) || (Char.IsSurrogate(_KeyChar) == true) || (Char.IsPunctuation(_KeyChar) == true) || (_KeyChar.IsSpecial() == true)) { e.Handled = true; return; }
            }
            // Signed integers: no decimal point, and a sign only while the box is empty, wherever
            // the caret is.
            if ((this.m_ValueType == enTextBoxContentType.SByte) || (this.m_ValueType == enTextBoxContentType.Int16) || (this.m_ValueType == enTextBoxContentType.Int32) || (this.m_ValueType == enTextBoxContentType.Int64))
            {
                if (_KeyChar == '.') { e.Handled = true; return; }
                if ((_KeyChar == '+') || (_KeyChar == '-')) { if (txtValue.Text.Length > 0) e.Handled = true; return; }
                // The text box has just typed 'x' blocked here: e.Handled = true stops a character
                // from reaching the box.
                if ((Char.IsLetter(_KeyChar) == true) || (Char.IsSymbol(_KeyChar) == true) || (Char.IsSurrogate(_KeyChar) == true) || (Char.IsPunctuation(_KeyChar) == true) || (_KeyChar.IsSpecial() == true)) { e.Handled = true; return; }
                // A digit is kept only if the current text with the selection replaced by that
                // digit at the caret still validates.
                if (Char.IsDigit(_KeyChar) == true)
                { string _ErrorMessage = ""; if (this.m_Validator.Validate(txtValue.Text.Remove(txtValue.SelectionStart, txtValue.SelectionLength).Insert(txtValue.SelectionStart, _KeyChar.ToString()), out _ErrorMessage) == false) e.Handled = true; return; }
            }
            // Unsigned integers refuse the point and both signs outright.
            if ((this.m_ValueType == enTextBoxContentType.Byte) || (this.m_ValueType == enTextBoxContentType.UInt16) || (this.m_ValueType == enTextBoxContentType.UInt32) || (this.m_ValueType == enTextBoxContentType.UInt64))
            {
                if ((_KeyChar == '.') || (_KeyChar == '+') || (_KeyChar == '-')) { e.Handled = true; return; }
                if ((Char.IsLetter(_KeyChar) == true) || (Char.IsSymbol(_KeyChar) == true) || (Char.IsSurrogate(_KeyChar) == true) || (Char.IsPunctuation(_KeyChar) == true) || (_KeyChar.IsSpecial() == true)) { e.Handled = true; return; }
                if (Char.IsDigit(_KeyChar) == true)
                { string _ErrorMessage = ""; if (this.m_Validator.Validate(txtValue.Text.Remove(txtValue.SelectionStart, txtValue.SelectionLength).Insert(txtValue.SelectionStart, _KeyChar.ToString()), out _ErrorMessage) == false) e.Handled = true; return; }
            }
            // Floating types accept '.' as the only separator, at most once; the first '.' is let
            // through without validation.
            if ((this.m_ValueType == enTextBoxContentType.Float) || (this.m_ValueType == enTextBoxContentType.Double) || (this.m_ValueType == enTextBoxContentType.Decimal))
            {
                if ((_KeyChar == '+') || (_KeyChar == '-')) { if (txtValue.Text.Length > 0) e.Handled = true; return; }
                if (_KeyChar == '.')
                {
                    if (txtValue.Text.Contains(".") == true) { e.Handled = true; return; }
                    else if (txtValue.Text.Contains(".") == false) return;
                }
                if ((Char.IsLetter(_KeyChar) == true) || (Char.IsSymbol(_KeyChar) == true) || (Char.IsSurrogate(_KeyChar) == true) || (Char.IsPunctuation(_KeyChar) == true) || (_KeyChar.IsSpecial() == true)) { e.Handled = true; return; }
                if (Char.IsDigit(_KeyChar) == true)
                { string _ErrorMessage = ""; if (this.m_Validator.Validate(txtValue.Text.Remove(txtValue.SelectionStart, txtValue.SelectionLength).Insert(txtValue.SelectionStart, _KeyChar.ToString()), out _ErrorMessage) == false) e.Handled = true; return; }
            }
            // These letter-class checks let control characters through, so editing keys such as
            // backspace still work.
            if (this.m_ValueType == enTextBoxContentType.Alphabets) { if ((Char.IsLetter(_KeyChar) == false) && (Char.IsControl(_KeyChar) == false)) e.Handled = true; return; }
            if (this.m_ValueType == enTextBoxContentType.UppercaseChars) { if ((Char.IsUpper(_KeyChar) == false) && (Char.IsControl(_KeyChar) == false)) e.Handled = true; return; }
            if (this.m_ValueType == enTextBoxContentType.LowercaseChars) { if ((Char.IsLower(_KeyChar) == false) && (Char.IsControl(_KeyChar) == false)) e.Handled = true; return; }
            if (this.m_ValueType == enTextBoxContentType.AlphaNumeric) { if ((Char.IsLetter(_KeyChar) == false) && (Char.IsDigit(_KeyChar) == false) && (Char.IsControl(_KeyChar) == false)) e.Handled = true; return; }
            // No exception for control characters here, so only characters in the list are
            // accepted.
            if (this.m_ValueType == enTextBoxContentType.AllowedChars) { if (this._AllowedCahracters.IndexOf(_KeyChar) < 0) e.Handled = true; return; }
            // Any character found in the list is swallowed; all others pass. Types with no branch,
            // such as Text and Password, are not filtered.
            if (this.m_ValueType == enTextBoxContentType.NotAllowedChars) { if (this._NotAllowedCahracters.IndexOf(_KeyChar) >= 0) e.Handled = true; return; }
        }

        private void txtValue_KeyUp(object sender, KeyEventArgs e)
        {
            // Mirrors txtValue_KeyDown: own KeyUp first, then _OnKeyUp in a finally.
            try { this.OnKeyUp(e); }
            finally { if (this._OnKeyUp != null) this._OnKeyUp(sender, e); }
        }

        private void txtValue_TextChanged(object sender, EventArgs e)
        {
            // Recorded before the completion step below, which may change the text again.
            this.TextAfterChange = txtValue.Text;
            if (this.m_ValueType == enTextBoxContentType.Text)
            {
                // Reads and writes this control's own Text property, not txtValue.Text, and
                // completes only when the box was empty at the last KeyPress.
                if ((String.Compare("t", this.Text, true) == 0) && (this.m_TextBeforeChange.Length == 0))
                    this.Text = this.Text + "rue";
                else if ((String.Compare("f", this.Text, true) == 0) && (this.m_TextBeforeChange.Length == 0))
                    this.Text = this.Text + "alse";
            }
            // Fires for every change, including ones made through _Value.
            if (this._OnValueChanged != null) this._OnValueChanged(this, txtValue.Text);
        }

        /// <summary>
        /// Setting ActiveControl as well lets ShowOnScreenKeyboard's active-control check pass.
        /// </summary>
        new public void Focus()
        {
            txtValue.Focus();
            this.ActiveControl = txtValue;
        }

        private void txtValue_Click(object sender, EventArgs e)
        {
            // A click on an already focused box shows the keyboard again.
            if (this._ShowOnScreenKeyboard == true) ShowOnScreenKeyboard();
        }

        private void txtValue_Enter(object sender, EventArgs e)
        {
            if (this._ShowOnScreenKeyboard == true) ShowOnScreenKeyboard();
            if (this._OnEnter != null) this._OnEnter(sender, e);
        }

        private void txtValue_Leave(object sender, EventArgs e)
        {
            // Hides the keyboard even when _ShowOnScreenKeyboard is false.
            HideOnScreenKeyboard();
            if (this._OnLeave != null) this._OnLeave(sender, e);
        }

        /// <summary>
        /// Validates the whole current text; the validator's message is discarded and only the
        /// result is returned.
        /// </summary>
        public bool Evaluate(bool ShowErrorMessage = false)
        {
            bool _Result = true;
            if (this.m_Validator != null)
            {
                string _ErrorMessage = "";
                _Result = this.m_Validator.Validate(this.txtValue.Text, out _ErrorMessage);
            }
            return _Result;
        }

        /// <summary>
        /// Called after each change to type, limits or character sets; MustHaveValue is derived
        /// from the minimum length, not from _Mandatory.
        /// </summary>
        private void SetValidatorProperties()
        {
            if (this.m_Validator != null)
            {
                this.m_Validator.MinLength = this.m_ValueMinLength;
                this.m_Validator.MaxLength = this.m_ValueMaxLength;
                this.m_Validator.MustHaveValue = (this.m_ValueMinLength > 0);
                this.m_Validator.AllowedChars = this.m_AllowedCahracters;
                this.m_Validator.NotAllowedChars = this.m_NotAllowedCahracters;
            }
        }

        private void ShowInvalidPropertyValueError()
        {
            // Modal; the setter that calls it keeps the previous value.
            MessageBox.Show("Invalid value for the property.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #region ----------------- Support to show OSK (on screen keyboard) ...

        private void ShowOnScreenKeyboard()
        {
            // Shows only when the box exists, is the active control and the flag is on.
            if ((this.txtValue != null) && (this.ActiveControl == this.txtValue) && (this.m_ShowOnScreenKeyboard == true)) OnScreenKeyboard.ShowOnScreenKeyboard();
        }

        private void HideOnScreenKeyboard()
        {
            OnScreenKeyboard.HideOnScreenKeyboard();
        }

        #endregion

        #endregion
    }
}
