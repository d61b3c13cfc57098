namespace ElteRio.DbClient
{
    using System;

    /// <summary>
    ///    数据传输对象特性
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    public class DataContractAttribute : Attribute
    {
        ///<summary>
        /// 创建一个实枋.
        ///<summary>
        public DataContractAttribute()
        {
        }
    }

    /// <summary>
    /// 数据成员特性
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
    public class DataMemberAttribute : Attribute
    {
        #region DEFAULTS
        /// <summary>
        /// DEFAULT LENGTH
        /// </summary>
        public const int DEFAULT_LENGTH = 50;
        /// <summary>
        /// DEFAULT PRECISION
        /// </summary>
        public const int DEFAULT_PRECISION = 38;
        /// <summary>
        /// DEFAULT SCALE
        /// </summary>
        public const int DEFAULT_SCALE = 8;
        #endregion

        #region PROPERTIES
        /// <summary>
        /// 数据库数据类型
        /// </summary>
        public enDbDataType DbType { get; set; }

        /// <summary>
        /// 数据库长度
        /// </summary>
        public int DbSize { get; set; }

        /// <summary>
        /// 数据库小数精度
        /// </summary>
        public int DecimalPrecision { get; set; }

        /// <summary>
        /// 数据库小数位数
        /// </summary>
        public int DecimalScale { get; set; }

        /// <summary>
        /// 是否是主键
        /// </summary>
        public bool IsPrimaryKey { get; set; }

        /// <summary>
        /// 是否允许空
        /// </summary>
        public bool IsNullable { get; set; }

        /// <summary>
        /// 是否列
        /// </summary>
        public bool IsColumn { get; set; }
        #endregion

        #region CONSTRUCTORS
        /// <summary>
        /// 构建函数
        /// </summary>
        public DataMemberAttribute()
        {
            // With no arguments, a member maps to a nullable, non-key NVarChar(50) column.
            // Precision 38 and scale 8 apply only when the type is decimal.
            DbType = enDbDataType.NVarChar;
            DbSize = DEFAULT_LENGTH;
            DecimalPrecision = DEFAULT_PRECISION;
            DecimalScale = DEFAULT_SCALE;
            IsPrimaryKey = false;
            // A member is nullable unless IsNullable is set to false explicitly.
            IsNullable = true;
            // Setting IsColumn to false keeps the member off any column mapping.
            IsColumn = true;
        }
        #endregion
    }

    /// <summary>
    /// 数据成员 GUID 特性, 用于特别处理
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
    public class DataMemberGuidAttribute : DataMemberAttribute
    {
        #region CONSTRUCTORS
        /// <summary>
        /// 构建函数
        /// </summary>
        public DataMemberGuidAttribute()
        {
            // A GUID is stored as 36 characters, for example
            // "xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx", which is 32 hex digits plus 4 hyphens. The
            // decimal settings do not apply.
            DbType = enDbDataType.Char;
            DbSize = 36;
            DecimalPrecision = 0;
            DecimalScale = 0;
            // A GUID member is not a primary key unless set, as in the base defaults.
            IsPrimaryKey = false;
            IsNullable = true;
            IsColumn = true;
        }
        #endregion
    }
} //END OF NAMESPACE
