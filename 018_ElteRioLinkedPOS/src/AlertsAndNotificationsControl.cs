/*
 * Shows alerts and notifications in a grid and lets the user add, edit and delete them. Loading
 * and filtering both query the LinkedPOS service. Adding and editing open
 * AlertAndNotificationEditorDialog and, when it returns OK, reload the current page through
 * RefreshListControl. Deleting saves the row's view model marked as a delete.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Exceptions;
using System.Collections.Generic;
namespace ElteRio.LinkedPOS
{
    [ToolboxItem(false)]
    public partial class AlertsAndNotificationsControl : UserControl
    {
        public AlertsAndNotificationsControl()
        {
            InitializeComponent();
        }
        private void AlertsAndNotificationsControl_Load(object sender, EventArgs e)
        {
            if (this.IsDesignMode())
                return;
        }
        private void GridAlertNotifications__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            // The first load is the same query with no filters, so both paths share one service
            // call.
            GridAlertNotifications__OnGridViewFilter(null, includeImages, ref dataSource);
        }
        private void GridAlertNotifications__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            // Filters are converted only when given; null is passed through to request the
            // unfiltered list, and the service fills dataSource by reference.
            CClientContext.Current.LinkedPOS.GetAlertsAndNotificationsList(filtersList != null ? filtersList.Transform() : null, ref dataSource);
        }
        private void GridAlertNotifications__OnNewButtonClicked(ref DataRow _DataRow)
        {
            using (var dialog = new AlertAndNotificationEditorDialog())
            {
                if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    RefreshListControl();
                }
            }
        }
        private void GridAlertNotifications__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            // The grid's own refresh is turned off up front, so an invalid row or a cancelled
            // dialog leaves the grid as it is; a successful save triggers RefreshListControl
            // instead.
            _ShouldRefreshGrid = false;
            if (!_RowData.IsValid())
                return;
            var dialog = new AlertAndNotificationEditorDialog();
            // The dialog's model is filled from the row's columns.
            dialog.AlertAndNotification = CValueIjector.InjectFrom<VMAlertsAndNotifications>(new VMAlertsAndNotifications(), _RowData);
            using (dialog)
            {
                if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    RefreshListControl();
                }
            }
        }
        private void GridAlertNotifications__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            // Double-clicks go through the grid's edit button so they follow the same path as the
            // edit handler.
            GridAlertNotifications.PerformEditButtonClick();
        }
        private void GridAlertNotifications__OnDeleteButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldDeleteRow, ref bool _ShouldRefreshGrid)
        {
            // The row stays by default; the grid removes it only if the user confirms and the save
            // returns Success.
            _ShouldDeleteRow = false;
            if (!_RowData.IsValid())
                return;
            if (Msg.Question(CLocale.GetTextByName("QSTN_SURE_TO_DELETE_ALERT", "Are you sure you want to delete alert?")) != System.Windows.Forms.DialogResult.Yes)
                return;
            var alertNotification = CValueIjector.InjectFrom<VMAlertsAndNotifications>(new VMAlertsAndNotifications(), _RowData);
            alertNotification.Action = enAction.Delete;
            _ShouldDeleteRow = CClientContext.Current.LinkedPOS.SaveUpdateAlertAndNotification(alertNotification) == enReturnCode.Success;
        }
        public void RefreshListControl()
        {
            // Runs the refresh on the UI thread of the hosting form, so callers on other threads
            // can use it; a missing grid is skipped.
            CUtility.InvokeUIMethod(this.FindForm(), () =>
            {
                try
                {
                    if (this.GridAlertNotifications != null)
                    {
                        this.GridAlertNotifications.RefreshCurrentPage(false);
                    }
                }
                catch
                { }
            });
        }
    }
}
