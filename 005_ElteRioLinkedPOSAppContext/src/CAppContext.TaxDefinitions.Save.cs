/*
 * Saves profit-margin and tax definitions with their linked entity rows, and reads tax definitions
 * back into view models. Each save method collects pending inserts, updates and deletes in one
 * DbEntityList. It then hands that list to m_DbContext.SaveUpdateTransaction in a single call.
 * Inserts write one definition row per office, with ids based on the table's current maximum,
 * while updates reconcile the stored entity rows against the incoming list. Invoice tax inserts
 * also create a payable account that the new definitions point at, and other invoice tax actions
 * go through the private SaveUpdateTaxDefinition. Successful saves refresh the matching CAppCache
 * entries.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext
    {
        /// <summary>
        /// Inserts or updates a profit-margin definition according to _DiscDef.Action and returns a
        /// code instead of throwing. Exceptions inside the try are logged and become
        /// ExceptionOccured. An action that is neither Insert nor Update leaves the batch empty,
        /// and that empty batch is still passed to SaveUpdateTransaction.
        /// </summary>
        public enReturnCode SaveUpdateProfitMarginDefinition(VMProfitMarginDefinition _DiscDef, List<int> _Offices)
        {
            enReturnCode rc = enReturnCode.Success;
            // An empty office list is rejected before anything is read, for updates as well as
            // inserts, although only inserts use the offices.
            if (_Offices.Count <= 0)
                return rc = enReturnCode.MethodParamHasInvalidValue;

            // One timestamp is taken up front, so every row written in this call carries the same
            // created and modified time.
            DateTime currentDateTime = CDT.GetCurrentDateTime();

            try
            {
                // Pending changes collect here, and nothing reaches the database until
                // SaveUpdateTransaction runs at the end.
                DbEntityList dbEntityList = new DbEntityList();
                // The name must pass CValidator.ValidateString with bounds 1 and 1000; on failure
                // its code is returned as is and nothing is saved.
                if ((rc = CValidator.ValidateString(_DiscDef.ProfitMarginDefinitionName, 1, 1000)) != enReturnCode.Success)
                    return rc;

                if (_DiscDef.Action == enAction.Insert)
                {
                    // Each office gets its own definition row and its own copy of the entity rows.
                    // _DiscDef is reused and overwritten on every pass, so after the loop it holds
                    // the last office's values.
                    foreach (int officeId in _Offices)
                    {
                        int maxiD = 0;
                        // The new id is one more than the largest ProfitMarginDefinitionIdPK that
                        // GetMaxId reports, so a stored maximum of 12 gives 13.
                        m_DbContext.GetMaxId(nameof(DbContext.ProfitMarginDefinitions), nameof(DbContext.ProfitMarginDefinitions.ProfitMarginDefinitionIdPK), ref maxiD);
                        _DiscDef.ProfitMarginDefinitionIdPK = maxiD + 1;
                        // Inserted profit-margin definitions get the Account entity type, whatever
                        // the caller sent.
                        _DiscDef.ProfitMarginEntityType = (int)enProfitMarginEntityType.Account;
                        _DiscDef.CreatedDate = currentDateTime;
                        _DiscDef.CreatedBy = CurrentUser.UserId;
                        _DiscDef.ModifiedDate = currentDateTime;
                        _DiscDef.ModifiedBy = CurrentUser.UserId;
                        _DiscDef.OfficeIdFK = officeId;

                        // InjectFrom copies the matching properties from the view model, and the
                        // text id and name are then set explicitly on the new row.
                        DbContext.ProfitMarginDefinitions ProfitMarginDefinitions = new DbContext.ProfitMarginDefinitions().InjectFrom<DbContext.ProfitMarginDefinitions>(_DiscDef);
                        // The text id comes from the name and the new id joined by an underscore,
                        // such as "Standard_13", and is passed to ExtractTextId with 50.
                        ProfitMarginDefinitions.ProfitMarginDefinitionTextId = CUtility.ExtractTextId(_DiscDef.ProfitMarginDefinitionName + "_" + _DiscDef.ProfitMarginDefinitionIdPK, 50);
                        ProfitMarginDefinitions.ProfitMarginDefinitionName = _DiscDef.ProfitMarginDefinitionName;
                        dbEntityList.Insert(ProfitMarginDefinitions);
                        if (_DiscDef.ProfitMarginEntities != null)
                        {
                            foreach (VMProfitMarginEntity discEntity in _DiscDef.ProfitMarginEntities)
                            {
                                // Each entity is given the id just assigned before it is mapped,
                                // so the caller's view-model entities carry that id after the
                                // call.
                                discEntity.ProfitMarginDefinitionIdFK = _DiscDef.ProfitMarginDefinitionIdPK;
                                dbEntityList.Insert(new DbContext.ProfitMarginEntities().InjectFrom<DbContext.ProfitMarginEntities>(discEntity));
                            }
                        }
                    }
                }
                else if (_DiscDef.Action == enAction.Update)
                {
                    DbContext.ProfitMarginDefinitions dbDiscDef = new DbContext.ProfitMarginDefinitions();
                    m_DbContext.GetProfitMarginDefination(m_RequestContext, _DiscDef.ProfitMarginDefinitionIdPK, ref dbDiscDef);

                    // Only the modified fields are stamped on update; the created fields are
                    // whatever _DiscDef already holds.
                    _DiscDef.ModifiedDate = currentDateTime;
                    _DiscDef.ModifiedBy = CurrentUser.UserId;

                    DbContext.ProfitMarginDefinitions ProfitMarginDefinitions = new DbContext.ProfitMarginDefinitions().InjectFrom<DbContext.ProfitMarginDefinitions>(_DiscDef);
                    // The text id is rebuilt from the current name and id, so renaming a
                    // definition also changes its text id.
                    ProfitMarginDefinitions.ProfitMarginDefinitionTextId = CUtility.ExtractTextId(_DiscDef.ProfitMarginDefinitionName + "_" + _DiscDef.ProfitMarginDefinitionIdPK, 50);
                    ProfitMarginDefinitions.ProfitMarginDefinitionName = _DiscDef.ProfitMarginDefinitionName;
                    dbEntityList.Update(ProfitMarginDefinitions);

                    List<DbContext.ProfitMarginEntities> existingDiscountEntities = null;
                    // The stored entity rows for this definition id are loaded so the incoming
                    // list can be reconciled against them.
                    m_DbContext.GetProfitMarginEntities(m_RequestContext, _DiscDef.ProfitMarginDefinitionIdPK, ref existingDiscountEntities);

                    // A null or empty incoming list means the definition should have no entities,
                    // so every stored row is queued for deletion.
                    if (_DiscDef.ProfitMarginEntities == null || _DiscDef.ProfitMarginEntities.Count == 0)
                    {
                        if (existingDiscountEntities != null)
                        {
                            foreach (DbContext.ProfitMarginEntities discEntity in existingDiscountEntities)
                            {
                                dbEntityList.Delete(discEntity);
                            }
                        }
                    }
                    else
                    {
                        // When nothing is stored, every incoming entity is inserted as a new row.
                        if (existingDiscountEntities == null || existingDiscountEntities.Count == 0)
                        {
                            foreach (VMProfitMarginEntity discEntity in _DiscDef.ProfitMarginEntities)
                            {
                                discEntity.ProfitMarginDefinitionIdFK = _DiscDef.ProfitMarginDefinitionIdPK;
                                dbEntityList.Insert(new DbContext.ProfitMarginEntities().InjectFrom<DbContext.ProfitMarginEntities>(discEntity));
                            }
                        }
                        else
                        {
                            // Otherwise the two lists are compared on ProfitMarginEntityIdFK,
                            // ignoring case. For stored {A, B} and incoming {b, C}, A is deleted,
                            // C is inserted and B is kept because it matches b. Matched rows are
                            // neither deleted nor updated.
                            foreach (DbContext.ProfitMarginEntities existingDiscountEntity in existingDiscountEntities)
                            {
                                if (!_DiscDef.ProfitMarginEntities.Exists(te => string.Compare(te.ProfitMarginEntityIdFK, existingDiscountEntity.ProfitMarginEntityIdFK, true) == 0))
                                {
                                    dbEntityList.Delete(existingDiscountEntity);
                                }
                            }

                            foreach (VMProfitMarginEntity discEntity in _DiscDef.ProfitMarginEntities)
                            {
                                if (!existingDiscountEntities.Exists(te => string.Compare(te.ProfitMarginEntityIdFK, discEntity.ProfitMarginEntityIdFK, true) == 0))
                                {
                                    discEntity.ProfitMarginDefinitionIdFK = _DiscDef.ProfitMarginDefinitionIdPK;
                                    dbEntityList.Insert(new DbContext.ProfitMarginEntities().InjectFrom<DbContext.ProfitMarginEntities>(discEntity));
                                }
                            }
                        }
                    }

                }

                // All queued inserts, updates and deletes go through this one call. The cache is
                // refreshed only when the call reports Success, using the request context's
                // language.
                rc = m_DbContext.SaveUpdateTransaction(dbEntityList);
                if (rc == enReturnCode.Success)
                {
                    CAppCache.INSTANCE.RefreshProfitMarginDefinitionsCache(m_RequestContext.LanguageISO2);
                }
            }
            catch (Exception e)
            {
                // The exception is logged and not rethrown; the caller only sees ExceptionOccured.
                CLoggingHelper.INSTANCE.Write(e);
                rc = enReturnCode.ExceptionOccured;
            }

            return rc;
        }

        /// <summary>
        /// Shared insert-or-update routine for tax definitions, where _TaxType becomes
        /// TaxEntityType on inserted rows. It follows the profit-margin save but matches entities
        /// on TaxableEntityIdFK and may add sync tracking rows on update. It does not refresh any
        /// cache; its caller does that.
        /// </summary>
        private enReturnCode SaveUpdateTaxDefinition(VMTaxDefinitions _TaxDef, int _EntrySourceId, int _TaxType, List<int> _Offices)
        {
            enReturnCode rc = enReturnCode.Success;
            // As in the profit-margin save, an empty office list is rejected whatever the action.
            if (_Offices.Count <= 0)
                return rc = enReturnCode.MethodParamHasInvalidValue;

            DateTime currentDateTime = CDT.GetCurrentDateTime();

            try
            {
                DbEntityList dbEntityList = new DbEntityList();
                if ((rc = CValidator.ValidateString(_TaxDef.TaxDefinitionName, 1, 1000)) != enReturnCode.Success)
                    return rc;

                if (_TaxDef.Action == enAction.Insert)
                {
                    foreach (int officeId in _Offices)
                    {
                        int maxiD = 0;
                        // Ids come from the TaxDefinitions table's current maximum plus one, so
                        // ++maxiD turns a stored 40 into 41.
                        m_DbContext.GetMaxId(DbContext.TaxDefinitions.TABLE, nameof(DbContext.TaxDefinitions.TaxDefinitionIdPK), ref maxiD);
                        _TaxDef.TaxDefinitionIdPK = ++maxiD;
                        _TaxDef.TaxEntityType = _TaxType;
                        _TaxDef.CreatedDate = currentDateTime;
                        _TaxDef.CreatedBy = CurrentUser.UserId;
                        _TaxDef.ModifiedDate = currentDateTime;
                        _TaxDef.ModifiedBy = CurrentUser.UserId;
                        _TaxDef.OfficeIdFK = officeId;

                        DbContext.TaxDefinitions TaxDefinitions = new DbContext.TaxDefinitions().InjectFrom<DbContext.TaxDefinitions>(_TaxDef);
                        TaxDefinitions.TaxDefinitionTextId = CUtility.ExtractTextId(_TaxDef.TaxDefinitionName + "_" + _TaxDef.TaxDefinitionIdPK, 50);
                        TaxDefinitions.OfficeName = _TaxDef.TaxDefinitionName;
                        dbEntityList.Insert(TaxDefinitions);
                        if (_TaxDef.TaxEntities != null)
                        {
                            foreach (VMTaxEntity taxEntity in _TaxDef.TaxEntities)
                            {
                                taxEntity.TaxDefinitionIdFK = _TaxDef.TaxDefinitionIdPK;
                                dbEntityList.Insert(new DbContext.TaxEntities().InjectFrom<DbContext.TaxEntities>(taxEntity));
                            }
                        }
                    }
                }
                else if (_TaxDef.Action == enAction.Update)
                {
                    DbContext.TaxDefinitions dbTaxDefn = new DbContext.TaxDefinitions();
                    m_DbContext.GetTaxDefination(m_RequestContext, _TaxDef.TaxDefinitionIdPK, ref dbTaxDefn);

                    _TaxDef.ModifiedDate = currentDateTime;
                    _TaxDef.ModifiedBy = CurrentUser.UserId;

                    DbContext.TaxDefinitions TaxDefinitions = new DbContext.TaxDefinitions().InjectFrom<DbContext.TaxDefinitions>(_TaxDef);
                    TaxDefinitions.TaxDefinitionTextId = CUtility.ExtractTextId(_TaxDef.TaxDefinitionName + "_" + _TaxDef.TaxDefinitionIdPK, 50);
                    TaxDefinitions.TaxDefinitionName = _TaxDef.TaxDefinitionName;
                    dbEntityList.Update(TaxDefinitions);

                    List<DbContext.TaxEntities> existingTaxEntities = null;
                    // Unlike the profit-margin version, this entity lookup takes only the
                    // definition id.
                    m_DbContext.GetTaxEntities(_TaxDef.TaxDefinitionIdPK, ref existingTaxEntities);

                    // A null or empty incoming list deletes every stored tax entity row of the
                    // definition.
                    if (_TaxDef.TaxEntities == null || _TaxDef.TaxEntities.Count == 0)
                    {
                        if (existingTaxEntities != null)
                        {
                            foreach (DbContext.TaxEntities taxEntity in existingTaxEntities)
                            {
                                dbEntityList.Delete(taxEntity);
                            }
                        }
                    }
                    else
                    {
                        if (existingTaxEntities == null || existingTaxEntities.Count == 0)
                        {
                            foreach (VMTaxEntity taxEntity in _TaxDef.TaxEntities)
                            {
                                // With no stored rows, each incoming entity gets the definition id
                                // and is inserted.
                                taxEntity.TaxDefinitionIdFK = _TaxDef.TaxDefinitionIdPK;
                                dbEntityList.Insert(new DbContext.TaxEntities().InjectFrom<DbContext.TaxEntities>(taxEntity));
                            }
                        }
                        else
                        {
                            foreach (DbContext.TaxEntities existingTaxEntity in existingTaxEntities)
                            {
                                // Entities are matched on TaxableEntityIdFK, ignoring case. Stored
                                // rows with no match are deleted, incoming ones with no match are
                                // inserted, and matched ones are left as they are.
                                if (!_TaxDef.TaxEntities.Exists(te => string.Compare(te.TaxableEntityIdFK, existingTaxEntity.TaxableEntityIdFK, true) == 0))
                                {
                                    dbEntityList.Delete(existingTaxEntity);
                                }
                            }

                            foreach (VMTaxEntity taxEntity in _TaxDef.TaxEntities)
                            {
                                if (!existingTaxEntities.Exists(te => string.Compare(te.TaxableEntityIdFK, taxEntity.TaxableEntityIdFK, true) == 0))
                                {
                                    taxEntity.TaxDefinitionIdFK = _TaxDef.TaxDefinitionIdPK;
                                    dbEntityList.Insert(new DbContext.TaxEntities().InjectFrom<DbContext.TaxEntities>(taxEntity));
                                }
                            }
                        }

                    }

                    // Sync tracking rows are added only on update, and only when the edition is
                    // ELITE, the client mode is CLOUD_CLIENT and extended settings are present.
                    if (CLicenseInfo.INSTANCE.Edition == enEdition.ELITE &&
                        CLicenseInfo.INSTANCE.ClientMode == enClientMode.CLOUD_CLIENT &&
                        _TaxDef.TaxDefinitionSettingsEx != null)
                    {
                        if (_TaxDef.TaxDefinitionSettingsEx.AppliedToOffices?.Count > 0)
                        {
                            // One row is written per key of AppliedToOffices, each pointing at
                            // this definition's id and marked IsSynced; the dictionary's values
                            // are not read.
                            foreach (var offId in _TaxDef.TaxDefinitionSettingsEx.AppliedToOffices.Keys)
                            {
                                dbEntityList.Insert(new DbContext.SyncTracking()
                                {
                                    EntityState = (int)enEntityState.Inserted,
                                    SyncEntityId = (int)enSyncEntity.Taxes,
                                    SyncFlag = (int)enSyncFlag.IsSynced,
                                    RECID1INT = _TaxDef.TaxDefinitionIdPK,
                                    OfficeIdFK = offId,
                                    CREATEDON = currentDateTime,
                                    TICKCOUNT = currentDateTime.Ticks
                                });
                            }
                        }
                    }
                }

                // Validation failures have already returned by this point, so rc is Success and
                // the batch is saved for either action.
                if (rc == enReturnCode.Success)
                {
                    rc = m_DbContext.SaveUpdateTransaction(dbEntityList);
                }
            }
            catch (Exception e)
            {
                CLoggingHelper.INSTANCE.Write(e);
                rc = enReturnCode.ExceptionOccured;
            }

            return rc;
        }

        /// <summary>
        /// The Insert path builds the account, definitions and sync rows itself, and every other
        /// action is passed to SaveUpdateTaxDefinition with tax type 4. The invoice tax cache is
        /// refreshed after any successful save, using the current language.
        /// </summary>
        public enReturnCode SaveUpdateInvoiceTaxDefinition(VMTaxDefinitions _TaxDef, List<int> _Offices)
        {
            enReturnCode rc = enReturnCode.Success;

            if (_TaxDef.Action == enAction.Insert)
            {
                if ((rc = CValidator.ValidateString(_TaxDef.TaxDefinitionName, 1, 1000)) != enReturnCode.Success)
                    return rc;

                // The office list is not checked on this path, so an empty list still saves the
                // payable account, but no definition.
                DbEntityList dbEntityList = new DbEntityList();
                ///SAVE A Non trading Account For Invoice Taxes
                var currentDateTime = CDT.GetCurrentDateTime();
                // This one incremented id supplies the account's numbers and is also the starting
                // point for the definition ids below.
                int maxiD = 0;
                m_DbContext.GetMaxId(DbContext.TaxDefinitions.TABLE, nameof(DbContext.TaxDefinitions.TaxDefinitionIdPK), ref maxiD);
                maxiD = maxiD + 1;
                // With a stored maximum of 40, maxiD becomes 41 and the string "20741" converts to
                // 20741; if the conversion fails, maxiD itself is used.
                var regNum = CTypeHelper.ToInt32(string.Format("207{0}", maxiD), maxiD).Value;
                // For maxiD 41 the account number is "ST00020741" and the account code is
                // "2000.1000.3000.3000.000000000041". Each fixed part is right-padded to four
                // characters and the id is left-padded to 12 digits. The key is a new GUID string,
                // and the account is saved with Visible and Editable set to 0.
                var taxAccount = new DbContext.Accounts
                {
                    AccountIdPK = Guid.NewGuid().ToString(),
                    AccountNumber = string.Format("ST{0}", regNum.ToString().PadLeft(8, '0')),
                    RegistrationNumber = regNum,
                    AccountCode = string.Format("{0}.{1}.{2}.{3}.{4}",
                    2.ToString().PadRight(4, '0'),
                    1.ToString().PadRight(4, '0'),
                    3.ToString().PadRight(4, '0'),
                    3.ToString().PadRight(4, '0'),
                    maxiD.ToString().PadLeft(12, '0')),
                    SubHeadIdFK = POSConstants.ACCOUNT_SUB_HEAD_Taxes_Payable.SubHeadIdPK,
                    AccountName = "Sales Tax Payable (" + _TaxDef.TaxDefinitionName + ")",
                    Comments = "Sales Tax Payable (" + _TaxDef.TaxDefinitionName + ")",
                    GenderIdFK = (int)enGender.NA,
                    OfficeIdFK = 1, ///Main Office ID,
                    CountryISOFK = @"GB",
                    AccountStatusIdFK = (int)enStatus.Approved,
                    OpeningCR = 0.0M,
                    OpeningDR = 0.0M,
                    CreatedDate = CUtility.GetCurrentDateTime(),
                    ModifiedDate = CUtility.GetCurrentDateTime(),
                    AccountTypeIdFK = (int)enAccountType.Vendor,
                    RowVersion = (byte)1,
                    Visible = (byte)0,
                    Editable = (byte)0
                };
                // The account is queued before any definition, so it is in the same batch as the
                // rows that reference it.
                dbEntityList.Insert(taxAccount);


                // maxiD was already raised once for the account, so with a stored max of 40 and
                // two offices the definitions get ids 42 and 43. Every office row shares the one
                // payable account created above.
                // Each office's definition id, for that office's sync rows below.
                Dictionary<int, int> taxDefIds = new Dictionary<int, int>();
                // _TaxDef is overwritten on each pass, so its TaxDefinitionIdPK ends as the last
                // office's id.
                foreach (int officeId in _Offices)
                {
                    maxiD++;
                    taxDefIds[officeId] = maxiD;
                    _TaxDef.TaxDefinitionIdPK = maxiD;
                    // Invoice tax definitions get entity type 4 on this path, the same value
                    // passed when delegating below.
                    _TaxDef.TaxEntityType = 4 /*invoice taxes*/;
                    _TaxDef.CreatedDate = currentDateTime;
                    _TaxDef.CreatedBy = CurrentUser.UserId;
                    _TaxDef.ModifiedDate = currentDateTime;
                    _TaxDef.ModifiedBy = CurrentUser.UserId;
                    _TaxDef.OfficeIdFK = officeId;
                    DbContext.TaxDefinitions TaxDefinitions = new DbContext.TaxDefinitions().InjectFrom<DbContext.TaxDefinitions>(_TaxDef);
                    TaxDefinitions.TaxDefinitionTextId = CUtility.ExtractTextId(_TaxDef.TaxDefinitionName + "_" + _TaxDef.TaxDefinitionIdPK, 50);
                    TaxDefinitions.TaxDefinitionName = _TaxDef.TaxDefinitionName;
                    // Each definition is linked to the payable account through the account's GUID
                    // key.
                    TaxDefinitions.AccountIdFK = taxAccount.AccountIdPK;
                    dbEntityList.Insert(TaxDefinitions);



                    if (_TaxDef.TaxEntities != null)
                    {
                        foreach (VMTaxEntity taxEntity in _TaxDef.TaxEntities)
                        {
                            taxEntity.TaxDefinitionIdFK = _TaxDef.TaxDefinitionIdPK;
                            dbEntityList.Insert(new DbContext.TaxEntities().InjectFrom<DbContext.TaxEntities>(taxEntity));
                        }
                    }
                }

                // This runs after the office loop, and RECID1INT carries the id given to the
                // applied office's own definition. There is one tracking row per applied office,
                // plus one per tax entity, all with SyncFlag None.
                if (CLicenseInfo.INSTANCE.Edition == enEdition.ELITE &&
                        CLicenseInfo.INSTANCE.ClientMode == enClientMode.CLOUD_CLIENT &&
                        _TaxDef.TaxDefinitionSettingsEx != null)
                {
                    if (_TaxDef.TaxDefinitionSettingsEx.AppliedToOffices?.Count > 0)
                    {
                        foreach (var offId in _TaxDef.TaxDefinitionSettingsEx.AppliedToOffices.Keys)
                        {
                            dbEntityList.Insert(new DbContext.SyncTracking()
                            {
                                EntityState = (int)enEntityState.Inserted,
                                SyncEntityId = (int)enSyncEntity.Taxes,
                                SyncFlag = (int)enSyncFlag.None,
                                RECID1INT = taxDefIds[offId],
                                OfficeIdFK = offId,
                                CREATEDON = currentDateTime,
                                TICKCOUNT = currentDateTime.Ticks
                            });

                            if (_TaxDef.TaxEntities != null)
                            {
                                foreach (VMTaxEntity taxEntity in _TaxDef.TaxEntities)
                                {
                                    // RECID2INT holds the entity's TaxableEntityType and
                                    // RECID1CHAR36 its TaxableEntityIdFK, so each entity row is
                                    // identified by definition id, entity type and entity key.
                                    dbEntityList.Insert(new DbContext.SyncTracking()
                                    {
                                        EntityState = (int)enEntityState.Inserted,
                                        SyncEntityId = (int)enSyncEntity.TaxesEntities,
                                        SyncFlag = (int)enSyncFlag.None,
                                        RECID1INT = taxDefIds[offId],
                                        RECID2INT = taxEntity.TaxableEntityType,
                                        RECID1CHAR36 = taxEntity.TaxableEntityIdFK,
                                        OfficeIdFK = offId,
                                        CREATEDON = currentDateTime,
                                        TICKCOUNT = currentDateTime.Ticks
                                    });
                                }
                            }
                        }
                    }
                }

                // The account, definitions, entities and sync rows are committed together in one
                // batch.
                rc = m_DbContext.SaveUpdateTransaction(dbEntityList);
            }
            else
            {
                // Update and any other action go through the shared routine, with the Accounts
                // entity type as the entry source and 4 as the tax type.
                rc = SaveUpdateTaxDefinition(_TaxDef, (int)enEntityType.Accounts, 4 /*invoice taxes*/, _Offices);
            }

            if (rc == enReturnCode.Success)
            {
                // This refresh runs after a successful save on either path.
                CAppCache.INSTANCE.RefreshInvoiceTaxDefinationsCache(CurrentLanguage.LanguageISO2);
            }

            return rc;
        }

        /// <summary>
        /// Loads one definition by id and maps it to a view model. _VMTaxDefns is left untouched
        /// when the lookup fails or returns null.
        /// </summary>
        public enReturnCode GetInvoiceTaxDefinition(int _TaxDefinitionId, ref VMTaxDefinitions _VMTaxDefns)
        {
            var dbTaxDef = new DbContext.TaxDefinitions();
            var rc = m_DbContext.GetTaxDefination(m_RequestContext, _TaxDefinitionId, ref dbTaxDef);
            if (rc == enReturnCode.Success && dbTaxDef != null)
            {
                // Each of the four auto-apply flags that is null is read as Yes. For example, a
                // row with only AutoApplyRetailOrders set to No returns No for retail and Yes for
                // the other three. The defaults are filled in on the loaded entity, and nothing
                // here writes them back.
                if (!dbTaxDef.AutoApplyRetailOrders.HasValue)
                {
                    dbTaxDef.AutoApplyRetailOrders = (int)enYesNo.Yes;
                }
                if (!dbTaxDef.AutoApplyRestuTakeAwayOrders.HasValue)
                {
                    dbTaxDef.AutoApplyRestuTakeAwayOrders = (int)enYesNo.Yes;
                }
                if (!dbTaxDef.AutoApplyRestuDineInOrders.HasValue)
                {
                    dbTaxDef.AutoApplyRestuDineInOrders = (int)enYesNo.Yes;
                }
                if (!dbTaxDef.AutoApplyRestuDeliveryOrders.HasValue)
                {
                    dbTaxDef.AutoApplyRestuDeliveryOrders = (int)enYesNo.Yes;
                }

                _VMTaxDefns = new VMTaxDefinitions().InjectFrom<VMTaxDefinitions>(dbTaxDef);
            }
            return rc;
        }

        /// <summary>
        /// Uses the same lookup and the same Yes defaults as GetInvoiceTaxDefinition, writing the
        /// result into _TaxDefinition.
        /// </summary>
        public enReturnCode GetTaxDefinition(int _TaxDefinitionId, ref VMTaxDefinitions _TaxDefinition)
        {
            var dbTaxDef = new DbContext.TaxDefinitions();
            var rc = m_DbContext.GetTaxDefination(m_RequestContext, _TaxDefinitionId, ref dbTaxDef);
            if (rc == enReturnCode.Success && dbTaxDef != null)
            {
                if (!dbTaxDef.AutoApplyRetailOrders.HasValue)
                {
                    dbTaxDef.AutoApplyRetailOrders = (int)enYesNo.Yes;
                }
                if (!dbTaxDef.AutoApplyRestuTakeAwayOrders.HasValue)
                {
                    dbTaxDef.AutoApplyRestuTakeAwayOrders = (int)enYesNo.Yes;
                }
                if (!dbTaxDef.AutoApplyRestuDineInOrders.HasValue)
                {
                    dbTaxDef.AutoApplyRestuDineInOrders = (int)enYesNo.Yes;
                }
                if (!dbTaxDef.AutoApplyRestuDeliveryOrders.HasValue)
                {
                    dbTaxDef.AutoApplyRestuDeliveryOrders = (int)enYesNo.Yes;
                }

                _TaxDefinition = new VMTaxDefinitions().InjectFrom<VMTaxDefinitions>(dbTaxDef);
            }
            return rc;
        }
    }
}
