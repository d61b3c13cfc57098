/*
 * Records balanced double-entry general-ledger rows for supplier advance payments, receipts and
 * offsets, expenses, expense reversals, and owner investments and withdrawals. Each method reads
 * one transaction number and one timestamp, builds two LedgerGeneral rows for the same amount on
 * opposite sides (one debit, one credit), and queues them on the caller's DbEntityList with
 * Insert. Nothing is saved here, so committing or discarding the pair is up to the caller. Where
 * money moves through a payment account, that account starts as cash and is replaced according to
 * the payment mode. Some methods also let an explicit account id take precedence over the mode.
 */
using System;
using System.Linq;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS.AppContext
{
    public sealed partial class CAccountingManager
    {
        #region Public Methods

        #region Supplier TopUp

        /// <summary>
        /// For Payment, the first row credits the money-side account and the second debits the
        /// supplier account, both by SettledAmount. For Receipt, the first row debits the
        /// money-side account and the second credits PaidToOrReceiptFromId. Any other
        /// enPaymentReceiptMode value inserts nothing. Example: a 150 payment by debit card with a
        /// blank CardOrBankOrVoucherAccountId gives a 150 credit on the Debit Cards account and a
        /// 150 debit on the supplier account.
        /// </summary>
        public static void CreateAdvanceToSupplierPaymentLedgerEntries(VMPaymentInfo _PaymentInfo, enPaymentReceiptMode _PaymentOrReceipt, DbEntityList _EntityList)
        {
            // The transaction number is read once and shared by both rows, which ties the debit
            // and credit together as one transaction. Entry sequence numbers, by contrast, are
            // read separately for each row.
            long llngTransactionNumber = CAccountingManager.NextTransactionNumber;

            // A single timestamp is taken so that both rows of the pair carry the same
            // CreatedDate.
            DateTime ldtmTransactionEntryDate = CDT.GetCurrentDateTime();

            if (_PaymentOrReceipt == enPaymentReceiptMode.Payment)
            {
                // This row is the money-side credit. Its account starts as cash and may be
                // replaced by the payment-mode chain below before the row is inserted.
                LedgerGeneral _first = new LedgerGeneral
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = POSConstants.ACCOUNT_Cash.AccountIdPK,
                    StartEndOfDayId = _PaymentInfo.StartEndOfDayId,
                    EntrySequenceNumber = CAccountingManager.NextEntrySequenceNumber,
                    TransactionNumber = llngTransactionNumber,
                    EntryDescription = string.Format(CLocale.GetTextByName("ADVANCE_PAID_TO_SUPPLIER_0", "Advance Paid to Supplier {0}"), _PaymentInfo.PaidToOrReceiptFromName),
                    PaymentMode = _PaymentInfo.PaymentMode,
                    Debit = 0,
                    Credit = _PaymentInfo.SettledAmount,
                    LedgerGeneralSourceTypeIdFK = 25,
                    LedgerGeneralSourceSourceIdFK = _PaymentInfo.PaidToOrReceiptFromId,
                    OfficeIdFK = _PaymentInfo.OfficeId,
                    SalesDeskIdFK = _PaymentInfo.SaleDeskId,
                    CreatedBy = _PaymentInfo.UserId,
                    CreatedDate = ldtmTransactionEntryDate
                };

                // For each listed mode, a CardOrBankOrVoucherAccountId that is not null or
                // whitespace wins over the mode's default account. Voucher and cheque both default
                // to the bank account. A mode outside this chain keeps the cash account, and any
                // CardOrBankOrVoucherAccountId it carries is ignored.
                if (_PaymentInfo.PaymentMode == (int)enPaymentMode.DEBITCARD)
                {
                    if (!string.IsNullOrWhiteSpace(_PaymentInfo.CardOrBankOrVoucherAccountId))
                    {
                        _first.AccountIdFK = _PaymentInfo.CardOrBankOrVoucherAccountId;
                    }
                    else
                    {
                        _first.AccountIdFK = POSConstants.ACCOUNT_Debit_Cards.AccountIdPK;
                    }
                }
                else if (_PaymentInfo.PaymentMode == (int)enPaymentMode.CREDITCARD)
                {
                    if (!string.IsNullOrWhiteSpace(_PaymentInfo.CardOrBankOrVoucherAccountId))
                    {
                        _first.AccountIdFK = _PaymentInfo.CardOrBankOrVoucherAccountId;
                    }
                    else
                    {
                        _first.AccountIdFK = POSConstants.ACCOUNT_Credit_Cards.AccountIdPK;
                    }
                }
                else if (_PaymentInfo.PaymentMode == (int)enPaymentMode.VOUCHER)
                {
                    if (!string.IsNullOrWhiteSpace(_PaymentInfo.CardOrBankOrVoucherAccountId))
                    {
                        _first.AccountIdFK = _PaymentInfo.CardOrBankOrVoucherAccountId;
                    }
                    else
                    {
                        _first.AccountIdFK = POSConstants.ACCOUNT_Bank_Account.AccountIdPK;
                    }
                }
                else if (_PaymentInfo.PaymentMode == (int)enPaymentMode.CHEQUE)
                {
                    if (!string.IsNullOrWhiteSpace(_PaymentInfo.CardOrBankOrVoucherAccountId))
                    {
                        _first.AccountIdFK = _PaymentInfo.CardOrBankOrVoucherAccountId;
                    }
                    else
                    {
                        _first.AccountIdFK = POSConstants.ACCOUNT_Bank_Account.AccountIdPK;
                    }
                }
                else if (_PaymentInfo.PaymentMode == (int)enPaymentMode.MOBILEMONEY)
                {
                    if (!string.IsNullOrWhiteSpace(_PaymentInfo.CardOrBankOrVoucherAccountId))
                    {
                        _first.AccountIdFK = _PaymentInfo.CardOrBankOrVoucherAccountId;
                    }
                    else
                    {
                        _first.AccountIdFK = POSConstants.ACCOUNT_Mobile_Money.AccountIdPK;
                    }
                }

                // The first row is queued before the second is built, so its
                // NextEntrySequenceNumber is read first. Both rows end up on the same list for the
                // caller to commit together.
                _EntityList.Insert(_first);

                // The debit goes to PaidToOrReceiptFromId itself. If that id is null, empty or
                // equal to Guid.Empty's text, the debit goes to the Advances To Suppliers account
                // instead. LedgerGeneralSourceSourceIdFK still stores the id exactly as given, so
                // it may be empty even when the fallback account is used.
                LedgerGeneral _second = new LedgerGeneral
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = (String.IsNullOrEmpty(_PaymentInfo.PaidToOrReceiptFromId) || _PaymentInfo.PaidToOrReceiptFromId == Guid.Empty.ToString()) ? POSConstants.ACCOUNT_Advances_To_Suppliers.AccountIdPK : _PaymentInfo.PaidToOrReceiptFromId,
                    StartEndOfDayId = _PaymentInfo.StartEndOfDayId,
                    EntrySequenceNumber = CAccountingManager.NextEntrySequenceNumber,
                    TransactionNumber = llngTransactionNumber,
                    EntryDescription = string.Format(CLocale.GetTextByName("ADVANCE_PAID_TO_SUPPLIER_0", "Advance Paid to Supplier {0}"), _PaymentInfo.PaidToOrReceiptFromName),
                    PaymentMode = _PaymentInfo.PaymentMode,
                    Debit = _PaymentInfo.SettledAmount,
                    Credit = 0,
                    LedgerGeneralSourceTypeIdFK = 25,
                    LedgerGeneralSourceSourceIdFK = _PaymentInfo.PaidToOrReceiptFromId,
                    OfficeIdFK = _PaymentInfo.OfficeId,
                    SalesDeskIdFK = _PaymentInfo.SaleDeskId,
                    CreatedBy = _PaymentInfo.UserId,
                    CreatedDate = ldtmTransactionEntryDate
                };

                // After this insert the pair balances: the money-side credit equals the
                // supplier-side debit, both SettledAmount.
                _EntityList.Insert(_second);
            }
            else if (_PaymentOrReceipt == enPaymentReceiptMode.Receipt)
            {
                // Receipts ignore CardOrBankOrVoucherAccountId and have no voucher branch, so
                // voucher receipts land in cash. Unlike payments, receipt rows carry source type 0
                // with no source id.
                LedgerGeneral _first = new LedgerGeneral
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = POSConstants.ACCOUNT_Cash.AccountIdPK,
                    StartEndOfDayId = _PaymentInfo.StartEndOfDayId,
                    EntrySequenceNumber = CAccountingManager.NextEntrySequenceNumber,
                    TransactionNumber = llngTransactionNumber,
                    EntryDescription = CLocale.GetTextByName("RECEIVED_FROM_SUPPLIER", "Received from Supplier"),
                    PaymentMode = _PaymentInfo.PaymentMode,
                    Debit = _PaymentInfo.SettledAmount,
                    Credit = 0.0M,
                    LedgerGeneralSourceTypeIdFK = 0,
                    LedgerGeneralSourceSourceIdFK = null,
                    OfficeIdFK = _PaymentInfo.OfficeId,
                    SalesDeskIdFK = _PaymentInfo.SaleDeskId,
                    CreatedBy = _PaymentInfo.UserId,
                    CreatedDate = ldtmTransactionEntryDate
                };

                // Only these four modes change the debit account, and each goes straight to its
                // default account. Any other mode keeps the cash account set above.
                if (_PaymentInfo.PaymentMode == (int)enPaymentMode.DEBITCARD)
                {
                    _first.AccountIdFK = POSConstants.ACCOUNT_Debit_Cards.AccountIdPK;
                }
                else if (_PaymentInfo.PaymentMode == (int)enPaymentMode.CREDITCARD)
                {
                    _first.AccountIdFK = POSConstants.ACCOUNT_Credit_Cards.AccountIdPK;
                }
                else if (_PaymentInfo.PaymentMode == (int)enPaymentMode.CHEQUE)
                {
                    _first.AccountIdFK = POSConstants.ACCOUNT_Bank_Account.AccountIdPK;
                }
                else if (_PaymentInfo.PaymentMode == (int)enPaymentMode.MOBILEMONEY)
                {
                    _first.AccountIdFK = POSConstants.ACCOUNT_Mobile_Money.AccountIdPK;
                }
                // The money-side debit is queued first, so the sequence number for the
                // supplier-side credit is read after it.
                _EntityList.Insert(_first);

                // Unlike the payment branch, the credit goes to PaidToOrReceiptFromId as given,
                // with no fallback to the Advances To Suppliers account when it is empty or
                // Guid.Empty.
                LedgerGeneral _second = new LedgerGeneral
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = _PaymentInfo.PaidToOrReceiptFromId,
                    StartEndOfDayId = _PaymentInfo.StartEndOfDayId,
                    EntrySequenceNumber = CAccountingManager.NextEntrySequenceNumber,
                    TransactionNumber = llngTransactionNumber,
                    EntryDescription = CLocale.GetTextByName("RECEIVED_FROM_SUPPLIER", "Received from Supplier"),
                    PaymentMode = _PaymentInfo.PaymentMode,
                    Debit = 0.0M,
                    Credit = _PaymentInfo.SettledAmount,
                    LedgerGeneralSourceTypeIdFK = 0,
                    LedgerGeneralSourceSourceIdFK = null,
                    OfficeIdFK = _PaymentInfo.OfficeId,
                    SalesDeskIdFK = _PaymentInfo.SaleDeskId,
                    CreatedBy = _PaymentInfo.UserId,
                    CreatedDate = ldtmTransactionEntryDate
                };

                // The receipt pair is now complete: a money-side debit and a supplier-side credit
                // of SettledAmount, sharing one transaction number.
                _EntityList.Insert(_second);
            }
        }

        /// <summary>
        /// Only the Receipt mode produces rows; a Payment call inserts nothing. It debits the
        /// money-side account and credits the supplier or Advances To Suppliers account, the
        /// reverse of an advance payment. Unlike the receipt branch of the method above, it tags
        /// both rows with source type 25 and the supplier id, and it honours
        /// CardOrBankOrVoucherAccountId.
        /// </summary>
        public static void CreateOffsetAdvanceToSupplierPaymentLedgerEntries(VMPaymentInfo _PaymentInfo, enPaymentReceiptMode _PaymentOrReceipt, DbEntityList _EntityList)
        {
            // As in the advance method, one transaction number and one timestamp are shared by
            // both offset rows.
            long llngTransactionNumber = CAccountingManager.NextTransactionNumber;

            DateTime ldtmTransactionEntryDate = CDT.GetCurrentDateTime();

            if (_PaymentOrReceipt == enPaymentReceiptMode.Receipt)
            {
                // This debit row starts on the cash account. The mode chain below may replace it
                // with a card, bank, mobile money or explicit account.
                LedgerGeneral _first = new LedgerGeneral
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = POSConstants.ACCOUNT_Cash.AccountIdPK,
                    StartEndOfDayId = _PaymentInfo.StartEndOfDayId,
                    EntrySequenceNumber = CAccountingManager.NextEntrySequenceNumber,
                    TransactionNumber = llngTransactionNumber,
                    EntryDescription = string.Format(CLocale.GetTextByName("OFFSET_ADVANCE_PAID_TO_SUPPLIER_0", "Offset Advance Paid to Supplier {0}"), _PaymentInfo.PaidToOrReceiptFromName),
                    PaymentMode = _PaymentInfo.PaymentMode,
                    Debit = _PaymentInfo.SettledAmount,
                    Credit = 0,
                    LedgerGeneralSourceTypeIdFK = 25,
                    LedgerGeneralSourceSourceIdFK = _PaymentInfo.PaidToOrReceiptFromId,
                    OfficeIdFK = _PaymentInfo.OfficeId,
                    SalesDeskIdFK = _PaymentInfo.SaleDeskId,
                    CreatedBy = _PaymentInfo.UserId,
                    CreatedDate = ldtmTransactionEntryDate
                };

                // The precedence rules match the advance payment branch: a non-blank explicit
                // account id wins, voucher and cheque fall back to the bank account, and modes not
                // listed stay on cash.
                if (_PaymentInfo.PaymentMode == (int)enPaymentMode.DEBITCARD)
                {
                    if (!string.IsNullOrWhiteSpace(_PaymentInfo.CardOrBankOrVoucherAccountId))
                    {
                        _first.AccountIdFK = _PaymentInfo.CardOrBankOrVoucherAccountId;
                    }
                    else
                    {
                        _first.AccountIdFK = POSConstants.ACCOUNT_Debit_Cards.AccountIdPK;
                    }
                }
                else if (_PaymentInfo.PaymentMode == (int)enPaymentMode.CREDITCARD)
                {
                    if (!string.IsNullOrWhiteSpace(_PaymentInfo.CardOrBankOrVoucherAccountId))
                    {
                        _first.AccountIdFK = _PaymentInfo.CardOrBankOrVoucherAccountId;
                    }
                    else
                    {
                        _first.AccountIdFK = POSConstants.ACCOUNT_Credit_Cards.AccountIdPK;
                    }
                }
                else if (_PaymentInfo.PaymentMode == (int)enPaymentMode.VOUCHER)
                {
                    if (!string.IsNullOrWhiteSpace(_PaymentInfo.CardOrBankOrVoucherAccountId))
                    {
                        _first.AccountIdFK = _PaymentInfo.CardOrBankOrVoucherAccountId;
                    }
                    else
                    {
                        _first.AccountIdFK = POSConstants.ACCOUNT_Bank_Account.AccountIdPK;
                    }
                }
                else if (_PaymentInfo.PaymentMode == (int)enPaymentMode.CHEQUE)
                {
                    if (!string.IsNullOrWhiteSpace(_PaymentInfo.CardOrBankOrVoucherAccountId))
                    {
                        _first.AccountIdFK = _PaymentInfo.CardOrBankOrVoucherAccountId;
                    }
                    else
                    {
                        _first.AccountIdFK = POSConstants.ACCOUNT_Bank_Account.AccountIdPK;
                    }
                }
                else if (_PaymentInfo.PaymentMode == (int)enPaymentMode.MOBILEMONEY)
                {
                    if (!string.IsNullOrWhiteSpace(_PaymentInfo.CardOrBankOrVoucherAccountId))
                    {
                        _first.AccountIdFK = _PaymentInfo.CardOrBankOrVoucherAccountId;
                    }
                    else
                    {
                        _first.AccountIdFK = POSConstants.ACCOUNT_Mobile_Money.AccountIdPK;
                    }
                }
                // The debit row is queued before the credit row is built, so the entry sequence
                // numbers are read in row order.
                _EntityList.Insert(_first);

                // The credit uses the same fallback as the advance payment: a missing or
                // Guid.Empty supplier id sends the amount to Advances To Suppliers. The source id
                // is still stored unchanged.
                LedgerGeneral _second = new LedgerGeneral
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = (String.IsNullOrEmpty(_PaymentInfo.PaidToOrReceiptFromId) || _PaymentInfo.PaidToOrReceiptFromId == Guid.Empty.ToString()) ? POSConstants.ACCOUNT_Advances_To_Suppliers.AccountIdPK : _PaymentInfo.PaidToOrReceiptFromId,
                    StartEndOfDayId = _PaymentInfo.StartEndOfDayId,
                    EntrySequenceNumber = CAccountingManager.NextEntrySequenceNumber,
                    TransactionNumber = llngTransactionNumber,
                    EntryDescription = string.Format(CLocale.GetTextByName("OFFSET_ADVANCE_PAID_TO_SUPPLIER_0", "Offset Advance Paid to Supplier {0}"), _PaymentInfo.PaidToOrReceiptFromName),
                    PaymentMode = _PaymentInfo.PaymentMode,
                    Debit = 0,
                    Credit = _PaymentInfo.SettledAmount,
                    LedgerGeneralSourceTypeIdFK = 25,
                    LedgerGeneralSourceSourceIdFK = _PaymentInfo.PaidToOrReceiptFromId,
                    OfficeIdFK = _PaymentInfo.OfficeId,
                    SalesDeskIdFK = _PaymentInfo.SaleDeskId,
                    CreatedBy = _PaymentInfo.UserId,
                    CreatedDate = ldtmTransactionEntryDate
                };

                // Debit and credit are both SettledAmount, so the offset pair balances under one
                // transaction number.
                _EntityList.Insert(_second);
            }
        }

        #endregion Supplier TopUp

        #region Expenses

        /// <summary>
        /// Debits the expense account named in _ExpenseEntry.AccountIdFK and credits a payment
        /// account, both by _ExpenseEntry.Debit. PaymentMode and CreatedBy must have values,
        /// because reading .Value on a null nullable throws InvalidOperationException. Example: an
        /// 80 expense paid by cheque with no _FromAccount gives an 80 debit on the expense account
        /// and an 80 credit on the bank account.
        /// </summary>
        public static void CreateExpenseLedgerEntries(VMLedgerGeneral _ExpenseEntry, DbEntityList _EntityList, VMAccounts _FromAccount = null)
        {
            long lngTransactionNumber = CAccountingManager.NextTransactionNumber;
            DateTime currentDateTime = CDT.GetCurrentDateTime();

            // The entry date is backdated only when the runtime setting allows it and the entry
            // carries a CreatedDate. Otherwise the current time from CDT is kept. Both rows use
            // whichever date is chosen.
            if (CRuntimeSettings.AllowBackDatedAccountingEntries)
            {
                if (_ExpenseEntry.CreatedDate != null)
                {
                    currentDateTime = _ExpenseEntry.CreatedDate.Value;
                }
            }


            // Cash is the default. Voucher and any mode not listed below stay on cash unless
            // _FromAccount overrides it.
            VMAccounts topLevelAccounts = POSConstants.ACCOUNT_Cash;

            if (_ExpenseEntry.PaymentMode.Value == (int)enPaymentMode.DEBITCARD)
            {
                topLevelAccounts = POSConstants.ACCOUNT_Debit_Cards;
            }
            else if (_ExpenseEntry.PaymentMode.Value == (int)enPaymentMode.CREDITCARD)
            {
                topLevelAccounts = POSConstants.ACCOUNT_Credit_Cards;
            }
            else if (_ExpenseEntry.PaymentMode.Value == (int)enPaymentMode.CHEQUE)
            {
                topLevelAccounts = POSConstants.ACCOUNT_Bank_Account;
            }
            else if (_ExpenseEntry.PaymentMode.Value == (int)enPaymentMode.MOBILEMONEY)
            {
                topLevelAccounts = POSConstants.ACCOUNT_Mobile_Money;
            }

            // An explicit _FromAccount replaces the mode-based account, but only if it is non-null
            // and its AccountIdPK is not null or whitespace. A blank id leaves the mode choice in
            // place.
            if (_FromAccount != null)
            {
                if (!string.IsNullOrWhiteSpace(_FromAccount.AccountIdPK))
                {
                    topLevelAccounts = _FromAccount;
                }
            }

            // The expense-side debit takes the account, description and comments straight from the
            // incoming entry and tags the row with source type 5, which is shared by the reversal
            // rows.
            LedgerGeneral lgObjectT1 = new LedgerGeneral
            {
                LedgerIdPK = Guid.NewGuid().ToString(),
                AccountIdFK = _ExpenseEntry.AccountIdFK,
                StartEndOfDayId = _ExpenseEntry.StartEndOfDayId,
                EntrySequenceNumber = CAccountingManager.NextEntrySequenceNumber,
                TransactionNumber = lngTransactionNumber,
                EntryDescription = _ExpenseEntry.EntryDescription,
                PaymentMode = _ExpenseEntry.PaymentMode,
                Debit = _ExpenseEntry.Debit,
                Credit = 0,
                LedgerGeneralSourceTypeIdFK = 5,
                Comments = _ExpenseEntry.Comments,
                OfficeIdFK = _ExpenseEntry.OfficeIdFK,
                SalesDeskIdFK = _ExpenseEntry.SalesDeskIdFK,
                CreatedBy = _ExpenseEntry.CreatedBy.Value,
                CreatedDate = currentDateTime
            };

            // Insert First Entry

            _EntityList.Insert(lgObjectT1);

            // Create Entry 2 - Branch Level / Expense Payment

            LedgerGeneral lgObjectT2 = new LedgerGeneral
            {
                LedgerIdPK = Guid.NewGuid().ToString(),
                AccountIdFK = topLevelAccounts.AccountIdPK,
                StartEndOfDayId = _ExpenseEntry.StartEndOfDayId,
                EntrySequenceNumber = CAccountingManager.NextEntrySequenceNumber,
                TransactionNumber = lngTransactionNumber,
                EntryDescription = _ExpenseEntry.EntryDescription,
                PaymentMode = _ExpenseEntry.PaymentMode,
                Debit = 0,
                Credit = _ExpenseEntry.Debit,
                LedgerGeneralSourceTypeIdFK = 5,
                Comments = _ExpenseEntry.Comments,
                OfficeIdFK = _ExpenseEntry.OfficeIdFK,
                SalesDeskIdFK = _ExpenseEntry.SalesDeskIdFK,
                CreatedBy = _ExpenseEntry.CreatedBy.Value,
                CreatedDate = currentDateTime
            };

            // The payment-side credit mirrors the expense debit amount exactly, so the pair
            // balances under one transaction number.
            _EntityList.Insert(lgObjectT2);
        }

        /// <summary>
        /// Reverses an expense: it credits the expense account and debits the payment account by
        /// _ExpenseReversalEntry.Debit, the opposite sides from CreateExpenseLedgerEntries. Both
        /// rows store _WrongExpenseEntry.LedgerIdPK as their source id, which links them to the
        /// entry being reversed. The date is always the current time, with no backdating. The
        /// payment account comes from the mode alone, with no _FromAccount override.
        /// </summary>
        public static void CreateExpenseReverseLedgerEntries(VMLedgerGeneral _ExpenseReversalEntry, VMLedgerGeneral _WrongExpenseEntry, DbEntityList _EntityList)
        {
            using (CDbContext sdObjAccountDA = new CDbContext())
            {
                // One transaction number is shared by both reversal rows, and one current
                // timestamp is used for both.
                long lngTransactionNumber = CAccountingManager.NextTransactionNumber;
                DateTime currentDateTime = CDT.GetCurrentDateTime();
                // The account choice follows the same mode mapping as the expense method, so cash
                // covers voucher and unlisted modes. A reversal entered with the same mode as the
                // original expense lands on the same account.
                VMAccounts topLevelAccounts = POSConstants.ACCOUNT_Cash;

                // If PaymentMode is null, this .Value read throws InvalidOperationException before
                // any row is queued.
                if (_ExpenseReversalEntry.PaymentMode.Value == (int)enPaymentMode.DEBITCARD)
                {
                    topLevelAccounts = POSConstants.ACCOUNT_Debit_Cards;
                }
                else if (_ExpenseReversalEntry.PaymentMode.Value == (int)enPaymentMode.CREDITCARD)
                {
                    topLevelAccounts = POSConstants.ACCOUNT_Credit_Cards;
                }
                else if (_ExpenseReversalEntry.PaymentMode.Value == (int)enPaymentMode.CHEQUE)
                {
                    topLevelAccounts = POSConstants.ACCOUNT_Bank_Account;
                }
                else if (_ExpenseReversalEntry.PaymentMode.Value == (int)enPaymentMode.MOBILEMONEY)
                {
                    topLevelAccounts = POSConstants.ACCOUNT_Mobile_Money;
                }

                // Create Entry 1 - ExpenseReversal / Expense

                LedgerGeneral _first = new LedgerGeneral
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = _ExpenseReversalEntry.AccountIdFK,
                    StartEndOfDayId = _ExpenseReversalEntry.StartEndOfDayId,
                    EntrySequenceNumber = CAccountingManager.NextEntrySequenceNumber,
                    TransactionNumber = lngTransactionNumber,
                    EntryDescription = _ExpenseReversalEntry.EntryDescription,
                    PaymentMode = _ExpenseReversalEntry.PaymentMode,
                    Debit = 0,
                    Credit = _ExpenseReversalEntry.Debit,
                    LedgerGeneralSourceTypeIdFK = 5,
                    LedgerGeneralSourceSourceIdFK = _WrongExpenseEntry.LedgerIdPK,
                    OfficeIdFK = _ExpenseReversalEntry.OfficeIdFK,
                    SalesDeskIdFK = _ExpenseReversalEntry.SalesDeskIdFK,
                    CreatedBy = _ExpenseReversalEntry.CreatedBy.Value,
                    CreatedDate = currentDateTime
                };

                // Insert First Entry
                _EntityList.Insert(_first);

                // Create Entry 2 - Branch Level / Expense Reversal Payment

                LedgerGeneral _second = new LedgerGeneral
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = topLevelAccounts.AccountIdPK,
                    StartEndOfDayId = _ExpenseReversalEntry.StartEndOfDayId,
                    EntrySequenceNumber = CAccountingManager.NextEntrySequenceNumber,
                    TransactionNumber = lngTransactionNumber,
                    EntryDescription = _ExpenseReversalEntry.EntryDescription,
                    PaymentMode = _ExpenseReversalEntry.PaymentMode,
                    Debit = _ExpenseReversalEntry.Debit,
                    Credit = 0,
                    LedgerGeneralSourceTypeIdFK = 5,
                    LedgerGeneralSourceSourceIdFK = _WrongExpenseEntry.LedgerIdPK,
                    OfficeIdFK = _ExpenseReversalEntry.OfficeIdFK,
                    SalesDeskIdFK = _ExpenseReversalEntry.SalesDeskIdFK,
                    CreatedBy = _ExpenseReversalEntry.CreatedBy.Value,
                    CreatedDate = currentDateTime
                };

                // The second row debits the payment account by the same amount the first row
                // credits to the expense account, completing a balanced reversal pair.
                _EntityList.Insert(_second);
            }
        }

        #endregion Expenses

        #region Owner Investment / Withdrawal
        /// <summary>
        /// Debits cash and credits the Owners Capital account by SettledAmount, with source type 6
        /// on both rows. The cash account is used whatever the PaymentMode; the mode is only
        /// recorded on the rows. Example: a 1000 investment by cheque still produces a 1000 cash
        /// debit and a 1000 Owners Capital credit.
        /// </summary>
        public static void CreateOwnerInvestmentEntries(VMPaymentInfo _PaymentInfo, DbEntityList _EntityList)
        {
            using (CDbContext sdObjAccountDA = new CDbContext())
            {
                // Both rows share this transaction number and this timestamp. No backdating
                // applies here.
                long lngTransactionNumber = CAccountingManager.NextTransactionNumber;
                DateTime currentDateTime = CDT.GetCurrentDateTime();

                // The cash-side debit row has no source id set, only source type 6.
                LedgerGeneral _first = new LedgerGeneral
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = POSConstants.ACCOUNT_Cash.AccountIdPK,
                    StartEndOfDayId = _PaymentInfo.StartEndOfDayId,
                    EntrySequenceNumber = CAccountingManager.NextEntrySequenceNumber,
                    TransactionNumber = lngTransactionNumber,
                    EntryDescription = CLocale.GetTextByName("OWNER_INVESTMENT", "Owner Investment"),
                    PaymentMode = _PaymentInfo.PaymentMode,
                    Debit = _PaymentInfo.SettledAmount,
                    Credit = 0,
                    LedgerGeneralSourceTypeIdFK = 6,
                    OfficeIdFK = _PaymentInfo.OfficeId,
                    SalesDeskIdFK = _PaymentInfo.SaleDeskId,
                    CreatedBy = _PaymentInfo.UserId,
                    CreatedDate = currentDateTime
                };

                // Insert First Entry
                _EntityList.Insert(_first);

                // Create Entry 2 and Insert

                LedgerGeneral lgObjectT2 = new LedgerGeneral
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = POSConstants.ACCOUNT_Owners_Capital.AccountIdPK,
                    StartEndOfDayId = _PaymentInfo.StartEndOfDayId,
                    EntrySequenceNumber = CAccountingManager.NextEntrySequenceNumber,
                    TransactionNumber = lngTransactionNumber,
                    EntryDescription = CLocale.GetTextByName("OWNER_INVESTMENT", "Owner Investment"),
                    PaymentMode = _PaymentInfo.PaymentMode,
                    Debit = 0,
                    Credit = _PaymentInfo.SettledAmount,
                    LedgerGeneralSourceTypeIdFK = 6,
                    OfficeIdFK = _PaymentInfo.OfficeId,
                    SalesDeskIdFK = _PaymentInfo.SaleDeskId,
                    CreatedBy = _PaymentInfo.UserId,
                    CreatedDate = currentDateTime
                };

                // The capital credit equals the cash debit, so the investment pair balances.
                _EntityList.Insert(lgObjectT2);
            }
        }

        /// <summary>
        /// Debits the Owners Withdrawals account and credits cash by SettledAmount, with source
        /// type 7 on both rows. As with investments, the account is cash regardless of PaymentMode,
        /// which is only stored on the rows.
        /// </summary>
        public static void CreateOwnerWithdrawalEntries(VMPaymentInfo _PaymentInfo, DbEntityList _EntityList)
        {
            using (CDbContext sdObjAccountDA = new CDbContext())
            {
                // One transaction number and one timestamp cover both withdrawal rows.
                long lngTransactionNumber = CAccountingManager.NextTransactionNumber;
                DateTime currentDateTime = CDT.GetCurrentDateTime();

                // The withdrawal account is debited first, so its entry sequence number is read
                // before the cash row's.
                LedgerGeneral _first = new LedgerGeneral
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = POSConstants.ACCOUNT_Owners_Withdrawals.AccountIdPK,
                    StartEndOfDayId = _PaymentInfo.StartEndOfDayId,
                    EntrySequenceNumber = CAccountingManager.NextEntrySequenceNumber,
                    TransactionNumber = lngTransactionNumber,
                    EntryDescription = CLocale.GetTextByName("OWNER_WITHDRAWAL", "Owner Withdrawal"),
                    PaymentMode = _PaymentInfo.PaymentMode,
                    Debit = _PaymentInfo.SettledAmount,
                    Credit = 0,
                    LedgerGeneralSourceTypeIdFK = 7,
                    OfficeIdFK = _PaymentInfo.OfficeId,
                    SalesDeskIdFK = _PaymentInfo.SaleDeskId,
                    CreatedBy = _PaymentInfo.UserId,
                    CreatedDate = currentDateTime
                };

                // Insert First Entry
                _EntityList.Insert(_first);

                // Create Second Entry and Insert

                LedgerGeneral _second = new LedgerGeneral
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = POSConstants.ACCOUNT_Cash.AccountIdPK,
                    StartEndOfDayId = _PaymentInfo.StartEndOfDayId,
                    EntrySequenceNumber = CAccountingManager.NextEntrySequenceNumber,
                    TransactionNumber = lngTransactionNumber,
                    EntryDescription = CLocale.GetTextByName("OWNER_WITHDRAWAL", "Owner Withdrawal"),
                    PaymentMode = _PaymentInfo.PaymentMode,
                    Debit = 0,
                    Credit = _PaymentInfo.SettledAmount,
                    LedgerGeneralSourceTypeIdFK = 7,
                    OfficeIdFK = _PaymentInfo.OfficeId,
                    SalesDeskIdFK = _PaymentInfo.SaleDeskId,
                    CreatedBy = _PaymentInfo.UserId,
                    CreatedDate = currentDateTime
                };

                // The cash credit equals the withdrawal debit, so the pair balances under the
                // shared transaction number.
                _EntityList.Insert(_second);
            }
        }
        #endregion Owner Investment / Withdrawal
        #endregion Public Methods
    }
}
