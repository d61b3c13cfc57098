/*
 * Maintains credit-card, debit-card and mobile-money-provider lookup records, and reads
 * debit-card, mobile-money-provider and EFT-source lists for the current language. Each read
 * fetches rows through m_DbContext, copies them into view-model objects with CValueIjector, and
 * reports failures as return codes after logging them. Each save validates the name, checks that
 * the name is unique, and builds an insert or update row. When the licence is HeadOfficeGold in
 * Master mode, it also queues one SyncTracking row per office and passes everything to
 * SaveUpdateTransaction in one DbEntityList. A successful save then refreshes the matching
 * CAppCache entry for the current language.
 */
using System;
using System.Collections.Generic;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : ElteRio.Common.CDisposable, ILinkedPOS, IElteRio
    {
        #region CreditCards

        /// <summary>
        /// Returns Success or the first failing code. Validation failures return before any read,
        /// and a failed lookup stops the save before any row is queued. Exceptions are not caught
        /// here and reach the caller. If Action is neither Insert nor Update, nothing is queued,
        /// the empty list still goes to SaveUpdateTransaction, and the cache is refreshed when that
        /// reports Success.
        /// </summary>
        public enReturnCode SaveUpdateCreditCard(VMLSTCreditCards _CreditCard)
        {
            enReturnCode hr = enReturnCode.Success;
            // Collects the card row and any sync-tracking rows so that the single
            // SaveUpdateTransaction call at the end writes them together.
            DbEntityList eblUpdate = new DbEntityList();

            if (_CreditCard == null)
                return hr = enReturnCode.ValidationErrorNullValue;

            // Whitespace-only names are rejected as well as empty ones, so "   " returns
            // ErrorInvalidCreditCardName before the database is touched.
            if (String.IsNullOrWhiteSpace(_CreditCard.CreditCardName))
                return hr = enReturnCode.ErrorInvalidCreditCardName;

            // Read once so that every sync-tracking row queued below shares the same CREATEDON and
            // TICKCOUNT values.
            DateTime now = CUtility.GetCurrentDateTime();
            // Passed as text into ExtractTextId on both the insert and update paths, so both build
            // the text id from the same screen number.
            int creditCardScreenId = 28;

            LSTCreditCards creditCard = null;
            if (_CreditCard.Action == enAction.Insert)
            {
                // Check if current credit card name exists
                hr = m_DbContext.GetFirstOrDefault<LSTCreditCards>(ref creditCard, new { CreditCardName = _CreditCard.CreditCardName });
                // A failed lookup is returned as is, which keeps it distinct from the
                // duplicate-name result below.
                if (hr != enReturnCode.Success)
                    return hr;

                // Any existing row with this name blocks the insert, whatever its office or
                // status.
                if (creditCard != null)
                    return hr = enReturnCode.ErrorCreditCardNameExists;

                // get next seq number
                int i = 0;
                // Fills i with the key for the new row from the CreditCardIdPK column. The same
                // value then serves as the primary key, as part of the text id, and as RECID1INT
                // in every tracking row.
                hr = m_DbContext.GetNextMaxId("LSTCreditCards", "CreditCardIdPK", ref i, 0);
                if (hr != enReturnCode.Success)
                    return hr;

                // New rows take the signed-in user's current office, status 1 and row version 1.
                // The OfficeIdFK and StatusIdFK on the incoming view model are not used on insert.
                LSTCreditCards insertCreditCard = new LSTCreditCards()
                {
                    CreditCardIdPK = i,
                    CreditCardTextId = CUtility.ExtractTextId(creditCardScreenId.ToString(), _CreditCard.CreditCardName, i.ToString(), 50),
                    CreditCardName = _CreditCard.CreditCardName,                    
                    OfficeIdFK = this.CurrentUser.CurrentOffice,
                    StatusIdFK = 1,
                    RowVersion = 1,
                };

                eblUpdate.Insert(insertCreditCard);
                // Tracking rows are queued only for the HeadOfficeGold edition running as Master.
                // Under any other licence, the card row is saved alone.
                if (CLicenseInfo.INSTANCE.Edition == enEdition.HeadOfficeGold && CLicenseInfo.INSTANCE.ClientMode == enClientMode.Master)
                {
                    List<VMOrgOffices> lstOffices = new List<VMOrgOffices>();
                    // Only the filled list is used. The loop runs when the list is non-null and
                    // non-empty, so with no offices the card is saved without tracking rows.
                    GetOfficesList(ref lstOffices, null);
                    if (lstOffices != null && lstOffices.Count > 0)
                    {
                        foreach (VMOrgOffices office in lstOffices)
                        {
                            // Offices with negative keys are skipped. With offices -1, 1 and 2,
                            // two tracking rows are queued, for offices 1 and 2.
                            if (office.OfficeIdPK < 0) //do not upate Unassign office
                                continue;
                            // Each tracking row points at the new card through RECID1INT and at
                            // one office through OfficeIdFK, with SyncFlag marking an insert.
                            // SyncEntityId 85 is the value both branches of this method use.
                            eblUpdate.Insert(new SyncTracking
                            {
                                EntityState = (int)enEntityState.Added,
                                SyncEntityId = 85,
                                SyncFlag = (byte)enSyncFlag.Insert,
                                RECID1INT = insertCreditCard.CreditCardIdPK,
                                OfficeIdFK = office.OfficeIdPK,
                                CREATEDON = now,
                                TICKCOUNT = now.Ticks,
                            });
                        }
                    }
                }
            }
            else if (_CreditCard.Action == enAction.Update)
            {
                // Get current credit card
                hr = m_DbContext.GetFirstOrDefault<LSTCreditCards>(ref creditCard, new { CreditCardIdPK = _CreditCard.CreditCardIdPK });
                if (hr != enReturnCode.Success)
                    return hr;

                if (creditCard == null) // Should not happen
                    return hr = enReturnCode.ErrorCurrentCreditCardNotFound;

                LSTCreditCards anotherCreditCard = null;
                // Looks up the requested name to find whether a card already uses it.
                hr = m_DbContext.GetFirstOrDefault<LSTCreditCards>(ref anotherCreditCard, new { CreditCardName = _CreditCard.CreditCardName });
                if (hr != enReturnCode.Success)
                    return hr;
                // A match with the same key is the card itself, so saving with an unchanged name
                // passes. For example, updating card 7 named "Corporate" finds card 7 and
                // continues, but if card 9 holds "Corporate" the method returns
                // ErrorCreditCardNameExists.
                if (anotherCreditCard != null && anotherCreditCard.CreditCardIdPK != creditCard.CreditCardIdPK) // Check if credit card with the new name (other than current) exists
                    return hr = enReturnCode.ErrorCreditCardNameExists;

                // Office and status come from the caller's view model, while the row version comes
                // from the stored row. A stored version of 3 becomes 4, and a null version becomes
                // 2. The byte cast keeps the result in 0–255; in the default unchecked context,
                // 255 + 1 becomes 0.
                LSTCreditCards updateCreditCard = new LSTCreditCards
                {
                    CreditCardIdPK = _CreditCard.CreditCardIdPK,
                    CreditCardTextId = CUtility.ExtractTextId(creditCardScreenId.ToString(), _CreditCard.CreditCardName, _CreditCard.CreditCardIdPK.ToString(), 50),
                    CreditCardName = _CreditCard.CreditCardName,
                    OfficeIdFK = _CreditCard.OfficeIdFK,
                    StatusIdFK = _CreditCard.StatusIdFK,
                    RowVersion = (byte)(creditCard.RowVersion == null ? 2 : creditCard.RowVersion + 1),
                };

                // Only this row is marked as an update; the tracking rows below are always
                // inserted as new rows.
                eblUpdate.Update(updateCreditCard);
                if (CLicenseInfo.INSTANCE.Edition == enEdition.HeadOfficeGold && CLicenseInfo.INSTANCE.ClientMode == enClientMode.Master)
                {
                    List<VMOrgOffices> lstOffices = new List<VMOrgOffices>();
                    GetOfficesList(ref lstOffices, null);
                    if (lstOffices != null && lstOffices.Count > 0)
                    {
                        foreach (VMOrgOffices office in lstOffices)
                        {
                            if (office.OfficeIdPK < 0) //do not upate Unassign office
                                continue;
                            // Uses the same per-office tracking as the insert path, but flags an
                            // update of the existing key.
                            eblUpdate.Insert(new SyncTracking
                            {
                                EntityState = (int)enEntityState.Added,
                                SyncEntityId = 85,
                                SyncFlag = (byte)enSyncFlag.Update,
                                RECID1INT = updateCreditCard.CreditCardIdPK,
                                OfficeIdFK = office.OfficeIdPK,
                                CREATEDON = now,
                                TICKCOUNT = now.Ticks,
                            });
                        }
                    }
                }
            }

            // Writes the card row and every queued tracking row from the one list. The credit-card
            // cache is refreshed only on Success, so a failed save leaves the cached list as it
            // was.
            hr = m_DbContext.SaveUpdateTransaction(eblUpdate);
            if (hr == enReturnCode.Success)
                CAppCache.INSTANCE.RefreshCreditCardsCache(this.CurrentLanguage.LanguageISO2);

            return hr;
        }
        #endregion CreditCards
        #region Debit Cards
        /// <summary>
        /// Appends converted rows to the caller's list without clearing it, so two calls with the
        /// same list give duplicates. The list must be non-null: a null list throws inside the try,
        /// and that exception is logged and reported as ErrorGetDebitCardsList. _Filter is passed
        /// unchanged to the data layer.
        /// </summary>
        public enReturnCode GetDebitCardsList(ref List<VMLSTDebitCards> _DebitCardsList, List<CDFilter> _Filter)
        {
            enReturnCode hr = enReturnCode.Success;
            try
            {
                List<LSTDebitCards> _TempList = null;
                hr = m_DbContext.GetDebitCardsList(this.CurrentLanguage.LanguageISO2, _Filter, ref _TempList);

                // If the lookup fails or yields no list, _DebitCardsList is left unchanged and the
                // lookup's code is returned.
                if (_TempList != null && hr == enReturnCode.Success)
                {

                    foreach (LSTDebitCards LSTDebitCards in _TempList)
                    {
                        // Copies each database row into a new view model with
                        // CValueIjector.InjectFrom.
                        _DebitCardsList.Add(CValueIjector.InjectFrom<VMLSTDebitCards>(new VMLSTDebitCards(), LSTDebitCards));
                    }
                }
            }
            catch (Exception ee)
            {
                // Any exception, including one thrown part-way through the copy loop, is logged
                // and replaced by an error code. Rows already appended stay in the caller's list.
                CLoggingHelper.INSTANCE.Write(ee);
                hr = enReturnCode.ErrorGetDebitCardsList;
            }

            return hr;
        }
        /// <summary>
        /// _DebitCard is replaced only when the lookup succeeds and finds a row. If the lookup
        /// reports Success but yields no row, Success is returned and the caller's object is
        /// untouched, so callers should check the reference as well as the code.
        /// </summary>
        public enReturnCode GetDebitCard(ref VMLSTDebitCards _DebitCard, int _DebitCardId)
        {
            enReturnCode hr = enReturnCode.Success;
            try
            {
                LSTDebitCards LSTDebitCard = null;
                hr = m_DbContext.GetDebitCard(this.CurrentLanguage.LanguageISO2, _DebitCardId, ref LSTDebitCard);

                if (hr == enReturnCode.Success && LSTDebitCard != null)
                {
                    _DebitCard = CValueIjector.InjectFrom<VMLSTDebitCards>(new VMLSTDebitCards(), LSTDebitCard);
                }
            }
            catch (Exception ee)
            {
                // Exceptions are logged and mapped to ErrorCurrentDebitCardNotFound, the same code
                // the save path returns for a missing card.
                CLoggingHelper.INSTANCE.Write(ee);
                hr = enReturnCode.ErrorCurrentDebitCardNotFound;
            }

            return hr;
        }
        /// <summary>
        /// Follows the same validate, check, queue and save sequence as SaveUpdateCreditCard, for
        /// LSTDebitCards rows. It uses SyncEntityId 84 and refreshes the debit-card cache.
        /// Exceptions are not caught here.
        /// </summary>
        public enReturnCode SaveUpdateDebitCard(VMLSTDebitCards _DebitCard)
        {
            enReturnCode hr = enReturnCode.Success;
            DbEntityList eblUpdate = new DbEntityList();

            if (_DebitCard == null)
                return hr = enReturnCode.ValidationErrorNullValue;

            if (String.IsNullOrWhiteSpace(_DebitCard.DebitCardName))
                return hr = enReturnCode.ErrorInvalidDebitCardName;

            DateTime now = CUtility.GetCurrentDateTime();
            // Passed as text into ExtractTextId on both the insert and update paths below.
            int debitCardScreenId = 29;

            LSTDebitCards debitCard = null;
            if (_DebitCard.Action == enAction.Insert)
            {
                // Check if current debit card name exists
                hr = m_DbContext.GetFirstOrDefault<LSTDebitCards>(ref debitCard, new { DebitCardName = _DebitCard.DebitCardName });
                if (hr != enReturnCode.Success)
                    return hr;

                // Any existing debit card with this name blocks the insert.
                if (debitCard != null)
                    return hr = enReturnCode.ErrorDebitCardNameExists;

                // get next seq number
                int i = 0;
                // Reads the next key from the DebitCardIdPK column. That key is reused for the
                // text id and for RECID1INT in each tracking row.
                hr = m_DbContext.GetNextMaxId("LSTDebitCards", "DebitCardIdPK", ref i, 0);
                if (hr != enReturnCode.Success)
                    return hr;

                // On insert, the office is the user's current office, the status is 1 and the
                // version is 1, whatever the view model carries.
                LSTDebitCards insertDebitCard = new LSTDebitCards()
                {
                    DebitCardIdPK = i,
                    DebitCardTextId = CUtility.ExtractTextId(debitCardScreenId.ToString(), _DebitCard.DebitCardName, i.ToString(), 50),
                    DebitCardName = _DebitCard.DebitCardName,
                    OfficeIdFK = this.CurrentUser.CurrentOffice,
                    StatusIdFK = 1,
                    RowVersion = 1,
                };

                eblUpdate.Insert(insertDebitCard);
                if (CLicenseInfo.INSTANCE.Edition == enEdition.HeadOfficeGold && CLicenseInfo.INSTANCE.ClientMode == enClientMode.Master)
                {
                    List<VMOrgOffices> lstOffices = new List<VMOrgOffices>();
                    GetOfficesList(ref lstOffices, null);
                    if (lstOffices != null && lstOffices.Count > 0)
                    {
                        foreach (VMOrgOffices office in lstOffices)
                        {
                            // Offices with negative keys are skipped, so they never receive a
                            // tracking row.
                            if (office.OfficeIdPK < 0) //do not upate Unassign office
                                continue;
                            eblUpdate.Insert(new SyncTracking
                            {
                                EntityState = (int)enEntityState.Added,
                                SyncEntityId = 84,
                                SyncFlag = (byte)enSyncFlag.Insert,
                                RECID1INT = insertDebitCard.DebitCardIdPK,
                                OfficeIdFK = office.OfficeIdPK,
                                CREATEDON = now,
                                TICKCOUNT = now.Ticks,
                            });
                        }
                    }
                }

            }
            else if (_DebitCard.Action == enAction.Update)
            {
                // Get current debit card
                hr = m_DbContext.GetFirstOrDefault<LSTDebitCards>(ref debitCard, new { DebitCardIdPK = _DebitCard.DebitCardIdPK });
                if (hr != enReturnCode.Success)
                    return hr;

                if (debitCard == null) // Should not happen
                    return hr = enReturnCode.ErrorCurrentDebitCardNotFound;

                LSTDebitCards anotherDebitCard = null;
                hr = m_DbContext.GetFirstOrDefault<LSTDebitCards>(ref anotherDebitCard, new { DebitCardName = _DebitCard.DebitCardName });
                if (hr != enReturnCode.Success)
                    return hr;
                // Renaming debit card 3 to a name held only by card 3 passes; a name held by card
                // 5 returns ErrorDebitCardNameExists.
                if (anotherDebitCard != null && anotherDebitCard.DebitCardIdPK != debitCard.DebitCardIdPK) // Check if debit card with the new name (other than current) exists
                    return hr = enReturnCode.ErrorDebitCardNameExists;

                // The version is one more than the stored value, or 2 when the stored value is
                // null, and is cast to a byte.
                LSTDebitCards updateDebitCard = new LSTDebitCards
                {
                    DebitCardIdPK = _DebitCard.DebitCardIdPK,
                    DebitCardTextId = CUtility.ExtractTextId(debitCardScreenId.ToString(), _DebitCard.DebitCardName, _DebitCard.DebitCardIdPK.ToString(), 50),
                    DebitCardName = _DebitCard.DebitCardName,
                    OfficeIdFK = _DebitCard.OfficeIdFK,
                    StatusIdFK = _DebitCard.StatusIdFK,
                    RowVersion = (byte)(debitCard.RowVersion == null ? 2 : debitCard.RowVersion + 1),
                };

                eblUpdate.Update(updateDebitCard);
                if (CLicenseInfo.INSTANCE.Edition == enEdition.HeadOfficeGold && CLicenseInfo.INSTANCE.ClientMode == enClientMode.Master)
                {
                    List<VMOrgOffices> lstOffices = new List<VMOrgOffices>();
                    GetOfficesList(ref lstOffices, null);
                    if (lstOffices != null && lstOffices.Count > 0)
                    {
                        foreach (VMOrgOffices office in lstOffices)
                        {
                            if (office.OfficeIdPK < 0) //do not upate Unassign office
                                continue;
                            eblUpdate.Insert(new SyncTracking
                            {
                                EntityState = (int)enEntityState.Added,
                                SyncEntityId = 84,
                                SyncFlag = (byte)enSyncFlag.Update,
                                RECID1INT = updateDebitCard.DebitCardIdPK,
                                OfficeIdFK = office.OfficeIdPK,
                                CREATEDON = now,
                                TICKCOUNT = now.Ticks,
                            });
                        }
                    }
                }
            }

            // Writes the debit-card row and its tracking rows together. The debit-card cache is
            // refreshed for the current language only on Success.
            hr = m_DbContext.SaveUpdateTransaction(eblUpdate);
            if (hr == enReturnCode.Success)
                CAppCache.INSTANCE.RefreshDebitCardsCache(this.CurrentLanguage.LanguageISO2);

            return hr;
        }
        #endregion
        #region Mobile Money Providers
        /// <summary>
        /// Appends converted provider rows to the caller's non-null list without clearing it. A
        /// failed or empty lookup leaves the list as it was.
        /// </summary>
        public enReturnCode GetMobileMoneyProvidersList(ref List<VMLSTMobileMoneyProviders> _MobileMoneyProvidersList, List<CDFilter> _Filter)
        {
            enReturnCode hr = enReturnCode.Success;
            try
            {
                List<LSTMobileMoneyProviders> _TempList = null;
                hr = m_DbContext.GetMobileMoneyProvidersList(this.CurrentLanguage.LanguageISO2, _Filter, ref _TempList);

                if (_TempList != null && hr == enReturnCode.Success)
                {

                    foreach (LSTMobileMoneyProviders LSTMobileMoneyProviders in _TempList)
                    {
                        _MobileMoneyProvidersList.Add(CValueIjector.InjectFrom<VMLSTMobileMoneyProviders>(new VMLSTMobileMoneyProviders(), LSTMobileMoneyProviders));
                    }
                }
            }
            catch (Exception ee)
            {
                // Logged before the code is replaced, so the exception detail survives only in the
                // log.
                CLoggingHelper.INSTANCE.Write(ee);
                hr = enReturnCode.ErrorGetDebitCardsList;
            }

            return hr;
        }

        /// <summary>
        /// _MobileMoneyOperatorId is passed to the data layer as the provider key.
        /// _MobileMoneyProvider is replaced only when a row is found.
        /// </summary>
        public enReturnCode GetMobileMoneyProvider(ref VMLSTMobileMoneyProviders _MobileMoneyProvider, int _MobileMoneyOperatorId)
        {
            enReturnCode hr = enReturnCode.Success;
            try
            {
                LSTMobileMoneyProviders LSTMobileMoneyProvider = null;
                hr = m_DbContext.GetMobileMoneyProvider(this.CurrentLanguage.LanguageISO2, _MobileMoneyOperatorId, ref LSTMobileMoneyProvider);

                if (hr == enReturnCode.Success && LSTMobileMoneyProvider != null)
                {
                    _MobileMoneyProvider = CValueIjector.InjectFrom<VMLSTMobileMoneyProviders>(new VMLSTMobileMoneyProviders(), LSTMobileMoneyProvider);
                }
            }
            catch (Exception ee)
            {
                CLoggingHelper.INSTANCE.Write(ee);
                hr = enReturnCode.ErrorCurrentDebitCardNotFound;
            }

            return hr;
        }
        /// <summary>
        /// Uses the same validate, check, queue and save sequence as the card methods, for
        /// LSTMobileMoneyProviders rows with SyncEntityId 86. On success it refreshes the provider
        /// cache. Exceptions are not caught.
        /// </summary>
        public enReturnCode SaveUpdateMobileMoneyProvider(VMLSTMobileMoneyProviders _MobileMoneyProvider)
        {
            enReturnCode hr = enReturnCode.Success;
            DbEntityList eblUpdate = new DbEntityList();

            if (_MobileMoneyProvider == null)
                return hr = enReturnCode.ValidationErrorNullValue;

            if (String.IsNullOrWhiteSpace(_MobileMoneyProvider.MobileMoneyProviderName))
                return hr = enReturnCode.ErrorInvalidMobileMoneyProviderName;

            DateTime now = CUtility.GetCurrentDateTime();
            // Passed as text into ExtractTextId on both the insert and update paths below.
            int MobileOperatorsScreenId = 36;

            LSTMobileMoneyProviders MobileMoneyProvider = null;
            if (_MobileMoneyProvider.Action == enAction.Insert)
            {
                // Check if current mobile money provider name exists
                hr = m_DbContext.GetFirstOrDefault<LSTMobileMoneyProviders>(ref MobileMoneyProvider, new { MobileMoneyProviderName = _MobileMoneyProvider.MobileMoneyProviderName });
                if (hr != enReturnCode.Success)
                    return hr;

                // Any existing provider with this name blocks the insert, and no key is taken.
                if (MobileMoneyProvider != null)
                    return hr = enReturnCode.ErrorMobileMoneyProviderNameExists;

                // get next seq number
                int i = 0;
                // Reads the next key from the MobileMoneyProviderIdPK column before the row is
                // built.
                hr = m_DbContext.GetNextMaxId("LSTMobileMoneyProviders", "MobileMoneyProviderIdPK", ref i, 0);
                if (hr != enReturnCode.Success)
                    return hr;

                // A new provider is tied to the user's current office, with status 1 and version
                // 1.
                LSTMobileMoneyProviders insertMobileMoneyProvider = new LSTMobileMoneyProviders()
                {
                    MobileMoneyProviderIdPK = i,
                    MobileMoneyProviderTextId = CUtility.ExtractTextId(MobileOperatorsScreenId.ToString(), _MobileMoneyProvider.MobileMoneyProviderName, i.ToString(), 50),
                    MobileMoneyProviderName = _MobileMoneyProvider.MobileMoneyProviderName,
                    OfficeIdFK = this.CurrentUser.CurrentOffice,
                    StatusIdFK = 1,
                    RowVersion = 1,
                };

                eblUpdate.Insert(insertMobileMoneyProvider);
                if (CLicenseInfo.INSTANCE.Edition == enEdition.HeadOfficeGold && CLicenseInfo.INSTANCE.ClientMode == enClientMode.Master)
                {
                    List<VMOrgOffices> lstOffices = new List<VMOrgOffices>();
                    GetOfficesList(ref lstOffices, null);
                    if (lstOffices != null && lstOffices.Count > 0)
                    {
                        foreach (VMOrgOffices office in lstOffices)
                        {
                            // Offices with negative keys get no tracking row.
                            if (office.OfficeIdPK < 0) //do not upate Unassign office
                                continue;
                            eblUpdate.Insert(new SyncTracking
                            {
                                EntityState = (int)enEntityState.Added,
                                SyncEntityId = 86,
                                SyncFlag = (byte)enSyncFlag.Insert,
                                RECID1INT = insertMobileMoneyProvider.MobileMoneyProviderIdPK,
                                OfficeIdFK = office.OfficeIdPK,
                                CREATEDON = now,
                                TICKCOUNT = now.Ticks,
                            });
                        }
                    }
                }

            }
            else if (_MobileMoneyProvider.Action == enAction.Update)
            {
                // Get current mobile money provider
                hr = m_DbContext.GetFirstOrDefault<LSTMobileMoneyProviders>(ref MobileMoneyProvider, new { MobileMoneyProviderIdPK = _MobileMoneyProvider.MobileMoneyProviderIdPK });
                if (hr != enReturnCode.Success)
                    return hr;

                if (MobileMoneyProvider == null) // Should not happen
                    return hr = enReturnCode.ErrorCurrentMobileMoneyProviderNotFound;

                LSTMobileMoneyProviders anotherMobileMoneyProvider = null;
                hr = m_DbContext.GetFirstOrDefault<LSTMobileMoneyProviders>(ref anotherMobileMoneyProvider, new { MobileMoneyProviderName = _MobileMoneyProvider.MobileMoneyProviderName });
                if (hr != enReturnCode.Success)
                    return hr;
                // The name check ignores the provider being updated: keeping provider 4's own name
                // passes, while taking provider 6's name fails.
                if (anotherMobileMoneyProvider != null && anotherMobileMoneyProvider.MobileMoneyProviderIdPK != MobileMoneyProvider.MobileMoneyProviderIdPK) // Check if mobile money provider with the new name (other than current) exists
                    return hr = enReturnCode.ErrorMobileMoneyProviderNameExists;

                // The row version is derived from the stored provider row: null becomes 2, and 3
                // becomes 4.
                LSTMobileMoneyProviders updateMobileMoneyProvider = new LSTMobileMoneyProviders
                {
                    MobileMoneyProviderIdPK = _MobileMoneyProvider.MobileMoneyProviderIdPK,
                    MobileMoneyProviderTextId = CUtility.ExtractTextId(MobileOperatorsScreenId.ToString(), _MobileMoneyProvider.MobileMoneyProviderName, _MobileMoneyProvider.MobileMoneyProviderIdPK.ToString(), 50),
                    MobileMoneyProviderName = _MobileMoneyProvider.MobileMoneyProviderName,
                    OfficeIdFK = _MobileMoneyProvider.OfficeIdFK,
                    StatusIdFK = _MobileMoneyProvider.StatusIdFK,
                    RowVersion = (byte)(MobileMoneyProvider.RowVersion == null ? 2 : MobileMoneyProvider.RowVersion + 1),
                };

                eblUpdate.Update(updateMobileMoneyProvider);
                if (CLicenseInfo.INSTANCE.Edition == enEdition.HeadOfficeGold && CLicenseInfo.INSTANCE.ClientMode == enClientMode.Master)
                {
                    List<VMOrgOffices> lstOffices = new List<VMOrgOffices>();
                    GetOfficesList(ref lstOffices, null);
                    if (lstOffices != null && lstOffices.Count > 0)
                    {
                        foreach (VMOrgOffices office in lstOffices)
                        {
                            if (office.OfficeIdPK < 0) //do not upate Unassign office
                                continue;
                            eblUpdate.Insert(new SyncTracking
                            {
                                EntityState = (int)enEntityState.Added,
                                SyncEntityId = 86,
                                SyncFlag = (byte)enSyncFlag.Insert,
                                RECID1INT = updateMobileMoneyProvider.MobileMoneyProviderIdPK,
                                OfficeIdFK = office.OfficeIdPK,
                                CREATEDON = now,
                                TICKCOUNT = now.Ticks,
                            });
                        }
                    }
                }
            }

            // Provider row and tracking rows are written in one call, and the provider cache is
            // refreshed only on Success.
            hr = m_DbContext.SaveUpdateTransaction(eblUpdate);
            if (hr == enReturnCode.Success)
                CAppCache.INSTANCE.RefreshMobileMoneyProvidersCache(this.CurrentLanguage.LanguageISO2);

            return hr;
        }
        #endregion Mobile Money Providers

        #region EFT Sources
        /// <summary>
        /// Fills the caller's list with EFT sources for the current language. Like the other list
        /// readers, it appends to a non-null list, leaves it unchanged on a failed or empty lookup,
        /// and logs exceptions.
        /// </summary>
        public enReturnCode GetEFTSourcesList(ref List<VMLSTEFTSources> _EFTSourcesList, List<CDFilter> _Filter)
        {
            enReturnCode hr = enReturnCode.Success;
            try
            {
                List<LSTEFTSources> _TempList = null;
                hr = m_DbContext.GetEFTSourcesList(this.CurrentLanguage.LanguageISO2, _Filter, ref _TempList);

                if (_TempList != null && hr == enReturnCode.Success)
                {

                    foreach (LSTEFTSources LSTEFTSources in _TempList)
                    {
                        // Each LSTEFTSources row is copied into a new VMLSTEFTSources through
                        // CValueIjector.InjectFrom.
                        _EFTSourcesList.Add(CValueIjector.InjectFrom<VMLSTEFTSources>(new VMLSTEFTSources(), LSTEFTSources));
                    }
                }
            }
            catch (Exception ee)
            {
                // Logged, then reported with the same error code the debit-card list uses.
                CLoggingHelper.INSTANCE.Write(ee);
                hr = enReturnCode.ErrorGetDebitCardsList;
            }

            return hr;
        }
        #endregion EFT Sources

    }
}
