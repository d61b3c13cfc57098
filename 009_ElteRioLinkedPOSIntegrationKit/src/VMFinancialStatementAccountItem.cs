/*
 * One account's row in financial statement input, carrying its main head, sub head and account
 * identity with debit, credit and balance. VMFinancialStatements takes a list of these rows for
 * each period.
 */
using System.ComponentModel.DataAnnotations;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    #region VMFinancialStatementAccountItem
    public class VMFinancialStatementAccountItem : ViewModelBase
    {
        public int MainHeadIdPK { get; set; }
        public string MainHeadCode { get; set; }
        public string MainHeadTextId { get; set; }
        public string MainHeadName { get; set; }

        public int SubHeadIdPK { get; set; }
        public string SubHeadCode { get; set; }
        public string SubHeadTextId { get; set; }
        public string SubHeadName { get; set; }

        public string AccountIdPK { get; set; }
        public string AccountCode { get; set; }
        public string AccountTextId { get; set; }
        public string AccountName { get; set; }

        public decimal Debit { get; set; }
        public decimal Credit { get; set; }
        public decimal Balance { get; set; }

        /// <summary>
        /// Formats the name and totals as, for example, "Cash, Dr = 100, Cr = 40, Bal = 60".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}, Dr = {1}, Cr = {2}, Bal = {3}", this.AccountName, this.Debit, this.Credit, this.Balance);
        }
    }
    #endregion
}
