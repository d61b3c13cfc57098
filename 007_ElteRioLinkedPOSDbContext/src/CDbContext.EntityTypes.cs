namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext
    {
        /// <summary>
        /// What a tax definition applies to (TaxDefinitions.TaxEntityType), with the numbers the
        /// business layer stores: invoice 4, item sale 5, item purchase 6, property 7.
        /// </summary>
        private enum enTaxEntityTypes
        {
            Invoice = 4,
            ItemSale = 5,
            ItemPurchase = 6,
            PropertySale = 7,
        }

        /// <summary>
        /// What a discount definition applies to (DiscountDefinitions.DiscountEntityType), with the
        /// numbers the business layer stores.
        /// </summary>
        private enum DiscountEntityType
        {
            CustomerEntity = 1,
            InvoiceEntity = 2,
            ItemEntity = 3,
            CustomerItemsEntity = 8,
        }

        /// <summary>
        /// StatusIdFK of an active row, written into the SQL text as a number.
        /// </summary>
        private static class enEntityRecordStatus
        {
            internal const int Active = 1;
        }

        private const int CmdBldrSize = 255;
    }
}
