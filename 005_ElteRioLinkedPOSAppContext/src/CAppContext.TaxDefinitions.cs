/*
 * Reads and creates tax definitions for the application context, passing each request on to
 * m_DbContext. The list readers that take offices reject an empty office list and build a
 * CRequestContext from those offices and the current language. All but GetTaxDefinitionList then
 * pass a fixed number (18, 19 or 33) to the query and map each returned TaxDefinitions row into a
 * VMTaxDefinitions through CValueIjector. The two save methods handle Add themselves: they reserve
 * identifiers from the table's stored maximum and queue one tax account, one definition row per
 * office and copies of the tax entities into a DbEntityList, which they save in one call. Any
 * other action goes to SaveUpdateTaxDefinition, and a successful save refreshes the matching
 * CAppCache entry.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using VMTaxEntity = ElteRio.LinkedPOS.IntegrationKit.ViewModels.VMTaxEntity;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext
    {

        #region Invoice Tax Definition and Automatic Appliation Rules
        /// <summary>
        /// Returns rows only as a DataTable. The filters and a request context built from the
        /// offices and the current language go straight to GetTaxDefinationList, and its return
        /// code is passed back unchanged.
        /// </summary>
        public enReturnCode GetTaxDefinitionList(List<int> _OfficesList,
                                                 List<CDFilter> _FilterList,
                                                 ref DataTable _TaxDefnDataTable)
        {
            // _OfficesList must not be null, since Count is read on it directly. An empty list
            // returns Failed_NoOfficeSelectedError before any query and leaves _TaxDefnDataTable
            // as the caller passed it.
            if (_OfficesList.Count < 1)
            {
                return enReturnCode.Failed_NoOfficeSelectedError;
            }
            DbContext.CRequestContext _RequestContext = new DbContext.CRequestContext()
            {
                Offices = _OfficesList,
                LanguageISO2 = this.CurrentLanguage.LanguageISO2
            };
            return m_DbContext.GetTaxDefinationList(_RequestContext, _FilterList, ref _TaxDefnDataTable);

        }
        /// <summary>
        /// Reads invoice tax definitions for the given offices and passes the fixed value 18 to the
        /// query. Results are appended to _VMTaxDefns, which must already be a list because Add is
        /// called on it, and it is never cleared here. _DataTable and _FillDataTable go through to
        /// the database layer untouched.
        /// </summary>
        public enReturnCode GetInvoiceTaxDefinitionList(List<int> _OfficesList,
                                                        ref List<VMTaxDefinitions> _VMTaxDefns,
                                                        List<CDFilter> _FilterList,
                                                        ref DataTable _DataTable,
                                                        bool _FillDataTable)
        {
            enReturnCode nRetCode = enReturnCode.Sucess;

            if (_OfficesList.Count < 1)
            {
                return nRetCode = enReturnCode.Failed_NoOfficeSelectedError;
            }
            DbContext.CRequestContext _RequestContext = new DbContext.CRequestContext()
            {
                Offices = _OfficesList,
                LanguageISO2 = this.CurrentLanguage.LanguageISO2
            };

            List<DbContext.TaxDefinitions> _TaxDefns = null;
            nRetCode = m_DbContext.GetInvoiceTaxDefinationList(_RequestContext, 18, ref _TaxDefns, _FilterList, ref _DataTable, _FillDataTable);
            // A success code with a null row list adds nothing, so the caller sees an unchanged
            // _VMTaxDefns rather than an error.
            if (nRetCode == enReturnCode.Sucess && _TaxDefns != null)
            {
                foreach (DbContext.TaxDefinitions item in _TaxDefns)
                {
                    // Each auto-apply flag left null in storage is set to 1 on the fetched row
                    // before mapping. For example, AutoApplyRetailOrders null and
                    // AutoApplyRestuDineInOrders 0 reach the view model as 1 and 0.
                    if (item.AutoApplyRetailOrders == null)
                    {
                        item.AutoApplyRetailOrders = 1;
                    }
                    if (item.AutoApplyRestuTakeAwayOrders == null)
                    {
                        item.AutoApplyRestuTakeAwayOrders = 1;
                    }
                    if (item.AutoApplyRestuDineInOrders == null)
                    {
                        item.AutoApplyRestuDineInOrders = 1;
                    }
                    if (item.AutoApplyRestuDeliveryOrders == null)
                    {
                        item.AutoApplyRestuDeliveryOrders = 1;
                    }
                    _VMTaxDefns.Add(CValueIjector.InjectFrom<VMTaxDefinitions>(new VMTaxDefinitions(), item) as VMTaxDefinitions);
                }
            }

            return nRetCode;
        }

        /// <summary>
        /// Saves an item sale tax definition. For Add it validates the name, reserves identifiers,
        /// and queues one Sales Tax Payable account plus one definition row and entity copies per
        /// office. On an Enterprise local server it also adds sync rows, then saves the list in one
        /// call. Any other action goes to SaveUpdateTaxDefinition, and the cache is refreshed only
        /// when the final code is Sucess. _TaxDef is changed in place, and its id, office, date and
        /// user fields end with the last office's values.
        /// </summary>
        public enReturnCode SaveUpdateItemSaleTaxDefinition(VMTaxDefinitions _TaxDef,
                                                                List<int> _Offices)
        {
            enReturnCode nRetCode = enReturnCode.Sucess;

            if (_TaxDef.Action == enAction.Add)
            {
                DbEntityList _EntityList = new DbEntityList();

                #region validate entity name

                // The name is checked with bounds 1 and 1000 before any identifier is read or
                // entity built. A failing name returns its validation code with nothing queued and
                // no cache refresh.
                if ((nRetCode = CValidator.ValidateString(_TaxDef.TaxDefinitionName, 1,
                                                           1000)) != enReturnCode.Sucess)
                {
                    return nRetCode;
                }

                #endregion

                // One timestamp is taken for every definition and sync row in this save, so they
                // all carry the same CreatedDate, ModifiedDate, CREATEDON and TICKCOUNT.
                DateTime _CurrentDateTime = CDT.GetCurrentDateTime();

                Int32 nIdent = 0;

                #region get details for account table entity

                if (_TaxDef.Action == enAction.Add)
                {
                    nIdent = 0;
                    // The stored maximum TaxDefinitionIdPK plus one becomes the base identifier.
                    // For a stored maximum of 41 the base is 42, and the base is used only in the
                    // account's registration number, account number and code.
                    m_DbContext.GetMaxId(TaxDefinitions.TABLE, nameof(TaxDefinitions.TaxDefinitionIdPK), ref nIdent, 0);

                    nIdent = nIdent + 1;
                }

                // The registration number is the text 207 followed by the base, turned back into
                // an int, so base 42 gives 20742. From an eight-digit base the text passes
                // Int32.MaxValue (20710000000 > 2147483647), and the outcome then rests on
                // CTypeHelper.ToInt32, which also receives nIdent.
                Int32 nRegNo = CTypeHelper.ToInt32(string.Format("207{0}", nIdent), nIdent).Value;
            
            // The account is built once per save, not per office. For base 42, AccountNumber pads
            // 20742 to ST00020742. AccountCode right-pads 2, 1, 3 and 3 to four characters and
            // left-pads the base to twelve, giving 2000.1000.3000.3000.000000000042. Its dates
            // come from separate CUtility.GetCurrentDateTime calls, so they can differ slightly
            // from _CurrentDateTime.
            Accounts _Accounts = new Accounts()
                {
                    AccountIdPK = Guid.NewGuid().ToString(),
                    AccountNumber = string.Format("ST{0}", nRegNo.ToString().PadLeft(8, '0')),
                    RegistrationNumber = nRegNo,
                    AccountCode = string.Format("{0}.{1}.{2}.{3}.{4}", 2.ToString().PadRight(4, '0'),
                                                                       1.ToString().PadRight(4, '0'),
                                                                       3.ToString().PadRight(4, '0'),
                                                                       3.ToString().PadRight(4, '0'),
                                                                       nIdent.ToString().PadLeft(12, '0')),
                    SubHeadIdFK = POSConstants.ACCOUNT_SUB_HEAD_Taxes_Payable.SubHeadIdPK,
                    AccountName = "Sales Tax Payable (" + _TaxDef.TaxDefinitionName + ")",
                    Comments = "Sales Tax Payable (" + _TaxDef.TaxDefinitionName + ")",
                    GenderIdFK = 2,//Organization
                    OfficeIdFK = 1,
                    CountryISOFK = "GB",
                    AccountStatusIdFK = 1,
                    OpeningCR = 0.0M,
                    OpeningDR = 0.0M,
                    CreatedDate = CUtility.GetCurrentDateTime(),
                    ModifiedDate = CUtility.GetCurrentDateTime(),
                    AccountTypeIdFK = 0,
                    RowVersion = 1,
                    Visible = 0,
                    Editable = 0
                };

                // Every definition row queued below points at this account through AccountIdFK,
                // which is the Guid generated just above.
                _EntityList.Insert(_Accounts);

                // The identifier is increased before each office. With a stored maximum of 41, the
                // account code uses 42 and two offices get definition ids 43 and 44. All rows for
                // all offices share the one account created above.
                // Each office's definition id, for that office's sync records below.
                Dictionary<Int32, Int32> _TaxDefIds = new Dictionary<Int32, Int32>();
                // An empty _Offices leaves only the account queued, with no definition, entity or
                // sync row, and the save still runs. A repeated office id gets a second definition
                // with the next identifier, and the dictionary keeps only the later one.
                foreach (Int32 nOfficeID in _Offices)
                {
                    nIdent = nIdent + 1;
                    _TaxDefIds[nOfficeID] = nIdent;
                    // Writing the id onto the shared view model means each later step in this
                    // loop, including the tax entity loop, sees the id of the office being
                    // processed now.
                    _TaxDef.TaxDefinitionIdPK = nIdent;

                    #region Tax definitions table details

                    // Every definition added here is stamped with TaxEntityType 5, the same value
                    // this method passes to SaveUpdateTaxDefinition for other actions. The current
                    // user is recorded as both creator and modifier.
                    _TaxDef.TaxEntityType = 5;
                    _TaxDef.CreatedDate = _CurrentDateTime;
                    _TaxDef.CreatedBy = CurrentUser.UserId;

                    _TaxDef.ModifiedDate = _CurrentDateTime;
                    _TaxDef.ModifiedBy = CurrentUser.UserId;
                    _TaxDef.OfficeIdFK = nOfficeID;

                    // Mapping happens after the office-specific fields are set, so each row copies
                    // this office's id and OfficeIdFK from the shared view model. The text id is
                    // made from the name and that id, so a name VAT with id 43 passes VAT_43 to
                    // ExtractTextId along with 50.
                    DbContext.TaxDefinitions _TaxDefinations = CValueIjector.InjectFrom<DbContext.TaxDefinitions>(new DbContext.TaxDefinitions(), _TaxDef) as DbContext.TaxDefinitions;
                    _TaxDefinations.TaxDefinitionTextId = CUtility.ExtractTextId(_TaxDef.TaxDefinitionName + "_" + _TaxDef.TaxDefinitionIdPK, 50);
                    _TaxDefinations.TaxDefinitionName = _TaxDef.TaxDefinitionName;
                    _TaxDefinations.AccountIdFK = _Accounts.AccountIdPK;

                    _EntityList.Insert(_TaxDefinations);

                    #endregion

                    #region Tax Entities for Tax Definations 

                    // A null TaxEntities list skips both the entity rows here and the entity sync
                    // rows further down, but the definition rows are still queued.
                    if (_TaxDef.TaxEntities != null)
                    {
                        foreach (VMTaxEntity _TaxEntity in _TaxDef.TaxEntities)
                        {
                            // Each view-model entity's TaxDefinitionIdFK is overwritten for every
                            // office, and a fresh TaxEntities row is mapped from it. Two offices
                            // therefore produce two sets of rows, pointing at 43 and 44. After the
                            // loop, the caller's entity objects keep the last office's id.
                            _TaxEntity.TaxDefinitionIdFK = _TaxDef.TaxDefinitionIdPK;
                            TaxEntities _TaxEntities = CValueIjector.InjectFrom<TaxEntities>(new TaxEntities(), _TaxEntity) as TaxEntities;
                            _EntityList.Insert(_TaxEntities);
                        }
                    }

                    #endregion
                }
                #region if we generate alerts for TaxDefns
                // Sync tracking rows are queued only for the Enterprise edition in LocalServer
                // client mode. In every other case the save holds just the account, the
                // definitions and the entities.
                if (CLicenseInfo.INSTANCE.Edition == enEdition.Enterprise && CLicenseInfo.INSTANCE.ClientMode == enClientMode.LocalServer)
                {
                    if (_TaxDef.TaxDefinitionSettingsEx != null)
                    {
                        // The null-conditional Count makes a null AppliedToOffices act like an
                        // empty one, producing no sync rows.
                        if (_TaxDef.TaxDefinitionSettingsEx.AppliedToOffices?.Count > 0)
                        {
                            // One sync row goes to each office key in AppliedToOffices. That row
                            // carries the id of the definition created for that office in the loop
                            // above.
                            foreach (var _OfficeId in _TaxDef.TaxDefinitionSettingsEx.AppliedToOffices.Keys)
                            {
                                // Every key in AppliedToOffices must be one of the offices in
                                // _Offices, because the Dictionary indexer throws
                                // KeyNotFoundException for any other key before the save call is
                                // reached. RECID1INT carries that office's definition id, and
                                // TICKCOUNT is the Ticks of the shared timestamp.
                                _EntityList.Insert(new SyncTracking()
                                {
                                    EntityState = (byte)enEntityState.Add,
                                    SyncEntityId = (int)enSyncEntity.TaxDefinitionSettingsEx,
                                    SyncFlag = (int)enSyncFlag.Create,
                                    RECID1INT = _TaxDefIds[_OfficeId],
                                    OfficeIdFK = _OfficeId,
                                    CREATEDON = _CurrentDateTime,
                                    TICKCOUNT = _CurrentDateTime.Ticks
                                });

                                // tax entities
                                if (_TaxDef.TaxEntities != null)
                                {
                                    // One entity sync row is written per entity per applied
                                    // office, so two offices and three entities give two
                                    // definition sync rows plus six entity sync rows. RECID2INT
                                    // and RECID1CHAR36 carry the entity's TaxableEntityType and
                                    // TaxableEntityIdFK.
                                    foreach (VMTaxEntity _TaxEntity in _TaxDef.TaxEntities)
                                    {
                                        _EntityList.Insert(new SyncTracking()
                                        {
                                            EntityState = (byte)enEntityState.Add,
                                            SyncEntityId = (int)enSyncEntity.TaxEntity,
                                            SyncFlag = (int)enSyncFlag.Create,
                                            RECID1INT = _TaxDefIds[_OfficeId],
                                            RECID2INT = _TaxEntity.TaxableEntityType,
                                            RECID1CHAR36 = _TaxEntity.TaxableEntityIdFK,
                                            OfficeIdFK = _OfficeId,
                                            CREATEDON = _CurrentDateTime,
                                            TICKCOUNT = _CurrentDateTime.Ticks
                                        });
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion
                #endregion

                // Everything queued above, account first, is handed to SaveUpdateTransaction in
                // one call, and its code becomes the method's result.
                nRetCode = m_DbContext.SaveUpdateTransaction(_EntityList);
            }
            else
            {
                // Any action other than Add skips name validation and the account. It passes 19
                // and 5 with the offices to SaveUpdateTaxDefinition; 19 is also the value
                // GetItemSaleTaxDefinitionList queries with.
                nRetCode = SaveUpdateTaxDefinition(_TaxDef, 19, 5, _Offices);
            }
            if (nRetCode == enReturnCode.Sucess)
            {
                // The item sale cache is refreshed for the current language only after a
                // successful add or update. A failed save does not refresh it here.
                CAppCache.INSTANCE.RefreshItemSaleTaxDefinationsCache(CurrentLanguage.LanguageISO2);
            }

            return nRetCode;
        }
        #endregion

        #region Item Sale Tax Definations
        /// <summary>
        /// Loads one definition by id using the shared m_RequestContext field rather than a
        /// per-call context. _VMTaxDefns is replaced with a newly mapped view model only on success
        /// with a non-null row; otherwise the caller's value is left as it was. The pre-created
        /// TaxDefinitions is passed by ref, so the database layer may replace or null it.
        /// </summary>
        public enReturnCode GetItemSaleTaxDefinition(Int32 _TaxDefinitionId,
                                                     ref VMTaxDefinitions _VMTaxDefns)
        {
            DbContext.TaxDefinitions _TaxDefns = new DbContext.TaxDefinitions();
            enReturnCode nRetCode = m_DbContext.GetTaxDefination(m_RequestContext, _TaxDefinitionId,
                                                                 ref _TaxDefns);
            if (nRetCode == enReturnCode.Sucess && _TaxDefns != null)
            {
                _VMTaxDefns = CValueIjector.InjectFrom<VMTaxDefinitions>(new VMTaxDefinitions(), _TaxDefns) as VMTaxDefinitions;
            }
            return nRetCode;
        }
        /// <summary>
        /// Follows the invoice list flow but uses the fixed value 19 and does not default the
        /// auto-apply flags. Mapped rows are appended to the caller's _VMTaxDefns, which must not
        /// be null and is not cleared first, so calling twice with one list doubles its content.
        /// </summary>
        public enReturnCode GetItemSaleTaxDefinitionList(List<int> _OfficesList,
                                                         ref List<VMTaxDefinitions> _VMTaxDefns,
                                                         List<CDFilter> _FilterList,
                                                         ref DataTable _DataTable,
                                                         bool _FillDataTable)
        {
            enReturnCode nRetCode = enReturnCode.Sucess;

            if (_OfficesList.Count < 1)
            {
                return nRetCode = enReturnCode.Failed_NoOfficeSelectedError;
            }
            DbContext.CRequestContext _RequestContext = new DbContext.CRequestContext()
            {
                Offices = _OfficesList,
                LanguageISO2 = this.CurrentLanguage.LanguageISO2
            };

            List<DbContext.TaxDefinitions> _TaxDefns = null;
            nRetCode = m_DbContext.GetItemSaleTaxDefinationList(_RequestContext, 19, ref _TaxDefns, _FilterList, ref _DataTable, _FillDataTable);
            if (nRetCode == enReturnCode.Sucess && _TaxDefns != null)
            {
                foreach (DbContext.TaxDefinitions _TaxDefinition in _TaxDefns)
                {
                    _VMTaxDefns.Add(CValueIjector.InjectFrom<VMTaxDefinitions>(new VMTaxDefinitions(), _TaxDefinition) as VMTaxDefinitions);
                }
            }

            return nRetCode;
        }
        #endregion

        #region Property Unit Tax Definations
        /// <summary>
        /// Unlike the other list readers, this one replaces _VMTaxDefns with a new empty list once
        /// the office check passes. The caller's earlier list and its items are dropped, and a null
        /// list is accepted. On the empty-office error the caller's list is left untouched.
        /// </summary>
        public enReturnCode GetPropertyUnitSaleTaxDefinitionList(List<int> _OfficesList,
                                                                 ref List<VMTaxDefinitions> _VMTaxDefns,
                                                                 List<CDFilter> _FilterList,
                                                                 ref DataTable _DataTable,
                                                                 bool _FillDataTable)
        {
            enReturnCode nRetCode = enReturnCode.Sucess;

            if (_OfficesList.Count < 1)
            {
                return nRetCode = enReturnCode.Failed_NoOfficeSelectedError;
            }
            _VMTaxDefns = new List<VMTaxDefinitions>();

            DbContext.CRequestContext _RequestContext = new DbContext.CRequestContext()
            {
                Offices = _OfficesList,
                LanguageISO2 = this.CurrentLanguage.LanguageISO2
            };

            List<DbContext.TaxDefinitions> _TaxDefns = null;
            nRetCode = m_DbContext.GetPropertyUnitSaleTaxDefinitionList(_RequestContext, 19, ref _TaxDefns, _FilterList, ref _DataTable, _FillDataTable);
            if (nRetCode == enReturnCode.Sucess && _TaxDefns != null)
            {
                foreach (DbContext.TaxDefinitions _TaxDefinition in _TaxDefns)
                {
                    _VMTaxDefns.Add(CValueIjector.InjectFrom<VMTaxDefinitions>(new VMTaxDefinitions(), _TaxDefinition) as VMTaxDefinitions);
                }
            }


            return nRetCode;
        }
        #endregion

        #region Property Services Tax Definations
        /// <summary>
        /// Passes the fixed value 19 and appends to the caller's _VMTaxDefns without resetting it.
        /// Unlike the property unit reader, the list must therefore be non-null on entry.
        /// </summary>
        public enReturnCode GetPropertyServicesSaleTaxDefinitionList(List<int> _OfficesList,
                                                                     ref List<VMTaxDefinitions> _VMTaxDefns,
                                                                     List<CDFilter> _FilterList,
                                                                     ref DataTable _DataTable,
                                                                     bool _FillDataTable)
        {
            enReturnCode nRetCode = enReturnCode.Sucess;

            if (_OfficesList.Count < 1)
            {
                return nRetCode = enReturnCode.Failed_NoOfficeSelectedError;
            }
            DbContext.CRequestContext _RequestContext = new DbContext.CRequestContext()
            {
                Offices = _OfficesList,
                LanguageISO2 = this.CurrentLanguage.LanguageISO2
            };

            List<DbContext.TaxDefinitions> _TaxDefns = null;
            nRetCode = m_DbContext.GetPropertyUnitSaleTaxDefinitionList(_RequestContext, 19, ref _TaxDefns, _FilterList, ref _DataTable, _FillDataTable);
            if (nRetCode == enReturnCode.Sucess && _TaxDefns != null)
            {
                foreach (DbContext.TaxDefinitions _TaxDefinition in _TaxDefns)
                {
                    _VMTaxDefns.Add(CValueIjector.InjectFrom<VMTaxDefinitions>(new VMTaxDefinitions(), _TaxDefinition) as VMTaxDefinitions);
                }
            }

            return nRetCode;
        }
        #endregion

        #region Item Sale Tax Entities
        /// <summary>
        /// Loads the entities of one tax definition with no office check. _TaxEntitiesList is
        /// replaced with a new empty list before the query, so on a failure or a null result the
        /// caller gets an empty list along with the returned code, not its old contents.
        /// </summary>
        public enReturnCode GetTaxEntities(Int32 nTaxDefId,
                                           ref List<VMTaxEntity> _TaxEntitiesList)
        {
            enReturnCode nRetCode = enReturnCode.Sucess;


            _TaxEntitiesList = new List<VMTaxEntity>();

            List<DbContext.TaxEntities> _taxEntities = new List<DbContext.TaxEntities>();
            nRetCode = m_DbContext.GetTaxEntities(nTaxDefId, ref _taxEntities);
            if (nRetCode == enReturnCode.Sucess && _taxEntities != null)
            {
                foreach (DbContext.TaxEntities item in _taxEntities)
                {
                    _TaxEntitiesList.Add(CValueIjector.InjectFrom<VMTaxEntity>(new VMTaxEntity(), item) as VMTaxEntity);
                }
            }

            return nRetCode;
        }

        #endregion

        #region Item Purchase Tax Definations
        /// <summary>
        /// Follows the item sale reader's flow but uses the fixed value 33. Results are appended to
        /// the caller's non-null _VMTaxDefns without clearing it, and a success with a null row
        /// list adds nothing.
        /// </summary>
        public enReturnCode GetItemPurchaseTaxDefinitionList(List<int> _OfficesList,
                                                             ref List<VMTaxDefinitions> _VMTaxDefns,
                                                             List<CDFilter> _FilterList,
                                                             ref DataTable _DataTable,
                                                             bool _FillDataTable)
        {
            enReturnCode nRetCode = enReturnCode.Sucess;

            if (_OfficesList.Count < 1)
            {
                return nRetCode = enReturnCode.Failed_NoOfficeSelectedError;
            }
            DbContext.CRequestContext _RequestContext = new DbContext.CRequestContext()
            {
                Offices = _OfficesList,
                LanguageISO2 = this.CurrentLanguage.LanguageISO2
            };

            List<DbContext.TaxDefinitions> _TaxDefns = null;
            nRetCode = m_DbContext.GetItemPurchaseTaxDefinationList(_RequestContext, 33,
                                                                    ref _TaxDefns, _FilterList, ref _DataTable, _FillDataTable);
            if (nRetCode == enReturnCode.Sucess && _TaxDefns != null)
            {
                foreach (DbContext.TaxDefinitions _TaxDefn in _TaxDefns)
                {
                    _VMTaxDefns.Add(CValueIjector.InjectFrom<VMTaxDefinitions>(new VMTaxDefinitions(), _TaxDefn) as VMTaxDefinitions);
                }
            }
            return nRetCode;
        }
        /// <summary>
        /// Purchase-side counterpart of SaveUpdateItemSaleTaxDefinition. An add reserves
        /// identifiers the same way and queues one Sales Tax Receivable account under the
        /// receivable sub head. It then queues one definition row with TaxEntityType 6 and copies
        /// of the entities per office, but builds no sync tracking rows. Other actions go to
        /// SaveUpdateTaxDefinition, and success refreshes the item purchase cache.
        /// </summary>
        public enReturnCode SaveUpdateItemPurchaseTaxDefinition(VMTaxDefinitions _VMTaxDefns,
                                                                List<int> _Offices)
        {
            enReturnCode nRetCode = enReturnCode.Sucess;

            if (_VMTaxDefns.Action == enAction.Add)
            {
                DbEntityList _EntityList = new DbEntityList();

                #region validate entity name

                if ((nRetCode = CValidator.ValidateString(_VMTaxDefns.TaxDefinitionName, 1,
                                                           1000)) != enReturnCode.Sucess)
                {
                    return nRetCode;
                }

                #endregion

                DateTime _CurrentDateTime = CDT.GetCurrentDateTime();

                Int32 nIdent = 0;

                #region get details for account table entity

                if (_VMTaxDefns.Action == enAction.Add)
                {
                    nIdent = 0;
                    // Identifiers come from the same TaxDefinitions table as the sale side, so
                    // sale and purchase definitions share one sequence. After a sale add that
                    // ended at 44, a purchase add starts its base at 45.
                    m_DbContext.GetMaxId(TaxDefinitions.TABLE, nameof(TaxDefinitions.TaxDefinitionIdPK), ref nIdent, 0);
                    nIdent = nIdent + 1;
                }

                // The registration number is 114 followed by the base. Base 45 gives 11445,
                // account number PT00011445 and account code 1000.1000.5000.1000.000000000045.
                Int32 nRegNo = CTypeHelper.ToInt32(string.Format("114{0}", nIdent), nIdent).Value;

                // The sale account is fixed to office 1, but this account takes OfficeIdFK from
                // CurrentUser.CurrentOffice, so its office depends on who saves.
                Accounts _Accounts = new Accounts()
                {
                    AccountIdPK = Guid.NewGuid().ToString(),
                    AccountNumber = string.Format("PT{0}", nRegNo.ToString().PadLeft(8, '0')),
                    RegistrationNumber = nRegNo,
                    AccountCode = string.Format("{0}.{1}.{2}.{3}.{4}", 1.ToString().PadRight(4, '0'),
                                                                       1.ToString().PadRight(4, '0'),
                                                                       5.ToString().PadRight(4, '0'),
                                                                       1.ToString().PadRight(4, '0'),
                                                                       nIdent.ToString().PadLeft(12, '0')),
                    SubHeadIdFK = POSConstants.ACCOUNT_SUB_HEAD_Taxes_Receivable.SubHeadIdPK,
                    AccountName = "Sales Tax Receivable (" + _VMTaxDefns.TaxDefinitionName + ")",
                    Comments = "Sales Tax Receivable (" + _VMTaxDefns.TaxDefinitionName + ")",
                    GenderIdFK = 2,//Organization
                    OfficeIdFK = CurrentUser.CurrentOffice,
                    CountryISOFK = "GB",
                    AccountStatusIdFK = 1,
                    OpeningCR = 0.0M,
                    OpeningDR = 0.0M,
                    CreatedDate = CUtility.GetCurrentDateTime(),
                    ModifiedDate = CUtility.GetCurrentDateTime(),
                    AccountTypeIdFK = 0,
                    RowVersion = 1,
                    Visible = 0,
                    Editable = 0
                };

                _EntityList.Insert(_Accounts);

                // The id is increased before each office, so base 45 with two offices gives
                // definitions 46 and 47, both pointing at the one account. An empty _Offices
                // queues only the account.
                foreach (Int32 nOfficeID in _Offices)
                {
                    nIdent = nIdent + 1;
                    // The shared view model carries the current office's id into the mapping and
                    // the entity loop below, and it keeps the last office's id after the loop.
                    _VMTaxDefns.TaxDefinitionIdPK = nIdent;

                    #region Tax definitions table details

                    _VMTaxDefns.TaxEntityType = 6;
                    _VMTaxDefns.CreatedDate = _CurrentDateTime;
                    _VMTaxDefns.CreatedBy = CurrentUser.UserId;

                    _VMTaxDefns.ModifiedDate = _CurrentDateTime;
                    _VMTaxDefns.ModifiedBy = CurrentUser.UserId;
                    _VMTaxDefns.OfficeIdFK = nOfficeID;

                    DbContext.TaxDefinitions _TaxDefinations = CValueIjector.InjectFrom<DbContext.TaxDefinitions>(new DbContext.TaxDefinitions(), _VMTaxDefns) as DbContext.TaxDefinitions;
                    _TaxDefinations.TaxDefinitionTextId = CUtility.ExtractTextId(_VMTaxDefns.TaxDefinitionName + "_" + _VMTaxDefns.TaxDefinitionIdPK, 50);
                    _TaxDefinations.TaxDefinitionName = _VMTaxDefns.TaxDefinitionName;
                    _TaxDefinations.AccountIdFK = _Accounts.AccountIdPK;

                    _EntityList.Insert(_TaxDefinations);

                    #endregion

                    #region Tax Entities for Tax Definations

                    if (_VMTaxDefns.TaxEntities != null)
                    {
                        foreach (VMTaxEntity _TaxEntity in _VMTaxDefns.TaxEntities)
                        {
                            // Each office gets its own mapped copy of every entity, pointing at
                            // that office's definition id. The caller's entity objects end with
                            // the last office's id.
                            _TaxEntity.TaxDefinitionIdFK = _VMTaxDefns.TaxDefinitionIdPK;
                            TaxEntities _TaxEntities = CValueIjector.InjectFrom<TaxEntities>(new TaxEntities(), _TaxEntity) as TaxEntities;
                            _EntityList.Insert(_TaxEntities);
                        }
                    }


                    #endregion
                }
                #endregion

                // The account, definitions and entity rows go to SaveUpdateTransaction in one
                // call, and its code decides whether the cache is refreshed below.
                nRetCode = m_DbContext.SaveUpdateTransaction(_EntityList);
            }
            else
            {
                // In place of the 19 used on the sale side, other actions pass
                // LANG_TEXT_ENTRY_SOURCE_ITEM_PURCHASE_TAX_NAME, together with 6, the value
                // written to TaxEntityType on add.
                nRetCode = SaveUpdateTaxDefinition(_VMTaxDefns, POSConstants.LANG_TEXT_ENTRY_SOURCE_ITEM_PURCHASE_TAX_NAME,
                                                   6, _Offices);
            }
            if (nRetCode == enReturnCode.Sucess)
            {
                // The item purchase cache is refreshed for the current language only after
                // success. A failed save does not refresh it here.
                CAppCache.INSTANCE.RefreshItemPurchaseTaxDefinationsCache(CurrentLanguage.LanguageISO2);
            }

            return nRetCode;
        }

        #endregion
    }
}
