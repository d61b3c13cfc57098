/*
 * Represents one expense line of an order, linked by OrderGlobalUniqueId, with a description, its
 * language and a non-nullable decimal amount. A copy constructor duplicates another instance.
 * Unlike the comment and route classes, it has no Normalize because it holds no date fields.
 */
using ElteRio.Common;
using System;
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS
{
    public class OrderExpenses
    {
        [Key]
        public virtual string OrderExpenseGlobalUniqueId { get; set; }
        public virtual string OrderGlobalUniqueId { get; set; }

        public virtual string LanguageISO { get; set; }

        public virtual string ExpenseDescription { get; set; }
        public virtual Decimal ExpenseAmount { get; set; }
        

        public OrderExpenses()
        {

        }

        /// <summary>
        /// A null source leaves the new instance with null strings and an ExpenseAmount of 0
        /// instead of throwing.
        /// </summary>
        public OrderExpenses(OrderExpenses _OrderExpenses)
        {
            if(_OrderExpenses == null)
            {
                return;
            }

            OrderExpenseGlobalUniqueId = _OrderExpenses.OrderExpenseGlobalUniqueId;

            OrderGlobalUniqueId = _OrderExpenses.OrderGlobalUniqueId;

            LanguageISO = _OrderExpenses.LanguageISO;

            ExpenseDescription = _OrderExpenses.ExpenseDescription;
            ExpenseAmount = _OrderExpenses.ExpenseAmount;
        }
    }
}
