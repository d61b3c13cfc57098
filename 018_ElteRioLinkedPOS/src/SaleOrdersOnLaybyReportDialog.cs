/*
 * Collects the filters for a report of sale orders on layby: sales desk, user, layby status and a
 * date range. On load, each combo box gets an "All" item valued -1 followed by entries from the
 * client context, and the dates default to the start of the day one month back through the end of
 * today. OK copies the selections into private fields that read-only properties expose and sets
 * DialogResult. Callers should read the properties only after OK, since Cancel leaves them at
 * their initial values.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    public partial class SaleOrdersOnLaybyReportDialog : Windows.ThemedForm
    {

        #region Event Handlers

        private void SaleOrdersOnLaybyReportDialog_Load(object sender, EventArgs e)
        {
            // Returns before any data loading while the designer hosts the form, so no calls reach
            // CClientContext.Current there.
            if (DesignMode == true)
            {
                return;
            }

            List<VMOrgOfficeSalesDesks> list = new List<VMOrgOfficeSalesDesks>();

            CClientContext.Current.LinkedPOS.GetClientStationsList(ref list, null);

            // The "All" item is added first so it sits at index 0, which the _SelectedIndex = 0
            // line below relies on.
            cboSalesDesk.AddItem(new CListBoxInt32Item() { Text = CLocale.GetTextByName("ALL", "All"), Value = -1, Tag = null });

            // The lifted comparison is false when list is null, so a null or empty result leaves
            // only the "All" item.
            if (list?.Count > 0)
            {
                foreach (VMOrgOfficeSalesDesks station in list)
                {
                    cboSalesDesk.AddItem(new CListBoxInt32Item() { Text = station.SalesDeskName, Value = station.SalesDeskIdPK, Tag = station });
                }
            }

            cboSalesDesk._SelectedIndex = 0;

            List<VMUserProfile> usersList_2 = null;
            CClientContext.Current.LinkedPOS.GetUsersList(ref usersList_2, null);
            cboUser.AddItem(new CListBoxInt32Item() { Text = CLocale.GetTextByName("ALL", "All"), Value = -1, Tag = null });
            if (usersList_2 != null && usersList_2.Count > 0)
            {
                foreach (VMUserProfile user in usersList_2)
                {
                    cboUser.AddItem(new CListBoxInt32Item() { Text = user.FullName, Value = user.ProfileIdPK, Tag = user });
                }
            }
            cboUser._SelectedIndex = 0;


            var laybyStatusesList = CClientContext.Current.LinkedPOS.Cache.LaybyStatuses;

            cboLaybyStatus.AddItem(new CListBoxInt32Item() { Text = CLocale.GetTextByName("ALL", "All"), Value = -1, Tag = null });
            if (laybyStatusesList?.Count > 0)
            {
                for (int i = 0; i < laybyStatusesList.Count; i++)
                {
                    cboLaybyStatus.AddItem(new CListBoxInt32Item() { Text = laybyStatusesList[i].Txt, Value = laybyStatusesList[i].Val, Tag = laybyStatusesList[i] });
                }
            }
            cboLaybyStatus._SelectedIndex = 0;


            // For example, today 15 March gives 15 February at start of day; AddMonths clamps, so
            // 31 March gives the last day of February.
            fldDateFrom._Value = CTypeHelper.ToStartOfDay(DateTime.Today.AddMonths(-1));
            fldDateTo._Value = CTypeHelper.ToEndOfDay(DateTime.Today);

        } //SaleOrdersOnLaybyReportDialog_Load


        private void btnOK_Click(object sender, EventArgs e)
        {
            // Choosing "All" yields -1 here.
            m_SalesDeskId = cboSalesDesk._SelectedValue;
            m_UserId = cboUser._SelectedValue;
            m_LaybyStatus = cboLaybyStatus._SelectedValue;
            m_FromDate = fldDateFrom._Value.Value;
            m_ToDate = fldDateTo._Value.Value;
            DialogResult = DialogResult.OK;
        } //btnOK_Click

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        } //btnCancel_Click

        #endregion Event Handlers

        /// <summary>
        /// The -1 defaults equal the "All" item's value, so after Cancel these properties read the
        /// same as an "All" selection.
        /// </summary>
        private int m_SalesDeskId = -1;
        public int SalesDeskId { get { return m_SalesDeskId; } }

        private int m_UserId = -1;
        public int UserId { get { return m_UserId; } }

        private int m_LaybyStatus = -1;
        public int LaybyStatus { get { return m_LaybyStatus; } }

        private DateTime m_FromDate;
        public DateTime FromDate { get { return m_FromDate; } }

        private DateTime m_ToDate;
        public DateTime ToDate { get { return m_ToDate; } }


        public SaleOrdersOnLaybyReportDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        } //SaleOrdersOnLaybyReportDialog
    } //SaleOrdersOnLaybyReportDialog
} //ElteRio.LinkedPOS
