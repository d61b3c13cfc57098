/*
 * Builds and runs CREATE INDEX statements for a fixed list of tables and columns, skipping any
 * index whose name already exists on its table. CreateOrUpdateIndexes picks the database settings,
 * either the CDbSettings passed in or CDbContext.PrimaryDbSettings, and hands each index
 * definition in turn to CreateIndexScript. CreateIndexScript opens its own CDbClient for every
 * definition, writes SQL Server or MS Access syntax depending on DbSettings.DBMSType, asks
 * IsIndexExists about the table and index name, and runs the statement only when the index is
 * absent. Errors from that check or from the statement are caught per index, so one failed index
 * does not stop the ones after it.
 */
using ElteRio.LinkedPOS.Exceptions;
using Newtonsoft.Json;
using ElteRio.LinkedPOS.Common;
using ElteRio.DbClient;
using ElteRio.Common;
using ElteRio.LinkedPOS.OrderRouting;
using ElteRio.LinkedPOS.IntegrationKit;
using System.Data.OleDb;
using Newtonsoft.Json.Linq;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CLinkedPOSDbManager
    {
        /// <summary>
        /// Hands every definition below to CreateIndexScript and then reports Success. Existence is
        /// judged by index name only, so changing the columns of an entry here leaves any database
        /// that already holds that name on that table unchanged. Only a definition under a name not
        /// yet present gets created, which is why "Update" here means adding missing indexes rather
        /// than altering existing ones.
        /// </summary>
        public static enReturnCode CreateOrUpdateIndexes(object _DbSettings = null)
        {
            // Starts as Failed, but nothing between here and the end of the method assigns it, so
            // it changes only once, to Success.
            enReturnCode enRetCode = enReturnCode.Failed;

            CDbSettings DbSettings = null;

            // Null and any object that is not a CDbSettings both fall back to the primary
            // settings; the is-check guarantees the as-cast below yields a non-null value.
            if (_DbSettings != null && (_DbSettings is CDbSettings))
            {
                DbSettings = (_DbSettings as CDbSettings);

            }
            else
            {
                // If PrimaryDbSettings is itself null, every CreateIndexScript call below returns
                // at once without touching a database, and the method still reports Success.
                DbSettings = CDbContext.PrimaryDbSettings;
            }

            // Definitions run in the order written and each is handled on its own, so a failing
            // entry does not block later ones. Multi-column keys are passed as one comma-separated
            // string that is pasted into the statement as it stands.
            CreateIndexScript(DbSettings, "IDX_LSTLangText_LangISO", "LSTLanguageText",
                    "LangauageISO");


            CreateIndexScript(DbSettings, "IDX_LSTLangText_TextId", "LSTLanguageText",
                    "TextId");

            // For "TextId,LangText" the SQL Server branch writes ON
            // LSTLanguageText(TextId,LangText ASC): the appended ASC binds only to the last
            // column, and TextId takes the server's default, which is also ascending.
            CreateIndexScript(DbSettings, "IDX_LSTLangText_TextIdText", "LSTLanguageText",
                   "TextId,LangText");

            CreateIndexScript(DbSettings, "IDX_LSTLangText_TextIdOffc", "LSTLanguageText",
                   "TextId,OfficeIdFK");

            CreateIndexScript(DbSettings, "IDX_LSTLangText_LangTextIdSrc", "LSTLanguageText",
                  "LangauageISO,TextId,EntrySourceId");

            // The entries from here on mostly index one column each, largely columns whose names
            // end in IdFK plus code, number, email and phone columns, so filters and joins on
            // those columns can seek an index instead of scanning the table.
            CreateIndexScript(DbSettings, "IDX_AccSubHead_MainHeadIdFK", "AccountingSubHeads",
                 "MainHeadIdFK");

            CreateIndexScript(DbSettings, "IDX_Acc_SubHeadIdFK", "Accounts",
                "SubHeadIdFK");

            // Composite key with AccountIdPK first, so by the usual leftmost-prefix behaviour of
            // B-tree indexes it can serve filters on AccountIdPK alone or on both columns, but not
            // on AccountTypeIdFK alone.
            CreateIndexScript(DbSettings, "IDX_Acc_PKType", "Accounts",
                "AccountIdPK,AccountTypeIdFK");

            CreateIndexScript(DbSettings, "IDX_Acc_RegnNo", "Accounts",
                "RegistrationNumber");

            CreateIndexScript(DbSettings, "IDX_Acc_AccNo", "Accounts",
                "AccountNumber");

            CreateIndexScript(DbSettings, "IDX_Acc_AccCode", "Accounts",
                "AccountCode");

            CreateIndexScript(DbSettings, "IDX_Acc_Email", "Accounts",
                "Email");

            CreateIndexScript(DbSettings, "IDX_Acc_Phone", "Accounts",
                "Phone");

            CreateIndexScript(DbSettings, "IDX_Acc_Mobile", "Accounts",
                "Mobile");

            CreateIndexScript(DbSettings, "IDX_Acc_IdNo", "Accounts",
                "IdentityNumber");

            CreateIndexScript(DbSettings, "IDX_Acc_BizName", "Accounts",
                "BusinessName");

            CreateIndexScript(DbSettings, "IDX_Acc_AccStsId", "Accounts",
                "AccountStatusIdFK");

            // Comments rows are indexed both by OwnerIdFK and by CommentByLicKey, giving two
            // separate lookup paths into the same table.
            CreateIndexScript(DbSettings, "IDX_Comments_OwnerIdFK", "Comments",
                "OwnerIdFK");

            CreateIndexScript(DbSettings, "IDX_Comments_ByLicId", "Comments",
                "CommentByLicKey");

            CreateIndexScript(DbSettings, "IDX_DiscCpn_CpnCode", "DiscountCouponsIssued",
                "DiscountCouponCode");

            CreateIndexScript(DbSettings, "IDX_DiscCpn_CpnDefFK", "DiscountCouponsIssued",
                "DiscountCouponDefinitionIdFK");

            CreateIndexScript(DbSettings, "IDX_DiscCpn_InvNo", "DiscountCouponsIssued",
                "InvoiceNumber");

            CreateIndexScript(DbSettings, "IDX_DiscCpn_SalOrdrFK", "DiscountCouponsIssued",
                "SaleOrderIdFK");

            CreateIndexScript(DbSettings, "IDX_DiscCpn_StsId", "DiscountCouponsIssued",
                "DiscountCouponStatusIdFK");

            CreateIndexScript(DbSettings, "IDX_DiscDef_StsId", "DiscountDefinitions",
                "StatusIdFK");

            CreateIndexScript(DbSettings, "IDX_DiscEnt_EntityId", "DiscountEntities",
               "DiscountEntityIdFK");

            // GiftVoucherDefinitions and GiftVouchersSold each get their own code index; the
            // column names differ, so each table needs a separate entry.
            CreateIndexScript(DbSettings, "IDX_GiftVchr_VchrCode", "GiftVoucherDefinitions",
                "GiftVoucherCode");

            CreateIndexScript(DbSettings, "IDX_GiftVchr_StsId", "GiftVoucherDefinitions",
                "StatusIdFK");

            CreateIndexScript(DbSettings, "IDX_GiftVchrSold_Code", "GiftVouchersSold",
               "GiftVoucherSoldCode");


            CreateIndexScript(DbSettings, "IDX_GiftVchrSold_InvNo", "GiftVouchersSold",
               "InvoiceNumber");


            CreateIndexScript(DbSettings, "IDX_ItmBrnds_StsId", "ItemBrands",
               "StatusIdFK");

            CreateIndexScript(DbSettings, "IDX_ItmCats_StsId", "ItemCategories",
               "StatusIdFK");

            // Each of these is a plain single-column index with no INCLUDE list, so both DBMS
            // branches produce a key of exactly one column.
            CreateIndexScript(DbSettings, "IDX_ItmImg_ItmId", "ItemImages",
               "ItemIdFK");

            CreateIndexScript(DbSettings, "IDX_ItmMfr_StsId", "ItemManufacturers",
               "StatusIdFK");

            CreateIndexScript(DbSettings, "IDX_Items_CatId", "Items",
               "CategoryIdFK");

            CreateIndexScript(DbSettings, "IDX_Items_BrndId", "Items",
              "BrandIdFK");

            CreateIndexScript(DbSettings, "IDX_Items_StsId", "Items",
              "StatusIdFK");

            CreateIndexScript(DbSettings, "IDX_Items_UOM", "Items",
             "UnitOfMeasureIdFK");

            CreateIndexScript(DbSettings, "IDX_Items_ItmCode", "Items",
             "ItemCode");

            // ItemStock is indexed on item, source type and source separately, so a query
            // filtering on two of them can use only one index or an index intersection, not a
            // single composite seek.
            CreateIndexScript(DbSettings, "IDX_ItmStk_ItmId", "ItemStock",
             "ItemIdFK");

            CreateIndexScript(DbSettings, "IDX_ItmStk_SrcTypeId", "ItemStock",
             "StockSourceTypeIdFK");

            CreateIndexScript(DbSettings, "IDX_ItmStk_SrcId", "ItemStock",
             "StockSourceIdFK");

            // LedgerGeneral gets the most entries of any ledger table here, including the two
            // below that carry INCLUDE columns.
            CreateIndexScript(DbSettings, "IDX_LdgrGen_AccTypeId", "LedgerGeneral",
             "AccountTypeIdFK");

            CreateIndexScript(DbSettings, "IDX_LdgrGen_OffcId", "LedgerGeneral",
             "OfficeIdFK");

            CreateIndexScript(DbSettings, "IDX_LdgrGen_SaleDeskId", "LedgerGeneral",
            "SalesDeskIdFK");

            CreateIndexScript(DbSettings, "IDX_LdgrGen_SrcTypeId", "LedgerGeneral",
             "LedgerGeneralSourceTypeIdFK");

            // First entry with a fourth argument. On SQL Server it yields CREATE NONCLUSTERED
            // INDEX IDX_LdgrGen_SrcId ON LedgerGeneral(LedgerGeneralSourceSourceIdFK ASC)
            // INCLUDE(Debit,PaymentMode); on MS Access the two included columns are appended to
            // the key list instead.
            CreateIndexScript(DbSettings, "IDX_LdgrGen_SrcId", "LedgerGeneral",
             "LedgerGeneralSourceSourceIdFK", "Debit,PaymentMode");

            CreateIndexScript(DbSettings, "IDX_LdgrGen_CreatedDate", "LedgerGeneral",
             "CreatedDate");

            // Two key columns plus three included ones; on MS Access this becomes a five-column
            // key (AccountIdFK,StartEndOfDayId,EntryDescription,Debit,Credit), where the extra
            // columns take part in ordering.
            CreateIndexScript(DbSettings, "IDX_LdgrGen_AccIdFK_EODId", "LedgerGeneral",
             "AccountIdFK,StartEndOfDayId", "EntryDescription,Debit,Credit");

            CreateIndexScript(DbSettings, "IDX_LdgrStk_ItmId", "LedgerStock",
            "ItemIdFK");

            CreateIndexScript(DbSettings, "IDX_LdgrStk_SrcTypeId", "LedgerStock",
             "LedgerStockSourceTypeIdFK");

            CreateIndexScript(DbSettings, "IDX_LdgrStk_SrcId", "LedgerStock",
             "LedgerStockSourceIdFK");

            CreateIndexScript(DbSettings, "IDX_LdgrStk_StkId", "LedgerStock",
             "ItemStockIdFK");

            CreateIndexScript(DbSettings, "IDX_LdgrStk_CrDt", "LedgerStock",
             "CreatedDate");

            // The order tables below are indexed on their GlobalUniqueId columns so rows for one
            // order can be collected without scanning each child table.
            CreateIndexScript(DbSettings, "IDX_OrdrCmnts_OrdrOwnrGUID", "OrderComments",
             "CommentOwnerGlobalUniqueId");

            CreateIndexScript(DbSettings, "IDX_OrdrCmnts_OrdrGUID", "OrderComments",
             "OrderGlobalUniqueId");

            CreateIndexScript(DbSettings, "IDX_OrdrExpns_OrdrGUID", "OrderExpenses",
             "OrderGlobalUniqueId");

            CreateIndexScript(DbSettings, "IDX_OrdrItems_OrdrGUID", "OrderItems",
             "OrderGlobalUniqueId");

            CreateIndexScript(DbSettings, "IDX_OrdrItems_ItemId", "OrderItems",
             "ItemId");

            CreateIndexScript(DbSettings, "IDX_OrdrItems_ItemCode", "OrderItems",
             "ItemCode");

            CreateIndexScript(DbSettings, "IDX_OrdrItems_MatchItemId", "OrderItems",
             "MatchingItemId");

            CreateIndexScript(DbSettings, "IDX_OrdrItems_MatchItemCode", "OrderItems",
             "MatchingItemCode");

            CreateIndexScript(DbSettings, "IDX_OrdrRoutes_OrdrGUID", "OrderRoutes",
             "OrderGlobalUniqueId");

            // The index name and the table are independent strings. IsIndexExists is asked about
            // this exact name on OrderRoutes, so renaming either one makes later runs miss the
            // index created under the old pair and attempt another.
            CreateIndexScript(DbSettings, "IDX_OrdrItems_Asgn2Lic", "OrderRoutes",
             "AssignedToLicenseId");

            CreateIndexScript(DbSettings, "IDX_OrdrItems_OrdrDecn", "OrderRoutes",
             "OrderDecisionId");

            CreateIndexScript(DbSettings, "IDX_OrdrItems_OrdrStsId", "OrderRoutes",
             "OrderStatusId");

            // Orders gets one single-column index for each of its "by" and "for" license, account,
            // phone and email columns, plus number, type, decision, status and MarkAsRead.
            CreateIndexScript(DbSettings, "IDX_Ordrs_OrdrNo", "Orders",
             "OrderNumber");

            CreateIndexScript(DbSettings, "IDX_Ordrs_OrdrTyp", "Orders",
             "OrderType");

            CreateIndexScript(DbSettings, "IDX_Ordrs_OrdrByLic", "Orders",
             "OrderByLicenseId");

            CreateIndexScript(DbSettings, "IDX_Ordrs_OrdrByAccId", "Orders",
             "OrderByAccountId");

            CreateIndexScript(DbSettings, "IDX_Ordrs_OrdrByPh", "Orders",
             "OrderByPhoneNum");

            CreateIndexScript(DbSettings, "IDX_Ordrs_OrdrByEmail", "Orders",
             "OrderByEmail");

            CreateIndexScript(DbSettings, "IDX_Ordrs_Ordr4Lic", "Orders",
             "OrderForLicenseId");

            CreateIndexScript(DbSettings, "IDX_Ordrs_Ordr4AccId", "Orders",
             "OrderForAccountId");

            CreateIndexScript(DbSettings, "IDX_Ordrs_Ordr4Ph", "Orders",
             "OrderForPhoneNum");

            CreateIndexScript(DbSettings, "IDX_Ordrs_Ordr4Email", "Orders",
             "OrderForEmail");

            CreateIndexScript(DbSettings, "IDX_Ordrs_Ordr4Decn", "Orders",
             "OrderDecisionId");

            CreateIndexScript(DbSettings, "IDX_Ordrs_Ordr4StsId", "Orders",
             "OrderStatusId");

            CreateIndexScript(DbSettings, "IDX_Ordrs_OrdrMkRd", "Orders",
             "MarkAsRead");

            // OrdersReturned adds OrderGlobalUniqueIdFK and otherwise indexes the same columns as
            // the Orders entries above, under names starting IDX_OrdrsRet_.
            CreateIndexScript(DbSettings, "IDX_OrdrsRet_OrdrGUID", "OrdersReturned",
            "OrderGlobalUniqueIdFK");

            CreateIndexScript(DbSettings, "IDX_OrdrsRet_OrdrNo", "OrdersReturned",
             "OrderNumber");

            CreateIndexScript(DbSettings, "IDX_OrdrsRet_OrdrTyp", "OrdersReturned",
             "OrderType");

            CreateIndexScript(DbSettings, "IDX_OrdrsRet_OrdrByLic", "OrdersReturned",
             "OrderByLicenseId");

            CreateIndexScript(DbSettings, "IDX_OrdrsRet_OrdrByAccId", "OrdersReturned",
             "OrderByAccountId");

            CreateIndexScript(DbSettings, "IDX_OrdrsRet_OrdrByPh", "OrdersReturned",
             "OrderByPhoneNum");

            CreateIndexScript(DbSettings, "IDX_OrdrsRet_OrdrByEmail", "OrdersReturned",
             "OrderByEmail");

            CreateIndexScript(DbSettings, "IDX_OrdrsRet_OrdrByDecn", "OrdersReturned",
             "OrderDecisionId");

            CreateIndexScript(DbSettings, "IDX_OrdrsRet_OrdrByStsId", "OrdersReturned",
             "OrderStatusId");

            CreateIndexScript(DbSettings, "IDX_OrdrsRet_Ordr4Lic", "OrdersReturned",
             "OrderForLicenseId");

            CreateIndexScript(DbSettings, "IDX_OrdrsRet_Ordr4AccId", "OrdersReturned",
             "OrderForAccountId");

            CreateIndexScript(DbSettings, "IDX_OrdrsRet_Ordr4Ph", "OrdersReturned",
             "OrderForPhoneNum");

            CreateIndexScript(DbSettings, "IDX_OrdrsRet_Ordr4Email", "OrdersReturned",
             "OrderForEmail");

            CreateIndexScript(DbSettings, "IDX_OrdrsRet_OrdrDecn", "OrdersReturned",
             "OrderDecisionId");

            CreateIndexScript(DbSettings, "IDX_OrdrsRet_OrdrStsId", "OrdersReturned",
             "OrderStatusId");

            CreateIndexScript(DbSettings, "IDX_OrdrsRet_OrdrMkRd", "OrdersReturned",
             "MarkAsRead");

            // OrdersReturnedItems is indexed on both OrderGlobalUniqueId and OrderGlobalUniqueIdFK
            // as separate columns, each with its own single-column index.
            CreateIndexScript(DbSettings, "IDX_OrdrRetItm_OrdrGUID", "OrdersReturnedItems",
            "OrderGlobalUniqueId");

            CreateIndexScript(DbSettings, "IDX_OrdrRetItm_OrdrGUIDFK", "OrdersReturnedItems",
            "OrderGlobalUniqueIdFK");

            CreateIndexScript(DbSettings, "IDX_OrdrRetItm_OrdrItmGUIDFK", "OrdersReturnedItems",
            "OrderItemGlobalUniqueIdFK");

            CreateIndexScript(DbSettings, "IDX_OrdrRetItm_OrdrItmId", "OrdersReturnedItems",
             "ItemId");

            CreateIndexScript(DbSettings, "IDX_OrdrRetItm_ItemCode", "OrdersReturnedItems",
             "ItemCode");

            CreateIndexScript(DbSettings, "IDX_OrdrRetItm_ItemMatchCd", "OrdersReturnedItems",
             "MatchingItemCode");

            // Organization, office, sales desk and region tables follow, each indexed on status,
            // parent id or code columns.
            CreateIndexScript(DbSettings, "IDX_Org_StsId", "Organizations",
             "StatusIdFK");

            CreateIndexScript(DbSettings, "IDX_Org_BizSectorId", "Organizations",
             "BusinessSectorIdFK");

            CreateIndexScript(DbSettings, "IDX_Org_RegnNo", "Organizations",
             "OrgRegnNum");

            CreateIndexScript(DbSettings, "IDX_OrgOfc_OfcTypId", "OrgOffices",
             "OfficeTypeIdFK");

            CreateIndexScript(DbSettings, "IDX_OrgOfc_OfcCode", "OrgOffices",
             "OfficeCode");

            CreateIndexScript(DbSettings, "IDX_OrgOfc_OrgId", "OrgOffices",
             "OrgIdFK");

            CreateIndexScript(DbSettings, "IDX_OrgOfc_RegnId", "OrgOffices",
             "RegionIdFK");

            CreateIndexScript(DbSettings, "IDX_OrgSalDsk_OfcId", "OrgOfficeSalesDesks",
             "OfficeIdFK");

            CreateIndexScript(DbSettings, "IDX_OrgRegn_RegnCd", "OrgRegions",
            "RegionCode");

            CreateIndexScript(DbSettings, "IDX_OrgRegn_OrgIdFK", "OrgRegions",
             "OrgIdFK");

            CreateIndexScript(DbSettings, "IDX_OrgRegn_StatusIdFK", "OrgRegions",
             "StatusIdFK");

            CreateIndexScript(DbSettings, "IDX_PPE_PPECd", "PropertiesAndEquipment",
            "PropertiesAndEquipmentCode");

            CreateIndexScript(DbSettings, "IDX_PPE_SerNo", "PropertiesAndEquipment",
             "SerialOrIdentificationNo");

            // The quotation tables below index QuotationIdFK on every child table, plus the item,
            // discount definition and tax definition keys where a table has them.
            CreateIndexScript(DbSettings, "IDX_QtnDisc_QtnId", "QuotationDiscounts",
             "QuotationIdFK");

            CreateIndexScript(DbSettings, "IDX_QtnDisc_DiscDefId", "QuotationDiscounts",
             "DiscountDefinitionIdFK");

            CreateIndexScript(DbSettings, "IDX_QtnItmDisc_QtnId", "QuotationItemDiscounts",
             "QuotationIdFK");

            CreateIndexScript(DbSettings, "IDX_QtnItmDisc_QtnItmId", "QuotationItemDiscounts",
             "QuotationItemIdFK");

            CreateIndexScript(DbSettings, "IDX_QtnItmDisc_DiscDefId", "QuotationItemDiscounts",
             "DiscountDefinitionIdFK");

            CreateIndexScript(DbSettings, "IDX_QtnItms_QtnId", "QuotationItems",
             "QuotationIdFK");

            CreateIndexScript(DbSettings, "IDX_QtnItms_ItmId", "QuotationItems",
             "ItemIdFK");

            CreateIndexScript(DbSettings, "IDX_QtnItms_SerNo", "QuotationItems",
             "SerialNumber");

            CreateIndexScript(DbSettings, "IDX_QtnItmTax_TaxDefId", "QuotationItemTaxes",
             "TaxDefinitionIdFK");

            CreateIndexScript(DbSettings, "IDX_QtnItmTax_QtnId", "QuotationItemTaxes",
             "QuotationIdFK");

            CreateIndexScript(DbSettings, "IDX_QtnItmTax_QtnItm", "QuotationItemTaxes",
             "QuotationItemIdFK");

            CreateIndexScript(DbSettings, "IDX_Qtns_QtnNo", "Quotations",
             "QuotationNumber");

            CreateIndexScript(DbSettings, "IDX_Qtns_AccId", "Quotations",
             "AccountIdFK");

            CreateIndexScript(DbSettings, "IDX_Qtns_OfcId", "Quotations",
             "OfficeIdFK");

            CreateIndexScript(DbSettings, "IDX_Qtns_SaleDskId", "Quotations",
             "SalesDeskIdFK");

            CreateIndexScript(DbSettings, "IDX_Qtns_QtnStsId", "Quotations",
             "QuotationStatusIdFK");

            CreateIndexScript(DbSettings, "IDX_QtnTax_QtnStsId", "QuotationTaxes",
             "TaxDefinitionIdFK");

            CreateIndexScript(DbSettings, "IDX_QtnTax_QtnId", "QuotationTaxes",
             "QuotationIdFK");

            // The sale order child tables mirror the quotation pattern above, keyed on
            // SaleOrderIdFK together with item, discount definition and tax definition columns.
            CreateIndexScript(DbSettings, "IDX_SODisc_SalOrdrId", "SaleOrderDiscounts",
             "SaleOrderIdFK");

            CreateIndexScript(DbSettings, "IDX_SODisc_DiscDefId", "SaleOrderDiscounts",
             "DiscountDefinitionIdFK");

            CreateIndexScript(DbSettings, "IDX_SOItmDisc_DiscDefId", "SaleOrderItemDiscounts",
             "DiscountDefinitionIdFK");

            CreateIndexScript(DbSettings, "IDX_SOItmDisc_SOOrdrId", "SaleOrderItemDiscounts",
             "SaleOrderIdFK");

            CreateIndexScript(DbSettings, "IDX_SOItmDisc_ItmId", "SaleOrderItemDiscounts",
             "ItemIdFK");

            CreateIndexScript(DbSettings, "IDX_SOItmDisc_SalOrdrId", "SaleOrderItemDiscounts",
             "SaleOrderIdFK");

            CreateIndexScript(DbSettings, "IDX_SOItms_SalOrdrId", "SaleOrderItems",
             "SaleOrderIdFK");

            CreateIndexScript(DbSettings, "IDX_SOItms_ItmId", "SaleOrderItems",
             "ItemIdFK");

            CreateIndexScript(DbSettings, "IDX_SOItms_SerNo", "SaleOrderItems",
             "SerialNumber");

            CreateIndexScript(DbSettings, "IDX_SOItmTx_DefId", "SaleOrderItemTaxes",
             "TaxDefinitionIdFK");

            CreateIndexScript(DbSettings, "IDX_SOItmTx_SOId", "SaleOrderItemTaxes",
             "SaleOrderIdFK");

            CreateIndexScript(DbSettings, "IDX_SOItmTx_ItmId", "SaleOrderItemTaxes",
             "ItemIdFK");

            CreateIndexScript(DbSettings, "IDX_SOHold_InvNo", "SaleOrderOnHold",
             "InvoiceNumber");

            CreateIndexScript(DbSettings, "IDX_SOHold_AccId", "SaleOrderOnHold",
             "AccountIdFK");

            CreateIndexScript(DbSettings, "IDX_SO_AccId", "SaleOrders",
             "AccountIdFK");

            CreateIndexScript(DbSettings, "IDX_SO_SaleDskId", "SaleOrders",
             "SalesDeskIdFK");

            CreateIndexScript(DbSettings, "IDX_SO_StsId", "SaleOrders",
             "SaleOrderStatusIdFK");

            // Covering index: InvoiceNumber is the key and sixteen other SaleOrders columns are
            // INCLUDEd on SQL Server, so a query that filters on InvoiceNumber and reads only
            // these columns can be answered from the index. On MS Access all seventeen columns
            // become key columns in the order listed.
            CreateIndexScript(DbSettings, "IDX_SO_InvId", "SaleOrders",
             "InvoiceNumber",
             "OrderNumber,ExternalInvoiceNumber,AccountIdFK,SalesDeskIdFK,SaleOrderSourceTypeIdFK,GrandSubTotal,GrandDiscountAmount,GrandTaxableSubTotal,GrandTaxAmount,GrandTotal,OrderTypeIdFK,PaymentModeIdFK,DeliveryOrderNumber,CreatedBy,CreatedDate,SaleOrderStatusIdFK");

            CreateIndexScript(DbSettings, "IDX_SO_EntSrcTypId", "SaleOrders",
             "EntrySourceTypeId");

            CreateIndexScript(DbSettings, "IDX_SO_EntSrcId", "SaleOrders",
             "EntrySourceId");

            CreateIndexScript(DbSettings, "IDX_SO_DelOrdrId", "SaleOrders",
             "DeliveryOrderNumber");

            // Same column set as the InvoiceNumber entry above with the roles of InvoiceNumber and
            // CreatedDate swapped: CreatedDate is the key, and InvoiceNumber moves into the
            // sixteen included columns.
            CreateIndexScript(DbSettings, "IDX_SO_CrDt", "SaleOrders",
             "CreatedDate", "OrderNumber,InvoiceNumber,ExternalInvoiceNumber,AccountIdFK,SalesDeskIdFK,SaleOrderSourceTypeIdFK,GrandSubTotal,GrandDiscountAmount,GrandTaxableSubTotal,GrandTaxAmount,GrandTotal,OrderTypeIdFK,PaymentModeIdFK,DeliveryOrderNumber,CreatedBy,SaleOrderStatusIdFK");

            CreateIndexScript(DbSettings, "IDX_SORet_SOId", "SaleOrdersReturned",
             "SaleOrderIdFK");

            CreateIndexScript(DbSettings, "IDX_SORet_AccId", "SaleOrdersReturned",
             "AccountIdFK");

            CreateIndexScript(DbSettings, "IDX_SORet_SaleDskId", "SaleOrdersReturned",
             "SalesDeskIdFK");

            CreateIndexScript(DbSettings, "IDX_SORet_SOStsId", "SaleOrdersReturned",
             "SaleOrderStatusIdFK");

            CreateIndexScript(DbSettings, "IDX_SORet_InvNo", "SaleOrdersReturned",
             "InvoiceNumber");


            CreateIndexScript(DbSettings, "IDX_SORet_EntSrcTypId", "SaleOrdersReturned",
             "EntrySourceTypeId");


            CreateIndexScript(DbSettings, "IDX_SORet_EntSrcId", "SaleOrdersReturned",
             "EntrySourceId");


            CreateIndexScript(DbSettings, "IDX_SORetItm_SOItmId", "SaleOrdersReturnedItems",
             "SaleOrderItemIdFK");

            CreateIndexScript(DbSettings, "IDX_SORetItm_SOId", "SaleOrdersReturnedItems",
             "SaleOrderIdFK");

            CreateIndexScript(DbSettings, "IDX_SORetItm_ItmId", "SaleOrdersReturnedItems",
             "ItemIdFK");

            CreateIndexScript(DbSettings, "IDX_SORetItm_SerNo", "SaleOrdersReturnedItems",
             "SerialNumber");

            CreateIndexScript(DbSettings, "IDX_SOTax_DefId", "SaleOrderTaxes",
             "TaxDefinitionIdFK");

            CreateIndexScript(DbSettings, "IDX_SOTax_SOId", "SaleOrderTaxes",
             "SaleOrderIdFK");

            // Settings is indexed on SettingValue rather than on a name or id column.
            CreateIndexScript(DbSettings, "IDX_Stngs_StngVal", "Settings",
             "SettingValue");

            CreateIndexScript(DbSettings, "IDX_TaxDef_TaxTypId", "TaxDefinitions",
             "TaxTypeIdFK");

            CreateIndexScript(DbSettings, "IDX_TaxDef_StsId", "TaxDefinitions",
             "StatusIdFK");

            CreateIndexScript(DbSettings, "IDX_TaxDef_OfcId", "TaxDefinitions",
             "OfficeIdFK");

            CreateIndexScript(DbSettings, "IDX_TaxEnt_TaxEnt", "TaxEntities",
             "TaxableEntityIdFK");

            // UserProfile gets one single-column index for each of its identity and contact
            // columns, plus CountryISO and UserStatusIdFK.
            CreateIndexScript(DbSettings, "IDX_UsrProf_GUID", "UserProfile",
             "ProfileGuid");

            CreateIndexScript(DbSettings, "IDX_UsrProf_FulNm", "UserProfile",
             "FullName");

            CreateIndexScript(DbSettings, "IDX_UsrProf_SignId", "UserProfile",
             "SignInId");

            CreateIndexScript(DbSettings, "IDX_UsrProf_Email", "UserProfile",
             "Email");

            CreateIndexScript(DbSettings, "IDX_UsrProf_Ph", "UserProfile",
             "Phone");

            CreateIndexScript(DbSettings, "IDX_UsrProf_Mob", "UserProfile",
             "Mobile");

            CreateIndexScript(DbSettings, "IDX_UsrProf_Cntry", "UserProfile",
             "CountryISO");

            CreateIndexScript(DbSettings, "IDX_UsrProf_UsrStsId", "UserProfile",
             "UserStatusIdFK");

            CreateIndexScript(DbSettings, "IDX_UsrRol_StsId", "UserRoles",
             "StatusIdFK");

            CreateIndexScript(DbSettings, "IDX_ItmVar_ItmId", "ItemVariants",
             "ItemIdFK");

            // The restaurant order tables below are keyed mainly on RestuOrderIdFK,
            // RestuOrderItemIdFK and ItemIdFK.
            CreateIndexScript(DbSettings, "IDX_RstuOrdrItm_RestuOrderIdFK", "RestuOrderItems",
             "RestuOrderIdFK");

            CreateIndexScript(DbSettings, "IDX_RstuOrdrItmMod_OrdeItmIdFK", "RestuOrderItemModifiers",
             "RestuOrderItemIdFK");

            // The column string already carries ASC after the first four columns, and the SQL
            // Server branch appends one more after RestuOrderStageIdFK, so every key column ends
            // up explicitly ascending. The MS Access branch inserts the string unchanged, so there
            // the last column has no explicit ASC.
            CreateIndexScript(DbSettings, "IDX_RstuOrdr_Type_Floor_Table", "RestuOrders",
             "OrderSourceTypeIdFK ASC,FloorId ASC,TableOrRoomId ASC,RestuOrderStatusIdFK ASC,RestuOrderStageIdFK");

            // FloorId leads this key, unlike the entry above, which leads with
            // OrderSourceTypeIdFK, so this one can serve filters by floor and table that don't
            // include the source type.
            CreateIndexScript(DbSettings, "IDX_RstuOrdr_FloorTableRoom", "RestuOrders",
             "FloorId,TableOrRoomId,RestuOrderStatusIdFK");

            // CreatedDate is the only key column; the 26 listed columns are INCLUDEd on SQL Server
            // and become extra key columns on MS Access.
            CreateIndexScript(DbSettings, "IDX_RstuOrdr_CreatedDate", "RestuOrders",
            "CreatedDate",
            "RestuOrderIdPK,OrderNumber,FloorId,FloorName,TableOrRoomId,TableOrRoomName,CreatedBy,ModifiedDate,ModifiedBy,AccountIdFK,SalesDeskIdFK,OrderSourceTypeIdFK,OrderTypeIdFK,PaymentModeIdFK,RestuOrderStageIdFK,RestuOrderStatusIdFK,GrandSubTotal,GrandDiscountAmount,GrandTaxableSubTotal,GrandTaxAmount,DeliveryCharges,ServiceCharges,ServiceChargesTotal,Tip,PaidSettled,UnpaidUnsettled");

            CreateIndexScript(DbSettings, "IDX_RstuOrdrTaxes_RestuOrderIdFK", "RestuOrderTaxes",
             "RestuOrderIdFK");

            CreateIndexScript(DbSettings, "IDX_RstuOrdrDisc_RestuOrderIdFK", "RestuOrderDiscounts",
             "RestuOrderIdFK");

            CreateIndexScript(DbSettings, "IDX_RstuOrdrItemDisc_ItemIdFK", "RestuOrderItemDiscounts",
             "ItemIdFK");

            // A second entry on RestuOrderItems' modifier table, under a different name;
            // IsIndexExists is checked per name, so each name is created or skipped on its own.
            CreateIndexScript(DbSettings, "IDX_RstuOrdrItemModifiers_RstuOrdrItemIdFK", "RestuOrderItemModifiers",
             "RestuOrderItemIdFK");

            CreateIndexScript(DbSettings, "IDX_RstuOrdrItemTaxes_ItemIdFK", "RestuOrderItemTaxes",
             "ItemIdFK");

            CreateIndexScript(DbSettings, "IDX_RstuOrdrItemTaxes_RestuOrderIdFK", "RestuOrderItemTaxes",
             "RestuOrderIdFK");

            CreateIndexScript(DbSettings, "IDX_RstuOrdrItemDis_RestuOrderIdFK", "RestuOrderItemDiscounts",
             "RestuOrderIdFK");

            // Per-index failures are swallowed inside CreateIndexScript, so reaching this line is
            // the normal outcome. Only an exception thrown outside that method's try block, for
            // instance while the client is being constructed, would leave this method without
            // returning.
            enRetCode = enReturnCode.Success;
            return enRetCode;

        }

        /// <summary>
        /// IndexColumnNames is a comma-separated key list pasted into the statement without quoting
        /// or bracketing. IncludeColumns, when null or whitespace, gives a plain index; otherwise
        /// it is a second comma-separated list whose handling depends on the DBMS branch.
        /// </summary>
        private static void CreateIndexScript(CDbSettings DbSettings,
            string IndexName, string TableName, string IndexColumnNames,
            string IncludeColumns = null)
        {
            // With no settings there is nothing to connect to; the call does nothing and
            // CreateOrUpdateIndexes is not told.
            if (DbSettings == null)
                return;


            // A new client is created and disposed for each index, so the long list in
            // CreateOrUpdateIndexes opens and closes one client per entry. Anything thrown here
            // sits outside the try block below and reaches the caller.
            using (CDbClient DbClient = new CDbClient(DbSettings))
            {

                // Stays empty for any DBMSType other than SQLServer and MSAccess, which makes the
                // method skip all database work further down.
                string IndexScript = "";

                if (DbSettings.DBMSType == ElteRio.DbClient.enDBMSType.SQLServer)
                {
                    using (CCmdBldr SBld = new CCmdBldr(255))
                    {
                        if (string.IsNullOrWhiteSpace(IncludeColumns))
                        {
                            // Example: (IDX_Items_CatId, Items, CategoryIdFK) gives CREATE
                            // NONCLUSTERED INDEX IDX_Items_CatId ON Items(CategoryIdFK ASC), with
                            // no space between the table name and the opening parenthesis.
                            IndexScript = string.Format(
                            "CREATE NONCLUSTERED INDEX {0} ON {1}({2} ASC)",
                            IndexName, TableName, IndexColumnNames);
                        }
                        else
                        {
                            // INCLUDE columns are stored in the index leaf rows but are not part
                            // of the key, so they do not affect ordering or the leftmost-prefix
                            // matching of the key columns.
                            IndexScript = string.Format(
                            "CREATE NONCLUSTERED INDEX {0} ON {1}({2} ASC) INCLUDE({3})",
                            IndexName, TableName, IndexColumnNames, IncludeColumns);
                        }


                    }//End of using

                }
                else if (DbSettings.DBMSType == ElteRio.DbClient.enDBMSType.MSAccess)
                {
                    using (CCmdBldr SBld = new CCmdBldr(255))
                    {
                        if (string.IsNullOrWhiteSpace(IncludeColumns))
                        {
                            // Index and table names are wrapped in single quotes here, and no ASC
                            // is appended, so a column is ascending only by default unless the
                            // column string brings its own ASC. Example: CREATE INDEX
                            // 'IDX_Items_CatId' ON 'Items' (CategoryIdFK).
                            IndexScript = string.Format(
                            "CREATE INDEX '{0}' ON '{1}' ({2})",
                            IndexName, TableName, IndexColumnNames);
                        }
                        else
                        {
                            // This branch writes no INCLUDE clause; the included columns follow
                            // the key columns inside the same parentheses. For IDX_LdgrGen_SrcId
                            // that gives (LedgerGeneralSourceSourceIdFK,Debit,PaymentMode), so
                            // Debit and PaymentMode become part of the key order.
                            IndexScript = string.Format(
                            "CREATE INDEX '{0}' ON '{1}' ({2},{3})",
                            IndexName, TableName, IndexColumnNames, IncludeColumns);
                        }
                    }//End of using
                }

                // An empty script means the DBMS type matched neither branch, and the database is
                // not queried at all.
                if (!string.IsNullOrWhiteSpace(IndexScript))
                {
                    try
                    {
                        // Checking by name first makes reruns harmless: an index already present
                        // under this name on this table is left as it is, whatever its columns.
                        if (!DbClient.IsIndexExists(TableName, IndexName))
                        {
                            // The DDL statement is sent through Query, and its result is not read.
                            DbClient.Query(IndexScript);
                        }

                        // Both exits end the method the same way, so the caller sees no difference
                        // between an index created, one already present and one that failed.
                        return;
                    }
                    catch
                    {
                        // The exception is discarded without being logged or rethrown, so a failed
                        // check or CREATE leaves no trace here and the caller moves on to the next
                        // definition.
                        return;
                    }
                }


            }
        }
    }
}
