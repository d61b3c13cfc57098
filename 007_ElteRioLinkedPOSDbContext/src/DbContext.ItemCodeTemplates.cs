/*
 * Reads item code templates and items from the primary database and reports the outcome as an
 * enReturnCode, handing rows back through ref parameters. Each method returns the
 * settings-not-found code when PrimaryDbSettings is null, and sends any caught exception to
 * HandleException. Queries are built as text with CCmdBldr. When filters are given, the built
 * query becomes a subquery named tempTable so the WHERE clause from BuildWhereClause can match its
 * aliased columns; otherwise ORDER BY is appended directly. GetItem and both GetActiveItemsList
 * overloads build a filter list and hand it to GetItemsList, while GetSupplierActiveItemsList runs
 * its own joined query limited to one supplier.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
namespace ElteRio.LinkedPOS.DbContext{
    /// <summary>
    /// Data context
    /// </summary>
    public partial class CDbContext{

        /// <summary>
        /// Gets item code template list
        /// </summary>
        /// <param name="_RequestContext">request context</param>
        /// <param name="_FilterList">list of filters to be applied on query</param>
        /// <param name="_ItemCodeTemplatesList">list to be filled as result of execution</param>
        /// <returns>return code</returns>
        public enReturnCode GetItemCodeTemplateList(CRequestContext _RequestContext, List<CDFilter> _FilterList, ref List<ItemCodeTemplates> _ItemCodeTemplatesList){
            // On the normal path nothing replaces this value, so a successful run returns
            // Initialized; only the catch block assigns a different code.
            enReturnCode retValue = enReturnCode.Initialized;
            if (PrimaryDbSettings == null) { retValue = enReturnCode.LinkedPOSDbContextMasterConnectionSettingsNotFound; return retValue; }
            // The client is created outside the try, so an exception from its constructor is not
            // caught here and goes to the caller; the using disposes the client on both return
            // paths.
            using (var db = new CDbClient(PrimaryDbSettings)) {
                try {
                    using (CCmdBldr cmdBldr = new CCmdBldr()) {
                        cmdBldr.Append("SELECT ");
                        // The selected columns come from the ItemCodeTemplates type rather than
                        // from SELECT *.
                        cmdBldr.AppendFormat("{0} ", CDbCmdBldr.GetColumnsList(typeof(ItemCodeTemplates)));
                        cmdBldr.AppendFormat("FROM {0} ", TableName.ItemCodeTemplates);

                        // The null-conditional turns a null list into a false comparison, so both
                        // null and empty lists take the unfiltered branch.
                        if (_FilterList?.Count > 0) {
                            // The filters and the ordering by template name are applied on the
                            // outer query that wraps the built SELECT, not inside the subquery.
                            _ItemCodeTemplatesList = db.QueryList<ItemCodeTemplates>(String.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2}", cmdBldr.Text, db.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList)), ItemCodeTemplates.Fields.ItemCodeTemplateName));
                        }else { 
                            // The leading space keeps ORDER BY apart from the table name appended
                            // before it.
                            cmdBldr.AppendFormat(" ORDER BY {0}", ItemCodeTemplates.Fields.ItemCodeTemplateName);
                            _ItemCodeTemplatesList = db.QueryList<ItemCodeTemplates>(cmdBldr.Text);
                        }
                    }
                    return retValue;
                }catch (Exception ex) {
                    // No fallback code is passed here, unlike the item methods below, which also
                    // pass LinkedPOSDbContextInternalDbException.
                    retValue = HandleException(ex);
                    return retValue;
                }
            }
        }

        /// <summary>
        /// Gets item list
        /// </summary>
        /// <param name="_RequestContext">request context</param>
        /// <param name="_ItemId">item id to apply query filter upon</param>
        /// <param name="_ItemCode">item code to apply query filter upon</param>
        /// <param name="_Items">object to be filled with query result</param>
        /// <param name="includeImage">bool to include the image of item</param>
        /// <returns>return code</returns>
        public enReturnCode GetItem(CRequestContext _RequestContext, string _ItemId, string _ItemCode, ref Items _Items, bool includeImage = false){
            enReturnCode retValue = enReturnCode.Initialized;
            if (PrimaryDbSettings == null) { retValue = enReturnCode.LinkedPOSDbContextMasterConnectionSettingsNotFound; return retValue; }
            try {
                // The id takes precedence. When both id and code are given, only the id filter is
                // built. When both are blank or whitespace, the list stays empty and the lookup
                // runs with no filter, so the first row of the full list is taken.
                List<CDFilter> filterList = new List<CDFilter>();
                // item id filter
                if (!String.IsNullOrWhiteSpace(_ItemId)) {                    
                    filterList.Add(new CDFilter() { FieldName = Items.Fields.ItemIdPK, ContentType = enContentType.String, CLRDataType = typeof(String).ToString(), Operator = "EqualTo" });
                    // Index 0 is the filter just added, since the list was empty before it.
                    filterList[0].Values.Add(_ItemId);
                    filterList[0].Values.Add(_ItemId);
                }
                // item code filter
                else if (!String.IsNullOrWhiteSpace(_ItemCode)) {                  
                    filterList.Add(new CDFilter() { FieldName = Items.Fields.ItemCode, ContentType = enContentType.String, CLRDataType = typeof(String).ToString(), Operator = "EqualTo" });
                    filterList[0].Values.Add(_ItemCode);
                    filterList[0].Values.Add(_ItemCode);
                }

                List<Items> _ItemsList = null;
                int totalPages = 1;
                // Page 1 with short.MaxValue (32767) records per page asks for the rows in a
                // single page. The entry source id is passed as -1, and totalPages is filled but
                // not read afterwards.
                retValue = GetItemsList(_RequestContext, -1, ref _ItemsList, filterList, 1, short.MaxValue, true, ref totalPages);
                // Only the first row is kept. On any other code, or on a null or empty result,
                // _Items keeps the value the caller passed in.
                if (retValue == enReturnCode.Success && _ItemsList != null && _ItemsList.Count > 0) {
                    _Items = _ItemsList[0];
                }
            }catch (Exception ex) {
                retValue = HandleException(ex, enReturnCode.LinkedPOSDbContextInternalDbException);
            }
            return retValue;
        }

        /// <summary>
        /// Fills the Items list with all active items 
        /// </summary>
        /// <param name="_RequestContext">request context</param>
        /// <param name="_EntrySourceId">entry source id</param>
        /// <param name="_Items">list of items to be filled as a query output</param>
        /// <param name="_FilterList">list of filters to be applied with query</param>
        /// <param name="_PageNumber">page number used in pagination</param>
        /// <param name="_RecordsPerPage">number of records per page used in pagination</param>
        /// <param name="totalPages">reference of integer variable to be filled with the total pages used in pagination</param>
        /// <returns></returns>
        public enReturnCode GetActiveItemsList(CRequestContext _RequestContext, int _EntrySourceId, ref List<Items> _Items, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            enReturnCode retValue = enReturnCode.Initialized;             
            if (PrimaryDbSettings == null) { retValue = enReturnCode.LinkedPOSDbContextMasterConnectionSettingsNotFound; return retValue; }
            try
            {
                // A null list is replaced so the status filter can still be added. A non-null list
                // is the caller's own object, so the Active filter is appended to it and stays
                // there after the call returns.
                if(_FilterList== null)
                {
                    _FilterList = new List<CDFilter>();
                }
                //add one more filter to get only active items
                _FilterList.Add(new CDFilter() { FieldName = Items.Fields.StatusIdFK, ContentType = enContentType.Number, CLRDataType = typeof(int).ToString(), Operator = "EqualTo" });
                // Count - 1 targets the status filter just appended, because the caller's own
                // filters may come before it.
                _FilterList[_FilterList.Count - 1].Values.Add(((int)LSTStatus.Enumerations.Active).ToString());
                _FilterList[_FilterList.Count - 1].Values.Add(((int)LSTStatus.Enumerations.Active).ToString());
               
                // Paging values and includeImages pass through unchanged, but the _EntrySourceId
                // argument is replaced by -1.
                retValue = GetItemsList(_RequestContext, -1, ref _Items, _FilterList, _PageNumber, _RecordsPerPage, includeImages, ref totalPages); 
            }
                catch (Exception ex)
            {
                retValue = HandleException(ex, enReturnCode.LinkedPOSDbContextInternalDbException);            
            }
            return retValue;
        }

        /// <summary>
        /// Fills the Items list with all active items 
        /// </summary>
        /// <param name="_RequestContext">request context</param>
        /// <param name="_EntrySourceId">entry source id</param>
        /// <param name="_DataTable">list of items to be filled as a query output</param>
        /// <param name="_FilterList">list of filters to be applied with query</param>
        /// <returns></returns>
        public enReturnCode GetActiveItemsList(CRequestContext _RequestContext, int _EntrySourceId, ref DataTable _DataTable, List<CDFilter> _FilterList, bool includeImages, string [] _ItemIdList = null)
        {
            enReturnCode retValue = enReturnCode.Initialized;            
            if (PrimaryDbSettings == null) { retValue = enReturnCode.LinkedPOSDbContextMasterConnectionSettingsNotFound; return retValue; }
            try
            {
                
                // As in the paged overload, a list passed in by the caller gains the Active status
                // filter and keeps it after the call.
                if(_FilterList == null)
                {
                    _FilterList = new List<CDFilter>();
                }
                //add one more filter to get only active items
                _FilterList.Add(new CDFilter() { FieldName = Items.Fields.StatusIdFK, ContentType = enContentType.Number, CLRDataType = typeof(int).ToString(), Operator = "EqualTo" });
                _FilterList[_FilterList.Count-1].Values.Add(((int)LSTStatus.Enumerations.Active).ToString());
                _FilterList[_FilterList.Count - 1].Values.Add(((int)LSTStatus.Enumerations.Active).ToString());
                // This overload uses the DataTable form of GetItemsList with no paging, and
                // forwards the optional item id array.
                retValue = GetItemsList(_RequestContext, -1, ref _DataTable, _FilterList, includeImages, _ItemIdList);
                    }catch(Exception ex) {
                        retValue = HandleException(ex, enReturnCode.LinkedPOSDbContextInternalDbException);
                    }
            return retValue;
        }

        /// <summary>
        /// Fills the Items list with all active items that belong to a particular supplier 
        /// </summary>
        /// <param name="_RequestContext">request context</param>
        /// <param name="_EntrySourceId">entry source id</param>
        /// <param name="_DataTable">list of items to be filled as a query output</param>
        /// <param name="_FilterList">list of filters to be applied with query</param>
        /// <returns></returns>
        public enReturnCode GetSupplierActiveItemsList(CRequestContext _RequestContext, string _SupplierAccountIdPK, int _EntrySourceId, ref DataTable _DataTable, List<CDFilter> _FilterList, bool includeImages, string[] _ItemIdList = null)
        {
            enReturnCode retValue = enReturnCode.Initialized;
            if (PrimaryDbSettings == null)
            { 
                retValue = enReturnCode.LinkedPOSDbContextMasterConnectionSettingsNotFound; 
                return retValue; 
            }

            // Unlike the other item methods, this one builds and runs its own query instead of
            // calling GetItemsList.
            using (var db = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr())
                    {
                        cmdBldr.AppendFormat("SELECT ");
                        // DefaultImage is passed as the second argument. When images are included,
                        // a column under that same name is supplied from ItemImages at the next
                        // step.
                        cmdBldr.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(Items), new string[] { Items.Fields.DefaultImage }));
                        if (includeImages)
                        {
                            cmdBldr.AppendFormat(" ,{0}.{1} AS '{2}'", TableName.ItemImages, LinkedPOS.DbContext.ItemImages.Fields.ItemImage, Items.Fields.DefaultImage);
                        }
                        // Each looked-up name is aliased to the matching Items field name, so the
                        // result columns read as item fields.
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", TableName.LSTStatus, LSTStatus.Fields.StatusName, Items.Fields.StatusName);
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", TableName.ItemManufacturers, LinkedPOS.DbContext.ItemManufacturers.Fields.ManufacturerName, Items.Fields.ManufacturerName);
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", TableName.ItemCategories, LinkedPOS.DbContext.ItemCategories.Fields.CategoryName, Items.Fields.CategoryName);
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", TableName.ItemSubCategories, LinkedPOS.DbContext.ItemSubCategories.Fields.SubCategoryName, Items.Fields.SubCategoryName);
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", TableName.ItemBrands, LinkedPOS.DbContext.ItemBrands.Fields.BrandName, Items.Fields.BrandName);
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", TableName.LSTUnitOfMeasure, LSTUnitOfMeasure.Fields.UnitOfMeasureName, Items.Fields.UnitOfMeasureName);
                        // A PriceInclusiveTaxes value of 1 or 3 gives 'Yes' for sale taxes, and 2
                        // or 3 gives 'Yes' for purchase taxes. So 3 sets both flags to 'Yes', and
                        // 0 sets both to 'No'.
                        cmdBldr.AppendFormat(",CASE WHEN {0}.{1}=1 THEN 'Yes' WHEN {0}.{1}=3 THEN 'Yes' ELSE 'No' END AS {2}", TableName.Items, Items.Fields.PriceInclusiveTaxes, Items.Fields.IsPriceInclusiveSaleTaxes);
                        cmdBldr.AppendFormat(",CASE WHEN {0}.{1}=2 THEN 'Yes' WHEN {0}.{1}=3 THEN 'Yes' ELSE 'No' END AS {2}", TableName.Items, Items.Fields.PriceInclusiveTaxes, Items.Fields.IsPriceInclusivePurchaseTaxes);
                        cmdBldr.AppendFormat(" FROM {0}", TableName.Items);
                        // LEFT JOINs keep items whose foreign keys find no matching row; for those
                        // items the joined name columns come back null.
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableName.LSTStatus, LSTStatus.Fields.StatusIdPK, TableName.Items, Items.Fields.StatusIdFK);
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableName.ItemManufacturers, LinkedPOS.DbContext.ItemManufacturers.Fields.ManufacturerIdPK, TableName.Items, Items.Fields.ManufacturerIdFK);
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableName.ItemCategories, LinkedPOS.DbContext.ItemCategories.Fields.CategoryIdPK, TableName.Items, Items.Fields.CategoryIdFK);
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableName.ItemSubCategories, LinkedPOS.DbContext.ItemSubCategories.Fields.SubCategoryIdPK, TableName.Items, Items.Fields.SubCategoryIdFK);
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableName.ItemBrands, LinkedPOS.DbContext.ItemBrands.Fields.BrandIdPK, TableName.Items, Items.Fields.BrandIdFK);
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableName.LSTUnitOfMeasure, LSTUnitOfMeasure.Fields.UnitOfMeasureIdPK, TableName.Items, Items.Fields.UnitOfMeasureIdFK);
                        
                        if (includeImages)
                        {
                            // The image join is added under the same includeImages test as the
                            // image column at the top, so the column and its join are always
                            // present together.
                            cmdBldr.AppendFormat(" LEFT JOIN {0} ON {1}.{2} = {3}.{4}", TableName.ItemImages, TableName.Items, LinkedPOS.DbContext.Items.Fields.ItemIdPK, TableName.ItemImages, LinkedPOS.DbContext.ItemImages.Fields.ItemIdFK);
                        }
                        // The supplier limit is an IN subquery over ItemSuppliers, so an item
                        // linked to the supplier more than once still appears only once.
                        cmdBldr.AppendFormat(" WHERE {0}.{1} IN", TableName.Items, LinkedPOS.DbContext.Items.Fields.ItemIdPK);
                        cmdBldr.AppendFormat("(SELECT {0} FROM {1} WHERE {2}=@SupplierAccountIdPK)", LinkedPOS.DbContext.ItemSuppliers.Fields.ItemIdFK, TableName.ItemSuppliers, LinkedPOS.DbContext.ItemSuppliers.Fields.AccountIdFK);
                        // The supplier id is sent as the @SupplierAccountIdPK parameter instead of
                        // being written into the SQL text.
                        var queryParameters = new { SupplierAccountIdPK = _SupplierAccountIdPK };
                       
                        // The filtered form wraps the whole query so the WHERE clause can use
                        // aliased names such as StatusName or CategoryName. The parameter object
                        // is passed in both branches because the supplier subquery needs it either
                        // way.
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            _DataTable = db.Query(String.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2}", cmdBldr.Text, db.BuildWhereClause(_FilterList!=null?CDbContextUtility.ToDbFilter(_FilterList):null), Items.Fields.ItemName), queryParameters);
                        }
                        else {
                            cmdBldr.AppendFormat(" ORDER BY {0}", Items.Fields.ItemName);
                            _DataTable = db.Query(cmdBldr.Text, queryParameters);
                        }
                    }
                    return retValue;
                }
                catch (Exception ex)
                {
                    retValue = HandleException(ex, enReturnCode.LinkedPOSDbContextInternalDbException);
                    return retValue;
                }
            }
        }



    }
}
