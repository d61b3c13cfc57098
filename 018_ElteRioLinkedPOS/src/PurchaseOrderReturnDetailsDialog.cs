/*
 * Shows one stored purchase return read-only. On load it fetches the return by the id given to the
 * constructor or property, copies its header and totals into read-only fields, then hooks the
 * grid's load callback and refreshes the grid so its rows come from the return's item list. Saved
 * form properties are applied after loading and written back on closing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    public partial class PurchaseOrderReturnDetailsDialog : ThemedForm
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string m_PurchaseOrderReturnedId = "";

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private VMPurchaseOrdersReturned m_PurchaseOrderReturned;

        #region " Public Properties "

        public string PurchaseOrderReturnedId
		{
			get { return m_PurchaseOrderReturnedId; }
			// The id is read only in Load, so it must be set before the form is shown; changing it
			// afterwards does not reload the data.
			set { m_PurchaseOrderReturnedId = value; }
		}

        public VMPurchaseOrdersReturned PurchaseOrderReturned
        {
			// Null until Load finds the return, and stays null if the lookup yields nothing.
			get { return m_PurchaseOrderReturned; }
		}

		#endregion

		#region "Constructors"

		public PurchaseOrderReturnDetailsDialog()
		{
			CLocale.SetLayout(this);
			InitializeComponent();
		}

		public PurchaseOrderReturnDetailsDialog(string _PurchaseOrderReturnedId) : this()
		{
			m_PurchaseOrderReturnedId = _PurchaseOrderReturnedId;
        }

		#endregion

		#region "Form Events"

		private void PurchaseOrderReturnDetailsDialog_Load(object sender, EventArgs e)
		{
			//avoid function when desinging form
			if (DesignMode)
			{
				return;
			}

            VMPurchaseOrdersReturned l_PurchaseOrderReturned = null;
            // The result comes back through the ref argument; if it stays null, the fields keep
            // their designer defaults (empty text, zero amounts).
            CClientContext.Current.LinkedPOS.GetPurchaseOrderReturned(m_PurchaseOrderReturnedId, ref l_PurchaseOrderReturned);

            if (l_PurchaseOrderReturned != null)
            {
                m_PurchaseOrderReturned = l_PurchaseOrderReturned;
                fldSaleOrderNumber._Value = m_PurchaseOrderReturned.PurchaseOrderNumber;
                fldSupplier._Value = m_PurchaseOrderReturned.PurchasedFromAccountName;
                fldSubTotal._Value = m_PurchaseOrderReturned.GrandSubTotal;
                fldTaxOrVAT._Value = m_PurchaseOrderReturned.GrandTaxAmount;
                fldGrandTotal._Value = m_PurchaseOrderReturned.GrandTotal;
                fldComments._Value = m_PurchaseOrderReturned.Comments;
            }
            // The grid's own first load (its Load, which Mono raises before this one) finds no
            // handler until the return is read, so this refresh is the load.
            GridPurchaseOrderItems._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridPurchaseOrderItems__OnGridViewLoad);
            // Passing false here goes to the grid control; its meaning is not shown in this code.
            GridPurchaseOrderItems.RefreshCurrentPage(false);

            FormsManager.ApplyFormProperties(this.GetType(), this);
        }

		private void PurchaseOrderReturnDetailsDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			FormsManager.SaveFormProperties(this.GetType(), this);
		}

        private void GridPurchaseOrderItems__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
			if (m_PurchaseOrderReturned != null)
			{
				// When no return was loaded, dataSource is left as the grid passed it, so the grid
				// shows whatever that was rather than the return's items.
				dataSource = CTypeHelper.ToDataTable<VMPurchaseOrdersReturnedItems>(m_PurchaseOrderReturned.OrderReturnedItems, true);
			}
        }

		#endregion

		#region "Event Handlers"

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		#endregion

	}
}
