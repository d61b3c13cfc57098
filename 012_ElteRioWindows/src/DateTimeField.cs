/*
 * A WinForms user control that shows a caption label over a date-time picker, with a red asterisk
 * label beside the picker, laid out in a two-row table. The picker cannot hold null, so a null
 * _Value is kept in m_IsNullValue and shown by giving the picker a blank custom format, while the
 * picker itself keeps a placeholder date. The display-mode and display-format setters both go
 * through SetCustomProperties, which chooses the picker's format from built-in formats or CLocale
 * strings. Size changes from the control, the label or the picker all go through AdjustSize, which
 * derives the height from preferred heights. The picker's key and value events are passed on to
 * the host through the underscore-prefixed events.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Common;

namespace ElteRio.Windows
{
    public partial class DateTimeField : UserControl, IControlValidator
    {
        #region Default Value For Properties
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Version m_Version = new Version(1, 0, 0, 0);
        /// <summary>
        /// Read only when _LabelText is set, so changing this flag later does not re-translate the
        /// caption already shown.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool m_TranslationEnabled = true;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string m_LabelText = "Caption";
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Color m_LabelForeColor = ColorTranslator.FromHtml("#5C5C5C");
        /// <summary>
        /// While m_IsNullValue is false the _Value getter overwrites this from the picker, so the
        /// stored value matters only while the field is null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? m_Value = DateTime.Now;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private enDateTimeDisplayMode m_DisplayMode = enDateTimeDisplayMode.Date;
        /// <summary>
        /// Custom gives the picker DateTimePickerFormat.Custom with a CLocale format string in
        /// SetCustomProperties; System gives it one of the picker's built-in formats.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private enDateTimeDisplayFormat m_DisplayFormat = enDateTimeDisplayFormat.Custom;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string m_CustomFormat = "dd/MM/yyyy";
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool m_ReadOnly = false;
        /// <summary>
        /// When true, the constructor and OnLoad put today at midnight into the picker.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool m_AutoSetToday = true;
        #endregion
        #region Additional Value        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string m_TextBeforeChange = "";
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string m_TextAfterChange = "";
        #endregion
        #region Public Events
        /// <summary>
        /// Raised on each picker ValueChanged, including changes made by code, such as _Value's
        /// setter or ClearDateTimePicker, whenever they change the picker's date.
        /// </summary>
        public event DateTimeValueChanged _OnValueChanged;
        public event KeyEventHandler _OnKeyDown;
        public event KeyPressEventHandler _OnKeyPress;
        public event KeyEventHandler _OnKeyUp;
        #endregion        
        #region Public Properties
        [Browsable(true)]
        [ReadOnly(true)]
        public Version _Version
        {
            get { return m_Version; }
        }
        [DefaultValue(true)]
        public bool _TranslationEnabled
        {
            get { return m_TranslationEnabled; }
            set{ m_TranslationEnabled = value; }
        }
        /// <summary>
        /// Hides the base property, so only a call through a DateTimeField reference also sets each
        /// child's Enabled; a call through a Control reference reaches base.Enabled alone.
        /// </summary>
        public new bool Enabled
        {
            get { return base.Enabled; }
            set
            {
                base.Enabled = value;
                if (lblCaption != null) lblCaption.Enabled = value;
                if (dtpValue != null) dtpValue.Enabled = value;
                if (lblMandatorySymbol != null) lblMandatorySymbol.Enabled = value;
            }
        }
        [Browsable(true)]
        [ReadOnly(false)]
        public string _LabelText
        {
            get { return m_LabelText; }
            set
            {
                m_LabelText = value;
                if (lblCaption != null)
                {
                    // The key is translated once, here, and lblCaption keeps the result;
                    // _LabelText still returns the untranslated key.
                    if (_TranslationEnabled) lblCaption.Text = CLocale.GetTextByName(value);
                    else lblCaption.Text = value;
                }
            }
        }
        /// <summary>
        /// Returns the text actually shown, which is the translated caption when translation is on.
        /// </summary>
        [ReadOnly(true)]
        public string _LabelDisplayText
        {
            get
            {
                if (lblCaption != null) return lblCaption.Text;
                return "";
            }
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
        IValidator m_Validator;
        /// <summary>
        /// True while the field stands for no date; the picker then still holds the placeholder
        /// date set by ClearDateTimePicker.
        /// </summary>
        bool m_IsNullValue = false;
        bool m_IsValueFromHost = false;
        [Browsable(true)]
        [ReadOnly(false)]
        public DateTime? _Value
        {
            get
            {
                // Reading the picker picks up the user's edits. While null, the placeholder date
                // in the picker is ignored and null is returned.
                if (!m_IsNullValue) m_Value = dtpValue.Value;
                return m_Value;
            }
            set
            {
                m_Value = value;
                m_IsNullValue = !value.HasValue;
                // A value set once the host form's window exists (in its Load, which Windows
                // raises before this control's) is the host's and OnLoad keeps it; the designer's
                // placeholder date is set before that.
                m_IsValueFromHost = FindForm()?.IsHandleCreated == true;
                if (dtpValue != null)
                {
                    // A date outside the picker's MinDate..MaxDate range makes the picker throw
                    // after m_Value and the flags have already been updated.
                    if (m_Value.HasValue)
                    {
                        dtpValue.Value = m_Value.Value;
                        // Restores the real format after a blank one, for example replacing the "
                        // " left by ClearDateTimePicker with CLocale.DateFormat in Date mode.
                        SetCustomProperties();
                    }
                    else ClearDateTimePicker();
                }                
            }
        }
        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(enDateTimeDisplayMode.Date)]
        public enDateTimeDisplayMode _DisplayMode
        {
            get { return m_DisplayMode; }
            set
            {
                m_DisplayMode = value;
                SetCustomProperties();
            }
        }
        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(enDateTimeDisplayFormat.Custom)]
        public enDateTimeDisplayFormat _DisplayFormat
        {
            get { return m_DisplayFormat; }
            set
            {
                m_DisplayFormat = value;
                SetCustomProperties();
            }
        }
        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(enDateTimeDisplayMode.Date)]
        public string _CustomFormat
        {
            get { return m_CustomFormat; }
            set
            {
                m_CustomFormat = value;
                SetCustomProperties();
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
                if (dtpValue != null)
                {
                    // Both this property and Enabled write dtpValue.Enabled, so the last one set
                    // wins; setting _ReadOnly true and then Enabled true leaves the picker
                    // enabled.
                    dtpValue.Enabled = !value;
                    this.TabStop = !value;
                    dtpValue.TabStop = !value;
                }
            }
        }
        [Browsable(true)]
        [ReadOnly(false)]
        public bool _AutoSetToday
        {
            get { return m_AutoSetToday; }
            set
            {
                m_AutoSetToday = value;
                // Turning the flag on puts today at midnight into both the picker and m_Value at
                // once; turning it off changes nothing now and only stops OnLoad from resetting
                // the value.
                if (value && dtpValue != null) m_Value = dtpValue.Value = DateTime.Today;
            }
        }
        [Browsable(false)]
        string TextBeforeChange
        {
            get { return m_TextBeforeChange; }
            set { m_TextBeforeChange = value; }
        }
        [Browsable(false)]
        public string TextAfterChange
        {
            get { return m_TextAfterChange; }
            set { m_TextAfterChange = value; }
        }
        #endregion                
        #region Constructor
        public DateTimeField()
        {
            // Must run first so that dtpValue exists for the lines below.
            InitializeComponent();
            m_Validator = CValidator.CreateValidator(enTextBoxContentType.Text);
            SetValidatorProperties();
            // Overrides the designer's Short format to match the Date and Custom defaults without
            // calling SetCustomProperties.
            dtpValue.Format = DateTimePickerFormat.Custom;
            dtpValue.CustomFormat = CLocale.DateFormat;
            if (m_AutoSetToday) dtpValue.Value = DateTime.Today;
        }
        #endregion
        #region Override
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs after the host form has set its properties, so with _AutoSetToday on, a
            // _Value assigned before the host form's window existed (the designer's placeholder)
            // becomes today at midnight; one the host assigned after that is kept.
            if (m_AutoSetToday && !m_IsValueFromHost) dtpValue.Value = DateTime.Today;
        }
        #endregion
        #region Interface Implementation
        public new void Focus()
        {
            dtpValue.Focus();
            // Setting ActiveControl as well makes this container remember the picker as its
            // focused child.
            this.ActiveControl = dtpValue;
        }
        #endregion
        #region Adjust Height
        private const int INFLATED_HEIGHT = 2;
        /// <summary>
        /// Height comes only from padding and the children's preferred heights, never from the
        /// current size. A second SizeChanged caused by setting Height therefore gives the same
        /// value and stops. For example, with zero padding, label 13 and picker 20, the height is
        /// 35.
        /// </summary>
        // Under Mono a fixed-height table row sets the height back, which would raise
        // OnSizeChanged again without end: one adjustment at a time.
        private bool m_AdjustingSize;
        void AdjustSize()
        {
            if (m_AdjustingSize) return;
            m_AdjustingSize = true;
            // The finally block clears the guard even if layout throws, so later size changes
            // still adjust.
            try { AdjustSizeOnce(); } finally { m_AdjustingSize = false; }
        }
        private void AdjustSizeOnce()
        {
            // The caption row follows the label's font instead of staying at the designer's 13
            // pixels.
            tblMain.RowStyles[0].Height = lblCaption.PreferredHeight;
            // Top and Bottom padding are each counted twice: with padding 3 all round, label 13
            // and picker 20, the height is 6 + 6 + 13 + 20 + 2 = 47.
            int height = this.Padding.Top * 2;
            height += this.Padding.Bottom * 2;
            height += lblCaption.PreferredHeight;
            height += dtpValue.PreferredHeight;
            height += INFLATED_HEIGHT;
            // Setting Height raises OnSizeChanged again, which returns at once because the guard
            // is still set.
            this.Height = height;
        }
        #endregion        

        protected override void OnSizeChanged(EventArgs e)
        {
            // Adjusting before base.OnSizeChanged means a width change also re-forces the computed
            // height before SizeChanged subscribers run.
            AdjustSize();
            base.OnSizeChanged(e);
        }
        private void lblCaption_SizeChanged(object sender, EventArgs e)
        {
            AdjustSize();
        }
        private void dtpValue_SizeChanged(object sender, EventArgs e)
        {
            AdjustSize();
        }
        /// <summary>
        /// Validates the value entered by the user. This method causes the control to get validated on an event outside the control is fired for which getting the control validated is mandatory
        /// For example: If this method is not explicitly called on any event e.g. Button click, the control wont show any error message
        /// </summary>
        public bool Evaluate(bool ShowErrorMessage = false)
        {
            bool toReturn = true;
            if (m_Validator != null)
            {
                string message = "";
                // Validates the picker's date as culture-formatted text, so a cleared field is
                // checked against its placeholder date; with no validator the result is true.
                toReturn = m_Validator.Validate(dtpValue.Value.ToString(), out message);
            }
            return toReturn;
        }
        private void SetCustomProperties()
        {
            if (dtpValue != null)
            {
                if (m_DisplayFormat == enDateTimeDisplayFormat.System)
                {
                    switch (m_DisplayMode)
                    {
                        case enDateTimeDisplayMode.DateTime:
                            // Clearing CustomFormat also drops any single-space blank format left
                            // by ClearDateTimePicker.
                            dtpValue.CustomFormat = "";
                            dtpValue.Format = DateTimePickerFormat.Long;
                            break;
                        case enDateTimeDisplayMode.Time:
                            dtpValue.CustomFormat = "";
                            dtpValue.Format = DateTimePickerFormat.Time;
                            dtpValue.ShowUpDown = true;
                            break;
                        case enDateTimeDisplayMode.Date:
                        default:
                            dtpValue.CustomFormat = "";
                            dtpValue.Format = DateTimePickerFormat.Short;
                            break;
                    }
                }
                else
                {
                    // The CLocale string set below replaces any " " blank format.
                    dtpValue.Format = DateTimePickerFormat.Custom;
                    switch (m_DisplayMode)
                    {
                        case enDateTimeDisplayMode.DateTime:
                            dtpValue.CustomFormat = CLocale.DateTimeFormat;
                            break;
                        case enDateTimeDisplayMode.Time:
                            dtpValue.ShowUpDown = true;
                            dtpValue.CustomFormat = CLocale.TimeFormat;
                            break;
                        case enDateTimeDisplayMode.Date:
                        default:
                            dtpValue.CustomFormat = CLocale.DateFormat;
                            break;
                    }
                }
            }
        }
        private void SetValidatorProperties()
        {
            if (m_Validator != null)
            {
            }
        }
        /// <summary>
        /// Invoked when the user enters an invalid property value
        /// </summary>
        private void ShowInvalidPropertyValueError()
        {
            MessageBox.Show("Invalid value for the property.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        private void ClearDateTimePicker()
        {
            dtpValue.Format = DateTimePickerFormat.Custom;
            // A single space makes the picker show nothing while still holding a date.
            dtpValue.CustomFormat = " ";
            // Because the placeholder is a month ahead, picking today in the drop-down counts as a
            // change in dtpValue_CloseUp, while picking the placeholder date itself does not. If
            // this assignment changes the date, _OnValueChanged fires with the placeholder date.
            dtpValue.Value = DateTime.Today.AddMonths(1);
        }
        #region Events
        private void dtpValue_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Raises this control's own KeyDown with the same arguments, so Handled set there
                // is visible to _OnKeyDown; the finally block runs _OnKeyDown even if a KeyDown
                // handler throws.
                OnKeyDown(e);
            }
            finally
            {
                // The sender passed on is the picker, not this control.
                if (_OnKeyDown != null) _OnKeyDown(sender, e);
            }
        }
        private void dtpValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Same order as KeyDown: the control's KeyPress first, then _OnKeyPress even on an
                // exception.
                OnKeyPress(e);
            }
            finally
            {
                if (_OnKeyPress != null) _OnKeyPress(sender, e);
            }
        }
        private void dtpValue_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Same order as KeyDown: the control's KeyUp first, then _OnKeyUp even on an
                // exception.
                OnKeyUp(e);
            }
            finally
            {
                if (_OnKeyUp != null) _OnKeyUp(sender, e);
            }
        }
        private void dtpValue_ValueChanged(object sender, EventArgs e)
        {
            try
            {                
            }
            finally
            {
                // Passes the picker's raw date, which is the placeholder date while the field is
                // null.
                if (_OnValueChanged != null) _OnValueChanged(this, dtpValue.Value);
            }
        }                
        private DateTime m_DateTimeBeforeChange = DateTime.Now;
        private void dtpValue_DropDown(object sender, EventArgs e)
        {
            // Snapshot taken when the calendar opens; CloseUp compares against it to tell whether
            // the user picked a date.
            m_DateTimeBeforeChange = dtpValue.Value;
        }

        private void dtpValue_CloseUp(object sender, EventArgs e)
        {
            // The calendar closed with no change while the field was null, so the blank display is
            // applied again and the field stays null.
            if (m_DateTimeBeforeChange == dtpValue.Value && m_IsNullValue) 
            {
                ClearDateTimePicker();
                return;
            }
            // Any picked date, even while the field was null, makes the field non-null.
            m_IsNullValue = false;
            m_Value = dtpValue.Value;
            // Replaces the blank format with the real one for the current mode.
            SetCustomProperties();
        }
        #endregion
    }
}
