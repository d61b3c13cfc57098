using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ElteRio.LinkedPOS;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The restaurant menu designer's business calls: the menu as MenuDesignerControl saves it
    /// (one category per tab, the items of its panel in order) and reads it back.
    /// </summary>
    [Collection("Database")]
    public class RestaurantJobTests
    {
        static readonly Lazy<ILinkedPOS> App = new Lazy<ILinkedPOS>(AppContextTests.NewApplication);

        static VMRestuMenuCategory Category(string menu, string name, params string[] items)
        {
            var cat = new VMRestuMenuCategory { MenuCategoryIdPK = 1, MenuCategoryName = name, MenuName = menu, OrderId = 1, IsActive = 1 };
            for (int j = 0; j < items.Length; j++)
                cat.MenuItems.Add(new VMRestuMenu { MenuCategoryIdFK = 1, ItemIdFK = items[j], ItemName = items[j], OrderId = j, IsActive = 1 });
            return cat;
        }

        static List<string> ItemsOf(ILinkedPOS pos, string menu, out string category)
        {
            SortedList<int, VMRestuMenuCategory> cats = null;
            Assert.Equal(enReturnCode.Success, pos.GetRestuMenuCategories(menu, ref cats));
            category = Assert.Single(cats.Values).MenuCategoryName;
            SortedList<int, VMRestuMenu> items = null;
            Assert.Equal(enReturnCode.Success, pos.GetRestuMenuItems(cats.Values[0].MenuCategoryIdPK, ref items));
            return items.Values.Select(m => m.ItemIdFK).ToList();
        }

        [Fact]
        public void AMenuWithTwoItemsIsSavedAndReadBackInOrder()
        {
            ILinkedPOS pos = App.Value;
            string id1 = Guid.NewGuid().ToString(), id2 = Guid.NewGuid().ToString();
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateMenu("Lunch", new List<VMRestuMenuCategory> { Category("Lunch", "Mains", id1, id2) }, new List<int> { 1 }));

            Assert.Equal(new[] { id1, id2 }, ItemsOf(pos, "Lunch", out string category));
            Assert.Equal("Mains", category);
            List<int> users = null;
            Assert.Equal(enReturnCode.Success, pos.GetRestuMenuSecurity("Lunch", ref users));
            Assert.Equal(new[] { 1 }, users);
        }

        [Fact]
        public void SavingAMenuAgainReplacesItWhole()
        {
            ILinkedPOS pos = App.Value;
            string tea = Guid.NewGuid().ToString();
            pos.SaveUpdateMenu("Dinner", new List<VMRestuMenuCategory> { Category("Dinner", "Starters", Guid.NewGuid().ToString(), Guid.NewGuid().ToString()) }, new List<int> { 1 });
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateMenu("Dinner", new List<VMRestuMenuCategory> { Category("Dinner", "Drinks", tea) }, new List<int> { 1, 2 }));

            Assert.Equal(new[] { tea }, ItemsOf(pos, "Dinner", out string category));
            Assert.Equal("Drinks", category);
            List<int> users = null;
            pos.GetRestuMenuSecurity("Dinner", ref users);
            Assert.Equal(new[] { 1, 2 }, users);
        }

        static CDFilter Equal(string column, int value)
            => new CDFilter { FieldName = column, ContentType = ElteRio.Common.enContentType.Numeric, CLRDataType = typeof(int).ToString(), Values = new List<object> { value, value } };

        [Fact]
        public void ASavedTakeAwayOrderShowsInTheTakeAwayOrdersList()
        {
            ILinkedPOS pos = InventoryJobTests.SignedInApplication();
            var order = new VMRestuOrder { RestuOrderIdPK = Guid.NewGuid().ToString(), OrderSourceTypeIdFK = (int)enRestuOrderSourceType.TAKE_AWAY, CreatedDate = DateTime.Now, GrandTotal = 1550 };
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateRestuOrder(order));

            // The filters RestaurantSalesTerminalView4 puts on its take-away orders list.
            List<VMRestuOrder> list = null;
            Assert.Equal(enReturnCode.Success, pos.GetRestuOrdersList(ref list, new List<CDFilter> { Equal("OrderSourceTypeIdFK", (int)enRestuOrderSourceType.TAKE_AWAY), Equal("RestuOrderStatusIdFK", (int)enRestuOrderStatus.NEW) }, false));
            Assert.Contains(list, o => o.RestuOrderIdPK == order.RestuOrderIdPK);
        }

        // The restaurant layout's take-away screen: two dishes, Pay, cash for what is due, Complete;
        // the customer or room lookup is left and "Bill finalized!" closed. Gives the order's id.
        static string PaidTakeAway(VMItem burger, VMItem fries)
        {
            using (var form = new Form())
            {
                var screen = new RestaurantSaleOrderControl { OrderSourceType = enRestuOrderSourceType.TAKE_AWAY, Customer = POSConstants.ACCOUNT_Walk_In_Customer };
                form.Controls.Add(screen);
                form.Show();
                var grid = (RestuOrderGrid)screen.Controls.Find("ctrlRestuOrderGrid", true)[0];
                grid.AddItem(burger);
                grid.AddItem(fries);
                string id = grid.RestuOrder.RestuOrderIdPK;
                var paying = System.Diagnostics.Stopwatch.StartNew(); // a "Please wait..." box still up after a minute is closed, so a hung payment fails instead of hanging
                EventHandler answer = (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && (!(f is ElteRio.Windows.WaitDialog) || paying.Elapsed.TotalMinutes > 1)).ToList())
                        if (f is PaymentReceiptAdvDialog)
                            foreach (string b in new[] { "btnMode" + (int)ElteRio.LinkedPOS.Common.enPaymentMode.Cash, "btnComplete" })
                                ((Button)f.Controls.Find(b, true)[0]).PerformClick();
                        else
                            f.Close();
                };
                Application.Idle += answer;
                try { ((Button)screen.Controls.Find("btnPay", true)[0]).PerformClick(); }
                finally { Application.Idle -= answer; }

                Assert.Null(grid.RestuOrder); // the till is reset
                return id;
            }
        }

        [Fact]
        public void ATakeAwayOrderPaidInCashIsStoredWithItsPaymentAndTakesItsDishesFromStock()
        {
            ILinkedPOS pos = InventoryJobTests.SignedInApplication();
            VMItem burger = SalesJobTests.StockedItem(pos, "Burger", 190, 10), fries = SalesJobTests.StockedItem(pos, "Fries", 190, 10);
            string id = PaidTakeAway(burger, fries);
            VMRestuOrder paid = null;
            Assert.Equal(enReturnCode.Success, pos.GetRestuOrderOnly(id, null, ref paid));
            Assert.Equal(380m, paid.PaidSettled);
            Assert.Equal(9m, SalesJobTests.Stock(pos, burger));
        }

        // Two rows of one dish rung up while merging was off, then the dish again with merging on:
        // the order holds three of it, not four.
        [Fact]
        public void ADishAddedWithMergingOnAfterTwoSeparateRowsIsCountedOnce()
        {
            ILinkedPOS pos = InventoryJobTests.SignedInApplication();
            VMItem tea = SalesJobTests.StockedItem(pos, "Tea", 50, 10);
            using (var form = new Form())
            {
                var screen = new RestaurantSaleOrderControl { OrderSourceType = enRestuOrderSourceType.TAKE_AWAY, Customer = POSConstants.ACCOUNT_Walk_In_Customer };
                form.Controls.Add(screen);
                form.Show();
                var grid = (RestuOrderGrid)screen.Controls.Find("ctrlRestuOrderGrid", true)[0];
                CRuntimeSettings.MergeSameItemsInSaleOrder = false;
                try
                {
                    grid.AddItem(tea);
                    grid.AddItem(tea);
                }
                finally { CRuntimeSettings.MergeSameItemsInSaleOrder = true; }
                grid.AddItem(tea);

                VMRestuOrder saved = null;
                Assert.Equal(enReturnCode.Success, pos.GetRestuOrder(grid.RestuOrder.RestuOrderIdPK, null, ref saved));
                Assert.Equal(3m, saved.SoldItems.Sum(i => i.QuantitySold));
            }
        }

        // Read back as the ALL_ORDERS tab reads it: every status, today's CreatedDate.
        [Fact]
        public void APaidTakeAwayOrderReadsBackAsCompletedInAllOrders()
        {
            ILinkedPOS pos = InventoryJobTests.SignedInApplication();
            string id = PaidTakeAway(SalesJobTests.StockedItem(pos, "Burger", 190, 10), SalesJobTests.StockedItem(pos, "Fries", 120, 10));
            var today = new CDFilter { FieldName = "CreatedDate", ContentType = ElteRio.Common.enContentType.DateTime, CLRDataType = typeof(DateTime).ToString(), Operator = "Between", Values = new List<object> { DateTime.Today, DateTime.Today.AddDays(1).AddSeconds(-1) } };
            List<VMRestuOrder> list = null;
            Assert.Equal(enReturnCode.Success, pos.GetRestuOrdersList(ref list, new List<CDFilter> { today }, true));
            VMRestuOrder paid = Assert.Single(list, o => o.RestuOrderIdPK == id);
            Assert.Equal((int)enRestuOrderStatus.COMPLETED, paid.RestuOrderStatusIdFK);
            Assert.Equal("Completed", paid.RestuOrderStatusName);
        }

        // The ALL_ORDERS tab filtered on order type, then on an earlier day: that day's order is
        // listed, with no range for today added beside the user's date.
        [Fact]
        public void TheAllOrdersTabListsAnEarlierDaysOrderWhenItsDateFilterIsNotTheFirst()
        {
            ILinkedPOS pos = InventoryJobTests.SignedInApplication();
            var order = new VMRestuOrder { RestuOrderIdPK = Guid.NewGuid().ToString(), OrderSourceTypeIdFK = (int)enRestuOrderSourceType.TAKE_AWAY, CreatedDate = DateTime.Today.AddDays(-2).AddHours(12), GrandTotal = 700 };
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateRestuOrder(order));

            var type = new ElteRio.Windows.CFilter { CLRDataType = typeof(int).ToString(), ColumnName = "OrderSourceTypeIdFK", ContentType = ElteRio.Windows.enGridColumnContentType.Number, Operator = "EqualTo" };
            type.Values.Add(order.OrderSourceTypeIdFK.ToString());
            type.Values.Add(order.OrderSourceTypeIdFK.ToString());
            var day = new ElteRio.Windows.CFilter { CLRDataType = typeof(DateTime).ToString(), ColumnName = "CreatedDate", ContentType = ElteRio.Windows.enGridColumnContentType.Date, Operator = "Between" };
            day.Values.Add(DateTime.Today.AddDays(-2));
            day.Values.Add(DateTime.Today.AddDays(-1).AddTicks(-1));
            using (var view = new RestaurantSalesTerminalView())
            {
                object[] args = { new List<ElteRio.Windows.CFilter> { type, day }, false, null };
                typeof(RestaurantSalesTerminalView).GetMethod("GridAllOrders__OnGridViewFilter", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, args);
                Assert.Single(((DataTable)args[2]).Rows.Cast<DataRow>(), r => (string)r["RestuOrderIdPK"] == order.RestuOrderIdPK);
            }
        }

        [Fact]
        public void TheSeededKitchenDepartmentLoadsWithDefaultPrinterSettings()
        {
            var dept = POSConstants.DefaultRestaurantDepartment;
            Assert.Null(dept.RestuDepartmentSettings);
            ElteRio.LinkedPOS.CReportManagerEx.SetRestuDepartmentMap(new Dictionary<int, VMRestuDepartments> { { 1, dept } }, null);
            Assert.True(ElteRio.LinkedPOS.CReportManagerEx.RestuDepartmentPrinterSettings.ContainsKey(dept.RestuDepartmentName));
        }

        // Restaurant departments, New: a user working for two offices adds a department.
        [Fact]
        public void ADepartmentAddedByAUserOfTwoOfficesIsCreated()
        {
            ILinkedPOS pos = App.Value;
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateRestuDepartment(new List<int> { 1, 2 }, new VMRestuDepartments { Action = ElteRio.Common.enAction.Add, RestuDepartmentName = "Grill" }));
            SortedList<int, VMRestuDepartments> departments = null;
            Assert.Equal(enReturnCode.Success, pos.GetRestuDepartments(new List<int> { 1 }, ref departments));
            Assert.Single(departments.Values, d => d.RestuDepartmentName == "Grill");
        }

        // Reports options, restaurant department tickets: a department set up for this desk is
        // clicked, then the kitchen, which has no settings yet, is saved.
        [Fact]
        public void ADepartmentSavedAfterClickingAnotherKeepsOnlyItsOwnPrinterSettings()
        {
            InventoryJobTests.SignedInApplication();
            var bar = new VMRestuDepartments { RestuDepartmentIdPK = 2, RestuDepartmentName = "Bar", RestuDepartmentSettings = Newtonsoft.Json.JsonConvert.SerializeObject(new[] { new CRestuDepartmentPrinterSettings { SalesDeskId = CAppConfig.SalesDeskId, RestuDepartmentId = 2, PrinterName = "Bar printer" } }) };
            var kitchen = new VMRestuDepartments { RestuDepartmentIdPK = POSConstants.DefaultRestaurantDepartment.RestuDepartmentIdPK, RestuDepartmentName = "Kitchen" };
            using (var dialog = new ReportsLayoutDialog())
            {
                Action<string, object[]> call = (name, args) => typeof(ReportsLayoutDialog).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, args);
                var tree = (TreeView)dialog.Controls.Find("tvRestuDepartments", true)[0];
                foreach (var dept in new[] { bar, kitchen })
                {
                    TreeNode node = tree.Nodes.Add(dept.RestuDepartmentName);
                    node.Tag = dept;
                    call("tvRestuDepartments_NodeMouseClick", new object[] { tree, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0) });
                }
                call("btnSaveRestuDepartmentSettings_Click", new object[] { null, EventArgs.Empty });
            }
            var saved = Newtonsoft.Json.JsonConvert.DeserializeObject<List<CRestuDepartmentPrinterSettings>>(kitchen.RestuDepartmentSettings);
            Assert.Equal(kitchen.RestuDepartmentIdPK, Assert.Single(saved).RestuDepartmentId);
        }

        // An order kept with an invoice discount rule the cashier chose (RestuOrderDiscountSelectionDialog)
        // is opened again with that rule, as the table's order is reopened.
        [Fact]
        public void AnOrderSavedWithAnInvoiceDiscountRuleOpensAgainWithIt()
        {
            ILinkedPOS pos = InventoryJobTests.SignedInApplication();
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateInvoiceDiscountDefinition(new VMDiscountDefinitions { Action = ElteRio.Common.enAction.Add, DiscountDefinitionName = "Staff",
                DiscountTypeIdFK = pos.Cache.DiscountTypes.First(t => t.Txt == "Percent").Val, DiscountAmountOrPercent = 5, StatusIdFK = 1, StartedAt = DateTime.Today, EndedAt = DateTime.Today.AddDays(30),
                OfficeIdFK = pos.CurrentUser.CurrentOffice }, pos.CurrentUser.Offices));
            VMDiscountDefinitions staff = pos.Cache.InvoiceDiscountDefinations.Single(d => d.DiscountDefinitionName == "Staff");
            var order = new VMRestuOrder { RestuOrderIdPK = Guid.NewGuid().ToString(), OrderSourceTypeIdFK = (int)enRestuOrderSourceType.DINE_IN, CreatedDate = DateTime.Now, GrandTotal = 100, HasCustomizedDiscountRules = 1 };
            order.AppliedInvoiceDiscountRuleList.Add(new VMDiscountDefinitionSold(staff));
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateRestuOrder(order));

            VMRestuOrder back = null;
            Assert.Equal(enReturnCode.Success, pos.GetRestuOrder(order.RestuOrderIdPK, null, ref back));
            Assert.Equal(staff.DiscountDefinitionIdPK, Assert.Single(back.AppliedInvoiceDiscountRuleList).DiscountDefinition.DiscountDefinitionIdPK);
        }

        // A 10% discount on every item, left as the only item discount in the shared cache. A reload
        // the cache is due for happens here, so it cannot drop the rule during the call under test.
        internal static void OnlyTenPercentOffEveryItem(ILinkedPOS pos)
        {
            ElteRio.LinkedPOS.AppContext.CAppCache.INSTANCE.RefreshItemDiscountDefinationsCacheAfterElapsedTime("en");
            pos.Cache.ItemDiscountDefinations.Clear();
            pos.Cache.ItemDiscountDefinations.Add(new VMDiscountDefinitions { DiscountTypeIdFK = (int)enDiscountType.PERCENT, AppliesToIdFK = (int)enAppliesTo.ALL,
                DiscountAmountOrPercent = 10, StatusIdFK = 1, StartedAt = DateTime.Today.AddDays(-1), EndedAt = DateTime.Today.AddDays(2).AddSeconds(-1) });
        }

        // A dish and an add-on whose menu price of 90 has a 10% item discount built in: the price is
        // raised to 100 before the 10 off, and what is taxed is the 90 charged, not the 100.
        [Fact]
        public void ADishAndAnAddOnWithTheirDiscountBuiltInAreTaxedOnTheDiscountedPrice()
        {
            ILinkedPOS pos = InventoryJobTests.SignedInApplication();
            OnlyTenPercentOffEveryItem(pos);
            try
            {
                var dish = new VMRestuOrderItemSold { Item = new VMItem { ItemIdPK = Guid.NewGuid().ToString() }, QuantitySold = 2, PricePerUnit = 90, PriceTaxableAmount = 90 };
                pos.ApplyRestuOrderItemPriceInclusiveDiscountRules(dish, new VMRestuOrder());
                Assert.Equal(new[] { 100m, 10m, 90m, 180m }, new[] { dish.PricePerUnit, dish.PriceDiscountAmount, dish.PriceTaxableAmount, dish.ItemTaxableSubTotal });

                var addOn = new VMRestuOrderItemModifierSold { Item = new VMItem { ItemIdPK = Guid.NewGuid().ToString() }, QuantitySold = 2, PricePerUnit = 90, PriceTaxableAmount = 90 };
                Assert.Equal(enReturnCode.Success, pos.ApplyRestuOrderItemModifierPriceInclusiveDiscountRules(addOn, new VMRestuOrder()));
                Assert.Equal(new[] { 100m, 10m, 90m, 180m }, new[] { addOn.PricePerUnit, addOn.PriceDiscountAmount, addOn.PriceTaxableAmount, addOn.ItemTaxableSubTotal });
            }
            finally
            {
                pos.Cache.ItemDiscountDefinations.Clear();
            }
        }

        // An equal split's share paid, then saved again with an update (its guest renamed): the
        // one share is kept, with the new name.
        [Fact]
        public void AShareSavedAgainWithAnUpdateKeepsItsChange()
        {
            ILinkedPOS pos = App.Value;
            string order = Guid.NewGuid().ToString();
            var share = new VMRestuOrderPaymentSplit { Action = ElteRio.Common.enAction.Add, RestuOrderPaymentSplitIdPK = Guid.NewGuid().ToString(), RestuOrderIdFK = order, GuestNumber = 1, GuestName = "Guest1", GuestCount = 2, SplitTotal = 25 };
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateRestuOrderPaymentSplit(order, share));
            share.Action = ElteRio.Common.enAction.Update;
            share.GuestName = "Ann";
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateRestuOrderPaymentSplit(order, share));

            SortedList<int, VMRestuOrderPaymentSplit> shares = null;
            Assert.Equal(enReturnCode.Success, pos.GetRestuOrderPaymentSplit(order, ref shares));
            Assert.Equal("Ann", Assert.Single(shares.Values).GuestName);
        }

        // A click on the floor plan with the Line tool, for which no table is made: nothing is
        // placed and the click ends without an error.
        [Fact]
        public void AClickWithTheLineToolPlacesNothingOnTheRestaurantFloor()
        {
            using (var canvas = new RestaurantFloorDesignCanvas { SelectedObjectType = enRestaurantFloorObjectType.Line })
            {
                typeof(RestaurantFloorDesignCanvas).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(canvas, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0) });
                Assert.Empty(canvas.FloorObjectList);
                Assert.Null(canvas.ActiveFloorObject);
            }
        }

        // Two payment types given the same display order in the accounting options: an item
        // split's payment row still opens and offers every enabled type.
        [Fact]
        public void ASplitOffersPaymentTypesThatShareADisplayOrder()
        {
            ILinkedPOS pos = InventoryJobTests.SignedInApplication();
            Assert.Equal(enReturnCode.Success, pos.SaveUpdatePaymentTypes(new List<VMAccountingPaymentTypes>
            {
                new VMAccountingPaymentTypes { PaymentTypeIdPK = (int)ElteRio.LinkedPOS.Common.enPaymentMode.Cash, PaymentTypeName = "Cash", PaymentTypeDisplayName = "Cash", AccountIdFK = POSConstants.ACCOUNT_Cash.AccountIdPK, DisplayOrder = 1 },
                new VMAccountingPaymentTypes { PaymentTypeIdPK = (int)ElteRio.LinkedPOS.Common.enPaymentMode.CreditCard, PaymentTypeName = "Credit Card", PaymentTypeDisplayName = "Credit Card", AccountIdFK = POSConstants.ACCOUNT_Cash.AccountIdPK, DisplayOrder = 1 }
            }));

            using (var form = new Form())
            {
                var split = new SplitPaymentControl(new VMRestuOrderPaymentSplit());
                form.Controls.Add(split);
                form.Show();
                Assert.Equal(2, ((ComboBox)split.Controls.Find("cboPaymentMode", true)[0]).Items.Count);
            }
        }
    }
}
