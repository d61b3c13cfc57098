/*
 * Holds one column filter condition (column, data type, grid content type, operator name and a
 * list of values) and renders it two ways. GetWhereClause builds a SQL-style WHERE fragment chosen
 * by ContentType, reading Values as a from/to pair for dates and numbers or as a single search
 * text otherwise. ToString builds a readable line from CLRDataType through GetSymbol and
 * GetFindVaue. ExtensionMethods.FilterDataTable reads ColumnName and Values from lists of these
 * objects.
 */
using System;
using ElteRio.Common;
using System.Diagnostics;
using System.Collections.Generic;
using System.Text;

namespace ElteRio.Windows
{
    public sealed class CFilter : CUIDisposableBase
    {
        #region Variables

        #region Fields

        private bool m_Disposed = false;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_ObjectName = "";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_ColumnName = "";

        /// <summary>
        /// Type name resolved with Type.GetType by GetSymbol and GetFindVaue; the default is the
        /// full name of System.String, so a new filter is described with contains.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_CLRDataType = typeof(string).ToString();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private enGridColumnContentType m_ContentType = enGridColumnContentType.Text;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_Operator = "EqualTo";

        /// <summary>
        /// Filter arguments: index 0 is the search text or range start, index 1 the range end.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<Object> m_Values = new List<object>();

        #endregion

        #endregion

        #region Constructors

        public CFilter() { }

        #endregion

        #region Overrides

        /// <summary>
        /// Override this method to dispose the different objectes
        /// that the derived class has used in this class lifetime.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Once a disposing call has set the flag, later calls return here without reaching
            // base.Dispose, which keeps its own separate flag.
            if (m_Disposed)
                return;

            if (disposing)
            {
                lock (SyncLocker)
                {
                    m_Disposed = true;
                }
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Properties

        public string ObjectName
        {
            get
            {
                return m_ObjectName;
            }
            set
            {
                m_ObjectName = value;
            }
        }

        public string ColumnName
        {
            get
            {
                return m_ColumnName;
            }
            set
            {
                m_ColumnName = value;
            }
        }

        public string CLRDataType
        {
            get
            {
                return m_CLRDataType;
            }
            set
            {
                m_CLRDataType = value;
            }
        }

        public enGridColumnContentType ContentType
        {
            get
            {
                return m_ContentType;
            }
            set
            {
                m_ContentType = value;
            }
        }

        public string Operator
        {
            get
            {
                return m_Operator;
            }
            set
            {
                m_Operator = value;
            }
        }

        public List<Object> Values
        {
            get
            {
                return m_Values;
            }
            set
            {
                // A null assignment is ignored, so Values is never null and the Count checks below
                // need no null test.
                if (value != null)
                    m_Values = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Maps CLRDataType to the word shown by ToString: '=' for Boolean, 'between' for DateTime
        /// and 'contains' for any other type, including a name Type.GetType cannot resolve, which
        /// yields null.
        /// </summary>
        private string GetSymbol()
        {
            string symbol = "contains";
            if (Type.GetType(m_CLRDataType) == typeof(Boolean))
            {
                symbol = "=";
            }
            else if (Type.GetType(m_CLRDataType) == typeof(DateTime))
            {
                symbol = "between";
            }
            else
            {
                symbol = "contains";
            }

            return symbol;
        }

        /// <summary>
        /// For DateTime the result is always a 'from and to' pair, with a missing end becoming the
        /// end of today and a missing start the start of today; for other types it is the first
        /// value as text, or an empty string when Values is empty.
        /// </summary>
        private string GetFindVaue()
        {
            string value = "";
            if (Type.GetType(m_CLRDataType) == typeof(DateTime))
            {
                if (m_Values.Count > 1)
                {
                    // Both ends given: each is converted by CTypeHelper with the start or end of
                    // today passed as the fallback.
                    value = (CTypeHelper.ToDateTime(m_Values[0], CTypeHelper.ToStartOfDay(DateTime.Now).Value)).ToString() + " and " + (CTypeHelper.ToDateTime(m_Values[1], CTypeHelper.ToEndOfDay(DateTime.Now).Value)).ToString();
                }
                else if (m_Values.Count > 0)
                {
                    value = (CTypeHelper.ToDateTime(m_Values[0], CTypeHelper.ToStartOfDay(DateTime.Now).Value)).ToString() + " and " + CTypeHelper.ToEndOfDay(DateTime.Now).ToString();
                }
                else
                {
                    value = (CTypeHelper.ToStartOfDay(DateTime.Now)).ToString() + " and " + (CTypeHelper.ToEndOfDay(DateTime.Now)).ToString();
                }
            }
            else if (m_Values.Count > 0)
            {
                value = Convert.ToString(m_Values[0]);
            }

            return value;
        }

        /// <summary>
        /// Returns text starting with a space and WHERE, chosen by ContentType rather than
        /// CLRDataType. Range cases index Values[0] and Values[1], so they throw
        /// ArgumentOutOfRangeException when fewer than two values exist; the default case needs
        /// Values[0].
        /// </summary>
        public string GetWhereClause()
        {
            StringBuilder outputString = new StringBuilder();

            switch (m_ContentType)
            {
                case enGridColumnContentType.Date:
                case enGridColumnContentType.DateTime:
                    // Dates become quoted text literals in an inclusive between range, with
                    // today's start and end passed as conversion fallbacks.
                    outputString.Append(" WHERE " + m_ColumnName + " between '" + CTypeHelper.ToDateTime(m_Values[0], CTypeHelper.ToStartOfDay(DateTime.Now).Value).ToString() + "' and '" + CTypeHelper.ToDateTime(m_Values[1], CTypeHelper.ToEndOfDay(DateTime.Now).Value).ToString() + "'");
                    break;
                case enGridColumnContentType.DateAsTicks:
                case enGridColumnContentType.DateTimeAsTicks:
                    // Tick-based columns compare raw DateTime.Ticks numbers, so no quotes are
                    // written; both conversions pass the start of today as the fallback.
                    outputString.Append(" WHERE " + m_ColumnName + " between " + CTypeHelper.ToDateTime(m_Values[0], CTypeHelper.ToStartOfDay(DateTime.Now).Value).Value.Ticks.ToString() + " and " + CTypeHelper.ToDateTime(m_Values[1], CTypeHelper.ToStartOfDay(DateTime.Now).Value).Value.Ticks.ToString());
                    break;
                case enGridColumnContentType.Number:
                    // Example: column Qty with values "10" and "20" gives ' WHERE Qty between 10
                    // and 20'; long.MinValue is the fallback passed for each conversion.
                    outputString.Append(" WHERE " + m_ColumnName + " between " + CTypeHelper.ToInt64(m_Values[0], long.MinValue).Value.ToString() + " and " + CTypeHelper.ToInt64(m_Values[1], long.MinValue).Value.ToString());
                    break;
                case enGridColumnContentType.NumberWithDecimal:
                case enGridColumnContentType.Amount:
                case enGridColumnContentType.Quantity:
                    outputString.Append(" WHERE " + m_ColumnName + " between " + CTypeHelper.ToDecimal(m_Values[0], decimal.MinValue).Value.ToString() + " and " + CTypeHelper.ToDecimal(m_Values[1], decimal.MinValue).Value.ToString());
                    break;
                default:
                    // Any other content type is a substring match with single quotes doubled, so
                    // Name with O'Neil gives ' WHERE Name like '%O''Neil%''.
                    outputString.Append(" WHERE " + m_ColumnName + " like '%" + (CTypeHelper.ToStr(m_Values[0], "") ?? "").Replace("'", "''") + "%'");
                    break;
            }

            return outputString.ToString();
        }

        public override string ToString()
        {
            // Example: ColumnName Amount, CLRDataType System.Decimal and Values [12.5] give
            // 'Amount contains 12.5'; a blank column name falls back to the type name from
            // base.ToString.
            if (!string.IsNullOrWhiteSpace(m_ColumnName))
                return m_ColumnName + " " + GetSymbol() + " " + GetFindVaue();
            else
                return base.ToString();
        }

        #endregion
    }
}
