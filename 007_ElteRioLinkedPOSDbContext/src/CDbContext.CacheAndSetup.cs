/*
 * Loads discount, tax, coupon and gift voucher definitions, item lists, item counts, item code
 * lists and account data from the primary database, and also runs a few one-off setup writes. Each
 * method opens its own CDbClient on CDbContext.PrimaryDbSettings and builds SQL text with CCmdBldr
 * or string.Format. Most methods hand the result back through a ref parameter; GetAccountNumberMap
 * instead fills a dictionary the caller passes in. Exceptions are not rethrown: HandleException
 * turns each one into an enReturnCode, tagged Db_Query for reads and Db_Error for setup work. When
 * a call fails, the ref target keeps whatever it held before. No method here reads or writes a
 * field, so the methods can be called in any order.
 */
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using ElteRio.Common;
using System.Data;
using ElteRio.LinkedPOS.Common;
using System.Security.Cryptography;
using Newtonsoft.Json;
using ElteRio.LinkedPOS.OrderRouting;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext : ElteRio.Common.CDisposable
    {

        /// <summary>
        /// Replaces _DiscountDefinitions with the active definitions whose entity type equals
        /// _DiscountDefinitionType. The type value is sent as a named parameter instead of being
        /// written into the SQL text.
        /// </summary>
        public enReturnCode GetDiscountDefinitions(string _LanguageISO,
          int _EntrySourceId,
          int _DiscountDefinitionType,
          ref List<DiscountDefinitions> _DiscountDefinitions)
        {
            enReturnCode eRetCode = enReturnCode.Success;
            try
            {
                using (CDbClient mDbClient = new CDbClient(CDbContext.PrimaryDbSettings))
                {
                    using (CCmdBldr mCmdBldr = new CCmdBldr(255))
                    {
                        mCmdBldr.AppendFormat("SELECT {0} FROM {1}", CDbCmdBldr.GetColumnsList(typeof(DiscountDefinitions)), DiscountDefinitions.TABLE);
                        mCmdBldr.AppendFormat(" WHERE {0}.{1}={2}", DiscountDefinitions.TABLE, DiscountDefinitions.FN_StatusIdFK, enEntityRecordStatus.Active);
                        // The parameter name after @ is built from the FN_DiscountEntityType
                        // constant. The anonymous object below binds through its
                        // DiscountEntityType property, so that property name and the constant's
                        // text have to stay the same. Renaming only one of them leaves the
                        // parameter without a value.
                        mCmdBldr.AppendFormat(" AND {0}.{1}=@{1}", DiscountDefinitions.TABLE, DiscountDefinitions.FN_DiscountEntityType);
                        _DiscountDefinitions = mDbClient.QueryList<DiscountDefinitions>(mCmdBldr.Text, new { DiscountEntityType = _DiscountDefinitionType });
                    }
                }
            }

            catch (Exception ex)
            {
                // If the query throws, the assignment above never runs, so the caller's list is
                // left as it was. Check the return code rather than the list to detect a failure.
                eRetCode = HandleException(ex, enReturnCode.Db_Query);
            }


            return eRetCode;
        }


        /// <summary>
        /// Does the same job as GetDiscountDefinitions for tax definitions. The difference is that
        /// _TaxDefinitionType is formatted straight into the SQL text, not bound as a parameter.
        /// </summary>
        public enReturnCode GetTaxDefinitions(string _LanguageISO,
        int _EntrySourceId,
        int _TaxDefinitionType,
        ref List<TaxDefinitions> _TaxDefinitions)
        {
            enReturnCode eRetCode = enReturnCode.Success;
            try
            {
                using (CDbClient mDbClient = new CDbClient(CDbContext.PrimaryDbSettings))
                {
                    using (CCmdBldr mCmdBldr = new CCmdBldr(255))
                    {
                        mCmdBldr.AppendFormat("SELECT {0} FROM {1}", CDbCmdBldr.GetColumnsList(typeof(TaxDefinitions)), TaxDefinitions.TABLE);
                        mCmdBldr.AppendFormat(" WHERE {0}.{1}={2}", TaxDefinitions.TABLE, TaxDefinitions.FN_StatusIdFK, enEntityRecordStatus.Active);
                        // For example, _TaxDefinitionType 2 makes this clause end in "=2", which
                        // adds a second filter on top of the active-status check above.
                        mCmdBldr.AppendFormat(" AND {0}.{1}={2}", TaxDefinitions.TABLE, TaxDefinitions.FN_TaxEntityType, _TaxDefinitionType);
                        _TaxDefinitions = mDbClient.QueryList<TaxDefinitions>(mCmdBldr.Text);
                    }
                }
            }

            catch (Exception ex)
            {
                eRetCode = HandleException(ex, enReturnCode.Db_Query);
            }


            return eRetCode;
        }

        /// <summary>
        /// Loads every active coupon definition, each with the name of its coupon type copied from
        /// the joined type table.
        /// </summary>
        public enReturnCode GetDiscountCouponDefinitions(string _LanguageISO,
        ref List<DiscountCouponDefinitions> _DiscountCouponDefinitions)
        {
            enReturnCode eRetCode = enReturnCode.Success;
            try
            {
                using (CDbClient mDbClient = new CDbClient(CDbContext.PrimaryDbSettings))
                {
                    using (CCmdBldr mCmdBldr = new CCmdBldr(255))
                    {
                        mCmdBldr.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(DiscountCouponDefinitions)));
                        // The type name is aliased to its own column name, so the mapper can fill
                        // the DiscountCouponDefinitions property of that name. The join is a LEFT
                        // JOIN, so a coupon whose type id matches no type row is still returned,
                        // with that name left null.
                        mCmdBldr.AppendFormat(",{0}.{1} AS {2}", DiscountCouponTypes.TABLE, DiscountCouponTypes.FN_DiscountCouponTypeName, DiscountCouponTypes.FN_DiscountCouponTypeName);
                        mCmdBldr.AppendFormat(" FROM {0}", DiscountCouponDefinitions.TABLE);
                        mCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", DiscountCouponTypes.TABLE, DiscountCouponTypes.FN_DiscountCouponTypeIdPK, DiscountCouponDefinitions.TABLE, DiscountCouponDefinitions.FN_DiscountCouponTypeIdFK);
                        mCmdBldr.AppendFormat(" WHERE {0}.{1}={2}", DiscountCouponDefinitions.TABLE, DiscountCouponDefinitions.FN_StatusIdFK, enEntityRecordStatus.Active);
                        _DiscountCouponDefinitions = mDbClient.QueryList<DiscountCouponDefinitions>(mCmdBldr.Text);
                    }
                }
            }

            catch (Exception ex)
            {
                eRetCode = HandleException(ex, enReturnCode.Db_Query);
            }


            return eRetCode;
        }

        /// <summary>
        /// Loads active gift voucher definitions with their type names, using the same LEFT JOIN
        /// and alias pattern as the coupon query above.
        /// </summary>
        public enReturnCode GetGiftVoucherDefinitions(string _LanguageISO,
        ref List<GiftVoucherDefinitions> _GiftVouchers)
        {
            enReturnCode eRetCode = enReturnCode.Success;
            try
            {
                using (CDbClient mDbClient = new CDbClient(CDbContext.PrimaryDbSettings))
                {
                    using (CCmdBldr mCmdBldr = new CCmdBldr(255))
                    {
                        mCmdBldr.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(GiftVoucherDefinitions)));
                        mCmdBldr.AppendFormat(",{0}.{1} AS {2}", GiftVoucherTypes.TABLE, GiftVoucherTypes.FN_GiftVoucherTypeName, GiftVoucherTypes.FN_GiftVoucherTypeName);
                        mCmdBldr.AppendFormat(" FROM {0}", GiftVoucherDefinitions.TABLE);
                        mCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", GiftVoucherTypes.TABLE, GiftVoucherTypes.FN_GiftVoucherTypeIdPK, GiftVoucherDefinitions.TABLE, GiftVoucherDefinitions.FN_GiftVoucherTypeIdFK);
                        mCmdBldr.AppendFormat(" WHERE {0}.{1}={2}", GiftVoucherDefinitions.TABLE, GiftVoucherDefinitions.FN_StatusIdFK, enEntityRecordStatus.Active);
                        _GiftVouchers = mDbClient.QueryList<GiftVoucherDefinitions>(mCmdBldr.Text);
                    }
                }
            }

            catch (Exception ex)
            {
                eRetCode = HandleException(ex, enReturnCode.Db_Query);
            }


            return eRetCode;
        }


        /// <summary>
        /// Replaces _Items with all PRODUCT-type items, each with its manufacturer name attached.
        /// </summary>
        public enReturnCode GetCacheItemsComboList(string _LanguageISO,
       ref List<Items> _Items, int _ItemStatus)
        {
            enReturnCode eRetCode = enReturnCode.Success;
            // The client is created outside the try block in this method and in the others built
            // the same way. Only errors raised while building or running the query are converted
            // into a return code.
            using (CDbClient mDbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr mCmdBldr = new CCmdBldr(255))
                    {
                        mCmdBldr.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(Items)));
                        mCmdBldr.AppendFormat(",{0}.{1}", ItemManufacturers.TABLE, ItemManufacturers.FN_ManufacturerName);
                        mCmdBldr.AppendFormat(" FROM {0}", Items.TABLE);
                        // LEFT JOIN matches Items.ManufacturerIdFK against the manufacturer key
                        // column. Items with no matching manufacturer are still returned, with no
                        // manufacturer name.
                        mCmdBldr.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", ItemManufacturers.TABLE, ItemManufacturers.IDPropName, Items.TABLE, Items.FN_ManufacturerIdFK);
                        // The item-type value is the only filter. The ITEM, non-stock and deposit
                        // list methods below use the same query and differ only in this enum
                        // value.
                        mCmdBldr.AppendFormat(" WHERE {0}.{1}={2}", Items.TABLE, Items.FN_ItemType, (int)(IntegrationKit.enItemType.PRODUCT));
                        _Items = mDbClient.QueryList<Items>(mCmdBldr.Text);
                    }
                    return eRetCode;
                }
                catch (Exception e)
                {
                    eRetCode = HandleException(e, enReturnCode.Db_Query);
                    return eRetCode;
                }
            }
        }



        /// <summary>
        /// Reads every row of the ItemsCombo table into _ProductItems, with no WHERE clause.
        /// </summary>
        public enReturnCode GetCacheProductItemsList(string _LanguageISO,
      ref List<ItemsCombo> _ProductItems)
        {
            enReturnCode eRetCode = enReturnCode.Success;
            using (CDbClient mDbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr mCmdBldr = new CCmdBldr(255))
                    {
                        mCmdBldr.AppendFormat("SELECT {0} FROM {1}", CDbCmdBldr.GetColumnsList(typeof(ItemsCombo)), ItemsCombo.TABLE);
                        _ProductItems = mDbClient.QueryList<ItemsCombo>(mCmdBldr.Text);
                    }
                    return eRetCode;
                }
                catch (Exception e)
                {
                    eRetCode = HandleException(e, enReturnCode.Db_Query);
                    return eRetCode;
                }
            }
        }


        /// <summary>
        /// Counts rows in Items. A negative _ItemType or _ItemStatus, including the default -1,
        /// means that column is not filtered.
        /// </summary>
        public enReturnCode GetItemCount(ref int nCount,
        int _ItemType = -1, int _ItemStatus = -1)
        {
            enReturnCode eRetCode = enReturnCode.Success;
            using (CDbClient mDbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    // The four branches cover each combination of the two filters. For example,
                    // _ItemType 3 with _ItemStatus -1 goes to the second branch and counts only
                    // rows whose item type is 3.
                    if (_ItemType < 0 && _ItemStatus < 0)
                    {
                        nCount = mDbClient.Query<int>(string.Format("SELECT COUNT(0) FROM {0}", Items.TABLE));
                    }
                    else if (_ItemType >= 0 && _ItemStatus < 0)
                    {
                        nCount = mDbClient.Query<int>(string.Format("SELECT COUNT(0) FROM {0} WHERE {1}={2}", Items.TABLE, Items.FN_ItemType, _ItemType));
                    }
                    else if (_ItemType < 0 && _ItemStatus >= 0)
                    {
                        nCount = mDbClient.Query<int>(string.Format("SELECT COUNT(0) FROM {0} WHERE {1}={2}", Items.TABLE, Items.FN_StatusIdFK, _ItemStatus));
                    }
                    else
                    {
                        // With both values zero or greater, the count needs both the status and
                        // the type to match.
                        nCount = mDbClient.Query<int>(string.Format("SELECT COUNT(0) FROM {0} WHERE {1}={2} AND {3}={4}", Items.TABLE, Items.FN_StatusIdFK, _ItemStatus, Items.FN_ItemType, _ItemType));
                    }
                    return eRetCode;
                }
                catch (Exception e)
                {
                    eRetCode = HandleException(e, enReturnCode.Db_Query);
                    return eRetCode;
                }
            }
        }


        /// <summary>
        /// Replaces _Items with ITEM-type rows plus their manufacturer name, using the same join as
        /// the PRODUCT query.
        /// </summary>
        public enReturnCode GetCacheItemsList(string _LanguageISO,
        ref List<Items> _Items, int _ItemStatus)
        {
            enReturnCode eRetCode = enReturnCode.Success;
            using (CDbClient mDbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr mCmdBldr = new CCmdBldr(255))
                    {
                        mCmdBldr.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(Items)));
                        mCmdBldr.AppendFormat(",{0}.{1}", ItemManufacturers.TABLE, ItemManufacturers.FN_ManufacturerName);
                        mCmdBldr.AppendFormat(" FROM {0}", Items.TABLE);
                        mCmdBldr.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", ItemManufacturers.TABLE, ItemManufacturers.IDPropName, Items.TABLE, Items.FN_ManufacturerIdFK);
                        mCmdBldr.AppendFormat(" WHERE {0}.{1}={2}", Items.TABLE, Items.FN_ItemType, (int)(IntegrationKit.enItemType.ITEM));
                        _Items = mDbClient.QueryList<Items>(mCmdBldr.Text);
                    }
                    return eRetCode;
                }
                catch (Exception e)
                {
                    eRetCode = HandleException(e, enReturnCode.Db_Query);
                    return eRetCode;
                }
            }
        }

        /// <summary>
        /// Paged version of the ITEM list. It has no manufacturer join, so ManufacturerName is not
        /// selected here.
        /// </summary>
        public enReturnCode GetCacheItemsList(string _LanguageISO,
                      ref List<Items> _Items, int _ItemStatus, int _PageNumber, int _RecordsPerPage, ref int totalPages)
        {
            enReturnCode eRetCode = enReturnCode.Success;
            using (CDbClient mDbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr mCmdBldr = new CCmdBldr(255))
                    {
                        mCmdBldr.AppendFormat("SELECT {0} ", CDbCmdBldr.GetColumnsList(typeof(Items)));
                        mCmdBldr.AppendFormat(" FROM {0}", Items.TABLE);
                        mCmdBldr.AppendFormat(" WHERE {0}.{1}={2}", Items.TABLE, Items.FN_ItemType, (int)(IntegrationKit.enItemType.ITEM));
                        // QueryPage receives the page number and page size and writes the total
                        // page count into totalPages. ToList copies the page into a list while the
                        // client is still open.
                        _Items = mDbClient.QueryPage<Items>(_PageNumber, _RecordsPerPage, ref totalPages, mCmdBldr.Text).ToList();
                    }
                    return eRetCode;
                }
                catch (Exception e)
                {
                    eRetCode = HandleException(e, enReturnCode.Db_Query);
                    return eRetCode;
                }
            }
        }
        /// <summary>
        /// Returns image rows as an untyped DataTable instead of a typed list, covering images of
        /// items that have the given status.
        /// </summary>
        public enReturnCode GetItemsAndProductsImages(ref DataTable dataTable, int _ItemStatus = 1)
        {
            enReturnCode eRetCode = enReturnCode.Success;
            using (CDbClient mDbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr mCmdBldr = new CCmdBldr(255))
                    {
                        mCmdBldr.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(ItemImages)));
                        mCmdBldr.AppendFormat(" FROM {0}", ItemImages.TABLE);
                        // INNER JOIN drops any image whose ItemIdFK matches no item. The status
                        // filter below tests the item's status, not the image's.
                        mCmdBldr.AppendFormat(" INNER JOIN {0} ON {0}.{1} = {2}.{3}", Items.TABLE, Items.IDPropName, ItemImages.TABLE, ItemImages.FN_ItemIdFK);
                        mCmdBldr.AppendFormat(" WHERE {0}.{1}={2}",Items.TABLE, Items.FN_StatusIdFK, _ItemStatus);
                        dataTable = mDbClient.Query(mCmdBldr.Text);
                    }
                    return eRetCode;
                }
                catch (Exception ex)
                {
                    eRetCode = HandleException(ex, enReturnCode.Db_Query);
                    return eRetCode;
                }
            }
        }

        /// <summary>
        /// Same query as the ITEM list, restricted to the ITEM_NON_STOCK type.
        /// </summary>
        public enReturnCode GetCacheItemsNonStockList(string _LanguageISO,
       ref List<Items> _Items, int _ItemStatus)
        {
            enReturnCode eRetCode = enReturnCode.Success;
            using (CDbClient mDbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr mCmdBldr = new CCmdBldr(255))
                    {
                        mCmdBldr.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(Items)));
                        mCmdBldr.AppendFormat(",{0}.{1}", ItemManufacturers.TABLE, ItemManufacturers.FN_ManufacturerName);
                        mCmdBldr.AppendFormat(" FROM {0}", Items.TABLE);
                        mCmdBldr.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", ItemManufacturers.TABLE, ItemManufacturers.IDPropName, Items.TABLE, Items.FN_ManufacturerIdFK);
                        mCmdBldr.AppendFormat(" WHERE {0}.{1}={2}", Items.TABLE, Items.FN_ItemType, (int)(IntegrationKit.enItemType.ITEM_NON_STOCK));
                        _Items = mDbClient.QueryList<Items>(mCmdBldr.Text);
                    }
                    return eRetCode;
                }
                catch (Exception e)
                {
                    eRetCode = HandleException(e, enReturnCode.Db_Query);
                    return eRetCode;
                }
            }
        }

        /// <summary>
        /// Same query as the ITEM list, restricted to the DEPOSIT_ITEM type.
        /// </summary>
        public enReturnCode GetCacheDepositItemsList(string _LanguageISO,
       ref List<Items> _Items, int _ItemStatus)
        {
            enReturnCode eRetCode = enReturnCode.Success;
            using (CDbClient mDbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr mCmdBldr = new CCmdBldr(255))
                    {
                        mCmdBldr.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(Items)));
                        mCmdBldr.AppendFormat(",{0}.{1}", ItemManufacturers.TABLE, ItemManufacturers.FN_ManufacturerName);
                        mCmdBldr.AppendFormat(" FROM {0}", Items.TABLE);
                        mCmdBldr.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", ItemManufacturers.TABLE, ItemManufacturers.IDPropName, Items.TABLE, Items.FN_ManufacturerIdFK);
                        mCmdBldr.AppendFormat(" WHERE {0}.{1}={2}", Items.TABLE, Items.FN_ItemType, (int)(IntegrationKit.enItemType.DEPOSIT_ITEM));
                        _Items = mDbClient.QueryList<Items>(mCmdBldr.Text);
                    }

                    return eRetCode;
                }
                catch (Exception e)
                {
                    eRetCode = HandleException(e, enReturnCode.Db_Query);
                    return eRetCode;
                }
            }
        }

        /// <summary>
        /// Loads distinct id, name and office rows for active accounts whose code begins with one
        /// of three fixed prefixes.
        /// </summary>
        public enReturnCode GetCacheExpenseType(string _LanguageISO,
       ref List<Accounts> _Accounts)
        {
            enReturnCode eRetCode = enReturnCode.Success;
            using (CDbClient mDbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {

                    using (CCmdBldr mCmdBldr = new CCmdBldr(255))
                    {
                        mCmdBldr.AppendFormat(" SELECT DISTINCT {0},{1},{2}", Accounts.IDPropName, Accounts.FN_AccountName, Accounts.FN_OfficeIdFK);
                        mCmdBldr.AppendFormat(" FROM {0}", Accounts.TABLE);
                        // Each LIKE pattern ends in %, so it matches by prefix. The parenthesis
                        // opened here and closed two lines down group the three ORs. Because of
                        // that grouping, the status condition applies to all three prefixes;
                        // without it, AND binds tighter and would filter only the last one.
                        mCmdBldr.AppendFormat(" WHERE ({0}.{1} LIKE {2} ","Accounts", Accounts.FN_AccountCode, "'5000.1000.1000.%'" );
                        mCmdBldr.AppendFormat(" OR {0}.{1} LIKE {2} ", "Accounts", Accounts.FN_AccountCode, "'5000.1000.2000.%'");
                        mCmdBldr.AppendFormat(" OR {0}.{1} LIKE {2}) ", "Accounts", Accounts.FN_AccountCode, "'5000.2000.%'");
                        mCmdBldr.AppendFormat(" AND {0}={1} ", Accounts.FN_AccountStatusIdFK, (int)enEntityRecordStatus.Active);
                        _Accounts = mDbClient.QueryList<Accounts>(mCmdBldr.Text);
                    }

                    return eRetCode;

                }
                catch (Exception e)
                {
                    eRetCode = HandleException(e, enReturnCode.Db_Query);
                    return eRetCode;
                }
            }
        }

        /// <summary>
        /// Returns each distinct item code. The format indexes are swapped, so {1} is the column
        /// and {0} is the table.
        /// </summary>
        public enReturnCode GetItemCodes(ref List<string> _ItemCodesList)
        {
            enReturnCode eRetCode = enReturnCode.Success;
            using (CDbClient mDbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    _ItemCodesList = mDbClient.QueryList<string>(string.Format("SELECT DISTINCT {1} FROM {0}", Items.TABLE, Items.FN_ItemCode));
                    return eRetCode;
                }
                catch (Exception e)
                {
                    eRetCode = HandleException(e, enReturnCode.Db_Query);
                    return eRetCode;
                }
            }
        }


        /// <summary>
        /// Same as GetItemCodes, but for the international item code column.
        /// </summary>
        public enReturnCode GetInternationalItemCodes(ref List<string> _InternationalItemCodesList)
        {
            enReturnCode eRetCode = enReturnCode.Success;
            using (CDbClient mDbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    _InternationalItemCodesList = mDbClient.QueryList<string>(string.Format("SELECT DISTINCT {1} FROM {0}", Items.TABLE, Items.FN_InternationalItemCode));
                    return eRetCode;
                }
                catch (Exception e)
                {
                    eRetCode = HandleException(e, enReturnCode.Db_Query);
                    return eRetCode;
                }
            }
        }

        /// <summary>
        /// Same as GetItemCodes, but for the internal item code column.
        /// </summary>
        public enReturnCode GetInternalItemCodes(ref List<string> _InternalItemCodesList)
        {
            enReturnCode eRetCode = enReturnCode.Success;
            using (CDbClient mDbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    _InternalItemCodesList = mDbClient.QueryList<string>(string.Format("SELECT DISTINCT {1} FROM {0}", Items.TABLE, Items.FN_InternalItemCode));
                    return eRetCode;
                }
                catch (Exception e)
                {
                    eRetCode = HandleException(e, enReturnCode.Db_Query);
                    return eRetCode;
                }
            }
        }

        /// <summary>
        /// Makes sure every item has a sales sync row, then resets the DiscountDefinitions refresh
        /// signal so there is one row per sales desk.
        /// </summary>
        public enReturnCode PrepareSalesTerminal()
        {
            enReturnCode eRetCode = enReturnCode.Success;
            try
            {
                using (CDbClient mDbClient = new CDbClient(PrimaryDbSettings))
                {
                    // Inserts a SaleOrderItemsSync row only for items that have none yet. Running
                    // this again adds rows only for items created since the last run.
                    mDbClient.Query<int>("INSERT INTO SaleOrderItemsSync(ItemIdFK) SELECT ItemIdPK FROM Items WHERE ItemIdPK NOT IN(SELECT ItemIdFK FROM SaleOrderItemsSync)");
                    using (CCmdBldr mCmdBldr = new CCmdBldr(255))
                    {
                        // The delete and the insert go out as one command text separated by a
                        // semicolon. The delete must come first; otherwise it would also remove
                        // the rows just inserted.
                        mCmdBldr.AppendFormat("DELETE FROM {0} WHERE {1}='{2}';", CacheRefreshSignal.TABLE, CacheRefreshSignal.FN_EntityName, typeof(DiscountDefinitions).Name);
                        // Inserts one signal row per OrgOfficeSalesDesks row, with the entity name
                        // set to the class name DiscountDefinitions. For example, three desks give
                        // three signal rows.
                        mCmdBldr.AppendFormat("INSERT INTO {0}({2},{5}) SELECT '{1}' AS {2}, {4} AS {5} FROM {3}", CacheRefreshSignal.TABLE, typeof(DiscountDefinitions).Name, CacheRefreshSignal.FN_EntityName, OrgOfficeSalesDesks.TABLE, OrgOfficeSalesDesks.IDPropName, CacheRefreshSignal.FN_SalesDeskIdFK);
                        mDbClient.Query<CacheRefreshSignal>(mCmdBldr.Text);
                    }

                }
            }

            catch (Exception ex)
            {
                // Setup failures are reported with the Db_Error category instead of Db_Query.
                eRetCode = HandleException(ex, enReturnCode.Db_Error);
            }


            return eRetCode;
        }


        /// <summary>
        /// The return code reports only whether the query failed. The ledger row that was found is
        /// passed back through firstEntry.
        /// </summary>
        public enReturnCode IsFirstRun(ref LedgerGeneral firstEntry)
        {
            enReturnCode eRetCode = enReturnCode.Success;
            try
            {


                using (CDbClient mDbClient = new CDbClient(PrimaryDbSettings))
                {
                    firstEntry = mDbClient.QueryFirstOrDefaultEx<LedgerGeneral>();

                }
            }

            catch (Exception ex)
            {
                eRetCode = HandleException(ex, enReturnCode.Db_Error);
            }


            return eRetCode;
        }

        /// <summary>
        /// Assigns _OfficeId to the LanguageText rows whose office id is -1 and whose text id is
        /// 'NOS'.
        /// </summary>
        public enReturnCode ConfigureBranchSetup(int _OfficeId)
        {
            enReturnCode eRetCode = enReturnCode.Success;
            try
            {
                using (CDbClient mDbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr mCmdBldr = new CCmdBldr(255))
                    {
                        // Updated rows no longer have office id -1, so a later call with a
                        // different office id finds nothing to change.
                        mCmdBldr.AppendFormat("UPDATE {0} SET {1}={2} WHERE {1}=-1 AND {3}='NOS';", LanguageText.TABLE, LanguageText.FN_OfficeIdFK, _OfficeId, LanguageText.FN_TextId);
                        mDbClient.Query(mCmdBldr.Text);
                    }
                }
            }

            catch (Exception ex)
            {
                eRetCode = HandleException(ex, enReturnCode.Db_Error);
            }

            return eRetCode;
        }


        /// <summary>
        /// Fills the dictionary the caller passes in, mapping account number to account name.
        /// Entries already in it stay unless a row carries the same number.
        /// </summary>
        public enReturnCode GetAccountNumberMap(Dictionary<string, string> _AccountNumberMap)
        {
            enReturnCode eRetCode = enReturnCode.Success;
            try
            {
                using (CDbClient mDbClient = new CDbClient(CDbContext.PrimaryDbSettings))
                {
                    var mAccountNumberList = mDbClient.Query(string.Format("SELECT {1},{2} FROM {0}", Accounts.TABLE, Accounts.FN_AccountNumber, Accounts.FN_AccountName));
                    // A null table or a table with no rows leaves the dictionary untouched.
                    if (mAccountNumberList?.Rows.Count > 0)
                    {
                        string mAccNoCol = Accounts.FN_AccountNumber;
                        string mAccNameCol = Accounts.FN_AccountName;

                        string mAccNo = "";
                        string mAccName = "";
                        foreach (DataRow row in mAccountNumberList.Rows)
                        {
                            // Values are trimmed, and a null from the conversion becomes an empty
                            // string. This keeps a value like " 100 " from being stored as a
                            // separate key from "100".
                            mAccNo = (CTypeHelper.ToStr(row[mAccNoCol], "") ?? "").Trim();
                            mAccName = (CTypeHelper.ToStr(row[mAccNameCol], "") ?? "").Trim();
                            // Rows whose number is blank after trimming are skipped, so no empty
                            // key is ever added.
                            if (!string.IsNullOrWhiteSpace(mAccNo))
                            {
                                // The indexer overwrites instead of throwing on a duplicate. For
                                // example, rows ("100","Cash") then (" 100","Bank") leave
                                // map["100"] equal to "Bank".
                                _AccountNumberMap[mAccNo] = mAccName;
                            }
                        }

                    }

                }
            }

            catch (Exception ex)
            {
                // A null dictionary fails only when a row with a non-blank number is reached. That
                // exception is caught here and returned as Db_Error.
                eRetCode = HandleException(ex, enReturnCode.Db_Error);
            }


            return eRetCode;
        }


    }

}
