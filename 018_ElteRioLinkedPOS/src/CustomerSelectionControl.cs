/*
 * A Windows Forms user control that shows the current customer's name and, when the runtime
 * setting allows, a balance whose color follows its sign, next to a button that opens a lookup
 * dialog to pick another customer. A customer arrives through the Customer property, the lookup
 * button or SetCustomer; each path stores m_Customer, updates the name label and calls
 * ShowCustomerBalance, and Load starts every instance on the walk-in customer through Reset.
 * Ctrl+C and Ctrl+L, or clicking the small shortcut labels drawn on the button, open the
 * customer's profile editor or ledger after a permission check. Setting _ViewSize rescales fonts,
 * the button image and the column and row sizes.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Properties;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using _Delegates = ElteRio.Common._Delegates;
namespace ElteRio.LinkedPOS
{
    public class CustomerSelectionControl : UserControl
    {
        private IContainer components;
        private PanelEx pnlCustomerWrapper;
        private Button btnBrowseCustomer;
        private TableLayoutPanelEx tblCustomerWrapper;
        private TableLayoutPanel tblCustomerNameWrapper;
        public Label lblCustomerName;
        private Label lblCustomerBalance;

        /// <summary>
        /// Raised only after a customer is picked in the lookup dialog and passes the active-status
        /// check; the Customer setter, SetCustomer and Reset do not raise it.
        /// </summary>
        public event BrowseCustomerClickHandler _TextChanged;

        /// <summary>
        /// Each assignment applies the new size at once through SetViewSize; the field starts at
        /// Size10, which SetViewSize handles in its default branch.
        /// </summary>
        public virtual enSize _ViewSize
        {
            get { return m_ViewSize; }
            set
            {
                m_ViewSize = value;
                SetViewSize();
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMAccounts m_Customer;
        /// <summary>
        /// Assigning null stores null without touching the labels, and the shortcut keys then do
        /// nothing. A non-null customer with a blank AccountName keeps the previous name text but
        /// still refreshes the balance. The null check matters because ShowCustomerBalance reads
        /// m_Customer.AccountIdPK without checking it.
        /// </summary>
        [Browsable(false)]
        public VMAccounts Customer
        {
            get { return m_Customer; }
            set
            {
                m_Customer = value;
                if (m_Customer != null)
                {
                    if (lblCustomerName != null && !string.IsNullOrWhiteSpace(m_Customer.AccountName))
                        lblCustomerName.Text = m_Customer.AccountName;

                    ShowCustomerBalance();
                }
            }
        }

        /// <summary>
        /// Filled on the first key press once FindForm returns a form with a handle, then reused so
        /// later key presses do not look up the form again.
        /// </summary>
        protected IntPtr m_OwnerFormHandle = IntPtr.Zero;

        /// <summary>
        /// Overlaid on the browse button; releasing the mouse on either label runs the same handler
        /// as the matching Ctrl shortcut.
        /// </summary>
        protected CNotification lblShortCutCtrlLCustLedger = new CNotification() { Text = "Ctrl+L", MouseHoverTracking = true };
        protected CNotification lblShortCutCtrlCCustProfile = new CNotification() { Text = "Ctrl+C", MouseHoverTracking = true };

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected enSize m_ViewSize = enSize.Size10;


        public CustomerSelectionControl()
        {
            InitializeComponent();

            // Configure shortcut keys for customer's profile and ledger
            btnBrowseCustomer.Controls.Add(lblShortCutCtrlCCustProfile);
            lblShortCutCtrlCCustProfile.Location = new Point(3, 3);
            lblShortCutCtrlCCustProfile.BringToFront();

            btnBrowseCustomer.Controls.Add(lblShortCutCtrlLCustLedger);
            // The ledger label sits 3 pixels in from the right edge; for a 150-pixel button and a
            // 40-pixel label that gives x = 150 - 40 - 3 = 107.
            lblShortCutCtrlLCustLedger.Location = new Point(btnBrowseCustomer.Width - lblShortCutCtrlLCustLedger.Width - 3, 3);
            lblShortCutCtrlLCustLedger.BringToFront();

            // The button is docked and its width changes with layout and view size, so the
            // right-aligned ledger label must be placed again on every resize.
            btnBrowseCustomer.SizeChanged += (sender, e) =>
            {
                lblShortCutCtrlCCustProfile.Location = new Point(3, 3);
                lblShortCutCtrlLCustLedger.Location = new Point(btnBrowseCustomer.Width - lblShortCutCtrlLCustLedger.Width - 3, 3);
            };

            lblShortCutCtrlCCustProfile.MouseUp += ViewCustomerProfile_Click;
            lblShortCutCtrlLCustLedger.MouseUp += ViewCustomerLedger_Click;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            // Subscribing here and removing the handler in OnHandleDestroyed ties the key handling
            // to the lifetime of the window handle.
            _Events.OnAppKeyDown += OnAppKeyDown_Handler;
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);

            _Events.OnAppKeyDown -= OnAppKeyDown_Handler;
        }

        private void OnAppKeyDown_Handler(Keys _Key)
        {
            // Ignores keys while another application has focus.
            if (!CWin32NativeMethods.ApplicationIsActivated())
                return;

            // Get owner form handle(cache it)
            if (m_OwnerFormHandle == IntPtr.Zero)
            {
                var form = FindForm();
                if (form != null && form.Handle != IntPtr.Zero)
                    m_OwnerFormHandle = form.Handle;
            }

            // Several of these controls can exist on different forms; only the one whose owning
            // form is the foreground window reacts.
            if (m_OwnerFormHandle != CWin32NativeMethods.GetForegroundWindow())
                return;

            if (Customer == null)
                return;

            // An equality test, so only Ctrl on its own qualifies; Ctrl+Shift+C or Ctrl+Alt+L fall
            // through with no action.
            if (ModifierKeys == Keys.Control)
            {
                switch (_Key)
                {
                    case Keys.C:
                        // Ctrl+C follows the button's Enabled state, which SetCustomer can turn
                        // off; Ctrl+L runs whatever that state is. Both handlers ignore their
                        // sender and event arguments, so null is passed.
                        if (btnBrowseCustomer.Enabled)
                            ViewCustomerProfile_Click(null, null);
                        return;
                    case Keys.L:
                        ViewCustomerLedger_Click(null, null);
                        return;
                }

            }
        }

        private void CustomerSelectionControl_Load(object sender, EventArgs e)
        {
            // Reset runs first so m_Customer is not null before ShowCustomerBalance reads it
            // below.
            Reset();

            // The designer text is used as the name looked up in CLocale.
            btnBrowseCustomer.Text = CLocale.GetTextByName(btnBrowseCustomer.Text);
            lblCustomerBalance.Text = string.Format(" {0} : {1}", CLocale.GetTextByName("BALANCE", "Balance"), CFormatHelper.FormatNumber(0.0m, CLocale.DigitsAfterDecimalInAmount));
            if (CRuntimeSettings.ShowCustomerBalanceOnSalesTerminal)
                ShowCustomerBalance();
            else
            {
                lblCustomerBalance.Visible = false;
                // Hiding the label alone would leave an empty 15-pixel row, so the row is
                // collapsed to zero and the name gets the full height. SetViewSize writes this row
                // height again whenever _ViewSize is set.
                tblCustomerNameWrapper.RowStyles[1].Height = 0;
            }
        }

        #region Private Routines

        /// <summary>
        /// Static, so the filters last chosen in the lookup dialog carry over to every instance and
        /// every later lookup in the process.
        /// </summary>
        private static List<CFilter> m_CustomersFilters;
        private static CSelectedFilter m_CustomersSelectedFilter;

        private void btnBrowseCustomer_Click(object sender, EventArgs e)
        {
            var dlg = new CustomerLookupDialog() { _Filters = m_CustomersFilters, _SelectedFilter = m_CustomersSelectedFilter };
            try
            {
                if (dlg.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    m_CustomersFilters = dlg._Filters;
                    m_CustomersSelectedFilter = dlg._SelectedFilter;

                    // Status 1 is the only one accepted. The filters above are saved even when the
                    // account is then rejected, and on rejection the current customer stays as it
                    // was.
                    if (dlg.Account.AccountStatusIdFK != 1)//Active
                    {
                        Msg.Err(CLocale.GetTextByName("ERR_ACCOUNT_NOT_ACTIVE", "The Account is not active."));
                        return;
                    }

                    // Written to the field rather than through Customer, so the name label is set
                    // even when the name is blank.
                    m_Customer = dlg.Account;
                    lblCustomerName.Text = m_Customer.AccountName;

                    ShowCustomerBalance();

                    if (_TextChanged != null)
                        _TextChanged.Invoke(this);
                }
            }
            finally
            {
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here whether or not the dialog threw.
                dlg.Dispose();
            }
        }

        /// <summary>
        /// Either of the two permissions is enough. On denial, the localized ACCESS_DENIED text is
        /// shown, falling back to the MsgMap message for the current language.
        /// </summary>
        private void ViewCustomerProfile_Click(object sender, MouseEventArgs e)
        {
            // Check privileges
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_ACCOUNTS.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_CUSTOMER_PROFILES.PermissionIdPK })
                != enReturnCode.SUCCESS)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ACCESS_DENIED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ACCESS_DENIED]));
                return;
            }

            // Opened in Update mode for the current account, with a new VMAccounts that carries
            // only the id, and owned by the main window rather than this control's form.
            var objCustomerEditor = new CustomerEditor()
            {
                ObjectMode = enObjectMode.Update,
                CustomerAccountId = Customer.AccountIdPK,
                CustomersAccount = new VMAccounts() { AccountIdPK = Customer.AccountIdPK }
            };
            try
            {
                objCustomerEditor.ShowDialog(CClientGlobal.MainWindowInstance);
            }
            finally
            {
                objCustomerEditor.Dispose();
            }
        }

        private void ViewCustomerLedger_Click(object sender, MouseEventArgs e)
        {
            // Check privileges
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_ACCOUNTS.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_CUSTOMER_LEDGER.PermissionIdPK })
                != enReturnCode.SUCCESS)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ACCESS_DENIED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ACCESS_DENIED]));
                return;
            }

            var objCustomerLedger = new CustomerLedger()
            {
                CustomerAccountPK = Customer.AccountIdPK,
                CustomerAccountNumber = Customer.AccountNumber,
                CustomerName = Customer.AccountName
            };

            try
            {
                objCustomerLedger.ShowDialog(CClientGlobal.MainWindowInstance);
                // Refreshes the balance after the ledger closes. A throw from ShowDialog skips
                // this refresh, but the finally block still disposes the ledger.
                ShowCustomerBalance();
            }
            finally
            {
                objCustomerLedger.Dispose();
            }
        }

        /// <summary>
        /// Does nothing when the setting is off. The walk-in customer shows zero in the name color
        /// without a server call. For others, balance = Credits - Debits: credits 500 and debits
        /// 650 give -150 in red, a positive result is green and zero uses the name color. When no
        /// statement comes back, the label keeps its previous text and color.
        /// </summary>
        private void ShowCustomerBalance()
        {
            if (CRuntimeSettings.ShowCustomerBalanceOnSalesTerminal)
            {
                if (m_Customer.AccountIdPK == POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK)
                {
                    lblCustomerBalance.ForeColor = lblCustomerName.ForeColor;
                    lblCustomerBalance.Text = string.Format(" {0} : {1}", CLocale.GetTextByName("BALANCE", "Balance"), CFormatHelper.FormatNumber(0.0m, CLocale.DigitsAfterDecimalInAmount));
                    return;
                }

                VMAccountStatement stmt = null;
                CClientContext.Current.LinkedPOS.GetAccountStatement(new string[] { m_Customer.AccountIdPK }, ref stmt);

                if (stmt != null)
                {
                    var balance = stmt.Credits - stmt.Debits;
                    if (balance == 0)
                        lblCustomerBalance.ForeColor = lblCustomerName.ForeColor;
                    else
                    {
                        if (balance > 0)
                            lblCustomerBalance.ForeColor = Color.Green;
                        else
                            lblCustomerBalance.ForeColor = Color.Red;
                    }
                    lblCustomerBalance.Text = string.Format(" {0} : {1}", CLocale.GetTextByName("BALANCE", "Balance"), CFormatHelper.FormatNumber(balance, CLocale.DigitsAfterDecimalInAmount));
                }
            }
        }
        /// <summary>
        /// The shortcut fonts and button image size come from CLayoutConstants. The switch then
        /// sets the button column width, the balance row height and three fonts; for example Size12
        /// gives a 171-pixel column, a 19-pixel row and a 14-point name. The default branch handles
        /// Size10 and any unlisted value, and its place among the cases does not matter in C#.
        /// </summary>
        private void SetViewSize()
        {
            lblShortCutCtrlLCustLedger.Font = CLayoutConstants.GetShortcutFont(_ViewSize);
            lblShortCutCtrlCCustProfile.Font = CLayoutConstants.GetShortcutFont(_ViewSize);
            btnBrowseCustomer.Image = CImageUtility.ResizeImage(Resources.customer_account_32x32, CLayoutConstants.GetButtonImageSize(_ViewSize));
            switch (_ViewSize)
            {
                case enSize.Size8:
                    {
                        tblCustomerWrapper.ColumnStyles[1].Width = 155;
                        tblCustomerNameWrapper.RowStyles[1].Height = 15;
                        btnBrowseCustomer.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
                        lblCustomerName.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
                        lblCustomerBalance.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
                        break;
                    }
                case enSize.Size9:
                    {
                        tblCustomerWrapper.ColumnStyles[1].Width = 160;
                        tblCustomerNameWrapper.RowStyles[1].Height = 15;
                        btnBrowseCustomer.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
                        lblCustomerName.Font = new Font("Microsoft Sans Serif", 11.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
                        lblCustomerBalance.Font = new Font("Microsoft Sans Serif", 9.5f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
                        break;
                    }
                default:
                    {
                        tblCustomerWrapper.ColumnStyles[1].Width = 165;
                        tblCustomerNameWrapper.RowStyles[1].Height = 15;
                        btnBrowseCustomer.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
                        lblCustomerName.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
                        lblCustomerBalance.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
                        break;
                    }
                case enSize.Size11:
                    {
                        tblCustomerWrapper.ColumnStyles[1].Width = 168;
                        tblCustomerNameWrapper.RowStyles[1].Height = 17;
                        btnBrowseCustomer.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
                        lblCustomerName.Font = new Font("Microsoft Sans Serif", 13f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
                        lblCustomerBalance.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
                        break;
                    }
                case enSize.Size12:
                    {
                        tblCustomerWrapper.ColumnStyles[1].Width = 171;
                        tblCustomerNameWrapper.RowStyles[1].Height = 19;
                        btnBrowseCustomer.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
                        lblCustomerName.Font = new Font("Microsoft Sans Serif", 14f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
                        lblCustomerBalance.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
                        break;
                    }

            }
        }
        #endregion Private Routines

        #region Public Routines
        /// <summary>
        /// Changes nothing unless the lookup returns SUCCESS and a non-null account. Passing false
        /// disables the browse button, and with it Ctrl+C, until Reset enables it again. This path
        /// does not raise _TextChanged.
        /// </summary>
        public void SetCustomer(string _AccountId, bool _AllowChangingCustomer = true)
        {
            VMAccounts account = null;
            var res = CClientContext.Current.LinkedPOS.GetAccount(_AccountId, ref account);
            if ((res == enReturnCode.SUCCESS) && (account != null))
            {
                btnBrowseCustomer.Enabled = _AllowChangingCustomer;
                m_Customer = account;
                lblCustomerName.Text = m_Customer.AccountName;
                ShowCustomerBalance();
            }
        }

        /// <summary>
        /// Goes through the Customer property so the name and balance labels refresh, then enables
        /// the button again after any SetCustomer call that disabled it.
        /// </summary>
        public void Reset()
        {
            Customer = new VMAccounts(POSConstants.ACCOUNT_Walk_In_Customer);
            btnBrowseCustomer.Enabled = true;
        }
        #endregion Public Routines

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds an outer panel holding a two-column table. The percent-width left column stacks
        /// the name over the balance row, and the fixed right column holds the browse button.
        /// SetViewSize later overrides the 150-pixel width and the row height set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.tblCustomerWrapper = new TableLayoutPanelEx(this.components);
            this.btnBrowseCustomer = new Button();
            this.tblCustomerNameWrapper = new TableLayoutPanel();
            this.lblCustomerName = new Label();
            this.lblCustomerBalance = new Label();
            this.pnlCustomerWrapper = new PanelEx();
            this.tblCustomerWrapper.SuspendLayout();
            this.tblCustomerNameWrapper.SuspendLayout();
            this.pnlCustomerWrapper.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblCustomerWrapper
            // 
            this.tblCustomerWrapper.ColumnCount = 2;
            this.tblCustomerWrapper.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblCustomerWrapper.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.tblCustomerWrapper.Controls.Add(this.btnBrowseCustomer, 1, 0);
            this.tblCustomerWrapper.Controls.Add(this.tblCustomerNameWrapper, 0, 0);
            this.tblCustomerWrapper.Dock = DockStyle.Fill;
            this.tblCustomerWrapper.Location = new Point(6, 6);
            this.tblCustomerWrapper.Margin = new Padding(0);
            this.tblCustomerWrapper.Name = "tblCustomerWrapper";
            this.tblCustomerWrapper.RowCount = 1;
            this.tblCustomerWrapper.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblCustomerWrapper.Size = new Size(338, 36);
            this.tblCustomerWrapper.TabIndex = 0;
            // 
            // btnBrowseCustomer
            // 
            this.btnBrowseCustomer.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnBrowseCustomer.Dock = DockStyle.Fill;
            this.btnBrowseCustomer.FlatStyle = FlatStyle.Flat;
            this.btnBrowseCustomer.Image = Resources.customer_account_24x24;
            this.btnBrowseCustomer.ImageAlign = ContentAlignment.TopCenter;
            this.btnBrowseCustomer.Location = new Point(188, 0);
            this.btnBrowseCustomer.Margin = new Padding(0);
            this.btnBrowseCustomer.Name = "btnBrowseCustomer";
            this.btnBrowseCustomer.Size = new Size(150, 36);
            this.btnBrowseCustomer.TabIndex = 2;
            this.btnBrowseCustomer.Text = "CUSTOMER";
            this.btnBrowseCustomer.TextAlign = ContentAlignment.BottomCenter;
            this.btnBrowseCustomer.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnBrowseCustomer.UseVisualStyleBackColor = true;
            this.btnBrowseCustomer.Click += new EventHandler(this.btnBrowseCustomer_Click);
            // 
            // tblCustomerNameWrapper
            // 
            this.tblCustomerNameWrapper.ColumnCount = 1;
            this.tblCustomerNameWrapper.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblCustomerNameWrapper.Controls.Add(this.lblCustomerName, 0, 0);
            this.tblCustomerNameWrapper.Controls.Add(this.lblCustomerBalance, 0, 1);
            this.tblCustomerNameWrapper.Dock = DockStyle.Fill;
            this.tblCustomerNameWrapper.Location = new Point(0, 0);
            this.tblCustomerNameWrapper.Margin = new Padding(0);
            this.tblCustomerNameWrapper.Name = "tblCustomerNameWrapper";
            this.tblCustomerNameWrapper.RowCount = 2;
            this.tblCustomerNameWrapper.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblCustomerNameWrapper.RowStyles.Add(new RowStyle(SizeType.Absolute, 15F));
            this.tblCustomerNameWrapper.Size = new Size(188, 36);
            this.tblCustomerNameWrapper.TabIndex = 3;
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.Dock = DockStyle.Fill;
            this.lblCustomerName.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomerName.Location = new Point(3, 3);
            this.lblCustomerName.Margin = new Padding(3);
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.Size = new Size(182, 15);
            this.lblCustomerName.TabIndex = 4;
            this.lblCustomerName.Text = "...";
            this.lblCustomerName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblCustomerBalance
            // 
            this.lblCustomerBalance.AutoSize = true;
            this.lblCustomerBalance.Dock = DockStyle.Fill;
            this.lblCustomerBalance.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomerBalance.Location = new Point(0, 21);
            this.lblCustomerBalance.Margin = new Padding(0);
            this.lblCustomerBalance.Name = "lblCustomerBalance";
            this.lblCustomerBalance.Size = new Size(188, 15);
            this.lblCustomerBalance.TabIndex = 5;
            this.lblCustomerBalance.Text = "0.00";
            // 
            // pnlCustomerWrapper
            // 
            this.pnlCustomerWrapper.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pnlCustomerWrapper.Controls.Add(this.tblCustomerWrapper);
            this.pnlCustomerWrapper.Dock = DockStyle.Fill;
            this.pnlCustomerWrapper.Location = new Point(0, 0);
            this.pnlCustomerWrapper.Margin = new Padding(0);
            this.pnlCustomerWrapper.Name = "pnlCustomerWrapper";
            this.pnlCustomerWrapper.Size = new Size(350, 48);
            this.pnlCustomerWrapper.TabIndex = 1;
            // 
            // CustomerSelectionControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.pnlCustomerWrapper);
            this.Margin = new Padding(0);
            this.Name = "CustomerSelectionControl";
            this.Size = new Size(350, 48);
            this.Load += new EventHandler(this.CustomerSelectionControl_Load);
            this.tblCustomerWrapper.ResumeLayout(false);
            this.tblCustomerNameWrapper.ResumeLayout(false);
            this.tblCustomerNameWrapper.PerformLayout();
            this.pnlCustomerWrapper.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
