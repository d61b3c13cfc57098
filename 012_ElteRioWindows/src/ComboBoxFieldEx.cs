/*
 * A captioned combo box control made of a caption label, a combo box, a mandatory marker and an
 * add-new button, with its settings exposed as underscore-prefixed designer properties. The
 * selection properties work with CListBoxItem entries. Each getter rereads cboValue and caches the
 * result in its m_ field, while the setters find the item whose Value has the same hash code as
 * the one given. Combo box events are passed on as _OnSelectedTextChanged, _OnSelectedItemChanged,
 * _OnAddNewClick and the three key events, and in right-to-left locales KeyDown computes a handled
 * flag that the following KeyPress applies. Evaluate checks the typed text, and AdjustSize ties
 * the control height to the label and combo preferred heights.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ElteRio.Common;

namespace ElteRio.Windows
{
    [DefaultEvent("_OnSelectedItemChanged")]
    public partial class ComboBoxFieldEx : UserControl, IControlValidator
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Version m_Version = new Version(1, 0, 0, 0);

        /// <summary>
        /// When true, _LabelText runs the caption through CLocale.GetTextByName, and the message
        /// box titles in Evaluate and ShowInvalidPropertyValueError are translated too.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean m_TranslationEnabled = true;

        /// <summary>
        /// Holds the caption key as it was set; _LabelDisplayText returns what the label actually
        /// shows, which may be the translated text.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String m_LabelText = "Caption";

        /// <summary>
        /// Matches the DefaultValue on _LabelForeColor, so the designer does not serialize the
        /// color while it is unchanged.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Color m_LabelForeColor = ColorTranslator.FromHtml("#5C5C5C");

        /// <summary>
        /// Only a flag; the visible effect is applied to cboValue by the _ReadOnly setter.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool m_ReadOnly = false;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected bool m_Mandatory = false;

        /// <summary>
        /// Chooses between DropDown and DropDownList, and lets _SelectedText and _SelectedValue
        /// fall back to the typed text when no list item is selected.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected bool m_AllowNewValues = false;

        /// <summary>
        /// This field and the other m_Selected fields are overwritten by every getter call, so they
        /// hold the last value read rather than independent state.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected object m_SelectedItem = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected String m_SelectedText = "";

        /// <summary>
        /// Starts as "", and the getter resets it to "" when nothing is selected, so callers get ""
        /// rather than null for an empty selection.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected object m_SelectedValue = "";

        /// <summary>
        /// A value set before the control loads is applied again in OnLoad, when the items may
        /// exist.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected int m_SelectedIndex = -1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected bool m_Sorted = true;

        /// <summary>
        /// Mirrored into cboValue.MaxLength by the _ValueMaxLength setter.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_ValueMaxLength = 100;

        [Browsable(true), ReadOnly(true)]
        public Version _Version
        {
            get { return m_Version; }
        }

        [DefaultValue(true)]
        public Boolean _TranslationEnabled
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

        [Browsable(true), ReadOnly(false)]
        public Boolean _ReadOnly
        {
            get 
            {
                return m_ReadOnly;
            }
            set
            {
                // Both _ReadOnly and Enabled write cboValue.Enabled, so whichever is set last
                // decides whether the combo box is usable.
                m_ReadOnly = value;
                if (cboValue != null)
                {
                    cboValue.Enabled = !value;
                    TabStop = !value;
                    cboValue.TabStop = !value;
                }
            }
        }

        /// <summary>
        /// Hides the base property so that the caption, combo box and mandatory marker are each
        /// switched along with the container.
        /// </summary>
        new
        public bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
                if (lblCaption != null)
                {
                    lblCaption.Enabled = value;
                }
                if (cboValue != null)
                {
                    cboValue.Enabled = value;
                }
                if (lblMandatorySymbol != null)
                {
                    lblMandatorySymbol.Enabled = value;
                }
            }
        }

        [Browsable(true), ReadOnly(false)]
        public String _LabelText
        {
            get
            {
                return m_LabelText;
            }
            set
            {
                // Translation happens only at assignment time: changing _TranslationEnabled
                // afterwards does not refresh the label until _LabelText is set again.
                m_LabelText = value;
                if (lblCaption != null)
                {
                    if (_TranslationEnabled)
                    {
                        lblCaption.Text = CLocale.GetTextByName(value);
                    }
                    else lblCaption.Text = value;
                }
            }
        }

        [ReadOnly(true)]
        public String _LabelDisplayText
        {
            get
            {
                // Gives "" until the label exists; afterwards it is the text on screen, which
                // Evaluate uses in its messages.
                if (lblCaption != null)
                {
                    return lblCaption.Text;
                }
                else return "";
            }
        }

        [Browsable(true), ReadOnly(false), DefaultValue(typeof(Color), "#5C5C5C")]
        public Color _LabelForeColor
        {
            get
            {
                return m_LabelForeColor;
            }

            // Private, so only this class can change the color, and the label is updated at once.
            private set
            {
                m_LabelForeColor = value;
                lblCaption.ForeColor = value;
            }


        }

        /// <summary>
        /// Lets derived controls reach the inner combo box directly.
        /// </summary>
        protected ComboBox CboValue
        {
            get
            {
                return cboValue;
            }
        }

        [Browsable(true), ReadOnly(false)]
        public Boolean _Mandatory
        {
            get
            {
                return m_Mandatory;
            }
            set
            {
                m_Mandatory = value;
                // This shows or hides the red asterisk. Evaluate also rejects empty text when
                // m_Mandatory is set.
                lblMandatorySymbol.Visible = value;
            }
        }

        [Browsable(true), ReadOnly(false)]
        public Boolean _AllowNewValues
        {
            get
            {
                return m_AllowNewValues;
            }
            set
            {
                m_AllowNewValues = value;
                // Reset to list-only first, so setting the property to false returns the combo box
                // to DropDownList and true switches it to the editable DropDown.
                cboValue.DropDownStyle = ComboBoxStyle.DropDownList;
                if (value)
                {
                    cboValue.DropDownStyle = ComboBoxStyle.DropDown;
                }
            }
        }

        [Browsable(false), ReadOnly(true)]
        public Object _SelectedItem
        {
            get
            {
                // Result is null when nothing is selected or when the selected entry is not a
                // CListBoxItem.
                m_SelectedItem = null;
                if (cboValue != null)
                {
                    if (cboValue.SelectedItem != null)
                    {
                        CListBoxItem oCItem = cboValue.SelectedItem as CListBoxItem;
                        if (oCItem != null)
                        {
                            m_SelectedItem = oCItem;
                        }
                    }
                }
                return m_SelectedItem;
            }
            set
            {
                m_SelectedItem = value;
                if (value != null)
                {
                    object oRetVal = null;
                    // Every entry must be a CListBoxItem, or the cast in the foreach throws. Items
                    // are matched by the hash code of their Value and the first match wins; for
                    // example a long 5 and an int 5 both hash to 5, so either selects the item
                    // whose Value is 5.
                    foreach(CListBoxItem oItem in cboValue.Items)
                    {
                        if (oItem.Value != null)
                        {
                            if (oItem.Value.GetHashCode() == value.GetHashCode())
                            {
                                oRetVal = oItem;
                                break;
                            }
                        }
                    }
                    // With no match oRetVal is still null and the selection is cleared; a null
                    // value skips the whole block and leaves the combo box as it was.
                    cboValue.SelectedItem = oRetVal;
                }
            }
        }

        [Browsable(true), ReadOnly(false)]
        public String _SelectedText
        {
            get
            {
                m_SelectedText = "";
                if (cboValue != null)
                {
                    if (cboValue.SelectedItem != null)
                    {
                        CListBoxItem oCItem = cboValue.SelectedItem as CListBoxItem;
                        if (oCItem != null)
                        {
                            // The text comes from the item's Text property, not from ToString,
                            // which the change event uses.
                            m_SelectedText = oCItem.Text;
                        }
                    }
                    else if (m_AllowNewValues)
                    {
                        // With no list item selected, typed text counts only when new values are
                        // allowed; otherwise the result stays "".
                        m_SelectedText = cboValue.Text;
                    }
                }
                return m_SelectedText;
            }
            set
            {
                m_SelectedText = value;
                // Blank or whitespace input leaves the current selection alone instead of clearing
                // it.
                if (!String.IsNullOrWhiteSpace(value))
                {
                    if (cboValue != null)
                    {
                        // FindStringExact gives -1 when no item's text matches, and assigning -1
                        // clears the selection.
                        cboValue.SelectedIndex = cboValue.FindStringExact(value);
                    }
                }
            }
        }

        [Browsable(true), ReadOnly(false), DefaultValue("")]
        public Object _SelectedValue
        {
            get
            {
                m_SelectedValue = "";
                if (cboValue != null)
                {
                    if (cboValue.SelectedItem != null)
                    {
                        CListBoxItem oCItem = cboValue.SelectedItem as CListBoxItem;
                        if (oCItem != null)
                        {
                            m_SelectedValue = oCItem.Value;
                        }
                    }
                    else if (m_AllowNewValues)
                    {
                        m_SelectedValue = cboValue.Text;
                    }
                }
                return m_SelectedValue;
            }
            set
            {
                m_SelectedValue = value;
                if (value != null)
                {
                    object oRetVal = null;
                    // Uses the same hash-code match as _SelectedItem, with the same requirement
                    // that every entry is a CListBoxItem.
                    foreach (CListBoxItem oItem in cboValue.Items)
                    {
                        if (oItem.Value != null)
                        {
                            if (oItem.Value.GetHashCode() == value.GetHashCode())
                            {
                                oRetVal = oItem;
                                break;
                            }
                        }
                    }

                    if (oRetVal != null)
                    {
                        // A match is selected by its index; with no match the null assignment
                        // below clears the selection. A null value changes nothing in the combo
                        // box.
                        cboValue.SelectedIndex = cboValue.Items.IndexOf(oRetVal);
                    }
                    else
                    {
                        cboValue.SelectedItem = oRetVal;
                    }
                }
            }
        }

        [Browsable(false), ReadOnly(false)]
        public int _SelectedIndex
        {
            get
            {
                // Before the combo box exists the last stored index is returned.
                m_SelectedIndex = cboValue != null ? cboValue.SelectedIndex : m_SelectedIndex;
                return m_SelectedIndex;
            }
            set
            {
                m_SelectedIndex = value;
                if (cboValue != null)
                {
                    // An index at or beyond the item count is only stored, not applied. For
                    // example, setting 2 on an empty list keeps 2 in m_SelectedIndex, and OnLoad
                    // applies it if three or more items exist by then.
                    if (m_SelectedIndex < cboValue.Items.Count)
                    {
                        cboValue.SelectedIndex = value;
                    }
                }
            }
        }

        [Browsable(true), ReadOnly(false)]
        public Boolean _Sorted
        {
            get
            {
                return m_Sorted;
            }
            set
            {
                m_Sorted = value;
                if (cboValue != null)
                {
                    cboValue.Sorted = value;
                }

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
                if (value < 0)
                {
                    // A negative length is rejected with a message box and the previous length is
                    // kept.
                    ShowInvalidPropertyValueError();
                }
                else
                {
                    m_ValueMaxLength = value;
                    cboValue.MaxLength = value;
                }
                // Runs whether or not the new value was accepted.
                SetValidatorProperties();
            }
        }

        public delegate void SelectedTextChanged(ComboBoxFieldEx _Field, string _Text);
        /// <summary>
        /// Raised from cboValue_SelectedIndexChanged, and only while an item is selected.
        /// </summary>
        public event SelectedTextChanged _OnSelectedTextChanged;

        public delegate void SelectedItemChanged(ComboBoxFieldEx _Field, Object _Item);
        public event SelectedItemChanged _OnSelectedItemChanged;

        public delegate void AddNewClickHandler(ComboBoxFieldEx _Field);
        /// <summary>
        /// Raised when btnAddNew is clicked; this control does not add anything itself.
        /// </summary>
        public event AddNewClickHandler _OnAddNewClick;

        /// <summary>
        /// Set by cboValue_KeyDown and applied by the next cboValue_keyPress to suppress the typed
        /// character.
        /// </summary>
        bool handled;

        #region Constructors
        public ComboBoxFieldEx()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Applies the index and sort order that were stored through the properties before loading,
        /// once the combo box can accept them.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (cboValue != null)
            {
                if (m_SelectedIndex < cboValue.Items.Count)
                {
                    cboValue.SelectedIndex = m_SelectedIndex;
                }
                cboValue.Sorted = _Sorted;
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Besides focusing the combo box, setting ActiveControl makes the container remember it as
        /// its focused child.
        /// </summary>
        public void Focus()
        {
            this.cboValue.Focus();
            this.ActiveControl = cboValue;
        }

        /// <summary>
        /// Extra pixels added to the computed height in AdjustSize.
        /// </summary>
        private const int INFLATED_HEIGHT = 2;

        /// <summary>
        /// Example: with Padding.Top 3, Padding.Bottom 3, a label height of 16 and a combo height
        /// of 24, Height becomes 6 + 6 + 16 + 24 + 2 = 54, because top and bottom padding are each
        /// counted twice. Setting Height raises OnSizeChanged and calls this method again, but the
        /// second pass gives the same height, so no further size event follows.
        /// </summary>
        void AdjustSize()
        {
            this.tblMain.RowStyles[0].Height = lblCaption.PreferredHeight;

            this.Height = this.Padding.Top * 2 +
                          this.Padding.Bottom * 2 +
                          lblCaption.PreferredHeight +
                          this.cboValue.PreferredHeight + INFLATED_HEIGHT;

            // Column 1 is sized from the combo box height plus 8 pixels.
            this.tblMain.ColumnStyles[1].Width = this.cboValue.Height + 8;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            AdjustSize();
            base.OnSizeChanged(e);
        }

        private void lblCaption_SizeChanged(object sender, EventArgs e)
        {
            AdjustSize();
        }

        private void cboValue_SizeChanged(object sender, EventArgs e)
        {
            AdjustSize();
        }

        private void cboValue_DrawItem(object sender, DrawItemEventArgs e)
        {
            // A negative index means there is no item to draw, so nothing is painted.
            if (e.Index < 0)
            {
                return;
            }

            // The edit portion shows only the item text in the control ForeColor, with no
            // background or highlight.
            if ((e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit)
            {
                using (SolidBrush textBrush = new SolidBrush(this.ForeColor))
                {
                    e.Graphics.DrawString(cboValue.Items[e.Index].ToString(), this.cboValue.Font, textBrush, e.Bounds);
                }
                return;
            }

            // Focused, selected or hot-tracked rows get the system highlight background and
            // HighlightText; other rows are filled with e.BackColor and drawn in ForeColor.
            if ((e.State & DrawItemState.Focus) == DrawItemState.Focus ||
                (e.State & DrawItemState.Selected) == DrawItemState.Selected ||
                (e.State & DrawItemState.HotLight) == DrawItemState.HotLight)
            {
                e.DrawBackground();
                using (SolidBrush textBrush = new SolidBrush(SystemColors.HighlightText))
                {
                    e.Graphics.DrawString(cboValue.Items[e.Index].ToString(), this.cboValue.Font, textBrush, e.Bounds);
                }

            }
            else
            {
                using (Brush backBrush = new SolidBrush(e.BackColor))
                {
                    e.Graphics.FillRectangle(backBrush, e.Bounds);
                }
                using (SolidBrush textBrush = new SolidBrush(this.ForeColor))
                {
                    e.Graphics.DrawString(cboValue.Items[e.Index].ToString(), this.cboValue.Font, textBrush, e.Bounds);
                }
            }

            // The focus rectangle is drawn last so that it lies on top of the text.
            if ((e.State & DrawItemState.Focus) == DrawItemState.Focus)
            {
                e.DrawFocusRectangle();
            }
        }
        #endregion

        private void cboValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the selection raises neither event. The text argument is
            // SelectedItem.ToString(), not the Text property that _SelectedText reads.
            if (cboValue.SelectedItem != null)
            {
                if (_OnSelectedTextChanged != null)
                {
                    this._OnSelectedTextChanged(this, cboValue.SelectedItem.ToString());
                }

                if (_OnSelectedItemChanged != null)
                {
                    this._OnSelectedItemChanged(this, cboValue.SelectedItem);
                }
            }
        }

        private void btnAddNew_KeyDown(object sender, KeyEventArgs e)
        {
            // Routes the button's key presses through this control's OnKeyDown so that KeyDown
            // subscribers also see them.
            this.OnKeyDown(e);
        }

        private void btnAddNew_Click(object sender, EventArgs e)
        {
            if (_OnAddNewClick != null)
            {
                _OnAddNewClick(this);
            }
        }

        public event KeyEventHandler _OnKeyDown;

        public void cboValue_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Raises this control's KeyDown for every key before the right-to-left handling.
                this.OnKeyDown(e);
                if (CLocale.RightToLeft)
                {
                    // The case-insensitive match means the keyboard layout already types in the
                    // locale's language, so nothing is suppressed.
                    if (string.Compare(System.Windows.Forms.InputLanguage.CurrentInputLanguage.Culture.
                                                        TwoLetterISOLanguageName, CLocale.LanguageISO, true) == 0)
                    {
                        handled = false;
                        return;
                    }
                    // With a keyboard in another language, space, digits, letters and the listed
                    // punctuation keys are marked for suppression in KeyPress; other keys pass
                    // through.
                    handled = ((((e.KeyCode == Keys.Space) ||
                        (e.KeyCode == Keys.Oemcomma) || (e.KeyCode == Keys.OemPeriod) ||
                        (e.KeyCode == Keys.Decimal)) || ((e.KeyCode == Keys.OemQuestion) ||
                        (e.KeyCode == Keys.OemPipe) || (e.KeyCode == Keys.OemBackslash) ||
                        (e.KeyCode == Keys.OemSemicolon) || (e.KeyCode == Keys.OemQuotes) ||
                        (e.KeyCode == Keys.OemOpenBrackets) || (e.KeyCode == Keys.OemCloseBrackets) ||
                        ((e.KeyCode >= Keys.D0) && (e.KeyCode <= Keys.D9)) || ((e.KeyCode >= Keys.A) && (e.KeyCode <= Keys.Z)))));
                }
            }
            finally { if (_OnKeyDown != null) _OnKeyDown.Invoke(sender, e); }
            return;
        }

        public event KeyPressEventHandler _OnKeyPress;

        /// <summary>
        /// The finally block makes sure _OnKeyPress subscribers are called even if the
        /// right-to-left handling throws.
        /// </summary>
        public void cboValue_keyPress(Object sender, KeyPressEventArgs e)
        {
            try
            {
                if (CLocale.RightToLeft)
                {
                    if (cboValue != null)
                    {
                        if (!(string.IsNullOrEmpty(cboValue.Text)))
                        {
                            if (cboValue.Text.Length > 0)
                            {
                                // Only editable styles are affected: the caret is moved to the end
                                // of the text and the handled flag from KeyDown is applied, so a
                                // DropDownList never has characters suppressed here.
                                if (cboValue.DropDownStyle != ComboBoxStyle.DropDownList)
                                {
                                    cboValue.SelectionStart = cboValue.Text.Length;
                                    e.Handled = this.handled;
                                }
                            }
                        }
                    }
                }
            }
            finally { if (_OnKeyPress != null) _OnKeyPress.Invoke(sender, e); }
            return;
        }

        public event KeyEventHandler _OnKeyUp;

        /// <summary>
        /// Does nothing except pass the event on to _OnKeyUp subscribers.
        /// </summary>
        private void cboValue_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                ;
            }
            finally { if (_OnKeyUp != null) _OnKeyUp.Invoke(sender, e); }
            return;
        }

        public Boolean Evaluate(Boolean ShowErrorMessage = false)
        {
            // This validates the displayed combo text, not the selected value. Without a
            // validator only the mandatory check applies.
            bool bRetVal = true;
            String message = "";
            if (m_Validator != null)
            {
                String converted;
                // The converted value is discarded; only the result and the validator's message
                // are kept.
                bRetVal = m_Validator.Validate(this.cboValue.Text, out converted, _LabelDisplayText, out message);
            }
            // Whitespace-only text counts as empty, and this check can turn a passing validator
            // result into a failure.
            if (m_Mandatory && String.IsNullOrWhiteSpace(this.cboValue.Text))
            {
                bRetVal = false;
            }
            if (!bRetVal && ShowErrorMessage)
            {
                if (String.IsNullOrEmpty(message))
                {
                    // A failure without a validator message, such as an empty mandatory field,
                    // gets the generic must-have-value text, which names the displayed caption.
                    message = String.Format(CValidator.ERR_MSG_MUST_HAVE_VALUE, _LabelDisplayText);
                }
                MessageBox.Show(message, _TranslationEnabled ? CLocale.GetTextByName("ERROR") : "ERROR",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return bRetVal;
        }

        IValidator m_Validator = null;

        private void SetValidatorProperties()
        {
            if (m_Validator != null)
            {

            }
        }

        /// <summary>
        /// Shows the INVALID_PROPERTY message, translated when translation is enabled and as the
        /// raw key otherwise.
        /// </summary>
        private void ShowInvalidPropertyValueError()
        {
            if (_TranslationEnabled)
            {
                MessageBox.Show(CLocale.GetTextByName("INVALID_PROPERTY"), CLocale.GetTextByName("ERROR"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show("INVALID_PROPERTY", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Null items, and calls made before the combo box exists, are ignored. The selection
        /// setters cast every entry to CListBoxItem, so items added here must be of that type for
        /// those setters to work.
        /// </summary>
        public void AddItem(CUIDisposableBase item)
        {
            if (item != null && cboValue != null)
            {
                cboValue.Items.Add(item);
            }
        }


        public void ClearItems()
        {
            // The cached m_Selected fields are left as they are; the getters reread the combo box
            // anyway.
            if (cboValue != null)
            {
                cboValue.Items.Clear();
            }
        }
    }
}
