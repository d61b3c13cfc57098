/*
 * Static helpers that generate numbered parameter names and unique strings from one shared
 * wrap-around counter, and that format table and column names for SQL clauses. The counter moves
 * forward through a compare-and-swap loop, so callers running at the same time each get a distinct
 * value within one cycle. The column-name helpers join table and column with a dot and pass each
 * part through HandleSpecailCharsInColName, which brackets names containing spaces or certain
 * symbols. The helpers differ mainly in how they treat the alias.
 */
using System;
using System.Text;
using System.Threading;

namespace ElteRio.DbClient
{
    public static class CDbUtility
    {
        /// <summary>
        /// Shared by GetUniqueStringValue and GetParameterName. It starts at 0, so the first value
        /// handed out is 1, and it cycles through 0 to 9999999.
        /// </summary>
        static int COUNTER;

        private static int NextCounter()
        {
            int m_Current, m_Next;
            // Reads the current value, computes the next one, and stores it only if no other
            // thread changed COUNTER in between; otherwise it retries with the fresh value.
            do
            {
                m_Current = COUNTER;
                // Example: 41 becomes 42, and 9999999 wraps to 0 instead of growing toward int
                // overflow.
                m_Next = m_Current >= 9999999 ? 0 : m_Current + 1;
            } while (Interlocked.CompareExchange(ref COUNTER, m_Next, m_Current) != m_Current);
            return m_Next;
        }

        public static string GetUniqueStringValue(string Prefix, string PostFix)
        {
            // The increment, the reset and the read happen as one atomic step, so each caller
            // gets its own value.
            int m_Value = NextCounter();
            return string.Format("{0}{1}{2}", (Prefix ?? ""), m_Value, (PostFix ?? ""));
        }
        public static string GetParameterName(string Prefix = "@p", string PostFix = "")
        {
            int m_Value = NextCounter();
            return string.Format("{0}{1}{2}", (Prefix ?? ""), m_Value, (PostFix ?? ""));
            
        }
        public static CDbParameter CreateParameter(CDbField DbField)
        {
            CDbParameter m_DbParameter = null;
            if (DbField != null)
            {
                // A null field gives a null parameter and leaves the counter untouched.
                m_DbParameter = new CDbParameter(GetParameterName("@p", ""), DbField);
            }
            return m_DbParameter;
        }
 
        /// <summary>
        /// Returns just the column name, or "" for null or empty. The table and alias arguments are
        /// not used in the key.
        /// </summary>
        public static string GetFullQualifiedDbColumnNameKey(string _TableName, string _ColumnName, string _AliasName = "")
        {
            var m_String = "";
            if (!string.IsNullOrEmpty(_ColumnName))
            {
                m_String = _ColumnName;
            }
            return m_String;
        }
        /// <summary>
        /// Example: table "Orders", column "Order Date", alias "D" gives "Orders.[Order Date] AS
        /// 'D'". An empty column gives "", even when an alias is present.
        /// </summary>
        public static string GetFullQualifiedDbColumnNameForSelect(string _TableName, string _ColumnName, string _AliasName = "")
        {
            var m_String = new StringBuilder();
            if (!string.IsNullOrEmpty(_ColumnName))
            {
                if (!string.IsNullOrEmpty(_TableName))
                    m_String.Append(HandleSpecailCharsInColName(_TableName) + "." + HandleSpecailCharsInColName(_ColumnName));
                else
                    m_String.Append(HandleSpecailCharsInColName(_ColumnName));


                if (!string.IsNullOrEmpty(_AliasName))
                    m_String.Append(" AS '" + _AliasName + "'");
            }
            return m_String.ToString();
        }
        /// <summary>
        /// A non-empty alias takes priority and is returned alone, bracketed if needed. Otherwise
        /// it works like the join and where forms.
        /// </summary>
        public static string GetFullQualifiedDbColumnNameForUpdateDelete(string _TableName, string _ColumnName, string _AliasName = "")
        {
            if (!string.IsNullOrEmpty(_AliasName))
            {
                return HandleSpecailCharsInColName(_AliasName);
            }
            else
            {
                if (!string.IsNullOrEmpty(_ColumnName))
                {
                    if (!string.IsNullOrEmpty(_TableName))
                        return HandleSpecailCharsInColName(_TableName) + "." + HandleSpecailCharsInColName(_ColumnName);
                    else
                        return HandleSpecailCharsInColName(_ColumnName);
                }
            }

            return "";
        }
        /// <summary>
        /// The join, where, group-by and order-by forms ignore the alias. Each gives table.column,
        /// or column alone when the table is empty, and "" for an empty column.
        /// </summary>
        public static string GetFullQualifiedDbColumnNameForJoinClause(string _TableName, string _ColumnName, string _AliasName = "")
        {
            if (!string.IsNullOrEmpty(_ColumnName))
            {
                if (!string.IsNullOrEmpty(_TableName))
                    return HandleSpecailCharsInColName(_TableName) + "." + HandleSpecailCharsInColName(_ColumnName);
                else
                    return HandleSpecailCharsInColName(_ColumnName);
            }
            return "";
        }
        public static string GetFullQualifiedDbColumnNameForWhereClause(string _TableName, string _ColumnName, string _AliasName = "")
        {
            if (!string.IsNullOrEmpty(_ColumnName))
            {
                if (!string.IsNullOrEmpty(_TableName))
                    return HandleSpecailCharsInColName(_TableName) + "." + HandleSpecailCharsInColName(_ColumnName);
                else
                    return HandleSpecailCharsInColName(_ColumnName);
            }
            return "";
        }
        public static string GetFullQualifiedDbColumnNameForGroupBy(string _TableName, string _ColumnName, string _AliasName = "")
        {
            if (!string.IsNullOrEmpty(_ColumnName))
            {
                if (!string.IsNullOrEmpty(_TableName))
                    return HandleSpecailCharsInColName(_TableName) + "." + HandleSpecailCharsInColName(_ColumnName);
                else
                    return HandleSpecailCharsInColName(_ColumnName);
            }
            return "";
        }
        public static string GetFullQualifiedDbColumnNameForOrderBy(string _TableName, string _ColumnName, string _AliasName = "")
        {
            if (!string.IsNullOrEmpty(_ColumnName))
            {
                if (!string.IsNullOrEmpty(_TableName))
                    return HandleSpecailCharsInColName(_TableName) + "." + HandleSpecailCharsInColName(_ColumnName);
                else
                    return HandleSpecailCharsInColName(_ColumnName);
            }
            return "";
        }
        /// <summary>
        /// Wraps the name in square brackets when it contains a space, '(', ')', '%', '/' or '+'.
        /// Example: "Qty(kg)" gives "[Qty(kg)]", "Name" stays "Name", and null or empty gives "".
        /// </summary>
        public static string HandleSpecailCharsInColName(string _ColumnName)
        {
            var m_String = new StringBuilder();
            if (!string.IsNullOrEmpty(_ColumnName))
            {
                if ((_ColumnName.IndexOf(' ')) >= 0)
                {
                    // A name holding both '[' and ']' anywhere counts as already bracketed, so
                    // nothing is appended here and the length check further down copies it as it
                    // is.
                    if(!(_ColumnName.Contains("[") && _ColumnName.Contains("]")))
                     m_String.Append("[" + _ColumnName + "]");
                }
                else if ((_ColumnName.IndexOf('(')) >= 0)
                {
                    if (!(_ColumnName.Contains("[") && _ColumnName.Contains("]")))
                        m_String.Append("[" + _ColumnName + "]");
                }
                else if ((_ColumnName.IndexOf(')')) >= 0)
                {
                    if (!(_ColumnName.Contains("[") && _ColumnName.Contains("]")))
                        m_String.Append("[" + _ColumnName + "]");
                }
                else if ((_ColumnName.IndexOf('%')) >= 0)
                {
                    if (!(_ColumnName.Contains("[") && _ColumnName.Contains("]")))
                        m_String.Append("[" + _ColumnName + "]");
                }
                else if ((_ColumnName.IndexOf('/')) >= 0)
                {
                    if (!(_ColumnName.Contains("[") && _ColumnName.Contains("]")))
                        m_String.Append("[" + _ColumnName + "]");
                }
                else if ((_ColumnName.IndexOf('+')) >= 0)
                {
                    if (!(_ColumnName.Contains("[") && _ColumnName.Contains("]")))
                        m_String.Append("[" + _ColumnName + "]");
                }
                else
                    m_String.Append(_ColumnName);

                // Names that are already bracketed are kept as they are.
                if (m_String.Length == 0)
                    m_String.Append(_ColumnName);
            }
            return m_String.ToString();
        }
        /// <summary>
        /// Checks fewer characters than HandleSpecailCharsInColName: only space, '(', ')' and '%',
        /// so "a/b" comes back unchanged. Null or whitespace input is returned as given.
        /// </summary>
        public static string ConvertToValidIdentifier(string _Name)
        {
            var m_String = _Name;

            if (!string.IsNullOrWhiteSpace(_Name))
            {
                if (_Name.Contains(" ") || _Name.Contains("(") || _Name.Contains(")") || _Name.Contains("%"))
                {
                    if (!(_Name.Contains("[") && _Name.Contains("]")))
                        m_String = ("[" + _Name + "]");
                }
            }

            return m_String;
        }
    }
}
