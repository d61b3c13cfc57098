/*
 * Wraps m_DbContext to read and save offices and client stations (sales desks), turning database
 * rows into view models and back. The read methods call m_DbContext with m_RequestContext and copy
 * each returned row into a new view model with CValueIjector.InjectFrom. The save methods check
 * the incoming view model field by field, look for duplicate names and codes, collect inserts and
 * updates in one DbEntityList, and commit it with a single SaveUpdateTransaction call. Saving an
 * office can also queue one SyncTracking row per office and refreshes the office cache after a
 * successful commit. Failures come back as enReturnCode values, and each save stops at the first
 * check that fails.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections.Generic;
using System.Data;


namespace ElteRio.LinkedPOS.AppContext
{
    //
    //****************************************************************************************************************
    // COffice
    //
    /*! This class contains all the methods for office and client station related data handling.
     *  
    */
    //****************************************************************************************************************
    public partial class CAppContext
    {
        #region Offices

        /// <summary>
        /// Gets the offices list except head office.
        /// </summary>
        /// <param name="_OfficeList">Office List Result</param>
        /// <param name="_FilterList">Filter List</param>
        /// <returns>ReturnCode</returns>
        public enReturnCode GetOfficesExceptHeadOfficeList(ref List<VMOrgOffices> _OfficeList, List<CDFilter> _FilterList)
        {
            enReturnCode retCode = enReturnCode.Success;

            // The output list is replaced before the database call, so a failed read leaves the
            // caller with an empty list rather than its old contents.
            _OfficeList = new List<VMOrgOffices>();
            List<OrgOffices> officeList = null;

            retCode = m_DbContext.GetOfficesList(m_RequestContext, ref officeList, _FilterList);

            if (retCode == enReturnCode.Success)
            {
                foreach (OrgOffices officeDbInfo in officeList)
                {
                    // The head office is dropped here after the fetch, by comparing each row's key
                    // with (int)enOffice.Head, so _FilterList does not need to exclude it.
                    if (officeDbInfo.OfficeIdPK != (int)enOffice.Head)
                    {
                        _OfficeList.Add(CValueIjector.InjectFrom<VMOrgOffices>(new VMOrgOffices(), officeDbInfo));
                    }
                }
            }
            return retCode;
        }

        /// <summary>
        /// Gets the offices list.
        /// </summary>
        /// <param name="_OfficeList">Office List Result</param>
        /// <param name="_FilterList">Filter List</param>
        /// <returns>ReturnCode</returns>
        public enReturnCode GetOfficesList(ref List<VMOrgOffices> _OfficeList, List<CDFilter> _FilterList)
        {
            enReturnCode retCode = enReturnCode.Success;

            // Same read as GetOfficesExceptHeadOfficeList without the head-office filter. Because
            // the list is reset first, callers that only test Count see zero rows after a failed
            // read.
            _OfficeList = new List<VMOrgOffices>();
            List<OrgOffices> officeList = null;

            retCode = m_DbContext.GetOfficesList(m_RequestContext, ref officeList, _FilterList);

            if (retCode == enReturnCode.Success)
            {
                foreach (OrgOffices officeDbInfo in officeList)
                {
                    _OfficeList.Add(CValueIjector.InjectFrom<VMOrgOffices>(new VMOrgOffices(), officeDbInfo));
                }
            }
            return retCode;
        }

        /// <summary>
        /// Gets the offices list.
        /// </summary>
        /// <param name="_OfficeList">Office List Result (Datatable)</param>
        /// <param name="_FilterList">Filter List</param>
        /// <returns>ReturnCode</returns>
        public enReturnCode GetOfficesList(ref DataTable _OfficeList, List<CDFilter> _FilterList)
        {
            // DataTable variant: the result goes straight through from m_DbContext with no
            // view-model mapping and no head-office exclusion.
            return m_DbContext.GetOfficesList(m_RequestContext, ref _OfficeList, _FilterList);
        }

        /// <summary>
        /// Gets the office.
        /// </summary>
        /// <param name="_OfficeId">The office identifier.</param>
        /// <param name="_VMOrgOffice">VMOrgOffices data object as return parameter.</param>
        /// <returns>ReturnCode</returns>
        public enReturnCode GetOffice(int _OfficeId, ref VMOrgOffices _VMOrgOffice)
        {
            OrgOffices officeDbInfo = null;

            enReturnCode retCode = m_DbContext.GetOffice(m_RequestContext, _OfficeId, ref officeDbInfo);

            // When no row is found, _VMOrgOffice keeps whatever the caller passed in, so callers
            // should check both the return code and the object.
            if (officeDbInfo != null)
            {
                _VMOrgOffice = CValueIjector.InjectFrom<VMOrgOffices>(new VMOrgOffices(), officeDbInfo);
            }
            return retCode;
        }

        /// <summary>
        /// Creates or edits an office, chosen by _Office.Action. Office, optional sync rows and
        /// cache refresh follow one order: validate, check duplicates, queue entities, commit, then
        /// refresh. Passing _SkipHeadOfficeSyncing as true suppresses the SyncTracking rows.
        /// </summary>
        public enReturnCode SaveUpdateOffice(VMOrgOffices _Office, bool _SkipHeadOfficeSyncing = false)
        {
            enReturnCode retCode = enReturnCode.Success;

            // Checks run in a fixed order and the first failure wins; whitespace-only text counts
            // as empty. For example, an office with OfficeName "  " and no Email returns
            // EnterOfficeName.
            if (_Office == null)
            {
                return retCode = enReturnCode.InvalidArgument;
            }
            if (string.IsNullOrWhiteSpace(_Office.OfficeCode))
            {
                return retCode = enReturnCode.EnterOfficeCode;
            }
            if (string.IsNullOrWhiteSpace(_Office.OfficeName))
            {
                return retCode = enReturnCode.EnterOfficeName;
            }
            if (string.IsNullOrWhiteSpace(_Office.InchargeName))
            {
                return retCode = enReturnCode.EnterOfficeInCharge;
            }
            if (string.IsNullOrWhiteSpace(_Office.ContactPersonName))
            {
                return retCode = enReturnCode.EnterOfficeContactPerson;
            }
            if (string.IsNullOrWhiteSpace(_Office.ContactPersonPhone))
            {
                return retCode = enReturnCode.EnterOfficeContactPersonPhone;
            }
            if (string.IsNullOrWhiteSpace(_Office.Email))
            {
                return retCode = enReturnCode.EnterOfficeEmail;
            }

            OrgOffices officeDbInfo = null;
            // One timestamp is taken so the created/modified dates and any sync rows of this save
            // all carry the same time and tick count.
            DateTime nowTime = CDT.GetCurrentDateTime();
            // Everything queued here is written in one SaveUpdateTransaction call, so an early
            // return discards all queued rows and nothing is written.
            DbEntityList dbEntityList = new DbEntityList();

            // An Action other than Create or Edit queues nothing and leaves retCode at Success, so
            // an empty entity list is committed.
            if (_Office.Action == enAction.Create)
            {
                // exist office check with title - duplicity check
                retCode = m_DbContext.GetFirstOrDefault(ref officeDbInfo, new { OfficeName = _Office.OfficeName });

                if (retCode != enReturnCode.Success)
                {
                    return retCode;
                }

                if (officeDbInfo != null)
                {
                    return retCode = enReturnCode.DuplicateNameFound;
                }

                officeDbInfo = CValueIjector.InjectFrom<OrgOffices>(new OrgOffices(), _Office);
                int nextId = 0;
                // Only nextId is inspected afterwards; a result of 0 or below becomes 1. For
                // example, an empty table that yields 0 gives the new office id 1.
                m_DbContext.GetNextMaxId("OrgOffices", "OfficeIdPK", ref nextId);
                if (nextId <= 0)
                {
                    nextId = 1;
                }
                officeDbInfo.OfficeIdPK = nextId;
                // The text id is built from the Offices sync-entity number, the office name and
                // the new key, with 50 as the last argument.
                officeDbInfo.OfficeTextId = CUtility.ExtractTextId(((int)enSyncEntity.Offices).ToString(), _Office.OfficeName, officeDbInfo.OfficeIdPK.ToString(), 50);
                officeDbInfo.OfficeName = _Office.OfficeName;
                officeDbInfo.CreatedDate = nowTime;
                officeDbInfo.CreatedBy = CurrentUser.UserId;
                officeDbInfo.ModifiedDate = nowTime;
                officeDbInfo.ModifiedBy = CurrentUser.UserId;
                // New offices always start ACTIVE, whatever status the view model carries.
                officeDbInfo.StatusIdFK = (int)enOrgOfficeSaleDeskStatus.ACTIVE;
                dbEntityList.Insert(officeDbInfo);

                //duplicate code check - should be outside from from edit or update section
                if (m_DbContext.Exists(officeDbInfo, enLogicalOperators.Or, "OfficeCode"))
                {
                    return retCode = enReturnCode.DuplicateCodeFound;
                }
                // Sync rows are added only for the Enterprise edition with ClientMode equal to -1,
                // and only when the caller did not ask to skip them.
                if (CLicenseInfo.INSTANCE.Edition == enEdition.Enterprise && (int)CLicenseInfo.INSTANCE.ClientMode == -1 && !_SkipHeadOfficeSyncing)
                {
                    List<VMOrgOffices> allOffices = new List<VMOrgOffices>();
                    // This read runs before the commit, so the new office is not in the list. A
                    // failed read leaves an empty list, because GetOfficesList resets it, and then
                    // no sync rows are queued.
                    GetOfficesList(ref allOffices, null);
                    if (allOffices?.Count > 0)
                    {
                        foreach (VMOrgOffices office in allOffices)
                        {
                            if (office.OfficeIdPK >= 0)
                            {
                                // Each office with a non-negative key gets one Added row that
                                // points RECID1INT at the new office and OfficeIdFK at that
                                // office. With offices 1, 2 and 3 this queues three rows.
                                dbEntityList.Insert(new SyncTracking { EntityState = (int)enEntityState.Added, SyncEntityId = (int)enSyncEntity.Offices, SyncFlag = (int)enSyncFlag.CreatedOfficForBackupOffice,   RECID1INT = officeDbInfo.OfficeIdPK, OfficeIdFK = office.OfficeIdPK, CREATEDON = nowTime, TICKCOUNT = nowTime.Ticks });
                            }
                        }
                    }
                }
            }
            else if (_Office.Action == enAction.Edit)
            {
                // exist office check with id
                retCode = m_DbContext.GetFirstOrDefault(ref officeDbInfo, new { OfficeIdPK = _Office.OfficeIdPK });
                // Only the missing row is tested here; an unknown id returns InvalidOffice.
                if (officeDbInfo == null)
                {
                    return retCode = enReturnCode.InvalidOffice;
                }

                // exist office check with title - duplicity check
                OrgOffices officeDbExistingInfo = null;
                retCode = m_DbContext.GetFirstOrDefault(ref officeDbExistingInfo, new { OfficeName = _Office.OfficeName });

                if (retCode != enReturnCode.Success)
                {
                    return retCode;
                }

                // A name match is only a duplicate when it belongs to another office, so saving an
                // office under its own current name passes.
                if (officeDbExistingInfo != null && officeDbExistingInfo.OfficeIdPK != officeDbInfo.OfficeIdPK)
                {
                    return retCode = enReturnCode.DuplicateNameFound;
                }

                // The updated entity is built fresh from the view model, not from the stored row,
                // so unmapped columns take whatever the injector copies. Created and modified
                // fields are both set to now and the current user.
                OrgOffices officeUpdated = CValueIjector.InjectFrom<OrgOffices>(new OrgOffices(), _Office);
                officeUpdated.OfficeIdPK = _Office.OfficeIdPK;
                officeUpdated.OfficeTextId = CUtility.ExtractTextId(((int)enSyncEntity.Offices).ToString(), _Office.OfficeName, officeDbInfo.OfficeIdPK.ToString(), 50);
                officeUpdated.OfficeName = _Office.OfficeName;
                officeUpdated.CreatedDate = nowTime;
                officeUpdated.CreatedBy = CurrentUser.UserId;
                officeUpdated.ModifiedDate = nowTime;
                officeUpdated.ModifiedBy = CurrentUser.UserId;
                // Falls back to ACTIVE when the view model has no status.
                officeUpdated.StatusIdFK = _Office.StatusIdFK.HasValue ? _Office.StatusIdFK.Value : (int)enOrgOfficeSaleDeskStatus.ACTIVE;

                //duplicate code check - should be outside from from edit or update section
                if (m_DbContext.Exists(officeUpdated, enLogicalOperators.Or, new string[] { "OfficeCode" }, new string[] { "OfficeIdPK" }))
                {
                    return retCode = enReturnCode.DuplicateCodeFound;
                }

                dbEntityList.Update(officeUpdated);
                if (CLicenseInfo.INSTANCE.Edition == enEdition.Enterprise && (int)CLicenseInfo.INSTANCE.ClientMode == -1 && !_SkipHeadOfficeSyncing)
                {
                    List<VMOrgOffices> allOffices = new List<VMOrgOffices>();
                    GetOfficesList(ref allOffices, null);
                    if (allOffices?.Count > 0)
                    {
                        foreach (VMOrgOffices office in allOffices)
                        {
                            if (office.OfficeIdPK >= 0)
                            {
                                // Same fan-out as on create, but with the Modified state and the
                                // edited-office flag, pointing at the updated office key.
                                dbEntityList.Insert(new SyncTracking { EntityState = (int)enEntityState.Modified, SyncEntityId = (int)enSyncEntity.Offices, SyncFlag = (int)enSyncFlag.EdittedOfficeForBackupOffice, RECID1INT = officeUpdated.OfficeIdPK, OfficeIdFK = office.OfficeIdPK, CREATEDON = nowTime, TICKCOUNT = nowTime.Ticks });
                            }
                        }
                    }
                }
            }
            // Every failing check above has already returned, so this is true here for both
            // branches unless Action matched neither.
            if (retCode == enReturnCode.Success)
            {
                retCode = m_DbContext.SaveUpdateTransaction(dbEntityList);

                //after db transaction refresh cache
                if (retCode == enReturnCode.Success)
                {
                    // The cache is refreshed only after a successful commit, keyed by the current
                    // language's two-letter ISO code.
                    CAppCache.INSTANCE.RefreshOrgOfficesCache(CurrentLanguage.LanguageISO2);
                }
            }
            return retCode;
        }

        #endregion

        #region ClientStations

        /// <summary>
        /// Gets the client stations list.
        /// </summary>
        /// <param name="_VMClStnList">VMOrgOfficeSalesDesks data object list as return parameter.</param>
        /// <param name="_FilterList">Filter list</param>
        /// <returns>ReturnCode</returns>
        public enReturnCode GetClientStationsList(ref List<VMOrgOfficeSalesDesks> _VMClStnList, List<CDFilter> _FilterList)
        {
            enReturnCode retCode = enReturnCode.Success;

            List<OrgOfficeSalesDesks> clientStationList = new List<OrgOfficeSalesDesks>();

            if (retCode == enReturnCode.Success)
            {
                // Unlike the office lists, _VMClStnList is not reset, so rows are appended to the
                // caller's list and the caller must pass a non-null list.
                retCode = m_DbContext.GetClientStationList(m_RequestContext, _FilterList, ref clientStationList);

                if (retCode == enReturnCode.Success)
                {
                    foreach (OrgOfficeSalesDesks salesDesk in clientStationList)
                    {
                        _VMClStnList.Add(CValueIjector.InjectFrom<VMOrgOfficeSalesDesks>(new VMOrgOfficeSalesDesks(), salesDesk));
                    }
                }
            }
            return retCode;
        }

        /// <summary>
        /// Gets the client station.
        /// </summary>
        /// <param name="_ClientStationId">The client station identifier.</param>
        /// <param name="_VMClStn">VMOrgOfficeSalesDesks data object as return parameter.</param>
        /// <returns>ReturnCode</returns>
        public enReturnCode GetClientStation(int _ClientStationId, ref VMOrgOfficeSalesDesks _VMClStn)
        {
            OrgOfficeSalesDesks clStnInfo = null;

            enReturnCode retCode = m_DbContext.GetClientStation(m_RequestContext, _ClientStationId, ref clStnInfo);

            // As in GetOffice, the output keeps its old value when no row is found.
            if (clStnInfo != null)
            {
                _VMClStn = CValueIjector.InjectFrom<VMOrgOfficeSalesDesks>(new VMOrgOfficeSalesDesks(), clStnInfo);
            }
            return retCode;
        }

        /// <summary>
        /// Saves or Updates the sales desk/client station.
        /// </summary>
        /// <param name="_SalesDesk">The sales desk/client station.</param>
        /// <returns>ReturnCode</returns>
        public enReturnCode SaveUpdateClientStation(VMOrgOfficeSalesDesks _SalesDesk)
        {
            // Creates or edits a client station by _SalesDesk.Action. No sync rows are queued and
            // no cache is refreshed for stations.
            enReturnCode retCode = enReturnCode.Success;

            if (_SalesDesk == null)
            {
                return retCode = enReturnCode.InvalidArgument;
            }

            if (string.IsNullOrWhiteSpace(_SalesDesk.SalesDeskName))
            {
                return retCode = enReturnCode.EnterClientStationName;
            }

            // The office key must not be below (int)enOffice.Head and must not be 0, so a station
            // with OfficeIdFK 0 is always rejected.
            if (_SalesDesk.OfficeIdFK < (int)enOffice.Head || _SalesDesk.OfficeIdFK == 0)
            {
                return retCode = enReturnCode.EnterClientOfficeAsSelected;
            }

            OrgOfficeSalesDesks officeSalesDeskDbInfo = null;
            DateTime nowTime = CDT.GetCurrentDateTime();
            DbEntityList dbEntityList = new DbEntityList();

            int maxId = 0;
            if (_SalesDesk.Action == enAction.Create)
            {
                // exist salesDesk check with title - duplicity check
                retCode = m_DbContext.GetFirstOrDefault(ref officeSalesDeskDbInfo, new { SalesDeskName = _SalesDesk.SalesDeskName });

                if (retCode != enReturnCode.Success)
                {
                    return retCode;
                }

                if (officeSalesDeskDbInfo != null)
                {
                    return retCode = enReturnCode.DuplicateNameFound;
                }

                // Unlike the office path, a failed id lookup returns at once, and the returned
                // maxId is used without being raised to 1.
                retCode = m_DbContext.GetNextMaxId("OrgOfficeSalesDesks", "SalesDeskIdPK", ref maxId);
                if (retCode != enReturnCode.Success)
                {
                    return retCode;
                }
                

                OrgOfficeSalesDesks   salesDeskDbInfo = new OrgOfficeSalesDesks();
                salesDeskDbInfo.SalesDeskIdPK = maxId;
                salesDeskDbInfo.SalesDeskTextId = CUtility.ExtractTextId(((int)enSyncEntity.ClientStations).ToString(), _SalesDesk.SalesDeskName, salesDeskDbInfo.SalesDeskIdPK.ToString(), 50);
                salesDeskDbInfo.SalesDeskName = _SalesDesk.SalesDeskName;
                // OfficeName on the station row is filled with the station's own name, not with an
                // office name.
                salesDeskDbInfo.OfficeName = _SalesDesk.SalesDeskName;
                // Counter takes the same value as the new key.
                salesDeskDbInfo.Counter = maxId;
                salesDeskDbInfo.SystemName = _SalesDesk.SystemName;
                salesDeskDbInfo.ProcessorID = _SalesDesk.ProcessorID;
                salesDeskDbInfo.MacAddress = _SalesDesk.MacAddress;
                salesDeskDbInfo.IPAddress = _SalesDesk.IPAddress;
                salesDeskDbInfo.OfficeIdFK = _SalesDesk.OfficeIdFK;
                salesDeskDbInfo.OrgOfficeSaleDeskStatusIdFK = _SalesDesk.OrgOfficeSaleDeskStatusIdFK; 
                salesDeskDbInfo.CreatedDate = nowTime;
                salesDeskDbInfo.CreatedBy = CurrentUser.UserId;
                salesDeskDbInfo.ModifiedDate = nowTime;
                salesDeskDbInfo.ModifiedBy = CurrentUser.UserId;
                dbEntityList.Insert(salesDeskDbInfo);

                // The assigned key is written back to the caller's object so the caller can see
                // the new station's id after a successful save.
                _SalesDesk.SalesDeskIdPK = maxId;

            }
            else if (_SalesDesk.Action == enAction.Edit)
            {
                // exist sales desk check with id
                retCode = m_DbContext.GetFirstOrDefault(ref officeSalesDeskDbInfo, new { SalesDeskIdPK = _SalesDesk.SalesDeskIdPK });
                // A missing station id returns InvalidClientStation; the lookup's return code
                // itself is not checked before this.
                if (officeSalesDeskDbInfo == null)
                {
                    return retCode = enReturnCode.InvalidClientStation;
                }

                // exist sales desk check with title - duplicity check
                OrgOfficeSalesDesks officeSalesDeskDbExistingInfo = null;
                retCode = m_DbContext.GetFirstOrDefault(ref officeSalesDeskDbExistingInfo, new { SalesDeskName = _SalesDesk.SalesDeskName });

                if (retCode != enReturnCode.Success)
                {
                    return retCode;
                }

                // A station keeping its own name is not a duplicate; only a match on another
                // station's key is.
                if (officeSalesDeskDbExistingInfo != null && officeSalesDeskDbExistingInfo.SalesDeskIdPK != officeSalesDeskDbInfo.SalesDeskIdPK)
                {
                    return retCode = enReturnCode.DuplicateNameFound;
                }

                // The entity is built field by field rather than injected, so only the fields
                // assigned below are set; Counter is not assigned on edit.
                OrgOfficeSalesDesks officeSalesDeskUpdated = new OrgOfficeSalesDesks();
                officeSalesDeskUpdated.SalesDeskIdPK = _SalesDesk.SalesDeskIdPK;
                officeSalesDeskUpdated.SalesDeskTextId = CUtility.ExtractTextId(((int)enSyncEntity.ClientStations).ToString(), _SalesDesk.SalesDeskName, _SalesDesk.SalesDeskIdPK.ToString(), 50);
                officeSalesDeskUpdated.SalesDeskName = _SalesDesk.SalesDeskName;
                officeSalesDeskUpdated.OfficeName = _SalesDesk.SalesDeskName;
                officeSalesDeskUpdated.SystemName = _SalesDesk.SystemName;
                officeSalesDeskUpdated.ProcessorID = _SalesDesk.ProcessorID;
                officeSalesDeskUpdated.MacAddress = _SalesDesk.MacAddress;
                officeSalesDeskUpdated.IPAddress = _SalesDesk.IPAddress;
                officeSalesDeskUpdated.OfficeIdFK = _SalesDesk.OfficeIdFK;
                officeSalesDeskUpdated.OrgOfficeSaleDeskStatusIdFK = _SalesDesk.OrgOfficeSaleDeskStatusIdFK;
                officeSalesDeskUpdated.CreatedDate = nowTime;
                officeSalesDeskUpdated.CreatedBy = CurrentUser.UserId;
                officeSalesDeskUpdated.ModifiedDate = nowTime;
                officeSalesDeskUpdated.ModifiedBy = CurrentUser.UserId;

                dbEntityList.Update(officeSalesDeskUpdated);
            }
            if (retCode == enReturnCode.Success)
            {
                // The station insert or update is committed on its own, with no cache refresh
                // afterwards.
                retCode = m_DbContext.SaveUpdateTransaction(dbEntityList);
            }
            return retCode;
        }

        /// <summary>
        /// Saves/Updates the sales terminal settings for  the client station (sales desk). 
        /// </summary>
        /// <param name="_Settings">The settings.</param>
        /// <returns></returns>
        public enReturnCode SaveUpdateSalesTerminalSettings(VMOrgOfficeSalesDesks _Settings)
        {
            // The whole view model is copied into a new entity and passed on without the name or
            // office checks that SaveUpdateClientStation applies.
            return m_DbContext.SaveUpdateSalesTerminalSettings(CValueIjector.InjectFrom<OrgOfficeSalesDesks>(new OrgOfficeSalesDesks(), _Settings));
        }

        #endregion
    }
}
