/*
 * Reflects one CLR type into a list of CPropertyInfo descriptors that CDbTypeCache uses for
 * mapping and hashing. The constructor walks the type's public instance and static properties and
 * keeps only those whose type appears in MapDataType, turning the marker attributes into flags on
 * each descriptor. For each kept property it emits a small IL getter, then files the descriptor
 * into the list and into the case-insensitive PROPERTIES, PRIMARYKEY and DEFAULTSORT lookups.
 * HashingIndex values are gathered in a SortedList and copied into HASHINGPROPERTIES in ascending
 * order at the end. Through a CDbTypeInfo reference, Add and Remove do nothing, so the contents
 * stay as reflected.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace ElteRio.DbClient
{
    /// <summary>
    /// 数据库对象信息类
    /// </summary>
    public sealed class CDbTypeInfo : List<CPropertyInfo>
    {
        /// <summary>
        /// Maps each supported property type, plain and Nullable&lt;T&gt; alike, to an
        /// enCLRDataType; it is filled once in the static constructor and only read afterwards.
        /// Types absent here, such as Guid or enums, are left out of every collection.
        /// </summary>
        private static Dictionary<Type, enCLRDataType> MapDataType = new Dictionary<Type, enCLRDataType>();

        /// <summary>
        /// Private, so every instance comes from the Type constructor.
        /// </summary>
        private CDbTypeInfo()
        { }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public string NAME { get; set; }
        public Type TYPE { get; set; }

        /// <summary>
        /// Keys ignore case, so looking up "id" or "ID" finds the same property; PRIMARYKEY and
        /// DEFAULTSORT use the same comparer.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Dictionary<string,CPropertyInfo> m_PROPERTIES = new Dictionary<string,CPropertyInfo>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// 获取属性名
        /// </summary>
        public Dictionary<string, CPropertyInfo> PROPERTIES
        {
            get
            {
                return m_PROPERTIES;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Dictionary<string,CPropertyInfo> m_PRIMARYKEY = new Dictionary<string,CPropertyInfo>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// 获取主键属性
        /// </summary>
        public Dictionary<string, CPropertyInfo> PRIMARYKEY
        {
            get
            {
                return m_PRIMARYKEY;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Dictionary<string, CPropertyInfo> m_DEFAULTSORT = new Dictionary<string, CPropertyInfo>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// 获取默认排序属性
        /// </summary>
        public Dictionary<string, CPropertyInfo> DEFAULTSORT
        {
            get
            {
                return m_DEFAULTSORT;
            }
        }

        /// <summary>
        /// Filled only at the end of the constructor, in HashingIndex order; GenerateSHA512Hash
        /// writes values in this order.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<CPropertyInfo> m_HASHINGPROPERTIES = new List<CPropertyInfo>();

        /// <summary>
        /// 哈希的属性
        /// </summary>
        public List<CPropertyInfo> HASHINGPROPERTIES
        {
            get
            {
                return this.m_HASHINGPROPERTIES;
            }
        }

        public static readonly Type IgnoreCachingAttributeType;

        public static readonly Type KeyAttributeType;
        /// <summary>
        /// The DataAnnotations KeyAttribute, so either key attribute marks a property as a key.
        /// </summary>
        public static readonly Type KeyAttributeType2;

        public static readonly Type AutoIncrementAttributeType;

        public static readonly Type IgnoreCRUDAttributeType;
        public static readonly Type IgnoreSelectAttributeType;
        public static readonly Type IgnoreInsertAttributeType;
        public static readonly Type IgnoreUpdateAttributeType;

        public static readonly Type ConcurrencyCheckAttributeType;

        public static readonly Type DefaultSortAttributeType;

        public static readonly Type HashingIndexAttributeType;

        public static readonly Type IgnoreCaseAttributeType;


        /// <summary>
        /// Runs once before the first use of the class, so MapDataType is complete before any
        /// instance constructor reads it.
        /// </summary>
        static CDbTypeInfo()
        {
            IgnoreCachingAttributeType = typeof(IgnoreCachingAttribute);
            KeyAttributeType = typeof(KeyAttribute);
            KeyAttributeType2 = typeof(System.ComponentModel.DataAnnotations.KeyAttribute);
            AutoIncrementAttributeType = typeof(AutoIncrementAttribute);
            ConcurrencyCheckAttributeType = typeof(ConcurrencyCheckAttribute);
            IgnoreCRUDAttributeType = typeof(IgnoreCRUDAttribute);
            IgnoreSelectAttributeType = typeof(IgnoreSelectAttribute);
            IgnoreInsertAttributeType = typeof(IgnoreInsertAttribute);
            IgnoreUpdateAttributeType = typeof(IgnoreUpdateAttribute);
            DefaultSortAttributeType = typeof(DefaultSortAttribute);
            HashingIndexAttributeType = typeof(HashingIndexAttribute);
            IgnoreCaseAttributeType = typeof(IgnoreCaseAttribute);


            ///////////////////////////////////////////////
            //SBYTE CHAR CHARARRAY的支持只是用于对冲加密
            //数据库是不支持的
            ///////////////////////////////////////////////

            //bool
            MapDataType[typeof(bool)] = enCLRDataType.BOOL;
            // typeof(bool?) is a different Type from typeof(bool), so each value type needs a
            // second entry for its Nullable form; both map to the same enum value.
            MapDataType[typeof(Nullable<bool>)] = enCLRDataType.BOOL;
            //Byte
            MapDataType[typeof(Byte)] = enCLRDataType.BYTE;
            MapDataType[typeof(Nullable<Byte>)] = enCLRDataType.BYTE;
            //SByte
            MapDataType[typeof(SByte)] = enCLRDataType.SBYTE;
            MapDataType[typeof(Nullable<SByte>)] = enCLRDataType.SBYTE;
            //byte[]
            MapDataType[typeof(byte[])] = enCLRDataType.BYTEARRAY;
            //char
            MapDataType[typeof(char)] = enCLRDataType.CHAR;
            MapDataType[typeof(Nullable<char>)] = enCLRDataType.CHAR;
            //char[]
            MapDataType[typeof(char[])] = enCLRDataType.CHARARRAY;
            //short
            MapDataType[typeof(short)] = enCLRDataType.INT16;
            MapDataType[typeof(Nullable<short>)] = enCLRDataType.INT16;
            //ushort
            MapDataType[typeof(ushort)] = enCLRDataType.UINT16;
            MapDataType[typeof(Nullable<ushort>)] = enCLRDataType.UINT16;
            //int
            MapDataType[typeof(int)] = enCLRDataType.INT32;
            MapDataType[typeof(Nullable<int>)] = enCLRDataType.INT32;
            //uint
            MapDataType[typeof(uint)] = enCLRDataType.UINT32;
            MapDataType[typeof(Nullable<uint>)] = enCLRDataType.UINT32;
            //long
            MapDataType[typeof(long)] = enCLRDataType.INT64;
            MapDataType[typeof(Nullable<long>)] = enCLRDataType.INT64;
            //ulong
            MapDataType[typeof(ulong)] = enCLRDataType.UINT64;
            MapDataType[typeof(Nullable<ulong>)] = enCLRDataType.UINT64;
            //float
            MapDataType[typeof(float)] = enCLRDataType.FLOAT;
            MapDataType[typeof(Nullable<float>)] = enCLRDataType.FLOAT;
            //double
            MapDataType[typeof(double)] = enCLRDataType.DOUBLE;
            MapDataType[typeof(Nullable<double>)] = enCLRDataType.DOUBLE;
            //decimal
            MapDataType[typeof(decimal)] = enCLRDataType.DECIMAL;
            MapDataType[typeof(Nullable<decimal>)] = enCLRDataType.DECIMAL;
            //DateTime
            MapDataType[typeof(DateTime)] = enCLRDataType.DATETIME;
            MapDataType[typeof(Nullable<DateTime>)] = enCLRDataType.DATETIME;
            //String
            MapDataType[typeof(String)] = enCLRDataType.STRING;
        }

        /// <summary>
        /// A null type leaves NAME and TYPE null and every collection empty.
        /// </summary>
        public CDbTypeInfo(Type _Type)
        {
            if (_Type != null)
            {
                this.NAME = _Type.Name;
                this.TYPE = _Type;
                // Static properties are included too. Their getter IL does not load arg 0 before the
                // call.
                PropertyInfo[] properties = _Type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
                if (properties != null && properties.Length > 0)
                {
                    CPropertyInfo desc = null;
                    PropertyInfo property = null;
                    // Keyed by the HashingIndex value, so properties come out in ascending index
                    // order whatever their declaration order, e.g. indexes 2 and 0 give [index 0,
                    // index 2]; an index used twice in one type makes Add throw ArgumentException.
                    SortedList<int, CPropertyInfo> hashingPropertySortList = new SortedList<int, CPropertyInfo>();
                    for (int i = 0; i < properties.Length; i++)
                    {
                        property = properties[i];

                        desc = new CPropertyInfo()
                        {
                            NAME = property.Name,
                            TYPE = property.PropertyType,
                            PROPERTYINFO = property
                        };

                        // A property whose type is not in MapDataType gets no descriptor at all,
                        // even if it carries attributes.
                        if (MapDataType.ContainsKey(property.PropertyType))
                        {
                            // Each attribute sets at most one flag, because each matching check
                            // ends that attribute's turn with continue.
                            if (property.CustomAttributes != null && property.CustomAttributes.Count() > 0)
                            {
                                desc.DATATYPE = MapDataType[property.PropertyType];
                                foreach (var attr in property.CustomAttributes)
                                {
                                    //设置是否Key
                                    if (attr.AttributeType == KeyAttributeType || attr.AttributeType == KeyAttributeType2)
                                    {
                                        desc.IsKey = true;
                                        continue;
                                    }

                                    //设置是否参加所有CRUD操作
                                    if (attr.AttributeType == IgnoreCRUDAttributeType)
                                    {
                                        desc.IsIgnoreCRUD = true;
                                        continue;
                                    }

                                    //设置是否参加Select命令
                                    if (attr.AttributeType == IgnoreSelectAttributeType)
                                    {
                                        desc.IsIgnoreSelect = true;
                                        continue;
                                    }

                                    //设置是否参加Insert命令
                                    if (attr.AttributeType == IgnoreInsertAttributeType)
                                    {
                                        desc.IsIgnoreInsert = true;
                                        continue;
                                    }

                                    //设置是否参加Update命令
                                    if (attr.AttributeType == IgnoreUpdateAttributeType)
                                    {
                                        desc.IsIgnoreUpdate = true;
                                        continue;
                                    }

                                    //CommandIgnoreAttribute
                                    if (String.Compare(attr.AttributeType.FullName, "CommandIgnoreAttribute", true) == 0)
                                    {
                                        desc.IsCommandIgnore = true;
                                        continue;
                                    }

                                    //设置是否自增
                                    if (attr.AttributeType == AutoIncrementAttributeType)
                                    {
                                        desc.IsAutoIncrement = true;
                                        continue;
                                    }

                                    //设置是否并发行版本
                                    if (attr.AttributeType == ConcurrencyCheckAttributeType)
                                    {
                                        desc.IsConcurrencyCheck = true;
                                        continue;
                                    }

                                    //操作中是否忽略大小写
                                    if (attr.AttributeType == IgnoreCaseAttributeType)
                                    {
                                        desc.IsIgnoreCase = true;
                                        continue;
                                    }

                                    //明确指出字段忽略缓存
                                    if (attr.AttributeType == IgnoreCachingAttributeType)
                                    {
                                        desc.IgnoreCaching = true;
                                        break;
                                    }

                                    //查询时的默认排序属性
                                    if (attr.AttributeType == DefaultSortAttributeType)
                                    {
                                        desc.DefaultSort = true;
                                        continue;
                                    }

                                    //属性哈希属性
                                    if (attr.AttributeType == HashingIndexAttributeType)
                                    {
                                        // Only the constructor argument is read; an Index given as
                                        // a named argument is not.
                                        if (attr.ConstructorArguments.Count == 1)
                                        {
                                            hashingPropertySortList.Add(Convert.ToInt32(attr.ConstructorArguments[0].Value), desc);
                                            continue;
                                        }
                                    }
                                }
                            }

                            // Properties marked IgnoreCaching go into none of the collections
                            // below.
                            if (!desc.IgnoreCaching)
                            {
                                // Set here as well as above, so properties that carry no
                                // attributes also get their DATATYPE.
                                desc.DATATYPE = MapDataType[property.PropertyType];
                                //设置Value读取委托                            
                                var Getter = property.GetGetMethod();
                                // A property without a public getter, such as a write-only one, is
                                // skipped here and is missing from the list and from every lookup.
                                if (Getter == null)
                                    continue;
                                // Builds a method taking the object as object and returning
                                // object; the final true argument skips JIT visibility checks on
                                // the getter it calls.
                                var Get = new System.Reflection.Emit.DynamicMethod("GetValue", typeof(object), new Type[] { typeof(object) }, typeof(object), true);
                                var GetIL = Get.GetILGenerator();
                                if (!Getter.IsStatic)
                                    GetIL.Emit(System.Reflection.Emit.OpCodes.Ldarg_0);
                                GetIL.Emit(System.Reflection.Emit.OpCodes.Call, Getter);
                                // Value types are boxed so the method can return object; e.g. an
                                // int getter returning 7 yields a boxed 7, while a string comes
                                // back as is.
                                if (Getter.ReturnType.GetTypeInfo().IsValueType)
                                    GetIL.Emit(System.Reflection.Emit.OpCodes.Box, Getter.ReturnType);
                                GetIL.Emit(System.Reflection.Emit.OpCodes.Ret);
                                desc.GetPropertyValue = Get.CreateDelegate(typeof(PropertyGetDelegate)) as PropertyGetDelegate;

                                //加入属性集合
                                base.Add(desc);
                                // The same descriptor object goes into the list and the
                                // dictionaries, so a flag changed on it is seen through all of
                                // them; a later property with the same name overwrites the
                                // dictionary entry but not the list entry.
                                m_PROPERTIES[desc.NAME] = desc;

                                if (desc.IsKey)
                                {
                                    m_PRIMARYKEY[desc.NAME] = desc;
                                }
                                if (desc.DefaultSort)
                                {
                                    m_DEFAULTSORT[desc.NAME] = desc;
                                }
                            }
                        }
                    }

                    // Copied after the loop so HASHINGPROPERTIES ends in index order; a type
                    // without HashingIndex leaves it empty, and GenerateSHA512Hash then returns
                    // null.
                    if (hashingPropertySortList.Count > 0)
                    {
                        foreach (var item in hashingPropertySortList)
                        {
                            this.HASHINGPROPERTIES.Add(item.Value);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Looks up by property name without regard to case and returns null for an unknown name
        /// instead of throwing.
        /// </summary>
        public new CPropertyInfo this[string propertyName]
        {
            get
            {
                if (m_PROPERTIES.ContainsKey(propertyName))
                {
                    return m_PROPERTIES[propertyName];
                }
                return null;
            }
        }

        /// <summary>
        /// Hides List.Add with an empty method, so adding through a CDbTypeInfo reference does
        /// nothing; the constructor fills the list through base.Add. A call through a
        /// List&lt;CPropertyInfo&gt; reference still reaches List.Add, because new hides rather
        /// than overrides.
        /// </summary>
        public new void Add(CPropertyInfo item)
        {
        }

        /// <summary>
        /// Removing through a CDbTypeInfo reference likewise does nothing.
        /// </summary>
        public new void Remove(CPropertyInfo item)
        {
        }

        /// <summary>
        /// Shows the short type name followed by the full type.
        /// </summary>
        public override string ToString()
        {
            return string.Format("NAME = {0}, TYPE = {1}", this.NAME, this.TYPE.ToString());
        }


    }
}
