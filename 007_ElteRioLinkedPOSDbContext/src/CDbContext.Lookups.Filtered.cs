/*
 * Reads lookup records (item subcategories, credit cards, debit cards, mobile money providers, EFT
 * sources, manufacturers and property unit types) from the primary database, all in one shared
 * pattern. Each list method builds a SELECT from the entity's column list plus joined descriptive
 * columns. It opens a CDbClient on PrimaryDbSettings and runs the query either as is or wrapped as
 * a derived table under a WHERE clause built from the caller's CDFilter list. Each single-record
 * method builds a one-entry equality filter on the entity's primary key, calls the matching list
 * method and copies the first row into its ref parameter. Rows travel only through the ref
 * parameters, while the enReturnCode tells OK, missing settings (in the methods that check), or
 * whatever HandleException returns for a caught exception.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Collections.Generic;
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// The Main Database context
    /// </summary>
    public partial class CDbContext : ElteRio.Common.CDisposable
    {
        #region [ Item Sub Categories ]
        /// <summary>
        /// Fills _LSTItemSubCategoriesList with subcategories, each widened with the department,
        /// section and category ids, codes and names from the link table and with its status name.
        /// A null or empty filter list returns every row, and any other list restricts the rows
        /// through a WHERE clause. The list is assigned only when QueryList returns, so on a caught
        /// exception it keeps whatever the caller passed in.
        /// </summary>
        public enReturnCode GetItemSubCategoriesList(string _LanguageISO, List<CDFilter> _FilterList, ref List<ItemSubCategories> _LSTItemSubCategoriesList)
        {
            enReturnCode Result = enReturnCode.OK;
            // The client is disposed when this block ends, after the query has run. Its
            // construction sits outside the try, so an exception thrown there reaches the caller
            // instead of becoming a return code.
            using (var DbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (var Cmd = new CCmdBldr())
                    {
                        Cmd.Append("SELECT");
                        // GetColumnsList supplies the subcategory table's own columns. Every extra
                        // column appended below starts with a comma so that the select list stays
                        // valid after it.
                        Cmd.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(ItemSubCategories)));
                        // The hierarchy ids are read from ItemDeptSecCatSubCat and the matching
                        // codes and names from their own tables. Each is qualified with its table
                        // name, which nameof turns into the class name, so a renamed entity class
                        // changes the SQL too.
                        Cmd.AppendFormat(",{0}.{1}", nameof(ItemDeptSecCatSubCat), nameof(ItemDeptSecCatSubCat.DepartmentIdFK));
                        Cmd.AppendFormat(",{0}.{1}", nameof(ItemDepartments), nameof(ItemDepartments.DepartmentCode));
                        Cmd.AppendFormat(",{0}.{1}", nameof(ItemDepartments), nameof(ItemDepartments.DepartmentName));
                        Cmd.AppendFormat(",{0}.{1}", nameof(ItemDeptSecCatSubCat), nameof(ItemDeptSecCatSubCat.SectionIdFK));
                        Cmd.AppendFormat(",{0}.{1}", nameof(ItemSections), nameof(ItemSections.SectionCode));
                        Cmd.AppendFormat(",{0}.{1}", nameof(ItemSections), nameof(ItemSections.SectionName));

                        Cmd.AppendFormat(",{0}.{1}", nameof(ItemDeptSecCatSubCat), nameof(ItemDeptSecCatSubCat.CategoryIdFK));
                        Cmd.AppendFormat(",{0}.{1}", nameof(ItemCategories), nameof(ItemCategories.CategoryCode));
                        Cmd.AppendFormat(",{0}.{1}", nameof(ItemCategories), nameof(ItemCategories.CategoryName));

                        Cmd.AppendFormat(",{0}.{1}", nameof(LSTStatus), nameof(LSTStatus.StatusName));

                        // Table names in FROM and JOIN are also produced by nameof, so each entity
                        // class name has to equal its table name.
                        Cmd.AppendFormat(" FROM {0}", nameof(ItemSubCategories));
                        // LEFT JOIN keeps subcategories that have no link row; their department,
                        // section and category columns come back NULL. A subcategory with several
                        // link rows appears once per link row.
                        Cmd.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", nameof(ItemDeptSecCatSubCat), nameof(ItemDeptSecCatSubCat.SubCategoryIdFK), nameof(ItemSubCategories), nameof(ItemSubCategories.SubCategoryIdPK));
                        // Department, section and category are each looked up through the link row
                        // joined above, not through the subcategory row itself.
                        Cmd.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", nameof(ItemDepartments), nameof(ItemDepartments.DepartmentIdPK), nameof(ItemDeptSecCatSubCat), nameof(ItemDeptSecCatSubCat.DepartmentIdFK));
                        Cmd.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", nameof(ItemSections), nameof(ItemSections.SectionIdPK), nameof(ItemDeptSecCatSubCat), nameof(ItemDeptSecCatSubCat.SectionIdFK));
                        Cmd.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", nameof(ItemCategories), nameof(ItemCategories.CategoryIdPK), nameof(ItemDeptSecCatSubCat), nameof(ItemDeptSecCatSubCat.CategoryIdFK));
                        // Status is resolved from the subcategory's own StatusIdFK, and a missing
                        // status row leaves StatusName NULL without dropping the subcategory.
                        Cmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", nameof(LSTStatus), nameof(LSTStatus.StatusIdPK), nameof(ItemSubCategories), nameof(ItemSubCategories.StatusIdFK));
                        // A null list and an empty list both give a count of 0 here and take the
                        // unfiltered branch.
                        if ((_FilterList?.Count ?? 0) > 0)
                        { // (sample) SELECT * FROM (SELECT * FROM tablename) tempTable WHERE StatusName = 'Inactive' AND TypeName = 'Bank Draft'
                            // Wrapping the joined query as the derived table tempTable lets the
                            // WHERE clause name output columns such as StatusName or
                            // DepartmentCode directly, even though they come from joined tables.
                            // The CDFilter list is converted by CDbContextUtility.ToDbFilter and
                            // rendered to text by BuildWhereClause before being placed after
                            // WHERE.
                            _LSTItemSubCategoriesList = DbClient.QueryList<ItemSubCategories>(string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", Cmd.Text, DbClient.BuildWhereClause(_FilterList != null ? CDbContextUtility.ToDbFilter(_FilterList) : null)));
                        }
                        else
                        {
                            // Without filters the inner query is sent unchanged and returns every
                            // subcategory row the joins produce.
                            _LSTItemSubCategoriesList = DbClient.QueryList<ItemSubCategories>(Cmd.Text);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Result takes whatever HandleException returns for this exception and the
                    // given code. The caller receives that code, and the ref list is left as it
                    // was before the failing step.
                    Result = HandleException(ex, enReturnCode.DB_GetItemSubCategory);
                }
            }
            return Result;
        }
        /// <summary>
        /// include Master data
        /// </summary>
        /// <param name="_LanguageISO"></param>
        /// <param name="_CategoryId"></param>
        /// <param name="_ItemSubCategory"></param>
        /// <returns></returns>
        public enReturnCode GetItemSubCategory(string _LanguageISO, int _CategoryId, ref ItemSubCategories _ItemSubCategory)
        {
            // Looks up one subcategory by comparing the given _CategoryId with SubCategoryIdPK,
            // going through GetItemSubCategoriesList so the row carries the same joined columns as
            // the list. _ItemSubCategory is written only when at least one row comes back.
            enReturnCode Result = enReturnCode.OK;
            // Missing settings return DB_PrimarySettingsNotAssigned before any filter is built or
            // query is run, and _ItemSubCategory is left untouched.
            if (PrimaryDbSettings == null)
            {
                Result = enReturnCode.DB_PrimarySettingsNotAssigned;
            }
            else
            {
                try
                {
                    List<ItemSubCategories> LSTItemSubCategories = null;
                    // Builds one numeric equality filter on SubCategoryIdPK. For example,
                    // _CategoryId 12 puts the text "12" into the filter's Values, and the list
                    // method then runs its derived-table query with the WHERE clause
                    // BuildWhereClause makes from it.
                    List<CDFilter> LSTfilters = new List<CDFilter>();
                    LSTfilters.Add(new CDFilter()
                    {
                        FieldName = nameof(ItemSubCategories.SubCategoryIdPK),
                        ContentType = enContentType.Number,
                        CLRDataType = typeof(int).ToString(),
                        Operator = CDbFilter.OPERATOR_EQUALTO
                    });
                    LSTfilters[0].Values.Add(_CategoryId.ToString());
                    LSTfilters[0].Values.Add(_CategoryId.ToString());

                    // The list method's return code is passed straight back, so a database failure
                    // there reaches the caller as the code HandleException chose.
                    Result = this.GetItemSubCategoriesList(_LanguageISO, LSTfilters, ref LSTItemSubCategories);
                    // Only the first row is kept. The query has no ORDER BY, so when the joins
                    // yield several rows for one id the pick is whatever the database returns
                    // first. When no row matches, the result is still OK and _ItemSubCategory
                    // keeps the caller's value, so callers must check the object as well as the
                    // code.
                    if (Result == enReturnCode.OK && LSTItemSubCategories != null && LSTItemSubCategories.Count > 0)
                    {
                        _ItemSubCategory = LSTItemSubCategories[0];
                    }
                }
                catch (Exception ex)
                {
                    // This catch also covers exceptions the list method lets through, such as one
                    // thrown while constructing CDbClient.
                    Result = HandleException(ex, enReturnCode.DB_GetItemSubCategory);
                }
            }
            return Result;
        }
        #endregion

        #region [ Credit Card ]
        public enReturnCode GetCreditCard(string _LanguageISO, int _CreditCardId, ref LSTCreditCards _CreditCard)
        {
            // Fetches one credit card by CreditCardIdPK through GetCreditCardsList, in the same
            // way as the subcategory lookup but returning early instead of using an else branch.
            enReturnCode Result = enReturnCode.OK;
            if (PrimaryDbSettings == null)
            {
                // Assigns and returns in one statement; the ref parameter is not touched.
                return Result = enReturnCode.DB_PrimarySettingsNotAssigned;
            }
            try
            {
                List<LSTCreditCards> LSTCreditCard = null;
                List<CDFilter> LSTfilters = new List<CDFilter>();
                // One numeric equality filter on CreditCardIdPK, filled with the id in text form.
                LSTfilters.Add(new CDFilter()
                {
                    FieldName = nameof(LSTCreditCards.CreditCardIdPK),
                    ContentType = enContentType.Number,
                    CLRDataType = typeof(int).ToString(),
                    Operator = CDbFilter.OPERATOR_EQUALTO
                });
                LSTfilters[0].Values.Add(_CreditCardId.ToString());
                LSTfilters[0].Values.Add(_CreditCardId.ToString());

                // The credit card list query runs with this single filter and its code is returned
                // unchanged when no exception escapes.
                Result = this.GetCreditCardsList(_LanguageISO, LSTfilters, ref LSTCreditCard);
                // With no matching row, _CreditCard keeps its incoming value and the method still
                // returns OK.
                if (Result == enReturnCode.OK && LSTCreditCard != null && LSTCreditCard.Count > 0)
                {
                    _CreditCard = LSTCreditCard[0];
                }
            }
            catch (Exception ex)
            {
                Result = HandleException(ex, enReturnCode.DB_GetItemManufacturer);
            }
            return Result;
        }
        public enReturnCode GetCreditCardsList(string _LanguageISO, List<CDFilter> _FilterList, ref List<LSTCreditCards> _CreditCardsList)
        {
            // Fills _CreditCardsList with every credit card column plus the joined status name,
            // optionally narrowed by the filter list. It checks PrimaryDbSettings itself, so it
            // can be called directly without the single-record wrapper.
            enReturnCode Result = enReturnCode.OK;
            if (PrimaryDbSettings == null)
            {
                return Result = enReturnCode.DB_PrimarySettingsNotAssigned;
            }
            using (var DbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (var Cmd = new CCmdBldr())
                    {
                        Cmd.Append("SELECT");
                        Cmd.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(LSTCreditCards)));
                        // StatusName is aliased to its own name so that the derived table used for
                        // filtering exposes it under that exact column name.
                        Cmd.AppendFormat(",{0}.{1} AS {2}", nameof(LSTStatus), nameof(LSTStatus.StatusName), nameof(LSTStatus.StatusName));
                        Cmd.AppendFormat(" FROM {0}", nameof(LSTCreditCards));
                        // LEFT JOIN keeps cards whose StatusIdFK matches no status row; such cards
                        // come back with a NULL StatusName.
                        Cmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", nameof(LSTStatus), nameof(LSTStatus.StatusIdPK), nameof(LSTCreditCards), nameof(LSTCreditCards.StatusIdFK));
                        if ((_FilterList?.Count ?? 0) > 0)
                        { // (sample) SELECT * FROM (SELECT * FROM tablename) tempTable WHERE StatusName = 'Inactive' AND TypeName = 'Bank Draft'
                            // By this point the count check has ruled out a null list, so
                            // ToDbFilter is called on it directly. The WHERE clause can refer to
                            // StatusName because it filters tempTable, not the base table.
                            _CreditCardsList = DbClient.QueryList<LSTCreditCards>(string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", Cmd.Text, DbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList))));
                        }
                        else
                        {
                            // Unfiltered branch: all credit cards with their status names.
                            _CreditCardsList = DbClient.QueryList<LSTCreditCards>(Cmd.Text);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A caught exception becomes HandleException's return code, and
                    // _CreditCardsList keeps its previous value.
                    Result = HandleException(ex, enReturnCode.DB_GetItemManufacturer);
                }
            }
            return Result;
        }
        #endregion

        #region [ Debit Card ]
        public enReturnCode GetDebitCard(string _LanguageISO, int _DebitCardId, ref LSTDebitCards _DebitCard)
        {
            // Fetches one debit card by DebitCardIdPK through GetDebitCardsList and copies the
            // first row found into _DebitCard.
            enReturnCode Result = enReturnCode.OK;
            if (PrimaryDbSettings == null)
            {
                return Result = enReturnCode.DB_PrimarySettingsNotAssigned;
            }
            try
            {
                List<LSTDebitCards> LSTDebitCard = null;
                List<CDFilter> LSTfilters = new List<CDFilter>();
                // Single numeric equality filter on the debit card primary key.
                LSTfilters.Add(new CDFilter()
                {
                    FieldName = nameof(LSTDebitCards.DebitCardIdPK),
                    ContentType = enContentType.Number,
                    CLRDataType = typeof(int).ToString(),
                    Operator = CDbFilter.OPERATOR_EQUALTO
                });
                LSTfilters[0].Values.Add(_DebitCardId.ToString());
                LSTfilters[0].Values.Add(_DebitCardId.ToString());

                Result = this.GetDebitCardsList(_LanguageISO, LSTfilters, ref LSTDebitCard);
                // No row leaves _DebitCard unchanged with Result OK; more than one row keeps only
                // the first.
                if (Result == enReturnCode.OK && LSTDebitCard != null && LSTDebitCard.Count > 0)
                {
                    _DebitCard = LSTDebitCard[0];
                }
            }
            catch (Exception ex)
            {
                Result = HandleException(ex, enReturnCode.DB_GetItemManufacturer);
            }
            return Result;
        }
        public enReturnCode GetDebitCardsList(string _LanguageISO, List<CDFilter> _FilterList, ref List<LSTDebitCards> _DebitCardsList)
        {
            // Same query shape as the credit card list: debit card columns, the status name joined
            // by StatusIdFK, and an optional derived-table WHERE built from the filters.
            enReturnCode Result = enReturnCode.OK;
            if (PrimaryDbSettings == null)
            {
                return Result = enReturnCode.DB_PrimarySettingsNotAssigned;
            }
            using (var DbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (var Cmd = new CCmdBldr())
                    {
                        Cmd.Append("SELECT");
                        Cmd.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(LSTDebitCards)));
                        // The alias gives the joined status column a fixed name for both filtering
                        // and row mapping.
                        Cmd.AppendFormat(",{0}.{1} AS {2}", nameof(LSTStatus), nameof(LSTStatus.StatusName), nameof(LSTStatus.StatusName));
                        Cmd.AppendFormat(" FROM {0}", nameof(LSTDebitCards));
                        Cmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", nameof(LSTStatus), nameof(LSTStatus.StatusIdPK), nameof(LSTDebitCards), nameof(LSTDebitCards.StatusIdFK));
                        // A null or empty filter list selects every debit card.
                        if ((_FilterList?.Count ?? 0) > 0)
                        { // (sample) SELECT * FROM (SELECT * FROM tablename) tempTable WHERE StatusName = 'Inactive' AND TypeName = 'Bank Draft'
                            // Filters are applied to the outer SELECT over tempTable, so each
                            // FieldName must match a column of the inner query's output.
                            _DebitCardsList = DbClient.QueryList<LSTDebitCards>(string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", Cmd.Text, DbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList))));
                        }
                        else
                        {
                            _DebitCardsList = DbClient.QueryList<LSTDebitCards>(Cmd.Text);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The exception is reported through the return code and the ref list keeps its
                    // prior value.
                    Result = HandleException(ex, enReturnCode.DB_GetItemManufacturer);
                }
            }
            return Result;
        }
        #endregion

        #region [ Mobile Money Provider ]
        public enReturnCode GetMobileMoneyProvider(string _LanguageISO, int _MobileMoneyProviderId, ref LSTMobileMoneyProviders _MobileMoneyProvider)
        {
            // Fetches one mobile money provider by MobileMoneyProviderIdPK via
            // GetMobileMoneyProvidersList.
            enReturnCode Result = enReturnCode.OK;
            if (PrimaryDbSettings == null)
            {
                return Result = enReturnCode.DB_PrimarySettingsNotAssigned;
            }
            try
            {
                List<LSTMobileMoneyProviders> LSTMobileMoneyProvider = null;
                List<CDFilter> LSTfilters = new List<CDFilter>();
                // The filter targets MobileMoneyProviderIdPK as a number with equality, holding
                // the id as text.
                LSTfilters.Add(new CDFilter()
                {
                    FieldName = nameof(LSTMobileMoneyProviders.MobileMoneyProviderIdPK),
                    ContentType = enContentType.Number,
                    CLRDataType = typeof(int).ToString(),
                    Operator = CDbFilter.OPERATOR_EQUALTO
                });
                LSTfilters[0].Values.Add(_MobileMoneyProviderId.ToString());
                LSTfilters[0].Values.Add(_MobileMoneyProviderId.ToString());

                Result = this.GetMobileMoneyProvidersList(_LanguageISO, LSTfilters, ref LSTMobileMoneyProvider);
                // Only a successful call with at least one row writes _MobileMoneyProvider.
                if (Result == enReturnCode.OK && LSTMobileMoneyProvider != null && LSTMobileMoneyProvider.Count > 0)
                {
                    _MobileMoneyProvider = LSTMobileMoneyProvider[0];
                }
            }
            catch (Exception ex)
            {
                Result = HandleException(ex, enReturnCode.DB_GetItemManufacturer);
            }
            return Result;
        }
        public enReturnCode GetMobileMoneyProvidersList(string _LanguageISO, List<CDFilter> _FilterList, ref List<LSTMobileMoneyProviders> _MobileMoneyProvidersList)
        {
            // Lists mobile money providers with their status names, optionally filtered; it
            // returns DB_PrimarySettingsNotAssigned before opening a client when settings are
            // missing.
            enReturnCode Result = enReturnCode.OK;
            if (PrimaryDbSettings == null)
            {
                return Result = enReturnCode.DB_PrimarySettingsNotAssigned;
            }
            using (var DbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (var Cmd = new CCmdBldr())
                    {
                        Cmd.Append("SELECT");
                        Cmd.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(LSTMobileMoneyProviders)));
                        // The status name joins in under its own column name so that filters on
                        // StatusName resolve against tempTable.
                        Cmd.AppendFormat(",{0}.{1} AS {2}", nameof(LSTStatus), nameof(LSTStatus.StatusName), nameof(LSTStatus.StatusName));
                        Cmd.AppendFormat(" FROM {0}", nameof(LSTMobileMoneyProviders));
                        Cmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", nameof(LSTStatus), nameof(LSTStatus.StatusIdPK), nameof(LSTMobileMoneyProviders), nameof(LSTMobileMoneyProviders.StatusIdFK));
                        // Any non-empty filter list switches to the wrapped query; otherwise the
                        // plain joined query runs.
                        if ((_FilterList?.Count ?? 0) > 0)
                        { // (sample) SELECT * FROM (SELECT * FROM tablename) tempTable WHERE StatusName = 'Inactive' AND TypeName = 'Bank Draft'
                            // The rendered WHERE text is placed straight after the derived table,
                            // so it must be a complete condition, as BuildWhereClause returns.
                            _MobileMoneyProvidersList = DbClient.QueryList<LSTMobileMoneyProviders>(string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", Cmd.Text, DbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList))));
                        }
                        else
                        {
                            _MobileMoneyProvidersList = DbClient.QueryList<LSTMobileMoneyProviders>(Cmd.Text);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Result = HandleException(ex, enReturnCode.DB_GetItemManufacturer);
                }
            }
            return Result;
        }
        #endregion

        #region [ EFTSource ]
        public enReturnCode GetEFTSource(string _LanguageISO, int _EFTSourceId, ref LSTEFTSources _EFTSource)
        {
            // Fetches one EFT source by EFTSourceIdPK through GetEFTSourcesList and copies the
            // first row into _EFTSource.
            enReturnCode Result = enReturnCode.OK;
            if (PrimaryDbSettings == null)
            {
                return Result = enReturnCode.DB_PrimarySettingsNotAssigned;
            }
            try
            {
                List<LSTEFTSources> LSTEFTSource = null;
                List<CDFilter> LSTfilters = new List<CDFilter>();
                // One numeric equality filter on the EFT source primary key.
                LSTfilters.Add(new CDFilter()
                {
                    FieldName = nameof(LSTEFTSources.EFTSourceIdPK),
                    ContentType = enContentType.Number,
                    CLRDataType = typeof(int).ToString(),
                    Operator = CDbFilter.OPERATOR_EQUALTO
                });
                LSTfilters[0].Values.Add(_EFTSourceId.ToString());
                LSTfilters[0].Values.Add(_EFTSourceId.ToString());

                Result = this.GetEFTSourcesList(_LanguageISO, LSTfilters, ref LSTEFTSource);
                // An empty result is not an error: Result stays OK and _EFTSource is left as the
                // caller passed it.
                if (Result == enReturnCode.OK && LSTEFTSource != null && LSTEFTSource.Count > 0)
                {
                    _EFTSource = LSTEFTSource[0];
                }
            }
            catch (Exception ex)
            {
                Result = HandleException(ex, enReturnCode.DB_GetItemManufacturer);
            }
            return Result;
        }
        public enReturnCode GetEFTSourcesList(string _LanguageISO, List<CDFilter> _FilterList, ref List<LSTEFTSources> _EFTSourcesList)
        {
            // Lists EFT sources with their joined status names under the same settings check and
            // the same filter handling as the other card and provider lists.
            enReturnCode Result = enReturnCode.OK;
            if (PrimaryDbSettings == null)
            {
                return Result = enReturnCode.DB_PrimarySettingsNotAssigned;
            }
            using (var DbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (var Cmd = new CCmdBldr())
                    {
                        Cmd.Append("SELECT");
                        Cmd.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(LSTEFTSources)));
                        Cmd.AppendFormat(",{0}.{1} AS {2}", nameof(LSTStatus), nameof(LSTStatus.StatusName), nameof(LSTStatus.StatusName));
                        Cmd.AppendFormat(" FROM {0}", nameof(LSTEFTSources));
                        // LEFT JOIN keeps EFT sources whose status id has no match, with a NULL
                        // StatusName.
                        Cmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", nameof(LSTStatus), nameof(LSTStatus.StatusIdPK), nameof(LSTEFTSources), nameof(LSTEFTSources.StatusIdFK));
                        if ((_FilterList?.Count ?? 0) > 0)
                        { // (sample) SELECT * FROM (SELECT * FROM tablename) tempTable WHERE StatusName = 'Inactive' AND TypeName = 'Bank Draft'
                            // Filters are rendered by BuildWhereClause after ToDbFilter converts
                            // them, and apply to the derived table's columns.
                            _EFTSourcesList = DbClient.QueryList<LSTEFTSources>(string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", Cmd.Text, DbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList))));
                        }
                        else
                        {
                            _EFTSourcesList = DbClient.QueryList<LSTEFTSources>(Cmd.Text);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Result = HandleException(ex, enReturnCode.DB_GetItemManufacturer);
                }
            }
            return Result;
        }
        #endregion

        #region [ Manufacturers ]
        /// <summary>
        /// include Master data
        /// </summary>
        /// <param name="_LanguageISO"></param>
        /// <param name="_ManufacturerId"></param>
        /// <param name="_Manufacturer"></param>
        /// <returns></returns>
        public enReturnCode GetItemManufacturer(string _LanguageISO, int _ManufacturerId, ref ItemManufacturers _Manufacturer)
        {
            // Fetches one manufacturer by ManufacturerIdPK through GetItemManufacturersList. The
            // settings check happens here before that call, and _Manufacturer is set only from a
            // non-empty result.
            enReturnCode Result = enReturnCode.OK;
            if (PrimaryDbSettings == null)
            {
                Result = enReturnCode.DB_PrimarySettingsNotAssigned;
            }
            else
            {
                try
                {
                    List<ItemManufacturers> LSTManufacturer = null;
                    List<CDFilter> LSTfilters = new List<CDFilter>();
                    // The equality filter compares ManufacturerIdPK with the given id, sent as
                    // text with a Number content type.
                    LSTfilters.Add(new CDFilter()
                    {
                        FieldName = nameof(ItemManufacturers.ManufacturerIdPK),
                        ContentType = enContentType.Number,
                        CLRDataType = typeof(int).ToString(),
                        Operator = CDbFilter.OPERATOR_EQUALTO
                    });
                    LSTfilters[0].Values.Add(_ManufacturerId.ToString());
                    LSTfilters[0].Values.Add(_ManufacturerId.ToString());

                    Result = this.GetItemManufacturersList(_LanguageISO, LSTfilters, ref LSTManufacturer);
                    // When no row matches, _Manufacturer keeps its incoming value and the OK code
                    // is returned.
                    if (Result == enReturnCode.OK && LSTManufacturer != null && LSTManufacturer.Count > 0)
                    {
                        _Manufacturer = LSTManufacturer[0];
                    }
                }
                catch (Exception ex)
                {
                    Result = HandleException(ex, enReturnCode.DB_GetItemManufacturer);
                }
            }
            return Result;
        }
        public enReturnCode GetItemManufacturersList(string _LanguageISO, List<CDFilter> _FilterList, ref List<ItemManufacturers> _LSTManufacturers)
        {
            // Lists manufacturers with their status names, optionally filtered. This method passes
            // PrimaryDbSettings straight to CDbClient without checking it first;
            // GetItemManufacturer does that check before calling here.
            enReturnCode Result = enReturnCode.OK;
            using (var DbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (var Cmd = new CCmdBldr())
                    {
                        Cmd.Append("SELECT");
                        Cmd.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(ItemManufacturers)));
                        // StatusName comes from the joined status table and is aliased so that
                        // filters and mapping see it under that name.
                        Cmd.AppendFormat(",{0}.{1} AS {2}", nameof(LSTStatus), nameof(LSTStatus.StatusName), nameof(LSTStatus.StatusName));
                        Cmd.AppendFormat(" FROM {0}", nameof(ItemManufacturers));
                        Cmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", nameof(LSTStatus), nameof(LSTStatus.StatusIdPK), nameof(ItemManufacturers), nameof(ItemManufacturers.StatusIdFK));
                        // A null or empty list skips the WHERE wrapper entirely.
                        if ((_FilterList?.Count ?? 0) > 0)
                        { // (sample) SELECT * FROM (SELECT * FROM tablename) tempTable WHERE StatusName = 'Inactive' AND TypeName = 'Bank Draft'
                            // The inner query becomes tempTable, so filters may use any of its
                            // output columns, including StatusName.
                            _LSTManufacturers = DbClient.QueryList<ItemManufacturers>(string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", Cmd.Text, DbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList))));
                        }
                        else
                        {
                            _LSTManufacturers = DbClient.QueryList<ItemManufacturers>(Cmd.Text);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Result = HandleException(ex, enReturnCode.DB_GetItemManufacturer);
                }
            }
            return Result;
        }
        #endregion

        #region [ Room Types ]
        public enReturnCode GetRoomType(string _LanguageISO, int _RoomTypeId, ref LSTPropertyUnitTypes _RoomType)
        {
            // Fetches one property unit type by PropertyUnitTypeIdPK through GetRoomTypesList and
            // returns the first row in _RoomType.
            enReturnCode Result = enReturnCode.OK;
            if (PrimaryDbSettings == null)
            {
                return Result = enReturnCode.DB_PrimarySettingsNotAssigned;
            }
            try
            {
                List<LSTPropertyUnitTypes> LSTRoomType = null;
                List<CDFilter> LSTfilters = new List<CDFilter>();
                // The filter field is PropertyUnitTypeIdPK, compared for equality with the given
                // _RoomTypeId.
                LSTfilters.Add(new CDFilter()
                {
                    FieldName = nameof(LSTPropertyUnitTypes.PropertyUnitTypeIdPK),
                    ContentType = enContentType.Number,
                    CLRDataType = typeof(int).ToString(),
                    Operator = CDbFilter.OPERATOR_EQUALTO
                });
                LSTfilters[0].Values.Add(_RoomTypeId.ToString());
                LSTfilters[0].Values.Add(_RoomTypeId.ToString());

                Result = this.GetRoomTypesList(_LanguageISO, LSTfilters, ref LSTRoomType);
                // No match leaves _RoomType unchanged with an OK result; several matches keep only
                // the first.
                if (Result == enReturnCode.OK && LSTRoomType != null && LSTRoomType.Count > 0)
                {
                    _RoomType = LSTRoomType[0];
                }
            }
            catch (Exception ex)
            {
                Result = HandleException(ex, enReturnCode.DB_GetItemManufacturer);
            }
            return Result;
        }
        public enReturnCode GetRoomTypesList(string _LanguageISO, List<CDFilter> _FilterList, ref List<LSTPropertyUnitTypes> _RoomTypesList)
        {
            // Lists property unit types with their status names, optionally filtered. Like the
            // manufacturer list, it passes PrimaryDbSettings to CDbClient without checking it, and
            // GetRoomType performs the check before calling.
            enReturnCode Result = enReturnCode.OK;
            using (var DbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (var Cmd = new CCmdBldr())
                    {
                        Cmd.Append("SELECT");
                        Cmd.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(LSTPropertyUnitTypes)));
                        Cmd.AppendFormat(",{0}.{1} AS {2}", nameof(LSTStatus), nameof(LSTStatus.StatusName), nameof(LSTStatus.StatusName));
                        Cmd.AppendFormat(" FROM {0}", nameof(LSTPropertyUnitTypes));
                        // LEFT JOIN keeps unit types whose StatusIdFK has no status row, with
                        // StatusName set to NULL.
                        Cmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", nameof(LSTStatus), nameof(LSTStatus.StatusIdPK), nameof(LSTPropertyUnitTypes), nameof(LSTPropertyUnitTypes.StatusIdFK));
                        if ((_FilterList?.Count ?? 0) > 0)
                        { // (sample) SELECT * FROM (SELECT * FROM tablename) tempTable WHERE StatusName = 'Inactive' AND TypeName = 'Bank Draft'
                            // Filtered branch: the joined query is wrapped as tempTable and
                            // narrowed by the WHERE text built from the converted filters.
                            _RoomTypesList = DbClient.QueryList<LSTPropertyUnitTypes>(string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", Cmd.Text, DbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList))));
                        }
                        else
                        {
                            // Unfiltered branch: every property unit type with its status name.
                            _RoomTypesList = DbClient.QueryList<LSTPropertyUnitTypes>(Cmd.Text);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A caught exception is turned into HandleException's return code, and
                    // _RoomTypesList keeps its previous contents.
                    Result = HandleException(ex, enReturnCode.DB_GetItemManufacturer);
                }
            }
            return Result;
        }
        #endregion
    }
}
