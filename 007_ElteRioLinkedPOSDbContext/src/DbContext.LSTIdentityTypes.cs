/*
 * Reads identity types from the primary database, each row carrying its status name from a left
 * join on LSTStatus. GetIdentityType builds a single id filter, reuses GetIdentityTypesList and
 * keeps the first matching row. Both methods report through enReturnCode and send exceptions to
 * HandleException; _LanguageISO is accepted but not used in the query.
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
        /// IdentityTypesList
        /// </summary>
        /// <param name="_FilterList"></param>
        /// <param name="_LSTIdentityTypes"></param>
        /// <returns></returns>
        public enReturnCode GetIdentityTypesList(string _LanguageISO, List<CDFilter> _FilterList, ref List<LSTIdentityTypes> _LSTIdentityTypes) {
            enReturnCode retValue = enReturnCode.Initialized;
            using (var db = new CDbClient(PrimaryDbSettings)) {
                try {
                    using (CCmdBldr cmdBldr = new CCmdBldr()) {
                        cmdBldr.Append("SELECT");
                        cmdBldr.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(LSTIdentityTypes)));
                        // The status name is aliased to the LSTIdentityTypes StatusName field, so
                        // it fills that property on each row.
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", TableName.LSTStatus , LSTStatus.Fields.StatusName, LSTIdentityTypes.Fields.StatusName);
                        cmdBldr.AppendFormat(" FROM {0}", TableName.LSTIdentityTypes);
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableName.LSTStatus, LSTStatus.Fields.StatusIdPK, TableName.LSTIdentityTypes,  LSTIdentityTypes.Fields.StatusIdFK);
                        // Null or empty filter lists take the else branch. Otherwise the joined
                        // query becomes the tempTable subquery, so filters can name the aliased
                        // StatusName. Neither branch adds ORDER BY, so row order is left to the
                        // database.
                        if (_FilterList?.Count > 0) {
                            _LSTIdentityTypes = db.QueryList<LSTIdentityTypes>(String.Format("SELECT * FROM ({0}) tempTable WHERE {1}", cmdBldr.Text,
                            db.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList))));
                        }
                        else {
                            _LSTIdentityTypes = db.QueryList<LSTIdentityTypes>(cmdBldr.Text);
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


        /// <summary>
        /// IdentityType
        /// </summary>
        /// <param name="_IdentityTypeId"></param>
        /// <param name="_IdentityType"></param>
        /// <returns></returns>
        public enReturnCode GetIdentityType(string _LanguageISO, int _IdentityTypeId, ref LSTIdentityTypes _IdentityType) {
            enReturnCode retValue = enReturnCode.Initialized;
            if (PrimaryDbSettings == null) { retValue = enReturnCode.LinkedPOSDbContextMasterConnectionSettingsNotFound; return retValue; }
            try {
                List<LSTIdentityTypes> identityTypesList = null;
                List<CDFilter> filterList = new List<CDFilter>();
                // The id is turned into text and sent as a Number filter on the primary key, so at
                // most one matching row is expected.
                filterList.Add(new CDFilter() { FieldName = LSTIdentityTypes.Fields.IdentityTypeIdPK, ContentType = enContentType.Number, CLRDataType = typeof(int).ToString(), Operator = "EqualTo" });
                filterList[0].Values.Add(_IdentityTypeId.ToString());
                filterList[0].Values.Add(_IdentityTypeId.ToString());
                retValue = GetIdentityTypesList(_LanguageISO, filterList, ref identityTypesList);
                // _IdentityType is set only when the list call reports Success and returns at
                // least one row; otherwise the caller's value is left unchanged.
                if (retValue == enReturnCode.Success && identityTypesList != null && identityTypesList.Count > 0) {
                    // we only need 1 record. as we passed one value in filter
                    _IdentityType = identityTypesList[0];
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
