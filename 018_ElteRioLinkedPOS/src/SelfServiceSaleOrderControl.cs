/*
 * Rebuilds the inherited sale order screen as a three-row self-service layout: item lookup on top,
 * the order grid in the middle, and a bottom row holding the totals panels and the payment and
 * cancel buttons. A one-second timer keeps pulling focus back to the item lookup box. Payment
 * takes the order from the grid and confirms the amount in a card-swipe dialog. It then fills in
 * credit-card payment details and posts the order on a background task while a wait dialog is
 * shown. On success it prints, resets and raises OnSelServicePayment; cancelling defers to the
 * base class first and then raises OnSelfServiceCancel.
 */
using ElteRio.Common;
using ElteRio.Windows;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using System.Collections.Generic;

namespace ElteRio.LinkedPOS
{
    public partial class SelfServiceSaleOrderControl : SaleOrderControl
    {
        /// <summary>
        /// Raised only after a posted payment succeeds and the receipt and tickets have been
        /// printed.
        /// </summary>
        public event EventHandler OnSelServicePayment;
        public event EventHandler OnSelfServiceCancel;

        /// <summary>
        /// Row positions in tblMain that the constructor uses when placing the lookup panel, the
        /// grid panel and the buttons wrapper.
        /// </summary>
        public const int TBL_MAIN_ROW_INDEX_LOOKUP = 0;
        public const int TBL_MAIN_ROW_INDEX_SALE_ORDER_GRID = 1;
        public const int TBL_MAIN_ROW_INDEX_BUTTONS = 2;

        /// <summary>
        /// Created and enabled in the constructor, so it ticks every 1000 ms for the life of the
        /// control.
        /// </summary>
        private Timer m_TxtItemLookupActivator;

        /// <summary>
        /// Shows no discount or tax fields, no item discount column, and is not view-only.
        /// </summary>
        public SelfServiceSaleOrderControl()
      : this(false, false, false, false)
        {
        }

        /// <summary>
        /// Clears the controls the base class placed and re-adds its panels into a new
        /// single-column table. Row heights are a fixed 48 px for lookup, a fixed 80 px for
        /// buttons, and the rest for the grid.
        /// </summary>
        public SelfServiceSaleOrderControl(bool showSaleOrderDiscountField, bool showSaleOrderTaxField, bool showSaleOrderItemDiscountColumn = false, bool viewOnly = false)
        {
            m_ViewOnly = viewOnly;
            // Shortcut keys are turned off, which matches removing the Ctrl+T and Ctrl+D shortcut
            // labels at the end of the constructor.
            m_ShortCutKeysEnabled = false;

            tblMain = new TableLayoutPanel();
            tblButtons = new TableLayoutPanel();
            pnlButtonsWrapper = new PanelEx();

            ShowSaleOrderDiscountField = showSaleOrderDiscountField;
            ShowSaleOrderTaxField = showSaleOrderTaxField;

            ShowSaleOrderItemDiscountColumn = showSaleOrderItemDiscountColumn;

            // Clearing first means the only direct child is tblMain. The base panels are then
            // reparented into its cells.
            this.Controls.Clear();

            this.SuspendLayout();

            tblMain.SuspendLayout();
            tblButtons.SuspendLayout();
            pnlButtonsWrapper.SuspendLayout();

            this.Controls.Add(tblMain);
            this.BackColor = System.Drawing.Color.White;

            tblMain.Margin = new Padding(0, 0, 0, 0);
            tblMain.Padding = new Padding(0, 0, 0, 0);
            tblMain.ColumnCount = 1;
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            tblMain.RowCount = 3;
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 48));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 80));
            tblMain.Dock = DockStyle.Fill;
            tblMain.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
            tblMain.Controls.Add(pnlItemLookpWrapper, 0, TBL_MAIN_ROW_INDEX_LOOKUP);
            pnlItemLookpWrapper.Dock = DockStyle.Fill;
            tblMain.Controls.Add(pnlSaleOrderItemsGridWrapper, 0, TBL_MAIN_ROW_INDEX_SALE_ORDER_GRID);
            pnlSaleOrderItemsGridWrapper.Dock = DockStyle.Fill;
            tblMain.Controls.Add(pnlButtonsWrapper, 0, TBL_MAIN_ROW_INDEX_BUTTONS);
            pnlButtonsWrapper.Dock = DockStyle.Fill;

            pnlButtonsWrapper.Controls.Add(tblButtons);
            tblButtons.RowCount = 1;
            tblButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100));

            // The six percentage widths add up to 100: three 10% total panels, a 20% grand total,
            // a 40% payment button and a 10% cancel button.
            tblButtons.ColumnCount = 6;
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, (float)10.0));
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, (float)10.0));
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, (float)10.0));
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, (float)20.0));
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, (float)40.0));
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, (float)10.0));
            tblButtons.Margin = new Padding(0, 0, 0, 0);
            tblButtons.Dock = DockStyle.Fill;
            tblButtons.Controls.Add(pnlSubTotalWrapper, 0, 0);
            pnlSubTotalWrapper.Dock = DockStyle.Fill;
            tblButtons.Controls.Add(pnlDiscountWrapper, 1, 0);
            pnlDiscountWrapper.Dock = DockStyle.Fill;
            tblButtons.Controls.Add(pnlTaxWrapper, 2, 0);
            pnlTaxWrapper.Dock = DockStyle.Fill;
            tblButtons.Controls.Add(pnlTotalWrapper, 3, 0);
            pnlTotalWrapper.Dock = DockStyle.Fill;
            tblButtons.Controls.Add(btnSelServicePayment, 4, 0);
            btnSelServicePayment.Dock = DockStyle.Fill;
            tblButtons.Controls.Add(btnSelServiceCancel, 5, 0);
            btnSelServiceCancel.Dock = DockStyle.Fill;

            pnlItemLookpWrapper.Margin = DEFAULT_MARGIN;
            pnlItemLookpWrapper.Padding = DEFAULT_PADING;

            pnlSaleOrderItemsGridWrapper.Margin = DEFAULT_MARGIN;
            pnlSaleOrderItemsGridWrapper.Padding = DEFAULT_PADING;

            fldCustomerSelection.Margin = new Padding(0, 3, 0, 0);
            fldCustomerSelection.Padding = ZERO_PADING;

            pnlButtonsWrapper.Margin = DEFAULT_MARGIN;
            pnlButtonsWrapper.Padding = DEFAULT_PADING;

            // Setting the width to zero collapses the second column of the item lookup table, so
            // only its other columns take up space.
            tblItemLookup.ColumnStyles[1].Width = (float)0;
            pnlButtonsWrapper.ResumeLayout(false);
            tblButtons.ResumeLayout(false);
            tblMain.ResumeLayout(false);
            this.ResumeLayout(false);

            m_TxtItemLookupActivator = new Timer();
            m_TxtItemLookupActivator.Enabled = true;
            m_TxtItemLookupActivator.Interval = 1000;
            m_TxtItemLookupActivator.Tick += TxtItemLookupActivator_Tick;

            // These labels show shortcuts that do nothing here, because shortcut keys are disabled
            // above.
            pnlTaxWrapper.Controls.Remove(lblShortCutCtrlTInvoiceTax);
            pnlDiscountWrapper.Controls.Remove(lblShortCutCtrlDInvoiceDiscounts);
        }
        /// <summary>
        /// When focus has left the lookup box, focus is moved back to it and its text is cleared.
        /// Text typed while the box already had focus is left alone.
        /// </summary>
        protected void TxtItemLookupActivator_Tick(object sender, EventArgs e)
        {
            if (ActiveControl != txtItemLookup)
            {
                txtItemLookup.Focus();
                txtItemLookup.Text = "";
            }
        }

        /// <summary>
        /// Finalizes a dirty grid order first, so GrandTotal reflects every line before it is shown
        /// in the card dialog. Nothing further happens unless the dialog returns OK.
        /// </summary>
        protected override void btnSelServicePayment_Click(object sender, EventArgs e)
        {
            if (GridSaleOrderItems.SaleOrder.IsDirty)
            {
                GridSaleOrderItems.FinalizeSaleOrder();
            }
            m_SaleOrder = GridSaleOrderItems.SaleOrder;
            
            using (CardSwipingMachineDialog dlg = new CardSwipingMachineDialog { Amount = m_SaleOrder.GrandTotal })
            {
                if (dlg.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    // The order is recorded as order type 0, for the walk-in customer account,
                    // paid by credit card.
                    SaleOrder.OrderTypeIdFK = 0;
                    SaleOrder.AccountIdFK = POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK;
                    SaleOrder.PaymentModeIdFK = (int)enPaymentMode.CreditCard;
                    VMPaymentInfo pmInfo = new VMPaymentInfo();
                    pmInfo.PaymentMode = (int)enPaymentMode.CreditCard;
                    // Due and settled amounts both read UnpaidUnsettled before it is set to zero
                    // below. For example, with 25.00 unpaid the payment entry records 25.00 due
                    // and 25.00 settled, and the order then shows 0 unpaid and no cash change.
                    pmInfo.DueAmount = SaleOrder.UnpaidUnsettled;
                    pmInfo.SettledAmount = SaleOrder.UnpaidUnsettled;
                    
                    pmInfo.UserId = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                    pmInfo.OfficeId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
                    pmInfo.SaleDeskId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
                    pmInfo.StartEndOfDayId = CRuntimeSettings.StartEndOfDayId;

                    SaleOrder.TotalOfRcvdInstruments = m_SaleOrder.GrandTotal;
                    SaleOrder.PaidSettled = SaleOrder.GrandTotal;

                    SaleOrder.UnpaidUnsettled = 0;
                    SaleOrder.ChangeReturnedAsCash = 0;

                    SaleOrder.PaymentInfoList.Add(pmInfo);
                    var retCode = enReturnCode.Success;
                    Exception postError = null;
                    // Posting runs off the UI thread, and the results come back through retCode
                    // and postError. The finally block always hides the wait dialog on the UI
                    // thread, whether posting returned a code or threw.
                    Task.Run(() =>
                    {
                        try
                        {
                            retCode = CClientContext.Current.LinkedPOS.PostRetailSaleOrder(SaleOrder, HoldInvoiceId, null);
                        }
                        catch (Exception ex)
                        {
                            postError = ex;
                        }
                        finally
                        {
                            CUtility.InvokeUIMethod(FindForm(), () =>
                            {
                                // Hide wait dialog
                                WaitDialog.HideWaitDialog();
                            });
                        }
                    });
                    WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."), CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."));
                    // On an exception or a non-success code, the method returns early. It does not
                    // print, reset or raise OnSelServicePayment, so the order stays on screen.
                    if (postError != null)
                    {
                        Msg.Err(postError.Message, null);
                        return;
                    }
                    if (retCode != enReturnCode.Success)
                    {
                        string userMessage = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, retCode];
                        // When the mapped message is the generic unknown-error text, a
                        // case-insensitive match, only the return code's name is used for the
                        // localized lookup. Otherwise the mapped message is passed as the second
                        // argument.
                        if (string.Compare(userMessage, "Unknown error occurred.", true) == 0)
                            Msg.Err(CLocale.GetTextByName(retCode.ToString()), null);
                        else
                            Msg.Err(CLocale.GetTextByName(retCode.ToString(), userMessage), null);
                        return;
                    }
                    // The receipt goes to this control's form, while department tickets go to the
                    // main window instance.
                    CReportManagerEx.PrintRetailSaleReceipt(SaleOrder, null, false, FindForm());

                    CReportManagerEx.PrintRetailSaleDepartmentTickets(SaleOrder, CClientGlobal.MainWindowInstance);

                    if (SaleOrder.EarnedDiscountCouponsList != null)
                    {

                        foreach (VMDiscountCouponsIssuedEarned vm in SaleOrder.EarnedDiscountCouponsList)
                        {

                        }
                    }
                    // The order is reset before subscribers are notified, and they receive the
                    // original click sender and arguments.
                    Reset();
                    if (OnSelServicePayment != null)
                    {
                        OnSelServicePayment.Invoke(sender, e);
                    }
                }
            }
        }
        /// <summary>
        /// Runs the base cancel handling first, then raises OnSelfServiceCancel if anything is
        /// subscribed.
        /// </summary>
        protected override void btnSelfServiceCancel_Click(object sender, EventArgs e)
        {
            base.btnSelfServiceCancel_Click(sender, e);
            if(OnSelfServiceCancel != null)
            {
                OnSelfServiceCancel.Invoke(sender, e);
            }
        }
    }
}
