using System.ComponentModel.DataAnnotations;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    /// <summary>
    /// One order-level expense. Each amount here feeds the order's expense totals and is not tied
    /// to any item.
    /// </summary>
    public class VMOrderExpenses : ViewModelBase
    {
        //COLUMNs
        [MaxLength(36)] //SQLite - TEXT VALUE
        public string OrderExpenseGlobalUniqueId { get; set; } //[OrderExpenseGlobalUniqueId] VARCHAR(36) NOT NULL, --Global Unique Key
        [MaxLength(36)] //SQLite - TEXT VALUE
        public string OrderGlobalUniqueId { get; set; } //[OrderGlobalUniqueId] VARCHAR(36) NOT NULL, --FK : POS.ORDERS.OrderGlobalUniqueId --[osh__idoc] NCHAR(16), 
        [MaxLength(10)]  //SQLite - TEXT VALUE
        public string LanguageISO { get; set; } //[ISOLanguageName] VARCHAR(30), --ISOLanguageName for web display of the product / the language code of that language
        [MaxLength(2000)]
        public string ExpenseDescription { get; set; } //[ExpenseDescription] VARCHAR(2000), //Detail of the expense
        /// <summary>
        /// This is nullable, so code that sums expenses has to treat null as no amount.
        /// </summary>
        public decimal? ExpenseAmount { get; set; } //[ExpenseAmount] DECIMAL(10,2), --Unit price of the product before adding the tax amount
    }
}
