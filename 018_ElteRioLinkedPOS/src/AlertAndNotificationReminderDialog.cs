using System;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Shown by the alerts monitoring engine for each alert that has fallen due. Snooze shows it
    /// again after the chosen minutes; Dismiss turns it off. Closing the window changes nothing, so
    /// the alert comes up again on the next check.
    /// </summary>
    public partial class AlertAndNotificationReminderDialog : ThemedForm
    {
        private static readonly int[] SnoozeMinutes = new int[] { 5, 10, 15, 30, 60, 120, 1440 };

        public VMAlertsAndNotifications AlertAndNotification { get; set; }

        public AlertAndNotificationReminderDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void AlertAndNotificationReminderDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = CLocale.GetTextByName("REMINDER", "Reminder");
            lblHeading.Text = Text;

            foreach (int minutes in SnoozeMinutes)
            {
                cboSnoozeFor.AddItem(new CListBoxInt32Item() { Text = string.Format(CLocale.GetTextByName("N_MINUTES", "{0} minutes"), minutes), Value = minutes });
            }
            cboSnoozeFor._SelectedValue = AlertAndNotification?.SnoozedForMinutes > 0 ? AlertAndNotification.SnoozedForMinutes.Value : SnoozeMinutes[0];

            if (AlertAndNotification != null)
            {
                fldName._Value = AlertAndNotification.AlertAndNotificationName;
                fldDueDate._Value = CFormatHelper.FormDateTime(AlertAndNotification.DueDate, CLocale.DateTimeFormat);
                fldNotes._Value = AlertAndNotification.AlertAndNotificationNotes;
            }

            // Reminders come up over whatever the user is doing.
            TopMost = true;
            ActiveControl = btnSnooze;
        }

        private void btnSnooze_Click(object sender, EventArgs e)
        {
            int minutes = cboSnoozeFor._SelectedValue > 0 ? cboSnoozeFor._SelectedValue : SnoozeMinutes[0];
            if (AlertAndNotification != null)
            {
                CClientContext.Current.LinkedPOS.UpdateAlertAndNotification(AlertAndNotification.AlertAndNotificationIdPK, CUtility.GetCurrentDateTime(), minutes, false);
            }
            DialogResult = DialogResult.OK;
        }

        private void btnDismiss_Click(object sender, EventArgs e)
        {
            if (AlertAndNotification != null)
            {
                CClientContext.Current.LinkedPOS.UpdateAlertAndNotification(AlertAndNotification.AlertAndNotificationIdPK, CUtility.GetCurrentDateTime(), 0, true);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
