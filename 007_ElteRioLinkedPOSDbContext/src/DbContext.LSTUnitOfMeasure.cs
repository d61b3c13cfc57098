/*
 * Reads units of measure from the primary database, each row carrying its status name from a left
 * join on LSTStatus. GetUnitOfMeasure builds a single id filter, reuses GetUnitOfMeasureList and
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
       /// UnitOfMeasureList
       /// </summary>
       /// <param name="_FilterList"></param>
       /// <param name="_LSTUnitOfMeasure"></param>
       /// <returns></returns>
        public enReturnCode GetUnitOfMeasureList(string _LanguageISO, List<CDFilter> _FilterList, ref List<LSTUnitOfMeasure> _LSTUnitOfMeasure) {
            enReturnCode retValue = enReturnCode.Initialized;
            using (var db = new CDbClient(PrimaryDbSettings)) {
                try {
                    using (CCmdBldr cmdBldr = new CCmdBldr()) {
                        cmdBldr.Append("SELECT");
                        cmdBldr.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(LSTUnitOfMeasure)));
                        // The status name is aliased to the LSTUnitOfMeasure StatusName field, so
                        // it fills that property on each row.
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", TableName.LSTStatus , LSTStatus.Fields.StatusName, LSTUnitOfMeasure.Fields.StatusName);
                        cmdBldr.AppendFormat(" FROM {0}", TableName.LSTUnitOfMeasure);
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableName.LSTStatus, LSTStatus.Fields.StatusIdPK, TableName.LSTUnitOfMeasure,  LSTUnitOfMeasure.Fields.StatusIdFK);
                        // Null or empty filter lists take the else branch. Otherwise the joined
                        // query becomes the tempTable subquery, so filters can name the aliased
                        // StatusName. Neither branch adds ORDER BY, so row order is left to the
                        // database.
                        if (_FilterList?.Count > 0) {
                            _LSTUnitOfMeasure = db.QueryList<LSTUnitOfMeasure>(String.Format("SELECT * FROM ({0}) tempTable WHERE {1}", cmdBldr.Text,
                            db.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList))));
                        }
                        else {
                            _LSTUnitOfMeasure = db.QueryList<LSTUnitOfMeasure>(cmdBldr.Text);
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
        /// UnitOfMeasure
        /// </summary>
        /// <param name="_UnitOfMeasureId"></param>
        /// <param name="_UnitOfMeasure"></param>
        /// <returns></returns>
        public enReturnCode GetUnitOfMeasure(string _LanguageISO, int _UnitOfMeasureId, ref LSTUnitOfMeasure _UnitOfMeasure) {
            enReturnCode retValue = enReturnCode.Initialized;
            if (PrimaryDbSettings == null) { retValue = enReturnCode.LinkedPOSDbContextMasterConnectionSettingsNotFound; return retValue; }
            try {
                List<LSTUnitOfMeasure> unitOfMeasureList = null;
                List<CDFilter> filterList = new List<CDFilter>();
                // The id is turned into text and sent as a Number filter on the primary key, so at
                // most one matching row is expected.
                filterList.Add(new CDFilter() { FieldName = LSTUnitOfMeasure.Fields.UnitOfMeasureIdPK, ContentType = enContentType.Number, CLRDataType = typeof(int).ToString(), Operator = "EqualTo" });
                filterList[0].Values.Add(_UnitOfMeasureId.ToString());
                filterList[0].Values.Add(_UnitOfMeasureId.ToString());
                retValue = GetUnitOfMeasureList(_LanguageISO, filterList, ref unitOfMeasureList);
                // _UnitOfMeasure is set only when the list call reports Success and returns at
                // least one row; otherwise the caller's value is left unchanged.
                if (retValue == enReturnCode.Success && unitOfMeasureList != null && unitOfMeasureList.Count > 0) {
                    // we only need 1 record. as we passed one value in filter
                    _UnitOfMeasure = unitOfMeasureList[0];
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
