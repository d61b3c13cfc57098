/*
 * Lets the user pick a start and end date-time and returns them through StartDate and EndDate with
 * DialogResult OK. The Load handler picks a display format and copies the properties into the two
 * date fields. OK reads the fields back and can reject a start later than the end. Escape and
 * Cancel both return Cancel.
 */
using ElteRio.Common;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElteRio.Windows
{
    public class DateTimeRangeDialog : ThemedForm
    {
        /// <summary>
        /// Both bounds default to the moment the dialog is constructed, unless the caller sets them
        /// before showing it.
        /// </summary>
        private DateTime m_StartDate = DateTime.Now;
        private DateTime m_EndDate = DateTime.Now;

        public DateTime StartDate { get { return m_StartDate; } set { m_StartDate = value; } }
        public DateTime EndDate { get { return m_EndDate; } set { m_EndDate = value; } }

        private string m_DateTimeFormat = "";
        public string DateTimeFormat { get { return m_DateTimeFormat; } set { m_DateTimeFormat = value; } }

        [DefaultValue(true)]
        public bool _TranslationEnabled { get { return m_TranslationEnabled; } set { m_TranslationEnabled = value; } }
        private bool m_TranslationEnabled = true;

        [DefaultValue(true)]
        public bool _ValidateIfStartDateIsGreaterThanEndDate { get { return m_ValidateIfStartDateIsGreaterThanEndDate; } set { m_ValidateIfStartDateIsGreaterThanEndDate = value; } }
        private bool m_ValidateIfStartDateIsGreaterThanEndDate = true;

        public DateTimeRangeDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();

            // The flag is copied to the buttons only here, so setting _TranslationEnabled after
            // construction changes the title translation but not the buttons.
            btnOK._TranslationEnabled = _TranslationEnabled;
            btnCancel._TranslationEnabled = _TranslationEnabled;
        }

        private void DateRangeDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Icon = CEnvironment.ICON;

            if (_TranslationEnabled)
                Text = CLocale.GetTextByName(Text);

            // An explicit DateTimeFormat takes priority over the locale format. If neither is set,
            // the fields keep the designer's System display format.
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
                fldStartDate._CustomFormat = CLocale.DateTimeFormat;
                fldEndDate._DisplayFormat = enDateTimeDisplayFormat.Custom;
                fldEndDate._CustomFormat = CLocale.DateTimeFormat;
            }

            fldStartDate._Value = StartDate;
            fldEndDate._Value = EndDate;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape sets Cancel, and the key is still passed on to the base handling.
            if (keyData == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // If either field is empty, nothing happens and the dialog stays open.
            if (fldStartDate._Value.HasValue)
            {
                if (fldEndDate._Value.HasValue)
                {
                    // The properties are overwritten before validation, so a rejected range stays
                    // in StartDate and EndDate while the dialog remains open.
                    m_StartDate = fldStartDate._Value.Value;
                    m_EndDate = fldEndDate._Value.Value;

                    if (m_ValidateIfStartDateIsGreaterThanEndDate)
                    {
                        // Equal dates pass because the comparison is strict. A start of 10 May
                        // with an end of 9 May shows the error and keeps the dialog open.
                        if (m_StartDate > m_EndDate)
                        {
                            Msg.Err(CLocale.GetTextByName("ERR_START_DATE_GREATER_THAN_END_DATE", "Start Date cannot be greater than End Date."));
                            return;
                        }
                    }
                    DialogResult = DialogResult.OK;
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        #region Designer

        private IContainer components;
        private ButtonEx btnCancel;
        private ButtonEx btnOK;
        private GroupBox gbMain;
        private DateTimeField fldStartDate;
        private Spacer separator1;
        private DateTimeField fldEndDate;
        private TableLayoutPanelEx tblMain;
        private TableLayoutPanelEx tblButtons;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The fixed field values set here are replaced by StartDate and EndDate in the Load
        /// handler, and the SELECT_DATE_RANGE title is translated there.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new ComponentResourceManager(typeof(DateTimeRangeDialog));
            this.tblMain = new TableLayoutPanelEx(this.components);
            this.tblButtons = new TableLayoutPanelEx(this.components);
            this.btnCancel = new ButtonEx();
            this.btnOK = new ButtonEx();
            this.gbMain = new GroupBox();
            this.fldEndDate = new DateTimeField();
            this.separator1 = new Spacer();
            this.fldStartDate = new DateTimeField();
            this.tblMain.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.gbMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.tblButtons, 0, 1);
            this.tblMain.Controls.Add(this.gbMain, 0, 0);
            this.tblMain.Dock = DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Margin = new Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 2;
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tblMain.Size = new System.Drawing.Size(398, 160);
            this.tblMain.TabIndex = 0;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 4;
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tblButtons.Controls.Add(this.btnCancel, 2, 0);
            this.tblButtons.Controls.Add(this.btnOK, 1, 0);
            this.tblButtons.Dock = DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 120);
            this.tblButtons.Margin = new Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(398, 40);
            this.tblButtons.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DisplayText = "";
            this.btnCancel.Dock = DockStyle.Fill;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnCancel.Location = new System.Drawing.Point(203, 4);
            this.btnCancel.Margin = new Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(117, 32);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.DisplayText = "";
            this.btnOK.Dock = DockStyle.Fill;
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnOK.Location = new System.Drawing.Point(78, 4);
            this.btnOK.Margin = new Padding(4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(117, 32);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // gbMain
            // 
            this.gbMain.Controls.Add(this.fldEndDate);
            this.gbMain.Controls.Add(this.separator1);
            this.gbMain.Controls.Add(this.fldStartDate);
            this.gbMain.Dock = DockStyle.Fill;
            this.gbMain.Location = new System.Drawing.Point(3, 0);
            this.gbMain.Margin = new Padding(3, 0, 3, 3);
            this.gbMain.Name = "gbMain";
            this.gbMain.Size = new System.Drawing.Size(392, 117);
            this.gbMain.TabIndex = 1;
            this.gbMain.TabStop = false;
            // 
            // fldEndDate
            // 
            this.fldEndDate._AutoSetToday = true;
            this.fldEndDate._CustomFormat = "dd/MM/yyyy";
            this.fldEndDate._DisplayFormat = enDateTimeDisplayFormat.System;
            this.fldEndDate._DisplayMode = enDateTimeDisplayMode.DateTime;
            this.fldEndDate._LabelText = "END_DATE";
            this.fldEndDate._ReadOnly = false;
            this.fldEndDate._Value = new DateTime(2023, 5, 7, 0, 0, 0, 0);
            this.fldEndDate.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldEndDate.Dock = DockStyle.Top;
            this.fldEndDate.Location = new System.Drawing.Point(3, 62);
            this.fldEndDate.Margin = new Padding(0);
            this.fldEndDate.Name = "fldEndDate";
            this.fldEndDate.Size = new System.Drawing.Size(386, 40);
            this.fldEndDate.TabIndex = 2;
            this.fldEndDate.TextAfterChange = "";
            // 
            // separator1
            // 
            this.separator1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator1.Dock = DockStyle.Top;
            this.separator1.Location = new System.Drawing.Point(3, 58);
            this.separator1.Margin = new Padding(0);
            this.separator1.Name = "separator1";
            this.separator1.Padding = new Padding(0, 1, 0, 1);
            this.separator1.Size = new System.Drawing.Size(386, 4);
            this.separator1.TabIndex = 1;
            this.separator1.TabStop = false;
            // 
            // fldStartDate
            // 
            this.fldStartDate._AutoSetToday = true;
            this.fldStartDate._CustomFormat = "dd/MM/yyyy";
            this.fldStartDate._DisplayFormat = enDateTimeDisplayFormat.System;
            this.fldStartDate._DisplayMode = enDateTimeDisplayMode.DateTime;
            this.fldStartDate._LabelText = "START_DATE";
            this.fldStartDate._ReadOnly = false;
            this.fldStartDate._Value = new DateTime(2023, 5, 7, 0, 0, 0, 0);
            this.fldStartDate.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldStartDate.Dock = DockStyle.Top;
            this.fldStartDate.Location = new System.Drawing.Point(3, 18);
            this.fldStartDate.Margin = new Padding(0);
            this.fldStartDate.Name = "fldStartDate";
            this.fldStartDate.Size = new System.Drawing.Size(386, 40);
            this.fldStartDate.TabIndex = 0;
            this.fldStartDate.TextAfterChange = "";
            // 
            // DateTimeRangeDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 185);
            this.ControlBox = false;
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(4);
            this.Name = "DateTimeRangeDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "SELECT_DATE_RANGE";
            this.Load += new EventHandler(this.DateRangeDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.gbMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
