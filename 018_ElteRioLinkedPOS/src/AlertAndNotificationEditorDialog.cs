using System;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Adds or edits one alert: its name, notes, due date and status. OK saves it and closes with
    /// DialogResult.OK; the list then refreshes.
    /// </summary>
    public partial class AlertAndNotificationEditorDialog : ThemedForm
    {
        /// <summary>
        /// The alert to edit; null opens the dialog for a new alert.
        /// </summary>
        public VMAlertsAndNotifications AlertAndNotification { get; set; }

        public AlertAndNotificationEditorDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void AlertAndNotificationEditorDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = CLocale.GetTextByName(AlertAndNotification == null ? "NEW_ALERT" : "MODIFY_ALERT", AlertAndNotification == null ? "New Alert" : "Modify Alert");
            lblHeading.Text = Text;

            if (AlertAndNotification != null)
            {
                fldName._Value = AlertAndNotification.AlertAndNotificationName;
                fldNotes._Value = AlertAndNotification.AlertAndNotificationNotes;
                fldDueDate._Value = AlertAndNotification.DueDate;
                fldStatus._SelectedValue = AlertAndNotification.StatusIdFK;
            }
            else
            {
                fldDueDate._Value = DateTime.Now.AddHours(1);
                fldStatus._SelectedValue = (int)enStatus.Active;
            }

            ActiveControl = fldName;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(fldName._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldName._LabelDisplayText), this);
                fldName.Focus();
                return;
            }
            if (fldDueDate._Value == null)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldDueDate._LabelDisplayText), this);
                fldDueDate.Focus();
                return;
            }

            DateTime now = CUtility.GetCurrentDateTime();
            VMAlertsAndNotifications alert = AlertAndNotification ?? new VMAlertsAndNotifications()
            {
                CreatedDate = now,
                CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                CreatedByName = CClientContext.Current.LinkedPOS.CurrentUser.FullName
            };

            alert.AlertAndNotificationName = fldName._Value.Trim();
            alert.AlertAndNotificationNotes = (fldNotes._Value ?? "").Trim();
            // A changed due date makes the alert due again from its new time.
            if (alert.DueDate != fldDueDate._Value.Value)
            {
                alert.LastAlertDate = null;
                alert.SnoozedForMinutes = null;
            }
            alert.DueDate = fldDueDate._Value.Value;
            alert.StatusIdFK = fldStatus._SelectedValue;
            alert.ModifiedDate = now;
            alert.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
            alert.ModifiedByName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;

            enReturnCode ret = CClientContext.Current.LinkedPOS.SaveUpdateAlertAndNotification(alert);
            if (ret != enReturnCode.Success)
            {
                Msg.Err(CLocale.GetTextByName(ret.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, ret]), this);
                return;
            }

            AlertAndNotification = alert;
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
