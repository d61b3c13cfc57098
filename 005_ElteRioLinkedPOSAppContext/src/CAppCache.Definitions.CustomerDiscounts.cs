/*
 * Reloads the in-memory definition caches on CAppCache for customer discounts, customer item
 * discounts, discount coupons, gift vouchers and payment modes. Each refresh method clears its own
 * collection, opens its own CDbContext, reads rows and copies each row onto a view model with
 * CValueIjector.InjectFrom before adding it. The two customer discount methods also fill in unset
 * auto-apply options, round the amount, attach advanced properties and entities, and set weekday
 * flags from the JSON in SettingsExt. A query that does not return Success leaves its collection
 * empty, and each method writes only to its own collection.
 */
using System;
using System.Collections.Generic;

using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using Newtonsoft.Json;

namespace ElteRio.LinkedPOS.AppContext
{
    public sealed partial class CAppCache : IAppCache
    {
        /// <summary>
        /// Rebuilds CustomerDiscountDefinations from the customer-account discount rows for the
        /// given language. The clear comes before the query, so a failed query leaves the cache
        /// empty rather than holding the previous contents.
        /// </summary>
        public void RefreshCustomerDiscountDefinationsCache(string _LanguageISO)
        {
            CustomerDiscountDefinations.Clear();

            using (var db = new CDbContext())
            {
                List<DiscountDefinitions> customerDiscounts = null;
                // Only a Success return code fills the cache; any other code skips the loop and
                // the method ends with an empty collection.
                if (db.GetDiscountDefinitions(_LanguageISO, (int)enJournalObjectTypes.CustomerAccount, 1 /*customer discounts*/, ref customerDiscounts) == enReturnCode.Success)
                {
                    foreach (DiscountDefinitions disc in customerDiscounts)
                    {
                        // Each of the four order channels with a null auto-apply value is set to
                        // AutoApply. This is done on the database entity before injection so that
                        // the view model copies the defaulted values.
                        if (!disc.AutoApplyRetailOrders.HasValue)
                        {
                            disc.AutoApplyRetailOrders = (int)enRetailOptions.AutoApply;
                        }
                        if (!disc.AutoApplyRestuTakeAwayOrders.HasValue)
                        {
                            disc.AutoApplyRestuTakeAwayOrders = (int)enRetailOptions.AutoApply;
                        }
                        if (!disc.AutoApplyRestuDineInOrders.HasValue)
                        {
                            disc.AutoApplyRestuDineInOrders = (int)enRetailOptions.AutoApply;
                        }
                        if (!disc.AutoApplyRestuDeliveryOrders.HasValue)
                        {
                            disc.AutoApplyRestuDeliveryOrders = (int)enRetailOptions.AutoApply;
                        }

                        VMDiscountDefinitions d = new VMDiscountDefinitions();
                        // InjectFrom copies the matching properties from the entity onto d. The
                        // result is assigned back to d, so the returned object is the one that
                        // gets cached.
                        d = CValueIjector.InjectFrom<VMDiscountDefinitions>(d, disc);
                        // Rounds to the locale's number of amount decimals. For example, with 2
                        // digits 12.3456 becomes 12.35.
                        d.DiscountAmountOrPercent = Math.Round(d.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);

                        //Load VMDiscountAdvanced
                        List<DiscountDefinitionProperties> discountProperties = null;
                        db.GetDiscountDefinitionProperties(disc.DiscountDefinitionIdPK, ref discountProperties);
                        // Builds the advanced options of this definition from its property rows.
                        // For customer discounts this always runs, whatever the applies-to
                        // condition is.
                        AppContextExtensionMethods.CompileDiscountDefinitionProperties(d.DiscountAdvancedOptions, discountProperties);

                        //Load discount entities
                        List<DiscountEntities> discEntities = null;
                        db.GetDiscountEntities(new CRequestContext() { LanguageISO2 = _LanguageISO }, disc.DiscountDefinitionIdPK, ref discEntities);
                        // The null-conditional check is false both for a null list and for an
                        // empty one, so either case adds no entities.
                        if (discEntities?.Count > 0)
                        {
                            foreach (DiscountEntities de in discEntities)
                            {
                                // Entities are keyed by DiscountEntityIdFK inside the advanced
                                // options. This differs from the SELECTED branch of item
                                // discounts, which appends to a flat list.
                                d.DiscountAdvancedOptions.DiscountEntities.Add(de.DiscountEntityIdFK, CValueIjector.InjectFrom<VMDiscountEntity>(new VMDiscountEntity(), de));
                            }
                        }

                        //Load Week Day Flags
                        if (!string.IsNullOrWhiteSpace(d.SettingsExt))
                        {
                            // Malformed JSON makes the deserializer throw out of the refresh. The
                            // cache then keeps only the definitions added before this one, since
                            // it was cleared at the start.
                            CDiscountDefinitionSettingsEx discountDefinationSettingsEx = JsonConvert.DeserializeObject<CDiscountDefinitionSettingsEx>(d.SettingsExt);

                            // The deserializer returns null for JSON that is the literal null, so
                            // this check guards the WeekDays access.
                            if (discountDefinationSettingsEx != null)
                            {
                                // If WeekDays is missing or empty, the seven day flags keep
                                // whatever values injection gave them.
                                if (discountDefinationSettingsEx.WeekDays?.Count > 0)
                                {
                                    // Keys 0 to 6 map to Sunday through Saturday. For example,
                                    // WeekDays with keys 1 and 5 sets MondayOn and FridayOn to
                                    // true and the other five flags to false.
                                    d.SundayOn = discountDefinationSettingsEx.WeekDays.ContainsKey(0);
                                    d.MondayOn = discountDefinationSettingsEx.WeekDays.ContainsKey(1);
                                    d.TuesdayOn = discountDefinationSettingsEx.WeekDays.ContainsKey(2);
                                    d.WednesdayOn = discountDefinationSettingsEx.WeekDays.ContainsKey(3);
                                    d.ThursdayOn = discountDefinationSettingsEx.WeekDays.ContainsKey(4);
                                    d.FridayOn = discountDefinationSettingsEx.WeekDays.ContainsKey(5);
                                    d.SaturdayOn = discountDefinationSettingsEx.WeekDays.ContainsKey(6);
                                }
                            }
                        }
                        // Definitions are added in the order the query returned them.
                        this.CustomerDiscountDefinations.Add(d);
                    }
                }
            }

        }

        /// <summary>
        /// Rebuilds CustomerItemDiscountDefinations from the customer-account rows of kind 8. It
        /// applies the same auto-apply defaults, rounding and weekday handling as customer
        /// discounts. Properties and entities, however, are loaded only as ConditionIdFK2 decides.
        /// </summary>
        public void RefreshCustomerItemDiscountDefinationsCache(string _LanguageISO)
        {
            CustomerItemDiscountDefinations.Clear();

            using (var db = new CDbContext())
            {
                List<DiscountDefinitions> cusItemDiscounts = null;
                // As with customer discounts, a return code other than Success leaves the cleared
                // collection empty.
                if (db.GetDiscountDefinitions(_LanguageISO, (int)enJournalObjectTypes.CustomerAccount, 8 /*customer item discounts*/, ref cusItemDiscounts) == enReturnCode.Success)
                {
                    foreach (DiscountDefinitions disc in cusItemDiscounts)
                    {
                        // Each null auto-apply channel is defaulted on the entity before
                        // injection, as in the customer discount refresh.
                        if (!disc.AutoApplyRetailOrders.HasValue)
                        {
                            disc.AutoApplyRetailOrders = (int)enRetailOptions.AutoApply;
                        }
                        if (!disc.AutoApplyRestuTakeAwayOrders.HasValue)
                        {
                            disc.AutoApplyRestuTakeAwayOrders = (int)enRetailOptions.AutoApply;
                        }
                        if (!disc.AutoApplyRestuDineInOrders.HasValue)
                        {
                            disc.AutoApplyRestuDineInOrders = (int)enRetailOptions.AutoApply;
                        }
                        if (!disc.AutoApplyRestuDeliveryOrders.HasValue)
                        {
                            disc.AutoApplyRestuDeliveryOrders = (int)enRetailOptions.AutoApply;
                        }

                        VMDiscountDefinitions d = new VMDiscountDefinitions();
                        d = CValueIjector.InjectFrom<VMDiscountDefinitions>(d, disc);
                        // Rounds to the locale's amount decimals, the same as the customer
                        // discount path.
                        d.DiscountAmountOrPercent = Math.Round(d.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);

                        // SELECTED loads only the entities, into the flat d.DiscountEntities list.
                        // ADVANCED loads the property rows and also the entities keyed by id. Any
                        // other condition value loads neither, so the definition keeps only its
                        // injected fields.
                        if (d.ConditionIdFK2 == (int)enAppliesTo.SELECTED)
                        {
                            //Load discount entities
                            List<DiscountEntities> discEntities = null;
                            db.GetDiscountEntities(new CRequestContext() { LanguageISO2 = _LanguageISO }, disc.DiscountDefinitionIdPK, ref discEntities);
                            if (discEntities?.Count > 0)
                            {
                                foreach (DiscountEntities de in discEntities)
                                {
                                    d.DiscountEntities.Add(CValueIjector.InjectFrom<VMDiscountEntity>(new VMDiscountEntity(), de));
                                }
                            }
                        }
                        else if (d.ConditionIdFK2 == (int)enAppliesTo.ADVANCED)
                        {
                            //Load VMDiscountAdvanced
                            List<DiscountDefinitionProperties> discountProperties = null;
                            // The advanced options are compiled only in this branch, unlike
                            // customer discounts, where they are compiled for every definition.
                            db.GetDiscountDefinitionProperties(disc.DiscountDefinitionIdPK, ref discountProperties);
                            AppContextExtensionMethods.CompileDiscountDefinitionProperties(d.DiscountAdvancedOptions, discountProperties);

                            //Load discount entities
                            List<DiscountEntities> discEntities = null;
                            db.GetDiscountEntities(new CRequestContext() { LanguageISO2 = _LanguageISO }, disc.DiscountDefinitionIdPK, ref discEntities);
                            if (discEntities?.Count > 0)
                            {
                                foreach (DiscountEntities de in discEntities)
                                {
                                    // Entities are keyed by DiscountEntityIdFK in the advanced
                                    // options, the same as in the customer discount refresh.
                                    d.DiscountAdvancedOptions.DiscountEntities.Add(de.DiscountEntityIdFK, CValueIjector.InjectFrom<VMDiscountEntity>(new VMDiscountEntity(), de));
                                }
                            }
                        }

                        //Load Week Day Flags
                        if (!string.IsNullOrWhiteSpace(d.SettingsExt))
                        {
                            // Malformed JSON throws here and ends the refresh partway through, as
                            // in the customer discount method.
                            CDiscountDefinitionSettingsEx discountDefinationSettingsEx = JsonConvert.DeserializeObject<CDiscountDefinitionSettingsEx>(d.SettingsExt);

                            if (discountDefinationSettingsEx != null)
                            {
                                // If WeekDays is missing or empty, the day flags keep their
                                // injected values.
                                if (discountDefinationSettingsEx.WeekDays?.Count > 0)
                                {
                                    // Keys 0 to 6 map to Sunday through Saturday; a key that is
                                    // present sets that day's flag to true.
                                    d.SundayOn = discountDefinationSettingsEx.WeekDays.ContainsKey(0);
                                    d.MondayOn = discountDefinationSettingsEx.WeekDays.ContainsKey(1);
                                    d.TuesdayOn = discountDefinationSettingsEx.WeekDays.ContainsKey(2);
                                    d.WednesdayOn = discountDefinationSettingsEx.WeekDays.ContainsKey(3);
                                    d.ThursdayOn = discountDefinationSettingsEx.WeekDays.ContainsKey(4);
                                    d.FridayOn = discountDefinationSettingsEx.WeekDays.ContainsKey(5);
                                    d.SaturdayOn = discountDefinationSettingsEx.WeekDays.ContainsKey(6);
                                }
                            }
                        }
                        // Definitions are added in query order.
                        this.CustomerItemDiscountDefinations.Add(d);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the coupon definitions as a plain copy, with no defaults, rounding or extra
        /// loading.
        /// </summary>
        public void RefreshDiscountCouponDefinationsCache(string _LanguageISO)
        {
            DiscountCouponDefinitions.Clear();

            using (var db = new CDbContext())
            {
                // The database type is fully qualified because inside CAppCache the simple name
                // DiscountCouponDefinitions resolves to the cache member cleared above, not to the
                // type.
                List<ElteRio.LinkedPOS.DbContext.DiscountCouponDefinitions> discountDefinations = null;
                if (db.GetDiscountCouponDefinitions(_LanguageISO, ref discountDefinations) == enReturnCode.Success)
                {
                    foreach (ElteRio.LinkedPOS.DbContext.DiscountCouponDefinitions dd in discountDefinations)
                    {
                        VMDiscountCouponDefinitions vmDd = new VMDiscountCouponDefinitions();
                        vmDd = CValueIjector.InjectFrom<VMDiscountCouponDefinitions>(vmDd, dd);
                        DiscountCouponDefinitions.Add(vmDd);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds GiftVoucherDefinations by copying each gift voucher row onto its view model,
        /// with no extra processing.
        /// </summary>
        public void RefreshGiftVoucherDefinationsCache(string _LanguageISO)
        {
            GiftVoucherDefinations.Clear();

            using (var db = new CDbContext())
            {
                List<GiftVoucherDefinitions> giftVoucherDefs = null;
                if (db.GetGiftVoucherDefinitions(_LanguageISO, ref giftVoucherDefs) == enReturnCode.Success)
                {
                    foreach (GiftVoucherDefinitions gvoucher in giftVoucherDefs)
                    {
                        VMGiftVoucherDefinitions vmGv = new VMGiftVoucherDefinitions();
                        vmGv = CValueIjector.InjectFrom<VMGiftVoucherDefinitions>(vmGv, gvoucher);
                        GiftVoucherDefinations.Add(vmGv);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds PaymentTypes from every LSTPaymentModes row read through the generic list
        /// query.
        /// </summary>
        public void RefreshPaymentTypesCache(string _LanguageISO)
        {
            PaymentTypes.Clear();

            using (var db = new CDbContext())
            {
                List<LSTPaymentModes> paymentModes = null;
                if (db.GetList<LSTPaymentModes>(ref paymentModes, null) == enReturnCode.Success)
                {
                    foreach (LSTPaymentModes pm in paymentModes)
                    {
                        VMLSTPaymentModes vmLstPm = new VMLSTPaymentModes();
                        vmLstPm = CValueIjector.InjectFrom<VMLSTPaymentModes>(vmLstPm, pm);
                        // Entries are keyed by PaymentModeIdPK, so a payment mode is looked up by
                        // its id instead of its position in the list.
                        PaymentTypes.Add(pm.PaymentModeIdPK, vmLstPm);
                    }
                }
            }
        }
    }
}
