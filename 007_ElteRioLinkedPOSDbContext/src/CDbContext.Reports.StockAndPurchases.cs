/*
 * Builds and runs four SELECT report queries against the primary database, each returning its rows
 * through a ref DataTable and its outcome as an enReturnCode. Each method first assembles CDFilter
 * objects for its date range and any other conditions, then writes the SQL text with CCmdBldr,
 * turns the filters into a WHERE clause through CDbContextUtility.ToDbFilter and the client's
 * BuildWhereClause, and runs it with Query. The two stock reports join Items to its lookup tables,
 * and the two purchase reports also limit rows to the offices in the request context. Exceptions
 * raised inside a method's try block go to HandleException, whose result becomes the return code.
 */
using System;
using System.Collections.Generic;
using System.Data;

using ElteRio.DbClient;
using ElteRio.Common;

using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS.DbContext
{
	public partial class CDbContext : ElteRio.Common.CDisposable
	{
		#region Pull Functions

		/// <summary>
		/// Lists stock rows that have a recorded expiry date between STARTING_DATE and _Date and
		/// still hold stock, each with the full details of its item; any filters the caller
		/// supplies in _FiltersList go into the same WHERE clause as the expiry range.
		/// </summary>
		public enReturnCode GetItemsExpiryReportData(
			   CRequestContext _RequestContext
			 , DateTime _Date
			 , List<CDFilter> _FiltersList
			 , ref DataTable _DataTable
		   )
		{
			enReturnCode _ReturnCode = enReturnCode.Okay;
			try
			{
				// A null list is replaced so the expiry filter can always be added; a non-null
				// list is the caller's own object, so after the call the caller's list also holds
				// the added expiry filter.
				if (_FiltersList == null) { _FiltersList = new List<CDFilter>(); }
				CDFilter _Filter = new CDFilter()
				{
					FieldName = "ExpiryDate",
					ContentType = enContentType.DateTime, CLRDataType = typeof(DateTime).ToString(),
					Operator = "Between",
				};
				// Between takes two values, lower bound first, so the range runs from
				// STARTING_DATE up to _Date and each stock row whose expiry lies within it is a
				// candidate.
				_Filter.Values.Add(STARTING_DATE);
				_Filter.Values.Add(_Date);
				_FiltersList.Add(_Filter);
				using (CDbClient _DbClient = new CDbClient(PrimaryDbSettings))
				{
					using (CCmdBldr _CmdBldr = new CCmdBldr(255))
					{
						// The select list holds the item columns in a fixed order and ends with
						// the stock row's id, available quantity and expiry date; the DataTable's
						// columns follow this order.
						_CmdBldr.Append("SELECT ");
						_CmdBldr.AppendFormat("{0}.{1}", "Items", "ItemIdPK");
						_CmdBldr.AppendFormat(",{0}.{1}", "Items", "SequenceNumber");
						_CmdBldr.AppendFormat(",{0}.{1}", "Items", "ItemCode");
						_CmdBldr.AppendFormat(",{0}.{1}", "Items", "InternalItemCode");
						_CmdBldr.AppendFormat(",{0}.{1}", "Items", "InternationalItemCode");
						_CmdBldr.AppendFormat(",{0}.{1}", "Items", "ExternalItemCode");
						_CmdBldr.AppendFormat(",{0}.{1}", "Items", "ItemName");
						_CmdBldr.AppendFormat(",{0}.{1}", "Items", "ItemColor");
						_CmdBldr.AppendFormat(",{0}.{1}", "Items", "ItemSize");
						_CmdBldr.AppendFormat(",{0}.{1}", "LSTUnitOfMeasure", "UnitOfMeasureName", "UnitOfMeasureName");
						_CmdBldr.AppendFormat(",{0}.{1}", "ItemDepartments", "DepartmentCode", "DepartmentCode");
						_CmdBldr.AppendFormat(",{0}.{1}", "ItemDepartments", "DepartmentName", "DepartmentName");
						_CmdBldr.AppendFormat(",{0}.{1}", "ItemSections", "SectionCode", "SectionCode");
						_CmdBldr.AppendFormat(",{0}.{1}", "ItemSections", "SectionName", "SectionName");
						_CmdBldr.AppendFormat(",{0}.{1}", "ItemCategories", "CategoryCode", "CategoryCode");
						_CmdBldr.AppendFormat(",{0}.{1}", "ItemCategories", "CategoryName", "CategoryName");
						_CmdBldr.AppendFormat(",{0}.{1}", "ItemSubCategories", "SubCategoryCode", "SubCategoryCode");
						_CmdBldr.AppendFormat(",{0}.{1}", "ItemSubCategories", "SubCategoryName", "SubCategoryName");
						_CmdBldr.AppendFormat(",{0}.{1}", "ItemBrands", "BrandName", "BrandName");
						_CmdBldr.AppendFormat(",{0}.{1}", "ItemManufacturers", "ManufacturerName", "ManufacturerName");
						_CmdBldr.AppendFormat(",{0}.{1}", "Items", "SellingPricePerUnit");
						_CmdBldr.AppendFormat(",{0}.{1}", "Items", "ReOrderLevel");
						_CmdBldr.AppendFormat(",{0}.{1}", "Items", "ExpiryCheckDays");
						_CmdBldr.AppendFormat(",{0}.{1}", "Items", "ItemWeight");
						_CmdBldr.AppendFormat(",{0}.{1}", "Items", "ItemFlavor");
						_CmdBldr.AppendFormat(",{0}.{1}", "Items", "ItemFormula");
						_CmdBldr.AppendFormat(",{0}.{1}", "Items", "ItemIngredients");
						_CmdBldr.AppendFormat(",{0}.{1}", "Items", "ItemDesign");
						_CmdBldr.AppendFormat(",{0}.{1}", "Items", "ItemTaste");
						_CmdBldr.AppendFormat(",{0}.{1}", "Items", "ItemSmell");
						_CmdBldr.AppendFormat(",{0}.{1}", "Items", "ItemTexture");
						_CmdBldr.AppendFormat(",{0}.{1}", "Items", "ItemPackaging");
						_CmdBldr.AppendFormat(",{0}.{1}", "Items", "ItemRack");
						_CmdBldr.AppendFormat(",{0}.{1}", "Items", "ForGenderGroup");
						_CmdBldr.AppendFormat(",{0}.{1}", "Items", "ForAgeGroup");
						_CmdBldr.AppendFormat(",{0}.{1}", "Items", "ForSeason");
						_CmdBldr.AppendFormat(",{0}.{1}", "Items", "QualityGroup");
						_CmdBldr.AppendFormat(",{0}.{1}", "Items", "ItemTags");
						_CmdBldr.AppendFormat(",{0}.{1}", "Items", "SerialNumber1");
						_CmdBldr.AppendFormat(",{0}.{1}", "Items", "SerialNumber2");
						_CmdBldr.AppendFormat(",{0}.{1}", "Items", "SerialNumber3");
						_CmdBldr.AppendFormat(",{0}.{1}", "Items", "Property1");
						_CmdBldr.AppendFormat(",{0}.{1}", "Items", "Property2");
						_CmdBldr.AppendFormat(",{0}.{1}", "Items", "Property3");
						_CmdBldr.AppendFormat(",{0}.{1}", "Items", "Property4");
						_CmdBldr.AppendFormat(",{0}.{1}", "Items", "Property5");
						_CmdBldr.AppendFormat(",{0}.{1}", "Items", "Property6");
						// The trailing space after each of the last three columns keeps the FROM
						// keyword appended next from running into the final column name.
						_CmdBldr.AppendFormat(",{0}.{1} ", "ItemStock", "ItemStockIdPK");
						_CmdBldr.AppendFormat(",{0}.{1} ", "ItemStock", "StockAvailable");
						_CmdBldr.AppendFormat(",{0}.{1} ", "ItemStock", "ExpiryDate");
						_CmdBldr.AppendFormat("FROM {0} ", "Items");
						// LEFT JOINs keep an item even when one of its lookup rows is missing;
						// that row's lookup columns are then null.
						_CmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", "LSTUnitOfMeasure", "UnitOfMeasureIdPK", "Items", "UnitOfMeasureIdFK");
						_CmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", "ItemDepartments", "DepartmentIdPK", "Items", "DepartmentIdFK");
						_CmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", "ItemSections", "SectionIdPK", "Items", "SectionIdFK");
						_CmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", "ItemCategories", "CategoryIdPK", "Items", "CategoryIdFK");
						_CmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", "ItemSubCategories", "SubCategoryIdPK", "Items", "SubCategoryIdFK");
						_CmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", "ItemBrands", "BrandIdPK", "Items", "BrandIdFK");
						_CmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", "ItemManufacturers", "ManufacturerIdPK", "Items", "ManufacturerIdFK");
						_CmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", "LSTStatus", "StatusIdPK", "Items", "StatusIdFK");
						// The INNER JOIN with ItemStock gives one result row per stock row of an
						// item, so an item with three stock rows appears three times and an item
						// with none does not appear at all.
						_CmdBldr.AppendFormat("INNER JOIN {2} ON {0}.{1}={2}.{3} ", "Items", "ItemIdPK", "ItemStock", "ItemIdFK");
						// Rows with no expiry date, or with zero or negative stock, are excluded
						// whatever the caller's filters say.
						_CmdBldr.AppendFormat("WHERE {0}.{1} IS NOT NULL ", "ItemStock", "ExpiryDate");
						_CmdBldr.AppendFormat("AND {0}.{1} > 0 ", "ItemStock", "StockAvailable");
						// The filter list, which now includes the expiry range, is converted to
						// the client's filter form and rendered as the condition that follows AND.
						_CmdBldr.AppendFormat("AND {0}", _DbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FiltersList)));
						// _DataTable is assigned only when Query returns, so if building or
						// running the query throws, the caller's table stays as it was and the
						// failure shows only in the return code.
						_DataTable = _DbClient.Query(_CmdBldr.Text);
					}
				}
			}
			catch (Exception _Exception) { _ReturnCode = HandleException(_Exception, enReturnCode.GetItemsExpiryReportDataFailed); }
			// Okay unless the catch replaced it with the code returned by HandleException.
			return _ReturnCode;
		}

		/// <summary>
		/// Lists stock ledger entries created between _FromDate and _ToDate, each with the details
		/// of its item, ordered by item name and then by creation time.
		/// </summary>
		public enReturnCode GetItemsMovementReportData(
			   CRequestContext _RequestContext
			 , Int32 _EntrySourceId
			 , DateTime _FromDate
			 , DateTime _ToDate
			 , List<CDFilter> _FiltersList
			 , ref DataTable _DataTable
		   )
		{
			enReturnCode _ReturnCode = enReturnCode.Okay;
			using (CDbClient _DbClient = new CDbClient(PrimaryDbSettings))
			{
				try
				{
					// A fresh list holds only the date filter, and its field name is qualified
					// with the LedgerStock table so the range applies to the ledger entry's own
					// creation date.
					List<CDFilter> _FiltersList2 = new List<CDFilter>();
					CDFilter _Filter = new CDFilter()
					{
						FieldName = String.Format("{0}.{1}", "LedgerStock", "CreatedDate"),
						ContentType = enContentType.DateTime, CLRDataType = typeof(DateTime).ToString(),
						Operator = "Between",
					};
					_Filter.Values.Add(_FromDate);
					_Filter.Values.Add(_ToDate);
					_FiltersList2.Add(_Filter);
					// _DbClient is used only to render the WHERE clause below; the query itself
					// runs on _DbClient2, and both are disposed when their using blocks end.
					using (CDbClient _DbClient2 = new CDbClient(PrimaryDbSettings))
					{
						using (CCmdBldr _CmdBldr = new CCmdBldr(255))
						{
							_CmdBldr.AppendFormat("SELECT ");
							_CmdBldr.AppendFormat("{0}.{1}", "Items", "SequenceNumber");
							_CmdBldr.AppendFormat(",{0}.{1}", "Items", "ItemCode");
							_CmdBldr.AppendFormat(",{0}.{1}", "Items", "InternalItemCode");
							_CmdBldr.AppendFormat(",{0}.{1}", "Items", "InternationalItemCode");
							_CmdBldr.AppendFormat(",{0}.{1}", "Items", "ExternalItemCode");
							_CmdBldr.AppendFormat(",{0}.{1}", "Items", "ItemName");
							_CmdBldr.AppendFormat(",{0}.{1}", "Items", "ItemColor");
							_CmdBldr.AppendFormat(",{0}.{1}", "Items", "ItemSize");
							_CmdBldr.AppendFormat(",{0}.{1}", "LSTUnitOfMeasure", "UnitOfMeasureName", "UnitOfMeasureName");
							_CmdBldr.AppendFormat(",{0}.{1}", "ItemDepartments", "DepartmentCode", "DepartmentCode");
							_CmdBldr.AppendFormat(",{0}.{1}", "ItemDepartments", "DepartmentName", "DepartmentName");
							_CmdBldr.AppendFormat(",{0}.{1}", "ItemSections", "SectionCode", "SectionCode");
							_CmdBldr.AppendFormat(",{0}.{1}", "ItemSections", "SectionName", "SectionName");
							_CmdBldr.AppendFormat(",{0}.{1}", "ItemCategories", "CategoryCode", "CategoryCode");
							_CmdBldr.AppendFormat(",{0}.{1}", "ItemCategories", "CategoryName", "CategoryName");
							_CmdBldr.AppendFormat(",{0}.{1}", "ItemSubCategories", "SubCategoryCode", "SubCategoryCode");
							_CmdBldr.AppendFormat(",{0}.{1}", "ItemSubCategories", "SubCategoryName", "SubCategoryName");
							_CmdBldr.AppendFormat(",{0}.{1}", "ItemBrands", "BrandName", "BrandName");
							_CmdBldr.AppendFormat(",{0}.{1}", "ItemManufacturers", "ManufacturerName", "ManufacturerName");
							_CmdBldr.AppendFormat(",{0}.{1}", "Items", "SellingPricePerUnit");
							_CmdBldr.AppendFormat(",{0}.{1}", "Items", "ReOrderLevel");
							_CmdBldr.AppendFormat(",{0}.{1}", "Items", "ExpiryCheckDays");
							_CmdBldr.AppendFormat(",{0}.{1}", "Items", "ItemWeight");
							_CmdBldr.AppendFormat(",{0}.{1}", "Items", "ItemFlavor");
							_CmdBldr.AppendFormat(",{0}.{1}", "Items", "ItemFormula");
							_CmdBldr.AppendFormat(",{0}.{1}", "Items", "ItemIngredients");
							_CmdBldr.AppendFormat(",{0}.{1}", "Items", "ItemDesign");
							_CmdBldr.AppendFormat(",{0}.{1}", "Items", "ItemTaste");
							_CmdBldr.AppendFormat(",{0}.{1}", "Items", "ItemSmell");
							_CmdBldr.AppendFormat(",{0}.{1}", "Items", "ItemTexture");
							_CmdBldr.AppendFormat(",{0}.{1}", "Items", "ItemPackaging");
							_CmdBldr.AppendFormat(",{0}.{1}", "Items", "ItemRack");
							_CmdBldr.AppendFormat(",{0}.{1}", "Items", "ForGenderGroup");
							_CmdBldr.AppendFormat(",{0}.{1}", "Items", "ForAgeGroup");
							_CmdBldr.AppendFormat(",{0}.{1}", "Items", "ForSeason");
							_CmdBldr.AppendFormat(",{0}.{1}", "Items", "QualityGroup");
							_CmdBldr.AppendFormat(",{0}.{1}", "Items", "ItemTags");
							_CmdBldr.AppendFormat(",{0}.{1}", "Items", "SerialNumber1");
							_CmdBldr.AppendFormat(",{0}.{1}", "Items", "SerialNumber2");
							_CmdBldr.AppendFormat(",{0}.{1}", "Items", "SerialNumber3");
							_CmdBldr.AppendFormat(",{0}.{1}", "Items", "Property1");
							_CmdBldr.AppendFormat(",{0}.{1}", "Items", "Property2");
							_CmdBldr.AppendFormat(",{0}.{1}", "Items", "Property3");
							_CmdBldr.AppendFormat(",{0}.{1}", "Items", "Property4");
							_CmdBldr.AppendFormat(",{0}.{1}", "Items", "Property5");
							_CmdBldr.AppendFormat(",{0}.{1}", "Items", "Property6");
							// The ledger columns follow the item columns: the entry's description,
							// its debit and credit, its per-unit cost figures and its creation
							// time.
							_CmdBldr.AppendFormat(",{0}.{1}", "LedgerStock", "EntryDescription");
							_CmdBldr.AppendFormat(",{0}.{1}", "LedgerStock", "Debit");
							_CmdBldr.AppendFormat(",{0}.{1}", "LedgerStock", "Credit");
							_CmdBldr.AppendFormat(",{0}.{1}", "LedgerStock", "CostPerUnit");
							_CmdBldr.AppendFormat(",{0}.{1}", "LedgerStock", "CostDiscountPerUnit");
							_CmdBldr.AppendFormat(",{0}.{1}", "LedgerStock", "CostTaxablePerUnit");
							_CmdBldr.AppendFormat(",{0}.{1}", "LedgerStock", "CostTaxPerUnit");
							_CmdBldr.AppendFormat(",{0}.{1}", "LedgerStock", "NetCostPerUnit");
							_CmdBldr.AppendFormat(",{0}.{1}", "LedgerStock", "CreatedDate");
							// Each clause here starts with a space because the column lines before
							// it carry no trailing space.
							_CmdBldr.AppendFormat(" FROM {0}", "LedgerStock");
							// The ledger is the base table and Items is LEFT JOINed, so a ledger
							// entry is kept even when its item row is missing, with null item
							// columns.
							_CmdBldr.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", "Items", "ItemIdPK", "LedgerStock", "ItemIdFK");
							_CmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3} ", "LSTUnitOfMeasure", "UnitOfMeasureIdPK", "Items", "UnitOfMeasureIdFK");
							_CmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3} ", "ItemDepartments", "DepartmentIdPK", "Items", "DepartmentIdFK");
							_CmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3} ", "ItemSections", "SectionIdPK", "Items", "SectionIdFK");
							_CmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3} ", "ItemCategories", "CategoryIdPK", "Items", "CategoryIdFK");
							_CmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3} ", "ItemSubCategories", "SubCategoryIdPK", "Items", "SubCategoryIdFK");
							_CmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3} ", "ItemBrands", "BrandIdPK", "Items", "BrandIdFK");
							_CmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3} ", "ItemManufacturers", "ManufacturerIdPK", "Items", "ManufacturerIdFK");
							_CmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3} ", "LSTStatus", "StatusIdPK", "Items", "StatusIdFK");
							_CmdBldr.AppendFormat(" WHERE {0}", _DbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FiltersList2)));
							// Sorting by item name first groups each item's entries together, and
							// CreatedDate then puts them in time order within each group.
							_CmdBldr.AppendFormat(" ORDER BY {0}.{1},{2}.{3}", "Items", "ItemName", "LedgerStock", "CreatedDate");
							_DataTable = _DbClient2.Query(_CmdBldr.Text);
						}
					}
				}
				catch (Exception _Exception) { _ReturnCode = HandleException(_Exception, enReturnCode.GetItemsExpiryReportDataFailed); }
			}
			return _ReturnCode;
		}

		/// <summary>
		/// Lists completed purchase orders created between _FromDate and _ToDate, with the name of
		/// the account purchased from, the office name and the unpaid balance, limited to the
		/// offices of the request.
		/// </summary>
		public enReturnCode PurchaseOrderListReport(
			   CRequestContext _RequestContext
			 , Int32 _OrderTypes
			 , DateTime _FromDate
			 , DateTime _ToDate
			 , ref DataTable _DataTable
		   )
		{
			enReturnCode _ReturnCode = enReturnCode.Okay;
			// The filters are built before the try block, so an exception thrown while building
			// them is not passed to HandleException.
			List<CDFilter> _FiltersList = new List<CDFilter>();
			CDFilter _Filter = new CDFilter()
			{
				FieldName = "CreatedOnDateTime",
				ContentType = enContentType.DateTime, CLRDataType = typeof(DateTime).ToString(),
				Operator = "Between",
			};
			_Filter.Values.Add(_FromDate);
			_Filter.Values.Add(_ToDate);
			_FiltersList.Add(_Filter);
			_Filter = new CDFilter()
			{
				FieldName = "PurchaseOrderStatusIdFK", ContentType = enContentType.Integer,
				CLRDataType = typeof(Int32).ToString(),
				Operator = "EqualTo",
			};
			// This filter keeps only orders whose PurchaseOrderStatusIdFK equals the Completed
			// value, given as the text of its integer.
			_Filter.Values.Add(((Int32)enPurchaseOrderStatus.Completed).ToString());
			_Filter.Values.Add(((Int32)enPurchaseOrderStatus.Completed).ToString());
			_FiltersList.Add(_Filter);
			// An order-type filter is added only for OFFLINE or GRN; any other _OrderTypes value
			// adds none, so orders of every type are listed.
			if (_OrderTypes == (Int32)enOrderType.OFFLINE || _OrderTypes == (Int32)enOrderType.GRN)
			{
				_Filter = new CDFilter()
				{
					FieldName = String.Format("{0}.{1}", "PurchaseOrders", "OrderTypeIdFK"),
					ContentType = enContentType.Integer, CLRDataType = typeof(Int32).ToString(),
					Operator = "EqualTo",
				};
				_Filter.Values.Add(_OrderTypes.ToString());
				_Filter.Values.Add(_OrderTypes.ToString());
				_FiltersList.Add(_Filter);
			}
			using (CDbClient _DbClient = new CDbClient(PrimaryDbSettings))
			{
				try
				{
					using (CDbClient _DbClient2 = new CDbClient(PrimaryDbSettings))
					{
						using (CCmdBldr _CmdBldr = new CCmdBldr(255))
						{
							_CmdBldr.Append("SELECT ");
							// Aliases give both purchase reports the shared column names
							// OrderNumber, OrderCreatedOnDateTime and Balance.
							_CmdBldr.AppendFormat("{0}.{1} AS OrderNumber", "PurchaseOrders", "PurchaseOrderNumber");
							// The time shown under OrderCreatedOnDateTime is the completion time,
							// while the date range and the sort use CreatedOnDateTime.
							_CmdBldr.AppendFormat(",{0}.{1} AS OrderCreatedOnDateTime", "PurchaseOrders", "CompletedOnDateTime");
							_CmdBldr.AppendFormat(",{0}.{1}", "PurchaseOrders", "GrandTaxAmount");
							_CmdBldr.AppendFormat(",{0}.{1}", "PurchaseOrders", "GrandTotal");
							_CmdBldr.AppendFormat(",{0}.{1}", "PurchaseOrders", "PaidAmount");
							// Balance is computed in SQL as total minus paid: a GrandTotal of 1500
							// with 1000 paid gives 500, and a null in either column gives a null
							// balance.
							_CmdBldr.AppendFormat(",({0}.{1} - {0}.{2}) AS Balance", "PurchaseOrders", "GrandTotal", "PaidAmount");
							_CmdBldr.AppendFormat(",{0}.{1}", "Accounts", "AccountName");
							_CmdBldr.AppendFormat(",{0}.{1}", "OrgOffices", "OfficeName");
							_CmdBldr.AppendFormat(" FROM {0} ", "PurchaseOrders");
							// LEFT JOINs keep an order whose office or account row is missing,
							// with a null name in its place.
							_CmdBldr.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", "OrgOffices", "OfficeIdPK", "PurchaseOrders", "OfficeIdFK");
							_CmdBldr.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", "Accounts", "AccountIdPK", "PurchaseOrders", "PurchasedFromAccountIdFK");
							// The date, status and optional order-type filters together become the
							// WHERE condition.
							_CmdBldr.AppendFormat(" WHERE {0} ", _DbClient2.BuildWhereClause(_FiltersList != null ? CDbContextUtility.ToDbFilter(_FiltersList) : null));
							// When the request carries no offices the format string is empty,
							// nothing is appended and orders of all offices are returned; with
							// offices 3 and 7 the text " AND PurchaseOrders.OfficeIdFK IN (3,7)"
							// is appended.
							_CmdBldr.AppendFormat(_RequestContext.Offices.Count == 0 ? "" : " AND {0}.{1} IN ({2})", "PurchaseOrders", "OfficeIdFK", String.Join(",", _RequestContext.Offices));
							// Ascending creation time puts the oldest order first.
							_CmdBldr.AppendFormat(" ORDER BY {0}.{1} ASC ", "PurchaseOrders", "CreatedOnDateTime");
							_DataTable = _DbClient2.Query(_CmdBldr.Text);
						}
					}
				}
				catch (Exception _Exception) { _ReturnCode = HandleException(_Exception, enReturnCode.GetItemsExpiryReportDataFailed); }
			}
			// Okay unless the catch replaced it with the code returned by HandleException.
			return _ReturnCode;
		}

		/// <summary>
		/// Lists purchase returns created between _FromDate and _ToDate with account and office
		/// names and the unpaid balance, limited to the offices of the request.
		/// </summary>
		public enReturnCode PurchaseOrderReturnedListReport(
			   CRequestContext _RequestContext
			 , DateTime _FromDate
			 , DateTime _ToDate
			 , ref DataTable _DataTable
		   )
		{
			enReturnCode _ReturnCode = enReturnCode.Okay;
			// Only the date range is needed here, so the single filter is passed to ToDbFilter
			// directly instead of through a list.
			CDFilter _Filter = new CDFilter()
			{
				FieldName = "CreatedOnDateTime",
				ContentType = enContentType.DateTime, CLRDataType = typeof(DateTime).ToString(),
				Operator = "Between",
			};
			_Filter.Values.Add(_FromDate);
			_Filter.Values.Add(_ToDate);
			using (CDbClient _DbClient = new CDbClient(PrimaryDbSettings))
			{
				try
				{
					using (CDbClient _DbClient2 = new CDbClient(PrimaryDbSettings))
					{
						using (CCmdBldr _CmdBldr = new CCmdBldr(255))
						{
							_CmdBldr.Append("SELECT ");
							_CmdBldr.AppendFormat("{0}.{1} AS OrderNumber", "PurchaseOrdersReturned", "PurchaseOrderNumber");
							_CmdBldr.AppendFormat(",{0}.{1} AS OrderCreatedOnDateTime", "PurchaseOrdersReturned", "CreatedOnDateTime");
							_CmdBldr.AppendFormat(",{0}.{1}", "PurchaseOrdersReturned", "GrandTotal");
							_CmdBldr.AppendFormat(",{0}.{1}", "PurchaseOrdersReturned", "PaidAmount");
							// Same derivation as the order list: a GrandTotal of 800 with 300 paid
							// gives a Balance of 500.
							_CmdBldr.AppendFormat(",({0}.{1}-{0}.{2}) AS Balance", "PurchaseOrdersReturned", "GrandTotal", "PaidAmount");
							_CmdBldr.AppendFormat(",{0}.{1}", "Accounts", "AccountName");
							_CmdBldr.AppendFormat(",{0}.{1}", "OrgOffices", "OfficeName");
							_CmdBldr.AppendFormat(" FROM {0}", "PurchaseOrdersReturned");
							// These INNER JOINs drop any return whose office or account has no
							// matching row, unlike the LEFT JOINs of the order list, which keep
							// such rows with null names.
							_CmdBldr.AppendFormat(" INNER JOIN {0} ON {2}.{3}={0}.{1}", "OrgOffices", "OfficeIdPK", "PurchaseOrdersReturned", "OfficeIdFK");
							_CmdBldr.AppendFormat(" INNER JOIN {0} ON {2}.{3}={0}.{1}", "Accounts", "AccountIdPK", "PurchaseOrdersReturned", "PurchasedFromAccountIdFK");
							_CmdBldr.AppendFormat(" WHERE {0}", _DbClient2.BuildWhereClause(CDbContextUtility.ToDbFilter(_Filter)));
							// An empty office list adds no condition and returns rows for every
							// office; otherwise only returns from the listed offices are kept.
							_CmdBldr.AppendFormat(_RequestContext.Offices.Count == 0 ? "" : " AND {0}.{1} IN ({2})", "PurchaseOrdersReturned", "OfficeIdFK", String.Join(",", _RequestContext.Offices));
							_CmdBldr.AppendFormat(" ORDER BY {0}.{1} ASC ", "PurchaseOrdersReturned", "CreatedOnDateTime");
							_DataTable = _DbClient2.Query(_CmdBldr.Text);
						}
					}
				}
				catch (Exception _Exception) { _ReturnCode = HandleException(_Exception, enReturnCode.GetItemsExpiryReportDataFailed); }
			}
			// Okay unless the catch replaced it with the code returned by HandleException.
			return _ReturnCode;
		}

		#endregion
	}
}
