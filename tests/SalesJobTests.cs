using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ElteRio.Common;
using ElteRio.LinkedPOS;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The sale at the till: items saved as the Items screen saves them and stocked by the Import
    /// stock dialog's call, rung up on the sales terminal's own SaleOrderGrid and posted as its Pay
    /// button posts them, on one new SQLite application signed in as Admin.
    /// </summary>
    [Collection("Database")]
    public class SalesJobTests
    {
        static readonly Lazy<ILinkedPOS> App = new Lazy<ILinkedPOS>(InventoryJobTests.SignedInApplication);

        // ItemEditorEx's save, then the stock import; the till finds items in the cache.
        internal static VMItem StockedItem(ILinkedPOS pos, string name, decimal price, decimal quantity)
        {
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateItem(new VMItem { Action = enAction.Add, ItemName = name, ItemCode = name, StatusIdFK = 1, SellingPricePerUnit = price, MaximumSellingQuantity = 1000 }));
            VMItem item = pos.Cache.GetAllSellableItemsAndProductsByCodeAndName(name);
            item.PurchasedQuantity = quantity;
            Assert.Equal(enReturnCode.Success, pos.ImportStock(new List<VMItem> { item }, new VMPaymentInfo { PaidToOrReceiptFromId = POSConstants.ACCOUNT_Owners_Capital.AccountIdPK, StartEndOfDayId = "" }));
            return item;
        }

        // What the Inventory screen shows.
        internal static decimal Stock(ILinkedPOS pos, VMItem item)
        {
            Assert.Equal(enReturnCode.Success, pos.UpdateInStockQuantity());
            DataTable stock = null;
            Assert.Equal(enReturnCode.Success, pos.GetItemsStockList(pos.CurrentUser.Offices, ref stock, null, false));
            return Convert.ToDecimal(stock.Select("ItemName = '" + item.ItemName + "'")[0]["StockAvailable"]);
        }

        // An item scanned at the till (SaleOrderControl's item lookup) with its quantity.
        internal static void Scan(SaleOrderGrid grid, VMItem item, decimal quantity)
        {
            decimal had = 0, total = 0;
            Assert.True(grid.AddOrUpdateItem(item, null, quantity, ref had, ref total));
        }

        // SaleOrderControl.btnPay_Click: the grid's order, a cash tender, the payment mode, the post.
        internal static enReturnCode Pay(ILinkedPOS pos, VMSaleOrder order, VMAccounts customer, decimal cash)
        {
            order.AccountIdFK = customer.AccountIdPK;
            order.PaidSettled = order.TotalOfRcvdInstruments = cash;
            order.UnpaidUnsettled = order.GrandTotal - cash;
            order.PaymentInfoList.Add(new VMPaymentInfo { PaidToOrReceiptFromId = customer.AccountIdPK, DueAmount = order.GrandTotal, PaymentMode = (int)enPaymentMode.Cash, SettledAmount = cash, ReceivedAmount = cash });
            order.PaymentModeIdFK = cash < order.GrandTotal ? (int)enPaymentMode.Partial : (int)enPaymentMode.Cash;
            order.PaymentModeName = pos.Cache.PaymentTypes[order.PaymentModeIdFK].PaymentModeName;
            return pos.PostRetailSaleOrder(order, null);
        }

        // One item rung up at the till and paid in cash in full by a walk-in customer.
        internal static VMSaleOrderEx CashSale(ILinkedPOS pos, VMItem item, decimal quantity)
        {
            var grid = new SaleOrderGrid { SaleOrder = new VMSaleOrderEx() };
            Scan(grid, item, quantity);
            grid.FinalizeSaleOrder();
            Assert.Equal(enReturnCode.Success, Pay(pos, grid.SaleOrder, POSConstants.ACCOUNT_Walk_In_Customer, grid.SaleOrder.GrandTotal));
            return grid.SaleOrder;
        }

        [Fact]
        public void ASaleRungUpAndPaidInCashIsListedAndTakesItsItemsFromStock()
        {
            ILinkedPOS pos = App.Value;
            VMItem pen = StockedItem(pos, "Pen", 2, 10), ink = StockedItem(pos, "Ink", 5, 4);
            var grid = new SaleOrderGrid { SaleOrder = new VMSaleOrderEx() };
            Scan(grid, pen, 1);
            Scan(grid, ink, 1);
            Scan(grid, pen, 2); // the quantity dialog raising the pen to 3 adds the difference
            grid.FinalizeSaleOrder();
            Assert.Equal(2, grid.SaleOrder.SoldItems.Count);
            Assert.Equal(11m, grid.SaleOrder.GrandTotal);
            Assert.Equal(enReturnCode.Success, Pay(pos, grid.SaleOrder, POSConstants.ACCOUNT_Walk_In_Customer, 11));

            // What the Sales screen (SaleOrdersListControl) lists.
            DataTable sales = null;
            int pages = 0;
            Assert.Equal(enReturnCode.Success, pos.GetRetailSaleOrdersList(pos.CurrentUser.Offices, null, 1, 100, false, ref pages, ref sales));
            DataRow sale = sales.Select("InvoiceNumber = '" + grid.SaleOrder.InvoiceNumber + "'")[0];
            Assert.Equal(11m, Convert.ToDecimal(sale["GrandTotal"]));
            Assert.Equal(11m, Convert.ToDecimal(sale["PaidSettled"]));     // its PAID column
            Assert.Equal(0m, Convert.ToDecimal(sale["UnpaidUnsettled"]));  // its UNPAID column
            Assert.Equal(7m, Stock(pos, pen));
            Assert.Equal(3m, Stock(pos, ink));
        }

        [Fact]
        public void APartPaidSaleLeavesTheRestOwingOnTheCustomersAccount()
        {
            ILinkedPOS pos = App.Value;
            VMItem mug = StockedItem(pos, "Mug", 8, 5);
            var ann = new VMAccounts { Action = enAction.Add, AccountNumber = "C1", AccountName = "Ann", Mobile = "555", AccountStatusIdFK = 1 };
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateCustomer(ann, pos.CurrentUser.Offices, false));
            var grid = new SaleOrderGrid { SaleOrder = new VMSaleOrderEx(), Customer = ann };
            Scan(grid, mug, 2);
            grid.FinalizeSaleOrder();
            Assert.Equal(enReturnCode.Success, Pay(pos, grid.SaleOrder, ann, 10));

            // The ledger: Ann owes 16 - 10, the cash drawer took 10.
            var ledger = new List<VMLedgerGeneral>();
            int pages = 0;
            Assert.Equal(enReturnCode.Success, pos.GetLedgerGeneralEntriesList(new[] { ann.AccountIdPK, POSConstants.ACCOUNT_Cash.AccountIdPK }, pos.CurrentUser.Offices, ref ledger, null, 1, 1000, ref pages));
            ledger = ledger.FindAll(e => e.LedgerGeneralSourceSourceIdFK == grid.SaleOrder.SaleOrderIdPK);
            Assert.Equal(6m, ledger.Where(e => e.AccountIdFK == ann.AccountIdPK).Sum(e => e.Debit - e.Credit));
            Assert.Equal(10m, ledger.Where(e => e.AccountIdFK == POSConstants.ACCOUNT_Cash.AccountIdPK).Sum(e => e.Debit - e.Credit));
        }

        [Fact]
        public void ASaleOfMoreThanIsInStockIsRefusedWithItsCodeAndTakesNothing()
        {
            ILinkedPOS pos = App.Value;
            VMItem cap = StockedItem(pos, "Cap", 3, 2);
            var order = new VMSaleOrder();
            order.SoldItems.Add(new VMSaleOrderItemSold { Item = cap, ItemIdFK = cap.ItemIdPK, ItemName = cap.ItemName, EditedPricePerUnit = 3, QuantitySold = 5 });
            Assert.Equal(enReturnCode.Success, pos.FinalizeSaleOrder(order));
            Assert.Equal(enReturnCode.Inv_ItemStock_InsuffecientStock, Pay(pos, order, POSConstants.ACCOUNT_Walk_In_Customer, 15));
            Assert.Equal(2m, Stock(pos, cap));
        }

        // A product of 2 buns and 1 patty (ProductEditor's save), then an online order for 3 of it
        // accepted: its stock rows debit each component by 3 times its amount, as a sale takes them.
        [Fact]
        public void AnAcceptedOnlineOrderForAProductDebitsEachOfItsComponents()
        {
            ILinkedPOS pos = App.Value;
            VMItem bun = StockedItem(pos, "Bun", 1, 20), patty = StockedItem(pos, "Patty", 3, 20);
            var meal = new VMItem { Action = enAction.Add, ItemName = "Meal", StatusIdFK = 1, SellingPricePerUnit = 5, UnitOfMeasureIdFK = bun.UnitOfMeasureIdFK ?? 0, CategoryIdFK = bun.CategoryIdFK ?? 0,
                ProductItems = new List<VMItemsCombo> { new VMItemsCombo { ItemIdFK = bun.ItemIdPK, ItemQuantity = 2 }, new VMItemsCombo { ItemIdFK = patty.ItemIdPK, ItemQuantity = 1 } } };
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateProduct(meal));
            var order = new VMOrders { Action = enAction.Add, OrderGlobalUniqueId = Guid.NewGuid().ToString(), OrderForAccountId = POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, OrderForLicenseId = "L1" };
            order.OrderItems.Add(new VMOrderItems { Action = enAction.Add, OrderItemGlobalUniqueId = Guid.NewGuid().ToString(), OrderGlobalUniqueId = order.OrderGlobalUniqueId, ItemId = meal.ItemIdPK, MatchingItemId = meal.ItemIdPK, AcceptedQuantity = 3 });
            Assert.Equal(enReturnCode.Success, pos.SaveCustomerOrderOnline(order));
            Assert.Equal(enReturnCode.Success, pos.SendAcceptedOnlineOrder(order));
            using (var db = new ElteRio.DbClient.CDbClient(ElteRio.LinkedPOS.DbContext.CDbContext.PrimaryDbSettings))
            {
                var rows = db.QueryList<ElteRio.LinkedPOS.DbContext.LedgerStock>("SELECT * FROM LedgerStock WHERE LedgerStockSourceIdFK=@Id", new { Id = order.OrderGlobalUniqueId });
                Assert.Equal(new[] { bun.ItemIdPK + " 6", patty.ItemIdPK + " 3" }, rows.OrderBy(r => r.Debit).Reverse().Select(r => r.ItemIdFK + " " + r.Debit.Value.ToString("0")));
            }
        }

        // The till's item buttons (SaleOrderGrid_Load) read the items by department.
        [Fact]
        public void TheTillReadsItsItemsByDepartment()
        {
            List<VMItemDepartmentItem> items = null;
            Assert.Equal(enReturnCode.Success, App.Value.GetItemDepartmentItems(ref items, null));
        }

        // The sold gift vouchers list (GiftVouchersListControl) reads its page with the office names.
        [Fact]
        public void TheSoldGiftVouchersListIsRead()
        {
            var sold = new List<VMGiftVouchersSold>();
            int pages = 0;
            Assert.Equal(enReturnCode.Success, App.Value.GetSoldGiftVoucherList(App.Value.CurrentUser.Offices, ref sold, null, 1, 100, false, ref pages));
        }

        // Sale order details (GetSaleOrderById) bring back the delivery row posted with the order.
        [Fact]
        public void ASaleForDeliveryComesBackWithItsDeliveryDetails()
        {
            ILinkedPOS pos = App.Value;
            VMItem tea = StockedItem(pos, "Tea", 3, 5);
            var grid = new SaleOrderGrid { SaleOrder = new VMSaleOrderEx() };
            Scan(grid, tea, 1);
            grid.FinalizeSaleOrder();
            grid.SaleOrder.OrderDeliveryDetails = new VMOrderDeliveryDetails { OrderDeliveryIdPK = Guid.NewGuid().ToString(), OrderDeliveryAddressIdFK = "A1", Comments = "Door 2",
                CreatedByFullName = "Admin", ModifiedByFullName = "Admin", CreatedAtDateTime = DateTime.Now, ModifiedAtDateTime = DateTime.Now }; // as DeliveryDetailsDialog fills it
            Assert.Equal(enReturnCode.Success, Pay(pos, grid.SaleOrder, POSConstants.ACCOUNT_Walk_In_Customer, 3));
            VMSaleOrder back = null;
            Assert.Equal(enReturnCode.Success, pos.GetSaleOrderById(ref back, grid.SaleOrder.SaleOrderIdPK));
            Assert.Equal("Door 2", back.OrderDeliveryDetails?.Comments);
        }

        // DiscountCouponRuleEditor's save of a percent rule, then a cash sale that meets it once:
        // the till works the coupons out on each recalculation, and the sale stores what it earned.
        [Fact]
        public void ASaleThatMeetsAPercentCouponRuleIsIssuedOneCouponOfThatPercent()
        {
            ILinkedPOS pos = InventoryJobTests.SignedInApplication();
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateDiscountCouponDefinition(new VMDiscountCouponDefinitions { Action = enAction.Add, DiscountCouponDefinitionName = "Three Items Ten",
                DiscountCouponTypeIdFK = pos.Cache.DiscountCouponTypes.First(t => t.Txt == "Percent").Val, DiscountCouponAmountOrPercent = 10, AppliesToIdFK = (int)enAppliesTo.CONDITIONAL,
                ConditionIdFK = pos.Cache.InvoiceDiscountConditions.First(c => c.Txt == "If Invoice Items Quantity Is Greater Than").Val, MaxLimit = 3,
                ApplyFrequencyIdFK = pos.Cache.DiscountCouponApplyFrequencies.First(f => f.Txt == "Repeat").Val, StatusIdFK = 1, StartedDate = DateTime.Today, EndedDate = DateTime.Today.AddDays(30),
                OfficeIdFK = pos.CurrentUser.CurrentOffice }, pos.CurrentUser.Offices));
            VMSaleOrderEx sale = CashSale(pos, StockedItem(pos, "Lamp", 20, 5), 5);

            // What the issued coupons list (DiscountCouponsListControl) shows for the sale.
            var issued = new List<VMDiscountCouponsIssued>();
            int pages = 0;
            Assert.Equal(enReturnCode.Success, pos.GetDiscountCouponsIssuedList(pos.CurrentUser.Offices, ref issued, null, 1, 100, false, ref pages));
            Assert.Equal(new[] { 10m }, issued.Where(c => c.SaleOrderIdFK == sale.SaleOrderIdPK).Select(c => c.DiscountCouponAmount));
        }

        // InvoiceDiscountRuleEditor's save of 5.00 off every sale, then 10.00 of loyalty points
        // redeemed at the pay dialog (the fixed loyalty rule it puts on the order): the till takes
        // each off once, so a 50.00 sale comes to 35.00.
        [Fact]
        public void ASaleWithAnInvoiceDiscountAndRedeemedLoyaltyPointsTakesEachOffOnce()
        {
            ILinkedPOS pos = InventoryJobTests.SignedInApplication();
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateInvoiceDiscountDefinition(new VMDiscountDefinitions { Action = enAction.Add, DiscountDefinitionName = "Five off",
                DiscountTypeIdFK = (int)enDiscountType.FIXED, DiscountAmountOrPercent = 5, AppliesToIdFK = (int)enAppliesTo.ALL, StatusIdFK = 1, StartedAt = DateTime.Today, EndedAt = CTypeHelper.ToEndOfDay(DateTime.Today.AddDays(30)).Value,
                OfficeIdFK = pos.CurrentUser.CurrentOffice, AutoApplyRetailOrders = 1, AutoApplyRestuTakeAwayOrders = 1, AutoApplyRestuDineInOrders = 1, AutoApplyRestuDeliveryOrders = 1 }, pos.CurrentUser.Offices));
            try
            {
                var grid = new SaleOrderGrid { SaleOrder = new VMSaleOrderEx() };
                Scan(grid, StockedItem(pos, "Vase", 50, 2), 1);
                grid.SaleOrder.AppliedLoyaltyDiscountRuleList = new List<VMDiscountDefinitionSold> { new VMDiscountDefinitionSold(new VMDiscountDefinitions {
                    DiscountTypeIdFK = (int)enDiscountType.FIXED, AppliesToIdFK = (int)enAppliesTo.ALL, DiscountAmountOrPercent = 10 }) };
                grid.FinalizeSaleOrder();
                Assert.Equal(35m, grid.SaleOrder.GrandTotal);
            }
            finally
            {
                pos.Cache.InvoiceDiscountDefinations.Clear();
            }
        }

        // A line whose Item is not loaded (the post's lock step allows one) fails inside the
        // posting: the till is told so, not that a sale was saved.
        [Fact]
        public void ASaleWhoseLineHasNoItemLoadedIsRefusedAndTakesNothing()
        {
            ILinkedPOS pos = App.Value;
            VMItem jar = StockedItem(pos, "Jar", 4, 5);
            var order = new VMSaleOrder();
            order.SoldItems.Add(new VMSaleOrderItemSold { Item = jar, ItemIdFK = jar.ItemIdPK, ItemName = jar.ItemName, EditedPricePerUnit = 4, QuantitySold = 1 });
            Assert.Equal(enReturnCode.Success, pos.FinalizeSaleOrder(order));
            order.SoldItems[0].Item = null;
            Assert.NotEqual(enReturnCode.Success, Pay(pos, order, POSConstants.ACCOUNT_Walk_In_Customer, 4));
            Assert.Equal(5m, Stock(pos, jar));
        }

        // SaleOrderLaybyCreationDialog's save of a lay-by with its first payment, then the lay-by
        // read back and saved again: the stored payment is not written a second time.
        [Fact]
        public void ALaybySavedAgainKeepsItsOnePayment()
        {
            ILinkedPOS pos = App.Value;
            var grid = new SaleOrderGrid { SaleOrder = new VMSaleOrderEx() };
            Scan(grid, StockedItem(pos, "Bag", 50, 2), 1);
            grid.FinalizeSaleOrder();
            VMSaleOrderEx order = grid.SaleOrder;
            order.AccountIdFK = POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK;
            var layby = new VMSaleOrderOnLayby { Action = enAction.Add, SaleOrderOnLaybyIdPK = order.SaleOrderIdPK, ReferenceNumber = "L1", AccountIdFK = order.AccountIdFK,
                SaleOrderTotal = 50, LaybyTotal = 50, Paid = 20, Balance = 30, PaymentPeriodTypeIdFK = (int)enPaymentPeriodType.MONTHLY, PaymentPeriod = 1, LaybyStartDate = DateTime.Today, LaybyExpiryDate = DateTime.Today.AddMonths(1),
                OfficeIdFK = 1, SalesDeskIdFK = 1, CreatedBy = pos.CurrentUser.UserId, CreatedDate = DateTime.Now };
            layby.Payments.Add(new VMSaleOrderOnLaybyPayments { Action = enAction.Add, SaleOrderOnLaybyPaymentIdPK = Guid.NewGuid().ToString(), StartEndOfDayId = "", Description = "Layby Payment Received",
                PaymentDate = DateTime.Now, PaymentMode = (int)enPaymentMode.Cash, Amount = 20, OfficeIdFK = 1, SalesDeskIdFK = 1, CreatedBy = pos.CurrentUser.UserId, CreatedDate = DateTime.Now });
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateSaleOrderLayby(layby, order));

            VMSaleOrderOnLayby back = null;
            Assert.Equal(enReturnCode.Success, pos.GetSaleOrderOnLayby(layby.SaleOrderOnLaybyIdPK, ref back));
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateSaleOrderLayby(back, order));
            VMSaleOrderOnLayby again = null;
            Assert.Equal(enReturnCode.Success, pos.GetSaleOrderOnLayby(layby.SaleOrderOnLaybyIdPK, ref again));
            Assert.Equal(20m, Assert.Single(again.Payments).Amount);
        }

        // The lay-by's completion dialog (SaleOrdersOnLaybyListControl's edit): a cash payment
        // added, then Save while the database refuses the payment. An error is shown and the
        // payment stays unsaved, so Save is still offered and Print refused.
        [Fact]
        public void ALaybyPaymentTheDatabaseRefusesIsReportedAndStaysUnsaved()
        {
            ILinkedPOS pos = App.Value;
            var grid = new SaleOrderGrid { SaleOrder = new VMSaleOrderEx() };
            Scan(grid, StockedItem(pos, "Belt", 30, 2), 1);
            grid.FinalizeSaleOrder();
            var layby = new VMSaleOrderOnLayby { Action = enAction.Add, SaleOrderOnLaybyIdPK = grid.SaleOrder.SaleOrderIdPK, ReferenceNumber = "L2", AccountIdFK = POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, SaleOrderTotal = 30, LaybyTotal = 30, Balance = 30,
                PaymentPeriodTypeIdFK = (int)enPaymentPeriodType.MONTHLY, PaymentPeriod = 1, LaybyStartDate = DateTime.Today, LaybyExpiryDate = DateTime.Today.AddMonths(1), OfficeIdFK = 1, SalesDeskIdFK = 1, CreatedBy = pos.CurrentUser.UserId, CreatedDate = DateTime.Now };
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateSaleOrderLayby(layby, grid.SaleOrder));
            void Sql(string text)
            {
                using (var db = new ElteRio.DbClient.CDbClient(ElteRio.LinkedPOS.DbContext.CDbContext.PrimaryDbSettings))
                using (IDbCommand command = db.OpenConnection() ? db.Connection.CreateCommand() : null) { command.CommandText = text; command.ExecuteNonQuery(); }
            }
            int errors = 0;
            EventHandler answer = (s, e) =>
            {
                foreach (var f in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Visible && f.Modal).ToList())
                    if (f is PaymentReceiptAdvDialog)
                        foreach (string b in new[] { "btnMode" + (int)enPaymentMode.Cash, "btnComplete" })
                            ((System.Windows.Forms.Button)f.Controls.Find(b, true)[0]).PerformClick();
                    else { errors++; f.Close(); }
            };
            using (var dialog = new SaleOrderLaybyCompletionDialog { SaleOrderOnLaybyId = layby.SaleOrderOnLaybyIdPK })
            {
                dialog.Show();
                Sql("CREATE TRIGGER RefuseLaybyPayment BEFORE INSERT ON SaleOrderOnLaybyPayments BEGIN SELECT RAISE(ABORT, 'refused'); END");
                System.Windows.Forms.Application.Idle += answer;
                try
                {
                    ((System.Windows.Forms.ToolStrip)dialog.Controls.Find("tbPayments", true)[0]).Items["btnAddPayment"].PerformClick();
                    ((System.Windows.Forms.Button)dialog.Controls.Find("btnSave", true)[0]).PerformClick();
                }
                finally
                {
                    System.Windows.Forms.Application.Idle -= answer;
                    Sql("DROP TRIGGER RefuseLaybyPayment");
                }
                Assert.Equal(1, errors);
                Assert.True(dialog.IsDirty);
            }
        }

        // The till's foreign currency payment (PaymentReceiptFxDialog): 100.00 due, paid with
        // 60.00 local and 100 EUR at 2 to the local unit (50.00); the payments settle the 100.00.
        [Fact]
        public void APaymentInTwoCurrenciesSettlesNoMoreThanIsDue()
        {
            InventoryJobTests.SignedInApplication();
            MultiCurrencyPaymentDialog.vmMultiCurrencies = new SortedList<int, VMAccountingFX> { { 1, new VMAccountingFX { CurrencyISOFK = "EUR", CurrencySymbol = "E", CurrencyExchangeRate = 2 } } };
            try
            {
                using (var dialog = new PaymentReceiptFxDialog { _DueAmount = 100, _DecimalPlaces = 2 })
                {
                    dialog.Show();
                    dialog._Amount = 60;
                    ((System.Windows.Forms.Button)dialog.Controls.Find("btnLocalCurrency", true)[0]).PerformClick();
                    dialog._Amount = 100;
                    dialog.Controls.Find("tblFxPaymentMethods", true)[0].Controls.OfType<System.Windows.Forms.Button>().Single(b => b.Tag is VMAccountingFX).PerformClick();
                    ((System.Windows.Forms.Button)dialog.Controls.Find("btnFxCompleteNormal", true)[0]).PerformClick();
                    Assert.Equal(100m, dialog._PaymentInfoList.Sum(p => p.SettledAmount));
                }
            }
            finally
            {
                MultiCurrencyPaymentDialog.vmMultiCurrencies = null;
            }
        }

        // The quotation's discount dialog: its special discount row kept selected, 5 entered, OK.
        [Fact]
        public void AQuotationsSpecialDiscountKeptSelectedIsAppliedOnce()
        {
            ILinkedPOS pos = App.Value;
            DataTable rules = CTypeHelper.ToDataTable(new List<VMDiscountDefinitions> { pos.Cache.InvoiceSpecialDiscountPercentDefination }, true);
            var quotation = new VMQuotations();
            using (var dialog = new QuotationDiscountSelectionDialog { Quotation = quotation })
            {
                var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                ((ElteRio.Windows.NumericFieldOSK)typeof(QuotationDiscountSelectionDialog).GetField("fldPercentOrFixedAmount", flags).GetValue(dialog))._Value = 5;
                typeof(QuotationDiscountSelectionDialog).GetMethod("ApplySelectedDiscountRules", flags).Invoke(dialog, new object[] { new Dictionary<int, DataRow> { { 0, rules.Rows[0] } } });
            }
            Assert.Equal(5m, Assert.Single(quotation.AppliedQuotationDiscountRuleList).DiscountDefinition.DiscountAmountOrPercent);
        }

        // A saved quotation opened for editing: the quotation screen's grid tells its listener each
        // loaded line's item.
        [Fact]
        public void AQuotationOpenedForEditingReportsEachLinesItemAsItIsAdded()
        {
            var item = new VMItem { ItemName = "Pen" };
            var reported = new List<VMItem>();
            var grid = new QuotationGrid { ObjectMode = enObjectMode.Edit };
            grid._OnSaleOrderItemAdded += (row, added, count) => reported.Add(added);
            grid.Quotation = new VMQuotations { QuotedItems = new List<VMQuotationItemsQuoted> { new VMQuotationItemsQuoted { Item = item, SerialNumber = 1 } } };
            Assert.Same(item, Assert.Single(reported));
        }

        // A sold quotation opened for editing: a click on a line's quantity shows the warning and
        // leaves the cell as it was, not open for typing.
        [Fact]
        public void ASoldQuotationsQuantityIsNotOpenedForEditing()
        {
            ILinkedPOS pos = App.Value;
            var grid = new QuotationGrid { _ViewSize = enSize.size10, ObjectMode = enObjectMode.Edit };
            grid.Quotation = new VMQuotations { QuotationStatusIdFK = (int)enQutationStatus.SOLD, QuotedItems = new List<VMQuotationItemsQuoted> { new VMQuotationItemsQuoted { Item = new VMItem { ItemName = "Pen" }, SerialNumber = 1, EditedPricePerUnit = 2, QuantityQuoted = 1 } } };
            int warnings = 0;
            EventHandler answer = (s, e) =>
            {
                foreach (var f in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Visible && f.Modal).ToList()) { warnings++; f.Close(); }
            };
            using (var form = new System.Windows.Forms.Form())
            {
                form.Controls.Add(grid);
                var items = (System.Windows.Forms.DataGridView)grid.Controls.Find("QuotationItems", true)[0];
                System.Windows.Forms.Application.Idle += answer;
                try
                {
                    form.Show();
                    items.CurrentCell = items.Rows[0].Cells[QuotationGrid.CELL_INDEX__QTY];
                }
                finally { System.Windows.Forms.Application.Idle -= answer; }
                Assert.Equal(1, warnings);
                Assert.False(items.IsCurrentCellInEditMode);
            }
        }

        // A quoted line with a hand-picked 5 off each unit, priced and then priced again: it still
        // takes 5 off each unit, not 10.
        [Fact]
        public void AQuotedLineWithHandPickedRulesPricedAgainKeepsItsDiscount()
        {
            var rule = new VMDiscountDefinitionQuoted(new VMDiscountDefinitions { DiscountTypeIdFK = (int)enDiscountType.FIXED, AppliesToIdFK = (int)enAppliesTo.ALL, DiscountAmountOrPercent = 5,
                StartedAt = DateTime.Today.AddDays(-1), EndedAt = DateTime.MaxValue, SundayOn = true, MondayOn = true, TuesdayOn = true, WednesdayOn = true, ThursdayOn = true, FridayOn = true, SaturdayOn = true });
            var line = new VMQuotationItemsQuoted { Item = new VMItem(), EditedPricePerUnit = 50, PricePerUnit = 50, QuantityQuoted = 2, HasCustomizedDiscountRules = 1, AppliedDiscountRuleList = new List<VMDiscountDefinitionQuoted> { rule } };
            Assert.Equal(enReturnCode.Success, App.Value.ApplyQuotationItemDiscountRules(line, new VMQuotations()));
            Assert.Equal(enReturnCode.Success, App.Value.ApplyQuotationItemDiscountRules(line, new VMQuotations()));
            Assert.Equal(new[] { 5m, 90m }, new[] { line.PriceDiscountAmount, line.ItemTotal });
        }

        // A discount rule's item picker (DiscountableItemsDialog) opened with one item chosen: that
        // item moved back to the available list, then OK. The rule is left with no items.
        [Fact]
        public void ADiscountsItemsAllMovedBackLeaveTheRuleWithNone()
        {
            VMItem item = StockedItem(App.Value, "Mug", 4, 10);
            var chosen = new List<VMDiscountEntity> { new VMDiscountEntity { DiscountEntityType = 3, DiscountEntityIdFK = item.ItemIdPK, ItemIdPK = item.ItemIdPK } };
            using (var dialog = new DiscountableItemsDialog(chosen))
            {
                dialog.Show();
                ((System.Windows.Forms.Button)dialog.Controls.Find("btnMoveAllSelectedToAvailable", true)[0]).PerformClick();
                ((System.Windows.Forms.Button)dialog.Controls.Find("btnOK", true)[0]).PerformClick();
                Assert.Empty(dialog.DiscountEntities);
            }
        }

        // A tax-inclusive line with discount rules picked by hand is priced again: each kept rule
        // takes its amount as worked out now, and one that has ended or whose quantity is not met
        // takes nothing.
        [Fact]
        public void AnInclusiveLineRepricedTakesOnlyItsHandPickedRulesThatStillHold()
        {
            VMDiscountDefinitionSold Rule(int appliesTo, decimal amount, DateTime endedAt, decimal stored) =>
                new VMDiscountDefinitionSold(new VMDiscountDefinitions { DiscountTypeIdFK = (int)enDiscountType.FIXED, AppliesToIdFK = appliesTo, ConditionIdFK = (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN,
                    MaxLimit = 3, DiscountAmountOrPercent = amount, StartedAt = DateTime.Today.AddDays(-10), EndedAt = endedAt,
                    SundayOn = true, MondayOn = true, TuesdayOn = true, WednesdayOn = true, ThursdayOn = true, FridayOn = true, SaturdayOn = true }) { UnitDiscountAmountCalculated = stored };
            var line = new VMSaleOrderItemSold { Item = new VMItem(), EditedPricePerUnit = 110, QuantitySold = 2, HasCustomizedDiscountRules = 1, AppliedDiscountRuleList = new List<VMDiscountDefinitionSold> {
                Rule((int)enAppliesTo.ALL, 5, DateTime.MaxValue, 1), Rule((int)enAppliesTo.ALL, 2, DateTime.Today.AddDays(-1), 2), Rule((int)enAppliesTo.CONDITIONAL, 4, DateTime.MaxValue, 4) } };
            Assert.Equal(enReturnCode.Success, App.Value.ApplySaleOrderItemPriceInclusiveDiscountRules(line, new VMSaleOrder()));
            Assert.Equal(5m, line.PriceDiscountAmount);
            Assert.Equal(210m, line.ItemTotal);
        }

        // A line priced with no order to hand, which the rules allow, while a customer rule for
        // silver-badge customers is on file: the line is still priced, without that rule.
        [Fact]
        public void ALinePricedWithNoOrderWhileABadgeRuleIsOnFileIsStillPriced()
        {
            ILinkedPOS pos = App.Value;
            pos.Cache.CustomerItemDiscountDefinations.Add(new VMDiscountDefinitions { DiscountTypeIdFK = (int)enDiscountType.FIXED, AppliesToIdFK = (int)enAppliesTo.CONDITIONAL,
                ConditionIdFK = (int)enDiscountCondition.IF_CUSTOMER_BADGE_IS_SILVER, ConditionIdFK2 = (int)enAppliesTo.ALL, DiscountAmountOrPercent = 5 });
            try
            {
                var line = new VMSaleOrderItemSold { Item = new VMItem(), EditedPricePerUnit = 10, QuantitySold = 2 };
                Assert.Equal(enReturnCode.Success, pos.ApplySaleOrderItemCustomerItemDiscountRules(line, null));
                Assert.Equal(20m, line.ItemTotal);
            }
            finally
            {
                pos.Cache.CustomerItemDiscountDefinations.Clear();
            }
        }

        // The same with prices that include tax, and a silver-badge rule for one chosen item.
        [Fact]
        public void AnInclusiveLinePricedWithNoOrderWhileABadgeRuleIsOnFileIsStillPriced()
        {
            ILinkedPOS pos = App.Value;
            pos.Cache.CustomerItemDiscountDefinations.Add(new VMDiscountDefinitions { DiscountTypeIdFK = (int)enDiscountType.FIXED, AppliesToIdFK = (int)enAppliesTo.CONDITIONAL,
                ConditionIdFK = (int)enDiscountCondition.IF_CUSTOMER_BADGE_IS_SILVER, ConditionIdFK2 = (int)enAppliesTo.SELECTED, DiscountAmountOrPercent = 5 });
            try
            {
                var line = new VMSaleOrderItemSold { Item = new VMItem(), EditedPricePerUnit = 10, PriceTaxableAmount = 10, QuantitySold = 2 };
                Assert.Equal(enReturnCode.Success, pos.ApplySaleOrderCustomerItemPriceInclusiveDiscountRules(line, null));
                Assert.Equal(20m, line.ItemTotal);
            }
            finally
            {
                pos.Cache.CustomerItemDiscountDefinations.Clear();
            }
        }

        // A quoted item whose price of 90 has a 10% item discount built in: it is raised to 100
        // before the 10 off, and what is taxed is the 90 quoted, not the 100.
        [Fact]
        public void AQuotedItemWithItsDiscountBuiltInIsTaxedOnTheDiscountedPrice()
        {
            ILinkedPOS pos = App.Value;
            RestaurantJobTests.OnlyTenPercentOffEveryItem(pos);
            try
            {
                var line = new VMQuotationItemsQuoted { Item = new VMItem { ItemIdPK = Guid.NewGuid().ToString() }, QuantityQuoted = 2, PricePerUnit = 90, PriceTaxableAmount = 90 };
                Assert.Equal(enReturnCode.Success, pos.ApplyQuotationItemPriceInclusiveDiscountRules(line, new VMQuotations()));
                Assert.Equal(new[] { 100m, 10m, 90m, 180m }, new[] { line.PricePerUnit, line.PriceDiscountAmount, line.PriceTaxableAmount, line.ItemTaxableSubTotal });
            }
            finally
            {
                pos.Cache.ItemDiscountDefinations.Clear();
            }
        }
    }
}
