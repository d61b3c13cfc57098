/*
 * Rebuilds the application cache's language-dependent lookup lists. Each method clears one
 * collection, queries a fresh CDbContext for the given language ISO code and copies the rows in.
 * Rows become VMCacheIntItem entries that pair a numeric id with a display name, or VMCacheStrItem
 * entries that use the name as both value and text, with OfcId -1 on every item. Rows are copied
 * only when the query returns 0. Five integer refreshes end by calling their string counterpart,
 * which runs the same query again on its own context.
 */
using System.Collections.Generic;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.DbContext;

namespace ElteRio.LinkedPOS.AppContext
{
    /// <summary>
    /// Describes application cache.
    /// </summary>
    public sealed partial class CAppCache : IAppCache
    {

        #region IAppCache Members

        /// <summary>
        /// Rebuilds Genders for the given language; each gender row becomes one VMCacheIntItem
        /// keyed by GenderIdPK with GenderName as text, in the order GetGenders returns them. The
        /// single-list refreshes below follow this same clear, query, check and copy sequence with
        /// their own collection and query.
        /// </summary>
        public void RefreshGendersCache(string _LanguageISO)
        {
            // Clearing before the query means a non-zero return code, or an exception thrown while
            // creating the context or running the query, leaves Genders empty rather than holding
            // entries from an earlier language.
            Genders.Clear();
            // Each refresh opens its own context, and the using block disposes it when the copy
            // loop ends, including when an exception escapes.
            using (CDbContext l_db = new CDbContext())
            {
                // Starts as null and is filled through the ref argument; it is read only after the
                // query reports 0.
                List<LSTGender> l_lstGenders = null;

                // Return code 0 is the only value treated as success; on any other code nothing is
                // added, and the method returns without passing the failure on to its caller.
                if (l_db.GetGenders(_LanguageISO, ref l_lstGenders) == 0)
                {
                    foreach (LSTGender lGender in l_lstGenders)
                    {
                        // Rows are appended as returned, with no check for repeated ids, so a
                        // GenderIdPK that appears twice in the result appears twice in the cache.
                        Genders.Add(new VMCacheIntItem
                        {
                            Val = lGender.GenderIdPK,
                            Txt = lGender.GenderName,
                            OfcId = -1
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern for Statuses, using GetStatus with StatusIdPK as value and StatusName as
        /// text; a row with id 3 and name Active yields Val 3, Txt Active, OfcId -1.
        /// </summary>
        public void RefreshStatusesCache(string _LanguageISO)
        {
            Statuses.Clear();
            using (CDbContext l_db = new CDbContext())
            {
                List<LSTStatus> l_lstStatuses = null;

                if (l_db.GetStatus(_LanguageISO, ref l_lstStatuses) == 0)
                {
                    foreach (LSTStatus lStatus in l_lstStatuses)
                    {
                        Statuses.Add(new VMCacheIntItem
                        {
                            Val = lStatus.StatusIdPK,
                            Txt = lStatus.StatusName,
                            OfcId = -1
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes LaybyStatuses from GetLaybyStatus, keyed by LaybyStatusIdPK with
        /// LaybyStatusName as text.
        /// </summary>
        public void RefreshLaybyStatusesCache(string _LanguageISO)
        {
            LaybyStatuses.Clear();
            using (CDbContext l_db = new CDbContext())
            {
                List<LSTLaybyStatus> l_lstLaybyStatuses = null;

                if (l_db.GetLaybyStatus(_LanguageISO, ref l_lstLaybyStatuses) == 0)
                {
                    foreach (LSTLaybyStatus lLaybyStatus in l_lstLaybyStatuses)
                    {
                        LaybyStatuses.Add(new VMCacheIntItem
                        {
                            Val = lLaybyStatus.LaybyStatusIdPK,
                            Txt = lLaybyStatus.LaybyStatusName,
                            OfcId = -1
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes AccountStatuses from GetAccountStatus; the row type is AccountStatus rather
        /// than an LST-prefixed type, but the id and name mapping is the same.
        /// </summary>
        public void RefreshAccountStatusesCache(string _LanguageISO)
        {
            AccountStatuses.Clear();
            using (CDbContext l_db = new CDbContext())
            {
                List<AccountStatus> l_lstAccountStatuses = null;

                if (l_db.GetAccountStatus(_LanguageISO, ref l_lstAccountStatuses) == 0)
                {
                    foreach (AccountStatus lAccountStatus in l_lstAccountStatuses)
                    {
                        AccountStatuses.Add(new VMCacheIntItem
                        {
                            Val = lAccountStatus.AccountStatusIdPK,
                            Txt = lAccountStatus.AccountStatusName,
                            OfcId = -1
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes UserStatuses from GetUserStatus, keyed by UserStatusIdPK with UserStatusName
        /// as text.
        /// </summary>
        public void RefreshUserStatusesCache(string _LanguageISO)
        {
            UserStatuses.Clear();
            using (CDbContext l_db = new CDbContext())
            {
                List<UserStatus> l_lstUserStatuses = null;

                if (l_db.GetUserStatus(_LanguageISO, ref l_lstUserStatuses) == 0)
                {
                    foreach (UserStatus lUserStatus in l_lstUserStatuses)
                    {
                        UserStatuses.Add(new VMCacheIntItem
                        {
                            Val = lUserStatus.UserStatusIdPK,
                            Txt = lUserStatus.UserStatusName,
                            OfcId = -1
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes Badges from GetBadges, one item per LSTBadges row keyed by BadgeIdPK.
        /// </summary>
        public void RefreshBadgesCache(string _LanguageISO)
        {
            Badges.Clear();
            using (CDbContext l_db = new CDbContext())
            {
                List<LSTBadges> l_lstBadges = null;

                if (l_db.GetBadges(_LanguageISO, ref l_lstBadges) == 0)
                {
                    foreach (LSTBadges lBadge in l_lstBadges)
                    {
                        Badges.Add(new VMCacheIntItem
                        {
                            Val = lBadge.BadgeIdPK,
                            Txt = lBadge.BadgeName,
                            OfcId = -1
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the id-keyed Banks list and then the name-keyed BanksStr list, so one call
        /// refreshes both for the same language. The two lists come from separate GetBanks calls
        /// and match only if both queries return the same rows.
        /// </summary>
        public void RefreshBanksCache(string _LanguageISO)
        {
            // Only Banks is cleared here; BanksStr is cleared by the call at the end of the
            // method.
            Banks.Clear();
            using (CDbContext l_db = new CDbContext())
            {
                List<LSTBanks> l_lstBanks = null;

                // A successful query that returns no rows also leaves Banks empty, so an empty
                // list cannot tell a caller whether the query failed.
                if (l_db.GetBanks(_LanguageISO, ref l_lstBanks) == 0)
                {
                    foreach (LSTBanks lBank in l_lstBanks)
                    {
                        Banks.Add(new VMCacheIntItem
                        {
                            Val = lBank.BankIdPK,
                            Txt = lBank.BankName,
                            OfcId = -1
                        });
                    }
                }
            }

            // Runs after the first context is disposed, whether or not the first query succeeded,
            // so BanksStr can be filled while Banks stayed empty, or the reverse.
            RefreshBanksStrCache(_LanguageISO);
        }

        /// <summary>
        /// Builds the name-keyed bank list on its own context; it can also be called alone when
        /// only BanksStr needs rebuilding.
        /// </summary>
        public void RefreshBanksStrCache(string _LanguageISO)
        {
            BanksStr.Clear();
            using (CDbContext l_db = new CDbContext())
            {
                List<LSTBanks> l_lstBanks = null;

                if (l_db.GetBanks(_LanguageISO, ref l_lstBanks) == 0)
                {
                    foreach (LSTBanks lBank in l_lstBanks)
                    {
                        // Val and Txt both carry BankName, so a selection made from this list
                        // yields a name rather than an id; a row with id 7 and name North yields
                        // Val North, Txt North. Two banks sharing a name give two identical
                        // entries.
                        BanksStr.Add(new VMCacheStrItem
                        {
                            Val = lBank.BankName,
                            Txt = lBank.BankName,
                            OfcId = -1
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds CreditCards keyed by CreditCardIdPK and then, through the trailing call,
        /// CreditCardsStr keyed by name, each from its own GetCreditCards query.
        /// </summary>
        public void RefreshCreditCardsCache(string _LanguageISO)
        {
            CreditCards.Clear();
            using (CDbContext l_db = new CDbContext())
            {
                List<LSTCreditCards> l_lstCreditCards = null;

                if (l_db.GetCreditCards(_LanguageISO, ref l_lstCreditCards) == 0)
                {
                    foreach (LSTCreditCards lCreditCard in l_lstCreditCards)
                    {
                        CreditCards.Add(new VMCacheIntItem
                        {
                            Val = lCreditCard.CreditCardIdPK,
                            Txt = lCreditCard.CreditCardName,
                            OfcId = -1
                        });;
                    }
                }
            }

            // Called even when the query above returned a non-zero code, so the string list is
            // rebuilt independently of the integer list.
            RefreshCreditCardsStrCache(_LanguageISO);
        }

        public void RefreshCreditCardsStrCache(string _LanguageISO)
        {
            CreditCardsStr.Clear();
            using (CDbContext l_db = new CDbContext())
            {
                List<LSTCreditCards> l_lstCreditCards = null;

                if (l_db.GetCreditCards(_LanguageISO, ref l_lstCreditCards) == 0)
                {
                    foreach (LSTCreditCards lCreditCard in l_lstCreditCards)
                    {
                        // The card name serves as both value and text, as in the bank string list.
                        CreditCardsStr.Add(new VMCacheStrItem
                        {
                            Val = lCreditCard.CreditCardName,
                            Txt = lCreditCard.CreditCardName,
                            OfcId = -1
                        }); ;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds DebitCards keyed by DebitCardIdPK, then DebitCardsStr through the call at the
        /// end.
        /// </summary>
        public void RefreshDebitCardsCache(string _LanguageISO)
        {
            DebitCards.Clear();
            using (CDbContext l_db = new CDbContext())
            {
                List<LSTDebitCards> l_lstDebitCards = null;

                if (l_db.GetDebitCards(_LanguageISO, ref l_lstDebitCards) == 0)
                {
                    foreach (LSTDebitCards lDebitCard in l_lstDebitCards)
                    {
                        DebitCards.Add(new VMCacheIntItem
                        {
                            Val = lDebitCard.DebitCardIdPK,
                            Txt = lDebitCard.DebitCardName,
                            OfcId = -1
                        }); ;
                    }
                }
            }

            // As with banks and credit cards, the string list is refreshed whatever the outcome of
            // the query above.
            RefreshDebitCardsStrCache(_LanguageISO);
        }

        /// <summary>
        /// Name-keyed counterpart of DebitCards, filled from a second GetDebitCards query.
        /// </summary>
        public void RefreshDebitCardsStrCache(string _LanguageISO)
        {
            DebitCardsStr.Clear();
            using (CDbContext l_db = new CDbContext())
            {
                List<LSTDebitCards> l_lstDebitCards = null;

                if (l_db.GetDebitCards(_LanguageISO, ref l_lstDebitCards) == 0)
                {
                    foreach (LSTDebitCards lDebitCard in l_lstDebitCards)
                    {
                        DebitCardsStr.Add(new VMCacheStrItem
                        {
                            Val = lDebitCard.DebitCardName,
                            Txt = lDebitCard.DebitCardName,
                            OfcId = -1
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds MobileMoneyProviders keyed by MobileMoneyProviderIdPK, then the name-keyed
        /// MobileMoneyProvidersStr.
        /// </summary>
        public void RefreshMobileMoneyProvidersCache(string _LanguageISO)
        {
            MobileMoneyProviders.Clear();
            using (CDbContext l_db = new CDbContext())
            {
                List<LSTMobileMoneyProviders> l_lstMobileMoneyProviders = null;

                if (l_db.GetMobileMoneyProviders(_LanguageISO, ref l_lstMobileMoneyProviders) == 0)
                {
                    foreach (LSTMobileMoneyProviders lMobileMoneyProvider in l_lstMobileMoneyProviders)
                    {
                        MobileMoneyProviders.Add(new VMCacheIntItem
                        {
                            Val = lMobileMoneyProvider.MobileMoneyProviderIdPK,
                            Txt = lMobileMoneyProvider.MobileMoneyProviderName,
                            OfcId = -1
                        });
                    }
                }
            }

            // Opens a second context and repeats the provider query rather than reusing the rows
            // loaded above.
            RefreshMobileMoneyProvidersStrCache(_LanguageISO);
        }

        /// <summary>
        /// Uses MobileMoneyProviderName for both Val and Txt.
        /// </summary>
        public void RefreshMobileMoneyProvidersStrCache(string _LanguageISO)
        {
            MobileMoneyProvidersStr.Clear();
            using (CDbContext l_db = new CDbContext())
            {
                List<LSTMobileMoneyProviders> l_lstMobileMoneyProviders = null;

                if (l_db.GetMobileMoneyProviders(_LanguageISO, ref l_lstMobileMoneyProviders) == 0)
                {
                    foreach (LSTMobileMoneyProviders lMobileMoneyProvider in l_lstMobileMoneyProviders)
                    {
                        MobileMoneyProvidersStr.Add(new VMCacheStrItem
                        {
                            Val = lMobileMoneyProvider.MobileMoneyProviderName,
                            Txt = lMobileMoneyProvider.MobileMoneyProviderName,
                            OfcId = -1
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds EFTSources keyed by EFTSourceIdPK, then EFTSourcesStr keyed by name.
        /// </summary>
        public void RefreshEFTSourcesCache(string _LanguageISO)
        {
            EFTSources.Clear();
            using (CDbContext l_db = new CDbContext())
            {
                List<LSTEFTSources> l_lstEFTSources = null;

                if (l_db.GetEFTSources(_LanguageISO, ref l_lstEFTSources) == 0)
                {
                    foreach (LSTEFTSources lEFTSource in l_lstEFTSources)
                    {
                        EFTSources.Add(new VMCacheIntItem
                        {
                            Val = lEFTSource.EFTSourceIdPK,
                            Txt = lEFTSource.EFTSourceName,
                            OfcId = -1
                        });
                    }
                }
            }

            // The string refresh again runs after this method's context is disposed and regardless
            // of its return code.
            RefreshEFTSourcesStrCache(_LanguageISO);
        }

        /// <summary>
        /// Fills EFTSourcesStr with one name-valued item per LSTEFTSources row from GetEFTSources;
        /// the local list is named after AppliesTo but holds EFT sources.
        /// </summary>
        public void RefreshEFTSourcesStrCache(string _LanguageISO)
        {
            EFTSourcesStr.Clear();
            using (CDbContext l_db = new CDbContext())
            {
                List<LSTEFTSources> l_lstAppliesTo = null;

                if (l_db.GetEFTSources(_LanguageISO, ref l_lstAppliesTo) == 0)
                {
                    foreach (LSTEFTSources lEFTSource in l_lstAppliesTo)
                    {
                        EFTSourcesStr.Add(new VMCacheStrItem
                        {
                            Val = lEFTSource.EFTSourceName,
                            Txt = lEFTSource.EFTSourceName,
                            OfcId = -1
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Fills two collections from one GetAppliesToList query, routing each row by its
        /// AppliesToEntity code.
        /// </summary>
        public void RefreshAppliesToConditionsCache(string _LanguageISO)
        {
            // Both lists are cleared up front, so a failed query leaves both of them empty
            // together.
            AppliesToItems.Clear();
            AppliesToInvoices.Clear();
            using (CDbContext l_db = new CDbContext())
            {
                List<LSTAppliesTo> l_lstAppliesTo = null;

                if (l_db.GetAppliesToList(_LanguageISO, ref l_lstAppliesTo) == 0)
                {
                    foreach (LSTAppliesTo lAppliesTo in l_lstAppliesTo)
                    {
                        // Rows with entity code 1 or 2 go into AppliesToItems; with three rows
                        // coded 1, 2 and 3, the first two are added here.
                        if (lAppliesTo.AppliesToEntity == 1
                            || lAppliesTo.AppliesToEntity == 2)
                        {
                            AppliesToItems.Add(new VMCacheIntItem
                            {
                                Val = lAppliesTo.AppliesToIdPK,
                                Txt = lAppliesTo.AppliesToName,
                                OfcId = -1
                            });
                        }

                        // Checked separately rather than as an else, so a code 2 row is added to
                        // both lists. In the three-row example only the second row reaches
                        // AppliesToInvoices, and the code 3 row lands in neither list.
                        if (lAppliesTo.AppliesToEntity == 2)
                        {
                            AppliesToInvoices.Add(new VMCacheIntItem
                            {
                                Val = lAppliesTo.AppliesToIdPK,
                                Txt = lAppliesTo.AppliesToName,
                                OfcId = -1
                            });
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Rebuilds InvoiceDiscountConditions from GetConditions; the item and customer condition
        /// lists further down use the same LSTConditions row type but separate queries.
        /// </summary>
        public void RefreshConditionsCache(string _LanguageISO)
        {
            InvoiceDiscountConditions.Clear();
            using (CDbContext l_db = new CDbContext())
            {
                List<LSTConditions> l_lstConditions = null;

                if (l_db.GetConditions(_LanguageISO, ref l_lstConditions) == 0)
                {
                    foreach (LSTConditions l_conditions in l_lstConditions)
                    {
                        InvoiceDiscountConditions.Add(new VMCacheIntItem
                        {
                            Val = l_conditions.ConditionIdPK,
                            Txt = l_conditions.ConditionName,
                            OfcId = -1
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes DiscountCouponApplyFrequencies from GetDiscountCouponApplyFrequencyList, keyed
        /// by ApplyFrequencyIdPK with ApplyFrequencyName as text.
        /// </summary>
        public void RefreshDiscountCouponApplyFrequenciesCache(string _LanguageISO)
        {
            DiscountCouponApplyFrequencies.Clear();
            using (CDbContext l_db = new CDbContext())
            {
                List<DiscountCouponApplyFrequency> _lstDiscountCouponApplyFrequencies = null;

                if (l_db.GetDiscountCouponApplyFrequencyList(_LanguageISO, ref _lstDiscountCouponApplyFrequencies) == 0)
                {
                    foreach (DiscountCouponApplyFrequency _DiscountCouponApplyFrequency in _lstDiscountCouponApplyFrequencies)
                    {
                        DiscountCouponApplyFrequencies.Add(new VMCacheIntItem
                        {
                            Val = _DiscountCouponApplyFrequency.ApplyFrequencyIdPK,
                            Txt = _DiscountCouponApplyFrequency.ApplyFrequencyName,
                            OfcId = -1
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes DiscountDefinitionApplyFrequencies; its rows expose the same
        /// ApplyFrequencyIdPK and ApplyFrequencyName members but come from a different query and
        /// row type than the coupon list.
        /// </summary>
        public void RefreshDiscountDefinitionApplyFrequenciesCache(string _LanguageISO)
        {
            DiscountDefinitionApplyFrequencies.Clear();
            using (CDbContext l_db = new CDbContext())
            {
                List<DiscountDefnApplyFrequency> _lstDiscountDefinitionApplyFrequencies = null;

                if (l_db.GetDiscountDefinitionApplyFrequencyList(_LanguageISO, ref _lstDiscountDefinitionApplyFrequencies) == 0)
                {
                    foreach (DiscountDefnApplyFrequency _DiscountDefinitionApplFrequency in _lstDiscountDefinitionApplyFrequencies)
                    {
                        DiscountDefinitionApplyFrequencies.Add(new VMCacheIntItem
                        {
                            Val = _DiscountDefinitionApplFrequency.ApplyFrequencyIdPK,
                            Txt = _DiscountDefinitionApplFrequency.ApplyFrequencyName,
                            OfcId = -1
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes TaxDefinitionApplyFrequencies from GetTaxDefinitionApplyFrequencyList with the
        /// same id and name mapping.
        /// </summary>
        public void RefresTaxDefinitionApplyFrequenciesCache(string _LanguageISO)
        {
            TaxDefinitionApplyFrequencies.Clear();
            using (CDbContext l_db = new CDbContext())
            {
                List<TaxDefinitionApplyFrequency> _lstTaxDefinitionApplyFrequencies = null;

                if (l_db.GetTaxDefinitionApplyFrequencyList(_LanguageISO, ref _lstTaxDefinitionApplyFrequencies) == 0)
                {
                    foreach (TaxDefinitionApplyFrequency _TaxDefinitionApplFrequency in _lstTaxDefinitionApplyFrequencies)
                    {
                        TaxDefinitionApplyFrequencies.Add(new VMCacheIntItem
                        {
                            Val = _TaxDefinitionApplFrequency.ApplyFrequencyIdPK,
                            Txt = _TaxDefinitionApplFrequency.ApplyFrequencyName,
                            OfcId = -1
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes ItemConditions from GetItemConditions, keyed by ConditionIdPK.
        /// </summary>
        public void RefreshItemConditionsCache(string _LanguageISO)
        {
            ItemConditions.Clear();
            using (CDbContext l_db = new CDbContext())
            {
                List<LSTConditions> l_lstConditions = null;

                if (l_db.GetItemConditions(_LanguageISO, ref l_lstConditions) == 0)
                {
                    foreach (LSTConditions l_conditions in l_lstConditions)
                    {
                        ItemConditions.Add(new VMCacheIntItem
                        {
                            Val = l_conditions.ConditionIdPK,
                            Txt = l_conditions.ConditionName,
                            OfcId = -1
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes CustomerConditions from GetCustomerConditions. Like every method here it
        /// returns nothing, so a caller learns of a failed query only by finding the list empty.
        /// </summary>
        public void RefreshCustomerConditionsCache(string _LanguageISO)
        {
            CustomerConditions.Clear();
            using (CDbContext l_db = new CDbContext())
            {
                List<LSTConditions> l_lstConditions = null;

                if (l_db.GetCustomerConditions(_LanguageISO, ref l_lstConditions) == 0)
                {
                    foreach (LSTConditions l_conditions in l_lstConditions)
                    {
                        CustomerConditions.Add(new VMCacheIntItem
                        {
                            Val = l_conditions.ConditionIdPK,
                            Txt = l_conditions.ConditionName,
                            OfcId = -1
                        });
                    }
                }
            }
        }
        #endregion

    }
}
