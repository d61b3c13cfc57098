/*
 * Records general-ledger postings for property and equipment purchases and sales, sales tax
 * payments, and money paid to or received from customers and suppliers. Each method captures one
 * current time and reads NextTransactionNumber once, so every row it builds shares one CreatedDate
 * and TransactionNumber. Each row also reads NextEntrySequenceNumber for itself and gets a new
 * GUID key. The rows go to the caller's DbEntityList through Insert, and in every method the
 * debits and credits written add up to the same amount. The equipment and tax methods take the
 * payment-side account from PaymentToAccountMap. The customer and supplier methods start from Cash
 * and switch on the payment mode instead.
 */
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Linq;
using ElteRio.Common;

namespace ElteRio.LinkedPOS.AppContext
{
    public sealed partial class CAccountingManager
    {
        #region Accounting Processes

        /// <summary>
        /// Process accounting when Creating a Property/Equipment Purchase Entries with entering StartEndOfDayId
        /// </summary>
        public static void CreatePropertyEquipmentPurchaseLedgerEntries(VMPropertiesAndEquipment _PropertyEquipment, int _SaleDeskId, DbEntityList _EntityList)
        {
            // The time is captured once so the debit and credit rows share one CreatedDate. Both
            // rows use PaymentInfo.SettledAmount, so a settled amount of 2,500 debits Property,
            // Plant and Equipment by 2,500 and credits the payment account by 2,500.
            DateTime _Date = CDT.GetCurrentDateTime();

            // Read once and copied into both rows, so the pair can be found together by
            // TransactionNumber. Each row still reads NextEntrySequenceNumber on its own.
            long TrxNo = NextTransactionNumber;

            #region Entries for DEBIT (Debit, Credit)
            // Debit row: the asset account is increased by the settled amount. StartEndOfDayId and
            // PaymentMode come from PaymentInfo, while the sales desk comes from the _SaleDeskId
            // parameter.
            LedgerGeneral LedgerGeneral1 = new LedgerGeneral()
            {
                LedgerIdPK = Guid.NewGuid().ToString(),
                AccountIdFK = POSConstants.ACCOUNT_Properties_Plant_and_Equipment.AccountIdPK,
                StartEndOfDayId = _PropertyEquipment.PaymentInfo.StartEndOfDayId,
                EntrySequenceNumber = NextEntrySequenceNumber,
                TransactionNumber = TrxNo,
                EntryDescription = CLocale.GetTextByName("PURCHASED_PPE", "Purchased Properties, Plant and Equipment"),
                PaymentMode = _PropertyEquipment.PaymentInfo.PaymentMode,
                Debit = _PropertyEquipment.PaymentInfo.SettledAmount,
                Credit = 0,
                LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.PropertyEquipmentPurchase, // 9
                OfficeIdFK = _PropertyEquipment.OfficeIdFK,
                SalesDeskIdFK = _SaleDeskId,
                CreatedBy = (int)_PropertyEquipment.PurchaseBy,
                CreatedDate = _Date,
            };
            _EntityList.Insert(LedgerGeneral1);
            #endregion

            #region Entries for CREDIT
            // Credit row: the account the money left is chosen only by the payment mode, cast to
            // enPaymentMode and looked up in PaymentToAccountMap. The amount is the same
            // SettledAmount, so the pair balances.
            LedgerGeneral LedgerGeneral2 = new LedgerGeneral()
            {
                LedgerIdPK = Guid.NewGuid().ToString(),
                AccountIdFK = PaymentToAccountMap[(enPaymentMode)_PropertyEquipment.PaymentInfo.PaymentMode].AccountIdPK,
                StartEndOfDayId = _PropertyEquipment.PaymentInfo.StartEndOfDayId,
                EntrySequenceNumber = NextEntrySequenceNumber,
                TransactionNumber = TrxNo,
                EntryDescription = CLocale.GetTextByName("PURCHASED_PPE", "Purchased Properties, Plant and Equipment"),
                PaymentMode = _PropertyEquipment.PaymentInfo.PaymentMode,
                Debit = 0,
                Credit = _PropertyEquipment.PaymentInfo.SettledAmount,
                LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.PropertyEquipmentPurchase, // 9
                OfficeIdFK = _PropertyEquipment.OfficeIdFK,
                SalesDeskIdFK = _SaleDeskId,
                CreatedBy = (int)_PropertyEquipment.PurchaseBy,
                CreatedDate = _Date,
            };
            _EntityList.Insert(LedgerGeneral2);
            #endregion
        }

        /// <summary>
        /// Posts an asset disposal. The payment account is debited with SalePrice and the asset
        /// account is credited with PurchasePrice. Any gap goes to a loss row (debit) or a gain row
        /// (credit), so the rows balance. Unlike the purchase, PaymentInfo.SettledAmount is not
        /// used here, and CreatedBy comes from SaleBy.
        /// </summary>
        public static void CreatePropertyEquipmentSaleLedgerEntries(VMPropertiesAndEquipment _PropertyEquipment, int _SaleDeskId, DbEntityList _EntityList)
        {
            DateTime _Date = CDT.GetCurrentDateTime();

            // One transaction number is shared by the two or three rows this sale writes,
            // depending on which price is larger.
            long TrxNo = NextTransactionNumber;


            #region Entries for Debit(For Sale the sale Price)
            // Debit the account the sale money arrives in, picked by payment mode through
            // PaymentToAccountMap, for the full sale price.
            LedgerGeneral LedgerGeneral1 = new LedgerGeneral()
            {
                LedgerIdPK = Guid.NewGuid().ToString(),
                AccountIdFK = PaymentToAccountMap[(enPaymentMode)_PropertyEquipment.PaymentInfo.PaymentMode].AccountIdPK,
                StartEndOfDayId = _PropertyEquipment.PaymentInfo.StartEndOfDayId,
                EntrySequenceNumber = NextEntrySequenceNumber,
                TransactionNumber = TrxNo,
                EntryDescription = CLocale.GetTextByName("SOLD_PPE", "Sold Properties, Plant and Equipment"),
                PaymentMode = _PropertyEquipment.PaymentInfo.PaymentMode,
                Debit = _PropertyEquipment.SalePrice,
                Credit = 0,
                LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.PropertyEquipmentSale, // 10
                OfficeIdFK = _PropertyEquipment.OfficeIdFK,
                SalesDeskIdFK = _SaleDeskId,
                CreatedBy = (int)_PropertyEquipment.SaleBy,
                CreatedDate = _Date,
            };
            _EntityList.Insert(LedgerGeneral1);
            #endregion

            #region Entries for DEBIT/Loss = PurchasePrice-SalePrice
            // Example with PurchasePrice 1,000 and SalePrice 700: debit the payment account 700,
            // debit loss 300, credit the asset 1,000, so both sides total 1,000. With SalePrice
            // 1,200, the gain branch credits 200 instead, giving debits of 1,200 and credits of
            // 200 plus 1,000. With equal prices neither branch runs and only two rows are written.
            if (_PropertyEquipment.PurchasePrice > _PropertyEquipment.SalePrice)
            {
                // The loss row takes its description from the account's AccountName rather than
                // from CLocale, and it debits the difference PurchasePrice minus SalePrice, which
                // is positive here.
                LedgerGeneral LedgerGeneral2 = new LedgerGeneral()
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = POSConstants.ACCOUNT_Loss_On_Asset_Disposal.AccountIdPK,
                    StartEndOfDayId = _PropertyEquipment.PaymentInfo.StartEndOfDayId,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = TrxNo,
                    EntryDescription = POSConstants.ACCOUNT_Loss_On_Asset_Disposal.AccountName,
                    PaymentMode = _PropertyEquipment.PaymentInfo.PaymentMode,
                    Debit = _PropertyEquipment.PurchasePrice-_PropertyEquipment.SalePrice,
                    Credit = 0,
                    LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.PropertyEquipmentSale, // 10
                    OfficeIdFK = _PropertyEquipment.OfficeIdFK,
                    SalesDeskIdFK = _SaleDeskId,
                    CreatedBy = (int)_PropertyEquipment.SaleBy,
                    CreatedDate = _Date,
                };
                _EntityList.Insert(LedgerGeneral2);
            }
            #endregion

            #region Entries for CREDIT/Gain = SalePrice - PurchasePrice
            else if (_PropertyEquipment.SalePrice > _PropertyEquipment.PurchasePrice)
            {
                // Gain row: reached only when SalePrice is strictly greater, since the equal case
                // skips both branches. It credits the gain account with SalePrice minus
                // PurchasePrice and uses the gain account's name as its description.
                LedgerGeneral LedgerGeneral3 = new LedgerGeneral()
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = POSConstants.ACCOUNT_Gain_On_Asset_Disposal.AccountIdPK,
                    StartEndOfDayId = _PropertyEquipment.PaymentInfo.StartEndOfDayId,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = TrxNo,
                    EntryDescription = POSConstants.ACCOUNT_Gain_On_Asset_Disposal.AccountName,
                    PaymentMode = _PropertyEquipment.PaymentInfo.PaymentMode,
                    Debit = 0,
                    Credit = _PropertyEquipment.SalePrice-_PropertyEquipment.PurchasePrice,
                    LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.PropertyEquipmentSale, // 10
                    OfficeIdFK = _PropertyEquipment.OfficeIdFK,
                    SalesDeskIdFK = _SaleDeskId,
                    CreatedBy = (int)_PropertyEquipment.SaleBy,
                    CreatedDate = _Date,
                };
                _EntityList.Insert(LedgerGeneral3);
            }
            #endregion

            #region Entries for CREDIT(For Sale the Purchase Price)
            // Credit the asset account with PurchasePrice whichever branch ran. This closes the
            // asset side at its purchase price, while the payment side carries the sale price and
            // the gap sits in the gain or loss row.
            LedgerGeneral LedgerGeneral4 = new LedgerGeneral()
            {
                LedgerIdPK = Guid.NewGuid().ToString(),
                AccountIdFK = POSConstants.ACCOUNT_Properties_Plant_and_Equipment.AccountIdPK,
                StartEndOfDayId = _PropertyEquipment.PaymentInfo.StartEndOfDayId,
                EntrySequenceNumber = NextEntrySequenceNumber,
                TransactionNumber = TrxNo,
                EntryDescription = CLocale.GetTextByName("SOLD_PPE", "Sold Properties, Plant and Equipment"),
                PaymentMode = _PropertyEquipment.PaymentInfo.PaymentMode,
                Debit = 0,
                Credit = _PropertyEquipment.PurchasePrice,
                LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.PropertyEquipmentSale, // 10
                OfficeIdFK = _PropertyEquipment.OfficeIdFK,
                SalesDeskIdFK = _SaleDeskId,
                CreatedBy = (int)_PropertyEquipment.SaleBy,
                CreatedDate = _Date,
            };
            _EntityList.Insert(LedgerGeneral4);
            #endregion
        }

        /// <summary>
        /// Posts a sales tax payment of SettledAmount. It debits Sales Tax Payable, or the account
        /// given in _AccountId, and credits the account of the payment mode. Office, sales desk and
        /// user all come from _PaymentInfo, unlike the equipment methods, which take the sales desk
        /// as a parameter.
        /// </summary>
        public static void CreateSaleTaxPayableLedgerEntries(VMPaymentInfo _PaymentInfo, DbEntityList _DbEntities, string _AccountId)
        {
            long TrxNo = NextTransactionNumber;
            DateTime _Date = CDT.GetCurrentDateTime();


            #region Entries for DEBIT

            // Built with Sales Tax Payable as the debit account. The check below may swap that
            // account before the row is inserted.
            LedgerGeneral LedgerGeneral1 = new LedgerGeneral()
            {
                LedgerIdPK = Guid.NewGuid().ToString(),
                AccountIdFK = POSConstants.ACCOUNT_Sales_Tax_Payable.AccountIdPK,
                StartEndOfDayId = _PaymentInfo.StartEndOfDayId,
                EntrySequenceNumber = NextEntrySequenceNumber,
                TransactionNumber = TrxNo,
                EntryDescription = CLocale.GetTextByName("SALE_TAX_PAID_TO_GOVT", "Sale Tax paid to Govt."),
                PaymentMode = _PaymentInfo.PaymentMode,
                Debit = _PaymentInfo.SettledAmount,
                Credit = 0,
                LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SaleTaxPayablePayment, // 11
                OfficeIdFK = _PaymentInfo.OfficeId,
                SalesDeskIdFK = _PaymentInfo.SaleDeskId,
                CreatedBy = _PaymentInfo.UserId,
                CreatedDate = _Date,
            };
            // _AccountId replaces the default debit account only when it holds non-whitespace
            // text. Null, empty or blank values keep Sales Tax Payable. The swap happens before
            // Insert, so the inserted row carries the final account.
            if(!string.IsNullOrWhiteSpace(_AccountId))
            {
                LedgerGeneral1.AccountIdFK = _AccountId;
            }
            _DbEntities.Insert(LedgerGeneral1);
            #endregion

            #region Entries for Credit

            // The credit row's description comes from AccountNamesMap under the Sales Tax Payable
            // account id. It therefore names that account even when _AccountId redirected the
            // debit row elsewhere.
            LedgerGeneral LedgerGeneral2 = new LedgerGeneral()
            {
                LedgerIdPK = Guid.NewGuid().ToString(),
                AccountIdFK = PaymentToAccountMap[(enPaymentMode)_PaymentInfo.PaymentMode].AccountIdPK,
                StartEndOfDayId = _PaymentInfo.StartEndOfDayId,
                EntrySequenceNumber = NextEntrySequenceNumber,
                TransactionNumber = TrxNo,
                EntryDescription = AccountNamesMap[POSConstants.ACCOUNT_Sales_Tax_Payable.AccountIdPK],
                PaymentMode = _PaymentInfo.PaymentMode,
                Debit = 0,
                Credit = _PaymentInfo.SettledAmount,
                LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SaleTaxPayablePayment, // 11
                OfficeIdFK = _PaymentInfo.OfficeId,
                SalesDeskIdFK = _PaymentInfo.SaleDeskId,
                CreatedBy = _PaymentInfo.UserId,
                CreatedDate = _Date,
            };
            _DbEntities.Insert(LedgerGeneral2);
            #endregion
        }

        /// <summary>
        /// Posts a customer receipt or payment of SettledAmount between a payment-side account and
        /// the customer account id in PaidToOrReceiptFromId. A receipt debits the payment side and
        /// credits the customer, and a payment does the reverse. Any other enPaymentReceiptMode
        /// value inserts nothing. Every row has source type 0 and a null source id.
        /// </summary>
        public static void CreateCustomerLedgerEntries(VMPaymentInfo _PaymentInfo, enPaymentReceiptMode _PaymentOrReceipt, DbEntityList _EntityList)
        {
            // NextTransactionNumber is read before the mode is checked, so it is read even when
            // neither branch matches and no row is inserted.
            long TrxNo = NextTransactionNumber;
            DateTime _Date = CDT.GetCurrentDateTime();

            if (_PaymentOrReceipt == enPaymentReceiptMode.ReceiptFromCustomer)
            {
                #region For Receipt
                #region Entries for DEBIT
                // The debit row starts on the Cash account. The mode checks below may move it to
                // the account that actually received the money.
                LedgerGeneral LedgerGeneral1 = new LedgerGeneral()
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = POSConstants.ACCOUNT_Cash.AccountIdPK,
                    StartEndOfDayId = _PaymentInfo.StartEndOfDayId,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = TrxNo,
                    EntryDescription = CLocale.GetTextByName("RECEIVED_FROM_CUSTOMER", "Received From Customer"),
                    PaymentMode = _PaymentInfo.PaymentMode,
                    Debit = _PaymentInfo.SettledAmount,
                    Credit = 0,
                    LedgerGeneralSourceTypeIdFK = 0,
                    LedgerGeneralSourceSourceIdFK = null,
                    OfficeIdFK = _PaymentInfo.OfficeId,
                    SalesDeskIdFK = _PaymentInfo.SaleDeskId,
                    CreatedBy = _PaymentInfo.UserId,
                    CreatedDate = _Date,
                };
                // DebitCard, CreditCard, BankOrSafe, MobileMoney and EFT each map to their own
                // account. Any other mode, including Bank, stays on Cash. PaymentToAccountMap is
                // not consulted in this method.
                if (_PaymentInfo.PaymentMode == (int)enPaymentMode.DebitCard)
                {
                    LedgerGeneral1.AccountIdFK = POSConstants.ACCOUNT_Debit_Cards.AccountIdPK;
                }
                else if (_PaymentInfo.PaymentMode == (int)enPaymentMode.CreditCard)
                {
                    LedgerGeneral1.AccountIdFK = POSConstants.ACCOUNT_Credit_Cards.AccountIdPK;
                }
                else if(_PaymentInfo.PaymentMode == (int)enPaymentMode.BankOrSafe)
                {
                    LedgerGeneral1.AccountIdFK = POSConstants.ACCOUNT_Bank_Account.AccountIdPK;
                }
                else if (_PaymentInfo.PaymentMode == (int)enPaymentMode.MobileMoney)
                {
                    LedgerGeneral1.AccountIdFK = POSConstants.ACCOUNT_Mobile_Money.AccountIdPK;
                }
                else if (_PaymentInfo.PaymentMode == (int)enPaymentMode.EFT)
                {
                    LedgerGeneral1.AccountIdFK = POSConstants.ACCOUNT_EFT.AccountIdPK;
                }
                _EntityList.Insert(LedgerGeneral1);
                #endregion

                #region Entries for CREDIT
                // Credit the customer's account, taken directly from PaidToOrReceiptFromId, with
                // the same amount so the receipt balances.
                LedgerGeneral LedgerGeneral2 = new LedgerGeneral()
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = _PaymentInfo.PaidToOrReceiptFromId,
                    StartEndOfDayId = _PaymentInfo.StartEndOfDayId,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = TrxNo,
                    EntryDescription = CLocale.GetTextByName("RECEIVED_FROM_CUSTOMER", "Received From Customer"),
                    PaymentMode = _PaymentInfo.PaymentMode,
                    Debit = 0,
                    Credit = _PaymentInfo.SettledAmount,
                    LedgerGeneralSourceTypeIdFK = 0,
                    LedgerGeneralSourceSourceIdFK = null,
                    OfficeIdFK = _PaymentInfo.OfficeId,
                    SalesDeskIdFK = _PaymentInfo.SaleDeskId,
                    CreatedBy = _PaymentInfo.UserId,
                    CreatedDate = _Date,
                };
                _EntityList.Insert(LedgerGeneral2);
                #endregion
                #endregion
            }
            else if (_PaymentOrReceipt == enPaymentReceiptMode.PaymentToCustomer)
            {
                #region For Payment

                #region Entries for DEBIT
                // For a payment, money leaves the payment-side account, so this row credits it,
                // starting from Cash as in the receipt branch.
                LedgerGeneral LedgerGeneral3 = new LedgerGeneral()
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = POSConstants.ACCOUNT_Cash.AccountIdPK,
                    StartEndOfDayId = _PaymentInfo.StartEndOfDayId,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = TrxNo,
                    EntryDescription = CLocale.GetTextByName("PAID_TO_CUSTOMER", "Paid To Customer"),
                    PaymentMode = _PaymentInfo.PaymentMode,
                    Debit = 0,
                    Credit = _PaymentInfo.SettledAmount,
                    LedgerGeneralSourceTypeIdFK = 0,
                    LedgerGeneralSourceSourceIdFK = null,
                    OfficeIdFK = _PaymentInfo.OfficeId,
                    SalesDeskIdFK = _PaymentInfo.SaleDeskId,
                    CreatedBy = _PaymentInfo.UserId,
                    CreatedDate = _Date,
                };
                // Same five-mode mapping as the receipt branch. A Bank payment, or any mode not
                // listed, stays credited to Cash.
                if (_PaymentInfo.PaymentMode == (int)enPaymentMode.DebitCard)
                {
                    LedgerGeneral3.AccountIdFK = POSConstants.ACCOUNT_Debit_Cards.AccountIdPK;
                }
                else if (_PaymentInfo.PaymentMode == (int)enPaymentMode.CreditCard)
                {
                    LedgerGeneral3.AccountIdFK = POSConstants.ACCOUNT_Credit_Cards.AccountIdPK;
                }
                else if (_PaymentInfo.PaymentMode == (int)enPaymentMode.BankOrSafe)
                {
                    LedgerGeneral3.AccountIdFK = POSConstants.ACCOUNT_Bank_Account.AccountIdPK;
                }
                else if (_PaymentInfo.PaymentMode == (int)enPaymentMode.MobileMoney)
                {
                    LedgerGeneral3.AccountIdFK = POSConstants.ACCOUNT_Mobile_Money.AccountIdPK;
                }
                else if (_PaymentInfo.PaymentMode == (int)enPaymentMode.EFT)
                {
                    LedgerGeneral3.AccountIdFK = POSConstants.ACCOUNT_EFT.AccountIdPK;
                }
                _EntityList.Insert(LedgerGeneral3);
                #endregion

                #region Entries for CREDIT
                // Debit the customer account with the same SettledAmount, balancing the credit row
                // above.
                LedgerGeneral LedgerGeneral4 = new LedgerGeneral()
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = _PaymentInfo.PaidToOrReceiptFromId,
                    StartEndOfDayId = _PaymentInfo.StartEndOfDayId,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = TrxNo,
                    EntryDescription = CLocale.GetTextByName("PAID_TO_CUSTOMER", "Paid To Customer"),
                    PaymentMode = _PaymentInfo.PaymentMode,
                    Debit = _PaymentInfo.SettledAmount,
                    Credit = 0,
                    LedgerGeneralSourceTypeIdFK = 0,
                    LedgerGeneralSourceSourceIdFK = null,
                    OfficeIdFK = _PaymentInfo.OfficeId,
                    SalesDeskIdFK = _PaymentInfo.SaleDeskId,
                    CreatedBy = _PaymentInfo.UserId,
                    CreatedDate = _Date,
                };
                _EntityList.Insert(LedgerGeneral4);
                #endregion

                #endregion
            }
        }

        /// <summary>
        /// Posts a supplier payment or receipt of SettledAmount against the supplier account id in
        /// PaidToOrReceiptFromId. The payment branch runs on PaymentToCustomer and the receipt
        /// branch on ReceiptFromCustomer. Any other value inserts nothing. As in the customer
        /// method, rows carry source type 0 and a null source id.
        /// </summary>
        public static void CreateSupplierPaymentLedgerEntries(VMPaymentInfo _PaymentInfo, enPaymentReceiptMode _PaymentOrReceipt, DbEntityList _EntityList)
        {
            // As in the customer method, the transaction number and time are taken before it is
            // known whether either branch will run.
            long TrxNo = NextTransactionNumber;
            DateTime _Date = CDT.GetCurrentDateTime();

            if (_PaymentOrReceipt == enPaymentReceiptMode.PaymentToCustomer)
            {
                #region For Payment to supplier
                #region Entries for DEBIT
                // For a payment to the supplier, the payment-side account is credited. Cash is
                // kept when the mode matches none of the six checks below.
                LedgerGeneral LedgerGeneral1 = new LedgerGeneral()
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = POSConstants.ACCOUNT_Cash.AccountIdPK,
                    StartEndOfDayId = _PaymentInfo.StartEndOfDayId,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = TrxNo,
                    EntryDescription = CLocale.GetTextByName("PAID_TO_SUPPLIER", "Paid to Supplier"),
                    PaymentMode = _PaymentInfo.PaymentMode,
                    Debit = 0,
                    Credit = _PaymentInfo.SettledAmount,
                    LedgerGeneralSourceTypeIdFK = 0,
                    LedgerGeneralSourceSourceIdFK = null,
                    OfficeIdFK = _PaymentInfo.OfficeId,
                    SalesDeskIdFK = _PaymentInfo.SaleDeskId,
                    CreatedBy = _PaymentInfo.UserId,
                    CreatedDate = _Date,
                };
                // For each of the six modes, a non-blank CardOrBankOrVoucherAccountId names the
                // exact account to credit. Otherwise the mode's default account is used, and Bank
                // and BankOrSafe both fall back to Bank_Account. For example, a DebitCard payment
                // with that id blank credits Debit_Cards; with it set, it credits the given
                // account.
                if (_PaymentInfo.PaymentMode == (int)enPaymentMode.DebitCard)
                {
                    if (!string.IsNullOrWhiteSpace(_PaymentInfo.CardOrBankOrVoucherAccountId))
                    {
                        LedgerGeneral1.AccountIdFK = _PaymentInfo.CardOrBankOrVoucherAccountId;
                    }
                    else
                    {
                        LedgerGeneral1.AccountIdFK = POSConstants.ACCOUNT_Debit_Cards.AccountIdPK;
                    }
                }
                else if (_PaymentInfo.PaymentMode == (int)enPaymentMode.CreditCard)
                {
                    if (!string.IsNullOrWhiteSpace(_PaymentInfo.CardOrBankOrVoucherAccountId))
                    {
                        LedgerGeneral1.AccountIdFK = _PaymentInfo.CardOrBankOrVoucherAccountId;
                    }
                    else
                    {
                        LedgerGeneral1.AccountIdFK = POSConstants.ACCOUNT_Credit_Cards.AccountIdPK;
                    }
                }
                else if (_PaymentInfo.PaymentMode == (int)enPaymentMode.Bank)
                {
                    if (!string.IsNullOrWhiteSpace(_PaymentInfo.CardOrBankOrVoucherAccountId))
                    {
                        LedgerGeneral1.AccountIdFK = _PaymentInfo.CardOrBankOrVoucherAccountId;
                    }
                    else
                    {
                        LedgerGeneral1.AccountIdFK = POSConstants.ACCOUNT_Bank_Account.AccountIdPK;
                    }
                }
                else if (_PaymentInfo.PaymentMode == (int)enPaymentMode.BankOrSafe)
                {
                    if (!string.IsNullOrWhiteSpace(_PaymentInfo.CardOrBankOrVoucherAccountId))
                    {
                        LedgerGeneral1.AccountIdFK = _PaymentInfo.CardOrBankOrVoucherAccountId;
                    }
                    else
                    {
                        LedgerGeneral1.AccountIdFK = POSConstants.ACCOUNT_Bank_Account.AccountIdPK;
                    }
                }
                else if (_PaymentInfo.PaymentMode == (int)enPaymentMode.MobileMoney)
                {
                    if (!string.IsNullOrWhiteSpace(_PaymentInfo.CardOrBankOrVoucherAccountId))
                    {
                        LedgerGeneral1.AccountIdFK = _PaymentInfo.CardOrBankOrVoucherAccountId;
                    }
                    else
                    {
                        LedgerGeneral1.AccountIdFK = POSConstants.ACCOUNT_Mobile_Money.AccountIdPK;
                    }
                }
                else if (_PaymentInfo.PaymentMode == (int)enPaymentMode.EFT)
                {
                    if (!string.IsNullOrWhiteSpace(_PaymentInfo.CardOrBankOrVoucherAccountId))
                    {
                        LedgerGeneral1.AccountIdFK = _PaymentInfo.CardOrBankOrVoucherAccountId;
                    }
                    else
                    {
                        LedgerGeneral1.AccountIdFK = POSConstants.ACCOUNT_EFT.AccountIdPK;
                    }
                }
                _EntityList.Insert(LedgerGeneral1);
                #endregion

                #region Entries for CREDIT
                // Debit the supplier account with the same amount, balancing the credit row above.
                LedgerGeneral LedgerGeneral2 = new LedgerGeneral()
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = _PaymentInfo.PaidToOrReceiptFromId,
                    StartEndOfDayId = _PaymentInfo.StartEndOfDayId,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = TrxNo,
                    EntryDescription = CLocale.GetTextByName("PAID_TO_SUPPLIER", "Paid to Supplier"),
                    PaymentMode = _PaymentInfo.PaymentMode,
                    Debit = _PaymentInfo.SettledAmount,
                    Credit = 0,
                    LedgerGeneralSourceTypeIdFK = 0,
                    LedgerGeneralSourceSourceIdFK = null,
                    OfficeIdFK = _PaymentInfo.OfficeId,
                    SalesDeskIdFK = _PaymentInfo.SaleDeskId,
                    CreatedBy = _PaymentInfo.UserId,
                    CreatedDate = _Date,
                };
                _EntityList.Insert(LedgerGeneral2);
                #endregion
                #endregion
            }
            else if (_PaymentOrReceipt == enPaymentReceiptMode.ReceiptFromCustomer)
            {
                #region For Receipt

                #region Entries for DEBIT
                // Receipt from a supplier: the payment-side account is debited, starting from Cash
                // before the mode checks below.
                LedgerGeneral LedgerGeneral3 = new LedgerGeneral()
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = POSConstants.ACCOUNT_Cash.AccountIdPK,
                    StartEndOfDayId = _PaymentInfo.StartEndOfDayId,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = TrxNo,
                    EntryDescription = CLocale.GetTextByName("RECEIVED_FROM_SUPPLIER", "Received from Supplier"),
                    PaymentMode = _PaymentInfo.PaymentMode,
                    Debit = _PaymentInfo.SettledAmount,
                    Credit = 0,
                    LedgerGeneralSourceTypeIdFK = 0,
                    LedgerGeneralSourceSourceIdFK = null,
                    OfficeIdFK = _PaymentInfo.OfficeId,
                    SalesDeskIdFK = _PaymentInfo.SaleDeskId,
                    CreatedBy = _PaymentInfo.UserId,
                    CreatedDate = _Date,
                };
                // On receipts from a supplier only five modes are redirected, and any other mode
                // stays on Cash. CardOrBankOrVoucherAccountId is not consulted here.
                if (_PaymentInfo.PaymentMode == (int)enPaymentMode.DebitCard)
                {
                    LedgerGeneral3.AccountIdFK = POSConstants.ACCOUNT_Debit_Cards.AccountIdPK;
                }
                else if (_PaymentInfo.PaymentMode == (int)enPaymentMode.CreditCard)
                {
                    LedgerGeneral3.AccountIdFK = POSConstants.ACCOUNT_Credit_Cards.AccountIdPK;
                }
                else if (_PaymentInfo.PaymentMode == (int)enPaymentMode.BankOrSafe)
                {
                    LedgerGeneral3.AccountIdFK = POSConstants.ACCOUNT_Bank_Account.AccountIdPK;
                }
                else if (_PaymentInfo.PaymentMode == (int)enPaymentMode.MobileMoney)
                {
                    LedgerGeneral3.AccountIdFK = POSConstants.ACCOUNT_Mobile_Money.AccountIdPK;
                }
                else if (_PaymentInfo.PaymentMode == (int)enPaymentMode.EFT)
                {
                    LedgerGeneral3.AccountIdFK = POSConstants.ACCOUNT_EFT.AccountIdPK;
                }
                _EntityList.Insert(LedgerGeneral3);
                #endregion

                #region Entries for CREDIT
                // Credit the supplier account with SettledAmount to balance the debit row. It uses
                // the same description and the same empty source fields.
                LedgerGeneral LedgerGeneral4 = new LedgerGeneral()
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = _PaymentInfo.PaidToOrReceiptFromId,
                    StartEndOfDayId = _PaymentInfo.StartEndOfDayId,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = TrxNo,
                    EntryDescription = CLocale.GetTextByName("RECEIVED_FROM_SUPPLIER", "Received from Supplier"),
                    PaymentMode = _PaymentInfo.PaymentMode,
                    Debit = 0,
                    Credit = _PaymentInfo.SettledAmount,
                    LedgerGeneralSourceTypeIdFK = 0,
                    LedgerGeneralSourceSourceIdFK = null,
                    OfficeIdFK = _PaymentInfo.OfficeId,
                    SalesDeskIdFK = _PaymentInfo.SaleDeskId,
                    CreatedBy = _PaymentInfo.UserId,
                    CreatedDate = _Date,
                };
                _EntityList.Insert(LedgerGeneral4);
                #endregion

                #endregion
            }
        }
        
     
        #endregion
    }
}
