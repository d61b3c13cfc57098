/*
 * Declares the marker attributes that entity classes put on their classes and properties to steer
 * database mapping, hashing and display. CDbTypeInfo reads the property-level ones by matching the
 * attribute type in each property's CustomAttributes, and turns each match into a flag on a
 * CPropertyInfo. It records only that an attribute is present and reads no Value property;
 * HashingIndex is the exception, with its order taken from the constructor argument. The classes
 * that carry a value share one shape: a backing field hidden from the debugger, a get/set
 * property, and constructors where the parameterless one mostly chains to a default.
 */
using System;
using System.Diagnostics;

namespace ElteRio.DbClient
{
    /// <summary>
    /// 设置对象属性不需要缓存，也就是全文检索时不参加检索
    /// </summary>
    public class IgnoreCachingAttribute : Attribute
    {
        /// <summary>
        /// DebuggerBrowsable Never hides the backing field in debugger views, so only Value is
        /// shown; the field starts true and the constructors assign it again.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_Value = true;

        /// <summary>
        /// 获取或设置 全文检索时不参加检索
        /// </summary>
        public bool Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        /// <summary>
        /// Parameterless use, as in [IgnoreCaching], chains to the bool constructor with true.
        /// </summary>
        public IgnoreCachingAttribute()
            : this(true)
        { }

        /// <summary>
        /// CDbTypeInfo marks the property from the attribute's presence alone and does not read the
        /// value stored here.
        /// </summary>
        public IgnoreCachingAttribute(bool _Value)
        {
            m_Value = _Value;
        }
    }

    /// <summary>
    /// 设置对象属性不需要参加对数据库表的操作
    /// </summary>
    public class IgnoreCRUDAttribute : Attribute
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_Value = true;

        /// <summary>
        /// 获取或设置 CRUD操作时是否设置为不参加
        /// </summary>
        public bool Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        /// <summary>
        /// Parameterless use chains with true.
        /// </summary>
        public IgnoreCRUDAttribute()
            : this(true)
        { }
        /// <summary>
        /// CDbTypeInfo sets IsIgnoreCRUD from the attribute's presence, which in turn makes
        /// IsOk2Select, IsOk2Insert and IsOk2Update all false for that property.
        /// </summary>
        public IgnoreCRUDAttribute(bool _Value)
        {
            m_Value = _Value;
        }
    }

    /// <summary>
    /// 此版本控制属性使用 xxx 并发管理，格式类似下面：
    ///     [ConcurrencyCheck]
    ///     [Timestamp]
    ///     public Byte[] ROW_VER_
    ///     {
    ///         get { return this.m_ROW_VER_; }
    ///         set { this.m_ROW_VER_ = value; }
    ///     }
    ///     
    /// </summary>
    public class ConcurrencyCheckAttribute : Attribute
    {
        /// <summary>
        /// Presence sets IsConcurrencyCheck in CDbTypeInfo, which keeps the property out of
        /// IsOk2Insert and IsOk2Update while IsOk2Select still allows it.
        /// </summary>
        public ConcurrencyCheckAttribute()
        { }
    }

    /// <summary>
    /// Has no constructor with parameters, so its values are given as named arguments, e.g.
    /// [Column(Order = 1, Name = "ID_")]; both strings start empty and Order starts at 0.
    /// </summary>
    public class ColumnAttribute : Attribute
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_Order;

        /// <summary>
        /// 属性顺序
        /// </summary>
        public int Order
        {
            get { return m_Order; }
            set { m_Order = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_Name = "";
        /// <summary>
        /// 属性名
        /// </summary>
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_TypeName = "";
        /// <summary>
        /// 属性类型
        /// </summary>
        public string TypeName
        {
            get { return m_TypeName; }
            set { m_TypeName = value; }
        }
    }

    /// <summary>
    /// 指定属性参加哈希及其哈希顺序
    /// [HashingIndex(0)]
    /// public string Index_
    /// {
    ///     get { return this.m_Index_; }
    ///     set { this.m_Index_ = value; }
    /// }
    /// </summary>
    public class HashingIndexAttribute : Attribute
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_Index;

        /// <summary>
        /// 哈希的顺序
        /// </summary>
        public int Index
        {
            get { return m_Index; }
            set { m_Index = value; }
        }

        /// <summary>
        /// The parameterless constructor is private, so every use of the attribute must pass an
        /// index, e.g. [HashingIndex(0)].
        /// </summary>
        private HashingIndexAttribute()
            : this(0)
        { }
        /// <summary>
        /// CDbTypeInfo reads this constructor argument, not the Index property, and orders hashed
        /// properties by it; two properties of one type with the same index make its SortedList
        /// throw ArgumentException.
        /// </summary>
        public HashingIndexAttribute(int _Index)
        {
            m_Index = _Index;
        }
    }

    /// <summary>
    /// 只用于整数型和时间型，当在数据库操作时忽略赋值，如果是数据库端自增，SELECT时可获得该值。INSERT、UPDATE和Search不参加操作
    /// [AutoIncrement]
    /// public Int32? ID_
    /// {
    ///     get { return this.m_ID_; }
    ///     set { this.m_ID_ = value; }
    /// }
    /// </summary>
    public class AutoIncrementAttribute : Attribute
    {
    }

    /// <summary>
    /// 是否需要设置操作中忽略大小写，只用于字符型
    /// </summary>
    public class IgnoreCaseAttribute : Attribute
    {
        /// <summary>
        /// No constructor is declared, so only the compiler's parameterless one exists and the
        /// field keeps its true initializer unless Value is set as a named argument; CDbTypeInfo
        /// sets IsIgnoreCase from presence alone.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_Value = true;

        /// <summary>
        /// 获取或设置 操作中是否忽略大小写
        /// </summary>
        public bool Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }
    }

    public class TableAttribute : Attribute
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_TableName = "";
        /// <summary>
        /// 对象映射的表名
        /// </summary>
        public string TableName
        {
            get { return m_TableName; }
            set { m_TableName = value; }
        }

        /// <summary>
        /// Parameterless use stores the literal text "TableName", not a name derived from the
        /// class.
        /// </summary>
        public TableAttribute()
            : this("TableName")
        { }
        public TableAttribute(string _TableName)
        {
            m_TableName = _TableName;
        }
    }

    public class IgnoreSelectAttribute : Attribute
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_Value = true;

        /// <summary>
        /// 获取或设置 查询时是否设置为不参加
        /// </summary>
        public bool Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        /// <summary>
        /// This constructor does not chain like its siblings, but the field initializer already
        /// gives true, so the result is the same.
        /// </summary>
        public IgnoreSelectAttribute()
        { }
        public IgnoreSelectAttribute(bool _Value)
        {
            m_Value = _Value;
        }
    }

    /// <summary>
    /// 设置对象属性不需要Insert时赋值
    /// </summary>
    public class IgnoreInsertAttribute : Attribute
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_Value = true;

        /// <summary>
        /// 获取或设置 Insert时是否设置为不参加
        /// </summary>
        public bool Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        public IgnoreInsertAttribute()
            : this(true)
        { }
        /// <summary>
        /// Presence sets IsIgnoreInsert in CDbTypeInfo, which affects only IsOk2Insert.
        /// </summary>
        public IgnoreInsertAttribute(bool _Value)
        {
            m_Value = _Value;
        }
    }

    /// <summary>
    /// 设置对象属性不需要Update时赋值
    /// 对象主键是不应该设置的，并发管理的并发标记字段是不应该设置的（如果设置，那么并发管理将无法正常工作，可能导致异常）
    /// </summary>
    public class IgnoreUpdateAttribute : Attribute
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_Value = true;

        /// <summary>
        /// 获取或设置 Update时是否设置为不参加
        /// </summary>
        public bool Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        public IgnoreUpdateAttribute()
            : this(true)
        { }
        /// <summary>
        /// Presence sets IsIgnoreUpdate in CDbTypeInfo, which affects only IsOk2Update.
        /// </summary>
        public IgnoreUpdateAttribute(bool _Value)
        {
            m_Value = _Value;
        }
    }

    /// <summary>
    /// 默认排序属性
    /// </summary>
    public class DefaultSortAttribute : Attribute
    {
        /// <summary>
        /// Presence puts the property into CDbTypeInfo.DEFAULTSORT, keyed case-insensitively by
        /// property name.
        /// </summary>
        public DefaultSortAttribute()
        { }
    }

    /// <summary>
    /// 设置属性长度(与数据库无关，主要用于Web显示时)
    /// </summary>
    public class MaxLengthAttribute : Attribute
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_Value;
        /// <summary>
        /// 获取或设置 属性值长度
        /// </summary>
        public int Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        /// <summary>
        /// Parameterless use stores 0.
        /// </summary>
        public MaxLengthAttribute()
            : this(0)
        { }
        public MaxLengthAttribute(int _Value)
        {
            m_Value = _Value;
        }
    }

    /// <summary>
    /// 属性自带Timestamp命令对象
    /// </summary>
    public class TimestampAttribute : Attribute
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_Value = true;
        /// <summary>
        /// 获取或设置 是否自带Timestamp
        /// </summary>
        public bool Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        /// <summary>
        /// Parameterless use chains with true.
        /// </summary>
        public TimestampAttribute()
            : this(true)
        { }

        public TimestampAttribute(bool _Value)
        {
            m_Value = _Value;
        }
    }

    public class KeyAttribute : Attribute
    {
        /// <summary>
        /// Either this KeyAttribute or System.ComponentModel.DataAnnotations.KeyAttribute sets
        /// IsKey and adds the property to CDbTypeInfo.PRIMARYKEY.
        /// </summary>
        public KeyAttribute()
        { }
    }

    public class RequiredAttribute : Attribute
    {
        public RequiredAttribute()
        { }
    }
}
