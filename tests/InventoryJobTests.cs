using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Inventory jobs through the calls the Items, Lists, SupplierEditor, purchase and Inventory
    /// screens make, on one new SQLite application signed in as Admin.
    /// </summary>
    [Collection("Database")]
    public class InventoryJobTests
    {
        static readonly Lazy<ILinkedPOS> App = new Lazy<ILinkedPOS>(SignedInApplication);

        /// <summary>A new application with Admin signed in as CUserAuth.SignIn does, at the default office and desk.</summary>
        internal static ILinkedPOS SignedInApplication()
        {
            ILinkedPOS pos = AppContextTests.NewApplication();
            VMCurrentUser admin = null;
            Assert.Equal(enReturnCode.Success, pos.AuthenticateUser("Admin", null, new CAuthProperties { LoginAsExpress = true }, ref admin));
            pos.SetAutnenticatedUser(admin);
            admin.CurrentOffice = POSConstants.DefaultOffice.OfficeIdPK;
            admin.CurrentSaleDesk = POSConstants.DefaultSalesDesk.SalesDeskIdPK;
            admin.Offices.Clear();
            admin.Offices.Add(admin.CurrentOffice);
            return pos;
        }

        [Fact]
        public void ItemsBoughtFromANewSupplierShowTheirStockInTheInventory()
        {
            ILinkedPOS pos = App.Value;
            // Lists screens: a unit and a category; Items screen: two items in them.
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateUnitOfMeasure(new VMLSTUnitOfMeasure { Action = enAction.Add, UnitOfMeasureName = "Box", StatusIdFK = 1 }));
            var units = new List<VMLSTUnitOfMeasure>();
            Assert.Equal(enReturnCode.Success, pos.GetUnitOfMeasureList(ref units, null));
            int box = units.Find(u => u.UnitOfMeasureName == "Box").UnitOfMeasureIdPK;
            var category = new VMItemCategories { Action = enAction.Add, CategoryName = "Stationery", StatusIdFK = 1 };
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateItemCategory(category));
            var pen = new VMItem { Action = enAction.Add, ItemName = "Pen", ItemCode = "P1", StatusIdFK = 1, SellingPricePerUnit = 2, CategoryIdFK = category.CategoryIdPK, UnitOfMeasureIdFK = box };
            var ink = new VMItem { Action = enAction.Add, ItemName = "Ink", ItemCode = "I1", StatusIdFK = 1, SellingPricePerUnit = 5, CategoryIdFK = category.CategoryIdPK, UnitOfMeasureIdFK = box };
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateItem(pen));
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateItem(ink));

            // SupplierEditor's save, then the quick purchase screen's post (paid in cash).
            var supplier = new VMAccounts { Action = enAction.Add, AccountNumber = "SUP1", AccountName = "Acme", Phone = "555", AccountStatusIdFK = 1 };
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateSupplier(supplier, pos.CurrentUser.Offices));
            var order = new VMPurchaseOrders { Action = enAction.Create, PurchaseOrderIdPK = Guid.NewGuid().ToString(), PurchaseOrderNumber = "1", PurchasedFromAccountIdFK = supplier.AccountIdPK, GrandTotal = 35 };
            order.PaymentInfo.PaymentMode = (int)enPaymentMode.Cash;
            order.PaymentInfo.SettledAmount = 35;
            foreach (var line in new[] { Tuple.Create(pen, 10m, 1m), Tuple.Create(ink, 5m, 5m) })
                order.OrderItems.Add(new VMPurchaseOrderItemsPurchased
                {
                    PurchaseOrderItemIdPK = Guid.NewGuid().ToString(), PurchaseOrderIdFK = order.PurchaseOrderIdPK, ItemIdFK = line.Item1.ItemIdPK, ItemName = line.Item1.ItemName,
                    PurchasedQuantity = line.Item2, StockInShop = line.Item2, PricePerUnit = line.Item3, PriceTaxableAmount = line.Item3, PriceNetPerUnit = line.Item3, ItemTotal = line.Item2 * line.Item3
                });
            // The purchase window first asks whether a stock audit is pending.
            var audits = new List<VMItemsStockAudit>();
            Assert.Equal(enReturnCode.Success, pos.GetOpenItemsStockAuditEntries(ref audits));
            Assert.Empty(audits);
            Assert.Equal(enReturnCode.Success, pos.PostOfflinePurchase(order));
            // An approved order is finalized: the purchase window offers its return, not a second approval.
            Assert.Equal(enReturnCode.PurchaseOrderAlreadyFinalized, pos.IsPurchaseOrderOpen(order.PurchaseOrderIdPK));

            // What the Inventory screen reads.
            Assert.Equal(enReturnCode.Success, pos.UpdateInStockQuantity());
            DataTable stock = null;
            Assert.Equal(enReturnCode.Success, pos.GetItemsStockList(pos.CurrentUser.Offices, ref stock, null, false));
            Assert.Equal(10m, Convert.ToDecimal(stock.Select("ItemName = 'Pen'")[0]["StockAvailable"]));
            Assert.Equal(5m, Convert.ToDecimal(stock.Select("ItemName = 'Ink'")[0]["StockAvailable"]));
            Assert.Equal("Stationery", stock.Select("ItemName = 'Ink'")[0]["CategoryName"]);
        }

        [Fact]
        public void AReturnToTheSupplierIsStoredAndReadBackWithItsItems()
        {
            ILinkedPOS pos = App.Value;
            // Ten cups bought at 1 from a new supplier, posted as the purchase window posts them.
            var cup = new VMItem { Action = enAction.Add, ItemName = "Cup", ItemCode = "C1", StatusIdFK = 1, SellingPricePerUnit = 2 };
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateItem(cup));
            var supplier = new VMAccounts { Action = enAction.Add, AccountNumber = "SUP3", AccountName = "Cups Ltd", Phone = "555", AccountStatusIdFK = 1 };
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateSupplier(supplier, pos.CurrentUser.Offices));
            var order = new VMPurchaseOrders { Action = enAction.Create, PurchaseOrderIdPK = Guid.NewGuid().ToString(), PurchaseOrderNumber = "2", PurchasedFromAccountIdFK = supplier.AccountIdPK, GrandTotal = 10 };
            order.PaymentInfo.PaymentMode = (int)enPaymentMode.Cash;
            order.PaymentInfo.SettledAmount = 10;
            order.OrderItems.Add(new VMPurchaseOrderItemsPurchased { PurchaseOrderItemIdPK = Guid.NewGuid().ToString(), PurchaseOrderIdFK = order.PurchaseOrderIdPK, ItemIdFK = cup.ItemIdPK,
                ItemName = cup.ItemName, PurchasedQuantity = 10, StockInShop = 10, PricePerUnit = 1, PriceTaxableAmount = 1, PriceNetPerUnit = 1, ItemTotal = 10 });
            Assert.Equal(enReturnCode.Success, pos.PostOfflinePurchase(order));

            // PurchaseOrderReturnDialog: Load keys the return to the order, Complete keys the line to the return
            // and posts 3 cups back, refunded in cash.
            var ret = CValueIjector.InjectFrom<VMPurchaseOrdersReturned>(new VMPurchaseOrdersReturned(), order);
            ret.PurchaseOrderIdFK = ret.PurchaseOrderIdPK;
            ret.PurchaseOrderIdPK = Guid.NewGuid().ToString();
            var line = CValueIjector.InjectFrom<VMPurchaseOrdersReturnedItems>(new VMPurchaseOrdersReturnedItems(), order.OrderItems[0]);
            line.ReturnedQuantity = line.ReturnedItemSubTotal = line.ReturnedItemTaxableSubTotal = line.ReturnedItemTotal = 3;
            line.PurchaseOrderIdFKFK = ret.PurchaseOrderIdFK;
            line.PurchaseOrderItemIdFK = line.PurchaseOrderItemIdPK;
            line.PurchaseOrderItemIdPK = Guid.NewGuid().ToString();
            line.PurchaseOrderIdFK = ret.PurchaseOrderIdPK;
            ret.OrderReturnedItems.Add(line);
            ret.GrandSubTotal = ret.GrandTaxableSubTotal = ret.GrandTotal = ret.PaidAmount = 3;
            ret.PaymentInfo = new VMPaymentInfo { PaidToOrReceiptFromId = supplier.AccountIdPK, DueAmount = 3, SettledAmount = 3, PaymentMode = (int)enPaymentMode.Cash };
            ret.CompletedOnDateTime = ret.CreatedOnDateTime = DateTime.Now;
            ret.OfficeIdFK = pos.CurrentUser.CurrentOffice;
            Assert.Equal(enReturnCode.Success, pos.PostPurchaseOrderReturn(ret));

            // The return's View, then the dialog opened again: the earlier return and the stock left from the order.
            VMPurchaseOrdersReturned stored = null;
            Assert.Equal(enReturnCode.Success, pos.GetPurchaseOrderReturned(ret.PurchaseOrderIdPK, ref stored));
            Assert.Equal(3m, Assert.Single(stored.OrderReturnedItems).ReturnedQuantity);
            var earlier = new List<VMPurchaseOrdersReturned>();
            pos.GetPurchaseOrdersReturned(order.PurchaseOrderIdPK, ref earlier);
            Assert.Equal(line.SerialNumber, Assert.Single(Assert.Single(earlier).OrderReturnedItems).SerialNumber);
            var stock = new List<VMItemStock>();
            pos.GetPurchaseOrderItemStockList(order.PurchaseOrderIdPK, ref stock);
            Assert.Equal(7m, Assert.Single(stock).StockAvailable);
        }

        [Fact]
        public void ABranchOrderFoundByNumberOrReferenceAndItsReturnFoundByNumberComeWithTheirLines()
        {
            ILinkedPOS pos = App.Value;
            string order = Guid.NewGuid().ToString(), ret = Guid.NewGuid().ToString(), line = Guid.NewGuid().ToString(), returned = Guid.NewGuid().ToString();
            using (var db = new ElteRio.LinkedPOS.DbContext.CDbContext())
            {
                Assert.Equal(enReturnCode.Success, db.SaveUpdate(new ElteRio.LinkedPOS.DbContext.BranchPurchaseOrders { PurchaseOrderIdPK = order, PurchaseOrderNumber = "BPO-1", ReferenceNumber = "BREF-1", OfficeIdFK = pos.CurrentUser.CurrentOffice }));
                Assert.Equal(enReturnCode.Success, db.SaveUpdate(new ElteRio.LinkedPOS.DbContext.BranchPurchaseOrderItems { PurchaseOrderItemIdPK = line, PurchaseOrderIdFK = order, SerialNumber = 1 }));
                Assert.Equal(enReturnCode.Success, db.SaveUpdate(new ElteRio.LinkedPOS.DbContext.BranchPurchaseOrdersReturned { PurchaseOrderIdPK = ret, PurchaseOrderIdFK = order, PurchaseOrderNumber = "BPR-1", OfficeIdFK = pos.CurrentUser.CurrentOffice }));
                Assert.Equal(enReturnCode.Success, db.SaveUpdate(new ElteRio.LinkedPOS.DbContext.BranchPurchaseOrdersReturnedItems { PurchaseOrderItemIdPK = returned, PurchaseOrderIdFK = ret, PurchaseOrderItemIdFK = line, PurchaseOrderIdFKFK = order, SerialNumber = 1 }));
            }
            foreach (var keys in new[] { new[] { null, "BPO-1", null }, new[] { null, null, "BREF-1" } })
            {
                VMBranchPurchaseOrders found = null;
                Assert.Equal(enReturnCode.Success, pos.GetBranchPurchaseOrder(ref found, keys[0], keys[1], keys[2]));
                Assert.Equal(line, Assert.Single(found.OrderItems).PurchaseOrderItemIdPK);
            }
            VMBranchPurchaseOrdersReturned back = null;
            Assert.Equal(enReturnCode.Success, pos.GetBranchPurchaseOrderReturned(ref back, null, "BPR-1"));
            Assert.Equal(returned, Assert.Single(back.OrderItems).PurchaseOrderItemIdPK);
        }

        [Fact]
        public void VerifyingOrDispatchingATransferThatIsNotStoredSaysItIsNotFound()
        {
            ILinkedPOS pos = App.Value;
            var missing = new VMItemStockTransfers { ItemStockTransferIdPK = Guid.NewGuid().ToString(), TransferReferenceNumber = "TR-9" };
            Assert.Equal(enReturnCode.MISSING_ITEM_STOCK_TRANSFER_NOT_FOUND, pos.VerifyStockTransfer(missing));
            Assert.Equal(enReturnCode.MISSING_ITEM_STOCK_TRANSFER_NOT_FOUND, pos.DispatchStockTransfer(missing));
        }

        [Fact]
        public void AnEFTSourceAddedInTheListsIsOfferedAtOnce()
        {
            ILinkedPOS pos = App.Value;
            // Lists > EFT sources: Add.
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateEFTSource(new VMLSTEFTSources { Action = enAction.Add, EFTSourceName = "Zapper" }));
            Assert.Contains(pos.Cache.EFTSources, s => s.Txt == "Zapper");
            Assert.Contains(pos.Cache.EFTSourcesStr, s => s.Val == "Zapper");
        }

        [Fact]
        public void AnApprovedStockAuditLeavesTheCountedStock()
        {
            ILinkedPOS pos = App.Value;
            // 7 colas and 20 chips in stock; Inventory > Stock audit: a new audit of both, counted 5 and 23.
            VMItem cola = SalesJobTests.StockedItem(pos, "Cola", 2, 7), chips = SalesJobTests.StockedItem(pos, "Chips", 1, 20);
            var audit = new VMItemsStockAudit { Action = enAction.Add, ItemStockAuditPK = Guid.NewGuid().ToString(), AuditReferenceNumber = "AUD-001", OfficeIdFK = pos.CurrentUser.CurrentOffice };
            Assert.Equal(enReturnCode.Success, pos.CreateItemsStockAudit(audit, new List<VMItem>()));
            foreach (var count in new[] { Tuple.Create(cola, 5m, 2m, 0m), Tuple.Create(chips, 23m, 0m, 3m) })
            {
                // ItemStockAuditDialog: the item picked, then its count split over its one batch and saved as an Update.
                var details = new List<VMItemsStockAuditDetails>();
                Assert.Equal(enReturnCode.Success, pos.AddItemToItemsStockAudit(audit.ItemStockAuditPK, count.Item1.ItemIdPK, ref details));
                VMItemsStockAuditDetails batch = Assert.Single(details);
                batch.StockCounted = count.Item2; batch.StockShort = count.Item3; batch.StockOver = count.Item4; batch.Action = enAction.Update;
                Assert.Equal(enReturnCode.Success, pos.SaveUpdateItemStockAuditDetails(batch));
            }
            // Complete, Verify, then Approve, each sent as the window sends it.
            foreach (var status in new[] { enItemStockAuditStatus.Pending, enItemStockAuditStatus.Completed })
            {
                audit.ItemsStockAuditStatusIdFK = (int)status; audit.Action = enAction.Update;
                Assert.Equal(enReturnCode.Success, pos.SaveUpdateItemStockAudit(audit));
            }
            audit.ItemsStockAuditStatusIdFK = (int)enItemStockAuditStatus.Approved;
            Assert.Equal(enReturnCode.Success, pos.ApproveItemStockAudit(audit));

            Assert.Equal(5m, SalesJobTests.Stock(pos, cola));
            Assert.Equal(23m, SalesJobTests.Stock(pos, chips));
            VMItemsStockAudit stored = null;
            Assert.Equal(enReturnCode.Success, pos.GetItemsStockAuditEntry(audit.ItemStockAuditPK, ref stored));
            Assert.Equal((int)enItemStockAuditStatus.Approved, stored.ItemsStockAuditStatusIdFK);
        }

        [Fact]
        public void AnAuditSheetRowFoundOnlyByItsCodeKeepsItsCountOnTheCataloguesItem()
        {
            ILinkedPOS pos = App.Value;
            // 6 toners and 4 pads in stock; an audit that holds only the pads.
            VMItem toner = SalesJobTests.StockedItem(pos, "Toner", 3, 6), pad = SalesJobTests.StockedItem(pos, "Pad", 1, 4);
            var audit = new VMItemsStockAudit { Action = enAction.Add, ItemStockAuditPK = Guid.NewGuid().ToString(), AuditReferenceNumber = "AUD-003", OfficeIdFK = pos.CurrentUser.CurrentOffice };
            Assert.Equal(enReturnCode.Success, pos.CreateItemsStockAudit(audit, new List<VMItem>()));
            var details = new List<VMItemsStockAuditDetails>();
            Assert.Equal(enReturnCode.Success, pos.AddItemToItemsStockAudit(audit.ItemStockAuditPK, pad.ItemIdPK, ref details));

            // ItemStockAuditDialog's sheet import: a row counting 5 toners under the code "Toner"
            // and an item id from another database.
            using (var dialog = new ElteRio.LinkedPOS.ItemStockAuditDialog { ItemsStockAudit = audit })
                typeof(ElteRio.LinkedPOS.ItemStockAuditDialog).GetMethod("SplitStockCountedAmongBatches", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(dialog, new object[] { details, Guid.NewGuid().ToString(), "Toner", 5m, new VMItemsStockAuditDetails { ItemCode = "Toner", ItemName = "Toner" } });

            var stored = new List<VMItemsStockAuditDetails>();
            Assert.Equal(enReturnCode.Success, pos.GetItemsStockAuditDetails(audit.ItemStockAuditPK, ref stored));
            Assert.Equal(5m, Assert.Single(stored, d => d.ItemIdFK == toner.ItemIdPK).StockCounted);
        }

        [Fact]
        public void ASupplierFileHoldingOnlyItsHeaderEndsItsImportAndItsWait()
        {
            App.Value.Cache.ToString();
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "suppliers-" + Guid.NewGuid().ToString("N") + ".csv");
            System.IO.File.WriteAllText(file, "Account Number,Account Name" + Environment.NewLine);
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(CUtility.ApplicationDirectory.FullName, "Logs"));
            // A "Please wait..." box still up after half a minute is closed, so a hung import fails
            // instead of hanging.
            bool hung = false;
            var waiting = System.Diagnostics.Stopwatch.StartNew();
            EventHandler watch = (s, e) =>
            {
                foreach (var wait in System.Windows.Forms.Application.OpenForms.OfType<ElteRio.Windows.WaitDialog>().Where(f => f.Visible && waiting.Elapsed.TotalSeconds > 30).ToList())
                {
                    hung = true;
                    wait.Close();
                }
            };
            System.Windows.Forms.Application.Idle += watch;
            try
            {
                // Suppliers > Import > CSV file, "First row contains column headers" ticked, Import.
                using (var import = new ElteRio.LinkedPOS.ImportSuppliersFromCSVFileDialog { SelectedFileName = file })
                {
                    import.Show();
                    ((System.Windows.Forms.CheckBox)import.Controls.Find("cbFirstRowContainsColumnHeaders", true)[0]).Checked = true;
                    ((System.Windows.Forms.Button)import.Controls.Find("btnImport", true)[0]).PerformClick();
                    Assert.Equal(System.Windows.Forms.DialogResult.OK, import.DialogResult);
                }
            }
            finally { System.Windows.Forms.Application.Idle -= watch; }
            Assert.False(hung);
        }

        [Fact]
        public void ANewDatabaseListsWhatTheEditorsRequire()
        {
            Assert.Contains(App.Value.Cache.Countries, c => c.Val == "GB" && c.Txt == "United Kingdom");
            Assert.Equal(2, App.Value.Cache.Genders.Count);
            Assert.Equal(2, App.Value.Cache.TaxTypes.Count);
            Assert.Equal(4, App.Value.Cache.AppliesToItems.Count);
            Assert.Equal(2, App.Value.Cache.AppliesToInvoices.Count);
        }

        [Fact]
        public void TwoCustomersAreSavedAndAReusedAccountNumberIsRefused()
        {
            ILinkedPOS pos = App.Value;
            Func<string, string, VMAccounts> customer = (no, mail) => new VMAccounts { Action = enAction.Add, AccountNumber = no, AccountName = "C " + no, Email = mail, AccountStatusIdFK = 1 };
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateCustomer(customer("C1", "a@x.test"), pos.CurrentUser.Offices, false));
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateCustomer(customer("C2", "b@x.test"), pos.CurrentUser.Offices, false));
            Assert.Equal(enReturnCode.AccountNumberAlreadyExists, pos.SaveUpdateCustomer(customer("C2", "c@x.test"), pos.CurrentUser.Offices, false));
        }

        [Fact]
        public void AnItemOrASupplierWithoutANameIsRefusedWithItsCode()
        {
            ILinkedPOS pos = App.Value;
            // The item editor trims the name it sends.
            Assert.Equal(enReturnCode.MINIMUM_VALUE_REQUIRED, pos.SaveUpdateItem(new VMItem { Action = enAction.Add, ItemName = "", StatusIdFK = 1 }));
            Assert.Equal(enReturnCode.Supplier_acc_name_required, pos.SaveUpdateSupplier(new VMAccounts { Action = enAction.Add, AccountNumber = "SUP2", Phone = "555" }, pos.CurrentUser.Offices));
        }

        [Fact]
        public void AnItemAddedToAnAuditAndLeftUncountedIsWrittenOffOnApproval()
        {
            ILinkedPOS pos = App.Value;
            // 7 soaps in stock; ItemStockAuditDialog adds the item to a new audit and nobody counts it.
            VMItem soap = SalesJobTests.StockedItem(pos, "Soap", 1, 7);
            var audit = new VMItemsStockAudit { Action = enAction.Add, ItemStockAuditPK = Guid.NewGuid().ToString(), AuditReferenceNumber = "AUD-002", OfficeIdFK = pos.CurrentUser.CurrentOffice };
            Assert.Equal(enReturnCode.Success, pos.CreateItemsStockAudit(audit, new List<VMItem>()));
            var details = new List<VMItemsStockAuditDetails>();
            Assert.Equal(enReturnCode.Success, pos.AddItemToItemsStockAudit(audit.ItemStockAuditPK, soap.ItemIdPK, ref details));
            foreach (var status in new[] { enItemStockAuditStatus.Pending, enItemStockAuditStatus.Completed })
            {
                audit.ItemsStockAuditStatusIdFK = (int)status; audit.Action = enAction.Update;
                Assert.Equal(enReturnCode.Success, pos.SaveUpdateItemStockAudit(audit));
            }
            audit.ItemsStockAuditStatusIdFK = (int)enItemStockAuditStatus.Approved;
            Assert.Equal(enReturnCode.Success, pos.ApproveItemStockAudit(audit));

            // Counted 0 of 7: the 7 are short and written off, not bought again. The Inventory
            // screen's sum is empty once no batch holds stock.
            Assert.Equal(enReturnCode.Success, pos.UpdateInStockQuantity());
            DataTable stock = null;
            Assert.Equal(enReturnCode.Success, pos.GetItemsStockList(pos.CurrentUser.Offices, ref stock, null, false));
            object left = stock.Select("ItemName = 'Soap'")[0]["StockAvailable"];
            Assert.Equal(0m, left == DBNull.Value ? 0m : Convert.ToDecimal(left));
        }

        [Fact]
        public void ASaleOfTwoLinesFromOneBatchReturnedWholePutsAllItsStockBack()
        {
            ILinkedPOS pos = App.Value;
            // 10 mops in one batch; one sale of two mop lines, 2 and 3, paid in cash.
            VMItem mop = SalesJobTests.StockedItem(pos, "Mop", 4, 10);
            var order = new VMSaleOrder();
            foreach (decimal quantity in new[] { 2m, 3m })
                order.SoldItems.Add(new VMSaleOrderItemSold { Item = mop, ItemIdFK = mop.ItemIdPK, ItemName = mop.ItemName, EditedPricePerUnit = 4, QuantitySold = quantity });
            Assert.Equal(enReturnCode.Success, pos.FinalizeSaleOrder(order));
            Assert.Equal(enReturnCode.Success, SalesJobTests.Pay(pos, order, POSConstants.ACCOUNT_Walk_In_Customer, order.GrandTotal));
            Assert.Equal(5m, SalesJobTests.Stock(pos, mop));

            // SaleOrderReturnDialog.Complete: both lines given back whole, refunded in cash.
            var ret = CValueIjector.InjectFrom<VMSaleOrdersReturned>(new VMSaleOrdersReturned(), order);
            ret.SaleOrderIdPK = Guid.NewGuid().ToString();
            ret.SaleOrderIdFK = order.SaleOrderIdPK;
            ret.ReturnedItems = new List<VMSaleOrdersReturnedItems>();
            ret.PaymentInfoList = new List<VMPaymentInfo> { new VMPaymentInfo { PaidToOrReceiptFromId = order.AccountIdFK, DueAmount = order.GrandTotal, SettledAmount = order.GrandTotal, PaymentMode = (int)enPaymentMode.Cash } };
            ret.OfficeIdFK = pos.CurrentUser.CurrentOffice;
            ret.SalesDeskIdFK = pos.CurrentUser.CurrentSaleDesk;
            ret.CreatedDate = DateTime.Now;
            foreach (VMSaleOrderItemSold sold in order.SoldItems)
            {
                var line = CValueIjector.InjectFrom<VMSaleOrdersReturnedItems>(new VMSaleOrdersReturnedItems(), sold);
                line.SaleOrderItemIdFK = sold.SaleOrderItemIdPK;
                line.SaleOrderItemIdPK = Guid.NewGuid().ToString();
                line.SaleOrderIdFK = ret.SaleOrderIdPK;
                line.QuantityReturned = sold.QuantitySold;
                ret.ReturnedItems.Add(line);
            }
            Assert.Equal(enReturnCode.Success, pos.PostRetailSaleOrderReturn(ret));

            Assert.Equal(10m, SalesJobTests.Stock(pos, mop));
        }

        [Fact]
        public void AVariantNameTakenByAnotherItemIsRefusedAndAnItemKeepsItsNameWhenEdited()
        {
            ILinkedPOS pos = App.Value;
            // ItemEditorWithVariantsEx's save: a new variant, then another new one under the same name.
            var shirt = new VMItem { Action = enAction.New, ItemName = "Shirt Red M", ItemCode = "SRM1", SellingPricePerUnit = 9 };
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateItemVariants(new List<VMItem> { shirt }));
            Assert.Equal(enReturnCode.DuplicateItemNameError, pos.SaveUpdateItemVariants(new List<VMItem> { new VMItem { Action = enAction.New, ItemName = "Shirt Red M", ItemCode = "SRM2" } }));
            // The same row saved again as Modified keeps its name; a row whose item is gone is refused.
            shirt.Action = enAction.Modified;
            shirt.SellingPricePerUnit = 10;
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateItemVariants(new List<VMItem> { shirt }));
            Assert.Equal(enReturnCode.ItemNotFoundError, pos.SaveUpdateItemVariants(new List<VMItem> { new VMItem { Action = enAction.Modified, ItemIdPK = Guid.NewGuid().ToString(), ItemName = "Shirt Blue M", ItemCode = "SBM1" } }));
        }

        [Fact]
        public void AnItemDiscountAddedForTwoOfficesIsSavedForEach()
        {
            ILinkedPOS pos = App.Value;
            var offices = new List<int> { pos.CurrentUser.CurrentOffice, pos.CurrentUser.CurrentOffice + 1 };
            var discount = new VMDiscountDefinitions { Action = enAction.Add, DiscountDefinitionName = "Two shops", DiscountTypeIdFK = pos.Cache.DiscountTypes.First(t => t.Txt == "Percent").Val,
                DiscountAmountOrPercent = 5, AppliesToIdFK = pos.Cache.AppliesToItems.First(a => a.Txt == "All").Val, StatusIdFK = 1, StartedAt = DateTime.Today, EndedAt = DateTime.Today.AddDays(30) };
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateItemDiscountDefinition(discount, offices));
            pos.Cache.ItemDiscountDefinations.Clear(); // the save loaded the rule into the shared cache; later tests' prices must not take it
            var discounts = new List<VMDiscountDefinitions>();
            DataTable rules = null;
            Assert.Equal(enReturnCode.Success, pos.GetItemDiscountDefinitionList(offices, ref discounts, null, ref rules, false));
            Assert.Equal(2, discounts.Count(d => d.DiscountDefinitionName == "Two shops"));
        }

        [Fact]
        public void AnItemImportedAgainWithItsSupplierIsUpdated()
        {
            ILinkedPOS pos = App.Value;
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateSupplier(new VMAccounts { Action = enAction.Add, AccountNumber = "SUP9", AccountName = "Paper Co", Phone = "555", AccountStatusIdFK = 1 }, pos.CurrentUser.Offices));
            // ImportItemsFromCSVFileDialog: the same row imported twice, the second time with a new price.
            VMItem imported = null;
            foreach (string price in new[] { "3", "4" })
                Assert.Equal(enReturnCode.Success, pos.ImportItem(new CImportItemViewModel { ItemCode = "NB1", ItemName = "Notebook", ItemPurchasePrice = "2", ItemPurchaseDiscountPercent = "0",
                    ItemPurchaseTaxPercent = "0", ItemPurchaseQuantitySize = "1", ItemSellingPrice = price, SupplierAccountNumber = "SUP9" }, ref imported));
            VMItem notebook = null;
            Assert.Equal(enReturnCode.Success, pos.GetItem(imported.ItemIdPK, ref notebook));
            Assert.Equal(4m, notebook.SellingPricePerUnit);
        }

        [Fact]
        public void ASubCategoryIsSwitchedOffUnderItsOwnName()
        {
            ILinkedPOS pos = App.Value;
            // Lists > Item sub-categories: Add, then Edit with the name left as it is and the status changed.
            var pens = new VMItemSubCategories { Action = enAction.Add, SubCategoryName = "Gel pens", StatusIdFK = 1 };
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateItemSubCategory(pens));
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateItemSubCategory(new VMItemSubCategories { Action = enAction.Update, SubCategoryIdPK = pens.SubCategoryIdPK, SubCategoryName = "Gel pens", StatusIdFK = 2 }));
        }

        [Fact]
        public void AStockRangeAndANameFilterPageOnlyTheItemsThatPassBoth()
        {
            ILinkedPOS pos = App.Value;
            foreach (string fruit in new[] { "Fig", "Date", "Lime" })
                SalesJobTests.StockedItem(pos, fruit, 1, 5);
            Assert.Equal(enReturnCode.Success, pos.UpdateInStockQuantity());

            // The simple inventory grid, one row a page, searched for stock 1 to 10 and the name Lime.
            var inRange = new CDFilter { FieldName = "StockAvailable", ContentType = enContentType.NumberWithDecimal, CLRDataType = typeof(decimal).ToString(), Operator = "Between" };
            inRange.Values.Add("1");
            inRange.Values.Add("10");
            var byName = new CDFilter { FieldName = "ItemName", ContentType = enContentType.Text, CLRDataType = typeof(string).ToString(), Operator = "EqualTo" };
            byName.Values.Add("Lime");
            var page = new List<VMItem>();
            int pages = 0;
            Assert.Equal(enReturnCode.Success, pos.GetItemsStockList(pos.CurrentUser.Offices, ref page, new List<CDFilter> { inRange, byName }, 1, 1, false, ref pages));
            Assert.Equal(1, pages);
            Assert.Equal(5m, Assert.Single(page, i => i.ItemName == "Lime").StockAvailable);
            // Stock 100 to 200 and the name Lime: nothing passes both.
            inRange.Values[0] = "100";
            inRange.Values[1] = "200";
            Assert.Equal(enReturnCode.Success, pos.GetItemsStockList(pos.CurrentUser.Offices, ref page, new List<CDFilter> { inRange, byName }, 1, 1, false, ref pages));
            Assert.Empty(page);
        }

        [Fact]
        public void AStockItemFoundByItsAlternateCodeIsNoNonStockItemButIsListedWithItemsAndServices()
        {
            ILinkedPOS pos = App.Value;
            // ItemEditorEx's save of a stock item with an alternate code.
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateItem(new VMItem { Action = enAction.Add, ItemName = "Quill", ItemCode = "Quill", StatusIdFK = 1, SellingPricePerUnit = 3, ItemCodes = { new VMItemCode { ItemCode = "QL7" } } }));
            // ItemsNonStockListControl's grid searched by that code.
            var byCode = new CDFilter { FieldName = "ItemCode", ContentType = enContentType.Text, CLRDataType = typeof(string).ToString(), Operator = "Contains" };
            byCode.Values.Add("QL7");
            DataTable nonStock = null;
            Assert.Equal(enReturnCode.Success, pos.GetItemsNonStockList(pos.CurrentUser.Offices, ref nonStock, new List<CDFilter> { byCode }, false));
            Assert.Empty(nonStock.Select("ItemName = 'Quill'"));
            // The list of active items and services.
            var items = new List<VMItem>();
            int pages = 0;
            Assert.Equal(enReturnCode.Success, pos.GetActiveItemsNonStockServicesList(pos.CurrentUser.Offices, ref items, null, 1, 100, false, ref pages));
            Assert.Contains(items, i => i.ItemName == "Quill");
        }

        // Stock returns (ItemStockReturnDialog at the branch, ItemStockReturnDialogEx from branches): one
        // user may only receive (73), another only approve (74); each opens a return at a step the
        // user may not take, then the receiver receives one.
        [Fact]
        public void AStockReturnOffersOnlyTheStepsTheUserMayTake()
        {
            ILinkedPOS pos = App.Value;
            VMCurrentUser admin = pos.CurrentUser;
            Func<int, VMCurrentUser> holding = permission =>
            {
                var role = new VMUserRoles { RoleName = "Returns " + permission, Action = enAction.Add, RolePermissions = new List<int> { permission } };
                Assert.Equal(enReturnCode.Success, pos.SaveUpdateUserRole(role));
                var user = new VMCurrentUser { UserId = admin.UserId, FullName = "Clerk", CurrentOfficeName = "Branch" };
                user.Roles.Add(role.RoleIdPK);
                return user;
            };
            Func<VMCurrentUser, int, bool, string, bool> opened = (user, status, atBranch, button) =>
            {
                var ret = new VMItemStockReturns { Action = enAction.Add, ItemStockReturnIdPK = Guid.NewGuid().ToString(), ReturnReferenceNumber = "RET-" + status,
                    ItemStockReturnStatusIdFK = status, HeadOfficeStockRetrnStatusIdFK = status };
                pos.SetAutnenticatedUser(user);
                try
                {
                    Assert.Equal(enReturnCode.Success, pos.SaveUpdateStockReturn(ret));
                    using (System.Windows.Forms.Form dialog = atBranch ? (System.Windows.Forms.Form)new ElteRio.LinkedPOS.ItemStockReturnDialog { ObjectMode = enObjectMode.Edit, ItemStockReturn = ret }
                        : new ElteRio.LinkedPOS.ItemStockReturnDialogEx { ItemStockReturn = ret })
                    {
                        dialog.Show();
                        if (button == "Received")
                        {
                            ((System.Windows.Forms.Button)dialog.Controls.Find("btnReceiveStockReturn", true)[0]).PerformClick();
                            button = "btnApproveStockReturn";
                        }
                        return dialog.Controls.Find(button, true)[0].Enabled;
                    }
                }
                finally { pos.SetAutnenticatedUser(admin); }
            };
            VMCurrentUser receiver = holding(73), approver = holding(74);
            Assert.False(opened(approver, 1, false, "btnReceiveStockReturn"));
            Assert.False(opened(receiver, 5, false, "btnApproveStockReturn"));
            Assert.True(opened(receiver, 1, false, "btnReceiveStockReturn"));
            Assert.False(opened(receiver, 1, false, "Received"));
            // At the branch: verifying needs 127, approving a verified return 74.
            Assert.False(opened(approver, 1, true, "btnVerifyStockReturn"));
            Assert.False(opened(receiver, 2, true, "btnApproveStockReturn"));
        }

        // ItemStockReturnDialog: 2 brooms picked for a new return, with three batches of 5 each;
        // the oldest batch covers them, so the return holds one line of 2.
        [Fact]
        public void AReturnCoveredByItsOldestBatchHoldsOneLine()
        {
            ILinkedPOS pos = App.Value;
            VMItem broom = SalesJobTests.StockedItem(pos, "Broom", 2, 5);
            for (int i = 0; i < 2; i++)
                Assert.Equal(enReturnCode.Success, pos.ImportStock(new List<VMItem> { broom }, new VMPaymentInfo { PaidToOrReceiptFromId = POSConstants.ACCOUNT_Owners_Capital.AccountIdPK, StartEndOfDayId = "" }));
            var picked = CValueIjector.InjectFrom<VMItem>(new VMItem(), broom);
            picked.Quantity = 2;
            using (var dialog = new ElteRio.LinkedPOS.ItemStockReturnDialog { ObjectMode = enObjectMode.ADD })
            {
                dialog.Show();
                typeof(ElteRio.LinkedPOS.ItemStockReturnDialog).GetMethod("MatchStockReturnBatches", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(dialog, new object[] { new List<VMItem> { picked } });
                Assert.Equal(2m, Assert.Single(dialog.ItemStockReturn.ItemStockReturnDetails).StockReturned);
            }
        }

        // The item picker's grid (ItemGridControl) at one item a page: the first page fills every
        // shown column, and the next page and a filter on the name column each fetch their own rows.
        [Fact]
        public void TheItemGridFetchesItsNextPageAndItsFilter()
        {
            ILinkedPOS pos = App.Value;
            foreach (var name in new[] { "Grid nib A", "Grid nib B" })
                Assert.Equal(enReturnCode.Success, pos.SaveUpdateItem(new VMItem { Action = enAction.Add, ItemName = name, ItemCode = name, StatusIdFK = 1, SellingPricePerUnit = 1 }));
            const System.Reflection.BindingFlags hidden = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            using (var control = new ElteRio.LinkedPOS.ItemGridControl())
            {
                var grid = (ElteRio.Windows.GridViewPaged)typeof(ElteRio.LinkedPOS.ItemGridControl).GetField("DGVItems", hidden).GetValue(control);
                grid._RecordsPerPage = 1;
                Func<string, object[], DataTable> fetch = (step, args) => { typeof(ElteRio.Windows.GridViewPaged).GetMethod(step, hidden).Invoke(grid, args); return (DataTable)args[args.Length - 1]; };
                DataTable page = fetch("OnLoadNeeded", new object[] { false, null });
                string first = (string)Assert.Single(page.Rows.Cast<DataRow>())["ItemName"];
                // Each shown column (code, name, buying price, status, office) reads a column of the page.
                Assert.All(grid._Columns.Where(c => c.Visible), c => Assert.True(page.Columns.Contains(c.DataPropertyName), c.DisplayName));
                // The next page button.
                typeof(ElteRio.Windows.GridViewPaged).GetField("m_CurrentPage", hidden).SetValue(grid, 2);
                typeof(ElteRio.Windows.GridViewPaged).GetField("m_KeepPage", hidden).SetValue(grid, true);
                Assert.NotEqual(first, Assert.Single(fetch("OnLoadNeeded", new object[] { false, null }).Rows.Cast<DataRow>())["ItemName"]);
                // "nib B" typed in the filter box of the NAME column.
                var byName = new ElteRio.Windows.CFilter { ColumnName = "ItemName", CLRDataType = typeof(string).ToString(), ContentType = ElteRio.Windows.enGridColumnContentType.Text, Operator = "Contains" };
                byName.Values.Add("nib B");
                Assert.Equal("Grid nib B", Assert.Single(fetch("OnFilterNeeded", new object[] { new List<ElteRio.Windows.CFilter> { byName }, false, null }).Rows.Cast<DataRow>())["ItemName"]);
            }
        }

        // The purchase screens' payment dialog (PaymentReceiptDialog): 40.00 of 100.00 entered in
        // cash, then debit card chosen; 60.00 is still owing.
        [Fact]
        public void APartPaymentSwitchedToDebitCardStillShowsWhatIsOwing()
        {
            SignedInApplication();
            using (var dialog = new ElteRio.LinkedPOS.PaymentReceiptDialog { SelectedPaymentMode = enPaymentMode.CashPayment })
            {
                dialog.PaymentInfo.DueAmount = 100;
                dialog.PaymentInfo.SettledAmount = 40;
                dialog.Show();
                ((ElteRio.Windows.ComboBoxInt32ValueField)dialog.Controls.Find("fldPaymentMode", true)[0])._SelectedValue = (int)enPaymentMode.DebitCardPayment;
                Assert.Equal(60m, ((ElteRio.Windows.NumericField)dialog.Controls.Find("fldBalanceAmount", true)[0])._Value);
            }
        }
    }
}
