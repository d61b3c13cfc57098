/*
 * A labelled search box: a caption above a text box, with a search button and an optional red
 * asterisk beside it, laid out by a three-column table built in InitializeComponent. Typing raises
 * _OnSearchFieldValueChanged with the new text, and clicking the button raises _OnSearchClick so
 * the host can run the search. _Value holds the displayed text and _ValueId an object the host
 * pairs with it. The control derives its own height from the caption and the text box, with a
 * guard against re-entry, and Evaluate reports whether the current text passes an optional
 * validator.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlTypes;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Diagnostics;
using ElteRio.Common;

namespace ElteRio.Windows
{
    /// <summary>
    /// Makes _OnSearchClick the event whose handler the designer creates when the control is
    /// double-clicked.
    /// </summary>
    [DefaultEvent("_OnSearchClick")]
    public class SearchField : UserControl, IControlValidator
    {
        #region Public

        /// <summary>
        /// Raised from the text box's TextChanged with the new text, also when _Value assigns text
        /// that differs from the current text.
        /// </summary>
        public event SearchFieldValueChanged _OnSearchFieldValueChanged;
        public event SearchFieldButtonClickHandler _OnSearchClick;

        [Browsable(true)]
        [ReadOnly(true)]
        public System.Version Version { get { return m_Version; } }

        /// <summary>
        /// Consulted only when _LabelText is read or written, so changing it does not retranslate a
        /// caption that is already shown.
        /// </summary>
        [DefaultValue(true)]
        public bool _TranslationEnabled
        {
            get { return m_TranslationEnabled; }
            set
            {
                m_TranslationEnabled = value;
            }
        }

        /// <summary>
        /// Hides Control.Enabled rather than overriding it, so the caption, text box, button and
        /// asterisk are updated only when the property is set through a SearchField reference.
        /// </summary>
        public new bool Enabled
        {
            get { return base.Enabled; }
            set
            {
                base.Enabled = value;

                if (lblCaption != null) lblCaption.Enabled = value;
                if (txtValue != null) txtValue.Enabled = value;
                if (btnSearch != null) btnSearch.Enabled = value;
                if (lblMandatorySymbol != null) lblMandatorySymbol.Enabled = value;
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        public string _LabelText
        {
            // Returns the translated caption, using "Caption" as the lookup key when nothing is
            // stored, so a read may differ from what was assigned; _LabelDisplayText gives what
            // the label actually shows.
            get
            { return _TranslationEnabled == true ? CLocale.GetTextByName(m_LabelText ?? "Caption") : m_LabelText; }
            set
            {
                // The raw text is kept so later reads translate it again, and only the label
                // receives the translated text.
                m_LabelText = value;

                if (lblCaption != null)
                {
                    if (_TranslationEnabled == true)
                        lblCaption.Text = CLocale.GetTextByName(value ?? "Caption");
                    else
                        lblCaption.Text = value;
                }
            }
        }

        [ReadOnly(true)]
        public string _LabelDisplayText
        {
            get { return (lblCaption != null) ? lblCaption.Text : ""; }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(typeof(Color), "#5C5C5C")]
        public Color _LabelForeColor
        {
            get { return m_LabelForeColor; }
            private set
            {
                m_LabelForeColor = value;
                lblCaption.ForeColor = value;
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        public bool _Mandatory
        {
            get { return m_Mandatory; }
            set
            {
                // Only toggles the asterisk's visibility; Evaluate does not check for empty text.
                m_Mandatory = value;
                lblMandatorySymbol.Visible = value;
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        public string _Value
        {
            get
            {
                // The text box holds the current value, so each read copies its text into m_Value
                // and edits made by the user are picked up.
                m_Value = txtValue.Text; ;
                return m_Value;
            }
            set
            {
                // Null and empty input both store "".
                if (string.IsNullOrEmpty(value) == true)
                {
                    txtValue.Text = m_Value = "";
                    return;
                }

                txtValue.Text = m_Value = value;
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        public System.Drawing.Color _ValueForeColor
        {
            get { return m_ValueForeColor; }
            set
            {
                m_ValueForeColor = value;
                txtValue.ForeColor = value;
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        public bool _ReadOnly
        {
            get { return m_ReadOnly; }
            set
            {
                m_ReadOnly = value;

                // When the text box does not exist yet, only the flag is stored. Otherwise
                // read-only also disables the button and takes the control and the text box out of
                // tab order, and turning it off restores all three.
                if (txtValue != null)
                {
                    txtValue.ReadOnly = value;
                    btnSearch.Enabled = !value;
                    this.TabStop = !value;
                    txtValue.TabStop = !value;
                }
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        public object _ValueId
        {
            // The control itself never reads this value.
            get { return m_ValueId; }
            set { m_ValueId = value; }
        }

        #endregion Public

        #region Private

        /// <summary>
        /// Extra pixels added to the computed height in AdjustSizeOnce.
        /// </summary>
        private const int INFLATED_HEIGHT = 2;

        [Browsable(false)]
        private string TextBeforeChange
        {
            get { return m_TextBeforeChange; }
            set { m_TextBeforeChange = value; }
        }

        [Browsable(false)]
        private string TextAfterChange
        {
            get { return m_TextAfterChange; }
            set { m_TextAfterChange = value; }
        }

        #region Variables

        #region Instance

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Version m_Version = new System.Version(1, 0, 0, 0);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_TranslationEnabled = true;
        /// <summary>
        /// Evaluate uses this validator only when it is non-null.
        /// </summary>
        private  IValidator m_Validator = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_LabelText = "Caption";
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Color m_LabelForeColor = System.Drawing.ColorTranslator.FromHtml("#5C5C5C");
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_Mandatory = false;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_Value = "";
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Color m_ValueForeColor = System.Drawing.SystemColors.ControlText;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_ReadOnly = false;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private object m_ValueId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_TextBeforeChange = "";
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_TextAfterChange = "";

        private IContainer components = null;
        private Panel pnlMain;
        private TableLayoutPanel tblMain;
        private TextBoxEx txtValue;
        private Label lblCaption;
        private ButtonEx btnSearch;
        private Label lblMandatorySymbol;

        #endregion Instance

        #endregion Variables

        #region Constructors

        public SearchField()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Methods

        #region Private

        /// <summary>
        /// The control's height is derived from its contents, not set by the host. Padding counts
        /// twice on each side. With Padding 2 on top and bottom, a caption of 13 and a text box of
        /// 20, the height is 4 + 4 + 13 + 20 + 2 = 43.
        /// </summary>
        // Under Mono a fixed-height table row sets the height back, which would raise
        // OnSizeChanged again without end: one adjustment at a time.
        private bool m_AdjustingSize;
        /// <summary>
        /// Setting Height inside AdjustSizeOnce raises OnSizeChanged again, and that nested call
        /// returns at once here; finally clears the flag even if a step throws.
        /// </summary>
        private void AdjustSize()
        {
            if (m_AdjustingSize) return;
            m_AdjustingSize = true;
            try { AdjustSizeOnce(); } finally { m_AdjustingSize = false; }
        }
        private void AdjustSizeOnce()
        {
            // The caption row follows the label's preferred height instead of the designer's 13,
            // so a larger caption font is not clipped.
            tblMain.RowStyles[0].Height = lblCaption.PreferredHeight;
            this.Height = 
                this.Padding.Top * 2 +  
                this.Padding.Bottom * 2 + 
                (lblCaption.PreferredHeight) +
                (txtValue.PreferredHeight) +
                INFLATED_HEIGHT;

            // The button column is reset to 100 pixels each time, and the percentage column for
            // the text box takes the remaining width.
            tblMain.ColumnStyles[1].Width = 100;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // Adjusting before the base call means SizeChanged subscribers see the corrected
            // height.
            AdjustSize();

            base.OnSizeChanged(e);
        }

        private void lblCaption_SizeChanged(object sender, EventArgs e)
        {
            // A caption or text box that resizes, for example after a font change, also makes the
            // control recompute its height.
            AdjustSize();
        }

        private void txtValue_SizeChanged(object sender, EventArgs e)
        {
            AdjustSize();
        }

        private void txtValue_TextChanged(object sender, EventArgs e)
        {
            // TextAfterChange keeps the latest text before subscribers are notified.
            TextAfterChange = txtValue.Text;

            if (_OnSearchFieldValueChanged != null)
                _OnSearchFieldValueChanged(this, txtValue.Text);
        }

        #endregion Private
        #region Public

        /// <summary>
        /// Hides Control.Focus: it focuses the inner text box and selects all of its text, so
        /// typing replaces it.
        /// </summary>
        public new void Focus()
        {
            txtValue.Focus();
            this.ActiveControl = txtValue;
            txtValue.SelectionStart = 0;
            txtValue.SelectionLength = txtValue.Text.Length;
        }
        #endregion Public
        #endregion Methods

        #region Events

        private void txtValue_KeyDown(object sender, KeyEventArgs e)
        {
            // Tab pressed in the text box moves focus to the search button.
            if (e.KeyCode == Keys.Tab)
                btnSearch.Focus();
        }

        private void btnBrowse_KeyDown(object sender, KeyEventArgs e)
        {
            // Forwards keys pressed on the button to this control's own OnKeyDown, so KeyDown
            // handlers attached to the SearchField also see them.
            OnKeyDown(e);

        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The sender passed to handlers is the SearchField, not the button.
            if (_OnSearchClick != null)
                _OnSearchClick(this);
        }

        private void AdjustPlaceholder()
        {
            bool bPlaceholderNeeded = false;

            if (bPlaceholderNeeded == true && txtValue != null)
            {
                txtValue.ForeColor = System.Drawing.SystemColors.Control;
                txtValue.Font = new System.Drawing.Font(txtValue.Font, System.Drawing.FontStyle.Bold);
                txtValue.Text = this._LabelText;
                return;
            }

            if (bPlaceholderNeeded == false && txtValue !=  null)
            {
                txtValue.ForeColor = System.Drawing.SystemColors.WindowText;
                txtValue.Font = new System.Drawing.Font(txtValue.Font, System.Drawing.FontStyle.Regular);
                txtValue.Text = "";
            }
        }

        #endregion Events
        /// <summary>
        /// Returns true when no validator is set; otherwise it returns the validator's verdict on
        /// the text box's current text.
        /// </summary>
        public bool Evaluate(bool ShowErrorMessage = false)
        {
            bool bEvaluationResult = true;

            if (m_Validator !=  null)
            {
                string errorMessage;
                bEvaluationResult = m_Validator.Validate(txtValue.Text, out errorMessage);
            }

            return bEvaluationResult;
        }

        private void SetValidatorProperties()
        {
            IValidator validator = m_Validator;
        }

        private void ShowInvalidPropertyValueError()
        {
            MessageBox.Show("Invalid value for the property.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #endregion Private

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout with layout suspended: the caption sits in column 0 of row 0, the text
        /// box in column 0 of row 1, the button in column 1 and the asterisk in column 2, with
        /// columns of 100 percent, 100 pixels and 15 pixels. The text box starts read-only and out
        /// of tab order, and the asterisk starts hidden, until _ReadOnly and _Mandatory are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMain = new Panel();
            this.tblMain = new TableLayoutPanelEx();
            this.lblMandatorySymbol = new Label();
            this.txtValue = new TextBoxEx();
            this.lblCaption = new Label();
            this.btnSearch = new ButtonEx();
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
            this.pnlMain.Size = new Size(256, 34);
            this.pnlMain.TabIndex = 0;
            // 
            // tblMain
            // 
            this.tblMain.AutoSize = true;
            this.tblMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tblMain.ColumnCount = 3;
            this.tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 15F));
            this.tblMain.Controls.Add(this.lblMandatorySymbol, 2, 1);
            this.tblMain.Controls.Add(this.txtValue, 0, 1);
            this.tblMain.Controls.Add(this.lblCaption, 0, 0);
            this.tblMain.Controls.Add(this.btnSearch, 1, 1);
            this.tblMain.Dock = DockStyle.Fill;
            this.tblMain.Location = new Point(0, 0);
            this.tblMain.Margin = new Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 2;
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 13F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblMain.Size = new Size(256, 34);
            this.tblMain.TabIndex = 1;
            // 
            // lblMandatorySymbol
            // 
            this.lblMandatorySymbol.Dock = DockStyle.Fill;
            this.lblMandatorySymbol.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblMandatorySymbol.ForeColor = Color.Red;
            this.lblMandatorySymbol.Location = new Point(241, 16);
            this.lblMandatorySymbol.Margin = new Padding(0, 3, 3, 3);
            this.lblMandatorySymbol.Name = "lblMandatorySymbol";
            this.lblMandatorySymbol.Size = new Size(12, 15);
            this.lblMandatorySymbol.TabIndex = 5;
            this.lblMandatorySymbol.Text = "*";
            this.lblMandatorySymbol.TextAlign = ContentAlignment.MiddleCenter;
            this.lblMandatorySymbol.Visible = false;
            // 
            // txtValue
            // 
            this.txtValue.BackColor = Color.White;
            this.txtValue.Dock = DockStyle.Fill;
            this.txtValue.Location = new Point(2, 13);
            this.txtValue.Margin = new Padding(2, 0, 0, 0);
            this.txtValue.Name = "txtValue";
            this.txtValue.ReadOnly = true;
            this.txtValue.Size = new Size(139, 20);
            this.txtValue.TabIndex = 1;
            this.txtValue.TabStop = false;
            this.txtValue.SizeChanged += new EventHandler(this.txtValue_SizeChanged);
            this.txtValue.TextChanged += new EventHandler(this.txtValue_TextChanged);
            this.txtValue.KeyDown += new KeyEventHandler(this.txtValue_KeyDown);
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
            // btnSearch
            // 
            this.btnSearch.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnSearch.DisplayText = "";
            this.btnSearch.Dock = DockStyle.Fill;
            this.btnSearch.Font = new Font("Tahoma", 9.5F);
            this.btnSearch.Location = new Point(141, 13);
            this.btnSearch.Margin = new Padding(0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(100, 21);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Text = "SEARCH";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            this.btnSearch.KeyDown += new KeyEventHandler(this.btnBrowse_KeyDown);
            // 
            // SearchField
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.pnlMain);
            this.Margin = new Padding(0);
            this.Name = "SearchField";
            this.Size = new Size(256, 34);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Component Designer generated code
    }
}
