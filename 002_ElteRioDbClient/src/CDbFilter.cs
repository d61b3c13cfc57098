#region Import namespaces.
using System;
using System.Collections.Generic;
using System.Diagnostics;
#endregion

namespace ElteRio.DbClient {

    /// <summary>
    /// <b>Class.</b> CDbFilter Wrapper class used as container to provide filtering values. To Use
    ///               this class, you create instances assigning filtering values as needed.  Then
    ///               add to DbDataFillFilter instance using AddFilter method.
    ///               Later, use this instance in DataFill method to filter results.
    ///               If multiple CDbFilter instances are added to the DbDataFillFilter's filter collection,
    ///               DbDataFillFilter will use them to filter the results in multi column searching.
    /// </summary>
    public sealed class CDbFilter : CDisposable {

        #region Filter Operator Constants.

        /// <summary>
        /// Appends EqualTo ( = VALUE ) clause during dynamic SQL execution.
        /// </summary>
        public const string OPERATOR_EQUALTO = "EqualTo";

        /// <summary>
        /// Appends Between (BETWEEN VALUE1 AND VALUE2 ) clause during dynamic SQL execution.
        /// </summary>
        public const string OPERATOR_BETWEEN = "Between";

        /// <summary>
        /// Appends Contains ( LIKE %VALUE% ) clause during dynamic SQL execution.
        /// </summary>
        public const string OPERATOR_CONTAINS = "Contains";

        /// <summary>
        /// Appends StartsWith clause during dynamic SQL execution.
        /// </summary>
        public const string OPERATOR_STARTS_WITH = "StartsWith";

        /// <summary>
        /// Appends EndsWith clause during dynamic SQL execution.
        /// </summary>
        public const string OPERATOR_ENDS_WITH = "EndsWith";

        /// <summary>
        /// Appends In ( IN (SOME_VALUE) ) clause during dynamic SQL execution.
        /// </summary>
        public const string OPERATOR_IN = "In";

        /// <summary>
        /// Appends Not In ( NOT IN (SOME_VALUE) ) clause during dynamic SQL execution.
        /// </summary>
        public const string OPERATOR_NOT_IN = "NotIn";

        #endregion Filter Operator Constants.

        #region Class member variables.

        private bool m_Disposed;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String m_TableName = "";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String m_ColumnName = "";

        /// <summary>
        /// Holds a type name as text. The default is "System.String".
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String m_CLRDataType = typeof(String).ToString();
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String m_Operator = OPERATOR_EQUALTO;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<Object> m_Values =  new List<object>();

        #endregion Class member variables.

        #region Properties.

        /// <summary>
        /// Assigns or Returns source database table name to which filter will be applied with.
        /// </summary>
        public String TableName {

            get {

                return this.m_TableName;

            }

            set {

                this.m_TableName = value;

            }
        }

        /// <summary>
        /// Assigns or Returns column name for the source database table.
        /// </summary>
        public String ColumnName {

            get {

                return this.m_ColumnName;
            }

            set {

                this.m_ColumnName = value;

            }
        }

        /// <summary>
        /// Assigns or Retuns value type of this class using assigned CLR data type.
        /// </summary>
        public String CLRDataType {

            get {
                return this.m_CLRDataType;
            }

            set {
                this.m_CLRDataType = value;
            }
        }

        /// <summary>
        /// Assigns or Returns type of filtering operator which will be used when appending filters in 
        /// dynamic SQL statement.
        /// </summary>
        public String Operator {

            get {
                return this.m_Operator;
            }

            // Meant to hold one of the OPERATOR_ constants. The setter stores any string without
            // checking it.
            set {
                this.m_Operator = value;
            }
        }

        /// <summary>
        /// Assigns or Returns values which will be used when performing filtering.
        /// </summary>
        public List<Object> Values {

            get {
                return this.m_Values;
            }

            set {

                // A null assignment is ignored, so Values is never null. The assigned list is kept
                // as given, and Dispose clears that same list.
                if (value != null) {
                    this.m_Values = value;
                }
            }
        }

        #endregion Properties.

        /// <summary>
        /// <b>Constructor.</b>
        /// </summary>
        public CDbFilter() {

        }


        /// <summary>
        /// <b>Method.</b> Textual output of class members.
        /// </summary>
        /// <returns>Returns column name when ToString converts the class.</returns>
        public override string ToString() {

            // Falls back to the base ToString when the column name is null, empty or whitespace,
            // as it is after Dispose.
            if (!string.IsNullOrWhiteSpace(this.m_ColumnName))
                return this.m_ColumnName;

            return base.ToString();
        }

        public String GetFQNColumnName() {

            // For table "Orders" and column "Id" this gives "Orders.Id". A null, empty or
            // whitespace table name gives the column name alone.
            if (!string.IsNullOrWhiteSpace(this.TableName)) {
                
                return string.Format("{0}.{1}", this.TableName, this.ColumnName);
            
            } else {
                
                return this.ColumnName;
            }
        }

        /// <summary>
        /// <b>Method.</b> Implements method of CDisposable and gets called when the class instance is being destroyed.
        /// </summary>
        /// <param name="disposing">Wheter its being destroyed.</param>
        protected override void Dispose(bool disposing) {

            #region Lock related operators.
            // Clears the fields once, under the base SyncLocker. Afterwards ColumnName,
            // CLRDataType and Operator read as null. The base Dispose is still called on every
            // invocation.
            if (!m_Disposed) {
                if (disposing) {
                    lock (base.SyncLocker) {
                        if (!m_Disposed) {
                            if (disposing) {
                                // Clear the property.
                                this.m_ColumnName = null;
                                this.m_CLRDataType = null;
                                this.m_Operator = null;
                                this.m_Values.Clear();
                            }
                        }
                        m_Disposed = true;
                    }
                }
            }
            #endregion

            // Make sure the base class disposal is called as well.
            base.Dispose(disposing);
        }


    }
}
