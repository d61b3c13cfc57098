using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using ElteRio.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using Xunit;

namespace Tests
{
    [Collection("Database")]
    public class DbContextTests
    {
        /// <summary>
        /// Points the program at a new, empty SQLite file the way CAppConfig does: through the
        /// settings file beside the application config file.
        /// </summary>
        static void UseNewDbFile()
        {
            string path = Path.Combine(Path.GetTempPath(), "dbcontext-" + Guid.NewGuid().ToString("N") + ".db");
            File.WriteAllBytes(path, new byte[0]);
            File.WriteAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile + ".json",
                "{\"PrimaryDBMSType\":\"SQLite\",\"PrimaryDbName\":\"" + path.Replace("\\", "\\\\") + "\"}");
        }

        [Fact]
        public void FirstStartCreatesTheDatabaseThatValidationThenAccepts()
        {
            UseNewDbFile();
            using (CDbContext db = new CDbContext())
            {
                Assert.Equal(enReturnCode.E_DB_VALIDTAION, db.Validate());
                Assert.Equal(enReturnCode.Success, CLinkedPOSDbManager.CreateOrUpdateDbTables("UR"));
                Assert.Equal(enReturnCode.Success, db.Validate());

                List<LSTLanguages> languages = null;
                Assert.Equal(enReturnCode.Success, db.GetLanguagesList("UR", ref languages));
                Assert.Equal(new[] { "en:0", "ur:1" }, languages.ConvertAll(l => l.LanguageISO2 + ":" + l.IsDefault));
                List<LSTLanguageText> texts = null;
                Assert.Equal(enReturnCode.Success, db.GetLanguageText("EN", ref texts, -1, -1, "ACTIVE"));
                Assert.Equal("Active", Assert.Single(texts).LangText);

                // DbVersion is now current, so the next start leaves the database as it is.
                Assert.Equal(enReturnCode.Success, CLinkedPOSDbManager.CreateOrUpdateDbTables("UR"));
            }
        }

        [Fact]
        public void SavesUpdatesAndDeletesARowThroughTheContext()
        {
            UseNewDbFile();
            Assert.Equal(enReturnCode.Success, CLinkedPOSDbManager.CreateDbTables());
            using (CDbContext db = new CDbContext())
            {
                Assert.Equal(enReturnCode.Success, db.SaveUpdate(new LSTBanks { BankIdPK = 7, BankName = "Habib Bank" }));
                Assert.Equal(enReturnCode.Success, db.SaveUpdate(new LSTBanks { BankIdPK = 7, BankName = "HBL" }));

                LSTBanks bank = null;
                Assert.Equal(enReturnCode.Success, db.GetFirstOrDefault(ref bank, new { BankIdPK = 7 }));
                Assert.Equal("HBL", bank.BankName);

                Assert.Equal(enReturnCode.Success, db.SaveUpdate(bank, enEntityState.Deleted));
                Assert.Equal(enReturnCode.Success, db.GetFirstOrDefault(ref bank, new { BankIdPK = 7 }));
                Assert.Null(bank);
            }
        }

        [Fact]
        public void ADatabaseOfANewerVersionIsNotTouched()
        {
            UseNewDbFile();
            Assert.Equal(enReturnCode.Success, CLinkedPOSDbManager.CreateDbTables());
            using (CDbContext db = new CDbContext())
            {
                Assert.Equal(enReturnCode.Success, db.SaveUpdate(new Settings { SettingName = "DbVersion", SettingValue = "99.0.0.0" }));
                Assert.NotEqual(enReturnCode.Success, CLinkedPOSDbManager.CreateOrUpdateDbTables("EN"));

                List<LSTLanguages> languages = null;
                Assert.Equal(enReturnCode.Success, db.GetLanguagesList("EN", ref languages));
                Assert.Empty(languages);
            }
        }

        // The rule editors on a new database: the type, condition and frequency are picked from
        // the lists the editors fill, and each rule is saved as ItemDiscountRuleEditor and
        // DiscountCouponRuleEditor save it, then listed with its type's name.
        [Fact]
        public void ANewDatabaseOffersWhatTheRuleEditorsSaveAnItemDiscountAndACouponRule()
        {
            ILinkedPOS pos = InventoryJobTests.SignedInApplication();
            DataTable rules = null;
            var discount = new VMDiscountDefinitions { Action = enAction.Add, DiscountDefinitionName = "Ten off", DiscountTypeIdFK = pos.Cache.DiscountTypes.First(t => t.Txt == "Percent").Val,
                DiscountAmountOrPercent = 10, AppliesToIdFK = pos.Cache.AppliesToItems.First(a => a.Txt == "All").Val, StatusIdFK = 1, StartedAt = DateTime.Today, EndedAt = DateTime.Today.AddDays(30),
                OfficeIdFK = pos.CurrentUser.CurrentOffice, AutoApplyRetailOrders = 1, AutoApplyRestuTakeAwayOrders = 1, AutoApplyRestuDineInOrders = 1, AutoApplyRestuDeliveryOrders = 1 };
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateItemDiscountDefinition(discount, pos.CurrentUser.Offices));
            var discounts = new List<VMDiscountDefinitions>();
            Assert.Equal(enReturnCode.Success, pos.GetItemDiscountDefinitionList(pos.CurrentUser.Offices, ref discounts, null, ref rules, true));
            Assert.Equal("Percent", rules.Select("DiscountDefinitionName = 'Ten off'")[0]["DiscountTypeName"]);

            var coupon = new VMDiscountCouponDefinitions { Action = enAction.Add, DiscountCouponDefinitionName = "Five back", DiscountCouponTypeIdFK = pos.Cache.DiscountCouponTypes.First(t => t.Txt == "Fixed").Val,
                DiscountCouponAmountOrPercent = 5, AppliesToIdFK = (int)enAppliesTo.CONDITIONAL, ConditionIdFK = pos.Cache.InvoiceDiscountConditions.First(c => c.Txt == "If Invoice Amount Is Greater Than").Val,
                MaxLimit = 100, ApplyFrequencyIdFK = pos.Cache.DiscountCouponApplyFrequencies.First(f => f.Txt == "One Time").Val, StatusIdFK = 1, StartedDate = DateTime.Today, EndedDate = DateTime.Today.AddDays(30),
                OfficeIdFK = pos.CurrentUser.CurrentOffice };
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateDiscountCouponDefinition(coupon, pos.CurrentUser.Offices));
            var coupons = new List<VMDiscountCouponDefinitions>();
            Assert.Equal(enReturnCode.Success, pos.GetDiscountCouponDefinitionsList(pos.CurrentUser.Offices, ref coupons, null, ref rules, true));
            Assert.Equal("One Time", rules.Select("DiscountCouponDefinitionName = 'Five back'")[0]["ApplyFrequencyText"]);
            // DiscountCouponRulesControl's Edit reads the rule by the row's first column.
            VMDiscountCouponDefinitions edited = null;
            Assert.Equal(enReturnCode.Success, pos.GetDiscountCouponDefinition(Convert.ToInt32(rules.Select("DiscountCouponDefinitionName = 'Five back'")[0][0]), ref edited));
            Assert.Equal(5m, edited?.DiscountCouponAmountOrPercent);
        }

        // OrgRegionEditor's save: the region counter starts past the default region.
        [Fact]
        public void ASecondRegionIsSavedOnANewDatabase()
        {
            ILinkedPOS pos = InventoryJobTests.SignedInApplication();
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateRegion(new VMOrgRegions { Action = enAction.Add, RegionCode = "N", RegionName = "North" }));
            var regions = new List<VMOrgRegions>();
            Assert.Equal(enReturnCode.Success, pos.GetRegionsList(ref regions, null));
            Assert.Equal(2, regions.Count);
        }

        // A sale paid at the till is stored and listed with the number the sale order counter gives.
        [Fact]
        public void ASaleIsListedWithItsOrderNumberAndItsStatus()
        {
            ILinkedPOS pos = InventoryJobTests.SignedInApplication();
            VMItem pen = SalesJobTests.StockedItem(pos, "Pen", 2, 10);
            var order = new VMSaleOrder();
            order.SoldItems.Add(new VMSaleOrderItemSold { Item = pen, ItemIdFK = pen.ItemIdPK, ItemName = pen.ItemName, EditedPricePerUnit = 2, QuantitySold = 1 });
            Assert.Equal(enReturnCode.Success, pos.FinalizeSaleOrder(order));
            Assert.Equal(enReturnCode.Success, SalesJobTests.Pay(pos, order, POSConstants.ACCOUNT_Walk_In_Customer, 2));
            DataTable sales = null;
            int pages = 0;
            Assert.Equal(enReturnCode.Success, pos.GetRetailSaleOrdersList(pos.CurrentUser.Offices, null, 1, 100, false, ref pages, ref sales));
            DataRow sale = Assert.Single(sales.Select());
            Assert.Equal(1, Convert.ToInt32(sale["OrderNumber"]));
            Assert.Equal("Completed", sale["SaleOrderStatusName"]);
        }

        // A sold item with two pictures: the order's lines read with their images hold the line once.
        [Fact]
        public void ASaleLineIsReadOnceWithImagesWhenItsItemHasTwo()
        {
            ILinkedPOS pos = InventoryJobTests.SignedInApplication();
            VMItem pen = SalesJobTests.StockedItem(pos, "Pen", 2, 10);
            using (CDbContext db = new CDbContext())
                for (int i = 0; i < 2; i++)
                    Assert.Equal(enReturnCode.Success, db.SaveUpdate(new ItemImages { ItemImageIdPK = Guid.NewGuid().ToString(), ItemIdFK = pen.ItemIdPK, ItemImage = new byte[] { 1 }, ImageName = "150x114" }));
            var order = new VMSaleOrder();
            order.SoldItems.Add(new VMSaleOrderItemSold { Item = pen, ItemIdFK = pen.ItemIdPK, ItemName = pen.ItemName, EditedPricePerUnit = 2, QuantitySold = 1 });
            Assert.Equal(enReturnCode.Success, pos.FinalizeSaleOrder(order));
            Assert.Equal(enReturnCode.Success, SalesJobTests.Pay(pos, order, POSConstants.ACCOUNT_Walk_In_Customer, 2));
            var lines = new List<VMSaleOrderItem>();
            Assert.Equal(enReturnCode.Success, pos.GetSaleOrderItems(order.SaleOrderIdPK, true, ref lines));
            Assert.Single(lines);
        }

        // The settings file holds no text yet: the office is the default one.
        [Fact]
        public void TheOfficeOfABlankSettingsFileIsTheDefaultOffice()
        {
            File.WriteAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile + ".json", "");
            Assert.Equal(POSConstants.DefaultOffice.OfficeIdPK, CDbContext.OfficeId);
        }

        // A setting stored for the second office is read back when that office asks for it.
        [Fact]
        public void ASettingStoredForTheSecondOfficeIsReadForThatOffice()
        {
            UseNewDbFile();
            Assert.Equal(enReturnCode.Success, CLinkedPOSDbManager.CreateDbTables());
            using (CDbContext db = new CDbContext())
            {
                Assert.Equal(enReturnCode.Success, db.SaveUpdate(new Settings { SettingName = "InvoiceFooter", SettingValue = "Thank you", OfficeIdFK = 2 }));
                Settings setting = null;
                Assert.Equal(enReturnCode.Success, db.GetSettings(null, "InvoiceFooter", 2, ref setting));
                Assert.Equal("Thank you", setting?.SettingValue);
            }
        }

        // A sale's posting reads the earned coupon counter inside its transaction, then counts on
        // from it: the read gives the stored value.
        [Fact]
        public void TheCouponCounterReadInsideASalesTransactionIsTheStoredValue()
        {
            UseNewDbFile();
            Assert.Equal(enReturnCode.Success, CLinkedPOSDbManager.CreateDbTables());
            int counter = (int)ElteRio.LinkedPOS.AppContext.enCounter.DiscountCouponEarned, value = -1;
            using (CDbContext db = new CDbContext())
            {
                Assert.Equal(enReturnCode.Success, db.SaveUpdate(new Counters { COL1 = counter, COL2 = 41 }));
                Assert.Equal(enReturnCode.Success, db.OpenTransactionDbContext());
                Assert.Equal(enReturnCode.OK, db.GetNextCounterInTransaction(counter, ref value));
                db.CloseTransactionDbContext();
            }
            Assert.Equal(41, value);
        }

        // The index run the first start makes once the tables exist reports that it ran.
        [Fact]
        public void TheIndexRunOnANewDatabaseReportsSuccess()
        {
            UseNewDbFile();
            Assert.Equal(enReturnCode.Success, CLinkedPOSDbManager.CreateDbTables());
            Assert.Equal(enReturnCode.Success, CLinkedPOSDbManager.CreateOrUpdateIndexes(CDbContext.PrimaryDbSettings));
        }

        // 3 soaps left at the first office and 50 at the second, with a reorder level of 10: the
        // first office's low-stock check (CInventoryMonitoringEngine) lists the soap.
        [Fact]
        public void AnItemLowAtOneOfficeIsUnderStockThereThoughAnotherOfficeHasPlenty()
        {
            UseNewDbFile();
            Assert.Equal(enReturnCode.Success, CLinkedPOSDbManager.CreateDbTables());
            using (CDbContext db = new CDbContext())
            {
                string soap = Guid.NewGuid().ToString();
                Assert.Equal(enReturnCode.Success, db.SaveUpdate(new Items { ItemIdPK = soap, ItemCode = "SOAP", ItemName = "Soap", ReOrderLevel = 10 }));
                Assert.Equal(enReturnCode.Success, db.SaveUpdate(new ItemStock { ItemStockIdPK = Guid.NewGuid().ToString(), ItemIdFK = soap, OfficeIdFK = 1, StockAvailable = 3 }));
                Assert.Equal(enReturnCode.Success, db.SaveUpdate(new ItemStock { ItemStockIdPK = Guid.NewGuid().ToString(), ItemIdFK = soap, OfficeIdFK = 2, StockAvailable = 50 }));
                DataTable under = null;
                Assert.Equal(enReturnCode.Success, db.ItemsUnderStock(1, ref under));
                Assert.Equal("Soap", Assert.Single(under.Select())["ItemName"]);
            }
        }

        // A backup while another program holds the database file open without sharing: the copy
        // fails, and listeners are told of the failure alone.
        [Fact]
        public void ABackupWhoseFileCannotBeCopiedIsReportedOnlyAsFailed()
        {
            UseNewDbFile();
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "backup-" + Guid.NewGuid().ToString("N"))).FullName;
            var codes = new List<enReturnCode>();
            var reported = new System.Threading.SemaphoreSlim(0);
            using (CDbContext db = new CDbContext())
            using (new FileStream(CDbContext.PrimaryDbSettings.DbName, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                db.OnDatabaseBackupCompleted += rc => { lock (codes) codes.Add(rc); reported.Release(); };
                Assert.Equal(enReturnCode.Success, db.BackupDatabase(new System.Collections.Hashtable { ["BackupDirectory"] = dir }));
                Assert.True(reported.Wait(30000));
                reported.Wait(2000);
            }
            Assert.Equal(enReturnCode.DatabaseBackupCopyingError, Assert.Single(codes));
        }

        // The shipped setting names the database |DataDirectory|LinkedPOS.db, a file in the program
        // folder; its backup is a copy of that file in the backup folder.
        [Fact]
        public void ABackupOfTheDatabaseInTheProgramFolderIsMade()
        {
            string name = "dbcontext-" + Guid.NewGuid().ToString("N") + ".db";
            File.WriteAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name), new byte[0]);
            File.WriteAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile + ".json",
                "{\"PrimaryDBMSType\":\"SQLite\",\"PrimaryDbName\":\"|DataDirectory|" + name + "\"}");
            Assert.Equal(enReturnCode.Success, CLinkedPOSDbManager.CreateDbTables());
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "backup-" + Guid.NewGuid().ToString("N"))).FullName;
            var codes = new List<enReturnCode>();
            var reported = new System.Threading.SemaphoreSlim(0);
            using (CDbContext db = new CDbContext())
            {
                db.OnDatabaseBackupCompleted += rc => { lock (codes) codes.Add(rc); reported.Release(); };
                Assert.Equal(enReturnCode.Success, db.BackupDatabase(new System.Collections.Hashtable { ["BackupDirectory"] = dir }));
                Assert.True(reported.Wait(30000));
            }
            long size = new FileInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name)).Length;
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name));
            Assert.Equal(enReturnCode.Success, Assert.Single(codes));
            Assert.Equal(size, new FileInfo(Assert.Single(Directory.GetFiles(dir))).Length);
        }
    }
}
