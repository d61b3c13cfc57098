/*
 * Holds one expense line of a branch purchase order as plain settable fields; ExpenseAmount is
 * nullable, so an unset amount stays null rather than zero.
 */
using System.ComponentModel.DataAnnotations;
using System.Data.Common;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMBranchPurchaseOrderExpenses : ViewModelBase
    {
        public string PurchaseOrderExpenseIdPK { set; get; }
        public string PurchaseOrderIdFK { set; get; }
        public string LanguageISO { set; get; }
        public string ExpenseDescription { set; get; }
        public decimal? ExpenseAmount { set; get; }
    }
}
