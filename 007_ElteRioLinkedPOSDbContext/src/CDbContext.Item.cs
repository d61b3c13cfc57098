/*
 * Builds SQL text that reads item rows together with lookup names (status, manufacturer, category,
 * subcategory, brand, unit of measure), then runs it either as a paged query mapped to Items
 * objects or as a single unpaged DataTable. Each method assembles its SELECT in a CCmdBldr, opens
 * its own CDbClient on PrimaryDbSettings, and passes the finished text to that client for
 * filtering, page counting and execution. Caller filters are applied by wrapping the assembled
 * text as a derived table named tempTable, so filter field names refer to the inner select's
 * output column names. Results come back through ref parameters, and the enReturnCode reports
 * success or whatever HandleException maps a caught exception to. The methods share no state
 * beyond PrimaryDbSettings and, in one overload, CRuntimeSettings.
 */
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext : ElteRio.Common.CDisposable
    {
        /// <summary>
        /// Returns one page of rows whose ItemType is Item or Services, narrowed to the request's
        /// offices and to _FilterList, as Items objects. totalPages is set by GetPageCount on the
        /// same text that is paged and is then passed by ref to QueryPage, so the caller sees
        /// whatever QueryPage leaves in it. _EntrySourceId is not read. On an exception the code
        /// comes from HandleException, and _Items keeps the caller's value because it is assigned
        /// only after the page query returns.
        /// </summary>
        public enReturnCode GetActiveItemsNonStockServicesList(CRequestContext _RequestContext, Int32 _EntrySourceId, ref List<Items> _Items, List<CDFilter> _FilterList, Int32 _PageNumber, Int32 _RecordsPerPage, Boolean includeImages, ref int totalPages)
        {
            enReturnCode functionReturn = enReturnCode.Success;
            // Checked before any client is created, so a missing setting yields DbSettingsNull
            // without touching the database.
            if (PrimaryDbSettings == null)
            {
                functionReturn = enReturnCode.DbSettingsNull;
                return functionReturn;
            }

            // The client is constructed outside the try block, so an exception thrown by its
            // constructor or disposal is not turned into a return code by the catch below; it
            // reaches the caller.
            using (var dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (var cmdBldr = new CCmdBldr())
                    {
                        cmdBldr.AppendFormat("SELECT ");
                        // DefaultImage is passed to GetColumnsList together with the Items type;
                        // when includeImages is set, a column under that name is supplied instead
                        // by the ItemImages join further down.
                        cmdBldr.AppendFormat(" {0}",
                            CDbCmdBldr.GetColumnsList(typeof(Items), new string[] { "DefaultImage" }));

                        // This image column and the ItemImages join further down are guarded by
                        // the same flag and must stay paired, because the select list names the
                        // ItemImages table. Being a LEFT JOIN, an item with several ItemImages
                        // rows comes back once per image row, and an item with none gets a null
                        // DefaultImage.
                        if (includeImages)
                        {
                            cmdBldr.AppendFormat(" ,{0}.{1} AS '{2}'",
                            ListNames.ItemImages,
                            "ItemImage",
                            "DefaultImage");
                        }
                        // Lookup names are aliased to plain column names so they can map onto
                        // Items properties and be referenced by filters applied on the outer
                        // tempTable query.
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}",
                            ListNames.LSTStatus, "StatusName",
                            "StatusName");
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}",
                            ListNames.ItemManufacturers, "ManufacturerName",
                            "ManufacturerName");
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}",
                            ListNames.ItemCategories, "CategoryName",
                            "CategoryName");
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}",
                            ListNames.ItemSubCategories, "SubCategoryName",
                            "SubCategoryName");
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}",
                            ListNames.ItemBrands, "BrandName",
                            "BrandName");
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}",
                            ListNames.LSTUnitOfMeasure, "UnitOfMeasureName",
                            "UnitOfMeasureName");
                        // PriceInclusiveTaxes is decoded into two Yes/No text columns. Here values
                        // 1 and 3 give 'Yes'; anything else, including NULL, falls to ELSE and
                        // gives 'No'. Placeholder {4} supplies 'Yes' for both WHEN branches, {7}
                        // supplies 'No', and {6} is never referenced. Example: a stored 3 gives
                        // Yes here, while a stored 2 gives No here.
                        cmdBldr.AppendFormat(",CASE WHEN {0}.{1}={3} THEN '{4}' " +
                                                      "WHEN {0}.{1}={5} THEN '{4}' " +
                                                      "ELSE '{7}' " +
                                                 "END AS {2}",
                            ListNames.Items, "PriceInclusiveTaxes",
                            "IsPriceInclusiveSaleTaxes",
                            1, "Yes",
                            3, "Yes",
                            "No");
                        // The purchase column uses 2 and 3 instead, so a stored 1 is
                        // sale-inclusive only, 2 purchase-inclusive only, 3 both, and 0 neither.
                        cmdBldr.AppendFormat(",CASE WHEN {0}.{1}={3} THEN '{4}' " +
                                                      "WHEN {0}.{1}={5} THEN '{4}' " +
                                                      "ELSE '{7}' " +
                                                 "END AS {2}",
                            ListNames.Items, "PriceInclusiveTaxes",
                            "IsPriceInclusivePurchaseTaxes",
                            2, "Yes",
                            3, "Yes",
                            "No");
                        cmdBldr.AppendFormat(" FROM {0}", ListNames.Items);
                        // All lookups are LEFT JOINs, so an item whose foreign key is null or
                        // points at no row is still returned, with a null name in that column.
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                            ListNames.LSTStatus, "StatusIdPK",
                            ListNames.Items, "StatusIdFK");
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                            ListNames.ItemManufacturers, "ManufacturerIdPK",
                            ListNames.Items, "ManufacturerIdFK");
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                            ListNames.ItemCategories, "CategoryIdPK",
                            ListNames.Items, "CategoryIdFK");
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                            ListNames.ItemSubCategories, "SubCategoryIdPK",
                            ListNames.Items, "SubCategoryIdFK");
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                            ListNames.ItemBrands, "BrandIdPK",
                            ListNames.Items, "BrandIdFK");
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                            ListNames.LSTUnitOfMeasure, "UnitOfMeasureIdPK",
                            ListNames.Items, "UnitOfMeasureIdFK");
                        if (includeImages)
                        {
                            cmdBldr.AppendFormat(" LEFT JOIN {0} ON {1}.{2} = {3}.{4}",
                            ListNames.ItemImages,
                            ListNames.Items, "ItemIdPK",
                            ListNames.ItemImages, "ItemIdFK");
                        }

                        cmdBldr.AppendFormat(" WHERE ");
                        // The two enum members are converted to their integer values and written
                        // literally into the SQL text, restricting rows to those two item types.
                        cmdBldr.AppendFormat(" {0}.{1} IN({2},{3})",
                            ListNames.Items, "ItemType",
                            Convert.ToInt32(enItemType.Item), Convert.ToInt32(enItemType.Services));

                        // When the request carries no offices the format string is empty,
                        // AppendFormat adds nothing, and items from every office qualify.
                        // Otherwise the offices are joined with commas, so offices 4 and 7 produce
                        // OfficeIdFK IN (4,7).
                        cmdBldr.AppendFormat(_RequestContext.Offices.Count == 0 ? ""
                     : " AND {0}.{1} IN ({2})",
                     ListNames.Items, "OfficeIdFK", string.Join(",", _RequestContext.Offices));

                        // With filters, the built text becomes a derived table named tempTable and
                        // BuildWhereClause is applied to it, so filter field names must match
                        // inner output columns such as StatusName or CategoryName rather than
                        // table-qualified names. The same wrapped text is used for both the count
                        // and the page so the two see the same row set. No ORDER BY is added on
                        // this path, so row order across pages is whatever QueryPage and the
                        // database produce.
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            totalPages = dbClient.GetPageCount(_RecordsPerPage, String.Format("SELECT * FROM ({0}) tempTable WHERE {1}", cmdBldr.Text, dbClient.BuildWhereClause(_FilterList != null ? _FilterList.ToDbFilter() : null)));
                            _Items = dbClient.QueryPage<Items>(_PageNumber, _RecordsPerPage, ref totalPages, string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", cmdBldr.Text, dbClient.BuildWhereClause(_FilterList != null ? _FilterList.ToDbFilter() : null))).ToList<Items>();
                        }
                        else
                        {
                            // Without filters the count and the page both run on the raw select
                            // text.
                            totalPages = dbClient.GetPageCount(_RecordsPerPage, cmdBldr.Text);
                            _Items = dbClient.QueryPage<Items>(_PageNumber, _RecordsPerPage, ref totalPages, cmdBldr.Text).ToList<Items>();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // If only the page query failed, totalPages may already hold the count set by
                    // GetPageCount.
                    functionReturn = HandleException(ex);
                }
            }
            return functionReturn;
        }

        /// <summary>
        /// Returns every matching item unpaged as a DataTable ordered by ItemName, adding
        /// department, section, category and subcategory codes and names to the usual lookup
        /// columns. No ItemType or office restriction is applied, and _RequestContext and
        /// _EntrySourceId are not read.
        /// </summary>
        public enReturnCode GetItemsList(CRequestContext _RequestContext, Int32 _EntrySourceId, ref DataTable _Items, List<CDFilter> _FilterList, Boolean includeImages)
        {
            enReturnCode functionReturn = enReturnCode.Success;
            using (var dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (var cmdBldr = new CCmdBldr())
                    {
                        cmdBldr.AppendFormat("SELECT ");
                        cmdBldr.AppendFormat(" {0}",
                            CDbCmdBldr.GetColumnsList(typeof(Items), new string[] { "DefaultImage" }));

                        if (includeImages)
                        {
                            cmdBldr.AppendFormat(" ,{0}.{1} AS '{2}'",
                            ListNames.ItemImages,
                            "ItemImage",
                            "DefaultImage");
                        }
                        // Department, section, category and subcategory code and name columns are
                        // selected without aliases, so they keep their source column names; their
                        // joins below are unconditional, so these columns are always present in
                        // the table.
                        cmdBldr.AppendFormat(",{0}.{1}",
                            ListNames.ItemDepartments, "DepartmentCode");
                        cmdBldr.AppendFormat(",{0}.{1}",
                            ListNames.ItemDepartments, "DepartmentName");
                        cmdBldr.AppendFormat(",{0}.{1}",
                            ListNames.ItemSections, "SectionCode");
                        cmdBldr.AppendFormat(",{0}.{1}",
                            ListNames.ItemSections, "SectionName");
                        cmdBldr.AppendFormat(",{0}.{1}",
                            ListNames.ItemCategories, "CategoryCode");
                        cmdBldr.AppendFormat(",{0}.{1}",
                            ListNames.ItemCategories, "CategoryName");
                        cmdBldr.AppendFormat(",{0}.{1}",
                            ListNames.ItemSubCategories, "SubCategoryCode");
                        cmdBldr.AppendFormat(",{0}.{1}",
                            ListNames.ItemSubCategories, "SubCategoryName");
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}",
                            ListNames.LSTStatus, "StatusName",
                            "StatusName");
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}",
                            ListNames.ItemManufacturers, "ManufacturerName",
                            "ManufacturerName");
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}",
                            ListNames.ItemBrands, "BrandName",
                            "BrandName");
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}",
                            ListNames.LSTUnitOfMeasure, "UnitOfMeasureName",
                            "UnitOfMeasureName");
                        cmdBldr.AppendFormat(",CASE WHEN {0}.{1}={3} THEN '{4}' " +
                                                      "WHEN {0}.{1}={5} THEN '{4}' " +
                                                      "ELSE '{7}' " +
                                                 "END AS {2}",
                            ListNames.Items, "PriceInclusiveTaxes",
                            "IsPriceInclusiveSaleTaxes",
                            1, "Yes",
                            3, "Yes",
                            "No");
                        cmdBldr.AppendFormat(",CASE WHEN {0}.{1}={3} THEN '{4}' " +
                                                      "WHEN {0}.{1}={5} THEN '{4}' " +
                                                      "ELSE '{7}' " +
                                                 "END AS {2}",
                            ListNames.Items, "PriceInclusiveTaxes",
                            "IsPriceInclusivePurchaseTaxes",
                            2, "Yes",
                            3, "Yes",
                            "No");

                        // LinkedItemDeptSecCatSubCat is read from CRuntimeSettings at call time
                        // and controls both these two supplier columns and the Accounts join
                        // below; the two blocks must change together because these columns name
                        // the Accounts table. When the setting is off, the supplier columns are
                        // absent from the DataTable rather than null.
                        if (CRuntimeSettings.LinkedItemDeptSecCatSubCat)
                        {
                            cmdBldr.AppendFormat(",{0}.{1} AS {2}",
                            ListNames.Accounts, "AccountNumber",
                            "DefaultSupplierAccountNumber");

                            cmdBldr.AppendFormat(",{0}.{1} AS {2}",
                            ListNames.Accounts, "AccountName",
                            "DefaultSupplierAccountName");
                        }
                        cmdBldr.AppendFormat(" FROM {0}", ListNames.Items);
                        // Join conditions here put the Items foreign key on the left; equality is
                        // symmetric, so the rows matched are the same as in the other methods.
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}",
                            ListNames.LSTStatus, "StatusIdPK",
                            ListNames.Items, "StatusIdFK");
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}",
                            ListNames.ItemManufacturers, "ManufacturerIdPK",
                            ListNames.Items, "ManufacturerIdFK");
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}",
                            ListNames.ItemCategories, "CategoryIdPK",
                            ListNames.Items, "CategoryIdFK");
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}",
                            ListNames.ItemSubCategories, "SubCategoryIdPK",
                            ListNames.Items, "SubCategoryIdFK");
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}",
                            ListNames.ItemBrands, "BrandIdPK",
                            ListNames.Items, "BrandIdFK");
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}",
                            ListNames.LSTUnitOfMeasure, "UnitOfMeasureIdPK",
                            ListNames.Items, "UnitOfMeasureIdFK");
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}",
                            ListNames.ItemDepartments, "DepartmentIdPK",
                            ListNames.Items, "DepartmentIdFK");
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}",
                            ListNames.ItemSections, "SectionIdPK",
                            ListNames.Items, "SectionIdFK");

                        if (includeImages)
                        {
                            cmdBldr.AppendFormat(" LEFT JOIN {0} ON {1}.{2} = {3}.{4}",
                            ListNames.ItemImages,
                            ListNames.Items, "ItemIdPK",
                            ListNames.ItemImages, "ItemIdFK");
                        }

                        if (CRuntimeSettings.LinkedItemDeptSecCatSubCat)
                        {
                            // Links the account whose primary key equals the item's
                            // DefaultSupplierAccountIdFK, feeding the two supplier columns added
                            // above.
                            cmdBldr.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}",
                            ListNames.Accounts, "AccountIdPK",
                            ListNames.Items, "DefaultSupplierAccountIdFK");
                        }
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            // Only the first filter whose FieldName equals ItemCode, ignoring
                            // case, gets special handling. Any further ItemCode filters stay in
                            // the ordinary list and are ANDed in.
                            CDFilter itemCodeFilter = _FilterList != null ? _FilterList.FirstOrDefault(fltr => string.Compare(fltr.FieldName, "ItemCode", true) == 0) : null;

                            // The special path runs only when that filter's first value is
                            // non-null and not blank; otherwise every filter, including an empty
                            // ItemCode one, goes through BuildWhereClause unchanged.
                            if (itemCodeFilter != null && itemCodeFilter.Values.Count > 0 && itemCodeFilter.Values[0] != null && !string.IsNullOrWhiteSpace(Convert.ToString(itemCodeFilter.Values[0])))
                            {
                                // Matches items by any code stored in the ItemCodes table as a
                                // substring. Single quotes are doubled, so a value of AB'1 becomes
                                // LIKE '%AB''1%'. Only Values[0] is used. The column names are
                                // unqualified because the clause is applied on the outer
                                // tempTable, where ItemIdPK must be one of the inner select's
                                // columns.
                                var itemCodeWhereClause = string.Format(
                                    " {0} IN(SELECT {1} FROM {2} WHERE {3} LIKE '%{4}%')",
                                    "ItemIdPK",
                                        "ItemIdFK",
                                          "ItemCodes",
                                          "ItemCode",
                                          Convert.ToString(itemCodeFilter.Values[0]).Replace("'", "''"));

                                // Filters are compared by reference, so only the chosen ItemCode
                                // filter object is removed.
                                var otherFilters = _FilterList.Where(fltr => fltr != itemCodeFilter).ToList();
                                // The ItemCode filter still builds its normal condition, ORed with
                                // the ItemCodes lookup, so an item matches if its own ItemCode
                                // satisfies the filter or any of its extra codes contains the
                                // text. With other filters the clause reads (others) AND (itemcode
                                // OR lookup); e.g. filters on ItemCode and BrandName require the
                                // brand condition plus either code match.
                                var filterWhereClause = String.Format("({0} OR {1})", dbClient.BuildWhereClause(new List<CDFilter> { itemCodeFilter }.ToDbFilter()), itemCodeWhereClause);
                                if (otherFilters.Count > 0)
                                    filterWhereClause = String.Format("({0}) AND {1}", dbClient.BuildWhereClause(otherFilters.ToDbFilter()), filterWhereClause);

                                // All matching rows are loaded into one DataTable ordered by
                                // ItemName; no paging is applied.
                                _Items = dbClient.Query(String.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2}", cmdBldr.Text,
                                          filterWhereClause, "ItemName"));
                            }
                            else
                            {
                                _Items = dbClient.Query(String.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2}", cmdBldr.Text,
                                          dbClient.BuildWhereClause(_FilterList != null ? _FilterList.ToDbFilter() : null), "ItemName"));
                            }
                        }
                        else
                        {
                            // Without filters, ORDER BY is appended directly to the built text
                            // instead of going through a derived table.
                            _Items = dbClient.Query(String.Format("{0} ORDER BY {1}", cmdBldr.Text, "ItemName"));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // _Items is assigned only after Query returns, so on failure the caller's
                    // table is left as passed in.
                    functionReturn = HandleException(ex);
                }
            }
            return functionReturn;
        }

        /// <summary>
        /// Paged overload returning Items objects, optionally limited to an explicit list of item
        /// ids. It applies no ItemType or office restriction and reads neither _RequestContext nor
        /// _EntrySourceId. Both branches order the page by ItemName, and totalPages follows the
        /// GetPageCount-then-QueryPage sequence.
        /// </summary>
        public enReturnCode GetItemsList(CRequestContext _RequestContext, Int32 _EntrySourceId, ref List<Items> _Items, List<CDFilter> _FilterList, Int32 _PageNumber, Int32 _RecordsPerPage, Boolean includeImages, ref int totalPages, String[] _ItemIdList = null)
        {
            enReturnCode functionReturn = enReturnCode.Success;
            using (var dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (var cmdBldr = new CCmdBldr())
                    {
                        cmdBldr.AppendFormat("SELECT ");
                        cmdBldr.AppendFormat(" {0}",
                            CDbCmdBldr.GetColumnsList(typeof(Items), new string[] { "DefaultImage" }));

                        if (includeImages)
                        {
                            cmdBldr.AppendFormat(" ,{0}.{1} AS '{2}'",
                            ListNames.ItemImages,
                            "ItemImage",
                            "DefaultImage");
                        }
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}",
                            ListNames.LSTStatus, "StatusName",
                            "StatusName");
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}",
                            ListNames.ItemManufacturers, "ManufacturerName",
                            "ManufacturerName");
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}",
                            ListNames.ItemCategories, "CategoryName",
                            "CategoryName");
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}",
                            ListNames.ItemSubCategories, "SubCategoryName",
                            "SubCategoryName");
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}",
                            ListNames.ItemBrands, "BrandName",
                            "BrandName");
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}",
                            ListNames.LSTUnitOfMeasure, "UnitOfMeasureName",
                            "UnitOfMeasureName");
                        cmdBldr.AppendFormat(",CASE WHEN {0}.{1}={3} THEN '{4}' " +
                                                      "WHEN {0}.{1}={5} THEN '{4}' " +
                                                      "ELSE '{7}' " +
                                                 "END AS {2}",
                            ListNames.Items, "PriceInclusiveTaxes",
                            "IsPriceInclusiveSaleTaxes",
                            1, "Yes",
                            3, "Yes",
                            "No");
                        cmdBldr.AppendFormat(",CASE WHEN {0}.{1}={3} THEN '{4}' " +
                                                      "WHEN {0}.{1}={5} THEN '{4}' " +
                                                      "ELSE '{7}' " +
                                                 "END AS {2}",
                            ListNames.Items, "PriceInclusiveTaxes",
                            "IsPriceInclusivePurchaseTaxes",
                            2, "Yes",
                            3, "Yes",
                            "No");
                        cmdBldr.AppendFormat(" FROM {0}", ListNames.Items);
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                            ListNames.LSTStatus, "StatusIdPK",
                            ListNames.Items, "StatusIdFK");
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                            ListNames.ItemManufacturers, "ManufacturerIdPK",
                            ListNames.Items, "ManufacturerIdFK");
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                            ListNames.ItemCategories, "CategoryIdPK",
                            ListNames.Items, "CategoryIdFK");
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                            ListNames.ItemSubCategories, "SubCategoryIdPK",
                            ListNames.Items, "SubCategoryIdFK");
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                            ListNames.ItemBrands, "BrandIdPK",
                            ListNames.Items, "BrandIdFK");
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                            ListNames.LSTUnitOfMeasure, "UnitOfMeasureIdPK",
                            ListNames.Items, "UnitOfMeasureIdFK");

                        if (includeImages)
                        {
                            cmdBldr.AppendFormat(" LEFT JOIN {0} ON {1}.{2} = {3}.{4}",
                            ListNames.ItemImages,
                            ListNames.Items, "ItemIdPK",
                            ListNames.ItemImages, "ItemIdFK");
                        }

                        // A null or empty id list adds no WHERE, so every item qualifies. Each id
                        // is written as a quoted string literal; null entries become '' and single
                        // quotes are doubled, so ids 7 and O'Neil give IN('7','O''Neil').
                        if (_ItemIdList != null && _ItemIdList.Length > 0)
                        {
                            // This WHERE sits inside the inner query, so when filters are also
                            // supplied the ids narrow the derived table first and the filters then
                            // apply on tempTable.
                            cmdBldr.AppendFormat(" WHERE ");
                            cmdBldr.AppendFormat(" {0}.{1} IN",
                                ListNames.Items, "ItemIdPK");

                            cmdBldr.AppendFormat("(");
                            cmdBldr.AppendFormat("'{0}'", (_ItemIdList[0] ?? string.Empty).Replace("'", "''"));
                            for (int i = 1; i < _ItemIdList.Length; i++)
                            {
                                cmdBldr.AppendFormat(",'{0}'", (_ItemIdList[i] ?? string.Empty).Replace("'", "''"));
                            }
                            cmdBldr.AppendFormat(") ");
                        }
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            // The count query carries no ORDER BY while the page query does;
                            // ordering does not change how many rows match.
                            totalPages = dbClient.GetPageCount(_RecordsPerPage, String.Format("SELECT * FROM ({0}) tempTable WHERE {1}", cmdBldr.Text, dbClient.BuildWhereClause(_FilterList != null ? _FilterList.ToDbFilter() : null)));
                            _Items = dbClient.QueryPage<Items>(_PageNumber, _RecordsPerPage, ref totalPages, String.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2}", cmdBldr.Text, dbClient.BuildWhereClause(_FilterList != null ? _FilterList.ToDbFilter() : null), "ItemName")).ToList<Items>();
                        }
                        else
                        {
                            // Counted before ORDER BY is appended, so only the page query carries
                            // the ordering.
                            totalPages = dbClient.GetPageCount(_RecordsPerPage, cmdBldr.Text);

                            // This changes cmdBldr itself, so any later read of cmdBldr.Text
                            // includes the ORDER BY.
                            cmdBldr.AppendFormat(" ORDER BY {0}",
                                      "ItemName");

                            // totalPages is passed by ref, so QueryPage receives the count just
                            // computed and the caller sees whatever value it leaves there.
                            _Items = dbClient.QueryPage<Items>(_PageNumber, _RecordsPerPage, ref totalPages, cmdBldr.Text).ToList<Items>();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // As in the other methods, _Items keeps the caller's value if QueryPage
                    // throws, while totalPages may already be updated.
                    functionReturn = HandleException(ex);
                }
            }
            return functionReturn;
        }

        /// <summary>
        /// DataTable overload that combines the id-list restriction with the ItemCode substring
        /// handling, without the department, section or supplier columns. It returns all matches
        /// unpaged, ordered by ItemName, and reads neither _RequestContext nor _EntrySourceId.
        /// </summary>
        public enReturnCode GetItemsList(CRequestContext _RequestContext, Int32 _EntrySourceId, ref DataTable _DataTable, List<CDFilter> _FilterList, Boolean includeImages, String[] _ItemIdList = null)
        {
            enReturnCode functionReturn = enReturnCode.Success;
            using (var dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (var cmdBldr = new CCmdBldr())
                    {
                        cmdBldr.AppendFormat("SELECT ");
                        cmdBldr.AppendFormat(" {0}",
                            CDbCmdBldr.GetColumnsList(typeof(Items), new string[] { "DefaultImage" }));

                        if (includeImages)
                        {
                            cmdBldr.AppendFormat(" ,{0}.{1} AS '{2}'",
                            ListNames.ItemImages,
                            "ItemImage",
                            "DefaultImage");
                        }
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}",
                            ListNames.LSTStatus, "StatusName",
                            "StatusName");
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}",
                            ListNames.ItemManufacturers, "ManufacturerName",
                            "ManufacturerName");
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}",
                            ListNames.ItemCategories, "CategoryName",
                            "CategoryName");
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}",
                            ListNames.ItemSubCategories, "SubCategoryName",
                            "SubCategoryName");
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}",
                            ListNames.ItemBrands, "BrandName",
                            "BrandName");
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}",
                            ListNames.LSTUnitOfMeasure, "UnitOfMeasureName",
                            "UnitOfMeasureName");
                        cmdBldr.AppendFormat(",CASE WHEN {0}.{1}={3} THEN '{4}' " +
                                                      "WHEN {0}.{1}={5} THEN '{4}' " +
                                                      "ELSE '{7}' " +
                                                 "END AS {2}",
                            ListNames.Items, "PriceInclusiveTaxes",
                            "IsPriceInclusiveSaleTaxes",
                            1, "Yes",
                            3, "Yes",
                            "No");
                        cmdBldr.AppendFormat(",CASE WHEN {0}.{1}={3} THEN '{4}' " +
                                                      "WHEN {0}.{1}={5} THEN '{4}' " +
                                                      "ELSE '{7}' " +
                                                 "END AS {2}",
                            ListNames.Items, "PriceInclusiveTaxes",
                            "IsPriceInclusivePurchaseTaxes",
                            2, "Yes",
                            3, "Yes",
                            "No");
                        cmdBldr.AppendFormat(" FROM {0}", ListNames.Items);
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                            ListNames.LSTStatus, "StatusIdPK",
                            ListNames.Items, "StatusIdFK");
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                            ListNames.ItemManufacturers, "ManufacturerIdPK",
                            ListNames.Items, "ManufacturerIdFK");
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                            ListNames.ItemCategories, "CategoryIdPK",
                            ListNames.Items, "CategoryIdFK");
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                            ListNames.ItemSubCategories, "SubCategoryIdPK",
                            ListNames.Items, "SubCategoryIdFK");
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                            ListNames.ItemBrands, "BrandIdPK",
                            ListNames.Items, "BrandIdFK");
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                            ListNames.LSTUnitOfMeasure, "UnitOfMeasureIdPK",
                            ListNames.Items, "UnitOfMeasureIdFK");

                        if (includeImages)
                        {
                            cmdBldr.AppendFormat(" LEFT JOIN {0} ON {1}.{2} = {3}.{4}",
                            ListNames.ItemImages,
                            ListNames.Items, "ItemIdPK",
                            ListNames.ItemImages, "ItemIdFK");
                        }

                        // Same quoted id list as the paged overload; here WHERE and the start of
                        // the IN clause are written in one call.
                        if (_ItemIdList != null && _ItemIdList.Length > 0)
                        {
                            cmdBldr.AppendFormat(" WHERE {0}.{1} IN",
                                ListNames.Items, "ItemIdPK");

                            cmdBldr.AppendFormat("(");
                            cmdBldr.AppendFormat("'{0}'", (_ItemIdList[0] ?? string.Empty).Replace("'", "''"));
                            for (int i = 1; i < _ItemIdList.Length; i++)
                            {
                                cmdBldr.AppendFormat(",'{0}'", (_ItemIdList[i] ?? string.Empty).Replace("'", "''"));
                            }
                            cmdBldr.AppendFormat(") ");
                        }
                        // When both an id list and filters are given, a row must pass the inner id
                        // restriction and then the outer filter clause.
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            // The ItemCode lookup is applied on top of any id restriction, so an
                            // id list combined with an ItemCode value returns only listed items
                            // whose own or extra codes match.
                            CDFilter itemCodeFilter = _FilterList != null ? _FilterList.FirstOrDefault(fltr => string.Compare(fltr.FieldName, "ItemCode", true) == 0) : null;

                            if (itemCodeFilter != null && itemCodeFilter.Values.Count > 0 && itemCodeFilter.Values[0] != null && !string.IsNullOrWhiteSpace(Convert.ToString(itemCodeFilter.Values[0])))
                            {
                                var itemCodeWhereClause = string.Format(
                                    " {0} IN(SELECT {1} FROM {2} WHERE {3} LIKE '%{4}%')",
                                    "ItemIdPK",
                                        "ItemIdFK",
                                          "ItemCodes",
                                          "ItemCode",
                                          Convert.ToString(itemCodeFilter.Values[0]).Replace("'", "''"));

                                var otherFilters = _FilterList.Where(fltr => fltr != itemCodeFilter).ToList();
                                // The ItemCode condition is ORed with the ItemCodes subquery and,
                                // when other filters exist, ANDed after them, giving (others) AND
                                // (itemcode OR lookup).
                                var filterWhereClause = String.Format("({0} OR {1})", dbClient.BuildWhereClause(new List<CDFilter> { itemCodeFilter }.ToDbFilter()), itemCodeWhereClause);
                                if (otherFilters.Count > 0)
                                    filterWhereClause = String.Format("({0}) AND {1}", dbClient.BuildWhereClause(otherFilters.ToDbFilter()), filterWhereClause);

                                _DataTable = dbClient.Query(String.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2}", cmdBldr.Text,
                                          filterWhereClause, "ItemName"));
                            }
                            else
                            {
                                // Filters that include no usable ItemCode value are turned into
                                // one WHERE by BuildWhereClause and applied on tempTable.
                                _DataTable = dbClient.Query(String.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2}", cmdBldr.Text, dbClient.BuildWhereClause(_FilterList != null ? _FilterList.ToDbFilter() : null), "ItemName"));
                            }
                        }
                        else
                        {
                            // Without filters, ORDER BY is appended to cmdBldr itself and the
                            // query runs on that text directly, with no derived table.
                            cmdBldr.AppendFormat(" ORDER BY {0}",
                                      "ItemName");
                            _DataTable = dbClient.Query(cmdBldr.Text);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // _DataTable is assigned only after Query returns, so on failure the caller's
                    // table is left as passed in.
                    functionReturn = HandleException(ex);
                }
            }
            return functionReturn;
        }
    }
}
