/*
 * Reads small lookup tables for the point-of-sale context, such as office types, badges, banks,
 * card kinds, mobile money providers, EFT sources, apply frequencies, conditions, discount, tax,
 * gift voucher and coupon types, and profit margin definitions. Each method follows one pattern:
 * it opens its own CDbClient on PrimaryDbSettings, assembles a SELECT with CCmdBldr, passes the
 * text to QueryList and assigns the result to the caller's ref list. The methods share nothing
 * with each other except PrimaryDbSettings and HandleException, so no call order is required
 * between them. Exceptions raised inside a method are caught and passed to HandleException, and
 * its result becomes the returned code.
 */
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Exceptions;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext : ElteRio.Common.CDisposable
    {
        #region Org Office Types
        /// <summary>
        /// Loads every row of LSTOfficeTypes into the ref list and returns Success, or the code
        /// chosen by HandleException on an exception. The list is assigned only after QueryList
        /// returns, so on failure the caller's list keeps whatever it held before the call.
        /// </summary>
        public enReturnCode GetOrgOfficeTypes(string _LanguageISO, ref List<LSTOfficeTypes> _OrgOfficeTypes)
        {
            // The code stays Success unless the catch block replaces it, so reaching the return
            // without an exception always reports Success.
            enReturnCode enRetCode = enReturnCode.Success;
            try
            {
                // The using blocks dispose the builder and then the client even when QueryList
                // throws, so a failed query does not leave a connection object behind.
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr(255))
                    {
                        // The appends produce "SELECT
                        // OfficeTypeIdPK,OfficeTypeTextId,OfficeTypeName FROM LSTOfficeTypes". The
                        // leading space in " {0}" separates SELECT from the first column, and the
                        // commas join the rest, so a new column needs the ",{0}" form.
                        cmdBldr.Append("SELECT");
                        cmdBldr.AppendFormat(" {0}", "OfficeTypeIdPK");
                        cmdBldr.AppendFormat(",{0}", "OfficeTypeTextId");
                        cmdBldr.AppendFormat(",{0}", "OfficeTypeName");
                        cmdBldr.AppendFormat(" FROM {0}", "LSTOfficeTypes");

                        // null is passed for parameters because the text has no placeholders. The
                        // whole result replaces the ref list rather than being added to it.
                        _OrgOfficeTypes = dbClient.QueryList<LSTOfficeTypes>(cmdBldr.Text, null, true);
                    }
                }
            }
            catch (Exception Ex)
            {
                // This is the only method here that hands HandleException enReturnCode.Failed as
                // the fallback code. Every other lookup passes GetDataFailedUnknown.
                enRetCode = HandleException(Ex, enReturnCode.Failed);
            }
            return enRetCode;
        }
        #endregion

        #region Badges


        /// <summary>
        /// Reads all badges with the same pattern as the office types, returning their id, text id
        /// and name columns.
        /// </summary>
        public enReturnCode GetBadges(string _LanguageISO, ref List<LSTBadges> _BadgesList)
        {
            enReturnCode enRetCode = enReturnCode.Success;
            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr(255))
                    {
                        // Builds "SELECT BadgeIdPK,BadgeTextId,BadgeName FROM LSTBadges", with no
                        // WHERE clause, so every row in the table is returned.
                        cmdBldr.Append("SELECT");
                        cmdBldr.AppendFormat(" {0}", "BadgeIdPK");
                        cmdBldr.AppendFormat(",{0}", "BadgeTextId");
                        cmdBldr.AppendFormat(",{0}", "BadgeName");
                        cmdBldr.AppendFormat(" FROM {0}", "LSTBadges");

                        // On success the caller's list is replaced by the query result. If the
                        // query throws, this line never runs.
                        _BadgesList = dbClient.QueryList<LSTBadges>(cmdBldr.Text, null, true);
                    }
                }
            }
            catch (Exception Ex)
            {
                // The fallback code is GetDataFailedUnknown, and whatever HandleException returns
                // is what the caller sees.
                enRetCode = HandleException(Ex, enReturnCode.GetDataFailedUnknown);
            }
            return enRetCode;
        }
        #endregion

        #region Banks

        /// <summary>
        /// Returns the full bank lookup table in the ref list. The reported code is Success or the
        /// HandleException result.
        /// </summary>
        public enReturnCode GetBanks(string _LanguageISO, ref List<LSTBanks> _BanksList)
        {
            enReturnCode enRetCode = enReturnCode.Success;
            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr(255))
                    {
                        // Resulting text: "SELECT BankIdPK,BankTextId,BankName FROM LSTBanks".
                        cmdBldr.Append("SELECT");
                        cmdBldr.AppendFormat(" {0}", "BankIdPK");
                        cmdBldr.AppendFormat(",{0}", "BankTextId");
                        cmdBldr.AppendFormat(",{0}", "BankName");
                        cmdBldr.AppendFormat(" FROM {0}", "LSTBanks");

                        // The type argument LSTBanks matches the table name; QueryList produces a
                        // List of it, which is assigned straight to the ref argument.
                        _BanksList = dbClient.QueryList<LSTBanks>(cmdBldr.Text, null, true);
                    }
                }
            }
            catch (Exception Ex)
            {
                enRetCode = HandleException(Ex, enReturnCode.GetDataFailedUnknown);
            }
            return enRetCode;
        }
        #endregion
        #region CreditCards 
        /// <summary>
        /// Same shape as GetBanks, but it reads the credit card table instead.
        /// </summary>
        public enReturnCode GetCreditCards(string _LanguageISO, ref List<LSTCreditCards> _CreditCardsList)
        {
            enReturnCode enRetCode = enReturnCode.Success;
            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr(255))
                    {
                        // Resulting text: "SELECT CreditCardIdPK,CreditCardTextId,CreditCardName
                        // FROM LSTCreditCards".
                        cmdBldr.Append("SELECT");
                        cmdBldr.AppendFormat(" {0}", "CreditCardIdPK");
                        cmdBldr.AppendFormat(",{0}", "CreditCardTextId");
                        cmdBldr.AppendFormat(",{0}", "CreditCardName");
                        cmdBldr.AppendFormat(" FROM {0}", "LSTCreditCards");

                        // The assignment replaces the caller's list wholesale. Any entries the
                        // caller had added before the call are gone once this line runs.
                        _CreditCardsList = dbClient.QueryList<LSTCreditCards>(cmdBldr.Text, null, true);
                    }
                }
            }
            catch (Exception Ex)
            {
                enRetCode = HandleException(Ex, enReturnCode.GetDataFailedUnknown);
            }
            return enRetCode;
        }
        #endregion
        #region DebitCards
        /// <summary>
        /// Reads the debit card lookup, mirroring GetCreditCards with a different table and column
        /// prefix.
        /// </summary>
        public enReturnCode GetDebitCards(string _LanguageISO, ref List<LSTDebitCards> _DebitCardsList)
        {
            enReturnCode enRetCode = enReturnCode.Success;
            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr(255))
                    {
                        // Resulting text: "SELECT DebitCardIdPK,DebitCardTextId,DebitCardName FROM
                        // LSTDebitCards".
                        cmdBldr.Append("SELECT");
                        cmdBldr.AppendFormat(" {0}", "DebitCardIdPK");
                        cmdBldr.AppendFormat(",{0}", "DebitCardTextId");
                        cmdBldr.AppendFormat(",{0}", "DebitCardName");
                        cmdBldr.AppendFormat(" FROM {0}", "LSTDebitCards");

                        _DebitCardsList = dbClient.QueryList<LSTDebitCards>(cmdBldr.Text, null, true);
                    }
                }
            }
            catch (Exception Ex)
            {
                // An exception anywhere in the try, including while the client is being
                // constructed, ends up here.
                enRetCode = HandleException(Ex, enReturnCode.GetDataFailedUnknown);
            }
            return enRetCode;
        }




        #endregion
        #region MobileMoneyOperators

        /// <summary>
        /// Reads the mobile money provider lookup into the ref list.
        /// </summary>
        public enReturnCode GetMobileMoneyProviders(string _LanguageISO, ref List<LSTMobileMoneyProviders> _MobileMoneyOperatorsList)
        {
            enReturnCode enRetCode = enReturnCode.Success;
            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr(255))
                    {
                        // Resulting text: "SELECT
                        // MobileMoneyProviderIdPK,MobileMoneyProviderTextId,MobileMoneyProviderName
                        // FROM LSTMobileMoneyProviders".
                        cmdBldr.Append("SELECT");
                        cmdBldr.AppendFormat(" {0}", "MobileMoneyProviderIdPK");
                        cmdBldr.AppendFormat(",{0}", "MobileMoneyProviderTextId");
                        cmdBldr.AppendFormat(",{0}", "MobileMoneyProviderName");
                        cmdBldr.AppendFormat(" FROM {0}", "LSTMobileMoneyProviders");

                        // The ref parameter is named _MobileMoneyOperatorsList while the table and
                        // type use MobileMoneyProviders. Both refer to the same list.
                        _MobileMoneyOperatorsList = dbClient.QueryList<LSTMobileMoneyProviders>(cmdBldr.Text, null, true);
                    }
                }
            }
            catch (Exception Ex)
            {
                enRetCode = HandleException(Ex, enReturnCode.GetDataFailedUnknown);
            }
            return enRetCode;
        }

        #endregion
        #region EFTSources

        /// <summary>
        /// Reads the EFT source lookup with the unfiltered three-column pattern.
        /// </summary>
        public enReturnCode GetEFTSources(string _LanguageISO, ref List<LSTEFTSources> _EFTSourcesList)
        {
            enReturnCode enRetCode = enReturnCode.Success;
            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr(255))
                    {
                        // Resulting text: "SELECT EFTSourceIdPK,EFTSourceTextId,EFTSourceName FROM
                        // LSTEFTSources".
                        cmdBldr.Append("SELECT");
                        cmdBldr.AppendFormat(" {0}", "EFTSourceIdPK");
                        cmdBldr.AppendFormat(",{0}", "EFTSourceTextId");
                        cmdBldr.AppendFormat(",{0}", "EFTSourceName");
                        cmdBldr.AppendFormat(" FROM {0}", "LSTEFTSources");

                        _EFTSourcesList = dbClient.QueryList<LSTEFTSources>(cmdBldr.Text, null, true);
                    }
                }
            }
            catch (Exception Ex)
            {
                enRetCode = HandleException(Ex, enReturnCode.GetDataFailedUnknown);
            }
            return enRetCode;
        }


        #endregion
        #region Discount Coupon Apply Frequency

        /// <summary>
        /// Reads the coupon apply-frequency table, which has no LST prefix. Its three column names
        /// are the same ones read by the discount definition and tax definition frequency methods.
        /// </summary>
        public enReturnCode GetDiscountCouponApplyFrequencyList(string _LanguageISO, ref List<DiscountCouponApplyFrequency> _DiscountCouponApplyFrequencies)
        {
            enReturnCode enRetCode = enReturnCode.Success;
            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr(255))
                    {
                        // Resulting text: "SELECT
                        // ApplyFrequencyIdPK,ApplyFrequencyTextId,ApplyFrequencyName FROM
                        // DiscountCouponApplyFrequency". Only the table name after FROM tells this
                        // query apart from the other two frequency queries.
                        cmdBldr.Append("SELECT");

                        cmdBldr.AppendFormat(" {0}", "ApplyFrequencyIdPK");
                        cmdBldr.AppendFormat(",{0}", "ApplyFrequencyTextId");
                        cmdBldr.AppendFormat(",{0}", "ApplyFrequencyName");
                        cmdBldr.AppendFormat(" FROM {0}", "DiscountCouponApplyFrequency");

                        // The row type DiscountCouponApplyFrequency matches the table name, as
                        // with the LST lookups.
                        _DiscountCouponApplyFrequencies = dbClient.QueryList<DiscountCouponApplyFrequency>(cmdBldr.Text, null, true);
                    }
                }
            }
            catch (Exception Ex)
            {
                enRetCode = HandleException(Ex, enReturnCode.GetDataFailedUnknown);
            }
            return enRetCode;
        }


        #endregion
        #region Applies To
        /// <summary>
        /// Reads LSTAppliesTo with four columns instead of the usual three. AppliesToEntity is
        /// included alongside the id, text id and name.
        /// </summary>
        public enReturnCode GetAppliesToList(string _LanguageISO, ref List<LSTAppliesTo> _LSTConditionsList)
        {
            enReturnCode enRetCode = enReturnCode.Success;
            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr(255))
                    {
                        // Resulting text: "SELECT
                        // AppliesToIdPK,AppliesToTextId,AppliesToEntity,AppliesToName FROM
                        // LSTAppliesTo". The column order in the text is the order the appends
                        // run.
                        cmdBldr.Append("SELECT");
                        cmdBldr.AppendFormat(" {0}", "AppliesToIdPK");
                        cmdBldr.AppendFormat(",{0}", "AppliesToTextId");
                        cmdBldr.AppendFormat(",{0}", "AppliesToEntity");
                        cmdBldr.AppendFormat(",{0}", "AppliesToName");

                        cmdBldr.AppendFormat(" FROM {0}", "LSTAppliesTo");

                        // The whole table is returned with no filter, unlike the condition methods
                        // below, which filter LSTConditions on its AppliesToEntity column.
                        _LSTConditionsList = dbClient.QueryList<LSTAppliesTo>(cmdBldr.Text, null, true);
                    }
                }
            }
            catch (Exception Ex)
            {
                enRetCode = HandleException(Ex, enReturnCode.GetDataFailedUnknown);
            }
            return enRetCode;
        }



        #endregion
        #region Conditions
        /// <summary>
        /// Reads only the LSTConditions rows whose AppliesToEntity equals
        /// APPLIES_TO_INVOICE_CONDITION. The same table is also read by GetItemConditions,
        /// GetCustomerConditions and GetVoucherConditions with their own filter values.
        /// </summary>
        public enReturnCode GetConditions(string _LanguageISO, ref List<LSTConditions> _LSTConditionsList)
        {
            enReturnCode enRetCode = enReturnCode.Success;
            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr(255))
                    {
                        // The SELECT and FROM parts give "SELECT
                        // ConditionIdPK,ConditionTextId,ConditionName FROM LSTConditions", and the
                        // next append adds the filter.
                        cmdBldr.Append("SELECT");
                        cmdBldr.AppendFormat(" {0}", "ConditionIdPK");
                        cmdBldr.AppendFormat(",{0}", "ConditionTextId");
                        cmdBldr.AppendFormat(",{0}", "ConditionName");

                        cmdBldr.AppendFormat(" FROM {0}", "LSTConditions");
                        // Appends " WHERE LSTConditions.AppliesToEntity=" followed by the constant
                        // cast to byte and formatted as decimal digits. The value goes straight
                        // into the SQL text rather than into a parameter, which is why null is
                        // still passed to QueryList.
                        cmdBldr.AppendFormat(" WHERE {0}.{1}={2}", "LSTConditions", "AppliesToEntity", (byte)IntegrationKit.POSConstants.APPLIES_TO_INVOICE_CONDITION);

                        // Only the filtered rows are returned. If no row carries that
                        // AppliesToEntity value, the list comes back with whatever QueryList gives
                        // for an empty result.
                        _LSTConditionsList = dbClient.QueryList<LSTConditions>(cmdBldr.Text, null, true);
                    }
                }
            }
            catch (Exception Ex)
            {
                enRetCode = HandleException(Ex, enReturnCode.GetDataFailedUnknown);
            }
            return enRetCode;
        }



        #endregion
        #region Discount Definition Apply Frequency

        /// <summary>
        /// Reads DiscountDefnApplyFrequency with the same three frequency columns used for coupons
        /// and tax definitions. The ref parameter is named _LSTConditions, but it holds
        /// DiscountDefnApplyFrequency rows.
        /// </summary>
        public enReturnCode GetDiscountDefinitionApplyFrequencyList(string _LanguageISO, ref List<DiscountDefnApplyFrequency> _LSTConditions)
        {
            enReturnCode enRetCode = enReturnCode.Success;
            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr(255))
                    {
                        // Resulting text: "SELECT
                        // ApplyFrequencyIdPK,ApplyFrequencyTextId,ApplyFrequencyName FROM
                        // DiscountDefnApplyFrequency".
                        cmdBldr.Append("SELECT");

                        cmdBldr.AppendFormat(" {0}", "ApplyFrequencyIdPK");
                        cmdBldr.AppendFormat(",{0}", "ApplyFrequencyTextId");
                        cmdBldr.AppendFormat(",{0}", "ApplyFrequencyName");
                        cmdBldr.AppendFormat(" FROM {0}", "DiscountDefnApplyFrequency");

                        _LSTConditions = dbClient.QueryList<DiscountDefnApplyFrequency>(cmdBldr.Text, null, true);
                    }
                }
            }
            catch (Exception Ex)
            {
                enRetCode = HandleException(Ex, enReturnCode.GetDataFailedUnknown);
            }
            return enRetCode;
        }

        #endregion
        #region Tax Definition Apply Frequency

        /// <summary>
        /// Reads TaxDefinitionApplyFrequency, the third table that shares the ApplyFrequency column
        /// names.
        /// </summary>
        public enReturnCode GetTaxDefinitionApplyFrequencyList(string _LanguageISO, ref List<TaxDefinitionApplyFrequency> _LSTConditions)
        {
            enReturnCode enRetCode = enReturnCode.Success;
            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr(255))
                    {
                        // Resulting text: "SELECT
                        // ApplyFrequencyIdPK,ApplyFrequencyTextId,ApplyFrequencyName FROM
                        // TaxDefinitionApplyFrequency". Changing a column name here does not
                        // affect the other two frequency queries.
                        cmdBldr.Append("SELECT");

                        cmdBldr.AppendFormat(" {0}", "ApplyFrequencyIdPK");
                        cmdBldr.AppendFormat(",{0}", "ApplyFrequencyTextId");
                        cmdBldr.AppendFormat(",{0}", "ApplyFrequencyName");
                        cmdBldr.AppendFormat(" FROM {0}", "TaxDefinitionApplyFrequency");

                        _LSTConditions = dbClient.QueryList<TaxDefinitionApplyFrequency>(cmdBldr.Text, null, true);
                    }
                }
            }
            catch (Exception Ex)
            {
                enRetCode = HandleException(Ex, enReturnCode.GetDataFailedUnknown);
            }
            return enRetCode;
        }



        #endregion
        #region Item Conditions
        /// <summary>
        /// Reads the LSTConditions rows whose AppliesToEntity is APPLIES_TO_ITEM_CONDITION. The
        /// query text differs from GetConditions only in that constant.
        /// </summary>
        public enReturnCode GetItemConditions(string _LanguageISO, ref List<LSTConditions> _LSTConditions)
        {
            enReturnCode enRetCode = enReturnCode.Success;
            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr(255))
                    {
                        cmdBldr.Append("SELECT");
                        cmdBldr.AppendFormat(" {0}", "ConditionIdPK");
                        cmdBldr.AppendFormat(",{0}", "ConditionTextId");
                        cmdBldr.AppendFormat(",{0}", "ConditionName");

                        cmdBldr.AppendFormat(" FROM {0}", "LSTConditions");
                        // The filter is table-qualified, as in " WHERE
                        // LSTConditions.AppliesToEntity=<value>", with the byte value written as
                        // digits into the text.
                        cmdBldr.AppendFormat(" WHERE {0}.{1}={2}", "LSTConditions", "AppliesToEntity", (byte)IntegrationKit.POSConstants.APPLIES_TO_ITEM_CONDITION);

                        // The result is typed as LSTConditions, the same row type GetConditions
                        // uses, so callers get the same shape of list for each filter.
                        _LSTConditions = dbClient.QueryList<LSTConditions>(cmdBldr.Text, null, true);
                    }
                }
            }
            catch (Exception Ex)
            {
                enRetCode = HandleException(Ex, enReturnCode.GetDataFailedUnknown);
            }
            return enRetCode;
        }


        #endregion
        #region Customer Conditions
        /// <summary>
        /// Reads the LSTConditions rows whose AppliesToEntity is APPLIES_TO_CUSTOMER_CONDITION.
        /// </summary>
        public enReturnCode GetCustomerConditions(string _LanguageISO, ref List<LSTConditions> _LSTConditions)
        {
            enReturnCode enRetCode = enReturnCode.Success;
            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr(255))
                    {
                        cmdBldr.Append("SELECT");
                        cmdBldr.AppendFormat(" {0}", "ConditionIdPK");
                        cmdBldr.AppendFormat(",{0}", "ConditionTextId");
                        cmdBldr.AppendFormat(",{0}", "ConditionName");

                        cmdBldr.AppendFormat(" FROM {0}", "LSTConditions");
                        // The byte cast fixes the literal that lands in the SQL, so the comparison
                        // uses the constant's numeric value.
                        cmdBldr.AppendFormat(" WHERE {0}.{1}={2}", "LSTConditions", "AppliesToEntity", (byte)IntegrationKit.POSConstants.APPLIES_TO_CUSTOMER_CONDITION);

                        _LSTConditions = dbClient.QueryList<LSTConditions>(cmdBldr.Text, null, true);
                    }
                }
            }
            catch (Exception Ex)
            {
                enRetCode = HandleException(Ex, enReturnCode.GetDataFailedUnknown);
            }
            return enRetCode;
        }

        #endregion
        #region Voucher Conditions
        /// <summary>
        /// Reads LSTConditions filtered on AppliesToEntity, building the same WHERE form as the
        /// other condition lookups.
        /// </summary>
        public enReturnCode GetVoucherConditions(string _LanguageISO, ref List<LSTConditions> _LSTConditions)
        {
            enReturnCode enRetCode = enReturnCode.Success;
            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr(255))
                    {
                        cmdBldr.Append("SELECT");
                        cmdBldr.AppendFormat(" {0}", "ConditionIdPK");
                        cmdBldr.AppendFormat(",{0}", "ConditionTextId");
                        cmdBldr.AppendFormat(",{0}", "ConditionName");

                        cmdBldr.AppendFormat(" FROM {0}", "LSTConditions");
                        // The filter value here is APPLIES_TO_CUSTOMER_CONDITION cast to byte and
                        // inlined as digits.
                        cmdBldr.AppendFormat(" WHERE {0}.{1}={2}", "LSTConditions", "AppliesToEntity", (byte)IntegrationKit.POSConstants.APPLIES_TO_CUSTOMER_CONDITION);

                        // The filtered rows replace the caller's list, as in the other condition
                        // methods.
                        _LSTConditions = dbClient.QueryList<LSTConditions>(cmdBldr.Text, null, true);
                    }
                }
            }
            catch (Exception Ex)
            {
                enRetCode = HandleException(Ex, enReturnCode.GetDataFailedUnknown);
            }
            return enRetCode;
        }

        #endregion
        #region DiscountTypes

        /// <summary>
        /// Reads the discount type lookup into the ref list.
        /// </summary>
        public enReturnCode GetDiscountTypes(string _LanguageISO, ref List<LSTDiscountTypes> _LSTDiscountTypes)
        {
            enReturnCode enRetCode = enReturnCode.Success;
            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr(255))
                    {
                        // Resulting text: "SELECT
                        // DiscountTypeIdPK,DiscountTypeTextId,DiscountTypeName FROM
                        // LSTDiscountTypes".
                        cmdBldr.Append("SELECT");
                        cmdBldr.AppendFormat(" {0}", "DiscountTypeIdPK");
                        cmdBldr.AppendFormat(",{0}", "DiscountTypeTextId");
                        cmdBldr.AppendFormat(",{0}", "DiscountTypeName");
                        cmdBldr.AppendFormat(" FROM {0}", "LSTDiscountTypes");

                        _LSTDiscountTypes = dbClient.QueryList<LSTDiscountTypes>(cmdBldr.Text, null, true);
                    }
                }
            }
            catch (Exception Ex)
            {
                enRetCode = HandleException(Ex, enReturnCode.GetDataFailedUnknown);
            }
            return enRetCode;
        }
        #endregion
        #region Tax Types

        /// <summary>
        /// Reads the tax type lookup with the unfiltered three-column pattern.
        /// </summary>
        public enReturnCode GetTaxTypes(string _LanguageISO, ref List<LSTTaxTypes> _LSTTaxTypes)
        {
            enReturnCode enRetCode = enReturnCode.Success;
            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr(255))
                    {
                        // Resulting text: "SELECT TaxTypeIdPK,TaxTypeTextId,TaxTypeName FROM
                        // LSTTaxTypes".
                        cmdBldr.Append("SELECT");
                        cmdBldr.AppendFormat(" {0}", "TaxTypeIdPK");
                        cmdBldr.AppendFormat(",{0}", "TaxTypeTextId");
                        cmdBldr.AppendFormat(",{0}", "TaxTypeName");
                        cmdBldr.AppendFormat(" FROM {0}", "LSTTaxTypes");

                        _LSTTaxTypes = dbClient.QueryList<LSTTaxTypes>(cmdBldr.Text, null, true);
                    }
                }
            }
            catch (Exception Ex)
            {
                enRetCode = HandleException(Ex, enReturnCode.GetDataFailedUnknown);
            }
            return enRetCode;
        }



        #endregion

        #region Gift Voucher Types

        /// <summary>
        /// Reads the gift voucher type lookup into the ref list.
        /// </summary>
        public enReturnCode GetGiftVoucherTypes(string _LanguageISO, ref List<LSTGiftVoucherTypes> _LSTGiftVoucherTypes)
        {
            enReturnCode enRetCode = enReturnCode.Success;
            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr(255))
                    {
                        // Resulting text: "SELECT
                        // GiftVoucherTypeIdPK,GiftVoucherTypeTextId,GiftVoucherTypeName FROM
                        // LSTGiftVoucherTypes".
                        cmdBldr.Append("SELECT");
                        cmdBldr.AppendFormat(" {0}", "GiftVoucherTypeIdPK");
                        cmdBldr.AppendFormat(",{0}", "GiftVoucherTypeTextId");
                        cmdBldr.AppendFormat(",{0}", "GiftVoucherTypeName");
                        cmdBldr.AppendFormat(" FROM {0}", "LSTGiftVoucherTypes");

                        _LSTGiftVoucherTypes = dbClient.QueryList<LSTGiftVoucherTypes>(cmdBldr.Text, null, true);
                    }
                }
            }
            catch (Exception Ex)
            {
                enRetCode = HandleException(Ex, enReturnCode.GetDataFailedUnknown);
            }
            return enRetCode;
        }

        #endregion

        #region Profit Margin Definitions

        /// <summary>
        /// Returns the active profit margin definitions for one entity type. It is the only method
        /// here that sends a query parameter, and it takes its column list from the row type
        /// instead of naming columns one by one.
        /// </summary>
        public enReturnCode GetProfitMarginDefinitions(string _LanguageISO, int _EntrySourceId, int _ProfitMarginEntityType, ref List<ProfitMarginDefinitions> _ProfitMarginDefinitions)
        {
            enReturnCode enRetCode = enReturnCode.Success;
            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr(255))
                    {
                        // The column list comes from CDbCmdBldr.GetColumnsList over
                        // typeof(ProfitMarginDefinitions). A change to that type therefore changes
                        // the SELECT list here without any edit to this method.
                        cmdBldr.AppendFormat("SELECT {0} FROM {1}", CDbCmdBldr.GetColumnsList(typeof(ProfitMarginDefinitions)), "ProfitMarginDefinitions");
                        // Adds " WHERE ProfitMarginDefinitions.StatusIdFK=" with enStatus.Active
                        // cast to int, so the literal is digits and not the enum's name, and only
                        // active rows are read.
                        cmdBldr.AppendFormat(" WHERE {0}.{1}={2}", "ProfitMarginDefinitions", "StatusIdFK", (int)enStatus.Active);
                        // Format item {1} is used twice, giving " AND
                        // ProfitMarginDefinitions.ProfitMarginEntityType=@ProfitMarginEntityType",
                        // so the column name and the placeholder name always stay identical.
                        cmdBldr.AppendFormat(" AND {0}.{1}=@{1}", "ProfitMarginDefinitions", "ProfitMarginEntityType");

                        // The anonymous object's ProfitMarginEntityType property carries
                        // _ProfitMarginEntityType for the @ProfitMarginEntityType placeholder.
                        // Renaming either one alone would separate the value from its placeholder.
                        _ProfitMarginDefinitions = dbClient.QueryList<ProfitMarginDefinitions>(cmdBldr.Text, new { ProfitMarginEntityType = _ProfitMarginEntityType }, true);
                    }
                }
            }
            catch (Exception Ex)
            {
                // A failure in either the status filter or the parameter binding surfaces here as
                // the HandleException result, with GetDataFailedUnknown as the fallback.
                enRetCode = HandleException(Ex, enReturnCode.GetDataFailedUnknown);
            }
            return enRetCode;
        }



        #endregion
        #region Discount Coupon Types

        /// <summary>
        /// Reads the discount coupon type lookup into the ref list.
        /// </summary>
        public enReturnCode GetDiscountCouponTypes(string _LanguageISO, ref List<LSTDiscountCouponTypes> _LSTDiscountCouponTypes)
        {
            enReturnCode enRetCode = enReturnCode.Success;
            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr(255))
                    {
                        // Resulting text: "SELECT
                        // DiscountCouponTypeIdPK,DiscountCouponTypeTextId,DiscountCouponTypeName
                        // FROM LSTDiscountCouponTypes".
                        cmdBldr.Append("SELECT");
                        cmdBldr.AppendFormat(" {0}", "DiscountCouponTypeIdPK");
                        cmdBldr.AppendFormat(",{0}", "DiscountCouponTypeTextId");
                        cmdBldr.AppendFormat(",{0}", "DiscountCouponTypeName");
                        cmdBldr.AppendFormat(" FROM {0}", "LSTDiscountCouponTypes");

                        // As in every method here, the list is assigned only when QueryList
                        // returns normally.
                        _LSTDiscountCouponTypes = dbClient.QueryList<LSTDiscountCouponTypes>(cmdBldr.Text, null, true);
                    }
                }
            }
            catch (Exception Ex)
            {
                // The fallback passed to HandleException is GetDataFailedUnknown, as in all of
                // these lookups except GetOrgOfficeTypes.
                enRetCode = HandleException(Ex, enReturnCode.GetDataFailedUnknown);
            }
            return enRetCode;
        }


        #endregion
    }

}
