/*
 * Implements the account-import, stock-import and item-lookup members of the ILinkedPOS interface
 * on the partial CAppContext. ImportAccount builds one account row from an import view model, plus
 * an advance sub-account for suppliers, and saves them in one transaction. It uses the shared
 * AccountNumberMap cache to reject supplied account numbers already in use. ImportStock collects
 * inventory and accounting entries into one DbEntityList and saves them together. The remaining
 * methods pass requests to the shared database context and map the entity results into view
 * models.
 */
namespace ElteRio.LinkedPOS.AppContext
{
	using ElteRio.Common;
	using ElteRio.LinkedPOS.Common;
	using ElteRio.LinkedPOS.DbContext;
	using ElteRio.LinkedPOS.Exceptions;
	using ElteRio.LinkedPOS.IntegrationKit;
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Linq;
	using ShopifySharp;
	using Newtonsoft.Json;
	using ElteRio.LinkedPOS.AppContext;

	public partial class CAppContext : CDisposable, ILinkedPOS
	{
		#region ILinkedPOS

		/// <summary>
		/// Returns ArgumentNull for a null model and AccountNumberAlreadyExist for a duplicate
		/// supplied number. It returns Fail if any step inside the try throws, and otherwise
		/// returns the transaction's result code.
		/// </summary>
		public enReturnCode ImportAccount(CImportAccountViewModel vmAccountImport)
		{
			enReturnCode retCode = enReturnCode.Success;

			if (vmAccountImport == null)
			{
				return retCode = enReturnCode.ArgumentNull;
			}

			if (!string.IsNullOrWhiteSpace(vmAccountImport.AccountNumber))
			{
				// The map is loaded lazily from the database on first use. An empty map is treated
				// as not yet loaded, so it is fetched again.
				if (AccountNumberMap.Count == 0)
				{
					m_DbContext.GetAccountNumberMap(AccountNumberMap);
				}

				// The trim is written back into the view model, so the duplicate check, the saved
				// row and the later map update all use the trimmed number. Numbers generated below
				// are not checked against the map.
				vmAccountImport.AccountNumber = vmAccountImport.AccountNumber.Trim();
				if (AccountNumberMap.ContainsKey(vmAccountImport.AccountNumber))
				{
					return retCode = enReturnCode.AccountNumberAlreadyExist;
				}
			}

			DateTime nowdt = CDT.GetCurrentDateTime();

			DbEntityList dbList = new DbEntityList();

			try
			{
				int nextCounter = 0;
				int regNumber = 0;
				string AccountNumber = "";
				string AccountCode = "";

				// Suppliers draw from counter 3 and other account types from counter 2. The
				// registration number is the counter appended to a fixed prefix. For example,
				// supplier counter 42 gives "20342", code "2000.1000.1000.1000.000000020342" and
				// number "S00042".
				if (vmAccountImport.AccountType == enAccountType.Supplier)
				{
					this.m_DbContext.GetNextCounter(3, ref nextCounter);
					regNumber = CTypeHelper.ToInt32($"203{nextCounter}", nextCounter).Value;
					AccountCode = $"2000.1000.1000.1000.{regNumber.ToString().PadLeft(12, '0')}";
					AccountNumber = $"S{nextCounter.ToString().PadLeft(5, '0')}";
					if (!string.IsNullOrWhiteSpace(CRuntimeSettings.SupplierAccountNumberPrefix))
					{
						// The prefix replaces leading zeros, so the total width stays at five
						// characters when the counter fits. For example, prefix "AB" with counter
						// 42 gives "SAB042".
						AccountNumber = $"S{CRuntimeSettings.SupplierAccountNumberPrefix}{nextCounter.ToString().PadLeft(5 - CRuntimeSettings.SupplierAccountNumberPrefix.Length, '0')}";
					}
				}
				else
				{
					this.m_DbContext.GetNextCounter(2, ref nextCounter);
					regNumber = CTypeHelper.ToInt32($"109{nextCounter}", nextCounter).Value;
					AccountCode = $"1000.1000.2000.1000.{regNumber.ToString().PadLeft(12, '0')}";
					// SaaS numbers use the office number padded to three digits plus a
					// fifteen-digit Stopwatch timestamp, for example "C007" followed by the
					// timestamp. Other editions pad the counter to eight digits, so counter 42
					// gives "C00000042".
					if (CLicenseInfo.INSTANCE.Edition == enEdition.SaaS)
					{
						AccountNumber = $"C{CurrentUser.CurrentOffice:000}{Stopwatch.GetTimestamp():000000000000000}";
					}
					else
					{
						AccountNumber = $"C{nextCounter.ToString().PadLeft(8, '0')}";
					}
				}

				// The generated AccountNumber is used only when the import supplies no number of
				// its own.
				Accounts dbAccount = new Accounts
				{
					AccountIdPK = Guid.NewGuid().ToString(),
					AccountTypeIdFK = (int)vmAccountImport.AccountType,
					RegistrationNumber = regNumber,
					AccountCode = AccountCode,
					AccountNumber = !string.IsNullOrWhiteSpace(vmAccountImport.AccountNumber) ? vmAccountImport.AccountNumber : AccountNumber,
					AccountName = vmAccountImport.SupplierName,

					ContactPersonName = vmAccountImport.ContactPersonName,
					ContactPersonMobile = vmAccountImport.ContactPersonMobile,
					Phone = vmAccountImport.Phone,
					OfficeNumber = vmAccountImport.OfficeNumber,
					Fax = vmAccountImport.Fax,
					Email = vmAccountImport.Email,
					AccountStatusIdFK = (int)CTypeHelper.ToEnum(vmAccountImport.Status, typeof(enStatus), enStatus.Active),

					IdentityTypeName = vmAccountImport.IdentityTypeName,
					IdentityNumber = vmAccountImport.RegistrationNumber,
					IdentityExpiry = DateTime.Today.AddYears(10),
					TINNumber = vmAccountImport.NTN,
					SaleTaxNumber = vmAccountImport.STRN,
					WithHoldingTax = vmAccountImport.WithholdingTax,
					TaxStatus = (int)CTypeHelper.ToEnum(vmAccountImport.TaxStatus, typeof(enStatus), enStatus.Active),

					PostalAddress = vmAccountImport.Address,
					City = vmAccountImport.City,

					District = vmAccountImport.District,
					StateOrProvince = vmAccountImport.StateOrProvince,
					ZipCode = vmAccountImport.ZipCode,
					CountryISOFK = vmAccountImport.CountryISO,
					CountryName = vmAccountImport.CountryName,

					BankAccountTitle = vmAccountImport.BankAccountTitle,
					BankAccountNumber = vmAccountImport.BankAccountNumber,
					IBAN = vmAccountImport.IBAN,
					BankName = vmAccountImport.BankName,
					BranchCode = vmAccountImport.BranchCode,
					BranchAddress = vmAccountImport.BranchAddress,

					PaymentPeriod = vmAccountImport.PaymentPeriod,
					PaymentReceivingMethod = (int)CTypeHelper.ToEnum(vmAccountImport.Status, typeof(enPaymentReceivingMethod), enPaymentReceivingMethod.EmployeeAccount),
					PaymentReceivingPersonName = vmAccountImport.PaymentReceivingPersonName,
					PaymentReceivingPersonNIC = vmAccountImport.PaymentReceivingPersonCNIC,
					OrderReceivingReferenceTool = vmAccountImport.OrderReceivingReferenceTool,

					SubHeadIdFK = POSConstants.ACCOUNT_SUB_HEAD_Receivables.SubHeadIdPK,
					OfficeIdFK = CurrentUser.CurrentOffice,

					CreatedDate = nowdt,
					CreatedBy = CurrentUser.UserId,
					ModifiedDate = nowdt,
					ModifiedBy = CurrentUser.UserId
				};

				dbList.Insert(dbAccount);

				// The gender, identity-type and country fields are set after the entity is added
				// to the list. Nothing is written to the database until SaveUpdateTransaction
				// runs.
				dbAccount.GenderIdFK = 2; //others;

				// Gender is matched case-insensitively against the enum names. Male maps to 1 and
				// female to 0, and anything else, including an empty value, stays at 2.
				if (!String.IsNullOrEmpty(vmAccountImport.Gender))
				{
					if (String.Compare(vmAccountImport.Gender, enGender.Male.ToString(), true) == 0) // male
					{
						dbAccount.GenderIdFK = 1;
					}
					else if (String.Compare(vmAccountImport.Gender, enGender.Female.ToString(), true) == 0) // female
					{
						dbAccount.GenderIdFK = 0;
					}
				}

				if (!String.IsNullOrEmpty(dbAccount.IdentityTypeName))
				{
					// Identity types are looked up in the cache by name, ignoring case. An unknown
					// name is first saved as a new active identity type, and then the cache is
					// searched again.
					var identitytype = Cache.IdentityTypes.FirstOrDefault(uom => string.Compare(uom.Txt, dbAccount.IdentityTypeName, true) == 0);

					if (identitytype != null)
						dbAccount.IdentityTypeIdFK = identitytype.Val;
					else
					{
						VMLSTIdentityTypes identityType = new VMLSTIdentityTypes()
						{ 
							Action = enAction.Add, 
							IdentityTypeName = dbAccount.IdentityTypeName,
							StatusIdFK = 1
						};

						var ret = SaveUpdateIdentityType(identityType);
						if (ret == enReturnCode.Success)
						{
							identitytype = Cache.IdentityTypes.FirstOrDefault(uom => string.Compare(uom.Txt, dbAccount.IdentityTypeName, true) == 0);
							// If the new type still is not found in the cache, IdentityTypeIdFK is
							// left unset and the import continues.
							if (identitytype != null)
								dbAccount.IdentityTypeIdFK = identitytype.Val;
						}
					}
				}

				// A country name that matches the cache overrides the CountryISO value taken from
				// the input. If there is no match, the input value is kept.
				if (!String.IsNullOrEmpty(dbAccount.CountryName))
				{
					var country = Cache.Countries.FirstOrDefault(uom => string.Compare(uom.Txt, dbAccount.CountryName, true) == 0);

					if (country != null)
						dbAccount.CountryISOFK = country.Val;
				}

				if (vmAccountImport.AccountType == enAccountType.Supplier)
				{
					// The supplier's "Advance To" account takes a fresh value from counter 3, so
					// each supplier import advances that counter twice.
					nextCounter = 0;
					this.m_DbContext.GetNextCounter(3, ref nextCounter);
					// Each PadRight turns the digit into four characters, so the code reads
					// "1000.1000.4000.1000." followed by the padded "132" number. The account
					// number is the parent number with that value appended, for example "S00042"
					// and counter 43 give "S0004213243".
					Accounts dbChildAccount = new Accounts
					{
						AccountIdPK = Guid.NewGuid().ToString(),
						RegistrationNumber = CTypeHelper.ToInt64($"132{nextCounter}", nextCounter).Value,
						AccountNumber = dbAccount.AccountNumber + CTypeHelper.ToInt64($"132{nextCounter}", nextCounter),
						AccountCode = $"{1.ToString().PadRight(4, '0')}.{1.ToString().PadRight(4, '0')}.{4.ToString().PadRight(4, '0')}.{1.ToString().PadRight(4, '0')}.{CTypeHelper.ToInt64($"132{nextCounter}", nextCounter).Value.ToString().PadLeft(12, '0')}",
						SubHeadIdFK = POSConstants.ACCOUNT_SUB_HEAD_Prepaid_Expenses_and_Deposits.SubHeadIdPK,
						AccountName = "Advance To " + dbAccount.AccountName,
						Comments = "Advance To " + dbAccount.AccountName,
						GenderIdFK = 2,
						OfficeIdFK = 1,
						CountryISOFK = "GB",
						AccountStatusIdFK = 1,
						OpeningCR = (decimal)0.0,
						OpeningDR = (decimal)0.0,
						CreatedDate = CUtility.GetCurrentDateTime(),
						ModifiedDate = CUtility.GetCurrentDateTime(),
						AccountTypeIdFK = 0,
						RowVersion = 1,
						Visible = 0,
						Editable = 0,
					};
					dbList.Insert(dbChildAccount);
				}

				if (retCode == enReturnCode.Success)
				{
					// Both the main account and any advance account go through one
					// SaveUpdateTransaction call.
					retCode = this.m_DbContext.SaveUpdateTransaction(dbList);

					if (retCode == enReturnCode.Success && !string.IsNullOrWhiteSpace(vmAccountImport.AccountNumber))
					{
						// The map is updated only for a supplied number, and only when the save
						// succeeds.
						AccountNumberMap[vmAccountImport.AccountNumber] = vmAccountImport.SupplierName;
					}
				}
			}
			catch (Exception ex)
			{
				// When an exception is caught, dbList is never saved and the caller receives Fail.
				CLoggingHelper.INSTANCE.Write(ex);
				retCode = enReturnCode.Fail;
			}

			return retCode;
		}

		/// <summary>
		/// Returns ArgumentNull only when the item list is null. The inventory entries for every
		/// item and the accounting entries for the payment go into the same list and are saved as
		/// one transaction.
		/// </summary>
		public enReturnCode ImportStock(List<VMItem> _ItemStockList, VMPaymentInfo _PaymentInfo)
		{
			if (_ItemStockList == null)
			{
				return enReturnCode.ArgumentNull;
			}

			DbEntityList dbList = new DbEntityList();

			foreach (VMItem vmItem in _ItemStockList)
			{
				CInventoryManager.CreateImportStockEntries(vmItem, dbList);
			}

			CAccountingManager.CreateImportStockEntries(_PaymentInfo, dbList);

			return m_DbContext.SaveUpdateTransaction(dbList);
		}

		public enReturnCode UpdateItemPriceInclusiveTaxFlag(string _ItemId, enPriceInclusiveTaxes _TaxFlag)
		{
			enReturnCode retCode = enReturnCode.Success;

			try
			{
				Items item = null;
				// The item is read through the shared context, but the change is saved through a
				// new CDbContext that is disposed right after SaveUpdate. The enum is cast through
				// int to byte to fit the column.
				retCode = m_DbContext.GetItem(m_RequestContext, _ItemId, null, ref item, false);

				if (retCode == enReturnCode.Success)
				{
					item.PriceInclusiveTaxes = (byte)(int)_TaxFlag;
					using (CDbContext dbCtxt = new CDbContext())
					{
						dbCtxt.SaveUpdate(item, enEntityState.Modified);
					}
				}
			}
			catch (Exception ex)
			{
				CLoggingHelper.INSTANCE.Write(ex);
				retCode = enReturnCode.Fail;
			}

			return retCode;
		}

		public enReturnCode GetItemPropertyLookupList(string _PropertyName, ref List<string> _PropertyValueList)
		{
			enReturnCode retCode = enReturnCode.Success;

			try
			{
				// Passes the request through to the database context, which fills the ref list.
				// Any exception is logged and returns Fail.
				retCode = m_DbContext.GetItemPropertyLookupList(m_RequestContext, _PropertyName, ref _PropertyValueList);
			}
			catch (Exception ex)
			{
				CLoggingHelper.INSTANCE.Write(ex);
				retCode = enReturnCode.Fail;
			}

			return retCode;
		}

		public enReturnCode GetItemSuppliers(string _ItemId, List<CDFilter> _FilterList, ref List<VMItemSuppliers> _ItemSuppliersList)
		{
			enReturnCode retCode = enReturnCode.Success;

			// The output list is reset to empty before the query, so callers get an empty list
			// when nothing is found. This method has no catch, so exceptions from the context
			// reach the caller.
			_ItemSuppliersList = new List<VMItemSuppliers>();

			var dbList = new List<ItemSuppliers>();
			retCode = m_DbContext.GetItemSuppliers(_ItemId, _FilterList, ref dbList);

			if ((retCode == enReturnCode.Success) && (dbList?.Count > 0))
			{
				foreach (var _object in dbList)
				{
					_ItemSuppliersList.Add(CValueIjector.InjectFrom<VMItemSuppliers>(new VMItemSuppliers(), _object));
				}
			}

			return retCode;
		}

		public enReturnCode GetItemCodes(string _ItemId, List<CDFilter> _FilterList, ref List<VMItemCode> _ItemCodesList)
		{
			enReturnCode retCode = enReturnCode.Success;

			_ItemCodesList = new List<VMItemCode>();

			List<ItemCodes> dbList = null;
			// Item codes are selected by ItemIdFK through an anonymous-object filter. Each row is
			// mapped into a VMItemCode with CValueIjector.
			m_DbContext.GetList<ItemCodes>(ref dbList, new { ItemIdFK = _ItemId });

			if ((dbList?.Count > 0))
			{
				foreach (var _object in dbList)
				{
					_ItemCodesList.Add(CValueIjector.InjectFrom<VMItemCode>(new VMItemCode(), _object));
				}
			}

			return retCode;
		}

		public enReturnCode GetItemsWithoutExternalCode(ref Dictionary<string, VMItem> _ItemsCollection)
		{
			enReturnCode retCode = enReturnCode.Success;

			// The dictionary is keyed by ItemIdPK and ignores case, so IDs that differ only by
			// case overwrite each other and the last row wins. Rows are mapped whenever the list
			// is non-empty, whatever code was returned.
			_ItemsCollection = new Dictionary<string, VMItem>(StringComparer.OrdinalIgnoreCase);

			List<Items> dbList = null;
			retCode = m_DbContext.GetItemsWithoutExternalCodeList(ref dbList);

			if (dbList?.Count > 0)
			{
				foreach (var _object in dbList)
				{
					_ItemsCollection[_object.ItemIdPK] = CValueIjector.InjectFrom<VMItem>(new VMItem(), _object);
				}
			}

			return retCode;
		}

		public enReturnCode GetItemAverageSale(string _ItemId, int _LastNoOfDays, ref decimal _AverageSale)
		{
			enReturnCode retCode = enReturnCode.Success;

			// The average comes back through the ref parameter, which the database context fills
			// from the last _LastNoOfDays days.
			var dbRet = m_DbContext.GetItemAverageSale(_ItemId, _LastNoOfDays, ref _AverageSale);

			return retCode;
		}

		public enReturnCode GetItemDemandedPurchaseOrderQuantity(string _ItemId, ref decimal _DemandedPurchaseOrderQuantity)
		{
			enReturnCode retCode = enReturnCode.Success;

			// The demanded quantity is written into the ref parameter by the database context.
			var dbRet = m_DbContext.GetItemDemandedPurchaseOrderQuantity(_ItemId, ref _DemandedPurchaseOrderQuantity);

			return retCode;
		}

		public enReturnCode GetItemReceivedGRNQuantity(string _ItemId, ref decimal _ReceivedGRNQuantity)
		{
			enReturnCode retCode = enReturnCode.Success;

			// This overload covers all GRNs for the item. The overload below limits the total to
			// one purchase order.
			var dbRet = m_DbContext.GetItemReceivedGRNQuantity(_ItemId, ref _ReceivedGRNQuantity);

			return retCode;
		}


		public enReturnCode GetItemReceivedGRNQuantity(string _PurchaseOrderId, string _ItemId, ref decimal _ReceivedGRNQuantity)
		{
			enReturnCode retCode = enReturnCode.Success;

			var dbRet = m_DbContext.GetItemReceivedGRNQuantity(_PurchaseOrderId, _ItemId, ref _ReceivedGRNQuantity);

			return retCode;
		}

		public enReturnCode GetRetailDepartmentItems(ref List<VMItemDepartment> _RetailDepartmentItemsList)
		{
			_RetailDepartmentItemsList = new List<VMItemDepartment>();
			// Raw SQL returns only items with a DepartmentIdFK of zero or more. Each row supplies
			// just the department and item IDs to VMItemDepartment.
			return m_DbContext.GetList<VMItemDepartment>(ref _RetailDepartmentItemsList, "SELECT DepartmentIdFK, ItemIdPK FROM Items WHERE DepartmentIdFK>=0", null); ;
		}


		#endregion



	}
}
