/*
 * Builds and runs the DDL that matches database tables to the public instance properties of
 * classes marked with a data-contract attribute, with one dialect each for SQLite, SQL Server and
 * the DBMSTYPE_VISTABB engine. CreateOrUpdateDbSchema checks each type with IsTableExist and then
 * calls CreateTable or UpdateTable. Those two do not run their DDL; they store DbCommand objects
 * in dictionaries keyed by table name or by table_column name. CreateOrUpdateDbSchema then runs
 * the stored commands in one transaction, with table creations first. Column types come from the
 * property's CLR type, the DBMSType selector and the settings on the property's attributes. Each
 * helper opens and closes the shared DbConnection around its own query, so the connection should
 * be closed whenever one of these methods is entered.
 */
using System;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Linq;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Xml.Linq;
using System.Runtime;
using System.Data.Sql;
using System.Reflection;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace ElteRio.DbClient
{
	/// <summary>
	/// Holds the connection and the DBMSType selector that every method branches on. Callers
	/// subscribe to the public delegate fields to receive progress and failure reports. Dispose
	/// only clears the DbConnection reference. After that, any method that touches DbConnection
	/// throws a NullReferenceException.
	/// </summary>
	public class CDbSchemaManager : IDisposable
	{
		/// <summary>
		/// internal attribute type
		/// </summary>
		public static readonly Type KeyAttrType = typeof(KeyAttribute);
		/// <summary>
		/// These Type objects are passed to GetCustomAttribute for each property. The
		/// DataMemberAttribute found this way supplies DbType, DbSize, precision, scale,
		/// nullability, IsPrimaryKey and IsColumn. When a property has none, a default-constructed
		/// instance is used in its place.
		/// </summary>
		public static readonly Type DataMemberAttrType = typeof(DataMemberAttribute);
		/// <summary>
		/// Only types that carry this attribute, looked up with inherit set to true, are turned
		/// into tables by CreateOrUpdateDbSchema. Every other type in the input is skipped.
		/// </summary>
		public static readonly Type DataContractAttrType = typeof(DataContractAttribute);
		/// <summary>
		/// When a property has this attribute, its values are copied into a fresh
		/// DataMemberAttribute. That copy replaces any plain DataMemberAttribute on the same
		/// property.
		/// </summary>
		public static readonly Type DataMemberGuidAttrType = typeof(DataMemberGuidAttribute);
		/// <summary>
		/// Only the SQLite string branches in CreateTable read this attribute. They append COLLATE
		/// NOCASE to the column when it is present. UpdateTable never looks at it.
		/// </summary>
		public static readonly Type IgnoreCaseAttrType = typeof(IgnoreCaseAttribute);
		/// <summary>
		/// internal data type
		/// </summary>
		public static readonly Type ByteType = typeof(System.Byte);
		/// <summary>
		/// Property types are matched by exact equality, so an Int32? property hits Int32NullType
		/// and never Int32Type. A property whose type is in none of these fields, such as Boolean,
		/// produces no column text in CreateTable. In UpdateTable it produces a command with no
		/// text.
		/// </summary>
		public static readonly Type ByteNullType = typeof(System.Byte?);
		public static readonly Type Int16Type = typeof(Int16);
		public static readonly Type Int16NullType = typeof(Int16?);
		public static readonly Type Int32Type = typeof(Int32);
		public static readonly Type Int32NullType = typeof(Int32?);
		public static readonly Type Int64Type = typeof(Int64);
		public static readonly Type Int64NullType = typeof(Int64?);
		public static readonly Type DecimalType = typeof(Decimal);
		public static readonly Type DecimalNullType = typeof(Decimal?);
		public static readonly Type DateTimeType = typeof(DateTime);
		public static readonly Type DateTimeNullType = typeof(DateTime?);
		public static readonly Type StringType = typeof(String);
		/// <summary>
		/// Byte[] and Byte?[] are distinct CLR types. Each picks its own binary branch, and each
		/// passes a different default to IsNullOrNoNull.
		/// </summary>
		public static readonly Type BinaryType = typeof(Byte[]);
		public static readonly Type BinaryNullType = typeof(Byte?[]);
		/// <summary>
		/// static variable
		/// </summary>
		public static String LastError = "";

		/// <summary>
		/// internal string snippet
		/// </summary>
		public const String NULL = "NULL";
		/// <summary>
		/// These snippets are pasted directly into DDL text. NULL and NOT_NULL are the second
		/// argument of IsNullOrNoNull, and PRIMARY_KEY opens the table-level key clause in
		/// CreateTable.
		/// </summary>
		public const String NOT_NULL = "NOT NULL";
		public const String PRIMARY_KEY = "PRIMARY KEY";
		public const String DBTYPE_CHAR = "CHAR";
		public const String DBTYPE_NCHAR = "NCHAR";
		public const String DBTYPE_NTEXT = "NTEXT";
		public const String DBTYPE_VARCHAR = "VARCHAR";
		public const String DBTYPE_NVARCHAR = "NVARCHAR";
		/// <summary>
		/// The SQL Server branches use this for Timestamp-typed binary columns, and so does
		/// UpdateTable's DBMSTYPE_VISTABB branch. CreateTable's DBMSTYPE_VISTABB branch writes
		/// VARBINARY(128) instead.
		/// </summary>
		public const String DBTYPE_TIMESTAMP = "TIMESTAMP";
		public const String DBTYPE_VARBINARY = "VARBINARY";
		public const String DBTYPE_IMAGE = "IMAGE";
		
		/// <summary>
		/// internal DBMS type
		/// </summary>
		public const Int32 DBMSTYPE_SQLITE = 0;
		/// <summary>
		/// Values for the DBMSType selector. Only SQLITE, SQLSERVER and VISTABB have branches in
		/// IsTableExist, CreateTable and UpdateTable. Any other value falls into a default case:
		/// there IsTableExist returns false and no column text or ALTER command is produced.
		/// </summary>
		public const Int32 DBMSTYPE_SQLSERVER = 1;
		public const Int32 DBMSTYPE_ORACLE = 2;
		public const Int32 DBMSTYPE_MYSQL = 3;
		public const Int32 DBMSTYPE_MSACCESS = 4;
		public const Int32 DBMSTYPE_DB2 = 5;
		public const Int32 DBMSTYPE_SYBASE = 6;
		public const Int32 DBMSTYPE_MEMORY = 7;
		public const Int32 DBMSTYPE_VISTABB = 8;
		public const Int32 DBMSTYPE_POSTGRESQL = 9;

		// member property
		public Int32 DBMSType { get; private set; }
		/// <summary>
		/// The connection is passed in by the caller. It is opened and closed repeatedly by this
		/// class, but never disposed by it.
		/// </summary>
		public DbConnection DbConnection { get; private set; }

		/// <summary>
		/// Each callback is invoked only when it is non-null. The information callback receives a
		/// progress message from CreateTable and UpdateTable before they build any SQL.
		/// </summary>
		public DbSchemaManagerInformation OnDbSchemaManagerInformation;
		public DbSchemaManagerError OnDbSchemaManagerError;
		/// <summary>
		/// UpdateTable's SQLite rebuild calls this with the caught exception and a message naming
		/// the table. It then returns without queuing any commands.
		/// </summary>
		public DbSchemaManagerException OnDbSchemaManagerException;

		/// <summary>
		/// Every public constructor chains here, so DBMSType is SQLite unless a constructor
		/// overwrites it.
		/// </summary>
		protected CDbSchemaManager()
		{
			DBMSType = DBMSTYPE_SQLITE;
		}

		/// <summary>
		/// DBMSType keeps its SQLite default with this overload, so the SQLite SQL dialect is used.
		/// </summary>
		public CDbSchemaManager(DbConnection _DbConnection)
			: this()
		{
			DbConnection = _DbConnection;
		}

		/// <summary>
		/// The DBMS value is stored without any check. A value outside the three handled ones makes
		/// the schema methods fall through to their default branches.
		/// </summary>
		public CDbSchemaManager(DbConnection _DbConnection, Int32 _DBMSType)
			: this()
		{
			DBMSType = _DBMSType;
			DbConnection = _DbConnection;
		}

		/// <summary>
		/// Rebuilds the table for _Type and then refills it from _DataTable. The existing table is
		/// renamed to a name with a timestamp suffix, not dropped. CreateTable then builds a new
		/// table, which is created at once. Finally each row of _DataTable is inserted, using only
		/// the columns that appear both in the new schema and in the DataTable. The method returns
		/// false only when the table did not exist; database exceptions are not caught and reach
		/// the caller.
		/// </summary>
		public Boolean DropAndCreateDbSchema(Type _Type, DataTable _DataTable)
		{
			Boolean bRes = false;

			// A missing table ends the method at once. Nothing is created, even though CreateTable
			// could build the table.
			if (!IsTableExist(_Type.Name)) { return bRes; }

			// The Stopwatch tick count, in upper-case hex, makes the renamed table's name distinct
			// on each call. For example, type Order with a timestamp of 255 gives Order_FF.
			String DroppedTableName = String.Format("{0}_{1}", _Type.Name, Stopwatch.GetTimestamp().ToString("X"));
			using (System.Data.Common.DbCommand DbCommand = this.DbConnection.CreateCommand())
			{
				// SQLite renames with ALTER TABLE and single-quoted names; SQL Server calls
				// sp_rename. Other DBMS values leave CommandText unset and still reach
				// ExecuteNonQuery.
				switch (this.DBMSType)
				{
					case CDbSchemaManager.DBMSTYPE_SQLITE:
						DbCommand.CommandText = String.Format("alter table '{0}' rename to '{1}';", _Type.Name, DroppedTableName);
						break;

					case CDbSchemaManager.DBMSTYPE_SQLSERVER:
						DbCommand.CommandText = String.Format("exec sp_rename '{0}', '{1}';", _Type.Name, DroppedTableName);
						break;
					default:
						break;
				}
				// The connection is opened only for this single statement and closed right away.
				// That leaves it closed again for the calls that follow.
				this.DbConnection.Open();
				DbCommand.ExecuteNonQuery();
				this.DbConnection.Close();
			}

			// The dictionary is case-insensitive and keyed by table name. CreateTable stores its
			// one CREATE TABLE command here under the type name.
			Dictionary<String, DbCommand> DbCommands = new Dictionary<String, DbCommand>(StringComparer.OrdinalIgnoreCase);

			// The column map that CreateTable returns is ignored here. The column list for the
			// data copy is read back from the live schema further down.
			this.CreateTable(_Type, DbCommands);

			// CreateTable made these commands with DbConnection.CreateCommand, so they are already
			// bound to this connection. Unlike in CreateOrUpdateDbSchema, they run without a
			// transaction.
			if (DbCommands.Count > 0)
			{
				this.DbConnection.Open();
				foreach (String key in DbCommands.Keys)
				{
					DbCommands[key].ExecuteNonQuery();
				}
				this.DbConnection.Close();
			}

			// Rows are copied only when a DataTable with at least one row was passed in. Otherwise
			// the new table is left empty and the method still returns true.
			if ((_DataTable != null) && (_DataTable.Rows.Count > 0))
			{
				List<String> DataTableColumnsToInsert = new List<String>();

				// The schema is read from the table just created, so only columns that really
				// exist in it are candidates for the INSERT.
				DataTable TableSchema = this.GetTableSchema(_Type.Name);
				if ((TableSchema != null) && (TableSchema.Rows.Count > 0))
				{
					String ColName = "";
					// The outer loop follows the new table's column order and keeps the schema's
					// spelling. The inner loop looks for a DataTable column with the same name,
					// ignoring case. For example, schema column Name and DataTable column NAME add
					// Name to the list. A DataTable column with no match in the new schema is
					// dropped.
					foreach (DataRow TableSchemaRow in TableSchema.Rows)
					{
						ColName = TableSchemaRow["ColumnName"] as String;
						if (String.IsNullOrWhiteSpace(ColName)) { continue; }

						foreach (DataColumn DataTableColumn in _DataTable.Columns)
						{
							if (String.Compare(ColName, DataTableColumn.ColumnName, true) == 0)
							{
								DataTableColumnsToInsert.Add(ColName);
								break;
							}
						}
					}
				}

				// If no column names match, no rows are inserted at all. Otherwise each row gets
				// its own parameterised INSERT command and its own open and close of the
				// connection.
				if (DataTableColumnsToInsert.Count > 0)
				{
					/// drop and migrate old data of table
					String ColNameToInsert = "";
					foreach (DataRow rowData in _DataTable.Rows)
					{
						using (System.Data.Common.DbCommand DbCommand = this.DbConnection.CreateCommand())
						{
							using (CCmdBldr cmdBldrCols = new CCmdBldr(0xFF))
							{
								using (CCmdBldr cmdBldrVals = new CCmdBldr(0xFF))
								{
									// The column list and the placeholder list are built in step,
									// with a comma before every entry after the first. For
									// example, columns Id and Name give Id,Name and @Id,@Name.
									for (Int32 iCol = 0; iCol < DataTableColumnsToInsert.Count; iCol++)
									{
										ColNameToInsert = DataTableColumnsToInsert[iCol];

										if (iCol > 0) { cmdBldrCols.Append(","); cmdBldrVals.Append(","); }
										cmdBldrCols.Append(ColNameToInsert);
										cmdBldrVals.Append("@" + ColNameToInsert);

										DbParameter sqlParam = DbCommand.CreateParameter();
										sqlParam.ParameterName = "@" + ColNameToInsert;
										// Each value is read from the current row by the matched
										// column name. One parameter per column is added under the
										// same @ name that appears in the VALUES list.
										sqlParam.Value = rowData[ColNameToInsert];
										DbCommand.Parameters.Add(sqlParam);
									}
									// For example, with type Order and columns Id and Name, this
									// gives INSERT INTO Order(Id,Name) VALUES(@Id,@Name).
									DbCommand.CommandText = "INSERT INTO " + _Type.Name + "(" + cmdBldrCols.ToString() + ")" + " VALUES(" + cmdBldrVals.ToString() + ")";
								}
							}
							// The rows are not wrapped in a transaction. If an insert throws, the
							// rows inserted before it stay in the new table, and the exception
							// ends the method.
							this.DbConnection.Open();
							DbCommand.ExecuteNonQuery();
							this.DbConnection.Close();
						}
					}
				}
			}

			// This is reached only when the rename, the create and every insert have finished
			// without throwing.
			bRes = true;

			return bRes;
		}

		/// <summary>
		/// create or update db schema
		/// </summary>
		/// <param name="_Types"></param>
		/// <returns></returns>
		public Boolean CreateOrUpdateDbSchema(Type[] _Types)
		{
			// Stays false when there are no types to process or when any queued command throws. It
			// becomes true only after the transaction commits.
			Boolean bRes = false;

			Type[] AsmTypes = null;
			// A null or empty array means every type in the assembly that contains this class. The
			// data-contract filter below still applies to them.
			if ((_Types != null) && (_Types.Length > 0))
			{
				AsmTypes = _Types;
			}
			else
			{
				AsmTypes = Assembly.GetExecutingAssembly().GetTypes();
			}

			// Commands from CreateTable go into the first dictionary and commands from UpdateTable
			// into the second. The first is run in full before the second, inside the same
			// transaction. Both are case-insensitive, so two types whose names differ only in case
			// share one entry, and the later one replaces the earlier.
			Dictionary<String, DbCommand> DbCommands1 = new Dictionary<String, DbCommand>(StringComparer.OrdinalIgnoreCase);
			Dictionary<String, DbCommand> DbCommands2 = new Dictionary<String, DbCommand>(StringComparer.OrdinalIgnoreCase);

			if ((AsmTypes != null) && (AsmTypes.Length > 0))
			{
				foreach (Type asmType in AsmTypes)
				{
					// Types without the data-contract attribute, including inherited ones, are
					// skipped here. So when the whole assembly is scanned, only marked classes
					// become tables.
					Object DataContractAttr = asmType.GetCustomAttribute(DataContractAttrType, true);
					if (!((DataContractAttr is DataContractAttribute))) { continue; }

					// IsTableExist, CreateTable and UpdateTable each open and close the connection
					// themselves. That is why all of them run before the connection is opened for
					// the transaction, and why exceptions raised here are not caught by the try
					// below.
					if (!IsTableExist(asmType.Name))
					{
						CreateTable(asmType, DbCommands1);
					}
					else
					{
						// For SQLite, UpdateTable has already renamed or dropped the existing
						// table before it returns, in a separate transaction. What it puts into
						// DbCommands2 is the CREATE TABLE for the rebuild and the INSERT ...
						// SELECT that copies the data back.
						UpdateTable(asmType, DbCommands2);
					}
				}

				// The connection is opened and a transaction begun even when both dictionaries are
				// empty. In that case the commit simply has no work.
				DbConnection.Open();
				DbTransaction DbTransaction = DbConnection.BeginTransaction();
				try
				{
					foreach (String key in DbCommands1.Keys)
					{
						// Commands with blank text are skipped. This covers the UpdateTable
						// entries whose property type matched no branch.
						if (String.IsNullOrWhiteSpace(DbCommands1[key].CommandText)) { continue; }
						// Each command is attached to the open connection and the transaction only
						// for its own execution, and detached again afterwards.
						DbCommands1[key].Connection = DbConnection;
						DbCommands1[key].Transaction = DbTransaction;
						DbCommands1[key].ExecuteNonQuery();
						DbCommands1[key].Connection = null;
						DbCommands1[key].Transaction = null;
					}

					foreach (String key in DbCommands2.Keys)
					{
						if (String.IsNullOrWhiteSpace(DbCommands2[key].CommandText)) { continue; }
						DbCommands2[key].Connection = DbConnection;
						DbCommands2[key].Transaction = DbTransaction;
						DbCommands2[key].ExecuteNonQuery();
						DbCommands2[key].Connection = null;
						DbCommands2[key].Transaction = null;
					}

					// The commit is reached only when every queued statement in both dictionaries
					// succeeded. Any failure sends control to the catch with nothing committed.
					DbTransaction.Commit();

					bRes = true;

					DbConnection.Close();
				}
				catch (Exception ex)
				{
					// A failure rolls back every queued statement and closes the connection. The
					// exception is not rethrown. Instead its message, its inner exception and its
					// stack trace are written to the static LastError, which every instance
					// shares. LastError is not reset when a later call succeeds.
					bRes = false;

					DbTransaction.Rollback();
					DbConnection.Close();

					LastError = ex.Message;
					if (ex.InnerException != null)
					{
						LastError += Environment.NewLine;
						LastError += "Inner Exception : " + ex.InnerException;
					}
					LastError += Environment.NewLine;
					LastError += ex.StackTrace;
				}
			}

			return bRes;
		}

		/// <summary>
		/// is table exist
		/// </summary>
		/// <param name="_TableName"></param>
		/// <returns></returns>
		public Boolean IsTableExist(String _TableName)
		{
			// Returns true only when the DBMS-specific query yields a value that converts to an
			// integer above zero. Every other outcome returns false, including an unhandled
			// DBMSType or a null scalar. Each query opens and closes the connection itself.
			switch (DBMSType)
			{
				case DBMSTYPE_SQLITE:
					{
						using (System.Data.Common.DbCommand DbCommand = DbConnection.CreateCommand())
						{
							DbCommand.CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE type='table' AND name=@TableName;";
							DbParameter TableNameParam = DbCommand.CreateParameter();
							TableNameParam.ParameterName = "@TableName";
							// A null name is bound as DBNull.Value, the ADO.NET marker for SQL
							// NULL. Comparing with NULL in the WHERE clause is never true, so the
							// result is 0 and the method returns false.
							TableNameParam.Value = (object)_TableName ?? DBNull.Value;
							DbCommand.Parameters.Add(TableNameParam);
							DbConnection.Open();
							// COUNT(*) always returns exactly one row, so the scalar is the number
							// of matching entries in sqlite_master.
							object oRes = DbCommand.ExecuteScalar();
							DbConnection.Close();
							if (oRes != null)
							{
								// The scalar is converted through a string so that any numeric
								// provider type is accepted. For example, a long 1 becomes "1",
								// then 1, which gives true.
								return (Convert.ToInt32(Convert.ToString(oRes)) > 0);
							}
						}
						break;
					}
				// Both engines bind the name the same way, and their IF EXISTS query returns 1 or
				// 0. The SQL Server query matches TABLE_NAME without a schema, so a table of that
				// name in any schema counts.
				case DBMSTYPE_SQLSERVER:
				case DBMSTYPE_VISTABB:
					{
						using (System.Data.Common.DbCommand DbCommand = DbConnection.CreateCommand())
						{
							// VistaDB lists its tables in [DATABASE SCHEMA] (TYPEID 1), SQL Server in
							// INFORMATION_SCHEMA.TABLES.
							DbCommand.CommandText = DBMSType == DBMSTYPE_VISTABB
								? "IF EXISTS (SELECT * FROM [DATABASE SCHEMA] WHERE TYPEID=1 AND NAME=@TableName) BEGIN SELECT 1 END ELSE SELECT 0;"
								: "IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME=@TableName) BEGIN SELECT 1 END ELSE SELECT 0;";
							DbParameter TableNameParam = DbCommand.CreateParameter();
							TableNameParam.ParameterName = "@TableName";
							TableNameParam.Value = (object)_TableName ?? DBNull.Value;
							DbCommand.Parameters.Add(TableNameParam);
							DbConnection.Open();
							object oRes = DbCommand.ExecuteScalar();
							DbConnection.Close();
							if (oRes != null)
							{
								return (Convert.ToInt32(Convert.ToString(oRes)) > 0);
							}
						}
						break;
					}
				default:
					break;
			}

			// Reached for unhandled DBMS values and when ExecuteScalar returns null.
			return false;
		}

		/// <summary>
		/// is column exist
		/// </summary>
		/// <param name="_TableName"></param>
		/// <param name="_ColumnName"></param>
		/// <returns></returns>
		public Boolean IsColumnExist(String _TableName, String _ColumnName)
		{
			// Blank names return false before any database round trip.
			if (String.IsNullOrWhiteSpace(_TableName)) { return false; }
			if (String.IsNullOrWhiteSpace(_ColumnName)) { return false; }

			// The table's existence is checked first because GetTableSchema runs SELECT * against
			// the table, and that query would fail on a missing table.
			if (IsTableExist(_TableName))
			{
				// The schema table has one row per column. The using block disposes it once the
				// search is done.
				using (DataTable TableSchema = GetTableSchema(_TableName))
				{
					if ((TableSchema != null) && (TableSchema.Rows.Count > 0))
					{
						String strColName = "";
						foreach (DataRow dataRow in TableSchema.Rows)
						{
							strColName = dataRow["ColumnName"] as String;
							if (String.IsNullOrWhiteSpace(strColName)) { continue; }
							// The match ignores case. For example, a column named CustomerId is
							// found when customerid is asked for.
							if (String.Compare(strColName, _ColumnName, true) == 0)
							{
								return true;
							}
						}
					}
				}
			}

			return false;
		}

		/// <summary>
		/// create table
		/// </summary>
		/// <param name="asmType"></param>
		/// <param name="DbCommands"></param>
		/// <returns></returns>
		private Dictionary<String, PropertyInfo> CreateTable(Type asmType, Dictionary<String, DbCommand> DbCommands)
		{
			// Builds, but does not run, one CREATE TABLE command for asmType and stores it in
			// DbCommands under the type name, replacing any earlier entry. The returned map is
			// case-insensitive and holds only the properties that actually produced column text.
			// UpdateTable uses this map to pick the columns to copy back. With no public instance
			// properties, the method returns an empty map and stores no command.
			Dictionary<String, PropertyInfo> TableColumns = new Dictionary<String, PropertyInfo>(StringComparer.InvariantCultureIgnoreCase);

			PropertyInfo[] PIs = asmType.GetProperties(BindingFlags.Public | BindingFlags.Instance);
			if ((PIs == null) || ((PIs.Length == 0))) { return TableColumns; }

			// The progress message is sent before any SQL is built. So it is sent even when the
			// resulting command ends up with no columns.
			if (this.OnDbSchemaManagerInformation != null)
			{
				this.OnDbSchemaManagerInformation("Creating table [" + asmType.Name + "].");
			}
			{
				String strTableName = asmType.Name;
				String ColName = "";
				PropertyInfo PI = null;

				StringBuilder sbFields = new StringBuilder();
				Int32 iPisCount = PIs.Length;
				// Key properties are collected in property order. Two or more of them become a
				// composite key in the PRIMARY KEY clause at the end.
				List<PropertyInfo> PrimaryKeys = new List<PropertyInfo>();

				for (int i = 0; i < iPisCount; i++)
				{
					PI = PIs[i];
					ColName = PI.Name;

					DataMemberAttribute dataMemberAttr = PI.GetCustomAttribute(DataMemberAttrType) as DataMemberAttribute;
					DataMemberGuidAttribute dataMemberGuidAttr = PI.GetCustomAttribute(DataMemberGuidAttrType) as DataMemberGuidAttribute;
					KeyAttribute keyAttr = PI.GetCustomAttribute(KeyAttrType) as KeyAttribute;
					IgnoreCaseAttribute ignoreCaseAttr = PI.GetCustomAttribute(IgnoreCaseAttrType) as IgnoreCaseAttribute;

					// A DataMemberGuidAttribute takes precedence: its values are copied field by
					// field into a new DataMemberAttribute. A plain DataMemberAttribute on the
					// same property is then ignored.
					if (dataMemberGuidAttr != null)
					{
						dataMemberAttr = new DataMemberAttribute
						{
							DbType = dataMemberGuidAttr.DbType,
							DbSize = dataMemberGuidAttr.DbSize,
							DecimalPrecision = dataMemberGuidAttr.DecimalPrecision,
							DecimalScale = dataMemberGuidAttr.DecimalScale,
							IsNullable = dataMemberGuidAttr.IsNullable,
							IsPrimaryKey = dataMemberGuidAttr.IsPrimaryKey,
							IsColumn = dataMemberGuidAttr.IsColumn
						};
					}
					else if (dataMemberAttr == null)
					{
						// A property with neither attribute still gets a default-constructed
						// DataMemberAttribute. So whether it becomes a column depends on the
						// IsColumn default of that constructor.
						dataMemberAttr = new DataMemberAttribute();
					}

					// A property whose IsColumn is false produces no column text. It is also left
					// out of the returned map and the primary key.
					if (dataMemberAttr.IsColumn)
					{
						// A Key attribute or IsPrimaryKey makes the property part of the key and
						// forces IsNullable to false. IsNullOrNoNull then writes NOT NULL for it.
						if (keyAttr != null)
						{
							dataMemberAttr.IsNullable = false;
							PrimaryKeys.Add(PI);
						}
						else if (dataMemberAttr.IsPrimaryKey)
						{
							dataMemberAttr.IsNullable = false;
							PrimaryKeys.Add(PI);
						}

						// The builder length is saved so the check after the switch can tell
						// whether this property added any text.
						int iFldsLen = sbFields.Length;
						switch (DBMSType)
						{
							// SQLite mapping: every integer width becomes INTEGER, decimal becomes
							// REAL(precision,scale), DateTime becomes DATETIME, strings become
							// TEXT or TEXT(size), and binaries become BLOB or BLOB(size). Every
							// column after the first is prefixed with a comma and a space.
							case DBMSTYPE_SQLITE:
								{
									// This collate clause is added only in the string branches
									// below.
									String COLLATE = (ignoreCaseAttr != null) ? " COLLATE NOCASE" : "";
									if (PI.PropertyType == ByteNullType)
									{
										// The second argument of IsNullOrNoNull is used only when
										// the attribute is null, and here it never is. So NULL or
										// NOT NULL is decided by IsPrimaryKey and IsNullable, not
										// by whether the CLR type is nullable. For example, a
										// plain Byte property with IsNullable true still gets
										// NULL.
										sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "INTEGER", IsNullOrNoNull(dataMemberAttr, NULL));
									}
									else if (PI.PropertyType == ByteType)
									{
										sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "INTEGER", IsNullOrNoNull(dataMemberAttr, NOT_NULL));
									}
									else if (PI.PropertyType == Int16NullType)
									{
										sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "INTEGER", IsNullOrNoNull(dataMemberAttr, NULL));
									}
									else if (PI.PropertyType == Int16Type)
									{
										sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "INTEGER", IsNullOrNoNull(dataMemberAttr, NOT_NULL));
									}
									else if (PI.PropertyType == Int32NullType)
									{
										sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "INTEGER", IsNullOrNoNull(dataMemberAttr, NULL));
									}
									else if (PI.PropertyType == Int32Type)
									{
										sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "INTEGER", IsNullOrNoNull(dataMemberAttr, NOT_NULL));
									}
									else if (PI.PropertyType == Int64NullType)
									{
										sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "INTEGER", IsNullOrNoNull(dataMemberAttr, NULL));
									}
									else if (PI.PropertyType == Int64Type)
									{
										sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "INTEGER", IsNullOrNoNull(dataMemberAttr, NOT_NULL));
									}
									else if (PI.PropertyType == DecimalNullType)
									{
										// The decimal size comes from the attribute. For example,
										// precision 18 and scale 2 on a non-nullable key property
										// Price give Price REAL(18,2) NOT NULL.
										sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "REAL(" + dataMemberAttr.DecimalPrecision.ToString() + "," + dataMemberAttr.DecimalScale.ToString() + ")", IsNullOrNoNull(dataMemberAttr, NULL));
									}
									else if (PI.PropertyType == DecimalType)
									{
										sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "REAL(" + dataMemberAttr.DecimalPrecision.ToString() + "," + dataMemberAttr.DecimalScale.ToString() + ")", IsNullOrNoNull(dataMemberAttr, NOT_NULL));
									}
									else if (PI.PropertyType == DateTimeNullType)
									{
										sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "DATETIME", IsNullOrNoNull(dataMemberAttr, NULL));
									}
									else if (PI.PropertyType == DateTimeType)
									{
										sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "DATETIME", IsNullOrNoNull(dataMemberAttr, NOT_NULL));
									}
									else if (PI.PropertyType == StringType)
									{
										// The Char, NChar and VarChar types, and any other DbType,
										// become TEXT(DbSize); Text and NText become plain TEXT.
										// For example, DbSize 50 with an IgnoreCase attribute and
										// IsNullable true gives Name TEXT(50) NULL COLLATE NOCASE.
										if (dataMemberAttr.DbType == enDbDataType.Char)
										{
											sbFields.AppendFormat("{0}{1} {2} {3}{4}", (sbFields.Length > 0) ? ", " : "", ColName, "TEXT(" + dataMemberAttr.DbSize.ToString() + ")", IsNullOrNoNull(dataMemberAttr, NULL), COLLATE);
										}
										else if (dataMemberAttr.DbType == enDbDataType.NChar)
										{
											sbFields.AppendFormat("{0}{1} {2} {3}{4}", (sbFields.Length > 0) ? ", " : "", ColName, "TEXT(" + dataMemberAttr.DbSize.ToString() + ")", IsNullOrNoNull(dataMemberAttr, NULL), COLLATE);
										}
										else if (dataMemberAttr.DbType == enDbDataType.VarChar)
										{
											sbFields.AppendFormat("{0}{1} {2} {3}{4}", (sbFields.Length > 0) ? ", " : "", ColName, "TEXT(" + dataMemberAttr.DbSize.ToString() + ")", IsNullOrNoNull(dataMemberAttr, NULL), COLLATE);
										}
										else if (dataMemberAttr.DbType == enDbDataType.Text)
										{
											sbFields.AppendFormat("{0}{1} {2} {3}{4}", (sbFields.Length > 0) ? ", " : "", ColName, "TEXT", IsNullOrNoNull(dataMemberAttr, NULL), COLLATE);
										}
										else if (dataMemberAttr.DbType == enDbDataType.NText)
										{
											sbFields.AppendFormat("{0}{1} {2} {3}{4}", (sbFields.Length > 0) ? ", " : "", ColName, "TEXT", IsNullOrNoNull(dataMemberAttr, NULL), COLLATE);
										}
										else
										{
											sbFields.AppendFormat("{0}{1} {2} {3}{4}", (sbFields.Length > 0) ? ", " : "", ColName, "TEXT(" + dataMemberAttr.DbSize.ToString() + ")", IsNullOrNoNull(dataMemberAttr, NULL), COLLATE);
										}
									}
									else if (PI.PropertyType == BinaryNullType)
									{
										// Image and Timestamp become plain BLOB. VarBinary, and
										// every other DbType, become BLOB(DbSize).
										if (dataMemberAttr.DbType == enDbDataType.Image)
										{
											sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "BLOB", IsNullOrNoNull(dataMemberAttr, NULL));
										}
										else if (dataMemberAttr.DbType == enDbDataType.Timestamp)
										{
											sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "BLOB", IsNullOrNoNull(dataMemberAttr, NOT_NULL));
										}
										else if (dataMemberAttr.DbType == enDbDataType.VarBinary)
										{
											sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "BLOB(" + dataMemberAttr.DbSize.ToString() + ")", IsNullOrNoNull(dataMemberAttr, NULL));
										}
										else
										{
											sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "BLOB(" + dataMemberAttr.DbSize.ToString() + ")", IsNullOrNoNull(dataMemberAttr, NULL));
										}
									}
									else if (PI.PropertyType == BinaryType)
									{
										// Same choice of BLOB forms as the nullable-array branch
										// above. Only the default passed to IsNullOrNoNull
										// differs, and that default has no effect here.
										if (dataMemberAttr.DbType == enDbDataType.Image)
										{
											sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "BLOB", IsNullOrNoNull(dataMemberAttr, NOT_NULL));
										}
										else if (dataMemberAttr.DbType == enDbDataType.Timestamp)
										{
											sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "BLOB", IsNullOrNoNull(dataMemberAttr, NOT_NULL));
										}
										else if (dataMemberAttr.DbType == enDbDataType.VarBinary)
										{
											sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "BLOB(" + dataMemberAttr.DbSize.ToString() + ")", IsNullOrNoNull(dataMemberAttr, NOT_NULL));
										}
										else
										{
											sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "BLOB(" + dataMemberAttr.DbSize.ToString() + ")", IsNullOrNoNull(dataMemberAttr, NOT_NULL));
										}
									}
									break;
								}
							// SQL Server mapping: Byte, Int16, Int32 and Int64 become TINYINT,
							// SMALLINT, INT and BIGINT. Decimal becomes DECIMAL(precision,scale)
							// and DateTime becomes DATETIME. Strings follow DbType, with
							// NVARCHAR(size) as the fallback. Binaries become IMAGE, TIMESTAMP or
							// VARBINARY(size). No collate clause is added in this branch.
							case DBMSTYPE_SQLSERVER:
								{
									if (PI.PropertyType == ByteNullType)
									{
										sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "TINYINT", IsNullOrNoNull(dataMemberAttr, NULL));
									}
									else if (PI.PropertyType == ByteType)
									{
										sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "TINYINT", IsNullOrNoNull(dataMemberAttr, NOT_NULL));
									}
									else if (PI.PropertyType == Int16NullType)
									{
										sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "SMALLINT", IsNullOrNoNull(dataMemberAttr, NULL));
									}
									else if (PI.PropertyType == Int16Type)
									{
										sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "SMALLINT", IsNullOrNoNull(dataMemberAttr, NOT_NULL));
									}
									else if (PI.PropertyType == Int32NullType)
									{
										sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "INT", IsNullOrNoNull(dataMemberAttr, NULL));
									}
									else if (PI.PropertyType == Int32Type)
									{
										sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "INT", IsNullOrNoNull(dataMemberAttr, NOT_NULL));
									}
									else if (PI.PropertyType == Int64NullType)
									{
										sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "BIGINT", IsNullOrNoNull(dataMemberAttr, NULL));
									}
									else if (PI.PropertyType == Int64Type)
									{
										sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "BIGINT", IsNullOrNoNull(dataMemberAttr, NOT_NULL));
									}
									else if (PI.PropertyType == DecimalNullType)
									{
										sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "DECIMAL(" + dataMemberAttr.DecimalPrecision.ToString() + "," + dataMemberAttr.DecimalScale.ToString() + ")", IsNullOrNoNull(dataMemberAttr, NULL));
									}
									else if (PI.PropertyType == DecimalType)
									{
										sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "DECIMAL(" + dataMemberAttr.DecimalPrecision.ToString() + "," + dataMemberAttr.DecimalScale.ToString() + ")", IsNullOrNoNull(dataMemberAttr, NOT_NULL));
									}
									else if (PI.PropertyType == DateTimeNullType)
									{
										sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "DATETIME", IsNullOrNoNull(dataMemberAttr, NULL));
									}
									else if (PI.PropertyType == DateTimeType)
									{
										sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "DATETIME", IsNullOrNoNull(dataMemberAttr, NOT_NULL));
									}
									else if (PI.PropertyType == StringType)
									{
										if (dataMemberAttr.DbType == enDbDataType.Char)
										{
											sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "CHAR(" + dataMemberAttr.DbSize.ToString() + ")", IsNullOrNoNull(dataMemberAttr, NULL));
										}
										else if (dataMemberAttr.DbType == enDbDataType.NChar)
										{
											sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "NCHAR(" + dataMemberAttr.DbSize.ToString() + ")", IsNullOrNoNull(dataMemberAttr, NULL));
										}
										else if (dataMemberAttr.DbType == enDbDataType.VarChar)
										{
											sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "VARCHAR(" + dataMemberAttr.DbSize.ToString() + ")", IsNullOrNoNull(dataMemberAttr, NULL));
										}
										else if (dataMemberAttr.DbType == enDbDataType.Text)
										{
											sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "TEXT", IsNullOrNoNull(dataMemberAttr, NULL));
										}
										else if (dataMemberAttr.DbType == enDbDataType.NText)
										{
											sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, DBTYPE_NTEXT, IsNullOrNoNull(dataMemberAttr, NULL));
										}
										else if (dataMemberAttr.DbType == enDbDataType.NVarChar)
										{
											sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "NVARCHAR(" + dataMemberAttr.DbSize.ToString() + ")", IsNullOrNoNull(dataMemberAttr, NULL));
										}
										else
										{
											// A DbType that none of the string branches names,
											// including the default, gives NVARCHAR of DbSize. For
											// example, DbSize 100 gives NVARCHAR(100).
											sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "NVARCHAR(" + dataMemberAttr.DbSize.ToString() + ")", IsNullOrNoNull(dataMemberAttr, NULL));
										}
									}
									else if (PI.PropertyType == BinaryNullType)
									{
										if (dataMemberAttr.DbType == enDbDataType.Image)
										{
											sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, DBTYPE_IMAGE, IsNullOrNoNull(dataMemberAttr, NULL));
										}
										else if (dataMemberAttr.DbType == enDbDataType.Timestamp)
										{
											// A Timestamp-typed binary property becomes a
											// TIMESTAMP column. VarBinary, and any other DbType,
											// give VARBINARY(DbSize).
											sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, DBTYPE_TIMESTAMP, IsNullOrNoNull(dataMemberAttr, NOT_NULL));
										}
										else if (dataMemberAttr.DbType == enDbDataType.VarBinary)
										{
											sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "VARBINARY(" + dataMemberAttr.DbSize.ToString() + ")", IsNullOrNoNull(dataMemberAttr, NULL));
										}
										else
										{
											sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "VARBINARY(" + dataMemberAttr.DbSize.ToString() + ")", IsNullOrNoNull(dataMemberAttr, NULL));
										}
									}
									else if (PI.PropertyType == BinaryType)
									{
										if (dataMemberAttr.DbType == enDbDataType.Image)
										{
											sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, DBTYPE_IMAGE, IsNullOrNoNull(dataMemberAttr, NOT_NULL));
										}
										else if (dataMemberAttr.DbType == enDbDataType.Timestamp)
										{
											sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, DBTYPE_TIMESTAMP, IsNullOrNoNull(dataMemberAttr, NOT_NULL));
										}
										else if (dataMemberAttr.DbType == enDbDataType.VarBinary)
										{
											sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "VARBINARY(" + dataMemberAttr.DbSize.ToString() + ")", IsNullOrNoNull(dataMemberAttr, NOT_NULL));
										}
										else
										{
											sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "VARBINARY(" + dataMemberAttr.DbSize.ToString() + ")", IsNullOrNoNull(dataMemberAttr, NOT_NULL));
										}
									}
									break;
								}
							// Same mapping as the SQL Server branch, except that Timestamp-typed
							// binary properties become VARBINARY(128).
							case DBMSTYPE_VISTABB:
								{
									if (PI.PropertyType == ByteNullType)
									{
										sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "TINYINT", IsNullOrNoNull(dataMemberAttr, NULL));
									}
									else if (PI.PropertyType == ByteType)
									{
										sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "TINYINT", IsNullOrNoNull(dataMemberAttr, NOT_NULL));
									}
									else if (PI.PropertyType == Int16NullType)
									{
										sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "SMALLINT", IsNullOrNoNull(dataMemberAttr, NULL));
									}
									else if (PI.PropertyType == Int16Type)
									{
										sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "SMALLINT", IsNullOrNoNull(dataMemberAttr, NOT_NULL));
									}
									else if (PI.PropertyType == Int32NullType)
									{
										sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "INT", IsNullOrNoNull(dataMemberAttr, NULL));
									}
									else if (PI.PropertyType == Int32Type)
									{
										sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "INT", IsNullOrNoNull(dataMemberAttr, NOT_NULL));
									}
									else if (PI.PropertyType == Int64NullType)
									{
										sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "BIGINT", IsNullOrNoNull(dataMemberAttr, NULL));
									}
									else if (PI.PropertyType == Int64Type)
									{
										sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "BIGINT", IsNullOrNoNull(dataMemberAttr, NOT_NULL));
									}
									else if (PI.PropertyType == DecimalNullType)
									{
										sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "DECIMAL(" + dataMemberAttr.DecimalPrecision.ToString() + "," + dataMemberAttr.DecimalScale.ToString() + ")", IsNullOrNoNull(dataMemberAttr, NULL));
									}
									else if (PI.PropertyType == DecimalType)
									{
										sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "DECIMAL(" + dataMemberAttr.DecimalPrecision.ToString() + "," + dataMemberAttr.DecimalScale.ToString() + ")", IsNullOrNoNull(dataMemberAttr, NOT_NULL));
									}
									else if (PI.PropertyType == DateTimeNullType)
									{
										sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "DATETIME", IsNullOrNoNull(dataMemberAttr, NULL));
									}
									else if (PI.PropertyType == DateTimeType)
									{
										sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "DATETIME", IsNullOrNoNull(dataMemberAttr, NOT_NULL));
									}
									else if (PI.PropertyType == StringType)
									{
										if (dataMemberAttr.DbType == enDbDataType.Char)
										{
											sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "CHAR(" + dataMemberAttr.DbSize.ToString() + ")", IsNullOrNoNull(dataMemberAttr, NULL));
										}
										else if (dataMemberAttr.DbType == enDbDataType.NChar)
										{
											sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "NCHAR(" + dataMemberAttr.DbSize.ToString() + ")", IsNullOrNoNull(dataMemberAttr, NULL));
										}
										else if (dataMemberAttr.DbType == enDbDataType.VarChar)
										{
											sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "VARCHAR(" + dataMemberAttr.DbSize.ToString() + ")", IsNullOrNoNull(dataMemberAttr, NULL));
										}
										else if (dataMemberAttr.DbType == enDbDataType.Text)
										{
											sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "TEXT", IsNullOrNoNull(dataMemberAttr, NULL));
										}
										else if (dataMemberAttr.DbType == enDbDataType.NText)
										{
											sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, DBTYPE_NTEXT, IsNullOrNoNull(dataMemberAttr, NULL));
										}
										else if (dataMemberAttr.DbType == enDbDataType.NVarChar)
										{
											sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "NVARCHAR(" + dataMemberAttr.DbSize.ToString() + ")", IsNullOrNoNull(dataMemberAttr, NULL));
										}
										else
										{
											sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "NVARCHAR(" + dataMemberAttr.DbSize.ToString() + ")", IsNullOrNoNull(dataMemberAttr, NULL));
										}
									}
									else if (PI.PropertyType == BinaryNullType)
									{
										if (dataMemberAttr.DbType == enDbDataType.Image)
										{
											sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, DBTYPE_IMAGE, IsNullOrNoNull(dataMemberAttr, NULL));
										}
										else if (dataMemberAttr.DbType == enDbDataType.Timestamp)
										{
											sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "VARBINARY(128)", IsNullOrNoNull(dataMemberAttr, NOT_NULL));
										}
										else if (dataMemberAttr.DbType == enDbDataType.VarBinary)
										{
											sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "VARBINARY(" + dataMemberAttr.DbSize.ToString() + ")", IsNullOrNoNull(dataMemberAttr, NULL));
										}
										else
										{
											sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "VARBINARY(" + dataMemberAttr.DbSize.ToString() + ")", IsNullOrNoNull(dataMemberAttr, NULL));
										}
									}
									else if (PI.PropertyType == BinaryType)
									{
										if (dataMemberAttr.DbType == enDbDataType.Image)
										{
											sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, DBTYPE_IMAGE, IsNullOrNoNull(dataMemberAttr, NOT_NULL));
										}
										else if (dataMemberAttr.DbType == enDbDataType.Timestamp)
										{
											sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "VARBINARY(128)", IsNullOrNoNull(dataMemberAttr, NOT_NULL));
										}
										else if (dataMemberAttr.DbType == enDbDataType.VarBinary)
										{
											sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "VARBINARY(" + dataMemberAttr.DbSize.ToString() + ")", IsNullOrNoNull(dataMemberAttr, NOT_NULL));
										}
										else
										{
											sbFields.AppendFormat("{0}{1} {2} {3}", (sbFields.Length > 0) ? ", " : "", ColName, "VARBINARY(" + dataMemberAttr.DbSize.ToString() + ")", IsNullOrNoNull(dataMemberAttr, NOT_NULL));
										}
									}
									break;
								}
							// An unhandled DBMS appends nothing, so no property reaches the map.
							// The command stored below then has an empty column list.
							default:
								/// do nothing
								break;
						}
						// Only properties whose CLR type hit one of the branches above are
						// recorded. A Boolean property, for example, adds no text and is therefore
						// not copied back by UpdateTable.
						if (sbFields.Length > iFldsLen)
						{
							TableColumns[PI.Name] = PI;
						}
					}
				}

				// The key is appended as a table-level constraint after all the columns. For
				// example, key properties Id and Code give , PRIMARY KEY(Id, Code).
				if (PrimaryKeys.Count > 0)
				{
					sbFields.AppendFormat(", {0}", CDbSchemaManager.PRIMARY_KEY);
					sbFields.Append("(");
					for (int i = 0; i < PrimaryKeys.Count; i++)
					{
						if (i > 0) { sbFields.Append(", "); }
						sbFields.AppendFormat(PrimaryKeys[i].Name);
					}
					sbFields.Append(")");
				}

				// The command is created unbound to any transaction and is not disposed here.
				// Whoever holds the dictionary runs it later.
				System.Data.Common.DbCommand DbCommand = DbConnection.CreateCommand();
				// For example, this gives CREATE TABLE Order(Id INTEGER NOT NULL, Name TEXT(50)
				// NULL, PRIMARY KEY(Id)) on SQLite.
				DbCommand.CommandText = String.Format("CREATE TABLE " + strTableName + "(" + sbFields.ToString() + ")");
				// Keyed by table name, so a later CreateTable call for the same name replaces this
				// command.
				DbCommands[strTableName] = DbCommand;
			}

			return TableColumns;
		}

		/// <summary>
		/// update table
		/// </summary>
		/// <param name="asmType"></param>
		/// <param name="DbCommands"></param>
		private void UpdateTable(Type asmType, Dictionary<String, DbCommand> DbCommands)
		{
			// Adds the columns that the current table lacks, comparing the column names in its
			// schema with the type's property names. Existing columns are never altered, even when
			// their type or nullability differs. SQL Server and the DBMSTYPE_VISTABB engine get
			// one queued ALTER TABLE ... ADD command per missing column. SQLite instead rebuilds
			// the whole table as soon as it finds the first missing column, and then returns.
			String strTableName = asmType.Name;

			// The live column list is read once, before the loop. Properties are checked against
			// this snapshot, not against the commands queued so far.
			DataTable TableSchema = GetTableSchema(strTableName);
			if (TableSchema == null) { return; }

			PropertyInfo[] PIs = asmType.GetProperties(BindingFlags.Public | BindingFlags.Instance);
			if ((PIs == null) || ((PIs.Length == 0))) { return; }

			if (this.OnDbSchemaManagerInformation != null)
			{
				this.OnDbSchemaManagerInformation("Updating table [" + asmType.Name + "].");
			}

			System.Data.Common.DbCommand DbCommand = null;

			{
				String ColName = "";
				PropertyInfo PI = null;

				int iPisCount = PIs.Length;

				for (int i = 0; i < iPisCount; i++)
				{
					PI = PIs[i];
					ColName = PI.Name;

					// Only properties with no column of the same name in the snapshot go further.
					// A property that already has a column needs no command.
					if (TableSchema.Select("ColumnName='" + ColName + "'").Length == 0)
					{
						// The attributes are resolved the same way as in CreateTable. The
						// IgnoreCase attribute is not read here, because only the SQLite path
						// would use it, and that path defers to CreateTable.
						DataMemberAttribute dataMemberAttr = PI.GetCustomAttribute(DataMemberAttrType) as DataMemberAttribute;
						DataMemberGuidAttribute dataMemberGuidAttr = PI.GetCustomAttribute(DataMemberGuidAttrType) as DataMemberGuidAttribute;
						KeyAttribute keyAttr = PI.GetCustomAttribute(KeyAttrType) as KeyAttribute;

						if (dataMemberGuidAttr != null)
						{
							dataMemberAttr = new DataMemberAttribute
							{
								DbType = dataMemberGuidAttr.DbType,
								DbSize = dataMemberGuidAttr.DbSize,
								DecimalPrecision = dataMemberGuidAttr.DecimalPrecision,
								DecimalScale = dataMemberGuidAttr.DecimalScale,
								IsNullable = dataMemberGuidAttr.IsNullable,
								IsPrimaryKey = dataMemberGuidAttr.IsPrimaryKey,
								IsColumn = dataMemberGuidAttr.IsColumn
							};
						}
						else if (dataMemberAttr == null)
						{
							dataMemberAttr = new DataMemberAttribute();
						}

						// Properties whose IsColumn is false never trigger an ALTER or a rebuild.
						if (dataMemberAttr.IsColumn)
						{
							switch (DBMSType)
							{
								#region SQLite
								case CDbSchemaManager.DBMSTYPE_SQLITE:
									{
										// The row count decides whether the old table is kept
										// under a new name to copy data from, or simply dropped.
										int iRecCount = 0;
										DbCommand = DbConnection.CreateCommand();
										DbCommand.CommandText = "SELECT COUNT(0) FROM '" + strTableName + "'";
										{
											try
											{
												this.DbConnection.Open();
												DbCommand.Connection = this.DbConnection;
												iRecCount = System.Convert.ToInt32(DbCommand.ExecuteScalar());
												this.DbConnection.Close();
											}
											catch (Exception ex)
											{
												if (this.OnDbSchemaManagerException != null)
												{
													this.OnDbSchemaManagerException(ex, "Failed to get record count of table [" + strTableName + "].");
												}
												return;
											}
										}

										DbCommand = DbConnection.CreateCommand();
										// The renamed table gets the same kind of name as in
										// DropAndCreateDbSchema: the table name, an underscore and
										// the Stopwatch tick count in hex.
										String DroppedTableName = String.Format("{0}_{1}", strTableName, Stopwatch.GetTimestamp().ToString("X"));
										///SQLite does not support the "Drop Column" syntax : alter table t_user drop column name;
										if (iRecCount > 0)
										{
											// A table that holds rows is renamed so its data can
											// be copied back after CREATE TABLE runs.
											DbCommand.CommandText = String.Format("alter table '{0}' rename to '{1}';", strTableName, DroppedTableName);
										}
										else
										{
											// An empty table has nothing to copy, so it is dropped
											// outright.
											DbCommand.CommandText = String.Format("drop table '{0}';", strTableName);
										}
										{
											// The rename or drop is run here, in its own short
											// transaction, before the caller's transaction starts.
											// A rollback in CreateOrUpdateDbSchema therefore does
											// not undo it.
											this.DbConnection.Open();
											DbTransaction DbTransaction = this.DbConnection.BeginTransaction();
											try
											{
												DbCommand.Connection = this.DbConnection;
												DbCommand.Transaction = DbTransaction;
												DbCommand.ExecuteNonQuery();
												DbTransaction.Commit();
											}
											catch (Exception ex)
											{
												// On failure the rename or drop is rolled back, the
												// callback is given a message that fits whichever
												// statement was tried, and nothing is queued.
												DbTransaction.Rollback();

												if (this.OnDbSchemaManagerException != null)
												{
													if (iRecCount > 0)
													{
														this.OnDbSchemaManagerException(ex, "Failed to rename table [" + strTableName + "] to [" + DroppedTableName + "].");
													}
													else
													{
														this.OnDbSchemaManagerException(ex, "Failed to delete table [" + strTableName + "].");
													}
												}
												return;
											}
											finally
											{
												// The finally block closes the connection on both
												// the commit path and the failure path, so the next
												// helper finds it closed.
												if (this.DbConnection.State == ConnectionState.Open)
												{
													this.DbConnection.Close();
												}
											}
										}

										// CreateTable queues the CREATE TABLE command under the
										// table name, in the same dictionary, and reports which
										// properties became columns.
										Dictionary<String, PropertyInfo> TableColumns = CreateTable(asmType, DbCommands);

										// The data copy is queued only when the old table was
										// renamed, which happens only when it had rows.
										if (iRecCount > 0)
										{
											String ColNamesToInsert = "";
											using (CCmdBldr cmdBldrCols = new CCmdBldr(0xFF))
											{
												// The old columns are kept only if the new table has
												// a column of the same name, matched without regard
												// to case. For example, old columns Id, Name and
												// Obsolete, with new properties Id, Name and Email,
												// give Id,Name. The new Email column is left for the
												// database to fill.
												foreach (DataRow dataRow in TableSchema.Rows)
												{
													ColName = dataRow["ColumnName"] as String;
													if (String.IsNullOrWhiteSpace(ColName)) { continue; }
													if (!TableColumns.ContainsKey(ColName)) { continue; }

													if (cmdBldrCols.Length > 0) { cmdBldrCols.Append(","); }
													cmdBldrCols.Append(ColName);
												}
												ColNamesToInsert = cmdBldrCols.ToString();
											}
											DbCommand = DbConnection.CreateCommand();
											// For example, this gives INSERT INTO Order(Id,Name)
											// SELECT Id,Name FROM Order_FF.
											DbCommand.CommandText = String.Format("INSERT INTO {0}({1}) SELECT {1} FROM {2}", strTableName, ColNamesToInsert, DroppedTableName);
											// The key differs from the table name, so this command
											// sits beside the CREATE TABLE entry instead of
											// replacing it.
											DbCommands[DroppedTableName + "_transfer_data_to_" + strTableName] = DbCommand;
										}

										// The rebuilt table already covers every property, so the
										// remaining missing columns need no further commands.
										return;
									}
								#endregion
								#region SQLServer
								// One ALTER TABLE ... ADD command per missing column, with the
								// table, column and type names in square brackets. The type name
								// follows the same mapping as CreateTable's SQL Server branch.
								case CDbSchemaManager.DBMSTYPE_SQLSERVER:
									{
										DbCommand = DbConnection.CreateCommand();

										if (PI.PropertyType == ByteNullType)
										{
											// For example, this gives ALTER TABLE [Order] ADD
											// [Qty] [TINYINT] NULL for a nullable byte property.
											DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}] {3}", strTableName, ColName, "TINYINT", IsNullOrNoNull(dataMemberAttr, NULL));
										}
										else if (PI.PropertyType == ByteType)
										{
											DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}] {3}", strTableName, ColName, "TINYINT", IsNullOrNoNull(dataMemberAttr, NOT_NULL));
										}
										else if (PI.PropertyType == Int16NullType)
										{
											DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}] {3}", strTableName, ColName, "SMALLINT", IsNullOrNoNull(dataMemberAttr, NULL));
										}
										else if (PI.PropertyType == Int16Type)
										{
											DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}] {3}", strTableName, ColName, "SMALLINT", IsNullOrNoNull(dataMemberAttr, NOT_NULL));
										}
										else if (PI.PropertyType == Int32NullType)
										{
											DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}] {3}", strTableName, ColName, "INT", IsNullOrNoNull(dataMemberAttr, NULL));
										}
										else if (PI.PropertyType == Int32Type)
										{
											DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}] {3}", strTableName, ColName, "INT", IsNullOrNoNull(dataMemberAttr, NOT_NULL));
										}
										else if (PI.PropertyType == Int64NullType)
										{
											DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}] {3}", strTableName, ColName, "BIGINT", IsNullOrNoNull(dataMemberAttr, NULL));
										}
										else if (PI.PropertyType == Int64Type)
										{
											DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}] {3}", strTableName, ColName, "BIGINT", IsNullOrNoNull(dataMemberAttr, NOT_NULL));
										}
										else if (PI.PropertyType == DecimalNullType)
										{
											// The precision and scale follow the bracketed type
											// name. For example, this gives ALTER TABLE [Order]
											// ADD [Price] [DECIMAL](18,2) NULL.
											DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}]({3},{4}) {5}", strTableName, ColName, "DECIMAL", dataMemberAttr.DecimalPrecision, dataMemberAttr.DecimalScale, IsNullOrNoNull(dataMemberAttr, NULL));
										}
										else if (PI.PropertyType == DecimalType)
										{
											DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}]({3},{4}) {5}", strTableName, ColName, "DECIMAL", dataMemberAttr.DecimalPrecision, dataMemberAttr.DecimalScale, IsNullOrNoNull(dataMemberAttr, NOT_NULL));
										}
										else if (PI.PropertyType == DateTimeNullType)
										{
											DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}] {3}", strTableName, ColName, "DATETIME", IsNullOrNoNull(dataMemberAttr, NULL));
										}
										else if (PI.PropertyType == DateTimeType)
										{
											DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}] {3}", strTableName, ColName, "DATETIME", IsNullOrNoNull(dataMemberAttr, NOT_NULL));
										}
										else if (PI.PropertyType == StringType)
										{
											if (dataMemberAttr.DbType == enDbDataType.Char)
											{
												// The sized string types put DbSize in parentheses
												// after the bracketed type name. For example, Char
												// with size 10 gives [CHAR](10).
												DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}]({3}) {4}", strTableName, ColName, DBTYPE_CHAR, dataMemberAttr.DbSize, IsNullOrNoNull(dataMemberAttr, NULL));
											}
											else if (dataMemberAttr.DbType == enDbDataType.NChar)
											{
												DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}]({3}) {4}", strTableName, ColName, DBTYPE_NCHAR, dataMemberAttr.DbSize, IsNullOrNoNull(dataMemberAttr, NULL));
											}
											else if (dataMemberAttr.DbType == enDbDataType.VarChar)
											{
												DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}]({3}) {4}", strTableName, ColName, DBTYPE_VARCHAR, dataMemberAttr.DbSize, IsNullOrNoNull(dataMemberAttr, NULL));
											}
											else if (dataMemberAttr.DbType == enDbDataType.Text)
											{
												DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}] {3}", strTableName, ColName, "TEXT", IsNullOrNoNull(dataMemberAttr, NULL));
											}
											else if (dataMemberAttr.DbType == enDbDataType.NText)
											{
												DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}] {3}", strTableName, ColName, DBTYPE_NTEXT, IsNullOrNoNull(dataMemberAttr, NULL));
											}
											else if (dataMemberAttr.DbType == enDbDataType.NVarChar)
											{
												DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}]({3}) {4}", strTableName, ColName, DBTYPE_NVARCHAR, dataMemberAttr.DbSize, IsNullOrNoNull(dataMemberAttr, NULL));
											}
											else
											{
												DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}]({3}) {4}", strTableName, ColName, DBTYPE_NVARCHAR, dataMemberAttr.DbSize, IsNullOrNoNull(dataMemberAttr, NULL));
											}
										}
										else if (PI.PropertyType == BinaryNullType)
										{
											if (dataMemberAttr.DbType == enDbDataType.Image)
											{
												DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}] {3}", strTableName, ColName, DBTYPE_IMAGE, IsNullOrNoNull(dataMemberAttr, NULL));
											}
											else if (dataMemberAttr.DbType == enDbDataType.Timestamp)
											{
												DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}] {3}", strTableName, ColName, DBTYPE_TIMESTAMP, IsNullOrNoNull(dataMemberAttr, NOT_NULL));
											}
											else if (dataMemberAttr.DbType == enDbDataType.VarBinary)
											{
												DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}]({3}) {4}", strTableName, ColName, DBTYPE_VARBINARY, dataMemberAttr.DbSize, IsNullOrNoNull(dataMemberAttr, NULL));
											}
											else
											{
												DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}]({3}) {4}", strTableName, ColName, DBTYPE_VARBINARY, dataMemberAttr.DbSize, IsNullOrNoNull(dataMemberAttr, NULL));
											}
										}
										else if (PI.PropertyType == BinaryType)
										{
											if (dataMemberAttr.DbType == enDbDataType.Image)
											{
												DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}] {3}", strTableName, ColName, DBTYPE_IMAGE, IsNullOrNoNull(dataMemberAttr, NOT_NULL));
											}
											else if (dataMemberAttr.DbType == enDbDataType.Timestamp)
											{
												DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}] {3}", strTableName, ColName, DBTYPE_TIMESTAMP, IsNullOrNoNull(dataMemberAttr, NOT_NULL));
											}
											else if (dataMemberAttr.DbType == enDbDataType.VarBinary)
											{
												DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}]({3}) {4}", strTableName, ColName, DBTYPE_VARBINARY, dataMemberAttr.DbSize, IsNullOrNoNull(dataMemberAttr, NOT_NULL));
											}
											else
											{
												DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}]({3}) {4}", strTableName, ColName, DBTYPE_VARBINARY, dataMemberAttr.DbSize, IsNullOrNoNull(dataMemberAttr, NOT_NULL));
											}
										}

										// Keyed as table_column, so each missing column gets its
										// own entry. A property type that hit no branch leaves
										// CommandText empty, and CreateOrUpdateDbSchema skips such
										// entries.
										DbCommands[strTableName + "_" + ColName] = DbCommand;

										break;
									}
								#endregion

								#region Vista DB Box
								// Builds exactly the same ALTER text as the SQL Server branch,
								// including TIMESTAMP for Timestamp-typed binary properties.
								case CDbSchemaManager.DBMSTYPE_VISTABB:
									{
										DbCommand = DbConnection.CreateCommand();

										if (PI.PropertyType == ByteNullType)
										{
											DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}] {3}", strTableName, ColName, "TINYINT", IsNullOrNoNull(dataMemberAttr, NULL));
										}
										else if (PI.PropertyType == ByteType)
										{
											DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}] {3}", strTableName, ColName, "TINYINT", IsNullOrNoNull(dataMemberAttr, NOT_NULL));
										}
										else if (PI.PropertyType == Int16NullType)
										{
											DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}] {3}", strTableName, ColName, "SMALLINT", IsNullOrNoNull(dataMemberAttr, NULL));
										}
										else if (PI.PropertyType == Int16Type)
										{
											DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}] {3}", strTableName, ColName, "SMALLINT", IsNullOrNoNull(dataMemberAttr, NOT_NULL));
										}
										else if (PI.PropertyType == Int32NullType)
										{
											DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}] {3}", strTableName, ColName, "INT", IsNullOrNoNull(dataMemberAttr, NULL));
										}
										else if (PI.PropertyType == Int32Type)
										{
											DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}] {3}", strTableName, ColName, "INT", IsNullOrNoNull(dataMemberAttr, NOT_NULL));
										}
										else if (PI.PropertyType == Int64NullType)
										{
											DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}] {3}", strTableName, ColName, "BIGINT", IsNullOrNoNull(dataMemberAttr, NULL));
										}
										else if (PI.PropertyType == Int64Type)
										{
											DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}] {3}", strTableName, ColName, "BIGINT", IsNullOrNoNull(dataMemberAttr, NOT_NULL));
										}
										else if (PI.PropertyType == DecimalNullType)
										{
											DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}]({3},{4}) {5}", strTableName, ColName, "DECIMAL", dataMemberAttr.DecimalPrecision, dataMemberAttr.DecimalScale, IsNullOrNoNull(dataMemberAttr, NULL));
										}
										else if (PI.PropertyType == DecimalType)
										{
											DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}]({3},{4}) {5}", strTableName, ColName, "DECIMAL", dataMemberAttr.DecimalPrecision, dataMemberAttr.DecimalScale, IsNullOrNoNull(dataMemberAttr, NOT_NULL));
										}
										else if (PI.PropertyType == DateTimeNullType)
										{
											DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}] {3}", strTableName, ColName, "DATETIME", IsNullOrNoNull(dataMemberAttr, NULL));
										}
										else if (PI.PropertyType == DateTimeType)
										{
											DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}] {3}", strTableName, ColName, "DATETIME", IsNullOrNoNull(dataMemberAttr, NOT_NULL));
										}
										else if (PI.PropertyType == StringType)
										{
											if (dataMemberAttr.DbType == enDbDataType.Char)
											{
												DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}]({3}) {4}", strTableName, ColName, DBTYPE_CHAR, dataMemberAttr.DbSize, IsNullOrNoNull(dataMemberAttr, NULL));
											}
											else if (dataMemberAttr.DbType == enDbDataType.NChar)
											{
												DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}]({3}) {4}", strTableName, ColName, DBTYPE_NCHAR, dataMemberAttr.DbSize, IsNullOrNoNull(dataMemberAttr, NULL));
											}
											else if (dataMemberAttr.DbType == enDbDataType.VarChar)
											{
												DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}]({3}) {4}", strTableName, ColName, DBTYPE_VARCHAR, dataMemberAttr.DbSize, IsNullOrNoNull(dataMemberAttr, NULL));
											}
											else if (dataMemberAttr.DbType == enDbDataType.Text)
											{
												DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}] {3}", strTableName, ColName, "TEXT", IsNullOrNoNull(dataMemberAttr, NULL));
											}
											else if (dataMemberAttr.DbType == enDbDataType.NText)
											{
												DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}] {3}", strTableName, ColName, DBTYPE_NTEXT, IsNullOrNoNull(dataMemberAttr, NULL));
											}
											else if (dataMemberAttr.DbType == enDbDataType.NVarChar)
											{
												DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}]({3}) {4}", strTableName, ColName, DBTYPE_NVARCHAR, dataMemberAttr.DbSize, IsNullOrNoNull(dataMemberAttr, NULL));
											}
											else
											{
												DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}]({3}) {4}", strTableName, ColName, DBTYPE_NVARCHAR, dataMemberAttr.DbSize, IsNullOrNoNull(dataMemberAttr, NULL));
											}
										}
										else if (PI.PropertyType == BinaryNullType)
										{
											if (dataMemberAttr.DbType == enDbDataType.Image)
											{
												DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}] {3}", strTableName, ColName, DBTYPE_IMAGE, IsNullOrNoNull(dataMemberAttr, NULL));
											}
											else if (dataMemberAttr.DbType == enDbDataType.Timestamp)
											{
												DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}] {3}", strTableName, ColName, DBTYPE_TIMESTAMP, IsNullOrNoNull(dataMemberAttr, NOT_NULL));
											}
											else if (dataMemberAttr.DbType == enDbDataType.VarBinary)
											{
												DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}]({3}) {4}", strTableName, ColName, DBTYPE_VARBINARY, dataMemberAttr.DbSize, IsNullOrNoNull(dataMemberAttr, NULL));
											}
											else
											{
												DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}]({3}) {4}", strTableName, ColName, DBTYPE_VARBINARY, dataMemberAttr.DbSize, IsNullOrNoNull(dataMemberAttr, NULL));
											}
										}
										else if (PI.PropertyType == BinaryType)
										{
											if (dataMemberAttr.DbType == enDbDataType.Image)
											{
												DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}] {3}", strTableName, ColName, DBTYPE_IMAGE, IsNullOrNoNull(dataMemberAttr, NOT_NULL));
											}
											else if (dataMemberAttr.DbType == enDbDataType.Timestamp)
											{
												DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}] {3}", strTableName, ColName, DBTYPE_TIMESTAMP, IsNullOrNoNull(dataMemberAttr, NOT_NULL));
											}
											else if (dataMemberAttr.DbType == enDbDataType.VarBinary)
											{
												DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}]({3}) {4}", strTableName, ColName, DBTYPE_VARBINARY, dataMemberAttr.DbSize, IsNullOrNoNull(dataMemberAttr, NOT_NULL));
											}
											else
											{
												DbCommand.CommandText = String.Format("ALTER TABLE [{0}] ADD [{1}] [{2}]({3}) {4}", strTableName, ColName, DBTYPE_VARBINARY, dataMemberAttr.DbSize, IsNullOrNoNull(dataMemberAttr, NOT_NULL));
											}
										}

										DbCommands[strTableName + "_" + ColName] = DbCommand;

										break;
									}
								#endregion
								// For any other DBMS no command is created, so missing columns are
								// simply not added.
								default:
									/// do nothing
									break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns NOT NULL for a primary key or a non-nullable attribute, and NULL for a nullable
		/// one. Since the attribute is non-null at every call in this class, _DefaultType is
		/// returned only when dbAttr is null. For example, IsPrimaryKey true with IsNullable true
		/// gives NOT NULL.
		/// </summary>
		private String IsNullOrNoNull(DataMemberAttribute dbAttr, String _DefaultType = NULL)
		{
			String ret = _DefaultType;
			if (dbAttr != null)
			{
				if (dbAttr.IsPrimaryKey)
				{
					ret = NOT_NULL;
				}
				else if (!dbAttr.IsNullable)
				{
					ret = NOT_NULL;
				}
				else if (dbAttr.IsNullable)
				{
					ret = NULL;
				}
			}
			return ret;
		}

		/// <summary>
		/// column schema of table
		/// </summary>
		/// <param name="_TableName"></param>
		/// <returns></returns>
		private DataTable GetTableSchema(String _TableName)
		{
			// Returns null for a blank name, without touching the database.
			DataTable TableSchema = null;
			if (!String.IsNullOrWhiteSpace(_TableName))
			{
				using (System.Data.Common.DbCommand DbCommand = this.DbConnection.CreateCommand())
				{
					// WHERE 1=0 selects no rows. Together with the SchemaOnly reader flag, this
					// exposes the table's column metadata without reading any data.
					DbCommand.CommandText = "SELECT * FROM " + _TableName + " WHERE 1=0";
					this.DbConnection.Open();
					using (DbDataReader DbDataReader = DbCommand.ExecuteReader(CommandBehavior.SchemaOnly))
					{
						// GetSchemaTable returns one row per result column. The ColumnName field
						// of each row is what IsColumnExist, UpdateTable and DropAndCreateDbSchema
						// read.
						TableSchema = DbDataReader.GetSchemaTable();
					}
					this.DbConnection.Close();
				}
			}
			return TableSchema;
		}

		/// <summary>
		/// Only the reference is cleared. The connection itself is neither closed nor disposed
		/// here, so its owner remains responsible for it.
		/// </summary>
		public void Dispose()
		{
			DbConnection = null;
		}
	}
}
