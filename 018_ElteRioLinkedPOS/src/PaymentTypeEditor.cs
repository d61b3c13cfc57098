/*
 * Lets the user pick one of six payment kinds (cash, debit card, credit card, mobile money,
 * cheque, EFT) for a payment-type object, shown as a row of pictures with radio buttons. On load,
 * the object's PaymentTypeName chooses which radio button starts checked. Each radio change
 * highlights the matching picture. Save writes the chosen kind back into the same object as a
 * fixed string and returns OK, so the caller reads the result through PaymentType.
 */
using System;
using System.Windows.Forms;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    public partial class PaymentTypeEditor : ElteRio.Windows.ThemedForm
    {
        /// <summary>
        /// Save writes into this same instance, so the caller sees the change after OK. Load
        /// replaces null with a new object so Save has something to write into.
        /// </summary>
        private VMAccountingPaymentTypes m_PaymentType;

        public VMAccountingPaymentTypes PaymentType
        {
            get { return m_PaymentType; }
            set { m_PaymentType = value; }
        }

        public PaymentTypeEditor()
        {
            InitializeComponent(); 
        }

        private void PaymentTypeEditor_Load(object sender, EventArgs e)
        {
            // Skips the setup when the form is opened in the designer.
            if (this.DesignMode)
            {
                return;
            }

            if (m_PaymentType == null)
            {
                // The new object gets an icon name only. Its PaymentTypeName stays unset, so the
                // checks below fall through to Cash.
                m_PaymentType = new VMAccountingPaymentTypes() { PaymentTypeIconName = "Cash" };
            }

            // The comparisons ignore case: "eft" selects EFT. A null or unknown name matches none
            // of them and ends in Cash.
            if (string.Compare(m_PaymentType.PaymentTypeName, "DebitCard", true) == 0)
            {
                rbDebitCard.Checked = true;
            }
            else if (string.Compare(m_PaymentType.PaymentTypeName, "CreditCard", true) == 0)
            {
                rbCreditCard.Checked = true;
            }
            else if (string.Compare(m_PaymentType.PaymentTypeName, "MobileMoney", true) == 0)
            {
                rbMobileMoney.Checked = true;
            }
            else if (string.Compare(m_PaymentType.PaymentTypeName, "Cheque", true) == 0)
            {
                rbCheque.Checked = true;
            }
            else if (string.Compare(m_PaymentType.PaymentTypeName, "EFT", true) == 0)
            {
                rbEFT.Checked = true;
            }
            else
            {
                rbCash.Checked = true;
            }
        }

        /// <summary>
        /// Every radio button shares this handler. It sets all six pictures back to the table's
        /// color, then highlights only the picture of the sender, and only if the sender is now
        /// checked.
        /// </summary>
        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;

            pbCash.BackColor = tblSelectIcon.BackColor;
            pbDebitCard.BackColor = tblSelectIcon.BackColor;
            pbCreditCard.BackColor = tblSelectIcon.BackColor;
            pbMobileMoney.BackColor = tblSelectIcon.BackColor;
            pbCheque.BackColor = tblSelectIcon.BackColor;
            pbEFT.BackColor = tblSelectIcon.BackColor;

            if (rb == this.rbCash && rb.Checked)
            {
                pbCash.BackColor = System.Drawing.SystemColors.Highlight;
            }
            else if (rb == this.rbDebitCard && rb.Checked)
            {
                pbDebitCard.BackColor = System.Drawing.SystemColors.Highlight;
            }
            else if (rb == this.rbCreditCard && rb.Checked)
            {
                pbCreditCard.BackColor = System.Drawing.SystemColors.Highlight;
            }
            else if (rb == this.rbMobileMoney && rb.Checked)
            {
                pbMobileMoney.BackColor = System.Drawing.SystemColors.Highlight;
            }
            else if (rb == this.rbCheque && rb.Checked)
            {
                pbCheque.BackColor = System.Drawing.SystemColors.Highlight;
            }
            else if (rb == this.rbEFT && rb.Checked)
            {
                pbEFT.BackColor = System.Drawing.SystemColors.Highlight;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Maps the checked radio button to its stored name. Cash is used when none of the
            // others is checked.
            m_PaymentType.PaymentTypeName = "Cash";
            if (rbDebitCard.Checked)
            {
                m_PaymentType.PaymentTypeName = "DebitCard";
            }
            else if (rbCreditCard.Checked)
            {
                m_PaymentType.PaymentTypeName = "CreditCard";
            }
            else if (rbMobileMoney.Checked)
            {
                m_PaymentType.PaymentTypeName = "MobileMoney";
            }
            else if (rbCheque.Checked)
            {
                m_PaymentType.PaymentTypeName = "Cheque";
            }
            else if (rbEFT.Checked)
            {
                m_PaymentType.PaymentTypeName = "EFT";
            }
            else
            {
                m_PaymentType.PaymentTypeName = "Cash";
            }

            // On a modal dialog, setting DialogResult closes the form. Cancel leaves the object
            // untouched.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
