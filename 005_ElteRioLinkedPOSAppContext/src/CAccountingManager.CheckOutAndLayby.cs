/*
 * Builds general-ledger rows for four events: a property reservation check out, a layby payment, a
 * layby completion and a layby cancellation. Each method takes one transaction number and one
 * timestamp and shares them across every row it creates. The transaction number is the caller's
 * positive _LastTransactionNumber where that parameter exists, otherwise NextTransactionNumber.
 * Each row reads NextEntrySequenceNumber on its own. Rows come in pairs that post the same amount
 * as a debit on one account and a credit on another, and each row is handed to the caller's
 * DbEntityList through Insert.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections.Generic;

namespace ElteRio.LinkedPOS.AppContext
{
    public sealed partial class CAccountingManager
    {
        #region PROPERTY RESERVATION CHECK OUT LEDGER ENTRIES

        /// <summary>
        /// Posts check out rows only when _PaymentOrReceipt is RECEIPT. First it posts one pair for
        /// the reservation's GrandTotal. It then posts one pair for each row in _LedgerGeneralList,
        /// and last one pair for each tax definition found in the billing list. Every row carries
        /// the reservation id as its source id, the current user's office, sales desk and user id,
        /// and the shared transaction number and timestamp.
        /// </summary>
        public static void CreatePropertyReservationCheckOutLedgerEntries(VMPropertyReservations _PropertyReservation,
                                                                        List<LedgerGeneral> _LedgerGeneralList,
                                                                        List<VMPropertyReservationBilling> _PropertyReservationBillingList,
                                                                        enPaymentReceiptMode _PaymentOrReceipt,
                                                                        VMCurrentUser _CurrentUser,
                                                                        long _LastTransactionNumber,
                                                                        DbEntityList _EntityList)
        {
            // A positive _LastTransactionNumber groups these rows under a transaction the caller
            // already holds. For example, 0 or -1 draws a new number from NextTransactionNumber,
            // while 42 is used as it stands.
            long _TransactionNumber = _LastTransactionNumber;

            if (_TransactionNumber <= 0)
                _TransactionNumber = NextTransactionNumber;

            // All rows share this one timestamp, so every entry of the check out has the same
            // CreatedDate.
            DateTime _CDT = CDT.GetCurrentDateTime();

            // Running total of the Credit values read from _LedgerGeneralList in the loop below.
            decimal _CreditedAmount = 0.0M;

            // Any mode other than RECEIPT skips the whole block, and the method returns without
            // inserting a row.
            if (_PaymentOrReceipt == enPaymentReceiptMode.RECEIPT)
            {
                // Opening pair for the whole bill: Sales is credited and the reservation's own
                // account is debited, each for GrandTotal. For example, a GrandTotal of 500 gives
                // a Sales credit of 500 and a reservation-account debit of 500. No StartEndOfDayId
                // is set on this pair.
                LedgerGeneral _LedgerGeneral = new LedgerGeneral()
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = POSConstants.ACCOUNT_Sales.AccountIdPK,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = _TransactionNumber,
                    EntryDescription = CLocale.GetTextByName("PROPERTY_CHECK_OUT", "Property Check Out"),
                    PaymentMode = (int)(enPaymentMode.NONE),
                    Debit = 0M,
                    Credit = _PropertyReservation.GrandTotal,
                    LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.LEDGER,
                    LedgerGeneralSourceSourceIdFK = _PropertyReservation.PropertyReservationIdPK,
                    OfficeIdFK = _CurrentUser.CurrentOffice,
                    SalesDeskIdFK = _CurrentUser.CurrentSaleDesk,
                    CreatedBy = _CurrentUser.UserId,
                    CreatedDate = _CDT,
                };

                // Inserts the Sales credit before its matching debit. The two rows read
                // NextEntrySequenceNumber one after the other in this order.
                _EntityList.Insert(_LedgerGeneral);

                LedgerGeneral _LedgerGeneral2 = new LedgerGeneral()
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = _PropertyReservation.AccountIdFK,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = _TransactionNumber,
                    EntryDescription = CLocale.GetTextByName("PROPERTY_CHECK_OUT", "Property Check Out"),
                    PaymentMode = (int)(enPaymentMode.NONE),
                    Debit = _PropertyReservation.GrandTotal,
                    Credit = 0M,
                    LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.LEDGER,
                    LedgerGeneralSourceSourceIdFK = _PropertyReservation.PropertyReservationIdPK,
                    OfficeIdFK = _CurrentUser.CurrentOffice,
                    SalesDeskIdFK = _CurrentUser.CurrentSaleDesk,
                    CreatedBy = _CurrentUser.UserId,
                    CreatedDate = _CDT,
                };

                _EntityList.Insert(_LedgerGeneral2);

                // A null or empty list skips this step. Each supplied row's Credit is posted as a
                // debit to Advances From Customers and as a credit to the reservation account.
                // Both rows keep the source row's StartEndOfDayId and PaymentMode. For example,
                // source credits of 200 and 100 yield four rows: Advances debits of 200 and 100,
                // and reservation-account credits of 200 and 100.
                if (_LedgerGeneralList != null && _LedgerGeneralList.Count > 0)
                {
                    foreach (LedgerGeneral _PropertyReservationLedgerGeneral in _LedgerGeneralList)
                    {
                        LedgerGeneral _LedgerGeneralB = new LedgerGeneral()
                        {
                            LedgerIdPK = Guid.NewGuid().ToString(),
                            AccountIdFK = POSConstants.ACCOUNT_Advances_From_Customers.AccountIdPK,
                            StartEndOfDayId = _PropertyReservationLedgerGeneral.StartEndOfDayId,
                            EntrySequenceNumber = NextEntrySequenceNumber,
                            TransactionNumber = _TransactionNumber,
                            EntryDescription = CLocale.GetTextByName("PROPERTY_CHECK_OUT", "Property Check Out"),
                            PaymentMode = _PropertyReservationLedgerGeneral.PaymentMode,
                            Debit = _PropertyReservationLedgerGeneral.Credit,
                            Credit = 0M,
                            LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.LEDGER,
                            LedgerGeneralSourceSourceIdFK = _PropertyReservation.PropertyReservationIdPK,
                            OfficeIdFK = _CurrentUser.CurrentOffice,
                            SalesDeskIdFK = _CurrentUser.CurrentSaleDesk,
                            CreatedBy = _CurrentUser.UserId,
                            CreatedDate = _CDT,
                        };

                        _EntityList.Insert(_LedgerGeneralB);

                        LedgerGeneral _LedgerGeneral3 = new LedgerGeneral()
                        {
                            LedgerIdPK = Guid.NewGuid().ToString(),
                            AccountIdFK = _PropertyReservation.AccountIdFK,
                            StartEndOfDayId = _PropertyReservationLedgerGeneral.StartEndOfDayId,
                            EntrySequenceNumber = NextEntrySequenceNumber,
                            TransactionNumber = _TransactionNumber,
                            EntryDescription = CLocale.GetTextByName("PROPERTY_CHECK_OUT", "Property Check Out"),
                            PaymentMode = _PropertyReservationLedgerGeneral.PaymentMode,
                            Debit = 0.0M,
                            Credit = _PropertyReservationLedgerGeneral.Credit,
                            LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.LEDGER,
                            LedgerGeneralSourceSourceIdFK = _PropertyReservation.PropertyReservationIdPK,
                            OfficeIdFK = _CurrentUser.CurrentOffice,
                            SalesDeskIdFK = _CurrentUser.CurrentSaleDesk,
                            CreatedBy = _CurrentUser.UserId,
                            CreatedDate = _CDT,
                        };

                        _EntityList.Insert(_LedgerGeneral3);

                        // Adds this row's Credit to the running total. With the 200 and 100
                        // example, the total ends at 300.
                        _CreditedAmount += _PropertyReservationLedgerGeneral.Credit;
                    }
                }

                // Groups tax amounts by TaxDefinitionIdFK. Each value holds the tax account id,
                // the tax name and the summed TaxAmount, so a tax that appears on many bills is
                // posted once.
                Dictionary<int, Tuple<string, string, decimal>> _TaxDictionary = new Dictionary<int, Tuple<string, string, decimal>>();

                // A null or empty billing list, or a bill with a null or empty tax list, adds
                // nothing. If no taxes are gathered, no tax rows are posted.
                if (_PropertyReservationBillingList != null && _PropertyReservationBillingList.Count > 0)
                {
                    foreach (VMPropertyReservationBilling _PropertyReservationBilling in _PropertyReservationBillingList)
                    {
                        if (_PropertyReservationBilling.PropertyReservationBillTaxes != null && _PropertyReservationBilling.PropertyReservationBillTaxes.Count > 0)
                        {
                            foreach (VMPropertyReservationBillTaxes _PropertyReservationBillTax in _PropertyReservationBilling.PropertyReservationBillTaxes)
                            {
                                // Tuples cannot be changed, so each repeat builds a new tuple
                                // carrying the summed amount. The account id and name come from
                                // the latest tax line seen for that key. For example, tax id 3
                                // with amounts 10 and then 15 leaves a single entry whose amount
                                // is 25.
                                if (!_TaxDictionary.ContainsKey(_PropertyReservationBillTax.TaxDefinitionIdFK))
                                    _TaxDictionary[_PropertyReservationBillTax.TaxDefinitionIdFK] = new Tuple<string, string, decimal>(_PropertyReservationBillTax.AccountIdFK, _PropertyReservationBillTax.TaxDefinitionName, _PropertyReservationBillTax.TaxAmount);
                                else
                                    _TaxDictionary[_PropertyReservationBillTax.TaxDefinitionIdFK] = new Tuple<string, string, decimal>(_PropertyReservationBillTax.AccountIdFK, _PropertyReservationBillTax.TaxDefinitionName, _TaxDictionary[_PropertyReservationBillTax.TaxDefinitionIdFK].Item3 + _PropertyReservationBillTax.TaxAmount);
                            }
                        }
                    }
                }

                // Posts one pair for each tax definition, with the tax name as the description.
                // Sales is debited and the tax's own account is credited for the summed amount.
                // For example, a summed 25 gives a Sales debit of 25 and a tax-account credit of
                // 25. Dictionary does not define its enumeration order, so the order in which
                // taxes take sequence numbers is not fixed.
                if (_TaxDictionary.Count > 0)
                {
                    foreach (int _TaxDefinitionId in _TaxDictionary.Keys)
                    {
                        LedgerGeneral _LedgerGeneral5 = new LedgerGeneral()
                        {
                            LedgerIdPK = Guid.NewGuid().ToString(),
                            AccountIdFK = POSConstants.ACCOUNT_Sales.AccountIdPK,
                            EntrySequenceNumber = NextEntrySequenceNumber,
                            TransactionNumber = _TransactionNumber,
                            EntryDescription = _TaxDictionary[_TaxDefinitionId].Item2,
                            PaymentMode = (int)(enPaymentMode.NONE),
                            Debit = _TaxDictionary[_TaxDefinitionId].Item3,
                            Credit = 0M,
                            LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.LEDGER,
                            LedgerGeneralSourceSourceIdFK = _PropertyReservation.PropertyReservationIdPK,
                            OfficeIdFK = _CurrentUser.CurrentOffice,
                            SalesDeskIdFK = _CurrentUser.CurrentSaleDesk,
                            CreatedBy = _CurrentUser.UserId,
                            CreatedDate = _CDT,
                        };

                        // The Sales debit is inserted before the tax-account credit of the same
                        // pair.
                        _EntityList.Insert(_LedgerGeneral5);

                        LedgerGeneral _LedgerGeneral6 = new LedgerGeneral()
                        {
                            LedgerIdPK = Guid.NewGuid().ToString(),
                            AccountIdFK = _TaxDictionary[_TaxDefinitionId].Item1,
                            EntrySequenceNumber = NextEntrySequenceNumber,
                            TransactionNumber = _TransactionNumber,
                            EntryDescription = _TaxDictionary[_TaxDefinitionId].Item2,
                            PaymentMode = (int)(enPaymentMode.NONE),
                            Debit = 0M,
                            Credit = _TaxDictionary[_TaxDefinitionId].Item3,
                            LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.LEDGER,
                            LedgerGeneralSourceSourceIdFK = _PropertyReservation.PropertyReservationIdPK,
                            OfficeIdFK = _CurrentUser.CurrentOffice,
                            SalesDeskIdFK = _CurrentUser.CurrentSaleDesk,
                            CreatedBy = _CurrentUser.UserId,
                            CreatedDate = _CDT,
                        };

                        _EntityList.Insert(_LedgerGeneral6);
                    }
                }
            }
        }
        #endregion

        #region CREATE LAYBY LEDGER ENTRIES

        /// <summary>
        /// Posts one layby payment as a single pair under a new transaction number. No
        /// caller-supplied number is reused here. A money account chosen by PaymentMode is debited,
        /// and the layby's account is credited, each for the payment Amount. Office, sales desk,
        /// creator and StartEndOfDayId all come from the payment rather than from a current-user
        /// object. The payment is then linked to the credit row.
        /// </summary>
        public static void CreateLaybyPaymentLedgerEntries(VMSaleOrderOnLayby _SaleOrderLayby,
                                                          VMSaleOrderOnLaybyPayments _LaybyPayment,
                                                          DbEntityList _EntityList)
        {
            long _TransactionNumber = NextTransactionNumber;

            DateTime _CDT = CDT.GetCurrentDateTime();

            // The debit row starts on Cash. The chain below moves it to the account that matches
            // the payment mode. For example, a CHEQUE payment of 50 debits Bank Account with 50,
            // and the layby account is credited with 50.
            LedgerGeneral _LedgerGeneral1 = new LedgerGeneral()
            {
                LedgerIdPK = Guid.NewGuid().ToString(),
                AccountIdFK = POSConstants.ACCOUNT_Cash.AccountIdPK,
                StartEndOfDayId = _LaybyPayment.StartEndOfDayId,
                EntrySequenceNumber = NextEntrySequenceNumber,
                TransactionNumber = _TransactionNumber,
                EntryDescription = CLocale.GetTextByName("LAYBY_PAYMENT_RECEIVED", "Layby Payment Received"),
                PaymentMode = _LaybyPayment.PaymentMode,
                Debit = _LaybyPayment.Amount,
                Credit = 0,
                LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.LAYBY,
                LedgerGeneralSourceSourceIdFK = _SaleOrderLayby.SaleOrderOnLaybyIdPK,
                OfficeIdFK = _LaybyPayment.OfficeIdFK,
                SalesDeskIdFK = _LaybyPayment.SalesDeskIdFK,
                CreatedBy = _LaybyPayment.CreatedBy,
                CreatedDate = _CDT,
            };

            // The account is picked after the initializer but before Insert, so the row is stored
            // with its final account. Debit card, credit card, cheque, mobile money and EFT each
            // have their own account. Any other mode value stays on Cash.
            if (_LaybyPayment.PaymentMode == (int)enPaymentMode.DEBITCARD)
                _LedgerGeneral1.AccountIdFK = POSConstants.ACCOUNT_Debit_Cards.AccountIdPK;
            else if (_LaybyPayment.PaymentMode == (int)enPaymentMode.CREDITCARD)
                _LedgerGeneral1.AccountIdFK = POSConstants.ACCOUNT_Credit_Cards.AccountIdPK;
            else if (_LaybyPayment.PaymentMode == (int)enPaymentMode.CHEQUE)
                _LedgerGeneral1.AccountIdFK = POSConstants.ACCOUNT_Bank_Account.AccountIdPK;
            else if (_LaybyPayment.PaymentMode == (int)enPaymentMode.MOBILEMONEY)
                _LedgerGeneral1.AccountIdFK = POSConstants.ACCOUNT_Mobile_Money.AccountIdPK;
            else if (_LaybyPayment.PaymentMode == (int)enPaymentMode.EFT)
                _LedgerGeneral1.AccountIdFK = POSConstants.ACCOUNT_EFT.AccountIdPK;

            _EntityList.Insert(_LedgerGeneral1);

            // This is the customer-side half of the payment. It credits the layby's own account
            // for the same Amount that was debited above.
            LedgerGeneral _LedgerGeneral2 = new LedgerGeneral()
            {
                LedgerIdPK = Guid.NewGuid().ToString(),
                AccountIdFK = _SaleOrderLayby.AccountIdFK,
                StartEndOfDayId = _LaybyPayment.StartEndOfDayId,
                EntrySequenceNumber = NextEntrySequenceNumber,
                TransactionNumber = _TransactionNumber,
                EntryDescription = CLocale.GetTextByName("LAYBY_PAYMENT_RECEIVED", "Layby Payment Received"),
                PaymentMode = _LaybyPayment.PaymentMode,
                Debit = 0,
                Credit = _LaybyPayment.Amount,
                LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.LEDGER,
                LedgerGeneralSourceSourceIdFK = _SaleOrderLayby.SaleOrderOnLaybyIdPK,
                OfficeIdFK = _LaybyPayment.OfficeIdFK,
                SalesDeskIdFK = _LaybyPayment.SalesDeskIdFK,
                CreatedBy = _LaybyPayment.CreatedBy,
                CreatedDate = _CDT,
            };

            _EntityList.Insert(_LedgerGeneral2);

            // Stores the credit row's LedgerIdPK on the payment object. This only works after
            // _LedgerGeneral2 is built, and the payment then points to the layby-account row, not
            // to the money-account row.
            _LaybyPayment.LedgerIdFK = _LedgerGeneral2.LedgerIdPK;
        }

        /// <summary>
        /// Posts the rows for a completed layby. The transaction number rule is the same as for
        /// check out. First comes an optional fee pair, then one pair for each ledger row in
        /// _LedgerGeneralList. Fee rows take StartEndOfDayId from _SaleOrder. The moved rows keep
        /// the day id and payment mode of their source rows.
        /// </summary>
        public static void CreateLaybyCompletionLedgerEntries(VMSaleOrderOnLayby _SaleOrderLayby,
                                                            VMSaleOrder _SaleOrder,
                                                            List<LedgerGeneral> _LedgerGeneralList,
                                                            List<VMSaleOrderOnLaybyPayments> _SaleOrderOnLaybyPayments,
                                                            VMCurrentUser _CurrentUser,
                                                            long _LastTransactionNumber,
                                                            DbEntityList _EntityList)
        {
            // A positive _LastTransactionNumber joins these rows to the caller's transaction. Zero
            // or a negative value draws a new number.
            long _TransactionNumber = _LastTransactionNumber;

            if (_TransactionNumber <= 0)
                _TransactionNumber = NextTransactionNumber;

            DateTime _CDT = CDT.GetCurrentDateTime();

            // Running total of the Credit values read from _LedgerGeneralList below.
            decimal _CreditedAmount = 0.0M;

            // The fee pair is written only when LaybyFee is above zero, so a zero or negative fee
            // posts nothing here. Sales is debited and the Layby Fee account is credited. For
            // example, a LaybyFee of 20 gives a Sales debit of 20 and a Layby Fee credit of 20.
            if (_SaleOrderLayby.LaybyFee > 0)
            {
                LedgerGeneral _LedgerGeneral1 = new LedgerGeneral()
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = POSConstants.ACCOUNT_Sales.AccountIdPK,
                    StartEndOfDayId = _SaleOrder.StartEndOfDayId,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = _TransactionNumber,
                    EntryDescription = CLocale.GetTextByName("LAYBY_COMPETED", "Layby Completed"),
                    PaymentMode = (int)(enPaymentMode.NONE),
                    Debit = _SaleOrderLayby.LaybyFee,
                    Credit = 0.0M,
                    LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.LAYBY,
                    LedgerGeneralSourceSourceIdFK = _SaleOrderLayby.SaleOrderOnLaybyIdPK,
                    OfficeIdFK = _CurrentUser.CurrentOffice,
                    SalesDeskIdFK = _CurrentUser.CurrentSaleDesk,
                    CreatedBy = _CurrentUser.UserId,
                    CreatedDate = _CDT,
                };

                _EntityList.Insert(_LedgerGeneral1);

                LedgerGeneral _LedgerGeneral2 = new LedgerGeneral()
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = POSConstants.ACCOUNT_Layby_Fee.AccountIdPK,
                    StartEndOfDayId = _SaleOrder.StartEndOfDayId,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = _TransactionNumber,
                    EntryDescription = CLocale.GetTextByName("LAYBY_COMPETED", "Layby Completed"),
                    PaymentMode = (int)(enPaymentMode.NONE),
                    Debit = 0.0M,
                    Credit = _SaleOrderLayby.LaybyFee,
                    LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.LAYBY,
                    LedgerGeneralSourceSourceIdFK = _SaleOrderLayby.SaleOrderOnLaybyIdPK,
                    OfficeIdFK = _CurrentUser.CurrentOffice,
                    SalesDeskIdFK = _CurrentUser.CurrentSaleDesk,
                    CreatedBy = _CurrentUser.UserId,
                    CreatedDate = _CDT,
                };

                _EntityList.Insert(_LedgerGeneral2);
            }

            // A null or empty list skips this step. Each supplied row's Credit is debited to
            // Advances From Customers and credited to the layby's account. For example, earlier
            // credits of 60 and 40 post Advances debits of 60 and 40 and layby-account credits of
            // 60 and 40.
            if (_LedgerGeneralList != null && _LedgerGeneralList.Count > 0)
            {
                foreach (LedgerGeneral _InvoiceSaleOrderLedgerGeneral in _LedgerGeneralList)
                {
                    LedgerGeneral _LedgerGeneral3 = new LedgerGeneral()
                    {
                        LedgerIdPK = Guid.NewGuid().ToString(),
                        AccountIdFK = POSConstants.ACCOUNT_Advances_From_Customers.AccountIdPK,
                        StartEndOfDayId = _InvoiceSaleOrderLedgerGeneral.StartEndOfDayId,
                        EntrySequenceNumber = NextEntrySequenceNumber,
                        TransactionNumber = _TransactionNumber,
                        EntryDescription = CLocale.GetTextByName("LAYBY_COMPETED", "Layby Completed"),
                        PaymentMode = _InvoiceSaleOrderLedgerGeneral.PaymentMode,
                        Debit = _InvoiceSaleOrderLedgerGeneral.Credit,
                        Credit = 0,
                        LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.LEDGER,
                        LedgerGeneralSourceSourceIdFK = _SaleOrderLayby.SaleOrderOnLaybyIdPK,
                        OfficeIdFK = _CurrentUser.CurrentOffice,
                        SalesDeskIdFK = _CurrentUser.CurrentSaleDesk,
                        CreatedBy = _CurrentUser.UserId,
                        CreatedDate = _CDT,
                    };

                    _EntityList.Insert(_LedgerGeneral3);

                    LedgerGeneral _LedgerGeneral4 = new LedgerGeneral()
                    {
                        LedgerIdPK = Guid.NewGuid().ToString(),
                        AccountIdFK = _SaleOrderLayby.AccountIdFK,
                        StartEndOfDayId = _InvoiceSaleOrderLedgerGeneral.StartEndOfDayId,
                        EntrySequenceNumber = NextEntrySequenceNumber,
                        TransactionNumber = _TransactionNumber,
                        EntryDescription = CLocale.GetTextByName("LAYBY_COMPETED", "Layby Completed"),
                        PaymentMode = _InvoiceSaleOrderLedgerGeneral.PaymentMode,
                        Debit = 0.0M,
                        Credit = _InvoiceSaleOrderLedgerGeneral.Credit,
                        LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.LAYBY,
                        LedgerGeneralSourceSourceIdFK = _SaleOrderLayby.SaleOrderOnLaybyIdPK,
                        OfficeIdFK = _CurrentUser.CurrentOffice,
                        SalesDeskIdFK = _CurrentUser.CurrentSaleDesk,
                        CreatedBy = _CurrentUser.UserId,
                        CreatedDate = _CDT,
                    };

                    _EntityList.Insert(_LedgerGeneral4);

                    // Adds this row's Credit to the running total, so the 60 and 40 example ends
                    // at 100.
                    _CreditedAmount += _InvoiceSaleOrderLedgerGeneral.Credit;
                }
            }
        }

        /// <summary>
        /// Posts six rows in three pairs for a cancelled layby, and none of them is conditional. As
        /// a result, a Paid or CancellationFee of zero still inserts rows with zero amounts. Every
        /// row takes StartEndOfDayId from CRuntimeSettings and uses PaymentMode NONE. For example,
        /// with Paid 300 and CancellationFee 30, Cash is credited 300 and later debited 30, for a
        /// net 270 out of Cash. Layby Fee is credited 30.
        /// </summary>
        public static void CreateLaybyCancellationLedgerEntries(VMSaleOrderOnLayby _SaleOrderLayby,
                                                            List<LedgerGeneral> _LedgerGeneralList,
                                                            List<VMSaleOrderOnLaybyPayments> _SaleOrderOnLaybyPayments,
                                                            VMCurrentUser _CurrentUser,
                                                            long _LastTransactionNumber,
                                                            DbEntityList _EntityList)
        {
            // A positive _LastTransactionNumber is reused as it stands. Zero or a negative value
            // draws a new number.
            long _TransactionNumber = _LastTransactionNumber;

            if (_TransactionNumber <= 0)
                _TransactionNumber = NextTransactionNumber;

            DateTime _CDT = CDT.GetCurrentDateTime();

            // First pair, the paid amount: Cash is credited and the layby's account is debited for
            // Paid. For example, Paid 300 gives a Cash credit of 300 and a layby-account debit of
            // 300.
            LedgerGeneral _LedgerGeneral3 = new LedgerGeneral()
            {
                LedgerIdPK = Guid.NewGuid().ToString(),
                AccountIdFK = POSConstants.ACCOUNT_Cash.AccountIdPK,
                StartEndOfDayId = CRuntimeSettings.StartEndOfDayId,
                EntrySequenceNumber = NextEntrySequenceNumber,
                TransactionNumber = _TransactionNumber,
                EntryDescription = CLocale.GetTextByName("LAYBY_CANCELLED", "Layby Cancelled"),
                PaymentMode = (int)(enPaymentMode.NONE),
                Debit = 0,
                Credit = _SaleOrderLayby.Paid,
                LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.LAYBY,
                LedgerGeneralSourceSourceIdFK = _SaleOrderLayby.SaleOrderOnLaybyIdPK,
                OfficeIdFK = _CurrentUser.CurrentOffice,
                SalesDeskIdFK = _CurrentUser.CurrentSaleDesk,
                CreatedBy = _CurrentUser.UserId,
                CreatedDate = _CDT,
            };

            _EntityList.Insert(_LedgerGeneral3);

            LedgerGeneral _LedgerGeneral5 = new LedgerGeneral()
            {
                LedgerIdPK = Guid.NewGuid().ToString(),
                AccountIdFK = _SaleOrderLayby.AccountIdFK,
                StartEndOfDayId = CRuntimeSettings.StartEndOfDayId,
                EntrySequenceNumber = NextEntrySequenceNumber,
                TransactionNumber = _TransactionNumber,
                EntryDescription = CLocale.GetTextByName("LAYBY_CANCELLED", "Layby Cancelled"),
                PaymentMode = (int)(enPaymentMode.NONE),
                Debit = _SaleOrderLayby.Paid,
                Credit = 0,
                LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.LAYBY,
                LedgerGeneralSourceSourceIdFK = _SaleOrderLayby.SaleOrderOnLaybyIdPK,
                OfficeIdFK = _CurrentUser.CurrentOffice,
                SalesDeskIdFK = _CurrentUser.CurrentSaleDesk,
                CreatedBy = _CurrentUser.UserId,
                CreatedDate = _CDT,
            };

            _EntityList.Insert(_LedgerGeneral5);

            // Second pair, the fee: the layby's account is debited and then credited for
            // CancellationFee. Because both rows name the same account, the pair nets to zero on
            // that account. For example, a fee of 30 posts a debit of 30 and a credit of 30 there.
            LedgerGeneral _LedgerGeneral6 = new LedgerGeneral()
            {
                LedgerIdPK = Guid.NewGuid().ToString(),
                AccountIdFK = _SaleOrderLayby.AccountIdFK,
                StartEndOfDayId = CRuntimeSettings.StartEndOfDayId,
                EntrySequenceNumber = NextEntrySequenceNumber,
                TransactionNumber = _TransactionNumber,
                EntryDescription = CLocale.GetTextByName("LAYBY_CANCELLATION_FEE", "Layby Cancellation Fee"),
                PaymentMode = (int)(enPaymentMode.NONE),
                Debit = _SaleOrderLayby.CancellationFee,
                Credit = 0,
                LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.LAYBY,
                LedgerGeneralSourceSourceIdFK = _SaleOrderLayby.SaleOrderOnLaybyIdPK,
                OfficeIdFK = _CurrentUser.CurrentOffice,
                SalesDeskIdFK = _CurrentUser.CurrentSaleDesk,
                CreatedBy = _CurrentUser.UserId,
                CreatedDate = _CDT,
            };

            _EntityList.Insert(_LedgerGeneral6);

            LedgerGeneral _LedgerGeneral7 = new LedgerGeneral()
            {
                LedgerIdPK = Guid.NewGuid().ToString(),
                AccountIdFK = _SaleOrderLayby.AccountIdFK,
                StartEndOfDayId = CRuntimeSettings.StartEndOfDayId,
                EntrySequenceNumber = NextEntrySequenceNumber,
                TransactionNumber = _TransactionNumber,
                EntryDescription = CLocale.GetTextByName("LAYBY_CANCELLATION_FEE", "Layby Cancellation Fee"),
                PaymentMode = (int)(enPaymentMode.NONE),
                Debit = 0,
                Credit = _SaleOrderLayby.CancellationFee,
                LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.LAYBY,
                LedgerGeneralSourceSourceIdFK = _SaleOrderLayby.SaleOrderOnLaybyIdPK,
                OfficeIdFK = _CurrentUser.CurrentOffice,
                SalesDeskIdFK = _CurrentUser.CurrentSaleDesk,
                CreatedBy = _CurrentUser.UserId,
                CreatedDate = _CDT,
            };

            _EntityList.Insert(_LedgerGeneral7);

            // Third pair, the fee on the money side: Cash is debited and the Layby Fee account is
            // credited for CancellationFee. For example, a fee of 30 gives a Cash debit of 30 and
            // a Layby Fee credit of 30.
            LedgerGeneral _LedgerGeneral8 = new LedgerGeneral()
            {
                LedgerIdPK = Guid.NewGuid().ToString(),
                AccountIdFK = POSConstants.ACCOUNT_Cash.AccountIdPK,
                StartEndOfDayId = CRuntimeSettings.StartEndOfDayId,
                EntrySequenceNumber = NextEntrySequenceNumber,
                TransactionNumber = _TransactionNumber,
                EntryDescription = CLocale.GetTextByName("LAYBY_CANCELLATION_FEE", "Layby Cancellation Fee"),
                PaymentMode = (int)(enPaymentMode.NONE),
                Debit = _SaleOrderLayby.CancellationFee,
                Credit = 0.0M,
                LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.LAYBY,
                LedgerGeneralSourceSourceIdFK = _SaleOrderLayby.SaleOrderOnLaybyIdPK,
                OfficeIdFK = _CurrentUser.CurrentOffice,
                SalesDeskIdFK = _CurrentUser.CurrentSaleDesk,
                CreatedBy = _CurrentUser.UserId,
                CreatedDate = _CDT,
            };

            _EntityList.Insert(_LedgerGeneral8);

            LedgerGeneral _LedgerGeneral9 = new LedgerGeneral()
            {
                LedgerIdPK = Guid.NewGuid().ToString(),
                AccountIdFK = POSConstants.ACCOUNT_Layby_Fee.AccountIdPK,
                StartEndOfDayId = CRuntimeSettings.StartEndOfDayId,
                EntrySequenceNumber = NextEntrySequenceNumber,
                TransactionNumber = _TransactionNumber,
                EntryDescription = CLocale.GetTextByName("LAYBY_CANCELLATION_FEE", "Layby Cancellation Fee"),
                PaymentMode = (int)(enPaymentMode.NONE),
                Debit = 0,
                Credit = _SaleOrderLayby.CancellationFee,
                LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.LAYBY,
                LedgerGeneralSourceSourceIdFK = _SaleOrderLayby.SaleOrderOnLaybyIdPK,
                OfficeIdFK = _CurrentUser.CurrentOffice,
                SalesDeskIdFK = _CurrentUser.CurrentSaleDesk,
                CreatedBy = _CurrentUser.UserId,
                CreatedDate = _CDT,
            };

            // This is the last of the six inserts. Each of the six rows read its own
            // NextEntrySequenceNumber in the order the rows were built.
            _EntityList.Insert(_LedgerGeneral9);
        }

        #endregion
    }
}
