using System;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Help > Feedback: the user writes a subject and a message. The feedback is kept in the
    /// program's log on this machine together with the sender and the licence id; nothing is sent
    /// anywhere else.
    /// </summary>
    public partial class FeedbackDialog : ThemedForm
    {
        public FeedbackDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void FeedbackDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = CLocale.GetTextByName("FEEDBACK", "Feedback");
            lblHeading.Text = Text;
            fldName._Value = CClientContext.Current.LinkedPOS.CurrentUser?.FullName ?? "";
            ActiveControl = fldSubject;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(fldFeedback._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldFeedback._LabelDisplayText), this);
                fldFeedback.Focus();
                return;
            }

            try
            {
                CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Information,
                    string.Format("Feedback from {0} ({1}), licence {2}, {3}: {4}{5}{6}",
                        (fldName._Value ?? "").Trim(),
                        (fldEmail._Value ?? "").Trim(),
                        CLicenseInfo.INSTANCE.LicenseId,
                        POSConstants.AppInfo != null ? POSConstants.AppInfo.ToLongString() : "",
                        (fldSubject._Value ?? "").Trim(),
                        Environment.NewLine,
                        fldFeedback._Value.Trim()));
            }
            catch (Exception ex)
            {
                CLoggingHelper.INSTANCE.Write(ex);
                Msg.Err(CLocale.GetTextByName("ERR_FEEDBACK_SUBMIT_FAILED", "Error occurred while submitting feedback. Please try again."), this);
                return;
            }

            Msg.Info(CLocale.GetTextByName("INFO_FEEDBACK_SUBMIT_SUCCESS", "Feedback submitted successfully."), this);
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
