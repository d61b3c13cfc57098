using System;
using System.Collections.Generic;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// One filter of a page request sent to the online service: the column, its CLR type name and
    /// the values to match. Sent as JSON inside a CFilterCriteriaCollection.
    /// </summary>
    public class CFilterCriteria
    {
        public string ColumnName { get; set; }

        public string CLRDataType { get; set; } = typeof(String).ToString();

        /// <summary>
        /// Starts empty, so callers can add values without creating the list.
        /// </summary>
        public List<Object> Values { get; set; } = new List<Object>();
    }
}
