/*
 * A settable record of one expense line, tied to a purchase order by a string key; the amount is
 * nullable, so an absent value stays null rather than becoming zero.
 */
namespace ElteRio.LinkedPOS.IntegrationKit
{
    using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

    public class VMPurchaseOrderExpenses : ViewModelBase
    {
        public string PurchaseOrderExpenseIdPK { get; set; }
        public string PurchaseOrderIdFK { get; set; }
        public string LanguageISO { get; set; }
        public string ExpenseDescription { get; set; }
        public decimal? ExpenseAmount { get; set; }

        //---------------------------------------------------------------
        public VMPurchaseOrderExpenses()
        {
        }

    }

}
