/*
 * A labeled input control for a value the user normally picks from elsewhere. It stacks a caption
 * above a text box, a "..." browse button and a red mandatory asterisk. Clicking the button raises
 * _OnBrowseClick for the host to handle, and every text change in the box raises _OnValueChanged.
 * Size changes on the control, the caption or the text box all go through AdjustSize, which
 * recomputes the control height and the button column width. Property setters push their values
 * into the child controls, and an optional IValidator checks the text in Evaluate.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using ElteRio.Common;
using System.Diagnostics;
using System.ComponentModel.Design;

namespace ElteRio.Windows
{
    //_OnBrowseClick -> Event hanlder that should open a window for the user to select a value.
    [DefaultEvent("_OnBrowseClick")]
    public partial class BrowseField : UserControl, IControlValidator
    {
        #region Private Variables

        /// <summary>
        /// Exposed only through the read-only Version property, and nothing in this class changes
        /// it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Version m_Version = new System.Version(1, 0, 0, 0);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_TranslationEnabled = true;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_LabelText = "Caption";
        /// <summary>
        /// Same gray that InitializeComponent gives lblCaption, so the property default and the
        /// designer color agree.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Color m_LabelForeColor = ColorTranslator.FromHtml("#5C5C5C");
        /// <summary>
        /// A copy of the box text that is refreshed only when _Value is read or written. It does
        /// not follow typing on its own.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_Value = "";
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Color m_ValueForeColor = System.Drawing.SystemColors.ControlText;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_AllowBrowsing = true;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_Mandatory = false;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_ReadOnly = false;
        /// <summary>
        /// Defaults to false, but the designer leaves the text box enabled, so this has no effect
        /// until _AllowEditing is assigned.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_AllowEditing = false;
        /// <summary>
        /// Stored alongside the text and returned as given. The control itself never reads it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private object m_ValueId = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_TextBeforeChange = "";
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_TextAfterChange = "";
        /// <summary>
        /// Extra pixels added to the computed height in AdjustSizeOnce.
        /// </summary>
        private const int INFLATED_HEIGHT = 2;
        private IValidator m_Validator = null;

        #endregion

        #region Public Properties

        [Browsable(true)]
        [ReadOnly(true)]
        public System.Version Version
        {
            get
            {
                return this.m_Version;
            }
        }

        [DefaultValue(true)]
        public bool _TranslationEnabled
        {
            get
            {
                return this.m_TranslationEnabled;
            }
            set
            {
                this.m_TranslationEnabled = value;
            }
        }

        /// <summary>
        /// Hides Control.Enabled with new, so the cascade to the child controls runs only when the
        /// call goes through a BrowseField reference. Through a Control reference, only the base
        /// property changes.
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

                if (this.lblCaption != null)
                {
                    this.lblCaption.Enabled = value;
                }

                if (this.txtValue != null)
                {
                    this.txtValue.Enabled = value;
                }

                if (this.btnBrowse != null)
                {
                    this.btnBrowse.Enabled = value;
                }

                if (this.lblMandatorySymbol != null)
                {
                    this.lblMandatorySymbol.Enabled = value;
                }
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        public string _LabelText
        {
            get
            {
                if (this._TranslationEnabled)
                {
                    // Translation runs on every read, so the getter returns the localized display
                    // text, not the stored key. A null key is looked up as "Caption".
                    return CLocale.GetTextByName(this.m_LabelText == null ? "Caption" : this.m_LabelText);
                }

                return this.m_LabelText;
            }
            set
            {
                // The raw key is stored, and the caption shows its translation. With translation
                // off, the text is shown exactly as given.
                this.m_LabelText = value;
                if (this.lblCaption != null)
                {
                    if (this._TranslationEnabled)
                    {
                        this.lblCaption.Text = CLocale.GetTextByName(value == null ? "Caption" : value);
                    }
                    else
                    {
                        this.lblCaption.Text = value;
                    }
                }
            }
        }

        /// <summary>
        /// Reports what the caption currently shows. This can differ from _LabelText if
        /// _TranslationEnabled is changed after the label text was set.
        /// </summary>
        [ReadOnly(true)]
        public string _LabelDisplayText
        {
            get
            {
                if (this.lblCaption != null)
                {
                    return this.lblCaption.Text;
                }

                return "";
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(typeof(System.Drawing.Color), "#5C5C5C")]
        public Color _LabelForeColor
        {
            get
            {
                return this.m_LabelForeColor;
            }
            // The private setter lets only this class change the color, and it repaints the
            // caption at the same time.
            private set
            {
                this.m_LabelForeColor = value;
                this.lblCaption.ForeColor = value;
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        public bool _Mandatory
        {
            get
            {
                return this.m_Mandatory;
            }
            set
            {
                this.m_Mandatory = value;

                // Only shows or hides the asterisk. Evaluate does not look at this flag.
                this.lblMandatorySymbol.Visible = value;
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        public string _Value
        {
            get
            {
                // Reads the live text box, so text the user typed is returned even though m_Value
                // is only a copy.
                this.m_Value = this.txtValue.Text;
                return this.m_Value;
            }
            set
            {
                // Null and empty input are both stored and shown as "".
                if (string.IsNullOrEmpty(value))
                {
                    this.txtValue.Text = this.m_Value = "";
                    return;
                }

                // Writing txtValue.Text raises its TextChanged when the text differs, so setting
                // _Value also fires _OnValueChanged.
                this.txtValue.Text = this.m_Value = value;
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        public Color _ValueForeColor
        {
            get
            {
                return this.m_ValueForeColor;
            }
            set
            {
                this.m_ValueForeColor = value;
                this.txtValue.ForeColor = value;
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        public bool _ReadOnly
        {
            get
            {
                return m_ReadOnly;
            }
            set
            {
                m_ReadOnly = value;
                if (this.txtValue != null)
                {
                    this.txtValue.ReadOnly = value;
                    // Read-only disables the button whatever _AllowBrowsing says. Clearing it
                    // enables the button even if _AllowBrowsing is false, so assign _AllowBrowsing
                    // after _ReadOnly.
                    this.btnBrowse.Enabled = !value;

                    // Removes both the control and its text box from the tab order while
                    // read-only.
                    this.TabStop = !value;
                    this.txtValue.TabStop = !value;
                }
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(true)]
        public bool _AllowBrowsing
        {
            get
            {
                return m_AllowBrowsing;
            }
            set
            {
                this.m_AllowBrowsing = value;
                // While read-only, the flag is stored but the button is left disabled.
                if (this.btnBrowse != null && !_ReadOnly)
                {
                    this.btnBrowse.Enabled = value;
                }
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(false)]
        public bool _AllowEditing
        {
            get
            {
                return this.m_AllowEditing;
            }
            set
            {
                m_AllowEditing = value;
                // Editing is switched through Enabled, not ReadOnly, so a non-editable box appears
                // grayed out. While _ReadOnly is set, the box is not touched.
                if (this.txtValue != null && !_ReadOnly)
                {
                    this.txtValue.Enabled = value;
                }
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        public object _ValueId
        {
            get
            {
                return this.m_ValueId;
            }
            set
            {
                this.m_ValueId = value;
            }
        }

        [Browsable(false)]
        private string TextBeforeChange
        {
            get
            {
                return this.m_TextBeforeChange;
            }
            set
            {
                this.m_TextBeforeChange = value;
            }
        }

        /// <summary>
        /// Holds the latest box text and is updated on every TextChanged.
        /// </summary>
        [Browsable(false)]
        private string TextAfterChange
        {
            get
            {
                return this.m_TextAfterChange;
            }
            set
            {
                this.m_TextAfterChange = value;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised from txtValue_TextChanged with the new text, both for typing and for assignments
        /// to _Value.
        /// </summary>
        public event ValueChanged _OnValueChanged;
        /// <summary>
        /// The browse button's only action. With no subscriber, a click does nothing.
        /// </summary>
        public event BrowseClickHandler _OnBrowseClick;

        #endregion

        #region Primitives

        /// <summary>
        /// The field is passed in so that one handler can serve several fields.
        /// </summary>
        public delegate void ValueChanged(BrowseField _Field, string _NewValue);
        public delegate void BrowseClickHandler(BrowseField _Field);

        #endregion

        #region Form Events

        public BrowseField()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each padding side is counted twice. With zero padding, a 13-pixel caption and a 20-pixel
        /// text box, the height is 13 + 20 + 2 = 35. The browse column becomes 20 + 20 / 100 * 35 =
        /// 27 pixels, so the button stays slightly wider than it is tall.
        /// </summary>
        // Under Mono a fixed-height table row sets the height back, which would raise
        // OnSizeChanged again without end: one adjustment at a time.
        private bool m_AdjustingSize;
        /// <summary>
        /// The flag is reset in finally so that an exception during sizing cannot block all later
        /// adjustments.
        /// </summary>
        private void AdjustSize()
        {
            if (m_AdjustingSize) return;
            m_AdjustingSize = true;
            try { AdjustSizeOnce(); } finally { m_AdjustingSize = false; }
        }
        private void AdjustSizeOnce()
        {
            // Row 0 follows the caption's preferred height, so a larger caption font widens its
            // row instead of being clipped.
            this.tblMain.RowStyles[0].Height = this.lblCaption.PreferredHeight;

            // Assigning Height raises OnSizeChanged again, and the guard in AdjustSize absorbs
            // that nested call.
            this.Height = this.Padding.Top * 2 + this.Padding.Bottom * 2 + this.lblCaption.PreferredHeight +
                          this.txtValue.PreferredHeight + INFLATED_HEIGHT;

            //Magic number percentage (35%) obtained from exploring the form
            this.tblMain.ColumnStyles[1].Width = this.txtValue.PreferredHeight + this.txtValue.PreferredHeight / 100F * 35F;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // The size is adjusted before the base call, so SizeChanged subscribers see the
            // corrected height.
            this.AdjustSize();
            base.OnSizeChanged(e);
        }

        private void lblCaption_SizeChanged(object sender, EventArgs e)
        {
            // A caption resize, such as after a font or text change, changes row 0 and the total
            // height.
            this.AdjustSize();
        }

        private void txtValue_SizeChanged(object sender, EventArgs e)
        {
            // The text box height drives both the control height and the button column width.
            AdjustSize();
        }

        private void txtValue_TextChanged(object sender, EventArgs e)
        {
            // Records the newest text before listeners are told about it.
            this.TextAfterChange = this.txtValue.Text;

            if (this._OnValueChanged != null)
            {
                this._OnValueChanged(this, txtValue.Text);
            }
        }

        /// <summary>
        /// Hides Control.Focus. It puts the caret in the text box and selects all its text, so
        /// typing replaces the value. Setting ActiveControl makes the box the control that regains
        /// focus later.
        /// </summary>
        public new void Focus()
        {
            this.txtValue.Focus();
            this.ActiveControl = this.txtValue;
            this.txtValue.SelectionStart = 0;
            this.txtValue.SelectionLength = txtValue.Text.Length;
        }

        private void txtValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                // Tab in the text box moves focus to the browse button.
                this.btnBrowse.Focus();
                return;
            }
        }

        private void btnBrowse_KeyDown(object sender, KeyEventArgs e)
        {
            // Forwards the button's key presses to the control's own OnKeyDown, so handlers on
            // BrowseField.KeyDown see them too.
            this.OnKeyDown(e);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (_OnBrowseClick != null)
            {
                _OnBrowseClick(this);
                return;
            }
        }

        #endregion

        #region Private Methods

        private void AdjustPlaceholder()
        {
            bool IsTextDifferentThanZero = false;
            if (IsTextDifferentThanZero && this.txtValue != null)
            {
                this.txtValue.ForeColor = System.Drawing.SystemColors.Control;
                this.txtValue.Font = new Font(this.txtValue.Font, FontStyle.Bold);
                txtValue.Text = this._LabelText;
            }
            else if (!IsTextDifferentThanZero && this.txtValue != null)
            {
                this.txtValue.ForeColor = System.Drawing.SystemColors.WindowText;
                this.txtValue.Font = new Font(this.txtValue.Font, FontStyle.Regular);
                txtValue.Text = "";
            }
        }

        #endregion

        #region Validations

        /// <summary>
        /// With no validator every value passes, including empty text on a mandatory field. The
        /// validator's error message is shown only when ShowErrorMessage is true.
        /// </summary>
        public bool Evaluate(bool ShowErrorMessage = false)
        {
            bool IsValid = true;

            if (m_Validator != null)
            {
                string ConvertedValue, ErrorMessage = "";
                // The validator gets the raw box text and the translated caption, so its message
                // can name the field. The converted value it returns is not used.
                IsValid = m_Validator.Validate(txtValue.Text, out ConvertedValue, _LabelText, out ErrorMessage);

                if (!IsValid && ShowErrorMessage)
                {
                    // The validator's message is shown under a fixed "Error" title with the hand
                    // icon.
                    System.Windows.Forms.MessageBox.Show(ErrorMessage, "Error", System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Hand);
                }
            }

            return IsValid;
        }

        private void SetValidatorProperties()
        {
            if (this.m_Validator != null)
            {
            }
        }

        private void ShowInvalidPropertyValueError()
        {
            System.Windows.Forms.MessageBox.Show("Invalid value for the property.", "Error", System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Hand);
        }

        #endregion
    }
}
