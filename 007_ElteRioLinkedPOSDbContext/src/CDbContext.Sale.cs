/*
 * Reads restaurant sale orders and their child rows (order lines, line modifiers, taxes,
 * discounts) and returned orders from the primary database for the CDbContext partial class. Each
 * method opens its own CDbClient on PrimaryDbSettings and builds the SQL with CCmdBldr, using
 * nameof() so table and column names follow the entity classes. The rows go back through a ref
 * parameter, and exceptions are turned into an enReturnCode by HandleException with FetchSaleDb,
 * so callers check the return code instead of catching. The two paged list methods share one
 * pattern: a base query limited to the request's offices, optionally wrapped as a derived table
 * for caller filters, then counted and paged in CreatedDate order. GetBranchRestuOrder reuses the
 * order list method to fetch a single order under the same office restriction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext : ElteRio.Common.CDisposable
    {
        /// <summary>
        /// Fetch branch restaurant orders list, paged and filtered
        /// </summary>
        /// <param name="_RequestContext"></param>
        /// <param name="_SaleOrders"></param>
        /// <param name="_FilterList"></param>
        /// <param name="_PageNumber"></param>
        /// <param name="_RecordsPerPage"></param>
        /// <param name="includeImages"></param>
        /// <param name="totalPages"></param>
        /// <returns></returns>
        public enReturnCode GetBranchRestuOrdersList(CRequestContext _RequestContext, ref List<RestuOrders> _SaleOrders, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            // Stays Success unless the catch below replaces it; _SaleOrders and totalPages are
            // written only on the paths that reach those assignments.
            enReturnCode reVal = enReturnCode.Success;

            // The try sits inside the using, so the client is disposed on both the normal and the
            // handled-exception path.
            using (CDbClient POSDb = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr CommandQuery = new CCmdBldr())
                    {
                        // PaymentModeName and OfficeName are left out of the generated RestuOrders
                        // column list because their values come from the joined tables appended
                        // next.
                        CommandQuery.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(RestuOrders), new string[] {
                            nameof(RestuOrders.PaymentModeName),
                            nameof(RestuOrders.OfficeName)
                         }));

                        // Each joined column is aliased to a RestuOrders property name so the row
                        // mapper fills that property; the leading comma continues the SELECT list
                        // started above.
                        CommandQuery.AppendFormat(",{0}.{1} AS {2}", nameof(OrgOffices), nameof(OrgOffices.OfficeCode), nameof(RestuOrders.OfficeCode));
                        CommandQuery.AppendFormat(",{0}.{1} AS {2}", nameof(OrgOffices), nameof(OrgOffices.OfficeName), nameof(RestuOrders.OfficeName));
                        CommandQuery.AppendFormat(",{0}.{1} AS {2}", nameof(LSTPaymentModes), nameof(LSTPaymentModes.PaymentModeName), nameof(RestuOrders.PaymentModeName));

                        // LEFT JOINs keep orders whose office or payment mode has no matching row;
                        // the joined columns come back null instead of the order being dropped.
                        CommandQuery.AppendFormat(" FROM {0}", nameof(RestuOrders));
                        CommandQuery.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", nameof(OrgOffices), nameof(OrgOffices.OfficeIdPK), nameof(RestuOrders), nameof(RestuOrders.OfficeIdFK));
                        CommandQuery.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", nameof(LSTPaymentModes), nameof(LSTPaymentModes.PaymentModeIdPK), nameof(RestuOrders), nameof(RestuOrders.PaymentModeIdFK));

                        // Office restriction: only non-negative ids are kept. Offices {3, -1, 7}
                        // gives " WHERE RestuOrders.OfficeIdFK IN (3,7) ", while {-1} or an empty
                        // list adds no WHERE, so orders from every office are returned.
                        if (_RequestContext.Offices.Count > 0)
                        {
                            List<int> commandList = new List<int>();
                            foreach (int tempInt in _RequestContext.Offices)
                            {
                                if (tempInt >= 0)
                                {
                                    commandList.Add(tempInt);
                                }
                            }
                            // The IN list is built from the filtered int list, so it holds numbers
                            // only; the trailing space keeps later appended text separated.
                            if (commandList.Count>0)
                                CommandQuery.AppendFormat(" WHERE {0}.{1} IN ({2}) ", nameof(RestuOrders), nameof(RestuOrders.OfficeIdFK), string.Join(",", commandList));
                        }


                        // With caller filters, the whole base query, including its office WHERE,
                        // becomes derived table tempTable and the filters form a separate outer
                        // WHERE. Filter field names must therefore match columns or aliases in the
                        // SELECT list, since only those are visible outside the derived table.
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            // for counting records
                            totalPages = POSDb.GetPageCount(_RecordsPerPage, string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", CommandQuery.Text, POSDb.BuildWhereClause(_FilterList.ToDbFilter())), null);
                            // ORDER BY is built separately so it lands after the outer WHERE; it
                            // names tempTable because the inner table name cannot be referenced
                            // outside the derived table.
                            using (CCmdBldr WhereOrderBy = new CCmdBldr())
                            {
                                WhereOrderBy.AppendFormat(" ORDER BY tempTable.{0} ASC ", nameof(RestuOrders.CreatedDate)); // important to append space at begining.
                                // The filter clause is rebuilt from the same list, so the page
                                // count and the page query apply identical conditions. totalPages
                                // is passed by reference, so the paging call can change the value
                                // computed just above.
                                _SaleOrders = POSDb.QueryPage<RestuOrders>(_PageNumber, _RecordsPerPage, ref totalPages, string.Format("SELECT * FROM ({0}) tempTable WHERE {1} {2}", CommandQuery.Text, POSDb.BuildWhereClause(_FilterList.ToDbFilter()), WhereOrderBy)).ToList();
                            }
                        }
                        else
                        {
                            // for counting records
                            totalPages = POSDb.GetPageCount(_RecordsPerPage, CommandQuery.Text, null);
                            // The count above is taken on the query before ORDER BY is appended;
                            // ascending CreatedDate puts the oldest orders on page 1.
                            CommandQuery.AppendFormat(" ORDER BY {0}.{1} ASC ", nameof(RestuOrders), nameof(RestuOrders.CreatedDate)); // important to append space at begining.
                            _SaleOrders = POSDb.QueryPage<RestuOrders>(_PageNumber, _RecordsPerPage, ref totalPages, CommandQuery.Text).ToList();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // If the paging query throws after the count succeeded, totalPages already
                    // holds the new count while _SaleOrders keeps the caller's value.
                    reVal = HandleException(ex, enReturnCode.FetchSaleDb);
                }
            }
            return reVal;
        }


        /// <summary>
        /// Fetch Branch Restuarent Orders.
        /// </summary>
        /// <param name="_RequestContext"></param>
        /// <param name="_RestuOrder"></param>
        /// <param name="_SaleOrderId"></param>
        /// <param name="_InvoiceNumber"></param>
        /// <returns></returns>
        public enReturnCode GetBranchRestuOrder(CRequestContext _RequestContext, ref RestuOrders _RestuOrder, string _SaleOrderId=null, string _InvoiceNumber=null)
        {
            // Stays Success when neither id is given; in that case no query runs and _RestuOrder
            // is left as the caller passed it.
            enReturnCode _ReVal = enReturnCode.Success;

            // Unlike the other methods here, this one checks the settings first and returns
            // PrimaryDbNotInitialized without opening a client or touching _RestuOrder.
            if (PrimaryDbSettings == null)
            {
                _ReVal = enReturnCode.PrimaryDbNotInitialized;
                return _ReVal;
            }

            try
            {
                // Only needed to satisfy the list method's ref parameter; its value is not read
                // afterwards.
                int _TotalPages = 0;
                List<RestuOrders> _RestuOrders = new List<RestuOrders>();
                List<CDFilter> _Filters = new List<CDFilter>();
                // The sale order id wins: when both arguments are non-blank, the invoice number is
                // ignored.
                if (!String.IsNullOrWhiteSpace(_SaleOrderId))
                {
                    // A single string equality filter on RestuOrderIdPK; _Filters[0] is that
                    // filter because the list started empty.
                    _Filters.Add(new CDFilter() { FieldName = nameof(RestuOrders.RestuOrderIdPK), ContentType = enContentType.String, CLRDataType = typeof(string).ToString(), Operator = nameof(CDbFilter.OPERATOR_EQUALTO) });
                    _Filters[0].Values.Add(_SaleOrderId);
                }
                else if (!String.IsNullOrWhiteSpace(_InvoiceNumber))
                {
                    // Same one-filter shape, matching on InvoiceNumber instead.
                    _Filters.Add(new CDFilter() { FieldName = nameof(RestuOrders.InvoiceNumber), ContentType = enContentType.String, CLRDataType = typeof(string).ToString(), Operator = nameof(CDbFilter.OPERATOR_EQUALTO) });
                    _Filters[0].Values.Add(_InvoiceNumber);
                }

                // When no filter was built, nothing is fetched.
                if (_Filters.Count > 0)
                {
                    // Page 1 with one record per page yields at most the earliest matching order
                    // by CreatedDate. The request context's office restriction still applies. The
                    // return code of this call is passed back to the caller.
                    _ReVal = GetBranchRestuOrdersList(_RequestContext, ref _RestuOrders, _Filters, 1, 1, false, ref _TotalPages);

                    // On no match _RestuOrder keeps its incoming value, so a caller that passes
                    // null sees null when nothing is found.
                    if (_RestuOrders != null && _RestuOrders.Count > 0)
                    {
                        _RestuOrder = _RestuOrders[0];
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures in this method's own steps; a failure inside the list call
                // comes back as that call's return code, not as an exception here.
                _ReVal = HandleException(ex, enReturnCode.FetchSaleDb);
            }

            return _ReVal;
        }




        /// <summary>
        /// Fetch order items
        /// </summary>
        /// <param name="_RequestContext"></param>
        /// <param name="_SaleOrderId"></param>
        /// <param name="includeImages"></param>
        /// <param name="_RestuOrderItems"></param>
        /// <returns></returns>
        public enReturnCode GetBranchRestuOrderItems(CRequestContext _RequestContext, string _SaleOrderId, bool includeImages, ref List<RestuOrderItems> _RestuOrderItems)
        {
            // Returned unchanged unless the catch below replaces it; _RestuOrderItems is replaced
            // only on success.
            enReturnCode reVal = enReturnCode.Success;

            // Two clients are opened on the same settings; the query itself runs on the inner
            // SaleReportDB client.
            using (CDbClient POSDb = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CDbClient SaleReportDB = new CDbClient(PrimaryDbSettings))
                    {
                        using (CCmdBldr CommandQuery = new CCmdBldr())
                        {
                            // The SELECT list holds every RestuOrderItems column and then every
                            // Items column, followed by lookup names aliased to Items property
                            // names.
                            CommandQuery.Append("SELECT ");

                            CommandQuery.AppendFormat(" {0} ", CDbCmdBldr.GetColumnsList(typeof(RestuOrderItems)));
                            CommandQuery.AppendFormat(",{0} ", CDbCmdBldr.GetColumnsList(typeof(Items)));

                            // Manufacturer, category, sub-category, brand and unit of measure
                            // names are joined from their lookup tables by the item's foreign
                            // keys.
                            CommandQuery.AppendFormat(",{0}.{1} AS {2}", nameof(ItemManufacturers), nameof(ItemManufacturers.ManufacturerName), nameof(Items.ManufacturerName));
                            CommandQuery.AppendFormat(",{0}.{1} AS {2}", nameof(ItemCategories), nameof(ItemCategories.CategoryName), nameof(Items.CategoryName));
                            CommandQuery.AppendFormat(",{0}.{1} AS {2}", nameof(ItemSubCategories), nameof(ItemSubCategories.SubCategoryName), nameof(Items.SubCategoryName));
                            CommandQuery.AppendFormat(",{0}.{1} AS {2}", nameof(ItemBrands), nameof(ItemBrands.BrandName), nameof(Items.BrandName));
                            CommandQuery.AppendFormat(",{0}.{1} AS {2}", nameof(LSTUnitOfMeasure), nameof(LSTUnitOfMeasure.UnitOfMeasureName), nameof(Items.UnitOfMeasureName));

                            // The image column and its join are added together; with includeImages
                            // false neither the column nor the join appears.
                            if (includeImages)
                            {
                                // The alias is quoted so the column is returned under the
                                // DefaultImage name.
                                CommandQuery.AppendFormat(" ,{0}.{1} AS '{2}'", nameof(ItemImages), nameof(ItemImages.ItemImage), nameof(Items.DefaultImage));
                            }


                            CommandQuery.AppendFormat(" FROM {0}", nameof(RestuOrderItems));
                            // Order lines join Items by item id; the lookup joins below hang off
                            // Items, and all are LEFT so a missing item or lookup never removes an
                            // order line.
                            CommandQuery.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", nameof(Items), nameof(Items.ItemIdPK), nameof(RestuOrderItems), nameof(RestuOrderItems.ItemIdFK));

                            CommandQuery.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", nameof(ItemManufacturers), nameof(ItemManufacturers.ManufacturerIdPK), nameof(Items), nameof(Items.ManufacturerIdFK));
                            CommandQuery.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", nameof(ItemCategories), nameof(ItemCategories.CategoryIdPK), nameof(Items), nameof(Items.CategoryIdFK));
                            CommandQuery.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", nameof(ItemSubCategories), nameof(ItemSubCategories.SubCategoryIdPK), nameof(Items), nameof(Items.SubCategoryIdFK));
                            CommandQuery.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", nameof(ItemBrands), nameof(ItemBrands.BrandIdPK), nameof(Items), nameof(Items.BrandIdFK));
                            CommandQuery.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", nameof(LSTUnitOfMeasure), nameof(LSTUnitOfMeasure.UnitOfMeasureIdPK), nameof(Items), nameof(Items.UnitOfMeasureIdFK));
                            if (includeImages)
                            {
                                // The correlated subquery picks, for each item, the image row with
                                // the smallest ItemImageIdPK, so at most one image joins per line.
                                // An item with images 12 and 9 joins only row 9, and lines are not
                                // duplicated for items with several images.
                                CommandQuery.AppendFormat(" LEFT JOIN {0} ON {0}.{1} = (SELECT MIN(img.{1}) FROM {0} img WHERE img.{2} = {3}.{4})", nameof(ItemImages), nameof(ItemImages.ItemImageIdPK), nameof(ItemImages.ItemIdFK), nameof(Items), nameof(Items.ItemIdPK));
                            }
                            // The order id is bound as parameter @RestuOrderIdFK rather than
                            // written into the text; the anonymous object's property name must
                            // match it.
                            CommandQuery.AppendFormat(" WHERE {0}.{1}=@{1}", nameof(RestuOrderItems), nameof(RestuOrderItems.RestuOrderIdFK));

                            // All lines of the order, in database order; on an exception the
                            // caller's list is left as it was.
                            _RestuOrderItems = SaleReportDB.QueryList<RestuOrderItems>(CommandQuery.Text, new { RestuOrderIdFK = _SaleOrderId });
                        }
                    }
                }
                catch (Exception ex)
                {
                    reVal = HandleException(ex, enReturnCode.FetchSaleDb);
                }
            }

            return reVal;
        }

        /// <summary>
        /// Fetch branch returned restaurant orders list, paged and filtered
        /// </summary>
        /// <param name="_RequestContext"></param>
        /// <param name="_SaleOrders"></param>
        /// <param name="_FilterList"></param>
        /// <param name="_PageNumber"></param>
        /// <param name="_RecordsPerPage"></param>
        /// <param name="includeImages"></param>
        /// <param name="totalPages"></param>
        /// <returns></returns>
        public enReturnCode GetBranchRestuOrdersReturnedList(CRequestContext _RequestContext, ref List<RestuOrdersReturned> _SaleOrders, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            // Same structure as GetBranchRestuOrdersList applied to RestuOrdersReturned; a change
            // to one method usually needs the matching change in the other.
            enReturnCode reVal = enReturnCode.Success;

            // Disposed on both the normal and the handled-exception path.
            using (CDbClient POSDb = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr CommandQuery = new CCmdBldr())
                    {
                        // PaymentModeName and OfficeName are omitted here because the joins below
                        // supply them under the same names.
                        CommandQuery.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(RestuOrdersReturned), new string[] {
                            nameof(RestuOrdersReturned.PaymentModeName),
                            nameof(RestuOrdersReturned.OfficeName)
                         }));

                        CommandQuery.AppendFormat(",{0}.{1} AS {2}", nameof(OrgOffices), nameof(OrgOffices.OfficeCode), nameof(RestuOrdersReturned.OfficeCode));
                        CommandQuery.AppendFormat(",{0}.{1} AS {2}", nameof(OrgOffices), nameof(OrgOffices.OfficeName), nameof(RestuOrdersReturned.OfficeName));
                        CommandQuery.AppendFormat(",{0}.{1} AS {2}", nameof(LSTPaymentModes), nameof(LSTPaymentModes.PaymentModeName), nameof(RestuOrdersReturned.PaymentModeName));

                        // LEFT JOINs keep returned orders with no matching office or payment mode,
                        // with null names.
                        CommandQuery.AppendFormat(" FROM {0}", nameof(RestuOrdersReturned));
                        CommandQuery.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", nameof(OrgOffices), nameof(OrgOffices.OfficeIdPK), nameof(RestuOrdersReturned), nameof(RestuOrdersReturned.OfficeIdFK));
                        CommandQuery.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", nameof(LSTPaymentModes), nameof(LSTPaymentModes.PaymentModeIdPK), nameof(RestuOrdersReturned), nameof(RestuOrdersReturned.PaymentModeIdFK));

                        // The office WHERE is added only when at least one office id is
                        // non-negative.
                        if (_RequestContext.Offices.Count > 0)
                        {
                            List<int> commandList = new List<int>();
                            foreach (int tempInt in _RequestContext.Offices)
                            {
                                if (tempInt >= 0)
                                {
                                    commandList.Add(tempInt);
                                }
                            }
                            // With Offices {-2}, nothing is appended and returned orders from all
                            // offices come back.
                            if (commandList.Count>0)
                                CommandQuery.AppendFormat(" WHERE {0}.{1} IN ({2}) ", nameof(RestuOrdersReturned), nameof(RestuOrdersReturned.OfficeIdFK), string.Join(",", _RequestContext.Offices));
                        }


                        // Filters are applied as an outer WHERE over derived table tempTable, so
                        // they can only name columns or aliases from the SELECT list.
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            // for counting records
                            totalPages = POSDb.GetPageCount(_RecordsPerPage, string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", CommandQuery.Text, POSDb.BuildWhereClause(_FilterList.ToDbFilter())), null);
                            using (CCmdBldr WhereOrderBy = new CCmdBldr())
                            {
                                // Refers to tempTable.CreatedDate because the ordering applies to
                                // the derived table, after the outer WHERE.
                                WhereOrderBy.AppendFormat(" ORDER BY tempTable.{0} ASC ", nameof(RestuOrdersReturned.CreatedDate)); // important to append space at begining.
                                // Count and page both rebuild the filter clause from the same
                                // list; totalPages may be updated by the paging call through its
                                // ref.
                                _SaleOrders = POSDb.QueryPage<RestuOrdersReturned>(_PageNumber, _RecordsPerPage, ref totalPages, string.Format("SELECT * FROM ({0}) tempTable WHERE {1} {2}", CommandQuery.Text, POSDb.BuildWhereClause(_FilterList.ToDbFilter()), WhereOrderBy)).ToList();
                            }
                        }
                        else
                        {
                            // for counting records
                            totalPages = POSDb.GetPageCount(_RecordsPerPage, CommandQuery.Text, null);
                            // Ascending CreatedDate puts the oldest returned orders first; the
                            // count above is taken without ORDER BY.
                            CommandQuery.AppendFormat(" ORDER BY {0}.{1} ASC ", nameof(RestuOrdersReturned), nameof(RestuOrdersReturned.CreatedDate)); // important to append space at begining.
                            _SaleOrders = POSDb.QueryPage<RestuOrdersReturned>(_PageNumber, _RecordsPerPage, ref totalPages, CommandQuery.Text).ToList();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // On failure, _SaleOrders keeps its incoming value and totalPages may already
                    // hold the new count.
                    reVal = HandleException(ex, enReturnCode.FetchSaleDb);
                }
            }
            return reVal;
        }


        /// <summary>
        /// Fetch Restuarent Orders.
        /// </summary>
        /// <param name="_RestuOrder"></param>
        /// <param name="_RestuOrderIdPK"></param>
        /// <param name="_InvoiceNumber"></param>
        /// <returns></returns>
        public enReturnCode GetRestuOrder(ref RestuOrders _RestuOrder, String _RestuOrderIdPK, String _InvoiceNumber=null)
        {
            // Stays Success when both keys are blank, in which case no query runs and _RestuOrder
            // is unchanged.
            enReturnCode _ReVal = enReturnCode.Success;

            using (CDbClient POSDb = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    // The query below runs on POSDb; this second client on the same settings is
                    // opened and disposed around it.
                    using (CDbClient SaleReportDB = new CDbClient(PrimaryDbSettings))
                    {
                        using (CCmdBldr CommandQuery = new CCmdBldr())
                        {
                            CommandQuery.Append("SELECT ");
                            // Every RestuOrders column, plus creator name, modifier name and sales
                            // desk name from joined tables.
                            CommandQuery.AppendFormat("{0}", CDbCmdBldr.GetColumnsList(typeof(RestuOrders)));
                            CommandQuery.AppendFormat(",{0}.{1} AS {2}", nameof(UserProfile), nameof(UserProfile.FullName), nameof(RestuOrders.CreatedByName));
                            // Modifier name is read from the second UserProfile join, aliased
                            // UserProfile2, so creator and modifier names come from separate rows
                            // of the same table.
                            CommandQuery.AppendFormat(",{0}2.{1} AS {2}", nameof(UserProfile), nameof(UserProfile.FullName), nameof(RestuOrders.ModifiedByName));
                            CommandQuery.AppendFormat(",{0}.{1} AS {2}", nameof(OrgOfficeSalesDesks), nameof(OrgOfficeSalesDesks.SalesDeskName), nameof(RestuOrders.SalesDeskName));
                            CommandQuery.AppendFormat(" FROM {0}", nameof(RestuOrders));
                            CommandQuery.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", nameof(UserProfile), nameof(UserProfile.ProfileIdPK), nameof(RestuOrders), nameof(RestuOrders.CreatedBy));
                            // Joining UserProfile twice needs a distinct alias; without it the two
                            // joins would clash.
                            CommandQuery.AppendFormat(" LEFT JOIN {0} AS {0}2 ON {2}.{3}={0}2.{1}", nameof(UserProfile), nameof(UserProfile.ProfileIdPK), nameof(RestuOrders), nameof(RestuOrders.ModifiedBy));
                            CommandQuery.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", nameof(OrgOfficeSalesDesks), nameof(OrgOfficeSalesDesks.SalesDeskIdPK), nameof(RestuOrders), nameof(RestuOrders.SalesDeskIdFK));
                            // Lookup by primary key takes precedence; the invoice number is only
                            // used when the key is blank. No office restriction is applied, unlike
                            // GetBranchRestuOrder.
                            if (!String.IsNullOrWhiteSpace(_RestuOrderIdPK))
                            {
                                CommandQuery.AppendFormat(" WHERE {0}.{1}=@{1}", nameof(RestuOrders), nameof(RestuOrders.RestuOrderIdPK));
                                // The key is bound as parameter @RestuOrderIdPK; only the first
                                // matching row is taken.
                                _RestuOrder = POSDb.QueryFirstOrDefault<RestuOrders>(CommandQuery.Text, new { RestuOrderIdPK = _RestuOrderIdPK });
                            }
                            else if (!String.IsNullOrWhiteSpace(_InvoiceNumber))
                            {
                                CommandQuery.AppendFormat(" WHERE {0}.{1}=@{1}",nameof(RestuOrders),nameof(RestuOrders.InvoiceNumber));
                                // Bound as @InvoiceNumber; if several orders share the number, the
                                // first row the database returns is used, as no ORDER BY is set.
                                _RestuOrder = POSDb.QueryFirstOrDefault<RestuOrders>(CommandQuery.Text, new { InvoiceNumber = _InvoiceNumber });
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    _ReVal = HandleException(ex, enReturnCode.FetchSaleDb);
                }
            }

            return _ReVal;
        }

        /// <summary>
        /// Fetch Restuarent Orders.
        /// </summary>
        /// <param name="_FloorId"></param>
        /// <param name="_TableOrRoomId"></param>
        /// <param name="_RestuOrder"></param>
        /// <returns></returns>
        public enReturnCode GetRestuOrder(int _FloorId, int _TableOrRoomId, ref RestuOrders _RestuOrder)
        {
            // Returned unchanged unless the catch below replaces it.
            enReturnCode _ReVal = enReturnCode.Success;

            using (CDbClient POSDb = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    // The query runs on POSDb; this inner client on the same settings is opened
                    // and disposed around it.
                    using (CDbClient SaleReportDB = new CDbClient(PrimaryDbSettings))
                    {
                        using (CCmdBldr CommandQuery = new CCmdBldr())
                        {
                            CommandQuery.Append("SELECT ");
                            // Same column list and joins as the key-based overload, so the result
                            // carries creator, modifier and sales desk names.
                            CommandQuery.AppendFormat("{0}", CDbCmdBldr.GetColumnsList(typeof(RestuOrders)));
                            CommandQuery.AppendFormat(",{0}.{1} AS {2}", nameof(UserProfile), nameof(UserProfile.FullName), nameof(RestuOrders.CreatedByName));
                            CommandQuery.AppendFormat(",{0}2.{1} AS {2}", nameof(UserProfile), nameof(UserProfile.FullName), nameof(RestuOrders.ModifiedByName));
                            CommandQuery.AppendFormat(",{0}.{1} AS {2}", nameof(OrgOfficeSalesDesks), nameof(OrgOfficeSalesDesks.SalesDeskName), nameof(RestuOrders.SalesDeskName));
                            CommandQuery.AppendFormat(" FROM {0}", nameof(RestuOrders));
                            CommandQuery.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", nameof(UserProfile), nameof(UserProfile.ProfileIdPK), nameof(RestuOrders), nameof(RestuOrders.CreatedBy));
                            CommandQuery.AppendFormat(" LEFT JOIN {0} AS {0}2 ON {2}.{3}={0}2.{1}", nameof(UserProfile), nameof(UserProfile.ProfileIdPK), nameof(RestuOrders), nameof(RestuOrders.ModifiedBy));
                            CommandQuery.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", nameof(OrgOfficeSalesDesks), nameof(OrgOfficeSalesDesks.SalesDeskIdPK), nameof(RestuOrders), nameof(RestuOrders.SalesDeskIdFK));

                            // Floor and table ids are ints formatted directly into the text, not
                            // bound as parameters.
                            CommandQuery.AppendFormat(" WHERE {0}.{1}={2}", nameof(RestuOrders), nameof(RestuOrders.FloorId), _FloorId);
                            CommandQuery.AppendFormat(" AND {0}.{1}={2}", nameof(RestuOrders), nameof(RestuOrders.TableOrRoomId), _TableOrRoomId);
                            // Only orders whose status is Open match; closed orders on the same
                            // table are ignored.
                            CommandQuery.AppendFormat(" AND {0}.{1}={2}", nameof(RestuOrders), nameof(RestuOrders.RestuOrderStatusIdFK), (int)enRestuOrderStatus.Open);
                            // Newest first, so when a table has an earlier and a later open order,
                            // the later one is returned.
                            CommandQuery.AppendFormat(" ORDER BY {0}.{1} DESC", nameof(RestuOrders), nameof(RestuOrders.CreatedDate));
                            // Takes the first row of the ordered result; no parameter object is
                            // passed because every value is already in the text.
                            _RestuOrder = POSDb.QueryFirstOrDefault<RestuOrders>(CommandQuery.Text);
                        }
                    }
                }
                catch (Exception ex)
                {
                    _ReVal = HandleException(ex, enReturnCode.FetchSaleDb);
                }
            }

            return _ReVal;
        }


        /// <summary>
        /// Fetch Restuarent Orders.
        /// </summary>
        /// <param name="_OrderSourceType"></param>
        /// <param name="_FloorId"></param>
        /// <param name="_TableOrRoomId"></param>
        /// <param name="_RestuOrder"></param>
        /// <returns></returns>
        public enReturnCode GetRestuOrder(enRestuOrderSourceType _OrderSourceType ,  int _FloorId, int _TableOrRoomId, ref RestuOrders _RestuOrder)
        {
            // Returned unchanged unless the catch below replaces it.
            enReturnCode _ReVal = enReturnCode.Success;

            using (CDbClient POSDb = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    // The query below runs on POSDb; this inner client only wraps the command
                    // building.
                    using (CDbClient SaleReportDB = new CDbClient(PrimaryDbSettings))
                    {
                        using (CCmdBldr CommandQuery = new CCmdBldr())
                        {
                            CommandQuery.Append("SELECT ");
                            // Same column list and joins as the other GetRestuOrder overloads.
                            CommandQuery.AppendFormat("{0}", CDbCmdBldr.GetColumnsList(typeof(RestuOrders)));
                            CommandQuery.AppendFormat(",{0}.{1} AS {2}", nameof(UserProfile), nameof(UserProfile.FullName), nameof(RestuOrders.CreatedByName));
                            CommandQuery.AppendFormat(",{0}2.{1} AS {2}", nameof(UserProfile), nameof(UserProfile.FullName), nameof(RestuOrders.ModifiedByName));
                            CommandQuery.AppendFormat(",{0}.{1} AS {2}", nameof(OrgOfficeSalesDesks), nameof(OrgOfficeSalesDesks.SalesDeskName), nameof(RestuOrders.SalesDeskName));
                            CommandQuery.AppendFormat(" FROM {0}", nameof(RestuOrders));
                            CommandQuery.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", nameof(UserProfile), nameof(UserProfile.ProfileIdPK), nameof(RestuOrders), nameof(RestuOrders.CreatedBy));
                            CommandQuery.AppendFormat(" LEFT JOIN {0} AS {0}2 ON {2}.{3}={0}2.{1}", nameof(UserProfile), nameof(UserProfile.ProfileIdPK), nameof(RestuOrders), nameof(RestuOrders.ModifiedBy));
                            CommandQuery.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", nameof(OrgOfficeSalesDesks), nameof(OrgOfficeSalesDesks.SalesDeskIdPK), nameof(RestuOrders), nameof(RestuOrders.SalesDeskIdFK));

                            // Adds the order source type to the floor and table match; the enum is
                            // cast to int to compare with the foreign key column.
                            CommandQuery.AppendFormat(" WHERE {0}.{1}={2}", nameof(RestuOrders), nameof(RestuOrders.OrderSourceTypeIdFK), (int)_OrderSourceType );
                            CommandQuery.AppendFormat(" AND {0}.{1}={2}", nameof(RestuOrders), nameof(RestuOrders.FloorId), _FloorId);
                            CommandQuery.AppendFormat(" AND {0}.{1}={2}", nameof(RestuOrders), nameof(RestuOrders.TableOrRoomId), _TableOrRoomId);
                            // Restricts to Open orders, as the floor/table overload does.
                            CommandQuery.AppendFormat(" AND {0}.{1}={2}", nameof(RestuOrders), nameof(RestuOrders.RestuOrderStatusIdFK), (int)enRestuOrderStatus.Open);
                            // CreatedDate descending makes the first row the most recently created
                            // open order for that source, floor and table.
                            CommandQuery.AppendFormat(" ORDER BY {0}.{1} DESC", nameof(RestuOrders), nameof(RestuOrders.CreatedDate));
                            _RestuOrder = POSDb.QueryFirstOrDefault<RestuOrders>(CommandQuery.Text);
                        }
                    }
                }
                catch (Exception ex)
                {
                    _ReVal = HandleException(ex, enReturnCode.FetchSaleDb);
                }
            }

            return _ReVal;
        }


        /// <summary>
        /// Fetch order items
        /// </summary>
        /// <param name="_RestuOrderIdPK"></param>
        /// <param name="_RestuOrderItems"></param>
        /// <returns></returns>
        public enReturnCode GetRestuOrderItems(String _RestuOrderIdPK, ref List<RestuOrderItems> _RestuOrderItems)
        {
            // Returned unchanged unless the catch below replaces it.
            enReturnCode reVal = enReturnCode.Success;

            using (CDbClient POSDb = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CDbClient SaleReportDB = new CDbClient(PrimaryDbSettings))
                    {
                        // Plain line rows with no item or lookup joins, unlike
                        // GetBranchRestuOrderItems. The table and column names are literal strings
                        // rather than nameof(), so renaming the entity classes will not update
                        // this SQL.
                        _RestuOrderItems = POSDb.QueryList<RestuOrderItems>("SELECT * FROM RestuOrderItems WHERE RestuOrderIdFK=@RestuOrderIdFK", new { RestuOrderIdFK = _RestuOrderIdPK });
                    }
                }
                catch (Exception ex)
                {
                    // On failure, _RestuOrderItems keeps the caller's value.
                    reVal = HandleException(ex, enReturnCode.FetchSaleDb);
                }
            }

            return reVal;
        }



        /// <summary>
        /// Fetch order item modifiers
        /// </summary>
        /// <param name="_RestuOrderItemIdFK"></param>
        /// <param name="_RestuOrderItemModifiers"></param>
        /// <returns></returns>
        public enReturnCode GetRestuOrderItemModifiers(String _RestuOrderItemIdFK, ref List<RestuOrderItemModifiers> _RestuOrderItemModifiers)
        {
            // Returned unchanged unless the catch below replaces it.
            enReturnCode reVal = enReturnCode.Success;

            using (CDbClient POSDb = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CDbClient SaleReportDB = new CDbClient(PrimaryDbSettings))
                    {
                        // Keyed by order line id, not order id, so modifiers for a whole order
                        // need one call per line; names are literal strings, not nameof().
                        _RestuOrderItemModifiers = POSDb.QueryList<RestuOrderItemModifiers>("SELECT * FROM RestuOrderItemModifiers WHERE RestuOrderItemIdFK=@RestuOrderItemIdFK", new { RestuOrderItemIdFK = _RestuOrderItemIdFK });
                    }
                }
                catch (Exception ex)
                {
                    // On failure, _RestuOrderItemModifiers keeps the caller's value.
                    reVal = HandleException(ex, enReturnCode.FetchSaleDb);
                }
            }

            return reVal;
        }


        /// <summary>
        /// Get List Restuarent Orders Taxes
        /// </summary>
        /// <param name="_RestuOrderIdPK"></param>
        /// <param name="_RestuOrderTaxes"></param>
        /// <returns></returns>
        public enReturnCode GetRestuOrderTaxes(string _RestuOrderIdPK, ref List<RestuOrderTaxes> _RestuOrderTaxes)
        {
            // Returned unchanged unless the catch below replaces it.
            enReturnCode _ReVal = enReturnCode.Success;

            using (CDbClient POSDb = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CDbClient SaleReportDB = new CDbClient(PrimaryDbSettings))
                    {
                        // All tax rows of one order, bound by @RestuOrderIdFK; literal table and
                        // column names.
                        _RestuOrderTaxes = POSDb.QueryList<RestuOrderTaxes>("SELECT * FROM RestuOrderTaxes WHERE RestuOrderIdFK=@RestuOrderIdFK", new { RestuOrderIdFK = _RestuOrderIdPK });
                    }
                }
                catch (Exception ex)
                {
                    // On failure, _RestuOrderTaxes keeps the caller's value.
                    _ReVal = HandleException(ex, enReturnCode.FetchSaleDb);
                }
            }

            return _ReVal;
        }

        /// <summary>
        /// Get List Restuarent Orders Discounts
        /// </summary>
        /// <param name="_RestuOrderIdPK"></param>
        /// <param name="_RestuOrderDiscounts"></param>
        /// <returns></returns>
        public enReturnCode GetRestuOrderDiscounts(string _RestuOrderIdPK, ref List<RestuOrderDiscounts> _RestuOrderDiscounts)
        {
            // Returned unchanged unless the catch below replaces it.
            enReturnCode _ReVal = enReturnCode.Success;

            using (CDbClient POSDb = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CDbClient SaleReportDB = new CDbClient(PrimaryDbSettings))
                    {
                        // All discount rows of one order, bound by @RestuOrderIdFK; literal table
                        // and column names.
                        _RestuOrderDiscounts = POSDb.QueryList<RestuOrderDiscounts>("SELECT * FROM RestuOrderDiscounts WHERE RestuOrderIdFK=@RestuOrderIdFK", new { RestuOrderIdFK = _RestuOrderIdPK });
                    }
                }
                catch (Exception ex)
                {
                    // On failure, _RestuOrderDiscounts keeps the caller's value.
                    _ReVal = HandleException(ex, enReturnCode.FetchSaleDb);
                }
            }

            return _ReVal;
        }

    }
}
