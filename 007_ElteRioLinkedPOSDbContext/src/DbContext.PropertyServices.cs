/*
 * Reads property lookup data from the primary database into typed lists: service frequencies,
 * properties, property values and property services. Each method opens its own CDbClient, returns
 * its code through enReturnCode and sends exceptions to HandleException; _LanguageISO is accepted
 * but not used in any query. Only property values and property services take filters. Those two
 * wrap the base query as tempTable before applying the WHERE clause built by BuildWhereClause.
 */
using System;
using System.Collections.Generic;
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
namespace ElteRio.LinkedPOS.DbContext {
    /// <summary>
    /// Data context
    /// </summary>
    public partial class CDbContext {

        /// <summary>
        /// PropertyServiceFrequenciesList
        /// </summary>
        /// <param name="_PropertyServiceFrequenciesList"></param>
        /// <returns></returns>
        public enReturnCode GetPropertyServiceFrequenciesList(string _LanguageISO, ref List<LSTPropertyServiceFrequencies> _PropertyServiceFrequenciesList) {
            enReturnCode retValue = enReturnCode.Initialized;
            using (var db = new CDbClient(PrimaryDbSettings)) {
                try {
                    using (CCmdBldr cmdBldr = new CCmdBldr()) {
                        // The placeholders are used out of order: {1} is the column list and {0}
                        // the table name, so the text reads SELECT columns FROM table.
                        cmdBldr.AppendFormat("SELECT {1} FROM {0}", TableName.LSTPropertyServiceFrequencies, CDbCmdBldr.GetColumnsList(typeof(LSTPropertyServiceFrequencies)));
                        // No ORDER BY is added, so rows come back in whatever order the database
                        // returns them.
                        _PropertyServiceFrequenciesList = db.QueryList<LSTPropertyServiceFrequencies>(cmdBldr.Text);
                    }
                    return retValue;
                }
                catch (Exception ex) {
                    retValue = HandleException(ex);
                    return retValue;
                }
            }
        }



        /// <summary>
        /// PropertiesList
        /// </summary>
        /// <param name="_LSTProperties"></param>
        /// <returns></returns>
         public enReturnCode GetPropertiesList(string _LanguageISO, ref List<LSTProperties> _LSTProperties) {
            enReturnCode retValue = enReturnCode.Initialized;
            using (var db = new CDbClient(PrimaryDbSettings)) {
                try {
                    // SELECT * returns every column of the table, with rows ordered by
                    // PropertyName.
                    string queryString = String.Format("SELECT * FROM {0} ORDER BY {1}", TableName.LSTProperties, LSTProperties.Fields.PropertyName);
                    _LSTProperties = db.QueryList<LSTProperties>(queryString);
                    return retValue;
                }
                catch (Exception ex) {
                    retValue = HandleException(ex);
                    return retValue;
                }
            }
        }

        /// <summary>
        /// LSTPropertyValues
        /// </summary>
        /// <param name="_LanguageISO"></param>
        /// <param name="_LSTPropertyValuesList"></param>
        /// <returns></returns>
        public enReturnCode GetPropertyValuesList(string _LanguageISO, List<CDFilter> _FilterList, ref List<LSTPropertyValues> _LSTPropertyValuesList) {
            enReturnCode retValue = enReturnCode.Initialized;
            using (var db = new CDbClient(PrimaryDbSettings)) {
                try {
                    if (_FilterList?.Count > 0) {
                        // In the filtered branch the subquery is the whole table. The outer WHERE
                        // narrows it and no ORDER BY is added, unlike the unfiltered branch, which
                        // orders by PropertyValue.
                        String subQueryString = String.Format("SELECT * FROM {0}", TableName.LSTPropertyValues, LSTPropertyValues.Fields.PropertyName, LSTPropertyValues.Fields.PropertyValue);
                        String queryString = String.Format("SELECT * FROM ({0}) tempTable WHERE {1}",
                            subQueryString,
                            db.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList))
                        );
                        _LSTPropertyValuesList = db.QueryList<LSTPropertyValues>(queryString);
                    }
                    else {
                        String queryString = String.Format("SELECT * FROM {0} ORDER BY {1}", TableName.LSTPropertyValues, LSTPropertyValues.Fields.PropertyValue);
                        _LSTPropertyValuesList = db.QueryList<LSTPropertyValues>(queryString);
                    }
                    return retValue;
                }
                catch (Exception ex) {
                    retValue = HandleException(ex);
                    return retValue;
                }
            }
        }

        /// <summary>
        /// PropertyServicesList
        /// </summary>
        /// <param name="_PropertyServicesList"></param>
        /// <returns></returns>
         public enReturnCode GetPropertyServices(string _LanguageISO, List<CDFilter> _FilterList, ref List<PropertyServices> _PropertyServicesList) {
            enReturnCode retValue = enReturnCode.Initialized;
            using (var db = new CDbClient(PrimaryDbSettings)) {
                try {
                    using (CCmdBldr cmdBldr = new CCmdBldr()) {
                        cmdBldr.Append("SELECT");
                        cmdBldr.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(PropertyServices)));
                        // The frequency name is aliased to the LSTPropertyServices field name.
                        // Because the join is a LEFT JOIN, services without a matching frequency
                        // still appear, with a null name.
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", TableName.LSTPropertyServiceFrequencies , LSTPropertyServiceFrequencies.Fields.PropertyServiceFrequencyName, LSTPropertyServices.Fields.PropertyServiceFrequencyName);
                        cmdBldr.AppendFormat(" FROM {0}", TableName.PropertyServices);
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableName.LSTPropertyServiceFrequencies, LSTPropertyServiceFrequencies.Fields.PropertyServiceFrequencyIdPK, TableName.PropertyServices,  PropertyServices.Fields.PropertyServiceFrequencyIdFK);
                        // Null and empty filter lists both skip the wrapping, and neither branch
                        // orders the rows.
                        if (_FilterList?.Count > 0) {
                            _PropertyServicesList = db.QueryList<PropertyServices>(String.Format("SELECT * FROM ({0}) tempTable WHERE {1}", cmdBldr.Text,
                            db.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList))));
                        }
                        else {
                            _PropertyServicesList = db.QueryList<PropertyServices>(cmdBldr.Text);
                        }
                    }
                    return retValue;
                }
                catch (Exception ex) {
                    retValue = HandleException(ex);
                    return retValue;
                }
            }
        }
    }
}
