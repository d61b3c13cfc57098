/*
 * Maps bank, credit-card, debit-card and mobile-money account rows from the database context into
 * view models, and saves bank and card accounts together with a matching ledger account. Each list
 * method calls an m_DbContext query, copies every returned entity into a fresh view model with
 * CValueIjector.InjectFrom, and turns any exception into enReturnCode.EXCEPTION after logging it.
 * Each save method first looks up existing rows, then queues inserts or updates in one
 * DbEntityList and hands them to SaveUpdateTransaction in a single final call. A new bank or card
 * row and its ledger row share one generated GUID, which is how the update path later finds both.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ElteRio.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
namespace ElteRio.LinkedPOS.AppContext
{
	public partial class CAppContext : CDisposable, ILinkedPOS, IElteRio
	{
		/// <summary>
		/// Looks up one bank account by its key through GetBankAccountsList. The return code of
		/// that list call is passed through unchanged, so OK with no match is possible; in that
		/// case _BankAccount keeps whatever value the caller passed in.
		/// </summary>
		public enReturnCode GetBankAccount(string _BankAccountId, ref VMBankAccounts _BankAccount)
		{
			// A single EqualTo filter on the BankAccountIdPK column, typed as string text, is what
			// narrows the list query to the requested id.
			List<CDFilter> list = new List<CDFilter>()
			{
				new CDFilter()
				{
					FieldName="BankAccountIdPK",
					CLRDataType=typeof(string).ToString(),
					ContentType=enContentType.Text,
					Operator="EqualTo"
				}
			};
			list[0].Values.Add(_BankAccountId);
			list[0].Values.Add(_BankAccountId);
			List<VMBankAccounts> bankAccounts = new List<VMBankAccounts>();
			enReturnCode bankAccountsList = this.GetBankAccountsList(list, ref bankAccounts);
			if (bankAccountsList == enReturnCode.OK)
			{
				List<VMBankAccounts> matchingAccounts = bankAccounts;
				// Only the first match is used. It is copied into a new VMBankAccounts so the
				// caller does not get the list's own element.
				if ((matchingAccounts != null && matchingAccounts.Count > 0))
				{
					_BankAccount = CValueIjector.InjectFrom<VMBankAccounts>(new VMBankAccounts(), bankAccounts[0]);
				}
			}
			return bankAccountsList;
		}

		/// <summary>
		/// Reads bank accounts matching _FilterList from the database context and maps each into a
		/// VMBankAccounts. Any exception is logged and reported as EXCEPTION rather than thrown.
		/// </summary>
		public enReturnCode GetBankAccountsList(List<CDFilter> _FilterList, ref List<VMBankAccounts> HOBankAccountsList)
		{
			enReturnCode enReturnCode;
			enReturnCode enReturnCode2 = enReturnCode.OK;
			try
			{
				List<BankAccounts> _results = null;
				enReturnCode2 = this.m_DbContext.GetBankAccountsList(this.m_RequestContext, ref _results, _FilterList);
				// The output list is replaced after the query returns, so on a non-OK code the
				// caller receives an empty list. If the query throws, the caller's list is left as
				// it was.
				HOBankAccountsList = new List<VMBankAccounts>();
				if (enReturnCode2 == enReturnCode.OK)
				{
					// Each entity is mapped by property copy into a new view model, keeping the
					// database order.
					foreach (BankAccounts _Value in _results)
					{
						HOBankAccountsList.Add(CValueIjector.InjectFrom<VMBankAccounts>(new VMBankAccounts(), _Value));
					}
				}
				enReturnCode = enReturnCode2;
			}
			catch (Exception value)
			{
				// Exceptions from the query or from mapping both end here, are written to the log,
				// and become the EXCEPTION code.
				CLoggingHelper.INSTANCE.Write(value);
				enReturnCode = enReturnCode.EXCEPTION;
			}
			return enReturnCode;
		}

		/// <summary>
		/// Inserts or updates a bank account and its ledger Accounts row, chosen by
		/// _BankAccount.Action: Insert takes the insert path, and every other action takes the
		/// update path. Nothing is written until SaveUpdateTransaction runs at the end, so every
		/// early return leaves the database unchanged by this call. Exceptions are not caught here.
		/// </summary>
		public enReturnCode SaveUpdateBankAccount(VMBankAccounts _BankAccount)
		{
			enReturnCode enReturnCode = enReturnCode.OK;
			BankAccounts _Entity = null;
			// Both lookups run before the action is checked, so a failing lookup by account number
			// or IBAN aborts updates as well as inserts.
			enReturnCode enReturnCode2 = this.m_DbContext.GetFirstOrDefault<BankAccounts>(ref _Entity, new { AccountNumber = _BankAccount.AccountNumber });
			if (enReturnCode2 != enReturnCode.OK)
			{
				return enReturnCode2;
			}
			BankAccounts _Entity2 = null;
			enReturnCode enReturnCode3 = this.m_DbContext.GetFirstOrDefault<BankAccounts>(ref _Entity2, new { IBAN = _BankAccount.IBAN });
			if (enReturnCode3 != enReturnCode.OK)
			{
				return enReturnCode3;
			}
			DateTime currentDateTime = CUtility.GetCurrentDateTime();
			// Collects every insert and update so they go to the database together in the final
			// SaveUpdateTransaction call.
			DbEntityList dbEntityList = new DbEntityList();
			if (_BankAccount.Action == enAction.Insert)
			{
				// Account number is checked before IBAN, so when both already exist the caller
				// gets EXISTED_ACCOUNT_NUMBER.
				if (_Entity != null)
				{
					return enReturnCode = enReturnCode.EXISTED_ACCOUNT_NUMBER;
				}
				if (_Entity2 != null)
				{
					return enReturnCode = enReturnCode.EXISTED_ACCOUNT_IBAN;
				}
				// The new GUID is written back into the caller's view model before the copy, so
				// the BankAccounts row, the Accounts row (AccountIdPK) and the sync rows all carry
				// the same id.
				_BankAccount.BankAccountIdPK = Guid.NewGuid().ToString();
				dbEntityList.Insert(CValueIjector.InjectFrom<BankAccounts>(new BankAccounts(), _BankAccount));
				int _Counter = 0;
				// The next ledger number is the stored maximum plus one. For example, a counter of
				// 41 becomes 42, giving RegistrationNumber 1010000042 and AccountCode
				// "1000.1000.1000.3000.00000042", with the counter left-padded to eight digits.
				enReturnCode3 = this.GetMaxCounter((int)enCounter.Accounts, ref _Counter);
				_Counter++;
				// The ledger account is created under the cash and cash equivalents sub-head with
				// zero opening credit and debit, status 1, office -1, and the license's country.
				// Its name, comments and contact fields come from the bank account's title and
				// branch details.
				Accounts _entity = new Accounts
				{
					AccountIdPK = _BankAccount.BankAccountIdPK,
					RegistrationNumber = unchecked(1010000000 + (long)_Counter),
					AccountCode = "1000.1000.1000.3000." + _Counter.ToString().PadLeft(8, '0'),
					SubHeadIdFK = new int?(POSConstants.ACCOUNT_SUB_HEAD_Cash_and_Cash_Equivalent.SubHeadIdPK),
					AccountNumber = _BankAccount.AccountNumber,
					AccountName = _BankAccount.AccountTitle,
					Phone = _BankAccount.BranchPhone,
					Fax = _BankAccount.BranchFax,
					ContactPersonName = string.Empty,
					Mobile = string.Empty,
					Email = _BankAccount.BranchEmail,
					PostalAddress = _BankAccount.BranchAddress,
					City = _BankAccount.City,
					StateOrProvince = _BankAccount.StateOrProvince,
					ZipCode = string.Empty,
					CountryISOFK = CLicenseInfo.INSTANCE.CountryISO,
					AccountStatusIdFK = 1,
					AccountTypeIdFK = 0,
					OfficeIdFK = -1,
					OpeningCR = new decimal?(0.0m),
					OpeningDR = new decimal?(0.0m),
					Comments = _BankAccount.AccountTitle,
					EffectsBalanceSheet = 1,
					Visible = 1,
					Editable = 1,
					CreatedDate = currentDateTime,
					CreatedBy = this.m_CurrentUser.UserId,
					ModifiedDate = new DateTime?(currentDateTime),
					ModifiedBy = new int?(this.m_CurrentUser.UserId),
					LangauageISO = "EN"
				};
				dbEntityList.Insert(_entity);
				// Only the BIG edition running in HO client mode queues sync rows, one per office
				// returned by GetOfficesList, each carrying the new bank account's id.
				if (CLicenseInfo.INSTANCE.Edition == enEdition.BIG && CLicenseInfo.INSTANCE.ClientMode == enClientMode.HO)
				{
					List<VMOrgOffices> _Offices = new List<VMOrgOffices>();
					this.GetOfficesList(ref _Offices, null);
					if (_Offices != null && _Offices.Count > 0)
					{
						foreach (VMOrgOffices _Office in _Offices)
						{
							// Offices with a negative id are skipped, so no sync row is written
							// for them.
							if (_Office.OfficeIdPK >= 0)
							{
								dbEntityList.Insert(new SyncTracking
								{
									EntityState = 0,
									SyncEntityId = 69,
									SyncFlag = 0,
									RECID1CHAR36 = _BankAccount.BankAccountIdPK,
									OfficeIdFK = _Office.OfficeIdPK,
									CREATEDON = currentDateTime,
									TICKCOUNT = currentDateTime.Ticks
								});
							}
						}
					}
				}
			}
			else
			{
				// The update path reloads the stored bank account and its ledger account by the
				// shared id. A non-OK lookup returns at once, before anything is queued.
				BankAccounts _Entity3 = null;
				enReturnCode3 = this.m_DbContext.GetFirstOrDefault<BankAccounts>(ref _Entity3, new { BankAccountIdPK = _BankAccount.BankAccountIdPK });
				if (enReturnCode3 != enReturnCode.OK)
				{
					return enReturnCode3;
				}
				Accounts _Account = null;
				enReturnCode3 = this.m_DbContext.GetFirstOrDefault<Accounts>(ref _Account, new { AccountIdPK = _BankAccount.BankAccountIdPK });
				if (enReturnCode3 != enReturnCode.OK)
				{
					return enReturnCode3;
				}
				// Only these descriptive and status fields are overwritten; AccountNumber and IBAN
				// on the stored row stay as they were.
				_Entity3.AccountTitle = _BankAccount.AccountTitle;
				_Entity3.BankName = _BankAccount.BankName;
				_Entity3.BranchCode = _BankAccount.BranchCode;
				_Entity3.BranchName = _BankAccount.BranchName;
				_Entity3.SWIFTCode = _BankAccount.SWIFTCode;
				_Entity3.BranchEmail = _BankAccount.BranchEmail;
				_Entity3.BranchPhone = _BankAccount.BranchPhone;
				_Entity3.BranchFax = _BankAccount.BranchFax;
				_Entity3.BranchAddress = _BankAccount.BranchAddress;
				_Entity3.City = _BankAccount.City;
				_Entity3.StateOrProvince = _BankAccount.StateOrProvince;
				_Entity3.StatusIdFK = _BankAccount.StatusIdFK;
				dbEntityList.Update(_Entity3);
				// The ledger account mirrors the new title and branch contact details, and its
				// modified stamp is set to the same timestamp used for this save.
				_Account.AccountName = _BankAccount.AccountTitle;
				_Account.Email = _BankAccount.BranchEmail;
				_Account.Phone = _BankAccount.BranchPhone;
				_Account.Fax = _BankAccount.BranchFax;
				_Account.PostalAddress = _BankAccount.BranchAddress;
				_Account.City = _BankAccount.City;
				_Account.StateOrProvince = _BankAccount.StateOrProvince;
				_Account.ModifiedDate = new DateTime?(currentDateTime);
				_Account.ModifiedBy = new int?(this.CurrentUser.UserId);
				dbEntityList.Update(_Account);
				if (CLicenseInfo.INSTANCE.Edition == enEdition.BIG && CLicenseInfo.INSTANCE.ClientMode == enClientMode.HO)
				{
					List<VMOrgOffices> _Offices2 = new List<VMOrgOffices>();
					this.GetOfficesList(ref _Offices2, null);
					if (_Offices2 != null && _Offices2.Count > 0)
					{
						foreach (VMOrgOffices _Office2 in _Offices2)
						{
							if (_Office2.OfficeIdPK >= 0)
							{
								// Updates queue the same per-office sync rows as inserts, except
								// that SyncFlag is 1 instead of 0.
								dbEntityList.Insert(new SyncTracking
								{
									EntityState = 0,
									SyncEntityId = 69,
									SyncFlag = 1,
									RECID1CHAR36 = _BankAccount.BankAccountIdPK,
									OfficeIdFK = _Office2.OfficeIdPK,
									CREATEDON = currentDateTime,
									TICKCOUNT = currentDateTime.Ticks
								});
							}
						}
					}
				}
			}
			// The return code of the commit is the method's result whenever no earlier check has
			// returned.
			enReturnCode3 = this.m_DbContext.SaveUpdateTransaction(dbEntityList);
			return enReturnCode3;
		}

		/// <summary>
		/// Same flow as GetBankAccountsList, but it reads card accounts restricted to
		/// enCardType.CREDIT before applying the caller's filters.
		/// </summary>
		public enReturnCode GetCreditCardAccountsList(List<CDFilter> filters, ref List<VMCardAccounts> HOCreditCardAccountsList)
		{
			enReturnCode enReturnCode;
			enReturnCode enReturnCode2 = enReturnCode.OK;
			try
			{
				List<CardAccounts> _results = null;
				enReturnCode2 = this.m_DbContext.GetCardAccountsList(this.m_RequestContext, ref _results, enCardType.CREDIT, filters);
				HOCreditCardAccountsList = new List<VMCardAccounts>();
				if (enReturnCode2 == enReturnCode.OK)
				{
					foreach (CardAccounts _Value in _results)
					{
						HOCreditCardAccountsList.Add(CValueIjector.InjectFrom<VMCardAccounts>(new VMCardAccounts(), _Value));
					}
				}
				enReturnCode = enReturnCode2;
			}
			catch (Exception value)
			{
				CLoggingHelper.INSTANCE.Write(value);
				enReturnCode = enReturnCode.EXCEPTION;
			}
			return enReturnCode;
		}

		/// <summary>
		/// Inserts or updates a credit-card account and its ledger Accounts row, following the same
		/// queue-then-commit order as SaveUpdateBankAccount. Duplicates are detected by card number
		/// only, and no sync rows are queued.
		/// </summary>
		public enReturnCode SaveUpdateCreditCardAccount(VMCardAccounts _CreditCardAccount)
		{
			enReturnCode enReturnCode = enReturnCode.OK;
			CardAccounts _Entity = null;
			enReturnCode enReturnCode2 = this.m_DbContext.GetFirstOrDefault<CardAccounts>(ref _Entity, new { CardNumber = _CreditCardAccount.CardNumber });
			if (enReturnCode2 != enReturnCode.OK)
			{
				return enReturnCode2;
			}
			DateTime currentDateTime = CUtility.GetCurrentDateTime();
			DbEntityList dbEntityList = new DbEntityList();
			if (_CreditCardAccount.Action == enAction.Insert)
			{
				// An existing row with the same card number blocks the insert. The code returned
				// is EXISTED_ACCOUNT_NUMBER even though the check is on CardNumber.
				if (_Entity != null)
				{
					return enReturnCode = enReturnCode.EXISTED_ACCOUNT_NUMBER;
				}
				_CreditCardAccount.CardAccountIdPK = Guid.NewGuid().ToString();
				dbEntityList.Insert(CValueIjector.InjectFrom<CardAccounts>(new CardAccounts(), _CreditCardAccount));
				int _Counter = 0;
				// Credit cards draw from their own counter and number range. Counter 7 becomes 8,
				// giving RegistrationNumber 1060000008 and AccountCode
				// "1000.1000.1000.5000.00000008".
				enReturnCode2 = this.GetMaxCounter((int)enCounter.Accounts_Credit, ref _Counter);
				_Counter++;
				// The ledger name joins card name and number, so a card named Gold with number
				// 4411 becomes "Gold(4411)".
				Accounts _entity = new Accounts
				{
					AccountIdPK = _CreditCardAccount.CardAccountIdPK,
					RegistrationNumber = unchecked(1060000000 + (long)_Counter),
					AccountCode = "1000.1000.1000.5000." + _Counter.ToString().PadLeft(8, '0'),
					SubHeadIdFK = new int?(POSConstants.ACCOUNT_SUB_HEAD_Cash_and_Cash_Equivalent.SubHeadIdPK),
					AccountNumber = _CreditCardAccount.AccountNumber,
					AccountName = _CreditCardAccount.CardName + "(" + _CreditCardAccount.CardNumber + ")",
					Phone = _CreditCardAccount.ProviderBranchPhone,
					Fax = _CreditCardAccount.ProviderBranchFax,
					ContactPersonName = string.Empty,
					Mobile = string.Empty,
					Email = _CreditCardAccount.ProviderBranchEmail,
					PostalAddress = _CreditCardAccount.ProviderBranchAddress,
					City = _CreditCardAccount.City,
					StateOrProvince = _CreditCardAccount.StateOrProvince,
					ZipCode = string.Empty,
					CountryISOFK = CLicenseInfo.INSTANCE.CountryISO,
					AccountStatusIdFK = 1,
					AccountTypeIdFK = 0,
					OfficeIdFK = -1,
					OpeningCR = new decimal?(0.0m),
					OpeningDR = new decimal?(0.0m),
					Comments = _CreditCardAccount.CardName,
					EffectsBalanceSheet = 1,
					Visible = 1,
					Editable = 1,
					CreatedDate = currentDateTime,
					CreatedBy = this.m_CurrentUser.UserId,
					ModifiedDate = new DateTime?(currentDateTime),
					ModifiedBy = new int?(this.m_CurrentUser.UserId),
					LangauageISO = "EN"
				};
				dbEntityList.Insert(_entity);
			}
			else
			{
				// The stored card and its ledger account are found by the shared CardAccountIdPK.
				// A failing lookup returns that code before anything is queued.
				CardAccounts _Entity2 = null;
				enReturnCode2 = this.m_DbContext.GetFirstOrDefault<CardAccounts>(ref _Entity2, new { CardAccountIdPK = _CreditCardAccount.CardAccountIdPK });
				if (enReturnCode2 != enReturnCode.OK)
				{
					return enReturnCode2;
				}
				Accounts _Account = null;
				enReturnCode2 = this.m_DbContext.GetFirstOrDefault<Accounts>(ref _Account, new { AccountIdPK = _CreditCardAccount.CardAccountIdPK });
				if (enReturnCode2 != enReturnCode.OK)
				{
					return enReturnCode2;
				}
				_Entity2.ProviderName = _CreditCardAccount.ProviderName;
				_Entity2.ProviderBranchName = _CreditCardAccount.ProviderBranchName;
				_Entity2.ProviderBranchEmail = _CreditCardAccount.ProviderBranchEmail;
				_Entity2.ProviderBranchPhone = _CreditCardAccount.ProviderBranchPhone;
				_Entity2.ProviderBranchFax = _CreditCardAccount.ProviderBranchFax;
				_Entity2.ProviderBranchAddress = _CreditCardAccount.ProviderBranchAddress;
				_Entity2.City = _CreditCardAccount.City;
				_Entity2.StateOrProvince = _CreditCardAccount.StateOrProvince;
				_Entity2.StatusIdFK = _CreditCardAccount.StatusIdFK;
				dbEntityList.Update(_Entity2);
				// On update the ledger account's name is left as it was created; only contact,
				// location and modified fields change.
				_Account.Email = _CreditCardAccount.ProviderBranchEmail;
				_Account.Phone = _CreditCardAccount.ProviderBranchPhone;
				_Account.Fax = _CreditCardAccount.ProviderBranchFax;
				_Account.PostalAddress = _CreditCardAccount.ProviderBranchAddress;
				_Account.City = _CreditCardAccount.City;
				_Account.StateOrProvince = _CreditCardAccount.StateOrProvince;
				_Account.ModifiedDate = new DateTime?(currentDateTime);
				_Account.ModifiedBy = new int?(this.CurrentUser.UserId);
				dbEntityList.Update(_Account);
			}
			enReturnCode2 = this.m_DbContext.SaveUpdateTransaction(dbEntityList);
			return enReturnCode2;
		}

		/// <summary>
		/// Same flow as the credit list, with the query restricted to enCardType.DEBIT.
		/// </summary>
		public enReturnCode GetDebitCardAccountsList(List<CDFilter> filters, ref List<VMCardAccounts> HODebitCardAccountsList)
		{
			enReturnCode enReturnCode;
			enReturnCode enReturnCode2 = enReturnCode.OK;
			try
			{
				List<CardAccounts> _results = null;
				enReturnCode2 = this.m_DbContext.GetCardAccountsList(this.m_RequestContext, ref _results, enCardType.DEBIT, filters);
				HODebitCardAccountsList = new List<VMCardAccounts>();
				if (enReturnCode2 == enReturnCode.OK)
				{
					foreach (CardAccounts _Value in _results)
					{
						HODebitCardAccountsList.Add(CValueIjector.InjectFrom<VMCardAccounts>(new VMCardAccounts(), _Value));
					}
				}
				enReturnCode = enReturnCode2;
			}
			catch (Exception value)
			{
				CLoggingHelper.INSTANCE.Write(value);
				enReturnCode = enReturnCode.EXCEPTION;
			}
			return enReturnCode;
		}

		/// <summary>
		/// Follows the same steps as SaveUpdateCreditCardAccount for debit cards. The only
		/// differences are the counter used and the registration and code prefixes given to a new
		/// ledger account.
		/// </summary>
		public enReturnCode SaveUpdateDebitCardAccount(VMCardAccounts _CreditCardAccount)
		{
			enReturnCode enReturnCode = enReturnCode.OK;
			CardAccounts _Entity = null;
			enReturnCode enReturnCode2 = this.m_DbContext.GetFirstOrDefault<CardAccounts>(ref _Entity, new { CardNumber = _CreditCardAccount.CardNumber });
			if (enReturnCode2 != enReturnCode.OK)
			{
				return enReturnCode2;
			}
			DateTime currentDateTime = CUtility.GetCurrentDateTime();
			DbEntityList dbEntityList = new DbEntityList();
			if (_CreditCardAccount.Action == enAction.Insert)
			{
				if (_Entity != null)
				{
					return enReturnCode = enReturnCode.EXISTED_ACCOUNT_NUMBER;
				}
				_CreditCardAccount.CardAccountIdPK = Guid.NewGuid().ToString();
				dbEntityList.Insert(CValueIjector.InjectFrom<CardAccounts>(new CardAccounts(), _CreditCardAccount));
				int _Counter = 0;
				// Debit cards use their own counter. Counter 2 becomes 3, giving
				// RegistrationNumber 1050000003 and AccountCode "1000.1000.1000.4000.00000003".
				enReturnCode2 = this.GetMaxCounter((int)enCounter.Accounts_Debit, ref _Counter);
				_Counter++;
				Accounts _entity = new Accounts
				{
					AccountIdPK = _CreditCardAccount.CardAccountIdPK,
					RegistrationNumber = unchecked(1050000000 + (long)_Counter),
					AccountCode = "1000.1000.1000.4000." + _Counter.ToString().PadLeft(8, '0'),
					SubHeadIdFK = new int?(POSConstants.ACCOUNT_SUB_HEAD_Cash_and_Cash_Equivalent.SubHeadIdPK),
					AccountNumber = _CreditCardAccount.AccountNumber,
					AccountName = _CreditCardAccount.CardName + "(" + _CreditCardAccount.CardNumber + ")",
					Phone = _CreditCardAccount.ProviderBranchPhone,
					Fax = _CreditCardAccount.ProviderBranchFax,
					ContactPersonName = string.Empty,
					Mobile = string.Empty,
					Email = _CreditCardAccount.ProviderBranchEmail,
					PostalAddress = _CreditCardAccount.ProviderBranchAddress,
					City = _CreditCardAccount.City,
					StateOrProvince = _CreditCardAccount.StateOrProvince,
					ZipCode = string.Empty,
					CountryISOFK = CLicenseInfo.INSTANCE.CountryISO,
					AccountStatusIdFK = 1,
					AccountTypeIdFK = 0,
					OfficeIdFK = -1,
					OpeningCR = new decimal?(0.0m),
					OpeningDR = new decimal?(0.0m),
					Comments = _CreditCardAccount.CardName,
					EffectsBalanceSheet = 1,
					Visible = 1,
					Editable = 1,
					CreatedDate = currentDateTime,
					CreatedBy = this.m_CurrentUser.UserId,
					ModifiedDate = new DateTime?(currentDateTime),
					ModifiedBy = new int?(this.m_CurrentUser.UserId),
					LangauageISO = "EN"
				};
				dbEntityList.Insert(_entity);
			}
			else
			{
				CardAccounts _Entity2 = null;
				enReturnCode2 = this.m_DbContext.GetFirstOrDefault<CardAccounts>(ref _Entity2, new { CardAccountIdPK = _CreditCardAccount.CardAccountIdPK });
				if (enReturnCode2 != enReturnCode.OK)
				{
					return enReturnCode2;
				}
				Accounts _Account = null;
				enReturnCode2 = this.m_DbContext.GetFirstOrDefault<Accounts>(ref _Account, new { AccountIdPK = _CreditCardAccount.CardAccountIdPK });
				if (enReturnCode2 != enReturnCode.OK)
				{
					return enReturnCode2;
				}
				_Entity2.ProviderName = _CreditCardAccount.ProviderName;
				_Entity2.ProviderBranchName = _CreditCardAccount.ProviderBranchName;
				_Entity2.ProviderBranchEmail = _CreditCardAccount.ProviderBranchEmail;
				_Entity2.ProviderBranchPhone = _CreditCardAccount.ProviderBranchPhone;
				_Entity2.ProviderBranchFax = _CreditCardAccount.ProviderBranchFax;
				_Entity2.ProviderBranchAddress = _CreditCardAccount.ProviderBranchAddress;
				_Entity2.City = _CreditCardAccount.City;
				_Entity2.StateOrProvince = _CreditCardAccount.StateOrProvince;
				_Entity2.StatusIdFK = _CreditCardAccount.StatusIdFK;
				dbEntityList.Update(_Entity2);
				_Account.Email = _CreditCardAccount.ProviderBranchEmail;
				_Account.Phone = _CreditCardAccount.ProviderBranchPhone;
				_Account.Fax = _CreditCardAccount.ProviderBranchFax;
				_Account.PostalAddress = _CreditCardAccount.ProviderBranchAddress;
				_Account.City = _CreditCardAccount.City;
				_Account.StateOrProvince = _CreditCardAccount.StateOrProvince;
				_Account.ModifiedDate = new DateTime?(currentDateTime);
				_Account.ModifiedBy = new int?(this.CurrentUser.UserId);
				dbEntityList.Update(_Account);
			}
			// Commits the queued card row and ledger row together and returns the database
			// context's code.
			enReturnCode2 = this.m_DbContext.SaveUpdateTransaction(dbEntityList);
			return enReturnCode2;
		}

		/// <summary>
		/// Reads mobile-money accounts with the caller's filters and maps each into a
		/// VMMobileMoneyAccounts. Unlike the card lists, no card type is passed, and exceptions are
		/// logged and returned as EXCEPTION.
		/// </summary>
		public enReturnCode GetMobileMoneyAccountsList(List<CDFilter> filters, ref List<VMMobileMoneyAccounts> HOMobileMoneyAccountsList)
		{
			enReturnCode enReturnCode;
			enReturnCode enReturnCode2 = enReturnCode.OK;
			try
			{
				List<MobileMoneyAccounts> _results = null;
				enReturnCode2 = this.m_DbContext.GetMobileMoneyAccountsList(this.m_RequestContext, ref _results, filters);
				// As with the other list methods, a non-OK query leaves the caller with an empty
				// list.
				HOMobileMoneyAccountsList = new List<VMMobileMoneyAccounts>();
				if (enReturnCode2 == enReturnCode.OK)
				{
					foreach (MobileMoneyAccounts _Value in _results)
					{
						HOMobileMoneyAccountsList.Add(CValueIjector.InjectFrom<VMMobileMoneyAccounts>(new VMMobileMoneyAccounts(), _Value));
					}
				}
				enReturnCode = enReturnCode2;
			}
			catch (Exception value)
			{
				CLoggingHelper.INSTANCE.Write(value);
				enReturnCode = enReturnCode.EXCEPTION;
			}
			return enReturnCode;
		}
	}
}
