/*
 * Lets a user review and record a payment to one staff profile. Load reloads the profile, puts one
 * row for each known payment type it has into the details grid, and keeps a single total row in a
 * separate grid below it. Only the Paid column can be edited; each committed keystroke in it
 * recomputes the total row, and column widths are kept in step between the two grids. The
 * new-payment button inserts user-named rows, and Complete checks the header fields and the net
 * total, builds a disbursement with one detail per row, saves it and prints a receipt. The
 * UserProfile property must be set before the form loads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

using ElteRio.Windows;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS
{
    public partial class UserPaymentDetailsEditorDialog : ThemedForm
    {
        /// <summary>
        /// Column positions in both grids; they match the designer's column order of type, due and
        /// paid.
        /// </summary>
        public static readonly int CELL_INDEX_PAYMENT_NAME = 0;
        public static readonly int CELL_INDEX_DUE = 1;
        public static readonly int CELL_INDEX_PAID = 2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private VMUserProfile m_UserProfile;
        /// <summary>
        /// Read by Load for the heading and the profile key, replaced by the reloaded profile, and
        /// read again by Complete, so it must be set before the form is shown.
        /// </summary>
        public VMUserProfile UserProfile
        {
            get { return m_UserProfile; }
            set { m_UserProfile = value; }
        }
        /// <summary>
        /// Rows added through the new-payment button; CalculateTotal copies each one's Paid value
        /// into its Due cell, since these rows start with nothing due.
        /// </summary>
        private List<DataGridViewRow> m_CustomRows = new List<DataGridViewRow>();
        /// <summary>
        /// The single row of dgvTotals; it stays null when the profile could not be reloaded.
        /// </summary>
        private DataGridViewRow      m_RowTotal;
        /// <summary>
        /// Anchor for inserting new payment rows just above it; null when the profile has no
        /// FED_TAX definition, and new rows are then appended at the end.
        /// </summary>
        private DataGridViewRow      m_RowFedTax;

        public UserPaymentDetailsEditorDialog()
        {
            // Layout is set from the locale before the designer builds the controls.
            CLocale.SetLayout(this);

            // Required for Windows Form Designer support
            InitializeComponent();

            // Header cells get bold text, with the type header on the left and both amount headers
            // on the right, in line with their cell values.
            dgvPaymentDetails.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgvPaymentDetails.Columns[0].HeaderCell.Style.Font = new Font(dgvPaymentDetails.Font, FontStyle.Bold);

            dgvPaymentDetails.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvPaymentDetails.Columns[1].HeaderCell.Style.Font = new Font(dgvPaymentDetails.Font, FontStyle.Bold);

            dgvPaymentDetails.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvPaymentDetails.Columns[2].HeaderCell.Style.Font = new Font(dgvPaymentDetails.Font, FontStyle.Bold);
        }

        #region Private methods

        private void UserPaymentDetailsDialog_Load(object sender, EventArgs e)
        {
            // Load also fires in the designer, where the locale and the client context are not to
            // be used.
            if (this.DesignMode == true)
                return;
            
            // Each header is translated, and the tooltip is then taken from the already translated
            // header text.
            dgvPaymentDetails.Columns[0].HeaderText = CLocale.GetTextByName(dgvPaymentDetails.Columns[0].HeaderText);
            dgvPaymentDetails.Columns[0].ToolTipText = CLocale.GetTextByName(dgvPaymentDetails.Columns[0].HeaderText);

            dgvPaymentDetails.Columns[1].HeaderText = CLocale.GetTextByName(dgvPaymentDetails.Columns[1].HeaderText);
            dgvPaymentDetails.Columns[1].ToolTipText = CLocale.GetTextByName(dgvPaymentDetails.Columns[1].HeaderText);

            dgvPaymentDetails.Columns[2].HeaderText = CLocale.GetTextByName(dgvPaymentDetails.Columns[2].HeaderText);
            dgvPaymentDetails.Columns[2].ToolTipText = CLocale.GetTextByName(dgvPaymentDetails.Columns[2].HeaderText);
            
            // Set before the reload, so the name shows even when the reload does not succeed.
            lblHeading.Text = m_UserProfile.FullName;

            // On success the ref argument replaces m_UserProfile with the reloaded profile; on
            // failure no rows and no total row are built.
            if(CClientContext.Current.LinkedPOS.GetUserProfile(m_UserProfile.ProfileIdPK, ref m_UserProfile) == enReturnCode.SUCCESS)
            {
                // Rows appear in this fixed order; a type that the profile lacks gives null from
                // FirstOrDefault, and AddRow then skips it.
                AddRow(m_UserProfile.PaymentDefinitions.FirstOrDefault(pd => pd.PaymentTypeName == "BASIC_SALARY"));
                AddRow(m_UserProfile.PaymentDefinitions.FirstOrDefault(pd => pd.PaymentTypeName == "HOUSE_RENT"));
                AddRow(m_UserProfile.PaymentDefinitions.FirstOrDefault(pd => pd.PaymentTypeName == "MEDICAL_ALLOWANCE"));
                AddRow(m_UserProfile.PaymentDefinitions.FirstOrDefault(pd => pd.PaymentTypeName == "COVEYANCE_ALLOWANCE"));
                AddRow(m_UserProfile.PaymentDefinitions.FirstOrDefault(pd => pd.PaymentTypeName == "SPECIAL_ALLOWANCE"));
                AddRow(m_UserProfile.PaymentDefinitions.FirstOrDefault(pd => pd.PaymentTypeName == "MISCELLANEOUS_ALLOWANCE"));

                // The returned row is kept so that rows added later go in before it.
                m_RowFedTax = AddRow(m_UserProfile.PaymentDefinitions.FirstOrDefault(pd => pd.PaymentTypeName == "FED_TAX"));
                AddRow(m_UserProfile.PaymentDefinitions.FirstOrDefault(pd => pd.PaymentTypeName == "STATE_TAX"));
                AddRow(m_UserProfile.PaymentDefinitions.FirstOrDefault(pd => pd.PaymentTypeName == "LOCAL_TAX"));
                AddRow(m_UserProfile.PaymentDefinitions.FirstOrDefault(pd => pd.PaymentTypeName == "OTHER_TAX"));

                // The total row lives in dgvTotals rather than in the details grid, so the loops
                // over dgvPaymentDetails never sum it into itself.
                m_RowTotal = new DataGridViewRow();

                var cellTitleTotal = new DataGridViewTextBoxCell();
                cellTitleTotal.Value = CLocale.GetTextByName("TOTAL");
                cellTitleTotal.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                cellTitleTotal.Style.SelectionBackColor = SystemColors.Window;
                cellTitleTotal.Style.SelectionForeColor = SystemColors.ControlText;
                m_RowTotal.Cells.Add(cellTitleTotal);

                var cellDueTotal = new DataGridViewTextBoxCell();
                // Both totals start at zero and are filled in straight after by CalculateTotal.
                cellDueTotal.Value = CFormatHelper.FormatNumber(0M, CLocale.DigitsAfterDecimalInAmount);
                cellDueTotal.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                cellDueTotal.Style.SelectionBackColor = SystemColors.Window;
                cellDueTotal.Style.SelectionForeColor = SystemColors.ControlText;
                m_RowTotal.Cells.Add(cellDueTotal);

                var cellPaidTotal = new DataGridViewTextBoxCell();
                cellPaidTotal.Value = CFormatHelper.FormatNumber(0M, CLocale.DigitsAfterDecimalInAmount);
                cellPaidTotal.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                cellPaidTotal.Style.SelectionBackColor = SystemColors.Window;
                cellPaidTotal.Style.SelectionForeColor = SystemColors.ControlText;
                m_RowTotal.Cells.Add(cellPaidTotal);

                dgvTotals.Rows.Add(m_RowTotal);
            }

            if(m_RowTotal != null)
            {
                CalculateTotal();
            }

            // Attached only here, after the rows exist, and followed by one direct sizing pass so
            // both grids start with matching column widths.
            dgvPaymentDetails.ColumnWidthChanged += dgvPaymentDetails_ColumnWidthChanged;
            dgvPaymentDetails_SizeChanged(sender, e);
        }

        /// <summary>
        /// Builds a row of name, due and paid for one definition and either appends it or inserts
        /// it at insertAtIndex; with a null definition nothing is added and null is returned. Due
        /// and Paid both start at the definition's PaymentAmount, so an untouched row is paid in
        /// full. The definition is kept in row.Tag, where CalculateTotal and Complete read its key.
        /// </summary>
        private DataGridViewRow AddRow(VMUserPaymentDefinitions oPmtDef, int insertAtIndex = -1)
        {
            DataGridViewRow row = null;

            if(oPmtDef != null)
            {
                row = new DataGridViewRow();

                var cellDescription = new DataGridViewTextBoxCell();
                // The displayed name is the localized text for the type name, and this text is
                // what duplicate checks and saved details later see.
                cellDescription.Value = CLocale.GetTextByName(oPmtDef.PaymentTypeName);
                cellDescription.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                cellDescription.Style.BackColor = SystemColors.ControlLightLight;
                row.Cells.Add(cellDescription);

                var cellDue = new DataGridViewTextBoxCell();
                cellDue.Value = CFormatHelper.FormatNumber(oPmtDef.PaymentAmount, CLocale.DigitsAfterDecimalInAmount);
                cellDue.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                cellDue.Style.BackColor = SystemColors.ControlLightLight;
                row.Cells.Add(cellDue);

                var cellPaid = new DataGridViewTextBoxCell();
                cellPaid.Value = CFormatHelper.FormatNumber(oPmtDef.PaymentAmount, CLocale.DigitsAfterDecimalInAmount);
                cellPaid.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                // The Paid cell gets no background override, unlike the read-only name and due
                // cells, so the one editable cell stands out.
                row.Cells.Add(cellPaid);

                row.Tag = oPmtDef;

                if(insertAtIndex >= 0)
                {
                    dgvPaymentDetails.Rows.Insert(insertAtIndex, row);
                }
                else
                {
                    dgvPaymentDetails.Rows.Add(row);
                }
            }

            return row;
        }

        /// <summary>
        /// Asks for a new payment type name and adds a zero-amount row for it, unless a row with
        /// that displayed name already exists.
        /// </summary>
        private void btnNewPayment_Click(object sender, EventArgs e)
        {
            string strValue = "";
            if(InputBox.ShowInputBox
                (
                    ref strValue
                    , "" //title
                    , true //isInputRequired
                    , String.Format(CLocale.GetTextByName("PLEASE_ENTER___", "Please enter {0}"), CLocale.GetTextByName("PAYMENT_TYPE", "Payment Type")) //prompt
                    , String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), CLocale.GetTextByName("PAYMENT_TYPE", "Payment Type")) //msgIfNoInput
                ) == DialogResult.OK)
            {
                // Checked again after OK, so a blank or whitespace-only name adds nothing.
                if(String.IsNullOrWhiteSpace(strValue)) return;

                int nextPmtDefIdPK = -1;
                bool isAlreadyExists = false;
                VMUserPaymentDefinitions pmtDef;

                // A single pass both looks for a duplicate name and finds the highest key below
                // 100.
                foreach(DataGridViewRow row in dgvPaymentDetails.Rows)
                {
                    // The comparison ignores case and is made against the displayed, localized
                    // names, so typing "basic_salary" matches a row whose shown text is exactly
                    // that.
                    if(String.Compare(strValue, Convert.ToString(row.Cells[CELL_INDEX_PAYMENT_NAME].Value), true) == 0)
                    {
                        isAlreadyExists = true;
                    }

                    pmtDef = row.Tag as VMUserPaymentDefinitions;
                    // Keys of 100 or more fall into the subtracted group in CalculateTotal, so
                    // only keys below 100 are used for numbering. With keys 1 to 6 present the new
                    // key is 7; with none below 100 it is 0.
                    if(pmtDef != null && pmtDef.UserPaymentDefinitionIdPK < 100)
                    {
                        if(pmtDef.UserPaymentDefinitionIdPK > nextPmtDefIdPK)
                        {
                            nextPmtDefIdPK = pmtDef.UserPaymentDefinitionIdPK;
                        }
                    }
                }

                if(isAlreadyExists)
                {
                    Msg.Err(String.Format(CLocale.GetTextByName("ERR_ALREADY_EXISTS", "{0} already exists."), strValue));
                    return;
                }

                // Starts at 0 due and 0 paid, enabled, with frequency 1; the user then types the
                // paid amount.
                pmtDef = new VMUserPaymentDefinitions();
                {
                    pmtDef.UserPaymentDefinitionIdPK = (nextPmtDefIdPK + 1);
                    pmtDef.PaymentTypeName = strValue;
                    pmtDef.PaymentAmount = 0M;
                    pmtDef.PaymentFrequency = 1;
                    pmtDef.IsEnabled = 1;
                }
                
                // Inserting at the FED_TAX row's current index pushes that row down, so user rows
                // gather above it in the order they were added.
                var newRow = AddRow(pmtDef, m_RowFedTax != null ? m_RowFedTax.Index : -1);
                if(newRow != null)
                {
                    m_CustomRows.Add(newRow);
                }
            }
        }

        /// <summary>
        /// Due and Paid are fixed at 130 each, and the name column takes the rest less 15. A grid
        /// 536 wide gives 536 − 130 − 130 − 15 = 261.
        /// </summary>
        private void dgvPaymentDetails_SizeChanged(object sender, EventArgs e)
        {
            dgvPaymentDetails.Columns[CELL_INDEX_PAID].Width = 130;
            dgvPaymentDetails.Columns[CELL_INDEX_DUE].Width = 130;
            dgvPaymentDetails.Columns[CELL_INDEX_PAYMENT_NAME].Width = dgvPaymentDetails.Width - 130 - 130 - 15;

            // The totals grid copies the same widths so its cells line up under the matching
            // detail columns.
            dgvTotals.Columns[CELL_INDEX_PAID].Width = dgvPaymentDetails.Columns[CELL_INDEX_PAID].Width;
            dgvTotals.Columns[CELL_INDEX_DUE].Width = dgvPaymentDetails.Columns[CELL_INDEX_DUE].Width;
            dgvTotals.Columns[CELL_INDEX_PAYMENT_NAME].Width = dgvPaymentDetails.Columns[CELL_INDEX_PAYMENT_NAME].Width;
        }

        /// <summary>
        /// A resize of the wrapper panel runs the same sizing pass.
        /// </summary>
        private void pnlPaymentDetailsWrapper_SizeChanged(object sender, EventArgs e)
        {
            dgvPaymentDetails_SizeChanged(sender, e);
        }

        /// <summary>
        /// Keeps dgvTotals aligned when a detail column width changes by any other path.
        /// </summary>
        private void dgvPaymentDetails_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            dgvTotals.Columns[CELL_INDEX_PAID].Width = dgvPaymentDetails.Columns[CELL_INDEX_PAID].Width;
            dgvTotals.Columns[CELL_INDEX_DUE].Width = dgvPaymentDetails.Columns[CELL_INDEX_DUE].Width;
            dgvTotals.Columns[CELL_INDEX_PAYMENT_NAME].Width = dgvPaymentDetails.Columns[CELL_INDEX_PAYMENT_NAME].Width;
        }

        /// <summary>
        /// The grid can hand back the same editing control each time a cell enters edit mode, so
        /// both handlers are removed before being added; this keeps exactly one subscription of
        /// each. Removing a handler that was never attached has no effect.
        /// </summary>
        private void dgvPaymentDetails_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            var txtBox = e.Control as DataGridViewTextBoxEditingControl;
            if(txtBox != null)
            {
                try
                {
                    txtBox.PreviewKeyDown -= new PreviewKeyDownEventHandler(DataGridViewTextBoxEditingControl_PreviewKeyDown);
                }
                catch { }
                
                try
                {
                    txtBox.KeyPress -= DataGridViewTextBoxEditingControl_KeyPress;
                }
                catch { }

                try
                {
                    txtBox.PreviewKeyDown += new PreviewKeyDownEventHandler(DataGridViewTextBoxEditingControl_PreviewKeyDown);
                    txtBox.KeyPress += DataGridViewTextBoxEditingControl_KeyPress;
                }
                catch { }
            }
        }

        private void DataGridViewTextBoxEditingControl_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Only reacts while a text cell of this grid is being edited.
            if(!(sender is DataGridViewTextBoxEditingControl) || dgvPaymentDetails.CurrentCell == null) return;

            // On Enter in the Paid column the current cell is set again to that row's Paid cell.
            if(e.KeyCode == Keys.Enter && dgvPaymentDetails.CurrentCell.ColumnIndex == CELL_INDEX_PAID)
            {
                dgvPaymentDetails.CurrentCell = dgvPaymentDetails.Rows[dgvPaymentDetails.CurrentCell.RowIndex].Cells[CELL_INDEX_PAID];
            }
        }

        /// <summary>
        /// Filters typed characters in the Paid column through the shared decimal check, with the
        /// locale's amount precision as the limit.
        /// </summary>
        private void DataGridViewTextBoxEditingControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            var txtBox = sender as DataGridViewTextBoxEditingControl;
            if(txtBox == null || dgvPaymentDetails.CurrentCell == null) return;

            // Ensure decimal value
            if(dgvPaymentDetails.CurrentCell.ColumnIndex == CELL_INDEX_PAID)
            {
                CClientUtility.EnsureDecimalValue
                (
                    dgvPaymentDetails
                    , dgvPaymentDetails.CurrentCell.ColumnIndex
                    , txtBox
                    , e
                    , CLocale.DigitsAfterDecimalInAmount
                );
            }
        }

        /// <summary>
        /// Commits each change at once so that the cell value, and the total computed from it,
        /// follow every keystroke.
        /// </summary>
        private void dgvPaymentDetails_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // The commit comes before the null check, so it runs even when there is no current
            // cell.
            dgvPaymentDetails.CommitEdit(DataGridViewDataErrorContexts.Commit);

            if(dgvPaymentDetails.CurrentCell == null) return;
            if(dgvPaymentDetails.CurrentCell.EditType != typeof(DataGridViewTextBoxEditingControl)) return;

            // The commit ends the edit; this puts the text cell back into edit mode without
            // selecting all of its text, so typing carries on where it was.
            dgvPaymentDetails.BeginEdit(false);

            // Only edits in Paid change the totals, since Due is read-only except for custom rows,
            // which CalculateTotal itself sets.
            if(dgvPaymentDetails.CurrentCell != null && dgvPaymentDetails.CurrentCell.ColumnIndex == CELL_INDEX_PAID)
            {
                CalculateTotal();
            }
        }

        /// <summary>
        /// Rows keyed 100 or more are summed into a subtracted group and all other rows into an
        /// added group, for Due and Paid separately. For example, added rows due 1000 and paid 900
        /// with subtracted rows due 200 and paid 150 show 800 due and 750 paid. Each cell is read
        /// as a decimal with 0 given as the fallback.
        /// </summary>
        private void CalculateTotal()
        {
            // Custom rows take their Paid value as Due before summing, so their due always equals
            // what was entered as paid.
            foreach(var row in m_CustomRows)
            {
                row.Cells[CELL_INDEX_DUE].Value = row.Cells[CELL_INDEX_PAID].Value;
            }

            decimal dBasicSalaryForCompliance = 0;
            decimal dTaxTotalForCompliance = 0;
            decimal dPadiaTotal = 0;
            decimal dPaidTotal = 0;

            foreach(DataGridViewRow row in dgvPaymentDetails.Rows)
            {
                if((row.Tag as VMUserPaymentDefinitions).UserPaymentDefinitionIdPK >= 100)
                {
                    dTaxTotalForCompliance = dTaxTotalForCompliance + CTypeHelper.ToDecimal(row.Cells[CELL_INDEX_DUE].Value, 0M).Value;
                    dPaidTotal = dPaidTotal + CTypeHelper.ToDecimal(row.Cells[CELL_INDEX_PAID].Value, 0M).Value;
                }
                else
                {
                    dBasicSalaryForCompliance = dBasicSalaryForCompliance + CTypeHelper.ToDecimal(row.Cells[CELL_INDEX_DUE].Value, 0M).Value;
                    dPadiaTotal = dPadiaTotal + CTypeHelper.ToDecimal(row.Cells[CELL_INDEX_PAID].Value, 0M).Value;
                }
            }

            // Both totals are stored as formatted text, which Complete reads back into a decimal
            // for its check.
            m_RowTotal.Cells[CELL_INDEX_DUE].Value = CFormatHelper.FormatNumber(dBasicSalaryForCompliance - dTaxTotalForCompliance, CLocale.DigitsAfterDecimalInAmount);
            m_RowTotal.Cells[CELL_INDEX_PAID].Value = CFormatHelper.FormatNumber(dPadiaTotal - dPaidTotal, CLocale.DigitsAfterDecimalInAmount);
        }

        /// <summary>
        /// Checks the title, period and reference fields in that order, stopping and focusing the
        /// first blank one. Then it rejects a net paid total of zero or less, builds and saves the
        /// disbursement, and prints a receipt only when the save returns SUCCESS.
        /// </summary>
        private void btnComplete_Click(object sender, EventArgs e)
        {
            if(String.IsNullOrWhiteSpace(fldDisbursementTitle._Value))
            {
                Msg.Err(String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldDisbursementTitle._LabelDisplayText));
                fldDisbursementTitle.Focus();
                return;
            }

            if(String.IsNullOrWhiteSpace(fldPaymentPeriod._Value))
            {
                Msg.Err(String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldPaymentPeriod._LabelDisplayText));
                fldPaymentPeriod.Focus();
                return;
            }

            if(String.IsNullOrWhiteSpace(fldReferenceNumber._Value))
            {
                Msg.Err(String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldReferenceNumber._LabelDisplayText));
                fldReferenceNumber.Focus();
                return;
            }

            // This checks the net paid figure shown in the total row. Paid earnings of 500 against
            // paid deductions of 600 give -100, which is rejected. Mono never raises
            // CurrentCellDirtyStateChanged, so the total row is worked out again here first.
            CalculateTotal();
            if(CTypeHelper.ToDecimal(m_RowTotal.Cells[CELL_INDEX_PAID].Value, 0M).Value <= 0M)
            {
                Msg.Err(String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_MUST_BE_GT", "Value of {0} must be greater than {1}."), CLocale.GetTextByName("PAID_AMOUNT", "Paid Amount"), CFormatHelper.FormatNumber(0M, CLocale.DigitsAfterDecimalInAmount)));
                return;
            }

            // The four sums are worked out again from the grid in the same way as CalculateTotal,
            // since the total row holds them only as formatted text.
            decimal dBasicSalaryForCompliance = 0M;
            decimal dTaxTotalForCompliance = 0M;
            decimal dPadiaTotal = 0M;
            decimal dPaidTotal = 0M;

            foreach(DataGridViewRow row in dgvPaymentDetails.Rows)
            {
                if((row.Tag as VMUserPaymentDefinitions).UserPaymentDefinitionIdPK >= 100)
                {
                    dTaxTotalForCompliance = dTaxTotalForCompliance + CTypeHelper.ToDecimal(row.Cells[CELL_INDEX_DUE].Value, 0M).Value;
                    dPaidTotal = dPaidTotal + CTypeHelper.ToDecimal(row.Cells[CELL_INDEX_PAID].Value, 0M).Value;
                }
                else
                {
                    dBasicSalaryForCompliance = dBasicSalaryForCompliance + CTypeHelper.ToDecimal(row.Cells[CELL_INDEX_DUE].Value, 0M).Value;
                    dPadiaTotal = dPadiaTotal + CTypeHelper.ToDecimal(row.Cells[CELL_INDEX_PAID].Value, 0M).Value;
                }
            }

            // The header takes the sums directly: due earnings, paid earnings, due subtractions,
            // paid subtractions, and their net as the disbursed amount.
            var receipt = new VMUserPaymentDisbursements();
            {
                // A new GUID string is used as the key, and each detail below points back to it.
                receipt.UserPaymentDisbursementIdPK = Guid.NewGuid().ToString();
                receipt.ProfileIdFK = this.UserProfile.ProfileIdPK;                
                receipt.StaffNumber = this.UserProfile.EmplymentNo;
                receipt.StaffName = this.UserProfile.FullName;
                receipt.DisbursementTitle = fldDisbursementTitle._Value;
                receipt.PaymentDuePeriod = fldPaymentPeriod._Value;
                receipt.ReferenceNumber = fldReferenceNumber._Value;
                receipt.DuePaymentAmount = dBasicSalaryForCompliance;                
                receipt.PaidAmount =  dPadiaTotal;
                receipt.DueDeductionAmount = dTaxTotalForCompliance;
                receipt.DeductedAmount = dPaidTotal;
                receipt.DisbursedAmount = dPadiaTotal - dPaidTotal;
                // The current user is recorded both as disburser and as approver, each time with
                // its own call for the current time.
                receipt.DisbursementByUserIdFK = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                receipt.DisbursementByUserName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
                receipt.DisbursementDateTime = CDT.GetCurrentDateTime();
                receipt.ApprovedByUserIdFK = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                receipt.ApprovedByUserName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
                receipt.ApprovedDateTime = CDT.GetCurrentDateTime();
                receipt.Comments = fldComments._Value;
            }

            VMUserPaymentDefinitions pmtDef = null;
            VMUserPaymentDisbursementDetails pmtDet = null;

            // One detail is built for each grid row that carries a definition, with the row's
            // displayed name, due and paid values.
            foreach(DataGridViewRow row in dgvPaymentDetails.Rows)
            {
                pmtDef = row.Tag as VMUserPaymentDefinitions;
                if(pmtDef != null)
                {
                    pmtDet = new VMUserPaymentDisbursementDetails();
                    {
                        pmtDet.UserPaymentDisbursementIdFK = receipt.UserPaymentDisbursementIdPK;
                        pmtDet.UserPaymentDefinitionIdFK = pmtDef.UserPaymentDefinitionIdPK;
                        pmtDet.PaymentTypeName = CTypeHelper.ToStr(row.Cells[CELL_INDEX_PAYMENT_NAME].Value, "");
                        pmtDet.DuePaymentAmount = CTypeHelper.ToDecimal(row.Cells[CELL_INDEX_DUE].Value, 0M).Value;
                        pmtDet.DisbursedAmount = CTypeHelper.ToDecimal(row.Cells[CELL_INDEX_PAID].Value, 0M).Value;
                    }

                    receipt.DisbursementDetails.Add(pmtDet);

                    // A detail whose due is zero or less has its due set to its paid amount after
                    // it is put in the list.
                    if(pmtDet.DuePaymentAmount <= 0M)
                    {
                        pmtDet.DuePaymentAmount = pmtDet.DisbursedAmount;
                    }
                }
            }

            // Only SUCCESS leads to printing and closing; any other code is shown to the user by
            // its localized name, and the dialog stays open so the entry can be retried.
            var retVal = CClientContext.Current.LinkedPOS.SaveUpdateUserPaymentDisbursement(receipt);

            if(retVal == enReturnCode.SUCCESS)
            {
                // The receipt is printed before DialogResult is set, which closes the dialog when
                // it is shown modally.
                CReportManagerEx.PrintUserPaymentDisbursementReceipt(receipt, this.FindForm());
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                Msg.Err(CLocale.GetTextByName(retVal.ToString()));
            }
        }

        /// <summary>
        /// Leaves without saving; rows and edits made in the grid are not stored.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion
    }
}
