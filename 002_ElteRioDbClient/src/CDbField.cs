/*
 * Holds one database column's metadata and value: a CLR type, the value, table, column and alias
 * names, a database data type, a raw column value, a size and a string property bag. Assigning
 * VALUEASOBJECT first runs IsCompatibleType and then GetTypedValue, which share the same branch
 * rules, so a value is converted to CLRDATATYPE before it is stored. The FQCN4* and KEY properties
 * pass the table, column and alias triple to CDbUtility to render the name for each kind of
 * statement. Dispose clears the fields under the inherited SyncLocker and then defers to the base
 * class.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

namespace ElteRio.DbClient
{
    public class CDbField : CDisposable
    {
        public static string AUTONUMBER = "AUTONUMBER";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected string m_NAME = "";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected Type m_CLRDATATYPE = typeof(object);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected object m_VALUEASOBJECT = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected string m_TABLENAME = "";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected string m_COLUMNNAME = "";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected string m_ALIASNAME = "";

        /// <summary>
        /// Every constructor overwrites this initializer; the protected constructors pass
        /// enDbDataType.NotSet, so NVarChar is never the effective starting value.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected enDbDataType m_DBDATATYPE = enDbDataType.NVarChar;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected object m_COLUMNVALUE = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected int m_COLUMNSIZE = 4;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected Dictionary<string, string> m_PROPERTIES = new Dictionary<string, string>();

        private bool m_Disposed = false;

        public virtual string NAME { get { return m_NAME; } set { m_NAME = value; } }

        public virtual Type CLRDATATYPE { get { return m_CLRDATATYPE; } set { m_CLRDATATYPE = value; } }

        /// <summary>
        /// Example with CLRDATATYPE typeof(int?): assigning "42" passes the check and stores a
        /// boxed int 42, while assigning "abc" fails the check and the old value stays. Assigning
        /// null is also ignored, so null cannot be set through this property.
        /// </summary>
        public virtual object VALUEASOBJECT
        {
            set
            {
                if (value != null && this.IsCompatibleType(value, m_CLRDATATYPE))
                {
                    m_VALUEASOBJECT = GetTypedValue(value, m_CLRDATATYPE);
                }
            }
            get { return m_VALUEASOBJECT; }
        }

        public virtual string TABLENAME { get { return m_TABLENAME; } set { m_TABLENAME = value; } }

        public virtual string COLUMNNAME { get { return m_COLUMNNAME; } set { m_COLUMNNAME = value; } }

        public virtual string ALIASNAME { get { return m_ALIASNAME; } set { m_ALIASNAME = value; } }

        public virtual enDbDataType DBDATATYPE { get { return m_DBDATATYPE; } set { m_DBDATATYPE = value; } }

        public virtual object COLUMNVALUE { get { return m_COLUMNVALUE; } set { m_COLUMNVALUE = value; } }

        public virtual int COLUMNSIZE { get { return m_COLUMNSIZE; } set { m_COLUMNSIZE = value; } }

        public virtual Dictionary<string, string> PROPERTIES { get { return m_PROPERTIES; } set { m_PROPERTIES = value; } }

        /// <summary>
        /// The same triple yields different strings per statement kind; the insert, update and
        /// delete names share one CDbUtility formatter, and the group-by name reuses the order-by
        /// formatter.
        /// </summary>
        public virtual string KEY { get { return CDbUtility.GetFullQualifiedDbColumnNameKey(m_TABLENAME, m_COLUMNNAME, m_ALIASNAME); } }

        public virtual string FQCN4INSERT { get { return CDbUtility.GetFullQualifiedDbColumnNameForUpdateDelete(m_TABLENAME, m_COLUMNNAME, m_ALIASNAME); } }

        public virtual string FQCN4SELECT { get { return CDbUtility.GetFullQualifiedDbColumnNameForSelect(m_TABLENAME, m_COLUMNNAME, m_ALIASNAME); } }

        public virtual string FQCN4UPDATE { get { return CDbUtility.GetFullQualifiedDbColumnNameForUpdateDelete(m_TABLENAME, m_COLUMNNAME, m_ALIASNAME); } }

        public virtual string FQCN4DELETE { get { return CDbUtility.GetFullQualifiedDbColumnNameForUpdateDelete(m_TABLENAME, m_COLUMNNAME, m_ALIASNAME); } }

        public virtual string FQCN4JOIN { get { return CDbUtility.GetFullQualifiedDbColumnNameForJoinClause(m_TABLENAME, m_COLUMNNAME, m_ALIASNAME); } }

        public virtual string FQCN4WHERE { get { return CDbUtility.GetFullQualifiedDbColumnNameForWhereClause(m_TABLENAME, m_COLUMNNAME, m_ALIASNAME); } }

        public virtual string FQCN4ORDERBY { get { return CDbUtility.GetFullQualifiedDbColumnNameForOrderBy(m_TABLENAME, m_COLUMNNAME, m_ALIASNAME); } }

        public virtual string FQCN4GROUPBY { get { return CDbUtility.GetFullQualifiedDbColumnNameForOrderBy(m_TABLENAME, m_COLUMNNAME, m_ALIASNAME); } }

        /// <summary>
        /// The protected overloads all chain to the full constructor with empty names, NotSet and a
        /// size of 4.
        /// </summary>
        protected CDbField() : this("", typeof(object), null, "", "", "", enDbDataType.NotSet, null, 4) { }

        protected CDbField(Type _TYPE) : this("", _TYPE, null, "", "", "", enDbDataType.NotSet, null, 4) { }

        protected CDbField(Type _TYPE, object _VALUE) : this("", _TYPE, _VALUE, "", "", "", enDbDataType.NotSet, null, 4) { }

        public CDbField(string _NAME, Type _TYPE, object _VALUE, string _TABLENAME, string _COLUMNNAME, string _ALIASNAME, enDbDataType _COLUMNDATATYPE, object _COLUMNVALUE) : this(_NAME, _TYPE, _VALUE, _TABLENAME, _COLUMNNAME, _ALIASNAME, _COLUMNDATATYPE, _COLUMNVALUE, 4) { }

        /// <summary>
        /// Values are stored exactly as given, without the compatibility check or conversion that
        /// the VALUEASOBJECT setter applies, so _VALUE may not match _TYPE until GetTypedValue() is
        /// called.
        /// </summary>
        public CDbField(string _NAME, Type _TYPE, object _VALUE, string _TABLENAME, string _COLUMNNAME, string _ALIASNAME, enDbDataType _COLUMNDATATYPE, object _COLUMNVALUE, int _COLUMNSIZE)
        {
            this.m_NAME = _NAME;
            this.m_CLRDATATYPE = _TYPE;
            this.m_VALUEASOBJECT = _VALUE;
            this.m_TABLENAME = _TABLENAME;
            this.m_COLUMNNAME = _COLUMNNAME;
            this.m_ALIASNAME = _ALIASNAME;
            this.m_COLUMNVALUE = _COLUMNVALUE;
            this.m_DBDATATYPE = _COLUMNDATATYPE;
            this.m_COLUMNSIZE = _COLUMNSIZE;
        }

        /// <summary>
        /// The flag is checked once before taking the lock and again inside it, so concurrent
        /// callers clear the fields only once. When disposing is false, nothing is cleared and the
        /// flag stays unset; base.Dispose runs on every call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!this.m_Disposed)
            {
                if (disposing)
                {
                    lock (this.SyncLocker)
                    {
                        if (!this.m_Disposed)
                        {
                            if (disposing)
                            {
                                this.m_NAME = null;
                                this.m_CLRDATATYPE = null;
                                this.m_VALUEASOBJECT = null;
                                this.m_TABLENAME = null;
                                this.m_COLUMNNAME = null;
                                this.m_ALIASNAME = null;
                                this.m_COLUMNVALUE = null;
                                // The dictionary is cast to IDictionary to pass it to the shared
                                // helper; m_PROPERTIES itself is not set to null.
                                CDisposable.DisposeSafely((IDictionary)this.m_PROPERTIES);
                            }
                        }
                        this.m_Disposed = true;
                    }
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Null and DBNull.Value are returned unchanged. Conversion errors from Convert.ChangeType
        /// or the Guid constructor are not caught here, unlike in IsCompatibleType.
        /// </summary>
        public virtual object GetTypedValue(object _ValueAsObject, Type dataType)
        {
            if (_ValueAsObject == null || _ValueAsObject == DBNull.Value)
            {
                return _ValueAsObject;
            }

            object typedValue = null;

            // Primitive targets such as int or double use Convert.ChangeType, which parses strings
            // with the current culture.
            if (dataType.IsPrimitive == true)
            {
                typedValue = Convert.ChangeType(_ValueAsObject, dataType);
            }
            else
            {
                // A null underlying type means dataType is not Nullable<T>, so non-nullable types
                // such as string, DateTime or decimal convert directly to dataType.
                Type underlineType = Nullable.GetUnderlyingType(dataType);

                if (underlineType == null)
                {
                    typedValue = Convert.ChangeType(_ValueAsObject, dataType);
                }
                else
                {
                    if (
                        underlineType.IsPrimitive == true
                        || underlineType == typeof(DateTime)
                        || underlineType == typeof(decimal)
                        )
                    {
                        // The result is boxed as the underlying type, and a boxed T is what a
                        // Nullable<T> with a value boxes to, so callers see the same object either
                        // way.
                        typedValue = Convert.ChangeType(_ValueAsObject, underlineType);
                    }
                    else if (
                        underlineType.IsPrimitive == true
                        || underlineType == typeof(Guid)
                        )
                    {
                        // Example: for typeof(Guid?), a Guid or its string form is turned into
                        // text and parsed back into a Guid.
                        typedValue = new Guid(Convert.ToString(_ValueAsObject));
                    }
                    else
                    {
                        // Any other nullable type, such as a nullable TimeSpan, is rejected with
                        // this exception.
                        throw new Exception("Failed to convert the value.");
                    }
                }
            }
            return typedValue;
        }

        /// <summary>
        /// Re-applies the conversion to the stored value, which matters mainly for values set
        /// through the constructor.
        /// </summary>
        public virtual object GetTypedValue()
        {
            return GetTypedValue(this.m_VALUEASOBJECT, this.m_CLRDATATYPE);
        }

        /// <summary>
        /// Mirrors GetTypedValue branch by branch, performing the same conversion and discarding
        /// the result. Any exception is turned into false, and an unsupported nullable type gives
        /// false instead of throwing.
        /// </summary>
        public virtual bool IsCompatibleType(object _ValueAsObject, Type dataType)
        {
            bool isCompatible = false;
            try
            {
                // Null and DBNull are accepted, even though the VALUEASOBJECT setter rejects null
                // before this method is reached.
                if (_ValueAsObject == null || _ValueAsObject == DBNull.Value)
                {
                    isCompatible = true;
                }
                else if (dataType.IsPrimitive == true)
                {
                    Convert.ChangeType(_ValueAsObject, dataType);
                    isCompatible = true;
                }
                else
                {
                    Type underlineType = Nullable.GetUnderlyingType(dataType);

                    if (underlineType == null)
                    {
                        Convert.ChangeType(_ValueAsObject, dataType);
                        isCompatible = true;
                    }
                    else
                    {
                        if (
                            underlineType.IsPrimitive == true
                            || underlineType == typeof(DateTime)
                            || underlineType == typeof(decimal)
                            )
                        {
                            Convert.ChangeType(_ValueAsObject, underlineType);
                            isCompatible = true;
                        }
                        else if (
                            underlineType.IsPrimitive == true
                            || underlineType == typeof(Guid)
                            )
                        {
                            new Guid(Convert.ToString(_ValueAsObject));
                            isCompatible = true;
                        }
                        else
                        {
                            isCompatible = false;
                        }
                    }
                }
            }
            catch (Exception)
            {
                isCompatible = false;
            }

            return isCompatible;
        }

        /// <summary>
        /// Uses the column name rather than NAME. A byte array prints as the literal "byte[]"
        /// instead of its contents, and a null value prints as empty text.
        /// </summary>
        public override string ToString()
        {
            return "Column Name = " + this.m_COLUMNNAME
                + ", Column Value = "
                + (this.m_VALUEASOBJECT == null ? "" : this.m_VALUEASOBJECT is byte[] ? "byte[]" : Convert.ToString(this.m_VALUEASOBJECT));
        }
    }
}
