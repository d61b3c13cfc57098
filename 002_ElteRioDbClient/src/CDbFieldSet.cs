#region Import namespaces.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.Text;
#endregion

namespace ElteRio.DbClient {

    /// <summary>
    /// Encapsulates the database fields collection of a mapped table inside a dicationary. Which can be bound to
    /// a windows forms or web forms display control.  It provides different methods for common database operations 
    /// such as retrieving SELECT statement as CDbQuery type.  Encapsulated CDbQuery provides various methods to 
    /// retrieve DbCommand type for retrieving or updating data in a database.
    /// </summary>
    [Serializable()]
    public class CDbFieldSet : Dictionary<String, CDbField>, IDisposable {

        #region Member variables.  You can access the member variable if needed. Access through appropriate properties only 
        //                           as earlier mentioned.
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected List<CDbField> m_FieldList =  new List<CDbField>();
        /// <summary>
        /// Defaults to Select, for which GetQuery returns null; set Insert, Update or Delete before
        /// calling it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected enDbCommandType m_ACTION = enDbCommandType.Select;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected String m_TABLENAME = "";
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected List<String> m_PRIMARYKEYS =  new List<String>();
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected List<String> m_COLUMNS = new List<String>();
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected String m_FIRSTCOLUMNNAME = "";
        #endregion member variables.

        #region Public static members.
        /// <summary>
        /// Shared by every instance and writable. Both SelectSingleOrFirst methods put it in front
        /// of the select text, so changing it changes all of them.
        /// </summary>
        public static string TOP_ROWS_COUNT = "TOP 1 ";
        #endregion Public static members.

        /// <summary>
        /// <b>Property.</b> represents type of SQL action for the current data row.
        /// </summary>
        public virtual enDbCommandType ACTION { 
        
            get {
                return this.m_ACTION;
            }

            set {
                this.m_ACTION = value;
            }
        }

        /// <summary>
        /// <b>Property.</b> represetns source table name to which the fields are mapped to.
        /// </summary>
        public virtual String TABLENAME { 
        
            get {
                return this.m_TABLENAME;
            }

            set {
                this.m_TABLENAME = value;
            }
        }

        /// <summary>
        /// Positional access follows the ordered list, which is insertion order with re-added
        /// fields moved last, not dictionary order. The setter replaces the list entry only and
        /// leaves the keyed entry as it was.
        /// </summary>
        public CDbField this[int Index] {
            get {
                return this.m_FieldList[Index]; 
            }
            set {
                this.m_FieldList[Index] = value;
            }
        }

        /// <summary>
        /// <b>Property.</b> represents assigned primarykey column name of the table.
        /// </summary>
        public virtual List<String> PRIMARYKEYS {
            
            get {
                return this.m_PRIMARYKEYS;
            }

            // The Single methods accept a null list. GetUpdateQuery and GetDeleteQuery enumerate
            // it without a check, so it must be non-null when they are called.
            set {
                this.m_PRIMARYKEYS = value;
            }
        }

        /// <summary>
        /// <b>Property.</b> Returns all the names of the table's columns.
        /// </summary>
        public virtual List<String> COLUMNS {
            
            get { 

                // Each read clears the list returned by the previous read and builds a new one
                // from the dictionary keys, so a caller still holding an earlier result finds it
                // emptied. A list given to the setter is replaced on the next read.
                if (this.m_COLUMNS != null) {
                    this.m_COLUMNS.Clear();
                    this.m_COLUMNS = null;
                }

                this.m_COLUMNS = new List<String>(this.Keys);
                return this.m_COLUMNS;
            }

            set {
                this.m_COLUMNS = value;
            }
        }

        /// <summary>
        /// <b>Property.</b> Represents name of the DB Fields first column name.
        /// </summary>
        public virtual String FIRSTCOLUMNNAME {

            get {
                return this.m_FIRSTCOLUMNNAME;
            }
            set {
                this.m_FIRSTCOLUMNNAME = value;
            }
        }

        /// <summary>
        /// <b>Constructor.</b> Constructor for chid calls. 
        /// </summary>
        public CDbFieldSet() {}

        /// <summary>
        /// <b>Constructor.</b> Constructor.
        /// </summary>
        /// <param name="RowAction">Initial action type of the current row.</param>
        public CDbFieldSet(enDbCommandType RowAction) {

            this.m_ACTION = RowAction;
        }

        /// <summary>
        /// <b>Constructor.</b> Constructor.
        /// </summary>
        /// <param name="TableName">Source table name to which the database fields are mapped to.</param>
        public CDbFieldSet(String TableName) {
            this.m_TABLENAME = TableName;
        }

        /// <summary>
        /// <b>Constructor.</b> Constructor.
        /// </summary>
        /// <param name="TableName">Source table name to which the database fields are mapped to.</param>
        /// <param name="dataRow">Initialized datarow.</param>
        public CDbFieldSet(String TableName, DataRow dataRow) {

            this.m_TABLENAME = TableName;
            this.LoadFieldSet(dataRow);

        }

        /// <summary>
        /// <b>Constructor.</b> Constructor.
        /// </summary>
        /// <param name="TableName">Source table name to which the database fields are mapped to.</param>
        /// <param name="dataReader">Initialized IDataReader.</param>
        public CDbFieldSet(String TableName, IDataReader dataReader) {

            this.m_TABLENAME = TableName;
            this.LoadFieldSet(dataReader);
        }

        /// <summary>
        /// <b>Method.</b> Textual outputs of the fields.
        /// </summary>
        public override string ToString() {
            
            StringBuilder jsonString = new StringBuilder();

            foreach (String Key in this.Keys) {
                // One line per field in dictionary key order, from each field's own ToString.
                jsonString.AppendLine(this[Key].ToString());
            }

            return jsonString.ToString();
        }
       
        /// <summary>
        /// <b>Method.</b> Finally returns CDbQuery.
        /// </summary>
        /// <returns>Instance of CDbQuery.</returns>
        public virtual CDbQuery GetQuery() {
        
            CDbQuery dbQuery = null;

            // Only Insert, Update and Delete build a query. Select, the default action, and any
            // other value fall through and return null.
            if (this.ACTION == enDbCommandType.Insert)        
                dbQuery = this.GetInsertQuery();
            else if (this.ACTION == enDbCommandType.Update)   
                dbQuery = this.GetUpdateQuery();
            else if (this.ACTION == enDbCommandType.Delete)   
                dbQuery = this.GetDeleteQuery();
            
            return dbQuery;
        }

        /// <summary>
        /// <b>Method.</b> Builds and returns  INSERT type of CDbQuery instance for all the fields.
        /// </summary>
        /// <returns></returns>
        public virtual CDbQuery GetInsertQuery() {
            return GetInsertQuery(null);
        }

        /// <summary>
        /// <b>Method.</b> Optionally builds and returns INSERT type of CDbQuery instance for selected (exclude mentioned by _ExcludeColumns parameter)
        ///                fields.
        /// </summary>
        /// <param name="_ExcludeColumns">List of columns to exclude when performing INSERT statement if needed.</param>
        /// <returns>Instance of CDbQuery type.</returns>
        public virtual CDbQuery GetInsertQuery(string[] _ExcludeColumns) {

            // Initialize CDbQuery type instance with INSERT type.
            CDbQuery dbQuery = new CDbQuery() {
                ACTION = enDbCommandType.Insert,
                INTOTABLE = this.TABLENAME
            };

            if (_ExcludeColumns == null || _ExcludeColumns.Length == 0) {

                foreach (CDbField DbField in this.Values) {

                    // WE WILL NOT INCLUDE IDENTITY FIELDS AS WE DONT UPDATE, INSERT IDENTITY FIELDS.
                    if (!DbField.PROPERTIES.ContainsKey(CDbField.AUTONUMBER)) {

                        dbQuery.SQLCOLUMNS.Add(DbField);
                    }
                }
            } else {

                // A field is left out when any exclude entry contains its FQCN4INSERT text, so an
                // entry longer than that text still matches. The comparison is case-sensitive.
                foreach (CDbField DbField in this.Values) {

                    // WE WILL NOT INCLUDE IDENTITY FIELDS AS WE DONT UPDATE, INSERT IDENTITY FIELDS.
                    if (Array.Find(_ExcludeColumns, delegate(string column) { return column.Contains(DbField.FQCN4INSERT); }) == null && 
                        !DbField.PROPERTIES.ContainsKey(CDbField.AUTONUMBER)) {

                        dbQuery.SQLCOLUMNS.Add(DbField);
                    }
                }
            }

            return dbQuery;
        }

        /// <summary>
        /// <b>Method.</b> Builds and returnd SELECT type of CDbQuery instance for all the fields of the table.
        /// </summary>
        /// <returns>CDbQuery type of instance</returns>
        public virtual CDbQuery GetSelectQuery() {

            // Takes every field, including AUTONUMBER ones that insert and update leave out.
            CDbQuery dbQuery = new CDbQuery() {
                ACTION = enDbCommandType.Select,
                FROM = this.TABLENAME,
                FIRSTCOLUMNNAME = this.FIRSTCOLUMNNAME
            };

            foreach (CDbField DbField in this.Values) {
                dbQuery.SQLCOLUMNS.Add(DbField);
            }

            return dbQuery;
        }

        /// <summary>
        /// <b>Method.</b> Optionally Builds and returns SELECT type of CDbQuery instance for selected (exclude mentioned by ExcludeColumns parameter)
        ///                fields.
        /// </summary>
        /// <param name="ExcludeColumns">List of columns to exclude from performing SELECT statement if needed.</param>
        /// <returns>Instance of CDbQuery type.</returns>
        public virtual CDbQuery GetSelectQuery(string[] ExcludeColumns) {

            CDbQuery dbQuery = null;

            if (ExcludeColumns == null || ExcludeColumns.Length == 0) {
                dbQuery = this.GetSelectQuery();
            } else {
                dbQuery = new CDbQuery() {
                    ACTION = enDbCommandType.Select,
                    FROM = this.TABLENAME,
                    FIRSTCOLUMNNAME = this.FIRSTCOLUMNNAME
                };

                foreach (CDbField DbField in this.Values) {
                    // Same containment rule as the insert exclude list, applied to FQCN4SELECT.
                    if (Array.Find(ExcludeColumns, delegate(string column) { return column.Contains(DbField.FQCN4SELECT); }) == null) {
                        dbQuery.SQLCOLUMNS.Add(DbField);
                    }
                }
            }

            return dbQuery;
        }

        /// <summary>
        /// <b>Method.</b> Optionally Builds and returns SELECT type of CDbQuery instance for selected (exclude mentioned by ExcludeColumns parameter)
        ///                fields.
        /// </summary>
        /// <param name="ExcludeColumns">List of columns to exclude from performing SELECT statement if needed.</param>
        /// <param name="AppendColumns">List of Columns to append at the end of the SELECT statement.</param>
        /// <returns>Instance of CDbQuery type.</returns>
        public virtual CDbQuery GetSelectQuery(String[] ExcludeColumns, CDbField[] AppendColumns) {
            
            CDbQuery dbQuery = null;

            if (ExcludeColumns == null || ExcludeColumns.Length == 0) {
                dbQuery = this.GetSelectQuery();
            } else {
                dbQuery = this.GetSelectQuery(ExcludeColumns);
            }

            // Appended fields are added after the ones left by the exclude list.
            if (AppendColumns != null && AppendColumns.Length > 0) {
                dbQuery.SQLCOLUMNS.Add(AppendColumns);
            }

            return dbQuery;
        }

        /// <summary>
        /// <b>Method.</b> Builds and returns CDbQuery instance of SELECT type with filtered by given 
        ///                column name and value. The returned query will only display filtered result.
        /// </summary>
        /// <param name="FilterColumnName">Column Name to perform filtering operation.</param>
        /// <param name="FilterValue">Value to look for.</param>
        /// <returns>CDbQuery type of instance.</returns>
        public virtual CDbQuery GetSelectQuery(string FilterColumnName, object FilterValue) {

            CDbQuery dbQuery = this.GetSelectQuery();

            // A null, empty or unknown filter column returns the plain select with no WHERE
            // clause.
            if (!string.IsNullOrEmpty(FilterColumnName) && dbQuery.SQLCOLUMNS.ContainsKey(FilterColumnName)) {

                CDbField DbField = dbQuery.SQLCOLUMNS[FilterColumnName];

                // Text types filter with Like and bit and numeric types with EqualTo. Types not
                // listed here add no clause.
                switch (DbField.DBDATATYPE) {

                    case enDbDataType.Char:
                    case enDbDataType.NChar:
                    case enDbDataType.VarChar:
                    case enDbDataType.NVarChar:
                    case enDbDataType.Text:
                    case enDbDataType.NText:
                        dbQuery.AddWhereClause(new CDbWhereClause(null, dbQuery.SQLCOLUMNS[FilterColumnName].FQCN4WHERE, enDbFilterOperator.Like, DbField.DBDATATYPE, FilterValue));
                        break;
                    case enDbDataType.Bit:
                    case enDbDataType.TinyInt:
                    case enDbDataType.SmallInt:
                    case enDbDataType.Int:
                    case enDbDataType.Float:
                    case enDbDataType.Decimal:
                    case enDbDataType.Money:
                        dbQuery.AddWhereClause(new CDbWhereClause(null, dbQuery.SQLCOLUMNS[FilterColumnName].FQCN4WHERE, enDbFilterOperator.EqualTo, DbField.DBDATATYPE, FilterValue));
                        break;
                    case enDbDataType.Date:
                    case enDbDataType.DateTime:
                    case enDbDataType.DateTime2:
                    case enDbDataType.Time:

                        // DateTime FILTER TAKES EITHER THE ARRAY.
                        if (FilterValue != null && FilterValue.GetType().IsArray && FilterValue is DateTime[]) {
                           DateTime[] dtValues = (DateTime[])FilterValue;

                            if (dtValues.Length == 2) {
                                dbQuery.AddWhereClause(new CDbWhereClause(null, dbQuery.SQLCOLUMNS[FilterColumnName].FQCN4WHERE, enDbFilterOperator.Between, DbField.DBDATATYPE, new object[] { dtValues[0], dtValues[1] }));
                            }
                        } else if (FilterValue != null && FilterValue is DateTime) {
                            dbQuery.AddWhereClause(new CDbWhereClause(null, dbQuery.SQLCOLUMNS[FilterColumnName].FQCN4WHERE, enDbFilterOperator.Between, DbField.DBDATATYPE, new object[] { (DateTime)FilterValue, (DateTime)FilterValue }));
                        }

                        break;
                    case enDbDataType.Expression:
                        // Filters on ALIASNAME, falling back to COLUMNNAME, instead of FQCN4WHERE,
                        // and always compares as NVarChar with Like.
                        dbQuery.AddWhereClause(new CDbWhereClause(
                                null,
                                (!string.IsNullOrEmpty(dbQuery.SQLCOLUMNS[FilterColumnName].ALIASNAME)? dbQuery.SQLCOLUMNS[FilterColumnName].ALIASNAME : dbQuery.SQLCOLUMNS[FilterColumnName].COLUMNNAME),
                                enDbFilterOperator.Like,
                                enDbDataType.NVarChar,
                                FilterValue
                            )
                        );
                        break;

                    default : 
                        break;
                }
            }

            return dbQuery;
        }

        /// <summary>
        /// <b>Method.</b> Builds and returnd SELECT type of CDbQuery instance for all the fields of the table.
        /// </summary>
        /// <param name="IncludeColumns">Instance of CDbFieldSet containing re-defined fields type and value which will be used to build CDbQuery SQLCOLUMNS</param>
        /// <returns>CDbQuery type of instance</returns>
        public virtual CDbQuery GetSelectSpecificColumnsQuery(CDbFieldSet IncludeColumns) {

            CDbQuery dbQuery = new CDbQuery() {
                ACTION = enDbCommandType.Select,
                FROM = this.TABLENAME,
                FIRSTCOLUMNNAME = this.FIRSTCOLUMNNAME
            };

            // A null or empty IncludeColumns adds no columns here.
            if (IncludeColumns != null && IncludeColumns.Count > 0) {
                dbQuery.SQLCOLUMNS.Clear();
                dbQuery.SQLCOLUMNS.Add(IncludeColumns);
            }

            return dbQuery;
        }

        /// <summary>
        /// <b>Method.</b> Optionally builds and returns query of SELECT operationn with only selected column list as mentioned
        ///                by IncludeColumns parameter.
        /// </summary>
        /// <param name="IncludeColumns">Array containing column names to be used with the generated SELECT query.</param>
        /// <returns>Instance of CDbQuery type.</returns>
        public virtual CDbQuery GetSelectSpecificColumnsQuery(string[] IncludeColumns) {

            CDbQuery dbQuery = new CDbQuery() {
                ACTION = enDbCommandType.Select,
                FROM = this.TABLENAME,
                FIRSTCOLUMNNAME = this.FIRSTCOLUMNNAME
            };

            if (IncludeColumns != null && IncludeColumns.Length > 0) {

                dbQuery.SQLCOLUMNS.Clear();

                foreach (CDbField DbField in this.Values) {
                    // An entry matches when it contains the field's COLUMNNAME, not its dictionary
                    // key, so an aliased field is picked by its column name. Fields keep
                    // dictionary order, not the order of IncludeColumns.
                    if (Array.Find(IncludeColumns, delegate(string column) { return column.Contains(DbField.COLUMNNAME); }) != null) {
                        dbQuery.SQLCOLUMNS.Add(DbField);
                    }
                }
            }

            return dbQuery;

        }

        /// <summary>
        /// <b>Method.</b> Optionally builds and returns query of SELECT operationn with only selected column list as mentioned
        ///                by IncludeColumns parameter.
        /// </summary>
        /// <param name="IncludeColumns">Array containing column names to be used with the generated SELECT query.</param>
        /// <param name="AppendColumns">List of Columns to append at the end of the SELECT statement.</param>
        /// <returns>Instance of CDbQuery type.</returns>
        public virtual CDbQuery GetSelectSpecificColumnsQuery(String[] IncludeColumns, CDbField[] AppendColumns) {

            CDbQuery dbQuery = new CDbQuery() {
                ACTION = enDbCommandType.Select,
                FROM = this.TABLENAME,
                FIRSTCOLUMNNAME = this.FIRSTCOLUMNNAME
            };

            // When IncludeColumns is given, AppendColumns is not used; appended fields only go
            // into a query built without an include list.
            if (IncludeColumns != null && IncludeColumns.Length > 0) {
                dbQuery = this.GetSelectSpecificColumnsQuery(IncludeColumns);
            } else if (AppendColumns != null && AppendColumns.Length > 0) {
                dbQuery.SQLCOLUMNS.Add(AppendColumns);
            }

            return dbQuery;
        }

        /// <summary>
        /// <b>Method.</b> Builds and returns query for counting number of rows in the source table.
        /// </summary>
        /// <returns>Instance of CDbQuery returning count for rows in the current source table.</returns>
        public virtual CDbQuery GetRowsCountQuery() {

            CDbQuery dbQuery = new CDbQuery() {
                ACTION = enDbCommandType.Select,
                SQLTEXT = "COUNT(*)",
                FROM = this.TABLENAME
            };

            return dbQuery;
        }

        /// <summary>
        /// <b>Method.</b> Builds and returns query for the maximum value of a column in the source table.
        /// </summary>
        /// <returns>Instance of CDbQuery returning max value for the identifier column.</returns>
        public virtual CDbQuery GetMaxValueQuery(string _ColumnName) {

            // For "Id" the text is "MAX(Id)".
            CDbQuery dbQuery = new CDbQuery() {
                ACTION = enDbCommandType.Select,
                SQLTEXT = "MAX(" + _ColumnName + ")",
                FROM = this.TABLENAME
            };

            return dbQuery;
        }

        /// <summary>
        /// <b>Method.</b> Builds and returns query for the sum of a column in the source table.
        /// </summary>
        /// <returns>Instance of CDbQuery returning sum for the identifier column.</returns>
        public virtual CDbQuery GetSumQuery(string _ColumnName, string _ColumnAliasName = "") {

            // For ("Amount", "Total") the text is "SUM(Amount) AS Total". A null or empty alias
            // leaves off the AS part.
            CDbQuery dbQuery = new CDbQuery() {
                ACTION = enDbCommandType.Select,
                SQLTEXT = "SUM(" + _ColumnName + ")" + (string.IsNullOrEmpty(_ColumnAliasName)? "" : " AS " + _ColumnAliasName),
                FROM = this.TABLENAME
            };

            return dbQuery;
        }

        /// <summary>
        /// <b>Method.</b> Builds and returns UPDATE type of CDbQuery instance for all the
        ///                fields.
        /// </summary>
        /// <returns>Instance of CDbQuery type.</returns>
        public virtual CDbQuery GetUpdateQuery() {
        
            CDbQuery dbQuery = new CDbQuery() {
                ACTION = enDbCommandType.Update,
                TABLE = this.TABLENAME
            };

            // Primary key fields are not skipped here, so they appear among the updated columns as
            // well as in the WHERE clause.
            foreach (CDbField DbField in this.Values) {
                // WE WILL NOT INCLUDE IDENTITY FIELDS AS WE DONT UPDATE, INSERT IDENTITY FIELDS.
                if (!DbField.PROPERTIES.ContainsKey(CDbField.AUTONUMBER))
                    dbQuery.SQLCOLUMNS.Add(DbField);
            }

            // Adds one EqualTo clause per primary key, using the value currently in VALUEASOBJECT.
            // Every name in PRIMARYKEYS must be a key of this set, or the indexer throws
            // KeyNotFoundException.
            foreach (String _primaryKey in this.PRIMARYKEYS) {
                CDbWhereClause dbWhereClause = new CDbWhereClause(this.TABLENAME,
                                                                    _primaryKey,
                                                                    enDbFilterOperator.EqualTo,
                                                                    this[_primaryKey].DBDATATYPE,
                                                                    this[_primaryKey].VALUEASOBJECT);

                dbQuery.AddWhereClause(dbWhereClause);
            }
        
            return dbQuery;
        }

        /// <summary>
        /// <b>Method.</b> Optionally builds and returns UPDATE type of CDbQuery instance for selected (exclude mentioned by _ExcludeColumns parameter)
        ///                fields.
        /// </summary>
        /// <param name="_ExcludeColumns">List of columns to exclude when performing UPDATE statement if needed.</param>
        /// <param name="_IncludeColumns">List of columns to include when performing UPDATE statement if needed.</param>
        /// <returns>Instance of CDbQuery type.</returns>
        public virtual CDbQuery GetUpdateQuery(String[] _ExcludeColumns, String[] _IncludeColumns = null) {

            // Initialize CDbQuery type instance with UPDATE type.
            CDbQuery dbQuery = new CDbQuery() {
                ACTION = enDbCommandType.Update,
                TABLE = this.TABLENAME
            };

            // A non-empty include list takes precedence and _ExcludeColumns is then ignored. The
            // test runs the other way from the exclude list: the field's FQCN4UPDATE must contain
            // the entry. A field matched by several entries is passed to SQLCOLUMNS.Add once per
            // entry, in include-list order.
            if (_IncludeColumns != null && _IncludeColumns.Length > 0) {

                for (int i = 0; i < _IncludeColumns.Length; i++) {
                    
                    foreach (CDbField DbField in this.Values) {

                        // WE WILL NOT INCLUDE IDENTITY FIELDS AS WE DONT UPDATE, INSERT IDENTITY FIELDS.
                        if (DbField.FQCN4UPDATE.Contains(_IncludeColumns[i]) && !DbField.PROPERTIES.ContainsKey(CDbField.AUTONUMBER)) {
                            dbQuery.SQLCOLUMNS.Add(DbField);
                        }
                    }
                }

            } else if (_ExcludeColumns == null || _ExcludeColumns.Length == 0) {

                foreach (CDbField DbField in this.Values) {

                    // WE WILL NOT INCLUDE IDENTITY FIELDS AS WE DONT UPDATE, INSERT IDENTITY FIELDS.
                    if (!DbField.PROPERTIES.ContainsKey(CDbField.AUTONUMBER)) {
                        dbQuery.SQLCOLUMNS.Add(DbField);
                    }
                }
            } else {

                // Same containment rule as the insert exclude list, applied to FQCN4UPDATE.
                foreach (CDbField DbField in this.Values) {

                    // WE WILL NOT INCLUDE IDENTITY FIELDS AS WE DONT UPDATE, INSERT IDENTITY FIELDS.
                    if (Array.Find(_ExcludeColumns, delegate(string column) { return column.Contains(DbField.FQCN4UPDATE); }) == null && 
                        !DbField.PROPERTIES.ContainsKey(CDbField.AUTONUMBER)) {

                        dbQuery.SQLCOLUMNS.Add(DbField);
                    }
                }
            }

            foreach (String _primaryKey in this.PRIMARYKEYS) {
                CDbWhereClause dbWhereClause = new CDbWhereClause(this.TABLENAME,
                                                                    _primaryKey,
                                                                    enDbFilterOperator.EqualTo,
                                                                    this[_primaryKey].DBDATATYPE,
                                                                    this[_primaryKey].VALUEASOBJECT);

                dbQuery.AddWhereClause(dbWhereClause);
            }

            return dbQuery;
        }

        /// <summary>
        /// <b>Method.</b> builds and returns DELETE type of CDbQuery instance for all the fields.
        /// </summary>
        /// <returns>DELETE type of instance.</returns>
        public virtual CDbQuery GetDeleteQuery() {
            
            CDbQuery dbQuery = new CDbQuery() {
                ACTION = enDbCommandType.Delete,
                FROM = this.TABLENAME,
            };

            // Adds one EqualTo clause per primary key from its current value. Each name must be a
            // key of this set, or the indexer throws KeyNotFoundException.
            foreach (String _primaryKey in this.PRIMARYKEYS) {
                CDbWhereClause dbWhereClause = new CDbWhereClause(this.TABLENAME,
                                                                    _primaryKey,
                                                                    enDbFilterOperator.EqualTo,
                                                                    this[_primaryKey].DBDATATYPE,
                                                                    this[_primaryKey].VALUEASOBJECT);

                dbQuery.AddWhereClause(dbWhereClause);
            }

            return dbQuery;
        }

        /// <summary>
        /// <b>Method.</b> builds and returns DELETE type of CDbQuery instance for selected columns. 
        /// </summary>
        /// <param name="_WhereClauseColumns">List of column names to be used as the where clause.</param>
        /// <returns>CDbQuery instance.</returns>
        public virtual CDbQuery GetDeleteQuery(string[] _WhereClauseColumns) {

            CDbQuery dbQuery = null;

            // Returns null, not a query, when no where columns are given.
            if (_WhereClauseColumns != null && _WhereClauseColumns.Length > 0) {

                dbQuery = new CDbQuery() {
                    ACTION = enDbCommandType.Delete,
                    FROM = this.TABLENAME,
                };

                for (int i = 0; i < _WhereClauseColumns.Length; i++) {

                    // Names are checked against the dictionary keys, which are aliases for aliased
                    // fields. COLUMNS rebuilds its list on each pass. An unknown name throws with
                    // the message WHERE_CLAUSE_PARAMETER_INCORRECT, and the partly built query is
                    // discarded.
                    if (this.COLUMNS.Contains(_WhereClauseColumns[i])) {

                        CDbWhereClause dbWhereClause = new CDbWhereClause(this.TABLENAME,
                                                                            _WhereClauseColumns[i],
                                                                            enDbFilterOperator.EqualTo,
                                                                            this[_WhereClauseColumns[i]].DBDATATYPE,
                                                                            this[_WhereClauseColumns[i]].VALUEASOBJECT);

                        dbQuery.AddWhereClause(dbWhereClause);

                    } else {
                        throw new Exception("WHERE_CLAUSE_PARAMETER_INCORRECT");
                    }
                }
            }

            return dbQuery;
        }

        /// <summary>
        /// <b>Method.</b> builds and returns SELECT type of CDbCommand instance for all the fields.
        /// If _WhereClauseColumnName and _Value provided performs filtering.
        /// </summary>
        /// <param name="_WhereClauseColumnName">Column name as it appear in the original table.  If supplied it will perform 
        ///                                                                                       filtering before returning result.</param>
        /// <param name="_Value">Value for the previously supplied _WhereClauseColumnName.  This value would be used to filter 
        ///                                                                                the result.</param>
        /// <returns>DbCommand type of instance.</returns>
        public CDbCommand SelectMultipleOrAll(String _WhereClauseColumnName, Object _Value) {
            // COLUMNS holds the dictionary keys, so every field is selected.
            return this.SelectMultipleOrAll(this.COLUMNS.ToArray(), _WhereClauseColumnName, _Value);
        }

        /// <summary>
        /// <b>Method.</b> builds and returns SELECT type of CDbCommand instance for selected columns.
        /// If _WhereClauseColumnName and _Value provided performs filtering.
        /// </summary>
        /// <param name="_SelectColumns">Array of columns to query.</param>
        /// <param name="_WhereClauseColumnName">Column name as it appear in the original table.  If supplied it will perform 
        ///                                                                                       filtering before returning result.</param>
        /// <param name="_Value">Value for the previously supplied _WhereClauseColumnName.  This value would be used to filter 
        ///                                                                                the result.</param>
        /// <returns>DbCommand type of instance.</returns>
        public CDbCommand SelectMultipleOrAll(String[] _SelectColumns, String _WhereClauseColumnName, Object _Value) {

            CDbCommand dbCommand = null;

            CDbFieldSet SelectFieldCollection = new CDbFieldSet();

            // Every name must be a dictionary key, or COLUMN_NOT_FOUND is thrown before any query
            // is built. Fields are re-keyed through Add, so a name listed twice is selected once.
            if (_SelectColumns != null && _SelectColumns.Length > 0) {

                foreach (String selectColumn in _SelectColumns) {

                    if (!this.ContainsKey(selectColumn)) {
                        throw new Exception("COLUMN_NOT_FOUND");
                    }

                    SelectFieldCollection.Add(this[selectColumn]);
                }

            } else {

                foreach (String key in this.Keys) {
                    SelectFieldCollection.Add(this[key]);
                }
            }

            // GetCommand must run inside this using block, before the query is disposed.
            using (CDbQuery dbQuery = this.GetSelectSpecificColumnsQuery(SelectFieldCollection)) {

                dbQuery.FIRSTCOLUMNNAME = this.TABLENAME;

                // A where column that is not a key is ignored, and the command then has no filter.
                // A null value becomes IsNull, because an equality test against NULL matches no
                // rows in SQL.
                if (_WhereClauseColumnName != null && _WhereClauseColumnName.Length > 0 && this.ContainsKey(_WhereClauseColumnName)) {

                    if (_Value == null) {

                        dbQuery.AddWhereClause(
                            new CDbWhereClause(
                                this.TABLENAME,
                                this[_WhereClauseColumnName].COLUMNNAME,
                                enDbFilterOperator.IsNull,
                                this[_WhereClauseColumnName].DBDATATYPE,
                                _Value
                            )
                        );

                    } else {
                        dbQuery.AddWhereClause(
                            new CDbWhereClause(
                                this.TABLENAME,
                                this[_WhereClauseColumnName].COLUMNNAME,
                                enDbFilterOperator.EqualTo,
                                this[_WhereClauseColumnName].DBDATATYPE,
                                _Value
                            )
                        );
                    }
                }

                dbCommand = dbQuery.GetCommand();
            }

            SelectFieldCollection.Dispose();
            SelectFieldCollection = null;

            return dbCommand;
        }

        /// <summary>
        /// <b>Method.</b> builds and returns SELECT type of CDbCommand instance for all the fields.
        /// If _WhereClauseColumnsAndValues provided performs filtering against multiple columns of fields.
        /// </summary>
        /// <param name="_WhereClauseColumnsAndValues">Key value pairs containing Column name and value to use for query filtering.</param>
        /// <returns>DbCommand type of instance.</returns>
        public CDbCommand SelectMultipleOrAll(Dictionary<String, Object> _WhereClauseColumnsAndValues) {
            return this.SelectMultipleOrAll(this.COLUMNS.ToArray(), _WhereClauseColumnsAndValues);
        }

        /// <summary>
        /// <b>Method.</b> builds and returns SELECT type of CDbCommand instance for all the fields.
        /// If _WhereClauseColumnsAndValues provided performs filtering against multiple columns of fields.
        /// </summary>
        /// <param name="_SelectColumns">Array of column names to perform SELECT operation on.</param>
        /// <param name="_WhereClauseColumnsAndValues">Key value pairs containing Column name and value to use for query filtering.</param>
        /// <returns>DbCommand type of instance.</returns>
        public CDbCommand SelectMultipleOrAll(String[] _SelectColumns, Dictionary<String, Object> _WhereClauseColumnsAndValues) {

            CDbCommand dbCommand = null;

            CDbFieldSet SelectFieldCollection = new CDbFieldSet();

            if (_SelectColumns != null && _SelectColumns.Length > 0) {

                // Every name must be a dictionary key, or COLUMN_NOT_FOUND is thrown before any
                // query is built.
                foreach (String selectColumn in _SelectColumns) {

                    if (!this.ContainsKey(selectColumn)) {
                        throw new Exception("COLUMN_NOT_FOUND");
                    }

                    SelectFieldCollection.Add(this[selectColumn]);
                }
            } else {

                foreach (String columnName in this.Keys) {
                    SelectFieldCollection.Add(this[columnName]);
                }
            }

            using (CDbQuery dbQuery = this.GetSelectSpecificColumnsQuery(SelectFieldCollection)) {

                dbQuery.FIRSTCOLUMNNAME = this.TABLENAME;

                if (_WhereClauseColumnsAndValues != null && _WhereClauseColumnsAndValues.Count > 0) {

                    foreach (String columnName in _WhereClauseColumnsAndValues.Keys) {

                        // Keys not in this set are skipped without error, and a null value becomes
                        // IsNull instead of EqualTo.
                        if (this.ContainsKey(columnName)) {

                            CDbField DbColumn = this[columnName];

                            if (_WhereClauseColumnsAndValues[columnName] == null) {
                                dbQuery.AddWhereClause(new CDbWhereClause(this.TABLENAME,
                                                                            DbColumn.COLUMNNAME,
                                                                            enDbFilterOperator.IsNull,
                                                                            DbColumn.DBDATATYPE,
                                                                            null)
                                    );
                            } else {
                                dbQuery.AddWhereClause(new CDbWhereClause(this.TABLENAME,
                                                                            DbColumn.COLUMNNAME,
                                                                            enDbFilterOperator.EqualTo,
                                                                            DbColumn.DBDATATYPE,
                                                                            _WhereClauseColumnsAndValues[columnName])
                                    );
                            }
                        }
                    }
                }

                dbCommand = dbQuery.GetCommand();
            }

            return dbCommand;
        }

        /// <summary>
        /// <b>Method.</b> builds and returns SELECT type of CDbCommand instance for all the fields.
        /// If _WhereClauseColumnName and _Value provided performs filtering.
        /// </summary>
        /// <remarks> It will limit any possible recordsets to 1 using the <TOP 1> keywords.  It is useful to queries that might
        ///           return multiple results (which it may find the selected table querying against one column value) but you 
        ///           are expecting only one result.</remarks>
        /// <param name="_WhereClauseColumnName">Column name as it appear in the original table.  If supplied it will perform 
        ///                                                                                       filtering before returning result.</param>
        /// <param name="_Value">Value for the previously supplied _WhereClauseColumnName.  This value would be used to filter 
        ///                                                                                the result.</param>
        /// <returns>DbCommand type of instance.</returns>
        public CDbCommand SelectSingleOrFirst(String _WhereClauseColumnName, Object _Value) {

            CDbCommand dbCommand = null;

            // Returns null when the column is not a key. A null column name makes ContainsKey
            // throw ArgumentNullException.
            if (this.ContainsKey(_WhereClauseColumnName)) {

                CDbField DbColumn = this[_WhereClauseColumnName];

                using (CDbQuery dbQuery = this.GetSelectQuery()) {

                    // The prefix limits the result to the first matching row.
                    dbQuery.PREFIXACTIONSQL = TOP_ROWS_COUNT;
                    dbQuery.SQLTEXT = dbQuery.SQLTEXT;
                    dbQuery.FIRSTCOLUMNNAME = this.TABLENAME;

                        if (_Value == null) {

                            dbQuery.AddWhereClause(
                                new CDbWhereClause(
                                    this.TABLENAME,
                                    DbColumn.COLUMNNAME,
                                    enDbFilterOperator.IsNull,
                                    DbColumn.DBDATATYPE,
                                    _Value
                                )
                            );
                        } else {

                            dbQuery.AddWhereClause(
                                new CDbWhereClause(
                                    this.TABLENAME,
                                    DbColumn.COLUMNNAME,
                                    enDbFilterOperator.EqualTo,
                                    DbColumn.DBDATATYPE,
                                    _Value
                                )
                            );
                        }

                    dbCommand = dbQuery.GetCommand();
                }
            }
            return dbCommand;
        }

        /// <summary>
        /// <b>Method.</b> builds and returns SELECT type of CDbCommand instance for all the fields.
        /// If _WhereClauseColumnsAndValues provided performs filtering against multiple columns of fields.
        /// </summary>
        /// <remarks> It will limit any possible recordsets to 1 using the <TOP 1> keywords.  It is useful to queries that might
        ///           return multiple results (which it may find the selected table querying against multiple column values) but you 
        ///           are expecting only one result.</remarks>
        /// <param name="_WhereClauseColumnsAndValues">Key value pairs containing Column name and value to use for query filtering.</param>
        /// <returns>DbCommand type of instance.</returns>
        public CDbCommand SelectSingleOrFirst(Dictionary<String, Object> _WhereClauseColumnsAndValues) {

            CDbCommand dbCommand = null;

            // Returns null for a null or empty dictionary. Keys not in this set are skipped, and
            // null values become IsNull.
            if (_WhereClauseColumnsAndValues != null && _WhereClauseColumnsAndValues.Count > 0) {

                using (CDbQuery dbQuery = this.GetSelectQuery()) {

                    foreach (String columnName in _WhereClauseColumnsAndValues.Keys) {

                        if (this.ContainsKey(columnName)) {

                            CDbField DbColumn = this[columnName];

                            dbQuery.PREFIXACTIONSQL = TOP_ROWS_COUNT;
                            dbQuery.FIRSTCOLUMNNAME = this.TABLENAME;

                            if (_WhereClauseColumnsAndValues[columnName] == null) {
                                dbQuery.AddWhereClause(
                                    new CDbWhereClause(
                                        this.TABLENAME,
                                        DbColumn.COLUMNNAME,
                                        enDbFilterOperator.IsNull,
                                        DbColumn.DBDATATYPE,
                                        null
                                    )
                                );
                            } else {
                                dbQuery.AddWhereClause(
                                    new CDbWhereClause(
                                        this.TABLENAME,
                                        DbColumn.COLUMNNAME,
                                        enDbFilterOperator.EqualTo,
                                        DbColumn.DBDATATYPE,
                                        _WhereClauseColumnsAndValues[columnName]
                                    )
                                );
                            }
                        }
                    }

                    dbCommand = dbQuery.GetCommand();
                }
            }
            return dbCommand;
        }

        /// <summary>
        /// <b>Method.</b> Build and returns DELETE type of CDbCommand using primary key column values.
        ///
        /// If no primary key was mentioned when creating the source table, this method returns null.
        ///
        /// In case of table has multiple primary keys, specified WHERE clause will use all the supplied primary keys
        /// with column value to match when deleting target row/ record.
        /// </summary>
        /// <returns></returns>
        public CDbCommand DeleteSingle() {

            CDbCommand cmd = null;

            // CHECK FOR SUPPLIED PRIMARY KEYS.
            if (this.PRIMARYKEYS != null && this.PRIMARYKEYS.Count > 0) {

                using (CDbQuery dbQuery = this.GetDeleteQuery()) {
                    cmd = dbQuery.GetCommand();
                }
            }

            // Return to caller.
            return cmd;
        }

        /// <summary>
        /// <b>Method.</b> Update query using primary key columns value and their data items with their corresponding table columns
        /// </summary>
        public CDbCommand UpdateSingle() {

            CDbCommand cmd = null;

            // CHECK FOR SUPPLIED PRIMARY KEYS.
            if (this.PRIMARYKEYS != null && this.PRIMARYKEYS.Count > 0) {

                using (CDbQuery dbQuery = this.GetUpdateQuery()) {
                    cmd = dbQuery.GetCommand();
                }
            }

            // Return to caller.
            return cmd;
        }

        /// <summary>
        /// <b>Method.</b> Update query using primary key columns value and their data items with their corresponding table columns
        /// </summary>
        public CDbCommand UpdateSingle(String[] _ExcludeColumns) {

            CDbCommand cmd = null;

            // CHECK FOR SUPPLIED PRIMARY KEYS.
            if (this.PRIMARYKEYS != null && this.PRIMARYKEYS.Count > 0) {

                using (CDbQuery dbQuery = this.GetUpdateQuery(_ExcludeColumns)) {
                    cmd = dbQuery.GetCommand();
                }
            }

            // Return to caller.
            return cmd;
        }

        /// <summary>
        /// <b>Method.</b> Insert query using column names and their data items with their corresponding table columns
        /// </summary>
        public CDbCommand InsertSingle() {

            CDbCommand cmd = null;

            // CHECK FOR SUPPLIED PRIMARY KEYS.
            if (this.PRIMARYKEYS != null && this.PRIMARYKEYS.Count > 0) {

                using (CDbQuery dbQuery = this.GetInsertQuery()) {
                    cmd = dbQuery.GetCommand();
                }
            }

            // Return to caller.
            return cmd;
        }

        /// <summary>
        /// <b>Method.</b> Insert query using column names and their data items with their corresponding table columns
        /// </summary>
        public CDbCommand InsertSingle(String[] _ExcludeColumns) {

            CDbCommand cmd = null;

            // CHECK FOR SUPPLIED PRIMARY KEYS.
            if (this.PRIMARYKEYS != null && this.PRIMARYKEYS.Count > 0) {

                using (CDbQuery dbQuery = this.GetInsertQuery(_ExcludeColumns)) {
                    cmd = dbQuery.GetCommand();
                }
            }

            // Return to caller.
            return cmd;
        }

        /// <summary>
        /// <b>Method.</b> Save() insert query using column names and their data items with their corresponding table columns.
        /// </summary>
        public CDbCommand Save() {

            CDbCommand cmd = null;

            // Builds the INSERT whether or not primary keys are set.
            using (CDbQuery dbQuery = this.GetInsertQuery()) {
                cmd = dbQuery.GetCommand();
            }

            // Return to caller.
            return cmd;
        }

        /// <summary>
        /// <b>Method.</b> Update query using primary key columns value and their data items with their 
        ///                corresponding table columns
        /// </summary>
        public CDbCommand Update() {

            CDbCommand cmd = null;

            if (this.PRIMARYKEYS != null && this.PRIMARYKEYS.Count > 0)
            using (CDbQuery dbQuery = this.GetUpdateQuery()) {
                cmd = dbQuery.GetCommand();
            }

            // Return to caller.
            return cmd;
        }

        /// <summary>
        /// <b>Method.</b> Delete query using primary key columns value and their 
        ///                data items with their corresponding table columns
        /// </summary>
        public CDbCommand Delete() {

            CDbCommand cmd = null;

            if (this.PRIMARYKEYS != null && this.PRIMARYKEYS.Count > 0)
            using (CDbQuery dbQuery = this.GetDeleteQuery()) {
                cmd = dbQuery.GetCommand();
            }

            // Return to caller.
            return cmd;
        }

        /// <summary>
        /// <b>Method.</b> Loads fieldset based on DataRow instance's corresponding columns value to specific the fields of this fieldset.
        /// </summary>
        /// <param name="dataRow">Instance of DataRow.</param>
        public void LoadFieldSet(DataRow dataRow) {

            // A null row leaves every field unchanged. The column lookup ignores case, and fields
            // with no matching column keep their values. Database nulls arrive as DBNull.Value and
            // are stored as such in both COLUMNVALUE and VALUEASOBJECT.
            if (dataRow != null) {
                foreach (CDbField dbField in this.Values) {

                    if (dataRow.Table.Columns.Contains(dbField.COLUMNNAME)) {
                        dbField.VALUEASOBJECT = dbField.COLUMNVALUE = dataRow[dbField.COLUMNNAME];
                    }
                }
            }
        }

        /// <summary>
        /// <b>Method.</b> Loads fieldset based on IDataReader instance's corresponding columns value to specific the fields of this fieldset.
        /// </summary>
        /// <param name="dataReader">Instance of IDataReader.</param>
        public void LoadFieldSet(IDataReader dataReader) {

            // Reads the reader's current row, so Read must already have returned true. When
            // GetSchemaTable returns null, nothing is loaded.
            if (dataReader != null) {

                DataTable _SchemaTable = dataReader.GetSchemaTable();

                foreach (CDbField dbField in this.Values) {
                    if (_SchemaTable != null && HasSchemaColumn(_SchemaTable, dbField.COLUMNNAME)) {
                        dbField.VALUEASOBJECT = dbField.COLUMNVALUE = dataReader[dbField.COLUMNNAME];
                    }
                }
            }
        }

        /// <summary>
        /// Case-insensitive linear scan of the schema rows' ColumnName values, run once per field.
        /// </summary>
        private static bool HasSchemaColumn(DataTable schemaTable, String columnName) {

            foreach (DataRow schemaRow in schemaTable.Rows) {
                if (String.Equals(Convert.ToString(schemaRow["ColumnName"]), columnName, StringComparison.OrdinalIgnoreCase)) {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Keys the field by ALIASNAME when it is set, otherwise by COLUMNNAME, replacing any field
        /// already under that key. The ordered list drops the first entry whose NAME matches that
        /// key ignoring case and appends the new field, so a re-added field moves to the end.
        /// </summary>
        public void Add(CDbField Field) {

            if (Field != null) {

                if (string.IsNullOrEmpty(Field.ALIASNAME)) { 

                    this[Field.COLUMNNAME] = Field;

                    if (this.GetFieldIndex(Field.COLUMNNAME) > -1) {
                        this.m_FieldList.Remove(this.m_FieldList[this.GetFieldIndex(Field.COLUMNNAME)]);
                    }

                    m_FieldList.Add(Field);

                } else {

                    this[Field.ALIASNAME] = Field;

                    if (this.GetFieldIndex(Field.ALIASNAME) > -1) {
                        this.m_FieldList.Remove(this.m_FieldList[this.GetFieldIndex(Field.ALIASNAME)]);
                    }

                    m_FieldList.Add(Field);

                }

            }
        }

        public void Add(CDbFieldSet FieldSet) {

            if (FieldSet != null) {

                foreach (CDbField Field in FieldSet.Values) {

                    this.Add(Field);

                }

            }
        }

        public void Add(CDbField[] FieldArray) {

            if (FieldArray!=null && FieldArray.Length > 0) {

                foreach (CDbField Field in FieldArray) {

                    this.Add(Field);

                }

            }
        }

        /// <summary>
        /// Matches by COLUMNNAME only, in both the dictionary and the ordered list. Returns true
        /// only when a dictionary entry was removed; a list entry can still be dropped when the
        /// result is false.
        /// </summary>
        public bool Remove(CDbField Field) {

            bool blnContains = false;

            if (Field != null) {

                if (this.ContainsKey(Field.COLUMNNAME))
                    blnContains = base.Remove(Field.COLUMNNAME);

                if (this.GetFieldIndex(Field.COLUMNNAME) > -1) {
                    this.m_FieldList.Remove(this.m_FieldList[this.GetFieldIndex(Field.COLUMNNAME)]);
                }
            }

            return blnContains;
        }

        /// <summary>
        /// Linear search of the ordered list comparing NAME through ToLower, returning the first
        /// match or -1. FieldName and every field's NAME must be non-null, or ToLower throws.
        /// </summary>
        public int GetFieldIndex(String FieldName) {
            
            int fieldIndex = -1;
            
            for (int i = 0; i < this.m_FieldList.Count; i++) {
                
                if (this.m_FieldList[i].NAME.ToLower() == FieldName.ToLower()) {
                    
                    fieldIndex = i;
                    break;
                
                }
            }

            return fieldIndex;
        }

        private string NormalizeIdentifierName(string _Name) {

            if (!string.IsNullOrEmpty(_Name)) {
                if (_Name.Contains(" ") || _Name.Contains("(") || _Name.Contains(")")) {
                    if (!_Name.Trim().StartsWith("[")) {
                        return "[" + _Name + "]";
                    }
                }
            }
            
            return _Name;
        }
        
        #region Object Locking, Synchronization, and Disposing methods.
        private bool m_Disposed = false;
        protected object m_Locker = new object();

        public void Dispose() {
            // Tell the garbage collector that this type "takes care  
            // of the cleaning itself" so it will not call Finalize().
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs its work once, and only when disposing is true. A call with false neither releases
        /// anything nor marks the object disposed.
        /// </summary>
        public virtual void Dispose(Boolean disposing) {
            if (!m_Disposed) {
                if (disposing) {
                    lock (this.m_Locker) {
                        if (!m_Disposed) {
                            // Dispose of managed resource.
                            if (disposing) {
                                CDisposable.DisposeSafely((System.Collections.IDictionary)this);
                                CDisposable.DisposeSafely(this.m_PRIMARYKEYS);
                                CDisposable.DisposeSafely(this.m_COLUMNS);
                            }
                        }
                        // Mark the object as disposed.
                        m_Disposed = true;
                    }
                }
            }
        }
        #endregion

    }

}
