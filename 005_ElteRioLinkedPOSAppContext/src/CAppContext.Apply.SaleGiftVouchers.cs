/*
 * Works out which gift voucher definitions in the application cache a sale order qualifies for,
 * and builds an earned-voucher record for each grant. Each definition whose end date has not
 * passed is sorted first by voucher type (closed loop or open loop), then by condition (invoice
 * amount or item quantity), then by apply frequency (one time or repeat). Closed-loop records
 * carry the definition's fixed amount, while open-loop records carry a percentage of the order's
 * grand total. Every record built in one call shares one timestamp and the current user's id and
 * name, read once before the loop. A companion method for returned orders takes its own definition
 * list and returns an unchanged code.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections.Generic;

namespace ElteRio.LinkedPOS.AppContext
{
  public partial class CAppContext
  {
    #region API Functions

    /// <summary>
    /// Walks every cached definition against the one sale order and builds
    /// VMSoldGiftVoucherSoldEarned records for those it qualifies for. Its return value only
    /// reports whether the order was null: NullParameter in that case, Unknown otherwise, whatever
    /// vouchers were built.
    /// </summary>
    public enReturnCode ApplySaleOrderGiftVoucherRules(VMSaleOrder _SaleOrder)
    {
      // Nothing after the null check changes this value, so a non-null order always yields
      // Unknown.
      enReturnCode oReturnCode = enReturnCode.Unknown;
      if (_SaleOrder == null)
      {
        // A null order returns at once, before the clock, the current user or the cache are read.
        return oReturnCode = enReturnCode.NullParameter;
      }

      // Read once so that CreatedDate and ModifiedDate are the same instant on every record this
      // call builds, across all definitions and repeat iterations.
      DateTime dtCurDateTime = Common.CDT.GetCurrentDateTime();
      // The user id comes from this context's CurrentUser and goes into both CreatedBy and
      // ModifiedBy.
      int dtCurUserId = this.CurrentUser.UserId;
      // The display name comes from CClientContext.Current.LinkedPOS.CurrentUser, a different
      // object from the one supplying the user id above. Both names on each record are set from
      // it.
      string sCurUserName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
      int dtCurStationId = this.CurrentUser.CurrentOffice > 0 ? this.CurrentUser.CurrentOffice : 0;

      // Definitions come from the shared CAppCache singleton, and are checked in the cache's own
      // order.
      foreach (VMGiftVoucherDefinitions oGiftVchr in CAppCache.INSTANCE.GiftVoucherDefinations)
      {
        // A definition is skipped only when its EndedDate is strictly earlier than the clock. An
        // end date equal to or later than now counts as active. The clock is read again here for
        // each definition rather than reusing dtCurDateTime.
        if (!(oGiftVchr.EndedDate < Common.CDT.GetCurrentDateTime()))
        {
          #region IsClosedLoopGiftVchr

          // Voucher types other than ClosedLoop and OpenLoop match neither branch, and nothing is
          // built for them.
          if (oGiftVchr.GiftVoucherTypeIdFK == (int)enGiftVoucherType.ClosedLoop)
          {
            #region GiftVchrConditionBySalesAmt

            // Conditions other than invoice amount and item quantity match neither branch, so the
            // definition yields nothing.
            if (oGiftVchr.ConditionIdFK == (int)enDiscountCondition.IF_INVOICE_AMOUNT_IS_GREATER_THAN)
            {
              // Both tests must pass. For example, with MaxLimit 0, a GrandTotal of 0 meets the
              // first test but fails the second, so an empty or zero-value order never earns a
              // voucher.
              if (_SaleOrder.GrandTotal >= oGiftVchr.MaxLimit
                && _SaleOrder.GrandTotal > 0)
              {
                #region ApplyFrequencyOnce

                // Frequencies other than ONETIME and REPEAT fall through both branches, and no
                // record is built.
                if (oGiftVchr.ApplyFrequencyIdFK == (int)enApplyFrequency.ONETIME)
                {
                  // ONETIME builds exactly one record, however far the total exceeds MaxLimit.
                  var oSoldGVClosedLoop = new VMSoldGiftVoucherSoldEarned();

                  oSoldGVClosedLoop.GiftVoucherDefinition = oGiftVchr;
                  oSoldGVClosedLoop.GiftVoucherSoldIdPK = -1;
                  oSoldGVClosedLoop.GiftVoucherDefinitionIdFK = oGiftVchr.GiftVoucherDefinitionIdPK;
                  oSoldGVClosedLoop.InvoiceNumber = _SaleOrder.InvoiceNumber;
                  oSoldGVClosedLoop.SaleOrderIdFK = _SaleOrder.SaleOrderIdPK;
                  // Closed-loop vouchers take the definition's GiftVoucherAmountOrPercent as a
                  // fixed amount, unrelated to the order total.
                  oSoldGVClosedLoop.GiftVoucherAmount = oGiftVchr.GiftVoucherAmountOrPercent;
                  // The earned voucher's expiry is the definition's own end date, not a period
                  // counted from the sale.
                  oSoldGVClosedLoop.GiftVoucherSoldExpiryDate = oGiftVchr.EndedDate;
                  oSoldGVClosedLoop.CreatedBy = dtCurUserId;
                  oSoldGVClosedLoop.CreatedDate = dtCurDateTime;
                  oSoldGVClosedLoop.ModifiedBy = dtCurUserId;
                  oSoldGVClosedLoop.ModifiedDate = dtCurDateTime;
                  oSoldGVClosedLoop.CreatedByName = sCurUserName;
                  oSoldGVClosedLoop.ModifiedByName = sCurUserName;
                  oSoldGVClosedLoop.OfficeIdFK = _SaleOrder.OfficeIdFK;
                  oSoldGVClosedLoop.PaymentMode = _SaleOrder.PaymentModeIdFK;
                  // New records start with the NOT_USED status.
                  oSoldGVClosedLoop.GiftVoucherSoldStatusIdFK = (int)enGiftVoucherSoldStatus.NOT_USED;
                }
                #endregion ApplyFrequencyOnce
                #region ApplyFrequencyOnMultiple

                else if (oGiftVchr.ApplyFrequencyIdFK == (int)enApplyFrequency.REPEAT)
                {
                  // The count is how many whole multiples of MaxLimit the total covers, with the
                  // cast truncating any fraction. For example, GrandTotal 250 with MaxLimit 100
                  // gives 2.5, which becomes 2, so two identical records are built.
                  int iGiftVchrAmt = (int)(_SaleOrder.GrandTotal / oGiftVchr.MaxLimit);
                  for (int iCtr = 0; iCtr < iGiftVchrAmt; iCtr++)
                  {
                    var oSoldGVClosedLoop = new VMSoldGiftVoucherSoldEarned();

                    oSoldGVClosedLoop.GiftVoucherDefinition = oGiftVchr;
                    oSoldGVClosedLoop.GiftVoucherSoldIdPK = -1;
                    oSoldGVClosedLoop.GiftVoucherDefinitionIdFK = oGiftVchr.GiftVoucherDefinitionIdPK;
                    oSoldGVClosedLoop.InvoiceNumber = _SaleOrder.InvoiceNumber;
                    oSoldGVClosedLoop.SaleOrderIdFK = _SaleOrder.SaleOrderIdPK;
                    oSoldGVClosedLoop.GiftVoucherAmount = oGiftVchr.GiftVoucherAmountOrPercent;
                    oSoldGVClosedLoop.GiftVoucherSoldExpiryDate = oGiftVchr.EndedDate;
                    oSoldGVClosedLoop.CreatedBy = dtCurUserId;
                    oSoldGVClosedLoop.CreatedDate = dtCurDateTime;
                    oSoldGVClosedLoop.ModifiedBy = dtCurUserId;
                    oSoldGVClosedLoop.ModifiedDate = dtCurDateTime;
                    oSoldGVClosedLoop.CreatedByName = sCurUserName;
                    oSoldGVClosedLoop.ModifiedByName = sCurUserName;
                    oSoldGVClosedLoop.OfficeIdFK = _SaleOrder.OfficeIdFK;
                    oSoldGVClosedLoop.PaymentMode = _SaleOrder.PaymentModeIdFK;
                    oSoldGVClosedLoop.GiftVoucherSoldStatusIdFK = (int)enGiftVoucherSoldStatus.NOT_USED;
                  }
                }
                #endregion ApplyFrequencyOnMultiple
              }

            }
            #endregion GiftVchrConditionBySalesAmt
            #region GiftVchrConditionByQtySold

            else if (oGiftVchr.ConditionIdFK == (int)enDiscountCondition.IF_INVOICE_ITEMS_QUANTITY_IS_GREATER_THAN)
            {
              // Same pair of tests as the amount branch, applied to QuantitySold: at least
              // MaxLimit items and more than zero.
              if (_SaleOrder.QuantitySold >= oGiftVchr.MaxLimit
                && _SaleOrder.QuantitySold > 0)
              {
                #region ApplyFrequencyOnce

                // One record carrying the fixed amount, regardless of how many items beyond
                // MaxLimit were sold.
                if (oGiftVchr.ApplyFrequencyIdFK == (int)enApplyFrequency.ONETIME)
                {
                  var oSoldGVClosedLoop = new VMSoldGiftVoucherSoldEarned();

                  oSoldGVClosedLoop.GiftVoucherDefinition = oGiftVchr;
                  oSoldGVClosedLoop.GiftVoucherSoldIdPK = -1;
                  oSoldGVClosedLoop.GiftVoucherDefinitionIdFK = oGiftVchr.GiftVoucherDefinitionIdPK;
                  oSoldGVClosedLoop.InvoiceNumber = _SaleOrder.InvoiceNumber;
                  oSoldGVClosedLoop.SaleOrderIdFK = _SaleOrder.SaleOrderIdPK;
                  oSoldGVClosedLoop.GiftVoucherAmount = oGiftVchr.GiftVoucherAmountOrPercent;
                  oSoldGVClosedLoop.GiftVoucherSoldExpiryDate = oGiftVchr.EndedDate;
                  oSoldGVClosedLoop.CreatedBy = dtCurUserId;
                  oSoldGVClosedLoop.CreatedDate = dtCurDateTime;
                  oSoldGVClosedLoop.ModifiedBy = dtCurUserId;
                  oSoldGVClosedLoop.ModifiedDate = dtCurDateTime;
                  oSoldGVClosedLoop.CreatedByName = sCurUserName;
                  oSoldGVClosedLoop.ModifiedByName = sCurUserName;
                  oSoldGVClosedLoop.OfficeIdFK = _SaleOrder.OfficeIdFK;
                  oSoldGVClosedLoop.PaymentMode = _SaleOrder.PaymentModeIdFK;
                  oSoldGVClosedLoop.GiftVoucherSoldStatusIdFK = (int)enGiftVoucherSoldStatus.NOT_USED;
                }
                #endregion ApplyFrequencyOnce
                #region ApplyFrequencyOnMultiple

                else if (oGiftVchr.ApplyFrequencyIdFK == (int)enApplyFrequency.REPEAT)
                {
                  // Whole multiples of the quantity threshold. For example, 7 items with MaxLimit
                  // 3 gives 7/3, truncated to 2 records.
                  int iGiftVchrAmt = (int)(_SaleOrder.QuantitySold / oGiftVchr.MaxLimit);
                  for (int iCtr = 0; iCtr < iGiftVchrAmt; iCtr++)
                  {
                    var oSoldGVClosedLoop = new VMSoldGiftVoucherSoldEarned();

                    oSoldGVClosedLoop.GiftVoucherDefinition = oGiftVchr;
                    oSoldGVClosedLoop.GiftVoucherSoldIdPK = -1;
                    oSoldGVClosedLoop.GiftVoucherDefinitionIdFK = oGiftVchr.GiftVoucherDefinitionIdPK;
                    oSoldGVClosedLoop.InvoiceNumber = _SaleOrder.InvoiceNumber;
                    oSoldGVClosedLoop.SaleOrderIdFK = _SaleOrder.SaleOrderIdPK;
                    oSoldGVClosedLoop.GiftVoucherAmount = oGiftVchr.GiftVoucherAmountOrPercent;
                    oSoldGVClosedLoop.GiftVoucherSoldExpiryDate = oGiftVchr.EndedDate;
                    oSoldGVClosedLoop.CreatedBy = dtCurUserId;
                    oSoldGVClosedLoop.CreatedDate = dtCurDateTime;
                    oSoldGVClosedLoop.ModifiedBy = dtCurUserId;
                    oSoldGVClosedLoop.ModifiedDate = dtCurDateTime;
                    oSoldGVClosedLoop.CreatedByName = sCurUserName;
                    oSoldGVClosedLoop.ModifiedByName = sCurUserName;
                    oSoldGVClosedLoop.OfficeIdFK = _SaleOrder.OfficeIdFK;
                    oSoldGVClosedLoop.PaymentMode = _SaleOrder.PaymentModeIdFK;
                    oSoldGVClosedLoop.GiftVoucherSoldStatusIdFK = (int)enGiftVoucherSoldStatus.NOT_USED;
                  }
                }
                #endregion ApplyFrequencyOnMultiple
              }
            }
            #endregion GiftVchrConditionByQtySold
          }
          #endregion IsClosedLoopGiftVchr
          #region IsOpenLoopGiftVchr

          else if (oGiftVchr.GiftVoucherTypeIdFK == (int)enGiftVoucherType.OpenLoop)
          {
            #region GiftVchrConditionBySalesAmt

            // Open-loop definitions use the same amount and quantity tests as closed-loop ones.
            // Only the voucher value is worked out differently.
            if (oGiftVchr.ConditionIdFK == (int)enDiscountCondition.IF_INVOICE_AMOUNT_IS_GREATER_THAN)
            {
              if (_SaleOrder.GrandTotal >= oGiftVchr.MaxLimit
                && _SaleOrder.GrandTotal > 0)
              {
                #region ApplyFrequencyOnce

                if (oGiftVchr.ApplyFrequencyIdFK == (int)enApplyFrequency.ONETIME)
                {
                  var oSoldGVOpenLoop = new VMSoldGiftVoucherSoldEarned();

                  oSoldGVOpenLoop.GiftVoucherDefinition = oGiftVchr;
                  oSoldGVOpenLoop.GiftVoucherSoldIdPK = -1;
                  oSoldGVOpenLoop.GiftVoucherDefinitionIdFK = oGiftVchr.GiftVoucherDefinitionIdPK;
                  oSoldGVOpenLoop.InvoiceNumber = _SaleOrder.InvoiceNumber;
                  oSoldGVOpenLoop.SaleOrderIdFK = _SaleOrder.SaleOrderIdPK;
                  // Here GiftVoucherAmountOrPercent is read as a percentage of GrandTotal, rounded
                  // to the locale's amount precision. For example, a total of 250 at 10 gives (250
                  // / 100) * 10 = 25.
                  oSoldGVOpenLoop.GiftVoucherAmount = Math.Round(((_SaleOrder.GrandTotal / 100) * oGiftVchr.GiftVoucherAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                  oSoldGVOpenLoop.GiftVoucherSoldExpiryDate = oGiftVchr.EndedDate;
                  oSoldGVOpenLoop.CreatedBy = dtCurUserId;
                  oSoldGVOpenLoop.CreatedDate = dtCurDateTime;
                  oSoldGVOpenLoop.ModifiedBy = dtCurUserId;
                  oSoldGVOpenLoop.ModifiedDate = dtCurDateTime;
                  oSoldGVOpenLoop.CreatedByName = sCurUserName;
                  oSoldGVOpenLoop.ModifiedByName = sCurUserName;
                  oSoldGVOpenLoop.OfficeIdFK = _SaleOrder.OfficeIdFK;
                  oSoldGVOpenLoop.PaymentMode = _SaleOrder.PaymentModeIdFK;
                  oSoldGVOpenLoop.GiftVoucherSoldStatusIdFK = (int)enGiftVoucherSoldStatus.NOT_USED;
                }
                #endregion ApplyFrequencyOnce
                #region ApplyFrequencyOnMultiple

                else if (oGiftVchr.ApplyFrequencyIdFK == (int)enApplyFrequency.REPEAT)
                {
                  // Same truncated multiple as the closed-loop repeat branch, for example 250 /
                  // 100 giving 2 records.
                  int iGiftVchrAmt = (int)(_SaleOrder.GrandTotal / oGiftVchr.MaxLimit);
                  for (int iCtr = 0; iCtr < iGiftVchrAmt; iCtr++)
                  {
                    var oSoldGVOpenLoop = new VMSoldGiftVoucherSoldEarned();

                    oSoldGVOpenLoop.GiftVoucherDefinition = oGiftVchr;
                    oSoldGVOpenLoop.GiftVoucherSoldIdPK = -1;
                    oSoldGVOpenLoop.GiftVoucherDefinitionIdFK = oGiftVchr.GiftVoucherDefinitionIdPK;
                    oSoldGVOpenLoop.InvoiceNumber = _SaleOrder.InvoiceNumber;
                    oSoldGVOpenLoop.SaleOrderIdFK = _SaleOrder.SaleOrderIdPK;
                    // Every repeat record gets the full percentage of the whole total, not a share
                    // of it. For example, a total of 250, MaxLimit 100 and 10 percent gives two
                    // records of 25 each.
                    oSoldGVOpenLoop.GiftVoucherAmount = Math.Round(((_SaleOrder.GrandTotal / 100) * oGiftVchr.GiftVoucherAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                    oSoldGVOpenLoop.GiftVoucherSoldExpiryDate = oGiftVchr.EndedDate;
                    oSoldGVOpenLoop.CreatedBy = dtCurUserId;
                    oSoldGVOpenLoop.CreatedDate = dtCurDateTime;
                    oSoldGVOpenLoop.ModifiedBy = dtCurUserId;
                    oSoldGVOpenLoop.ModifiedDate = dtCurDateTime;
                    oSoldGVOpenLoop.CreatedByName = sCurUserName;
                    oSoldGVOpenLoop.ModifiedByName = sCurUserName;
                    oSoldGVOpenLoop.OfficeIdFK = _SaleOrder.OfficeIdFK;
                    oSoldGVOpenLoop.PaymentMode = _SaleOrder.PaymentModeIdFK;
                    oSoldGVOpenLoop.GiftVoucherSoldStatusIdFK = (int)enGiftVoucherSoldStatus.NOT_USED;
                  }
                }
                #endregion ApplyFrequencyOnMultiple
              }
            }
            #endregion GiftVchrConditionBySalesAmt
            #region GiftVchrConditionByQtySold

            else if (oGiftVchr.ConditionIdFK == (int)enDiscountCondition.IF_INVOICE_ITEMS_QUANTITY_IS_GREATER_THAN)
            {
              // Qualification is by item count, exactly as in the closed-loop quantity branch.
              if (_SaleOrder.QuantitySold >= oGiftVchr.MaxLimit
                && _SaleOrder.QuantitySold > 0)
              {
                #region ApplyFrequencyOnce

                if (oGiftVchr.ApplyFrequencyIdFK == (int)enApplyFrequency.ONETIME)
                {
                  var oSoldGVOpenLoop = new VMSoldGiftVoucherSoldEarned();

                  oSoldGVOpenLoop.GiftVoucherDefinition = oGiftVchr;
                  oSoldGVOpenLoop.GiftVoucherSoldIdPK = -1;
                  oSoldGVOpenLoop.GiftVoucherDefinitionIdFK = oGiftVchr.GiftVoucherDefinitionIdPK;
                  oSoldGVOpenLoop.InvoiceNumber = _SaleOrder.InvoiceNumber;
                  oSoldGVOpenLoop.SaleOrderIdFK = _SaleOrder.SaleOrderIdPK;
                  // Although the order qualified by quantity, the voucher value is still a
                  // percentage of GrandTotal, rounded to CLocale.DigitsAfterDecimalInAmount
                  // places.
                  oSoldGVOpenLoop.GiftVoucherAmount = Math.Round(((_SaleOrder.GrandTotal / 100) * oGiftVchr.GiftVoucherAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                  oSoldGVOpenLoop.GiftVoucherSoldExpiryDate = oGiftVchr.EndedDate;
                  oSoldGVOpenLoop.CreatedBy = dtCurUserId;
                  oSoldGVOpenLoop.CreatedDate = dtCurDateTime;
                  oSoldGVOpenLoop.ModifiedBy = dtCurUserId;
                  oSoldGVOpenLoop.ModifiedDate = dtCurDateTime;
                  oSoldGVOpenLoop.CreatedByName = sCurUserName;
                  oSoldGVOpenLoop.ModifiedByName = sCurUserName;
                  oSoldGVOpenLoop.OfficeIdFK = _SaleOrder.OfficeIdFK;
                  oSoldGVOpenLoop.PaymentMode = _SaleOrder.PaymentModeIdFK;
                  oSoldGVOpenLoop.GiftVoucherSoldStatusIdFK = (int)enGiftVoucherSoldStatus.NOT_USED;
                }
                #endregion ApplyFrequencyOnce
                #region ApplyFrequencyOnMultiple

                else if (oGiftVchr.ApplyFrequencyIdFK == (int)enApplyFrequency.REPEAT)
                {
                  // The number of records follows QuantitySold / MaxLimit truncated, while each
                  // record's value follows GrandTotal.
                  int iGiftVchrAmt = (int)(_SaleOrder.QuantitySold / oGiftVchr.MaxLimit);
                  for (int iCtr = 0; iCtr < iGiftVchrAmt; iCtr++)
                  {
                    var oSoldGVOpenLoop = new VMSoldGiftVoucherSoldEarned();

                    oSoldGVOpenLoop.GiftVoucherDefinition = oGiftVchr;
                    oSoldGVOpenLoop.GiftVoucherSoldIdPK = -1;
                    oSoldGVOpenLoop.GiftVoucherDefinitionIdFK = oGiftVchr.GiftVoucherDefinitionIdPK;
                    oSoldGVOpenLoop.InvoiceNumber = _SaleOrder.InvoiceNumber;
                    oSoldGVOpenLoop.SaleOrderIdFK = _SaleOrder.SaleOrderIdPK;
                    // Each record again gets the same full percentage of GrandTotal. For example,
                    // 9 items with MaxLimit 3 and a total of 300 at 5 percent gives three records
                    // of 15 each.
                    oSoldGVOpenLoop.GiftVoucherAmount = Math.Round(((_SaleOrder.GrandTotal / 100) * oGiftVchr.GiftVoucherAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                    oSoldGVOpenLoop.GiftVoucherSoldExpiryDate = oGiftVchr.EndedDate;
                    oSoldGVOpenLoop.CreatedBy = dtCurUserId;
                    oSoldGVOpenLoop.CreatedDate = dtCurDateTime;
                    oSoldGVOpenLoop.ModifiedBy = dtCurUserId;
                    oSoldGVOpenLoop.ModifiedDate = dtCurDateTime;
                    oSoldGVOpenLoop.CreatedByName = sCurUserName;
                    oSoldGVOpenLoop.ModifiedByName = sCurUserName;
                    oSoldGVOpenLoop.OfficeIdFK = _SaleOrder.OfficeIdFK;
                    oSoldGVOpenLoop.PaymentMode = _SaleOrder.PaymentModeIdFK;
                    oSoldGVOpenLoop.GiftVoucherSoldStatusIdFK = (int)enGiftVoucherSoldStatus.NOT_USED;
                  }
                }
                #endregion ApplyFrequencyOnMultiple
              }
            }
            #endregion GiftVchrConditionByQtySold
          }
          #endregion IsOpenLoopGiftVchr
        }
      }
      // Reached for every non-null order, returning the Unknown value set at the start.
      return oReturnCode;
    }

    /// <summary>
    /// Takes its definitions from the caller's list rather than from the application cache. It
    /// returns Unknown for every input, including a null order or a null or empty list.
    /// </summary>
    public enReturnCode ApplySaleOrderReturnedGiftVoucherRules(VMSaleOrdersReturned _SaleOrderReturned, List<VMGiftVoucherDefinitions> _GiftVchrDefList)
    {
      enReturnCode oReturnCode = enReturnCode.Unknown;

      // The definitions are only walked when the returned order is non-null and the list has at
      // least one entry.
      if (_SaleOrderReturned != null && _GiftVchrDefList != null && _GiftVchrDefList.Count > 0)
      {
        foreach (VMGiftVoucherDefinitions oGiftVchrDef in _GiftVchrDefList)
        {
        }
      }

      return oReturnCode;
    }
    #endregion
  }
}
