/*
 * Reads product (item) rows and item images from the primary database for list, export,
 * single-product and image lookups, returning an enReturnCode and handing results back through ref
 * parameters. Each list method builds a SELECT over the Items table with left joins that add
 * status, manufacturer, category, subcategory, brand and unit-of-measure names. When the caller
 * passes filters, that text is wrapped as a derived table named tempTable, so the WHERE built by
 * Client.BuildWhereClause can use those joined names. Exceptions raised inside each try are turned
 * into the return code by HandleException rather than rethrown. GetProduct calls GetProductsList
 * with a one-filter list and keeps the first row.
 */
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.OrderRouting;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext
    {

        /// <summary>
        /// Loads all items as a list sorted by ItemName, optionally filtered, with lookup names
        /// joined in and two Yes/No columns derived from PriceInclusiveTaxes. No status or office
        /// restriction is applied, so the filter list is the only thing that narrows the rows, and
        /// no image join is added.
        /// </summary>
        public enReturnCode GetItemsListForExport(CRequestContext _RequestContext, int _EntrySourceId, ref List<Items> _Items, List<CDFilter> _FilterList)
        {
            // rc changes only if the catch runs, so a query that matches nothing is still reported
            // as Success, with _Items holding whatever QueryList returned.
            enReturnCode rc = enReturnCode.Success;
            // The client is constructed outside the try, so an exception thrown while constructing
            // or disposing it is not converted by HandleException and reaches the caller.
            using (CDbClient Client = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    // The command text is read through CMD.Text inside this using block, before
                    // the builder is disposed.
                    using (CCmdBldr CMD = new CCmdBldr(255))
                    {
                        #region **PRODUCT
                        CMD.AppendFormat("SELECT ");
                        // "DefaultImage" is passed as the extra argument to GetColumnsList, and
                        // this query has no ItemImages join to supply an image column.
                        CMD.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(Items), new[] { "DefaultImage" }));
                        // Each lookup name is aliased to its own field name, which lets filters
                        // applied in the outer tempTable query refer to, for example, CategoryName
                        // directly.
                        CMD.AppendFormat(",{0}.{1} AS {2}", TableNames.LSTStatus, LSTStatus.Fields.StatusName, LSTStatus.Fields.StatusName);
                        CMD.AppendFormat(",{0}.{1} AS {2}", TableNames.ItemManufacturers, ItemManufacturers.Fields.ManufacturerName, ItemManufacturers.Fields.ManufacturerName);
                        CMD.AppendFormat(",{0}.{1} AS {2}", TableNames.ItemCategories, ItemCategories.Fields.CategoryName, ItemCategories.Fields.CategoryName);
                        CMD.AppendFormat(",{0}.{1} AS {2}", TableNames.ItemSubCategories, ItemSubCategories.Fields.SubCategoryName, ItemSubCategories.Fields.SubCategoryName);
                        CMD.AppendFormat(",{0}.{1} AS {2}", TableNames.ItemBrands, ItemBrands.Fields.BrandName, ItemBrands.Fields.BrandName);
                        CMD.AppendFormat(",{0}.{1} AS {2}", TableNames.LSTUnitOfMeasure, LSTUnitOfMeasure.Fields.UnitOfMeasureName, LSTUnitOfMeasure.Fields.UnitOfMeasureName);
                        // PriceInclusiveTaxes is read as two flags: 1 or 3 gives
                        // IsPriceInclusiveSaleTaxes 'Yes', and the next line gives
                        // IsPriceInclusivePurchaseTaxes 'Yes' for 2 or 3. For example, 3 yields
                        // Yes/Yes, 2 yields No/Yes, and 0 or NULL falls to ELSE and yields No/No.
                        CMD.AppendFormat(",CASE WHEN {0}.{1}=1 THEN 'Yes' WHEN {0}.{1}=3 THEN 'Yes' ELSE 'No' END AS {2}", TableNames.Items, Items.Fields.PriceInclusiveTaxes, Items.Fields.IsPriceInclusiveSaleTaxes);
                        CMD.AppendFormat(",CASE WHEN {0}.{1}=2 THEN 'Yes' WHEN {0}.{1}=3 THEN 'Yes' ELSE 'No' END AS {2}", TableNames.Items, Items.Fields.PriceInclusiveTaxes, Items.Fields.IsPriceInclusivePurchaseTaxes);
                        CMD.AppendFormat(" FROM {0}", TableNames.Items);
                        // LEFT JOINs keep items whose foreign key is null or matches no row; the
                        // joined name columns are then NULL instead of the item being dropped.
                        CMD.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableNames.LSTStatus, LSTStatus.Fields.StatusIdPK, TableNames.Items, Items.Fields.StatusIdFK);
                        CMD.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableNames.ItemManufacturers, ItemManufacturers.Fields.ManufacturerIdPK, TableNames.Items, Items.Fields.ManufacturerIdFK);
                        CMD.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableNames.ItemCategories, ItemCategories.Fields.CategoryIdPK, TableNames.Items, Items.Fields.CategoryIdFK);
                        CMD.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableNames.ItemSubCategories, ItemSubCategories.Fields.SubCategoryIdPK, TableNames.Items, Items.Fields.SubCategoryIdFK);
                        CMD.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableNames.ItemBrands, ItemBrands.Fields.BrandIdPK, TableNames.Items, Items.Fields.BrandIdFK);
                        CMD.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableNames.LSTUnitOfMeasure, LSTUnitOfMeasure.Fields.UnitOfMeasureIdPK, TableNames.Items, Items.Fields.UnitOfMeasureIdFK);

                        // Filters count as present only when the list is non-null and non-empty;
                        // the null-conditional treats a null list like an empty one.
                        if ((_FilterList?.Count ?? 0) > 0)
                        {
                            // The base query becomes a derived table because SQL does not allow a
                            // SELECT's column aliases in that same SELECT's WHERE. ORDER BY goes
                            // on the outer query, since the inner text has no sort yet.
                            _Items = Client.QueryList<Items>(string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2}", CMD.Text, Client.BuildWhereClause(_FilterList != null ? CDbContextUtility.ToDbFilter(_FilterList) : null), Items.Fields.ItemName)).ToList();
                        }
                        else
                        {
                            // Without filters, the sort is appended straight to the base query
                            // instead of wrapping it.
                            CMD.AppendFormat(" ORDER BY {0}", Items.Fields.ItemName);
                            _Items = Client.QueryList<Items>(CMD.Text);
                        }
                        #endregion
                    }
                }
                catch (Exception EX)
                {
                    // Any failure while building or running the query is mapped to the return
                    // code, and _Items keeps the value it had, because it is assigned only after a
                    // query succeeds.
                    rc = HandleException(EX);
                }
            }

            return rc;
        }

        #region Get products list for customer app
        /// <summary>
        /// Returns one page of items whose status key equals 1, limited to the caller's offices
        /// when any are set, optionally with each item's image in DefaultImage. totalPages is first
        /// set by GetPageCount on the same SQL and is then passed by ref into QueryPage.
        /// </summary>
        public enReturnCode GetActiveProductsList(CRequestContext _RequestContext, int _EntrySourceId, ref List<Items> _Items, List<CDFilter> _FilterList, int _PageNumber,
                                                  int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            enReturnCode rc = enReturnCode.Success;
            using (CDbClient Client = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr CMD = new CCmdBldr(255))
                    {
                        #region **PRODUCT
                        CMD.Append("SELECT ");
                        CMD.AppendFormat("{0}", CDbCmdBldr.GetColumnsList(typeof(Items)));
                        // With includeImages, ItemImages.ItemImage is selected as DefaultImage.
                        // The matching ItemImages join is added after the lookup joins below, and
                        // the two includeImages blocks must stay in step or the SELECT names a
                        // table that is not joined.
                        if (includeImages)
                        {
                            CMD.AppendFormat(",{0}.{1} AS '{2}'", TableNames.ItemImages, ItemImages.Fields.ItemImage, Items.Fields.DefaultImage);
                        }
                        CMD.AppendFormat(",{0}.{1} AS {2}", TableNames.LSTStatus, LSTStatus.Fields.StatusName, LSTStatus.Fields.StatusName);
                        CMD.AppendFormat(",{0}.{1} AS {2}", TableNames.ItemManufacturers, ItemManufacturers.Fields.ManufacturerName, ItemManufacturers.Fields.ManufacturerName);
                        CMD.AppendFormat(",{0}.{1} AS {2}", TableNames.ItemCategories, ItemCategories.Fields.CategoryName, ItemCategories.Fields.CategoryName);
                        CMD.AppendFormat(",{0}.{1} AS {2}", TableNames.ItemSubCategories, ItemSubCategories.Fields.SubCategoryName, ItemSubCategories.Fields.SubCategoryName);
                        CMD.AppendFormat(",{0}.{1} AS {2}", TableNames.ItemBrands, ItemBrands.Fields.BrandName, ItemBrands.Fields.BrandName);
                        CMD.AppendFormat(",{0}.{1} AS {2}", TableNames.LSTUnitOfMeasure, LSTUnitOfMeasure.Fields.UnitOfMeasureName, LSTUnitOfMeasure.Fields.UnitOfMeasureName);
                        CMD.AppendFormat(" FROM {0}", TableNames.Items);
                        CMD.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableNames.LSTStatus, LSTStatus.Fields.StatusIdPK, TableNames.Items, Items.Fields.StatusIdFK);
                        CMD.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableNames.ItemManufacturers, ItemManufacturers.Fields.ManufacturerIdPK, TableNames.Items, Items.Fields.ManufacturerIdFK);
                        CMD.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableNames.ItemCategories, ItemCategories.Fields.CategoryIdPK, TableNames.Items, Items.Fields.CategoryIdFK);
                        CMD.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableNames.ItemSubCategories, ItemSubCategories.Fields.SubCategoryIdPK, TableNames.Items, Items.Fields.SubCategoryIdFK);
                        CMD.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableNames.ItemBrands, ItemBrands.Fields.BrandIdPK, TableNames.Items, Items.Fields.BrandIdFK);
                        CMD.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableNames.LSTUnitOfMeasure, LSTUnitOfMeasure.Fields.UnitOfMeasureIdPK, TableNames.Items, Items.Fields.UnitOfMeasureIdFK);
                        if (includeImages)
                        {
                            // Because this is a LEFT JOIN, an item with several ItemImages rows
                            // appears once per image row, and an item with none gets a NULL
                            // DefaultImage.
                            CMD.AppendFormat(" LEFT JOIN {0} ON {1}.{2} = {3}.{4}", TableNames.ItemImages, TableNames.Items, Items.Fields.ItemIdPK, TableNames.ItemImages, ItemImages.Fields.ItemIdFK);
                        }
                        // Only items whose StatusIdFK equals 1 are returned. This WHERE is always
                        // present, which is why the office clause that follows begins with AND.
                        CMD.AppendFormat(" WHERE {0}.{1}={2}", TableNames.Items, Items.Fields.StatusIdFK, 1);

                        // When Offices is empty, the format string is empty and AppendFormat adds
                        // nothing, so no office restriction applies. Otherwise the ids are joined
                        // with commas; offices 3 and 7 give an OfficeIdFK IN (3,7) condition. A
                        // null Offices throws and ends in HandleException.
                        CMD.AppendFormat(_RequestContext.Offices.Count == 0 ? "" : " AND {0}.{1} IN ({2})", TableNames.Items, Items.Fields.OfficeIdFK, string.Join(",", _RequestContext.Offices));

                        //handle if any Filter is passed
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            // The page count and the page are both computed over the same filtered
                            // derived-table text, so the count reflects the filters.
                            totalPages = Client.GetPageCount(_RecordsPerPage, string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", CMD.Text, Client.BuildWhereClause(_FilterList != null ? CDbContextUtility.ToDbFilter(_FilterList) : null)));
                            _Items = Client.QueryPage<Items>(_PageNumber, _RecordsPerPage, ref totalPages, string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", CMD.Text, Client.BuildWhereClause(_FilterList != null ? CDbContextUtility.ToDbFilter(_FilterList) : null))).ToList();
                        }
                        else
                        {
                            // Without filters, the count and the page both use the unwrapped base
                            // query.
                            totalPages = Client.GetPageCount(_RecordsPerPage, CMD.Text);
                            _Items = Client.QueryPage<Items>(_PageNumber, _RecordsPerPage, ref totalPages, CMD.Text).ToList();
                        }
                        #endregion
                    }
                }
                catch (Exception EX)
                {
                    // A failure in either the count or the page query lands here, and _Items is
                    // left unassigned by this call.
                    rc = HandleException(EX);
                }
            }

            return rc;
        }

        /// <summary>
        /// Returns all matching rows as a DataTable, with the same status, office and image rules
        /// as the paged overload but with no paging or sorting. A non-blank ItemCode filter is
        /// widened so it also matches the item's ItemCodes rows.
        /// </summary>
        public enReturnCode GetActiveProductsList(CRequestContext _RequestContext, int _EntrySourceId, ref DataTable _DataTable, List<CDFilter> _FilterList, bool includeImages)
        {
            enReturnCode rc = enReturnCode.Success;
            using (CDbClient Client = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr CMD = new CCmdBldr(255))
                    {
                        #region **PRODUCT
                        CMD.Append("SELECT ");
                        CMD.AppendFormat("{0}", CDbCmdBldr.GetColumnsList(typeof(Items)));
                        if (includeImages)
                        {
                            CMD.AppendFormat(",{0}.{1} AS '{2}'", TableNames.ItemImages, ItemImages.Fields.ItemImage, Items.Fields.DefaultImage);
                        }
                        CMD.AppendFormat(",{0}.{1} AS {2}", TableNames.LSTStatus, LSTStatus.Fields.StatusName, LSTStatus.Fields.StatusName);
                        CMD.AppendFormat(",{0}.{1} AS {2}", TableNames.ItemManufacturers, ItemManufacturers.Fields.ManufacturerName, ItemManufacturers.Fields.ManufacturerName);
                        CMD.AppendFormat(",{0}.{1} AS {2}", TableNames.ItemCategories, ItemCategories.Fields.CategoryName, ItemCategories.Fields.CategoryName);
                        CMD.AppendFormat(",{0}.{1} AS {2}", TableNames.ItemSubCategories, ItemSubCategories.Fields.SubCategoryName, ItemSubCategories.Fields.SubCategoryName);
                        CMD.AppendFormat(",{0}.{1} AS {2}", TableNames.ItemBrands, ItemBrands.Fields.BrandName, ItemBrands.Fields.BrandName);
                        CMD.AppendFormat(",{0}.{1} AS {2}", TableNames.LSTUnitOfMeasure, LSTUnitOfMeasure.Fields.UnitOfMeasureName, LSTUnitOfMeasure.Fields.UnitOfMeasureName);
                        CMD.AppendFormat(" FROM {0}", TableNames.Items);
                        CMD.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableNames.LSTStatus, LSTStatus.Fields.StatusIdPK, TableNames.Items, Items.Fields.StatusIdFK);
                        CMD.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableNames.ItemManufacturers, ItemManufacturers.Fields.ManufacturerIdPK, TableNames.Items, Items.Fields.ManufacturerIdFK);
                        CMD.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableNames.ItemCategories, ItemCategories.Fields.CategoryIdPK, TableNames.Items, Items.Fields.CategoryIdFK);
                        CMD.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableNames.ItemSubCategories, ItemSubCategories.Fields.SubCategoryIdPK, TableNames.Items, Items.Fields.SubCategoryIdFK);
                        CMD.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableNames.ItemBrands, ItemBrands.Fields.BrandIdPK, TableNames.Items, Items.Fields.BrandIdFK);
                        CMD.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableNames.LSTUnitOfMeasure, LSTUnitOfMeasure.Fields.UnitOfMeasureIdPK, TableNames.Items, Items.Fields.UnitOfMeasureIdFK);
                        if (includeImages)
                        {
                            CMD.AppendFormat(" LEFT JOIN {0} ON {1}.{2} = {3}.{4}", TableNames.ItemImages, TableNames.Items, Items.Fields.ItemIdPK, TableNames.ItemImages, ItemImages.Fields.ItemIdFK);
                        }
                        CMD.AppendFormat(" WHERE {0}.{1}={2}", TableNames.Items, Items.Fields.StatusIdFK, 1);

                        CMD.AppendFormat(_RequestContext.Offices.Count == 0 ? "" : " AND {0}.{1} IN ({2})", TableNames.Items, Items.Fields.OfficeIdFK, string.Join(",", _RequestContext.Offices));

                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            // Picks the first filter whose FieldName equals "ItemCode", ignoring
                            // case; any later ItemCode filters stay among the others.
                            CDFilter Flter = _FilterList != null ?
                                 _FilterList.FirstOrDefault(fltr => (string.Compare(fltr.FieldName, "ItemCode", true) == 0)) : null;

                            // The special path runs only if that filter's first value converts to
                            // a non-blank string. Otherwise every filter, ItemCode included, goes
                            // through the plain branch further down.
                            if (Flter != null && Flter.Values.Count > 0 && Flter.Values[0] != null && !string.IsNullOrWhiteSpace(Convert.ToString(Flter.Values[0])))
                            {
                                // Builds a condition that matches items having any ItemCodes row
                                // whose ItemCode contains the value. Single quotes are doubled, so
                                // a value such as AB'C stays inside the string literal.
                                var strSQLitemCode = string.Format(" {0} IN(SELECT {1} FROM {2} WHERE {3} LIKE '%{4}%')", Items.Fields.ItemIdPK, ItemCodes.Fields.ItemIdFK,
                                                                     TableNames.ItemCodes, ItemCodes.Fields.ItemCode, Convert.ToString(Flter.Values[0]).Replace("'", "''"));

                                // Removes only that exact filter instance by reference, so every
                                // other filter, including a second ItemCode filter, remains.
                                var otherFilters = _FilterList.Where(fltr => fltr != Flter).ToList();
                                // The result is WHERE (other filters) AND (ItemCode filter OR
                                // subquery), or only the OR pair when there are no other filters.
                                // With ItemCode "AB" plus a category filter, an item passes if the
                                // category matches and either its own ItemCode satisfies the
                                // filter or one of its ItemCodes rows contains AB.
                                _DataTable = Client.Query(string.Format("SELECT * FROM ({0}) tempTable WHERE {1}({2} OR {3})", CMD.Text,
                                                otherFilters.Count > 0 ? "(" + Client.BuildWhereClause(CDbContextUtility.ToDbFilter(otherFilters)) + ") AND " : "",
                                                Client.BuildWhereClause(Flter.ToDbFilter()), strSQLitemCode));
                            }
                            else
                            {
                                _DataTable = Client.Query(string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", CMD.Text,
                                                Client.BuildWhereClause(_FilterList != null ? CDbContextUtility.ToDbFilter(_FilterList) : null)));
                            }
                        }
                        else
                        {
                            // With no filters, the base query runs unchanged and unsorted.
                            _DataTable = Client.Query(CMD.Text);
                        }
                        #endregion
                    }
                }
                catch (Exception EX)
                {
                    rc = HandleException(EX);
                }
            }

            return rc;
        }


        /// <summary>
        /// Get image for the given item id
        /// </summary>
        /// <param name="_RequestContext"></param>
        /// <param name="_ItemId"></param>
        /// <param name="_ItemImages"></param>
        /// <returns></returns>
        public enReturnCode GetItemImage(CRequestContext _RequestContext, string _ItemId, ref ItemImages _ItemImages)
        {
            // Only the image id and item id columns are selected, not the image data. GetImage is
            // the variant that also reads ImageName and ItemImage.
            enReturnCode rc = enReturnCode.Success;
            // A missing PrimaryDbSettings skips the query, so the method returns
            // MissingConnectionSettings and leaves _ItemImages as it was passed in.
            if (PrimaryDbSettings == null)
                rc = enReturnCode.MissingConnectionSettings;

            try
            {
                // Here the client is created inside the try, so connection failures also go
                // through HandleException.
                if (rc == enReturnCode.Success)
                {
                    using (CDbClient Client = new CDbClient(PrimaryDbSettings))
                    {
                        #region **ITEM
                        using (CCmdBldr CMD = new CCmdBldr(255))
                        {
                            CMD.Append("SELECT");
                            CMD.AppendFormat(" {0}", ItemImages.Fields.ItemImageIdPK);
                            CMD.AppendFormat(",{0}", ItemImages.Fields.ItemIdFK);
                            CMD.AppendFormat(" FROM {0}", TableNames.ItemImages);
                            // The id is embedded as a quoted literal with single quotes doubled. A
                            // null id formats as an empty string, giving a comparison with ''.
                            CMD.AppendFormat(" WHERE {0}='{1}'", ItemImages.Fields.ItemIdFK, _ItemId?.Replace("'", "''"));
                            // The returned row replaces the caller's reference. With no ORDER BY,
                            // if an item has several image rows, the database decides which one
                            // comes back.
                            _ItemImages = Client.QueryFirstOrDefault<ItemImages>(CMD.Text);
                        }
                        #endregion
                    }
                }
            }
            catch (Exception EX)
            {
                rc = HandleException(EX);
            }

            return rc;
        }

        /// <summary>
        /// Same lookup as GetItemImage, but it also reads ImageName and the ItemImage data, so the
        /// result carries the image itself.
        /// </summary>
        public enReturnCode GetImage(CRequestContext _RequestContext, string _ItemId, ref ItemImages _ItemImages)
        {
            enReturnCode rc = enReturnCode.Success;
            // The settings check works the same way as in GetItemImage: the query is skipped and
            // MissingConnectionSettings is returned.
            if (PrimaryDbSettings == null)
                rc = enReturnCode.MissingConnectionSettings;

            try
            {
                if (rc == enReturnCode.Success)
                {
                    using (CDbClient Client = new CDbClient(PrimaryDbSettings))
                    {
                        #region **ITEM
                        using (CCmdBldr CMD = new CCmdBldr(255))
                        {
                            CMD.Append("SELECT");
                            CMD.AppendFormat(" {0}", ItemImages.Fields.ItemImageIdPK);
                            CMD.AppendFormat(",{0}", ItemImages.Fields.ItemIdFK);
                            CMD.AppendFormat(",{0}", ItemImages.Fields.ImageName);
                            CMD.AppendFormat(",{0}", ItemImages.Fields.ItemImage);
                            CMD.AppendFormat(" FROM {0}", TableNames.ItemImages);
                            // The quote doubling and null-id handling match GetItemImage.
                            CMD.AppendFormat(" WHERE {0}='{1}'", ItemImages.Fields.ItemIdFK, _ItemId?.Replace("'", "''"));
                            _ItemImages = Client.QueryFirstOrDefault<ItemImages>(CMD.Text);
                        }
                        #endregion
                    }
                }
            }
            catch (Exception EX)
            {
                rc = HandleException(EX);
            }

            return rc;
        }

        /// <summary>
        /// Loads a single item by id by calling GetProductsList with a one-element filter list and
        /// copying out the first row. includeImage is passed through unchanged.
        /// </summary>
        public enReturnCode GetProduct(CRequestContext _RequestContext, string _ItemId, ref Items _Items, bool includeImage = false)
        {
            enReturnCode rc = enReturnCode.Success;
            // Unlike the image methods, a missing connection setting returns immediately, before
            // the try is entered.
            if (PrimaryDbSettings == null)
                return rc = enReturnCode.MissingConnectionSettings;

            try
            {
                List<CDFilter> Filters = new List<CDFilter>();
                // The filter compares ItemIdPK using the EqualTo operator. The id is then added to
                // its Values twice, so both entries carry the same id.
                Filters.Add(new CDFilter { FieldName = Items.Fields.ItemIdPK, ContentType = enContentType.Numeric, CLRDataType = typeof(string).ToString(), Operator = "EqualTo" });
                Filters[0].Values.Add(_ItemId);
                Filters[0].Values.Add(_ItemId);
                List<Items> Products = null;
                // total is passed by ref and its result is not used afterwards.
                int total = 1;
                // Page 1 with Int16.MaxValue (32767) rows per page, so any match fits on the first
                // page; 14 is passed as the entry source id.
                rc = GetProductsList(_RequestContext, 14, ref Products, Filters, 1, Int16.MaxValue, includeImage, ref total);
                // If nothing matches, _Items keeps the caller's value and rc remains whatever
                // GetProductsList returned.
                if (rc == enReturnCode.Success && Products != null && Products.Count > 0)
                {
                    _Items = Products[0];
                }
            }
            catch (Exception EX)
            {
                rc = HandleException(EX);
            }

            return rc;
        }

        /// <summary>
        /// Returns all items sorted by ItemName whatever their status, limited to the caller's
        /// offices when any are set. Rows include the sale-tax Yes/No column and, optionally, the
        /// image in DefaultImage.
        /// </summary>
        public enReturnCode GetProductsList(CRequestContext _RequestContext, int _EntrySourceId, ref DataTable _DataTable, List<CDFilter> _FilterList, bool includeImages)
        {
            enReturnCode rc = enReturnCode.Success;
            using (CDbClient Client = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr CMD = new CCmdBldr(255))
                    {
                        #region **PRODUCT
                        CMD.AppendFormat("SELECT ");
                        CMD.AppendFormat("{0}", CDbCmdBldr.GetColumnsList(typeof(Items), new[] { "DefaultImage" }));
                        if (includeImages)
                        {
                            CMD.AppendFormat(",{0}.{1} AS '{2}'", TableNames.ItemImages, ItemImages.Fields.ItemImage, Items.Fields.DefaultImage);
                        }
                        CMD.AppendFormat(",{0}.{1} AS {2}", TableNames.LSTStatus, LSTStatus.Fields.StatusName, LSTStatus.Fields.StatusName);
                        CMD.AppendFormat(",{0}.{1} AS {2}", TableNames.ItemManufacturers, ItemManufacturers.Fields.ManufacturerName, ItemManufacturers.Fields.ManufacturerName);
                        CMD.AppendFormat(",{0}.{1} AS {2}", TableNames.ItemCategories, ItemCategories.Fields.CategoryName, ItemCategories.Fields.CategoryName);
                        CMD.AppendFormat(",{0}.{1} AS {2}", TableNames.ItemSubCategories, ItemSubCategories.Fields.SubCategoryName, ItemSubCategories.Fields.SubCategoryName);
                        CMD.AppendFormat(",{0}.{1} AS {2}", TableNames.ItemBrands, ItemBrands.Fields.BrandName, ItemBrands.Fields.BrandName);
                        CMD.AppendFormat(",{0}.{1} AS {2}", TableNames.LSTUnitOfMeasure, LSTUnitOfMeasure.Fields.UnitOfMeasureName, LSTUnitOfMeasure.Fields.UnitOfMeasureName);
                        // Only the sale flag is derived here: PriceInclusiveTaxes 1 or 3 gives
                        // 'Yes', and any other value, or NULL, gives 'No'.
                        CMD.AppendFormat(",CASE WHEN {0}.{1}=1 THEN 'Yes' WHEN {0}.{1}=3 THEN 'Yes' ELSE 'No' END AS {2}", TableNames.Items, Items.Fields.PriceInclusiveTaxes, Items.Fields.IsPriceInclusiveSaleTaxes);
                        CMD.AppendFormat(" FROM {0}", TableNames.Items);
                        CMD.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableNames.LSTStatus, LSTStatus.Fields.StatusIdPK, TableNames.Items, Items.Fields.StatusIdFK);
                        CMD.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableNames.ItemManufacturers, ItemManufacturers.Fields.ManufacturerIdPK, TableNames.Items, Items.Fields.ManufacturerIdFK);
                        CMD.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableNames.ItemCategories, ItemCategories.Fields.CategoryIdPK, TableNames.Items, Items.Fields.CategoryIdFK);
                        CMD.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableNames.ItemSubCategories, ItemSubCategories.Fields.SubCategoryIdPK, TableNames.Items, Items.Fields.SubCategoryIdFK);
                        CMD.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableNames.ItemBrands, ItemBrands.Fields.BrandIdPK, TableNames.Items, Items.Fields.BrandIdFK);
                        CMD.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableNames.LSTUnitOfMeasure, LSTUnitOfMeasure.Fields.UnitOfMeasureIdPK, TableNames.Items, Items.Fields.UnitOfMeasureIdFK);
                        if (includeImages)
                        {
                            // This is the same image join as the other overloads with the operands
                            // swapped, so an item with several images yields several rows.
                            CMD.AppendFormat(" LEFT JOIN {0} ON {0}.{1} = {2}.{3}", TableNames.ItemImages, ItemImages.Fields.ItemIdFK, TableNames.Items, Items.Fields.ItemIdPK);
                        }
                        // No status condition comes before this, so the office clause opens the
                        // WHERE itself; an empty Offices adds nothing at all.
                        CMD.AppendFormat(_RequestContext.Offices.Count == 0 ? "" : " WHERE {0}.{1} IN ({2})", TableNames.Items, Items.Fields.OfficeIdFK, string.Join(",", _RequestContext.Offices));

                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            // Filters and ORDER BY both sit on the outer derived-table query, so
                            // aliased names like BrandName can be filtered on and rows come back
                            // sorted by ItemName on either path.
                            _DataTable = Client.Query(string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2}", CMD.Text,
                                                Client.BuildWhereClause(_FilterList != null ? CDbContextUtility.ToDbFilter(_FilterList) : null), Items.Fields.ItemName));
                        }
                        else
                        {
                            // Without filters, the sort is appended directly to the base text,
                            // which may still carry the office WHERE.
                            _DataTable = Client.Query(string.Format("{0} ORDER BY {1}", CMD.Text, Items.Fields.ItemName));
                        }
                        #endregion
                    }
                }
                catch (Exception EX)
                {
                    // Failures, including a null Offices when the office clause is built, become
                    // the return code, and _DataTable is not assigned.
                    rc = HandleException(EX);
                }
            }

            return rc;
        }
        #endregion
    }
}
