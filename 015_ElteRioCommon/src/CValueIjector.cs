using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;

namespace ElteRio.Common
{
    /// <summary>
    /// Static extension helpers that copy values between DataRows, objects and Hashtables by
    /// matching column and property names without regard to case.
    /// </summary>
    public static class CValueIjector
    {
        #region Constants

        public static readonly Type IgnoreAutoInjectAttributeType = typeof(ElteRio.Common.IgnoreAutoInjectAttribute);
        
        public static readonly Type StringType = typeof(string);
        public static readonly Type DateTimeType = typeof(DateTime);
        public static readonly Type DateTimeNullableType = typeof(DateTime?);
        public static readonly Type ByteArrayType = typeof(byte[]);

        public static readonly Type ByteType = typeof(byte);
        public static readonly Type ByteNullableType = typeof(byte?);
        public static readonly Type Int16Type = typeof(Int16);
        public static readonly Type Int16NullableType = typeof(Int16?);

        public static readonly Type Int32Type = typeof(Int32);
        public static readonly Type Int32NullableType = typeof(Int32?);
        public static readonly Type Int64Type = typeof(Int64);
        public static readonly Type Int64NullableType = typeof(Int64?);


        public static readonly Type DecimalType = typeof(Decimal);
        public static readonly Type DecimalNullableType = typeof(Decimal?);            

        /// <summary>
        /// Per type, the names of properties marked with IgnoreAutoInjectAttribute. It is filled
        /// while building property maps, but none of the InjectFrom methods shown here read it.
        /// </summary>
        public static readonly Dictionary<Type, Dictionary<string, bool>> IgnoreValueIjectionMap  = new Dictionary<Type, Dictionary<string, bool>>();

        #endregion
        /// <summary>
        /// Cache of compiled getter/setter delegates and declared property type per runtime type.
        /// Writes and the cache lookup at the top of GetPropertyMap happen under a lock.
        /// </summary>
        public static readonly Dictionary<Type, Dictionary<string, Tuple<PropertyGetDelegate, PropertySetDelegate, Type>>> PropertyGetterMaps = new Dictionary<Type, Dictionary<string, Tuple<PropertyGetDelegate, PropertySetDelegate, Type>>>();

        /// <summary>
        /// Returns a case-insensitive map from column name to ordinal. A null row gives an empty
        /// map.
        /// </summary>
        public static Dictionary<string, int> GetColumsIndexes(this DataRow _DataRow)
        {
            var indexes = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

            if (_DataRow != null)
            {
                return _DataRow.Table.Columns.GetColumsIndexes();
            }

            return indexes;
        }


        /// <summary>
        /// Builds the case-insensitive name-to-ordinal map. Two column names that differ only in
        /// case would make Add throw ArgumentException.
        /// </summary>
        public static Dictionary<string, int> GetColumsIndexes(this DataColumnCollection columns)
        {
            var indexes = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

            if (columns != null)
            {
                DataColumn dtCol = null;
                int Count = columns.Count;


                for (int i = 0; i < Count; i++)
                            {
                    dtCol = columns[i];
                    indexes.Add(dtCol.ColumnName, dtCol.Ordinal);
                            }
            }

            return indexes;
        }

        /// <summary>
        /// Returns the cached property map for the object's runtime type, building it on first use.
        /// Only value types, string, DateTime, DateTime? and byte[] properties are included. A null
        /// object gives a fresh empty map that is not cached.
        /// </summary>
        public static Dictionary<string, Tuple<PropertyGetDelegate, PropertySetDelegate, Type>> GetPropertyMap(this object _Object)
        {
            if (_Object == null)
            {
                return new Dictionary<string, Tuple<PropertyGetDelegate, PropertySetDelegate, Type>>(StringComparer.OrdinalIgnoreCase);
            }

            var _Type = _Object.GetType();
            lock (PropertyGetterMaps)
            {
                if (PropertyGetterMaps.ContainsKey(_Type))
                {
                    return PropertyGetterMaps[_Type];
                }
            }

            var map = new Dictionary<string, Tuple<PropertyGetDelegate, PropertySetDelegate, Type>>(StringComparer.OrdinalIgnoreCase);

            // If two threads miss the cache at once, both build a map. Only the first is stored,
            // but each caller gets the map it built.
            lock (PropertyGetterMaps)
            {
                var t = _Object.GetType();

                var props = t.GetProperties();
                if (props != null && props.Length > 0)
                {
                    int Count = props.Length;
                    PropertyInfo prop = null;

                    for (int i = 0; i < Count; i++)
                    {
                        prop = props[i];

                        // Reference-type properties other than string and byte[] are skipped, so
                        // nested objects are never copied.
                        if (prop.PropertyType.IsValueType || prop.PropertyType == StringType || prop.PropertyType == DateTimeType || prop.PropertyType == DateTimeNullableType || prop.PropertyType == ByteArrayType)
                        {
                            if (prop.CustomAttributes != null)
                            {
                                foreach (var atbt in prop.CustomAttributes)
                                {
                                    if (atbt.AttributeType == IgnoreAutoInjectAttributeType)
                                    {
                                        if (!IgnoreValueIjectionMap.ContainsKey(t))
                                        {
                                            IgnoreValueIjectionMap[t] = new Dictionary<string, bool>();
                                        }
                                        IgnoreValueIjectionMap[t][prop.Name] = true;
                                    }
                                }
                            }

                            var getter = prop.GetGetMethod();
                            if (getter != null)
                            {
                                // string.Format with no placeholder returns just "get_", so every
                                // dynamic method gets the same name. The name is only cosmetic.
                                var getterMethod = new DynamicMethod(string.Format("get_", prop.Name), typeof(object), new Type[] { typeof(object) }, typeof(object), true);
                                var ilgen = getterMethod.GetILGenerator();

                                if (!getter.IsStatic)
                                    ilgen.Emit(OpCodes.Ldarg_0);
                                ilgen.Emit(OpCodes.Call, getter);
                                // Value-type results must be boxed to fit the object return type
                                // of PropertyGetDelegate.
                                if (getter.ReturnType.GetTypeInfo().IsValueType)
                                    ilgen.Emit(OpCodes.Box, getter.ReturnType);
                                ilgen.Emit(OpCodes.Ret);

                                var handler = (PropertyGetDelegate)getterMethod.CreateDelegate(typeof(PropertyGetDelegate));

                                var setter = prop.GetSetMethod(false);
                                if (setter != null)
                                {
                                    var setterMethod = new DynamicMethod(string.Format("set_", prop.Name), typeof(void), new Type[] { typeof(object), typeof(object) }, typeof(object), true);

                                    ilgen = setterMethod.GetILGenerator();
                                    if (!setter.IsStatic)
                                        ilgen.Emit(OpCodes.Ldarg_0);
                                    ilgen.Emit(OpCodes.Ldarg_1);

                                    var type = setter.GetParameters()[0].ParameterType;
                                    // Unbox_Any needs the exact boxed type. Passing an int to a
                                    // long or decimal property throws InvalidCastException, which
                                    // is why the DataRow path converts values first.
                                    if (type.GetTypeInfo().IsValueType)
                                        ilgen.Emit(OpCodes.Unbox_Any, type);

                                    ilgen.Emit(OpCodes.Call, setter);
                                    ilgen.Emit(OpCodes.Ret);

                                    var handler2 = (PropertySetDelegate)setterMethod.CreateDelegate(typeof(PropertySetDelegate));
                                    // Properties without a public getter are left out entirely.
                                    // Read-only properties are stored with a null setter.
                                    map[prop.Name] = new Tuple<PropertyGetDelegate, PropertySetDelegate, Type>(handler, handler2, prop.PropertyType);
                                }
                                else
                                {
                                    map[prop.Name] = new Tuple<PropertyGetDelegate, PropertySetDelegate, Type>(handler, null, prop.PropertyType);
                                }
                            }
                        }
                    }

                    // Types that have no public properties are never cached, so they are
                    // re-scanned on every call.
                    if (!PropertyGetterMaps.ContainsKey(_Type))
                    {
                        PropertyGetterMaps[_Type] = map;
                    }
                }
            }


            return map;

        }

        /// <summary>
        /// Copies every cell whose column name (any case) exists in both rows. The destination row
        /// is then accepted, so the copy is not seen as a pending change.
        /// </summary>
        public static void InjectFrom(this DataRow _DestinationDataRow, DataRow _SourceDataRow)
        {
            if (_DestinationDataRow != null && _SourceDataRow != null)
            {
                var MyColumns = _DestinationDataRow.GetColumsIndexes();
                var SourceColumns = _SourceDataRow.GetColumsIndexes();

                foreach (var key in MyColumns.Keys)
                {
                    if (SourceColumns.ContainsKey(key))
                    {
                        _DestinationDataRow[MyColumns[key]] = _SourceDataRow[SourceColumns[key]];
                    }
                }

                // Only this row is accepted; other pending edits in the table are left as they are.
                if (_DestinationDataRow.RowState == DataRowState.Modified)
                { _DestinationDataRow.AcceptChanges(); }
            }
        }

        /// <summary>
        /// Writes object property values into same-named columns; null becomes DBNull. A null
        /// destination row throws inside Table access.
        /// </summary>
        public static void InjectFrom<T>(this DataRow _DestinationDataRow, T _Object)
        {
            if (_Object != null)
            {
                var MyColumns = _DestinationDataRow.GetColumsIndexes();
                var props = _Object.GetPropertyMap();


                if (MyColumns.Count > 0)
                {
                    object columnValue = null;
                    
                    foreach (var key in MyColumns.Keys)
                    {
                        if (props.ContainsKey(key))
                        {
                            var getter = props[key].Item1;
                            if (getter != null)
                            {
                                columnValue = getter(_Object);
                                _DestinationDataRow[MyColumns[key]] = columnValue == null ? DBNull.Value : columnValue;
                            }
                        }
                    }

                    if (_DestinationDataRow.RowState == DataRowState.Modified)
                    { _DestinationDataRow.AcceptChanges(); }
                }
            }
            
        }

        /// <summary>
        /// Fills settable properties from same-named columns. DBNull resets the property to a type
        /// default, and a failed conversion may silently leave the old value in place.
        /// </summary>
        public static T InjectFrom<T>(this T _DestinationObject, DataRow _SourceDataRow)
        {
            // IsValid is an extension method not defined here; the row's shape is checked only
            // through it.
            if (_DestinationObject != null && _SourceDataRow.IsValid())
            {
                var SourceColumns = _SourceDataRow.GetColumsIndexes();
                var myProps = _DestinationObject.GetPropertyMap() ;

                if (myProps.Count > 0)
                {
                    object cellValue = null;

                    


                    foreach (var propName in myProps.Keys)
                    {
                        if (SourceColumns.ContainsKey(propName))
                        {
                            var setter = myProps[propName].Item2;
                            var propType = myProps[propName].Item3;

                            if (setter != null)
                            {
                                cellValue = _SourceDataRow[SourceColumns[propName]];
                                if (cellValue == DBNull.Value)
                                {
                                    cellValue = null;
                                }

                                // Null cells map to zero for numeric types and null for string and
                                // other types. For DateTime they map to the current local time,
                                // not DateTime.MinValue.
                                if (cellValue == null)
                                {
                                    /* back to default value of property */
                                    if (propType == StringType)
                                    {
                                        setter(_DestinationObject, null);
                                    }
                                    else if (propType == ByteType)
                                    {
                                        setter(_DestinationObject, (byte)0);
                                    }
                                    else if (propType == Int16Type)
                                    {
                                        setter(_DestinationObject, (Int16)0);
                                    }
                                    else if (propType == Int32Type)
                                    {
                                        setter(_DestinationObject, (Int32)0);
                                    }
                                    else if (propType == Int64Type)
                                    {
                                        setter(_DestinationObject, (Int64)0);
                                    }
                                    else if (propType == DecimalType)
                                    {
                                        setter(_DestinationObject, (Decimal)0);
                                    }
                                    else if (propType == DateTimeType)
                                    {
                                        setter(_DestinationObject, DateTime.Now);
                                    }
                                    else
                                    {
                                        setter(_DestinationObject, null);
                                    }
                                }
                                else
                                {

                                    // A boxed DateTime is set directly. Other cell types, such as
                                    // text, are parsed with Convert.ToDateTime, and a value that
                                    // cannot be parsed is ignored.
                                    if (propType == DateTimeType || propType== DateTimeNullableType)
                                    {
                                        try
                                        {
                                            setter(_DestinationObject, cellValue);
                                            continue;
                                        }
                                        catch
                                        {
                                            var cellType = cellValue.GetType();
                                            if (cellType != DateTimeType && cellType != DateTimeNullableType)
                                            {
                                                try
                                                {
                                                    setter(_DestinationObject, Convert.ToDateTime(cellValue));
                                                }
                                                catch { }
                                            }
                                            continue;
                                        }       
                                    }

                                    // IsGenericType is true only for Nullable<T> here, so plain
                                    // byte, Int16, Int32 and decimal fall through to
                                    // Convert.ChangeType. Int64? takes the final else, and a value
                                    // of another type is converted to the underlying type.
                                    if (propType.IsGenericType)
                                    {
                                        try
                                        {
                                            if (propType == ByteType || propType == ByteNullableType)
                                            {
                                                setter(_DestinationObject, Convert.ToByte(cellValue));
                                            }
                                            
                                            else if (propType == Int16Type || propType == Int16NullableType)
                                            {
                                                setter(_DestinationObject, Convert.ToInt16(cellValue));
                                            }
                                            
                                            else if (propType == Int32Type || propType == Int32NullableType)
                                            {
                                                setter(_DestinationObject, Convert.ToInt32(cellValue));
                                            }
                                            else if (propType == DecimalType || propType == DecimalNullableType)
                                            {
                                                setter(_DestinationObject, Convert.ToDecimal(cellValue));
                                            }
                                            else
                                            {
                                                setter(_DestinationObject, cellValue);
                                            }

                                        }
                                        catch
                                        {
                                            if (propType == ByteType || propType == ByteNullableType)
                                            {
                                                setter(_DestinationObject, Convert.ToByte(cellValue));
                                            }
                                            else if (propType == Int16Type || propType == Int16NullableType)
                                            {
                                                setter(_DestinationObject, Convert.ToInt16(cellValue));
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    setter(_DestinationObject, Convert.ChangeType(cellValue, Nullable.GetUnderlyingType(propType) ?? propType));
                                                }
                                                catch { }
                                            }
                                        }

                                    }else if (propType.IsEnum)
                                    {
                                        // ToEnum is an extension method not defined here. Values
                                        // that are not defined members of the enum are skipped, so
                                        // the property keeps its previous value.
                                        object value = cellValue.ToEnum(propType);
                                        if (value != null && Enum.IsDefined(propType, value))
                                        {
                                            setter(_DestinationObject, value);
                                        }
                                    }
                                    else
                                    {
                                        // ChangeType uses the current culture and throws on values
                                        // that cannot be converted, for example "abc" into int.
                                        setter(_DestinationObject, Convert.ChangeType(cellValue, propType));
                                    }
                                }


                            }
                        }
                    }
                }
            }
            return _DestinationObject;
        }

        /// <summary>
        /// Copies same-named properties between objects. A null source value is copied only when
        /// the destination property is a constructed generic (Nullable) type, so reference-type
        /// properties keep their old value.
        /// </summary>
        public static T InjectFrom<T>(this T _DestinationObject, object _SourceObject)
        {
            if (_DestinationObject != null && _SourceObject != null)
            {

                var myProps = _DestinationObject.GetPropertyMap();
                var remoteProps = _SourceObject.GetPropertyMap();
                
                foreach (var propName in myProps.Keys)
                {
                    if (remoteProps.ContainsKey(propName))
                    {
                        var getter = remoteProps[propName].Item1;
                        var setter = myProps[propName].Item2;

                        if (setter != null && getter != null)
                        {
                            // The getter runs twice when the value is not null; getters with side
                            // effects fire twice.
                            if (getter(_SourceObject) != null)
                            {
                                setter(_DestinationObject, getter(_SourceObject));
                            }else if (myProps[propName].Item3.IsConstructedGenericType)
                            {
                                /** send NULL value if property type is Nullable */
                                setter(_DestinationObject, getter(_SourceObject));
                            }
                        }
                    }
                }
            }

            return _DestinationObject;

        }

        /// <summary>
        /// Hashtable keys are matched with the table's own comparer, so a key differing in case
        /// from the property name is not found. Values are passed without conversion, so a type
        /// mismatch throws.
        /// </summary>
        public static T InjectFrom<T>(this T _DestinationObject, Hashtable _PropertiesDictionary)
        {
            if (_DestinationObject != null && _PropertiesDictionary != null)
            {
                var myProps = _DestinationObject.GetPropertyMap();
                
                foreach (var propName in myProps.Keys)
                {
                    if (_PropertiesDictionary.ContainsKey(propName))
                    {
                        var setter = myProps[propName].Item2;

                        if (setter != null)
                        {
                            setter(_DestinationObject, _PropertiesDictionary[propName]);
                        }
                    }
                }
            }

            return _DestinationObject;

        }

        /// <summary>
        /// Sets one cell if the column exists and then accepts changes on the row and table.
        /// Unknown or blank column names are ignored.
        /// </summary>
        public static void InjectValue(this DataRow dataRow, string columnName, object _Value)
        {
            if (dataRow != null && !string.IsNullOrWhiteSpace(columnName) && dataRow.Table.Columns.Contains(columnName))
            {
                dataRow[columnName] = _Value;

                if (dataRow.RowState == DataRowState.Modified)
                { dataRow.AcceptChanges(); dataRow.Table.AcceptChanges(); }
            }
        }
    }
}
