using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Reflection;
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CLinkedPOSDbManager
    {
        /// <summary>
        /// Outcomes of CreateOrUpdateDbTables, each the return code the caller receives.
        /// </summary>
        private enum enErrorCodes
        {
            Success = (int)enReturnCode.Success,
            DatabaseConnectionFailed = (int)enReturnCode.DBConnError,
            DatabaseCreationFailed = (int)enReturnCode.Failed,
            DowngradePrevention = (int)enReturnCode.ERR_INVALID_OPERATION_REQUEST,
        }

        /// <summary>
        /// Entry source of the language texts the program installs itself (LSTLanguageText
        /// EntrySourceId). Texts entered for list rows carry the POSConstants
        /// LANG_TEXT_ENTRY_SOURCE_ ids from 1 up; installed texts carry 0.
        /// </summary>
        private enum enLanguageSource : byte
        {
            System = 0,
        }

        private enum EDataSource
        {
            Local = (int)enLanguageSource.System,
        }

        private enum EntrySource
        {
            POS = (int)enLanguageSource.System,
        }

        private enum EAssignType
        {
            NoHistory = (int)enLanguageSource.System,
        }

        private static class CEnum
        {
            internal enum EntrySource
            {
                Setup = (int)enLanguageSource.System,
            }
        }

        /// <summary>
        /// Creates the tables of every table class in the database the settings name and adds no
        /// rows; used for a backup copy, whose rows are copied in afterwards. Anything other than a
        /// CDbSettings falls back to the primary database settings.
        /// </summary>
        public static enReturnCode CreateDbTables(object _DbSettings = null)
        {
            enReturnCode rc = (enReturnCode)enErrorCodes.Success;

            CDbSettings lDbSettings = (_DbSettings as CDbSettings) ?? CDbContext.PrimaryDbSettings;
            try
            {
                using (CDbClient dbClient = new CDbClient(lDbSettings))
                {
                    using (CDbSchemaManager Schema = new CDbSchemaManager(dbClient.Connection as DbConnection, (int)lDbSettings.DBMSType))
                    {
                        if (!Schema.CreateOrUpdateDbSchema(Assembly.GetExecutingAssembly().GetTypes()))
                        {
                            CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.ERR, CDbSchemaManager.LastError);
                            rc = (enReturnCode)enErrorCodes.DatabaseCreationFailed;
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                CLoggingHelper.INSTANCE.Write(Ex);
                rc = (enReturnCode)enErrorCodes.DatabaseCreationFailed;
            }
            return rc;
        }

        /// <summary>
        /// Runs once the tables stand. A new database (no DbVersion setting, or a blank one) gets the
        /// languages, the installed texts and the default organization, office, sales desk, roles
        /// and user; every database then gets DbVersion set to the version this code targets, so
        /// the next start finds it current. All rows go in one transaction; a failure throws and
        /// CreateOrUpdateDbTables reports DatabaseCreationFailed.
        /// </summary>
        private static void UpgradeDatabase(string _LanguageISO)
        {
            CDbSettings lDbSettings = CDbContext.PrimaryDbSettings;

            using (CTransactionalDbClient DbClient = new CTransactionalDbClient(lDbSettings))
            {
                Settings version = DbClient.QueryFirstOrDefaultEx<Settings>(new { SettingName = "DbVersion" });
                if (version == null || String.IsNullOrWhiteSpace(version.SettingValue))
                {
                    Dictionary<string, List<EntityBase>> LangTextCommands = new Dictionary<string, List<EntityBase>>
                    {
                        { EN, new List<EntityBase>() },
                        { UR, new List<EntityBase>() },
                    };

                    CreateCountriesLangText(LangTextCommands);
                    CreateEnumAndConstantsLangText(LangTextCommands);
                    CreateErrorLangText(LangTextCommands);
                    CreateExternalsLangText(LangTextCommands);
                    CreateHeadingsLangText(LangTextCommands);
                    CreateInformationLangText(LangTextCommands);
                    CreateQuestionLangText(LangTextCommands);
                    CreateReportsLangText(LangTextCommands);
                    CreateTextFieldsLangText(LangTextCommands);
                    CreateWarningLangText(LangTextCommands);
                    CreateActivityAudit(LangTextCommands);
                    SettingsCommands(LangTextCommands);

                    DbClient.Enqueue(CreateDefaultRows(_LanguageISO, LangTextCommands[EN]));
                    DbClient.Enqueue(LangTextCommands[EN]);
                    DbClient.Enqueue(LangTextCommands[UR]);
                }

                if (version == null)
                {
                    DbClient.Enqueue(new EntityAdd(new Settings { SettingName = "DbVersion", SettingValue = DBVersionCurrent.ToString(), OfficeIdFK = POSConstants.DefaultOffice.OfficeIdPK }));
                }
                else
                {
                    version.SettingValue = DBVersionCurrent.ToString();
                    DbClient.Enqueue(new EntityModify(version));
                }

                DbClient.SaveChanges();
            }
        }

        /// <summary>
        /// The rows a new database starts with, taken from POSConstants: the two languages (the
        /// one chosen at first start is the default), the status lists, the default organization,
        /// region, office, sales desk and restaurant department, the designations, the
        /// administrator role with its permissions and the default user, who signs in as Admin.
        /// List names are the English texts installed under the same text ids.
        /// </summary>
        private static List<EntityBase> CreateDefaultRows(string _LanguageISO, List<EntityBase> _ENTexts)
        {
            Dictionary<string, string> english = new Dictionary<string, string>();
            foreach (EntityBase text in _ENTexts)
            {
                LSTLanguageText langText = text.Entity as LSTLanguageText;
                english[langText.TextId] = langText.LangText;
            }

            DateTime now = DateTime.Now;
            List<EntityBase> rows = new List<EntityBase>();

            foreach (VMLSTLanguages lang in new[] { POSConstants.ENGLISH, POSConstants.URDU })
            {
                rows.Add(new EntityAdd(new LSTLanguages
                {
                    LanguageISO2 = lang.LanguageISO2,
                    LangName = lang.LangName,
                    LangTextId = lang.LangTextId,
                    RTL = lang.RTL,
                    IsDefault = (byte)(string.Compare(lang.LanguageISO2, _LanguageISO, true) == 0 ? 1 : 0)
                }));
            }

            // Text ids are the member names; ToString could give an alias instead.
            string[] userStatus = { nameof(enUserStatus.DISABLED), nameof(enUserStatus.ACTIVE), nameof(enUserStatus.LOCKED), nameof(enUserStatus.BLOCKED) };
            foreach (string status in userStatus)
            {
                int id = (int)Enum.Parse(typeof(enUserStatus), status);
                rows.Add(new EntityAdd(new UserStatus { UserStatusIdPK = id, UserStatusTextId = status, UserStatusName = english[status], DisplayOrder = id }));
            }
            foreach (string status in new[] { nameof(enAccountStatus.DISABLED), nameof(enAccountStatus.ACTIVE) })
            {
                int id = (int)Enum.Parse(typeof(enAccountStatus), status);
                rows.Add(new EntityAdd(new LSTStatus { StatusIdPK = id, StatusTextId = status, StatusName = english[status] }));
                rows.Add(new EntityAdd(new AccountStatus { AccountStatusIdPK = id, AccountStatusTextId = status, AccountStatusName = english[status] }));
            }
            foreach (string status in new[] { nameof(enOrgOfficeSaleDeskStatus.DISABLED), nameof(enOrgOfficeSaleDeskStatus.ACTIVE), nameof(enOrgOfficeSaleDeskStatus.BLOCKED) })
            {
                int id = (int)Enum.Parse(typeof(enOrgOfficeSaleDeskStatus), status);
                rows.Add(new EntityAdd(new OrgOfficeSaleDeskStatus { OrgOfficeSaleDeskStatusIdPK = id, OrgOfficeSaleDeskStatusTextId = status, OrgOfficeSaleDeskStatusName = english[status] }));
            }

            // The payment modes by their enPaymentMode id: the till names a paid order by
            // PaymentTypes[mode] (0 none, 7 partial, 8 multiple and every tender).
            string[] paymentModes = { "None", "Cash", "Debit Card", "Credit Card", "Cheque", "Coupon", "Voucher", "Partial", "Multiple", "Mobile Money", "Cash Deposit In Bank", "Cash Withdrawn From Bank", "Online" };
            for (int id = 0; id < paymentModes.Length; id++)
            {
                rows.Add(new EntityAdd(new LSTPaymentModes { PaymentModeIdPK = id, PaymentModeTextId = paymentModes[id].Replace(" ", "").ToUpper(), PaymentModeName = paymentModes[id] }));
            }

            // The country list the address pickers read (LSTCountry): each region the framework
            // knows, by its two-letter ISO code, named by the installed country text where one stands.
            HashSet<string> countryIds = new HashSet<string>();
            foreach (System.Globalization.CultureInfo culture in System.Globalization.CultureInfo.GetCultures(System.Globalization.CultureTypes.SpecificCultures))
            {
                System.Globalization.RegionInfo regionInfo = new System.Globalization.RegionInfo(culture.Name);
                string textId = regionInfo.EnglishName.ToUpper().Replace(' ', '_');
                if (regionInfo.TwoLetterISORegionName.Length == 2 && char.IsLetter(regionInfo.TwoLetterISORegionName[0]) && countryIds.Add(regionInfo.TwoLetterISORegionName))
                {
                    rows.Add(new EntityAdd(new LSTCountry { CountryISOPK = regionInfo.TwoLetterISORegionName, CountryTextId = textId.Length > 50 ? textId.Substring(0, 50) : textId, CountryName = english.ContainsKey(textId) ? english[textId] : regionInfo.EnglishName, StatusIdFK = (int)enAccountStatus.ACTIVE }));
                }
            }

            // The genders the customer editor offers, by their enGender id.
            foreach (enGender gender in new[] { enGender.Female, enGender.Male })
            {
                rows.Add(new EntityAdd(new LSTGender { GenderIdPK = (int)gender, GenderTextId = gender.ToString().ToUpper(), GenderName = gender.ToString() }));
            }

            // The tax types the tax rule editor offers (LSTTaxTypes), by their enTaxType id.
            string[] taxTypeNames = { "Percent", "Fixed" };
            for (int id = (int)enTaxType.PERCENT; id <= (int)enTaxType.FIXED; id++)
            {
                rows.Add(new EntityAdd(new LSTTaxTypes { TaxTypeIdPK = id, TaxTypeTextId = taxTypeNames[id].ToUpper(), TaxTypeName = taxTypeNames[id], TaxType = id, StatusIdFK = (int)enAccountStatus.ACTIVE }));
            }

            // What a tax or discount rule applies to (LSTAppliesTo), by its enAppliesTo id: entity 1
            // is offered for items only, 2 for items and invoices (the rule editors' two lists).
            string[] appliesToNames = { "All", "Selected", "Conditional", "Advanced" };
            for (int id = (int)enAppliesTo.ALL; id <= (int)enAppliesTo.ADVANCED; id++)
            {
                rows.Add(new EntityAdd(new LSTAppliesTo { AppliesToIdPK = id, AppliesToTextId = appliesToNames[id].ToUpper(), AppliesToName = appliesToNames[id], AppliesToEntity = id == (int)enAppliesTo.ALL || id == (int)enAppliesTo.CONDITIONAL ? 2 : 1, StatusIdFK = (int)enAccountStatus.ACTIVE }));
            }

            // The discount types the discount rule editors offer (LSTDiscountTypes), by the
            // enDiscountType ids the discount code compares with.
            string[] discountTypeNames = { "Percent", "Fixed" };
            for (int id = (int)enDiscountType.PERCENT; id <= (int)enDiscountType.FIXED; id++)
            {
                rows.Add(new EntityAdd(new LSTDiscountTypes { DiscountTypeIdPK = id, DiscountTypeTextId = discountTypeNames[id].ToUpper(), DiscountTypeName = discountTypeNames[id], DiscountType = id, StatusIdFK = (int)enAccountStatus.ACTIVE }));
            }

            // The coupon types the coupon rule editor offers (LSTDiscountCouponTypes), by their
            // enDiscountCouponType id.
            string[] couponTypeNames = { "Fixed", "Percent" };
            for (int id = (int)enDiscountCouponType.FIXED; id <= (int)enDiscountCouponType.PERCENT; id++)
            {
                rows.Add(new EntityAdd(new LSTDiscountCouponTypes { DiscountCouponTypeIdPK = id, DiscountCouponTypeTextId = couponTypeNames[id].ToUpper(), DiscountCouponTypeName = couponTypeNames[id], DiscountCouponType = id, StatusIdFK = (int)enAccountStatus.ACTIVE }));
            }

            // The rule conditions (LSTConditions), by their enDiscountCondition id, each under the
            // list that offers it: the customer badges, the invoice and the item conditions.
            string[] conditionNames = { "If Customer Badge Is Silver", "If Customer Badge Is Gold", "If Customer Badge Is Platinum", "If Invoice Amount Is Greater Than",
                "If Invoice Items Quantity Is Greater Than", "If Item Total Price Is Greater Than", "If Item Quantity Is Greater Than", "If Customer Badge Is Emerald" };
            byte[] conditionEntities = { POSConstants.APPLIES_TO_CUSTOMER_CONDITION, POSConstants.APPLIES_TO_CUSTOMER_CONDITION, POSConstants.APPLIES_TO_CUSTOMER_CONDITION, POSConstants.APPLIES_TO_INVOICE_CONDITION,
                POSConstants.APPLIES_TO_INVOICE_CONDITION, POSConstants.APPLIES_TO_ITEM_CONDITION, POSConstants.APPLIES_TO_ITEM_CONDITION, POSConstants.APPLIES_TO_CUSTOMER_CONDITION };
            for (int id = (int)enDiscountCondition.IF_CUSTOMER_BADGE_IS_SILVER; id <= (int)enDiscountCondition.IF_CUSTOMER_BADGE_IS_EMERALD; id++)
            {
                rows.Add(new EntityAdd(new LSTConditions { ConditionIdPK = id, ConditionTextId = conditionNames[id].ToUpper().Replace(' ', '_'), ConditionName = conditionNames[id], AppliesToEntity = conditionEntities[id] }));
            }

            // How often a coupon rule or a discount rule applies, by its enApplyFrequency id.
            string[] applyFrequencyNames = { "Repeat", "One Time" };
            for (int id = (int)enApplyFrequency.REPEAT; id <= (int)enApplyFrequency.ONETIME; id++)
            {
                rows.Add(new EntityAdd(new DiscountCouponApplyFrequency { ApplyFrequencyIdPK = id, ApplyFrequencyTextId = applyFrequencyNames[id].ToUpper().Replace(' ', '_'), ApplyFrequencyName = applyFrequencyNames[id], StatusIdFK = (int)enAccountStatus.ACTIVE }));
                rows.Add(new EntityAdd(new DiscountDefnApplyFrequency { ApplyFrequencyIdPK = id, ApplyFrequencyTextId = applyFrequencyNames[id].ToUpper().Replace(' ', '_'), ApplyFrequencyName = applyFrequencyNames[id], StatusIdFK = (int)enAccountStatus.ACTIVE }));
            }

            // The item rule sets Business rules turns on and off, by the names the program
            // matches (CRulesetClothing, CRulesetGeneralStore); both start off.
            rows.Add(new EntityAdd(new Rulesets { Ruleset = "Clothing", IsEnabled = 0, DisplayOrder = 1 }));
            rows.Add(new EntityAdd(new Rulesets { Ruleset = "GeneralStore", IsEnabled = 0, DisplayOrder = 2 }));

            // The settings row of the text-message operator that SaveUpdateSMSSettings updates.
            rows.Add(new EntityAdd(new SMSSettings { OperatorName = "Telenor(PK)", UIClassName = "TelenorPKSMSSettings", RTClassName = "TelenorPKSMSNotification", DisplayOrder = 1 }));

            // The names the lists show for the stored order types, sources, statuses, stages and
            // attendance entries, by the id of each enum member.
            string[] orderTypeNames = { "Offline", "Online", "GRN", "PO for GRN" };
            for (int id = (int)enOrderType.OFFLINE; id <= (int)enOrderType.PO4GRN; id++)
            {
                rows.Add(new EntityAdd(new LSTOrderTypes { OrderTypeIdPK = id, OrderTypeTextId = orderTypeNames[id].ToUpper().Replace(' ', '_'), OrderTypeName = orderTypeNames[id] }));
            }
            string[] sourceTypeNames = { "Take Away", "Delivery", "Table Service", "Room Service" };
            for (int id = (int)enSaleOrderSourceType.TakeAway; id <= (int)enSaleOrderSourceType.RoomService; id++)
            {
                rows.Add(new EntityAdd(new SaleOrderSourceType { SaleOrderSourceTypeIdPK = id, SaleOrderSourceTypeTextId = sourceTypeNames[id].ToUpper().Replace(' ', '_'), SaleOrderSourceTypeName = sourceTypeNames[id], DisplayOrder = id }));
                rows.Add(new EntityAdd(new RestuOrderSourceType { OrderSourceTypeIdPK = id, OrderSourceTypeTextId = sourceTypeNames[id].ToUpper().Replace(' ', '_'), OrderSourceTypeName = sourceTypeNames[id], DisplayOrder = id }));
            }
            string[] saleOrderStatusNames = { "Open", "Completed", "Cancelled", "Layby Completed" };
            for (int id = (int)enSaleOrderStatus.OPEN; id <= (int)enSaleOrderStatus.LAYBYCOMPLETED; id++)
            {
                rows.Add(new EntityAdd(new SaleOrderStatus { SaleOrderStatusIdPK = id, SaleOrderStatusTextId = saleOrderStatusNames[id].ToUpper().Replace(' ', '_'), SaleOrderStatusName = saleOrderStatusNames[id] }));
            }
            string[] purchaseOrderStatusNames = { "None", "New", "Pending", "Processing", "Delivered", "Returned", "Rejected", "Accepted", "Completed", "Cancelled", "GRN Completed" };
            for (int id = (int)enPurchaseOrderStatus.NONE; id <= (int)enPurchaseOrderStatus.GRNCOMPLETED; id++)
            {
                rows.Add(new EntityAdd(new PurchaseOrderStatus { PurchaseOrderStatusIdPK = id, PurchaseOrderStatusTextId = purchaseOrderStatusNames[id].ToUpper().Replace(' ', '_'), PurchaseOrderStatusName = purchaseOrderStatusNames[id] }));
            }
            string[] restuOrderStageNames = { "Order", "Preparing", "Pickup", "Delivery", "Served", "Completed", "Prepared", "Cancelled", "Rejected", "Out Of Stock" };
            for (int id = (int)enRestuOrderStage.ORDER; id <= (int)enRestuOrderStage.OUT_OF_STOCK; id++)
            {
                rows.Add(new EntityAdd(new RestuOrderStage { RestuOrderStageIdPK = id, RestuOrderStageTextId = restuOrderStageNames[id].ToUpper().Replace(' ', '_'), RestuOrderStageName = restuOrderStageNames[id], DisplayOrder = id }));
            }
            string[] restuOrderStatusNames = { "Open", "Completed", "Cancelled" };
            for (int id = (int)enRestuOrderStatus.OPEN; id <= (int)enRestuOrderStatus.CANCELLED; id++)
            {
                rows.Add(new EntityAdd(new RestuOrderStatus { RestuOrderStatusIdPK = id, RestuOrderStatusTextId = restuOrderStatusNames[id].ToUpper().Replace(' ', '_'), RestuOrderStatusName = restuOrderStatusNames[id], DisplayOrder = id }));
            }
            string[] entryTypeNames = { "Clock In", "Clock Out", "Start Break", "End Break" };
            for (int id = (int)enTimeAndAttendanceEntryType.CLOCK_IN; id <= (int)enTimeAndAttendanceEntryType.END_BREAK; id++)
            {
                rows.Add(new EntityAdd(new UserTimeAndAttendanceEntryType { TimeAndAttEntryTypeIdPK = id, TimeAndAttEntryTypeTextId = entryTypeNames[id].ToUpper().Replace(' ', '_'), TimeAndAttEntryTypeName = entryTypeNames[id], DisplayOrder = id }));
            }
            // The lay-by screens show a lay-by's payment period and status by these names.
            string[] paymentPeriodTypeNames = { "Daily", "Weekly", "Biweekly", "Monthly", "Quarterly", "Half Yearly", "Yearly" };
            for (int id = (int)Common.enPaymentPeriodType.DAILY; id <= (int)Common.enPaymentPeriodType.YEARLY; id++)
            {
                rows.Add(new EntityAdd(new LSTPaymentPeriodTypes { PaymentPeriodTypeIdPK = id, PaymentPeriodTypeTextId = paymentPeriodTypeNames[id].ToUpper().Replace(' ', '_'), PaymentPeriodTypeName = paymentPeriodTypeNames[id] }));
            }
            string[] laybyStatusNames = { "Active", "Completed", "Cancelled", "Overdue" };
            for (int id = (int)enLaybyStatus.ACTIVE; id <= (int)enLaybyStatus.OVERDUE; id++)
            {
                rows.Add(new EntityAdd(new LSTLaybyStatus { LaybyStatusIdPK = id, LaybyStatusTextId = laybyStatusNames[id].ToUpper(), LaybyStatusName = laybyStatusNames[id] }));
            }

            // One row for each numbering counter (AppContext enCounter 1 to 20): GetNextCounter
            // advances only a row that stands, so invoices would all be number 0. The client
            // station (7), office (10) and region (11) counters start at the default sales desk,
            // office and region below, so the next id given is past theirs.
            for (int counter = 1; counter <= 20; counter++)
            {
                int start = counter == 7 ? POSConstants.DefaultSalesDesk.SalesDeskIdPK : counter == 10 ? POSConstants.DefaultOffice.OfficeIdPK : counter == 11 ? POSConstants.DefaultRegion.RegionIdPK : 0;
                rows.Add(new EntityAdd(new Counters { COL1 = counter, COL2 = start }));
            }

            // The chart of accounts: the main heads, sub heads and accounts POSConstants names, in
            // the sub heads and under the codes their constructors give them. Posting names these
            // accounts by id, and the financial statements find them by code and sub head.
            foreach (FieldInfo field in typeof(POSConstants).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                object value = field.GetValue(null);
                if (value is VMAccountingMainHead mainHead)
                {
                    rows.Add(new EntityAdd(new AccountingMainHeads { MainHeadIdPK = mainHead.MainHeadIdPK, MainHeadCode = mainHead.MainHeadCode, MainHeadTextId = mainHead.MainHeadTextId, MainHeadName = mainHead.MainHeadName }));
                }
                else if (value is VMAccountingSubHead subHead)
                {
                    rows.Add(new EntityAdd(new AccountingSubHeads { SubHeadIdPK = subHead.SubHeadIdPK, SubHeadCode = subHead.SubHeadCode, SubHeadTextId = subHead.SubHeadTextId, SubHeadName = subHead.SubHeadName, MainHeadIdFK = subHead.MainHeadIdFK }));
                }
                else if (value is VMAccounts account)
                {
                    rows.Add(new EntityAdd(new Accounts { AccountIdPK = account.AccountIdPK, AccountTypeIdFK = (int)enAccountType.SYSTEMACCOUNT, RegistrationNumber = long.Parse(account.AccountCode.Substring(account.AccountCode.LastIndexOf('.') + 1)), AccountCode = account.AccountCode,
                        AccountTextId = account.AccountTextId, AccountName = account.AccountName, SubHeadIdFK = account.SubHeadIdFK, MainHeadIdFK = account.MainHeadIdFK, OfficeIdFK = POSConstants.DefaultOffice.OfficeIdPK,
                        AccountStatusIdFK = account.AccountStatusIdFK, GenderIdFK = (int)enGender.Neutral, OpeningCR = 0.0M, OpeningDR = 0.0M, Comments = account.AccountName, EffectsBalanceSheet = account.EffectsBalanceSheet,
                        Visible = account.Visible, Editable = account.Editable, CreatedDate = now, RowVersion = 1 }));
                }
            }

            // The base currency the runtime settings start with, so the accounting options have one
            // to offer and save.
            rows.Add(new EntityAdd(new LSTCurrency { CurrencyISOPK = CRuntimeSettings.CurrencyISOCode, CurrencyTextId = CRuntimeSettings.CurrencyISOCode, CurrencyName = CRuntimeSettings.CurrencyName, CurrencySymbol = CRuntimeSettings.CurrencySymbol, StatusIdFK = (int)enAccountStatus.ACTIVE, DisplayOrder = 1 }));

            int active = (int)enAccountStatus.ACTIVE;
            IntegrationKit.Organizations org = POSConstants.DefaultOrganization;
            rows.Add(new EntityAdd(new Organizations { OrgIdPK = org.OrgIdPK, OrgLongNameTextId = org.OrgLongNameTextId, OrgLongName = org.OrgLongNameTextId, OrgShortNameTextId = org.OrgShortNameTextId, OrgShortName = org.OrgShortNameTextId, OrgRegnNum = org.OrgRegnNum, StatusIdFK = active, CreatedDate = now }));

            VMOrgRegions region = POSConstants.DefaultRegion;
            rows.Add(new EntityAdd(new OrgRegions { RegionIdPK = region.RegionIdPK, RegionCode = region.RegionCode, RegionTextId = region.RegionTextId, RegionName = region.RegionName, OrgIdFK = org.OrgIdPK, StatusIdFK = active, CreatedDate = now }));

            VMOrgOffices office = POSConstants.DefaultOffice;
            rows.Add(new EntityAdd(new OrgOffices { OfficeIdPK = office.OfficeIdPK, OfficeCode = office.OfficeCode, OfficeTextId = office.OfficeTextId, OfficeName = office.OfficeName, OrgIdFK = org.OrgIdPK, RegionIdFK = region.RegionIdPK, StatusIdFK = active, CreatedDate = now }));

            VMOrgOfficeSalesDesks desk = POSConstants.DefaultSalesDesk;
            rows.Add(new EntityAdd(new OrgOfficeSalesDesks { SalesDeskIdPK = desk.SalesDeskIdPK, SystemName = desk.SystemName, SalesDeskTextId = desk.SalesDeskTextId, SalesDeskName = desk.SalesDeskName, OfficeIdFK = office.OfficeIdPK, OrgOfficeSaleDeskStatusIdFK = (int)enOrgOfficeSaleDeskStatus.ACTIVE, CreatedDate = now }));

            VMRestuDepartments department = POSConstants.DefaultRestaurantDepartment;
            rows.Add(new EntityAdd(new RestuDepartments { RestuDepartmentIdPK = department.RestuDepartmentIdPK, RestuDepartmentTextId = department.RestuDepartmentTextId, RestuDepartmentName = department.RestuDepartmentName, RestuDepartmentSettings = department.RestuDepartmentSettings, IsActive = 1 }));

            // Each default designation has its own id; a repeated id would keep the first one listed.
            HashSet<int> designationIds = new HashSet<int>();
            foreach (VMUserDesignations designation in new[] { POSConstants.DefaultUserDesignationCEO, POSConstants.DefaultUserDesignationGM, POSConstants.DefaultUserDesignationSupervisor,
                POSConstants.DefaultUserDesignationAccountant, POSConstants.DefaultUserDesignationComputerOperator, POSConstants.DefaultUserDesignationCashier,
                POSConstants.DefaultUserDesignationDeliveryRider, POSConstants.DefaultUserDesignationWaiter })
            {
                if (designationIds.Add(designation.DesignationIdPK))
                {
                    rows.Add(new EntityAdd(new UserDesignations { DesignationIdPK = designation.DesignationIdPK, DesignationTextId = designation.DesignationTextId, DesignationName = designation.DesignationName, StatusIdFK = designation.StatusIdFK }));
                }
            }

            // The permissions the user role editor lists (UserPermissions): each one POSConstants
            // names, under the id the screens check and the administrator role below holds.
            foreach (FieldInfo field in typeof(POSConstants).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                if (field.GetValue(null) is VMUserPermissions permission)
                {
                    rows.Add(new EntityAdd(new UserPermissions { PermissionIdPK = permission.PermissionIdPK, PermissionTextId = permission.PermissionTextId, PermissionName = permission.PermissionName, PermissionGroupTextId = permission.PermissionGroupTextId, PermissionGroupName = permission.PermissionGroupName }));
                }
            }

            VMUserRoles role = POSConstants.DefaultUserRoleAdmin;
            rows.Add(new EntityAdd(new UserRoles { RoleIdPK = role.RoleIdPK, RoleTextId = role.RoleTextId, RoleName = role.RoleName, StatusIdFK = role.StatusIdFK }));
            foreach (int permission in role.RolePermissions)
            {
                rows.Add(new EntityAdd(new UserRolePermissons { RoleIdFK = role.RoleIdPK, PermissionIdFK = permission }));
            }
            // The screens ask for any of code 0 (PermissionType.SYSTEM_ADMINISTRATOR) and their own
            // PermissionType code; the list above counts from 1, so the administrator gets code 0.
            rows.Add(new EntityAdd(new UserRolePermissons { RoleIdFK = role.RoleIdPK, PermissionIdFK = PermissionType.SYSTEM_ADMINISTRATOR }));

            // The default user is active so that AuthenticateUser accepts it; it has no password
            // until one is set.
            VMUserProfile user = POSConstants.DefaultUserProfile;
            rows.Add(new EntityAdd(new UserProfile { ProfileIdPK = user.ProfileIdPK, ProfileGuid = Guid.NewGuid().ToString(), FullName = role.RoleTextId, SignInId = "Admin", DesignationIdFK = user.DesignationIdFK, UserStatusIdFK = (int)enUserStatus.ACTIVE, CreatedBy = user.CreatedBy, ModifiedBy = user.ModifiedBy, CreatedDate = now }));
            foreach (int roleId in user.Roles)
            {
                rows.Add(new EntityAdd(new UserProfileRoles { RoleIdFK = roleId, ProfileIdFK = user.ProfileIdPK }));
            }
            foreach (int officeId in user.Offices)
            {
                rows.Add(new EntityAdd(new UserOffices { OfficeIdFK = officeId, ProfileIdFK = user.ProfileIdPK }));
            }
            return rows;
        }
    }
}
