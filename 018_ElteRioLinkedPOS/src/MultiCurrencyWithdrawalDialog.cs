/*
 * Shows a foreign-currency withdrawal dialog and converts the amount typed by the user into the
 * foreign currency. The caller sets the currency code, symbol, name and exchange rate through the
 * properties before showing the form, and the Load handler copies them into the read-only fields
 * and the rate field. Each edit of the amount or rate runs Calculate, which refreshes the
 * exchanged amount and enables OK only for a positive result. Amount, ExchangeRate and
 * ExchangedAmount are filled from the fields only when OK is clicked.
 */
using System;
using System.Windows.Forms;

using ElteRio.Common;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    public partial class MultiCurrencyWithdrawalDialog : ThemedForm
    {
        #region Members

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_ForeignCurrencyCode = "";

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_ForeignCurrencySymbol = "";

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_ForeignCurrencyName = "";

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal m_Amount = 0.0M;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal m_ExchangeRate = 0.0M;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal m_ExchangedAmount = 0.0M;

        #endregion //Members
        #region ::Constructor::

        public MultiCurrencyWithdrawalDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        #endregion // Constructor

        private void MultiCurrencyWithdrawalDialog_Load(object sender, EventArgs e)
        {
            // In the designer the fields keep their designer defaults.
            if (this.DesignMode)
            {
                return;
            }

            // Code and symbol share one field: "EUR" and "€" give "EUR (€)", and an empty symbol
            // leaves "EUR ()".
            fldCurrencyCode._Value = this.ForeignCurrencyCode  + " (" + this.ForeignCurrencySymbol + ")";
            fldCurrencyName._Value = this.ForeignCurrencyName;
            fldExchangeRate._Value = this.ExchangeRate;
        }

        private void fldPaidAmount__OnValueChanged(object _Field, decimal _NewValue)
        {
            Calculate();
        }

        private void fldExchangeRate__OnValueChanged(object _NumericBox, decimal _NewValue)
        {
            Calculate();
        }

        /// <summary>
        /// Both value-changed handlers end here, so changing either the amount or the rate
        /// recomputes the result from the current field values.
        /// </summary>
        private void Calculate()
        {
            // Decimal division by zero throws, so a zero rate shows 0 instead.
            if (fldExchangeRate._Value == 0.0M)
            {
                fldExchangedAmount._Value = 0.0M;
            }
            else
            {
                // The amount is divided by the rate: amount 100 at rate 4 gives 25.
                fldExchangedAmount._Value = fldAmount._Value / fldExchangeRate._Value;
            }
            // A zero amount, a zero rate or a zero result keeps OK disabled.
            btnOK.Enabled = fldExchangedAmount._Value > 0.0M;            
        }
        
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only OK copies the fields back, so after Cancel the properties still hold what the
            // caller set, or 0 by default.
            m_Amount = fldAmount._Value;
            m_ExchangeRate = fldExchangeRate._Value;
            m_ExchangedAmount = fldExchangedAmount._Value;

            // Setting DialogResult on a modal form closes it and returns this value from
            // ShowDialog.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        public string ForeignCurrencyCode
        {
            get
            {
                return m_ForeignCurrencyCode;
            }
            set
            {
                m_ForeignCurrencyCode = value;
            }
        }

        public string ForeignCurrencySymbol
        {
            get
            {
                return m_ForeignCurrencySymbol;
            }
            set
            {
                m_ForeignCurrencySymbol = value;
            }
        }

        public string ForeignCurrencyName
        {
            get
            {
                return m_ForeignCurrencyName;
            }
            set
            {
                m_ForeignCurrencyName = value;
            }
        }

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

        public decimal ExchangeRate
        {
            get
            {
                return m_ExchangeRate;
            }
            set
            {
                m_ExchangeRate = value;
            }
        }

        public decimal ExchangedAmount
        {
            get
            {
                return m_ExchangedAmount;
            }
            set
            {
                m_ExchangedAmount = value;
            }
        }
    }
}
