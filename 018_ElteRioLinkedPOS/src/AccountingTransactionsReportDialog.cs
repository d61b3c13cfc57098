/*
 * Collects filters for the accounting transactions report: a date range, a user and a sales desk.
 * The caller may set FromDate and ToDate before showing the form. On load, the user and sales desk
 * lists are filled from the LinkedPOS client context, each headed by an All entry with value -1,
 * and the dates are pushed into the fields. OK copies the field values into the backing fields the
 * properties expose and closes with DialogResult.OK. Cancel leaves them untouched.
 */
#region

using System;
using System.Windows.Forms;

using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using ElteRio.Common;
using System.Collections.Generic;

#endregion

namespace ElteRio.LinkedPOS {
    /// <summary>
    /// The Accounting Transactions Report Filter Window
    /// </summary>
    public partial class AccountingTransactionsReportDialog : ThemedForm {
        /// <summary>
        /// The default range runs from the start of yesterday to the end of today, used when the
        /// caller sets no dates before load.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime m_FromDate = CTypeHelper.ToStartOfDay(DateTime.Today.AddDays(-1.0)).Value;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime m_ToDate = CTypeHelper.ToEndOfDay(DateTime.Today).Value;
        /// <summary>
        /// Both ids stay -1, the value of the All entry, until OK is clicked.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int m_UserId = -1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int m_SalesDeskId = -1;

        /// <summary>
        /// Start Date
        /// </summary>
        public DateTime FromDate {
            get { return m_FromDate; }
            set { m_FromDate = value; }
        }

        /// <summary>
        /// End Date
        /// </summary>
        public DateTime ToDate {
            get { return m_ToDate; }
            set { m_ToDate = value; }
        }

        public int UserId {
            get { return m_UserId; }
        }

        public int SalesDeskId {
            get { return m_SalesDeskId; }
        }

        /// <summary>
        /// Default Constructor to create the form
        /// </summary>
        public AccountingTransactionsReportDialog() {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        /// <summary>
        /// Fill the sales desk and user lists and the dates on Form Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaleOrdersReportDialog_Load(object sender, EventArgs e) {
            // Skipped in the designer, so the designer never calls into the client context.
            if (DesignMode)
                return;

            List<VMOrgOfficeSalesDesks> clients = new List<VMOrgOfficeSalesDesks>();
            CClientContext.Current.LinkedPOS.GetClientStationsList(ref clients, (List<CDFilter>)null);
            
            // The All entry is added first, so selecting index 0 selects All.
            cboSalesDesk.AddItem(new CListBoxInt32Item { Text = CLocale.GetTextByName("ALL", "All"), Value = -1, Tag = null });
            
            // The ?. makes a null list from the call count as empty, so no desks are added.
            if (clients?.Count > 0) {
                foreach (var salesDesk in clients) {
                    cboSalesDesk.AddItem(new CListBoxInt32Item { Text=salesDesk.SalesDeskName, Value=salesDesk.SalesDeskIdPK, Tag=salesDesk});
                }
                
                cboSalesDesk._SelectedIndex = 0;
            }
            
            List<VMUserProfile> users = null;
            CClientContext.Current.LinkedPOS.GetUsersList(ref users, (List<CDFilter>)null);
            
            cboUser.AddItem(new CListBoxInt32Item { Text = CLocale.GetTextByName("ALL", "All"), Value = -1, Tag = null });
            if (users?.Count > 0) {
                foreach (var u in users) {
                    cboUser.AddItem(new CListBoxInt32Item { Text=u.FullName, Value=u.ProfileIdPK, Tag=u});
                }
                
                cboUser._SelectedIndex = 0;
            }
            
            // Load runs after InitializeComponent, so these caller or default dates replace the
            // fixed dates set by the designer.
            fldDateFrom._Value = FromDate;
            fldDateTo._Value = ToDate;
        }

        /// <summary>
        /// Set the dates on Click OK and close the dialog as DialogResult.OK.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e) {
            // The values are copied only here, so the properties change only when OK is clicked.
            m_FromDate = fldDateFrom._Value.Value;
            m_ToDate = fldDateTo._Value.Value;
            m_UserId = cboUser._SelectedValue;
            m_SalesDeskId = cboSalesDesk._SelectedValue;

            // Setting DialogResult closes the form and hands OK back to the caller that showed it.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Close the dialog with the result as DialogResult.Cancel.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
        }
    }
}
