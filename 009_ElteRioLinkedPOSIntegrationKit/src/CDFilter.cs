using System;
using System.Collections.Generic;
using ElteRio.Common;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    /// <summary>
    /// One filtering criterion handed from the screens to the business and data layers. The data
    /// layer turns a list of these into DbClient filters (CDbFilter) to build its WHERE clause.
    /// </summary>
    public class CDFilter
    {
        /// <summary>
        /// Appends EqualTo ( = VALUE ) clause, the default operator.
        /// </summary>
        public const string EqualTo = "EqualTo";

        /// <summary>
        /// Table or view the field belongs to. Empty means the field name is used alone.
        /// </summary>
        public string ObjectName { get; set; } = "";

        public string FieldName { get; set; } = "";

        public enContentType ContentType { get; set; } = enContentType.Text;

        /// <summary>
        /// A type name as given by Type.ToString, for example "System.String".
        /// </summary>
        public string CLRDataType { get; set; } = typeof(String).ToString();

        /// <summary>
        /// One of the DbClient filter operator names (EqualTo, Between, Contains, StartsWith,
        /// EndsWith, In, NotIn).
        /// </summary>
        public string Operator { get; set; } = EqualTo;

        private List<Object> m_Values = new List<object>();
        /// <summary>
        /// A null assignment is ignored, so Values is never null.
        /// </summary>
        public List<Object> Values
        {
            get { return m_Values; }
            set
            {
                if (value != null)
                {
                    m_Values = value;
                }
            }
        }

        public override string ToString()
        {
            if (!string.IsNullOrWhiteSpace(FieldName))
                return FieldName;

            return base.ToString();
        }
    }
}
