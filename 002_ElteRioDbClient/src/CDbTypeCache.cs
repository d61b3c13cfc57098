/*
 * Keeps one shared map from CLR types to their reflected CDbTypeInfo, and uses it to turn DataRow
 * and DataTable contents into objects and to hash an object's chosen properties. INSTANCE is the
 * only instance, since the constructor is private. Its indexer builds and stores a CDbTypeInfo on
 * the first read of a type while holding SyncLocker, and both Convert overloads and
 * GenerateSHA512Hash reach the type info through that indexer. Conversion creates each object with
 * its parameterless constructor and fills only the listed properties whose names match columns.
 * Hashing writes the HASHINGPROPERTIES values in index order through a BinaryWriter and runs
 * SHA-512 over the bytes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Security.Cryptography;

namespace ElteRio.DbClient
{
    /// <summary>
    /// 数据库对象类型缓存
    /// </summary>
    public sealed class CDbTypeCache : Dictionary<Type, CDbTypeInfo>
    {
        /// <summary>
        /// Created by the static initializer, so the single instance exists before any caller reads
        /// INSTANCE.
        /// </summary>
        private static readonly CDbTypeCache m_INSTANCE = new CDbTypeCache();
        /// <summary>
        /// Guards the check-then-build in the indexer and in GenerateSHA512Hash; the other
        /// inherited Dictionary members are not wrapped by it.
        /// </summary>
        private static readonly Object SyncLocker = new Object();

        public static CDbTypeCache INSTANCE
        {
            get
            {
                return m_INSTANCE;
            }
        }

        /// <summary>
        /// Reading a type that is not cached builds and stores its CDbTypeInfo, so this getter
        /// never returns null for a non-null type. This path takes SyncLocker.
        /// </summary>
        public new CDbTypeInfo this[Type _type]
        {
            get
            {
                lock (SyncLocker)
                {
                    if (!this.ContainsKey(_type))
                    {
                        base[_type] = new CDbTypeInfo(_type);
                    }
                    return base[_type];
                }
            }
            // The assigned value is discarded: a fresh CDbTypeInfo is built from the key type and
            // replaces any cached entry, so an assignment acts as a forced rebuild.
            set
            {
                lock (SyncLocker)
                {
                    base[_type] = new CDbTypeInfo(_type);
                }
            }
        }

        /// <summary>
        /// Private, so INSTANCE stays the only cache.
        /// </summary>
        private CDbTypeCache() { }


        /// <summary>
        /// Builds one TDbOejct from a row. Activator.CreateInstance needs a public parameterless
        /// constructor and throws otherwise; a null row returns the new object with whatever its
        /// constructor set.
        /// </summary>
        public TDbOejct Convert<TDbOejct>(DataRow dataRow)
        {
            Type type = typeof(TDbOejct);
            TDbOejct r = (TDbOejct)Activator.CreateInstance(type);

            if (dataRow != null)
            {
                // The indexer adds a missing type under SyncLocker, so two threads cannot both Add
                // the same type and throw on the duplicate key.
                var dbTypeInfo = this[type];
                if (dbTypeInfo != null)
                {
                    // Walks the list side of CDbTypeInfo, which holds only mapped properties with
                    // a public getter and no IgnoreCaching; properties without a matching column
                    // keep their constructed values.
                    foreach (CPropertyInfo propertyInfo in dbTypeInfo)
                    {
                        if (dataRow.Table.Columns.Contains(propertyInfo.NAME))
                        {
                            // A database null becomes a null assignment, so nullable and reference
                            // properties end up null.
                            if (dataRow[propertyInfo.NAME] == DBNull.Value)
                            {
                                propertyInfo.PROPERTYINFO.SetValue(r, null, null);
                            }
                            else
                            {
                                // Convert.ChangeType cannot target Nullable<T>, so nullable
                                // properties convert to their underlying type; e.g. a long column
                                // value 42 going into an int? property passes through
                                // ChangeType(42L, typeof(int)) and is stored as 42. A value that
                                // cannot be converted, or that overflows the target, throws.
                                if (Nullable.GetUnderlyingType(propertyInfo.PROPERTYINFO.PropertyType) == null)
                                {
                                    propertyInfo.PROPERTYINFO.SetValue(r, System.Convert.ChangeType(dataRow[propertyInfo.NAME], propertyInfo.PROPERTYINFO.PropertyType), null);
                                }
                                else
                                {
                                    propertyInfo.PROPERTYINFO.SetValue(r, System.Convert.ChangeType(dataRow[propertyInfo.NAME], Nullable.GetUnderlyingType(propertyInfo.PROPERTYINFO.PropertyType)), null);
                                }
                            }
                        }
                    }
                }
            }

            return r;
        }

        /// <summary>
        /// Converts every row of a table in Rows order; a null or empty table gives an empty list,
        /// never null.
        /// </summary>
        public List<TDbOejct> Convert<TDbOejct>(DataTable dataTable)
        {
            List<TDbOejct> list = new List<TDbOejct>();
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                Type type = typeof(TDbOejct);
                var dbTypeInfo = this[type];
                if (dbTypeInfo != null)
                {
                    // Columns are matched once per table instead of once per row: the names of the
                    // cached properties that have a column are gathered here, and the row loop
                    // only checks this dictionary.
                    Dictionary<string, CPropertyInfo> propertyInfo = new Dictionary<string, CPropertyInfo>();
                    foreach (var item in dbTypeInfo)
                    {
                        if (dataTable.Columns.Contains(item.NAME))
                        {
                            propertyInfo[item.NAME] = item;
                        }
                    }

                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        // A new object per row, so rows never share an instance.
                        TDbOejct r = (TDbOejct)Activator.CreateInstance(type);
                        foreach (CPropertyInfo propertyInfo2 in dbTypeInfo)
                        {
                            if (propertyInfo.ContainsKey(propertyInfo2.NAME))
                            {
                                // Same null and Nullable<T> handling as the single-row overload,
                                // e.g. a DBNull cell sets the property to null.
                                if (dataRow[propertyInfo2.NAME] == DBNull.Value)
                                {
                                    propertyInfo2.PROPERTYINFO.SetValue(r, null, null);
                                }
                                else
                                {
                                    if (Nullable.GetUnderlyingType(propertyInfo2.PROPERTYINFO.PropertyType) == null)
                                    {
                                        propertyInfo2.PROPERTYINFO.SetValue(r, System.Convert.ChangeType(dataRow[propertyInfo2.NAME], propertyInfo2.PROPERTYINFO.PropertyType), null);
                                    }
                                    else
                                    {
                                        propertyInfo2.PROPERTYINFO.SetValue(r, System.Convert.ChangeType(dataRow[propertyInfo2.NAME], Nullable.GetUnderlyingType(propertyInfo2.PROPERTYINFO.PropertyType)), null);
                                    }
                                }
                            }
                        }
                        list.Add(r);
                    }
                }
            }
            return list;
        }


        /// <summary>
        /// Returns the 64-byte SHA-512 hash of the type's HASHINGPROPERTIES values, or null when
        /// the type has none. The type comes from TDbOejct, not from the runtime type of _DbObject,
        /// so a derived object passed as its base type hashes only the base's properties.
        /// </summary>
        public byte[] GenerateSHA512Hash<TDbOejct>(TDbOejct _DbObject)
        {
            byte[] bytes = null;
            Type type = typeof(TDbOejct);
            // This check-then-add is under SyncLocker, as in Convert, so concurrent first calls
            // for one type add it only once.
            lock (SyncLocker)
            {
                if (!this.ContainsKey(type))
                {
                    this.Add(type, new CDbTypeInfo(type));
                }
            }
            // The entry exists by now, so this indexer read takes SyncLocker again but rebuilds
            // nothing.
            var dbTypeInfo = this[type];
            if (dbTypeInfo != null && dbTypeInfo.HASHINGPROPERTIES.Count > 0)
            {
                using (MemoryStream mssrc = new MemoryStream())
                {
                    CPropertyInfo propertyInfo = null;
                    using (BinaryWriter writer = new BinaryWriter(mssrc))
                    {
                        // Order is the ascending HashingIndex order set by CDbTypeInfo, so
                        // changing an index or adding a hashed property changes every hash of that
                        // type.
                        for (int j = 0; j < dbTypeInfo.HASHINGPROPERTIES.Count; j++)
                        {
                            propertyInfo = dbTypeInfo.HASHINGPROPERTIES[j];
                            // Reads through PropertyInfo.GetValue rather than the cached
                            // GetPropertyValue delegate; a null value skips the switch and adds no
                            // bytes.
                            var temp = propertyInfo.PROPERTYINFO.GetValue(_DbObject);
                            if (temp != null && temp != DBNull.Value)
                            {
                                // Each case writes the value in BinaryWriter's fixed little-endian
                                // layout, e.g. an int 5 becomes the four bytes 05 00 00 00 and a
                                // double takes eight bytes.
                                switch (propertyInfo.DATATYPE)
                                {
                                    case enCLRDataType.BOOL:
                                        if (temp is bool)
                                        {
                                            writer.Write((bool)temp);
                                        }
                                        else if (temp is Nullable<bool>)
                                        {
                                            writer.Write(((Nullable<bool>)temp).Value);
                                        }
                                        break;
                                    case enCLRDataType.BYTE:
                                        if (temp is byte)
                                        {
                                            writer.Write((byte)temp);
                                        }
                                        else if (temp is Nullable<byte>)
                                        {
                                            writer.Write(((Nullable<byte>)temp).Value);
                                        }
                                        break;
                                    case enCLRDataType.SBYTE:
                                        if (temp is sbyte)
                                        {
                                            writer.Write((sbyte)temp);
                                        }
                                        else if (temp is Nullable<sbyte>)
                                        {
                                            writer.Write(((Nullable<sbyte>)temp).Value);
                                        }
                                        break;
                                    case enCLRDataType.CHAR:
                                        if (temp is char)
                                        {
                                            writer.Write((char)temp);
                                        }
                                        else if (temp is Nullable<char>)
                                        {
                                            writer.Write(((Nullable<char>)temp).Value);
                                        }
                                        break;
                                    // A char array is written as its encoded characters with no
                                    // length prefix.
                                    case enCLRDataType.CHARARRAY:
                                        if (temp is char[])
                                        {
                                            writer.Write((char[])temp);
                                        }
                                        break;
                                    case enCLRDataType.INT16:
                                        if (temp is short)
                                        {
                                            writer.Write((short)temp);
                                        }
                                        else if (temp is Nullable<short>)
                                        {
                                            writer.Write(((Nullable<short>)temp).Value);
                                        }
                                        break;
                                    case enCLRDataType.UINT16:
                                        if (temp is ushort)
                                        {
                                            writer.Write((ushort)temp);
                                        }
                                        else if (temp is Nullable<ushort>)
                                        {
                                            writer.Write(((Nullable<ushort>)temp).Value);
                                        }
                                        break;
                                    case enCLRDataType.INT32:
                                        if (temp is int)
                                        {
                                            writer.Write((int)temp);
                                        }
                                        else if (temp is Nullable<int>)
                                        {
                                            writer.Write(((Nullable<int>)temp).Value);
                                        }
                                        break;
                                    case enCLRDataType.UINT32:
                                        if (temp is uint)
                                        {
                                            writer.Write((uint)temp);
                                        }
                                        else if (temp is Nullable<uint>)
                                        {
                                            writer.Write(((Nullable<uint>)temp).Value);
                                        }
                                        break;
                                    case enCLRDataType.INT64:
                                        if (temp is Int64)
                                        {
                                            writer.Write((Int64)temp);
                                        }
                                        else if (temp is Nullable<Int64>)
                                        {
                                            writer.Write(((Nullable<Int64>)temp).Value);
                                        }
                                        break;
                                    case enCLRDataType.UINT64:
                                        if (temp is UInt64)
                                        {
                                            writer.Write((UInt64)temp);
                                        }
                                        else if (temp is Nullable<UInt64>)
                                        {
                                            writer.Write(((Nullable<UInt64>)temp).Value);
                                        }
                                        break;
                                    case enCLRDataType.FLOAT:
                                        if (temp is float)
                                        {
                                            writer.Write((float)temp);
                                        }
                                        else if (temp is Nullable<float>)
                                        {
                                            writer.Write(((Nullable<float>)temp).Value);
                                        }
                                        break;
                                    case enCLRDataType.DOUBLE:
                                        if (temp is double)
                                        {
                                            writer.Write((double)temp);
                                        }
                                        else if (temp is Nullable<double>)
                                        {
                                            writer.Write(((Nullable<double>)temp).Value);
                                        }
                                        break;
                                    case enCLRDataType.DECIMAL:
                                        if (temp is decimal)
                                        {
                                            writer.Write((decimal)temp);
                                        }
                                        else if (temp is Nullable<decimal>)
                                        {
                                            writer.Write(((Nullable<decimal>)temp).Value);
                                        }
                                        break;
                                    // Only year, month, day, hour, minute and second are written,
                                    // each as a four-byte int, so 10:20:30.500 and 10:20:30.900 on
                                    // the same day write the same six values; Kind is not written
                                    // either.
                                    case enCLRDataType.DATETIME:
                                        if (temp is DateTime)
                                        {
                                            DateTime dt = (DateTime)temp;
                                            writer.Write(dt.Year);
                                            writer.Write(dt.Month);
                                            writer.Write(dt.Day);
                                            writer.Write(dt.Hour);
                                            writer.Write(dt.Minute);
                                            writer.Write(dt.Second);
                                        }
                                        else if (temp is Nullable<DateTime>)
                                        {
                                            DateTime dt = ((Nullable<DateTime>)temp).Value;
                                            writer.Write(dt.Year);
                                            writer.Write(dt.Month);
                                            writer.Write(dt.Day);
                                            writer.Write(dt.Hour);
                                            writer.Write(dt.Minute);
                                            writer.Write(dt.Second);
                                        }
                                        break;
                                    // BinaryWriter writes a length prefix before the UTF-8 bytes,
                                    // so "ab" followed by "c" gives different bytes from "a"
                                    // followed by "bc".
                                    case enCLRDataType.STRING:
                                        if (temp is String)
                                        {
                                            writer.Write((String)temp);
                                        }
                                        break;
                                    // Types with no case here, such as byte[] (BYTEARRAY), add no
                                    // bytes.
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                    // Read after the writer's using block: disposing the writer flushes it and
                    // closes mssrc, and MemoryStream.ToArray still works on a closed stream.
                    byte[] srcBytes = mssrc.ToArray();
                    using (SHA512 sha512 = new SHA512Managed())
                    {
                        // TransformFinalBlock over the whole buffer computes the hash in one step
                        // and fills Hash; if every hashed property is null, the hash is taken over
                        // zero bytes.
                        sha512.TransformFinalBlock(srcBytes, 0, srcBytes.Length);
                        bytes = sha512.Hash;
                    }
                }
            }
            return bytes;
        }
    }
}
