/*
 * Builds SQL statements from mutable parts: an ACTION, a table name, a column set, named joins,
 * where clauses and raw GROUP BY and ORDER BY text. Compile turns the column set and the join and
 * where collections into the SQLTEXT, JOIN and WHERE fragments and, for Insert and Update, a fresh
 * parameter list. The collections receive this query when they compile. Each Get*Command method
 * except GetMaxIDCommand calls Compile first, then concatenates the fragments into a new
 * CDbCommand and copies the parameters into it. Compile follows ACTION rather than the method that
 * was called, so ACTION must match the command being requested for the fragments to be rebuilt
 * correctly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;using System.Text;
using System.Diagnostics;
using System.ComponentModel.DataAnnotations.Schema;


namespace ElteRio.DbClient
{
    public class CDbQuery : CDisposable
    {
        /// <summary>
        /// Tracks disposal for this class only; the base class keeps its own state.
        /// </summary>
        bool m_Disposed = false;

        #region Property

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected enDbCommandType m_ACTION = enDbCommandType.Select;
        /// <summary>
        /// Chooses the branch taken by Compile and by GetCommand. It defaults to Select.
        /// </summary>
        public virtual enDbCommandType ACTION
        {
            get { return m_ACTION; }
            set { m_ACTION = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected string m_PREFIXACTIONSQL = "";
        /// <summary>
        /// Raw text placed right after the keyword in select commands, e.g. "TOP 5" gives "Select
        /// TOP 5 a,b FROM t".
        /// </summary>
        public virtual string PREFIXACTIONSQL
        {
            get { return m_PREFIXACTIONSQL; }
            set { m_PREFIXACTIONSQL = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected string m_SQLTEXT = "";
        /// <summary>
        /// Compiled column list. Compile overwrites it for Insert, Select and Update but leaves it
        /// alone for Delete, so text added earlier with AppendToACTIONSQL does not survive into
        /// those three commands.
        /// </summary>
        public virtual string SQLTEXT
        {
            get { return m_SQLTEXT; }
            set { m_SQLTEXT = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected string m_FROM = "";
        /// <summary>
        /// Raw table text. It is used both as the FROM target and as the alias of the wrapping
        /// select.
        /// </summary>
        public virtual string FROM
        {
            get { return m_FROM; }
            set { m_FROM = value; }
        }
        /// <summary>
        /// TABLE and INTOTABLE read and write the same field as FROM, so setting any one of them
        /// changes all three. They are not virtual, so an override of FROM does not affect them.
        /// </summary>
        public string TABLE
        {
            get { return m_FROM; }
            set { m_FROM = value; }
        }
        public string INTOTABLE
        {
            get { return m_FROM; }
            set { m_FROM = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected string m_JOIN = "";
        /// <summary>
        /// Compiled join text. Compile clears it only for Select; Update, Delete and count commands
        /// use whatever value it holds.
        /// </summary>
        public virtual string JOIN
        {
            get { return m_JOIN; }
            set { m_JOIN = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected string m_WHERE = "";
        /// <summary>
        /// Compiled where text without the WHERE keyword. Compile clears it for Select, Update and
        /// Delete, but not for Insert.
        /// </summary>
        public virtual string WHERE
        {
            get { return m_WHERE; }
            set { m_WHERE = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected string m_GROUPBY = "";
        /// <summary>
        /// Raw text that Compile never touches; a select appends it after "Group By" when it is
        /// non-empty.
        /// </summary>
        public virtual string GROUPBY
        {
            get { return m_GROUPBY; }
            set { m_GROUPBY = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected string m_ORDERBY = "";
        /// <summary>
        /// Raw text that Compile never touches; a select appends it after "Order By" when it is
        /// non-empty.
        /// </summary>
        public virtual string ORDERBY
        {
            get { return m_ORDERBY; }
            set { m_ORDERBY = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected string m_SORTORDER = enDbSortOrder.Asc.ToString();
        /// <summary>
        /// Defaults to the enum name "Asc". It is emitted only when ORDERBY is non-empty.
        /// </summary>
        public virtual string SORTORDER
        {
            get { return m_SORTORDER; }
            set { m_SORTORDER = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected CDbParameterCollection m_PARAMTERS = new CDbParameterCollection();
        /// <summary>
        /// Insert and Update compiles clear and rebuild this list. Select and Delete compiles keep
        /// its existing entries. Every command receives a copy of it.
        /// </summary>
        public virtual CDbParameterCollection PARAMTERS
        {
            get { return m_PARAMTERS; }
            set { m_PARAMTERS = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected CDbJoinCollection m_JOINS = new CDbJoinCollection();
        /// <summary>
        /// Joins are keyed by name; AddJoin refuses a name that is already present.
        /// </summary>
        public virtual CDbJoinCollection JOINS
        {
            get { return m_JOINS; }
            set { m_JOINS = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected CDbWhereClauseCollection m_WHERECLAUSES = new CDbWhereClauseCollection();
        public virtual CDbWhereClauseCollection WHERECLAUSES
        {
            get { return m_WHERECLAUSES; }
            set { m_WHERECLAUSES = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected string m_FIRSTCOLUMNNAME = "";
        /// <summary>
        /// When set, a literal column is emitted first: name x gives " 'x' AS x," ahead of the
        /// column list.
        /// </summary>
        public virtual string FIRSTCOLUMNNAME
        {
            get { return m_FIRSTCOLUMNNAME; }
            set { m_FIRSTCOLUMNNAME = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected CDbFieldSet m_SQLCOLUMNS = new CDbFieldSet();
        /// <summary>
        /// Keyed by column name. A select compile skips fields whose type is Expression.
        /// </summary>
        public virtual CDbFieldSet SQLCOLUMNS
        {
            get { return m_SQLCOLUMNS; }
            set { m_SQLCOLUMNS = value; }
        }

        #endregion

        public CDbQuery()
        {
        }

        /// <summary>
        /// m_Disposed is checked both outside and inside the lock, so when several callers race,
        /// the cleanup runs only once. base.Dispose is still called on every call, including repeat
        /// calls and the disposing == false path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (m_Disposed == false)
            {
                if (disposing)
                {
                    lock (SyncLocker)
                    {
                        if (m_Disposed == false)
                        {
                            if (disposing)
                            {
                                m_SQLTEXT = null;
                                m_FROM = null;
                                m_JOIN = null;
                                m_WHERE = null;
                                m_GROUPBY = null;
                                m_ORDERBY = null;

                                DisposeSafely(m_PARAMTERS);
                            }
                        }
                        // This line is reached only when disposing is true, so the finalizer path
                        // never sets the flag here.
                        m_Disposed = true;
                    }
                }
            }

            base.Dispose(disposing);
        }

        #region SQL COLOUNM


        /// <summary>
        /// Adds the field to SQLCOLUMNS; the next Compile includes it in the command.
        /// </summary>
        public virtual void AppendToSQLCOLUMNS(CDbField DbField, string _AliasName = "")
        {
            SQLCOLUMNS.Add(DbField);
        }

        /// <summary>
        /// Joins the non-empty entries with commas and appends them to SQLTEXT. Empty entries are
        /// dropped without a separating comma, so ["", "a", "b"]
        /// yields "a,b".
        /// </summary>
        public virtual void AppendToACTIONSQL(string[] _JoinClauseColumns)
        {
            // A null or empty array leaves SQLTEXT unchanged.
            if (_JoinClauseColumns == null || _JoinClauseColumns.Length == 0)
            {
                return;
            }

            StringBuilder csCLAUSES = new StringBuilder();

            for (int i = 0; i < _JoinClauseColumns.Length; i++)
            {
                if (!string.IsNullOrEmpty(_JoinClauseColumns[i]))
                {
                    if (csCLAUSES.Length > 0)
                    {
                        csCLAUSES.Append(",");
                    }

                    csCLAUSES.Append(_JoinClauseColumns[i]);
                }
            }
            
            // The new entries are joined to any existing text with a comma, e.g. SQLTEXT "x" plus
            // ["", "a", "b"] gives "x,a,b".
            SQLTEXT = (SQLTEXT.Length == 0 ? "" : SQLTEXT + ",") + csCLAUSES.ToString();
            csCLAUSES.Length = 0;
            csCLAUSES = null;
        }
        #endregion

        #region Join
        public virtual void AddJoin(CDbJoin _JoinClause)
        {
            // The generated name is "JoinClause" followed by the current join count, e.g.
            // "JoinClause2" when two joins exist. After a removal this name can match one still
            // present; with JoinClause0 and JoinClause1, removing JoinClause0 makes the next name
            // JoinClause1, and the overload below then throws.
            AddJoin(string.Format("JoinClause{0}", m_JOINS.Count), _JoinClause);
        }

        public virtual void AddJoin(string _Name, CDbJoin _JoinClause)
        {
            // A duplicate name throws instead of replacing the existing join.
            if (m_JOINS.ContainsKey(_Name))
            {
                throw (new Exception(string.Format("JoinClause with Name {0} already exists.", _Name)));
            }
            m_JOINS.Add(_Name, _JoinClause);
        }

        public virtual void RemoveJoin(string _Name)
        {
            // Removing a name that is not present does nothing.
            if (m_JOINS.ContainsKey(_Name))
            {
                m_JOINS.Remove(_Name);
            }
        }
        #endregion

        #region Where
        /// <summary>
        /// Each AddWhereClause overload forwards to the matching Add of WHERECLAUSES; naming and
        /// duplicate handling are decided by that collection.
        /// </summary>
        public virtual void AddWhereClause(CDbWhereClauseLogicalOperatorPair _WhereClauseLogicalOperatorPair)
        {
            m_WHERECLAUSES.Add(_WhereClauseLogicalOperatorPair);
        }

        public virtual void AddWhereClause(string _Name, CDbWhereClauseLogicalOperatorPair _WhereClauseLogicalOperatorPair)
        {
            m_WHERECLAUSES.Add(_Name, _WhereClauseLogicalOperatorPair);
        }

        public virtual void AddWhereClause(CDbWhereClause _WhereClause)
        {
            m_WHERECLAUSES.Add(_WhereClause);
        }

        public virtual void AddWhereClause(string _Name, CDbWhereClause _WhereClause)
        {
            m_WHERECLAUSES.Add(_Name, _WhereClause);
        }

        public virtual void AddWhereClause(CDbWhereClause _WhereClause, enDbLogicalOperator _LogicalOperator)
        {
            m_WHERECLAUSES.Add(_WhereClause, _LogicalOperator);
        }

        public virtual void AddWhereClause(string _Name, CDbWhereClause _WhereClause, enDbLogicalOperator _LogicalOperator)
        {
            m_WHERECLAUSES.Add(_Name, _WhereClause, _LogicalOperator);
        }

        /// <summary>
        /// Unlike RemoveJoin, this does not check that the name exists; the collection's Remove
        /// decides what happens for an absent name.
        /// </summary>
        public virtual void RemoveWhereClause(string _Name)
        {
            m_WHERECLAUSES.Remove(_Name);
        }
        #endregion

        #region Compile
        /// <summary>
        /// Rebuilds the fragments for the current ACTION. An ACTION with no case here, such as
        /// InsertInto, leaves every fragment as it was.
        /// </summary>
        public virtual void Compile()
        {
            StringBuilder csCLAUSES = new StringBuilder();
            string pName = "";

            switch (ACTION)
            {
                case enDbCommandType.Insert:
                    m_SQLTEXT = "";
                    PARAMTERS.Clear();
                    // With no columns, SQLTEXT stays "" and no parameters are added, so
                    // GetInsertCommand produces "INSERT INTO t() VALUES()".
                    if (m_SQLCOLUMNS.Count > 0)
                    {
                        using (CDbCommandBuilder cb = new CDbCommandBuilder())
                        {
                            foreach (CDbField _SQLColumn in m_SQLCOLUMNS.Values)
                            {
                                // The select form of the column name is used for the insert column
                                // list.
                                cb.AppendColumn(_SQLColumn.FQCN4SELECT);
                                // PARAMTERS is cleared above, so each compile of an Insert adds
                                // exactly one parameter for every column.
                                PARAMTERS.Add(CDbUtility.CreateParameter(_SQLColumn));
                            }
                            m_SQLTEXT = cb.COMMANDTEXT;
                        }
                    }
                    break;

                case enDbCommandType.Select:
                    // JOIN and WHERE are cleared so that each compile starts empty. PARAMTERS is
                    // not cleared here, unlike for Insert and Update.
                    m_SQLTEXT = "";
                    m_JOIN = "";
                    m_WHERE = "";

                    if (m_SQLCOLUMNS.Count > 0)
                    {
                        foreach (var columnName in m_SQLCOLUMNS.Keys)
                        {
                            // Expression-typed fields are left out of the list, e.g. fields a, e
                            // (Expression) and b give "a,b".
                            if (m_SQLCOLUMNS[columnName].DBDATATYPE != enDbDataType.Expression)
                            {
                                if (csCLAUSES.Length > 0)
                                {
                                    csCLAUSES.Append(",");
                                }
                                csCLAUSES.Append(m_SQLCOLUMNS[columnName].FQCN4SELECT);
                            }
                        }
                    }
                    m_SQLTEXT = csCLAUSES.ToString();

                    if (m_JOINS.Count > 0)
                    {
                        // The join collection is handed this query. It is compiled only when joins
                        // exist, so JOIN otherwise stays "".
                        m_JOINS.Compile(this);
                    }

                    if (m_WHERECLAUSES.Count > 0)
                    {
                        m_WHERECLAUSES.Compile(this);
                    }

                    break;

                case enDbCommandType.Update:
                    m_SQLTEXT = "";
                    // Only SQLTEXT and WHERE are reset; JOIN keeps its earlier value.
                    m_WHERE = "";
                    pName = "";

                    PARAMTERS.Clear();

                    using (CDbCommandBuilder cb = new CDbCommandBuilder())
                    {
                        if (m_SQLCOLUMNS.Count > 0)
                        {
                            foreach (CDbField _SQLColumn in m_SQLCOLUMNS.Values)
                            {
                                // The same generated name goes into both the SET text and the
                                // parameter, so the two always match.
                                pName = CDbUtility.GetParameterName("@p","");
                                cb.AppendColumn(_SQLColumn.FQCN4UPDATE + "=" + pName);
                                PARAMTERS.Add(new CDbParameter(pName, _SQLColumn));
                            }
                        }
                        m_SQLTEXT = cb.COMMANDTEXT;
                    }
                    if (m_WHERECLAUSES.Count > 0)
                    {
                        m_WHERECLAUSES.Compile(this);
                    }

                    break;

                case enDbCommandType.Delete:

                    // Only WHERE is reset; SQLTEXT and PARAMTERS keep their earlier contents.
                    m_WHERE = "";

                    if (m_WHERECLAUSES.Count > 0)
                    {
                        m_WHERECLAUSES.Compile(this);
                    }
                    
                    break;
            }

            csCLAUSES.Length = 0;
            csCLAUSES = null;
        }
        #endregion

        #region GetCommand
        /// <summary>
        /// Dispatches on the stored ACTION. An ACTION without a case returns null.
        /// </summary>
        public virtual CDbCommand GetCommand()
        {
            CDbCommand cdbCOMMAND = null;

            switch (m_ACTION)
            {
                case enDbCommandType.Insert:
                    cdbCOMMAND = GetInsertCommand();
                    break;

                case enDbCommandType.Select:
                    cdbCOMMAND = GetSelectCommand();
                    break;

                case enDbCommandType.Update:
                    cdbCOMMAND = GetUpdateCommand();
                    break;

                case enDbCommandType.Delete:
                    cdbCOMMAND = GetDeleteCommand();
                    break;

                case enDbCommandType.InsertInto:
                    cdbCOMMAND = GetInsertIntoCommand();
                    break;
            }

            return cdbCOMMAND;
        }

        /// <summary>
        /// Produces "INSERT INTO " + TABLE + "(" + SQLTEXT + ") VALUES(" followed by the parameter
        /// names in list order, separated by commas, then ")". Column order and value order line up
        /// because Compile added one parameter per column in the same loop.
        /// </summary>
        public virtual CDbCommand GetInsertCommand()
        {
            Compile();

            CDbCommand cdbCOMMAND = new CDbCommand();
            
            cdbCOMMAND.COMMANDTEXT = "INSERT INTO " + TABLE + "(" + SQLTEXT + ") VALUES(";

            if (PARAMTERS.Count > 0)
            {
                for (int i = 0; i < PARAMTERS.Count; i++)
                {
                    if (i > 0)
                    {
                        cdbCOMMAND.COMMANDTEXT += ",";
                    }

                    cdbCOMMAND.COMMANDTEXT += PARAMTERS[i].PARAMETERNAME;
                }
                
                // The command gets its own copy of the list, so later compiles of this query do
                // not alter it.
                cdbCOMMAND.PARAMETERS.Copy(PARAMTERS);
            }
            
            cdbCOMMAND.COMMANDTEXT+= ")";

            return cdbCOMMAND;
        }

        /// <summary>
        /// Builds "Select [prefix] ['x' AS x,] columns FROM table [join]". When ACTION is Select,
        /// this text is wrapped in an outer select, and WHERE, Group By and Order By are appended
        /// after the wrapper. For example, columns "a,b", FROM "t" and WHERE "x=1" give "Select *
        /// FROM (Select a,b FROM t) AS t WHERE x=1".
        /// </summary>
        public virtual CDbCommand GetSelectCommand()
        {
            Compile();

            CDbCommand cdbCOMMAND = new CDbCommand();
            StringBuilder csCOMMAND = new StringBuilder();

            // The enum name supplies the keyword, so it appears as "Select".
            csCOMMAND.Append(enDbCommandType.Select.ToString());

            if (!string.IsNullOrEmpty(PREFIXACTIONSQL))
            {
                csCOMMAND.Append(CDbConstants.SPACE + PREFIXACTIONSQL);
            }

            if (String.IsNullOrEmpty(m_FIRSTCOLUMNNAME) == false)
            {
                csCOMMAND.Append(CDbConstants.SPACE + "'" + m_FIRSTCOLUMNNAME + "' AS " + m_FIRSTCOLUMNNAME + CDbConstants.COMMA);
            }

            csCOMMAND.Append(CDbConstants.SPACE + SQLTEXT);
            csCOMMAND.Append(CDbConstants.SPACE + "FROM");
            csCOMMAND.Append(CDbConstants.SPACE + m_FROM);

            if (!string.IsNullOrEmpty(JOIN))
            {
                csCOMMAND.Append(CDbConstants.SPACE + JOIN);
            }

            // After wrapping, WHERE, Group By and Order By apply to the derived table aliased with
            // the FROM text. Under SQL scoping they can see only the columns in the inner select
            // list. When called directly with another ACTION, no wrapping occurs and the clauses
            // apply to the table itself.
            if (m_ACTION == enDbCommandType.Select)
            {
                StringBuilder como = new StringBuilder();
                como.Append(enDbCommandType.Select.ToString() + " * FROM (" + csCOMMAND.ToString() + ") AS " + m_FROM);
                csCOMMAND.Length = 0;
                csCOMMAND = null;
                csCOMMAND = new StringBuilder();
                csCOMMAND.Append(como.ToString());
                como.Length = 0;
                como = null;
            }

            if (!string.IsNullOrEmpty(WHERE))
            {
                csCOMMAND.Append(CDbConstants.SPACE + "WHERE" + CDbConstants.SPACE + WHERE);
            }

            if (!string.IsNullOrEmpty(GROUPBY))
            {
                csCOMMAND.Append(CDbConstants.SPACE + "Group By" + CDbConstants.SPACE + GROUPBY);
            }

            if (!string.IsNullOrEmpty(ORDERBY))
            {
                csCOMMAND.Append(CDbConstants.SPACE + "Order By" + CDbConstants.SPACE + ORDERBY);
                // Sort order is appended only after an Order By, e.g. ORDERBY "a" gives " Order By
                // a Asc".
                if (!string.IsNullOrEmpty(SORTORDER))
                {
                    csCOMMAND.Append(CDbConstants.SPACE + SORTORDER);
                }
            }

            cdbCOMMAND.COMMANDTEXT = csCOMMAND.ToString();

            if (PARAMTERS.Count > 0)
            {
                cdbCOMMAND.PARAMETERS.Copy(PARAMTERS);
            }
            
            return cdbCOMMAND;
        }

        /// <summary>
        /// Same as GetSelectCommand with DISTINCT added to the inner select list, after any prefix
        /// and before any first-column literal.
        /// </summary>
        public virtual CDbCommand GetSelectDistinctCommand()
        {
            Compile();

            CDbCommand cdbCOMMAND = new CDbCommand();
            StringBuilder csCOMMAND = new StringBuilder();

            csCOMMAND.Append(enDbCommandType.Select.ToString());

            if (!string.IsNullOrEmpty(PREFIXACTIONSQL))
            {
                csCOMMAND.Append(CDbConstants.SPACE + PREFIXACTIONSQL);
            }

            csCOMMAND.Append(CDbConstants.SPACE + "DISTINCT");

            if (String.IsNullOrEmpty(m_FIRSTCOLUMNNAME) == false)
            {
                csCOMMAND.Append(CDbConstants.SPACE + "'" + m_FIRSTCOLUMNNAME + "' AS " + m_FIRSTCOLUMNNAME + CDbConstants.COMMA);
            }
            
            csCOMMAND.Append(CDbConstants.SPACE + SQLTEXT);
            csCOMMAND.Append(CDbConstants.SPACE + "FROM");
            csCOMMAND.Append(CDbConstants.SPACE + m_FROM);

            if (!string.IsNullOrEmpty(JOIN))
            {
                csCOMMAND.Append(CDbConstants.SPACE + JOIN);
            }

            if (m_ACTION == enDbCommandType.Select)
            {
                StringBuilder como = new StringBuilder();
                como.Append(enDbCommandType.Select.ToString() + " * FROM (" + csCOMMAND.ToString() + ") AS " + m_FROM);
                csCOMMAND.Length = 0;
                csCOMMAND = null;
                csCOMMAND = new StringBuilder();
                csCOMMAND.Append(como.ToString());
                como.Length = 0;
                como = null;
            }

            if (!string.IsNullOrEmpty(WHERE))
            {
                csCOMMAND.Append(CDbConstants.SPACE + "WHERE" + CDbConstants.SPACE + WHERE);
            }

            if (!string.IsNullOrEmpty(GROUPBY))
            {
                csCOMMAND.Append(CDbConstants.SPACE + "Group By" + CDbConstants.SPACE + GROUPBY);
            }

            if (!string.IsNullOrEmpty(ORDERBY))
            {
                csCOMMAND.Append(CDbConstants.SPACE + "Order By" + CDbConstants.SPACE + ORDERBY);
                if (!string.IsNullOrEmpty(SORTORDER))
                {
                    csCOMMAND.Append(CDbConstants.SPACE + SORTORDER);
                }
            }

            cdbCOMMAND.COMMANDTEXT = csCOMMAND.ToString();

            if (PARAMTERS.Count > 0)
            {
                cdbCOMMAND.PARAMETERS.Copy(PARAMTERS);
            }

            return cdbCOMMAND;
        }

        /// <summary>
        /// Produces "UPDATE t SET a=p1,b=p2", then any JOIN text, then " WHERE " plus WHERE. JOIN
        /// is not cleared by the Update branch of Compile, so it carries whatever was last set or
        /// compiled.
        /// </summary>
        public virtual CDbCommand GetUpdateCommand()
        {
            Compile();

            CDbCommand cdbCOMMAND = new CDbCommand();
            cdbCOMMAND.COMMANDTEXT = "UPDATE " + TABLE + " SET " + SQLTEXT;

            if (!string.IsNullOrEmpty(JOIN))
            {
                cdbCOMMAND.COMMANDTEXT += " " + JOIN;
            }

            if (!string.IsNullOrEmpty(WHERE) )
            {
                cdbCOMMAND.COMMANDTEXT += " WHERE " + WHERE;
            }

            if (PARAMTERS.Count > 0)
            {
                cdbCOMMAND.PARAMETERS.Copy(PARAMTERS);
            }

            return cdbCOMMAND;
        }

        /// <summary>
        /// When WHERE is empty, the statement has no WHERE clause and so applies to every row of
        /// the table.
        /// </summary>
        public virtual CDbCommand GetDeleteCommand()
        {
            Compile();

            CDbCommand cdbCOMMAND = new CDbCommand();
            cdbCOMMAND.COMMANDTEXT = "DELETE FROM " + TABLE;

            if (!string.IsNullOrEmpty(JOIN))
            {
                cdbCOMMAND.COMMANDTEXT += " " + JOIN;
            }

            if (!string.IsNullOrEmpty(WHERE))
            {
                cdbCOMMAND.COMMANDTEXT += " WHERE " + WHERE;
            }

            if (PARAMTERS.Count > 0)
            {
                cdbCOMMAND.PARAMETERS.Copy(PARAMTERS);
            }

            return cdbCOMMAND;
        }

        public virtual CDbCommand GetInsertIntoCommand()
        {
            return null;
        }

        /// <summary>
        /// JOIN and WHERE come from Compile under the current ACTION. Unlike GetSelectCommand,
        /// WHERE here filters the table directly, without a wrapping select.
        /// </summary>
        public virtual CDbCommand GetCountCommand()
        {
            Compile();

            CDbCommand cdbCOMMAND = new CDbCommand();
            cdbCOMMAND.COMMANDTEXT = "SELECT COUNT(*) FROM " + TABLE; 

            if (!string.IsNullOrEmpty(JOIN))
            {
                cdbCOMMAND.COMMANDTEXT += " " + JOIN;
            }

            if (!string.IsNullOrEmpty(WHERE))
            {
                cdbCOMMAND.COMMANDTEXT += " WHERE " + WHERE;
            }

            if (PARAMTERS.Count > 0)
            {
                cdbCOMMAND.PARAMETERS.Copy(PARAMTERS);
            }

            return cdbCOMMAND;
        }

        /// <summary>
        /// The column text is inserted verbatim. COUNT(column) counts only non-null values of that
        /// column.
        /// </summary>
        public virtual CDbCommand GetCountCommand(string _COLUMNNAME)
        {
            Compile();

            CDbCommand cdbCOMMAND = new CDbCommand();
            cdbCOMMAND.COMMANDTEXT = "SELECT COUNT(" + _COLUMNNAME + ") FROM " + TABLE ;

            if (!string.IsNullOrEmpty(JOIN))
            {
                cdbCOMMAND.COMMANDTEXT += " " + JOIN;
            }

            if (!string.IsNullOrEmpty(WHERE))
            {
                cdbCOMMAND.COMMANDTEXT += " WHERE " + WHERE;
            }

            if (PARAMTERS.Count > 0)
            {
                cdbCOMMAND.PARAMETERS.Copy(PARAMTERS);
            }

            return cdbCOMMAND;
        }

        /// <summary>
        /// Does not call Compile, so no join, where clause or parameter is applied; only TABLE is
        /// used.
        /// </summary>
        public virtual CDbCommand GetMaxIDCommand(string _COLUMNNAME)
        {
            CDbCommand cdbCOMMAND = new CDbCommand();
            cdbCOMMAND.COMMANDTEXT = "SELECT MAX(" + _COLUMNNAME + ") FROM " + TABLE;

            return cdbCOMMAND;
        }
        #endregion
    }
}
