/*
 * Reads and saves EFT sources, item departments and item sections for the current application
 * context, and links items and sections to departments. The read methods ask the db context for
 * entities in the current language, copy each one into a view model with the value injector, log
 * any exception and report it as Database_ConnectionError. Each save method first checks its model
 * and the name. For Add it checks the name is not taken and allocates a key; for Edit it loads the
 * stored row and rejects a name used by another row. It stages the entity change, plus one
 * SyncTracking row per office when the edition is AdvancePOS in StandAlone mode, in a
 * DbEntityList. It commits that list in one SaveUpdateTransaction and refreshes the matching
 * language cache only when the commit succeeds.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Newtonsoft.Json;

using ElteRio.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS.AppContext
{
    /// <summary>
    /// CAppContext class
    /// </summary>
    public partial class CAppContext : CDisposable, ILinkedPOS, IElteRio
    {
        /// <summary>
        /// Gets all EFT sources
        /// </summary>
        /// <param name="_EFTSource">EFTSource object</param>
        /// <param name="_EFTSourceId">Unique identifier for EFTSource</param>
        /// <returns>An enumerator that describes the status of the operation</returns>
        public enReturnCode GetEFTSource(ref VMLSTEFTSources _EFTSource, int _EFTSourceId)
        {
            // Result starts as Success, so a lookup that succeeds but finds no row still returns
            // Success and leaves _EFTSource as the caller passed it.
            enReturnCode Result = enReturnCode.Success;
            try
            {
                LSTEFTSources dbEFTSource = null;
                // The lookup is keyed by the current language's ISO2 code and the id, and the db
                // context fills dbEFTSource through the ref argument.
                Result = m_DbContext.GetEFTSource(CurrentLanguage.LanguageISO2, _EFTSourceId, ref dbEFTSource);
                if (Result == enReturnCode.Success && dbEFTSource != null)
                {
                    // The ref parameter is replaced with a fresh view model only when a row was
                    // found, copying the entity's matching properties onto it.
                    _EFTSource = CValueIjector.InjectFrom<VMLSTEFTSources>(new VMLSTEFTSources(), dbEFTSource);
                }
            }
            catch (Exception exp)
            {
                CLoggingHelper.INSTANCE.Write(exp);
                // Every exception, whatever its cause, is logged and reported as
                // Database_ConnectionError instead of being rethrown.
                Result = enReturnCode.Database_ConnectionError;
            }
            return Result;
        }

        /// <summary>
        /// Save Update EFT Source
        /// </summary>
        /// <param name="_EFTSource">EFTSource object</param>
        /// <returns>An enumerator that describes the status of the operation</returns>
        public enReturnCode SaveUpdateEFTSource(VMLSTEFTSources _EFTSource)
        {
            enReturnCode Result = enReturnCode.Success;
            // Every insert and update for this save is collected here and committed together by
            // SaveUpdateTransaction at the end; before that the method only reads.
            DbEntityList DbEntities = new DbEntityList();

            #region Parameter Validation
            // Validation runs before any database access: a null model gives the generic Error,
            // and a null, empty or whitespace-only name gives EFTSource_NameIsRequired.
            if (_EFTSource == null)
            {
                return Result = enReturnCode.Error;
            }
            if (string.IsNullOrWhiteSpace(_EFTSource.EFTSourceName))
            {
                return Result = enReturnCode.EFTSource_NameIsRequired;
            }
            #endregion

            // The time is read once, so every SyncTracking row staged by this save shares the same
            // CREATEDON and TICKCOUNT.
            DateTime tmNow = CUtility.GetCurrentDateTime();
            // This value is the first argument to ExtractTextId in both the Add and the Edit
            // branch, so text ids for this table are always built from it.
            int nEFTSourceEntityId = 41;

            // An Action that is neither Add nor Edit skips both branches, so only the commit of an
            // empty list and the cache refresh run.
            if (_EFTSource.Action == enAction.Add)
            {
                LSTEFTSources eftSource = null;
                // The anonymous object names the column to match on, so this finds any existing
                // source with the same name; a hit stops the add with EFTSource_NameAlreadyExists.
                Result = m_DbContext.GetFirstOrDefault(ref eftSource, new { _EFTSource.EFTSourceName });
                if (Result != enReturnCode.Success)
                {
                    return Result;
                }
                if (eftSource != null)
                {
                    return Result = enReturnCode.EFTSource_NameAlreadyExists;
                }

                int mEFTSourceMaxId = 0;
                // The next key for the table and key column named here becomes both EFTSourceIdPK
                // and the id part of the new text id.
                Result = m_DbContext.GetNextMaxId("LSTEFTSources", "EFTSourceIdPK", ref mEFTSourceMaxId);
                if (Result != enReturnCode.Success)
                {
                    return Result;
                }

                // A new source takes its office from the current user, starts Active with
                // RowVersion 1, and gets a text id built from the entity value, the name and the
                // new key, with 50 as the last argument.
                LSTEFTSources dbEFTSource = new LSTEFTSources
                {
                    EFTSourceIdPK = mEFTSourceMaxId,
                    EFTSourceTextId = CUtility.ExtractTextId(nEFTSourceEntityId.ToString(),
                    _EFTSource.EFTSourceName,
                    mEFTSourceMaxId.ToString(),
                    50),
                    EFTSourceName = _EFTSource.EFTSourceName,
                    OfficeIdFK = this.CurrentUser.CurrentOffice,
                    StatusIdFK = (int)enStatus.Active,
                    RowVersion = 1
                };
                // The row is only queued here; it is written by the transaction at the end of the
                // method.
                DbEntities.Insert(dbEFTSource);

                #region Sync Tracking               
                // Sync rows are staged only for the AdvancePOS edition in StandAlone client mode;
                // in any other setup the save touches the source table alone.
                if (Edition == enEdition.AdvancePOS && ClientMode == enClientMode.StandAlone)
                {
                    List<VMOrgOffices> lstOfficeList = new List<VMOrgOffices>();
                    // Only the list filled here is used; a null or empty list adds no sync rows
                    // and the save still goes on.
                    this.GetOfficesList(ref lstOfficeList, null);
                    if (lstOfficeList?.Count > 0)
                    {
                        foreach (VMOrgOffices office in lstOfficeList)
                        {
                            // Offices with a negative id are skipped, so offices 0, 1 and -1 give
                            // two SyncTracking rows.
                            if (office.OfficeIdPK >= 0)
                            {
                                // RECID1INT carries the new source's key, so each office's sync
                                // row points at the row inserted above.
                                DbEntities.Insert(new SyncTracking()
                                {
                                    EntityState = (int)enEntityState.Insert,
                                    SyncEntityId = (int)enSyncEntity.EFTSources,
                                    SyncFlag = (int)enSyncFlag.SyncEntity,
                                    RECID1INT = dbEFTSource.EFTSourceIdPK,
                                    OfficeIdFK = office.OfficeIdPK,
                                    CREATEDON = tmNow,
                                    TICKCOUNT = tmNow.Ticks
                                });
                            }
                        }
                    }
                }
                #endregion
            }
            else if (_EFTSource.Action == enAction.Edit)
            {
                LSTEFTSources dbEFTSource = null;
                // Edit loads the stored row by key; if none exists the method returns
                // EFTSource_NameNotForUpdate without staging anything.
                Result = m_DbContext.GetFirstOrDefault(ref dbEFTSource, new { _EFTSource.EFTSourceIdPK });
                if (Result != enReturnCode.Success)
                {
                    return Result;
                }
                if (dbEFTSource == null)
                {
                    return Result = enReturnCode.EFTSource_NameNotForUpdate;
                }

                LSTEFTSources eftSource = null;
                Result = m_DbContext.GetFirstOrDefault<LSTEFTSources>(ref eftSource, new { _EFTSource.EFTSourceName });
                if (Result != enReturnCode.Success)
                {
                    return Result;
                }
                // The name clashes only when it belongs to a different row: renaming id 3 to a
                // name held by id 5 fails, while keeping id 3's own name passes.
                if (eftSource != null && eftSource.EFTSourceIdPK != dbEFTSource.EFTSourceIdPK)
                {
                    return Result = enReturnCode.EFTSource_NameAlreadyExists;
                }

                // A new entity is built instead of changing the loaded one, so every column comes
                // from the view model, including office and status, and the text id is rebuilt
                // from the possibly new name.
                LSTEFTSources dbEftSourceToUpdate = new LSTEFTSources()
                {
                    EFTSourceIdPK = _EFTSource.EFTSourceIdPK,
                    EFTSourceTextId = CUtility.ExtractTextId(nEFTSourceEntityId.ToString(),
                    _EFTSource.EFTSourceName,
                    _EFTSource.EFTSourceIdPK.ToString(),
                    50),
                    EFTSourceName = _EFTSource.EFTSourceName,
                    OfficeIdFK = _EFTSource.OfficeIdFK,
                    StatusIdFK = _EFTSource.StatusIdFK,
                    RowVersion = (byte)((dbEFTSource.RowVersion ?? 1) + 1)
                };
                DbEntities.Update(dbEftSourceToUpdate);

                #region Sync Tracking               
                if (Edition == enEdition.AdvancePOS && ClientMode == enClientMode.StandAlone)
                {
                    List<VMOrgOffices> lstOfficeList = new List<VMOrgOffices>();
                    this.GetOfficesList(ref lstOfficeList, null);
                    if (lstOfficeList?.Count > 0)
                    {
                        foreach (VMOrgOffices office in lstOfficeList)
                        {
                            if (office.OfficeIdPK >= 0)
                            {
                                // The Edit branch stages sync rows with the same EntityState
                                // Insert and SyncFlag SyncEntity as Add, keyed by the existing
                                // source id.
                                DbEntities.Insert(new SyncTracking()
                                {
                                    EntityState = (int)enEntityState.Insert,
                                    SyncEntityId = (int)enSyncEntity.EFTSources,
                                    SyncFlag = (int)enSyncFlag.SyncEntity,
                                    RECID1INT = dbEftSourceToUpdate.EFTSourceIdPK,
                                    OfficeIdFK = office.OfficeIdPK,
                                    CREATEDON = tmNow,
                                    TICKCOUNT = tmNow.Ticks
                                });
                            }
                        }
                    }
                }
                #endregion
            }

            // One transaction commits the entity and all its sync rows, and its return code is
            // passed back unchanged.
            Result = m_DbContext.SaveUpdateTransaction(DbEntities);

            if (Result == enReturnCode.Success)
            {
                // The EFT sources cache for the current language is refreshed only after a
                // successful commit, so a failed save leaves the cache as it was.
                CAppCache.INSTANCE.RefreshEFTSourcesCache(this.CurrentLanguage.LanguageISO2);
            }

            return Result;
        }

        /// <summary>
        /// Gets list of Item Departments
        /// </summary>
        /// <param name="_ItemDepartmentsList">List of VMItemDepartments objects</param>
        /// <param name="_Filter">List of CDFilter</param>
        /// <returns>An enumerator that describes the status of the operation</returns>
        public enReturnCode GetItemDepartmentsList(ref List<VMItemDepartments> _ItemDepartmentsList, List<CDFilter> _Filter)
        {
            enReturnCode Result = enReturnCode.Success;
            // The out list is replaced by a new empty list before the query, so the caller gets a
            // non-null list even when the query fails or throws.
            _ItemDepartmentsList = new List<VMItemDepartments>();
            try
            {
                List<ItemDepartments> dbDList = null;
                // The language code and filter are passed straight to the db context, which does
                // the filtering.
                Result = m_DbContext.GetItemDepartmentsList(CurrentLanguage.LanguageISO2, _Filter, ref dbDList);
                if (dbDList != null && Result == enReturnCode.Success)
                {
                    foreach (ItemDepartments dbDepartment in dbDList)
                    {
                        // Each entity is copied into a new view model and appended in the order
                        // the db context returned them.
                        _ItemDepartmentsList.Add(CValueIjector.InjectFrom<VMItemDepartments>(new VMItemDepartments(), dbDepartment));
                    }
                }
            }
            catch (Exception exp)
            {
                CLoggingHelper.INSTANCE.Write(exp);
                // Any exception is logged and reported as Database_ConnectionError; the list keeps
                // whatever was added before the exception.
                Result = enReturnCode.Database_ConnectionError;
            }
            return Result;
        }
        
        /// <summary>
        /// Gets list of Item Department Items - contains associations between ItemDepartments and Items
        /// </summary>
        /// <param name="_RetailDepartmentItemsList">List of VMItemDepartmentItem objects</param>
        /// <param name="_Filter">List of CDFilter</param>
        /// <returns>An enumerator that describes the status of the operation</returns>
        public enReturnCode GetItemDepartmentItems(ref List<VMItemDepartmentItem> _RetailDepartmentItemsList, List<CDFilter> _Filter)
        {
            enReturnCode Result = enReturnCode.Success;
            // The ref list starts empty, so a failed query leaves the caller a non-null list.
            _RetailDepartmentItemsList = new List<VMItemDepartmentItem>();
            try
            {
                // The raw SQL returns the item key and department key of every item with a
                // department that is not null and is zero or greater.
                Result = m_DbContext.GetList<VMItemDepartmentItem>(
                                ref _RetailDepartmentItemsList,
                                "SELECT ItemIdPK, DepartmentIdFK " +
                                "FROM Items " +
                                "WHERE DepartmentIdFK IS NOT NULL AND DepartmentIdFK>=0", null);
            }
            catch (Exception exp)
            {
                CLoggingHelper.INSTANCE.Write(exp);
                Result = enReturnCode.Database_ConnectionError;
            }
            return Result;
        }

        /// <summary>
        /// Save Update Item Department
        /// </summary>
        /// <param name="_ItemDepartment">VMItemDepartments object</param>
        /// <returns>An enumerator that describes the status of the operation</returns>
        public enReturnCode SaveUpdateItemDepartment(VMItemDepartments _ItemDepartment)
        {
            enReturnCode Result = enReturnCode.Success;
            // Changes are gathered here and committed in one transaction at the end, the same
            // pattern as the EFT source save.
            DbEntityList DbEntities = new DbEntityList();

            #region Parameter Validation
            // A null model gives Error, and a blank department name gives IDept_NameIsRequired,
            // before any database access.
            if (_ItemDepartment == null)
                return Result = enReturnCode.Error;
            if (string.IsNullOrWhiteSpace(_ItemDepartment.DepartmentName))
                return Result = enReturnCode.IDept_NameIsRequired;
            #endregion

            DateTime tmNow = CUtility.GetCurrentDateTime();
            ItemDepartments dbIDepartment = null;
            // This value is the first argument to ExtractTextId when a department is added.
            int nItemDepartmentEntityId = 38;

            #region Add
            if (_ItemDepartment.Action == enAction.Add)
            {
                // An existing department with the same name stops the add with
                // IDept_NameAlreadyExists.
                Result = m_DbContext.GetFirstOrDefault<ItemDepartments>(ref dbIDepartment, new { _ItemDepartment.DepartmentName });
                if (Result != enReturnCode.Success)
                    return Result;
                if (dbIDepartment != null)
                    return Result = enReturnCode.IDept_NameAlreadyExists;

                int nItemDepartmentMaxId = 0;
                Result = m_DbContext.GetNextMaxId("ItemDepartments", "DepartmentIdPK", ref nItemDepartmentMaxId);
                if (Result != enReturnCode.Success)
                    return Result;

                // The new key, code and text id are written back onto the caller's view model, so
                // the caller sees them after the call and the injector copies them into the
                // entity.
                _ItemDepartment.DepartmentIdPK = nItemDepartmentMaxId;
                // The code is the key padded on the left with zeros to at least two characters:
                // key 7 gives "07", while key 123 stays "123".
                _ItemDepartment.DepartmentCode = nItemDepartmentMaxId.ToString().PadLeft(2, '0');
                _ItemDepartment.DepartmentTextId = CUtility.ExtractTextId(nItemDepartmentEntityId.ToString(),
                    _ItemDepartment.DepartmentName,
                    nItemDepartmentMaxId.ToString(),
                    50);
                // The entity is filled from the view model's matching properties, so any other
                // values the caller set are stored as given.
                DbEntities.Insert(CValueIjector.InjectFrom<ItemDepartments>(new ItemDepartments(), _ItemDepartment));

                #region Sync Tracking               
                if (Edition == enEdition.AdvancePOS && ClientMode == enClientMode.StandAlone)
                {
                    List<VMOrgOffices> lstOfficeList = new List<VMOrgOffices>();
                    this.GetOfficesList(ref lstOfficeList, null);
                    if (lstOfficeList?.Count > 0)
                    {
                        foreach (VMOrgOffices office in lstOfficeList)
                        {
                            if (office.OfficeIdPK >= 0)
                            {
                                DbEntities.Insert(new SyncTracking()
                                {
                                    EntityState = (int)enEntityState.Insert,
                                    SyncEntityId = (int)enSyncEntity.ItemDepartments,
                                    SyncFlag = (int)enSyncFlag.SyncEntity,
                                    RECID1INT = _ItemDepartment.DepartmentIdPK,
                                    OfficeIdFK = office.OfficeIdPK,
                                    CREATEDON = tmNow,
                                    TICKCOUNT = tmNow.Ticks
                                });
                            }
                        }
                    }
                }
                #endregion
            }
            #endregion

            #region Edit
            else if (_ItemDepartment.Action == enAction.Edit)
            {
                Result = m_DbContext.GetFirstOrDefault<ItemDepartments>(ref dbIDepartment, new { _ItemDepartment.DepartmentIdPK });
                // A department key with no stored row returns IDept_NotForUpdate.
                if (dbIDepartment == null)
                    return Result = enReturnCode.IDept_NotForUpdate;

                ItemDepartments dbIDep = null;
                Result = m_DbContext.GetFirstOrDefault<ItemDepartments>(ref dbIDep, new { _ItemDepartment.DepartmentName });
                if (Result != enReturnCode.Success)
                    return Result;
                // Rejects the new name only when another department holds it; the department being
                // edited may keep its own name.
                if (dbIDep != null && dbIDep.DepartmentIdPK != dbIDepartment.DepartmentIdPK)
                    return Result = enReturnCode.IDept_NameAlreadyExists;

                // Only the two names and the status are copied onto the loaded entity; the code,
                // text id and other stored columns keep their values.
                dbIDepartment.DepartmentName = _ItemDepartment.DepartmentName;
                dbIDepartment.DepartmentName2 = _ItemDepartment.DepartmentName2;
                dbIDepartment.StatusIdFK = _ItemDepartment.StatusIdFK;
                DbEntities.Update(dbIDepartment);

                #region Sync Tracking
                if (Edition == enEdition.AdvancePOS && ClientMode == enClientMode.StandAlone)
                {
                    List<VMOrgOffices> lstOfficeList = new List<VMOrgOffices>();
                    this.GetOfficesList(ref lstOfficeList, null);
                    if (lstOfficeList?.Count > 0)
                    {
                        foreach (VMOrgOffices office in lstOfficeList)
                        {
                            if (office.OfficeIdPK >= 0)
                            {
                                // Edited departments are announced to each office with SyncFlag
                                // UpdateEntity, while added ones use SyncEntity.
                                DbEntities.Insert(new SyncTracking()
                                {
                                    EntityState = (int)enEntityState.Insert,
                                    SyncEntityId = (int)enSyncEntity.ItemDepartments,
                                    SyncFlag = (int)enSyncFlag.UpdateEntity,
                                    RECID1INT = dbIDepartment.DepartmentIdPK,
                                    OfficeIdFK = office.OfficeIdPK,
                                    CREATEDON = tmNow,
                                    TICKCOUNT = tmNow.Ticks
                                });
                            }
                        }
                    }
                }
                #endregion
            }
            #endregion

            // The update and every sync row are committed together, and the commit's return code
            // is returned unchanged.
            Result = m_DbContext.SaveUpdateTransaction(DbEntities);

            if (Result == enReturnCode.Success)
            {
                // The departments cache for the current language is refreshed only when the commit
                // succeeded.
                CAppCache.INSTANCE.RefreshDepartmentsCache(this.CurrentLanguage.LanguageISO2);
            }

            return Result;
        }

        /// <summary>
        /// Update item department settings, a json formatted settings string is expected
        /// </summary>
        /// <param name="_ItemDepartmentId">ItemDepartmentId for which the settings are to be updated</param>
        /// <param name="_ItemDepartmentSettings">Settings for departments in json format</param>
        /// <returns>An enumerator that describes the status of the operation</returns>
        public enReturnCode SaveUpdateItemDepartmentSettings(int _ItemDepartmentId, string _ItemDepartmentSettings)
        {
            enReturnCode Result = enReturnCode.Success;

            List<ItemDepartments> lstDbItemDepartments = null;
            // Every department is loaded without a filter, and the one to change is picked by key
            // in memory.
            Result = m_DbContext.GetList(ref lstDbItemDepartments, null);
            // When no departments come back, or none has the given key, nothing is written and the
            // GetList return code is returned.
            if (lstDbItemDepartments?.Count > 0)
            {
                var ItemDepartment = lstDbItemDepartments.FirstOrDefault(dpt => dpt.DepartmentIdPK == _ItemDepartmentId);
                if (ItemDepartment != null)
                {
                    // The settings string is stored exactly as passed; it is not parsed as JSON
                    // here.
                    ItemDepartment.DepartmentSettings = _ItemDepartmentSettings;
                    // The department is saved directly through SaveUpdate, not through a
                    // DbEntityList, so no sync rows are staged and no cache is refreshed.
                    Result = m_DbContext.SaveUpdate(ItemDepartment, enEntityState.Update);
                }
            }

            return Result;
        }

        /// <summary>
        /// Gets list of Item Sections
        /// </summary>
        /// <param name="_ItemSectionsList">List of VMItemSections objects</param>
        /// <param name="_Filter">List of CDFilter</param>
        /// <returns>An enumerator that describes the status of the operation</returns>
        public enReturnCode GetItemSectionsList(ref List<VMItemSections> _ItemSectionsList, List<CDFilter> _Filter)
        {
            enReturnCode Result = enReturnCode.Success;
            // The ref list starts empty, so a failed query leaves the caller a non-null list.
            _ItemSectionsList = new List<VMItemSections>();
            try
            {
                List<ItemSections> dbSList = null;
                // The language code and filter go to the db context, which returns the matching
                // section entities.
                Result = m_DbContext.GetItemSectionsList(CurrentLanguage.LanguageISO2, _Filter, ref dbSList);
                if (dbSList != null && Result == enReturnCode.Success)
                    foreach (ItemSections dbSection in dbSList)
                    {
                        // Each section entity is copied into a new view model and added in the
                        // returned order.
                        _ItemSectionsList.Add(CValueIjector.InjectFrom<VMItemSections>(new VMItemSections(), dbSection));
                    }
            }
            catch (Exception exp)
            {
                CLoggingHelper.INSTANCE.Write(exp);
                // Any exception is logged and reported as Database_ConnectionError.
                Result = enReturnCode.Database_ConnectionError;
            }
            return Result;
        }

        /// <summary>
        /// Save Update Item Section
        /// </summary>
        /// <param name="_ItemSection">VMItemSection object</param>
        /// <returns>An enumerator that describes the status of the operation</returns>
        public enReturnCode SaveUpdateItemSection(VMItemSections _ItemSection)
        {
            enReturnCode Result = enReturnCode.Success;
            DbEntityList DbEntities = new DbEntityList();

            #region Parameter Validation
            // A null model gives Error, and a blank section name gives Section_NameIsRequired,
            // before any database access.
            if (_ItemSection == null)
                return Result = enReturnCode.Error;
            if (string.IsNullOrWhiteSpace(_ItemSection.SectionName))
                return Result = enReturnCode.Section_NameIsRequired;
            #endregion

            DateTime tmNow = CUtility.GetCurrentDateTime();
            ItemSections dbSection = null;
            // This value is the first argument to ExtractTextId when a section is added.
            int nItemSectionEntityId = 39;

            #region Add
            if (_ItemSection.Action == enAction.Add)
            {
                // A section with the same name stops the add with Section_NameAlreadyExists.
                Result = m_DbContext.GetFirstOrDefault<ItemSections>(ref dbSection, new { _ItemSection.SectionName });
                if (Result != enReturnCode.Success)
                    return Result;
                if (dbSection != null)
                    return Result = enReturnCode.Section_NameAlreadyExists;

                int nSectionMaxId = 0;
                Result = m_DbContext.GetNextMaxId("ItemSections", "SectionIdPK", ref nSectionMaxId);
                if (Result != enReturnCode.Success)
                    return Result;

                // The new key, code and text id are written onto the caller's view model before it
                // is copied into the entity.
                _ItemSection.SectionIdPK = nSectionMaxId;
                // The section code is the key padded to at least three characters: key 7 gives
                // "007", and key 1234 stays "1234".
                _ItemSection.SectionCode = nSectionMaxId.ToString().PadLeft(3, '0');
                _ItemSection.SectionTextId = CUtility.ExtractTextId(nItemSectionEntityId.ToString(),
                    _ItemSection.SectionName,
                    nSectionMaxId.ToString(),
                    50);
                DbEntities.Insert(CValueIjector.InjectFrom<ItemSections>(new ItemSections(), _ItemSection));
                ItemDeptSecCatSubCat dbItemSec = null;
                // A department link is staged only when DepartmentIdFK has a value greater than
                // zero; a department of 0, a negative one or null gives no link row.
                if (_ItemSection.DepartmentIdFK != null && _ItemSection.DepartmentIdFK > 0)
                {
                    int nDeptSecCatSubCatMaxPK = -1;
                    m_DbContext.GetMaxId("ItemDeptSecCatSubCat", "ItemDeptSecCatSubCatPK", ref nDeptSecCatSubCatMaxPK);
                    // The link key is the current maximum plus one: a maximum of 41 gives 42.
                    ++nDeptSecCatSubCatMaxPK;

                    // The link row ties the new section to its department with category and
                    // subcategory set to -1. dbItemSec is assigned inline so the sync block below
                    // knows a link was staged.
                    DbEntities.Insert(dbItemSec = new ItemDeptSecCatSubCat()
                    {
                        ItemDeptSecCatSubCatPK = nDeptSecCatSubCatMaxPK,
                        DepartmentIdFK = _ItemSection.DepartmentIdFK.Value,
                        SectionIdFK = _ItemSection.SectionIdPK,
                        CategoryIdFK = -1,
                        SubCategoryIdFK = -1
                    });
                }

                #region Sync Tracking               
                if (Edition == enEdition.AdvancePOS && ClientMode == enClientMode.StandAlone)
                {
                    List<VMOrgOffices> lstOfficeList = new List<VMOrgOffices>();
                    this.GetOfficesList(ref lstOfficeList, null);
                    if (lstOfficeList?.Count > 0)
                    {
                        foreach (VMOrgOffices office in lstOfficeList)
                        {
                            if (office.OfficeIdPK >= 0)
                            {
                                DbEntities.Insert(new SyncTracking()
                                {
                                    EntityState = (int)enEntityState.Insert,
                                    SyncEntityId = (int)enSyncEntity.ItemSections,
                                    SyncFlag = (int)enSyncFlag.SyncEntity,
                                    RECID1INT = _ItemSection.SectionIdPK,
                                    OfficeIdFK = office.OfficeIdPK,
                                    CREATEDON = tmNow,
                                    TICKCOUNT = tmNow.Ticks
                                });

                                // When a link was staged, each office also gets a sync row for it,
                                // so N offices give 2N SyncTracking rows instead of N.
                                if (dbItemSec != null)
                                {
                                    DbEntities.Insert(new SyncTracking()
                                    {
                                        EntityState = (int)enEntityState.Insert,
                                        SyncEntityId = (int)enSyncEntity.ItemDeptSecCatSubCat,
                                        SyncFlag = (int)enSyncFlag.SyncEntity,
                                        RECID1INT = dbItemSec.ItemDeptSecCatSubCatPK,
                                        OfficeIdFK = office.OfficeIdPK,
                                        CREATEDON = tmNow,
                                        TICKCOUNT = tmNow.Ticks
                                    });
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            #endregion

            #region Edit
            else if (_ItemSection.Action == enAction.Edit)
            {
                Result = m_DbContext.GetFirstOrDefault<ItemSections>(ref dbSection, new { _ItemSection.SectionIdPK });
                // A section key with no stored row returns Section_NotForUpdate.
                if (dbSection == null)
                    return Result = enReturnCode.Section_NotForUpdate;

                ItemSections dbISec = null;
                Result = m_DbContext.GetFirstOrDefault<ItemSections>(ref dbISec, new { _ItemSection.SectionName });
                if (Result != enReturnCode.Success)
                    return Result;
                // Rejects the new name only when another section holds it; the section being
                // edited may keep its own name.
                if (dbISec != null && dbISec.SectionIdPK != dbSection.SectionIdPK)
                    return Result = enReturnCode.Section_NameAlreadyExists;

                // Only the two names and the status change; the code, text id and department link
                // stay as stored, since Edit stages no link rows.
                dbSection.SectionName = _ItemSection.SectionName;
                dbSection.SectionName2 = _ItemSection.SectionName2;
                dbSection.StatusIdFK = _ItemSection.StatusIdFK;
                DbEntities.Update(dbSection);

                #region Sync Tracking
                if (Edition == enEdition.AdvancePOS && ClientMode == enClientMode.StandAlone)
                {
                    List<VMOrgOffices> lstOfficeList = new List<VMOrgOffices>();
                    this.GetOfficesList(ref lstOfficeList, null);
                    if (lstOfficeList?.Count > 0)
                    {
                        foreach (VMOrgOffices office in lstOfficeList)
                        {
                            if (office.OfficeIdPK >= 0)
                            {
                                // Edited sections are announced to each office with SyncFlag
                                // UpdateEntity.
                                DbEntities.Insert(new SyncTracking()
                                {
                                    EntityState = (int)enEntityState.Insert,
                                    SyncEntityId = (int)enSyncEntity.ItemSections,
                                    SyncFlag = (int)enSyncFlag.UpdateEntity,
                                    RECID1INT = dbSection.SectionIdPK,
                                    OfficeIdFK = office.OfficeIdPK,
                                    CREATEDON = tmNow,
                                    TICKCOUNT = tmNow.Ticks
                                });
                            }
                        }
                    }
                }
                #endregion
            }
            #endregion

            // The section, any link row and all sync rows are committed in one transaction.
            Result = m_DbContext.SaveUpdateTransaction(DbEntities);

            if (Result == enReturnCode.Success)
            {
                // The sections cache for the current language is refreshed only after a successful
                // commit.
                CAppCache.INSTANCE.RefreshSectionsCache(this.CurrentLanguage.LanguageISO2);
            }

            return Result;
        }
    }
}
