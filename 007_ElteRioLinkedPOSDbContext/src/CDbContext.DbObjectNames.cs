namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// The table and column names the data layer methods write into their SQL text, under the
    /// names those methods give them.
    /// </summary>
    public partial class CDbContext
    {
        private const string cbApprovedBy = "ApprovedBy";
        private const string cbAuditSequenceNumber = "AuditSequenceNumber";
        private const string cbCompletedBy = "CompletedBy";
        private const string cbCreatedBy = "CreatedBy";
        private const string cbCreatedDate = "CreatedDate";
        private const string cbItemsStockAuditStatusIdFK = "ItemsStockAuditStatusIdFK";
        private const string cbItemsStockAuditStatusIdPK = "ItemsStockAuditStatusIdPK";
        private const string cbItemsStockAuditStatusName = "ItemsStockAuditStatusName";
        private const string cbVerifiedBy = "VerifiedBy";
        private const string cnAccountIdPK = "AccountIdPK";
        private const string cnAccountName = "AccountName";
        private const string cnAccountNumber = "AccountNumber";
        private const string cnApprovedByName = "ApprovedByName";
        private const string cnCommentOwnerGlobalUniqueId = "CommentOwnerGlobalUniqueId";
        private const string cnCompletedByName = "CompletedByName";
        private const string cnCreatedByName = "CreatedByName";
        private const string cnCreatedDate = "CreatedDate";
        private const string cnDeliveryOrderNumber = "DeliveryOrderNumber";
        private const string cnFullName = "FullName";
        private const string cnItemCode = "ItemCode";
        private const string cnItemIdFK = "ItemIdFK";
        private const string cnItemIdPK = "ItemIdPK";
        private const string cnItemsStockAuditStatusName = "ItemsStockAuditStatusName";
        private const string cnMarkAsRead = "MarkAsRead";
        private const string cnMatchingItemCode = "MatchingItemCode";
        private const string cnOrderByLicenseId = "OrderByLicenseId";
        private const string cnOrderDecisionId = "OrderDecisionId";
        private const string cnOrderDecisionIdPK = "OrderDecisionIdPK";
        private const string cnOrderDecisionName = "OrderDecisionName";
        private const string cnOrderGlobalUniqueId = "OrderGlobalUniqueId";
        private const string cnOrderStatusId = "OrderStatusId";
        private const string cnOrderStatusIdPK = "OrderStatusIdPK";
        private const string cnOrderStatusName = "OrderStatusName";
        private const string cnProfileIdPK = "ProfileIdPK";
        private const string cnPurchaseOrderIdPK = "PurchaseOrderIdPK";
        private const string cnPurchaseOrderNumber = "PurchaseOrderNumber";
        private const string cnPurchasedFromAccountIdFK = "PurchasedFromAccountIdFK";
        private const string cnReOrderLevel = "ReOrderLevel";
        private const string cnReferenceNumber = "ReferenceNumber";
        private const string cnRegistrationNumber = "RegistrationNumber";
        private const string cnStockAvailable = "StockAvailable";
        private const string cnStockReferenceNumber = "StockReferenceNumber";
        private const string cnStockSourceIdFK = "StockSourceIdFK";
        private const string cnStockSourceName = "StockSourceName";
        private const string cnVerifiedByName = "VerifiedByName";
        private const string tbItemsStockAudit = "ItemsStockAudit";
        private const string tbItemsStockAuditStatus = "ItemsStockAuditStatus";
        private const string tnAccounts = "Accounts";
        private const string tnItemStock = "ItemStock";
        private const string tnItems = "Items";
        private const string tnOrderComments = "OrderComments";
        private const string tnOrderItems = "OrderItems";
        private const string tnOrderRoutes = "OrderRoutes";
        private const string tnOrderStatus = "OrderStatus";
        private const string tnOrders = "Orders";
        private const string tnPurchaseOrders = "PurchaseOrders";
        private const string tnUserProfile = "UserProfile";

        private static class AccountingCurrencyDenominationCols
        {
            internal const string DenominationId = "DenominationId";
        }

        private static class AccountingStartEndOfDayCols
        {
            internal const string EndingCash = "EndingCash";
            internal const string SalesDeskIdFK = "SalesDeskIdFK";
            internal const string StartedByUserId = "StartedByUserId";
            internal const string StartedOn = "StartedOn";
        }

        private static class CAccount
        {
            internal const string FLD_NAME_AccountIdPK = "AccountIdPK";
            internal const string FLD_NAME_AccountName = "AccountName";
            internal const string FLD_NAME_AccountTypeIdFK = "AccountTypeIdFK";
            internal const string TABLE_NAME = "Accounts";
        }

        private static class CConstBase
        {
            internal const string _CFC_EqualTo = "EqualTo";
            internal const string _FN_AccountName = "AccountName";
            internal const string _FN_AccountNumber = "AccountNumber";
            internal const string _FN_AccountStatusIdFK = "AccountStatusIdFK";
            internal const string _FN_AccountStatusIdPK = "AccountStatusIdPK";
            internal const string _FN_AccountStatusName = "AccountStatusName";
            internal const string _FN_AccountTypeIdFK = "AccountTypeIdFK";
            internal const string _FN_AccountTypeIdPK = "AccountTypeIdPK";
            internal const string _FN_AccountTypeName = "AccountTypeName";
            internal const string _FN_BadgeIdFK = "BadgeIdFK";
            internal const string _FN_BadgeIdPK = "BadgeIdPK";
            internal const string _FN_BadgeName = "BadgeName";
            internal const string _FN_CountryISOFK = "CountryISOFK";
            internal const string _FN_CountryISOPK = "CountryISOPK";
            internal const string _FN_CountryName = "CountryName";
            internal const string _FN_DefaultImage = "DefaultImage";
            internal const string _FN_IdentityTypeIdFK = "IdentityTypeIdFK";
            internal const string _FN_IdentityTypeIdPK = "IdentityTypeIdPK";
            internal const string _FN_IdentityTypeName = "IdentityTypeName";
            internal const string _FN_LinkedAccountIdFK = "LinkedAccountIdFK";
            internal const string _FN_OfficeIdFK = "OfficeIdFK";
            internal const string _FN_OfficeIdPK = "OfficeIdPK";
            internal const string _FN_OfficeName = "OfficeName";
            internal const string _FN_Photograph = "Photograph";
            internal const string _FN_SubHeadIdFK = "SubHeadIdFK";
            internal const string _FN_Visible = "Visible";
            internal const string _TN_AccountStatus = "AccountStatus";
            internal const string _TN_AccountTypes = "AccountTypes";
            internal const string _TN_Accounts = "Accounts";
            internal const string _TN_LSTBadges = "LSTBadges";
            internal const string _TN_LSTCountry = "LSTCountry";
            internal const string _TN_LSTIdentityTypes = "LSTIdentityTypes";
            internal const string _TN_OrgOffices = "OrgOffices";
        }

        private static class CDbColNames
        {
            internal const string Accounts_AccountIdPK = "AccountIdPK";
            internal const string Accounts_AccountName = "AccountName";
            internal const string LSTOrderTypes_OrderTypeIdPK = "OrderTypeIdPK";
            internal const string LSTOrderTypes_OrderTypeName = "OrderTypeName";
            internal const string LSTPaymentModes_PaymentModeIdPK = "PaymentModeIdPK";
            internal const string LSTPaymentModes_PaymentModeName = "PaymentModeName";
            internal const string OrderDeliveryAddress_Mobile = "Mobile";
            internal const string OrderDeliveryAddress_OrderDeliveryAddressIdPK = "OrderDeliveryAddressIdPK";
            internal const string OrderDeliveryAddress_Phone = "Phone";
            internal const string OrderDeliveryDetails_DeliveredByFullName = "DeliveredByFullName";
            internal const string OrderDeliveryDetails_OrderDeliveryAddressIdFK = "OrderDeliveryAddressIdFK";
            internal const string OrderDeliveryDetails_OrderIdFK = "OrderIdFK";
            internal const string OrgOfficeSalesDesks_SalesDeskIdPK = "SalesDeskIdPK";
            internal const string OrgOfficeSalesDesks_SalesDeskName = "SalesDeskName";
            internal const string RestuDepartmentMenu_ItemIdFK = "ItemIdFK";
            internal const string RestuDepartmentMenu_RestuDepartmentIdFK = "RestuDepartmentIdFK";
            internal const string RestuMenuSubCategoryItems_IsActive = "IsActive";
            internal const string RestuMenuSubCategoryItems_ItemIdFK = "ItemIdFK";
            internal const string RestuMenuSubCategoryItems_MenuCategoryIdFK = "MenuCategoryIdFK";
            internal const string RestuMenuSubCategoryItems_MenuSubCategoryIdFK = "MenuSubCategoryIdFK";
            internal const string RestuMenuSubCategoryItems_OrderId = "OrderId";
            internal const string RestuMenu_IsActive = "IsActive";
            internal const string RestuMenu_ItemIdFK = "ItemIdFK";
            internal const string RestuMenu_MenuCategoryIdFK = "MenuCategoryIdFK";
            internal const string RestuMenu_MenuName = "MenuName";
            internal const string RestuMenu_OrderId = "OrderId";
            internal const string RestuOrderItems_ItemIdFK = "ItemIdFK";
            internal const string RestuOrderItems_RestuOrderIdFK = "RestuOrderIdFK";
            internal const string RestuOrderKOTItems_RestuOrderIdFK = "RestuOrderIdFK";
            internal const string RestuOrderSourceType_OrderSourceTypeIdPK = "OrderSourceTypeIdPK";
            internal const string RestuOrderSourceType_OrderSourceTypeName = "OrderSourceTypeName";
            internal const string RestuOrderStage_RestuOrderStageIdPK = "RestuOrderStageIdPK";
            internal const string RestuOrderStage_RestuOrderStageName = "RestuOrderStageName";
            internal const string RestuOrderStatusDepartmentWise_DepartmentalStatusIdFK = "DepartmentalStatusIdFK";
            internal const string RestuOrderStatusDepartmentWise_RestuOrderIdFK = "RestuOrderIdFK";
            internal const string RestuOrderStatusDepartmentWise_RestuOrderStatusIdFK = "RestuOrderStatusIdFK";
            internal const string RestuOrderStatus_RestuOrderStatusIdPK = "RestuOrderStatusIdPK";
            internal const string RestuOrderStatus_RestuOrderStatusName = "RestuOrderStatusName";
            internal const string RestuOrders_AccountIdFK = "AccountIdFK";
            internal const string RestuOrders_BusinessDay = "BusinessDay";
            internal const string RestuOrders_CreatedBy = "CreatedBy";
            internal const string RestuOrders_CreatedDate = "CreatedDate";
            internal const string RestuOrders_DeliveredByFullName = "DeliveredByFullName";
            internal const string RestuOrders_DeliveryCharges = "DeliveryCharges";
            internal const string RestuOrders_FloorId = "FloorId";
            internal const string RestuOrders_FloorName = "FloorName";
            internal const string RestuOrders_GrandDiscountAmount = "GrandDiscountAmount";
            internal const string RestuOrders_GrandSubTotal = "GrandSubTotal";
            internal const string RestuOrders_GrandTaxAmount = "GrandTaxAmount";
            internal const string RestuOrders_GrandTotal = "GrandTotal";
            internal const string RestuOrders_InvoiceNumber = "InvoiceNumber";
            internal const string RestuOrders_Mobile = "Mobile";
            internal const string RestuOrders_ModifiedBy = "ModifiedBy";
            internal const string RestuOrders_ModifiedDate = "ModifiedDate";
            internal const string RestuOrders_OrderNumber = "OrderNumber";
            internal const string RestuOrders_OrderSourceTypeIdFK = "OrderSourceTypeIdFK";
            internal const string RestuOrders_OrderTypeIdFK = "OrderTypeIdFK";
            internal const string RestuOrders_PaidSettled = "PaidSettled";
            internal const string RestuOrders_PaymentModeIdFK = "PaymentModeIdFK";
            internal const string RestuOrders_Phone = "Phone";
            internal const string RestuOrders_RestuOrderIdPK = "RestuOrderIdPK";
            internal const string RestuOrders_RestuOrderStageIdFK = "RestuOrderStageIdFK";
            internal const string RestuOrders_RestuOrderStatusIdFK = "RestuOrderStatusIdFK";
            internal const string RestuOrders_RestuOrderStatusIdPK = "RestuOrderStatusIdFK";
            internal const string RestuOrders_SalesDeskIdFK = "SalesDeskIdFK";
            internal const string RestuOrders_TableOrRoomId = "TableOrRoomId";
            internal const string RestuOrders_TableOrRoomName = "TableOrRoomName";
            internal const string RestuOrders_Tip = "Tip";
            internal const string RestuOrders_UnpaidUnsettled = "UnpaidUnsettled";
            internal const string RestuOrders__AccountName = "AccountName";
            internal const string RestuOrders__CompletedByName = "CompletedByName";
            internal const string RestuOrders__CreatedByName = "CreatedByName";
            internal const string RestuOrders__ModifiedByName = "ModifiedByName";
            internal const string RestuOrders__OrderSourceTypeName = "OrderSourceTypeName";
            internal const string RestuOrders__RestuOrderStageName = "RestuOrderStageName";
            internal const string RestuOrders__RestuOrderStatusName = "RestuOrderStatusName";
            internal const string RestuOrders__SalesDeskName = "SalesDeskName";
            internal const string RestuSystemMenuCategory_MenuCategoryIdPK = "MenuCategoryIdPK";
            internal const string RestuSystemMenu_ItemIdPK = "ItemIdPK";
            internal const string RestuSystemMenu_ItemName = "ItemName";
            internal const string UserProfile_FullName = "FullName";
            internal const string UserProfile_ProfileIdPK = "ProfileIdPK";
        }

        private static class CDbCommonColNames
        {
            internal const string TOTALRECORDS = "TotalRecords";
        }

        private static class CDbSchema
        {
            internal const string _LSTPaymentModes = "LSTPaymentModes";
            internal static class ItemCategories
            {
                internal const string _CategoryIdPk = "CategoryIdPK";
                internal const string _Table = "ItemCategories";
            }
            internal static class Items
            {
                internal const string _CategoryIdFk = "CategoryIdFK";
                internal const string _CreatedDate = "CreatedDate";
                internal const string _ItemIdPk = "ItemIdPK";
                internal const string _Table = "Items";
            }
            internal static class PaymentMode
            {
                internal const string _PaymentModeId = "PaymentModeIdPK";
                internal const string _PaymentModeName = "PaymentModeName";
            }
            internal static class RestuOrderItems
            {
                internal const string _ItemCode = "ItemCode";
                internal const string _ItemColor = "ItemColor";
                internal const string _ItemName = "ItemName";
                internal const string _ItemSize = "ItemSize";
                internal const string _ItemSubTotal = "ItemSubTotal";
                internal const string _ItemTaxableSubTotal = "ItemTaxableSubTotal";
                internal const string _ItemTotal = "ItemTotal";
                internal const string _ItemTotalDiscount = "ItemTotalDiscount";
                internal const string _ItemTotalTax = "ItemTotalTax";
                internal const string _PriceNetPerUnit = "PriceNetPerUnit";
                internal const string _QuantitySold = "QuantitySold";
                internal const string _RestuOrderIdFk = "RestuOrderIdFK";
                internal const string _Table = "RestuOrderItems";
            }
            internal static class RestuOrders
            {
                internal const string _CreatedDate = "CreatedDate";
                internal const string _GrandDiscountAmount = "GrandDiscountAmount";
                internal const string _GrandSubTotal = "GrandSubTotal";
                internal const string _GrandTaxAmount = "GrandTaxAmount";
                internal const string _GrandTaxableSubTotal = "GrandTaxableSubTotal";
                internal const string _GrandTotal = "GrandTotal";
                internal const string _InvoiceNumber = "InvoiceNumber";
                internal const string _OfficeIdFk = "OfficeIdFK";
                internal const string _PaymentModeIdFk = "PaymentModeIdFK";
                internal const string _PaymentModeName = "PaymentModeName";
                internal const string _RestuOrderId = "RestuOrderIdPK";
                internal const string _Table = "RestuOrders";
            }
            internal static class SaleOrderItems
            {
                internal const string _AverageCostDiscountPerUnit = "AverageCostDiscountPerUnit";
                internal const string _AverageCostPerUnit = "AverageCostPerUnit";
                internal const string _AverageCostTaxPerUnit = "AverageCostTaxPerUnit";
                internal const string _AverageCostTaxablePerUnit = "AverageCostTaxablePerUnit";
                internal const string _AverageItemTotalCost = "AverageItemTotalCost";
                internal const string _AverageItemTotalCostDiscount = "AverageItemTotalCostDiscount";
                internal const string _AverageItemTotalCostTax = "AverageItemTotalCostTax";
                internal const string _AverageItemTotalCostTaxable = "AverageItemTotalCostTaxable";
                internal const string _AverageItemTotalNetCost = "AverageItemTotalNetCost";
                internal const string _AverageNetCostPerUnit = "AverageNetCostPerUnit";
                internal const string _Comments = "Comments";
                internal const string _CommonSKU = "CommonSKU";
                internal const string _ConfiguredPricePerUnit = "ConfiguredPricePerUnit";
                internal const string _EditedPricePerUnit = "EditedPricePerUnit";
                internal const string _ExternalItemCode = "ExternalItemCode";
                internal const string _ForAgeGroup = "ForAgeGroup";
                internal const string _ForGenderGroup = "ForGenderGroup";
                internal const string _ForSeason = "ForSeason";
                internal const string _HasCustomizedDiscountRules = "HasCustomizedDiscountRules";
                internal const string _HasCustomizedOrderTaxRules = "HasCustomizedOrderTaxRules";
                internal const string _IsVariant = "IsVariant";
                internal const string _ItemCode = "ItemCode";
                internal const string _ItemColor = "ItemColor";
                internal const string _ItemDesign = "ItemDesign";
                internal const string _ItemFlavor = "ItemFlavor";
                internal const string _ItemFormula = "ItemFormula";
                internal const string _ItemIdFk = "ItemIdFK";
                internal const string _ItemIngredients = "ItemIngredients";
                internal const string _ItemName = "ItemName";
                internal const string _ItemPackaging = "ItemPackaging";
                internal const string _ItemRack = "ItemRack";
                internal const string _ItemSize = "ItemSize";
                internal const string _ItemSmell = "ItemSmell";
                internal const string _ItemSpecialSaleType = "ItemSpecialSaleType";
                internal const string _ItemSubTotal = "ItemSubTotal";
                internal const string _ItemTaste = "ItemTaste";
                internal const string _ItemTaxableSubTotal = "ItemTaxableSubTotal";
                internal const string _ItemTexture = "ItemTexture";
                internal const string _ItemTotal = "ItemTotal";
                internal const string _ItemTotalDiscount = "ItemTotalDiscount";
                internal const string _ItemTotalTax = "ItemTotalTax";
                internal const string _ItemWeight = "ItemWeight";
                internal const string _MyLangCultureISOFk = "MyLangCultureISOFK";
                internal const string _PriceDiscountAmount = "PriceDiscountAmount";
                internal const string _PriceNetPerUnit = "PriceNetPerUnit";
                internal const string _PricePerUnit = "PricePerUnit";
                internal const string _PricePerUnitDefaultOrModified = "PricePerUnitDefaultOrModified";
                internal const string _PriceTaxAmount = "PriceTaxAmount";
                internal const string _PriceTaxableAmount = "PriceTaxableAmount";
                internal const string _Property1 = "Property1";
                internal const string _Property2 = "Property2";
                internal const string _Property3 = "Property3";
                internal const string _Property4 = "Property4";
                internal const string _Property5 = "Property5";
                internal const string _Property6 = "Property6";
                internal const string _QualityGroup = "QualityGroup";
                internal const string _QuantitySold = "QuantitySold";
                internal const string _SKU = "SKU";
                internal const string _SaleOrderIdFk = "SaleOrderIdFK";
                internal const string _SaleOrderItemId = "SaleOrderItemIdPK";
                internal const string _SerialNumber = "SerialNumber";
                internal const string _SerialNumber1 = "SerialNumber1";
                internal const string _SerialNumber2 = "SerialNumber2";
                internal const string _SerialNumber3 = "SerialNumber3";
                internal const string _SupplierLangCultureISOFk = "SupplierLangCultureISOFK";
                internal const string _Table = "SaleOrderItems";
                internal const string _WeighingScaleBarCode = "WeighingScaleBarCode";
            }
            internal static class SaleOrders
            {
                internal const string _AccountCode = "AccountCode";
                internal const string _AccountName = "AccountName";
                internal const string _CreatedBy = "CreatedBy";
                internal const string _CreatedByName = "CreatedByName";
                internal const string _CreatedDate = "CreatedDate";
                internal const string _GrandDiscountAmount = "GrandDiscountAmount";
                internal const string _GrandSubTotal = "GrandSubTotal";
                internal const string _GrandTaxAmount = "GrandTaxAmount";
                internal const string _GrandTaxableSubTotal = "GrandTaxableSubTotal";
                internal const string _GrandTotal = "GrandTotal";
                internal const string _InvoiceNumber = "InvoiceNumber";
                internal const string _OfficeIdFk = "OfficeIdFK";
                internal const string _PaidSettled = "PaidSettled";
                internal const string _PaymentModeIdFk = "PaymentModeIdFK";
                internal const string _PaymentModeName = "PaymentModeName";
                internal const string _SaleOrderId = "SaleOrderIdPK";
                internal const string _SalesDeskName = "SalesDeskName";
                internal const string _Table = "SaleOrders";
                internal const string _UnpaidUnsettled = "UnpaidUnsettled";
            }
            internal static class SaleOrdersReturned
            {
                internal const string _AccountCode = "AccountCode";
                internal const string _AccountName = "AccountName";
                internal const string _CreatedDate = "CreatedDate";
                internal const string _GrandTotal = "GrandTotal";
                internal const string _InvoiceNumber = "InvoiceNumber";
                internal const string _OfficeIdFk = "OfficeIdFK";
                internal const string _PaidSettled = "PaidSettled";
                internal const string _PaymentModeIdFk = "PaymentModeIdFK";
                internal const string _PaymentModeName = "PaymentModeName";
                internal const string _SaleOrderId = "SaleOrderIdPK";
                internal const string _SalesDeskName = "SalesDeskName";
                internal const string _Table = "SaleOrdersReturned";
                internal const string _UnpaidUnsettled = "UnpaidUnsettled";
            }
        }

        private static class CDbStructure
        {
            internal static class Accounts
            {
                internal const string AccountIdPK = "AccountIdPK";
                internal const string AccountName = "AccountName";
                internal const string AccountNumber = "AccountNumber";
                internal const string Phone = "Phone";
                internal const string SubHeadIdFK = "SubHeadIdFK";
                internal const string TableName = "Accounts";
            }
            internal static class DiscountDefinitions
            {
                internal const string DiscountDefinitionIdPK = "DiscountDefinitionIdPK";
                internal const string DiscountEntityType = "DiscountEntityType";
                internal const string TableName = "DiscountDefinitions";
            }
            internal static class GiftVouchersSold
            {
                internal const string SaleOrderIdFK = "SaleOrderIdFK";
                internal const string TableName = "GiftVouchersSold";
            }
            internal static class Items
            {
                internal const string ItemCode = "ItemCode";
                internal const string ItemIdPK = "ItemIdPK";
                internal const string ItemName = "ItemName";
                internal const string TableName = "Items";
            }
            internal static class LSTLanguageText
            {
                internal const string LangText = "LangText";
                internal const string LangauageISO = "LangauageISO";
                internal const string TableName = "LSTLanguageText";
                internal const string TextId = "TextId";
            }
            internal static class LedgerGeneral
            {
                internal const string AccountIdFK = "AccountIdFK";
                internal const string CreatedDate = "CreatedDate";
                internal const string Credit = "Credit";
                internal const string Debit = "Debit";
                internal const string OfficeIdFK = "OfficeIdFK";
                internal const string TableName = "LedgerGeneral";
            }
            internal static class QuotationDiscounts
            {
                internal const string DiscountAmount = "DiscountAmount";
                internal const string DiscountDefinitionIdFK = "DiscountDefinitionIdFK";
                internal const string QuotationIdFK = "QuotationIdFK";
                internal const string TableName = "QuotationDiscounts";
            }
            internal static class QuotationItemDiscounts
            {
                internal const string DiscountAmount = "DiscountAmount";
                internal const string DiscountDefinitionIdFK = "DiscountDefinitionIdFK";
                internal const string QuotationIdFK = "QuotationIdFK";
                internal const string QuotationItemIdFK = "QuotationItemIdFK";
                internal const string TableName = "QuotationItemDiscounts";
            }
            internal static class QuotationItemTaxes
            {
                internal const string QuotationItemIdFK = "QuotationItemIdFK";
                internal const string TableName = "QuotationItemTaxes";
                internal const string TaxAmount = "TaxAmount";
                internal const string TaxDefinitionIdFK = "TaxDefinitionIdFK";
            }
            internal static class QuotationItems
            {
                internal const string ItemIdFK = "ItemIdFK";
                internal const string ItemTotal = "ItemTotal";
                internal const string QuotationIdFK = "QuotationIdFK";
                internal const string QuotationItemIdPK = "QuotationItemIdPK";
                internal const string TableName = "QuotationItems";
            }
            internal static class QuotationTaxes
            {
                internal const string QuotationIdFK = "QuotationIdFK";
                internal const string TableName = "QuotationTaxes";
                internal const string TaxAmount = "TaxAmount";
                internal const string TaxDefinitionIdFK = "TaxDefinitionIdFK";
            }
            internal static class Quotations
            {
                internal const string AccountIdFK = "AccountIdFK";
                internal const string QuotationIdPK = "QuotationIdPK";
                internal const string QuotationNumber = "QuotationNumber";
                internal const string TableName = "Quotations";
            }
            internal static class TaxDefinitions
            {
                internal const string TableName = "TaxDefinitions";
                internal const string TaxDefinitionIdPK = "TaxDefinitionIdPK";
                internal const string TaxEntityType = "TaxEntityType";
            }
        }

        private static class CDbTableNames
        {
            internal const string TableName_Accounts = "Accounts";
            internal const string TableName_LSTOrderTypes = "LSTOrderTypes";
            internal const string TableName_LSTPaymentModes = "LSTPaymentModes";
            internal const string TableName_OrderDeliveryAddress = "OrderDeliveryAddress";
            internal const string TableName_OrderDeliveryDetails = "OrderDeliveryDetails";
            internal const string TableName_OrgOfficeSalesDesks = "OrgOfficeSalesDesks";
            internal const string TableName_RestuDepartmentMenu = "RestuDepartmentMenu";
            internal const string TableName_RestuMenu = "RestuMenu";
            internal const string TableName_RestuMenuSubCategoryItems = "RestuMenuSubCategoryItems";
            internal const string TableName_RestuOrderItems = "RestuOrderItems";
            internal const string TableName_RestuOrderKOTItems = "RestuOrderKOTItems";
            internal const string TableName_RestuOrderSourceType = "RestuOrderSourceType";
            internal const string TableName_RestuOrderStage = "RestuOrderStage";
            internal const string TableName_RestuOrderStatus = "RestuOrderStatus";
            internal const string TableName_RestuOrderStatusDepartmentWise = "RestuOrderStatusDepartmentWise";
            internal const string TableName_RestuOrders = "RestuOrders";
            internal const string TableName_RestuSystemMenu = "Items";
            internal const string TableName_RestuSystemMenuCategory = "RestuMenuCategory";
            internal const string TableName_UserProfile = "UserProfile";
        }

        private static class CItemBrands
        {
            internal const string BrandIdPK = "BrandIdPK";
            internal const string BrandName = "BrandName";
            internal const string TableName = "ItemBrands";
        }

        private static class CItemCategories
        {
            internal const string CategoryCode = "CategoryCode";
            internal const string CategoryIdPK = "CategoryIdPK";
            internal const string CategoryName = "CategoryName";
            internal const string TableName = "ItemCategories";
        }

        private static class CItemDepartments
        {
            internal const string DepartmentCode = "DepartmentCode";
            internal const string DepartmentIdPK = "DepartmentIdPK";
            internal const string DepartmentName = "DepartmentName";
            internal const string TableName = "ItemDepartments";
        }

        private static class CItemManufacturers
        {
            internal const string ManufacturerIdPK = "ManufacturerIdPK";
            internal const string ManufacturerName = "ManufacturerName";
            internal const string TableName = "ItemManufacturers";
        }

        private static class CItemSections
        {
            internal const string SectionCode = "SectionCode";
            internal const string SectionIdPK = "SectionIdPK";
            internal const string SectionName = "SectionName";
            internal const string TableName = "ItemSections";
        }

        private static class CItemSubCategories
        {
            internal const string SubCategoryCode = "SubCategoryCode";
            internal const string SubCategoryIdPK = "SubCategoryIdPK";
            internal const string SubCategoryName = "SubCategoryName";
            internal const string TableName = "ItemSubCategories";
        }

        private static class CItems
        {
            internal const string BrandIdFK = "BrandIdFK";
            internal const string CategoryIdFK = "CategoryIdFK";
            internal const string DepartmentIdFK = "DepartmentIdFK";
            internal const string InternalItemCode = "InternalItemCode";
            internal const string InternationalItemCode = "InternationalItemCode";
            internal const string ItemCode = "ItemCode";
            internal const string ItemColor = "ItemColor";
            internal const string ItemDescription = "ItemDescription";
            internal const string ItemIdPK = "ItemIdPK";
            internal const string ItemName = "ItemName";
            internal const string ItemShortName = "ItemShortName";
            internal const string ItemSize = "ItemSize";
            internal const string ManufacturerIdFK = "ManufacturerIdFK";
            internal const string SectionIdFK = "SectionIdFK";
            internal const string StatusIdFK = "StatusIdFK";
            internal const string SubCategoryIdFK = "SubCategoryIdFK";
            internal const string TableName = "Items";
        }

        private static class CLedgerGeneral
        {
            internal const string AccountIdFK = "AccountIdFK";
            internal const string CreatedDate = "CreatedDate";
            internal const string Credit = "Credit";
            internal const string Debit = "Debit";
            internal const string EntryDescription = "EntryDescription";
            internal const string FLD_NAME_AccountIdFK = "AccountIdFK";
            internal const string FLD_NAME_CreatedDate = "CreatedDate";
            internal const string FLD_NAME_Credit = "Credit";
            internal const string FLD_NAME_Debit = "Debit";
            internal const string FLD_NAME_EntryDescription = "EntryDescription";
            internal const string FLD_NAME_LedgerIdPK = "LedgerIdPK";
            internal const string LedgerGeneralSourceSourceIdFK = "LedgerGeneralSourceSourceIdFK";
            internal const string TABLE_NAME = "LedgerGeneral";
            internal const string TableName = "LedgerGeneral";
        }

        private static class CN
        {
            internal const string Accounts = "Accounts";
            internal const string ItemBrands = "ItemBrands";
            internal const string ItemCategories = "ItemCategories";
            internal const string ItemManufacturers = "ItemManufacturers";
            internal const string ItemSubCategories = "ItemSubCategories";
            internal const string Items = "Items";
            internal const string LSTPaymentModes = "LSTPaymentModes";
            internal const string LedgerGeneral = "LedgerGeneral";
            internal const string OrgOfficeSalesDesks = "OrgOfficeSalesDesks";
            internal const string RestuDepartmentMenu = "RestuDepartmentMenu";
            internal const string RestuDepartments = "RestuDepartments";
            internal const string RestuMenu = "RestuMenu";
            internal const string RestuMenuCategory = "RestuMenuCategory";
            internal const string UserProfile = "UserProfile";
        }

        private static class CSaleOrderItems
        {
            internal const string ItemIdFK = "ItemIdFK";
            internal const string ItemSubTotal = "ItemSubTotal";
            internal const string ItemTaxableSubTotal = "ItemTaxableSubTotal";
            internal const string ItemTotal = "ItemTotal";
            internal const string ItemTotalDiscount = "ItemTotalDiscount";
            internal const string ItemTotalTax = "ItemTotalTax";
            internal const string QuantitySold = "QuantitySold";
            internal const string SaleOrderIdFK = "SaleOrderIdFK";
            internal const string TableName = "SaleOrderItems";
        }

        private static class CSaleOrders
        {
            internal const string CreatedBy = "CreatedBy";
            internal const string CreatedDate = "CreatedDate";
            internal const string InvoiceNumber = "InvoiceNumber";
            internal const string OfficeIdFK = "OfficeIdFK";
            internal const string SaleOrderIdPK = "SaleOrderIdPK";
            internal const string TableName = "SaleOrders";
        }

        private static class CSalesOrmDbConstants
        {
            internal static class TLAccounts
            {
                internal const string CNAccountIdPK = "AccountIdPK";
                internal const string CNAccountName = "AccountName";
                internal const string CNAccountNumber = "AccountNumber";
                internal const string CNPhone = "Phone";
                internal const string Name = "Accounts";
            }
            internal static class TLDiscountDefinitions
            {
                internal const string CNDiscountDefinitionIdPK = "DiscountDefinitionIdPK";
                internal const string CNDiscountEntityType = "DiscountEntityType";
                internal const string Name = "DiscountDefinitions";
            }
            internal static class TLItems
            {
                internal const string CNItemCode = "ItemCode";
                internal const string CNItemIdPK = "ItemIdPK";
                internal const string CNItemName = "ItemName";
                internal const string Name = "Items";
            }
            internal static class TLLedgerGeneral
            {
                internal const string CNAccountIdFK = "AccountIdFK";
                internal const string CNCreatedDate = "CreatedDate";
                internal const string CNCredit = "Credit";
                internal const string CNDebit = "Debit";
                internal const string CNEntryDescription = "EntryDescription";
                internal const string CNOfficeIdFK = "OfficeIdFK";
                internal const string Name = "LedgerGeneral";
            }
            internal static class TLOrgOffices
            {
                internal const string CNOfficeIdPK = "OfficeIdPK";
                internal const string CNOfficeName = "OfficeName";
                internal const string Name = "OrgOffices";
            }
            internal static class TLRestuOrders
            {
                internal const string CNAccountIdFK = "AccountIdFK";
                internal const string CNCreatedDate = "CreatedDate";
                internal const string Name = "RestuOrders";
            }
            internal static class TLSaleOrderDiscounts
            {
                internal const string CNDiscountAmount = "DiscountAmount";
                internal const string CNDiscountDefinitionIdFK = "DiscountDefinitionIdFK";
                internal const string CNSaleOrderIdFK = "SaleOrderIdFK";
                internal const string Name = "SaleOrderDiscounts";
            }
            internal static class TLSaleOrderItemDiscounts
            {
                internal const string CNDiscountAmount = "DiscountAmount";
                internal const string CNDiscountDefinitionIdFK = "DiscountDefinitionIdFK";
                internal const string CNItemIdFK = "ItemIdFK";
                internal const string CNSaleOrderIdFK = "SaleOrderIdFK";
                internal const string Name = "SaleOrderItemDiscounts";
            }
            internal static class TLSaleOrderItemTaxes
            {
                internal const string CNItemIdFK = "ItemIdFK";
                internal const string CNTaxAmount = "TaxAmount";
                internal const string CNTaxDefinitionIdFK = "TaxDefinitionIdFK";
                internal const string Name = "SaleOrderItemTaxes";
            }
            internal static class TLSaleOrderTaxes
            {
                internal const string CNSaleOrderIdFK = "SaleOrderIdFK";
                internal const string CNTaxAmount = "TaxAmount";
                internal const string CNTaxDefinitionIdFK = "TaxDefinitionIdFK";
                internal const string Name = "SaleOrderTaxes";
            }
            internal static class TLSalesOrderItems
            {
                internal const string CNItemIdFK = "ItemIdFK";
                internal const string CNItemTotal = "ItemTotal";
                internal const string CNPricePerUnit = "PricePerUnit";
                internal const string CNQuantitySold = "QuantitySold";
                internal const string CNSaleOrderIdFK = "SaleOrderIdFK";
                internal const string CNSaleOrderItemIdPK = "SaleOrderItemIdPK";
                internal const string Name = "SaleOrderItems";
            }
            internal static class TLSalesOrders
            {
                internal const string CNAccountIdFK = "AccountIdFK";
                internal const string CNCreatedBy = "CreatedBy";
                internal const string CNCreatedDate = "CreatedDate";
                internal const string CNInvoiceNumber = "InvoiceNumber";
                internal const string CNOfficeIdFK = "OfficeIdFK";
                internal const string CNOrderSubTotal = "OrderSubTotal";
                internal const string CNOrderTotal = "OrderTotal";
                internal const string CNOrderTypeIdFK = "OrderTypeIdFK";
                internal const string CNPaidSettled = "PaidSettled";
                internal const string CNPaymentModeIdFK = "PaymentModeIdFK";
                internal const string CNSaleOrderIdPK = "SaleOrderIdPK";
                internal const string CNSalesDeskIdFK = "SalesDeskIdFK";
                internal const string CNUnpaidUnsettled = "UnpaidUnsettled";
                internal const string Name = "SaleOrders";
            }
            internal static class TLSalesOrdersReturned
            {
                internal const string CNCreatedBy = "CreatedBy";
                internal const string CNCreatedDate = "CreatedDate";
                internal const string CNOfficeIdFK = "OfficeIdFK";
                internal const string CNSalesDeskIdFK = "SalesDeskIdFK";
                internal const string Name = "SaleOrdersReturned";
            }
            internal static class TLTaxDefinitions
            {
                internal const string CNTaxDefinitionIdPK = "TaxDefinitionIdPK";
                internal const string CNTaxEntityType = "TaxEntityType";
                internal const string Name = "TaxDefinitions";
            }
        }

        private static class CTablesInfo
        {
            internal static class Accounts
            {
                internal const string Name = "Accounts";
                internal static class Fields
                {
                    internal const string AccountIdPK = "AccountIdPK";
                    internal const string AccountName = "AccountName";
                }
            }
            internal static class LSTOrderTypes
            {
                internal const string Name = "LSTOrderTypes";
                internal static class Fields
                {
                    internal const string OrderTypeIdPK = "OrderTypeIdPK";
                    internal const string OrderTypeName = "OrderTypeName";
                }
            }
            internal static class OrderDecisions
            {
                internal const string Name = "OrderDecisions";
                internal static class Fields
                {
                    internal const string OrderDecisionIdPK = "OrderDecisionIdPK";
                    internal const string OrderDecisionName = "OrderDecisionName";
                }
            }
            internal static class OrderTransitionStatus
            {
                internal const string Name = "OrderTransitionStatus";
                internal static class Fields
                {
                    internal const string OrderTransitionStatusIdPK = "OrderTransitionStatusIdPK";
                    internal const string OrderTransitionStatusName = "OrderTransitionStatusName";
                }
            }
            internal static class Orders
            {
                internal const string Name = "Orders";
                internal static class Fields
                {
                    internal const string OfficeIdFK = "OfficeIdFK";
                    internal const string OrderByOfficeName = "OrderByOfficeName";
                    internal const string OrderCreatedOnDateTime = "OrderCreatedOnDateTime";
                    internal const string OrderDecisionId = "OrderDecisionId";
                    internal const string OrderStatusId = "OrderStatusId";
                    internal const string OrderStatusName = "OrderStatusName";
                    internal const string OrderType = "OrderType";
                }
            }
            internal static class OrgOffices
            {
                internal const string Name = "OrgOffices";
                internal static class Fields
                {
                    internal const string OfficeIdPK = "OfficeIdPK";
                    internal const string OfficeName = "OfficeName";
                }
            }
            internal static class PurchaseOrderStatus
            {
                internal const string Name = "PurchaseOrderStatus";
                internal static class Fields
                {
                    internal const string PurchaseOrderStatusIdPK = "PurchaseOrderStatusIdPK";
                    internal const string PurchaseOrderStatusName = "PurchaseOrderStatusName";
                }
            }
            internal static class PurchaseOrders
            {
                internal const string Name = "PurchaseOrders";
                internal static class Fields
                {
                    internal const string CreatedOnDateTime = "CreatedOnDateTime";
                    internal const string DeliveryOrderNumber = "DeliveryOrderNumber";
                    internal const string EntrySourceId = "EntrySourceId";
                    internal const string OfficeIdFK = "OfficeIdFK";
                    internal const string OrderTypeIdFK = "OrderTypeIdFK";
                    internal const string PurchaseOrderIdPK = "PurchaseOrderIdPK";
                    internal const string PurchaseOrderNumber = "PurchaseOrderNumber";
                    internal const string PurchaseOrderStatusIdFK = "PurchaseOrderStatusIdFK";
                    internal const string PurchasedFromAccountIdFK = "PurchasedFromAccountIdFK";
                    internal const string PurchasedFromAccountName = "PurchasedFromAccountName";
                }
            }
        }

        private static class CUserProfile
        {
            internal const string FullName = "FullName";
            internal const string ProfileIdPK = "ProfileIdPK";
            internal const string TableName = "UserProfile";
        }

        private static class Columns
        {
            internal const string AccountCode = "AccountCode";
            internal const string AccountIdFK = "AccountIdFK";
            internal const string AccountIdPK = "AccountIdPK";
            internal const string AccountName = "AccountName";
            internal const string AccountNumber = "AccountNumber";
            internal const string CategoryCode = "CategoryCode";
            internal const string CategoryIdFK = "CategoryIdFK";
            internal const string CategoryIdPK = "CategoryIdPK";
            internal const string CategoryName = "CategoryName";
            internal const string CreatedDate = "CreatedDate";
            internal const string CurrencyISOFK = "CurrencyISOFK";
            internal const string CurrencyName = "CurrencyName";
            internal const string CurrencySymbol = "CurrencySymbol";
            internal const string DepartmentCode = "DepartmentCode";
            internal const string DepartmentIdFK = "DepartmentIdFK";
            internal const string DepartmentIdPK = "DepartmentIdPK";
            internal const string DepartmentName = "DepartmentName";
            internal const string DisplayOrder = "DisplayOrder";
            internal const string SectionCode = "SectionCode";
            internal const string SectionIdFK = "SectionIdFK";
            internal const string SectionIdPK = "SectionIdPK";
            internal const string SectionName = "SectionName";
            internal const string StatusIdFK = "StatusIdFK";
            internal const string StatusIdPK = "StatusIdPK";
            internal const string SubCategoryCode = "SubCategoryCode";
            internal const string SubCategoryIdFK = "SubCategoryIdFK";
            internal const string SubCategoryIdPK = "SubCategoryIdPK";
            internal const string SubCategoryName = "SubCategoryName";
            internal const string UnitsAvailable = "UnitsAvailable";
        }

        private static class CommonCols
        {
            internal const string AccountIdFK = "AccountIdFK";
            internal const string AccountName = "AccountName";
            internal const string AccountNumber = "AccountNumber";
            internal const string ApprovedByUserName = "ApprovedByUserName";
            internal const string CreatedBy = "CreatedBy";
            internal const string CreatedByName = "CreatedByName";
            internal const string Credit = "Credit";
            internal const string Debit = "Debit";
            internal const string DisbursementByUserName = "DisbursementByUserName";
            internal const string FullName = "FullName";
            internal const string LedgerGeneralSourceTypeName = "LedgerGeneralSourceTypeName";
            internal const string ProfileIdFK = "ProfileIdFK";
            internal const string SalesDeskName = "SalesDeskName";
            internal const string StaffName = "StaffName";
            internal const string StaffNumber = "StaffNumber";
            internal const string StartEndOfDayId = "StartEndOfDayId";
            internal const string StartedByUserName = "StartedByUserName";
        }

        private static class DBNamingConvention
        {
            internal const string Items = "Items";
            internal const string OrderDecisions = "OrderDecisions";
            internal const string OrderItems = "OrderItems";
            internal const string OrderStatus = "OrderStatus";
            internal const string OrderTransitionStatus = "OrderTransitionStatus";
            internal const string Orders = "Orders";
            internal const string OrgOffices = "OrgOffices";
            internal const string PurchaseOrders = "PurchaseOrders";
        }

        private static class DbTables
        {
            internal const string AccountStatus = "AccountStatus";
            internal const string AccountTypes = "AccountTypes";
            internal const string Accounts = "Accounts";
            internal const string LSTBadges = "LSTBadges";
            internal const string LSTCountry = "LSTCountry";
            internal const string LSTLanguageText = "LSTLanguageText";
            internal const string LSTOfficeTypes = "LSTOfficeTypes";
            internal const string LSTStatus = "LSTStatus";
            internal const string OrgOfficeSaleDeskStatus = "OrgOfficeSaleDeskStatus";
            internal const string OrgOfficeSalesDesks = "OrgOfficeSalesDesks";
            internal const string OrgOffices = "OrgOffices";
            internal const string OrgRegions = "OrgRegions";
            internal const string UserProfile = "UserProfile";
        }

        private static class DiscountCouponApplyFrequencyPOCO
        {
            internal const string PrimaryKeyColumn = "ApplyFrequencyIdPK";
            internal static class DataMember
            {
                internal const string ApplyFrequencyName = "ApplyFrequencyName";
                internal const string ApplyFrequencyText = "ApplyFrequencyText";
            }
        }

        private static class DiscountCouponDefinitionsPOCO
        {
            internal const string PrimaryKeyColumn = "DiscountCouponDefinitionIdPK";
        }

        private static class DiscountCouponIssuedStatusPOCO
        {
            internal const string PrimaryKeyColumn = "DiscountCouponStatusIdPK";
            internal static class DataMember
            {
                internal const string DiscountCouponStatusName = "DiscountCouponStatusName";
            }
        }

        private static class DiscountCouponTypes
        {
            internal const string FN_DiscountCouponTypeIdPK = "DiscountCouponTypeIdPK";
            internal const string FN_DiscountCouponTypeName = "DiscountCouponTypeName";
            internal const string TABLE = "LSTDiscountCouponTypes";
        }

        private static class FieldAccounts
        {
            internal const string AccountIdPK = "AccountIdPK";
            internal const string AccountName = "AccountName";
        }

        private static class FieldLSTOrderType
        {
            internal const string OrderTypeIdPK = "OrderTypeIdPK";
            internal const string OrderTypeName = "OrderTypeName";
        }

        private static class FieldLSTPaymentMode
        {
            internal const string PaymentModeIdPK = "PaymentModeIdPK";
            internal const string PaymentModeName = "PaymentModeName";
        }

        private static class FieldOrgOffice
        {
            internal const string OfficeCode = "OfficeCode";
            internal const string OfficeIdPK = "OfficeIdPK";
            internal const string OfficeName = "OfficeName";
        }

        private static class FieldOrgOfficeSalesDesk
        {
            internal const string SalesDeskIdPK = "SalesDeskIdPK";
            internal const string SalesDeskName = "SalesDeskName";
        }

        private static class FieldSaleOrderSourceType
        {
            internal const string SaleOrderSourceTypeIdPK = "SaleOrderSourceTypeIdPK";
            internal const string SaleOrderSourceTypeName = "SaleOrderSourceTypeName";
        }

        private static class FieldSaleOrderStatus
        {
            internal const string SaleOrderStatusIdPK = "SaleOrderStatusIdPK";
            internal const string SaleOrderStatusName = "SaleOrderStatusName";
        }

        private static class FieldSaleOrders
        {
            internal const string AccountCode = "AccountCode";
            internal const string AccountName = "AccountName";
            internal const string AccountNumber = "AccountNumber";
            internal const string CreatedBy = "CreatedBy";
            internal const string CreatedByName = "CreatedByName";
            internal const string CreatedDate = "CreatedDate";
            internal const string DeliveryOrderNumber = "DeliveryOrderNumber";
            internal const string ExternalInvoiceNumber = "ExternalInvoiceNumber";
            internal const string GrandDiscountAmount = "GrandDiscountAmount";
            internal const string GrandSubTotal = "GrandSubTotal";
            internal const string GrandTaxAmount = "GrandTaxAmount";
            internal const string GrandTaxableSubTotal = "GrandTaxableSubTotal";
            internal const string GrandTotal = "GrandTotal";
            internal const string InvoiceNumber = "InvoiceNumber";
            internal const string OfficeCode = "OfficeCode";
            internal const string OfficeIdFK = "OfficeIdFK";
            internal const string OfficeName = "OfficeName";
            internal const string OrderNumber = "OrderNumber";
            internal const string OrderTypeIdFK = "OrderTypeIdFK";
            internal const string PaidSettled = "PaidSettled";
            internal const string PaymentModeIdFK = "PaymentModeIdFK";
            internal const string PaymentModeName = "PaymentModeName";
            internal const string SaleOrderIdPK = "SaleOrderIdPK";
            internal const string SaleOrderSourceTypeIdFK = "SaleOrderSourceTypeIdFK";
            internal const string SaleOrderStatusIdFK = "SaleOrderStatusIdFK";
            internal const string SalesDeskIdFK = "SalesDeskIdFK";
            internal const string SalesDeskName = "SalesDeskName";
            internal const string UnpaidUnsettled = "UnpaidUnsettled";
        }

        private static class FieldSalesInvoices
        {
            internal const string AccountIdFK = "AccountIdFK";
        }

        private static class FieldUserProfile
        {
            internal const string FullName = "FullName";
            internal const string ProfileIdPK = "ProfileIdPK";
        }

        private static class GiftVoucherTypes
        {
            internal const string FN_GiftVoucherTypeIdPK = "GiftVoucherTypeIdPK";
            internal const string FN_GiftVoucherTypeName = "GiftVoucherTypeName";
            internal const string TABLE = "LSTGiftVoucherTypes";
        }

        private static class ILSTStatus
        {
            internal const string StatusIdPK = "StatusIdPK";
            internal const string TableName = "LSTStatus";
        }

        private static class ILSTUnitOfMeasure
        {
            internal const string TableName = "LSTUnitOfMeasure";
            internal const string UnitOfMeasureIdPK = "UnitOfMeasureIdPK";
            internal const string UnitOfMeasureName = "UnitOfMeasureName";
        }

        private static class ITblAccounts
        {
            internal const string AccountIdPK = "AccountIdPK";
            internal const string AccountName = "AccountName";
            internal const string City = "City";
            internal const string Phone = "Phone";
            internal const string TableName = "Accounts";
        }

        private static class ITblItemBrands
        {
            internal const string BrandIdPK = "BrandIdPK";
            internal const string BrandName = "BrandName";
            internal const string TableName = "ItemBrands";
        }

        private static class ITblItemCategories
        {
            internal const string CategoryCode = "CategoryCode";
            internal const string CategoryIdPK = "CategoryIdPK";
            internal const string CategoryName = "CategoryName";
            internal const string TableName = "ItemCategories";
        }

        private static class ITblItemDepartments
        {
            internal const string DepartmentCode = "DepartmentCode";
            internal const string DepartmentIdPK = "DepartmentIdPK";
            internal const string DepartmentName = "DepartmentName";
            internal const string TableName = "ItemDepartments";
        }

        private static class ITblItemManufacturers
        {
            internal const string ManufacturerIdPK = "ManufacturerIdPK";
            internal const string ManufacturerName = "ManufacturerName";
            internal const string TableName = "ItemManufacturers";
        }

        private static class ITblItemSections
        {
            internal const string SectionCode = "SectionCode";
            internal const string SectionIdPK = "SectionIdPK";
            internal const string SectionName = "SectionName";
            internal const string TableName = "ItemSections";
        }

        private static class ITblItemSubCategories
        {
            internal const string SubCategoryCode = "SubCategoryCode";
            internal const string SubCategoryIdPK = "SubCategoryIdPK";
            internal const string SubCategoryName = "SubCategoryName";
            internal const string TableName = "ItemSubCategories";
        }

        private static class ITblItems
        {
            internal const string BrandIdFK = "BrandIdFK";
            internal const string CategoryIdFK = "CategoryIdFK";
            internal const string DepartmentIdFK = "DepartmentIdFK";
            internal const string ExpiryCheckDays = "ExpiryCheckDays";
            internal const string ExternalItemCode = "ExternalItemCode";
            internal const string ForAgeGroup = "ForAgeGroup";
            internal const string ForGenderGroup = "ForGenderGroup";
            internal const string ForSeason = "ForSeason";
            internal const string InternalItemCode = "InternalItemCode";
            internal const string InternationalItemCode = "InternationalItemCode";
            internal const string ItemCode = "ItemCode";
            internal const string ItemColor = "ItemColor";
            internal const string ItemDesign = "ItemDesign";
            internal const string ItemFlavor = "ItemFlavor";
            internal const string ItemFormula = "ItemFormula";
            internal const string ItemIdPK = "ItemIdPK";
            internal const string ItemIngredients = "ItemIngredients";
            internal const string ItemName = "ItemName";
            internal const string ItemPackaging = "ItemPackaging";
            internal const string ItemRack = "ItemRack";
            internal const string ItemSize = "ItemSize";
            internal const string ItemSmell = "ItemSmell";
            internal const string ItemTags = "ItemTags";
            internal const string ItemTaste = "ItemTaste";
            internal const string ItemTexture = "ItemTexture";
            internal const string ItemWeight = "ItemWeight";
            internal const string ManufacturerIdFK = "ManufacturerIdFK";
            internal const string Property1 = "Property1";
            internal const string Property2 = "Property2";
            internal const string Property3 = "Property3";
            internal const string Property4 = "Property4";
            internal const string Property5 = "Property5";
            internal const string Property6 = "Property6";
            internal const string QualityGroup = "QualityGroup";
            internal const string ReOrderLevel = "ReOrderLevel";
            internal const string SectionIdFK = "SectionIdFK";
            internal const string SellingPricePerUnit = "SellingPricePerUnit";
            internal const string SerialNumber1 = "SerialNumber1";
            internal const string SerialNumber2 = "SerialNumber2";
            internal const string SerialNumber3 = "SerialNumber3";
            internal const string StatusIdFK = "StatusIdFK";
            internal const string SubCategoryIdFK = "SubCategoryIdFK";
            internal const string TableName = "Items";
            internal const string UnitOfMeasureIdFK = "UnitOfMeasureIdFK";
        }

        private static class ITblLedgerStock
        {
            internal const string CostDiscountPerUnit = "CostDiscountPerUnit";
            internal const string CostPerUnit = "CostPerUnit";
            internal const string CostTaxPerUnit = "CostTaxPerUnit";
            internal const string CostTaxablePerUnit = "CostTaxablePerUnit";
            internal const string CreatedDate = "CreatedDate";
            internal const string Debit = "Debit";
            internal const string ItemIdFK = "ItemIdFK";
            internal const string NetCostPerUnit = "NetCostPerUnit";
            internal const string TableName = "LedgerStock";
        }

        private static class ITblOrderItems
        {
            internal const string AcceptedQuantity = "AcceptedQuantity";
            internal const string ItemId = "ItemId";
            internal const string ItemSubTotal = "ItemSubTotal";
            internal const string ItemTotal = "ItemTotal";
            internal const string ItemTotalDiscount = "ItemTotalDiscount";
            internal const string ItemTotalTax = "ItemTotalTax";
            internal const string OrderGlobalUniqueId = "OrderGlobalUniqueId";
            internal const string PriceNetPerUnit = "PriceNetPerUnit";
            internal const string TableName = "OrderItems";
        }

        private static class ITblOrders
        {
            internal const string OfficeIdFK = "OfficeIdFK";
            internal const string OrderCreatedOnDateTime = "OrderCreatedOnDateTime";
            internal const string OrderForAccountId = "OrderForAccountId";
            internal const string OrderGlobalUniqueId = "OrderGlobalUniqueId";
            internal const string OrderNumber = "OrderNumber";
            internal const string OrderTotal = "OrderTotal";
            internal const string PaidAmount = "PaidAmount";
            internal const string PaymentType = "PaymentType";
            internal const string ReferenceNumber = "ReferenceNumber";
            internal const string TableName = "Orders";
        }

        private static class ITblOrgOffices
        {
            internal const string OfficeIdPK = "OfficeIdPK";
            internal const string OfficeName = "OfficeName";
            internal const string TableName = "OrgOffices";
        }

        private static class ITblPurchaseOrderItems
        {
            internal const string ItemIdFK = "ItemIdFK";
            internal const string ItemSubTotal = "ItemSubTotal";
            internal const string ItemTaxableSubTotal = "ItemTaxableSubTotal";
            internal const string ItemTotal = "ItemTotal";
            internal const string ItemTotalDiscount = "ItemTotalDiscount";
            internal const string ItemTotalTax = "ItemTotalTax";
            internal const string PurchaseOrderIdFK = "PurchaseOrderIdFK";
            internal const string PurchasedQuantity = "PurchasedQuantity";
            internal const string SequenceNumber = "SequenceNumber";
            internal const string TableName = "PurchaseOrderItems";
        }

        private static class ITblPurchaseOrders
        {
            internal const string CompletedOnDateTime = "CompletedOnDateTime";
            internal const string CreatedByUserId = "CreatedByUserId";
            internal const string CreatedOnDateTime = "CreatedOnDateTime";
            internal const string GrandTaxAmount = "GrandTaxAmount";
            internal const string GrandTotal = "GrandTotal";
            internal const string OfficeIdFK = "OfficeIdFK";
            internal const string PaidAmount = "PaidAmount";
            internal const string PurchaseOrderIdPK = "PurchaseOrderIdPK";
            internal const string PurchaseOrderNumber = "PurchaseOrderNumber";
            internal const string PurchasedFromAccountIdFK = "PurchasedFromAccountIdFK";
            internal const string ReferenceNumber = "ReferenceNumber";
            internal const string TableName = "PurchaseOrders";
        }

        private static class ITblUserProfile
        {
            internal const string FullName = "FullName";
            internal const string ProfileGuid = "ProfileGuid";
            internal const string TableName = "UserProfile";
        }

        private static class ItemBrandsMeta
        {
            internal const string TableName = "ItemBrands";
            internal static class NN
            {
                internal const string BrandIdPK = "BrandIdPK";
                internal const string BrandName = "BrandName";
            }
        }

        private static class ItemCategoriesMeta
        {
            internal const string TableName = "ItemCategories";
            internal static class NN
            {
                internal const string CategoryCode = "CategoryCode";
                internal const string CategoryIdPK = "CategoryIdPK";
                internal const string CategoryName = "CategoryName";
            }
        }

        private static class ItemDepartmentsMeta
        {
            internal const string TableName = "ItemDepartments";
            internal static class NN
            {
                internal const string DepartmentCode = "DepartmentCode";
                internal const string DepartmentIdPK = "DepartmentIdPK";
                internal const string DepartmentName = "DepartmentName";
            }
        }

        private static class ItemManufacturersMeta
        {
            internal const string TableName = "ItemManufacturers";
            internal static class NN
            {
                internal const string ManufacturerIdPK = "ManufacturerIdPK";
                internal const string ManufacturerName = "ManufacturerName";
            }
        }

        private static class ItemSectionsMeta
        {
            internal const string TableName = "ItemSections";
            internal static class NN
            {
                internal const string SectionCode = "SectionCode";
                internal const string SectionIdPK = "SectionIdPK";
                internal const string SectionName = "SectionName";
            }
        }

        private static class ItemStockMeta
        {
            internal const string TableName = "ItemStock";
            internal static class NN
            {
                internal const string CostNetPerUnit = "CostNetPerUnit";
                internal const string ItemIdFK = "ItemIdFK";
                internal const string PurchasePricePerUnit = "PurchasePricePerUnit";
                internal const string StockAvailable = "StockAvailable";
            }
        }

        private static class ItemSubCategoriesMeta
        {
            internal const string TableName = "ItemSubCategories";
            internal static class NN
            {
                internal const string SubCategoryCode = "SubCategoryCode";
                internal const string SubCategoryIdPK = "SubCategoryIdPK";
                internal const string SubCategoryName = "SubCategoryName";
            }
        }

        private static class ItemsMeta
        {
            internal const string TableName = "Items";
            internal static class NN
            {
                internal const string BrandIdFK = "BrandIdFK";
                internal const string CategoryIdFK = "CategoryIdFK";
                internal const string DepartmentIdFK = "DepartmentIdFK";
                internal const string ExpiryCheckDays = "ExpiryCheckDays";
                internal const string ExternalItemCode = "ExternalItemCode";
                internal const string ForAgeGroup = "ForAgeGroup";
                internal const string ForGenderGroup = "ForGenderGroup";
                internal const string ForSeason = "ForSeason";
                internal const string InternalItemCode = "InternalItemCode";
                internal const string InternationalItemCode = "InternationalItemCode";
                internal const string ItemCode = "ItemCode";
                internal const string ItemColor = "ItemColor";
                internal const string ItemDesign = "ItemDesign";
                internal const string ItemFlavor = "ItemFlavor";
                internal const string ItemFormula = "ItemFormula";
                internal const string ItemIdPK = "ItemIdPK";
                internal const string ItemIngredients = "ItemIngredients";
                internal const string ItemName = "ItemName";
                internal const string ItemPackaging = "ItemPackaging";
                internal const string ItemRack = "ItemRack";
                internal const string ItemSize = "ItemSize";
                internal const string ItemSmell = "ItemSmell";
                internal const string ItemTags = "ItemTags";
                internal const string ItemTaste = "ItemTaste";
                internal const string ItemTexture = "ItemTexture";
                internal const string ItemType = "ItemType";
                internal const string ItemWeight = "ItemWeight";
                internal const string ManufacturerIdFK = "ManufacturerIdFK";
                internal const string Property1 = "Property1";
                internal const string Property2 = "Property2";
                internal const string Property3 = "Property3";
                internal const string Property4 = "Property4";
                internal const string Property5 = "Property5";
                internal const string Property6 = "Property6";
                internal const string QualityGroup = "QualityGroup";
                internal const string ReOrderLevel = "ReOrderLevel";
                internal const string SectionIdFK = "SectionIdFK";
                internal const string SellingPricePerUnit = "SellingPricePerUnit";
                internal const string SequenceNumber = "SequenceNumber";
                internal const string SerialNumber1 = "SerialNumber1";
                internal const string SerialNumber2 = "SerialNumber2";
                internal const string SerialNumber3 = "SerialNumber3";
                internal const string StatusIdFK = "StatusIdFK";
                internal const string SubCategoryIdFK = "SubCategoryIdFK";
                internal const string UnitOfMeasureIdFK = "UnitOfMeasureIdFK";
            }
        }

        private static class ItemsMetaData
        {
            internal const string ItemCode = "ItemCode";
            internal const string ItemIdPK = "ItemIdPK";
            internal const string ItemName = "ItemName";
        }

        private static class LDDbContext
        {
            internal const string Alias_LangauageName = "LangauageName";
            internal const string Col_Counters_COL1 = "COL1";
            internal const string Col_Counters_COL2 = "COL2";
            internal const string Col_LSTLanguageText_Editable = "Editable";
            internal const string Col_LSTLanguageText_Image = "Image";
            internal const string Col_LSTLanguageText_LangauageISO = "LangauageISO";
            internal const string Col_LSTLanguages_LangName = "LangName";
            internal const string Col_LSTLanguages_LanguageISO2 = "LanguageISO2";
            internal const string Col_Orders_OrderNumber = "OrderNumber";
            internal const string Col_Settings_OfficeIdFK = "OfficeIdFK";
            internal const string Col_Settings_SettingName = "SettingName";
            internal const string TableName_AuditHistory = "AuditHistory";
            internal const string TableName_Counters = "Counters";
            internal const string TableName_LSTLanguageText = "LSTLanguageText";
            internal const string TableName_LSTLanguages = "LSTLanguages";
            internal const string TableName_Orders = "Orders";
            internal const string TableName_Settings = "Settings";
        }

        private static class LSTAppliesToPOCO
        {
            internal const string PrimaryKeyColumn = "AppliesToIdPK";
            internal static class DataMember
            {
                internal const string AppliesToName = "AppliesToName";
            }
        }

        private static class LSTConditionsPOCO
        {
            internal const string PrimaryKeyColumn = "ConditionIdPK";
            internal static class DataMember
            {
                internal const string ConditionName = "ConditionName";
            }
        }

        private static class LSTDiscountCouponTypesPOCO
        {
            internal const string PrimaryKeyColumn = "DiscountCouponTypeIdPK";
            internal static class DataMember
            {
                internal const string DiscountCouponTypeName = "DiscountCouponTypeName";
            }
        }

        private static class LSTGiftVoucherTypesPOCO
        {
            internal const string PrimaryKeyColumn = "GiftVoucherTypeIdPK";
            internal static class DataMember
            {
                internal const string GiftVoucherTypeName = "GiftVoucherTypeName";
            }
        }

        private static class LSTStatusMeta
        {
            internal const string TableName = "LSTStatus";
            internal static class NN
            {
                internal const string StatusIdPK = "StatusIdPK";
                internal const string StatusName = "StatusName";
            }
        }

        private static class LSTStatusPOCO
        {
            internal const string PrimaryKeyColumn = "StatusIdPK";
            internal static class DataMember
            {
                internal const string StatusName = "StatusName";
            }
        }

        private static class LSTTaxTypesPOCO
        {
            internal const string PrimaryKeyColumn = "TaxTypeIdPK";
            internal static class DataMember
            {
                internal const string TaxTypeName = "TaxTypeName";
            }
        }

        private static class LSTUnitOfMeasureMeta
        {
            internal const string TableName = "LSTUnitOfMeasure";
            internal static class NN
            {
                internal const string UnitOfMeasureIdPK = "UnitOfMeasureIdPK";
                internal const string UnitOfMeasureName = "UnitOfMeasureName";
            }
        }

        private static class LST_Columns
        {
            internal const string CurrencyISOPK = "CurrencyISOPK";
            internal const string CurrencyName = "CurrencyName";
            internal const string CurrencySymbol = "CurrencySymbol";
            internal const string StatusName = "StatusName";
        }

        private static class LanguageText
        {
            internal const string FN_OfficeIdFK = "OfficeIdFK";
            internal const string FN_TextId = "TextId";
            internal const string TABLE = "LSTLanguageText";
        }

        private static class LedgerGeneralCols
        {
            internal const string Credits = "Credits";
            internal const string Debits = "Debits";
            internal const string LedgerGeneralSourceTypeIdFK = "LedgerGeneralSourceTypeIdFK";
        }

        private static class ListNames
        {
            internal const string Accounts = "Accounts";
            internal const string ItemBrands = "ItemBrands";
            internal const string ItemCategories = "ItemCategories";
            internal const string ItemDepartments = "ItemDepartments";
            internal const string ItemImages = "ItemImages";
            internal const string ItemManufacturers = "ItemManufacturers";
            internal const string ItemSections = "ItemSections";
            internal const string ItemSubCategories = "ItemSubCategories";
            internal const string Items = "Items";
            internal const string LSTStatus = "LSTStatus";
            internal const string LSTUnitOfMeasure = "LSTUnitOfMeasure";
        }

        private static class OrderDecisionsMetaData
        {
            internal const string OrderDecisionIdPK = "OrderDecisionIdPK";
            internal const string OrderDecisionName = "OrderDecisionName";
        }

        private static class OrderItemsMetaData
        {
            internal const string ItemId = "ItemId";
            internal const string OrderGlobalUniqueId = "OrderGlobalUniqueId";
        }

        private static class OrderStatusMetaData
        {
            internal const string OrderStatusIdPK = "OrderStatusIdPK";
            internal const string OrderStatusName = "OrderStatusName";
        }

        private static class OrderTransitionStatusMetaData
        {
            internal const string OrderTransitionStatusIdPK = "OrderTransitionStatusIdPK";
            internal const string OrderTransitionStatusName = "OrderTransitionStatusName";
        }

        private static class OrdersMetaData
        {
            internal const string OfficeIdFK = "OfficeIdFK";
            internal const string OrderByLicenseId = "OrderByLicenseId";
            internal const string OrderDecisionId = "OrderDecisionId";
            internal const string OrderGlobalUniqueId = "OrderGlobalUniqueId";
            internal const string OrderNumber = "OrderNumber";
            internal const string OrderStatusId = "OrderStatusId";
        }

        private static class OrgOfficeSalesDesksCols
        {
            internal const string SalesDeskIdPK = "SalesDeskIdPK";
            internal const string SalesDeskName = "SalesDeskName";
        }

        private static class OrgOfficeSalesDesksPOCO
        {
            internal const string PrimaryKeyColumn = "SalesDeskIdPK";
            internal static class DataMember
            {
                internal const string SalesDeskName = "SalesDeskName";
            }
        }

        private static class OrgOfficesMetaData
        {
            internal const string OfficeIdPK = "OfficeIdPK";
            internal const string OfficeName = "OfficeName";
        }

        private static class OrgOfficesPOCO
        {
            internal const string PrimaryKeyColumn = "OfficeIdPK";
            internal static class DataMember
            {
                internal const string OfficeName = "OfficeName";
            }
        }

        private static class PurchaseOrdersMetaData
        {
            internal const string PurchaseOrderNumber = "PurchaseOrderNumber";
        }

        private static class TableName
        {
            internal const string AccountingCurrencyDenomination = "AccountingCurrencyDenomination";
            internal const string AccountingStartEndOfDay = "AccountingStartEndOfDay";
            internal const string AccountingStartEndOfDayCash = "AccountingStartEndOfDayCash";
            internal const string Accounts = "Accounts";
            internal const string ItemBrands = "ItemBrands";
            internal const string ItemCategories = "ItemCategories";
            internal const string ItemCodeTemplates = "ItemCodeTemplates";
            internal const string ItemImages = "ItemImages";
            internal const string ItemManufacturers = "ItemManufacturers";
            internal const string ItemSubCategories = "ItemSubCategories";
            internal const string ItemSuppliers = "ItemSuppliers";
            internal const string Items = "Items";
            internal const string LSTIdentityTypes = "LSTIdentityTypes";
            internal const string LSTProperties = "LSTProperties";
            internal const string LSTPropertyServiceFrequencies = "LSTPropertyServiceFrequencies";
            internal const string LSTPropertyValues = "LSTPropertyValues";
            internal const string LSTStatus = "LSTStatus";
            internal const string LSTUnitOfMeasure = "LSTUnitOfMeasure";
            internal const string LedgerGeneral = "LedgerGeneral";
            internal const string LedgerGeneralSourceTypes = "LedgerGeneralSourceTypes";
            internal const string OrgOfficeSalesDesks = "OrgOfficeSalesDesks";
            internal const string PropertyServices = "PropertyServices";
            internal const string UserPaymentDisbursements = "UserPaymentDisbursements";
            internal const string UserProfile = "UserProfile";
        }

        private static class TableNames
        {
            internal const string Accounts = "Accounts";
            internal const string ItemBrands = "ItemBrands";
            internal const string ItemCategories = "ItemCategories";
            internal const string ItemCodes = "ItemCodes";
            internal const string ItemImages = "ItemImages";
            internal const string ItemManufacturers = "ItemManufacturers";
            internal const string ItemSubCategories = "ItemSubCategories";
            internal const string Items = "Items";
            internal const string LSTOrderTypes = "LSTOrderTypes";
            internal const string LSTPaymentModes = "LSTPaymentModes";
            internal const string LSTStatus = "LSTStatus";
            internal const string LSTUnitOfMeasure = "LSTUnitOfMeasure";
            internal const string OrgOfficeSalesDesks = "OrgOfficeSalesDesks";
            internal const string OrgOffices = "OrgOffices";
            internal const string RestuOrders = "RestuOrders";
            internal const string SaleOrderSourceType = "SaleOrderSourceType";
            internal const string SaleOrderStatus = "SaleOrderStatus";
            internal const string SaleOrders = "SaleOrders";
            internal const string UserProfile = "UserProfile";
        }

        private static class Tables
        {
            internal const string AccountingFX = "AccountingFX";
            internal const string Accounts = "Accounts";
            internal const string CurrencyStock = "CurrencyStock";
            internal const string DiscountCouponApplyFrequency = "DiscountCouponApplyFrequency";
            internal const string DiscountCouponDefinitions = "DiscountCouponDefinitions";
            internal const string DiscountCouponIssuedStatus = "DiscountCouponIssuedStatus";
            internal const string DiscountCouponsIssued = "DiscountCouponsIssued";
            internal const string GiftVoucherDefinitions = "GiftVoucherDefinitions";
            internal const string ItemCategories = "ItemCategories";
            internal const string ItemDepartments = "ItemDepartments";
            internal const string ItemDeptSecCatSubCat = "ItemDeptSecCatSubCat";
            internal const string ItemSections = "ItemSections";
            internal const string ItemSubCategories = "ItemSubCategories";
            internal const string LSTAppliesTo = "LSTAppliesTo";
            internal const string LSTConditions = "LSTConditions";
            internal const string LSTCurrency = "LSTCurrency";
            internal const string LSTDiscountCouponTypes = "LSTDiscountCouponTypes";
            internal const string LSTGiftVoucherTypes = "LSTGiftVoucherTypes";
            internal const string LSTStatus = "LSTStatus";
            internal const string LSTTaxTypes = "LSTTaxTypes";
            internal const string LedgerCurrency = "LedgerCurrency";
            internal const string OrgOfficeSalesDesks = "OrgOfficeSalesDesks";
            internal const string OrgOffices = "OrgOffices";
            internal const string TaxDefinitions = "TaxDefinitions";
            internal const string TaxEntities = "TaxEntities";
        }

        private static class UserPaymentDisbursementsCols
        {
            internal const string ApprovedByUserIdFK = "ApprovedByUserIdFK";
            internal const string DisbursementByUserIdFK = "DisbursementByUserIdFK";
            internal const string DisbursementDateTime = "DisbursementDateTime";
        }

        private static class UserProfile2
        {
            internal static class Column
            {
                internal const string FullName = "FullName";
            }
        }

        private static class UserProfileCols
        {
            internal const string EmplymentNo = "EmplymentNo";
            internal const string ProfileId = "ProfileIdPK";
        }

        private static class csItemBrands
        {
            internal const string BrandIdPK = "BrandIdPK";
            internal const string BrandName = "BrandName";
            internal const string tnItemBrands = "ItemBrands";
        }

        private static class csItemCategories
        {
            internal const string CategoryCode = "CategoryCode";
            internal const string CategoryIdPK = "CategoryIdPK";
            internal const string CategoryName = "CategoryName";
            internal const string tnItemCategories = "ItemCategories";
        }

        private static class csItemDepartments
        {
            internal const string DepartmentCode = "DepartmentCode";
            internal const string DepartmentIdPK = "DepartmentIdPK";
            internal const string DepartmentName = "DepartmentName";
            internal const string tnItemDepartments = "ItemDepartments";
        }

        private static class csItemManufacturers
        {
            internal const string ManufacturerIdPK = "ManufacturerIdPK";
            internal const string ManufacturerName = "ManufacturerName";
            internal const string tnItemManufacturers = "ItemManufacturers";
        }

        private static class csItemSections
        {
            internal const string SectionCode = "SectionCode";
            internal const string SectionIdPK = "SectionIdPK";
            internal const string SectionName = "SectionName";
            internal const string tnItemSections = "ItemSections";
        }

        private static class csItemStock
        {
            internal const string CostDiscountPerUnit = "CostDiscountPerUnit";
            internal const string CostNetPerUnit = "CostNetPerUnit";
            internal const string CostPerUnit = "CostPerUnit";
            internal const string CostTaxPerUnit = "CostTaxPerUnit";
            internal const string CostTaxablePerUnit = "CostTaxablePerUnit";
            internal const string CreatedDate = "CreatedDate";
            internal const string ExpiryDate = "ExpiryDate";
            internal const string ItemCode = "ItemCode";
            internal const string ItemIdFK = "ItemIdFK";
            internal const string ItemStockIdPK = "ItemStockIdPK";
            internal const string ItemTextId = "ItemTextId";
            internal const string StockAvailable = "StockAvailable";
            internal const string StockReferenceNumber = "StockReferenceNumber";
            internal const string StockSourceIdFK = "StockSourceIdFK";
            internal const string StockSourceName = "StockSourceName";
            internal const string tnItemStock = "ItemStock";
        }

        private static class csItemSubCategories
        {
            internal const string SubCategoryCode = "SubCategoryCode";
            internal const string SubCategoryIdPK = "SubCategoryIdPK";
            internal const string SubCategoryName = "SubCategoryName";
            internal const string tnItemSubCategories = "ItemSubCategories";
        }

        private static class csItems
        {
            internal const string BrandIdFK = "BrandIdFK";
            internal const string BrandName = "BrandName";
            internal const string CategoryCode = "CategoryCode";
            internal const string CategoryIdFK = "CategoryIdFK";
            internal const string CategoryName = "CategoryName";
            internal const string DepartmentCode = "DepartmentCode";
            internal const string DepartmentIdFK = "DepartmentIdFK";
            internal const string DepartmentName = "DepartmentName";
            internal const string ExpiryCheckDays = "ExpiryCheckDays";
            internal const string ExternalItemCode = "ExternalItemCode";
            internal const string ForAgeGroup = "ForAgeGroup";
            internal const string ForGenderGroup = "ForGenderGroup";
            internal const string ForSeason = "ForSeason";
            internal const string InternalItemCode = "InternalItemCode";
            internal const string InternationalItemCode = "InternationalItemCode";
            internal const string ItemCode = "ItemCode";
            internal const string ItemColor = "ItemColor";
            internal const string ItemDesign = "ItemDesign";
            internal const string ItemFlavor = "ItemFlavor";
            internal const string ItemFormula = "ItemFormula";
            internal const string ItemIdPK = "ItemIdPK";
            internal const string ItemIngredients = "ItemIngredients";
            internal const string ItemName = "ItemName";
            internal const string ItemPackaging = "ItemPackaging";
            internal const string ItemRack = "ItemRack";
            internal const string ItemSize = "ItemSize";
            internal const string ItemSmell = "ItemSmell";
            internal const string ItemTags = "ItemTags";
            internal const string ItemTaste = "ItemTaste";
            internal const string ItemTextId = "ItemTextId";
            internal const string ItemTexture = "ItemTexture";
            internal const string ItemWeight = "ItemWeight";
            internal const string ManufacturerIdFK = "ManufacturerIdFK";
            internal const string ManufacturerName = "ManufacturerName";
            internal const string Property1 = "Property1";
            internal const string Property2 = "Property2";
            internal const string Property3 = "Property3";
            internal const string Property4 = "Property4";
            internal const string Property5 = "Property5";
            internal const string Property6 = "Property6";
            internal const string QualityGroup = "QualityGroup";
            internal const string ReOrderLevel = "ReOrderLevel";
            internal const string SectionCode = "SectionCode";
            internal const string SectionIdFK = "SectionIdFK";
            internal const string SectionName = "SectionName";
            internal const string SellingPricePerUnit = "SellingPricePerUnit";
            internal const string SequenceNumber = "SequenceNumber";
            internal const string SerialNumber1 = "SerialNumber1";
            internal const string SerialNumber2 = "SerialNumber2";
            internal const string SerialNumber3 = "SerialNumber3";
            internal const string StatusIdFK = "StatusIdFK";
            internal const string SubCategoryCode = "SubCategoryCode";
            internal const string SubCategoryIdFK = "SubCategoryIdFK";
            internal const string SubCategoryName = "SubCategoryName";
            internal const string UnitOfMeasureIdFK = "UnitOfMeasureIdFK";
            internal const string UnitOfMeasureName = "UnitOfMeasureName";
            internal const string tnItems = "Items";
        }

        private static class csItemsStockAudit
        {
            internal const string ApprovedBy = "ApprovedBy";
            internal const string ApprovedByName = "ApprovedByName";
            internal const string CompletedBy = "CompletedBy";
            internal const string CompletedByName = "CompletedByName";
            internal const string CreatedBy = "CreatedBy";
            internal const string CreatedByName = "CreatedByName";
            internal const string ItemStockAuditPK = "ItemStockAuditPK";
            internal const string ItemsStockAuditStatusIdFK = "ItemsStockAuditStatusIdFK";
            internal const string VerifiedBy = "VerifiedBy";
            internal const string VerifiedByName = "VerifiedByName";
            internal const string tnItemsStockAudit = "ItemsStockAudit";
        }

        private static class csItemsStockAuditDetails
        {
            internal const string CostDiscountPerUnit = "CostDiscountPerUnit";
            internal const string CostNetPerUnit = "CostNetPerUnit";
            internal const string CostPerUnit = "CostPerUnit";
            internal const string CostTaxPerUnit = "CostTaxPerUnit";
            internal const string CostTaxablePerUnit = "CostTaxablePerUnit";
            internal const string ItemCode = "ItemCode";
            internal const string ItemIdFK = "ItemIdFK";
            internal const string ItemName = "ItemName";
            internal const string ItemStockAuditFK = "ItemStockAuditFK";
            internal const string ItemStockAuditSerialNumber = "ItemStockAuditSerialNumber";
            internal const string ItemStockIdFK = "ItemStockIdFK";
            internal const string ItemsStockAuditDetailPK = "ItemsStockAuditDetailPK";
            internal const string PurchaseDate = "PurchaseDate";
            internal const string PurchaseReferenceNumber = "PurchaseReferenceNumber";
            internal const string tnItemsStockAuditDetails = "ItemsStockAuditDetails";
        }

        private static class csItemsStockAuditStatus
        {
            internal const string ItemsStockAuditStatusIdPK = "ItemsStockAuditStatusIdPK";
            internal const string ItemsStockAuditStatusName = "ItemsStockAuditStatusName";
            internal const string tnItemsStockAuditStatus = "ItemsStockAuditStatus";
        }

        private static class csLSTStatus
        {
            internal const string StatusIdPK = "StatusIdPK";
            internal const string tnLSTStatus = "LSTStatus";
        }

        private static class csLSTUnitOfMeasure
        {
            internal const string UnitOfMeasureIdPK = "UnitOfMeasureIdPK";
            internal const string UnitOfMeasureName = "UnitOfMeasureName";
            internal const string tnLSTUnitOfMeasure = "LSTUnitOfMeasure";
        }

        private static class csPurchaseOrders
        {
            internal const string PurchaseOrderIdPK = "PurchaseOrderIdPK";
            internal const string PurchaseOrderNumber = "PurchaseOrderNumber";
            internal const string ReferenceNumber = "ReferenceNumber";
            internal const string tnPurchaseOrders = "PurchaseOrders";
        }

        private static class csUserProfile
        {
            internal const string FullName = "FullName";
            internal const string ProfileIdPK = "ProfileIdPK";
            internal const string tnUserProfile = "UserProfile";
        }

        private enum enAccountTypes
        {
            AccountTypeIdPK,
            AccountTypeName,
        }

        private enum enAccountingMainHeads
        {
            MainHeadIdPK,
            MainHeadName,
        }

        private enum enAccountingSubHeads
        {
            MainHeadIdFK,
            SubHeadIdPK,
            SubHeadName,
        }

        private enum enAccounts
        {
            AccountCode,
            AccountIdPK,
            AccountName,
            AccountStatusIdFK,
            AccountStatusName,
            AccountTypeIdFK,
            AccountTypeName,
            BalanceLoyaltyAmount,
            BalanceLoyaltyPoints,
            MainHeadName,
            PaymentModeName,
            RewardedLoyaltyAmount,
            RewardedLoyaltyPoints,
            SubHeadIdFK,
            SubHeadName,
        }

        private enum enFld
        {
            BrandIdFK,
            BrandIdPK,
            BrandName,
            CategoryCode,
            CategoryIdFK,
            CategoryIdPK,
            CategoryName,
            CreatedDate,
            DepartmentCode,
            DepartmentIdFK,
            DepartmentIdPK,
            DepartmentName,
            ExpiryCheckDays,
            ExternalItemCode,
            ForAgeGroup,
            ForGenderGroup,
            ForSeason,
            InternalItemCode,
            InternationalItemCode,
            ItemCode,
            ItemColor,
            ItemDesign,
            ItemFlavor,
            ItemFormula,
            ItemIdFK,
            ItemIdPK,
            ItemIngredients,
            ItemName,
            ItemPackaging,
            ItemRack,
            ItemSize,
            ItemSmell,
            ItemSubTotal,
            ItemTags,
            ItemTaste,
            ItemTaxableSubTotal,
            ItemTexture,
            ItemTotal,
            ItemTotalDiscount,
            ItemTotalTax,
            ItemWeight,
            ManufacturerIdFK,
            ManufacturerIdPK,
            ManufacturerName,
            OfficeIdFK,
            Property1,
            Property2,
            Property3,
            Property4,
            Property5,
            Property6,
            QualityGroup,
            QuantitySold,
            ReOrderLevel,
            RestuOrderIdFK,
            RestuOrderIdPK,
            RestuOrderStatusIdFK,
            SectionCode,
            SectionIdFK,
            SectionIdPK,
            SectionName,
            SellingPricePerUnit,
            SequenceNumber,
            SerialNumber1,
            SerialNumber2,
            SerialNumber3,
            StatusIdFK,
            StatusIdPK,
            SubCategoryCode,
            SubCategoryIdFK,
            SubCategoryIdPK,
            SubCategoryName,
            UnitOfMeasureIdFK,
            UnitOfMeasureIdPK,
            UnitOfMeasureName,
        }

        private enum enLSTCountry
        {
            CountryISOPK,
            CountryName,
        }

        private enum enLSTPaymentModes
        {
            PaymentModeIdPK,
            PaymentModeName,
        }

        private enum enLedgerCurrency
        {
            AccountIdFK,
            CreatedDate,
            Credit,
            CurrencyISOFK,
            Debit,
            EntryDescription,
            LedgerCurrencySourceIdFK,
            LedgerCurrencySourceTypeIdFK,
            PaymentMode,
            StartEndOfDayId,
        }

        private enum enLedgerGeneral
        {
            AccountIdFK,
            CreatedDate,
            Credit,
            Debit,
            EntryDescription,
            LedgerGeneralSourceSourceIdFK,
            StartEndOfDayId,
        }

        private enum enLedgerLoyalty
        {
            AccountIdFK,
            Credit,
            CreditAmount,
            Debit,
            DebitAmount,
        }

        private enum enOrderDeliveryAddress
        {
            AccountIdFK,
            CountryISOFK,
            CountryName,
            OrderDeliveryAddressIdPK,
        }

        private enum enTable
        {
            ItemBrands,
            ItemCategories,
            ItemDepartments,
            ItemManufacturers,
            ItemSections,
            ItemSubCategories,
            Items,
            LSTStatus,
            LSTUnitOfMeasure,
            RestuOrderItems,
            RestuOrders,
            SaleOrders,
        }

        private enum enTableName
        {
            AccountStatus,
            AccountTypes,
            AccountingMainHeads,
            AccountingPaymentTypes,
            AccountingSubHeads,
            Accounts,
            LSTCountry,
            LSTPaymentModes,
            LedgerCurrency,
            LedgerGeneral,
            LedgerLoyalty,
            OrderDeliveryAddress,
        }
    }
}
