using System.Collections.Generic;
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// Turns the filters the screens hand down (CDFilter) into DbClient filters (CDbFilter), from
    /// which CDbClient.BuildWhereClause builds the WHERE clause.
    /// </summary>
    public static class CDbContextUtility
    {
        /// <summary>
        /// ObjectName becomes the table name and FieldName the column name; type, operator and
        /// values are carried over as they are. A null filter gives null.
        /// </summary>
        public static CDbFilter ToDbFilter(this CDFilter _Filter)
        {
            if (_Filter == null)
            {
                return null;
            }

            CDbFilter dbFilter = new CDbFilter
            {
                TableName = _Filter.ObjectName,
                ColumnName = _Filter.FieldName,
                CLRDataType = _Filter.CLRDataType,
                Operator = _Filter.Operator
            };
            dbFilter.Values.AddRange(_Filter.Values);
            return dbFilter;
        }

        /// <summary>
        /// A null list gives an empty list; null entries are left out.
        /// </summary>
        public static List<CDbFilter> ToDbFilter(this List<CDFilter> _Filters)
        {
            List<CDbFilter> dbFilters = new List<CDbFilter>();
            if (_Filters != null)
            {
                foreach (CDFilter filter in _Filters)
                {
                    if (filter != null)
                    {
                        dbFilters.Add(filter.ToDbFilter());
                    }
                }
            }
            return dbFilters;
        }
    }
}
