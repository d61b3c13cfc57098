namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// The names of table AccountStatus and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class AccountStatus
    {
        public const string _AccountStatusName = "AccountStatusName";
    }

    /// <summary>
    /// The names of table AccountTypes and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class AccountTypes
    {
        public const string _AccountTypeName = "AccountTypeName";
    }

    /// <summary>
    /// The names of table Accounts and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class Accounts
    {
        public const string Const_TableName = "Accounts";
        public const string FLDAccountIdPK = "AccountIdPK";
        public const string FLDAccountName = "AccountName";
        public const string FN_AccountCode = "AccountCode";
        public const string FN_AccountName = "AccountName";
        public const string FN_AccountNumber = "AccountNumber";
        public const string FN_AccountStatusIdFK = "AccountStatusIdFK";
        public const string FN_OfficeIdFK = "OfficeIdFK";
        public const string IDPropName = "AccountIdPK";
        public const string TABLE = "Accounts";
        public const string TBNM = "Accounts";
        public const string TableName = "Accounts";
        public static class Column
        {
            public const string AccountName = "AccountName";
        }
        public static class Fields
        {
            public const string AccountName = "AccountName";
        }
        public enum enColumns
        {
            AccountIdPK,
            AccountName,
            AccountNumber,
            City,
            PostalAddress,
            StateOrProvince,
            ZipCode,
        }
    }

    /// <summary>
    /// The names of table AlertsAndNotifications and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class AlertsAndNotifications
    {
        public static class Fields
        {
            public const string AlertAndNotificationIdPK = "AlertAndNotificationIdPK";
        }
    }

    /// <summary>
    /// The names of table BranchPurchaseOrderItems and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class BranchPurchaseOrderItems
    {
        public const string TBNM = "BranchPurchaseOrderItems";
    }

    /// <summary>
    /// The names of table BranchPurchaseOrders and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class BranchPurchaseOrders
    {
        public const string FLDCreatedOnDateTime = "CreatedOnDateTime";
        public const string FLDEntrySourceId = "EntrySourceId";
        public const string FLDOrderTypeIdFK = "OrderTypeIdFK";
        public const string FLDPurchaseOrderStatusIdFK = "PurchaseOrderStatusIdFK";
        public const string TBNM = "BranchPurchaseOrders";
        public const string TableName = "BranchPurchaseOrders";
    }

    /// <summary>
    /// The names of table BranchPurchaseOrdersReturned and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class BranchPurchaseOrdersReturned
    {
        public const string FLDCreatedOnDateTime = "CreatedOnDateTime";
        public const string FLDOfficeIdFK = "OfficeIdFK";
        public const string FLDOrderNo = "PurchaseOrderNumber";
        public const string FLDOrderTypeIdFK = "OrderTypeIdFK";
        public const string FLDOrderTypeName = "OrderTypeName";
        public const string FLDPurchaseOrderIdPK = "PurchaseOrderIdPK";
        public const string FLDReferenceNo = "ReferenceNumber";
        public const string TableName = "BranchPurchaseOrdersReturned";
    }

    /// <summary>
    /// The names of table BranchPurchaseOrdersReturnedItems and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class BranchPurchaseOrdersReturnedItems
    {
        public const string FLDItemIdFK = "ItemIdFK";
        public const string FLDPurchaseOrderIdFK = "PurchaseOrderIdFK";
        public const string TableName = "BranchPurchaseOrdersReturnedItems";
    }

    /// <summary>
    /// The names of table CacheRefreshSignal and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class CacheRefreshSignal
    {
        public const string FN_EntityName = "EntityName";
        public const string FN_SalesDeskIdFK = "SalesDeskIdFK";
        public const string TABLE = "CacheRefreshSignal";
    }

    /// <summary>
    /// The names of table DiscountCouponDefinitions and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class DiscountCouponDefinitions
    {
        public const string FN_DiscountCouponTypeIdFK = "DiscountCouponTypeIdFK";
        public const string FN_StatusIdFK = "StatusIdFK";
        public const string TABLE = "DiscountCouponDefinitions";
    }

    /// <summary>
    /// The names of table DiscountDefinitions and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class DiscountDefinitions
    {
        public const string FN_DiscountEntityType = "DiscountEntityType";
        public const string FN_StatusIdFK = "StatusIdFK";
        public const string TABLE = "DiscountDefinitions";
    }

    /// <summary>
    /// The names of table GiftVoucherDefinitions and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class GiftVoucherDefinitions
    {
        public const string FN_GiftVoucherTypeIdFK = "GiftVoucherTypeIdFK";
        public const string FN_StatusIdFK = "StatusIdFK";
        public const string TABLE = "GiftVoucherDefinitions";
    }

    /// <summary>
    /// The names of table ItemBrands and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class ItemBrands
    {
        public const string COL_BrandIdPK = "BrandIdPK";
        public const string COL_BrandName = "BrandName";
        public const string FLDBrandIdPK = "BrandIdPK";
        public const string FLDBrandName = "BrandName";
        public const string TABLE_NAME = "ItemBrands";
        public const string TBNM = "ItemBrands";
        public const string TableName = "ItemBrands";
        public static class Fields
        {
            public const string BrandIdPK = "BrandIdPK";
            public const string BrandName = "BrandName";
        }
    }

    /// <summary>
    /// The names of table ItemCategories and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class ItemCategories
    {
        public const string COL_CategoryIdPK = "CategoryIdPK";
        public const string COL_CategoryName = "CategoryName";
        public const string FLDCategoryIdPK = "CategoryIdPK";
        public const string FLDCategoryName = "CategoryName";
        public const string TABLE_NAME = "ItemCategories";
        public const string TBNM = "ItemCategories";
        public const string TableName = "ItemCategories";
        public static class Fields
        {
            public const string CategoryIdPK = "CategoryIdPK";
            public const string CategoryName = "CategoryName";
        }
    }

    /// <summary>
    /// The names of table ItemCodeTemplates and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class ItemCodeTemplates
    {
        public static class Fields
        {
            public const string ItemCodeTemplateName = "ItemCodeTemplateName";
        }
    }

    /// <summary>
    /// The names of table ItemCodes and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class ItemCodes
    {
        public static class Fields
        {
            public const string ItemCode = "ItemCode";
            public const string ItemIdFK = "ItemIdFK";
        }
    }

    /// <summary>
    /// The names of table ItemDepartments and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class ItemDepartments
    {
        public const string COL_DepartmentIdPK = "DepartmentIdPK";
        public const string COL_DepartmentName = "DepartmentName";
        public const string TABLE_NAME = "ItemDepartments";
        public const string TBNM = "ItemDepartments";
    }

    /// <summary>
    /// The names of table ItemImages and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class ItemImages
    {
        public const string FN_ItemIdFK = "ItemIdFK";
        public const string TABLE = "ItemImages";
        public static class Fields
        {
            public const string ImageName = "ImageName";
            public const string ItemIdFK = "ItemIdFK";
            public const string ItemImage = "ItemImage";
            public const string ItemImageIdPK = "ItemImageIdPK";
        }
    }

    /// <summary>
    /// The names of table ItemManufacturers and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class ItemManufacturers
    {
        public const string COL_ManufacturerIdPK = "ManufacturerIdPK";
        public const string COL_ManufacturerName = "ManufacturerName";
        public const string FLDManufacturerIdPK = "ManufacturerIdPK";
        public const string FLDManufacturerName = "ManufacturerName";
        public const string FN_ManufacturerName = "ManufacturerName";
        public const string IDPropName = "ManufacturerIdPK";
        public const string TABLE = "ItemManufacturers";
        public const string TABLE_NAME = "ItemManufacturers";
        public const string TBNM = "ItemManufacturers";
        public const string TableName = "ItemManufacturers";
        public static class Fields
        {
            public const string ManufacturerIdPK = "ManufacturerIdPK";
            public const string ManufacturerName = "ManufacturerName";
        }
    }

    /// <summary>
    /// The names of table ItemSections and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class ItemSections
    {
        public const string COL_SectionIdPK = "SectionIdPK";
        public const string COL_SectionName = "SectionName";
        public const string TABLE_NAME = "ItemSections";
        public const string TBNM = "ItemSections";
    }

    /// <summary>
    /// The names of table ItemStock and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class ItemStock
    {
        public const string COL_ItemIdFK = "ItemIdFK";
        public const string COL_StockAvailable = "StockAvailable";
        public const string COL_StockInShop = "StockInShop";
        public const string COL_StockInStoreroom = "StockInStoreroom";
        public const string TABLE_NAME = "ItemStock";
        public const string TBNM = "ItemStock";
        public const string tnItemStock = "ItemStock";
    }

    /// <summary>
    /// The names of table ItemSubCategories and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class ItemSubCategories
    {
        public const string COL_SubCategoryIdPK = "SubCategoryIdPK";
        public const string COL_SubCategoryName = "SubCategoryName";
        public const string FLDSubCategoryIdPK = "SubCategoryIdPK";
        public const string FLDSubCategoryName = "SubCategoryName";
        public const string TABLE_NAME = "ItemSubCategories";
        public const string TBNM = "ItemSubCategories";
        public const string TableName = "ItemSubCategories";
        public static class Fields
        {
            public const string SubCategoryIdPK = "SubCategoryIdPK";
            public const string SubCategoryName = "SubCategoryName";
        }
    }

    /// <summary>
    /// The names of table ItemSuppliers and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class ItemSuppliers
    {
        public static class Fields
        {
            public const string AccountIdFK = "AccountIdFK";
            public const string ItemIdFK = "ItemIdFK";
        }
    }

    /// <summary>
    /// The names of table Items and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class Items
    {
        public const string COL_BrandIdFK = "BrandIdFK";
        public const string COL_CategoryIdFK = "CategoryIdFK";
        public const string COL_DepartmentIdFK = "DepartmentIdFK";
        public const string COL_ItemIdPK = "ItemIdPK";
        public const string COL_ItemName = "ItemName";
        public const string COL_ItemType = "ItemType";
        public const string COL_ManufacturerIdFK = "ManufacturerIdFK";
        public const string COL_OfficeIdFK = "OfficeIdFK";
        public const string COL_SectionIdFK = "SectionIdFK";
        public const string COL_SubCategoryIdFK = "SubCategoryIdFK";
        public const string COL_UnitOfMeasureIdFK = "UnitOfMeasureIdFK";
        public const string Const_TableName = "Items";
        public const string FLDBrandIdFK = "BrandIdFK";
        public const string FLDCategoryIdFK = "CategoryIdFK";
        public const string FLDItemIdPK = "ItemIdPK";
        public const string FLDManufacturerIdFK = "ManufacturerIdFK";
        public const string FLDSubCategoryIdFK = "SubCategoryIdFK";
        public const string FLDUnitOfMeasureIdFK = "UnitOfMeasureIdFK";
        public const string FN_InternalItemCode = "InternalItemCode";
        public const string FN_InternationalItemCode = "InternationalItemCode";
        public const string FN_ItemCode = "ItemCode";
        public const string FN_ItemType = "ItemType";
        public const string FN_ManufacturerIdFK = "ManufacturerIdFK";
        public const string FN_StatusIdFK = "StatusIdFK";
        public const string IDPropName = "ItemIdPK";
        public const string ItemIdFK = "ItemIdFK";
        public const string ItemImage = "ItemImage";
        public const string TABLE = "Items";
        public const string TABLE_NAME = "Items";
        public const string TBNM = "Items";
        public const string TableName = "Items";
        public const string __TableName = "Items";
        public const string tnItems = "Items";
        public static class Fields
        {
            public const string BrandIdFK = "BrandIdFK";
            public const string BrandName = "BrandName";
            public const string CategoryIdFK = "CategoryIdFK";
            public const string CategoryName = "CategoryName";
            public const string DefaultImage = "DefaultImage";
            public const string IsPriceInclusivePurchaseTaxes = "IsPriceInclusivePurchaseTaxes";
            public const string IsPriceInclusiveSaleTaxes = "IsPriceInclusiveSaleTaxes";
            public const string ItemCode = "ItemCode";
            public const string ItemIdPK = "ItemIdPK";
            public const string ItemName = "ItemName";
            public const string ManufacturerIdFK = "ManufacturerIdFK";
            public const string ManufacturerName = "ManufacturerName";
            public const string OfficeIdFK = "OfficeIdFK";
            public const string PriceInclusiveTaxes = "PriceInclusiveTaxes";
            public const string StatusIdFK = "StatusIdFK";
            public const string StatusName = "StatusName";
            public const string SubCategoryIdFK = "SubCategoryIdFK";
            public const string SubCategoryName = "SubCategoryName";
            public const string UnitOfMeasureIdFK = "UnitOfMeasureIdFK";
            public const string UnitOfMeasureName = "UnitOfMeasureName";
        }
        public enum enColumns
        {
            ItemCode,
            ItemIdPK,
            ItemName,
        }
    }

    /// <summary>
    /// The names of table ItemsCombo and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class ItemsCombo
    {
        public const string TABLE = "ItemsCombo";
    }

    /// <summary>
    /// The names of table ItemsStockAuditDetails and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class ItemsStockAuditDetails
    {
        public const string tnItemsStockAuditDetails = "ItemsStockAuditDetails";
    }

    /// <summary>
    /// The names of table LSTBadges and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class LSTBadges
    {
        public const string _BadgeName = "BadgeName";
    }

    /// <summary>
    /// The names of table LSTCountry and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class LSTCountry
    {
        public const string _CountryName = "CountryName";
    }

    /// <summary>
    /// The names of table LSTCreationModeMode and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class LSTCreationModeMode
    {
        public const string TBNM = "LSTCreationModeMode";
    }

    /// <summary>
    /// The names of table LSTIdentityTypes and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class LSTIdentityTypes
    {
        public static class Fields
        {
            public const string IdentityTypeIdPK = "IdentityTypeIdPK";
            public const string StatusIdFK = "StatusIdFK";
            public const string StatusName = "StatusName";
        }
    }

    /// <summary>
    /// The names of table LSTOfficeTypes and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class LSTOfficeTypes
    {
        public const string _OfficeTypeName = "OfficeTypeName";
    }

    /// <summary>
    /// The names of table LSTOrderTypes and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class LSTOrderTypes
    {
        public const string Const_TableName = "LSTOrderTypes";
        public const string FLDOrderTypeIdPK = "OrderTypeIdPK";
        public const string FLDOrderTypeName = "OrderTypeName";
        public const string TBNM = "LSTOrderTypes";
        public const string TableName = "LSTOrderTypes";
        public static class Column
        {
            public const string OrderTypeName = "OrderTypeName";
        }
        public static class Fields
        {
            public const string OrderTypeName = "OrderTypeName";
        }
        public enum enColumns
        {
            OrderTypeIdPK,
            OrderTypeName,
        }
    }

    /// <summary>
    /// The names of table LSTPaymentModes and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class LSTPaymentModes
    {
        public static class Column
        {
            public const string PaymentModeName = "PaymentModeName";
        }
        public static class Fields
        {
            public const string PaymentModeName = "PaymentModeName";
        }
    }

    /// <summary>
    /// The names of table LSTProperties and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class LSTProperties
    {
        public static class Fields
        {
            public const string PropertyName = "PropertyName";
        }
    }

    /// <summary>
    /// The names of table LSTPropertyServiceFrequencies and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class LSTPropertyServiceFrequencies
    {
        public static class Fields
        {
            public const string PropertyServiceFrequencyIdPK = "PropertyServiceFrequencyIdPK";
            public const string PropertyServiceFrequencyName = "PropertyServiceFrequencyName";
        }
    }

    /// <summary>
    /// The names of table LSTPropertyServices and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class LSTPropertyServices
    {
        public static class Fields
        {
            public const string PropertyServiceFrequencyName = "PropertyServiceFrequencyName";
        }
    }

    /// <summary>
    /// The names of table LSTPropertyValues and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class LSTPropertyValues
    {
        public static class Fields
        {
            public const string PropertyName = "PropertyName";
            public const string PropertyValue = "PropertyValue";
        }
    }

    /// <summary>
    /// The names of table LSTStatus and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class LSTStatus
    {
        public const string _StatusName = "StatusName";
        public enum Enumerations
        {
            Active = 1,
        }
        public static class Fields
        {
            public const string StatusIdPK = "StatusIdPK";
            public const string StatusName = "StatusName";
        }
    }

    /// <summary>
    /// The names of table LSTUnitOfMeasure and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class LSTUnitOfMeasure
    {
        public const string COL_UnitOfMeasureIdPK = "UnitOfMeasureIdPK";
        public const string COL_UnitOfMeasureName = "UnitOfMeasureName";
        public const string FLDUnitOfMeasureIdPK = "UnitOfMeasureIdPK";
        public const string FLDUnitOfMeasureName = "UnitOfMeasureName";
        public const string TABLE_NAME = "LSTUnitOfMeasure";
        public const string TBNM = "LSTUnitOfMeasure";
        public const string TableName = "LSTUnitOfMeasure";
        public static class Fields
        {
            public const string StatusIdFK = "StatusIdFK";
            public const string StatusName = "StatusName";
            public const string UnitOfMeasureIdPK = "UnitOfMeasureIdPK";
            public const string UnitOfMeasureName = "UnitOfMeasureName";
        }
    }

    /// <summary>
    /// The names of table OrderDeliveryAddress and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class OrderDeliveryAddress
    {
        public static class Column
        {
            public const string Mobile = "Mobile";
            public const string Phone = "Phone";
        }
        public static class Fields
        {
            public const string Mobile = "Mobile";
            public const string Phone = "Phone";
        }
    }

    /// <summary>
    /// The names of table OrderDeliveryDetails and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class OrderDeliveryDetails
    {
        public static class Column
        {
            public const string DeliveredByFullName = "DeliveredByFullName";
        }
        public static class Fields
        {
            public const string DeliveredByFullName = "DeliveredByFullName";
        }
    }

    /// <summary>
    /// The names of table OrgOfficeSaleDeskStatus and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class OrgOfficeSaleDeskStatus
    {
        public const string _OrgOfficeSaleDeskStatusName = "OrgOfficeSaleDeskStatusName";
    }

    /// <summary>
    /// The names of table OrgOfficeSalesDesks and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class OrgOfficeSalesDesks
    {
        public const string Const_TableName = "OrgOfficeSalesDesks";
        public const string IDPropName = "SalesDeskIdPK";
        public const string TABLE = "OrgOfficeSalesDesks";
        public static class Column
        {
            public const string SalesDeskName = "SalesDeskName";
        }
        public static class Fields
        {
            public const string SalesDeskName = "SalesDeskName";
        }
        public enum enColumns
        {
            SalesDeskIdPK,
            SalesDeskName,
        }
    }

    /// <summary>
    /// The names of table OrgOffices and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class OrgOffices
    {
        public const string Const_TableName = "OrgOffices";
        public const string FLDOfficeCode = "OfficeCode";
        public const string FLDOfficeIdPK = "OfficeIdPK";
        public const string FLDOfficeName = "OfficeName";
        public const string TBNM = "OrgOffices";
        public const string TableName = "OrgOffices";
        public const string _OfficeName = "OfficeName";
        public const string __TableName = "OrgOffices";
        public enum enColumns
        {
            OfficeIdPK,
            OfficeName,
        }
    }

    /// <summary>
    /// The names of table PropertyReservations and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class PropertyReservations
    {
        public const string __TableName = "PropertyReservations";
    }

    /// <summary>
    /// The names of table PropertyServices and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class PropertyServices
    {
        public static class Fields
        {
            public const string PropertyServiceFrequencyIdFK = "PropertyServiceFrequencyIdFK";
        }
    }

    /// <summary>
    /// The names of table PurchaseAutoOrderItems and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class PurchaseAutoOrderItems
    {
        public const string TBNM = "PurchaseAutoOrderItems";
    }

    /// <summary>
    /// The names of table PurchaseAutoOrderStatus and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class PurchaseAutoOrderStatus
    {
        public const string TBNM = "PurchaseAutoOrderStatus";
    }

    /// <summary>
    /// The names of table PurchaseAutoOrders and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class PurchaseAutoOrders
    {
        public const string TBNM = "PurchaseAutoOrders";
    }

    /// <summary>
    /// The names of table PurchaseOrderItems and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class PurchaseOrderItems
    {
        public const string TBNM = "PurchaseOrderItems";
    }

    /// <summary>
    /// The names of table PurchaseOrderStatus and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class PurchaseOrderStatus
    {
        public const string Const_TableName = "PurchaseOrderStatus";
        public const string FLDPurchaseOrderStatusIdPK = "PurchaseOrderStatusIdPK";
        public const string FLDPurchaseOrderStatusName = "PurchaseOrderStatusName";
        public const string TableName = "PurchaseOrderStatus";
        public enum enColumns
        {
            PurchaseOrderStatusIdPK,
            PurchaseOrderStatusName,
        }
    }

    /// <summary>
    /// The names of table PurchaseOrdersReturned and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class PurchaseOrdersReturned
    {
        public const string Const_TableName = "PurchaseOrdersReturned";
        public const string FLDCreatedOnDateTime = "CreatedOnDateTime";
        public const string FLDOfficeIdFK = "OfficeIdFK";
        public const string FLDOrderTypeIdFK = "OrderTypeIdFK";
        public const string FLDPurchaseOrderStatusIdFK = "PurchaseOrderStatusIdFK";
        public const string FLDPurchasedFromAccountIdFK = "PurchasedFromAccountIdFK";
        public const string TableName = "PurchaseOrdersReturned";
        public enum enColumns
        {
            CreatedOnDateTime,
            OfficeIdFK,
            OrderByOfficeName,
            OrderTypeIdFK,
            OrderTypeName,
            PurchaseOrderStatusIdFK,
            PurchaseOrderStatusName,
            PurchasedFromAccountIdFK,
            PurchasedFromAccountName,
        }
    }

    /// <summary>
    /// The names of table QuotationDiscounts and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class QuotationDiscounts
    {
        public const string Const_TableName = "QuotationDiscounts";
        public enum enColumns
        {
            QuotationIdFK,
        }
    }

    /// <summary>
    /// The names of table QuotationItemDiscounts and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class QuotationItemDiscounts
    {
        public const string Const_TableName = "QuotationItemDiscounts";
        public enum enColumns
        {
            QuotationIdFK,
        }
    }

    /// <summary>
    /// The names of table QuotationItemTaxes and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class QuotationItemTaxes
    {
        public const string Const_TableName = "QuotationItemTaxes";
        public enum enColumns
        {
            QuotationIdFK,
        }
    }

    /// <summary>
    /// The names of table QuotationItems and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class QuotationItems
    {
        public const string Const_TableName = "QuotationItems";
        public enum enColumns
        {
            ItemIdFK,
            QuotationIdFK,
        }
    }

    /// <summary>
    /// The names of table QuotationStatus and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class QuotationStatus
    {
        public const string Const_TableName = "QuotationStatus";
        public enum enColumns
        {
            QuotationStatusIdPK,
            QuotationStatusName,
        }
    }

    /// <summary>
    /// The names of table QuotationTaxes and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class QuotationTaxes
    {
        public const string Const_TableName = "QuotationTaxes";
        public enum enColumns
        {
            QuotationIdFK,
        }
    }

    /// <summary>
    /// The names of table Quotations and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class Quotations
    {
        public const string Const_TableName = "Quotations";
        public enum enColumns
        {
            AccountIdFK,
            Comments,
            CreatedBy,
            CreatedDate,
            DesignViewName,
            ExpiryDate,
            GrandDiscountAmount,
            GrandExpensesAmount,
            GrandSubTotal,
            GrandTaxAmount,
            GrandTaxableSubTotal,
            GrandTotal,
            ItemsDiscountAmount,
            ItemsSubTotal,
            ItemsTaxAmount,
            ItemsTaxableSubTotal,
            ItemsTotal,
            ModifiedBy,
            ModifiedDate,
            OfficeIdFK,
            Ora_Rowscn,
            QuantityQuoted,
            QuotationCustomerDiscountAmount,
            QuotationDiscountAmount,
            QuotationExpensesAmount,
            QuotationIdPK,
            QuotationNumber,
            QuotationStatusIdFK,
            QuotationSubTotal,
            QuotationTaxAmount,
            QuotationTaxableSubTotal,
            QuotationTotal,
            ReferenceNumber,
            RowCRC,
            RowVersion,
            SalesDeskIdFK,
        }
    }

    /// <summary>
    /// The names of table RestuOrderItems and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class RestuOrderItems
    {
        public const string __TableName = "RestuOrderItems";
    }

    /// <summary>
    /// The names of table RestuOrderReturnedItems and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class RestuOrderReturnedItems
    {
        public const string __TableName = "RestuOrderReturnedItems";
    }

    /// <summary>
    /// The names of table RestuOrderSourceType and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class RestuOrderSourceType
    {
        public static class Column
        {
            public const string OrderSourceTypeName = "OrderSourceTypeName";
        }
        public static class Fields
        {
            public const string OrderSourceTypeName = "OrderSourceTypeName";
        }
    }

    /// <summary>
    /// The names of table RestuOrderStage and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class RestuOrderStage
    {
        public static class Column
        {
            public const string RestuOrderStageName = "RestuOrderStageName";
        }
        public static class Fields
        {
            public const string RestuOrderStageName = "RestuOrderStageName";
        }
    }

    /// <summary>
    /// The names of table RestuOrders and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class RestuOrders
    {
        public const string __TableName = "RestuOrders";
        public static class Column
        {
            public const string CreatedBy = "CreatedBy";
            public const string CreatedDate = "RestuOrders.CreatedDate";
            public const string FloorName = "FloorName";
            public const string ModifiedBy = "ModifiedBy";
            public const string ModifiedDate = "ModifiedDate";
            public const string OrderNumber = "OrderNumber";
            public const string TableOrRoomName = "TableOrRoomName";
        }
        public static class Fields
        {
            public const string CreatedBy = "CreatedBy";
            public const string CreatedDate = "CreatedDate";
            public const string FloorName = "FloorName";
            public const string ModifiedBy = "ModifiedBy";
            public const string ModifiedDate = "ModifiedDate";
            public const string OrderNumber = "OrderNumber";
            public const string TableOrRoomName = "TableOrRoomName";
        }
    }

    /// <summary>
    /// The names of table RestuOrdersReturned and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class RestuOrdersReturned
    {
        public const string __TableName = "RestuOrdersReturned";
    }

    /// <summary>
    /// The names of table SaleOrderItems and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class SaleOrderItems
    {
        public const string __TableName = "SaleOrderItems";
    }

    /// <summary>
    /// The names of table SaleOrderSourceType and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class SaleOrderSourceType
    {
        public static class Column
        {
            public const string SaleOrderSourceTypeName = "SaleOrderSourceTypeName";
        }
        public static class Fields
        {
            public const string SaleOrderSourceTypeName = "SaleOrderSourceTypeName";
        }
    }

    /// <summary>
    /// The names of table SaleOrderStatus and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class SaleOrderStatus
    {
        public static class Column
        {
            public const string SaleOrderStatusName = "SaleOrderStatusName";
        }
        public static class Fields
        {
            public const string SaleOrderStatusName = "SaleOrderStatusName";
        }
    }

    /// <summary>
    /// The names of table SaleOrders and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class SaleOrders
    {
        public const string __TableName = "SaleOrders";
        public static class Column
        {
            public const string CreatedDate = "CreatedDate";
            public const string DeliveryOrderNumber = "DeliveryOrderNumber";
            public const string ExternalInvoiceNumber = "ExternalInvoiceNumber";
            public const string GrandDiscountAmount = "GrandDiscountAmount";
            public const string GrandSubTotal = "GrandSubTotal";
            public const string GrandTaxAmount = "GrandTaxAmount";
            public const string GrandTaxableSubTotal = "GrandTaxableSubTotal";
            public const string GrandTotal = "GrandTotal";
            public const string InvoiceNumber = "InvoiceNumber";
            public const string OrderNumber = "OrderNumber";
        }
        public static class Fields
        {
            public const string CreatedByName = "CreatedByName";
            public const string CreatedDate = "CreatedDate";
            public const string DeliveryOrderNumber = "DeliveryOrderNumber";
            public const string ExternalInvoiceNumber = "ExternalInvoiceNumber";
            public const string GrandDiscountAmount = "GrandDiscountAmount";
            public const string GrandSubTotal = "GrandSubTotal";
            public const string GrandTaxAmount = "GrandTaxAmount";
            public const string GrandTaxableSubTotal = "GrandTaxableSubTotal";
            public const string GrandTotal = "GrandTotal";
            public const string InvoiceNumber = "InvoiceNumber";
            public const string OrderNumber = "OrderNumber";
        }
    }

    /// <summary>
    /// The names of table SaleOrdersReturned and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class SaleOrdersReturned
    {
        public const string __TableName = "SaleOrdersReturned";
    }

    /// <summary>
    /// The names of table SaleOrdersReturnedItems and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class SaleOrdersReturnedItems
    {
        public const string __TableName = "SaleOrdersReturnedItems";
    }

    /// <summary>
    /// The names of table TaxDefinitions and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class TaxDefinitions
    {
        public const string FN_StatusIdFK = "StatusIdFK";
        public const string FN_TaxEntityType = "TaxEntityType";
        public const string TABLE = "TaxDefinitions";
    }

    /// <summary>
    /// The names of table UserProfile and of the columns the data layer writes into its SQL text.
    /// </summary>
    public partial class UserProfile
    {
        public const string Const_TableName = "UserProfile";
        public static class Column
        {
            public const string FullName = "FullName";
        }
        public static class Fields
        {
            public const string CompletedByName = "CompletedByName";
            public const string CreatedByName = "CreatedByName";
            public const string ModifiedByName = "ModifiedByName";
        }
        public enum enColumns
        {
            FullName,
            ProfileIdPK,
        }
    }
}
