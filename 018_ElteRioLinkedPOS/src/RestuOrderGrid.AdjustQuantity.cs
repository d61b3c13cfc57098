/*
 * Lets a user change the quantity of the selected restaurant order row through a numeric-pad
 * dialog, then re-prices that line and saves the order. The selected row's column 2 holds the
 * displayed quantity in Value and the sold item or modifier object in Tag, and both are read
 * before and written after the edit. A lower quantity can first require a permission check and a
 * supervisor override. When over-selling is not allowed, a stock check runs: some results stop the
 * edit, while warnings let it continue. The change is then audited, prices and totals are reset,
 * discount and tax rules are reapplied, and the order totals are recalculated and saved.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
  public partial class RestuOrderGrid : UserControl
  {
    private void btnAdjustItemQuantity_Click(object sender, EventArgs e)
    {
      // With no selected row there is nothing to edit, so the handler exits before any dialog
      // opens.
      if (this.dgvRestuOrder.CurrentRow == null)
        return;
      // Stays Success when over-selling is allowed, because the stock check below is skipped and
      // the error handling is never entered.
      enReturnCode returnCode = enReturnCode.Success;
      // Column 2's Value is the quantity as displayed text; it is turned into a decimal with 0
      // passed as the default, and that value seeds the dialog.
      object quantityCellValue = this.dgvRestuOrder.CurrentRow.Cells[2].Value;
      decimal currentQuantity = CTypeHelper.ToDecimal(quantityCellValue, new decimal?(0M)).Value;
      using (QuantityNumPadDialog quantityNumPadDialog = new QuantityNumPadDialog()
      {
        _Quantity = currentQuantity,
        _DecimalPlaces = CLocale.DigitsAfterDecimalInQuantity
      })
      {
        // A cancelled or closed dialog leaves the row, the item objects and the order unchanged.
        if (quantityNumPadDialog.ShowDialog((IWin32Window) this.FindForm()) != DialogResult.OK)
          return;
        decimal quantity = quantityNumPadDialog._Quantity;
        // The row's Tag is either a sold item or a sold modifier; the two casts let one handler
        // serve both kinds of row.
        VMRestuOrderItemSold itemSold = this.dgvRestuOrder.CurrentRow.Cells[2].Tag as VMRestuOrderItemSold;
        VMRestuOrderItemModifierSold modifierSold = this.dgvRestuOrder.CurrentRow.Cells[2].Tag as VMRestuOrderItemModifierSold;
        // A row whose Tag is neither type cannot be re-priced, so the entered quantity is dropped.
        if (itemSold == null && modifierSold == null)
          return;
        // Only a reduction is gated, and only when the runtime setting requires it and an order is
        // attached; increases go straight to the stock check.
        if (quantity < currentQuantity && CRuntimeSettings.OnReduceRestuItemQuantitySupervisorOverrideRequired && this.RestuOrder != null)
        {
          int? orderStageIdFk = this.RestuOrder.RestuOrderStageIdFK;
          // Stage ids 1 through 4, or a temp bill flag of 1, make the reduction need
          // authorization; any other stage, or a null stage, skips it.
          bool orderInProgress = orderStageIdFk == 1 || orderStageIdFk == 2 || orderStageIdFk == 3 || orderStageIdFk == 4;
          int? isTempBillPrinted = this.RestuOrder.IsTempBillPrinted;
          if (orderInProgress || isTempBillPrinted == 1)
          {
            // The user must hold at least one of the two listed permission codes; failing that, an
            // access-denied message is shown and the edit is abandoned without asking for a
            // supervisor.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { (ushort) 0, (ushort) 132 }) != enReturnCode.Success)
            {
              enReturnCode permissionError = enReturnCode.Err_AccessDenied;
              Msg.Err(CLocale.GetTextByName(permissionError.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Err_AccessDenied]));
              return;
            }
            // Even with permission, a supervisor override must succeed; otherwise the edit is
            // abandoned silently, because the override call handles its own prompting.
            if (CUserAuth.RestuOrderItemSupervisorOverride(this.FindForm(), true) != enReturnCode.Success)
              return;
          }
        }
        List<VMItemStockDetail> vmItemStockDetailList = new List<VMItemStockDetail>();
        // The stock and price lookups below use the item behind the row, taken from the sold item
        // when present and from the modifier otherwise.
        VMItem vmItem = itemSold != null ? itemSold.Item : modifierSold.Item;
        if (!CRuntimeSettings.AllowOverSelling)
        {
          ILinkedPOS linkedPos = CClientContext.Current.LinkedPOS;
          string itemIdPk = vmItem.ItemIdPK;
          int itemType = vmItem.ItemType.Value;
          // The stock check fills vmItemStockDetailList with per-stock details when it has any; a
          // non-empty list is handled first below, whatever the return code is.
          returnCode = linkedPos.CheckItemStock(itemIdPk, (enItemType) itemType, 0, quantity, vmItemStockDetailList);
        }
        if (returnCode != enReturnCode.Success)
        {
          // Any returned stock details take precedence: they are shown in a dialog and the edit is
          // abandoned.
          if (vmItemStockDetailList?.Count > 0)
          {
            using (ItemStockErrorDialog itemStockErrorDialog = new ItemStockErrorDialog()
            {
              ItemStockDetailList = vmItemStockDetailList
            })
            {
              itemStockErrorDialog.ShowDialog((IWin32Window) this.FindForm());
              return;
            }
          }
          else if (returnCode == enReturnCode.Warn_Item_StockLessThanReOrderLevel)
          {
            // This warning does not stop the edit: after showing the available stock and the
            // reorder level, both rounded to the quantity precision, execution continues to the
            // audit and re-pricing.
            decimal availableStock = 0.0M;
            if (CClientContext.Current.LinkedPOS.GetItemAvailableStock(vmItem.ItemIdPK, (enItemType) vmItem.ItemType.Value, ref availableStock) == enReturnCode.Success)
            {
              Msg.Warn(string.Format(CLocale.GetTextByName("WARN_ITEM_STOCK_LESS_THAN_REORDER_LEVEL", "Item Stock [{0}] is less than Re Order Level [{1}]."), (object) Math.Round(availableStock, CLocale.DigitsAfterDecimalInQuantity), (object) Math.Round(vmItem.ReOrderLevel, CLocale.DigitsAfterDecimalInQuantity)));
            }
            else
            {
              // If the available stock cannot be read, a generic localized warning for the return
              // code is shown instead, and the edit still goes ahead.
              Msg.Warn(CLocale.GetTextByName(returnCode.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, returnCode]));
            }
          }
          else
          {
            // Cases ending in return abandon the edit after their message; cases ending in break
            // show a message and then let the new quantity be applied.
            switch (returnCode)
            {
              case enReturnCode.Err_Sales_OperationNotAllowed:
                decimal availableQuantity = 0.0M;
                // When the available stock can be read, the message compares the requested
                // quantity with it, for example requested 5 against available 3; either way the
                // edit is abandoned.
                if (CClientContext.Current.LinkedPOS.GetItemAvailableStock(vmItem.ItemIdPK, (enItemType) vmItem.ItemType.Value, ref availableQuantity) == enReturnCode.Success)
                {
                  Msg.Warn(string.Format(CLocale.GetTextByName("ERR_ITEM_QUANTITY_MORE_THAN_STOCK", "Item quantity [{0}] is more than available quantity [{1}]."), (object) Math.Round(quantity, CLocale.DigitsAfterDecimalInQuantity), (object) Math.Round(availableQuantity, CLocale.DigitsAfterDecimalInQuantity)));
                  return;
                }
                Msg.Warn(CLocale.GetTextByName(returnCode.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, returnCode]));
                return;
              case enReturnCode.Err_Item_StockNotAvailable:
                // The service's own last error text is preferred when present; otherwise the
                // localized fallback is shown.
                if (!string.IsNullOrWhiteSpace(((IElteRio) CClientContext.Current.LinkedPOS).LastErrorMessage))
                {
                  Msg.Err(((IElteRio) CClientContext.Current.LinkedPOS).LastErrorMessage);
                  return;
                }
                Msg.Err(CLocale.GetTextByName(returnCode.ToString(), "Item stock not available in shop."));
                return;
              case enReturnCode.Err_Item_StockLowerInShop:
                Msg.Err(CLocale.GetTextByName(returnCode.ToString(), "Item stock lower in shop."));
                return;
              case enReturnCode.Warn_Item_StockInShopLessThanReOrderLevel:
                // Like the item-level reorder warning, this one shows the stock in shop when it
                // can be read and then lets the edit go ahead.
                decimal stockInShop = 0.0M;
                if (CClientContext.Current.LinkedPOS.GetItemStockInShop(vmItem.ItemIdPK, (enItemType) vmItem.ItemType.Value, ref stockInShop) == enReturnCode.Success)
                {
                  Msg.Warn(string.Format(CLocale.GetTextByName("WARN_ITEM_STOCK_IN_SHOP_LESS_THAN_REORDER_LEVEL", "Item Stock in shop [{0}] is less than Re Order Level [{1}]."), (object) Math.Round(stockInShop, CLocale.DigitsAfterDecimalInQuantity), (object) Math.Round(vmItem.ReOrderLevel, CLocale.DigitsAfterDecimalInQuantity)));
                }
                else
                {
                  Msg.Warn(CLocale.GetTextByName(returnCode.ToString(), "Item Stock in shop is below reorder level."));
                }
                break;
              case enReturnCode.Warn_ItemProduct_StockLessThanReOrderLevel:
                Msg.Warn(CLocale.GetTextByName(returnCode.ToString(), "Product Item Stock is below reorder level."));
                break;
              case enReturnCode.Err_ItemProduct_StockLowerThanDemanded:
                Msg.Warn(CLocale.GetTextByName(returnCode.ToString(), "Product item stock lower than demanded quantity."));
                break;
              case enReturnCode.Err_ItemProduct_StockNotAvailable:
                Msg.Err(CLocale.GetTextByName(returnCode.ToString(), "Product Item out of stock."));
                return;
              case enReturnCode.Err_ItemProduct_StockNotAvailableInShop:
                Msg.Err(CLocale.GetTextByName(returnCode.ToString(), "Product Item out of stock in shop."));
                return;
              case enReturnCode.Warn_ItemProduct_StockInShopLessThanReOrderLevel:
                Msg.Err(CLocale.GetTextByName(returnCode.ToString(), "Product Item Stock in shop is below reorder level."));
                break;
              case enReturnCode.Err_ItemProduct_StockLowerInShop:
                Msg.Err(CLocale.GetTextByName(returnCode.ToString(), "Product Item stock lower in shop."));
                return;
              default:
                // Looks up the mapped message for the code in the current language; if that is the
                // generic unknown-error text (compared ignoring case), only the name-based
                // localized text is used.
                string str = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, returnCode];
                if (string.Compare(str, "Unknown error occurred.", true) == 0)
                {
                  Msg.Err(CLocale.GetTextByName(returnCode.ToString()));
                  return;
                }
                Msg.Err(CLocale.GetTextByName(returnCode.ToString(), str));
                return;
            }
          }
        }
        // The audit entry is written before the row is updated, so Cells[2].Value still holds the
        // old quantity text while the new quantity is formatted from the dialog result.
        ILinkedPOS auditLinkedPos = CClientContext.Current.LinkedPOS;
        auditLinkedPos.AddAuditEntry(new VMAuditEntry()
        {
          AuditIdPK = Guid.NewGuid().ToString(),
          ActionDate = CDT.GetCurrentDateTime(),
          OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
          SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
          ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
          AuditEntity = "SALES_TERMINAL",
          Actions = "ITEM_MODIFIED",
          Description = "Order# " + RestuOrder.OrderNumber.ToString() + ", OrderID =" + RestuOrder.RestuOrderIdPK + ", " + string.Format(CLocale.GetTextByName("ITEM_MODIFIED_DESCR", "Item {0}, Quantity {1} modified to new Quantity {2}"), this.dgvRestuOrder.CurrentRow.Cells[1].Value, this.dgvRestuOrder.CurrentRow.Cells[2].Value, (object) CFormatHelper.FormatNumber(quantity, CLocale.DigitsAfterDecimalInQuantity))
        });
        // The new quantity is shown in the grid formatted to the locale's quantity precision.
        this.dgvRestuOrder.CurrentRow.Cells[2].Value = (object) CFormatHelper.FormatNumber(quantity, CLocale.DigitsAfterDecimalInQuantity);
        if (itemSold != null)
        {
          // Unit prices restart from EditedPricePerUnit and all discount, tax and total amounts
          // are zeroed, so the rule calls below rebuild them from a clean state instead of adding
          // to the old figures.
          itemSold.PricePerUnit = Math.Round(itemSold.EditedPricePerUnit, CLocale.DigitsAfterDecimalInAmount);
          itemSold.PriceDiscountAmount = Math.Round(0M, CLocale.DigitsAfterDecimalInAmount);
          itemSold.PriceTaxableAmount = Math.Round(itemSold.EditedPricePerUnit, CLocale.DigitsAfterDecimalInAmount);
          itemSold.PriceTaxAmount = Math.Round(0M, CLocale.DigitsAfterDecimalInAmount);
          itemSold.PriceNetPerUnit = Math.Round(itemSold.EditedPricePerUnit, CLocale.DigitsAfterDecimalInAmount);
          // Rounded to the quantity precision; Math.Round on decimals rounds halves to even, so
          // 2.345 at 2 places becomes 2.34.
          itemSold.QuantitySold = Math.Round(CTypeHelper.ToDecimal((object) quantity, new decimal?(0M)).Value, CLocale.DigitsAfterDecimalInQuantity);
          itemSold.ItemSubTotal = Decimal.Zero;
          itemSold.ItemTotalDiscount = 0M;
          itemSold.ItemTaxableSubTotal = 0M;
          itemSold.ItemTotalTax = 0M;
          itemSold.ItemTotal = 0M;
          int? hasCustomizedDiscountRules = itemSold.HasCustomizedDiscountRules;
          // A flag of 1 keeps the hand-customized discount rules; null or any other value clears
          // them, so the rule call picks them again for the new quantity.
          if (!(hasCustomizedDiscountRules.HasValue && hasCustomizedDiscountRules.Value == 1))
            itemSold.AppliedDiscountRuleList.Clear();
          // Discount rules are applied before the tax rules, so the tax step works on the item as
          // the discount step left it.
          CClientContext.Current.LinkedPOS.ApplyRestuOrderItemDiscountRules(itemSold, this.RestuOrder);
          int? hasCustomizedOrderTaxRules = itemSold.HasCustomizedOrderTaxRules;
          if (!(hasCustomizedOrderTaxRules.HasValue && hasCustomizedOrderTaxRules.Value == 1))
            itemSold.AppliedTaxRuleList.Clear();
          // Bit 0 of PriceInclusiveTaxes selects the path; for example 3 & 1 is 1, so taxes are
          // treated as included in the price, while 2 & 1 is 0 and taxes are added on top.
          if ((vmItem.PriceInclusiveTaxes & 1) == 1)
          {
            CClientContext.Current.LinkedPOS.ApplyRestuOrderItemPriceInclusiveTaxRules(itemSold, false, true);
          }
          else
          {
            CClientContext.Current.LinkedPOS.ApplyRestuOrderItemTaxRules(itemSold);
          }
          // Column 3 shows the line total that the rule calls produced.
          this.dgvRestuOrder.CurrentRow.Cells[3].Value = (object) CFormatHelper.FormatNumber(itemSold.ItemTotal, CLocale.DigitsAfterDecimalInAmount);
        }
        else if (modifierSold != null)
        {
          // Same reset-and-reapply sequence as for the sold item, using the modifier versions of
          // the discount and tax rule calls.
          modifierSold.PricePerUnit = Math.Round(modifierSold.EditedPricePerUnit, CLocale.DigitsAfterDecimalInAmount);
          modifierSold.PriceDiscountAmount = Math.Round(0M, CLocale.DigitsAfterDecimalInAmount);
          modifierSold.PriceTaxableAmount = Math.Round(modifierSold.EditedPricePerUnit, CLocale.DigitsAfterDecimalInAmount);
          modifierSold.PriceTaxAmount = Math.Round(0M, CLocale.DigitsAfterDecimalInAmount);
          modifierSold.PriceNetPerUnit = Math.Round(modifierSold.EditedPricePerUnit, CLocale.DigitsAfterDecimalInAmount);
          modifierSold.QuantitySold = Math.Round(CTypeHelper.ToDecimal((object) quantity, new decimal?(0M)).Value, CLocale.DigitsAfterDecimalInQuantity);
          modifierSold.ItemSubTotal = Decimal.Zero;
          modifierSold.ItemTotalDiscount = 0M;
          modifierSold.ItemTaxableSubTotal = 0M;
          modifierSold.ItemTotalTax = 0M;
          modifierSold.ItemTotal = 0M;
          modifierSold.PriceTaxAmount = Decimal.Zero;
          modifierSold.PriceDiscountAmount = Decimal.Zero;
          int? hasCustomizedDiscountRules = modifierSold.HasCustomizedDiscountRules;
          if (!(hasCustomizedDiscountRules.HasValue && hasCustomizedDiscountRules.Value == 1))
            modifierSold.AppliedDiscountRuleList.Clear();
          CClientContext.Current.LinkedPOS.ApplyRestuOrderItemModifierDiscountRules(modifierSold, this.RestuOrder);
          int? hasCustomizedOrderTaxRules = modifierSold.HasCustomizedOrderTaxRules;
          if (!(hasCustomizedOrderTaxRules.HasValue && hasCustomizedOrderTaxRules.Value == 1))
            modifierSold.AppliedTaxRuleList.Clear();
          // The inclusive-tax bit is read from the modifier's item, the same VMItem taken from the
          // row above.
          if ((vmItem.PriceInclusiveTaxes & 1) == 1)
          {
            CClientContext.Current.LinkedPOS.ApplyRestuOrderItemModifierPriceInclusiveTaxRules(modifierSold, false, true);
          }
          else
          {
            CClientContext.Current.LinkedPOS.ApplyRestuOrderItemModifierTaxRules(modifierSold);
          }
          this.dgvRestuOrder.CurrentRow.Cells[3].Value = (object) CFormatHelper.FormatNumber(modifierSold.ItemTotal, CLocale.DigitsAfterDecimalInAmount);
        }
        // Order totals are recalculated from the re-priced line before the save handler runs, so
        // the save sees the updated amounts.
        this.CalcaulteTotal();
        // The save button's handler is called directly with this handler's sender and arguments,
        // so the quantity change is saved without a second click.
        this.btnSave_Click(sender, e);
      }
    }
  }
}
