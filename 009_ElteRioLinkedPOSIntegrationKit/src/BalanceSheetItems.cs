/*
 * Row shapes for a balance sheet at three levels of detail, each carrying debit, credit and
 * balance totals. An account row names its account together with the sub head and main head it
 * sits under. A sub head row drops the account fields, and a main head row keeps only the main
 * head. The three are separate classes sharing nothing beyond ViewModelBase, so a field change at
 * one level has to be repeated in each class that carries it.
 */
using System.ComponentModel.DataAnnotations;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    #region BalanceSheetAccountItem
    public class BalanceSheetAccountItem : ViewModelBase
    {
        public int MainHeadIdPK { get; set; }
        public string MainHeadCode { get; set; }
        public string MainHeadTextId { get; set; }
        public string MainHeadName { get; set; }

        public int SubHeadIdPK { get; set; }
        public string SubHeadCode { get; set; }
        public string SubHeadTextId { get; set; }
        public string SubHeadName { get; set; }

        /// <summary>
        /// Account keys are strings, unlike the integer head keys, since accounts use 36-character
        /// GUID-form ids.
        /// </summary>
        public string AccountIdPK { get; set; }
        public string AccountCode { get; set; }
        public string AccountTextId { get; set; }
        public string AccountName { get; set; }

        public decimal Debit { get; set; }
        public decimal Credit { get; set; }
        public decimal Balance { get; set; }
    }
    #endregion

    #region BalanceSheetSubHeadItem
    public class BalanceSheetSubHeadItem : ViewModelBase
    {
        public int MainHeadIdPK { get; set; }
        public string MainHeadCode { get; set; }
        public string MainHeadTextId { get; set; }
        public string MainHeadName { get; set; }

        public int SubHeadIdPK { get; set; }
        public string SubHeadCode { get; set; }
        public string SubHeadTextId { get; set; }
        public string SubHeadName { get; set; }

        public decimal Debit { get; set; }
        public decimal Credit { get; set; }
        public decimal Balance { get; set; }
    }
    #endregion

    #region BalanceSheetMainHeadItem
    public class BalanceSheetMainHeadItem : ViewModelBase
    {
        public int MainHeadIdPK { get; set; }
        public string MainHeadCode { get; set; }
        public string MainHeadTextId { get; set; }
        public string MainHeadName { get; set; }

        public decimal Debit { get; set; }
        public decimal Credit { get; set; }
        public decimal Balance { get; set; }
    }
    #endregion
}
