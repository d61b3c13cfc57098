namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// The sync table id of each entity type, as DbEntityList.DataSyncEntities maps it and
    /// CreateSyncTracking switches on it. ItemsStockAudit, ItemsStockAuditDetails and
    /// ItemStockTransfers are not in that map, so no sync tracking row is ever made for them.
    /// </summary>
    internal enum enDataSyncEntity
    {
        LedgerGeneral = 1,
        LedgerStock = 2,
        ItemStock = 3,
        SaleOrders = 4,
        SaleOrderDiscounts = 5,
        SaleOrderDiscountCoupons = 6,
        SaleOrderTaxes = 7,
        SaleOrderItems = 8,
        SaleOrderItemDiscounts = 9,
        SaleOrderItemTaxes = 10,
        SaleOrdersReturned = 11,
        SaleOrdersReturnedItems = 12,
        PurchaseOrders = 15,
        PurchaseOrderExpenses = 16,
        PurchaseOrderItems = 17,
        PurchaseOrderItemTaxes = 18,
        PurchaseOrdersReturned = 19,
        PurchaseOrdersReturnedItems = 20,
        Accounts = 27,
        Items = 30,
        ItemsCombo = 31,
        ItemsStockAudit = 32,
        ItemsStockAuditDetails = 33,
        OrderComments = 35,
        OrderDeliveryAddress = 36,
        OrderDeliveryDetails = 37,
        OrderExpenses = 38,
        OrderItems = 39,
        OrderRoutes = 40,
        Orders = 41,
        OrdersReturned = 42,
        OrdersReturnedItems = 43,
        RestuOrderDiscountCoupons = 45,
        RestuOrderDiscounts = 46,
        RestuOrderItemDiscounts = 47,
        RestuOrderItemModifiers = 48,
        RestuOrderItems = 49,
        RestuOrderItemTaxes = 50,
        RestuOrders = 51,
        RestuOrderTaxes = 52,
        AccountingStartEndOfDay = 57,
        AccountingStartEndOfDayCash = 58,
        ItemStockTransfers = 59,
        HeadOfficeTransactions = 70,
        RestuOrdersReturned = 92,
        RestuOrderReturnedItems = 93,
        RestuOrderReturnedItemModifiers = 94,
    }
}
