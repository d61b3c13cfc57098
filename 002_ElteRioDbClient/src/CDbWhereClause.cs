/*
 * Builds parameterised SQL conditions one column at a time and joins them into a query's WHERE
 * text. A CDbWhereClause compiles its table, column, operator and values, a literal expression, or
 * a subquery into condition text plus parameters, and reading COMPILEDWHERECLAUSE triggers that
 * compile. CDbWhereClauseLogicalOperatorPair ties a clause to a logical operator.
 * CDbWhereClauseCollection stores pairs under given names or generated keys, and its Compile reads
 * each clause's text before its parameters. It writes NONE entries to the query first, then
 * appends the other entries, each prefixed by its operator's name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;

namespace ElteRio.DbClient
{
    /// <summary>
    /// Encapsulates Where Clause, Table Name, Column Name, Operator and its Values or Expression.
    /// By this we can compile stand alone where clauses and can embed into other where clause collections.
    /// </summary>
    public class CDbWhereClause : IDisposable
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected string m_TABLENAME = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected string m_COLUMNNAME = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected enDbFilterOperator m_OPERATOR = enDbFilterOperator.EqualTo;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected enDbDataType m_DBDATATYPE = enDbDataType.NVarChar;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected object[] m_VALUES = null;

        /// <summary>
        /// Holds the last compiled text and is reset to empty at the start of every Compile, so a
        /// value assigned through the setter lasts only until the next read of the property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected string m_COMPILEDWHERECLAUSE = "";

        /// <summary>
        /// Every compile except an expression compile replaces this with a new collection, so a
        /// reference taken before Compile no longer matches the clause afterwards.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected CDbParameterCollection m_DBPARAMETERES = new CDbParameterCollection();

        /// <summary>
        /// When non-empty, this takes precedence over operator, values and subquery, and Compile
        /// places it directly after the column.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected string m_EXPRESSION = "";

        /// <summary>
        /// Subquery for IN and NOT IN; when it is set, VALUES and DBDATATYPE play no part in
        /// compiling.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected CDbQuery m_DbQuery = null;

        public virtual string TABLENAME
        {
            get { return m_TABLENAME; }
            set { m_TABLENAME = value; }
        }

        public virtual string COLUMNNAME
        {
            get { return m_COLUMNNAME; }
            set { m_COLUMNNAME = value; }
        }

        public virtual enDbFilterOperator OPERATOR
        {
            get { return m_OPERATOR; }
            set { m_OPERATOR = value; }
        }

        public virtual enDbDataType DBDATATYPE
        {
            get { return m_DBDATATYPE; }
            set { m_DBDATATYPE = value; }
        }

        public virtual object[] VALUES
        {
            get { return m_VALUES; }
            set { m_VALUES = value; }
        }

        /// <summary>
        /// Each read runs Compile and so rebuilds DBPARAMETERES unless EXPRESSION is set; read this
        /// before taking the parameters.
        /// </summary>
        public virtual string COMPILEDWHERECLAUSE
        {
            get { Compile(); return m_COMPILEDWHERECLAUSE; }
            set { m_COMPILEDWHERECLAUSE = value; }
        }

        public virtual CDbParameterCollection DBPARAMETERES
        {
            get { return m_DBPARAMETERES; }
            set { m_DBPARAMETERES = value; }
        }

        public virtual string EXPRESSION
        {
            get { return m_EXPRESSION; }
            set { m_EXPRESSION = value; }
        }

        public virtual CDbQuery DbQuery
        {
            get { return m_DbQuery; }
            set { m_DbQuery = value; }
        }

        public CDbWhereClause()
        {
             
        }

        /// <summary>
        /// Expression form, e.g. table T, column C and expression ' IS NOT NULL' compile to
        /// converted T, a dot, converted C and then ' IS NOT NULL', with no space inserted.
        /// </summary>
        public CDbWhereClause(string _TABLENAME, string _COLUMNNAME, string _EXPRESSION)
        {
            m_TABLENAME = _TABLENAME;
            m_COLUMNNAME = _COLUMNNAME;
            m_EXPRESSION = _EXPRESSION;
        }

        /// <summary>
        /// A null value becomes the array { null }, which the default compile path turns into IS
        /// NULL or IS NOT NULL for EqualTo and NotEqualTo.
        /// </summary>
        public CDbWhereClause(string _TABLENAME, string _COLUMNNAME, enDbFilterOperator _OPERATOR, enDbDataType _DBDATATYPE, object _VALUE) :
            this(_TABLENAME, _COLUMNNAME, _OPERATOR, _DBDATATYPE, new object[]{_VALUE})
        { }
        
            /// <summary>
        /// Constructor.
        /// </summary>
        public CDbWhereClause(string _TABLENAME, string _COLUMNNAME, enDbFilterOperator _OPERATOR, enDbDataType _DBDATATYPE, object[] _VALUES)
        {
            // The array is stored as given, not copied, so later changes the caller makes to it
            // show up in the next compile.
            m_TABLENAME = _TABLENAME;
            m_COLUMNNAME = _COLUMNNAME;
            m_OPERATOR = _OPERATOR;
            m_DBDATATYPE = _DBDATATYPE;
            m_VALUES = _VALUES;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public CDbWhereClause(string _TABLENAME, string _COLUMNNAME, enDbFilterOperator _OPERATOR, CDbQuery _DbQuery)
        {
            // Sets only the operator and subquery; DBDATATYPE keeps its NVarChar default and
            // VALUES stays null, and only In and NotIn produce a condition from the subquery.
            m_TABLENAME = _TABLENAME;
            m_COLUMNNAME = _COLUMNNAME;
            m_OPERATOR = _OPERATOR;
            m_DbQuery = _DbQuery;
        }

        /// <summary>
        /// Compilees the where clause.
        /// </summary>
        public void Compile()
        {
            // Picks one of three paths: a literal EXPRESSION, a value comparison when no DbQuery
            // is set, or a subquery comparison. Each path starts from the column identifier,
            // qualified by the table when one is given.
            string _COLUMNNAME = "";
            m_COMPILEDWHERECLAUSE = string.Empty;

            if (!string.IsNullOrEmpty(this.m_EXPRESSION))
            {
                // This path prefixes the table name only when TABLENAME is set, and
                // returns before the parameter collection is reset. Parameters left from an
                // earlier compile therefore stay in DBPARAMETERES.
                this.m_COMPILEDWHERECLAUSE = (string.IsNullOrEmpty(m_TABLENAME) ? "" : CDbUtility.ConvertToValidIdentifier(m_TABLENAME) + ".") + CDbUtility.ConvertToValidIdentifier(m_COLUMNNAME) + this.m_EXPRESSION;
                return;
            }

            // A collection assigned earlier through DBPARAMETERES is disposed here before a new
            // empty one takes its place.
            if (m_DBPARAMETERES != null)
            {
                m_DBPARAMETERES.Dispose();
                m_DBPARAMETERES = null;
            }
            m_DBPARAMETERES = new CDbParameterCollection();
            if (string.IsNullOrEmpty(m_TABLENAME))
            {
                _COLUMNNAME = CDbUtility.ConvertToValidIdentifier(m_COLUMNNAME);
            }
            else
            {
                _COLUMNNAME = CDbUtility.ConvertToValidIdentifier(m_TABLENAME) + "." + CDbUtility.ConvertToValidIdentifier(m_COLUMNNAME);
            }           
            // The qualified column is kept in _COLUMNNAME because later branches restart the text
            // and repeat the column for each term.
            m_COMPILEDWHERECLAUSE = _COLUMNNAME;
            if (m_DbQuery == null)
            {
                string[] _ParameterNames = null;
                object[] _Values = null;

                switch (this.m_OPERATOR)
                {
                    // The null and empty tests add no parameters and ignore VALUES entirely.
                    case enDbFilterOperator.IsNull:
                        this.m_COMPILEDWHERECLAUSE += " IS NULL";
                        return;
                    case enDbFilterOperator.IsNotNull:
                        this.m_COMPILEDWHERECLAUSE += " IS NOT NULL";
                        return;
                    case enDbFilterOperator.IsEmpty:
                        this.m_COMPILEDWHERECLAUSE +="=''";
                        return;
                    case enDbFilterOperator.IsNullOrEmpty:
                        // Example: column C gives ' (C IS NULL OR C='')'; the parentheses keep the
                        // OR from mixing with neighbouring conditions.
                        this.m_COMPILEDWHERECLAUSE = " (" + this.m_COMPILEDWHERECLAUSE + " IS NULL OR " + this.m_COMPILEDWHERECLAUSE + "='')";
                        return;
                    case enDbFilterOperator.Like:
                    case enDbFilterOperator.StartsLike:
                    case enDbFilterOperator.EndsLike:
                    case enDbFilterOperator.NotLike:
                    case enDbFilterOperator.StartsNotLike:
                    case enDbFilterOperator.EndsNotLike:
                        {
                            // The LIKE family binds one parameter from the first value. A missing
                            // first value stays DBNull.Value and a null one becomes null; neither
                            // adds anything to the pattern, so Like then binds '%%'.
                            _ParameterNames = new string[1];
                            _Values = new object[] { DBNull.Value };

                            _ParameterNames[0] = CDbUtility.GetParameterName("@p", "");
                            if (m_VALUES != null && m_VALUES.Length > 0)
                            {
                                _Values[0] = m_VALUES[0];
                            }

                            // The NOT variants only insert ' NOT ' before LIKE; the wildcard
                            // placement is the same as for the matching positive operator.
                            if (m_OPERATOR == enDbFilterOperator.NotLike || m_OPERATOR == enDbFilterOperator.StartsNotLike || m_OPERATOR == enDbFilterOperator.EndsNotLike)
                            {
                                this.m_COMPILEDWHERECLAUSE += " NOT ";
                            }

                            // Example with value 'abc': StartsLike binds 'abc%', Like binds
                            // '%abc%' and EndsLike binds '%abc'. The value is turned into text,
                            // while the parameter keeps DBDATATYPE.
                            if (m_OPERATOR == enDbFilterOperator.StartsLike || m_OPERATOR == enDbFilterOperator.StartsNotLike)
                            {
                                this.m_COMPILEDWHERECLAUSE += " LIKE " + _ParameterNames[0];
                                m_DBPARAMETERES.Add(new CDbParameter(_COLUMNNAME, _ParameterNames[0], _Values[0]?.ToString() + "%", m_DBDATATYPE));
                                return;
                            }
                            else if (m_OPERATOR == enDbFilterOperator.Like || m_OPERATOR == enDbFilterOperator.NotLike)
                            {
                                this.m_COMPILEDWHERECLAUSE += " LIKE " + _ParameterNames[0];
                                m_DBPARAMETERES.Add(new CDbParameter(_COLUMNNAME, _ParameterNames[0], "%" + _Values[0]?.ToString() + "%", m_DBDATATYPE));
                                return;
                            }
                            else if (m_OPERATOR == enDbFilterOperator.EndsLike || m_OPERATOR == enDbFilterOperator.EndsNotLike)
                            {
                                this.m_COMPILEDWHERECLAUSE += " LIKE " + _ParameterNames[0];
                                m_DBPARAMETERES.Add(new CDbParameter(_COLUMNNAME, _ParameterNames[0], "%" + _Values[0]?.ToString(), m_DBDATATYPE));
                                return;
                            }
                        }
                        break;

                    case enDbFilterOperator.Between:
                    case enDbFilterOperator.NotBetween:
                        {
                            // BETWEEN needs exactly two values; none, one or three throw before
                            // any text or parameter is added.
                            if (m_VALUES == null || m_VALUES.Length != 2)
                            {
                                throw new Exception(CDbConstants.WHERE_CLAUSE_PARAMETER_INCORRECT);
                            }

                            _ParameterNames = new string[2];
                            _Values = new object[] { DBNull.Value, DBNull.Value };

                            _ParameterNames[0] = CDbUtility.GetParameterName("@p", "");
                            _ParameterNames[1] = CDbUtility.GetParameterName("@p", "");

                            // Null bounds become DBNull.Value parameters rather than IS NULL
                            // tests.
                            if (m_VALUES[0] != null)
                            {
                                _Values[0] = this.m_VALUES[0];
                            }
                            if (m_VALUES[1] != null)
                            {
                                _Values[1] = this.m_VALUES[1];
                            }

                            if (m_OPERATOR == enDbFilterOperator.NotBetween)
                            {
                                this.m_COMPILEDWHERECLAUSE += " NOT ";
                            }
                            // Example: values {1, 10} give 'C BETWEEN @x AND @y' with two
                            // parameters bound to 1 and 10, where @x and @y are the names obtained
                            // above.
                            this.m_COMPILEDWHERECLAUSE += " BETWEEN " + _ParameterNames[0] + " AND " + _ParameterNames[1];
                            m_DBPARAMETERES.Add(new CDbParameter(_COLUMNNAME, _ParameterNames[0], _Values[0], m_DBDATATYPE));
                            m_DBPARAMETERES.Add(new CDbParameter(_COLUMNNAME, _ParameterNames[1], _Values[1], m_DBDATATYPE));
                            return;
                        }
                        
                    case enDbFilterOperator.In:
                    case enDbFilterOperator.NotIn:
                        {
                            // A missing or empty list throws instead of compiling to 'IN ()'.
                            if (m_VALUES == null || m_VALUES.Length == 0)
                            {
                                throw new Exception(CDbConstants.WHERE_CLAUSE_PARAMETER_INCORRECT);
                            }

                            _ParameterNames = new string[m_VALUES.Length];
                            _Values = new object[m_VALUES.Length];

                            // Each value gets its own parameter name, and null is stored as
                            // DBNull.Value.
                            for (int i = 0; i < m_VALUES.Length; i++)
                            {                            
                                _ParameterNames[i] = CDbUtility.GetParameterName("@p", "");
                                if (m_VALUES[i] == null)
                                {
                                    _Values[i] = DBNull.Value;
                                }
                                else
                                {
                                    _Values[i] = this.m_VALUES[i];
                                }
                            }
                            if (m_OPERATOR == enDbFilterOperator.NotIn)
                            {
                                this.m_COMPILEDWHERECLAUSE += " NOT ";
                            }
                            this.m_COMPILEDWHERECLAUSE += " IN ";

                            this.m_COMPILEDWHERECLAUSE += "(";

                            // Example: three values give 'C IN (@a,@b,@c)' and three parameters in
                            // the same order, all sharing the column and DBDATATYPE.
                            for (int i = 0; i < _ParameterNames.Length; i++)
                            {
                                if (i > 0) this.m_COMPILEDWHERECLAUSE += ",";
                                this.m_COMPILEDWHERECLAUSE += _ParameterNames[i];
                                m_DBPARAMETERES.Add(new CDbParameter(_COLUMNNAME, _ParameterNames[i], _Values[i], m_DBDATATYPE));
                            }
                            this.m_COMPILEDWHERECLAUSE += ")";
                            return;
                        }                        
                    default:
                        _ParameterNames = new string[1];
                            _Values = new object[] { DBNull.Value };
                            // This name serves the single-value case and the first bound term of
                            // the multi-value case.
                            _ParameterNames[0] = CDbUtility.GetParameterName("@p", "");

                            // A single null (not DBNull.Value) with EqualTo or NotEqualTo becomes
                            // IS NULL or IS NOT NULL. Any other single value, including
                            // DBNull.Value, is bound with the mapped operator, e.g. GreaterThan
                            // and 5 give 'C>@p'.
                            if(m_VALUES != null && m_VALUES.Length == 1)
                            {
                                if(m_VALUES[0] == null && m_OPERATOR == enDbFilterOperator.EqualTo)
                                {
                                    m_COMPILEDWHERECLAUSE += " IS NULL";
                                    return;
                                }
                                else if (m_VALUES[0] == null && m_OPERATOR == enDbFilterOperator.NotEqualTo)
                                {
                                    m_COMPILEDWHERECLAUSE += " IS NOT NULL";
                                    return;
                                }
                                else
                                {
                                    _Values[0] = m_VALUES[0];
                                    m_COMPILEDWHERECLAUSE = m_COMPILEDWHERECLAUSE + TransformComarisonOperator(m_OPERATOR) + _ParameterNames[0];
                                    m_DBPARAMETERES.Add(new CDbParameter(_COLUMNNAME, _ParameterNames[0], _Values[0], m_DBDATATYPE));
                                    return;
                                }                                                                
                            }
                            else if(m_VALUES != null && m_VALUES.Length > 1)
                            {
                                //SPECIAL CASE OF NULL VALUE COMPARISON--------------------START--------------------
                                if(m_VALUES[0] == null || m_VALUES[0] == DBNull.Value)
                                {
                                    // When the first two values are both null or DBNull.Value and
                                    // the operator is EqualTo or NotEqualTo, compiling stops here
                                    // and any further values are ignored. A null first value then
                                    // yields IS NULL or IS NOT NULL.
                                    if(m_VALUES[1] == null || m_VALUES[1] == DBNull.Value)
                                    {
                                        if(m_OPERATOR == enDbFilterOperator.EqualTo || m_OPERATOR == enDbFilterOperator.NotEqualTo)
                                        {
                                            if(m_VALUES[0] == null && m_OPERATOR == enDbFilterOperator.EqualTo)
                                            {
                                                this.m_COMPILEDWHERECLAUSE += " IS NULL";
                                                return;
                                            }
                                            else if(m_VALUES[0] == null && m_OPERATOR == enDbFilterOperator.NotEqualTo)
                                            {
                                                this.m_COMPILEDWHERECLAUSE += " IS NOT NULL";
                                                return;
                                            }
                                            return;
                                        }
                                    }
                                }
                                //SPECIAL CASE OF NULL VALUE COMPARISON--------------------END--------------------

                                this.m_COMPILEDWHERECLAUSE = "(";

                                // Each value becomes one term, joined by AND for NotEqualTo and by
                                // OR otherwise. Example with EqualTo and {1, null, 3}: '(C=@a OR C
                                // IS NULL OR C=@b)' with two parameters; NotEqualTo gives '(C<>@a
                                // AND C IS NOT NULL AND C<>@b)'.
                                for (int i = 0; i < m_VALUES.Length; i++)
                                {
                                    if (i > 0)
                                    {
                                        this.m_COMPILEDWHERECLAUSE += m_OPERATOR == enDbFilterOperator.NotEqualTo ? " AND " : " OR ";
                                    }

                                    this.m_COMPILEDWHERECLAUSE += _COLUMNNAME;

                                    if (m_VALUES[i] == null && m_OPERATOR == enDbFilterOperator.EqualTo)
                                    {
                                        this.m_COMPILEDWHERECLAUSE += " IS NULL";
                                    }
                                    else if (m_VALUES[i] == null && m_OPERATOR == enDbFilterOperator.NotEqualTo)
                                    {
                                        this.m_COMPILEDWHERECLAUSE += " IS NOT NULL";
                                    }
                                    else
                                    {
                                        _Values[0] = this.m_VALUES[i];
                                        // The name made before the loop is used only when index 0
                                        // is bound; every later bound term asks for a new name.
                                        if (i > 0)
                                        {
                                            _ParameterNames[0] = CDbUtility.GetParameterName("@p", "");
                                        }
                                        this.m_COMPILEDWHERECLAUSE = this.m_COMPILEDWHERECLAUSE + TransformComarisonOperator(this.m_OPERATOR) + _ParameterNames[0];
                                        m_DBPARAMETERES.Add(new CDbParameter(_COLUMNNAME, _ParameterNames[0], _Values[0], m_DBDATATYPE));
                                    }
                                }
                                this.m_COMPILEDWHERECLAUSE += ")";
                                return;
                            }

                            // Reached when VALUES is null or empty: the comparison is still
                            // written, bound to DBNull.Value.
                            m_COMPILEDWHERECLAUSE = this.m_COMPILEDWHERECLAUSE + TransformComarisonOperator(this.m_OPERATOR) + _ParameterNames[0];
                            m_DBPARAMETERES.Add(new CDbParameter(_COLUMNNAME, _ParameterNames[0], _Values[0], m_DBDATATYPE));
                            return;
                }
            }
            else
            {
                // Only In and NotIn use the subquery; for any other operator the text stays the
                // bare column and no parameters are added.
                if (this.m_OPERATOR == enDbFilterOperator.In || this.m_OPERATOR == enDbFilterOperator.NotIn)
                {
                    CDbCommand _DbCommand = this.m_DbQuery.GetCommand();
                    // The subquery's whole command text is embedded in parentheses, e.g. 'C IN
                    // (SELECT ...)', so its parameters have to travel with this clause.
                    this.m_COMPILEDWHERECLAUSE = this.m_COMPILEDWHERECLAUSE + (this.m_OPERATOR == enDbFilterOperator.In ? " IN " : " NOT IN ") + "(" + _DbCommand.COMMANDTEXT + ")";

                    if (_DbCommand.PARAMETERS != null && _DbCommand.PARAMETERS.Count > 0)
                    {
                        // Each subquery parameter is copied into a new CDbParameter that keeps its
                        // column, name, value and type.
                        for (int i = 0; i < _DbCommand.PARAMETERS.Count; i++)
                        {
                            //create a new instance of CDbParameter and store it on the collection
                            m_DBPARAMETERES.Add(new CDbParameter(_DbCommand.PARAMETERS[i].COLUMNNAME, _DbCommand.PARAMETERS[i].PARAMETERNAME, _DbCommand.PARAMETERS[i].VALUE, _DbCommand.PARAMETERS[i].DBDATATYPE));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Transforms the comarison operator in to the appropriate syntacs.
        /// </summary>
        /// <param name="ComparisonOperator"></param>
        public static string TransformComarisonOperator(enDbFilterOperator ComparisonOperator)
        {
            // Operators without a mapping here, such as Like or Between, fall back to '='. Compile
            // calls this only from its default branch.
            string value = "=";
            switch (ComparisonOperator)
            {
                case enDbFilterOperator.EqualTo:
                    value = "=";
                    break;
                case enDbFilterOperator.NotEqualTo:
                    value = "<>";
                    break;
                case enDbFilterOperator.LessThan:
                    value = "<";
                    break;
                case enDbFilterOperator.GreaterThan:
                    value = ">";
                    break;
                case enDbFilterOperator.LessThanEqualTo:
                    value = "<=";
                    break;
                case enDbFilterOperator.GreaterThanEqualTo:
                    value = ">=";
                    break;
            }
            return value;
        }

        /// <summary>
        /// Disposes the object.
        /// </summary>
        public void Dispose()
        {
            // Clears only the table, column and values; the parameters, expression and subquery
            // are kept, and nothing is disposed.
            m_TABLENAME = null;
            m_COLUMNNAME = null;
            m_VALUES = null;
        }

        /// <summary>
        /// Returns a copy of the object.
        /// </summary>
        public CDbWhereClause Copy()
        {
            // Builds a new instance with the same settings, its own VALUES array and its own
            // CDbParameter objects.
            CDbWhereClause _WhereClause = new CDbWhereClause();
            _WhereClause.TABLENAME = this.TABLENAME;
            _WhereClause.COLUMNNAME = this.COLUMNNAME;
            _WhereClause.OPERATOR = this.OPERATOR;
            _WhereClause.DBDATATYPE = this.DBDATATYPE;
            _WhereClause.EXPRESSION = this.EXPRESSION;
            // Reading COMPILEDWHERECLAUSE recompiles this instance first, so the parameters copied
            // below are the fresh ones from that compile. DbQuery is shared with the original.
            _WhereClause.DbQuery = this.DbQuery;
            // This assigned text lasts only until the copy's COMPILEDWHERECLAUSE is read, because
            // the getter recompiles from the copied settings.
            _WhereClause.COMPILEDWHERECLAUSE = this.COMPILEDWHERECLAUSE;

            // The array is new, but its elements are the same objects, so mutable values are
            // shared with the original.
            if (this.VALUES != null && this.VALUES.Length > 0)
            {
                _WhereClause.VALUES = new object[this.VALUES.Length];
                for (int i = 0; i < this.VALUES.Length; i++)
                {
                    _WhereClause.VALUES[i] = this.VALUES[i];
                }
            }

            // Parameters go through the CDbParameter copy constructor. The copy's next compile
            // replaces this collection unless it has an EXPRESSION.
            if (this.DBPARAMETERES != null && this.DBPARAMETERES.Count > 0)
            {
                for (int i = 0; i < this.DBPARAMETERES.Count; i++)
                {
                    _WhereClause.DBPARAMETERES.Add(new CDbParameter(this.DBPARAMETERES[i]));
                }
            }

            return _WhereClause;
        }
    }

    /// <summary>
    /// Encapsulates a single "where clause" along with its logical operator.
    /// That is why this class provides two properties - WhereClause and LogicalOperator.
    /// </summary>
    public class CDbWhereClauseLogicalOperatorPair : IDisposable
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected CDbWhereClause m_WhereClause;

        /// <summary>
        /// Defaults to AND; every Add overload of the collection overwrites it with OR for the
        /// first entry.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected enDbLogicalOperator m_LogicalOperator = enDbLogicalOperator.AND;

        public CDbWhereClause WhereClause
        {
            get
            {
                return this.m_WhereClause;
            }
            set
            {
                m_WhereClause = value;
            }
        }

        public enDbLogicalOperator LogicalOperator
        {
            get
            {
                return this.m_LogicalOperator;
            }
            set
            {
                m_LogicalOperator = value;
            }
        }

        public CDbWhereClauseLogicalOperatorPair()
        {
             
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public CDbWhereClauseLogicalOperatorPair(enDbLogicalOperator _LogicalOperator, CDbWhereClause _WhereClause)
        {
            this.m_WhereClause = _WhereClause;
            this.m_LogicalOperator = _LogicalOperator;
        }

        /// <summary>
        /// Has nothing to release, so disposing a pair leaves its where clause untouched.
        /// </summary>
        public void Dispose()
        {
        }
    }

    /// <summary>
    /// This encapsulated a collection of CDbWhereClauseLogicalOperatorPairs along with its logical operators.
    /// </summary>
    public class CDbWhereClauseCollection : Dictionary<string, CDbWhereClauseLogicalOperatorPair>, IDisposable
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public CDbWhereClauseCollection()
        {
            
        }

        /// <summary>
        /// Adds CDbWhereClauseLogicalOperatorPair to collection.
        /// </summary>
        /// <param name="_WhereClauseLogicalOperatorPair"></param>
        public void Add(CDbWhereClauseLogicalOperatorPair _WhereClauseLogicalOperatorPair)
        {
            // The first pair added to an empty collection is switched to OR, and this changes the
            // caller's own pair object.
            if (this.Count == 0)
            {
                _WhereClauseLogicalOperatorPair.LogicalOperator = enDbLogicalOperator.OR;
            }

            // The automatic key starts from Count and skips keys already in use, so it stays
            // unique after a removal.
            base.Add(GetNextKey(), _WhereClauseLogicalOperatorPair);
        }

        /// <summary>
        /// Adds CDbWhereClauseLogicalOperatorPair to collection.
        /// </summary>
        /// <param name="_Name">Name of the referencing CDbWhereClauseLogicalOperatorPair.</param>
        /// <param name="_WhereClauseLogicalOperatorPair"></param>
        public void Add(string _Name, CDbWhereClauseLogicalOperatorPair _WhereClauseLogicalOperatorPair)
        {
            // A duplicate name throws, with the same message as the other named overloads.
            if (this.ContainsKey(_Name))
            {
                throw new Exception("JOIN_CLAUSE_ALREADY_EXISTS");
            }

            if (this.Count == 0)
            {
                _WhereClauseLogicalOperatorPair.LogicalOperator = enDbLogicalOperator.OR;
            }

            base.Add(_Name, _WhereClauseLogicalOperatorPair);
        }

        /// <summary>
        /// Adds CDbWhereClause to collection.
        /// </summary>
        /// <param name="_WhereClause"></param>
        public virtual void Add(CDbWhereClause _WhereClause)
        {
            // Goes through the named pair overload with a generated key, so the first-entry OR
            // rule applies there.
            this.Add(GetNextKey(), new CDbWhereClauseLogicalOperatorPair(enDbLogicalOperator.AND, _WhereClause));
        }

        private string GetNextKey()
        {
            // Starts at Count + 1 and steps past keys in use. Example: with WhereClause1 and
            // WhereClause2 present it returns WhereClause3; after WhereClause1 is removed, Count
            // is 1 and WhereClause2 is taken, so it again returns WhereClause3.
            int _Index = this.Count + 1;
            while (this.ContainsKey(string.Format("WhereClause{0}", _Index)))
            {
                _Index++;
            }
            return string.Format("WhereClause{0}", _Index);
        }

        /// <summary>
        /// Adds CDbWhereClause to collection.
        /// </summary>
        /// <param name="_Name">Name of the referencing CDbWhereClause.</param>
        /// <param name="_WhereClause"></param>
        public virtual void Add(string _Name, CDbWhereClause _WhereClause)
        {
            // Builds the pair with AND and then applies the same first-entry OR rule as the pair
            // overload.
            if (this.ContainsKey(_Name))
            {
                throw new Exception("JOIN_CLAUSE_ALREADY_EXISTS");
            }

            CDbWhereClauseLogicalOperatorPair _CDbWhereClauseLogicalOperatorPair = new CDbWhereClauseLogicalOperatorPair(enDbLogicalOperator.AND, _WhereClause);
            if (this.Count == 0)
            {
                _CDbWhereClauseLogicalOperatorPair.LogicalOperator = enDbLogicalOperator.OR;
            }

            base.Add(_Name, _CDbWhereClauseLogicalOperatorPair);
        }

        /// <summary>
        /// Adds CDbWhereClause to collection.
        /// </summary>
        /// <param name="_WhereClause"></param>
        /// <param name="_LogicalOperator"></param>
        public virtual void Add(CDbWhereClause _WhereClause, enDbLogicalOperator _LogicalOperator)
        {
            // The given operator is kept, except for the first entry, where the named overload it
            // calls turns it into OR.
            this.Add(GetNextKey(), new CDbWhereClauseLogicalOperatorPair(_LogicalOperator, _WhereClause));
        }

        /// <summary>
        /// Adds CDbWhereClause to collection.
        /// </summary>
        /// <param name="_Name">Name of the referencing CDbWhereClause.</param>
        /// <param name="_WhereClause"></param>
        /// <param name="_LogicalOperator"></param>
        public virtual void Add(string _Name, CDbWhereClause _WhereClause, enDbLogicalOperator _LogicalOperator)
        {
            // Even an explicit NONE or AND is replaced with OR when the collection is empty.
            if (this.ContainsKey(_Name))
            {
                throw new Exception("JOIN_CLAUSE_ALREADY_EXISTS");
            }

            CDbWhereClauseLogicalOperatorPair _CDbWhereClauseLogicalOperatorPair = new CDbWhereClauseLogicalOperatorPair(_LogicalOperator, _WhereClause);
            if (this.Count == 0)
            {
                _CDbWhereClauseLogicalOperatorPair.LogicalOperator = enDbLogicalOperator.OR;
            }

            base.Add(_Name, _CDbWhereClauseLogicalOperatorPair);
        }

        /// <summary>
        /// Removes the CDbWhereClause of the given name from the collection.
        /// </summary>
        /// <param name="_Name">Name of the referencing CDbWhereClause.</param>
        public virtual void Add(string _Name)
        {
            // A name that is not present is ignored.
            if (this.ContainsKey(_Name))
            {
                this.Remove(_Name);
            }            
        }

        public virtual void AddCopy(CDbWhereClauseLogicalOperatorPair _WhereClauseLogicalOperatorPair)
        {
            // Adds a deep copy of the clause under a generated key and keeps the pair's operator
            // unless this collection is empty.
            if (_WhereClauseLogicalOperatorPair != null)
            {
                this.Add(new CDbWhereClauseLogicalOperatorPair(_WhereClauseLogicalOperatorPair.LogicalOperator,
                    _WhereClauseLogicalOperatorPair.WhereClause.Copy()));
            }            
        }

        public virtual void AddCopy(CDbWhereClauseCollection _WhereClauses)
        {
            if (_WhereClauses != null)
            {
                // Entries get new generated keys, so the source collection's names are not kept; a
                // null source adds nothing.
                foreach (string key in _WhereClauses.Keys)
                {
                    this.AddCopy(_WhereClauses[key]);
                }
            }
        }

        public void Dispose()
        {
            // Keys are copied into a list so they can be indexed while values are set to null, and
            // exceptions from single entries are swallowed so the rest are still visited. A pair's
            // Dispose does nothing, so the where clauses themselves are not disposed.
            List<string> _Keys = new List<string>(this.Keys);
            for (int i = 0; i < this.Count; i++)
            {
                try
                {
                    this[_Keys[i]].Dispose();
                    this[_Keys[i]] = null;
                }
                catch { }
            }
            this.Clear();
            _Keys.Clear();
            _Keys = null;
        }

        /// <summary>
        /// Overrides default ToString method.
        /// </summary>
        public override string ToString()
        {
            return "Where Clause Count = " + this.Count;
        }

        /// <summary>
        /// Compiles Where Clauses Collection.
        /// </summary>
        /// <param name="DbQuery">CDbQuery object to get the compiled where clause.</param>
        public void Compile(CDbQuery DbQuery)
        {
            // Each clause's COMPILEDWHERECLAUSE is read before its DBPARAMETERES because that read
            // recompiles and replaces the parameters; taking the parameters first would give the
            // collection from the previous compile.
            CDbWhereClauseLogicalOperatorPair _CDbWhereClauseLogicalOperatorPair = null;
            foreach (string _Key in this.Keys)
            {
                _CDbWhereClauseLogicalOperatorPair = this[_Key];
                // NONE entries are handled in a first pass and assign WHERE outright rather than
                // appending to it.
                if (_CDbWhereClauseLogicalOperatorPair.LogicalOperator == enDbLogicalOperator.NONE)
                {
                    DbQuery.WHERE = _CDbWhereClauseLogicalOperatorPair.WhereClause.COMPILEDWHERECLAUSE;
                    DbQuery.PARAMTERS.AddRange(_CDbWhereClauseLogicalOperatorPair.WhereClause.DBPARAMETERES);
                }                
            }

            // Example: with WHERE empty and two clauses added through Add(CDbWhereClause), the
            // first was forced to OR, so WHERE becomes 'OR c1 AND c2', where c1 and c2 are their
            // compiled texts, and both parameter sets are appended.
            foreach (string _Key in this.Keys)
            {
                _CDbWhereClauseLogicalOperatorPair = this[_Key];
                if (_CDbWhereClauseLogicalOperatorPair.LogicalOperator != enDbLogicalOperator.NONE)
                {
                    // The space separates earlier text from the next operator name, which comes
                    // from the enum value's ToString.
                    if (!string.IsNullOrEmpty(DbQuery.WHERE))
                    {
                        DbQuery.WHERE += " ";
                    }
                    DbQuery.WHERE = DbQuery.WHERE + _CDbWhereClauseLogicalOperatorPair.LogicalOperator.ToString() + " " + _CDbWhereClauseLogicalOperatorPair.WhereClause.COMPILEDWHERECLAUSE;
                    DbQuery.PARAMTERS.AddRange(_CDbWhereClauseLogicalOperatorPair.WhereClause.DBPARAMETERES);
                }                
            }            
        }
    }
}
