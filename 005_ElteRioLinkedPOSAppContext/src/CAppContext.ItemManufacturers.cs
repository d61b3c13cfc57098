/*
 * Handles the lookup data for item manufacturers, property unit types, property amenities and
 * property services. Every method reports its outcome as an enReturnCode and hands data back
 * through ref parameters. Read methods fetch entities through m_DbContext and copy each one into a
 * fresh view model with CValueIjector.InjectFrom. The manufacturer and unit-type save methods
 * first validate the name and check it is unique. They then queue the entity in a DbEntityList,
 * add one SyncTracking row per office for Professional on-premise licenses, commit everything with
 * SaveUpdateTransaction and, on success, refresh a cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.Common;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS, IElteRio
    {
        #region Item Manufacturers
        /// <summary>
        /// Replaces the caller's list before any database work and reads the rows in the current UI
        /// language (CurrentLanguage.LanguageISO2). An exception is logged and turned into
        /// SystemError. It is not thrown to the caller.
        /// </summary>
        public enReturnCode GetItemManufacturersList(ref List<VMItemManufacturers> _ItemManufacturersList, List<CDFilter> _Filter)
        {
            enReturnCode Code = enReturnCode.OK;
            // The reset sits before the try block, so the caller gets an empty list rather than a
            // stale or null one even when the database call fails or throws.
            _ItemManufacturersList = new List<VMItemManufacturers>();
            try
            {
                List<ItemManufacturers> ItemManufacturerList = null;
                Code = m_DbContext.GetItemManufacturersList(CurrentLanguage.LanguageISO2, _Filter, ref ItemManufacturerList);
                // When the database returns a non-OK code, nothing is mapped and that code is
                // passed back unchanged with the empty list.
                if (ItemManufacturerList != null && Code == enReturnCode.OK)
                {
                    foreach (ItemManufacturers e in ItemManufacturerList)
                    {
                        // Each entity is copied into its own new view model, so the returned list
                        // holds view models and never database entities.
                        _ItemManufacturersList.Add(CValueIjector.InjectFrom<VMItemManufacturers>(new VMItemManufacturers(), e));
                    }
                }
            }
            catch (Exception e)
            {
                Code = enReturnCode.SystemError;
                CLoggingHelper.INSTANCE.Write(e);
            }
            return Code;
        }
        /// <summary>
        /// Unlike the list method, this leaves _ItemManufacturer exactly as passed in when the
        /// record is missing, the call fails or an exception is caught. The caller must check the
        /// return code and not rely on the reference being reset.
        /// </summary>
        public enReturnCode GetItemManufacturer(ref VMItemManufacturers _ItemManufacturer, System.Int32 _ManufacturerId)
        {
            enReturnCode Code = enReturnCode.OK;
            try
            {
                // The preallocated instance is passed by ref, so the database layer may replace it
                // or set it to null. The null test below covers both outcomes.
                ItemManufacturers ItemManufacturer = new ItemManufacturers();
                Code = m_DbContext.GetItemManufacturer(CurrentLanguage.LanguageISO2, _ManufacturerId, ref ItemManufacturer);
                if (Code == enReturnCode.OK && ItemManufacturer != null)
                {
                    _ItemManufacturer = CValueIjector.InjectFrom<VMItemManufacturers>(new VMItemManufacturers(), ItemManufacturer);
                }
            }
            catch (Exception e)
            {
                Code = enReturnCode.SystemError;
                CLoggingHelper.INSTANCE.Write(e);
            }
            return Code;
        }
        /// <summary>
        /// Action selects the Add or Update branch. An Action that is neither builds nothing, so an
        /// empty entity list reaches SaveUpdateTransaction. Every validation or lookup failure
        /// returns before the commit, so nothing is written in those cases.
        /// </summary>
        public enReturnCode SaveUpdateItemManufacturer(VMItemManufacturers _ItemManufacturer)
        {
            enReturnCode Code = enReturnCode.OK;
            // Collects the entity row and all of its sync rows so they are committed together by
            // the single SaveUpdateTransaction call at the end.
            DbEntityList dbEntityList = new DbEntityList();
            if (_ItemManufacturer == null)
            {
                return Code = enReturnCode.ParameterError;
            }
            // Whitespace-only names such as "   " are rejected here, before any database access.
            if (String.IsNullOrWhiteSpace(_ItemManufacturer.ManufacturerName))
            {
                return Code = enReturnCode.Uti_ManufacturerNameCantBeEmpty;
            }
            // A single timestamp is taken, so every sync row created by this save carries the same
            // CREATEDON and TICKCOUNT values.
            DateTime operationTime = CUtility.GetCurrentDateTime();
            // Passed as the first argument to CUtility.ExtractTextId in both branches, so Add and
            // Update derive the text id the same way, with the same 50 limit argument.
            const Int32 ManufacturerEntityID = 5;
            ItemManufacturers itemManufacturer = null; ;
            if (_ItemManufacturer.Action == enAction.Add)
            {
                // Uniqueness is checked with an equality filter on ManufacturerName. Any existing
                // row with that name blocks the insert.
                Code = m_DbContext.GetFirstOrDefault<ItemManufacturers>(ref itemManufacturer, new { ManufacturerName = _ItemManufacturer.ManufacturerName });
                if (Code != enReturnCode.OK)
                {
                    return Code;
                }
                if (itemManufacturer != null)
                {
                    return Code = enReturnCode.Uti_ManufacturerNameAlreadyExistsMon;
                }

                Int32 ManufacturerId = 0; 
                // The next id for ItemManufacturers.ManufacturerIdPK is read before the
                // transaction. It is used for the primary key, the text id and the RECID1INT of
                // every sync row.
                Code = m_DbContext.GetNextMaxId("ItemManufacturers", "ManufacturerIdPK", ref ManufacturerId, 0);
                if (Code != enReturnCode.OK)
                {
                    return Code;
                }
                // New rows take the current user's office, status 1 and RowVersion 1. The view
                // model's OfficeIdFK and StatusIdFK are ignored on Add.
                ItemManufacturers item = new ItemManufacturers
                {
                    ManufacturerIdPK = ManufacturerId,
                    ManufacturerTextId = CUtility.ExtractTextId(ManufacturerEntityID.ToString(), _ItemManufacturer.ManufacturerName, ManufacturerId.ToString(), 50),
                    ManufacturerName = _ItemManufacturer.ManufacturerName,
                    OfficeIdFK = CurrentUser.CurrentOffice,
                    StatusIdFK = 1, // Hard coded for initial implementation, for extension, it should be passed as info from the ItemsManagement screens
                    RowVersion = 1
                };

                // Queues the insert only. Nothing is written until SaveUpdateTransaction runs.
                dbEntityList.Insert(item);

                // Sync rows are added only when the edition is Professional and the client mode is
                // OnPremise. Any other combination saves just the manufacturer row.
                if (CLicenseInfo.INSTANCE.Edition == enEdition.Professional && CLicenseInfo.INSTANCE.ClientMode == enClientMode.OnPremise)
                {
                    List<VMOrgOffices> offices = new List<VMOrgOffices>();
                    // The return code of GetOfficesList is not consulted. The ?.Count test below
                    // only skips the loop when the list is null or empty, and the save still goes
                    // ahead.
                    GetOfficesList(ref offices, null);
                    if (offices?.Count > 0)
                    {
                        foreach (var office in offices)
                        {
                            // With office ids -1, 1 and 2, two sync rows are queued, one for
                            // office 1 and one for office 2.
                            if (office.OfficeIdPK >= 0) // Only for real offices, skip to server place holders
                            {
                                // Each row points at the new manufacturer through RECID1INT and is
                                // marked with the Insert sync flag for its office.
                                dbEntityList.Insert(new SyncTracking
                                {
                                    EntityState = (Int32)enEntityState.Added,
                                    SyncEntityId = (Int32)enSyncEntity.ItemManufacturers,
                                    SyncFlag = (Int32)enSyncFlag.Insert,
                                    RECID1INT = item.ManufacturerIdPK,
                                    OfficeIdFK = office.OfficeIdPK,
                                    CREATEDON = operationTime,
                                    TICKCOUNT = operationTime.Ticks
                                });

                            }
                        }
                    }
                }
            }
            else if (_ItemManufacturer.Action == enAction.Update)
            {
                // Update locates the stored row by primary key. Without a match it returns
                // Uti_ManufacturerNotFound before building anything.
                Code = m_DbContext.GetFirstOrDefault<ItemManufacturers>(ref itemManufacturer, new { ManufacturerIdPK = _ItemManufacturer.ManufacturerIdPK });
                if (Code != enReturnCode.OK)
                {
                    return Code;
                }
                if (itemManufacturer == null)
                {
                    return Code = enReturnCode.Uti_ManufacturerNotFound;
                }
                ItemManufacturers itemManufacturer2 = null;
                // The name check excludes the record being edited. Renaming record 7 to its own
                // current name finds record 7 and passes. Renaming it to a name held by record 9
                // returns Uti_ManufacturerNameAlreadyExistsMon.
                Code = m_DbContext.GetFirstOrDefault<ItemManufacturers>(ref itemManufacturer2, new { ManufacturerName = _ItemManufacturer.ManufacturerName });
                if (Code != enReturnCode.OK)
                {
                    return Code;
                }
                if (itemManufacturer2 != null && itemManufacturer2.ManufacturerIdPK != itemManufacturer.ManufacturerIdPK)
                {
                    return Code = enReturnCode.Uti_ManufacturerNameAlreadyExistsMon;
                }

                // On Update, OfficeIdFK and StatusIdFK come from the view model. RowVersion is
                // derived from the stored row, with null counted as 1: a stored 3 becomes 4, and a
                // stored null becomes 2.
                ItemManufacturers item = new ItemManufacturers
                {
                    ManufacturerIdPK = _ItemManufacturer.ManufacturerIdPK,
                    ManufacturerTextId = CUtility.ExtractTextId(ManufacturerEntityID.ToString(), _ItemManufacturer.ManufacturerName, _ItemManufacturer.ManufacturerIdPK.ToString(), 50),
                    ManufacturerName = _ItemManufacturer.ManufacturerName,
                    OfficeIdFK = _ItemManufacturer.OfficeIdFK,
                    StatusIdFK = _ItemManufacturer.StatusIdFK,
                    RowVersion = (byte)((itemManufacturer.RowVersion ?? 1) + 1)


                };
                // Queues the update. The same DbEntityList also carries the sync rows added below.
                dbEntityList.Update(item);

                if (CLicenseInfo.INSTANCE.Edition == enEdition.Professional && CLicenseInfo.INSTANCE.ClientMode == enClientMode.OnPremise)
                {
                    List<VMOrgOffices> offices = new List<VMOrgOffices>();
                    GetOfficesList(ref offices, null);
                    if (offices?.Count > 0)
                    {
                        foreach (var office in offices)
                        {
                            if (office.OfficeIdPK >= 0) // Only for real offices, skip to server place holders
                            {
                                // EntityState stays Added in both branches because each
                                // SyncTracking row is itself newly inserted. The kind of change is
                                // carried by SyncFlag, which is Update here.
                                dbEntityList.Insert(new SyncTracking
                                {
                                    EntityState = (Int32)enEntityState.Added,
                                    SyncEntityId = (Int32)enSyncEntity.ItemManufacturers,
                                    SyncFlag = (Int32)enSyncFlag.Update,
                                    RECID1INT = item.ManufacturerIdPK,
                                    OfficeIdFK = office.OfficeIdPK,
                                    CREATEDON = operationTime,
                                    TICKCOUNT = operationTime.Ticks
                                });
                            }
                        }
                    }
                }

            }

            // Both branches reach this single commit, so the entity and its sync rows succeed or
            // fail as one transaction.
            Code = m_DbContext.SaveUpdateTransaction(dbEntityList);
            if (Code == enReturnCode.OK)
            {
                // The manufacturer cache for the current language is reloaded only when the
                // transaction reported OK.
                CAppCache.INSTANCE.RefreshItemManufacturersCache(CurrentLanguage.LanguageISO2);
            }
            return Code;
        }


        #endregion Item Manufacturers

        #region PropertyUnitTypes
        /// <summary>
        /// Reads unit types through GetRoomTypesList using m_RequestContext.LanguageISO2 rather
        /// than CurrentLanguage. There is no try/catch here, so exceptions from the database call
        /// reach the caller. The output list is reset first, so it is empty whenever nothing is
        /// mapped.
        /// </summary>
        public enReturnCode GetPropertyUnitTypesList(ref List<VMLSTPropertyUnitTypes> _PropertyUnitTypesList, List<CDFilter> _Filter)
        {
            enReturnCode Code = enReturnCode.OK;
            _PropertyUnitTypesList = new List<VMLSTPropertyUnitTypes>();
            List<LSTPropertyUnitTypes> PropertyUnitTypesList = new List<LSTPropertyUnitTypes>();
            Code = m_DbContext.GetRoomTypesList(m_RequestContext.LanguageISO2, _Filter, ref PropertyUnitTypesList);
            // Rows are mapped only when the code is OK and at least one row came back. A null or
            // empty result leaves the fresh empty list.
            if (Code == enReturnCode.OK && PropertyUnitTypesList?.Count > 0)
            {
                foreach (var enTmp in PropertyUnitTypesList)
                {
                    _PropertyUnitTypesList.Add(CValueIjector.InjectFrom<VMLSTPropertyUnitTypes>(new VMLSTPropertyUnitTypes(), enTmp));
                }
            }
            return Code;
        }

        /// <summary>
        /// Follows the same pattern as GetItemManufacturer, reading through GetRoomType.
        /// _PropertyUnitType keeps its incoming value when nothing is found or an exception is
        /// logged.
        /// </summary>
        public enReturnCode GetPropertyUnitType(ref VMLSTPropertyUnitTypes _PropertyUnitType, int _PropertyUnitTypeId)
        {
            enReturnCode Code = enReturnCode.OK;
            try
            {
                LSTPropertyUnitTypes PropertyUnitType = null;
                Code = m_DbContext.GetRoomType(CurrentLanguage.LanguageISO2, _PropertyUnitTypeId, ref PropertyUnitType);
                if (Code == enReturnCode.OK && PropertyUnitType != null)
                {
                    _PropertyUnitType = CValueIjector.InjectFrom<VMLSTPropertyUnitTypes>(new VMLSTPropertyUnitTypes(), PropertyUnitType);
                }
            }
            catch (Exception e)
            {
                CLoggingHelper.INSTANCE.Write(e);
                Code = enReturnCode.SystemError;
            }

            return Code;
        }

        /// <summary>
        /// Same shape as SaveUpdateItemManufacturer: validate, check name uniqueness, queue the
        /// entity and per-office sync rows, then commit once. Unlike manufacturers, Add takes
        /// StatusIdFK from the view model, and neither branch sets an office or a RowVersion.
        /// </summary>
        public enReturnCode SaveUpdatePropertyUnitType(VMLSTPropertyUnitTypes _PropertyUnitType)
        {
            enReturnCode Code = enReturnCode.OK;
            DbEntityList dbEntityList = new DbEntityList();
            if (_PropertyUnitType == null)
            {
                return Code = enReturnCode.ParameterError;
            }
            if (String.IsNullOrWhiteSpace(_PropertyUnitType.PropertyUnitTypeName))
            {
                return Code = enReturnCode.Uti_RoomCategoryNameCantBeEmpty;
            }
            LSTPropertyUnitTypes PropertyUnitType = null;
            DateTime operationTime = CUtility.GetCurrentDateTime();
            // Passed as the first argument to CUtility.ExtractTextId so both branches build
            // PropertyUnitTypeTextId the same way.
            const Int32 PropertyUnitTypeEntityID = 37;
            if (_PropertyUnitType.Action == enAction.Add)
            {
                Code = m_DbContext.GetFirstOrDefault<LSTPropertyUnitTypes>(ref PropertyUnitType, new { PropertyUnitTypeName = _PropertyUnitType.PropertyUnitTypeName });
                if (Code != enReturnCode.OK)
                {
                    return Code;
                }
                if (PropertyUnitType != null)
                {
                    return Code = enReturnCode.Uti_RoomCategoryNameAlreadyExistsMon;
                }
                Int32 PropertyUnitTypeId = 0; 
                // Allocates the next LSTPropertyUnitTypes.PropertyUnitTypeIdPK before the
                // transaction. That id is reused for the text id and RECID1INT.
                Code = m_DbContext.GetNextMaxId("LSTPropertyUnitTypes", "PropertyUnitTypeIdPK", ref PropertyUnitTypeId, 0);
                if (Code != enReturnCode.OK)
                {
                    return Code;
                }
                LSTPropertyUnitTypes item = new LSTPropertyUnitTypes
                {
                    PropertyUnitTypeIdPK = PropertyUnitTypeId,
                    PropertyUnitTypeTextId = CUtility.ExtractTextId(PropertyUnitTypeEntityID.ToString(), _PropertyUnitType.PropertyUnitTypeName, PropertyUnitTypeId.ToString(), 50),
                    PropertyUnitTypeName = _PropertyUnitType.PropertyUnitTypeName,
                    StatusIdFK = _PropertyUnitType.StatusIdFK
                };
                dbEntityList.Insert(item);

                // Same license gate as for manufacturers: sync rows exist only for Professional
                // edition in OnPremise mode.
                if (CLicenseInfo.INSTANCE.Edition == enEdition.Professional && CLicenseInfo.INSTANCE.ClientMode == enClientMode.OnPremise)
                {
                    List<VMOrgOffices> offices = new List<VMOrgOffices>();
                    GetOfficesList(ref offices, null);
                    if (offices?.Count > 0)
                    {
                        foreach (var office in offices)
                        {
                            if (office.OfficeIdPK >= 0) // Only for real offices, skip to server place holders
                            {
                                dbEntityList.Insert(new SyncTracking
                                {
                                    EntityState = (Int32)enEntityState.Added,
                                    SyncEntityId = (Int32)enSyncEntity.PropertyUnitTypes,
                                    SyncFlag = (Int32)enSyncFlag.Insert,
                                    RECID1INT = item.PropertyUnitTypeIdPK,
                                    OfficeIdFK = office.OfficeIdPK,
                                    CREATEDON = operationTime,
                                    TICKCOUNT = operationTime.Ticks
                                });

                            }
                        }
                    }
                }
            }
            else if (_PropertyUnitType.Action == enAction.Update)
            {
                // Only the null result is tested here, so a lookup that fails and leaves the
                // record null is reported as Uti_RoomCategoryNotFound rather than with the
                // database code.
                Code = m_DbContext.GetFirstOrDefault<LSTPropertyUnitTypes>(ref PropertyUnitType, new { PropertyUnitTypeIdPK = _PropertyUnitType.PropertyUnitTypeIdPK });
                if (PropertyUnitType == null)
                {
                    return Code = enReturnCode.Uti_RoomCategoryNotFound;
                }
                LSTPropertyUnitTypes PropertyUnitType2 = null;
                // As with manufacturers, a match on the unit type's own id is allowed. Only a
                // different id with the same name returns Uti_RoomCategoryNameAlreadyExistsMon.
                Code = m_DbContext.GetFirstOrDefault<LSTPropertyUnitTypes>(ref PropertyUnitType2, new { PropertyUnitTypeName = _PropertyUnitType.PropertyUnitTypeName });
                if (Code != enReturnCode.OK)
                {
                    return Code;
                }
                else if (PropertyUnitType2 != null && PropertyUnitType2.PropertyUnitTypeIdPK != PropertyUnitType.PropertyUnitTypeIdPK)
                {
                    return Code = enReturnCode.Uti_RoomCategoryNameAlreadyExistsMon;
                }
                // The update carries the primary key, text id, name and status from the view
                // model. No RowVersion is set.
                LSTPropertyUnitTypes item = new LSTPropertyUnitTypes
                {
                    PropertyUnitTypeIdPK = _PropertyUnitType.PropertyUnitTypeIdPK,
                    PropertyUnitTypeTextId = CUtility.ExtractTextId(PropertyUnitTypeEntityID.ToString(), _PropertyUnitType.PropertyUnitTypeName, _PropertyUnitType.PropertyUnitTypeIdPK.ToString(), 50),
                    PropertyUnitTypeName = _PropertyUnitType.PropertyUnitTypeName,
                    StatusIdFK = _PropertyUnitType.StatusIdFK
                    
                };
                dbEntityList.Update(item);

                if (CLicenseInfo.INSTANCE.Edition == enEdition.Professional && CLicenseInfo.INSTANCE.ClientMode == enClientMode.OnPremise)
                {
                    List<VMOrgOffices> offices = new List<VMOrgOffices>();
                    GetOfficesList(ref offices, null);
                    if (offices?.Count > 0)
                    {
                        foreach (var office in offices)
                        {
                            if (office.OfficeIdPK >= 0) // Only for real offices, skip to server place holders
                            {
                                // One Update-flagged sync row is queued per non-negative office
                                // id, all stamped with the shared operationTime.
                                dbEntityList.Insert(new SyncTracking
                                {
                                    EntityState = (Int32)enEntityState.Added,
                                    SyncEntityId = (Int32)enSyncEntity.PropertyUnitTypes,
                                    SyncFlag = (Int32)enSyncFlag.Update,
                                    RECID1INT = item.PropertyUnitTypeIdPK,
                                    OfficeIdFK = office.OfficeIdPK,
                                    CREATEDON = operationTime,
                                    TICKCOUNT = operationTime.Ticks
                                });
                            }
                        }
                    }
                }

            }
            // A single commit covers the unit type and its sync rows. Early returns above leave
            // the database untouched.
            Code = m_DbContext.SaveUpdateTransaction(dbEntityList);
            if (Code == enReturnCode.OK)
            {
                CAppCache.INSTANCE.RefreshBanksCache(CurrentLanguage.LanguageISO2);
            }
            return Code;
        }

        #endregion PropertyUnitTypes

        #region Property Amenities

        /// <summary>
        /// Loads every amenity with a null filter and no language argument. Rows are mapped
        /// whenever the list is non-empty, independent of Code, which is returned as the database
        /// reported it.
        /// </summary>
        public enReturnCode GetPropertyAmenitiesList(ref List<VMLSTPropertyAmenities> _PropertyAmenitiesList)
        {
            enReturnCode Code = enReturnCode.OK;
            _PropertyAmenitiesList = new List<VMLSTPropertyAmenities>();
            List<LSTPropertyAmenities> PropertyAmenitiesList = new List<LSTPropertyAmenities>();
            Code = m_DbContext.GetList<LSTPropertyAmenities>(ref PropertyAmenitiesList, null);
            if (PropertyAmenitiesList?.Count > 0)
            {
                foreach (var enTmp in PropertyAmenitiesList)
                {
                    _PropertyAmenitiesList.Add(CValueIjector.InjectFrom<VMLSTPropertyAmenities>(new VMLSTPropertyAmenities(), enTmp));
                }
            }
            return Code;
        }

        /// <summary>
        /// Loads the full amenity list once and matches names with a case-insensitive comparison.
        /// On Add, any match blocks the insert. On Update, the match by name, not by id, decides
        /// between Modified and Added.
        /// </summary>
        public enReturnCode SaveUpdatePropertyAmenity(VMLSTPropertyAmenities _PropertyAmenity)
        {
            enReturnCode Code = enReturnCode.OK;
            List<LSTPropertyAmenities> PropertyAmenityList = new List<LSTPropertyAmenities>();
            // This code is overwritten by the SaveUpdate result in both branches. It is returned
            // as-is only when Action is neither Add nor Update.
            Code = m_DbContext.GetList<LSTPropertyAmenities>(ref PropertyAmenityList, null);

            if (_PropertyAmenity.Action == enAction.Add)
            {
                if (PropertyAmenityList?.Count > 0)
                {
                    foreach (var enPA in PropertyAmenityList)
                    {
                        // String.Compare with ignoreCase true treats "WiFi" and "wifi" as equal,
                        // so the second one is rejected as a duplicate.
                        if (String.Compare(enPA.PropertyAmenityName, _PropertyAmenity.PropertyAmenityName, true) == 0)
                        {
                            return Code = enReturnCode.Uti_PropertyAmenityNameAlreadyExistsMon;
                        }
                    }
                }
                // The view model is copied into a new entity and saved directly with SaveUpdate.
                // No id allocation, sync rows or cache refresh take place for amenities.
                Code = m_DbContext.SaveUpdate<LSTPropertyAmenities>(CValueIjector.InjectFrom<LSTPropertyAmenities>(new LSTPropertyAmenities(), _PropertyAmenity), enEntityState.Added);
            }
            else if (_PropertyAmenity.Action == enAction.Update)
            {
                LSTPropertyAmenities SelectedPropertyAmenity = null;
                if (PropertyAmenityList?.Count > 0)
                {
                    foreach (var enPA in PropertyAmenityList)
                    {
                        if (String.Compare(enPA.PropertyAmenityName, _PropertyAmenity.PropertyAmenityName, true) == 0)
                        {
                            SelectedPropertyAmenity = enPA;
                            // Stops at the first name match. Only whether a match was found is
                            // used afterwards.
                            break;
                        }
                    }
                }
                // An Update whose name matches an existing amenity is saved as Modified. With no
                // match, the else branch saves it as a new Added row instead, so an Update can
                // create a record.
                if (SelectedPropertyAmenity != null)
                {
                    Code = m_DbContext.SaveUpdate<LSTPropertyAmenities>(CValueIjector.InjectFrom<LSTPropertyAmenities>(new LSTPropertyAmenities(), _PropertyAmenity), enEntityState.Modified);
                }
                else
                {
                    Code = m_DbContext.SaveUpdate<LSTPropertyAmenities>(CValueIjector.InjectFrom<LSTPropertyAmenities>(new LSTPropertyAmenities(), _PropertyAmenity), enEntityState.Added);
                }
            }
            return Code;
        }
        #endregion Property Amenities

        #region Property Services

        /// <summary>
        /// Same pattern as GetPropertyAmenitiesList: reads every service with a null filter, maps
        /// whenever the list is non-empty, and returns the database code unchanged.
        /// </summary>
        public enReturnCode GetPropertyServicesList(ref List<VMLSTPropertyServices> _PropertyServicesList)
        {
            enReturnCode Code = enReturnCode.OK;
            _PropertyServicesList = new List<VMLSTPropertyServices>();
            List<LSTPropertyServices> PropertyServicesList = new List<LSTPropertyServices>();
            Code = m_DbContext.GetList<LSTPropertyServices>(ref PropertyServicesList, null);
            if (PropertyServicesList?.Count > 0)
            {
                foreach (var enPS in PropertyServicesList)
                {
                    _PropertyServicesList.Add(CValueIjector.InjectFrom<VMLSTPropertyServices>(new VMLSTPropertyServices(), enPS));
                }
            }
            return Code;
        }

        #endregion Property Services
    }
}
