/*
 * Collects the filters for an orders report: order type, sales desk, user and a date range. On
 * load it fills both combo boxes with an "All" entry of value -1, then the stations and users
 * fetched from the current client context, and sets the dates to run from one month ago through
 * today. The choices are copied into the read-only properties only when OK is pressed, so callers
 * should read them after ShowDialog returns OK; until then they keep their field defaults.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using ElteRio.Windows;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    public partial class SaleOrdersReportDialog : ThemedForm
    {
		public SaleOrdersReportDialog()
		{
			CLocale.SetLayout(this);
 			InitializeComponent();
		}

		/// <summary>
		/// -1 is the same value the "All" radio button and the "All" combo entries stand for.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int m_OrderType = -1;
        public int OrderType
		{
			get { return m_OrderType; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int m_SalesDeskId = -1;
        public int SalesDeskId
        {
            get { return m_SalesDeskId; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int m_UserId = -1;
        public int UserId
		{
			get { return m_UserId; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime m_FromDate;
        public DateTime FromDate
		{
			get { return m_FromDate; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime m_ToDate;
        public DateTime ToDate
		{
			get { return m_ToDate; }
		}

		private void SaleOrdersReportDialog_Load(object sender, EventArgs e)
		{
			// Stops here in the designer so the designer never calls into the client context.
			if (DesignMode == true) return;
            var stationsList = new List<VMOrgOfficeSalesDesks>();
            CClientContext.Current.LinkedPOS.GetClientStationsList(ref stationsList, null);
            cboSalesDesk.AddItem(new CListBoxInt32Item()
            {
                Text = CLocale.GetTextByName("ALL", "All"),
                Value = -1,
                Tag = null
            });
            if (stationsList?.Count > 0)
			{
				foreach (var station in stationsList)
				{
					cboSalesDesk.AddItem(new CListBoxInt32Item()
					{
						Text = station.SalesDeskName,
						Value = station.SalesDeskIdPK,
						Tag = station
					});
				}
                // Index 0 is the "All" entry added above; this line runs only when at least one
                // station came back.
                cboSalesDesk._SelectedIndex = 0;
			}
            List<VMUserProfile> usersList = null;
            CClientContext.Current.LinkedPOS.GetUsersList(ref usersList, null);
            cboUser.AddItem(new CListBoxInt32Item()
            {
                Text = CLocale.GetTextByName("ALL", "All"),
                Value = -1,
                Tag = null
            });
            if (usersList?.Count > 0)
            {
                foreach (var station in usersList)
                {
                    cboUser.AddItem(new CListBoxInt32Item()
                    {
                        Text = station.FullName,
                        Value = station.ProfileIdPK,
                        Tag = station
                    });
                }
                cboUser._SelectedIndex = 0;
            }
            // For example, on 15 March the range is 15 February through 15 March, widened by the
            // helper calls to the edges of those days.
            fldDateFrom._Value = CTypeHelper.ToStartOfDay(DateTime.Today.AddMonths(-1));
			fldDateTo._Value = CTypeHelper.ToEndOfDay(DateTime.Today);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// When neither Offline nor Online is checked, which includes "All", the order type
			// stays -1.
			if (rbOffline.Checked == true) m_OrderType = (int)enOrderType.OFFLINE;
			else if (rbOnline.Checked == true) m_OrderType = (int)enOrderType.ONLINE;
			else m_OrderType = -1;
            m_SalesDeskId = cboSalesDesk._SelectedValue;
            m_UserId = cboUser._SelectedValue;
			m_FromDate = fldDateFrom._Value.Value;
			m_ToDate = fldDateTo._Value.Value;
			// Setting DialogResult on a modal form closes it, and ShowDialog then returns this
			// value.
			DialogResult = DialogResult.OK;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}
	}
}
