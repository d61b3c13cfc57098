/*
 * Describes one reflected property: its name, types, its PropertyInfo and emitted getter, and
 * flags taken from the marker attributes. IsOk2Select, IsOk2Insert and IsOk2Update combine those
 * flags into one answer per command kind, and each keeps its answer after the first read.
 */
using System;
using System.Reflection;
using System.ComponentModel.DataAnnotations;


namespace ElteRio.DbClient
{
    /// <summary>
    /// 属性信息类
    /// </summary>
    public sealed class CPropertyInfo
    {
        public string NAME { get; set; }
        public Type TYPE { get; set; }
        /// <summary>
        /// Filled from CDbTypeInfo's MapDataType; GenerateSHA512Hash switches on it to pick how the
        /// value is written.
        /// </summary>
        public enCLRDataType DATATYPE { get; set; }
        public string DbDataType { get; set; }
        public PropertyInfo PROPERTYINFO { get; set; }

        /// <summary>
        /// When true, CDbTypeInfo keeps the descriptor out of every collection.
        /// </summary>
        public bool IgnoreCaching { get; set; }
        //是否Key
        public bool IsKey { get; set; }
        //是否自增
        public bool IsAutoIncrement { get; set; }
        //是否并发行版本
        public bool IsConcurrencyCheck { get; set; }
        //设置是否参加所有CRUD操作
        public bool IsIgnoreCRUD { get; set; }
        //设置是否参加Select命令
        public bool IsIgnoreSelect { get; set; }
        //设置是否参加Insert命令
        public bool IsIgnoreInsert { get; set; }
        //设置是否参加Update命令
        public bool IsIgnoreUpdate { get; set; }
        //操作中是否忽略大小写
        public bool IsIgnoreCase { get; set; }
        //数据命令中是否忽略
        public bool IsCommandIgnore { get; set; }
        //最大长度
        public int MaxLength { get; set; }


        /// <summary>
        /// Computed on first read and then frozen: a flag changed afterwards, e.g. setting
        /// IsIgnoreSelect after IsOk2Select returned true, does not change the answer.
        /// </summary>
        private Nullable<bool> m_IsOk2Select = null;
        public bool IsOk2Select
        {
            get
            {
                if (!m_IsOk2Select.HasValue)
                {
                    m_IsOk2Select = !this.IsIgnoreCRUD && !this.IsIgnoreSelect && !IsCommandIgnore;
                }
                return m_IsOk2Select.Value;
            }
        }

        private Nullable<bool> m_IsOk2Insert = null;
        public bool IsOk2Insert
        {
            get
            {
                if (!m_IsOk2Insert.HasValue)
                {
                    // Auto-increment and concurrency-check properties are excluded from insert and
                    // update but not from select, so a value set by the database can still be read
                    // back.
                    m_IsOk2Insert = !this.IsIgnoreCRUD && !this.IsIgnoreInsert && !this.IsAutoIncrement && !this.IsConcurrencyCheck && !IsCommandIgnore;
                }
                return m_IsOk2Insert.Value;
            }
        }

        private Nullable<bool> m_IsOk2Update = null;
        public bool IsOk2Update
        {
            get
            {
                if (!m_IsOk2Update.HasValue)
                {
                    m_IsOk2Update = !this.IsIgnoreCRUD && !this.IsIgnoreUpdate && !this.IsAutoIncrement && !this.IsConcurrencyCheck && !IsCommandIgnore;
                }
                return m_IsOk2Update.Value;
            }
        }

        public bool DefaultSort { get; set; }

        /// <summary>
        /// Set only for properties that CDbTypeInfo keeps; the delegate returns the value boxed as
        /// object.
        /// </summary>
        public PropertyGetDelegate GetPropertyValue { get; set; }

        public override string ToString()
        {
            return string.Format("Name = {0}, Type = {1}, CLR Type = {2}", this.NAME, this.TYPE, this.DATATYPE.ToString());
        }
    }
}
