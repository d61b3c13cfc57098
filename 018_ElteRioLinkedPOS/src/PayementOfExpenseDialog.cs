using System;
using System.Collections.Generic;
using System.Diagnostics;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// The expense payment dialog as opened from an expense account's ledger: the expense type is
    /// fixed by AccountPK, and the payment modes offered are limited to AllowedPaymentTypes.
    /// </summary>
    public class PayementOfExpenseDialog : ExpensePayementDialog
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private enAllowedPaymentMode m_AllowedPaymentTypes = enAllowedPaymentMode.Cash | enAllowedPaymentMode.DebitCard | enAllowedPaymentMode.CreditCard | enAllowedPaymentMode.Cheque;
        /// <summary>
        /// Read when the dialog loads. Payment modes whose flag is not set are taken out of the
        /// payment mode list; flags with no entry in that list change nothing.
        /// </summary>
        public enAllowedPaymentMode AllowedPaymentTypes
        {
            get { return m_AllowedPaymentTypes; }
            set { m_AllowedPaymentTypes = value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (DesignMode) return;

            var found = this.Controls.Find("fldPaymentMode", true);
            PaymentMode fldPaymentMode = found.Length > 0 ? found[0] as PaymentMode : null;
            if (fldPaymentMode == null) return;

            // The same four entries, texts and values as the PaymentMode list builds, less those
            // not allowed.
            var modes = new List<Tuple<int, string, enAllowedPaymentMode>>()
            {
                Tuple.Create(1, enPaymentMode.Cash.ToString(), enAllowedPaymentMode.Cash),
                Tuple.Create(2, enPaymentMode.Visa.ToString(), enAllowedPaymentMode.DebitCard),
                Tuple.Create(3, enPaymentMode.MasterCard.ToString(), enAllowedPaymentMode.CreditCard),
                Tuple.Create(4, enPaymentMode.Amex.ToString(), enAllowedPaymentMode.Cheque),
            };
            int selected = fldPaymentMode._SelectedValue;
            bool selectedKept = false;
            fldPaymentMode.ClearItems();
            foreach (var mode in modes)
            {
                if ((m_AllowedPaymentTypes & mode.Item3) == mode.Item3)
                {
                    fldPaymentMode.AddItem(new CListBoxInt32Item() { Text = ElteRio.Common.CLocale.GetTextByName(mode.Item2), Value = mode.Item1 });
                    selectedKept |= mode.Item1 == selected;
                }
            }
            if (selectedKept)
                fldPaymentMode._SelectedValue = selected;
            else
                fldPaymentMode._SelectedIndex = 0;
        }
    }
}
