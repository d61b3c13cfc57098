/*
 * Shows one ledger entry with every field read-only except the comments, and can print a voucher
 * for it. The caller sets LedgerEntryId before showing the form. Load then fetches the entry into
 * m_LedgerEntry and fills the fields. Save writes the edited comments into that same object and
 * sends it back, while Print builds its voucher from it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
	public partial class OwnerLedgerEntryDetails : ThemedForm
	{
		/// <summary>
		/// Filled by Load through a ref call and stays null if nothing comes back; LedgerEntry
		/// hands this same object, with saved comments, to the caller.
		/// </summary>
		private VMLedgerGeneral m_LedgerEntry;
		public string LedgerEntryId
		{
			get
			{
				return m_LedgerEntryId;
			}
			set
			{
				m_LedgerEntryId = value;
			}
		}
		public VMLedgerGeneral LedgerEntry
		{
			get
			{
				return m_LedgerEntry;
			}
		}
		/// <summary>
		/// Load reads this, so it must be set before the form is shown; the empty default is passed
		/// as is.
		/// </summary>
		private string m_LedgerEntryId = "";
		public OwnerLedgerEntryDetails()
		{
			InitializeComponent();
		}
		/// <summary>
		/// load event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CustomerLedgerEntryDetails_Load(object sender, EventArgs e)
		{
			if (DesignMode == true)
			{
				return;
			}
			CClientContext.Current.LinkedPOS.GetLedgerEntryDetails(LedgerEntryId, ref m_LedgerEntry);
			// On a null result the fields keep their designer defaults and Print stays disabled,
			// as the designer set it.
			if (m_LedgerEntry != null)
			{
				fldCustomer._Value = m_LedgerEntry.AccountName;
				fldEntrySourceType._Value = m_LedgerEntry.LedgerGeneralSourceTypeName;
				fldDescription._Value = m_LedgerEntry.EntryDescription;
				fldEntryDate._Value = m_LedgerEntry.CreatedDate;
				// Shows whichever side is larger, e.g. Credit 0 and Debit 250 gives 250.
				fldAmount._Value = Math.Max(m_LedgerEntry.Credit, m_LedgerEntry.Debit);
				fldComments._Value = m_LedgerEntry.Comments;
				btnPrint.Enabled = m_LedgerEntry.LedgerGeneralSourceTypeIdFK == 0; //Only Normal Entries can be printed.
			}
		}
		/// <summary>
		/// print button click
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnPrint_Click(object sender, EventArgs e)
		{
			// Credit is tested first, so an entry with both sides positive prints as a receipt;
			// with both zero nothing prints.
			if (m_LedgerEntry.Credit > 0) //Receipt
			{
				// A missing payment mode is sent as 0.
				VMPaymentInfo receiptInfo = new VMPaymentInfo()
				{
					PaidToOrReceiptFromId = m_LedgerEntry.AccountIdFK,
					PaidToOrReceiptFromAccountNumber = m_LedgerEntry.AccountNumber,
					PaidToOrReceiptFromName = m_LedgerEntry.AccountName,
					SettledAmount = m_LedgerEntry.Credit,
					PaymentMode = m_LedgerEntry.PaymentMode != null ? m_LedgerEntry.PaymentMode.Value : 0,
					CreatedDate = m_LedgerEntry.CreatedDate,
					UserName = m_LedgerEntry.CreatedByName
				};
				CReportManagerEx.PrintPaymentReceivedVoucher(receiptInfo, CLocale.GetTextByName("RECEIPT_VOUCHER", "Receipt Voucher"), enPaymentReceiptMode.ReceiptVoucher, this);
			}
			else if (m_LedgerEntry.Debit > 0) // Payment Voucher
			{
				VMPaymentInfo receiptInfo = new VMPaymentInfo()
				{
					PaidToOrReceiptFromId = m_LedgerEntry.AccountIdFK,
					PaidToOrReceiptFromAccountNumber = m_LedgerEntry.AccountNumber,
					PaidToOrReceiptFromName = m_LedgerEntry.AccountName,
					SettledAmount = m_LedgerEntry.Debit,
					PaymentMode = m_LedgerEntry.PaymentMode != null ? m_LedgerEntry.PaymentMode.Value : 0,
					CreatedDate = m_LedgerEntry.CreatedDate,
					UserName = m_LedgerEntry.CreatedByName
				};
				CReportManagerEx.PrintPaymentReceivedVoucher(receiptInfo, CLocale.GetTextByName("PAYMENT_VOUCHER", "Payment Voucher"), enPaymentReceiptMode.PaymentVoucher, this);
			}
		}
		/// <summary>
		/// save button click
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSave_Click(object sender, EventArgs e)
		{
			// This runs before the null-entry check, so an empty comment is reported even when no
			// entry loaded; Save then returns silently.
			if (String.IsNullOrWhiteSpace(fldComments._Value))
			{
				Msg.Err(String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), this.fldComments._LabelDisplayText), null);
				fldComments.Focus();
				return;
			}
			if (m_LedgerEntry == null)
			{
				return;
			}
			m_LedgerEntry.Comments = fldComments._Value;
			enReturnCode rc = CClientContext.Current.LinkedPOS.SaveUpdateLedgerEntry(m_LedgerEntry);
			if (rc == enReturnCode.Success)
			{
				// Setting DialogResult closes a modal form with OK.
				DialogResult = DialogResult.OK;
			}
			else
			{
				string rcd = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, rc];
				// If the map returns only the generic unknown-error text, the message comes from
				// the return code name alone; otherwise the mapped text is the fallback.
				if (String.Compare(rcd, "Unknown error occurred.", true) == 0)
					Msg.Err(CLocale.GetTextByName(rc.ToString()), null);
				else
					Msg.Err(CLocale.GetTextByName(rc.ToString(), rcd), null);
			}
		}
		/// <summary>
		/// cancel button click
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Closes a modal form; typed comments never reach m_LedgerEntry.
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}
	}
}
