/*
 * Adds read and write methods to the partial CDbContext class for regions, offices, sales desks
 * (called client stations here), language text, accounting heads and accounts. Each method opens
 * its own CDbClient, or a CTransactionalDbClient for writes, from PrimaryDbSettings, which is the
 * only state these methods share. The SELECT text is built with CCmdBldr and LEFT JOINs lookup
 * tables so that display names arrive as aliased extra columns. Results go back through ref
 * parameters, while the enReturnCode return value reports the outcome; caught exceptions are
 * turned into a method-specific code by HandleException. GetRegion and GetClientStation build a
 * one-item filter, call the matching list method and take its first row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext : ElteRio.Common.CDisposable
    {
        /// <summary>
        /// Reads every non-null value of the column named by fieldname from the user-profile table,
        /// leaving out the row whose ProfileIdPK equals nSkipProfileId. There is no
        /// PrimaryDbSettings check and no try/catch, so a connection or SQL error reaches the
        /// caller as an exception; when the method does return, the result is always Success.
        /// </summary>
        public enReturnCode GetFieldValuesList(string fieldname, int nSkipProfileId, ref List<string> fieldDataList)
        {
            enReturnCode _retVal = enReturnCode.Success;

            using (CDbClient _dbClient = new CDbClient(PrimaryDbSettings))
            {
                using (CCmdBldr _cmdBldr = new CCmdBldr())
                {
                    // Format item {2} is used twice, once as the column and once after '@' as the
                    // parameter name, so the anonymous object's property must be named ProfileIdPK
                    // to bind. With fieldname "X", the text is "SELECT X FROM <profile table>
                    // WHERE ProfileIdPK<>@ProfileIdPK AND X IS NOT NULL".
                    fieldDataList = _dbClient.QueryList<string>(
                        string.Format("SELECT {0} FROM {1} WHERE {2}<>@{2} AND {0} IS NOT NULL",
                                                fieldname,
                                                DbTables.UserProfile,
                                                nameof(UserProfile.ProfileIdPK)),
                        new { ProfileIdPK = nSkipProfileId });
                }
            }
            return _retVal;
        }

        /// <summary>
        /// Loads regions with their status name, optionally narrowed by _FilterList. requestContext
        /// is not read here. On failure _OrgRegions keeps whatever the caller passed in, and the
        /// code from HandleException is returned instead of Success.
        /// </summary>
        public enReturnCode GetRegionsList(CRequestContext requestContext, ref List<OrgRegions> _OrgRegions, List<CDFilter> _FilterList)
        {
            enReturnCode _retVal = enReturnCode.Success;

            // A missing connection setting returns at once without touching _OrgRegions.
            if (PrimaryDbSettings == null)
                return enReturnCode.DatabaseNotConnected;

            using (CDbClient _dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr _cmdBldr = new CCmdBldr())
                    {
                        _cmdBldr.AppendFormat("SELECT {0} ", CDbCmdBldr.GetColumnsList(typeof(OrgRegions)));
                        // The status name is aliased to LSTStatus._StatusName so that the row
                        // mapper can place it on the OrgRegions result; the alias must match the
                        // model member that receives it.
                        _cmdBldr.AppendFormat(",{0}.{1} AS {2}",
                                                DbTables.LSTStatus,
                                                nameof(LSTStatus.StatusName),
                                                LSTStatus._StatusName);
                        _cmdBldr.AppendFormat(" FROM {0}", DbTables.OrgRegions);
                        // A LEFT JOIN keeps regions whose StatusIdFK has no match in the status
                        // table; for those rows the status name comes back null.
                        _cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                                                DbTables.LSTStatus,
                                                nameof(LSTStatus.StatusIdPK),
                                                DbTables.OrgRegions,
                                                nameof(OrgRegions.StatusIdFK));

                        // With the null-conditional operator, a null list gives a null count, and
                        // null > 0 is false. Both a null list and an empty list therefore take the
                        // unfiltered branch.
                        if (_FilterList?.Count > 0)
                        {
                            int count = 0;
                            // The base query is wrapped as a derived table named tempTable, so
                            // filter field names refer to its output columns, including the
                            // aliased status name. It asks for page 1 with a page size of
                            // Int32.MaxValue; the total written to count is not used afterwards.
                            _OrgRegions = _dbClient.QueryPage<OrgRegions>(1,
                                                                          Int32.MaxValue,
                                                                          ref count,
                                                                          string.Format("SELECT * FROM ({0}) tempTable WHERE {1}",
                                                                          _cmdBldr.Text,
                                                                          _dbClient.BuildWhereClause(_FilterList.ToDbFilter()))).ToList();
                        }
                        else
                        {
                            _OrgRegions = _dbClient.QueryList<OrgRegions>(_cmdBldr.Text);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception leaves _OrgRegions unassigned by this call and maps the error
                    // to the OrgRegionsGetError family through HandleException.
                    _retVal = HandleException(ex, enReturnCode.OrgRegionsGetError);
                }
            }
            return _retVal;
        }

        /// <summary>
        /// Fetches one region by reusing GetRegionsList with an equality filter on RegionIdPK, so
        /// the row gets the same joined status name as in the list.
        /// </summary>
        public enReturnCode GetRegion(CRequestContext requestContext, int _RegionId, ref OrgRegions _OrgRegions)
        {
            enReturnCode _retVal = enReturnCode.Success;

            if (PrimaryDbSettings == null)
                return enReturnCode.DatabaseNotConnected;

            try
            {
                List<CDFilter> _filterList = new List<CDFilter>();
                // A numeric filter with CLR type System.Int32 on RegionIdPK; ToDbFilter and
                // BuildWhereClause turn it into the WHERE clause applied to tempTable.
                _filterList.Add(new CDFilter()
                {
                    FieldName = nameof(OrgRegions.RegionIdPK),
                    ContentType = enContentType.Numeric,
                    CLRDataType = typeof(int).ToString(),
                    Operator = CDFilter.EqualTo,
                    Values = { _RegionId.ToString(), _RegionId.ToString() }
                });

                List<OrgRegions> _orgRegions = null;
                _retVal = GetRegionsList(requestContext, ref _orgRegions, _filterList);
                // When no region matches, _OrgRegions is left as the caller passed it and the
                // method still returns Success. Callers have to test the object, not only the
                // code.
                if (_retVal == enReturnCode.Success &&
                   _orgRegions != null && _orgRegions.Count > 0)
                {
                    _OrgRegions = _orgRegions[0];
                }
            }
            catch (Exception ex)
            {
                // GetRegionsList handles its own query errors, so this catch only sees exceptions
                // raised while building the filter or reading the result.
                _retVal = HandleException(ex, enReturnCode.OrgRegionsGetError);
            }
            return _retVal;
        }

        /// <summary>
        /// Loads offices with their office-type, country and status names, ordered by OfficeIdPK,
        /// optionally filtered. Its SQL matches the DataTable overload below, so a change to the
        /// joins or aliases belongs in both.
        /// </summary>
        public enReturnCode GetOfficesList(CRequestContext requestContext, ref List<OrgOffices> _OrgOffices, List<CDFilter> _FilterList)
        {
            enReturnCode _retVal = enReturnCode.Success;

            if (PrimaryDbSettings == null)
                return enReturnCode.DatabaseNotConnected;

            using (CDbClient _dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr _cmdBldr = new CCmdBldr())
                    {
                        // DISTINCT drops identical rows, for example when a lookup table holds
                        // more than one matching row for the same key.
                        _cmdBldr.AppendFormat("SELECT DISTINCT {0}", CDbCmdBldr.GetColumnsList(typeof(OrgOffices)));
                        _cmdBldr.AppendFormat(",{0}.{1} AS {2}",
                                                DbTables.LSTOfficeTypes,
                                                nameof(LSTOfficeTypes.OfficeTypeName),
                                                LSTOfficeTypes._OfficeTypeName);
                        _cmdBldr.AppendFormat(",{0}.{1} AS {2}",
                                                DbTables.LSTCountry,
                                                nameof(LSTCountry.CountryName),
                                                LSTCountry._CountryName);
                        _cmdBldr.AppendFormat(",{0}.{1} AS {2}",
                                                DbTables.LSTStatus,
                                                nameof(LSTStatus.StatusName),
                                                LSTStatus._StatusName);
                        _cmdBldr.AppendFormat(" FROM {0}", DbTables.OrgOffices);
                        _cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                                                DbTables.LSTOfficeTypes,
                                                nameof(LSTOfficeTypes.OfficeTypeIdPK),
                                                DbTables.OrgOffices,
                                                nameof(OrgOffices.OfficeTypeIdFK));
                        // The country is joined on its ISO code, not on a numeric id: CountryISOPK
                        // against the office's CountryISOFK.
                        _cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                                                DbTables.LSTCountry,
                                                nameof(LSTCountry.CountryISOPK),
                                                DbTables.OrgOffices,
                                                nameof(OrgOffices.CountryISOFK));
                        _cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                                                DbTables.LSTStatus,
                                                nameof(LSTStatus.StatusIdPK),
                                                DbTables.OrgOffices,
                                                nameof(OrgOffices.StatusIdFK));

                        if (_FilterList?.Count > 0)
                        {
                            int count = 0;
                            // ORDER BY goes on the outer query over tempTable, so the sort column
                            // is the projected OfficeIdPK. Page 1 with a size of Int32.MaxValue
                            // requests all matches in one page, and count is discarded.
                            _OrgOffices = _dbClient.QueryPage<OrgOffices>(1,
                                                                          Int32.MaxValue,
                                                                          ref count,
                                                                          string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2}",
                                                                          _cmdBldr.Text,
                                                                          _dbClient.BuildWhereClause(_FilterList.ToDbFilter()),
                                                                          nameof(OrgOffices.OfficeIdPK))).ToList();
                        }
                        else
                        {
                            // Without filters the ORDER BY clause is appended straight to the base
                            // query text.
                            _OrgOffices = _dbClient.QueryList<OrgOffices>(_cmdBldr.Text + " ORDER BY " + nameof(OrgOffices.OfficeIdPK));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors map to OrganizationMasterError rather than a region- or
                    // office-specific code.
                    _retVal = HandleException(ex, enReturnCode.OrganizationMasterError);
                }
            }
            return _retVal;
        }
        /// <summary>
        /// Same query as the list overload, returned as a DataTable through _dbClient.Query for
        /// callers that bind columns directly. It has no paging call and no count.
        /// </summary>
        public enReturnCode GetOfficesList(CRequestContext requestContext, ref DataTable _OrgOffices, List<CDFilter> _FilterList)
        {
            enReturnCode _retVal = enReturnCode.Success;

            if (PrimaryDbSettings == null)
                return enReturnCode.DatabaseNotConnected;
            using (CDbClient _dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr _cmdBldr = new CCmdBldr())
                    {
                        _cmdBldr.AppendFormat("SELECT DISTINCT {0}", CDbCmdBldr.GetColumnsList(typeof(OrgOffices)));
                        _cmdBldr.AppendFormat(",{0}.{1} AS {2}",
                                                DbTables.LSTOfficeTypes,
                                                nameof(LSTOfficeTypes.OfficeTypeName),
                                                LSTOfficeTypes._OfficeTypeName);
                        _cmdBldr.AppendFormat(",{0}.{1} AS {2}",
                                                DbTables.LSTCountry,
                                                nameof(LSTCountry.CountryName),
                                                LSTCountry._CountryName);
                        _cmdBldr.AppendFormat(",{0}.{1} AS {2}",
                                                DbTables.LSTStatus,
                                                nameof(LSTStatus.StatusName),
                                                LSTStatus._StatusName);
                        _cmdBldr.AppendFormat(" FROM {0}", DbTables.OrgOffices);
                        _cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                                                DbTables.LSTOfficeTypes,
                                                nameof(LSTOfficeTypes.OfficeTypeIdPK),
                                                DbTables.OrgOffices,
                                                nameof(OrgOffices.OfficeTypeIdFK));
                        _cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                                                DbTables.LSTCountry,
                                                nameof(LSTCountry.CountryISOPK),
                                                DbTables.OrgOffices,
                                                nameof(OrgOffices.CountryISOFK));
                        _cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                                                DbTables.LSTStatus,
                                                nameof(LSTStatus.StatusIdPK),
                                                DbTables.OrgOffices,
                                                nameof(OrgOffices.StatusIdFK));

                        if (_FilterList?.Count > 0)
                        {
                            // The filtered form uses the same tempTable wrapper and outer ORDER BY
                            // as the list overload.
                            _OrgOffices = _dbClient.Query(string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2}",
                                                            _cmdBldr.Text,
                                                            _dbClient.BuildWhereClause(_FilterList.ToDbFilter()),
                                                            nameof(OrgOffices.OfficeIdPK)));
                        }
                        else
                        {
                            // The sort column is a literal here, whereas the list overload uses
                            // nameof. If OrgOffices.OfficeIdPK is renamed, this string has to be
                            // changed by hand.
                            _OrgOffices = _dbClient.Query(_cmdBldr.Text + " ORDER BY OfficeIdPK");
                        }
                    }
                }
                catch (Exception ex)
                {
                    _retVal = HandleException(ex, enReturnCode.OrganizationMasterError);
                }
            }

            return _retVal;
        }


        /// <summary>
        /// Fetches one office with its own SQL rather than through GetOfficesList. It joins only
        /// country and status, so no office-type name is selected for this row.
        /// </summary>
        public enReturnCode GetOffice(CRequestContext requestContext, int _OfficeId, ref OrgOffices _OrgOffice)
        {
            enReturnCode _retVal = enReturnCode.Success;

            if (PrimaryDbSettings == null)
                return enReturnCode.DatabaseNotConnected;

            using (CDbClient _dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr _cmdBldr = new CCmdBldr())
                    {
                        _cmdBldr.AppendFormat("SELECT {0} ", CDbCmdBldr.GetColumnsList(typeof(OrgOffices)));
                        _cmdBldr.AppendFormat(",{0}.{1} AS {2}", DbTables.LSTCountry, nameof(LSTCountry.CountryName), LSTCountry._CountryName);
                        _cmdBldr.AppendFormat(",{0}.{1} AS {2}", DbTables.LSTStatus, nameof(LSTStatus.StatusName), LSTStatus._StatusName);
                        _cmdBldr.AppendFormat(" FROM {0}", DbTables.OrgOffices);
                        _cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", DbTables.LSTCountry, nameof(LSTCountry.CountryISOPK), DbTables.OrgOffices, nameof(OrgOffices.CountryISOFK));
                        _cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", DbTables.LSTStatus, nameof(LSTStatus.StatusIdPK), DbTables.OrgOffices, nameof(OrgOffices.StatusIdFK));
                        // _OfficeId is written into the SQL as an int literal rather than bound as
                        // a parameter. For id 12 the clause reads "WHERE <offices
                        // table>.OfficeIdPK=12".
                        _cmdBldr.AppendFormat(" WHERE {0}.{1}={2}", DbTables.OrgOffices, nameof(OrgOffices.OfficeIdPK), _OfficeId);

                        // _OrgOffice is always overwritten with whatever QueryFirstOrDefault
                        // yields, so an office that is not found replaces the caller's value while
                        // the code stays Success. This differs from GetRegion, which leaves the
                        // value untouched.
                        _OrgOffice = _dbClient.QueryFirstOrDefault<OrgOffices>(_cmdBldr.Text);
                    }
                }
                catch (Exception ex)
                {
                    // Errors map to the general SelectUnknownError code, not an office-specific
                    // one.
                    _retVal = HandleException(ex, enReturnCode.SelectUnknownError);
                }
            }

            return _retVal;
        }

        /// <summary>
        /// Loads sales desks together with the owning office's name and the desk status name. Note
        /// the parameter order: the filter list comes before the ref result, the reverse of the
        /// region and office list methods.
        /// </summary>
        public enReturnCode GetClientStationList(CRequestContext requestContext, List<CDFilter> _FilterList, ref List<OrgOfficeSalesDesks> _ClientStations)
        {
            enReturnCode _retVal = enReturnCode.Success;

            if (PrimaryDbSettings == null)
                return enReturnCode.DatabaseNotConnected;

            using (CDbClient _dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr _cmdBldr = new CCmdBldr())
                    {
                        _cmdBldr.AppendFormat("SELECT ");
                        _cmdBldr.AppendFormat(" {0} ", CDbCmdBldr.GetColumnsList(typeof(OrgOfficeSalesDesks)));
                        _cmdBldr.AppendFormat(",{0}.{1} AS {2}",
                                                DbTables.OrgOffices,
                                                nameof(OrgOffices.OfficeName),
                                                OrgOffices._OfficeName);
                        _cmdBldr.AppendFormat(",{0}.{1} AS {2}",
                                                DbTables.OrgOfficeSaleDeskStatus,
                                                nameof(OrgOfficeSaleDeskStatus.OrgOfficeSaleDeskStatusName),
                                                OrgOfficeSaleDeskStatus._OrgOfficeSaleDeskStatusName);
                        _cmdBldr.AppendFormat(" FROM {0}", DbTables.OrgOfficeSalesDesks);
                        // Desks are joined to offices on OfficeIdFK. A desk with no matching
                        // office still appears, with a null office name.
                        _cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                                                DbTables.OrgOffices,
                                                nameof(OrgOffices.OfficeIdPK),
                                                DbTables.OrgOfficeSalesDesks,
                                                nameof(OrgOfficeSalesDesks.OfficeIdFK));
                        _cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                                                DbTables.OrgOfficeSaleDeskStatus,
                                                nameof(OrgOfficeSaleDeskStatus.OrgOfficeSaleDeskStatusIdPK),
                                                DbTables.OrgOfficeSalesDesks,
                                                nameof(OrgOfficeSalesDesks.OrgOfficeSaleDeskStatusIdFK));

                        // Unlike the other list methods, this filtered branch calls QueryList
                        // instead of QueryPage. Neither branch adds ORDER BY, so row order is left
                        // to the database.
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            _ClientStations = _dbClient.QueryList<OrgOfficeSalesDesks>(
                                    string.Format("SELECT * FROM ({0}) tempTable WHERE {1}",
                                                  _cmdBldr.Text, _dbClient.BuildWhereClause(_FilterList != null ? _FilterList.ToDbFilter() : null)));
                        }
                        else
                        {
                            _ClientStations = _dbClient.QueryList<OrgOfficeSalesDesks>(_cmdBldr.Text);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure leaves _ClientStations as passed and returns the code built from
                    // ClientStationGetError.
                    _retVal = HandleException(ex, enReturnCode.ClientStationGetError);
                }
            }
            return _retVal;
        }

        /// <summary>
        /// Fetches one sales desk by SalesDeskIdPK through GetClientStationList, the same way
        /// GetRegion uses GetRegionsList.
        /// </summary>
        public enReturnCode GetClientStation(CRequestContext requestContext, int _ClientStationId, ref OrgOfficeSalesDesks _ClientStations)
        {
            enReturnCode _retVal = enReturnCode.Success;

            if (PrimaryDbSettings == null)
                return enReturnCode.DatabaseNotConnected;

            try
            {
                List<OrgOfficeSalesDesks> _clientStationList = null;

                List<CDFilter> _filterList = new List<CDFilter>();
                _filterList.Add(new CDFilter()
                {
                    FieldName = nameof(OrgOfficeSalesDesks.SalesDeskIdPK),
                    ContentType = enContentType.Numeric,
                    CLRDataType = typeof(int).ToString(),
                    Operator = CDFilter.EqualTo,
                    Values = { _ClientStationId.ToString(), _ClientStationId.ToString() }
                });
                // If no desk matches, _ClientStations is not assigned and the result stays
                // Success.
                _retVal = GetClientStationList(requestContext, _filterList, ref _clientStationList);
                if (_retVal == enReturnCode.Success &&
                   _clientStationList != null && _clientStationList.Count > 0)
                {
                    _ClientStations = _clientStationList[0];
                }
            }
            catch (Exception ex)
            {
                _retVal = HandleException(ex, enReturnCode.ClientStationGetError);
            }
            return _retVal;
        }


        /// <summary>
        /// Writes ViewName and Settings onto the sales-desk row whose SalesDeskIdPK matches
        /// _Settings. No other column is changed, and the method reads no other member of
        /// _Settings.
        /// </summary>
        public enReturnCode SaveUpdateSalesTerminalSettings(OrgOfficeSalesDesks _Settings)
        {
            enReturnCode _retVal = enReturnCode.Success;

            if (PrimaryDbSettings == null)
                return enReturnCode.DatabaseNotConnected;

            try
            {
                using (CTransactionalDbClient _dbClient = new CTransactionalDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr _cmdBldr = new CCmdBldr())
                    {
                        // The fragments rely on their trailing and leading spaces. The text reads
                        // "UPDATE T SET ViewName=@ViewName,Settings=@Settings WHERE
                        // SalesDeskIdPK=@SalesDeskIdPK".
                        _cmdBldr.AppendFormat("UPDATE {0} ", DbTables.OrgOfficeSalesDesks);
                        _cmdBldr.AppendFormat("SET {0}=@{0}", nameof(OrgOfficeSalesDesks.ViewName));
                        _cmdBldr.AppendFormat(",{0}=@{0} ", nameof(OrgOfficeSalesDesks.Settings));
                        _cmdBldr.AppendFormat("WHERE {0}=@{0}", nameof(OrgOfficeSalesDesks.SalesDeskIdPK));

                        // Each anonymous-object property takes its name from the member it copies,
                        // so ViewName, Settings and SalesDeskIdPK line up with the @ parameters.
                        // The query result is not read, so an id that matches no row still returns
                        // Success.
                        _dbClient.Query(_cmdBldr.Text, new
                        {
                            _Settings.ViewName,
                            _Settings.Settings,
                            _Settings.SalesDeskIdPK
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                _retVal = HandleException(ex, enReturnCode.ClientStationUpdateError);
            }
            return _retVal;
        }

        /// <summary>
        /// Reads language-text rows for one language ISO, optionally narrowed by text id, entry
        /// source and office. The -1 defaults and a null or blank _TextId mean that condition is
        /// left out. There is no PrimaryDbSettings check here.
        /// </summary>
        public enReturnCode GetLanguageText(string _LanguageISO, ref List<LSTLanguageText> langTextList, int _EntrySourceId = -1, int _OfficeId = -1, string _TextId = null)
        {
            enReturnCode _retVal = enReturnCode.Success;

            using (CDbClient _dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr _cmdBldr = new CCmdBldr())
                    {
                        // The base text always ends in a space, so every optional "AND ..."
                        // fragment can be appended directly.
                        _cmdBldr.AppendFormat(" SELECT * FROM {0} ", DbTables.LSTLanguageText);
                        _cmdBldr.AppendFormat("WHERE {0}=@{0} ", nameof(LSTLanguageText.LangauageISO));
                        if (!string.IsNullOrWhiteSpace(_TextId))
                        {
                            _cmdBldr.AppendFormat("AND {0}=@{0} ", nameof(LSTLanguageText.TextId));
                        }
                        // Only values of 0 or more add a condition, and they are written into the
                        // SQL as int literals. GetLanguageText("en", ref list, 3) produces "...
                        // WHERE LangauageISO=@LangauageISO AND EntrySourceId=3 ".
                        if (_EntrySourceId > -1)
                        {
                            _cmdBldr.AppendFormat("AND {0}={1} ", nameof(LSTLanguageText.EntrySourceId), _EntrySourceId);
                        }
                        if (_OfficeId > -1)
                        {
                            _cmdBldr.AppendFormat("AND {0}={1} ", nameof(LSTLanguageText.OfficeIdFK), _OfficeId);
                        }

                        // LangauageISO, spelled as in the model, is always bound. TextId is
                        // supplied as a parameter value even when the TextId condition was not
                        // appended.
                        langTextList = _dbClient.QueryList<LSTLanguageText>(_cmdBldr.Text, new
                        {
                            LangauageISO = _LanguageISO,
                            TextId = _TextId
                        });
                    }
                }
                catch (Exception ex)
                {
                    _retVal = HandleException(ex, enReturnCode.SelectUnknownError);
                }
            }
            return _retVal;
        }

        /// <summary>
        /// Deletes language-text rows that match all four of LangauageISO, TextId, EntrySourceId
        /// and OfficeIdFK taken from _LangText. There is no PrimaryDbSettings check before the
        /// client is created.
        /// </summary>
        public enReturnCode DeleteLangText(LSTLanguageText _LangText)
        {
            // Starts at -1 and is replaced by the value Query<int> returns; the branch below
            // depends only on that value.
            int count = -1;
            enReturnCode _retVal;
            try
            {
                using (CTransactionalDbClient _dbClient = new CTransactionalDbClient(PrimaryDbSettings))
                {
                    count = _dbClient.Query<int>(string.Format("DELETE FROM {0} WHERE {1}=@{1} AND {2}=@{2} AND {3}=@{3} AND {4}=@{4}",
                                                                   DbTables.LSTLanguageText,
                                                                   nameof(LSTLanguageText.LangauageISO),
                                                                   nameof(LSTLanguageText.TextId),
                                                                   nameof(LSTLanguageText.EntrySourceId),
                                                                   nameof(LSTLanguageText.OfficeIdFK)),
                    new
                    {
                        _LangText.LangauageISO,
                        _LangText.TextId,
                        _LangText.EntrySourceId,
                        _LangText.OfficeIdFK
                    });
                }

                // Only a returned value of exactly -1 maps to LangauageTextNotExists. Any other
                // value, 0 included, is reported as Success.
                if (count != -1)
                {
                    _retVal = enReturnCode.Success;
                }
                else
                {
                    _retVal = enReturnCode.LangauageTextNotExists;
                }
            }
            catch (Exception ex)
            {
                _retVal = HandleException(ex, enReturnCode.LangauageTextDeleteFailed);
            }
            return _retVal;
        }

        /// <summary>
        /// Checks whether the language holds some other entry with the same text. The language
        /// comes from _RequestContext.LanguageISO2, not from _LangText.LangauageISO. It returns
        /// LangauageTextExists or LangauageTextNotExists instead of Success.
        /// </summary>
        public enReturnCode ExistLangText(CRequestContext _RequestContext, LSTLanguageText _LangText)
        {
            if (PrimaryDbSettings == null)
                return enReturnCode.DatabaseNotConnected;

            enReturnCode _retVal = enReturnCode.Success;
            LSTLanguageText _LngText = null;
            try
            {
                using (CDbClient _dbClient = new CDbClient(PrimaryDbSettings))
                {
                    // When both TextId and LangText are null or blank, no query runs, _LngText
                    // stays null and the answer is LangauageTextNotExists.
                    if (!string.IsNullOrWhiteSpace(_LangText.TextId) || !string.IsNullOrWhiteSpace(_LangText.LangText))
                    {
                        // The query matches rows with the same language, LangText and
                        // EntrySourceId but a different TextId. For example, with TextId "A" and
                        // text "Hello", a row with TextId "B" and text "Hello" in the same
                        // language and source counts as existing, while the row "A" itself is
                        // skipped.
                        _LngText = _dbClient.QueryFirstOrDefault<LSTLanguageText>(string.Format("SELECT * FROM {0} WHERE {1}=@{1} AND {2}<>@{2} AND {3}=@{3} AND {4}=@{4}",
                                                                       DbTables.LSTLanguageText,
                                                                       nameof(LSTLanguageText.LangauageISO),
                                                                       nameof(LSTLanguageText.TextId),
                                                                       nameof(LSTLanguageText.LangText),
                                                                       nameof(LSTLanguageText.EntrySourceId)),
                        new
                        {
                            LangauageISO = _RequestContext.LanguageISO2,
                            _LangText.TextId,
                            LangText = _LangText.LangText,
                            _LangText.EntrySourceId
                        });
                    }

                    // Both outcomes return from inside the try block, so the _retVal path below is
                    // reached only after an exception.
                    if (_LngText == null)
                    {
                        return enReturnCode.LangauageTextNotExists;
                    }
                    else
                    { 
                        return enReturnCode.LangauageTextExists;
                    }    
                }
            }
            catch (Exception ex)
            {
                _retVal = HandleException(ex, enReturnCode.SelectUnknownError);
            }
            return _retVal;
        }

        /// <summary>
        /// Loads AccountingMainHeads rows through QueryListEx with no condition object. Failures
        /// become the code built from AccountingMainHeadGetError.
        /// </summary>
        public enReturnCode GetAccountsMainHeads(ref List<AccountingMainHeads> _AccountingMainHeadsList)
        {
            enReturnCode pErrorCode = enReturnCode.Success;

            try
            {
                using (CDbClient _DbClient = new CDbClient(PrimaryDbSettings))
                {
                    _AccountingMainHeadsList = _DbClient.QueryListEx<AccountingMainHeads>();
                }
            }
            catch (Exception ex)
            {
                pErrorCode = HandleException(ex, enReturnCode.AccountingMainHeadGetError);
            }
            return pErrorCode;
        }

        /// <summary>
        /// Loads accounting sub heads, narrowed to one main head when _MainHeadIdFK is 0 or more.
        /// For example, 5 passes { MainHeadIdFK = 5 } as the condition object, while -1 loads every
        /// sub head.
        /// </summary>
        public enReturnCode GetAccountsSubHeads(int _MainHeadIdFK, ref List<AccountingSubHeads> _AccountingSubHeadsList)
        {
            enReturnCode pErrorCode = enReturnCode.Success;

            try
            {
                using (CDbClient _DbClient = new CDbClient(PrimaryDbSettings))
                {
                    if (_MainHeadIdFK > -1)
                    {
                        // The anonymous property name MainHeadIdFK is what QueryListEx receives as
                        // its condition, so it must keep the column's name.
                        _AccountingSubHeadsList = _DbClient.QueryListEx<AccountingSubHeads>(new { MainHeadIdFK = _MainHeadIdFK });
                    }
                    else
                    {
                        _AccountingSubHeadsList = _DbClient.QueryListEx<AccountingSubHeads>();
                    }
                }
            }
            catch (Exception ex)
            {
                pErrorCode = HandleException(ex, enReturnCode.AccountingSubHeadGetError);
            }
            return pErrorCode;
        }

        /// <summary>
        /// Loads one account by its string AccountIdPK, together with the account-type, badge,
        /// office, country and status display names. includeImages decides whether the Photograph
        /// column is selected.
        /// </summary>
        public enReturnCode GetAccountById(CRequestContext _RequestContext, string _AccountId, bool includeImages, ref Accounts _Account)
        {
            enReturnCode _retVal = enReturnCode.Success;

            try
            {
                using (CDbClient _dbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr _cmdBldr = new CCmdBldr())
                    {
                        _cmdBldr.Append("SELECT");

                        // Leaving Photograph out of the column list keeps image data out of the
                        // result; that member then stays at its default on the returned Accounts.
                        if (!includeImages)
                        {
                            string[] excludedColumns = new string[] { nameof(Accounts.Photograph) };
                            _cmdBldr.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(Accounts), excludedColumns));
                        }
                        else
                        {
                            _cmdBldr.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(Accounts)));
                        }

                        // Each lookup name is aliased to the matching model member, such as
                        // AccountTypes._AccountTypeName, so the mapper can place it on Accounts.
                        // Each needs its own LEFT JOIN below.
                        _cmdBldr.AppendFormat(",{0}.{1} AS {2}",
                                               DbTables.AccountTypes,
                                               nameof(AccountTypes.AccountTypeName),
                                               AccountTypes._AccountTypeName);
                        _cmdBldr.AppendFormat(",{0}.{1} AS {2}",
                                               DbTables.LSTBadges,
                                               nameof(LSTBadges.BadgeName),
                                               LSTBadges._BadgeName);
                        _cmdBldr.AppendFormat(",{0}.{1} AS {2}",
                                                DbTables.OrgOffices,
                                                nameof(OrgOffices.OfficeName),
                                                OrgOffices._OfficeName);
                        _cmdBldr.AppendFormat(",{0}.{1} AS {2}",
                                                DbTables.LSTCountry,
                                                nameof(LSTCountry.CountryName),
                                                LSTCountry._CountryName);
                        _cmdBldr.AppendFormat(",{0}.{1} AS {2}",
                                                DbTables.AccountStatus,
                                                nameof(AccountStatus.AccountStatusName),
                                                AccountStatus._AccountStatusName);
                        _cmdBldr.AppendFormat(" FROM {0}", DbTables.Accounts);
                        // LEFT JOINs keep an account even when a foreign key has no match; the
                        // matching display name is then null.
                        _cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                                                DbTables.AccountTypes,
                                                nameof(AccountTypes.AccountTypeIdPK),
                                                DbTables.Accounts,
                                                nameof(Accounts.AccountTypeIdFK));
                        _cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                                                DbTables.LSTBadges,
                                                nameof(LSTBadges.BadgeIdPK),
                                                DbTables.Accounts,
                                                nameof(Accounts.BadgeIdFK));
                        _cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                                                DbTables.OrgOffices,
                                                nameof(OrgOffices.OfficeIdPK),
                                                DbTables.Accounts,
                                                nameof(Accounts.OfficeIdFK));
                        _cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                                                DbTables.LSTCountry,
                                                nameof(LSTCountry.CountryISOPK),
                                                DbTables.Accounts,
                                                nameof(Accounts.CountryISOFK));
                        _cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                                                DbTables.AccountStatus,
                                                nameof(AccountStatus.AccountStatusIdPK),
                                                DbTables.Accounts,
                                                nameof(Accounts.AccountStatusIdFK));
                        // The id is bound as @AccountIdPK and qualified with the accounts table
                        // name, because joined tables could otherwise make the column name
                        // ambiguous.
                        _cmdBldr.AppendFormat(" WHERE {0}.{1}=@{1}", DbTables.Accounts, nameof(Accounts.AccountIdPK));

                        // _Account is overwritten with the first match, or with the
                        // QueryFirstOrDefault default when none matches; the return code stays
                        // Success in both cases.
                        _Account = _dbClient.QueryFirstOrDefault<Accounts>(_cmdBldr.Text, new { AccountIdPK = _AccountId });
                    }

                }
            }
            catch (Exception ex)
            {
                // Errors map to AccountGetError, and _Account keeps the value it had before the
                // query.
                _retVal = HandleException(ex, enReturnCode.AccountGetError);
            }
            return _retVal;
        }
    }
}
