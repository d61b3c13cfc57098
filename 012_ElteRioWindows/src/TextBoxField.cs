/*
 * A captioned single-line input field: a caption label sits above a text box, and a red asterisk
 * beside the box marks required input. Property setters keep the child controls and an IValidator
 * in step. _ValueType builds a new validator through CValidator and sets the box limits, and each
 * length, mandatory or character-set setter ends in SetValidatorProperties, which copies the
 * field's limits onto that validator. While the user types, txtValue_KeyPress filters each key by
 * content type, for numbers asking the validator whether the text with the key inserted would
 * still pass, then relays the key to _OnKeyPress subscribers. Evaluate checks the whole text
 * later, and AdjustSize keeps the height fitted to the caption and box.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ElteRio.Windows
{
    /// <summary>
    /// The designer's default event is _OnValueChanged, which txtValue_TextChanged raises after
    /// every text change.
    /// </summary>
    [DefaultEvent("_OnValueChanged")]
    public class TextBoxField : UserControl, IControlValidator
    {
        #region Private member variables

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Version m_Version = new Version(1, 0, 0, 0);

        /// <summary>
        /// When true, caption text passes through CLocale.GetTextByName before it is shown or read
        /// back.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_TranslationEnabled = true;

        /// <summary>
        /// Holds the caption as it was set, before translation. lblCaption shows the translated
        /// form.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_LabelText = "Caption";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Color m_LabelForeColor = ColorTranslator.FromHtml("#5C5C5C");

        /// <summary>
        /// A cache of the box text. The _Value getter refreshes it on each read, so txtValue.Text
        /// is the source of truth.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_Value = "";

        /// <summary>
        /// Picks the branch of the KeyPress filter. The default Text has no case there, so any key
        /// passes.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private enTextBoxContentType m_ValueType = enTextBoxContentType.Text;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Color m_ValueForeColor = SystemColors.ControlText;

        /// <summary>
        /// Copied to the validator. It reaches txtValue.MaxLength only when _ValueMaxLength itself
        /// is set.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_ValueMaxLength = 100;

        /// <summary>
        /// A value above 0 turns on MustHaveValue in the validator.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_ValueMinLength = 0;

        /// <summary>
        /// Consulted by KeyPress for the AllowedChars types. _ValueType fills it with a default set
        /// when it is empty.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_AllowedCahracters = "";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_NotAllowedCahracters = "";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_Mandatory = false;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_ReadOnly = false;

        /// <summary>
        /// A snapshot taken when _BorderBottom is turned on and restored when it is turned off.
        /// </summary>
        private Size _originalSize = new Size(0, 0);
        private Padding _originalPadding = new Padding(0);

        /// <summary>
        /// Text as it was before the current key press. The Boolean completion in TextChanged
        /// checks whether it was empty.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_TextBeforeChange = "";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_TextAfterChange = "";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isInputTranslateable = true;
        #endregion

        #region Public constructors

        /// <summary>
        /// The validator stays null until _ValueType is set, so until then Evaluate returns true
        /// and SetValidatorProperties does nothing.
        /// </summary>
        public TextBoxField()
        {
            InitializeComponent();
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_BorderBottom = false;

        #endregion

        #region Public properties

        [Browsable(true), ReadOnly(true)]
        public Version Version
        {
            get
            {
                return m_Version;
            }
        }

        [DefaultValue(true)]
        public bool _TranslationEnabled
        {
            get
            {
                return m_TranslationEnabled;
            }
            set
            {
                m_TranslationEnabled = value;
            }
        }

        /// <summary>
        /// Declared with new, so the change reaches the child controls only when set through a
        /// TextBoxField reference. Through a Control reference, only base.Enabled changes.
        /// </summary>
        public new bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
                if (lblCaption != null)
                    lblCaption.Enabled = value;
                if (txtValue != null)
                    txtValue.Enabled = value;
                if (lblMandatorySymbol != null)
                    lblMandatorySymbol.Enabled = value;
            }
        }

        [Browsable(true), ReadOnly(false)]
        public string _LabelText
        {
            get
            {
                // The getter translates on every read, so with translation on, reading back
                // returns the translated text, not the stored key. A null caption falls back to
                // "Caption".
                if (_TranslationEnabled)
                    return ElteRio.Common.CLocale.GetTextByName(m_LabelText ?? "Caption");
                return m_LabelText;
            }
            set
            {
                m_LabelText = value;
                if (lblCaption != null)
                {
                    if (_TranslationEnabled)
                        lblCaption.Text = ElteRio.Common.CLocale.GetTextByName(value ?? "Caption");
                    else
                        lblCaption.Text = value;
                }
            }
        }

        /// <summary>
        /// Returns exactly what the label currently shows, translated or not, or "" if there is no
        /// label.
        /// </summary>
        [ReadOnly(true)]
        public string _LabelDisplayText
        {
            get
            {
                if (lblCaption != null)
                    return lblCaption.Text;
                return "";
            }
        }

        [Browsable(true), ReadOnly(false)]
        [DefaultValue(typeof(Color), "#5C5C5C")]
        public Color _LabelForeColor
        {
            get
            {
                return m_LabelForeColor;
            }
            // The setter is private, so outside code can read the colour but not change it.
            private set
            {
                m_LabelForeColor = value;
                lblCaption.ForeColor = value;
            }
        }

        [Browsable(true), ReadOnly(false)]
        public bool _Mandatory
        {
            get
            {
                return m_Mandatory;
            }
            set
            {
                m_Mandatory = value;
                // Clearing _Mandatory hides the asterisk even when _ValueMinLength is still above
                // 0.
                lblMandatorySymbol.Visible = value;
                // Mandatory needs at least one character, so a minimum of 0 or less becomes 1 and
                // a larger minimum stays. Clearing _Mandatory leaves the minimum as it is. The
                // validator is given the new minimum at once.
                m_ValueMinLength = value == true && m_ValueMinLength <= 0 ? 1 : m_ValueMinLength;
                SetValidatorProperties();
            }
        }

        [Browsable(true), ReadOnly(false)]
        public string _Value
        {
            get
            {
                // Reads straight from the text box so that typed text is returned, not the last
                // value assigned.
                m_Value = txtValue.Text;
                return m_Value;
            }
            set
            {
                // Null and empty both become "", so the box never receives null. Assigning Text
                // raises TextChanged and therefore _OnValueChanged.
                if (String.IsNullOrEmpty(value))
                {
                    txtValue.Text = m_Value = "";
                }
                else
                {
                    txtValue.Text = m_Value = value;
                }
            }
        }

        [Browsable(true), ReadOnly(false)]
        public enTextBoxContentType _ValueType
        {
            get
            {
                return m_ValueType;
            }
            set
            {
                // The password mask is cleared first, so switching away from Password shows plain
                // text again.
                txtValue.PasswordChar = '\0';
                m_ValueType = value;

                // Replaces any earlier validator. Its limits come from the SetValidatorProperties
                // call at the end of this setter.
                m_Validator = CValidator.CreateValidator(value);

                if (
                    value == enTextBoxContentType.Text ||
                    value == enTextBoxContentType.Byte ||
                    value == enTextBoxContentType.SByte ||
                    value == enTextBoxContentType.Int16 ||
                    value == enTextBoxContentType.UInt16 ||
                    value == enTextBoxContentType.Int32 ||
                    value == enTextBoxContentType.UInt32 ||
                    value == enTextBoxContentType.Int64 ||
                    value == enTextBoxContentType.UInt64 ||
                    value == enTextBoxContentType.Float ||
                    value == enTextBoxContentType.Double ||
                    value == enTextBoxContentType.Decimal
                )
                {
                    // The box limit is taken from the new validator's own default before
                    // SetValidatorProperties overwrites the validator's MaxLength with
                    // m_ValueMaxLength. Types not listed here and not handled below, such as
                    // Boolean, leave the box limit unchanged.
                    txtValue.MaxLength = m_Validator.MaxLength;
                }
                else
                    if (value == enTextBoxContentType.Password)
                {
                    // Password masks each character with '*' and caps input at 32 characters.
                    txtValue.PasswordChar = '*';
                    txtValue.MaxLength = 32;
                }
                else
                        if (value == enTextBoxContentType.AllowedChars)
                {
                    // Supplies digits plus upper- and lowercase ASCII letters only when no set was
                    // given. A set assigned earlier is kept.
                    if (String.IsNullOrEmpty(m_AllowedCahracters))
                        m_AllowedCahracters = "0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";
                }
                else
                            if (value == enTextBoxContentType.NotAllowedChars)
                {
                    // The default blocked set is quote, backslash, semicolon, colon, tilde,
                    // backtick and double quote. As with the allowed set, an existing set is kept.
                    if (String.IsNullOrEmpty(m_NotAllowedCahracters))
                        m_NotAllowedCahracters = "'\\;:~`\"";
                }
                SetValidatorProperties();
            }
        }


        [Browsable(true), ReadOnly(false)]
        public Color _ValueForeColor
        {
            get
            {
                return m_ValueForeColor;
            }
            set
            {
                m_ValueForeColor = value;
                txtValue.ForeColor = value;
            }
        }

        [Browsable(true), ReadOnly(false)]
        public int _ValueMinLength
        {
            get
            {
                return m_ValueMinLength;
            }
            set
            {
                // A negative value shows an error box and keeps the old minimum, but the validator
                // is still refreshed.
                if (value < 0)
                    ShowInvalidPropertyValueError();
                else
                {
                    m_ValueMinLength = value;
                    // The asterisk follows the minimum alone. For example, a minimum of 3 shows
                    // it, and setting 0 hides it even while _Mandatory is true.
                    lblMandatorySymbol.Visible = value > 0;
                }
                SetValidatorProperties();
            }
        }

        [Browsable(true), ReadOnly(false)]
        public int _ValueMaxLength
        {
            get
            {
                return m_ValueMaxLength;
            }
            set
            {
                // A negative value is rejected with the same error box, and the previous limit
                // stays.
                if (value < 0)
                    ShowInvalidPropertyValueError();
                else
                {
                    m_ValueMaxLength = value;
                    // Unlike _ValueType, this writes the limit straight to the box, so typing
                    // stops at this length.
                    txtValue.MaxLength = value;
                }
                SetValidatorProperties();
            }
        }

        [Browsable(true), ReadOnly(false)]
        public string _AllowedCahracters
        {
            get
            {
                return m_AllowedCahracters;
            }
            set
            {
                // KeyPress reads this set through the property, so a change applies from the next
                // key. It must not be null while an AllowedChars type is active, because KeyPress
                // calls IndexOf on it.
                m_AllowedCahracters = value;
                SetValidatorProperties();
            }
        }

        [Browsable(true), ReadOnly(false)]
        public string _NotAllowedCahracters
        {
            get
            {
                return m_NotAllowedCahracters;
            }
            set
            {
                // Read by KeyPress for the NotAllowedChars types, with the same non-null
                // requirement.
                m_NotAllowedCahracters = value;
                SetValidatorProperties();
            }
        }

        [Browsable(true), ReadOnly(false)]
        public bool _ReadOnly
        {
            get
            {
                return m_ReadOnly;
            }
            set
            {
                m_ReadOnly = value;
                if (txtValue != null)
                {
                    // Both this control and the inner box leave the tab order while read-only.
                    txtValue.ReadOnly = value;
                    this.TabStop = !value;
                    txtValue.TabStop = !value;
                    // Keeps the normal input background instead of the grey a read-only TextBox
                    // gets by default.
                    txtValue.BackColor = SystemColors.Window;
                }
            }
        }

        [Browsable(false), ReadOnly(false)]
        public bool _BorderBottom
        {
            get
            {
                return m_BorderBottom;
            }
            set
            {
                m_BorderBottom = value;

                if (value)
                {
                    // Size and padding are captured before both grow by 2 pixels, which leaves
                    // room for the two lines OnPaint draws at the bottom.
                    _originalSize = new Size(this.Size.Width, this.Size.Height);
                    _originalPadding = new Padding(this.Padding.Left, this.Padding.Top, this.Padding.Right, this.Padding.Bottom);
                    this.Size = new Size(this.Size.Width, this.Size.Height + 2);
                    this.Padding = new Padding(this.Padding.Left, this.Padding.Top, this.Padding.Right, this.Padding.Bottom + 2);
                }
                else
                {
                    // Restores whatever was captured when the border was last turned on.
                    this.Size = _originalSize;
                    this.Padding = _originalPadding;
                }
                // Forces a repaint so the bottom lines appear or disappear at once.
                this.Invalidate();
            }
        }
        #endregion

        #region Protected methods

        [Browsable(false)]
        private string TextBeforeChange
        {
            get
            {
                return m_TextBeforeChange;
            }
            set
            {
                m_TextBeforeChange = value;
            }
        }

        [Browsable(false)]
        private string TextAfterChange
        {
            get
            {
                return m_TextAfterChange;
            }
            set
            {
                m_TextAfterChange = value;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (_BorderBottom)
            {
                // Draws an etched line across the bottom 2 pixel rows, from x=2 to Width-3: dark
                // grey one row above the bottom edge and white on the last row. With Height 36,
                // they go at y=34 and y=35.
                e.Graphics.DrawLine(Pens.DarkGray, new Point(2, this.Height - 2), new Point(this.Width - 3, this.Height - 2));
                e.Graphics.DrawLine(Pens.White, new Point(2, this.Height - 1), new Point(this.Width - 3, this.Height - 1));
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // The height is recomputed before the base call, so SizeChanged subscribers see the
            // adjusted height. The nested size change this causes is stopped by the guard in
            // AdjustSize.
            AdjustSize();
            base.OnSizeChanged(e);
        }


        /// <summary>
        /// This hides Control.Focus. It moves focus to the inner box, makes that box the active
        /// control and selects all of its text, so the next keystroke replaces the whole value.
        /// </summary>
        public void Focus()
        {
            txtValue.Focus();
            this.ActiveControl = txtValue;
            txtValue.SelectionStart = 0;
            txtValue.SelectionLength = txtValue.Text.Length;
        }

        // Under Mono a fixed-height table row sets the height back, which would raise
        // OnSizeChanged again without end: one adjustment at a time.
        private bool m_AdjustingSize;
        private void AdjustSize()
        {
            if (m_AdjustingSize) return;
            m_AdjustingSize = true;
            try { AdjustSizeOnce(); } finally { m_AdjustingSize = false; }
        }
        private void AdjustSizeOnce()
        {
            // The caption row takes the label's preferred height in place of the fixed 13 pixels
            // set in InitializeComponent.
            tblMain.RowStyles[0].Height = lblCaption.PreferredHeight;
            // Top and bottom padding each count twice, plus 2 pixels. With zero padding, a
            // 13-pixel caption and a 20-pixel box give 0+0+13+20+2 = 35.
            this.Height = this.Padding.Top * 2 + this.Padding.Bottom * 2 + lblCaption.PreferredHeight
                + txtValue.PreferredHeight + 2;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Caption and box size changes lead to the same height recalculation as resizing the
        /// control itself.
        /// </summary>
        private void lblCaption_SizeChanged(object sender, EventArgs e)
        {
            AdjustSize();
        }

        private void txtValue_SizeChanged(object sender, EventArgs e)
        {
            AdjustSize();
        }

        #region Events

        /// <summary>
        /// Raised with this control and the new box text after each text change, whether it comes
        /// from typing or from the _Value setter.
        /// </summary>
        public event ValueChanged _OnValueChanged;
        public event System.Windows.Forms.KeyEventHandler _OnKeyDown;
        public event System.Windows.Forms.KeyPressEventHandler _OnKeyPress;
        public event System.Windows.Forms.KeyEventHandler _OnKeyUp;

        #endregion

        #region Events for _Value Textbox


        /// <summary>
        /// Set on each KeyDown to where the caret was after the control's own key-down handling.
        /// </summary>
        private int m_CaretLastPosition = 0;
        private const int INFLATED_HEIGHT = 2;

        private void txtValue_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The key is first raised as this control's own KeyDown, then relayed to
                // _OnKeyDown in finally, so subscribers still get it if the first step throws.
                // Both see the same KeyEventArgs, so a change one makes to Handled is visible to
                // the other.
                this.OnKeyDown(e);
                m_CaretLastPosition = txtValue.SelectionStart;
            }
            finally
            {
                if (_OnKeyDown != null)
                {
                    _OnKeyDown(sender, e);
                }
            }
        }

        private void txtValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Taken before the key is applied. TextChanged compares against it to tell a first
            // letter from later typing.
            m_TextBeforeChange = txtValue.Text;

            char KeyCode = e.KeyChar;

            try
            {

                switch (m_ValueType)
                {
                    case enTextBoxContentType.Boolean:
                        // With the caret at the start, t or f replaces the whole text with the
                        // word, keeping the typed case: 'T' gives "True" and 'f' gives "false".
                        // The key is then marked handled so it is not inserted a second time.
                        if (txtValue.SelectionStart == 0)
                        {
                            if (KeyCode == 't' || KeyCode == 'T' || KeyCode == 'f' || KeyCode == 'F')
                            {
                                if (KeyCode == 't' || KeyCode == 'T')
                                {
                                    txtValue.Text = KeyCode + "rue";
                                }
                                else
                                {
                                    txtValue.Text = KeyCode + "alse";
                                }
                                e.Handled = true;
                                return;
                            }
                        }

                        // Other letters, symbols and punctuation are blocked, along with anything
                        // IsSpecial reports.
                        if (
                            char.IsLetter(KeyCode) || char.IsSymbol(KeyCode) || char.IsSurrogate(KeyCode) || char.IsPunctuation(KeyCode) || KeyCode.IsSpecial()
                           )
                        {
                            e.Handled = true;
                        }
                        break;
                    case enTextBoxContentType.SByte:
                    case enTextBoxContentType.Int16:
                    case enTextBoxContentType.Int32:
                    case enTextBoxContentType.Int64:
                        // Integer types take no decimal point. This check and the sign checks come
                        // before the general test because char.IsPunctuation is true for '.' and
                        // '-', and char.IsSymbol is true for '+'.
                        if (KeyCode == '.') { e.Handled = true; return; }
                        // A sign passes only when the box is empty, and without validation, so "-"
                        // alone can be typed. In "5", typing '-' is blocked wherever the caret is.
                        if (KeyCode == '+' || KeyCode == '-')
                        {
                            if (txtValue.Text.Length > 0)
                            { e.Handled = true; return; }
                            return;
                        }
                        if (
                            char.IsLetter(KeyCode) || char.IsSymbol(KeyCode) || char.IsSurrogate(KeyCode) || char.IsPunctuation(KeyCode) || KeyCode.IsSpecial()
                           )
                        {
                            e.Handled = true;
                            return;
                        }
                        else
                                if (char.IsDigit(KeyCode))
                        {
                            string ErrorMessage = "";
                            // The candidate is the current text with the selection replaced by the
                            // key at the caret. With "12" and the caret at 0, typing 3
                            // is checked as "312".
                            if (!m_Validator.Validate(txtValue.Text.Remove(txtValue.SelectionStart, txtValue.SelectionLength).Insert(txtValue.SelectionStart, KeyCode.ToString()), out ErrorMessage))
                            {
                                e.Handled = true;
                            }
                        }
                        break;
                    case enTextBoxContentType.Byte:
                    case enTextBoxContentType.UInt16:
                    case enTextBoxContentType.UInt32:
                    case enTextBoxContentType.UInt64:
                        // Unsigned types block the decimal point and both signs outright.
                        if (KeyCode == '.' || KeyCode == '+' || KeyCode == '-') { e.Handled = true; return; }

                        if (
                            char.IsLetter(KeyCode) || char.IsSymbol(KeyCode) || char.IsSurrogate(KeyCode) || char.IsPunctuation(KeyCode) || KeyCode.IsSpecial()
                           )
                        {
                            e.Handled = true;
                            return;
                        }
                        else
                                if (char.IsDigit(KeyCode))
                        {
                            string ErrorMessage = "";
                            // The candidate text is built the same way as for signed types and
                            // blocked if the validator rejects it.
                            if (!m_Validator.Validate(txtValue.Text.Remove(txtValue.SelectionStart, txtValue.SelectionLength).Insert(txtValue.SelectionStart, KeyCode.ToString()), out ErrorMessage))
                            {
                                e.Handled = true;
                            }
                        }

                        break;
                    case enTextBoxContentType.Float:
                    case enTextBoxContentType.Double:
                    case enTextBoxContentType.Decimal:
                        // Signs follow the integer rule: allowed only in an empty box.
                        if (KeyCode == '+' || KeyCode == '-')
                        {
                            if (txtValue.Text.Length > 0)
                            { e.Handled = true; return; }
                            return;
                        }
                        // A second decimal point is blocked. The first is let through without
                        // asking the validator.
                        if (KeyCode == '.' && (txtValue.Text.Contains(".")))
                        {
                            e.Handled = true;
                            return;
                        }
                        if (KeyCode == '.' && (!txtValue.Text.Contains(".")))
                        {
                            return;
                        }
                        if (
                            char.IsLetter(KeyCode) || char.IsSymbol(KeyCode) || char.IsSurrogate(KeyCode) || char.IsPunctuation(KeyCode) || KeyCode.IsSpecial()
                           )
                        {
                            e.Handled = true;
                            return;
                        }
                        else
                                if (char.IsDigit(KeyCode))
                        {
                            string ErrorMessage = "";
                            // Digits are checked against the validator as the text would read with
                            // the key inserted at the caret.
                            if (!m_Validator.Validate(txtValue.Text.Remove(txtValue.SelectionStart, txtValue.SelectionLength).Insert(txtValue.SelectionStart, KeyCode.ToString()), out ErrorMessage))
                            {
                                e.Handled = true;
                            }
                        }
                        break;
                    case enTextBoxContentType.Alphabets:
                        // Control characters such as Backspace ('\b') are let through.
                        if (!char.IsLetter(KeyCode) && !char.IsControl(KeyCode))
                        {
                            e.Handled = true;
                        }
                        break;
                    case enTextBoxContentType.UppercaseChars:
                        // Only uppercase letters and control keys pass; digits and spaces are blocked too.
                        if (!char.IsUpper(KeyCode) && !char.IsControl(KeyCode))
                        {
                            e.Handled = true;
                        }
                        break;
                    case enTextBoxContentType.LowercaseChars:
                        // The lowercase counterpart of the rule above.
                        if (!char.IsLower(KeyCode) && !char.IsControl(KeyCode))
                        {
                            e.Handled = true;
                        }
                        break;
                    case enTextBoxContentType.AlphaNumeric:
                        // Letters, digits and control keys pass; spaces and punctuation are
                        // blocked.
                        if (!char.IsLetter(KeyCode))
                        {
                            if (!char.IsDigit(KeyCode) && !char.IsControl(KeyCode))
                            {
                                e.Handled = true;
                            }
                        }
                        break;
                    case enTextBoxContentType.AllowedChars:
                    case enTextBoxContentType.AllowedCharsCustom:
                        // Control characters get no exception here, so Backspace passes only if
                        // the set contains it.
                        if (_AllowedCahracters.IndexOf(KeyCode) < 0)
                        {
                            e.Handled = true;
                        }
                        break;
                    case enTextBoxContentType.NotAllowedChars:
                    case enTextBoxContentType.NotAllowedCharsCustom:
                        // Any key found in the blocked set is rejected, and everything else
                        // passes.
                        if (_NotAllowedCahracters.IndexOf(KeyCode) >= 0)
                        {
                            e.Handled = true;
                        }
                        break;
                }

            }
            finally
            {
                // The early returns above still pass through here, so subscribers see every key
                // along with the Handled verdict it got.
                if (_OnKeyPress != null)
                {
                    _OnKeyPress(sender, e);
                }
            }
        }

        private void txtValue_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Same relay order as KeyDown: this control's KeyUp first, then _OnKeyUp.
                this.OnKeyUp(e);
            }
            finally
            {
                if (_OnKeyUp != null)
                {
                    _OnKeyUp(sender, e);
                }
            }
        }

        private void txtValue_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Recorded for every content type before the Boolean-only logic below.
                this.TextAfterChange = txtValue.Text;
                if (m_ValueType != enTextBoxContentType.Boolean)
                {
                    return;
                }
                // When this.Text is a lone t or f (either case) and the box was empty before the
                // key, the rest of the word is appended.
                if (String.Compare("t", this.Text, true) == 0)
                {
                    if (m_TextBeforeChange.Length == 0)
                    {
                        this.Text = this.Text + "rue";
                    }
                }
                if (String.Compare("f", this.Text, true) == 0)
                {
                    if (m_TextBeforeChange.Length == 0)
                    {
                        this.Text = this.Text + "alse";
                    }
                }
            }
            finally
            {
                // Raised for every type, including after the early return above, and always with
                // the inner box's text.
                if (_OnValueChanged != null)
                {
                    _OnValueChanged(this, txtValue.Text);
                }
            }
        }
        #endregion

        #region Funtions

        #endregion

        #endregion
        #region Validator

        /// <summary>
        /// Null until _ValueType is first set. Each later set replaces it.
        /// </summary>
        private IValidator m_Validator;

        /// <summary>
        /// Validates the whole current text. The error message is dropped and only pass or fail is
        /// returned. Without a validator, the result is true.
        /// </summary>
        public bool Evaluate(bool ShowErrorMessage = false)
        {
            bool IsValidated = true;
            if (m_Validator != null)
            {
                string ErrorMessage = "";
                IsValidated = m_Validator.Validate(txtValue.Text, out ErrorMessage);
            }

            return IsValidated;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Copies the field's limits and character sets onto the current validator. Called at the
        /// end of _ValueType, it also carries limits that were set earlier onto a new validator.
        /// </summary>
        private void SetValidatorProperties()
        {
            if (m_Validator != null)
            {
                m_Validator.MinLength = m_ValueMinLength;
                m_Validator.MaxLength = m_ValueMaxLength;
                // Any minimum above 0 makes a value required. _Mandatory sets the minimum to at
                // least 1 for this reason.
                m_Validator.MustHaveValue = m_ValueMinLength > 0;
                m_Validator.AllowedChars = m_AllowedCahracters;
                m_Validator.NotAllowedChars = m_NotAllowedCahracters;
            }
        }

        private void ShowInvalidPropertyValueError()
        {
            // Shows a modal error box; the caller keeps the previous property value.
            System.Windows.Forms.MessageBox.Show("Invalid value for the property.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #endregion

        #region Public methods

        public override string ToString()
        {
            // Uses _LabelText, so the caption appears translated when translation is on.
            return String.Format("Lable : {0}", this._LabelText);
        }
        #endregion

        public bool IsInputTranslateable
        {
            get
            {
                return _isInputTranslateable;
            }
            set
            {
                _isInputTranslateable = value;
            }
        }

        #region Component Designer generated code

        private IContainer components = null;
        private Panel pnlMain;
        private Label lblMandatorySymbol;
        private Label lblCaption;
        private TextBoxEx txtValue;
        private TableLayoutPanelEx tblMain;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 2 by 2 table: column 0 fills the width, and column 1 is a fixed 15 pixels for
        /// the asterisk. Row 0 holds the caption and row 1 the box. It also wires the size, text
        /// and key handlers used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.pnlMain = new Panel();
            this.tblMain = new TableLayoutPanelEx(this.components);
            this.txtValue = new TextBoxEx();
            this.lblMandatorySymbol = new Label();
            this.lblCaption = new Label();
            this.pnlMain.SuspendLayout();
            this.tblMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.AutoSize = true;
            this.pnlMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pnlMain.Controls.Add(this.tblMain);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new Point(0, 0);
            this.pnlMain.Margin = new Padding(0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(200, 34);
            this.pnlMain.TabIndex = 0;
            // 
            // tblMain
            // 
            this.tblMain.AutoSize = true;
            this.tblMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tblMain.ColumnCount = 2;
            this.tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 15F));
            this.tblMain.Controls.Add(this.txtValue, 0, 1);
            this.tblMain.Controls.Add(this.lblMandatorySymbol, 1, 1);
            this.tblMain.Controls.Add(this.lblCaption, 0, 0);
            this.tblMain.Dock = DockStyle.Fill;
            this.tblMain.Location = new Point(0, 0);
            this.tblMain.Margin = new Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 2;
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 13F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblMain.Size = new Size(200, 34);
            this.tblMain.TabIndex = 1;
            // 
            // txtValue
            // 
            this.txtValue.Dock = DockStyle.Fill;
            this.txtValue.Location = new Point(2, 13);
            this.txtValue.Margin = new Padding(2, 0, 0, 0);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new Size(183, 20);
            this.txtValue.TabIndex = 1;
            this.txtValue.SizeChanged += new EventHandler(this.txtValue_SizeChanged);
            this.txtValue.TextChanged += new EventHandler(this.txtValue_TextChanged);
            this.txtValue.KeyDown += new KeyEventHandler(this.txtValue_KeyDown);
            this.txtValue.KeyPress += new KeyPressEventHandler(this.txtValue_KeyPress);
            this.txtValue.KeyUp += new KeyEventHandler(this.txtValue_KeyUp);
            // 
            // lblMandatorySymbol
            // 
            this.lblMandatorySymbol.Dock = DockStyle.Fill;
            this.lblMandatorySymbol.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblMandatorySymbol.ForeColor = Color.Red;
            this.lblMandatorySymbol.Location = new Point(185, 16);
            this.lblMandatorySymbol.Margin = new Padding(0, 3, 3, 3);
            this.lblMandatorySymbol.Name = "lblMandatorySymbol";
            this.lblMandatorySymbol.Size = new Size(12, 15);
            this.lblMandatorySymbol.TabIndex = 2;
            this.lblMandatorySymbol.Text = "*";
            this.lblMandatorySymbol.TextAlign = ContentAlignment.MiddleCenter;
            this.lblMandatorySymbol.Visible = false;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.ForeColor = Color.FromArgb(92, 92, 92);
            this.lblCaption.Location = new Point(0, 0);
            this.lblCaption.Margin = new Padding(0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new Size(43, 13);
            this.lblCaption.TabIndex = 3;
            this.lblCaption.Text = "Caption";
            this.lblCaption.TextAlign = ContentAlignment.BottomLeft;
            this.lblCaption.SizeChanged += new EventHandler(this.lblCaption_SizeChanged);
            // 
            // TextBoxField
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.pnlMain);
            this.Margin = new Padding(0);
            this.Name = "TextBoxField";
            this.Size = new Size(200, 34);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
