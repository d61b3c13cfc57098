/*
 * Handles the lookup lists behind property services and their taxes, service frequencies,
 * properties, property values, identity types and units of measure, converting between database
 * entities and view models with InjectFrom. The read methods ask m_DbContext for rows filtered by
 * a language ISO2 code and copy each row into a new view model. The save methods first validate
 * the input. They then queue inserts, updates and deletes in a DbEntityList and commit them with
 * one SaveUpdateTransaction call. For property values and identity types in Enterprise edition
 * with POSAndPMSSite client mode, the same transaction also gets one SyncTracking row per office
 * whose id is not negative. After a successful save of either of those, the cache for the current
 * language is refreshed. Results come back as enReturnCode values, and the getters that catch
 * exceptions log them before returning a load-error code.
 */
namespace ElteRio.LinkedPOS.AppContext
{
    using ElteRio.Common;
    using ElteRio.LinkedPOS.Common;
    using ElteRio.LinkedPOS.DbContext;
    using ElteRio.LinkedPOS.Exceptions;
    using ElteRio.LinkedPOS.IntegrationKit;
    using ShopifySharp;
    using ShopifySharp.Filters;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Security.Cryptography;
    using System.Security.Permissions;
    using System.Windows.Forms;

    public partial class CAppContext : CDisposable, ILinkedPOS, IElteRio
    {
        /// <summary>
        /// Checks and update LSTPropertyServices
        /// </summary>
        /// <param name="_PropertyService"></param>
        /// <returns></returns>
        public enReturnCode SaveUpdatePropertyService(VMLSTPropertyServices _PropertyService)
        {
            // ret is overwritten straight away by the GetList result. If Action is neither Add nor
            // Edit, nothing is queued and that GetList code is what the method returns.
            enReturnCode ret = 0;
            List<DbContext.LSTPropertyServices> services = new List<DbContext.LSTPropertyServices>();

            // Loads every property service, since the filter is null. Both branches use this one
            // list for their duplicate-name checks.
            ret = m_DbContext.GetList <DbContext.LSTPropertyServices> (ref services, null);

            // Collects every row change so the service and its tax rows are written together by
            // the single SaveUpdateTransaction at the end.
            DbContext.DbEntityList entityList = new DbContext.DbEntityList();

            if (_PropertyService.Action == enAction.Add)
            {
                if (services?.Count > 0)
                {
                    foreach (DbContext.LSTPropertyServices propService in services)
                    {
                        // The compare ignores case, so a new name "Cleaning" is rejected when
                        // "cleaning" already exists.
                        if (String.Compare(propService.PropertyServiceName, _PropertyService.PropertyServiceName, true) == 0)
                        {
                            return enReturnCode.CDException_CAppContext_SaveUpdatePropertyService_DuplicateNameFound;
                        }
                    }
                }

                // Starts at -1, so if GetMaxId leaves maxId unchanged the new key is 0. A stored
                // maximum of 7 gives the new service the key 8.
                int maxId = -1;
                m_DbContext.GetMaxId("LSTPropertyServices", "PropertyServiceIdPK", ref maxId);

                _PropertyService.PropertyServiceIdPK = maxId + 1;

                // InjectFrom copies the matching properties of the view model, including the key
                // just assigned, into a fresh entity for insertion.
                entityList.Insert(new DbContext.LSTPropertyServices().InjectFrom<DbContext.LSTPropertyServices>(_PropertyService));

                if (_PropertyService.PropertyServiceTaxes?.Count > 0)
                {
                    foreach (VMPropertyServiceTaxes propServiceTax in _PropertyService.PropertyServiceTaxes)
                    {
                        // Each tax row is stamped with the parent's new key before insertion, so
                        // it points at the service queued in the same transaction.
                        propServiceTax.PropertyServiceIdFK = _PropertyService.PropertyServiceIdPK;
                        entityList.Insert(new DbContext.PropertyServiceTaxes().InjectFrom<DbContext.PropertyServiceTaxes>(propServiceTax));
                    }
                }

            }
            else if (_PropertyService.Action == enAction.Edit)
            {
                DbContext.LSTPropertyServices dbPropService = null;
                // The row being edited must exist. A lookup error code is passed back unchanged,
                // and a missing row gives EditIdNotFound.
                ret = m_DbContext.GetFirstOrDefault<DbContext.LSTPropertyServices>(ref dbPropService,
                                     new { PropertyServiceIdPK = _PropertyService.PropertyServiceIdPK });
                if (ret != enReturnCode.Success)
                {
                    return ret;
                }
                else if (dbPropService == null)
                {
                    return enReturnCode.CDException_CAppContext_SaveUpdatePropertyService_EditIdNotFound;
                }

                if (services?.Count > 0)
                {
                    foreach (DbContext.LSTPropertyServices propService in services)
                    {
                        // A clash counts only when a different key holds the same name, ignoring
                        // case. Renaming a service to its own name in a different case is
                        // accepted.
                        if ((String.Compare(propService.PropertyServiceName, _PropertyService.PropertyServiceName, true) == 0) &&
                            (propService.PropertyServiceIdPK != _PropertyService.PropertyServiceIdPK))
                        {
                            return enReturnCode.CDException_CAppContext_SaveUpdatePropertyService_DuplicateNameFound;
                        }
                    }
                }

                List<DbContext.PropertyServiceTaxes> dbPropServicesTaxesList = null;
                // Fetches the stored tax rows of this service so they can be dropped and replaced
                // by the incoming set.
                ret = m_DbContext.GetList<DbContext.PropertyServiceTaxes>(ref dbPropServicesTaxesList,
                    new { PropertyServiceIdFK = _PropertyService.PropertyServiceIdPK });

                if (ret != enReturnCode.Success)
                {
                    return ret;
                }

                if (dbPropServicesTaxesList != null)
                {
                    foreach (DbContext.PropertyServiceTaxes dbPropServiceTax in dbPropServicesTaxesList)
                    {
                        // Taxes are replaced wholesale. Every stored tax row is deleted, and then
                        // only the view model's taxes are inserted, so a null or empty tax list
                        // leaves the service with no taxes.
                        entityList.Delete(dbPropServiceTax);
                    }
                }
                // The service row is updated from the view model as a whole, so every injected
                // property, not only the name, overwrites the stored values.
                entityList.Update(new DbContext.LSTPropertyServices().InjectFrom<DbContext.LSTPropertyServices>(_PropertyService));

                if (_PropertyService.PropertyServiceTaxes?.Count > 0)
                {
                    foreach (VMPropertyServiceTaxes propServiceTax in _PropertyService.PropertyServiceTaxes)
                    {
                        propServiceTax.PropertyServiceIdFK = _PropertyService.PropertyServiceIdPK;
                        entityList.Insert(new DbContext.PropertyServiceTaxes().InjectFrom<DbContext.PropertyServiceTaxes>(propServiceTax));
                    }
                }
            }

            // Commits only when something was queued. Otherwise ret keeps the code from the
            // earlier lookups.
            if (entityList.Count > 0)
            {
                ret = m_DbContext.SaveUpdateTransaction(entityList);
            }
            return ret;
        }

        /// <summary>
        /// Gets LSTPropertyServiceFrequencies
        /// </summary>
        /// <param name="_PropertyServiceFrequenciesList"></param>
        /// <returns></returns>
        public enReturnCode GetPropertyServiceFrequenciesList(ref List<VMLSTPropertyServiceFrequencies> _PropertyServiceFrequenciesList)
        {
            enReturnCode ret = enReturnCode.Success;
            // The output is always replaced by a new list, so callers get an empty list rather
            // than null when no frequencies come back.
            _PropertyServiceFrequenciesList = new List<VMLSTPropertyServiceFrequencies>();

            List<DbContext.LSTPropertyServiceFrequencies> dbSvcFrequenciesList = new List<DbContext.LSTPropertyServiceFrequencies>();
            // The language here comes from m_RequestContext, while the other getters in this class
            // use CurrentLanguage. ret is never reassigned, so the method returns Success and an
            // empty list is the only sign that nothing was found.
            m_DbContext.GetPropertyServiceFrequenciesList(m_RequestContext.LanguageISO2, ref dbSvcFrequenciesList);
            if (dbSvcFrequenciesList?.Count > 0)
            {
                foreach (DbContext.LSTPropertyServiceFrequencies dbFrequency in dbSvcFrequenciesList)
                {
                    _PropertyServiceFrequenciesList.Add(new VMLSTPropertyServiceFrequencies().InjectFrom<VMLSTPropertyServiceFrequencies>(dbFrequency));
                }
            }

            return ret;
        }

        /// <summary>
        /// Gets LSTProperties
        /// </summary>
        /// <param name="_PropertiesList"></param>
        /// <returns></returns>
        public enReturnCode GetPropertiesList(ref List<VMLSTProperties> _PropertiesList)
        {
            enReturnCode ret = enReturnCode.Success;
            try
            {
                List<DbContext.LSTProperties> dbPropertiesList = null;
                ret = m_DbContext.GetPropertiesList(this.CurrentLanguage.LanguageISO2, ref dbPropertiesList);
                // On an error code or a null result the output becomes null rather than empty, so
                // callers must check for null.
                if ((dbPropertiesList != null) && (ret == enReturnCode.Success))
                {
                    _PropertiesList = new List<VMLSTProperties>();
                    foreach (DbContext.LSTProperties dbProperty in dbPropertiesList)
                    {
                        _PropertiesList.Add(new VMLSTProperties().InjectFrom<VMLSTProperties>(dbProperty));
                    }
                }
                else
                {
                    _PropertiesList = null;
                }
            }
            catch (Exception exp)
            {
                _PropertiesList = null;
                // An exception is logged and mapped to LSTIdentityTypes_Error_LoadList, the same
                // code the identity-type list loader uses.
                ret = enReturnCode.LSTIdentityTypes_Error_LoadList;
                CLoggingHelper.INSTANCE.Write(exp);
            }
            return ret;
        }

        /// <summary>
        /// Inserts data into LSTProperties
        /// </summary>
        /// <param name="_Property"></param>
        /// <returns></returns>
        public enReturnCode SaveUpdateProperty(VMLSTProperties _Property)
        {
            // A null view model and a blank or whitespace-only name are rejected before anything
            // reaches the database.
            if (_Property == null)
            {
                return enReturnCode.General_NullParameterPassed;
            }

            if (String.IsNullOrWhiteSpace(_Property.PropertyName))
            {
                return enReturnCode.CDException_CAppContext_SaveUpdateProperty_PropertyNameNull;
            }

            // Always passes enEntityState.Create, so this method only inserts, and it makes no
            // duplicate-name check of its own.
            return m_DbContext.SaveUpdate<DbContext.LSTProperties>(
                new DbContext.LSTProperties().InjectFrom<DbContext.LSTProperties>(_Property), enEntityState.Create);
        }

        /// <summary>
        /// Retrieves Item Property values
        /// </summary>
        /// <param name="_PropertyName"></param>
        /// <param name="_PropertyValuesList"></param>
        /// <param name="_Filters"></param>
        /// <returns></returns>
        public enReturnCode GetPropertyValuesList(string _PropertyName, ref List<VMLSTPropertyValues> _PropertyValuesList,
            List<CDFilter> _Filters)
        {
            enReturnCode ret = enReturnCode.Success;
            try
            {
                // When the caller supplies a list, the name filter is appended to that same list.
                // Reusing one list across calls therefore piles up PropertyName filters.
                if (_Filters == null)
                {
                    _Filters = new List<CDFilter>();
                }

                // Narrows the results to rows whose PropertyName equals the argument, on top of
                // any filters the caller passed.
                CDFilter propNameFilter = new CDFilter
                {
                    FieldName = "PropertyName",
                    ContentType = enContentType.NVarchar,
                    CLRDataType = typeof(string).ToString(),
                    Operator = "EqualTo"
                };

                propNameFilter.Values.Add(_PropertyName);
                propNameFilter.Values.Add(_PropertyName);

                _Filters.Add(propNameFilter);

                List<DbContext.LSTPropertyValues> dbPropertyValuesList = null;

                ret = m_DbContext.GetPropertyValuesList(this.CurrentLanguage.LanguageISO2, _Filters, ref dbPropertyValuesList);
                // As with the properties list, an error code or a null result leaves the output
                // null rather than empty.
                if ((dbPropertyValuesList != null) && (ret == enReturnCode.Success))
                {
                    _PropertyValuesList = new List<VMLSTPropertyValues>();
                    foreach (DbContext.LSTPropertyValues dbPropertyValue in dbPropertyValuesList)
                    {
                        _PropertyValuesList.Add(new VMLSTPropertyValues().InjectFrom<VMLSTPropertyValues>(dbPropertyValue));
                    }
                }
                else
                {
                    _PropertyValuesList = null;
                }
            }
            catch (Exception exp)
            {
                // Any exception clears the output, is logged, and returns the shared list-load
                // error code.
                _PropertyValuesList = null;
                ret = enReturnCode.LSTIdentityTypes_Error_LoadList;
                CLoggingHelper.INSTANCE.Write(exp);
            }
            return ret;
        }

        /// <summary>
        /// Inserts data into LSTPropertyValues
        /// </summary>
        /// <param name="_PropertyValue"></param>
        /// <returns></returns>
        public enReturnCode SaveUpdatePropertyValue(VMLSTPropertyValues _PropertyValue)
        {
            if (_PropertyValue == null)
            {
                return enReturnCode.General_NullParameterPassed;
            }

            // Both the value text and the code must be present. Whitespace alone counts as
            // missing.
            if (String.IsNullOrWhiteSpace(_PropertyValue.PropertyValue))
            {
                return enReturnCode.CDException_CAppContext_SaveUpdateProperty_PropertyValueNull;
            }

            if (String.IsNullOrWhiteSpace(_PropertyValue.PropertyCode))
            {
                return enReturnCode.CDException_CAppContext_SaveUpdateProperty_PropertyCodeNull;
            }

            DbContext.DbEntityList entityList = new DbContext.DbEntityList();

            // DisplayOrder is the highest DisplayOrder across all of LSTPropertyValues plus one,
            // not per property name. A stored maximum of 12 gives 13, and if GetMaxId leaves maxId
            // at 0 the new row gets 1.
            int maxId = 0;
            m_DbContext.GetMaxId("LSTPropertyValues", "DisplayOrder", ref maxId);
            maxId++;
            _PropertyValue.DisplayOrder= maxId;


            //Add Property Values
            entityList.Insert(new DbContext.LSTPropertyValues().InjectFrom<DbContext.LSTPropertyValues>(_PropertyValue));

            // Sync tracking is queued only when both license conditions hold. In any other setup
            // only the value row is written.
            if ((CLicenseInfo.INSTANCE.Edition == enEdition.Enterprise) && (CLicenseInfo.INSTANCE.ClientMode == enClientMode.POSAndPMSSite))
            {
                List<VMOrgOffices> officeList = new List<VMOrgOffices>();
                // The return code of GetOfficesList is not examined. If the list comes back empty,
                // no tracking rows are added.
                this.GetOfficesList(ref officeList, null);

                if (officeList?.Count > 0)
                {
                    //Update Sync Tracking

                    foreach (VMOrgOffices office in officeList)
                    {
                        // Offices with a negative id are skipped. Every other office gets its own
                        // tracking row.
                        if (office.OfficeIdPK >= 0)
                        {
                            // The tracking row identifies the value by its name, value, code,
                            // group and display order rather than by a numeric key.
                            entityList.Insert(new DbContext.SyncTracking()
                            {
                                EntityState = (int)enEntityState.Create,
                                SyncEntityId = (int)enSyncEntity.LSTPropertyValues,
                                SyncFlag = (int)enSyncFlag.NotSynched,
                                RECID1NVARCHAR50 = _PropertyValue.PropertyName,
                                RECID2NVARCHAR50 = _PropertyValue.PropertyValue,
                                RECID3NVARCHAR50 = _PropertyValue.PropertyCode,
                                RECID1NVARCHAR255 = _PropertyValue.PropertyGroup,
                                RECID1INT= _PropertyValue.DisplayOrder,
                                OfficeIdFK = office.OfficeIdPK,
                                CREATEDON = DateTime.Now,
                                TICKCOUNT= DateTime.Now.Ticks
                            });
                        }
                    }
                }
            }
            // The value row and all its tracking rows commit together in one transaction.
            enReturnCode ret = m_DbContext.SaveUpdateTransaction(entityList);

            if (ret == enReturnCode.Success)
            {
                // The cache is refreshed only after a successful commit, and only for the current
                // language.
                CAppCache.INSTANCE.RefreshItemPropertyValuesCache(this.CurrentLanguage.LanguageISO2);
            }

            return ret;
        }

        /// <summary>
        /// Retrieves Identification Types
        /// </summary>
        /// <param name="_IdentityTypeList"></param>
        /// <param name="_Filter"></param>
        /// <returns></returns>
        public enReturnCode GetIdentityTypesList(ref List<VMLSTIdentityTypes> _IdentityTypeList, List<CDFilter> _Filter)
        {
            enReturnCode ret = enReturnCode.Success;
            // The output is pre-set to an empty list, so a failed lookup leaves it empty rather
            // than null. If an exception hits during the loop, it keeps the entries already added.
            _IdentityTypeList = new List<VMLSTIdentityTypes>();
            try
            {
                List<DbContext.LSTIdentityTypes> dbIdentityTypes = null;
                // The caller's filter list is passed through unchanged and may be null.
                ret = m_DbContext.GetIdentityTypesList(this.CurrentLanguage.LanguageISO2, _Filter, ref dbIdentityTypes);
                if ((dbIdentityTypes != null) && (ret == enReturnCode.Success))
                {
                    foreach (DbContext.LSTIdentityTypes dblstidenttype in dbIdentityTypes)
                    {
                        _IdentityTypeList.Add(new VMLSTIdentityTypes().InjectFrom<VMLSTIdentityTypes>(dblstidenttype));
                    }
                }
            }
            catch (Exception exp)
            {
                CLoggingHelper.INSTANCE.Write(exp);
                ret = enReturnCode.LSTIdentityTypes_Error_LoadList;
            }
            return ret;
        }

        /// <summary>
        /// Retrieves single Identification Type
        /// </summary>
        /// <param name="_IdentityType"></param>
        /// <param name="_IdentityTypeId"></param>
        /// <returns></returns>
        public enReturnCode GetIdentityType(ref VMLSTIdentityTypes _IdentityType, Int32 _IdentityTypeId)
        {
            enReturnCode ret = enReturnCode.Success;

            try
            {
                // The preset instance may be replaced by the lookup. The output is assigned only
                // when the call succeeds and yields a row, and is null otherwise.
                DbContext.LSTIdentityTypes dbIdentityType = new DbContext.LSTIdentityTypes();
                ret = m_DbContext.GetIdentityType(this.CurrentLanguage.LanguageISO2, _IdentityTypeId, ref dbIdentityType);
                if ((ret == enReturnCode.Success) && (dbIdentityType != null))
                {
                    _IdentityType = new VMLSTIdentityTypes().InjectFrom<VMLSTIdentityTypes>(dbIdentityType);
                }
                else
                {
                    _IdentityType = null;
                }
            }
            catch (Exception exp)
            {
                CLoggingHelper.INSTANCE.Write(exp);
                ret = enReturnCode.LSTIdentityTypes_Error_LoadIdentityType;
                // The output is cleared on any exception, so callers never see a partly filled
                // object.
                _IdentityType = null;
            }
            return ret;
        }

        /// <summary>
        /// Add New Identification Type
        /// </summary>
        /// <param name="_IdentityType"></param>
        /// <returns></returns>
        public enReturnCode SaveUpdateIdentityType(VMLSTIdentityTypes _IdentityType)
        {
            enReturnCode ret = enReturnCode.Success;
            DbContext.DbEntityList entityList = new DbContext.DbEntityList();

            // Validation happens before any database access. The null check must come first
            // because the name check dereferences _IdentityType.
            if (_IdentityType == null)
            {
                return ret = enReturnCode.General_NullParameterPassed;
            }

            if (String.IsNullOrWhiteSpace(_IdentityType.IdentityTypeName))
            {
                return ret = enReturnCode.CAppContext_IDOC_TypeNameCantBeNullorEmpty;
            }

            // One timestamp is shared by the entity's created and modified fields and the tracking
            // rows' CREATEDON and TICKCOUNT, so all rows of this save carry the same time.
            DateTime currDate = CUtility.GetCurrentDateTime();
            // The same prefix value is passed to ExtractTextId in both Add and Edit, so a type's
            // text id is always built from this prefix, its name and its key, capped at 50.
            int prefix = 2;

            DbContext.LSTIdentityTypes dbLSTIdentityTypeObj = null;

            if (_IdentityType.Action == enAction.Add)
            {
                //Check Name Duplicate
                ret =
                m_DbContext.GetFirstOrDefault<DbContext.LSTIdentityTypes>(ref dbLSTIdentityTypeObj,
                    new { IdentityTypeName = _IdentityType.IdentityTypeName });

                if (ret != enReturnCode.Success)
                {
                    return ret;
                }

                if (dbLSTIdentityTypeObj != null)
                {
                    return ret = enReturnCode.CDException_CAppContext_Add_IdentityType_DuplicateNameFound;
                }


                //Create and Insert new VMLSTIdentityTypes into DBContext
                int maxIdentityTypeID = 0;
                // GetNextMaxId returns the key to use directly, with no +1 here as in the other
                // save methods, and a failure code stops the save.
                ret = m_DbContext.GetNextMaxId("LSTIdentityTypes", "IdentityTypeIdPK", ref maxIdentityTypeID);

                if (ret != enReturnCode.Success)
                {
                    return ret;
                }



                // A new type starts Active, belongs to the current user's office, has the current
                // user as both creator and modifier, and starts at RowVersion 1.
                DbContext.LSTIdentityTypes dbIdentityType = new DbContext.LSTIdentityTypes()
                {
                    IdentityTypeIdPK = maxIdentityTypeID,
                    IdentityTypeTextId = CUtility.ExtractTextId(prefix.ToString(), _IdentityType.IdentityTypeName, maxIdentityTypeID.ToString(), 50),
                    IdentityTypeName = _IdentityType.IdentityTypeName,
                    OfficeIdFK = this.CurrentUser.CurrentOffice,
                    StatusIdFK = (int)enStatus.Active,
                    CreatedBy = this.CurrentUser.UserId,
                    CreatedDate = currDate,
                    ModifiedBy = this.CurrentUser.UserId,
                    ModifiedDate = currDate,
                    RowVersion = 1
                };

                entityList.Insert(dbIdentityType);

                // The same license conditions as for property values decide whether tracking rows
                // are added.
                if ((CLicenseInfo.INSTANCE.Edition == enEdition.Enterprise) && (CLicenseInfo.INSTANCE.ClientMode == enClientMode.POSAndPMSSite))
                {
                    List<VMOrgOffices> officeList = new List<VMOrgOffices>();
                    this.GetOfficesList(ref officeList, null);

                    if (officeList?.Count > 0)
                    {
                        //Update Sync Tracking
                        foreach (VMOrgOffices office in officeList)
                        {
                            if (office.OfficeIdPK >= 0)
                            {
                                // Each office's tracking row points at the new type through
                                // RECID1INT and is marked Create and NotSynched.
                                entityList.Insert(new DbContext.SyncTracking()
                                {
                                    EntityState = (int)enEntityState.Create,
                                    SyncEntityId = (int)enSyncEntity.LSTIdentityTypes,
                                    SyncFlag = (int)enSyncFlag.NotSynched,
                                    RECID1INT = dbIdentityType.IdentityTypeIdPK,
                                    OfficeIdFK = office.OfficeIdPK,
                                    CREATEDON = currDate,
                                    TICKCOUNT = currDate.Ticks
                                });
                            }
                        }
                    }
                }
            }

            // A separate variable for the name lookup keeps dbLSTIdentityTypeObj holding the row
            // being edited, which is needed for the key comparison and the created fields below.
            DbContext.LSTIdentityTypes dbLSTIdentityTypeObject = null;

            // This is a separate if, not an else-if. An Add never matches it, and any Action other
            // than Add or Edit skips both blocks and commits an empty list.
            if (_IdentityType.Action == enAction.Edit)
            {
                ret =
                    m_DbContext.GetFirstOrDefault<DbContext.LSTIdentityTypes>(ref dbLSTIdentityTypeObj,
                        new { IdentityTypeIdPK = _IdentityType.IdentityTypeIdPK });
                if (ret != enReturnCode.Success)
                {
                    return ret;
                }

                // The key lookup must find a row. Otherwise the edit stops with EditIdNotFound
                // before the name check runs.
                if (dbLSTIdentityTypeObj == null)
                {
                    return ret = enReturnCode.CDException_CAppContext_Edit_IdentityType_EditIdNotFound;
                }

                //Check Name Duplicate
                ret =
                    m_DbContext.GetFirstOrDefault<DbContext.LSTIdentityTypes>(ref dbLSTIdentityTypeObject,
                        new { IdentityTypeName = _IdentityType.IdentityTypeName });

                if (ret != enReturnCode.Success)
                {
                    return ret;
                }

                // A name match blocks the edit only when it belongs to a different key, so saving
                // a type under its own name passes.
                if ((dbLSTIdentityTypeObject != null) && (dbLSTIdentityTypeObject.IdentityTypeIdPK != dbLSTIdentityTypeObj.IdentityTypeIdPK))
                {
                    return ret = enReturnCode.CDException_CAppContext_Edit_IdentityType_DuplicateNameFound;
                }

                //Edit Existing VMLSTIdentityTypes and Update to DBContext
                DbContext.LSTIdentityTypes dbIdentityType = new DbContext.LSTIdentityTypes()
                {
                    IdentityTypeIdPK = _IdentityType.IdentityTypeIdPK,
                    IdentityTypeTextId = CUtility.ExtractTextId(prefix.ToString(), _IdentityType.IdentityTypeName, _IdentityType.IdentityTypeIdPK.ToString(), 50),
                    IdentityTypeName = _IdentityType.IdentityTypeName,
                    OfficeIdFK = _IdentityType.OfficeIdFK,
                    StatusIdFK = _IdentityType.StatusIdFK,
                    CreatedBy = dbLSTIdentityTypeObj.CreatedBy,
                    CreatedDate = dbLSTIdentityTypeObj.CreatedDate,
                    ModifiedBy = this.CurrentUser.UserId,
                    ModifiedDate = currDate,
                    RowVersion = (byte)((dbLSTIdentityTypeObj.RowVersion ?? 1) + 1)
                };

                DbContext.LSTIdentityTypes Existing_LSTIdentityTypes1 = dbIdentityType;
                entityList.Update(Existing_LSTIdentityTypes1);

                if ((CLicenseInfo.INSTANCE.Edition == enEdition.Enterprise) && (CLicenseInfo.INSTANCE.ClientMode == enClientMode.POSAndPMSSite))
                {
                    List<VMOrgOffices> officeList = new List<VMOrgOffices>();
                    this.GetOfficesList(ref officeList, null);

                    if (officeList?.Count > 0)
                    {
                        //Update Sync Tracking
                        foreach (VMOrgOffices office in officeList)
                        {
                            if (office.OfficeIdPK >= 0)
                            {
                                // Each office's tracking row for an edit is marked Update and
                                // points at the edited key.
                                entityList.Insert(new DbContext.SyncTracking()
                                {
                                    EntityState = (int)enEntityState.Update,
                                    SyncEntityId = (int)enSyncEntity.LSTIdentityTypes,
                                    SyncFlag = (int)enSyncFlag.NotSynched,
                                    RECID1INT = Existing_LSTIdentityTypes1.IdentityTypeIdPK,
                                    OfficeIdFK = office.OfficeIdPK,
                                    CREATEDON = currDate,
                                    TICKCOUNT = currDate.Ticks
                                });
                            }
                        }
                    }
                }
            }

            // Commits whatever was queued. For an Action other than Add or Edit this is an empty
            // list, and a Success result still triggers the cache refresh below.
            ret = m_DbContext.SaveUpdateTransaction(entityList);

            if (ret == enReturnCode.Success)
            {
                // The identity-type cache is reloaded for the current language only, and only
                // after a successful commit.
                CAppCache.INSTANCE.RefreshIdentityTypesCache(this.CurrentLanguage.LanguageISO2);
            }

            return ret;
        }

        /// <summary>
        /// Retrieves Units of Measure
        /// </summary>
        /// <param name="_UnitOfMeasureList"></param>
        /// <param name="_Filter"></param>
        /// <returns></returns>
        public enReturnCode GetUnitOfMeasureList(ref List<VMLSTUnitOfMeasure> _UnitOfMeasureList, List<CDFilter> _Filter)
        {
            enReturnCode ret = enReturnCode.Success;
            // As with identity types, the output starts as an empty list and stays empty or partly
            // filled on failure instead of becoming null.
            _UnitOfMeasureList = new List<VMLSTUnitOfMeasure>();
            try
            {
                List<DbContext.LSTUnitOfMeasure> dblstuom = null;
                // The caller's filter, possibly null, goes straight to the data layer together
                // with the current language code.
                ret = m_DbContext.GetUnitOfMeasureList(this.CurrentLanguage.LanguageISO2, _Filter, ref dblstuom);
                if ((dblstuom != null) && (ret == enReturnCode.Success))
                {
                    foreach (DbContext.LSTUnitOfMeasure dbuom in dblstuom)
                    {
                        _UnitOfMeasureList.Add(new VMLSTUnitOfMeasure().InjectFrom<VMLSTUnitOfMeasure>(dbuom));
                    }
                }
            }
            catch (Exception exp)
            {
                CLoggingHelper.INSTANCE.Write(exp);
                // Exceptions are logged and reported with LSTUOM_Error_LoadList rather than
                // rethrown.
                ret = enReturnCode.LSTUOM_Error_LoadList;
            }
            return ret;
        }

        /// <summary>
        /// Retrieves single Unit of measure
        /// </summary>
        /// <param name="_UnitOfMeasure"></param>
        /// <param name="_UnitOfMeasureId"></param>
        /// <returns></returns>
        public enReturnCode GetUnitOfMeasure(ref VMLSTUnitOfMeasure _UnitOfMeasure, Int32 _UnitOfMeasureId)
        {
            enReturnCode ret = enReturnCode.Success;

            try
            {
                // The preset instance may be replaced by the lookup. The output is set only when
                // the call succeeds with a row, and is null in every other case, including
                // exceptions.
                DbContext.LSTUnitOfMeasure dbuom = new DbContext.LSTUnitOfMeasure();
                ret = m_DbContext.GetUnitOfMeasure(this.CurrentLanguage.LanguageISO2, _UnitOfMeasureId, ref dbuom);
                if ((ret == enReturnCode.Success) && (dbuom != null))
                {
                    _UnitOfMeasure = new VMLSTUnitOfMeasure().InjectFrom<VMLSTUnitOfMeasure>(dbuom);
                }
                else
                {
                    _UnitOfMeasure = null;
                }
            }
            catch (Exception exp)
            {
                CLoggingHelper.INSTANCE.Write(exp);
                // An exception is logged and reported as LSTUOM_Error_LoadUOM, with the output
                // cleared.
                ret = enReturnCode.LSTUOM_Error_LoadUOM;
                _UnitOfMeasure = null;
            }
            return ret;
        }


    }
}
