/*
 * A modal dialog that collects a positive amount, optional comments and a set of offices for an
 * accounting entry. Callers set Title, Amount and Comments before showing it, and Load copies
 * these values into the caption, heading and input fields. Complete stays disabled until the
 * amount is above zero. On click, it takes the current user's offices and asks the user to choose
 * among them when there are more than one. Only then are Amount and Comments updated and
 * DialogResult set to OK. Cancel leaves Amount and Comments as they were.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public class AccountingEntryDialog : ThemedForm
    {
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tblMain;
        private NumericField fldAmount;
        private PanelEx pnlControls;
        private MultilineField fldComments;
        private Separator separator1;
        private TableLayoutPanel tblButtons;
        private ButtonEx btnComplete;
        private ButtonEx btnCancel;
        private Heading1 lblHeading;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string m_Title = "";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        decimal m_Amount = 0.0m;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string m_Comments = "";
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        List<int> m_SelectedOffices = new List<int>();

        /// <summary>
        /// Title
        /// </summary>
        public string Title
        {
            get
            {
                return m_Title;
            }
            set
            {
                m_Title = value;
            }
        }

        /// <summary>
        /// Amount of accounting entry.
        /// </summary>
        public decimal Amount
        {
            get
            {
                return m_Amount;
            }
            set
            {
                m_Amount = value;
            }
        }

        /// <summary>
        /// Comments
        /// </summary>
        public string Comments
        {
            get
            {
                return m_Comments;
            }
            set
            {
                m_Comments = value;
            }
        }

        /// <summary>
        /// Selected offices
        /// </summary>
        public List<int> SelectedOffices
        {
            // There is no setter; read this after the dialog returns OK.
            get
            {
                return m_SelectedOffices;
            }
        }

        /// <summary>
        /// Ctor
        /// </summary>
        public AccountingEntryDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        /// <summary>
        /// Called when window is loaded
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void AccountingEntryDialog_Load(object sender, EventArgs e)
        {
            // Skips copying runtime values while the form is hosted in the designer.
            if (DesignMode)
                return;
            
            Text = Title;
            lblHeading.Text = Title;

            fldAmount._Value = Amount;
            fldComments._Value = Comments;

            // Applies the same rule as the value-changed handler, so a preset Amount of zero
            // leaves Complete disabled until a positive value is entered.
            btnComplete.Enabled = fldAmount._Value > 0;
        }

        protected override void OnVisibleFirstTime(EventArgs e)
        {
            base.OnVisibleFirstTime(e);
            fldAmount.Focus();
        }

        /// <summary>
        /// Called when amount value is changed
        /// </summary>
        /// <param name="_NumericBox">Source of event</param>
        /// <param name="_NewValue">New value of amount</param>
        private void fldAmount__OnValueChanged(object _NumericBox, decimal _NewValue)
        {
            btnComplete.Enabled = fldAmount._Value > 0;
        }

        /// <summary>
        /// Called when COMPLETE button is clicked
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void btnComplete_Click(object sender, EventArgs e)
        {
            // Repeats the check even though the button is disabled at zero, and shows a localized
            // error with zero formatted to the amount's decimal digits.
            if (fldAmount._Value <= 0)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_MUST_BE_GT", "Value of {0} must be greater than {1}."), fldAmount._LabelDisplayText, CFormatHelper.FormatNumber(0.0m, CLocale.DigitsAfterDecimalInAmount)), null);
                return;
            }

            // With one office or none, this list is used as is and no prompt appears.
            m_SelectedOffices = CClientContext.Current.LinkedPOS.CurrentUser.Offices;

            if (m_SelectedOffices.Count > 1)
            {
                using (SelectOfficesDialog SelectOfficesDlg = new SelectOfficesDialog())
                {
                    // An unconfirmed selection keeps this dialog open, but SelectedOffices already
                    // holds the user's full list at this point.
                    if (SelectOfficesDlg.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                        return;
                    // Copies the selection into a new list while the sub-dialog is still alive,
                    // before the using block disposes it.
                    m_SelectedOffices = new List<int>( SelectOfficesDlg.SelectedOffices);
                }
            }

            m_Amount = fldAmount._Value;
            m_Comments = fldComments._Value;

            // Setting DialogResult on a modal form closes it, and the caller then reads the
            // properties.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Called when CANCEL button is clicked
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without touching Amount or Comments.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a three-row table: a 30 px heading, a field panel that fills the remaining space,
        /// and a 40 px button row. The two buttons sit centered between 50% spacer columns. This
        /// method also wires the Load, amount-changed and click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountingEntryDialog));
            this.tblMain = new TableLayoutPanelEx();
            this.pnlControls = new PanelEx();
            this.fldComments = new MultilineField();
            this.separator1 = new Separator();
            this.fldAmount = new NumericField();
            this.tblButtons = new TableLayoutPanelEx();
            this.btnComplete = new ButtonEx();
            this.btnCancel = new ButtonEx();
            this.lblHeading = new Heading1();
            this.tblMain.SuspendLayout();
            this.pnlControls.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.pnlControls, 0, 1);
            this.tblMain.Controls.Add(this.tblButtons, 0, 2);
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Dock = DockStyle.Fill;
            this.tblMain.Location = new Point(1, 24);
            this.tblMain.Margin = new Padding(2);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tblMain.Size = new Size(437, 262);
            this.tblMain.TabIndex = 0;
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.fldComments);
            this.pnlControls.Controls.Add(this.separator1);
            this.pnlControls.Controls.Add(this.fldAmount);
            this.pnlControls.Dock = DockStyle.Fill;
            this.pnlControls.Location = new Point(2, 32);
            this.pnlControls.Margin = new Padding(2);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new Size(433, 188);
            this.pnlControls.TabIndex = 0;
            // 
            // fldComments
            // 
            this.fldComments._AllowedCahracters = "";
            this.fldComments._LabelText = "COMMENTS";
            this.fldComments._LineCount = 5;
            this.fldComments._Mandatory = false;
            this.fldComments._NotAllowedCahracters = "";
            this.fldComments._ReadOnly = false;
            this.fldComments._Value = "";
            this.fldComments._ValueForeColor = SystemColors.ControlText;
            this.fldComments._ValueMaxLength = 255;
            this.fldComments._ValueMinLength = 0;
            this.fldComments._ValueType = enTextBoxContentType.Text;
            this.fldComments.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldComments.Dock = DockStyle.Top;
            this.fldComments.Location = new Point(6, 50);
            this.fldComments.Margin = new Padding(0);
            this.fldComments.Name = "fldComments";
            this.fldComments.Size = new Size(421, 126);
            this.fldComments.TabIndex = 1;
            this.fldComments.TextAfterChange = "";
            // 
            // separator1
            // 
            this.separator1._BorderStyle3D = true;
            this.separator1._LineColor = SystemColors.ControlDark;
            this.separator1._SeparatorHeight = 4;
            this.separator1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator1.Dock = DockStyle.Top;
            this.separator1.Location = new Point(6, 46);
            this.separator1.Margin = new Padding(0);
            this.separator1.Name = "separator1";
            this.separator1.Padding = new Padding(0, 1, 0, 1);
            this.separator1.Size = new Size(421, 4);
            this.separator1.TabIndex = 9;
            this.separator1.TabStop = false;
            // 
            // fldAmount
            // 
            this.fldAmount._DecimalPlaces = 2;
            this.fldAmount._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            this.fldAmount._LabelText = "AMOUNT";
            this.fldAmount._Mandatory = true;
            this.fldAmount._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.fldAmount._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldAmount._NumericContentType = enDecimalContentType.Amount;
            this.fldAmount._Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldAmount._ValueForeColor = SystemColors.ControlText;
            this.fldAmount.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldAmount.Dock = DockStyle.Top;
            this.fldAmount.Location = new Point(6, 6);
            this.fldAmount.Margin = new Padding(0);
            this.fldAmount.Name = "fldAmount";
            this.fldAmount.Size = new Size(421, 40);
            this.fldAmount.TabIndex = 0;
            this.fldAmount._OnValueChanged += new NumericValueChanged(this.fldAmount__OnValueChanged);
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 4;
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tblButtons.Controls.Add(this.btnComplete, 1, 0);
            this.tblButtons.Controls.Add(this.btnCancel, 2, 0);
            this.tblButtons.Dock = DockStyle.Fill;
            this.tblButtons.Location = new Point(0, 222);
            this.tblButtons.Margin = new Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblButtons.Size = new Size(437, 40);
            this.tblButtons.TabIndex = 1;
            // 
            // btnComplete
            // 
            this.btnComplete.BackColor = Color.Transparent;
            this.btnComplete.DisplayText = "";
            this.btnComplete.Dock = DockStyle.Fill;
            this.btnComplete.Font = new Font("Tahoma", 9.5F);
            this.btnComplete.Location = new Point(96, 3);
            this.btnComplete.Name = "btnComplete";
            this.btnComplete.Size = new Size(119, 34);
            this.btnComplete.TabIndex = 0;
            this.btnComplete.Text = "COMPLETE";
            this.btnComplete.UseVisualStyleBackColor = false;
            this.btnComplete.Click += new EventHandler(this.btnComplete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.DisplayText = "";
            this.btnCancel.Dock = DockStyle.Fill;
            this.btnCancel.Font = new Font("Tahoma", 9.5F);
            this.btnCancel.Location = new Point(221, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(119, 34);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // lblHeading
            // 
            this.lblHeading.AutoSize = true;
            this.lblHeading.BackColor = Color.FromArgb(113, 186, 240);
            this.lblHeading.Dock = DockStyle.Fill;
            this.lblHeading.Font = new Font("Microsoft Sans Serif", 15.6F);
            this.lblHeading.ForeColor = Color.FromArgb(247, 255, 255);
            this.lblHeading.Location = new Point(0, 0);
            this.lblHeading.Margin = new Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new Size(437, 30);
            this.lblHeading.TabIndex = 4;
            this.lblHeading.Text = "ACCOUNTING_ENTRY";
            this.lblHeading.TextAlign = ContentAlignment.MiddleCenter;
            this.lblHeading._ThemeEnabled = true;
            // 
            // AccountingEntryDialog
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = SystemColors.Highlight;
            this.ClientSize = new Size(439, 287);
            this.Controls.Add(this.tblMain);
            this.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.Margin = new Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AccountingEntryDialog";
            this.Sizable = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ACCOUNTING_ENTRY";
            this.Load += new EventHandler(this.AccountingEntryDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.pnlControls.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
