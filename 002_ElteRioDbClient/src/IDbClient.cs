/*
 * Declares the contract an internal database client meets: settings, connection, transaction and
 * timeout state, and connection and transaction control. It also covers schema checks and changes,
 * data migration, and queries that return typed objects, lists, pages or DataTables. The rest
 * builds where clauses and saves a list of changed objects. The three delegates give the
 * signatures for error, exception and information callbacks, and the first carries a numeric code
 * with its message. Most query methods share the same optional tail: a parameter object, buffering
 * flag, command timeout, command type and a list of filters, defaulting to null or true.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace ElteRio.DbClient
{
	public delegate void DbSchemaManagerError(int _ErrorCode,string _ErrorMessage);

	public delegate void DbSchemaManagerException(Exception _Exception,string _ErrorMessage);

	public delegate void DbSchemaManagerInformation(string _Message);

	internal interface IDbClient:IDisposable
	{
		CDbSettings DbSettings { get; }
		IDbConnection Connection { get; }
		IDbTransaction Transaction { get; }
		string ConnectionString { get; }
		bool HasFunctions { get; set; }
		bool HasAnsiString { get; set; }
		int CommandTimeout { get; set; }

		IDbConnection OpenConnection();

		void CloseConnection();

		/// <summary>
		/// Returns the connection and the transaction together as one pair, and CommitTransaction
		/// and RollbackTransaction report their outcome as a bool.
		/// </summary>
		Tuple<IDbConnection,IDbTransaction> OpenTransaction();

		bool CommitTransaction();

		bool RollbackTransaction();

		bool CreateSchema(Dictionary<String,String> tableNameDDLCollection);

		TDbObject Query<TDbObject>(String sql,Object param = null,bool buffered = true,int? commandTimeout = null,CommandType? commandType = null,List<CDbFilter> filters = null);

		List<TDbObject> QueryList<TDbObject>(String sql,Object param = null,bool buffered = true,int? commandTimeout = null,CommandType? commandType = null,List<CDbFilter> filters = null);
		/// <summary>
		/// The Ex variants differ from their neighbours only by taking no SQL string.
		/// </summary>
		List<TDbObject> QueryListEx<TDbObject>(object param = null,bool buffered = true,int? commandTimeout = null,CommandType? commandType = null,List<CDbFilter> filters = null);

		TDbObject QueryFirst<TDbObject>(String sql,Object param = null,int? commandTimeout = null,CommandType? commandType = null,List<CDbFilter> filters = null);

		TDbObject QueryFirstOrDefault<TDbObject>(String sql,Object param = null,int? commandTimeout = null,CommandType? commandType = null,List<CDbFilter> filters = null);
		TDbObject QueryFirstOrDefaultEx<TDbObject>(Object param = null,int? commandTimeout = null,CommandType? commandType = null,List<CDbFilter> filters = null);

		TDbObject QuerySingle<TDbObject>(String sql,Object param = null,int? commandTimeout = null,CommandType? commandType = null,List<CDbFilter> filters = null);

		TDbObject QuerySingleOrDefault<TDbObject>(String sql,Object param = null,int? commandTimeout = null,CommandType? commandType = null,List<CDbFilter> filters = null);

		/// <summary>
		/// totalPages is passed by ref, so the caller supplies a variable that the call may set
		/// alongside the returned page.
		/// </summary>
		IEnumerable<TDbObject> QueryPage<TDbObject>(int pageNumber,int maxRecords,ref int totalPages,String sql,Object param = null,bool buffered = true,int? commandTimeout = null,CommandType? commandType = null,List<CDbFilter> filters = null);

		DataTable QueryPage(int pageNumber,int maxRecords,ref int totalPages,String sql,Object param = null,bool buffered = true,int? commandTimeout = null,CommandType? commandType = null,List<CDbFilter> filters = null);

		/// <summary>
		/// Overloads Query&lt;TDbObject&gt; by dropping the type argument and returning a DataTable
		/// instead of one object.
		/// </summary>
		DataTable Query(String sql,Object param = null,bool buffered = true,int? commandTimeout = null,CommandType? commandType = null,List<CDbFilter> filters = null);

		DataTable QueryDataTable<TDbObject>(Object param = null,bool buffered = true,int? commandTimeout = null,CommandType? commandType = null,List<CDbFilter> filters = null);

		int GetRecordCount(String sql,Object param = null,bool buffered = true,int? commandTimeout = null,CommandType? commandType = null,List<CDbFilter> filters = null);

		int GetPageCount(int recordsPerPage,string sql,object param = null,bool buffered = true,int? commandTimeout = null,CommandType? commandType = null,List<CDbFilter> filters = null);

		bool IsTableExist(String TableName,Object param = null,bool buffered = true,int? commandTimeout = null,CommandType? commandType = null,List<CDbFilter> filters = null);

		bool IsColumnExists(String TableName,String ColumnName);

		bool CreateColumn(String TableName,String ColumnName,String DataType,int Size,int Precision,bool IsNullable);

		bool DropAndCreateTable(String TableName,String CreateTableScript,bool PreserveTableData);

		bool IsIndexExists(String TableName,String IndexName);

		/// <summary>
		/// Same name as the overload above, chosen by passing one index name or an array of column
		/// names.
		/// </summary>
		bool IsIndexExists(String TableName,String[] ColumnName);

		bool MigrateDataFrom(CDbSettings _SourceDbSettings);

		bool MigrateDataFrom(CDbSettings _SourceDbSettings,String TableName);

		List<String> GetListOfTables();

		IDataReader OpenDataReader(String sql,Object param = null);

		bool InsertRow(String insertCommand,Dictionary<string,object> rowData);

		/// <summary>
		/// Three overloads return a where clause as a string, built from one filter, a list of
		/// filters, or a table, column and date range.
		/// </summary>
		String BuildWhereClause(CDbFilter _Filter);

		String BuildWhereClause(List<CDbFilter> _Filter);

		String BuildWhereClause(String tableName,String columnName,DateTime fromDate,DateTime toDate);

		int SaveChanges(CDbObjectList _DbObjectList);
	}
}
