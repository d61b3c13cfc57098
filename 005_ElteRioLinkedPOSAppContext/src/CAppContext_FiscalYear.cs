/*
 * Saves tax definitions, discount coupon definitions and gift voucher definitions, one row per
 * office, and reads definitions, issued coupons and sold vouchers back as view models. The save
 * methods stamp ids, dates and users onto the caller's view model. They copy it into database
 * entities with CValueIjector, queue the rows in a DbEntityList and commit them with one
 * SaveUpdateTransaction call. Each save refreshes the matching CAppCache list after a successful
 * commit. The read methods call the matching m_DbContext query and map each entity back into a
 * view model. The view model and output list arguments are changed in place.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections.Generic;
using System.Data;
using VMTaxEntity = ElteRio.LinkedPOS.IntegrationKit.ViewModels.VMTaxEntity;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS, IElteRio, IDisposable
    {
        #region TaxDefinition

        /// <summary>
        /// Creates one payable account plus one definition per office on Add; any other action is
        /// passed to SaveUpdateTaxDefinition. All rows for an Add, including sync tracking, go into
        /// one list and are committed together. This method has no catch, so an exception from the
        /// database calls or the dictionary lookups reaches the caller.
        /// </summary>
        public enReturnCode SaveUpdatePropertyUnitTaxDefinition(VMTaxDefinitions _TaxDef, List<int> _Offices)
        {
            enReturnCode lRetCode = enReturnCode.SAVE_SUCCESS;
            {
                // Only the Add branch validates the name here; other actions leave validation to
                // SaveUpdateTaxDefinition.
                if (_TaxDef.Action == enAction.Add)
                {
                    DbEntityList lDBEntityList = new DbEntityList();
                    lRetCode = CValidator.ValidateString(_TaxDef.TaxDefinitionName, 1, 1000);
                    if (lRetCode != enReturnCode.SAVE_SUCCESS)
                    {
                        return lRetCode;
                    }

                    // One timestamp is shared by every definition and sync row in this call, so
                    // all of them carry the same CREATEDON and TICKCOUNT.
                    DateTime lDateTime = CDT.GetCurrentDateTime();
                    int lCounter = 0;
                    if (_TaxDef.Action == enAction.Add)
                    {
                        lCounter = 0;
                        // The counter starts from the highest existing TaxDefinitionIdPK, so new
                        // ids follow on from the current maximum. The account and the definitions
                        // below all take their numbers from this same counter.
                        m_DbContext.GetMaxId(nameof(TaxDefinitions), nameof(TaxDefinitions.TaxDefinitionIdPK), ref lCounter);
                        lCounter++;
                        // Example: with a maximum id of 41, lCounter becomes 42 and the string
                        // "20742" gives lRegNo 20742.
                        int lRegNo = CTypeHelper.ToInt32(string.Format("207{0}", lCounter), lCounter).Value;
                        // Continuing the example, AccountNumber is "ST00020742" and AccountCode is
                        // "2000.1000.3000.3000.000000000042". Each PadRight turns a single digit
                        // into a four-character segment, and the counter is left-padded to 12
                        // digits. All offices share this one account, and its GUID key is set on
                        // each definition as AccountIdFK.
                        Accounts lAcc = new Accounts()
                        {
                            AccountIdPK = Guid.NewGuid().ToString(),
                            AccountNumber = string.Format("ST{0}", lRegNo.ToString().PadLeft(8, '0')),
                            RegistrationNumber = lRegNo,
                            AccountCode = string.Format("{0}.{1}.{2}.{3}.{4}", 2.ToString().PadRight(4, '0'), 1.ToString().PadRight(4, '0'), 3.ToString().PadRight(4, '0'), 3.ToString().PadRight(4, '0'), lCounter.ToString().PadLeft(12, '0')),
                            SubHeadIdFK = POSConstants.ACCOUNT_SUB_HEAD_Taxes_Payable.SubHeadIdPK,
                            AccountName = "Sales Tax Payable (" + _TaxDef.TaxDefinitionName + ")",
                            Comments = "Sales Tax Payable (" + _TaxDef.TaxDefinitionName + ")",
                            GenderIdFK = 2,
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
                            Editable = 0,
                        };
                        lDBEntityList.Insert(lAcc);
                        // Each office's definition id, for that office's sync rows below.
                        Dictionary<int, int> lTaxDefIds = new Dictionary<int, int>();
                        // The counter keeps rising from the account's value. In the example,
                        // offices [1, 3] get definition ids 43 and 44, and 42 is used only for the
                        // account's numbers. An empty _Offices list still commits the account but
                        // no definitions. A duplicate office id adds a second definition, and the
                        // dictionary then keeps the later id.
                        foreach (int lOfficeId in _Offices)
                        {
                            lCounter++;
                            // _TaxDef itself is overwritten on each pass. After the loop, the
                            // caller's object holds the last office's id and OfficeIdFK.
                            _TaxDef.TaxDefinitionIdPK = lCounter;
                            lTaxDefIds[lOfficeId] = lCounter;
                            _TaxDef.TaxEntityType = 7;// Property Hard Coded
                            _TaxDef.CreatedDate = lDateTime;
                            _TaxDef.CreatedBy = CurrentUser.UserId;
                            _TaxDef.ModifiedDate = lDateTime;
                            _TaxDef.ModifiedBy = CurrentUser.UserId;
                            _TaxDef.OfficeIdFK = lOfficeId;
                            // Copies the current state of _TaxDef, so each entity gets this pass's
                            // id and office before the view model is changed again.
                            TaxDefinitions lTaxD = CValueIjector.InjectFrom<TaxDefinitions>(new TaxDefinitions(), _TaxDef);
                            // The definition id is appended before extraction. With length 50
                            // passed, each office's row gets a text id derived from a different
                            // string.
                            lTaxD.TaxDefinitionTextId = CUtility.ExtractTextId(_TaxDef.TaxDefinitionName + "_" + _TaxDef.TaxDefinitionIdPK, 50);
                            lTaxD.TaxDefinitionName = _TaxDef.TaxDefinitionName;
                            lTaxD.AccountIdFK = lAcc.AccountIdPK;
                            lDBEntityList.Insert(lTaxD);
                            if (_TaxDef.TaxEntities != null)
                            {
                                foreach (VMTaxEntity lVM in _TaxDef.TaxEntities)
                                {
                                    // Each shared entity view model is re-pointed to this office's
                                    // definition and copied into a new row. Every office therefore
                                    // gets its own TaxEntities rows, and the view models end up
                                    // pointing at the last definition.
                                    lVM.TaxDefinitionIdFK = _TaxDef.TaxDefinitionIdPK;
                                    lDBEntityList.Insert(CValueIjector.InjectFrom<TaxEntities>(new TaxEntities(), lVM));
                                }
                            }
                        }

                        // Sync tracking rows are written only when the licence is Enterprise and
                        // the client runs in Server mode. Otherwise only the account, definitions
                        // and entities are saved.
                        if (CLicenseInfo.INSTANCE.Edition == enEdition.Enterprise && CLicenseInfo.INSTANCE.ClientMode == enClientMode.Server)
                        {
                            // enterprise server - need to record sync tracking for each office mentioned in Tax Definition Sync Settings.
                            if (_TaxDef.TaxDefinitionSettingsEx != null)
                            {
                                // Each key in AppliedToOffices must also be in _Offices. A key
                                // that is not there makes the lTaxDefIds lookup throw
                                // KeyNotFoundException before anything is committed.
                                if (_TaxDef.TaxDefinitionSettingsEx.AppliedToOffices?.Count > 0)
                                {
                                    // Sync rows are keyed by the offices in AppliedToOffices, and
                                    // RECID1INT holds the id of the definition written for that
                                    // office in the loop above.
                                    foreach (int lAppliedToOfficeId in _TaxDef.TaxDefinitionSettingsEx.AppliedToOffices.Keys)
                                    {
                                        // One TAX_DEF row is added per applied office, flagged as
                                        // not yet synced (SyncFlag No) and marked Added.
                                        lDBEntityList.Insert(new SyncTracking()
                                        {
                                            EntityState = (int)enEntityState.Added,
                                            SyncEntityId = (int)enSyncEntity.TAX_DEF,
                                            SyncFlag = (int)enYesNo.No,
                                            RECID1INT = lTaxDefIds[lAppliedToOfficeId], // tax def id
                                            OfficeIdFK = lAppliedToOfficeId, //tax def is valid only for this office....
                                            CREATEDON = lDateTime,
                                            TICKCOUNT = lDateTime.Ticks,
                                        });
                                        // tax entity sync tracking work
                                        if (_TaxDef.TaxEntities != null)
                                        {
                                            // For each applied office, one TAX_ENTITY row is added
                                            // per entity, identified by definition id, taxable
                                            // entity type and taxable entity id.
                                            foreach (VMTaxEntity lVM in _TaxDef.TaxEntities)
                                            {
                                                lDBEntityList.Insert(new SyncTracking()
                                                {
                                                    EntityState = (int)enEntityState.Added,
                                                    SyncEntityId = (int)enSyncEntity.TAX_ENTITY,
                                                    SyncFlag = (int)enYesNo.No,
                                                    RECID1INT = lTaxDefIds[lAppliedToOfficeId], // tax def id
                                                    RECID2INT = lVM.TaxableEntityType, // taxable entity type
                                                    RECID1CHAR36 = lVM.TaxableEntityIdFK, // taxable entity id
                                                    OfficeIdFK = lAppliedToOfficeId, //tax def is valid only for this office....
                                                    CREATEDON = lDateTime,
                                                    TICKCOUNT = lDateTime.Ticks,
                                                });
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Commits the account, definitions, entities and sync rows in a single
                    // transaction.
                    lRetCode = m_DbContext.SaveUpdateTransaction(lDBEntityList);
                }
                else
                {
                    // The print string id and entity type 7 are passed through, together with the
                    // office list.
                    lRetCode = SaveUpdateTaxDefinition(_TaxDef, (int)enPrintStringsId.SalesTaxPayableWithName, 7 /*PropertySale*/, _Offices);
                }
            }
            // The item sale tax cache is rebuilt for the current language only when the result
            // equals SUCCESS, on both the Add path and the delegated path.
            if (lRetCode == enReturnCode.SUCCESS)
            {
                // Refresh Cache
                CAppCache.INSTANCE.RefreshItemSaleTaxDefinationsCache(CurrentLanguage.LanguageISO2);
            }
            return lRetCode;
        }

        #endregion

        #region DiscountCouponDefinition


        /// <summary>
        /// On Add, creates one definition per office. On Edit, updates the single row whose id is
        /// in the view model. Any exception is logged and reported as GeneralError.
        /// </summary>
        public enReturnCode SaveUpdateDiscountCouponDefinition(VMDiscountCouponDefinitions _DiscountCouponDefinition, List<int> _Offices)
        {
            enReturnCode lRetCode = enReturnCode.SAVE_SUCCESS;

            DateTime lDateTime = CDT.GetCurrentDateTime();
            // An empty office list is rejected before validation, with InvalidParameter.
            if (_Offices.Count <= 0)
                return lRetCode = enReturnCode.InvalidParameter;
            try
            {
                var lDbEntityList = new DbEntityList();
                // The name must pass ValidateString with bounds 1 and 1000; a failing code is
                // returned unchanged.
                lRetCode = CValidator.ValidateString(_DiscountCouponDefinition.DiscountCouponDefinitionName, 1, 1000);
                if (lRetCode != enReturnCode.Success)
                {
                    return lRetCode;
                }
                // If Action is neither Add nor Edit, nothing is queued, and the empty list still
                // goes to SaveUpdateTransaction.
                if (_DiscountCouponDefinition.Action == enAction.Add)
                {
                    foreach (int OfficeIdFK in _Offices)
                    {

                        int newIdSeq = 0;
                        // Each office draws a fresh id from the DISCOUNT_COUPON_DEFINITION
                        // counter. For example, two offices give two consecutive counter values,
                        // not one shared id.
                        m_DbContext.GetNextCounter((int)enCounter.DISCOUNT_COUPON_DEFINITION, ref newIdSeq);
                        _DiscountCouponDefinition.DiscountCouponDefinitionIdPK = newIdSeq;
                        _DiscountCouponDefinition.CreatedDate = lDateTime;
                        _DiscountCouponDefinition.CreatedBy = CurrentUser.UserId;
                        _DiscountCouponDefinition.ModifiedDate = lDateTime;
                        _DiscountCouponDefinition.ModifiedBy = CurrentUser.UserId;
                        // The view model is reused across offices. The caller sees the last
                        // office's id and office after the loop.
                        _DiscountCouponDefinition.OfficeIdFK = OfficeIdFK;
                        DiscountCouponDefinitions lDiscountCouponDefinitions = CValueIjector.InjectFrom<DiscountCouponDefinitions>(new DiscountCouponDefinitions(), _DiscountCouponDefinition);
                        lDiscountCouponDefinitions.DiscountCouponDefinitionTxtId = CUtility.ExtractTextId(_DiscountCouponDefinition.DiscountCouponDefinitionName + "_" + _DiscountCouponDefinition.DiscountCouponDefinitionIdPK, 50);
                        lDiscountCouponDefinitions.DiscountCouponDefinitionName = _DiscountCouponDefinition.DiscountCouponDefinitionName;
                        lDbEntityList.Insert(lDiscountCouponDefinitions);

                    }
                }
                else if (_DiscountCouponDefinition.Action == enAction.Edit)
                {
                    DiscountCouponDefinitions lDiscountCouponDefinitionsExist = new DiscountCouponDefinitions();
                    m_DbContext.GetDiscountCouponDefintion(m_RequestContext, _DiscountCouponDefinition.DiscountCouponDefinitionIdPK, ref lDiscountCouponDefinitionsExist);

                    _DiscountCouponDefinition.ModifiedDate = lDateTime;
                    _DiscountCouponDefinition.ModifiedBy = CurrentUser.UserId;

                    // The Edit path trusts the id, office and created fields already in the view
                    // model. Only ModifiedDate and ModifiedBy are stamped here before the update
                    // is queued.
                    DiscountCouponDefinitions lDiscountCouponDefinitions = CValueIjector.InjectFrom<DiscountCouponDefinitions>(new DiscountCouponDefinitions(), _DiscountCouponDefinition);
                    lDiscountCouponDefinitions.DiscountCouponDefinitionTxtId = CUtility.ExtractTextId(_DiscountCouponDefinition.DiscountCouponDefinitionName + "_" + _DiscountCouponDefinition.DiscountCouponDefinitionIdPK, 50);
                    lDiscountCouponDefinitions.DiscountCouponDefinitionName = _DiscountCouponDefinition.DiscountCouponDefinitionName;
                    lDbEntityList.Update(lDiscountCouponDefinitions);
                }


                // At this point lRetCode still holds the validation result, so the save and cache
                // refresh run only if that result equals SUCCESS.
                if (lRetCode == enReturnCode.SUCCESS)
                {
                    lRetCode = m_DbContext.SaveUpdateTransaction(lDbEntityList);
                    if (lRetCode == enReturnCode.SUCCESS)
                    {
                        CAppCache.INSTANCE.RefreshDiscountCouponDefinationsCache(CurrentLanguage.LanguageISO2);
                    }

                }
            }
            catch (Exception ex)
            {
                // Exceptions from the counter, lookup, mapping or commit are logged, and the
                // method returns GeneralError instead of throwing.
                CLoggingHelper.INSTANCE.Write(ex);
                lRetCode = enReturnCode.GeneralError;
            }
            return lRetCode;
        }

        /// <summary>
        /// The ref argument is replaced only when the lookup returns Success and a non-null entity.
        /// Otherwise the caller's object is left as it was, and the code is returned unchanged.
        /// </summary>
        public enReturnCode GetDiscountCouponDefinition(int _DiscountCouponId, ref VMDiscountCouponDefinitions _VMDiscountCouponDefinition)
        {
            DiscountCouponDefinitions lDiscountCouponDefinitions = new DiscountCouponDefinitions();
            var lRetCode = m_DbContext.GetDiscountCouponDefintion(m_RequestContext, _DiscountCouponId, ref lDiscountCouponDefinitions);
            if (lRetCode == enReturnCode.Success && lDiscountCouponDefinitions != null)
            {
                _VMDiscountCouponDefinition = CValueIjector.InjectFrom<VMDiscountCouponDefinitions>(new VMDiscountCouponDefinitions(), lDiscountCouponDefinitions);
            }
            return lRetCode;
        }

        /// <summary>
        /// Results are appended to the caller's list, which must already exist; any items in it are
        /// kept. When _FillDataTable is set, the table is filled by the database call through the
        /// ref parameter.
        /// </summary>
        public enReturnCode GetDiscountCouponDefinitionsList(List<int> _OfficesList, ref List<VMDiscountCouponDefinitions> _DiscountCouponsList, List<CDFilter> _FilterList, ref DataTable _DataTable, bool _FillDataTable = false)
        {
            enReturnCode lRetCode = enReturnCode.SAVE_SUCCESS;
            // An empty office list returns InvalidParameter without touching the list or the
            // table.
            if (_OfficesList.Count < 1) return lRetCode = enReturnCode.InvalidParameter;

            List<DiscountCouponDefinitions> lDiscountCouponDefinitionsList = null;

            // The query uses a new request context scoped to the given offices and the current
            // language, not m_RequestContext.
            lRetCode = m_DbContext.GetDiscountCouponDefinitionsList(new CRequestContext() { Offices = _OfficesList, LanguageISO2 = CurrentLanguage.LanguageISO2 }, (int)enCacheObjects.DISSCOUNT_COUPON_DEFINITIONS, ref lDiscountCouponDefinitionsList, _FilterList, ref _DataTable, _FillDataTable);
            if (lRetCode == enReturnCode.Success && lDiscountCouponDefinitionsList != null)
            {
                foreach (DiscountCouponDefinitions lVendor in lDiscountCouponDefinitionsList)
                {
                    _DiscountCouponsList.Add(CValueIjector.InjectFrom<VMDiscountCouponDefinitions>(new VMDiscountCouponDefinitions(), lVendor));
                }
            }
            return lRetCode;
        }

        /// <summary>
        /// Finds an issued coupon by its code. The view model is replaced only on Success with a
        /// non-null entity.
        /// </summary>
        public enReturnCode GetDiscountCouponIssued(string _Code, ref VMDiscountCouponsIssued _DiscountCouponsIssued)
        {
            DiscountCouponsIssued lDiscountCouponsIssued = new DiscountCouponsIssued();
            var lRetCode = m_DbContext.GetDiscountCouponIssued(m_RequestContext, _Code, ref lDiscountCouponsIssued);
            if (lRetCode == enReturnCode.Success && lDiscountCouponsIssued != null)
            {
                _DiscountCouponsIssued = CValueIjector.InjectFrom<VMDiscountCouponsIssued>(new VMDiscountCouponsIssued(), lDiscountCouponsIssued);
            }
            return lRetCode;
        }

        /// <summary>
        /// Returns one page of issued coupons, with the page count returned through totalPages.
        /// </summary>
        public enReturnCode GetDiscountCouponsIssuedList(List<int> _OfficesList, ref List<VMDiscountCouponsIssued> _VMDiscountCouponsList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            enReturnCode lRetCode = enReturnCode.SAVE_SUCCESS;
            // The output list is replaced before the office check, so the caller gets an empty
            // list even when InvalidParameter is returned.
            _VMDiscountCouponsList = new List<VMDiscountCouponsIssued>();
            if (_OfficesList.Count < 1) return lRetCode = enReturnCode.InvalidParameter;
            List<DiscountCouponsIssued> lDiscountCouponsIssuedList = null;
            // Page number, page size, the image flag and totalPages are passed straight to the
            // database layer.
            lRetCode = m_DbContext.GetDiscountCouponsIssuedList(new CRequestContext() { Offices = _OfficesList, LanguageISO2 = CurrentLanguage.LanguageISO2 }, ref lDiscountCouponsIssuedList, _FilterList, _PageNumber, _RecordsPerPage, includeImages, ref totalPages);
            if (lRetCode == enReturnCode.Success && lDiscountCouponsIssuedList != null)
            {
                foreach (DiscountCouponsIssued lVendor in lDiscountCouponsIssuedList)
                {
                    _VMDiscountCouponsList.Add(CValueIjector.InjectFrom<VMDiscountCouponsIssued>(new VMDiscountCouponsIssued(), lVendor));
                }
            }
            return lRetCode;
        }

        #endregion

        #region GiftVoucher
        /// <summary>
        /// Follows the same save pattern as SaveUpdateDiscountCouponDefinition. Add creates one
        /// gift voucher definition per office, Edit updates one row by id, and exceptions become
        /// GeneralError.
        /// </summary>
        public enReturnCode SaveUpdateGiftVoucher(VMGiftVoucherDefinitions _VMGftVchr, List<int> _Offices)
        {
            enReturnCode lRetCode = enReturnCode.SAVE_SUCCESS;
            DateTime lDateTime = CDT.GetCurrentDateTime();
            if (_Offices.Count <= 0)
                return lRetCode = enReturnCode.InvalidParameter;

            try
            {
                var lDbEntityList = new DbEntityList();

                if (lRetCode == enReturnCode.SAVE_SUCCESS)
                {
                    // The voucher name must pass ValidateString with bounds 1 and 1000. Here the
                    // result is compared with SAVE_SUCCESS before going on.
                    lRetCode = CValidator.ValidateString(_VMGftVchr.GiftVoucherName, 1, 1000);
                    if (lRetCode != enReturnCode.SAVE_SUCCESS)
                    {
                        return lRetCode;
                    }

                    if (_VMGftVchr.Action == enAction.Add)
                    {
                        foreach (int OfficeIdFK in _Offices)
                        {

                            int newIdSeq = 0;
                            // Ids come from the GIFTCARD_DEFINITION counter, with one fresh value
                            // per office.
                            m_DbContext.GetNextCounter((int)enCounter.GIFTCARD_DEFINITION, ref newIdSeq);
                            _VMGftVchr.GiftVoucherDefinitionIdPK = newIdSeq;
                            _VMGftVchr.CreatedDate = lDateTime;
                            _VMGftVchr.CreatedBy = CurrentUser.UserId;
                            _VMGftVchr.ModifiedDate = lDateTime;
                            _VMGftVchr.ModifiedBy = CurrentUser.UserId;
                            // The same view model is stamped for every office, so after the loop
                            // it holds the last office's id and office.
                            _VMGftVchr.OfficeIdFK = OfficeIdFK;
                            GiftVoucherDefinitions lGftVchr = CValueIjector.InjectFrom<GiftVoucherDefinitions>(new GiftVoucherDefinitions(), _VMGftVchr);
                            lGftVchr.GiftVoucherTextId = CUtility.ExtractTextId(_VMGftVchr.GiftVoucherName + "_" + _VMGftVchr.GiftVoucherDefinitionIdPK, 50);
                            lGftVchr.GiftVoucherName = _VMGftVchr.GiftVoucherName;
                            lDbEntityList.Insert(lGftVchr);

                        }
                    }
                    else if (_VMGftVchr.Action == enAction.Edit)
                    {
                        GiftVoucherDefinitions lGftVchrsExist = new GiftVoucherDefinitions();
                        m_DbContext.GetGiftVoucherDefintion(m_RequestContext, _VMGftVchr.GiftVoucherDefinitionIdPK, ref lGftVchrsExist);

                        _VMGftVchr.ModifiedDate = lDateTime;
                        _VMGftVchr.ModifiedBy = CurrentUser.UserId;

                        // The update is built from the view model's own id. Only the modified
                        // fields and the derived text id are set here.
                        GiftVoucherDefinitions lDcuponsMod = CValueIjector.InjectFrom<GiftVoucherDefinitions>(new GiftVoucherDefinitions(), _VMGftVchr);
                        lDcuponsMod.GiftVoucherTextId = CUtility.ExtractTextId(_VMGftVchr.GiftVoucherName + "_" + _VMGftVchr.GiftVoucherDefinitionIdPK, 50);
                        lDcuponsMod.GiftVoucherName = _VMGftVchr.GiftVoucherName;
                        lDbEntityList.Update(lDcuponsMod);
                    }
                }

                // The commit and the gift voucher cache refresh run only when the validation
                // result equals SUCCESS.
                if (lRetCode == enReturnCode.SUCCESS)
                {

                    lRetCode = m_DbContext.SaveUpdateTransaction(lDbEntityList);
                    if (lRetCode == enReturnCode.SUCCESS)
                    {
                        CAppCache.INSTANCE.RefreshGiftVoucherDefinationsCache(CurrentLanguage.LanguageISO2);
                    }

                }
            }
            catch (Exception ex)
            {
                CLoggingHelper.INSTANCE.Write(ex);
                lRetCode = enReturnCode.GeneralError;
            }
            return lRetCode;
        }

        /// <summary>
        /// Loads one gift voucher definition by id. The ref view model is replaced only when the
        /// code is SAVE_SUCCESS and the entity is not null.
        /// </summary>
        public enReturnCode GetGiftVoucher(int _GiftCardId, ref VMGiftVoucherDefinitions _VMGftVchr)
        {


            GiftVoucherDefinitions lGVchr = new GiftVoucherDefinitions();
            var lRetCode = m_DbContext.GetGiftVoucherDefintion(m_RequestContext, _GiftCardId, ref lGVchr);
            if (lRetCode == enReturnCode.SAVE_SUCCESS && lGVchr != null)
            {
                _VMGftVchr = CValueIjector.InjectFrom<VMGiftVoucherDefinitions>(new VMGiftVoucherDefinitions(), lGVchr);
            }
            return lRetCode;
        }

        /// <summary>
        /// Appends one page of definitions to the caller's existing list, using a request context
        /// built from the given offices and the current language.
        /// </summary>
        public enReturnCode GetGiftVoucherDefinitionsList(List<int> _OfficesList, ref List<VMGiftVoucherDefinitions> _VMGftVchr, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            enReturnCode lRetCode = enReturnCode.SAVE_SUCCESS;
            if (_OfficesList.Count < 1) return lRetCode = enReturnCode.InvalidParameter;

            List<GiftVoucherDefinitions> lGVchrList = null;

            lRetCode = m_DbContext.GetGiftVoucherDefinitionsList(new CRequestContext() { Offices = _OfficesList, LanguageISO2 = CurrentLanguage.LanguageISO2 }, (int)enCacheObjects.GIFT_VOUCHER_DEFINITIONS, ref lGVchrList, _FilterList, _PageNumber, _RecordsPerPage, includeImages, ref totalPages);
            // Mapping happens only when the database call returns SAVE_SUCCESS and a non-null
            // list.
            if (lRetCode == enReturnCode.SAVE_SUCCESS && lGVchrList != null)
            {
                foreach (GiftVoucherDefinitions lVendor in lGVchrList)
                {
                    _VMGftVchr.Add(CValueIjector.InjectFrom<VMGiftVoucherDefinitions>(new VMGiftVoucherDefinitions(), lVendor));
                }
            }
            return lRetCode;
        }
        /// <summary>
        /// Looks up a sold voucher by its code and maps it on Success with a non-null entity;
        /// otherwise the ref argument is left as it was.
        /// </summary>
        public enReturnCode GetSoldGiftVoucher(string _Code, ref VMSoldGiftVoucherSoldSold _VMGSldftVchr)
        {


            GiftVouchersSold lGVchr = new GiftVouchersSold();
            var lRetCode = m_DbContext.GetSoldGiftVoucher(m_RequestContext, _Code, ref lGVchr);
            if (lRetCode == enReturnCode.Success && lGVchr != null)
            {
                _VMGSldftVchr = CValueIjector.InjectFrom<VMSoldGiftVoucherSoldSold>(new VMSoldGiftVoucherSoldSold(), lGVchr);
            }
            return lRetCode;
        }

        /// <summary>
        /// Returns one page of sold vouchers for the given offices, with totalPages set by the
        /// database call.
        /// </summary>
        public enReturnCode GetSoldGiftVoucherList(List<int> _OfficesList, ref List<VMGiftVouchersSold> _VMGftVchr, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            enReturnCode lRetCode = enReturnCode.SAVE_SUCCESS;
            // A new output list is assigned before the office check, so even an InvalidParameter
            // result leaves the caller with an empty list.
            _VMGftVchr = new List<VMGiftVouchersSold>();

            if (_OfficesList.Count < 1) return lRetCode = enReturnCode.InvalidParameter;

            List<GiftVouchersSold> lGVchrList = null;

            lRetCode = m_DbContext.GetSoldGiftVoucherList(new CRequestContext() { Offices = _OfficesList, LanguageISO2 = CurrentLanguage.LanguageISO2 }, ref lGVchrList, _FilterList, _PageNumber, _RecordsPerPage, includeImages, ref totalPages);
            if (lRetCode == enReturnCode.Success && lGVchrList != null)
            {
                foreach (GiftVouchersSold lVendor in lGVchrList)
                {
                    _VMGftVchr.Add(CValueIjector.InjectFrom<VMGiftVouchersSold>(new VMGiftVouchersSold(), lVendor));
                }
            }
            return lRetCode;
        }

        #endregion
    }
}
