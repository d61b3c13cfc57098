/*
 * Reads foreign-currency data from the primary database: the configured currency list with
 * currency names, symbols and linked accounts, the currency units on hand (as a DataTable or as
 * typed CurrencyStock rows), and currency ledger entries. Each method follows the same path. It
 * returns ErrDbSettings when PrimaryDbSettings is unset, opens a CDbClient and assembles the
 * SELECT text in a CCmdBldr. It then runs that text either directly or wrapped in a filtered
 * subquery. Results come back through a ref parameter and the outcome as an enReturnCode, with any
 * exception passed to HandleException as ErrForeignCurrencyLedger.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext
    {
        /// <summary>
        /// Fills vmCurrencyList with every AccountingFX row, ordered by DisplayOrder. Each row
        /// carries the currency name and symbol and the code, number and name of the account that
        /// the currency list row points to. The list is only assigned after the query returns, so
        /// on failure it keeps whatever it held on entry.
        /// </summary>
        public enReturnCode GetForeignCurrenciesList(
            ref List<AccountingFX> vmCurrencyList,
            List<CDFilter>         _FilterList)
        {
            enReturnCode _Status = enReturnCode.Success;

            // Checked before any connection is opened; a null setting returns at once and leaves
            // vmCurrencyList untouched.
            if (PrimaryDbSettings == null)
            {
                return _Status = enReturnCode.ErrDbSettings;
            }

            using (CDbClient _DbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr _DcmdBldr = new CCmdBldr())
                    {
                        _DcmdBldr.Append("SELECT");
                        _DcmdBldr.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(AccountingFX)));
                        // The joined columns are aliased to plain names so the filtered outer
                        // query below can refer to them without a table prefix.
                        _DcmdBldr.AppendFormat(",{0}.{1} AS {2}", Tables.LSTCurrency, LST_Columns.CurrencyName,   Columns.CurrencyName);
                        _DcmdBldr.AppendFormat(",{0}.{1} AS {2}", Tables.LSTCurrency, LST_Columns.CurrencySymbol, Columns.CurrencySymbol);
                        _DcmdBldr.AppendFormat(",{0}.{1} AS {2}", Tables.LSTCurrency, Columns.AccountIdFK,        Columns.AccountIdFK);
                        _DcmdBldr.AppendFormat(",{0}.{1} AS {2}", Tables.Accounts,    Columns.AccountCode,        Columns.AccountCode);
                        _DcmdBldr.AppendFormat(",{0}.{1} AS {2}", Tables.Accounts,    Columns.AccountNumber,      Columns.AccountNumber);
                        _DcmdBldr.AppendFormat(",{0}.{1} AS {2}", Tables.Accounts,    Columns.AccountName,        Columns.AccountName);
                        _DcmdBldr.AppendFormat(" FROM {0}",       Tables.AccountingFX);
                        // LEFT JOINs keep an AccountingFX row whose ISO code has no currency list
                        // entry; its name and symbol then come back null. Accounts is joined from
                        // the currency list row, so its account columns are null as well.
                        _DcmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", Tables.LSTCurrency, LST_Columns.CurrencyISOPK, Tables.AccountingFX, Columns.CurrencyISOFK);
                        _DcmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", Tables.Accounts,    Columns.AccountIdPK,        Tables.LSTCurrency,  Columns.AccountIdFK);

                        // A null or empty filter list makes this test false, because the lifted
                        // comparison on a null Count is false. Both cases therefore take the
                        // unfiltered path.
                        if (_FilterList?.Count > 0)
                        {
                            // Wrapping the query as the derived table tempTable lets the WHERE
                            // clause from BuildWhereClause address the aliased joined columns by
                            // bare name. For the same reason ORDER BY uses the bare DisplayOrder,
                            // since table-qualified names are not in scope outside the subquery.
                            vmCurrencyList = _DbClient.QueryList<AccountingFX>(string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2}", _DcmdBldr.Text, _DbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList)), Columns.DisplayOrder));
                        }
                        else
                        {
                            // Without filters the query runs as built, so ORDER BY qualifies
                            // DisplayOrder with the AccountingFX table.
                            vmCurrencyList = _DbClient.QueryList<AccountingFX>(string.Format("{0} ORDER BY {1}.{2}", _DcmdBldr.Text, Tables.AccountingFX, Columns.DisplayOrder));
                        }
                    }
                }
                catch (Exception _Exception)
                {
                    // The ref list is left as it was; the caller sees only the status
                    // HandleException maps to.
                    _Status = HandleException(_Exception, enReturnCode.ErrForeignCurrencyLedger);
                }
            }

            return _Status;
        }






        /// <summary>
        /// Returns currency stock rows with units on hand as an untyped DataTable. The overload
        /// below builds identical SQL and differs only in returning List&lt;CurrencyStock&gt;.
        /// </summary>
        public enReturnCode GetForeignCurrencyStock(
            List<CDFilter> _FilterList,
            ref DataTable  _LedgerEntries)
        {
            enReturnCode _Status = enReturnCode.Success;

            if (PrimaryDbSettings == null)
            {
                return _Status = enReturnCode.ErrDbSettings;
            }

            using (CDbClient _DbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr _DcmdBldr = new CCmdBldr())
                    {
                        // Selects all CurrencyStock columns plus the symbol and name of the
                        // currency list row with the matching ISO code, null when there is none.
                        _DcmdBldr.AppendFormat("SELECT {0}.*",              Tables.CurrencyStock);
                        _DcmdBldr.AppendFormat(",{0}.{1} AS {2}",           Tables.LSTCurrency, LST_Columns.CurrencySymbol, Columns.CurrencySymbol);
                        _DcmdBldr.AppendFormat(",{0}.{1} AS {2}",           Tables.LSTCurrency, LST_Columns.CurrencyName,   Columns.CurrencyName);
                        _DcmdBldr.AppendFormat(" FROM {0}",                 Tables.CurrencyStock);
                        _DcmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", Tables.LSTCurrency, LST_Columns.CurrencyISOPK, Tables.CurrencyStock, Columns.CurrencyISOFK);
                        // Rows with zero or negative UnitsAvailable are dropped inside the inner
                        // query. The caller's filters therefore only see rows with units on hand,
                        // and a fully spent stock yields an empty result rather than an error.
                        _DcmdBldr.AppendFormat(" WHERE {0}.{1} > 0",        Tables.CurrencyStock,   Columns.UnitsAvailable);

                        if (_FilterList?.Count > 0)
                        {
                            // Ascending CreatedDate puts the oldest stock rows first.
                            _LedgerEntries = _DbClient.Query(string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2}", _DcmdBldr.Text, _DbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList)), Columns.CreatedDate));
                        }
                        else
                        {
                            _LedgerEntries = _DbClient.Query(string.Format("{0} ORDER BY {1}.{2}", _DcmdBldr.Text, Tables.CurrencyStock, Columns.CreatedDate));
                        }
                    }
                }
                catch (Exception _Exception)
                {
                    _Status = HandleException(_Exception, enReturnCode.ErrForeignCurrencyLedger);
                }
            }

            return _Status;
        }



        /// <summary>
        /// Same query and ordering as the DataTable overload, so the two SQL texts must change
        /// together to keep both overloads returning the same rows.
        /// </summary>
        public enReturnCode GetForeignCurrencyStock(
            List<CDFilter>           _FilterList,
            ref List<CurrencyStock> _LedgerEntries)
        {
            enReturnCode _Status = enReturnCode.Success;

            if (PrimaryDbSettings == null)
            {
                return _Status = enReturnCode.ErrDbSettings;
            }

            using (CDbClient _DbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr _DcmdBldr = new CCmdBldr())
                    {
                        _DcmdBldr.AppendFormat("SELECT {0}.*",              Tables.CurrencyStock);
                        _DcmdBldr.AppendFormat(",{0}.{1} AS {2}",           Tables.LSTCurrency, LST_Columns.CurrencySymbol, Columns.CurrencySymbol);
                        _DcmdBldr.AppendFormat(",{0}.{1} AS {2}",           Tables.LSTCurrency, LST_Columns.CurrencyName,   Columns.CurrencyName);
                        _DcmdBldr.AppendFormat(" FROM {0}",                 Tables.CurrencyStock);
                        _DcmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", Tables.LSTCurrency, LST_Columns.CurrencyISOPK, Tables.CurrencyStock, Columns.CurrencyISOFK);
                        _DcmdBldr.AppendFormat(" WHERE {0}.{1} > 0",        Tables.CurrencyStock,   Columns.UnitsAvailable);

                        if (_FilterList?.Count > 0)
                        {
                            _LedgerEntries = _DbClient.QueryList<CurrencyStock>(string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2}", _DcmdBldr.Text, _DbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList)), Columns.CreatedDate));
                        }
                        else
                        {
                            _LedgerEntries = _DbClient.QueryList<CurrencyStock>(string.Format("{0} ORDER BY {1}.{2}", _DcmdBldr.Text, Tables.CurrencyStock, Columns.CreatedDate));
                        }
                    }
                }
                catch (Exception _Exception)
                {
                    _Status = HandleException(_Exception, enReturnCode.ErrForeignCurrencyLedger);
                }
            }

            return _Status;
        }


        /// <summary>
        /// Returns every LedgerCurrency row, oldest first by CreatedDate, with a currency symbol
        /// and name attached.
        /// </summary>
        public enReturnCode GetForeignCurrencyLedger(
            List<CDFilter> _FilterList,
            ref DataTable  _LedgerEntries)
        {
            enReturnCode _Status = enReturnCode.Success;

            if (PrimaryDbSettings == null)
            {
                return _Status = enReturnCode.ErrDbSettings;
            }

            using (CDbClient _DbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr _DcmdBldr = new CCmdBldr())
                    {
                        _DcmdBldr.AppendFormat("SELECT {0}.*",              Tables.LedgerCurrency);
                        _DcmdBldr.AppendFormat(",{0}.{1} AS {2}",           Tables.LSTCurrency, LST_Columns.CurrencySymbol, Columns.CurrencySymbol);
                        _DcmdBldr.AppendFormat(",{0}.{1} AS {2}",           Tables.LSTCurrency, LST_Columns.CurrencyName,   Columns.CurrencyName);
                        _DcmdBldr.AppendFormat(" FROM {0}",                 Tables.LedgerCurrency);
                        // This join matches on AccountIdFK rather than the ISO code, so a ledger
                        // row takes the currency whose list entry names the same account. A ledger
                        // row with no such entry gets a null symbol and name, and one whose
                        // account is named by two list entries comes back twice.
                        _DcmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", Tables.LSTCurrency, Columns.AccountIdFK, Tables.LedgerCurrency, Columns.AccountIdFK);

                        if (_FilterList?.Count > 0)
                        {
                            _LedgerEntries = _DbClient.Query(string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2}", _DcmdBldr.Text, _DbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList)), Columns.CreatedDate));
                        }
                        else
                        {
                            // Unfiltered, ORDER BY needs the LedgerCurrency prefix; the filtered
                            // form above uses the bare column of tempTable.
                            _LedgerEntries = _DbClient.Query(string.Format("{0} ORDER BY {1}.{2}", _DcmdBldr.Text, Tables.LedgerCurrency, Columns.CreatedDate));
                        }
                    }
                }
                catch (Exception _Exception)
                {
                    _Status = HandleException(_Exception, enReturnCode.ErrForeignCurrencyLedger);
                }
            }

            return _Status;
        }
    }
}
