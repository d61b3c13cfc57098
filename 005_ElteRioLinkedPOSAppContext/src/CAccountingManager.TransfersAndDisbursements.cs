/*
 * Builds balanced general-ledger rows for goods sent from head office to a branch, cash sent to
 * head office, branch deposits approved by head office, transfers between accounts, payroll
 * disbursements and guest receipts on property reservations. Each static method reads
 * NextTransactionNumber once and stamps it on every row it builds, so a call's rows form one
 * posting. It reads NextEntrySequenceNumber once per row, in the order the rows are built. Rows go
 * to the caller's DbEntityList through Insert, and no other persistence call appears, so
 * committing is left to whoever owns that list. Each kind of posting tags its rows with its own
 * LedgerGeneralSourceTypeIdFK value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElteRio.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Common;



namespace ElteRio.LinkedPOS.AppContext
{
    public sealed partial class CAccountingManager
    {
        /// <summary>
        /// Records goods sent from head office to a branch as a balanced pair: one row debits
        /// OrderTotal and the other credits it. Both accounts are derived from the destination
        /// office id, while OfficeIdFK on both rows is the sending office. The two account ids
        /// differ only in their last digit, 1 for the debit and 2 for the credit. Both rows carry
        /// the stock transfer's key as their source id.
        /// </summary>
        public static void CreateTransferToBranchEntries(ItemStockTransfers doItemStockTransfer, VMCurrentUser _CurrentUser, DbEntityList DbEntities)
        {
            // One timestamp is taken up front so both rows get the same CreatedDate.
            DateTime _EntryTime = CUtility.GetCurrentDateTime();


            // The account id below has a GUID-like 8-4-4-4-12 layout. The fixed parts become
            // 10000000-1000-2000-2000-, and the last part is the office id right-padded with zeros
            // to 11 characters plus one digit. For office 25 and digit 1 that gives
            // 10000000-1000-2000-2000-250000000001. PadRight never truncates, so an office id
            // longer than 11 digits makes the last part longer.
            long transactionNumber = NextTransactionNumber;

            //Transfer To Account ,DR
            string paidToAccountId = string.Format("{0}-{1}-{2}-{3}-{4}",
                1.ToString().PadRight(8, '0'),
                1.ToString().PadRight(4, '0'),
                2.ToString().PadRight(4, '0'),
                2.ToString().PadRight(4, '0'),
                string.Format("{0}{1}", doItemStockTransfer.TransferToOfficeIdFK.ToString().PadRight(11, '0'),
                1));

            //Debit
            LedgerGeneral cashLedger = new LedgerGeneral
            {
                LedgerIdPK = System.Guid.NewGuid().ToString(),
                AccountIdFK = paidToAccountId,
                EntrySequenceNumber = NextEntrySequenceNumber,
                TransactionNumber = transactionNumber,
                EntryDescription = "Goods Sent to Branch By Head Office",
                PaymentMode = 1,
                Debit = doItemStockTransfer.OrderTotal,
                Credit = 0.0M,
                LedgerGeneralSourceTypeIdFK = 14,
                LedgerGeneralSourceSourceIdFK = doItemStockTransfer.ItemStockTransferIdPK,
                OfficeIdFK = doItemStockTransfer.TransferFromOfficeIdFK,
                SalesDeskIdFK = -1,
                CreatedBy = _CurrentUser.UserId,
                CreatedDate = _EntryTime
            };

            // Each row goes to the entity list as soon as it is built, and the credit row's
            // sequence number is read after this one.
            DbEntities.Insert(cashLedger);

            //Credit To Account
            string paidFromAccountId = string.Format("{0}-{1}-{2}-{3}-{4}",
                1.ToString().PadRight(8, '0'),
                1.ToString().PadRight(4, '0'),
                2.ToString().PadRight(4, '0'),
                2.ToString().PadRight(4, '0'),
                string.Format("{0}{1}", doItemStockTransfer.TransferToOfficeIdFK.ToString().PadRight(11, '0'),
                2));

            // The credit side uses the same destination-office pattern with final digit 2, e.g.
            // 10000000-1000-2000-2000-250000000002 for office 25, and the same OrderTotal, so the
            // pair nets to zero.
            LedgerGeneral bankLedger = new LedgerGeneral
            {
                LedgerIdPK = System.Guid.NewGuid().ToString(),
                AccountIdFK = paidFromAccountId,
                EntrySequenceNumber = NextEntrySequenceNumber,
                TransactionNumber = transactionNumber,
                EntryDescription = "Goods Sent to Branch By Head Office",
                PaymentMode = 1,
                Credit = doItemStockTransfer.OrderTotal,
                Debit = 0.0M,
                LedgerGeneralSourceTypeIdFK = 14,
                LedgerGeneralSourceSourceIdFK = doItemStockTransfer.ItemStockTransferIdPK,
                OfficeIdFK = doItemStockTransfer.TransferFromOfficeIdFK,
                SalesDeskIdFK = -1,
                CreatedBy = _CurrentUser.UserId,
                CreatedDate = _EntryTime
            };

            // Nothing is returned; the two rows reach the rest of the program only through
            // DbEntities.
            DbEntities.Insert(bankLedger);

        }

        /// <summary>
        /// Moves SettledAmount from the cash account to the head-office account: the cash row is
        /// credited and the head-office row debited by the same amount. Both rows carry the
        /// payment's StartEndOfDayId and the current user's office and id. No source record id is
        /// set on either row.
        /// </summary>
        public static void CreateSendCashToHeadOfficeEntries(VMPaymentInfo _PaymentInfo, VMCurrentUser _CurrentUser, DbEntityList _DbEntities)
        {
            // Both rows share this timestamp and the transaction number read next.
            DateTime _EntryTime = CDT.GetCurrentDateTime();


            long transactionNumber = NextTransactionNumber;

            //Paid From Account ,CR
            LedgerGeneral cashLedger = new LedgerGeneral
            {
                LedgerIdPK = System.Guid.NewGuid().ToString(),
                AccountIdFK = POSConstants.ACCOUNT_Cash.AccountIdPK,
                StartEndOfDayId = _PaymentInfo.StartEndOfDayId,
                EntrySequenceNumber = NextEntrySequenceNumber,
                TransactionNumber = transactionNumber,
                EntryDescription = CLocale.GetTextByName("CASHDEPOSITINBANK", "Cash Deposit In Bank"),
                PaymentMode = 1,
                Credit = _PaymentInfo.SettledAmount,
                Debit = 0.0M,
                LedgerGeneralSourceTypeIdFK = 19,
                OfficeIdFK = _CurrentUser.CurrentOffice,
                SalesDeskIdFK = -1,
                CreatedBy = _CurrentUser.UserId,
                CreatedDate = _EntryTime
            };
            // Both rows start with the bank-deposit wording and switch to the head-office wording
            // only when the payment mode is 1. The PaymentMode stored on the rows stays 1 whatever
            // mode was passed in.
            if (_PaymentInfo.PaymentMode == 1)
            {
                cashLedger.EntryDescription = CLocale.GetTextByName("CASH_SENT_TO_HEAD_OFFICE", "Cash Sent to Head Office");
            }
           
            _DbEntities.Insert(cashLedger);

            //Paid To Account ,DEBIT
            LedgerGeneral bankLedger = new LedgerGeneral
            {
                LedgerIdPK = System.Guid.NewGuid().ToString(),
                AccountIdFK = POSConstants.ACCOUNT_Head_Office.AccountIdPK,
                StartEndOfDayId = _PaymentInfo.StartEndOfDayId,
                EntrySequenceNumber = NextEntrySequenceNumber,
                TransactionNumber = transactionNumber,
                EntryDescription = CLocale.GetTextByName("CASHDEPOSITINBANK", "Cash Deposit In Bank"),
                PaymentMode = 1,
                Debit = _PaymentInfo.SettledAmount,
                Credit = 0.0M,
                LedgerGeneralSourceTypeIdFK = 19,
                OfficeIdFK = _CurrentUser.CurrentOffice,
                SalesDeskIdFK = -1,
                CreatedBy = _CurrentUser.UserId,
                CreatedDate = _EntryTime
            };
            // Same description rule as the credit row, so both halves of the posting read alike.
            if (_PaymentInfo.PaymentMode == 1)
            {
                bankLedger.EntryDescription = CLocale.GetTextByName("CASH_SENT_TO_HEAD_OFFICE", "Cash Sent to Head Office");
            } 
            _DbEntities.Insert(bankLedger);
        }

        /// <summary>
        /// Posts a branch deposit once head office approves it. Mode 10 debits the bank account
        /// named on the record with source type 15, and mode 1 debits the shared cash account with
        /// source type 16. In both cases the branch's derived account is credited with the same
        /// TransactionAmount. Any other payment mode inserts nothing. Office, creator and date come
        /// from the approval fields; a null ApprovedDateTime falls back to DateTime.Now rather than
        /// the CDT clock used by the other methods.
        /// </summary>
        public static void CreateBranchToHeadOfficeDepositEntries(HeadOfficeTransactions hoTran,DbEntityList DbEntities)
        {

            // Read before the mode check, so this happens even when no rows follow.
            long transactionNumber = NextTransactionNumber;
            // Both branches assign this with the same formula: suffix 3 on the approving office's
            // padded id. For office 7 that gives 10000000-1000-2000-2000-700000000003.
            string accountId;
            // The debit row reuses HeadOfficeTransactionIdPK as its own LedgerIdPK, so its key
            // equals its source record's key; the credit row gets a fresh GUID. AccountTypeIdFK is
            // 0 on the debit row and 1 on the credit row.
            if (hoTran.PaymentModeIdFK == 10)
            {
                //Debit Head Office Bank 
                DbEntities.Insert(
                    new LedgerGeneral
                    {
                        LedgerIdPK = hoTran.HeadOfficeTransactionIdPK, /* no need to worry identity column is not set*/
                        AccountIdFK = hoTran.BankAccountIdFK,
                        AccountTypeIdFK = 0,
                        EntryDescription = "Cash Deposited into Head Office Bank Account By Branch",
                        TransactionNumber = transactionNumber,
                        EntrySequenceNumber = NextEntrySequenceNumber,
                        LedgerGeneralSourceTypeIdFK = 15,
                        LedgerGeneralSourceSourceIdFK = hoTran.HeadOfficeTransactionIdPK,
                        Debit = hoTran.TransactionAmount,
                        Credit = 0.0M,
                        OfficeIdFK = hoTran.ApprovedByOfficeIdFK,
                        SalesDeskIdFK = -1,
                        CreatedBy = hoTran.ApprovedBy,
                        CreatedDate = hoTran.ApprovedDateTime ?? DateTime.Now
                    });

                //Credit-Branch Office Cash  
                accountId = string.Format("{0}-{1}-{2}-{3}-{4}",
                    1.ToString().PadRight(8, '0'),
                    1.ToString().PadRight(4, '0'),
                    2.ToString().PadRight(4, '0'),
                    2.ToString().PadRight(4, '0'),
                    string.Format("{0}{1}", 
                            hoTran.ApprovedByOfficeIdFK.ToString().PadRight(11, '0'),
                            3));

                // The credit row carries the debit's amount, keeping the pair balanced, and its
                // sequence number is read after the debit's.
                DbEntities.Insert(
                    new LedgerGeneral
                    {
                        LedgerIdPK = System.Guid.NewGuid().ToString(),
                        AccountIdFK = accountId,
                        AccountTypeIdFK = 1,
                        EntryDescription = "Cash Deposited into Head Office Bank Account By Branch",
                        TransactionNumber = transactionNumber,
                        EntrySequenceNumber = NextEntrySequenceNumber,
                        LedgerGeneralSourceTypeIdFK = 15,
                        LedgerGeneralSourceSourceIdFK =  hoTran.HeadOfficeTransactionIdPK,
                        Debit = 0.0M,
                        Credit = hoTran.TransactionAmount,
                        OfficeIdFK = hoTran.ApprovedByOfficeIdFK,
                        SalesDeskIdFK = -1,
                        CreatedBy = hoTran.ApprovedBy,
                        CreatedDate = hoTran.ApprovedDateTime ?? DateTime.Now
                    });
            }
            else if (hoTran.PaymentModeIdFK == 1)
            {
                //Debit Head Office Cash Account 
                DbEntities.Insert(
                    new LedgerGeneral
                    {
                        LedgerIdPK = hoTran.HeadOfficeTransactionIdPK, /* no need to worry identity column is not set*/
                        AccountIdFK = POSConstants.ACCOUNT_Cash.AccountIdPK,
                        AccountTypeIdFK = 0,
                        EntryDescription = "Cash Sent By Branch",
                        TransactionNumber = transactionNumber,
                        EntrySequenceNumber = NextEntrySequenceNumber,
                        LedgerGeneralSourceTypeIdFK = 16,
                        LedgerGeneralSourceSourceIdFK = hoTran.HeadOfficeTransactionIdPK,
                        Debit = hoTran.TransactionAmount,
                        Credit = 0.0M,
                        OfficeIdFK = hoTran.ApprovedByOfficeIdFK,
                        SalesDeskIdFK = -1,
                        CreatedBy = hoTran.ApprovedBy,
                        CreatedDate = hoTran.ApprovedDateTime ?? DateTime.Now
                    });

                //Credit-Branch Office Cash  
                accountId = string.Format("{0}-{1}-{2}-{3}-{4}",
                    1.ToString().PadRight(8, '0'),
                    1.ToString().PadRight(4, '0'),
                    2.ToString().PadRight(4, '0'),
                    2.ToString().PadRight(4, '0'),
                    string.Format("{0}{1}",
                            hoTran.ApprovedByOfficeIdFK.ToString().PadRight(11, '0'),
                            3));

                // Same credit as in the mode-10 branch, differing only in description and source
                // type 16.
                DbEntities.Insert(
                    new LedgerGeneral
                    {
                        LedgerIdPK = System.Guid.NewGuid().ToString(),
                        AccountIdFK = accountId,
                        AccountTypeIdFK = 1,
                        EntryDescription = "Cash Sent By Branch",
                        TransactionNumber = transactionNumber,
                        EntrySequenceNumber = NextEntrySequenceNumber,
                        LedgerGeneralSourceTypeIdFK = 16,
                        LedgerGeneralSourceSourceIdFK =  hoTran.HeadOfficeTransactionIdPK,
                        Debit = 0.0M,
                        Credit = hoTran.TransactionAmount,
                        OfficeIdFK = hoTran.ApprovedByOfficeIdFK,
                        SalesDeskIdFK = -1,
                        CreatedBy = hoTran.ApprovedBy,
                        CreatedDate = hoTran.ApprovedDateTime ?? DateTime.Now
                    });
            }
        }

        /// <summary>
        /// Posts a transfer between two accounts named on the payment. The PaidToOrReceiptFromId
        /// account is credited and the CardOrBankOrVoucherAccountId account is debited, both with
        /// SettledAmount. Only payment modes 1 and 13 produce rows; for any other mode the method
        /// returns without inserting anything. Office, desk and user come from the payment info
        /// rather than a current-user object, and the rows keep the payment's own mode.
        /// </summary>
        public static void CreateTransferBetweenAccountsEntries(VMPaymentInfo _PaymentInfo,DbEntityList DbEntities)
        {
            // The transaction number is read before the mode test, so it is read even when nothing
            // is posted.
            long transactionNumber = NextTransactionNumber;
            DateTime _EntryTime = CDT.GetCurrentDateTime();
            if (_PaymentInfo.PaymentMode == 1 || _PaymentInfo.PaymentMode == 13)
            {
                // Both rows use the localized template filled with the source name and the target
                // name, e.g. names Cash and Bank give "Transfer from Cash to Bank.".
                LedgerGeneral cashLedger = new LedgerGeneral
                {
                    LedgerIdPK = System.Guid.NewGuid().ToString(),
                    AccountIdFK = _PaymentInfo.PaidToOrReceiptFromId,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = transactionNumber,
                    EntryDescription = string.Format(CLocale.GetTextByName("INFO_TRANSFER_FROM_ACCT_TO_ACCT", "Transfer from {0} to {1}."), _PaymentInfo.PaidToOrReceiptFromName, _PaymentInfo.CardOrBankOrVoucherName),
                    PaymentMode = _PaymentInfo.PaymentMode,
                    Debit = decimal.Zero,
                    Credit = _PaymentInfo.SettledAmount, // Account make transfer, cash onhand less 
                    LedgerGeneralSourceTypeIdFK = 24,
                    OfficeIdFK = _PaymentInfo.OfficeId,
                    SalesDeskIdFK = _PaymentInfo.SaleDeskId,
                    CreatedBy = _PaymentInfo.UserId,
                    CreatedDate = _EntryTime
                };
                DbEntities.Insert(cashLedger);




                // The debit row has the same amount and description as the credit row. Its source
                // id is set to null explicitly, while the credit row leaves that field at its
                // default.
                LedgerGeneral bankLedger = new LedgerGeneral
                {
                    LedgerIdPK = System.Guid.NewGuid().ToString(),
                    AccountIdFK = _PaymentInfo.CardOrBankOrVoucherAccountId, // Bank account
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = transactionNumber,
                    EntryDescription = string.Format(CLocale.GetTextByName("INFO_TRANSFER_FROM_ACCT_TO_ACCT", "Transfer from {0} to {1}."), _PaymentInfo.PaidToOrReceiptFromName, _PaymentInfo.CardOrBankOrVoucherName),
                    PaymentMode = _PaymentInfo.PaymentMode,
                    Debit = _PaymentInfo.SettledAmount, //This is debit of the account
                    Credit = decimal.Zero,
                    LedgerGeneralSourceTypeIdFK = 24,
                    LedgerGeneralSourceSourceIdFK = null, // Not available when it is posted directly through these screens
                    OfficeIdFK = _PaymentInfo.OfficeId,
                    SalesDeskIdFK = _PaymentInfo.SaleDeskId,
                    CreatedBy = _PaymentInfo.UserId,
                    CreatedDate = _EntryTime
                };

                DbEntities.Insert(bankLedger);
            }
        }

        /// <summary>
        /// Posts a payroll disbursement. A first pass over DisbursementDetails builds gross and net
        /// totals. The method then debits Salaries with gross and credits one payable account per
        /// deduction. It credits Salaries Payable and Cash with net, then debits Salaries Payable
        /// with net again, so that account nets to zero within this posting. A null
        /// DisbursementDetails throws in the first foreach.
        /// </summary>
        public static void CreateUserPaymentDisbursementLedgerEntries(VMUserPaymentDisbursements _PaymentDisbursement,VMCurrentUser _CurrentUser, DbEntityList _EntityList)
        {
            long transactionNumber = NextTransactionNumber;
            DateTime _EntryTime = CDT.GetCurrentDateTime();

            // The paying account is fixed to cash; only the final cash credit row uses it.
            VMAccounts _CreditAccount = POSConstants.ACCOUNT_Cash;
            decimal totalLiability = 0.0M;
            // Example: salary 1000 (def 1), bonus 200 (def 5), tax 150 (def 100) and state tax 50
            // (def 101) give totalDebit 1200 and totalLiability 1000. The rows are Salaries Dr
            // 1200, federal tax Cr 150, state tax Cr 50, Salaries Payable Cr 1000, Cash Cr 1000
            // and Salaries Payable Dr 1000. Debits and credits both total 2200.
            decimal totalDebit = 0.0M;

            foreach (VMUserPaymentDisbursementDetails dtl in _PaymentDisbursement.DisbursementDetails)
            {
                // Definitions below 100 add to both totals. Those at 100 or above with a positive
                // amount reduce net only. A detail at 100 or above with an amount of zero or less
                // changes neither total, yet the second loop still writes a credit row for it.
                if (dtl.UserPaymentDefinitionIdFK < 100)//i.e. not tax
                {
                   totalLiability += dtl.DisbursedAmount;
                   totalDebit += dtl.DisbursedAmount;
                }
                else if (dtl.UserPaymentDefinitionIdFK >= 100 && dtl.DisbursedAmount > decimal.Zero)
                {
                    //TAX' So, Deduct this amount from Gross Salary
                    totalLiability -= dtl.DisbursedAmount;
                }

            }

            //Debit Salaries Account
            LedgerGeneral salaryDebitLedger = new LedgerGeneral
            {
                LedgerIdPK = System.Guid.NewGuid().ToString(),
                AccountIdFK = POSConstants.ACCOUNT_Salaries.AccountIdPK,
                EntrySequenceNumber = NextEntrySequenceNumber,
                TransactionNumber = transactionNumber,
                EntryDescription = _PaymentDisbursement.DisbursementTitle,
                PaymentMode = 1,
                Debit = totalDebit,
                Credit = decimal.Zero,
                LedgerGeneralSourceTypeIdFK = 26,
                LedgerGeneralSourceSourceIdFK = _PaymentDisbursement.UserPaymentDisbursementIdPK,
                Comments = _PaymentDisbursement.Comments,
                OfficeIdFK = _CurrentUser.CurrentOffice,
                SalesDeskIdFK = _CurrentUser.CurrentSaleDesk,
                CreatedBy = _CurrentUser.UserId,
                CreatedDate = _EntryTime
            };
            // The salary expense row is built before any credit row, so its sequence number is
            // read first in this transaction.
            _EntityList.Insert(salaryDebitLedger);


            //Credit All Tax and Liabilities
            foreach (VMUserPaymentDisbursementDetails dtl in _PaymentDisbursement.DisbursementDetails)
            {
                // Every detail at 100 or above gets its own credit row, in list order, whatever
                // its amount.
                if (dtl.UserPaymentDefinitionIdFK >= 100)//i.e. tax or liability
                {
                    // Federal is the default. Codes 101, 102 and 103 pick state, local-body and
                    // other tax payable; any other code from 100 up, such as 100 or 104, stays on
                    // federal.
                    VMAccounts taxPayableAcct = POSConstants.ACCOUNT_Fed_Tax_Payable;

                    // Update these definitions in Maintance
                    if (dtl.UserPaymentDefinitionIdFK == 101)
                        taxPayableAcct = POSConstants.ACCOUNT_State_Tax_Payable;
                    else if (dtl.UserPaymentDefinitionIdFK == 102)
                        taxPayableAcct = POSConstants.ACCOUNT_Local_Body_Tax_Payable;
                    else if (dtl.UserPaymentDefinitionIdFK == 103)
                        taxPayableAcct = POSConstants.ACCOUNT_Other_Tax_Payable;

                    // The description joins the payment type name and the disbursement title, e.g.
                    // type State Tax with title Staff Payroll gives "State Tax(Staff Payroll)".
                    LedgerGeneral taxCreditLedger = new LedgerGeneral
                    {
                        LedgerIdPK = System.Guid.NewGuid().ToString(),
                        AccountIdFK = taxPayableAcct.AccountIdPK,
                        EntrySequenceNumber = NextEntrySequenceNumber,
                        TransactionNumber = transactionNumber,
                        EntryDescription = dtl.PaymentTypeName + "(" + _PaymentDisbursement.DisbursementTitle + ")",
                        PaymentMode = 1,
                        Debit = 0.0M,
                        Credit = dtl.DisbursedAmount,
                        LedgerGeneralSourceTypeIdFK = 26,
                        LedgerGeneralSourceSourceIdFK = _PaymentDisbursement.UserPaymentDisbursementIdPK,
                        Comments = _PaymentDisbursement.Comments,
                        OfficeIdFK = _CurrentUser.CurrentOffice,
                        SalesDeskIdFK = _CurrentUser.CurrentSaleDesk,
                        CreatedBy = _CurrentUser.UserId,
                        CreatedDate = _EntryTime
                    };
                    _EntityList.Insert(taxCreditLedger);
                }
            }

            //Credit Liability for PaySlip
            LedgerGeneral liabilityCreditLedger = new LedgerGeneral
            {
                LedgerIdPK = System.Guid.NewGuid().ToString(),
                AccountIdFK = POSConstants.ACCOUNT_Salaries_Payable.AccountIdPK,
                EntrySequenceNumber = NextEntrySequenceNumber,
                TransactionNumber = transactionNumber,
                EntryDescription = _PaymentDisbursement.DisbursementTitle,
                PaymentMode = 1,
                Debit = decimal.Zero,
                Credit = totalLiability,
                LedgerGeneralSourceTypeIdFK = 26,
                LedgerGeneralSourceSourceIdFK = _PaymentDisbursement.UserPaymentDisbursementIdPK,
                Comments = _PaymentDisbursement.Comments,
                OfficeIdFK = _CurrentUser.CurrentOffice,
                SalesDeskIdFK = _CurrentUser.CurrentSaleDesk,
                CreatedBy = _CurrentUser.UserId,
                CreatedDate = _EntryTime
            };
            // Net pay is recorded as owed to staff; the two rows that follow settle it from cash.
            _EntityList.Insert(liabilityCreditLedger);

            //Credit the paying account
            LedgerGeneral cashCreditLedger = new LedgerGeneral
            {
                LedgerIdPK = System.Guid.NewGuid().ToString(),
                AccountIdFK = _CreditAccount.AccountIdPK,
                StartEndOfDayId = CRuntimeSettings.StartEndOfDayId,
                EntrySequenceNumber = NextEntrySequenceNumber,
                TransactionNumber = transactionNumber,
                EntryDescription = _PaymentDisbursement.DisbursementTitle,
                PaymentMode = 1,
                Debit = decimal.Zero,
                Credit = totalLiability,
                LedgerGeneralSourceTypeIdFK = 26,
                LedgerGeneralSourceSourceIdFK = _PaymentDisbursement.UserPaymentDisbursementIdPK,
                Comments = _PaymentDisbursement.Comments,
                OfficeIdFK = _CurrentUser.CurrentOffice,
                SalesDeskIdFK = _CurrentUser.CurrentSaleDesk,
                CreatedBy = _CurrentUser.UserId,
                CreatedDate = _EntryTime
            };
            // Only this row carries a StartEndOfDayId, taken from CRuntimeSettings rather than
            // from the disbursement or the user.
            _EntityList.Insert(cashCreditLedger);

            //debit liability do not clear due to other pending transaction
            LedgerGeneral liabilityDebitLedger = new LedgerGeneral
            {
                LedgerIdPK = System.Guid.NewGuid().ToString(),
                AccountIdFK = POSConstants.ACCOUNT_Salaries_Payable.AccountIdPK,
                EntrySequenceNumber = NextEntrySequenceNumber,
                TransactionNumber = transactionNumber,
                EntryDescription = _PaymentDisbursement.DisbursementTitle,
                PaymentMode = 1,
                Debit = totalLiability,
                Credit = decimal.Zero,
                LedgerGeneralSourceTypeIdFK = 26,
                LedgerGeneralSourceSourceIdFK = _PaymentDisbursement.UserPaymentDisbursementIdPK,
                Comments = _PaymentDisbursement.Comments,
                OfficeIdFK = _CurrentUser.CurrentOffice,
                SalesDeskIdFK = _CurrentUser.CurrentSaleDesk,
                CreatedBy = _CurrentUser.UserId,
                CreatedDate = _EntryTime
            };
            // Debiting Salaries Payable with the amount just credited leaves that account
            // unchanged by this posting overall. With no details, the four summary rows are still
            // written with zero amounts.
            _EntityList.Insert(liabilityDebitLedger);

        }

        /// <summary>
        /// Posts a guest payment on a property reservation, but only for
        /// enPaymentReceiptMode.Receipt; any other mode writes nothing. A receiving account chosen
        /// by payment mode is debited and PaidToOrReceiptFromId is credited, both with
        /// SettledAmount. Both rows use the reservation key as their source id. The credit row's id
        /// is written back to _PaymentInfo.LedgerIdFK.
        /// </summary>
        public static void CreatePropertyReservationPaymentLedgerEntries(VMPropertyReservations _PropertyReservation,
            VMPaymentInfo _PaymentInfo, List<LedgerGeneral> _LedgerGeneralList, enPaymentReceiptMode _PaymentOrReceipt, DbEntityList _EntityList)
        {
            // Read ahead of the receipt check, so it is read for non-receipt calls as well.
            long transactionNumber = NextTransactionNumber;
            DateTime _EntryTime = CDT.GetCurrentDateTime();

            if (_PaymentOrReceipt == enPaymentReceiptMode.Receipt)
            {
                LedgerGeneral cashLedger = new LedgerGeneral
                {
                    LedgerIdPK = System.Guid.NewGuid().ToString(),
                    AccountIdFK = POSConstants.ACCOUNT_Cash.AccountIdPK,
                    StartEndOfDayId = _PaymentInfo.StartEndOfDayId,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = transactionNumber,
                    EntryDescription = CLocale.GetTextByName("RECEIVED_FROM_GUEST", "Received From Guest"),
                    PaymentMode = _PaymentInfo.PaymentMode,
                    Debit = _PaymentInfo.SettledAmount,
                    Credit = decimal.Zero,
                    LedgerGeneralSourceTypeIdFK = 27,
                    LedgerGeneralSourceSourceIdFK = _PropertyReservation.PropertyReservationIdPK,
                    OfficeIdFK = _PaymentInfo.OfficeId,
                    SalesDeskIdFK = _PaymentInfo.SaleDeskId,
                    CreatedBy = _PaymentInfo.UserId,
                    CreatedDate = _EntryTime
                };
                // The payment mode picks the debit account: 2 debit cards, 3 credit cards, 4 bank,
                // 9 mobile money and 14 EFT. Any other mode, including 1, keeps the cash account
                // set above.
                if (_PaymentInfo.PaymentMode == 2)
                {
                    cashLedger.AccountIdFK = POSConstants.ACCOUNT_Debit_Cards.AccountIdPK;
                }
                else if (_PaymentInfo.PaymentMode == 3)
                {
                    cashLedger.AccountIdFK = POSConstants.ACCOUNT_Credit_Cards.AccountIdPK;
                }
                else if (_PaymentInfo.PaymentMode == 4)
                {
                    cashLedger.AccountIdFK = POSConstants.ACCOUNT_Bank_Account.AccountIdPK;
                }
                else if (_PaymentInfo.PaymentMode == 9)
                {
                    cashLedger.AccountIdFK = POSConstants.ACCOUNT_Mobile_Money.AccountIdPK;
                }
                else if (_PaymentInfo.PaymentMode == 14)
                {
                    cashLedger.AccountIdFK = POSConstants.ACCOUNT_EFT.AccountIdPK;
                }
           
                // The debit row is inserted but not reported back to the caller; only the credit
                // row below is.
                _EntityList.Insert(cashLedger);

                LedgerGeneral bankLedger = new LedgerGeneral
                {
                    LedgerIdPK = System.Guid.NewGuid().ToString(),
                    AccountIdFK = _PaymentInfo.PaidToOrReceiptFromId,
                    StartEndOfDayId = _PaymentInfo.StartEndOfDayId,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = transactionNumber,
                    EntryDescription = CLocale.GetTextByName("RECEIVED_FROM_GUEST", "Received From Guest"),
                    PaymentMode = _PaymentInfo.PaymentMode,
                    Debit = decimal.Zero,
                    Credit = _PaymentInfo.SettledAmount,
                    LedgerGeneralSourceTypeIdFK = 27,
                    LedgerGeneralSourceSourceIdFK = _PropertyReservation.PropertyReservationIdPK,
                    OfficeIdFK = _PaymentInfo.OfficeId,
                    SalesDeskIdFK = _PaymentInfo.SaleDeskId,
                    CreatedBy = _PaymentInfo.UserId,
                    CreatedDate = _EntryTime
                };

                _EntityList.Insert(bankLedger);

                // The credit row's GUID is stored on the payment object, so the caller can read it
                // after the call.
                _PaymentInfo.LedgerIdFK = bankLedger.LedgerIdPK;

                // The list is optional. When it is null the row is still inserted and its id still
                // written back, but nothing is appended. The debit row is never added to it.
                if (_LedgerGeneralList != null)
                    _LedgerGeneralList.Add(bankLedger);
            }
        }
    }
}
