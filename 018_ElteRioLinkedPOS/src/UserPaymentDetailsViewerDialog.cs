/*
 * Shows one staff payment disbursement read-only: the caller assigns UserPayment, and on Load the
 * dialog fills the heading and text fields from it, fetches the line details through the LinkedPOS
 * client, and lists them in the grid with a closing total row. Column widths are recomputed
 * whenever the grid or its wrapper panel resizes, and once at the end of Load. Print passes the
 * same payment object, now holding the fetched details, to the receipt report.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    public partial class UserPaymentDetailsViewerDialog : ElteRio.Windows.ThemedForm
    {
        /// <summary>
        /// Hidden from debugger views; UserPayment exposes the same value.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private VMUserPaymentDisbursements m_UserPayment = null;
        /// <summary>
        /// Must be set before the dialog loads, because Load reads its members without a null
        /// check.
        /// </summary>
        public VMUserPaymentDisbursements UserPayment { get { return m_UserPayment; } set { m_UserPayment = value; } }
        /// <summary>
        /// Last grid row, holding the totals taken from the payment header rather than summed from
        /// the detail rows.
        /// </summary>
        private DataGridViewRow m_RowTotal = null;

        /// <summary>
        /// Match the designer's column order: type, due, paid.
        /// </summary>
        public static readonly int CELL_INDEX_PAYMENT_NAME = 0;
        public static readonly int CELL_INDEX_DUE = 1;
        public static readonly int CELL_INDEX_PAID = 2;

        public UserPaymentDetailsViewerDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();

            // Name header aligns left, amount headers right, matching their cell alignment; each
            // header gets a bold copy of the grid font.
            dgvPaymentDetails.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgvPaymentDetails.Columns[0].HeaderCell.Style.Font = new Font(dgvPaymentDetails.Font, FontStyle.Bold);
            dgvPaymentDetails.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvPaymentDetails.Columns[1].HeaderCell.Style.Font = new Font(dgvPaymentDetails.Font, FontStyle.Bold);
            dgvPaymentDetails.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvPaymentDetails.Columns[2].HeaderCell.Style.Font = new Font(dgvPaymentDetails.Font, FontStyle.Bold);
        }

        private void UserPaymentDetailsViewerDialog_Load(object sender, EventArgs e)
        {
            // Skips data access when the form is opened in the designer.
            if (DesignMode)
                return;

            // The designer header texts are lookup keys that the locale replaces with display
            // text.
            dgvPaymentDetails.Columns[CELL_INDEX_PAYMENT_NAME].HeaderText = CLocale.GetTextByName(dgvPaymentDetails.Columns[CELL_INDEX_PAYMENT_NAME].HeaderText);
            dgvPaymentDetails.Columns[CELL_INDEX_PAYMENT_NAME].ToolTipText = CLocale.GetTextByName(dgvPaymentDetails.Columns[CELL_INDEX_PAYMENT_NAME].HeaderText);
            dgvPaymentDetails.Columns[CELL_INDEX_DUE].HeaderText = CLocale.GetTextByName(dgvPaymentDetails.Columns[CELL_INDEX_DUE].HeaderText);
            dgvPaymentDetails.Columns[CELL_INDEX_DUE].ToolTipText = CLocale.GetTextByName(dgvPaymentDetails.Columns[CELL_INDEX_DUE].HeaderText);
            dgvPaymentDetails.Columns[CELL_INDEX_PAID].HeaderText = CLocale.GetTextByName(dgvPaymentDetails.Columns[CELL_INDEX_PAID].HeaderText);
            dgvPaymentDetails.Columns[CELL_INDEX_PAID].ToolTipText = CLocale.GetTextByName(dgvPaymentDetails.Columns[CELL_INDEX_PAID].HeaderText);

            // The heading shows the staff name in place of the designer's title key.
            lblHeading.Text = m_UserPayment.StaffName;
            fldDisbursementTitle._Value = m_UserPayment.DisbursementTitle;
            fldPaymentPeriod._Value = m_UserPayment.PaymentDuePeriod;
            fldReferenceNumber._Value = m_UserPayment.ReferenceNumber;
            fldComments._Value = m_UserPayment.Comments;

            VMUserPaymentDisbursements loRetValue = null;
            // The detail lines are fetched by the disbursement's key; on any non-Normal return the
            // grid stays empty, while the text fields above stay filled.
            if (CClientContext.Current.LinkedPOS.GetUserPaymentDisbursement(m_UserPayment.UserPaymentDisbursementIdPK, ref loRetValue) == Exceptions.enReturnCode.Normal)
            {
                // Appends to whatever the list already held, so the printed receipt sees these
                // details too.
                m_UserPayment.DisbursementDetails.AddRange(loRetValue.DisbursementDetails);

                DataGridViewRow loRow = null;
                DataGridViewTextBoxCell loCell = null;

                // Sorting by definition key gives a fixed row order, for example keys 3, 1, 2 are
                // shown as 1, 2, 3.
                List<VMUserPaymentDisbursementDetails> loList = m_UserPayment.DisbursementDetails.OrderBy(dtl => dtl.UserPaymentDefinitionIdFK).ToList();

                VMUserPaymentDisbursementDetails loDtlData = null;
                for(int i = 0; i < loList.Count; i++)
                {
                    loDtlData = loList[i];

                    loRow = new DataGridViewRow();

                    loCell = new DataGridViewTextBoxCell();
                    loCell.Value = CLocale.GetTextByName(loDtlData.PaymentTypeName);
                    loCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    loCell.Style.BackColor = SystemColors.ControlLightLight;
                    loRow.Cells.Add(loCell);

                    loCell = new DataGridViewTextBoxCell();
                    loCell.Value = CFormatHelper.FormatNumber(loDtlData.DuePaymentAmount, CLocale.DigitsAfterDecimalInAmount);
                    loCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    loCell.Style.BackColor = SystemColors.ControlLightLight;
                    loRow.Cells.Add(loCell);

                    loCell = new DataGridViewTextBoxCell();
                    loCell.Value = CFormatHelper.FormatNumber(loDtlData.DisbursedAmount, CLocale.DigitsAfterDecimalInAmount);
                    loCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    // The paid cell keeps the grid's default background, unlike the type and due
                    // cells.
                    loRow.Cells.Add(loCell);

                    // Keeps the source detail with its row.
                    loRow.Tag = loDtlData;

                    dgvPaymentDetails.Rows.Add(loRow);
                }

                m_RowTotal = new DataGridViewRow();

                loCell = new DataGridViewTextBoxCell();
                loCell.Value = CLocale.GetTextByName("TOTAL");
                loCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                loCell.Style.BackColor = SystemColors.ControlLightLight;
                m_RowTotal.Cells.Add(loCell);

                loCell = new DataGridViewTextBoxCell();
                // Totals come from the header amounts, so they show what the server reported even
                // if the lines add up differently.
                loCell.Value = CFormatHelper.FormatNumber(m_UserPayment.DuePaymentAmount, CLocale.DigitsAfterDecimalInAmount);
                loCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                loCell.Style.BackColor = SystemColors.ControlLightLight;
                m_RowTotal.Cells.Add(loCell);

                loCell = new DataGridViewTextBoxCell();
                loCell.Value = CFormatHelper.FormatNumber(m_UserPayment.DisbursedAmount, CLocale.DigitsAfterDecimalInAmount);
                loCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                loCell.Style.BackColor = SystemColors.ControlLightLight;
                m_RowTotal.Cells.Add(loCell);

                dgvPaymentDetails.Rows.Add(m_RowTotal);
                // loCell here is the total row's paid cell; the designer already makes all three
                // columns read-only.
                loCell.ReadOnly = true;

            }

            // Sizes the columns once the rows exist.
            dgvPaymentDetails_SizeChanged(sender, e);
        }

        private void dgvPaymentDetails_SizeChanged(object sender, EventArgs e)
        {
            dgvPaymentDetails.Columns[CELL_INDEX_PAID].Width = 130;
            dgvPaymentDetails.Columns[CELL_INDEX_DUE].Width = 130;
            // Due and Paid stay 130 wide and the type column takes the rest less 10, so the
            // designer width 536 gives 536 - 130 - 130 - 10 = 266.
            dgvPaymentDetails.Columns[CELL_INDEX_PAYMENT_NAME].Width = dgvPaymentDetails.Width - 130 - 130 - 10;
        }

        /// <summary>
        /// The wrapper hosts the filled grid, so its resize reuses the same width rule.
        /// </summary>
        private void pnlPaymentDetailsWrapper_SizeChanged(object sender, EventArgs e)
        {
            dgvPaymentDetails_SizeChanged(sender, e);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Passes the payment with the details appended during Load, together with the form
            // that hosts this dialog.
            CReportManagerEx.PrintUserPaymentDisbursementReceipt(m_UserPayment, this.FindForm());
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // When the dialog is shown with ShowDialog, setting DialogResult closes it.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
