/*
 * Shows one order, picked by OrderGlobalUniqueId, as a read-only dialog. On load it fetches the
 * order from the LinkedPOS client context, fills the number and amount fields, and marks the order
 * read if it is unread. Each grid fills itself through its load event using the same id: the item
 * rows can also get images, and the comment rows are shown as returned. The id must be set before
 * the form loads. Closing saves settings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
  public partial class CompletedMyOrderDialog : ThemedForm
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private String m_OrderGlobalUniqueId = "";
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private VMOrders m_Order;

    public String OrderGlobalUniqueId
    {
      get { return m_OrderGlobalUniqueId; }
      set { m_OrderGlobalUniqueId = value; }
    }
    public VMOrders Order
    {
      get { return m_Order; }
      set { m_Order = value; }
    }

    public CompletedMyOrderDialog()
    {

      ElteRio.Common.CLocale.SetLayout(this);
      this.InitializeComponent();
    }

    #region Event Handlers

    private void ConfirmCustomerOrderDialog_Load(object sender, EventArgs e)
    {
      // Skips data access and translation inside the designer.
      if (this.DesignMode)
        return;

      this.Text = CLocale.GetTextByName(this.lblHeading.Text);
      this.tabPageComments.Text = CLocale.GetTextByName(this.tabPageComments.Text);
      this.tabPageDetails.Text = CLocale.GetTextByName(this.tabPageDetails.Text);

      // A blank id fetches nothing, so the fields keep their designer defaults: empty text and
      // zero amounts.
      if (!String.IsNullOrWhiteSpace(OrderGlobalUniqueId))
      {
        // m_Order is passed by ref, so any value set through Order before loading may be replaced
        // here.
        CClientContext.Current.LinkedPOS.GetMyOrder(OrderGlobalUniqueId, ref m_Order);

        if (m_Order != null)
        {
          this.fldPurchaseOrderNumber._Value = m_Order.OrderNumber;
          this.fldReferenceNumber._Value = m_Order.ReferenceNumber;
          this.fldSupplier._Value = m_Order.OrderForBusinessName;
          this.fldDeliveryOrderNum._Value = m_Order.DeliveryOrderNumber;
          this.fldSubTotal._Value = m_Order.GrandSubTotal;
          this.fldExpenses._Value = m_Order.GrandExpensesAmount;
          this.fldTotal._Value = m_Order.GrandTotal;
          this.DGVDeliveredItems._StatusText = m_Order.OrderStatus;

          // A missing value or 0 counts as unread; any other value skips the call.
          if (!m_Order.MarkAsRead.HasValue || m_Order.MarkAsRead.Value == 0)
          {
            CClientContext.Current.LinkedPOS.SetUnreadOrderAsRead(m_Order.OrderGlobalUniqueId);
          }
        }
      }
    }

    private void ConfirmCustomerOrderDialog_FormClosing(object sender, FormClosingEventArgs e)
    {
      this.SaveSettings();
    }    

    #endregion

    #region Grid Handling

    private void DGVDeliveredItems__OnGridViewLoad(Boolean includeImages, ref DataTable dataSource)
    {
      List<VMOrderItems> lOrderItems = null;
      CClientContext.Current.LinkedPOS.GetMyOrderItems(OrderGlobalUniqueId, ref lOrderItems);
      // With no items, dataSource stays as it was passed in; if it is null, the image step below
      // is skipped.
      if (lOrderItems != null && lOrderItems.Count > 0)
      {
        dataSource = ElteRio.Common.CTypeHelper.ToDataTable(lOrderItems, true); ;
      }

      //Load images
      if (includeImages && dataSource != null)
      {
        // The column is added only when missing, so a table that already has it is not changed.
        if (!dataSource.Columns.Contains("DefaultImage"))
        {
          dataSource.Columns.Add("DefaultImage", typeof(Byte[]));
        }

        foreach (DataRow drow in dataSource.Rows)
        {
          String sItemID = CTypeHelper.ToStr(drow, "ItmId", Guid.Empty.ToString());

          //Load default image
          if (!String.IsNullOrWhiteSpace(sItemID))
          {
            VMItemImages item = null;
            CClientContext.Current.LinkedPOS.GetImage(sItemID, ref item);

            // Images of 4 bytes or fewer are ignored, which leaves that row's cell empty.
            if (item != null && item.ItemImage != null && item.ItemImage.Length > 4)
            {
              drow["DefaultImage"] = item.ItemImage;
            }
          }
        }

        // Marks the added image values as unchanged, so they don't appear as pending edits.
        dataSource.AcceptChanges();
      }
    }

    private void DGVComments__OnGridViewLoad(Boolean includeImages, ref DataTable dataSource)
    {
      List<VMOrderComments> lComments = null;

      CClientContext.Current.LinkedPOS.GetOrderComments(OrderGlobalUniqueId, ref lComments);

      if (lComments != null && lComments.Count > 0)
      {
        dataSource = ElteRio.Common.CTypeHelper.ToDataTable(lComments, true);
      }
    }    

    #endregion

    private void btnClose_Click(object sender, EventArgs e)
    {
      // When the form is shown modally, this closes it, which raises FormClosing and saves
      // settings.
      this.DialogResult = DialogResult.Cancel;
    }
  }
}
