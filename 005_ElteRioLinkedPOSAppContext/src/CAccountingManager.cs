/*
 * Builds general-ledger rows for completed purchase orders and for goods returned to suppliers. It
 * adds each row to a caller-supplied DbEntityList, so nothing is written until the caller commits
 * that list. The static constructor fills lookup tables from POSConstants that map payment modes
 * to account ids, account records and sale descriptions; account names are loaded from the
 * database on first use. Transaction and entry sequence numbers are Stopwatch timestamps read
 * under one shared lock. Every row from a single call shares one transaction number, and each row
 * draws its own sequence number.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using ElteRio.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Common;


namespace ElteRio.LinkedPOS.AppContext {
#region Other Classes

	public sealed partial class CAccountingManager {
		/// <summary>
		/// Shared lock for the three numbering properties and for the one-time load of
		/// AccountNamesMap.
		/// </summary>
		private static object SyncLocker = new object();
		/// <summary>
		/// -1 marks "not yet assigned"; LastTransactionNumber seeds it on first read and
		/// NextTransactionNumber overwrites it on every call.
		/// </summary>
		private static long m_LastTransactionNumber = -1;

		/// <summary>
		/// Account id to account name, matched ignoring case under the invariant culture; filled
		/// from the database the first time AccountNamesMap is read while empty.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static Dictionary<string, string> m_AccountNamesMap = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);

		/// <summary>
		/// Payment mode to account id. None, Coupon and Partial have no entry here.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static Dictionary<enPaymentMode, string> m_AccountTypeMap = new Dictionary<enPaymentMode, string>();

		/// <summary>
		/// Payment mode to account record, read by both ledger methods to pick the cash, card,
		/// bank, mobile-money or EFT account for a settled amount. Only the six modes set in the
		/// static constructor are present, so indexing with None, Coupon or Partial throws
		/// KeyNotFoundException.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static Dictionary<enPaymentMode, VMAccounts> m_PaymentToAccountMap = new Dictionary<enPaymentMode, VMAccounts>(); 

		/// <summary>
		/// Payment mode to sale description text; unlike the two account maps it also covers None,
		/// Coupon and Partial.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static Dictionary<enPaymentMode, string> m_EntryDescMap = new Dictionary<enPaymentMode, string>(); 

		/// <summary>
		/// Currency lookup keyed ordinally ignoring case; nothing in this class adds entries, so it
		/// stays empty unless callers fill it through MultiCurrencyMap.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static Dictionary<string, LSTCurrency> m_MultiCurrencyMap = new Dictionary<string, LSTCurrency>(StringComparer.OrdinalIgnoreCase);

		/// <summary>
		/// Reading AccountNamesMap first makes the class's first use query the database; an
		/// exception thrown there surfaces to callers as a TypeInitializationException.
		/// </summary>
		static CAccountingManager() {
			var _ = AccountNamesMap;

			// These ids come from the same POSConstants records stored in PaymentToAccountMap
			// below, so both maps name the same account for each mode.
			m_AccountTypeMap[enPaymentMode.Cash] = POSConstants.ACCOUNT_Cash.AccountIdPK;
			m_AccountTypeMap[enPaymentMode.DebitCard] = POSConstants.ACCOUNT_Debit_Cards.AccountIdPK;
			m_AccountTypeMap[enPaymentMode.CreditCard] = POSConstants.ACCOUNT_Credit_Cards.AccountIdPK;
			m_AccountTypeMap[enPaymentMode.Cheque] = POSConstants.ACCOUNT_Bank_Account.AccountIdPK;
			m_AccountTypeMap[enPaymentMode.MobileMoney] = POSConstants.ACCOUNT_Mobile_Money.AccountIdPK;
			m_AccountTypeMap[enPaymentMode.EFT] = POSConstants.ACCOUNT_EFT.AccountIdPK;

			// None falls back to the cash-sale wording.
			m_EntryDescMap[enPaymentMode.None] = "Cash Sale";
			m_EntryDescMap[enPaymentMode.Cash] = "Cash Sale";
			m_EntryDescMap[enPaymentMode.DebitCard] = "Debit Card Sale";
			m_EntryDescMap[enPaymentMode.CreditCard] = "Credit Card Sale";
			m_EntryDescMap[enPaymentMode.Cheque] = "Cheque Sale";
			m_EntryDescMap[enPaymentMode.Coupon] = "Coupon Sale";
			m_EntryDescMap[enPaymentMode.Partial] = "Partial Sale";
			m_EntryDescMap[enPaymentMode.MobileMoney] = "Mobile Money Sale";
			m_EntryDescMap[enPaymentMode.EFT] = "EFT Sale";

			m_PaymentToAccountMap[enPaymentMode.Cash] = POSConstants.ACCOUNT_Cash;
			m_PaymentToAccountMap[enPaymentMode.DebitCard] = POSConstants.ACCOUNT_Debit_Cards;
			m_PaymentToAccountMap[enPaymentMode.CreditCard] = POSConstants.ACCOUNT_Credit_Cards;
			m_PaymentToAccountMap[enPaymentMode.Cheque] = POSConstants.ACCOUNT_Bank_Account;
			m_PaymentToAccountMap[enPaymentMode.MobileMoney] = POSConstants.ACCOUNT_Mobile_Money;
			m_PaymentToAccountMap[enPaymentMode.EFT] = POSConstants.ACCOUNT_EFT;
		}
		
		#region Properties
		/// <summary>
		/// Each read takes a fresh Stopwatch timestamp, counted in Stopwatch.Frequency ticks rather
		/// than DateTime ticks; it never touches m_LastTransactionNumber.
		/// </summary>
		public static long NextEntrySequenceNumber {
			get {
				long bl = -1;
				lock (SyncLocker) {
					//NOTE: This number is used as Unique identifier on all Ledger Entries. So It has to very very LONG number.
					bl = Stopwatch.GetTimestamp();
				}
				return bl;
			}
		}

		/// <summary>
		/// Seeded once with a timestamp by the double check below, then returns whatever
		/// NextTransactionNumber last stored.
		/// </summary>
		public static long LastTransactionNumber {
			get {
				if (m_LastTransactionNumber == -1) {
					lock (SyncLocker) {
						// Second check inside the lock so concurrent first readers seed the field
						// only once.
						if (m_LastTransactionNumber == -1) {
							m_LastTransactionNumber = Stopwatch.GetTimestamp();
						}
					}
				}
				return m_LastTransactionNumber;
			}
		}

		/// <summary>
		/// Stores a new timestamp in the shared field, then returns the field after leaving the
		/// lock.
		/// </summary>
		public static long NextTransactionNumber {
			get {
				lock (SyncLocker) {
					m_LastTransactionNumber = Stopwatch.GetTimestamp();
				}
				return m_LastTransactionNumber;
			}
		}
		/// <summary>
		/// Loads names only while the dictionary is empty. If the database yields no rows, the
		/// count stays zero and every later read queries again.
		/// </summary>
		public static Dictionary<string, string> AccountNamesMap {
			get {
				// The local refers to the same dictionary object as the field, so
				// GetAccountNamesMap fills the shared static instance.
				var _accountNamesMap = m_AccountNamesMap;
				if (_accountNamesMap.Count == 0) {
					lock (SyncLocker) {
						// Rechecked inside the lock so only the first of several concurrent
						// readers runs the query.
						if (_accountNamesMap.Count == 0) {
							using (var dbContext = new CDbContext()) {
								// The context is disposed as soon as the map is filled.
								dbContext.GetAccountNamesMap(_accountNamesMap);
							}
						}
					}
				}
				return m_AccountNamesMap;
			}
		}

		/// <summary>
		/// These four properties hand out the live static dictionaries, so any change a caller
		/// makes is seen by all later callers.
		/// </summary>
		public static Dictionary<enPaymentMode, string> AccountTypeMap {
			get { return m_AccountTypeMap; }
		}
		public static Dictionary<enPaymentMode, VMAccounts> PaymentToAccountMap {
			get { return m_PaymentToAccountMap; }
		}
		public static Dictionary<enPaymentMode, string> EntryDescMap {
			get { return m_EntryDescMap; }
		}

		public static Dictionary<string, LSTCurrency> MultiCurrencyMap {
			get { return m_MultiCurrencyMap; }
		}

		#endregion

		#region Funcations
		/// <summary>
		/// Queues the purchase as ledger rows: an inventory debit, tax debits, a supplier credit
		/// and, when part was paid, a settlement pair. Example: taxable subtotal 100, one item tax
		/// rule of 15 on the default account, GrandTotal 115, SettledAmount 50 in Cash gives
		/// Inventories debit 100, Sales Tax Receivable debit 15, supplier credit 115, supplier
		/// debit 50, Cash credit 50.
		/// </summary>
		public static void CreatePurchaseLedgerEntries(VMPurchaseOrders _PurchaseOrder, DbEntityList _DbEntities) {
			// One timestamp is taken up front so every row of this purchase carries the same
			// CreatedDate.
			DateTime _CreatedDate = CDT.GetCurrentDateTime();
			// Drawn once so every row of this purchase shares the transaction number, while each
			// row gets its own EntrySequenceNumber.
			var _TransactionNumber = CAccountingManager.NextTransactionNumber;

			//Goods Purchase
			var _LedgerGoodsPurchase = new LedgerGeneral() {
				LedgerIdPK = Guid.NewGuid().ToString(),
				AccountIdFK = POSConstants.ACCOUNT_Inventories.AccountIdPK,
				StartEndOfDayId = _PurchaseOrder.StartEndOfDayId,
				EntrySequenceNumber = CAccountingManager.NextEntrySequenceNumber,
				TransactionNumber = _TransactionNumber,
				EntryDescription = CLocale.GetTextByName("PURCHASED_FROM_SUPPLIER", "Merchandise purchased from supplier."),
				PaymentMode = _PurchaseOrder.PaymentInfo.PaymentMode,
				Debit = _PurchaseOrder.GrandTaxableSubTotal,
				Credit = 0,
				LedgerGeneralSourceTypeIdFK = 2, //1. Sale, 2. Purchase, Reject/Return etc
				LedgerGeneralSourceSourceIdFK = _PurchaseOrder.PurchaseOrderIdPK,
				OfficeIdFK = _PurchaseOrder.OfficeIdFK,
				SalesDeskIdFK = _PurchaseOrder.SalesDeskIdFK,
				CreatedBy = _PurchaseOrder.CompletedByUserProfileId,
				CreatedDate = _CreatedDate,
			};
			// Inventory is debited with the taxable subtotal; the tax is posted in its own rows
			// below.
			_DbEntities.Insert(_LedgerGoodsPurchase);

            //
            // Insert Sale Tax
            //
		    if (_PurchaseOrder.GrandTaxAmount > 0) {

		        // Groups tax rule results by the account they post to, so each account gets a
		        // single summed row rather than one row per rule.
		        var taxAccountEntries = new Dictionary<string, List<VMTaxDefinitionPurchased>>();

		        // Each item goes through exactly one of two paths: its applied tax rules when it
		        // has any, otherwise its own ItemTotalTax.
		        foreach (var _OrderItem in _PurchaseOrder.OrderItems) {

		            // The null-conditional chain treats a null item or a null rule list as "no
		            // rules", which leads to the ItemTotalTax path.
		            if (_OrderItem?.AppliedTaxRuleList?.Count > 0) {

		                foreach (var _TaxDefinition in _OrderItem.AppliedTaxRuleList) {

		                    // Rules that produced zero or negative tax are left out of the
		                    // grouping.
		                    if (_TaxDefinition.TotalTaxAmountCalculated <= 0)
		                        continue;

		                    // Uses Sales Tax Receivable unless the rule's tax definition names its
		                    // own non-blank account.
		                    string _DefaultTaxAccountId = POSConstants.ACCOUNT_Sales_Tax_Receivable.AccountIdPK;
		                    if (_TaxDefinition.TaxDefinition != null && string.IsNullOrWhiteSpace(_TaxDefinition.TaxDefinition.AccountIdFK) == false)
		                        _DefaultTaxAccountId = _TaxDefinition.TaxDefinition.AccountIdFK;

		                    // Creates the account's list the first time that account appears.
		                    if (false == taxAccountEntries.ContainsKey(_DefaultTaxAccountId))
		                        taxAccountEntries[_DefaultTaxAccountId] = new List<VMTaxDefinitionPurchased>();
                            taxAccountEntries[_DefaultTaxAccountId].Add(_TaxDefinition);
		                }
                        // Skips the per-item row, so tax from items with rules is posted only
                        // once, through the grouping.
                        continue;
		            }
                   

		            // Items with no applied rules each get their own Sales Tax Receivable debit
		            // for their ItemTotalTax; this cast fails for items of another type.
		            if (((VMPurchaseOrderItems)_OrderItem).ItemTotalTax > 0) {
		                //Sales Tax
		                var _LedgerSaleTax = new LedgerGeneral() {
		                    LedgerIdPK = Guid.NewGuid().ToString(),
		                    AccountIdFK = POSConstants.ACCOUNT_Sales_Tax_Receivable.AccountIdPK,
		                    StartEndOfDayId = _PurchaseOrder.StartEndOfDayId,
		                    EntrySequenceNumber = CAccountingManager.NextEntrySequenceNumber,
		                    TransactionNumber = _TransactionNumber,
		                    EntryDescription = CLocale.GetTextByName("SALE_TAX_PAID_ON_PURCHASES", "Sale Tax Paid On Purchases."),
		                    PaymentMode = _PurchaseOrder.PaymentInfo.PaymentMode,
		                    Debit = ((VMPurchaseOrderItems)_OrderItem).ItemTotalTax,
		                    Credit = 0.0M,
		                    LedgerGeneralSourceTypeIdFK = 2, //1. Sale, 2. Purchase, Reject/Return etc
		                    LedgerGeneralSourceSourceIdFK = _PurchaseOrder.PurchaseOrderIdPK,
		                    OfficeIdFK = _PurchaseOrder.OfficeIdFK,
		                    SalesDeskIdFK = _PurchaseOrder.SalesDeskIdFK,
		                    CreatedBy = _PurchaseOrder.CompletedByUserProfileId,
		                    CreatedDate = _CreatedDate,
		                };
		                _DbEntities.Insert(_LedgerSaleTax);
		            }
		        }

		        // One debit per grouped account. Example: rules of 5 and 3 on account A and 2 on
		        // the default account give a debit of 8 to A and 2 to Sales Tax Receivable.
		        if(taxAccountEntries.Count > 0) {
                    foreach(var _TaxAccountId in taxAccountEntries.Keys) {
                        if (taxAccountEntries[_TaxAccountId].Count > 0) {
                            decimal _ItemTotalTax = 0.0M;
                            foreach (var _TaxDefinition in taxAccountEntries[_TaxAccountId]) {
                                _ItemTotalTax += _TaxDefinition.TotalTaxAmountCalculated;
                            }
                            // An account whose rules sum to zero or less gets no row.
                            if (_ItemTotalTax <= 0)
                                continue;

                            // The default account's row names that account. Any other id here came
                            // from a non-null TaxDefinition, so the first rule's definition name
                            // is read for the label.
                            var _TranDesc = $"{CLocale.GetTextByName("SALE_TAX_PAID_ON_PURCHASES", "Sale Tax Paid On Purchases.")} ({POSConstants.ACCOUNT_Sales_Tax_Receivable.AccountName})";
                            // The comparison ignores case, so an id that differs from the default
                            // only by case still gets the default label.
                            if(string.Compare(_TaxAccountId, POSConstants.ACCOUNT_Sales_Tax_Receivable.AccountIdPK, true) != 0)
                                _TranDesc = $"{CLocale.GetTextByName("SALE_TAX_PAID_ON_PURCHASES", "Sale Tax Paid On Purchases.")} ({taxAccountEntries[_TaxAccountId][0].TaxDefinition.TaxDefinitionName})";

                            var _LedgerSaleTax = new LedgerGeneral() {
                                LedgerIdPK = Guid.NewGuid().ToString(),
                                AccountIdFK = _TaxAccountId,
                                StartEndOfDayId = _PurchaseOrder.StartEndOfDayId,
                                EntrySequenceNumber = CAccountingManager.NextEntrySequenceNumber,
                                TransactionNumber = _TransactionNumber,
                                EntryDescription = _TranDesc,
                                PaymentMode = _PurchaseOrder.PaymentInfo.PaymentMode,
                                Debit = _ItemTotalTax,
                                Credit = 0.0M,
                                LedgerGeneralSourceTypeIdFK = 2, //1. Sale, 2. Purchase, Reject/Return etc
                                LedgerGeneralSourceSourceIdFK = _PurchaseOrder.PurchaseOrderIdPK,
                                OfficeIdFK = _PurchaseOrder.OfficeIdFK,
                                SalesDeskIdFK = _PurchaseOrder.SalesDeskIdFK,
                                CreatedBy = _PurchaseOrder.CompletedByUserProfileId,
                                CreatedDate = _CreatedDate,
                            };
                            // The grouped row uses the same source type and transaction number as
                            // the other purchase rows.
                            _DbEntities.Insert(_LedgerSaleTax);
                        }
                    }
		        }
            }

            //
            // Purchase From Party
            //

            var _LedgerPurchaseFromParty = new LedgerGeneral() {
				LedgerIdPK = Guid.NewGuid().ToString(),
				AccountIdFK = _PurchaseOrder.PurchasedFromAccountIdFK, //purchase from
				StartEndOfDayId = _PurchaseOrder.StartEndOfDayId,
				EntrySequenceNumber = CAccountingManager.NextEntrySequenceNumber,
				TransactionNumber = _TransactionNumber,
				EntryDescription = CLocale.GetTextByName("PURCHASED_FROM_SUPPLIER", "Merchandise purchased from supplier."),
				PaymentMode = _PurchaseOrder.PaymentInfo.PaymentMode,
				Debit = 0,
				Credit = _PurchaseOrder.GrandTotal,
				LedgerGeneralSourceTypeIdFK = 2, //1. Sale, 2. Purchase, Reject/Return etc
				LedgerGeneralSourceSourceIdFK = _PurchaseOrder.PurchaseOrderIdPK,
				OfficeIdFK = _PurchaseOrder.OfficeIdFK,
				SalesDeskIdFK = _PurchaseOrder.SalesDeskIdFK,
				CreatedBy = _PurchaseOrder.CompletedByUserProfileId,
				CreatedDate = _CreatedDate,
			};
			// The supplier is credited with the full GrandTotal, whatever was paid now.
			_DbEntities.Insert(_LedgerPurchaseFromParty);

			//purchase from
			if (_PurchaseOrder.PaymentInfo.SettledAmount > 0) {
                // Create Settled amount Credit Entry
				var _LedgerPurchaseFromPartyOnSettleAmount = new LedgerGeneral() {
					LedgerIdPK = Guid.NewGuid().ToString(),
					AccountIdFK = _PurchaseOrder.PurchasedFromAccountIdFK, // Purchased From Party
					StartEndOfDayId = _PurchaseOrder.StartEndOfDayId,
					EntrySequenceNumber = CAccountingManager.NextEntrySequenceNumber,
					TransactionNumber = _TransactionNumber,
					EntryDescription = CLocale.GetTextByName("PURCHASED_FROM_SUPPLIER", "Merchandise purchased from supplier."),
					PaymentMode = _PurchaseOrder.PaymentInfo.PaymentMode,
					Debit = _PurchaseOrder.PaymentInfo.SettledAmount,
					Credit = 0,
					LedgerGeneralSourceTypeIdFK = 2, //1. Sale, 2. Purchase, Reject/Return etc
					LedgerGeneralSourceSourceIdFK = _PurchaseOrder.PurchaseOrderIdPK,
					OfficeIdFK = _PurchaseOrder.OfficeIdFK,
					SalesDeskIdFK = _PurchaseOrder.SalesDeskIdFK,
					CreatedBy = _PurchaseOrder.CompletedByUserProfileId,
					CreatedDate = _CreatedDate,
				};
				// The settled part is debited back to the supplier, lowering what is still owed to
				// them.
				_DbEntities.Insert(_LedgerPurchaseFromPartyOnSettleAmount);

                // Create Payment mode debit entries
                var _LedgerPurchaseFromPaymentAccountDebit= new LedgerGeneral() {
					LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = PaymentToAccountMap[(enPaymentMode)_PurchaseOrder.PaymentInfo.PaymentMode].AccountIdPK,
					StartEndOfDayId = _PurchaseOrder.StartEndOfDayId,
					EntrySequenceNumber = CAccountingManager.NextEntrySequenceNumber,
					TransactionNumber = _TransactionNumber,
					EntryDescription = CLocale.GetTextByName("PURCHASED_FROM_SUPPLIER", "Merchandise purchased from supplier."),
					PaymentMode = _PurchaseOrder.PaymentInfo.PaymentMode,
					Debit = 0,
					Credit = _PurchaseOrder.PaymentInfo.SettledAmount,
					LedgerGeneralSourceTypeIdFK = 2, //1. Sale, 2. Purchase, Reject/Return etc
					LedgerGeneralSourceSourceIdFK = _PurchaseOrder.PurchaseOrderIdPK,
					OfficeIdFK = _PurchaseOrder.OfficeIdFK,
					SalesDeskIdFK = _PurchaseOrder.SalesDeskIdFK,
					CreatedBy = _PurchaseOrder.CompletedByUserProfileId,
					CreatedDate = _CreatedDate,
				};
				// The matching credit goes to the account PaymentToAccountMap gives for the
				// payment mode; PaymentMode must be one of the six mapped modes whenever
				// SettledAmount is positive.
				_DbEntities.Insert(_LedgerPurchaseFromPaymentAccountDebit);
			}
        }

		/// <summary>
		/// Queues rows for goods returned to a supplier, in this order: supplier debit,
		/// returned-inventory credit, a tax credit when GrandTaxAmount is positive, and a
		/// payment-account debit with a supplier credit when SettledAmount is positive. All rows
		/// share one transaction number and use source type 4 where purchases use 2.
		/// </summary>
		public static void CreatePurchaseReturnedLedgerEntries(VMPurchaseOrdersReturned _PurchaseReturned, DbEntityList _EntityList) {
			// One timestamp and one transaction number cover every row of this return.
			DateTime _CreatedDate = CDT.GetCurrentDateTime();
			var _TransactionNumber = CAccountingManager.NextTransactionNumber;

			//paid to party
			var _LedgerGoodsPurchase = new LedgerGeneral() {
				LedgerIdPK = Guid.NewGuid().ToString(),
				AccountIdFK = _PurchaseReturned.PurchasedFromAccountIdFK,
				StartEndOfDayId = _PurchaseReturned.StartEndOfDayId,
				EntrySequenceNumber = CAccountingManager.NextEntrySequenceNumber,
				TransactionNumber = _TransactionNumber,
				EntryDescription = CLocale.GetTextByName("RETURNED_TO_SUPPLIER", "Merchandise returned to supplier."),
				PaymentMode = _PurchaseReturned.PaymentInfo.PaymentMode,
				Debit = _PurchaseReturned.GrandTotal,
				Credit =0,
				LedgerGeneralSourceTypeIdFK = 4, //1. Sale, 2. Purchase, Reject/Return etc
				LedgerGeneralSourceSourceIdFK = _PurchaseReturned.PurchaseOrderIdPK,
				OfficeIdFK = _PurchaseReturned.OfficeIdFK,
				SalesDeskIdFK = _PurchaseReturned.SaleDeskId,
				CreatedBy = _PurchaseReturned.CompletedByUserProfileId,
				CreatedDate = _CreatedDate,
			};
			// The supplier is debited with the full GrandTotal of the return.
			_EntityList.Insert(_LedgerGoodsPurchase);

			var _LedgerGoodsPurchase2 = new LedgerGeneral() {
				LedgerIdPK = Guid.NewGuid().ToString(),
				AccountIdFK = POSConstants.ACCOUNT_Inventories_Rejected_And_Returned_To_Supplier.AccountIdPK,
				StartEndOfDayId = _PurchaseReturned.StartEndOfDayId,
				EntrySequenceNumber = CAccountingManager.NextEntrySequenceNumber,
				TransactionNumber = _TransactionNumber,
				EntryDescription = CLocale.GetTextByName("RETURNED_TO_SUPPLIER", "Merchandise returned to supplier."),
				PaymentMode = _PurchaseReturned.PaymentInfo.PaymentMode,
				Debit = 0,
				Credit = _PurchaseReturned.GrandTotal,
				LedgerGeneralSourceTypeIdFK = 4, //1. Sale, 2. Purchase, Reject/Return etc
				LedgerGeneralSourceSourceIdFK = _PurchaseReturned.PurchaseOrderIdPK,
				OfficeIdFK = _PurchaseReturned.OfficeIdFK,
				SalesDeskIdFK = _PurchaseReturned.SaleDeskId,
				CreatedBy = _PurchaseReturned.CompletedByUserProfileId,
				CreatedDate = _CreatedDate,
			};
			// The credit goes to the rejected-and-returned inventory account, not to the
			// Inventories account a purchase debits.
			_EntityList.Insert(_LedgerGoodsPurchase2);

			//Sales Tax less
			if (_PurchaseReturned.GrandTaxAmount > 0) {
				// Sales Tax Receivable is credited with the return's whole GrandTaxAmount in one
				// row; the per-rule grouping used for purchases is not applied here.
				var _LedgerSaleTax = new LedgerGeneral() {
					LedgerIdPK = Guid.NewGuid().ToString(),
					AccountIdFK = POSConstants.ACCOUNT_Sales_Tax_Receivable.AccountIdPK,
					StartEndOfDayId = _PurchaseReturned.StartEndOfDayId,
					EntrySequenceNumber = CAccountingManager.NextEntrySequenceNumber,
					TransactionNumber = _TransactionNumber,
					EntryDescription = CLocale.GetTextByName("SALE_TAX_LESS_PAID_ON_PURCHASES", "Sale Tax Less Paid On Purchases."),
					PaymentMode = _PurchaseReturned.PaymentInfo.PaymentMode,
					Debit = 0,
					Credit = _PurchaseReturned.GrandTaxAmount,
					LedgerGeneralSourceTypeIdFK = 4, //1. Sale, 2. Purchase, Reject/Return etc
					LedgerGeneralSourceSourceIdFK = _PurchaseReturned.PurchaseOrderIdPK,
					OfficeIdFK = _PurchaseReturned.OfficeIdFK,
					SalesDeskIdFK = _PurchaseReturned.SaleDeskId,
					CreatedBy = _PurchaseReturned.CompletedByUserProfileId,
					CreatedDate = _CreatedDate,
				};
				// Only added when GrandTaxAmount is above zero.
				_EntityList.Insert(_LedgerSaleTax);
			}

			//purchase from
			if (_PurchaseReturned.PaymentInfo.SettledAmount > 0) {
				// The payment account is chosen from PaymentToAccountMap by payment mode, the same
				// lookup used for purchases, with the same need for a mapped mode.
				var _LedgerPurchaseFromParty = new LedgerGeneral() {
					LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = PaymentToAccountMap[(enPaymentMode)_PurchaseReturned.PaymentInfo.PaymentMode].AccountIdPK,
					StartEndOfDayId = _PurchaseReturned.StartEndOfDayId,
					EntrySequenceNumber = CAccountingManager.NextEntrySequenceNumber,
					TransactionNumber = _TransactionNumber,
					EntryDescription = CLocale.GetTextByName("RETURNED_TO_SUPPLIER", "Merchandise returned to supplier."),
					PaymentMode = _PurchaseReturned.PaymentInfo.PaymentMode,
					Debit = _PurchaseReturned.PaymentInfo.SettledAmount,
					Credit = 0,
					LedgerGeneralSourceTypeIdFK = 4, //1. Sale, 2. Purchase, Reject/Return etc
					LedgerGeneralSourceSourceIdFK = _PurchaseReturned.PurchaseOrderIdPK,
					OfficeIdFK = _PurchaseReturned.OfficeIdFK,
					SalesDeskIdFK = _PurchaseReturned.SaleDeskId,
					CreatedBy = _PurchaseReturned.CompletedByUserProfileId,
					CreatedDate = _CreatedDate,
				};
				// The settled amount is debited to the payment account.
				_EntityList.Insert(_LedgerPurchaseFromParty);

				// The same settled amount is credited back to the supplier, pairing with the debit
				// above.
				var _LedgerPurchaseFromParty3 = new LedgerGeneral() {
					LedgerIdPK = Guid.NewGuid().ToString(),
					AccountIdFK = _PurchaseReturned.PurchasedFromAccountIdFK,
					StartEndOfDayId = _PurchaseReturned.StartEndOfDayId,
					EntrySequenceNumber = CAccountingManager.NextEntrySequenceNumber,
					TransactionNumber = _TransactionNumber,
					EntryDescription = CLocale.GetTextByName("RETURNED_TO_SUPPLIER", "Merchandise returned to supplier."),
					PaymentMode = _PurchaseReturned.PaymentInfo.PaymentMode,
					Debit = 0,
					Credit = _PurchaseReturned.PaymentInfo.SettledAmount,
					LedgerGeneralSourceTypeIdFK = 4, //1. Sale, 2. Purchase, Reject/Return etc
					LedgerGeneralSourceSourceIdFK = _PurchaseReturned.PurchaseOrderIdPK,
					OfficeIdFK = _PurchaseReturned.OfficeIdFK,
					SalesDeskIdFK = _PurchaseReturned.SaleDeskId,
					CreatedBy = _PurchaseReturned.CompletedByUserProfileId,
					CreatedDate = _CreatedDate,
				};
				// Last row of the return; all rows are only queued in the entity list.
				_EntityList.Insert(_LedgerPurchaseFromParty3);
			}
		}


		#endregion

		/// <summary>
		/// A static settable context shared by all callers; nothing in this class reads it.
		/// </summary>
		public static CRequestContext RequestContext { get; set; }
	}

	#endregion
}
