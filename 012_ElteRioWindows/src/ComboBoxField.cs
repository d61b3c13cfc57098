/*
 * A Windows Forms user control that puts a caption label above an owner-drawn combo box, with a
 * red "*" marker to its right, and exposes the combo's selection through its own properties. The
 * selection getters read the inner combo on every call and store the result in their m_ fields,
 * while the setters find items by the hash code of each CListBoxItem's Value. Selection and key
 * events from the inner combo are passed on through the control's own events. A right-to-left key
 * decision is made in KeyDown and applied in the KeyPress that follows. Size changes of the
 * control, caption or combo all go through a guarded AdjustSize that recomputes the height.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;

using ElteRio.Common;


namespace ElteRio.Windows
{
    /// <summary>
    /// The designer finds the default event by this string, so it has to match the event field name
    /// exactly.
    /// </summary>
    [DefaultEvent("_OnSelectedItemChanged")]
    public class ComboBoxField : UserControl, IControlValidator
    {
        /*
         *  Public events.
         */
        public delegate void SelectedTextChanged(ComboBoxField _Field, string _Text);
        /// <summary>
        /// Raised from cboValue_SelectedIndexChanged with the selected item's ToString text, and
        /// only while an item is selected.
        /// </summary>
        public event SelectedTextChanged _OnSelectedTextChanged;

        public delegate void SelectedItemChanged(ComboBoxField _Field, object _Item);
        /// <summary>
        /// Raised right after _OnSelectedTextChanged, carrying the selected item object itself
        /// rather than its Value.
        /// </summary>
        public event ComboBoxField.SelectedItemChanged _OnSelectedItemChanged;

        /// <summary>
        /// These three are invoked with the inner combo as sender, not this control.
        /// </summary>
        public event KeyEventHandler _OnKeyDown;
        public event KeyPressEventHandler _OnKeyPress;
        public event KeyEventHandler _OnKeyUp;

        /// <summary>
        /// Carries the decision made in cboValue_KeyDown to the KeyPress that follows for the same
        /// key. It is only written and read while CLocale.RightToLeft is on.
        /// </summary>
        private bool handled;


        /*
         *  Private fields and properties.
         */
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Version m_Version = new System.Version(1, 0, 0, 0);
        [Browsable(true)]
        [ReadOnly(true)]
        public System.Version _Version { get { return (m_Version); } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_TranslationEnabled = true;
        /// <summary>
        /// Read only when _LabelText is set and when the invalid-property message is shown, so it
        /// has to be set before _LabelText to affect the caption.
        /// </summary>
        [DefaultValue(true)]
        public bool _TranslationEnabled { get { return (m_TranslationEnabled); } set { m_TranslationEnabled = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_ReadOnly = false;
        [Browsable(true)]
        [ReadOnly(false)]
        public bool _ReadOnly
        {
            get { return (m_ReadOnly); }
            set
            {
                m_ReadOnly = value;
                if (cboValue != null)
                {
                    // Setting Enabled later keeps the inner combo disabled while this state is
                    // set.
                    cboValue.Enabled = (value == false);
                    // Both this control and the inner combo leave the tab order while read-only,
                    // so Tab skips the field completely.
                    this.TabStop = (value == false);
                    cboValue.TabStop = (value == false);
                }
            }
        }

        /// <summary>
        /// Declared with new, so only calls through a ComboBoxField reference reach this setter; a
        /// call through a Control reference changes only base.Enabled.
        /// </summary>
        public new bool Enabled
        {
            get { return (base.Enabled); }
            set
            {
                base.Enabled = value;
                if (lblCaption!=null)
                    lblCaption.Enabled = value;
                if (cboValue != null)
                    cboValue.Enabled = value && (m_ReadOnly == false);
                if (lblMandatorySymbol != null)
                    lblMandatorySymbol.Enabled = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_LabelText = "Caption";
        [Browsable(true)]
        [ReadOnly(false)]
        public string _LabelText
        {
            get { return (m_LabelText); }
            set
            {
                // The raw key is stored, so the getter returns the untranslated name and
                // _LabelDisplayText returns the text actually shown.
                m_LabelText = value;
                if (lblCaption != null)
                {
                    if (_TranslationEnabled == true)
                    {
                        lblCaption.Text = CLocale.GetTextByName(value);
                    }
                    else
                    {
                        lblCaption.Text = value;
                    }
                }
            }
        }
        [ReadOnly(true)]
        public string _LabelDisplayText
        {
            // Returns an empty string until the caption label exists.
            get { return (lblCaption != null) ? lblCaption.Text : ""; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Color m_LabelForeColor = ColorTranslator.FromHtml("#5C5C5C");
        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(typeof(Color), "#5C5C5C")]
        public Color _LabelForeColor
        {
            get
            { 
                return m_LabelForeColor; 
            }
            private set
            {
                // The private setter also pushes the colour to the caption, so field and label
                // stay in step.
                m_LabelForeColor = value;
                //make sure the control gets updated
                lblCaption.ForeColor = value;
            }
        }



        /// <summary>
        /// Gives derived classes direct access to the inner combo.
        /// </summary>
        protected ComboBox CboValue { get { return (cboValue); } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected bool m_Mandatory = false;
        [Browsable(true)]
        [ReadOnly(false)]
        public bool _Mandatory
        {
            get { return (m_Mandatory); }
            set
            {
                m_Mandatory = value;
                // Shows or hides the "*" label in the second column next to the combo.
                lblMandatorySymbol.Visible = value;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected bool m_AllowNewValues = false;   
        [Browsable(true)]
        [ReadOnly(false)]
        public bool _AllowNewValues
        {
            get { return (m_AllowNewValues); }
            set
            {
                m_AllowNewValues = value;
                // The style is first reset to DropDownList and switched to DropDown only when new
                // values are allowed. Only in that editable mode do _SelectedText and
                // _SelectedValue fall back to the typed text and does the right-to-left KeyPress
                // rule apply.
                cboValue.DropDownStyle = ComboBoxStyle.DropDownList;
                if (value == true)
                    cboValue.DropDownStyle = ComboBoxStyle.DropDown;
            }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected object m_SelectedItem = null;
        [Browsable(false)]
        [ReadOnly(true)]
        public object _SelectedItem
        {
            get
            {
                // The stored value is reset on every read, and only a CListBoxItem selection is
                // returned; a selected item of any other type reads as null.
                m_SelectedItem = null;
                if (cboValue != null)
                {
                    if (cboValue.SelectedItem != null)
                    {
                        CListBoxItem xItem = cboValue.SelectedItem as CListBoxItem;
                        if (xItem != null)
                        {
                            m_SelectedItem = xItem;
                        }
                    }
                }
                return (m_SelectedItem);
            }
            set
            {
                m_SelectedItem = value;
                if (value != null)
                {
                    object xFound = null;
                    // The foreach casts every item to CListBoxItem, so the list must hold only
                    // that type when this setter runs.
                    foreach (CListBoxItem xItem in cboValue.Items)
                    {
                        // The given value is matched against each item's Value by GetHashCode
                        // only, not Equals, and the first hit wins. For example, an int 5 and a
                        // long 5L both hash to 5, so either one selects an item whose Value is 5.
                        if ((xItem.Value != null) && (xItem.Value.GetHashCode() == value.GetHashCode()))
                        {
                            xFound = xItem;
                            break;                       
                        }
                    }
                    // With no match, xFound stays null and the selection is cleared. A null value
                    // leaves the selection untouched.
                    cboValue.SelectedItem = xFound;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected string m_SelectedText = "";
        [Browsable(true)]
        [ReadOnly(false)]
        public string _SelectedText
        {
            get
            {
                // Result order: the selected CListBoxItem's Text; otherwise the typed text when
                // new values are allowed; otherwise "".
                this.m_SelectedText = "";
                if (cboValue != null)
                {
                    if (cboValue.SelectedItem != null)
                    {
                        CListBoxItem xItem = cboValue.SelectedItem as CListBoxItem;
                        if (xItem != null)
                        {
                            m_SelectedText = xItem.Text;
                        }
                    }
                    else if (m_AllowNewValues)
                    {
                        m_SelectedText = cboValue.Text;
                    }
                }
                return (m_SelectedText);
            }
            set
            {
                m_SelectedText = value;
                // Null or whitespace input only updates the stored string and leaves the selection
                // as it is.
                if (String.IsNullOrWhiteSpace(value) == false)
                {
                    // FindStringExact matches on the displayed item text and returns -1 when
                    // nothing matches, which clears the selection.
                    if (cboValue != null) cboValue.SelectedIndex = cboValue.FindStringExact(value);
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected object m_SelectedValue = "";
        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue("")]
        public object _SelectedValue
        {
            get
            {
                // Reads as "" rather than null when nothing is selected and typing new values is
                // not allowed.
                this.m_SelectedValue = "";
                if (cboValue != null)
                {
                    if (cboValue.SelectedItem != null)
                    {
                        CListBoxItem xItem = cboValue.SelectedItem as CListBoxItem;
                        if (xItem != null)
                        {
                            m_SelectedValue = xItem.Value;
                        }
                    }
                    else if (m_AllowNewValues)
                    {
                        m_SelectedValue = cboValue.Text;
                    }
                }
                return (m_SelectedValue);
            }
            set
            {
                m_SelectedValue = value;
                if (value != null)
                {
                    object xFound = null;
                    // The same hash-code match as _SelectedItem, so all items must be CListBoxItem
                    // here too.
                    foreach (CListBoxItem xItem in cboValue.Items)
                    {
                        if ((xItem.Value != null) && (xItem.Value.GetHashCode() == value.GetHashCode()))
                        {
                            xFound = xItem;
                            break;                       
                        }
                    }
                    // A match is selected by its index. With no match, SelectedItem is set to
                    // null, which clears the current selection.
                    if (xFound != null)
                    {
                        cboValue.SelectedIndex = cboValue.Items.IndexOf(xFound);
                    }
                    else
                    {
                        cboValue.SelectedItem = xFound;
                    }
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected int m_SelectedIndex = -1;
        [Browsable(false)]
        [ReadOnly(false)]
        public int _SelectedIndex
        {
            get
            {
                // Each read refreshes the stored index from the combo, so a pending out-of-range
                // index is overwritten if this getter is read before OnLoad.
                return (m_SelectedIndex = (cboValue != null) ? cboValue.SelectedIndex : m_SelectedIndex);
            }
            set
            {
                m_SelectedIndex = value;
                if (cboValue != null)
                {
                    // Only the upper bound is checked. For example, with 3 items, index 5 is
                    // stored but not applied, and OnLoad tries it again once items may have been
                    // added.
                    if (m_SelectedIndex < cboValue.Items.Count)
                    {
                        cboValue.SelectedIndex = value;
                    }
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected bool m_Sorted = true;
        [Browsable(true)]
        [ReadOnly(false)]
        public bool _Sorted
        {
            get
            {
                return (m_Sorted);
            }
            set
            {
                m_Sorted = value;
                if (cboValue != null) cboValue.Sorted = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_ValueMaxLength = 100;
        [Browsable(true)]
        [ReadOnly(false)]
        public int _ValueMaxLength
        {
            get
            {
                return (m_ValueMaxLength);
            }
            set
            {
                // Do not allow negative value as valid.
                if (value < 0)
                {
                    // A negative length shows a modal error and keeps the old value.
                    this.ShowInvalidPropertyValueError();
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


        /// <summary>
        /// Evaluate checks against this validator when it is set and reports valid when it is null.
        /// </summary>
        private IValidator m_Validator;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private ComboBoxEx cboValue;
        private System.Windows.Forms.Label lblMandatorySymbol;
        private System.Windows.Forms.Label lblCaption;



        /*
         *  Constructors.
         */
        public ComboBoxField()
        {
            // Creates the child controls that most property setters touch without a null check.
            InitializeComponent();
        }



        /*
         *  Private methods.
         */
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (cboValue != null)
            {
                // Only the upper bound is checked, and the default -1 clears the selection. The
                // index is applied after Sorted is reapplied.
                cboValue.Sorted = this._Sorted;
                if (m_SelectedIndex < cboValue.Items.Count)
                {
                    cboValue.SelectedIndex = m_SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Hides Control.Focus and returns nothing. It moves focus to the inner combo and makes it
        /// the active control, so keys reach the combo's handlers.
        /// </summary>
        new public void Focus()
        {
            cboValue.Focus();

            ActiveControl = cboValue;
        }

        // Under Mono a fixed-height table row sets the height back, which would raise
        // OnSizeChanged again without end: one adjustment at a time.
        private bool m_AdjustingSize;
        private void AdjustSize()
        {
            if (m_AdjustingSize) return;
            m_AdjustingSize = true;
            // The finally block clears the flag even when the adjustment throws, so later size
            // changes are not blocked.
            try { AdjustSizeOnce(); } finally { m_AdjustingSize = false; }
        }
        private void AdjustSizeOnce()
        {
            // The caption row is an absolute-height row (13 at design time), so it is resized to
            // fit the caption's current font.
            tblMain.RowStyles[0].Height = lblCaption.PreferredHeight;
            // Top and bottom padding each count twice. For example, with zero padding, a caption
            // height of 13 and a combo height of 21, Height = 0 + 0 + 13 + 21 + 2 = 36.
            Height = (Padding.Top * 2) + (Padding.Bottom * 2) + lblCaption.PreferredHeight + cboValue.PreferredHeight + INFLATED_HEIGHT;
        }

        /// <summary>
        /// Extra pixels added to the computed height.
        /// </summary>
        private const int INFLATED_HEIGHT = 2;

        protected override void OnSizeChanged(EventArgs e)
        {
            // Setting Height inside AdjustSizeOnce raises this method again; the guard stops the
            // nested adjustment, but the nested base.OnSizeChanged still runs before the outer
            // one.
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
            // An index of -1 comes with nothing to draw, as when no item is selected, so nothing
            // is painted.
            if (e.Index < 0)
                return;

            // The edit part shows the selected item in the control's ForeColor without painting a
            // background.
            if ((e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit)
            {
                using (var solidBrush = new SolidBrush(ForeColor))
                {
                    e.Graphics.DrawString(
                        cboValue.Items[e.Index].ToString(), cboValue.Font, solidBrush, e.Bounds);
                }
            }
            else if ((e.State & DrawItemState.Focus) == DrawItemState.Focus ||
               (e.State & DrawItemState.Selected) == DrawItemState.Selected ||
               (e.State & DrawItemState.HotLight) == DrawItemState.HotLight)
            {
                // Focused, selected or hot items get the system highlight background with
                // highlight text. The text always comes from the item's ToString.
                e.DrawBackground();
                using (var solidBrush = new SolidBrush(SystemColors.HighlightText))
                {
                    e.Graphics.DrawString(
                        cboValue.Items[e.Index].ToString(), cboValue.Font, solidBrush, e.Bounds);
                } 
            }
            else
            {
                // paint all non-selected items in the drop-down
                using (Brush background = new SolidBrush(e.BackColor))
                    e.Graphics.FillRectangle(background, e.Bounds);

                using (var solidBrush = new SolidBrush(ForeColor))
                {
                    e.Graphics.DrawString(
                        cboValue.Items[e.Index].ToString(), cboValue.Font, solidBrush, e.Bounds);
                } 
            }

            // paint the focus cue
            if ((e.State & DrawItemState.Focus) == DrawItemState.Focus)
                e.DrawFocusRectangle();
        }

        private void cboValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared selection (index -1) raises neither event.
            if (cboValue.SelectedItem != null)
            {
                if (this._OnSelectedTextChanged != null) this._OnSelectedTextChanged.Invoke(this, cboValue.SelectedItem.ToString());
                if (this._OnSelectedItemChanged != null) this._OnSelectedItemChanged.Invoke(this, cboValue.SelectedItem);
            }
        }

        public void cboValue_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Raises this control's own KeyDown with the same arguments, separately from
                // _OnKeyDown, which runs in the finally block.
                this.OnKeyDown(e);

                if (CLocale.RightToLeft)
                {
                    // if language is defaul language then do not do R to L processing....
                    if (String.Compare(System.Windows.Forms.InputLanguage.CurrentInputLanguage.Culture.TwoLetterISOLanguageName, CLocale.LanguageISO, true) == 0)
                    {
                        // When the typing language matches CLocale's language, no key is
                        // swallowed.
                        handled = false;
                        return;
                    }

                    // Marks as handled the space bar, the listed punctuation keys, the top-row
                    // digits D0 to D9 and the letters A to Z. For example, Keys.B is handled,
                    // while Keys.Back, the arrow keys and NumPad0 (outside the D0 to D9 range) are
                    // not.
                    handled = !((e.KeyCode != Keys.Space) && (e.KeyCode != Keys.Oemcomma) && (e.KeyCode != Keys.OemPeriod) &&
                                (e.KeyCode != Keys.Decimal) && (e.KeyCode != Keys.OemQuestion) && (e.KeyCode != Keys.OemPipe) && (e.KeyCode != Keys.OemBackslash) &&
                                (e.KeyCode != Keys.OemSemicolon) && (e.KeyCode != Keys.OemQuotes) && (e.KeyCode != Keys.OemOpenBrackets) && (e.KeyCode != Keys.OemCloseBrackets) &&
                                ((e.KeyCode < Keys.D0) || (e.KeyCode > Keys.D9)) &&
                                ((e.KeyCode < Keys.A) || (e.KeyCode > Keys.Z)));
                }                
            }
            finally
            {
                // Subscribers are always notified, even if the right-to-left check throws.
                if (this._OnKeyDown != null) this._OnKeyDown.Invoke(sender, e);
            }
        }

        public void cboValue_keyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // This part of the code deals with editing text in a textbox that 
                //  is on the left of the keyboard (alpha, numeric, backspace and delete) 
                if (CLocale.RightToLeft && (cboValue != null) && (string.IsNullOrEmpty(cboValue.Text) == false) && (cboValue.Text.Length > 0) && (cboValue.DropDownStyle != ComboBoxStyle.DropDownList))
                {
                    // The caret is moved to the end of the text before the key decision from
                    // KeyDown is applied.
                    cboValue.SelectionStart = cboValue.Text.Length;
                    // When KeyDown marked the key as handled, the character is not added to the
                    // text.
                    e.Handled = handled;  //  handle the keypress
                }
            }
            finally
            {
                if (_OnKeyPress != null) this._OnKeyPress.Invoke(sender, e);
            }
        }

        private void cboValue_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
            }
            finally
            {
                // KeyUp only passes the event on to _OnKeyUp.
                if (_OnKeyUp != null) this._OnKeyUp.Invoke(sender, e);
            }
        }

        #region IControlValidator Members

        /// <summary>
        /// Validates the combo's displayed Text, not the selected Value. Only the boolean result is
        /// returned; the validator's message is not passed on here.
        /// </summary>
        public bool Evaluate(bool ShowErrorMessage = false)
        {
            bool ISValid = true;
            if (m_Validator != null)
            {
                
                string sErrMsg = "";
                ISValid = m_Validator.Validate(cboValue.Text, out sErrMsg);
            }
            return ISValid;
        }


        #endregion

        private void SetValidatorProperties()
        {
            // Acts only when the validator is a CValidator; any other IValidator is left
            // unchanged.
            CValidator v = m_Validator as CValidator;

            if (v != null)
            {
                //keep this connected.. if we need to add properties they need to be added to the validator      
            }
        }


        private void ShowInvalidPropertyValueError()
        {
            // With translation on, the title and message are looked up through CLocale by key;
            // otherwise the keys are shown as they are.
            if (this._TranslationEnabled == true)
            {
                MessageBox.Show(CLocale.GetTextByName("INVALID_PROPERTY"), CLocale.GetTextByName("ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                //Do not translate.
                MessageBox.Show("INVALID_PROPERTY", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        public void AddItem( CUIDisposableBase item )
        {
            // A null item, or a call before the combo exists, is ignored.
            if (( item != null ) && (cboValue != null))
            {
                cboValue.Items.Add(item);
            }
        }

        public void AddItem(int nIndex, CUIDisposableBase item)
        {
            if ((item != null) && (cboValue != null))
            {
                // An index equal to Count is a valid insert position at the end. For example, with
                // 3 items, index 3 inserts last, while -1 or 5 appends instead.
                if ((nIndex >= 0 ) && ( nIndex <= cboValue.Items.Count))
                {
                    cboValue.Items.Insert(nIndex, item);
                }
                // Just append, the index provided is out of range.
                else
                {
                    cboValue.Items.Add(item);
                }
            }
        }

        public void ClearItems()
        {
            if( cboValue != null)
            {
                // Removes every item; the selection properties then read as empty until items are
                // added again.
                cboValue.Items.Clear();
            }
        }

        protected override void Dispose( bool disposing )
        {
            // Disposes only the designer components container; the child controls are disposed by
            // the base class through its Controls collection.
            if( disposing && components != null ) components.Dispose();
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds a two-column, two-row table: the caption sits in row 0 above the combo in row 1,
        /// and the "*" label sits in a 15-pixel column beside the combo. The combo is set to
        /// OwnerDrawFixed so that cboValue_DrawItem paints its items, and its selection, size and
        /// key events are wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMain = new System.Windows.Forms.Panel();
            this.tblMain = new TableLayoutPanelEx();
            this.cboValue = new ComboBoxEx();
            this.lblMandatorySymbol = new System.Windows.Forms.Label();
            this.lblCaption = new System.Windows.Forms.Label();
            this.pnlMain.SuspendLayout();
            this.tblMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.AutoSize = true;
            this.pnlMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlMain.Controls.Add(this.tblMain);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(200, 34);
            this.pnlMain.TabIndex = 0;
            // 
            // tblMain
            // 
            this.tblMain.AutoSize = true;
            this.tblMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblMain.ColumnCount = 2;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tblMain.Controls.Add(this.cboValue, 0, 1);
            this.tblMain.Controls.Add(this.lblMandatorySymbol, 1, 1);
            this.tblMain.Controls.Add(this.lblCaption, 0, 0);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(0, 0);
            this.tblMain.Margin = new System.Windows.Forms.Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 2;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Size = new System.Drawing.Size(200, 34);
            this.tblMain.TabIndex = 1;
            // 
            // cboValue
            // 
            this.cboValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboValue.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboValue.FormattingEnabled = true;
            this.cboValue.Location = new System.Drawing.Point(2, 13);
            this.cboValue.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.cboValue.Name = "cboValue";
            this.cboValue.Size = new System.Drawing.Size(183, 21);
            this.cboValue.TabIndex = 1;
            this.cboValue.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cboValue_DrawItem);
            this.cboValue.SelectedIndexChanged += new System.EventHandler(this.cboValue_SelectedIndexChanged);
            this.cboValue.SizeChanged += new System.EventHandler(this.cboValue_SizeChanged);
            this.cboValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboValue_KeyDown);
            this.cboValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboValue_keyPress);
            this.cboValue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboValue_KeyUp);
            // 
            // lblMandatorySymbol
            // 
            this.lblMandatorySymbol.AutoSize = true;
            this.lblMandatorySymbol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMandatorySymbol.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMandatorySymbol.ForeColor = System.Drawing.Color.Red;
            this.lblMandatorySymbol.Location = new System.Drawing.Point(186, 16);
            this.lblMandatorySymbol.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.lblMandatorySymbol.Name = "lblMandatorySymbol";
            this.lblMandatorySymbol.Size = new System.Drawing.Size(11, 15);
            this.lblMandatorySymbol.TabIndex = 2;
            this.lblMandatorySymbol.Text = "*";
            this.lblMandatorySymbol.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMandatorySymbol.Visible = false;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.ForeColor = System.Drawing.Color.FromArgb(92, 92, 92);
            this.lblCaption.Location = new System.Drawing.Point(0, 0);
            this.lblCaption.Margin = new System.Windows.Forms.Padding(0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(43, 13);
            this.lblCaption.TabIndex = 3;
            this.lblCaption.Text = "Caption";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblCaption.SizeChanged += new System.EventHandler(this.lblCaption_SizeChanged);
            // 
            // ComboBoxField
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.pnlMain);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ComboBoxField";
            this.Size = new System.Drawing.Size(200, 34);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
