using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using ElteRio.Common;
using ElteRio.LinkedPOS;
using ElteRio.LinkedPOS.AppContext;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The business layer as the program reaches it: CClientContext.Current.LinkedPOS on a new
    /// SQLite file, created and upgraded by the application itself.
    /// </summary>
    [Collection("Database")]
    public class AppContextTests
    {
        internal static ILinkedPOS NewApplication()
        {
            string path = Path.Combine(Path.GetTempPath(), "appcontext-" + Guid.NewGuid().ToString("N") + ".db");
            File.WriteAllBytes(path, new byte[0]);
            File.WriteAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile + ".json",
                "{\"PrimaryDBMSType\":\"SQLite\",\"PrimaryDbName\":\"" + path.Replace("\\", "\\\\") + "\"}");
            ILinkedPOS pos = CClientContext.Current.LinkedPOS;
            Assert.Equal(enReturnCode.Success, pos.CreateOrUpgradeApplication("EN"));
            Assert.Equal(enReturnCode.Success, pos.ValidateLinkedPOS());
            Assert.Equal(enReturnCode.Success, pos.SetLanguage("EN"));
            return pos;
        }

        [Fact]
        public void AFreshApplicationIsCreatedValidatedAndSpeaksItsLanguage()
        {
            ILinkedPOS pos = NewApplication();
            Assert.Equal("EN", pos.CurrentLanguage.LanguageISO2, true);
            Assert.NotNull(pos.Cache);

            // The Express edition signs in by user id alone; the first start made "Admin".
            VMCurrentUser admin = null;
            Assert.Equal(enReturnCode.Success, pos.AuthenticateUser("Admin", null, new CAuthProperties { LoginAsExpress = true }, ref admin));
            Assert.True(admin.IsAuthenticated);
            Assert.Equal("Admin", admin.LoginId);
        }

        [Fact]
        public void ASavedSettingIsReadBackAndReplacedOnTheNextSave()
        {
            ILinkedPOS pos = NewApplication();
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateSetting(new VMSettings { SettingName = "ReceiptFooter", SettingValue = "Thank you" }));
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateSetting(new VMSettings { SettingName = "ReceiptFooter", SettingValue = "See you soon" }));

            VMSettings setting = null;
            Assert.Equal(enReturnCode.Success, pos.GetSettings("ReceiptFooter", ref setting));
            Assert.Equal("See you soon", setting.SettingValue);
        }

        // Settings not yet stored, saved for two offices as the options dialogs save them for the
        // user's offices, one at a time and as a list: each one row, keyed by name, holds its value.
        [Fact]
        public void NewSettingsSavedForTwoOfficesAreStored()
        {
            ILinkedPOS pos = InventoryJobTests.SignedInApplication();
            var offices = new List<int> { 1, 2 };
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateSetting(new VMSettings { SettingName = "ReceiptHeader", SettingValue = "Welcome" }, offices));
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateSetting(new List<VMSettings> { new VMSettings { SettingName = "ReceiptLine1", SettingValue = "Open 9-5" }, new VMSettings { SettingName = "ReceiptLine2", SettingValue = "Closed Sunday" } }, offices));

            foreach (var expected in new Dictionary<string, string> { { "ReceiptHeader", "Welcome" }, { "ReceiptLine1", "Open 9-5" }, { "ReceiptLine2", "Closed Sunday" } })
            {
                VMSettings setting = null;
                Assert.Equal(enReturnCode.Success, pos.GetSettings(expected.Key, ref setting));
                Assert.Equal(expected.Value, setting?.SettingValue);
            }
        }

        [Fact]
        public void ItemTaxRulesPriceEachLineOfAQuotation()
        {
            ILinkedPOS pos = NewApplication();
            // 10% on every item, and 2.00 a unit once a line holds 3 or more.
            pos.Cache.ItemSaleTaxDefinations.Add(new VMTaxDefinitions { TaxTypeIdFK = (int)enTaxType.PERCENT, AppliesToIdFK = (int)enAppliesTo.ALL, TaxAmountOrPercent = 10, EndedAt = DateTime.MaxValue });
            pos.Cache.ItemSaleTaxDefinations.Add(new VMTaxDefinitions { TaxTypeIdFK = (int)enTaxType.FIXED, AppliesToIdFK = (int)enAppliesTo.CONDITIONAL, ConditionIdFK = 6, MaxLimit = 3, TaxAmountOrPercent = 2, EndedAt = DateTime.MaxValue });
            try
            {
                var pen = new VMQuotationItemsQuoted { Item = new VMItem { ItemIdPK = "PEN" }, QuantityQuoted = 2, PriceTaxableAmount = 50 };
                var ink = new VMQuotationItemsQuoted { Item = new VMItem { ItemIdPK = "INK" }, QuantityQuoted = 4, PriceTaxableAmount = 25 };
                Assert.Equal(enReturnCode.Success, pos.ApplyQuotationItemTaxRules(pen));
                Assert.Equal(enReturnCode.Success, pos.ApplyQuotationItemTaxRules(ink));

                Assert.Equal(110.00m, pen.ItemTotal);                      // 2 x (50 + 5)
                Assert.Equal(118.00m, ink.ItemTotal);                      // 4 x (25 + 2.50 + 2)
                Assert.Equal(2, ink.AppliedTaxRuleList.Count);
                Assert.Equal(228.00m, pen.ItemTotal + ink.ItemTotal);
            }
            finally
            {
                pos.Cache.ItemSaleTaxDefinations.Clear();
            }
        }

        [Fact]
        public void APermissionIsRefusedToAUserWhoseRolesLackIt()
        {
            ILinkedPOS pos = NewApplication();
            // The User roles job: a new role holding permission 40, saved through the business layer.
            var role = new VMUserRoles { RoleName = "Manager", Action = enAction.Add, RolePermissions = new List<int> { 40 } };
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateUserRole(role));
            var cashier = new VMCurrentUser { UserId = 7 };
            cashier.Roles.Add(role.RoleIdPK + 1);
            var manager = new VMCurrentUser { UserId = 8 };
            manager.Roles.Add(role.RoleIdPK);

            Assert.Equal(enReturnCode.AuthenicatedButAccessDenied, pos.CheckAnyPermissions(cashier, 40));
            Assert.Equal(enReturnCode.Success, pos.CheckAnyPermissions(manager, 41, 40));
        }

        [Fact]
        public void TheAdministratorSignedInByProfileIdIsSystemAdminAndAMissingProfileIsNotFound()
        {
            ILinkedPOS pos = NewApplication();
            VMCurrentUser admin = null;
            Assert.Equal(enReturnCode.Success, pos.AuthenticateUser(POSConstants.DefaultUserProfile.ProfileIdPK, new CAuthProperties { LoginAsExpress = false }, ref admin));
            Assert.True(admin.IsSystemAdmin);

            // A profile id that is on no file gives no profile, as the users list expects.
            VMUserProfile missing = null;
            pos.GetUserProfile(9999, ref missing);
            Assert.Null(missing);
        }

        [Fact]
        public void AQuotationDiscountRuleCountsOnlyFromItsStartDate()
        {
            ILinkedPOS pos = NewApplication();
            // Two whole-bill deductions of 5.00 on every weekday: one began yesterday, one begins tomorrow.
            foreach (DateTime start in new[] { DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1) })
                pos.Cache.CustomerDiscountDefinations.Add(new VMDiscountDefinitions { DiscountTypeIdFK = (int)enDiscountType.FIXED, AppliesToIdFK = (int)enAppliesTo.ALL, DiscountAmountOrPercent = 5, StartedAt = start, EndedAt = DateTime.MaxValue,
                    SundayOn = true, MondayOn = true, TuesdayOn = true, WednesdayOn = true, ThursdayOn = true, FridayOn = true, SaturdayOn = true });
            try
            {
                var quotation = new VMQuotations { QuotationTaxableSubTotal = 100 };
                pos.ApplyQuotationCustomerDiscountRules(quotation);
                Assert.Single(quotation.AppliedCustomerDiscountRuleList);
                Assert.Equal(95.00m, quotation.QuotationTotal);
            }
            finally
            {
                pos.Cache.CustomerDiscountDefinations.Clear();
            }
        }

        [Fact]
        public void TheBranchSalesListFindsASaleRungUpOnTheSalesTerminal()
        {
            ILinkedPOS pos = InventoryJobTests.SignedInApplication();
            VMSaleOrderEx sale = SalesJobTests.CashSale(pos, SalesJobTests.StockedItem(pos, "Soap", 3, 5), 2);

            // Reports > Branches > Sales list for Head Office, today: the menu handler's filters.
            var date = new CFilter { CLRDataType = typeof(DateTime).ToString(), ColumnName = "CreatedDate", ContentType = enGridColumnContentType.DateTime, Operator = "Between" };
            date.Values.Add(DateTime.Today);
            date.Values.Add(DateTime.Today.AddDays(1).AddTicks(-1));
            var type = new CFilter { CLRDataType = typeof(int).ToString(), ColumnName = "OrderTypeIdFK", ContentType = enGridColumnContentType.Number, Operator = "EqualTo" };
            type.Values.Add(((int)enOrderType.SALE_ORDER).ToString());
            DataTable sales = null;
            Assert.Equal(enReturnCode.Success, pos.GetBranchRetailSalesData(new List<int> { POSConstants.DefaultOffice.OfficeIdPK }, new List<CFilter> { date, type }.Transform(), ref sales));
            Assert.Single(sales.Select("InvoiceNumber = '" + sale.InvoiceNumber + "'"));
        }

        // More than 100 non-stock items (ItemsNonStockListControl's saves): a cache load offers
        // each of them once in the item lookup's suggestions.
        [Fact]
        public void TheCacheLoadSuggestsEachOfManyNonStockItemsOnce()
        {
            ILinkedPOS pos = InventoryJobTests.SignedInApplication();
            for (int i = 0; i < 101; i++)
                Assert.Equal(enReturnCode.Success, pos.SaveUpdateItemNonStock(new VMItem { Action = enAction.Add, ItemName = "Service " + i, StatusIdFK = 1, UnitOfMeasureIdFK = 1 }));
            var cache = (CAppCache)Activator.CreateInstance(typeof(CAppCache), true);
            typeof(CAppCache).GetMethod("subLoadCacheData", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(cache, null);
            Assert.Single(cache.ItemAndNonStockItemLookupAutoCompleteDataSource.Cast<string>(), name => name == "Service 7");
        }

        // A property service saved with a tax lists that tax by the service id.
        [Fact]
        public void APropertyServiceSavedWithATaxListsThatTax()
        {
            ILinkedPOS pos = NewApplication();
            var laundry = new VMLSTPropertyServices { Action = enAction.Add, PropertyServiceName = "Laundry", ServiceCharges = 5 };
            laundry.PropertyServiceTaxes.Add(new VMPropertyServiceTaxes { TaxDefinitionIdFK = 3 });
            Assert.Equal(enReturnCode.Success, pos.SaveUpdatePropertyService(laundry));
            List<VMPropertyServiceTaxes> taxes = null;
            Assert.Equal(enReturnCode.Success, pos.GetPropertyServiceTaxesList(laundry.PropertyServiceIdPK, ref taxes));
            Assert.Equal(3, Assert.Single(taxes).TaxDefinitionIdFK);
        }

        // Property floor plan: a unit saved with a nightly charge, a tax and an amenity opens with all three.
        [Fact]
        public void APropertyUnitOpensWithItsSavedChargeTaxAndAmenity()
        {
            ILinkedPOS pos = NewApplication();
            var room = new VMPropertyDefinitions { PropertyDefinitionIdPK = -1, PropertyFloorId = 1, PropertyUnitId = 4, PropertyUnitName = "Room 4", MinGuestAllowed = 1, MaxGuestAllowed = 2, PropertyUnitStatusIdFK = 1 };
            room.PropertyUnitCharges.Add(new VMPropertyUnitCharges { Night = "1", Charges = 40 });
            room.PropertyUnitTaxes.Add(new VMPropertyUnitTaxes { TaxDefinitionIdFK = 3 });
            room.PropertyAmenities.Add(new VMPropertyAmenities { PropertyAmenityName = "Wifi" });
            Assert.Equal(enReturnCode.Success, pos.SaveUpdatePropertyUnit(new List<VMPropertyDefinitions> { room }));

            VMPropertyDefinitions opened = null;
            Assert.Equal(enReturnCode.Success, pos.GetPropertyUnit(1, 4, ref opened));
            Assert.Equal(40m, Assert.Single(opened.PropertyUnitCharges).Charges);
            List<VMPropertyUnitCharges> charges = null;
            List<VMPropertyUnitTaxes> taxes = null;
            List<VMPropertyAmenities> amenities = null;
            Assert.Equal(enReturnCode.Success, pos.GetPropertyUnitChargesList(room.PropertyDefinitionIdPK, ref charges));
            Assert.Equal(enReturnCode.Success, pos.GetPropertyUnitTaxesList(room.PropertyDefinitionIdPK, ref taxes));
            Assert.Equal(enReturnCode.Success, pos.GetPropertyAmenities(room.PropertyDefinitionIdPK, ref amenities));
            Assert.Equal(3, Assert.Single(taxes).TaxDefinitionIdFK);
            Assert.Equal("Wifi", Assert.Single(amenities).PropertyAmenityName);
        }

        [Fact]
        public void TheStockAuditsItemLookupListsTheStockItems()
        {
            ILinkedPOS pos = InventoryJobTests.SignedInApplication();
            SalesJobTests.StockedItem(pos, "Rice", 2, 8);
            SalesJobTests.StockedItem(pos, "Salt", 1, 6);

            // Purchases > Inventory audit, a new audit's add-items button: the lookup ItemStockAuditDialog opens.
            using (var lookup = new ItemLookupDialog { _AllowMultipleRowSection = true, _ItemType = enItemType.Both })
            {
                object[] args = { null, false, null };
                typeof(ItemLookupDialog).GetMethod("DGVItems__OnGridViewFilter", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lookup, args);
                DataTable items = (DataTable)args[2];
                Assert.Single(items.Select("ItemName = 'Rice'"));
                Assert.Single(items.Select("ItemName = 'Salt'"));
            }
        }
    }
}
