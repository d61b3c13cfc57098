/*
 * Resizes the sale order control's fonts, row heights and button images to match the current view
 * size, and handles the terminal's item picking, order search, close, void and hold actions.
 * SetViewSize pushes the size to the parent tab control, child fields, the order grid and any item
 * boxes or group panels. It then finishes by re-running the invoice notes toggle so that the notes
 * row takes its size-specific height. The button handlers share the m_SaleOrder, m_Customer and
 * filter fields with the grid, and most of them do nothing while m_ViewOnly is set. Void and hold
 * both end in Reset once their audit entry or save step is done.
 */
#region Using Directives
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.InteropServices;

using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using ShopifySharp;
using ElteRio.Common;
using System.Data.SqlClient;
using ElteRio.LinkedPOS.Properties;
#endregion

namespace ElteRio.LinkedPOS
{
    #region SaleOrderControl
    /// <summary>
    /// Represents a <see cref="SaleOrderControl"/> control.
    /// </summary>
    /// <seealso cref="UserControl" />
    /// <seealso cref="ISalesTerminalView" />
    public partial class SaleOrderControl : UserControl, ISalesTerminalView
    {
        #region Protected Methods

        /// <summary>
        /// Sets the size of the view.
        /// </summary>
        protected virtual void SetViewSize()
        {
            // The control may sit directly in a TabControlEx page or one level deeper inside a
            // container, so the parent is tried first and then the grandparent. With no parent,
            // the outer tab sizing is skipped and the rest of the method still runs.
            if (Parent != null)
            {
                // The parent is held here so the same variable can be reused for the grandparent
                // check below.
                TabControlEx TabControl;
                TabControl = Parent as TabControlEx;
                if (TabControl != null)
                    TabControl.ItemSize = CLayoutConstants.GetTabControItemSize(_ViewSize);
                else
                {
                    // Reached only when the direct parent is not a TabControlEx. If the
                    // grandparent is not one either, no outer tab item size is changed.
                    TabControl = Parent.Parent as TabControlEx;
                    if (TabControl != null)
                        TabControl.ItemSize = CLayoutConstants.GetTabControItemSize(_ViewSize);
                }
            }

            // The inner items tab control is always resized, whatever the parent chain holds.
            ctrlTabItems.ItemSize = CLayoutConstants.GetTabControItemSize(_ViewSize);

            // Every keyboard shortcut hint label uses the same size-dependent shortcut font, so
            // the hints stay uniform across the terminal.
            lblShortCutF8CancelInvoice.Font = CLayoutConstants.GetShortcutFont(_ViewSize);
            lblShortCutF1OnHold.Font = CLayoutConstants.GetShortcutFont(_ViewSize);
            lblShortCutF2Retrieve.Font = CLayoutConstants.GetShortcutFont(_ViewSize);
            lblShortCutF4Pay.Font = CLayoutConstants.GetShortcutFont(_ViewSize);
            lblShortCutCtrlF4PayCash.Font = CLayoutConstants.GetShortcutFont(_ViewSize);
            lblShortCutCtrlDInvoiceDiscounts.Font = CLayoutConstants.GetShortcutFont(_ViewSize);
            lblShortCutCtrlGRedeemDiscountCoupons.Font = CLayoutConstants.GetShortcutFont(_ViewSize);
            lblShortCutCtrlTInvoiceTax.Font = CLayoutConstants.GetShortcutFont(_ViewSize);

            // The badge labels get the shortcut font here, but their font is set again further
            // down from the view size, and that later value is the one that stays.
            lblSubTotalBadge.Font = CLayoutConstants.GetShortcutFont(_ViewSize);
            lblDiscountBadge.Font = CLayoutConstants.GetShortcutFont(_ViewSize);
            lblTaxBadge.Font = CLayoutConstants.GetShortcutFont(_ViewSize);

            // These child fields keep their own view size and are updated only if they exist, so a
            // control built without them does not throw here.
            if (fldCustomerSelection != null) fldCustomerSelection._ViewSize = _ViewSize;
            if (fldDeliverySelection != null) fldDeliverySelection._ViewSize = _ViewSize;
            if (GridSaleOrderItems != null) GridSaleOrderItems._ViewSize = m_ViewSize;

            // Maps the view size to a point size for the order number labels and the item lookup
            // box. Eight, and any value not listed, falls to 8 points, so Nine gives 9 points and
            // Twelve gives 12.
            int nViewBasedFontSize;
            switch (_ViewSize)
            {
                default: nViewBasedFontSize = 8; break;
                case ElteRio.LinkedPOS.IntegrationKit.enSize.Nine: nViewBasedFontSize = 9; break;
                case ElteRio.LinkedPOS.IntegrationKit.enSize.Ten: nViewBasedFontSize = 10; break;
                case ElteRio.LinkedPOS.IntegrationKit.enSize.Eleven: nViewBasedFontSize = 11; break;
                case ElteRio.LinkedPOS.IntegrationKit.enSize.Twelve: nViewBasedFontSize = 12; break;
            }

            if (lblSaleOrderNumberCaption != null)
            {
                // A new Font is built because Font objects cannot be changed in place. Family and
                // style are kept and only the point size changes.
                lblSaleOrderNumberCaption.Font = new System.Drawing.Font(lblSaleOrderNumberCaption.Font.FontFamily,
                    nViewBasedFontSize, lblSaleOrderNumberCaption.Font.Style, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                // The caption gets 5 extra pixels above its preferred height, while the number
                // label below uses its preferred height unchanged.
                lblSaleOrderNumberCaption.Height = lblSaleOrderNumberCaption.PreferredHeight + 5;
            }

            if (lblSaleOrderNumber != null)
            {
                lblSaleOrderNumber.Font = new System.Drawing.Font(lblSaleOrderNumber.Font.FontFamily,
                    nViewBasedFontSize, lblSaleOrderNumber.Font.Style, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                lblSaleOrderNumber.Height = lblSaleOrderNumber.PreferredHeight;
            }

            // The wrapper panel height is the two label heights plus twice the sum of its own
            // vertical margins and padding. For example, a caption of 20, a number of 18, margins
            // of 3 and 3 and padding of 2 and 2 give 38 + 10 * 2 = 58.
            if (lblSaleOrderNumberCaption != null && lblSaleOrderNumber != null)
                pnlSaleOrderNumberWrapper.Height = lblSaleOrderNumberCaption.Height + lblSaleOrderNumber.Height
                    + (pnlSaleOrderNumberWrapper.Margin.Top + pnlSaleOrderNumberWrapper.Margin.Bottom + pnlSaleOrderNumberWrapper.Padding.Top + pnlSaleOrderNumberWrapper.Padding.Bottom) * 2;


            // The amount labels use twice the enum's integer value as the point size and the
            // badges use the plain value. The grand total below uses three times the value, so it
            // stays the largest text.
            if (lblSubTotal != null)
                lblSubTotal.Font = new System.Drawing.Font(lblSubTotal.Font.FontFamily,
                    ((int)_ViewSize * 2), lblSubTotal.Font.Style, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            // This overrides the shortcut font given to the badge a few lines above, so the badge
            // ends up sized from the enum value.
            if (lblSubTotalBadge != null)
                lblSubTotalBadge.Font = new System.Drawing.Font(lblSubTotalBadge.Font.FontFamily,
                    ((int)_ViewSize), lblSubTotalBadge.Font.Style, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            if (lblDiscAmount != null)
                lblDiscAmount.Font = new System.Drawing.Font(lblDiscAmount.Font.FontFamily,
                    ((int)_ViewSize * 2), lblDiscAmount.Font.Style, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            if (lblDiscountBadge != null)
                lblDiscountBadge.Font = new System.Drawing.Font(lblDiscountBadge.Font.FontFamily,
                    ((int)_ViewSize), lblDiscountBadge.Font.Style, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            if (lblTaxAmount != null)
                lblTaxAmount.Font = new System.Drawing.Font(lblTaxAmount.Font.FontFamily,
                    ((int)_ViewSize * 2), lblTaxAmount.Font.Style, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            if (lblTaxBadge != null)
                lblTaxBadge.Font = new System.Drawing.Font(lblTaxBadge.Font.FontFamily,
                    ((int)_ViewSize), lblTaxBadge.Font.Style, System.Drawing.GraphicsUnit.Point, ((byte)(0)));


            // The total amount uses three times the enum value, making it larger than the
            // subtotal, discount and tax figures.
            if (lblTotalAmount != null)
                lblTotalAmount.Font = new System.Drawing.Font(lblTotalAmount.Font.FontFamily,
                    ((int)_ViewSize * 3), lblTotalAmount.Font.Style, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            // The lookup box uses the same 8 to 12 point mapping as the order number labels.
            if (txtItemLookup != null)
                txtItemLookup.Font = new System.Drawing.Font(txtItemLookup.Font.FontFamily,
                    nViewBasedFontSize, txtItemLookup.Font.Style, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            // Only the children of the active layout are updated. In the grid-only mode the item
            // boxes sit directly in tblItems, while in the groups mode the ItemsGroupPanel
            // controls sit inside the tab pages.
            if (this._ViewMode == IntegrationKit.enView.ItemsGridOnly)
            {
                // Controls that are not ItemBox, such as spacers, are skipped by the type test.
                foreach (Control ctrl in tblItems.Controls)
                    if (ctrl is ItemBox)
                        (ctrl as ItemBox)._ViewSize = this._ViewSize;
            }
            else if (this._ViewMode == IntegrationKit.enView.ItemsGroupsPanelAndItemsGrid)
            {
                // Each tab page is scanned, and only ItemsGroupPanel children receive the size.
                // The panels are expected to handle their own item boxes.
                foreach (TabPage tabPage in ctrlTabItems.TabPages)
                    foreach (Control ctrl in tabPage.Controls)
                        if (ctrl is ItemsGroupPanel)
                            (ctrl as ItemsGroupPanel)._ViewSize = this._ViewSize;
            }

            // Sets the item grid row height, the toolbar row height, the toolbar icon size and the
            // order reference font as one group per size. There is no default case, so any other
            // enum value leaves the previous layout in place.
            switch (m_ViewSize)
            {
                // Smallest layout: a grid row of 32 and a toolbar of 31, with the 32x32 icons
                // shrunk to 24x24.
                case ElteRio.LinkedPOS.IntegrationKit.enSize.Eight:
                    {
                        // The row style indices come from enSaleOrderGridRow, so the enum order
                        // must match the row order of the table layout.
                        tblSaleOrderItemsGridWrapper.RowStyles[(int)enSaleOrderGridRow.SaleOrderItems].Height = 32;
                        tblSaleOrderItemsGridWrapper.RowStyles[(int)enSaleOrderGridRow.GridToolbar].Height = 31;
                        // Each icon is resized from the 32x32 resource on every call, so repeated
                        // size changes always scale from the original image and not from an
                        // earlier resized copy.
                        btnDeleteItem.Image = CImageUtility.ResizeImage(Resources.delete_32x32, 24, 24);
                        btnAdditionalInformation.Image = CImageUtility.ResizeImage(Resources.note_edit_32x32, 24, 24);
                        btnAdjustItemQuantity.Image = CImageUtility.ResizeImage(Resources.num_pad_32x32, 24, 24);
                        btnAdjustPrice.Image = CImageUtility.ResizeImage(Resources.dollar_32x32, 24, 24);
                        fldOrderReference.Font = CLayoutConstants.SmallestTextFieldFont;
                    }
                    break;
                // A grid row of 36 and a toolbar of 33, with the icons at 28x28.
                case ElteRio.LinkedPOS.IntegrationKit.enSize.Nine:
                    {
                        tblSaleOrderItemsGridWrapper.RowStyles[(int)enSaleOrderGridRow.SaleOrderItems].Height = 36;
                        tblSaleOrderItemsGridWrapper.RowStyles[(int)enSaleOrderGridRow.GridToolbar].Height = 33;
                        btnDeleteItem.Image = CImageUtility.ResizeImage(Resources.delete_32x32, 28, 28);
                        btnAdditionalInformation.Image = CImageUtility.ResizeImage(Resources.note_edit_32x32, 28, 28);
                        btnAdjustItemQuantity.Image = CImageUtility.ResizeImage(Resources.num_pad_32x32, 28, 28);
                        btnAdjustPrice.Image = CImageUtility.ResizeImage(Resources.dollar_32x32, 28, 28);
                        fldOrderReference.Font = CLayoutConstants.SmallTextFieldFont;
                    }
                    break;
                // At size Ten the icons are used at their native 32x32, so no resize is needed.
                case ElteRio.LinkedPOS.IntegrationKit.enSize.Ten:
                    {
                        tblSaleOrderItemsGridWrapper.RowStyles[(int)enSaleOrderGridRow.SaleOrderItems].Height = 40;
                        tblSaleOrderItemsGridWrapper.RowStyles[(int)enSaleOrderGridRow.GridToolbar].Height = 36;
                        btnDeleteItem.Image = Resources.delete_32x32;
                        btnAdditionalInformation.Image = Resources.note_edit_32x32;
                        btnAdjustItemQuantity.Image = Resources.num_pad_32x32;
                        btnAdjustPrice.Image = Resources.dollar_32x32;
                        fldOrderReference.Font = CLayoutConstants.MediumTextFieldFont;
                    }
                    break;
                // A grid row of 44 and a toolbar of 38, with the icons enlarged to 36x36.
                case ElteRio.LinkedPOS.IntegrationKit.enSize.Eleven:
                    {
                        tblSaleOrderItemsGridWrapper.RowStyles[(int)enSaleOrderGridRow.SaleOrderItems].Height = 44;
                        tblSaleOrderItemsGridWrapper.RowStyles[(int)enSaleOrderGridRow.GridToolbar].Height = 38;
                        btnDeleteItem.Image = CImageUtility.ResizeImage(Resources.delete_32x32, 36, 36);
                        btnAdditionalInformation.Image = CImageUtility.ResizeImage(Resources.note_edit_32x32, 36, 36);
                        btnAdjustItemQuantity.Image = CImageUtility.ResizeImage(Resources.num_pad_32x32, 36, 36);
                        btnAdjustPrice.Image = CImageUtility.ResizeImage(Resources.dollar_32x32, 36, 36);
                        fldOrderReference.Font = CLayoutConstants.LargeTextFieldFont;
                    }
                    break;
                // Largest layout: a grid row of 48 and a toolbar of 40, with the icons enlarged to
                // 40x40.
                case ElteRio.LinkedPOS.IntegrationKit.enSize.Twelve:
                    {
                        tblSaleOrderItemsGridWrapper.RowStyles[(int)enSaleOrderGridRow.SaleOrderItems].Height = 48;
                        tblSaleOrderItemsGridWrapper.RowStyles[(int)enSaleOrderGridRow.GridToolbar].Height = 40;
                        btnDeleteItem.Image = CImageUtility.ResizeImage(Resources.delete_32x32, 40, 40);
                        btnAdditionalInformation.Image = CImageUtility.ResizeImage(Resources.note_edit_32x32, 40, 40);
                        btnAdjustItemQuantity.Image = CImageUtility.ResizeImage(Resources.num_pad_32x32, 40, 40);
                        btnAdjustPrice.Image = CImageUtility.ResizeImage(Resources.dollar_32x32, 40, 40);
                        fldOrderReference.Font = CLayoutConstants.LargestTextFieldFont;
                    }
                    break;
            }

            // Forcing the notes row to zero ensures that the toggle call below takes its show
            // branch and applies the notes height and font for the new size. Without this, a
            // visible notes row would be collapsed instead.
            tblSaleOrderItemsGridWrapper.RowStyles[(int)enSaleOrderGridRow.InvoiceNotes].Height = 0;
            // this method call must be the last method cll after view size has been initialized.
            lblShowHideInvoiceNotes_Click(lblShowHideInvoiceNotes, System.EventArgs.Empty);
        }

        /// <summary>
        /// Defaults the payment information.
        /// </summary>
        /// <returns></returns>
        protected VMPaymentInfo DefaultPaymentInfo()
        {
            // Builds a new default payment for each call: the walk-in customer account, cash mode,
            // zero amounts and empty instrument fields. Both dates are set to the current time,
            // and the user, office and desk come from the logged-in user's context.
            return new VMPaymentInfo()
            {
                PaidToOrReceiptFromId = POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK,
                PaidToOrReceiptFromName = POSConstants.ACCOUNT_Walk_In_Customer.AccountName,

                DueAmount = decimal.Zero,
                PaymentMode = (int)ElteRio.LinkedPOS.Common.enPaymentMode.Cash,
                SettledAmount = decimal.Zero,

                CardOrBankOrVoucherName = "",
                InstrumentNumber = "",
                InstrumentIssueDate = ElteRio.LinkedPOS.Common.CDT.GetCurrentDateTime(),
                InstrumentAmount = decimal.Zero,

                ApprovalNumber = "",
                ApprovalDateTime = ElteRio.LinkedPOS.Common.CDT.GetCurrentDateTime(),

                UserId = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                OfficeId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                SaleDeskId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk
            };
        }

        /// <summary>
        /// Items the box on item selected.
        /// </summary>
        /// <param name="_ItemBox">The item box.</param>
        protected void ItemBox__OnItemSelected(ItemBox _ItemBox)
        {
            // A null box or a box with no item is ignored without any message.
            if (_ItemBox != null && _ItemBox.Item != null)
            {
                // A zero or negative price triggers a confirmation prompt, except for
                // taxation-only items, which may carry no price. Any answer other than Yes
                // abandons the add.
                if (_ItemBox.Item.SellingPricePerUnit <= decimal.Zero && _ItemBox.Item.ItemType != (int)ElteRio.LinkedPOS.IntegrationKit.enItemType.TaxationOnly)
                    if (ElteRio.Windows.Msg.Question(String.Format(ElteRio.Common.CLocale.GetTextByName("QSTN_VALUE_INCORRECT", "Value of {0} appears to be incorrect. Do you want to continue?"), ElteRio.Common.CLocale.GetTextByName("SELLING_PRICE", "Selling Price"))) != DialogResult.Yes)
                        return;

                // The quantity added is the item's default selling quantity if it is positive,
                // otherwise its minimum selling quantity if that is positive, otherwise 1. For
                // example, a default of 0 with a minimum of 0.5 adds 0.5.
                decimal addItemQuantity =
                    _ItemBox.Item.DefaultSellingQuantity > decimal.Zero ?
                        _ItemBox.Item.DefaultSellingQuantity :
                        _ItemBox.Item.MinimumSellingQuantity > decimal.Zero ?
                            _ItemBox.Item.MinimumSellingQuantity :
                            1.0M;

                // These evaluate to zero. They need a value because ref arguments must be
                // definitely assigned before the call.
                decimal itemQuantityAdded = (decimal)(0M / 10);
                decimal itemPriceAdded = (decimal)(0M / 10);

                // The grid decides whether to add a new line or increase an existing one. The ref
                // arguments receive the quantity and price it applied.
                GridSaleOrderItems.AddOrUpdateItem(_ItemBox.Item, null, addItemQuantity, ref itemQuantityAdded, ref itemPriceAdded);
            }
        }

        /// <summary>
        /// Passes the image request through to whoever subscribed to _OnItemImageNeeded. With no
        /// subscriber, both ref images are left as the item box passed them.
        /// </summary>
        protected void ItemBox__OnItemImageNeeded(string itemId, string imageSize, ref Image itemImage, ref Image itemDefaultImage)
        {
            if (_OnItemImageNeeded != null)
                _OnItemImageNeeded(itemId, imageSize, ref itemImage, ref itemDefaultImage);
        }

        #region btnShowHideInvoiceNotes

        /// <summary>
        /// Handles the MouseEnter event of the btnShowHideInvoiceNotes control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void lblShowHideInvoiceNotes_MouseEnter(object sender, System.EventArgs e)
        {
            // Gives hover feedback so the notes label looks clickable. MouseLeave below restores
            // the white background and default cursor.
            lblShowHideInvoiceNotes.BackColor = SystemColors.Control;
            lblShowHideInvoiceNotes.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Handles the MouseLeave event of the btnShowHideInvoiceNotes control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void lblShowHideInvoiceNotes_MouseLeave(object sender, System.EventArgs e)
        {
            lblShowHideInvoiceNotes.BackColor = Color.White;
            lblShowHideInvoiceNotes.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Handles the Click event of the btnShowHideInvoiceNotes control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void lblShowHideInvoiceNotes_Click(object sender, System.EventArgs e)
        {
            // A height of zero means the notes are hidden, so this click shows them; any other
            // height hides them. SetViewSize relies on this test by zeroing the height before
            // calling the handler.
            if (tblSaleOrderItemsGridWrapper.RowStyles[(int)enSaleOrderGridRow.InvoiceNotes].Height == 0)
            {
                // The panel is undocked while its row height changes and re-docked to Fill
                // afterwards, so it takes the new row height.
                pnlInvoiceNotesWrapper.Dock = DockStyle.None;
                // The notes row height grows by 5 for each size step, from 40 at Eight to 60 at
                // Twelve, and the notes font follows the same step. Values not listed fall into
                // the Ten layout through the default label.
                switch (m_ViewSize)
                {
                    case ElteRio.LinkedPOS.IntegrationKit.enSize.Eight:
                        {
                            tblSaleOrderItemsGridWrapper.RowStyles[(int)enSaleOrderGridRow.InvoiceNotes].Height = 40;
                            txtInvoiceNotes.Font = CLayoutConstants.SmallestTextFieldFont;
                        }
                        break;
                    case ElteRio.LinkedPOS.IntegrationKit.enSize.Nine:
                        {
                            tblSaleOrderItemsGridWrapper.RowStyles[(int)enSaleOrderGridRow.InvoiceNotes].Height = 45;
                            txtInvoiceNotes.Font = CLayoutConstants.SmallTextFieldFont;
                        }
                        break;
                    // Default shares the Ten block, so an unexpected size still shows the notes at
                    // the medium height of 50.
                    default:
                    case ElteRio.LinkedPOS.IntegrationKit.enSize.Ten:
                        {
                            tblSaleOrderItemsGridWrapper.RowStyles[(int)enSaleOrderGridRow.InvoiceNotes].Height = 50;
                            txtInvoiceNotes.Font = CLayoutConstants.MediumTextFieldFont;
                        }
                        break;
                    case ElteRio.LinkedPOS.IntegrationKit.enSize.Eleven:
                        {
                            tblSaleOrderItemsGridWrapper.RowStyles[(int)enSaleOrderGridRow.InvoiceNotes].Height = 55;
                            txtInvoiceNotes.Font = CLayoutConstants.LargeTextFieldFont;
                        }
                        break;
                    case ElteRio.LinkedPOS.IntegrationKit.enSize.Twelve:
                        {
                            tblSaleOrderItemsGridWrapper.RowStyles[(int)enSaleOrderGridRow.InvoiceNotes].Height = 60;
                            txtInvoiceNotes.Font = CLayoutConstants.LargestTextFieldFont;
                        }
                        break;
                }
                // Docking to Fill after the row height is set lets the notes panel fill the row it
                // now has.
                pnlInvoiceNotesWrapper.Dock = DockStyle.Fill;
            }
            else
            {
                // Hiding collapses the row to zero and undocks the panel. The notes text is kept,
                // so showing the notes again restores it.
                tblSaleOrderItemsGridWrapper.RowStyles[(int)enSaleOrderGridRow.InvoiceNotes].Height = 0;
                pnlInvoiceNotesWrapper.Dock = DockStyle.None;
            }
        }

        #endregion btnShowHideInvoiceNotes

        /// <summary>
        /// Sales the order search and open.
        /// </summary>
        protected void SaleOrderSearchAndOpen()
        {
            // The search goes ahead only if the user holds at least one of the listed permissions.
            // Otherwise a localized permission-denied message is shown, with the text from MsgMap
            // for the current language as the fallback.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 26, 29 }) != enReturnCode.Success)
            {
                ElteRio.Windows.Msg.Err(ElteRio.Common.CLocale.GetTextByName(enReturnCode.PermissionDenied.ToString(), ElteRio.LinkedPOS.Exceptions.MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.PermissionDenied]));
                return;
            }

            // Only the search dialog is disposed by this using block. The details, return and
            // exchange dialogs are shown modeless and stored in fields, so they outlive this
            // method.
            using (SaleOrderSearchDialogBox DlgBox = new SaleOrderSearchDialogBox())
            {
                // Cancelling the search ends the action without any message.
                if (DlgBox.ShowDialog(FindForm()) != DialogResult.OK) return;

                String sSaleOrderIdPK = DlgBox.SaleOrderIdPK;
                String sSaleOrderNumber = DlgBox.SaleOrderNumber;
                // An OK result with no order id is reported as not found, and no details dialog is
                // opened.
                if (String.IsNullOrWhiteSpace(sSaleOrderIdPK))
                {
                    ElteRio.Windows.Msg.Err(String.Format(ElteRio.Common.CLocale.GetTextByName("ERR_ENTITY_NOT_FOUND", "{0} not found."), ElteRio.Common.CLocale.GetTextByName("SALE_ORDER", "Sale Order")));
                    return;
                }

                // The details dialog is kept in a field so that the OK handler below can read its
                // return and exchange flags and its order data after the user confirms.
                mSaleOrderDetailsDialog = new SaleOrderDetailsDialog(sSaleOrderIdPK) { AllowExchange = true };
                // Runs when the details dialog is confirmed. It starts either the return flow or
                // the exchange flow, and does nothing when neither flag is set.
                mSaleOrderDetailsDialog.OnOKDialog += delegate ()
                {
                    // The return dialog receives the order and its items from the details dialog.
                    // Its OK handler has no body, so confirming it changes nothing on this
                    // control.
                    if (mSaleOrderDetailsDialog.IsReturnSale)
                    {
                        mSaleOrderReturnDialog = new SaleOrderReturnDialog() { SaleOrder = mSaleOrderDetailsDialog.SaleOrder, SaleOrderItems = mSaleOrderDetailsDialog.SaleOrderItems };
                        mSaleOrderReturnDialog.OnOKDialog += delegate ()
                        {
                        };
                        mSaleOrderReturnDialog.Show(FindForm());
                    }
                    else if (mSaleOrderDetailsDialog.IsExchangeSale)
                    {
                        // The exchange dialog receives the original order and items. Its result is
                        // loaded into this control only when it is confirmed.
                        mSaleOrderExchangeDialog = new SaleOrderExchangeDialog() { SaleOrderForExchange = mSaleOrderDetailsDialog.SaleOrder, SaleOrderItemsForExchange = mSaleOrderDetailsDialog.SaleOrderItems };
                        mSaleOrderExchangeDialog.OnOKDialog += delegate ()
                        {
                            // On exchange, the customer field is set to the order's account and
                            // m_Customer is refreshed from it. The grid is then loaded with the
                            // exchange order, which is also stored in m_SaleOrder within the same
                            // call.
                            fldCustomerSelection.SetCustomer(mSaleOrderExchangeDialog.SaleOrder.AccountIdFK, false);
                            m_Customer = fldCustomerSelection.Customer;
                            GridSaleOrderItems.ExchangeSale(m_SaleOrder = mSaleOrderExchangeDialog.SaleOrder);
                        };
                        mSaleOrderExchangeDialog.Show(FindForm());
                    }
                };
                // Show does not block, so this method returns while the details dialog is still
                // open, and the rest of the flow runs through the OK handlers.
                mSaleOrderDetailsDialog.Show(FindForm());
            }
        }

        #region btnItemList

        /// <summary>
        /// Handles the Click event of the btnItemList control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected virtual void btnItemList_Click(object sender, EventArgs e)
        {
            // The last used filters and selected filter are passed in and read back on OK, so the
            // lookup reopens with the user's previous filter choice.
            using (AllItemsLookupDialog DlgBox = new AllItemsLookupDialog() { _Filters = m_ItemsFilters, _SelectedFilter = m_ItemsSelectedFilter })
            {
                if (DlgBox.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    m_ItemsFilters = DlgBox._Filters;
                    m_ItemsSelectedFilter = DlgBox._SelectedFilter;

                    // When duplicate item names are allowed, the item code is preferred because a
                    // name may match more than one item. The name is used only if the code is
                    // blank.
                    if (CRuntimeSettings.AllowDuplicateItemNames)
                    {
                        if (!String.IsNullOrWhiteSpace(DlgBox.ItemCode))
                            txtItemLookup.Text = DlgBox.ItemCode;
                        else
                            txtItemLookup.Text = DlgBox.ItemName;
                    }
                    else
                        txtItemLookup.Text = DlgBox.ItemName;

                    // Simulates pressing Enter in the lookup box, so the chosen item is added
                    // through the same path as a typed lookup.
                    txtItemLookup_KeyDown(sender, new KeyEventArgs(Keys.Return));
                }
            }
        }

        #endregion btnItemList

        #region btnClose

        /// <summary>
        /// Handles the Click event of the btnClose control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected virtual void btnClose_Click(object sender, EventArgs e)
        {
            // In view-only mode the terminal cannot be closed from this button.
            if (m_ViewOnly) return;

            if ((ElteRio.Windows.Msg.Question(ElteRio.Common.CLocale.GetTextByName("QSTN_DO_YOU_WANT_TO_CLOSE_SALESTERMINAL", "Do you want to close Sales Terminal?"))) == DialogResult.Yes)
            {
                // Every view except the self-service one saves its layout settings before closing.
                // The type names are compared without regard to case.
                if (String.Compare(GetType().Name, typeof(SelfServiceSaleOrderControl).Name, true) != 0)
                {
                    // The settings are stored per sales desk and per view type name, with the
                    // view's own settings serialized to JSON.
                    VMOrgOfficeSalesDesks SalesTerminalSettings = new VMOrgOfficeSalesDesks();
                    SalesTerminalSettings.SalesDeskIdPK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
                    SalesTerminalSettings.ViewName = this.GetType().Name;
                    SalesTerminalSettings.Settings = JsonConvert.SerializeObject(((ISalesTerminalView)this).GetViewSettings());

                    // The save result is not checked, so the terminal still closes if saving the
                    // settings fails.
                    CClientContext.Current.LinkedPOS.SaveUpdateSalesTerminalSettings(SalesTerminalSettings);
                }

                // Closing happens only after a Yes answer. Any other answer leaves the terminal
                // open and unchanged.
                CloseMe();
            }
        }

        #endregion btnClose

        #region btnSwitchUser

        /// <summary>
        /// Handles the Click event of the btnSwitchUser control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected virtual void btnSwitchUser_Click(object sender, EventArgs e)
        {
            // Switching user is handed off entirely to CUserAuth, using the hosting form as the
            // owner.
            CUserAuth.SwitchUser(FindForm());
        }

        #endregion btnSwitchUser

        #region btnVoid

        /// <summary>
        /// Handles the Click event of the btnVoid control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected virtual void btnVoid_Click(object sender, EventArgs e)
        {
            // In view-only mode the button does nothing.
            if (m_ViewOnly) return;

            // With no items in the grid there is nothing to void, so the same button opens the
            // order search instead.
            if (GridSaleOrderItems.SaleOrderItemCount <= 0)
            {
                SaleOrderSearchAndOpen();

                return;
            }
            
            // Voiding needs one of the listed permissions and then a supervisor override. A
            // failure at either step leaves the order untouched.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 131 }) != enReturnCode.Success)
            {
                ElteRio.Windows.Msg.Err(ElteRio.Common.CLocale.GetTextByName(enReturnCode.PermissionDenied.ToString(), ElteRio.LinkedPOS.Exceptions.MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.PermissionDenied]));
                return;
            }
            if (CUserAuth.RetailSaleOrderVoidSupervisorOverride(FindForm(), true) != enReturnCode.Success)
                return;

            #region Audit Entry

            // The audit entry is written before Reset so that the current SaleOrder id is still
            // available for the description. A missing order or a blank id is recorded as empty
            // braces.
            CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry
            {
                AuditIdPK = Guid.NewGuid().ToString(),
                ActionDate = ElteRio.LinkedPOS.Common.CDT.GetCurrentDateTime(),
                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                AuditEntity = "SALES_TERMINAL",
                Actions = "ORDER_CANCELLED",
                Description = "Order {" + (SaleOrder != null && !String.IsNullOrWhiteSpace(SaleOrder.SaleOrderIdPK) ? SaleOrder.SaleOrderIdPK : "") + "} Completed from System = " + ElteRio.Common.CUtility.GetComputerName() + ", IP Address = " + ElteRio.Common.CUtility.GetIPAddress() + ", User = " + CClientContext.Current.LinkedPOS.CurrentUser.FullName + ", Sales Desk Id/Name = " + CAppConfig.SalesDeskId + "/" + CAppConfig.SalesDeskName
            });
            #endregion

            //Void
            Reset();
        }



        #endregion btnVoid

        #region btnHold

        /// <summary>
        /// Handles the Click event of the btnHold control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected virtual void btnHold_Click(object sender, EventArgs e)
        {

            // In view-only mode the order cannot be put on hold.
            if (m_ViewOnly)
                return;

            // The grid must finalize the order before it is read, so m_SaleOrder receives the
            // grid's completed order with its current lines.
            GridSaleOrderItems.FinalizeSaleOrder();
            m_SaleOrder = GridSaleOrderItems.SaleOrder;

            // Notes and reference are copied from their input fields into the order just before it
            // is saved.
            SaleOrder.Comments = txtInvoiceNotes.Text;
            SaleOrder.ReferenceNumber = fldOrderReference._Value;

            {
                // set customer
                m_SaleOrder.AccountIdFK = fldCustomerSelection.Customer.AccountIdPK;
                // The customer and delivery fields are copied into the order just before it is
                // saved, so any edits made after the items were added are included.
                m_SaleOrder.Customer = (VMAccounts)(fldCustomerSelection.Customer);
                // Set delivery details
                SaleOrder.OrderDeliveryAddress = fldDeliverySelection.OrderDeliveryAddress;
                SaleOrder.OrderDeliveryDetails = fldDeliverySelection.OrderDeliveryDetails;
                SaleOrder.DeliveryOrderNumber = fldDeliverySelection.DeliveryOrderNumber;
                SaleOrder.DeliveryCharges = fldDeliveryCharges._Value;

                // A created date more than a year before today is replaced with the current time.
                // For example, an order whose date was never set and still holds DateTime.MinValue
                // is stamped with now.
                if (m_SaleOrder.CreatedDate < DateTime.Today.AddYears(-1))
                {
                    m_SaleOrder.CreatedDate = ElteRio.Common.CUtility.GetCurrentDateTime();
                }


                // try save retail sale order on hold
                if (CClientContext.Current.LinkedPOS.SaveUpdateSaleOrderOnHold(m_SaleOrder as VMSaleOrder) == enReturnCode.Success)
                {
                    // The terminal is cleared only after a successful save. On failure the order
                    // stays on screen and an error is shown, so nothing entered is lost.
                    Reset();
                }
                else
                {// error occurred while saving sale order
                    ElteRio.Windows.Msg.Err(String.Format(ElteRio.Common.CLocale.GetTextByName("ERR_SAVE_RECORD", "Error occurred while saving {0}."), ElteRio.Common.CLocale.GetTextByName("SALE_ORDER", "Sale Order")));
                }
            }
        }
        #endregion btnHold

        #endregion
    }
    #endregion
}
