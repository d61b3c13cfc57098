/*
 * Works out quotation taxes and handles general-ledger reads and payment ledger saves. Item-level
 * tax is taken out of the quoted price using the cached item sale tax definitions, and the
 * per-unit and line totals are rewritten. Quotation-level tax is then added on top of the
 * quotation's taxable subtotal using the cached invoice tax definitions. Ledger reads map database
 * rows into view models through CValueIjector. Each customer or supplier payment save gathers the
 * ledger entities from CAccountingManager and an audit-history row, then commits them in a single
 * SaveUpdateTransaction call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using System.Windows.Forms;
using ElteRio.Common;
using VMTaxEntity = ElteRio.LinkedPOS.IntegrationKit.ViewModels.VMTaxEntity;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS
    {       
/// <summary>
/// Takes the tax contained in the item's PriceTaxableAmount out of the price and records every
/// matching rule in AppliedTaxRuleList. A null item, or a null Item inside it, returns
/// InvalidParameter and nothing is changed. _IsWeigingScaleItem and _UseBankersRounding are not
/// read in this body.
/// </summary>
public enReturnCode ApplyQuotationItemPriceInclusiveTaxRules(VMQuotationItemsQuoted _ItemQuoted, bool _IsWeigingScaleItem = false, bool _UseBankersRounding = true)
{
    enReturnCode functionReturn = enReturnCode.Success;
    if (_ItemQuoted == null || _ItemQuoted.Item == null)
    {
        functionReturn = enReturnCode.InvalidParameter;
        return functionReturn;
    }
    // New entries are appended to the list, so it must exist before the loop.
    if (_ItemQuoted.AppliedTaxRuleList == null)
    {
        _ItemQuoted.AppliedTaxRuleList = new List<VMTaxDefinitionQuoted>();
    }

    VMTaxDefinitionQuoted appliedTax = null;
    foreach (VMTaxDefinitions current in Cache.ItemSaleTaxDefinations)
    {
        // Definitions whose EndedAt is already in the past are skipped. No start date is checked
        // here.
        if (current.EndedAt < CDT.GetCurrentDateTime())
        {
            continue;
        }
        // Reset for each definition so that a rule which does not match adds nothing.
        appliedTax = null;
        // TaxTypeIdFK 1 is a fixed amount per unit: the definition's TaxAmountOrPercent, rounded
        // to the locale's amount digits, is used as the unit tax whatever the price is.
        if (current.TaxTypeIdFK == 1)
        {
            // AppliesToIdFK 0 applies unconditionally. AppliesToIdFK 2 applies when a condition
            // holds. AppliesToIdFK 1 applies only to items listed in TaxEntities. Any other value
            // adds no rule.
            if (current.AppliesToIdFK == 0)
            {
                appliedTax = new VMTaxDefinitionQuoted(current);
                appliedTax.UnitTaxAmountCalculated = Math.Round(current.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
            }
            else if (current.AppliesToIdFK == 2)
            {
                // Condition 5 compares the rounded line value (taxable unit price times quantity)
                // with MaxLimit. Condition 6 compares the quantity alone. Any other condition
                // leaves the rule unapplied.
                if (current.ConditionIdFK == 5)
                {
                    if (Math.Round(_ItemQuoted.PriceTaxableAmount * _ItemQuoted.QuantityQuoted, CLocale.DigitsAfterDecimalInAmount) >= current.MaxLimit)
                    {
                        appliedTax = new VMTaxDefinitionQuoted(current);
                        appliedTax.UnitTaxAmountCalculated = Math.Round(current.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                    }
                }
                else if (current.ConditionIdFK == 6 && _ItemQuoted.QuantityQuoted >= current.MaxLimit)
                {
                    appliedTax = new VMTaxDefinitionQuoted(current);
                    appliedTax.UnitTaxAmountCalculated = Math.Round(current.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                }
            }
            else if (current.AppliesToIdFK == 1)
            {
                List<VMTaxEntity> taxEntities = current.TaxEntities;
                // The item must appear in the definition's TaxEntities, matched by item id
                // ignoring case. A null TaxEntities list counts as no match.
                if ((taxEntities != null ? taxEntities.Exists((VMTaxEntity te) => 0 == string.Compare(te.TaxableEntityIdFK, _ItemQuoted.Item.ItemIdPK, true)) : false))
                {
                    if (current.ConditionIdFK == 5)
                    {
                        if (Math.Round(_ItemQuoted.PriceTaxableAmount * _ItemQuoted.QuantityQuoted, CLocale.DigitsAfterDecimalInAmount) >= current.MaxLimit)
                        {
                            appliedTax = new VMTaxDefinitionQuoted(current);
                            appliedTax.UnitTaxAmountCalculated = Math.Round(current.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                        }
                    }
                    else if (current.ConditionIdFK == 6 && _ItemQuoted.QuantityQuoted >= current.MaxLimit)
                    {
                        appliedTax = new VMTaxDefinitionQuoted(current);
                        appliedTax.UnitTaxAmountCalculated = Math.Round(current.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                    }
                }
            }
        }
        else if (current.AppliesToIdFK == 0)
        {
            appliedTax = new VMTaxDefinitionQuoted(current);
            // PriceTaxableAmount is not reduced until after the loop, so each percentage rule is
            // taken from the same original price and not compounded. For example, 10% and 5% on
            // 110 give 10.00 and 5.24.
            appliedTax.UnitTaxAmountCalculated = Math.Round(_ItemQuoted.PriceTaxableAmount * current.TaxAmountOrPercent / (100m + current.TaxAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
        }
        else if (current.AppliesToIdFK == 2)
        {
            if (current.ConditionIdFK == 5)
            {
                if (Math.Round(_ItemQuoted.PriceTaxableAmount * _ItemQuoted.QuantityQuoted, CLocale.DigitsAfterDecimalInAmount) >= current.MaxLimit)
                {
                    appliedTax = new VMTaxDefinitionQuoted(current);
                    appliedTax.UnitTaxAmountCalculated = Math.Round(_ItemQuoted.PriceTaxableAmount * current.TaxAmountOrPercent / (100m + current.TaxAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                }
            }
            else if (current.ConditionIdFK == 6 && _ItemQuoted.QuantityQuoted >= current.MaxLimit)
            {
                appliedTax = new VMTaxDefinitionQuoted(current);
                appliedTax.UnitTaxAmountCalculated = Math.Round(_ItemQuoted.PriceTaxableAmount * current.TaxAmountOrPercent / (100m + current.TaxAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
            }
        }
        else if (current.AppliesToIdFK == 1)
        {
            List<VMTaxEntity> taxEntities2 = current.TaxEntities;
            if ((taxEntities2 != null ? taxEntities2.Exists((VMTaxEntity te) => 0 == string.Compare(te.TaxableEntityIdFK, _ItemQuoted.Item.ItemIdPK, true)) : false))
            {
                if (current.ConditionIdFK == 5)
                {
                    if (Math.Round(_ItemQuoted.PriceTaxableAmount * _ItemQuoted.QuantityQuoted, CLocale.DigitsAfterDecimalInAmount) >= current.MaxLimit)
                    {
                        appliedTax = new VMTaxDefinitionQuoted(current);
                        appliedTax.UnitTaxAmountCalculated = Math.Round(_ItemQuoted.PriceTaxableAmount * current.TaxAmountOrPercent / (100m + current.TaxAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                    }
                }
                else if (current.ConditionIdFK == 6 && _ItemQuoted.QuantityQuoted >= current.MaxLimit)
                {
                    appliedTax = new VMTaxDefinitionQuoted(current);
                    appliedTax.UnitTaxAmountCalculated = Math.Round(_ItemQuoted.PriceTaxableAmount * current.TaxAmountOrPercent / (100m + current.TaxAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                }
            }
        }
        // The line tax for a rule is quantity times the rounded unit tax, rounded again. For
        // example, 3 units at 10.00 gives 30.00.
        if (appliedTax != null)
        {
            appliedTax.TotalTaxAmountCalculated = Math.Round(_ItemQuoted.QuantityQuoted * appliedTax.UnitTaxAmountCalculated, CLocale.DigitsAfterDecimalInAmount);
            _ItemQuoted.AppliedTaxRuleList.Add(appliedTax);
        }
    }
    // The null-conditional makes a null list compare as false. Because the list is guaranteed to
    // exist above, only an empty list reaches the else branch.
    if (0 < _ItemQuoted.AppliedTaxRuleList?.Count)
    {
        decimal result = 0m;
        // The sum covers every entry in AppliedTaxRuleList, so it also includes any entries that
        // were already in the list before this call.
        foreach (VMTaxDefinitionQuoted item in _ItemQuoted.AppliedTaxRuleList)
        {
            result += item.UnitTaxAmountCalculated;
        }
        // PricePerUnit is the net price with the discount added back. With a taxable 110, a
        // discount of 5 and tax of 10, it becomes 105.
        _ItemQuoted.PricePerUnit = Math.Round(_ItemQuoted.PriceTaxableAmount + _ItemQuoted.PriceDiscountAmount - result, CLocale.DigitsAfterDecimalInAmount);
        // This is done after PricePerUnit because that line needs the original taxable amount.
        // Here the taxable amount becomes 100.
        _ItemQuoted.PriceTaxableAmount = Math.Round(_ItemQuoted.PriceTaxableAmount - result, CLocale.DigitsAfterDecimalInAmount);
        _ItemQuoted.PriceTaxAmount = Math.Round(result, CLocale.DigitsAfterDecimalInAmount);
    }
    else
    {
        _ItemQuoted.PriceTaxAmount = 0m;
    }
    // EditedPricePerUnit is nullable and is read with .Value, so it must have a value by the time
    // this method is called.
    _ItemQuoted.ItemSubTotal = Math.Round(_ItemQuoted.QuantityQuoted * _ItemQuoted.EditedPricePerUnit.Value, CLocale.DigitsAfterDecimalInAmount);
    // The line subtotals multiply the already-rounded unit figures by quantity and round again.
    // This means the line tax can differ by a rounding step from the sum of the rules'
    // TotalTaxAmountCalculated.
    _ItemQuoted.ItemTaxableSubTotal = Math.Round(_ItemQuoted.QuantityQuoted * _ItemQuoted.PriceTaxableAmount, CLocale.DigitsAfterDecimalInAmount);
    _ItemQuoted.ItemTotalTax = Math.Round(_ItemQuoted.QuantityQuoted * _ItemQuoted.PriceTaxAmount, CLocale.DigitsAfterDecimalInAmount);
    return functionReturn;
}
/// <summary>
/// Adds quotation-level tax from the cached invoice tax definitions on top of
/// QuotationTaxableSubTotal, then sets QuotationTaxAmount and QuotationTotal. A null quotation
/// returns InvalidQuotation.
/// </summary>
public enReturnCode ApplyQuotationTaxRules(VMQuotations _Quotation)
{
    enReturnCode functionReturn = enReturnCode.Success;
    if (_Quotation == null)
    {
        functionReturn = enReturnCode.InvalidQuotation;
        return functionReturn;
    }
    // QuotationTaxAmount is not cleared before this loop, so each matching rule adds to whatever
    // value the quotation already holds.
    foreach (VMTaxDefinitions current in Cache.InvoiceTaxDefinations)
    {
        if (current.EndedAt < CDT.GetCurrentDateTime())
        {
            continue;
        }
        // The rule list is created lazily inside the loop. If no active definition exists, it may
        // stay null, and the final check then falls to the zero-tax branch.
        if (_Quotation.AppliedQuotationTaxRuleList == null)
        {
            _Quotation.AppliedQuotationTaxRuleList = new List<VMTaxDefinitionQuoted>();
        }
        VMTaxDefinitionQuoted vMTaxDefinitionQuoted = null;
        // Type 1 adds TaxAmountOrPercent as a fixed amount, unrounded at this point. Type 0 adds a
        // percentage of the taxable subtotal. Other types, and AppliesToIdFK values other than 0
        // and 2, add nothing.
        if (current.TaxTypeIdFK == 1)
        {
            if (current.AppliesToIdFK == 0)
            {
                vMTaxDefinitionQuoted = new VMTaxDefinitionQuoted(current);
                vMTaxDefinitionQuoted.UnitTaxAmountCalculated = current.TaxAmountOrPercent;
            }
            else if (current.AppliesToIdFK == 2)
            {
                // At quotation level, condition 3 tests the taxable subtotal against MaxLimit and
                // condition 4 tests the quoted quantity. Other conditions add nothing.
                if (current.ConditionIdFK == 3)
                {
                    if (_Quotation.QuotationTaxableSubTotal >= current.MaxLimit)
                    {
                        vMTaxDefinitionQuoted = new VMTaxDefinitionQuoted(current);
                        vMTaxDefinitionQuoted.UnitTaxAmountCalculated = current.TaxAmountOrPercent;
                    }
                }
                else if (current.ConditionIdFK == 4 && _Quotation.QuantityQuoted >= current.MaxLimit)
                {
                    vMTaxDefinitionQuoted = new VMTaxDefinitionQuoted(current);
                    vMTaxDefinitionQuoted.UnitTaxAmountCalculated = current.TaxAmountOrPercent;
                }
            }
        }
        else if (current.TaxTypeIdFK == 0)
        {
            if (current.AppliesToIdFK == 0)
            {
                vMTaxDefinitionQuoted = new VMTaxDefinitionQuoted(current);
                // The percentage is applied to the pre-tax subtotal, unlike the item method, which
                // extracts tax from a price that includes it. A subtotal of 200 at 5% gives
                // 200/100*5 = 10.
                vMTaxDefinitionQuoted.UnitTaxAmountCalculated = _Quotation.QuotationTaxableSubTotal / 100m * current.TaxAmountOrPercent;
            }
            else if (current.AppliesToIdFK == 2)
            {
                if (current.ConditionIdFK == 3)
                {
                    if (_Quotation.QuotationTaxableSubTotal >= current.MaxLimit)
                    {
                        vMTaxDefinitionQuoted = new VMTaxDefinitionQuoted(current);
                        vMTaxDefinitionQuoted.UnitTaxAmountCalculated = _Quotation.QuotationTaxableSubTotal / 100m * current.TaxAmountOrPercent;
                    }
                }
                else if (current.ConditionIdFK == 4 && _Quotation.QuantityQuoted >= current.MaxLimit)
                {
                    vMTaxDefinitionQuoted = new VMTaxDefinitionQuoted(current);
                    vMTaxDefinitionQuoted.UnitTaxAmountCalculated = _Quotation.QuotationTaxableSubTotal / 100m * current.TaxAmountOrPercent;
                }
            }
        }
        if (vMTaxDefinitionQuoted != null)
        {
            _Quotation.AppliedQuotationTaxRuleList.Add(vMTaxDefinitionQuoted);
            // Unrounded amounts are summed here and rounded only once after the loop.
            _Quotation.QuotationTaxAmount += vMTaxDefinitionQuoted.UnitTaxAmountCalculated;
        }
    }
    if (0 < _Quotation.AppliedQuotationTaxRuleList?.Count)
    {
        // Continuing the example, the tax is 10 and the total is 200 + 10 = 210.
        _Quotation.QuotationTaxAmount = Math.Round(_Quotation.QuotationTaxAmount, CLocale.DigitsAfterDecimalInAmount);
        _Quotation.QuotationTotal = Math.Round(_Quotation.QuotationTaxableSubTotal + _Quotation.QuotationTaxAmount, CLocale.DigitsAfterDecimalInAmount);
    }
    else
    {
        // With no applied rule, the tax is forced to zero, so the total is just the rounded
        // taxable subtotal.
        _Quotation.QuotationTaxAmount = 0m;
        _Quotation.QuotationTotal = Math.Round(_Quotation.QuotationTaxableSubTotal + _Quotation.QuotationTaxAmount, CLocale.DigitsAfterDecimalInAmount);
    }
    return functionReturn;
}

        /// <summary>
        /// Loads one general-ledger record by entry source id using the current request context and
        /// maps it into the view model. On a failure code or a null row, _VMLgrGnrl is left as the
        /// caller passed it, and the database code is returned unchanged.
        /// </summary>
        public enReturnCode GetLedgerGeneral(string _EnterySourceId, ref VMLedgerGeneral _VMLgrGnrl)
        {
            DbContext.LedgerGeneral dbLedger = new DbContext.LedgerGeneral();

            enReturnCode retVal = m_DbContext.GetLedgerGeneral(m_RequestContext, _EnterySourceId, ref dbLedger);

            if (retVal == enReturnCode.Success && dbLedger != null)
            {
                _VMLgrGnrl = CValueIjector.InjectFrom(new VMLedgerGeneral(), dbLedger) as VMLedgerGeneral;
            }

            return retVal;
        }

        /// <summary>
        /// Fetches one page of ledger entries for the given accounts and offices and appends them
        /// as view models to _VMLgrGnrl. The list is appended to without being cleared, so the
        /// caller must pass a non-null list. totalPages is filled in by the database call.
        /// </summary>
        public enReturnCode GetLedgerGeneralEntriesList(string[] _AccountId, List<int> _OfficesList, ref List<VMLedgerGeneral> _VMLgrGnrl, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, ref int totalPages)
        {
            enReturnCode retVal = enReturnCode.Success;

            // An empty office list returns OnlyCentralOfficeAccountingIsAllowed without querying.
            // A null list would throw here, because Count is read directly.
            if (_OfficesList.Count < 1)
            {
                return retVal = enReturnCode.OnlyCentralOfficeAccountingIsAllowed;
            }
            List<DbContext.LedgerGeneral> dbLedger = null;
            // A new request context carrying only the office list is passed, instead of
            // m_RequestContext, so the query is scoped to the offices supplied.
            CRequestContext req = new CRequestContext();
            req.Offices = _OfficesList;
            retVal = m_DbContext.GetLedgerGeneralEntriesList(req, _AccountId, ref dbLedger, _FilterList, _PageNumber, _RecordsPerPage, ref totalPages);

            if (retVal == enReturnCode.Success && dbLedger != null && dbLedger.Count > 0)
            {
                foreach (DbContext.LedgerGeneral g in dbLedger)
                {
                    _VMLgrGnrl.Add(CValueIjector.InjectFrom(new VMLedgerGeneral(), g) as VMLedgerGeneral);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Builds the customer ledger entries for a payment or receipt and adds an audit row, then
        /// saves everything through one SaveUpdateTransaction call. Any exception is logged and
        /// reported as ExpectedRecordsNotFound.
        /// </summary>
        public enReturnCode SaveCustomerLedgerEntry(VMPaymentInfo _PaymentInfo, enPaymentReceiptMode _PaymentOrReceipt)
        {
            enReturnCode retVal = enReturnCode.Success;

            try
            {
                DbEntityList ents = new DbEntityList();
                // CAccountingManager adds the ledger entities to ents. The audit row is inserted
                // into the same list so that it is saved together with them.
                CAccountingManager.CreateCustomerLedgerEntries(_PaymentInfo, _PaymentOrReceipt, ents);

                // Only the two customer modes add an audit row. Any other mode still saves
                // whatever ledger entries were produced, with no audit record.
                if (_PaymentOrReceipt == enPaymentReceiptMode.RECEIVED_FROM_CUSTOMER)
                {
                    // The office comes from this.CurrentUser, while the sales desk and login come
                    // from CClientContext.Current.LinkedPOS.CurrentUser. The description reads
                    // "<payment mode name> = <settled amount> (<party>)". For the party, it uses
                    // the name, then the account number, then the id, taking the first that is not
                    // null.
                    ents.Insert(new DbContext.AuditHistory()
                    {
                        AuditIdPK = Guid.NewGuid().ToString(),
                        ActionDate = CDT.GetCurrentDateTime(),
                        OfficeIdFK = this.CurrentUser.CurrentOffice,
                        SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                        ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                        AuditEntity = "BACKOFFICE",
                        Actions = "RECEIVED_FROM_CUSTOMER",
                        Description = string.Format("{0} = {1} ({2})", ((enPaymentMode)_PaymentInfo.PaymentMode).ToString(), _PaymentInfo.SettledAmount, _PaymentInfo.PaidToOrReceiptFromName ?? _PaymentInfo.PaidToOrReceiptFromAccountNumber ?? _PaymentInfo.PaidToOrReceiptFromId),
                    });
                }
                else if (_PaymentOrReceipt == enPaymentReceiptMode.PAID_TO_CUSTOMER)
                {
                    ents.Insert(new DbContext.AuditHistory()
                    {
                        AuditIdPK = Guid.NewGuid().ToString(),
                        ActionDate = CDT.GetCurrentDateTime(),
                        OfficeIdFK = this.CurrentUser.CurrentOffice,
                        SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                        ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                        AuditEntity = "BACKOFFICE",
                        Actions = "PAID_TO_CUSTOMER",
                        Description = string.Format("{0} = {1} ({2})", ((enPaymentMode)_PaymentInfo.PaymentMode).ToString(), _PaymentInfo.SettledAmount, _PaymentInfo.PaidToOrReceiptFromName ?? _PaymentInfo.PaidToOrReceiptFromAccountNumber ?? _PaymentInfo.PaidToOrReceiptFromId),
                    });
                }
                // The return code from the save is passed straight back to the caller.
                retVal = m_DbContext.SaveUpdateTransaction(ents);
            }
            catch (Exception ex)
            {
                CLoggingHelper.INSTANCE.Write(ex);
                retVal = enReturnCode.ExpectedRecordsNotFound;
            }

            return retVal;
        }

        /// <summary>
        /// Works the same way as the customer save, but uses CAccountingManager's supplier payment
        /// entries and audit labels for paying or receiving from a supplier.
        /// </summary>
        public enReturnCode SaveSupplierLedgerEntry(VMPaymentInfo _PaymentInfo, enPaymentReceiptMode _PaymentOrReceipt)
        {
            enReturnCode retVal = enReturnCode.Success;

            try
            {
                DbEntityList ents = new DbEntityList();
                CAccountingManager.CreateSupplierPaymentLedgerEntries(_PaymentInfo, _PaymentOrReceipt, ents);


                // As in the customer save, a mode other than the two supplier modes saves the
                // ledger entries without an audit row.
                if (_PaymentOrReceipt == enPaymentReceiptMode.PAID_TO_SUPPLIER)
                {
                    ents.Insert(new DbContext.AuditHistory()
                    {
                        AuditIdPK = Guid.NewGuid().ToString(),
                        ActionDate = CDT.GetCurrentDateTime(),
                        OfficeIdFK = this.CurrentUser.CurrentOffice,
                        SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                        ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                        AuditEntity = "BACKOFFICE",
                        Actions = "PAID_TO_SUPPLIER",
                        Description = string.Format("{0} = {1} ({2})", ((enPaymentMode)_PaymentInfo.PaymentMode).ToString(), _PaymentInfo.SettledAmount, _PaymentInfo.PaidToOrReceiptFromName ?? _PaymentInfo.PaidToOrReceiptFromAccountNumber ?? _PaymentInfo.PaidToOrReceiptFromId),
                    });
                }
                else if (_PaymentOrReceipt == enPaymentReceiptMode.RECEIVED_FROM_SUPPLIER)
                {
                    ents.Insert(new DbContext.AuditHistory()
                    {
                        AuditIdPK = Guid.NewGuid().ToString(),
                        ActionDate = CDT.GetCurrentDateTime(),
                        OfficeIdFK = this.CurrentUser.CurrentOffice,
                        SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                        ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                        AuditEntity = "BACKOFFICE",
                        Actions = "RECEIVED_FROM_SUPPLIER",
                        Description = string.Format("{0} = {1} ({2})", ((enPaymentMode)_PaymentInfo.PaymentMode).ToString(), _PaymentInfo.SettledAmount, _PaymentInfo.PaidToOrReceiptFromName ?? _PaymentInfo.PaidToOrReceiptFromAccountNumber ?? _PaymentInfo.PaidToOrReceiptFromId),
                    });
                }
                retVal = m_DbContext.SaveUpdateTransaction(ents);
            }
            catch (Exception ex)
            {
                // Every exception, including a failed save inside the try block, is logged and
                // reported as ExpectedRecordsNotFound rather than rethrown.
                CLoggingHelper.INSTANCE.Write(ex);
                retVal = enReturnCode.ExpectedRecordsNotFound;
            }

            return retVal;
        }

        /// <summary>
        /// Saves the ledger entries for an advance to a supplier together with an audit row, in one
        /// transaction.
        /// </summary>
        public enReturnCode SaveAdvanceToSupplierLedgerEntry(VMPaymentInfo _PaymentInfo, enPaymentReceiptMode _PaymentOrReceipt)
        {
            enReturnCode retVal = enReturnCode.Success;

            try
            {
                DbEntityList ents = new DbEntityList();
                CAccountingManager.CreateAdvanceToSupplierPaymentLedgerEntries(_PaymentInfo, _PaymentOrReceipt, ents);

                // The audit row is always added and always labelled ADVANCE_PAID_TO_SUPPLIER,
                // whatever _PaymentOrReceipt holds.
                ents.Insert(new DbContext.AuditHistory()
                {
                    AuditIdPK = Guid.NewGuid().ToString(),
                    ActionDate = CDT.GetCurrentDateTime(),
                    OfficeIdFK = this.CurrentUser.CurrentOffice,
                    SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                    ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                    AuditEntity = "BACKOFFICE",
                    Actions = "ADVANCE_PAID_TO_SUPPLIER",
                    Description = string.Format("{0} = {1} ({2})", ((enPaymentMode)_PaymentInfo.PaymentMode).ToString(), _PaymentInfo.SettledAmount, _PaymentInfo.PaidToOrReceiptFromName ?? _PaymentInfo.PaidToOrReceiptFromAccountNumber ?? _PaymentInfo.PaidToOrReceiptFromId),
                });

                retVal = m_DbContext.SaveUpdateTransaction(ents);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and mapped to ExpectedRecordsNotFound, as in the other
                // save methods.
                CLoggingHelper.INSTANCE.Write(ex);
                retVal = enReturnCode.ExpectedRecordsNotFound;
            }

            return retVal;
        }
    }
}
