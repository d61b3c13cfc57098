/*
 * Modal dialog for picking a start and an end date. The caller sets StartDate, EndDate and
 * optionally DateTimeFormat before showing it; the Load handler applies the display format and
 * copies the dates into the two fields, and OK copies them back normalized to whole days. The
 * dialog closes by setting DialogResult: OK only after the range passes validation, Cancel from
 * the Cancel button or the Escape key.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using ElteRio.Common;

namespace ElteRio.Windows
{
    public class DateRangeDialog : ThemedForm
    {
        #region Variables

        #region Controls

        private IContainer components;
        private TableLayoutPanel tblMain;
        private TableLayoutPanel tblButtons;
        private ButtonEx btnCancel;
        private ButtonEx btnOK;
        private GroupBox gbMain;
        private DateTimeField fldStartDate;
        private Spacer separator1;
        private DateTimeField fldEndDate;

        #endregion

        #region Fields

        /// <summary>
        /// Defaults to the moment of construction; after a successful OK it holds the value
        /// returned by CTypeHelper.ToStartOfDay.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime m_StartDate = DateTime.Now;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime m_EndDate = DateTime.Now;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_DateTimeFormat = "";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_TranslationEnabled = true;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_ValidateIfStartDateIsGreaterThanEndDate = true;

        #endregion

        #endregion

        #region Constructors

        public DateRangeDialog()
        {
            CLocale.SetLayout(this);

            InitializeComponent();

            // The flag is read here while it still holds its default of true, so setting
            // _TranslationEnabled after construction only affects the title translated in Load.
            btnOK._TranslationEnabled = _TranslationEnabled;
            btnCancel._TranslationEnabled = _TranslationEnabled;
        }

        #endregion

        #region Properties

        public DateTime StartDate
        {
            get { return m_StartDate; }
            set { m_StartDate = value; }
        }

        public DateTime EndDate
        {
            get { return m_EndDate; }
            set { m_EndDate = value; }
        }
        public string DateTimeFormat { get { return m_DateTimeFormat; } set { m_DateTimeFormat = value; } }

        [DefaultValue(true)]
        public bool _TranslationEnabled { get { return m_TranslationEnabled; } set { m_TranslationEnabled = value; } }

        [DefaultValue(true)]
        public bool _ValidateIfStartDateIsGreaterThanEndDate { get { return m_ValidateIfStartDateIsGreaterThanEndDate; } set { m_ValidateIfStartDateIsGreaterThanEndDate = value; } }

        #endregion

        #region Event Handlers

        private void DateRangeDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;

            Icon = CEnvironment.ICON;
            if (_TranslationEnabled)
                Text = CLocale.GetTextByName(Text);

            // Format precedence: DateTimeFormat, then CLocale.DateFormat, else the System display
            // format set in InitializeComponent.
            if (!string.IsNullOrWhiteSpace(m_DateTimeFormat))
            {
                fldStartDate._DisplayFormat = enDateTimeDisplayFormat.Custom;
                fldStartDate._CustomFormat = m_DateTimeFormat;

                fldEndDate._DisplayFormat = enDateTimeDisplayFormat.Custom;
                fldEndDate._CustomFormat = m_DateTimeFormat;
            }
            else if (!string.IsNullOrWhiteSpace(CLocale.DateFormat))
            {
                fldStartDate._DisplayFormat = enDateTimeDisplayFormat.Custom;
                fldStartDate._CustomFormat = CLocale.DateFormat;

                fldEndDate._DisplayFormat = enDateTimeDisplayFormat.Custom;
                fldEndDate._CustomFormat = CLocale.DateFormat;
            }

            // Fields are filled last, so the dates the caller set before showing the dialog are
            // what appears.
            fldStartDate._Value = StartDate;
            fldEndDate._Value = EndDate;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the dialog as Cancel; no CancelButton is assigned in
            // InitializeComponent.
            if (keyData == Keys.Escape)
                this.DialogResult = DialogResult.Cancel;

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // If either field is empty nothing happens and the dialog stays open.
            if (fldStartDate._Value.HasValue && fldEndDate._Value.HasValue)
            {
                // The properties are updated before validation, so after a rejected range they
                // already hold the new values although the dialog stays open.
                m_StartDate = CTypeHelper.ToStartOfDay(fldStartDate._Value).Value;
                m_EndDate = CTypeHelper.ToEndOfDay(fldEndDate._Value).Value;

                // A start day later than the end day shows the error and keeps the dialog open;
                // with the flag off the reversed range is accepted.
                if (m_ValidateIfStartDateIsGreaterThanEndDate && m_StartDate > m_EndDate)
                {
                    Msg.Err(CLocale.GetTextByName("ERR_START_DATE_GREATER_THAN_END_DATE", "Start Date cannot be greater than End Date."), null);
                    return;
                }

                DialogResult = DialogResult.OK;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a one-column table: the group box with the two date fields fills the top row
        /// and a 40-pixel row holds the buttons, with OK and Cancel in the two fixed 125-pixel
        /// middle columns centred by the 50-percent columns on each side.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DateRangeDialog));
            tblMain = new TableLayoutPanelEx();
            tblButtons = new TableLayoutPanelEx();
            btnCancel = new ButtonEx();
            btnOK = new ButtonEx();
            gbMain = new GroupBox();
            fldEndDate = new DateTimeField();
            separator1 = new Spacer();
            fldStartDate = new DateTimeField();
            tblMain.SuspendLayout();
            tblButtons.SuspendLayout();
            gbMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            tblMain.BackColor = Color.White;
            tblMain.ColumnCount = 1;
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblMain.Controls.Add(tblButtons, 0, 1);
            tblMain.Controls.Add(gbMain, 0, 0);
            tblMain.Dock = DockStyle.Fill;
            tblMain.Location = new Point(1, 24);
            tblMain.Margin = new Padding(0);
            tblMain.Name = "tblMain";
            tblMain.RowCount = 2;
            tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tblMain.Size = new Size(348, 160);
            tblMain.TabIndex = 0;
            // 
            // tblButtons
            // 
            tblButtons.ColumnCount = 4;
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblButtons.Controls.Add(btnCancel, 2, 0);
            tblButtons.Controls.Add(btnOK, 1, 0);
            tblButtons.Dock = DockStyle.Fill;
            tblButtons.Location = new Point(0, 120);
            tblButtons.Margin = new Padding(0);
            tblButtons.Name = "tblButtons";
            tblButtons.RowCount = 1;
            tblButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblButtons.Size = new Size(348, 40);
            tblButtons.TabIndex = 0;
            // 
            // btnCancel
            // 
            btnCancel.BackColor = Color.Transparent;
            btnCancel.DisplayText = "";
            btnCancel.Dock = DockStyle.Fill;
            btnCancel.Font = new Font("Tahoma", 9.5F);
            btnCancel.Location = new Point(178, 4);
            btnCancel.Margin = new Padding(4);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(117, 32);
            btnCancel.TabIndex = 0;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // btnOK
            // 
            btnOK.BackColor = Color.Transparent;
            btnOK.DisplayText = "";
            btnOK.Dock = DockStyle.Fill;
            btnOK.Font = new Font("Tahoma", 9.5F);
            btnOK.Location = new Point(53, 4);
            btnOK.Margin = new Padding(4);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(117, 32);
            btnOK.TabIndex = 1;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // gbMain
            // 
            gbMain.Controls.Add(fldEndDate);
            gbMain.Controls.Add(separator1);
            gbMain.Controls.Add(fldStartDate);
            gbMain.Dock = DockStyle.Fill;
            gbMain.Location = new Point(3, 0);
            gbMain.Margin = new Padding(3, 0, 3, 3);
            gbMain.Name = "gbMain";
            gbMain.Size = new Size(342, 117);
            gbMain.TabIndex = 1;
            gbMain.TabStop = false;
            // 
            // fldEndDate
            // 
            fldEndDate._AutoSetToday = true;
            fldEndDate._CustomFormat = "dd/MM/yyyy";
            fldEndDate._DisplayFormat = enDateTimeDisplayFormat.System;
            fldEndDate._LabelText = "END_DATE";
            fldEndDate._ReadOnly = false;
            fldEndDate._Value = new DateTime(2019, 4, 20, 0, 0, 0, 0);
            fldEndDate.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldEndDate.Dock = DockStyle.Top;
            fldEndDate.Location = new Point(3, 62);
            fldEndDate.Margin = new Padding(0);
            fldEndDate.Name = "fldEndDate";
            fldEndDate.Size = new Size(336, 40);
            fldEndDate.TabIndex = 2;
            fldEndDate.TextAfterChange = "";
            // 
            // separator1
            // 
            separator1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator1.Dock = DockStyle.Top;
            separator1.Location = new Point(3, 58);
            separator1.Margin = new Padding(0);
            separator1.Name = "separator1";
            separator1.Padding = new Padding(0, 1, 0, 1);
            separator1.Size = new Size(336, 4);
            separator1.TabIndex = 1;
            separator1.TabStop = false;
            // 
            // fldStartDate
            // 
            fldStartDate._AutoSetToday = true;
            fldStartDate._CustomFormat = "dd/MM/yyyy";
            fldStartDate._DisplayFormat = enDateTimeDisplayFormat.System;
            fldStartDate._LabelText = "START_DATE";
            fldStartDate._ReadOnly = false;
            fldStartDate._Value = new DateTime(2019, 4, 20, 0, 0, 0, 0);
            fldStartDate.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldStartDate.Dock = DockStyle.Top;
            fldStartDate.Location = new Point(3, 18);
            fldStartDate.Margin = new Padding(0);
            fldStartDate.Name = "fldStartDate";
            fldStartDate.Size = new Size(336, 40);
            fldStartDate.TabIndex = 0;
            fldStartDate.TextAfterChange = "";
            // 
            // DateRangeDialog
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(350, 185);
            ControlBox = false;
            this.Controls.Add(tblMain);
            this.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(4);
            this.Name = "DateRangeDialog";
            StartPosition = FormStartPosition.CenterParent;
            Text = "SELECT_DATE_RANGE";
            Load += new EventHandler(DateRangeDialog_Load);
            tblMain.ResumeLayout(false);
            tblButtons.ResumeLayout(false);
            gbMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
