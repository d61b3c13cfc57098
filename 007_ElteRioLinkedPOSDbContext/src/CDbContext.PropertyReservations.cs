/*
 * Reads property reservations, their billing taxes, system jobs and alerts from the primary
 * database, and checks a reservation's row version before it is changed. Each listing method
 * builds a SELECT with CCmdBldr that joins lookup tables for display names. When filters are
 * given, the query is wrapped as the subquery tempTable and the WHERE clause from
 * CDbContextUtility.ToDbFilter and BuildWhereClause is applied to it. The query then runs through
 * a CDbClient opened on PrimaryDbSettings for that call only. Rows come back through ref
 * parameters, and exceptions are turned into an enReturnCode by HandleException.
 * ValidatePropertyReservationTimestamp calls GetPropertyReservationTimestamp and compares the
 * bytes it gets back with the caller's copy.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.DbClient;
using ElteRio.Common;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext
    {

        #region List

        /// <summary>
        /// Lists reservations as an untyped DataTable, with account, creator, modifier, status and
        /// sales desk names joined in. Rows are ordered by PropertyFloorId, then PropertyUnitId.
        /// The ref table is assigned only after Query returns, so on an exception it keeps whatever
        /// the caller passed in.
        /// </summary>
        public enReturnCode GetPropertyReservations(List<CDFilter> _FilterList,
            ref DataTable _PropertyReservationList)
        {
            enReturnCode rc = enReturnCode.Success;

            if (PrimaryDbSettings == null)
                rc = enReturnCode.DbSettingsNotDefined;

            try
            {
                // The client lives only for this call and is disposed when the using block ends,
                // whether the query succeeds or throws.
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr cmdText = new CCmdBldr())
                    {

                        cmdText.Append("SELECT ");
                        // The reservation's own columns come first, from the PropertyReservations
                        // type. Every joined display column is appended after them with a leading
                        // comma.
                        cmdText.AppendFormat("{0}", CDbCmdBldr.GetColumnsList(typeof(PropertyReservations)));

                        cmdText.AppendFormat(",{0}.{1} AS {2}", "Accounts", "AccountNumber", "AccountNumber");
                        // AccountNumber is selected a second time under the alias AccountCode, so
                        // both result columns carry the same value.
                        cmdText.AppendFormat(",{0}.{1} AS {2}", "Accounts", "AccountNumber", "AccountCode");
                        cmdText.AppendFormat(",{0}.{1} AS {2}", "Accounts", "AccountName", "AccountName");

                        cmdText.AppendFormat(",{0}.{1} AS {2}", "UserProfile", "FullName", "CreatedByName");
                        // The {0}2 prefix refers to the second UserProfile join, aliased
                        // UserProfile2 further down, which resolves the ModifiedBy user. The
                        // unaliased UserProfile resolves CreatedBy.
                        cmdText.AppendFormat(",{0}2.{1} AS {2}", "UserProfile", "FullName", "ModifiedByName");

                        cmdText.AppendFormat(",{0}.{1} AS {2}", "PropertyReservationStatus", "PropertyReservationStatusName", "PropertyReservationStatusName");
                        cmdText.AppendFormat(",{0}.{1} AS {2}", "OrgOfficeSalesDesks", "SalesDeskName", "SalesDeskName");

                        cmdText.AppendFormat(" FROM {0}", "PropertyReservations");

                        // LEFT JOINs keep reservations that have no matching account, user, status
                        // or desk; the joined name columns are then NULL instead of the row being
                        // dropped.
                        cmdText.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", "Accounts", "AccountIdPK", "PropertyReservations", "AccountIdFK");
                        cmdText.AppendFormat(" LEFT JOIN {2} ON {2}.{3}={0}.{1}", "PropertyReservations", "CreatedBy", "UserProfile", "ProfileIdPK");
                        // With its arguments filled in, this expands to LEFT JOIN UserProfile AS
                        // UserProfile2 ON
                        // UserProfile2.ProfileIdPK=PropertyReservations.ModifiedBy, which lets the
                        // same table be joined twice.
                        cmdText.AppendFormat(" LEFT JOIN {2} AS {2}2 ON {2}2.{3}={0}.{1}", "PropertyReservations", "ModifiedBy", "UserProfile", "ProfileIdPK");

                        cmdText.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", "PropertyReservationStatus", "PropertyReservationStatusIdPK", "PropertyReservations", "PropertyReservationStatusIdFK");
                        cmdText.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", "OrgOfficeSalesDesks", "SalesDeskIdPK", "PropertyReservations", "SalesDeskIdFK");

                        // A null list makes the ?. expression null and the comparison false, so
                        // null and empty lists both take the unfiltered branch.
                        if (_FilterList?.Count > 0)
                        {
                            // Wrapping the join in tempTable lets filters name aliased columns
                            // such as AccountName or CreatedByName, because a WHERE clause cannot
                            // see aliases defined in the SELECT at its own level. ASC is written
                            // only after the second sort column; the first one uses the database's
                            // default direction.
                            _PropertyReservationList = dbClient.Query(string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY tempTable.{2},tempTable.{3} ASC",
                                cmdText.Text, dbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList)), "PropertyFloorId", "PropertyUnitId"));
                        }
                        else
                        {
                            _PropertyReservationList = dbClient.Query(string.Format("SELECT * FROM ({0}) tempTable ORDER BY tempTable.{1},tempTable.{2} ASC",
                               cmdText.Text, "PropertyFloorId", "PropertyUnitId"));
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // HandleException receives the caught exception together with
                // PropertyReservationsListingFailed, and its result becomes this method's return
                // value.
                rc = HandleException(ex, enReturnCode.PropertyReservationsListingFailed);
            }
            return rc;
        }

        /// <summary>
        /// Runs the same joined query as the DataTable overload but maps rows to
        /// PropertyReservations objects. The caller may name one column to sort by instead of floor
        /// and unit.
        /// </summary>
        public enReturnCode GetPropertyReservations(List<CDFilter> _FilterList, ref List<PropertyReservations> _PropertyReservationList, string _OrderByColumnName = "")
        {
            enReturnCode rc = enReturnCode.Success;

            if (PrimaryDbSettings == null)
                rc = enReturnCode.DbSettingsNotDefined;

            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr cmdText = new CCmdBldr())
                    {

                        cmdText.Append("SELECT ");
                        cmdText.AppendFormat("{0}", CDbCmdBldr.GetColumnsList(typeof(PropertyReservations)));

                        cmdText.AppendFormat(",{0}.{1} AS {2}", "Accounts", "AccountNumber", "AccountNumber");
                        cmdText.AppendFormat(",{0}.{1} AS {2}", "Accounts", "AccountNumber", "AccountCode");
                        cmdText.AppendFormat(",{0}.{1} AS {2}", "Accounts", "AccountName", "AccountName");

                        cmdText.AppendFormat(",{0}.{1} AS {2}", "UserProfile", "FullName", "CreatedByName");
                        cmdText.AppendFormat(",{0}2.{1} AS {2}", "UserProfile", "FullName", "ModifiedByName");

                        cmdText.AppendFormat(",{0}.{1} AS {2}", "PropertyReservationStatus", "PropertyReservationStatusName", "PropertyReservationStatusName");
                        cmdText.AppendFormat(",{0}.{1} AS {2}", "OrgOfficeSalesDesks", "SalesDeskName", "SalesDeskName");

                        cmdText.AppendFormat(" FROM {0}", "PropertyReservations");

                        cmdText.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", "Accounts", "AccountIdPK", "PropertyReservations", "AccountIdFK");
                        cmdText.AppendFormat(" LEFT JOIN {2} ON {2}.{3}={0}.{1}", "PropertyReservations", "CreatedBy", "UserProfile", "ProfileIdPK");
                        cmdText.AppendFormat(" LEFT JOIN {2} AS {2}2 ON {2}2.{3}={0}.{1}", "PropertyReservations", "ModifiedBy", "UserProfile", "ProfileIdPK");

                        cmdText.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", "PropertyReservationStatus", "PropertyReservationStatusIdPK", "PropertyReservations", "PropertyReservationStatusIdFK");
                        cmdText.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", "OrgOfficeSalesDesks", "SalesDeskIdPK", "PropertyReservations", "SalesDeskIdFK");

                        // A name that fails the character check is cleared, so the query falls
                        // back to ordering by floor and unit instead of failing. For example,
                        // "ReserveFrom DESC" contains a space and is dropped.
                        if (!IsSafeOrderByColumnName(_OrderByColumnName))
                            _OrderByColumnName = "";

                        if (_FilterList?.Count > 0)
                        {
                            if (System.String.IsNullOrWhiteSpace(_OrderByColumnName))
                            {
                                _PropertyReservationList = dbClient.QueryList<PropertyReservations>(string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY tempTable.{2},tempTable.{3} ASC",
                                    cmdText.Text, dbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList)), "PropertyFloorId", "PropertyUnitId"));
                            }
                            else
                            {
                                // The checked column name is inserted straight into the SQL text,
                                // qualified by tempTable, so it must match a column of the
                                // subquery, including the joined aliases.
                                _PropertyReservationList = dbClient.QueryList<PropertyReservations>(string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY tempTable.{2} ASC",
                                    cmdText.Text, dbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList)), _OrderByColumnName));
                            }
                        }
                        else
                        {
                            if (System.String.IsNullOrWhiteSpace(_OrderByColumnName))
                            {
                                _PropertyReservationList = dbClient.QueryList<PropertyReservations>(string.Format("SELECT * FROM ({0}) tempTable ORDER BY tempTable.{1},tempTable.{2} ASC",
                                    cmdText.Text, "PropertyFloorId", "PropertyUnitId"));
                            }
                            else
                            {
                                _PropertyReservationList = dbClient.QueryList<PropertyReservations>(string.Format("SELECT * FROM ({0}) tempTable ORDER BY tempTable.{1} ASC",
                                    cmdText.Text, _OrderByColumnName));
                            }

                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                rc = HandleException(ex, enReturnCode.PropertyReservationsListingFailed);
            }
            return rc;
        }

        /// <summary>
        /// The paged form of the typed listing. The filter, order column and sorting fallback
        /// behave as in the overload above, but rows are fetched through QueryPage using the page
        /// number and page size.
        /// </summary>
        public enReturnCode GetPropertyReservations(List<CDFilter> _FilterList, string _OrderByColumnName,
            ref List<PropertyReservations> _PropertyReservationList, int _PageNumber, int _RecordsPerPage, ref int totalPages)
        {
            enReturnCode rc = enReturnCode.Success;

            if (PrimaryDbSettings == null)
                rc = enReturnCode.DbSettingsNotDefined;

            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr cmdText = new CCmdBldr())
                    {

                        cmdText.Append("SELECT ");
                        cmdText.AppendFormat("{0}", CDbCmdBldr.GetColumnsList(typeof(PropertyReservations)));

                        cmdText.AppendFormat(",{0}.{1} AS {2}", "Accounts", "AccountNumber", "AccountNumber");
                        cmdText.AppendFormat(",{0}.{1} AS {2}", "Accounts", "AccountNumber", "AccountCode");
                        cmdText.AppendFormat(",{0}.{1} AS {2}", "Accounts", "AccountName", "AccountName");

                        cmdText.AppendFormat(",{0}.{1} AS {2}", "UserProfile", "FullName", "CreatedByName");
                        cmdText.AppendFormat(",{0}2.{1} AS {2}", "UserProfile", "FullName", "ModifiedByName");

                        cmdText.AppendFormat(",{0}.{1} AS {2}", "PropertyReservationStatus", "PropertyReservationStatusName", "PropertyReservationStatusName");
                        cmdText.AppendFormat(",{0}.{1} AS {2}", "OrgOfficeSalesDesks", "SalesDeskName", "SalesDeskName");

                        cmdText.AppendFormat(" FROM {0}", "PropertyReservations");

                        cmdText.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", "Accounts", "AccountIdPK", "PropertyReservations", "AccountIdFK");
                        cmdText.AppendFormat(" LEFT JOIN {2} ON {2}.{3}={0}.{1}", "PropertyReservations", "CreatedBy", "UserProfile", "ProfileIdPK");
                        cmdText.AppendFormat(" LEFT JOIN {2} AS {2}2 ON {2}2.{3}={0}.{1}", "PropertyReservations", "ModifiedBy", "UserProfile", "ProfileIdPK");

                        cmdText.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", "PropertyReservationStatus", "PropertyReservationStatusIdPK", "PropertyReservations", "PropertyReservationStatusIdFK");
                        cmdText.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", "OrgOfficeSalesDesks", "SalesDeskIdPK", "PropertyReservations", "SalesDeskIdFK");

                        if (!IsSafeOrderByColumnName(_OrderByColumnName))
                            _OrderByColumnName = "";

                        if (_FilterList?.Count > 0)
                        {
                            if (System.String.IsNullOrWhiteSpace(_OrderByColumnName))
                            {
                                // totalPages is handed to QueryPage by reference, and ToList turns
                                // the returned sequence into the list assigned to the caller.
                                _PropertyReservationList = dbClient.QueryPage<PropertyReservations>(_PageNumber, _RecordsPerPage, ref totalPages,
                                    string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY tempTable.{2},tempTable.{3} ASC",
                                    cmdText.Text, dbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList)), "PropertyFloorId", "PropertyUnitId")).ToList();

                            }
                            else
                            {
                                _PropertyReservationList = dbClient.QueryPage<PropertyReservations>(_PageNumber, _RecordsPerPage, ref totalPages,
                                    string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY tempTable.{2} ASC",
                                    cmdText.Text, dbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList)), _OrderByColumnName)).ToList();

                            }
                        }
                        else
                        {
                            if (System.String.IsNullOrWhiteSpace(_OrderByColumnName))
                            {
                                _PropertyReservationList = dbClient.QueryPage<PropertyReservations>(_PageNumber, _RecordsPerPage, ref totalPages,
                                    string.Format("SELECT * FROM ({0}) tempTable ORDER BY tempTable.{1},tempTable.{2} ASC",
                                    cmdText.Text, "PropertyFloorId", "PropertyUnitId")).ToList();
                            }
                            else
                            {
                                _PropertyReservationList = dbClient.QueryPage<PropertyReservations>(_PageNumber, _RecordsPerPage, ref totalPages,
                                    string.Format("SELECT * FROM ({0}) tempTable ORDER BY tempTable.{1} ASC",
                                    cmdText.Text, _OrderByColumnName)).ToList();
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                rc = HandleException(ex, enReturnCode.PropertyReservationsListingFailed);
            }
            return rc;
        }

        /// <summary>
        /// Accepts a sort column name only if it is non-blank and made up only of letters, digits
        /// and underscores. This keeps spaces, quotes and punctuation out of ORDER BY text that is
        /// built with string.Format.
        /// </summary>
        private static bool IsSafeOrderByColumnName(string _ColumnName)
        {
            if (System.String.IsNullOrWhiteSpace(_ColumnName))
                return false;

            // For example, "Property_Unit2" passes and "Name,Id" fails on the comma.
            // char.IsLetterOrDigit also accepts non-ASCII letters and digits.
            return _ColumnName.All(ch => char.IsLetterOrDigit(ch) || ch == '_');
        }
        #endregion

        #region Process

        /// <summary>
        /// Returns the reservations for one floor and unit, read straight from PropertyReservations
        /// with no joins. The two integer ids are formatted into the SQL text directly.
        /// </summary>
        public enReturnCode GetPropertyReservations(int _PropertyFloorId,
            int _PropertyUnitId, ref List<PropertyReservations> doPropertyReservationList)
        {
            enReturnCode rc = enReturnCode.Success;

            if (PrimaryDbSettings == null)
                rc = enReturnCode.DbSettingsNotDefined;

            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr cmdText = new CCmdBldr())
                    {
                        cmdText.AppendFormat("SELECT * FROM {0}", "PropertyReservations");
                        cmdText.AppendFormat(" WHERE {0}={1}", "PropertyFloorId", _PropertyFloorId);
                        cmdText.AppendFormat(" AND {0}={1}", "PropertyUnitId", _PropertyUnitId);
                        //only reservations which have INIT or IN-PROGRESS status
                        cmdText.AppendFormat(" AND ({0}={1} OR {0}={2})", "PropertyReservationStatusIdFK", (int)enPropertyReservationStatus.RESERVED, (int)enPropertyReservationStatus.OCCUPIED);
                        // Only rows whose status id equals RESERVED or OCCUPIED are returned,
                        // sorted by ReserveFrom, so the earliest reservation comes first.
                        cmdText.AppendFormat(" ORDER BY {0}", "ReserveFrom");

                        doPropertyReservationList = dbClient.QueryList<PropertyReservations>(cmdText.Text);

                    }
                }
            }
            catch (System.Exception ex)
            {
                rc = HandleException(ex, enReturnCode.PropertyReservationsListingFailed);
            }
            return rc;
        }

        /// <summary>
        /// Produces the row-version bytes that ValidatePropertyReservationTimestamp compares
        /// against. On SQL Server and SQLite a fixed array is returned without touching the
        /// database. Any other DBMS type reads the reservation record.
        /// </summary>
        public enReturnCode GetPropertyReservationTimestamp(string _PropertyReservationId,
            ref byte[] _Timestamp)
        {
            enReturnCode rc = enReturnCode.Success;

            if ((PrimaryDbSettings.DBMSType == ElteRio.DbClient.enDBMSType.SQLServer)
                || (PrimaryDbSettings.DBMSType == ElteRio.DbClient.enDBMSType.SQLite))
            {
                // Every call on these two DBMS types returns this same constant array, whichever
                // reservation id is asked for.
                _Timestamp = new byte[] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x00 };
            }
            else
            {
                PropertyReservations doPropertyReservations = null;
                // A failing return code from the lookup is passed straight back. A successful
                // lookup that finds nothing becomes NoRecordsFound.
                rc = GetPropertyReservation(_PropertyReservationId, ref doPropertyReservations);
                if (rc != enReturnCode.Success)
                {
                    return rc;
                }

                if (doPropertyReservations == null)
                {
                    return enReturnCode.NoRecordsFound;
                }

                // On the remaining DBMS types the row version comes from the record's Ora_Rowscn
                // property.
                _Timestamp = doPropertyReservations.Ora_Rowscn;
            }

            return rc;
        }

        /// <summary>
        /// Returns RecordModified when the row version now in the database differs from the bytes
        /// the caller read earlier. NoRecordsFound and lookup errors are passed back as they are.
        /// </summary>
        public enReturnCode ValidatePropertyReservationTimestamp(string _PropertyReservationId, byte[] _Timestamp)
        {
            enReturnCode rc = enReturnCode.Success;

            // For these two DBMS types the check returns Success straight away, so no database
            // read and no byte comparison take place.
            if ((PrimaryDbSettings.DBMSType == ElteRio.DbClient.enDBMSType.SQLServer)
                || (PrimaryDbSettings.DBMSType == ElteRio.DbClient.enDBMSType.SQLite))
            {
                return rc = enReturnCode.Success;
            }

            byte[] Timestamp = null;
            rc = GetPropertyReservationTimestamp(_PropertyReservationId, ref Timestamp);
            if (rc != enReturnCode.Success)
            {
                return rc;
            }

            // A record whose Ora_Rowscn is null is reported as NoRecordsFound instead of being
            // compared.
            if (Timestamp == null)
            {
                return enReturnCode.NoRecordsFound;
            }

            // SequenceEqual compares the arrays byte by byte, so arrays of different lengths are
            // unequal. A null _Timestamp makes it throw ArgumentNullException, which this method
            // does not catch.
            if (!Timestamp.SequenceEqual(_Timestamp))
            {
                return enReturnCode.RecordModified;
            }

            return rc;
        }
        #endregion

        #region GetReservation Tax

        /// <summary>
        /// Lists the tax lines billed to one reservation, with each tax definition's name and
        /// account. The reservation id is sent as a bound parameter and is not formatted into the
        /// SQL.
        /// </summary>
        public enReturnCode GetPropertyReservationBillingTaxes(string _PropertyReservationId, ref List<PropertyReservationBillTaxes> _PropertyResercationBillingTaxesList)
        {
            enReturnCode rc = enReturnCode.Success;

            if (PrimaryDbSettings == null)
                rc = enReturnCode.DbSettingsNotDefined;

            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr cmdText = new CCmdBldr())
                    {
                        cmdText.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(PropertyReservationBillTaxes)));
                        cmdText.AppendFormat(",{0}.{1}", "TaxDefinitions", "TaxDefinitionName");
                        cmdText.AppendFormat(",{0}.{1}", "TaxDefinitions", "AccountIdFK");
                        cmdText.AppendFormat(",{0}.{1}", "Accounts", "AccountName");
                        cmdText.AppendFormat(" FROM {0}", "PropertyReservationBillTaxes");
                        // Accounts is joined through TaxDefinitions.AccountIdFK, so the account
                        // name is the one linked to the tax definition. It is not taken from the
                        // reservation.
                        cmdText.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", "TaxDefinitions", "TaxDefinitionIdPK", "PropertyReservationBillTaxes", "TaxDefinitionIdFK");
                        cmdText.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", "Accounts", "AccountIdPK", "TaxDefinitions", "AccountIdFK");
                        // This produces WHERE PropertyReservationIdFK=@PropertyReservationIdFK,
                        // whose value comes from the anonymous object's property of the same name
                        // below.
                        cmdText.AppendFormat(" WHERE {0}=@{0}", "PropertyReservationIdFK");

                        _PropertyResercationBillingTaxesList = dbClient.QueryList<PropertyReservationBillTaxes>(cmdText.Text,
                            new
                            {
                                PropertyReservationIdFK = _PropertyReservationId
                            });

                    }
                }
            }
            catch (System.Exception ex)
            {
                rc = HandleException(ex, enReturnCode.PropertyReservationsListingFailed);
            }
            return rc;
        }
        #endregion

        /// <summary>
        /// Lists system jobs as a DataTable, with each schedule flag turned into a display column
        /// and the status name joined in. Rows are ordered by SystemJobIdPK.
        /// </summary>
        public enReturnCode GetSystemJobList(List<CDFilter> _FilterList, ref DataTable _SystemJobsList)
        {
            enReturnCode rc = enReturnCode.Success;

            if (PrimaryDbSettings == null)
                rc = enReturnCode.DbSettingsNotDefined;

            // The client is built outside the try block, so an exception thrown while constructing
            // it reaches the caller instead of going through HandleException.
            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr cmdText = new CCmdBldr())
                    {
                        cmdText.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(SystemJobs)));
                        // A flag equal to 1 shows as 'Yes'. Any other value, including NULL, shows
                        // as an empty string, because a comparison with NULL is not true.
                        cmdText.AppendFormat(",CASE WHEN {0}.{1}=1 THEN 'Yes' ELSE '' END AS {2}", "SystemJobs", "EvenWeeks", "EvenWeeksName");
                        cmdText.AppendFormat(",CASE WHEN {0}.{1}=1 THEN 'Yes' ELSE '' END AS {2}", "SystemJobs", "OddWeeks", "OddWeeksName");
                        cmdText.AppendFormat(",CASE WHEN {0}.{1}=1 THEN 'Yes' ELSE '' END AS {2}", "SystemJobs", "WeekOneOfMonth", "WeekOneOfMonthName");
                        cmdText.AppendFormat(",CASE WHEN {0}.{1}=1 THEN 'Yes' ELSE '' END AS {2}", "SystemJobs", "WeekTwoOfMonth", "WeekTwoOfMonthName");
                        cmdText.AppendFormat(",CASE WHEN {0}.{1}=1 THEN 'Yes' ELSE '' END AS {2}", "SystemJobs", "WeekThreeOfMonth", "WeekThreeOfMonthName");
                        cmdText.AppendFormat(",CASE WHEN {0}.{1}=1 THEN 'Yes' ELSE '' END AS {2}", "SystemJobs", "WeekFourOfMonth", "WeekFourOfMonthName");
                        cmdText.AppendFormat(",CASE WHEN {0}.{1}=1 THEN 'Yes' ELSE '' END AS {2}", "SystemJobs", "WeekFiveOfMonth", "WeekFiveOfMonthName");
                        cmdText.AppendFormat(",CASE WHEN {0}.{1}=1 THEN 'Yes' ELSE '' END AS {2}", "SystemJobs", "WeekDayMonday", "WeekDayMondayName");
                        cmdText.AppendFormat(",CASE WHEN {0}.{1}=1 THEN 'Yes' ELSE '' END AS {2}", "SystemJobs", "WeekDayTuesday", "WeekDayTuesdayName");
                        cmdText.AppendFormat(",CASE WHEN {0}.{1}=1 THEN 'Yes' ELSE '' END AS {2}", "SystemJobs", "WeekDayWednesday", "WeekDayWednesdayName");
                        cmdText.AppendFormat(",CASE WHEN {0}.{1}=1 THEN 'Yes' ELSE '' END AS {2}", "SystemJobs", "WeekDayThursday", "WeekDayThursdayName");
                        cmdText.AppendFormat(",CASE WHEN {0}.{1}=1 THEN 'Yes' ELSE '' END AS {2}", "SystemJobs", "WeekDayFriday", "WeekDayFridayName");
                        cmdText.AppendFormat(",CASE WHEN {0}.{1}=1 THEN 'Yes' ELSE '' END AS {2}", "SystemJobs", "WeekDaySaturday", "WeekDaySaturdayName");
                        cmdText.AppendFormat(",CASE WHEN {0}.{1}=1 THEN 'Yes' ELSE '' END AS {2}", "SystemJobs", "WeekDaySunday", "WeekDaySundayName");

                        // An exec type id of 1 is labelled 'Manual'. Every other id, and NULL, is
                        // labelled 'Auto'.
                        cmdText.AppendFormat(",CASE WHEN {0}.{1}=1 THEN 'Manual' ELSE 'Auto' END AS {2}", "SystemJobs", "JobExecTypeIdFK", "JobExecTypeName");

                        cmdText.AppendFormat(",{0}.{1} AS {2}", "LSTStatus", "StatusName", "SystemJobStatusName");


                        cmdText.AppendFormat(" FROM {0}", "SystemJobs");

                        cmdText.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", "LSTStatus", "StatusIdPK", "SystemJobs", "SystemJobStatusIdFK");

                        // As in the reservation listing, wrapping the query in tempTable lets
                        // filters target computed columns such as EvenWeeksName or
                        // JobExecTypeName.
                        if (_FilterList?.Count > 0)
                        {
                            _SystemJobsList = dbClient.Query(
                                string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2}",
                                cmdText.Text, dbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList)), "SystemJobIdPK"));
                        }
                        else
                        {
                            // Without filters, ORDER BY is appended directly to the joined query
                            // rather than to a wrapping subquery.
                            _SystemJobsList = dbClient.Query(cmdText.Text + " ORDER BY SystemJobIdPK");
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    rc = HandleException(ex, enReturnCode.SystemJobsListingFailed);
                }
            }
            return rc;
        }
        /// <summary>
        /// Lists alerts and notifications as a DataTable, with snoozed and dismissed shown as 'Yes'
        /// or 'No' and the status name joined in. The query has no ORDER BY, so the database
        /// decides the order of the rows.
        /// </summary>
        public enReturnCode GetAlertsAndNotificationsList(List<CDFilter> _FilterList, ref DataTable _AlertsList)
        {
            enReturnCode rc = enReturnCode.Success;
            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr cmdText = new CCmdBldr())
                    {
                        // Alongside the type, GetColumnsList is given the names of the notes and
                        // attachment columns.
                        cmdText.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(AlertsAndNotifications),
                            new string[] { "AlertAndNotificationNotes", "AlertAndNotificationAttachment" }));
                        // Unlike the system job flags, a value other than 1 shows as 'No' here
                        // instead of an empty string.
                        cmdText.AppendFormat(",CASE WHEN {0}.{1}=1 THEN 'Yes' ELSE 'No' END AS {2}", "AlertsAndNotifications", "IsSnoozed", "Snoozed");
                        cmdText.AppendFormat(",CASE WHEN {0}.{1}=1 THEN 'Yes' ELSE 'No' END AS {2}", "AlertsAndNotifications", "IsDismissed", "Dismissed");
                        cmdText.AppendFormat(",{0}.{1} AS {2}", "LSTStatus", "StatusName", "StatusName");
                        cmdText.AppendFormat(" FROM {0}", "AlertsAndNotifications");
                        cmdText.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", "LSTStatus", "StatusIdPK", "AlertsAndNotifications", "StatusIdFK");


                        // Filters are applied to the wrapped query so that they can reference
                        // Snoozed, Dismissed and StatusName.
                        if (_FilterList?.Count > 0)
                        {
                            _AlertsList = dbClient.Query(
                                string.Format("SELECT * FROM ({0}) tempTable WHERE {1}",
                                cmdText.Text, dbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList))));
                        }
                        else
                        {
                            _AlertsList = dbClient.Query(cmdText.Text);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any exception is passed to HandleException with SystemJobsListingFailed as the
                // code for this operation, and the result is returned.
                rc = HandleException(ex, enReturnCode.SystemJobsListingFailed);
            }
            return rc;
        }
    }
}
