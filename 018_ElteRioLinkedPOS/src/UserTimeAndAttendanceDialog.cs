/*
 * Presents four large buttons, each of which records a time-and-attendance event (clock in, clock
 * out, break start or break end) for whoever authenticates at that moment. A click first builds
 * the entry. It then asks for identity through a PIN-code dialog or a user-authentication dialog,
 * chosen by a global login-mode flag, and fills in the user id. The entry then goes to the linked
 * POS for saving. The form closes with OK only when the save reports success; cancelling
 * authentication or a failed save leaves it open for another attempt.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Devices;
using ElteRio.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS {
    public class UserTimeAndAttendanceDialog : ThemedForm {

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tblMain;
        private Heading1 lblHeading;
        /// <summary>
        /// Five-by-five grid whose two 50% outer columns and rows absorb spare space so the four
        /// buttons stay centred. At the designed width of 592, subtracting 150 + 20 + 150 leaves
        /// 272, so each outer column is 136 wide and the first button starts at x 139 after its
        /// 3-pixel margin.
        /// </summary>
        private TableLayoutPanel tblControls;
        private ButtonFlat btnClockIn;
        private ButtonFlat btnClockOut;
        private ButtonFlat btnBreakStart;
        private ButtonFlat btnBreakEnd;

        /// <summary>
        /// Necessary method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserTimeAndAttendanceDialog));
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblHeading = new ElteRio.Windows.Heading1();
            this.tblControls = new System.Windows.Forms.TableLayoutPanel();
            this.btnClockIn = new ElteRio.Windows.ButtonFlat();
            this.btnClockOut = new ElteRio.Windows.ButtonFlat();
            this.btnBreakStart = new ElteRio.Windows.ButtonFlat();
            this.btnBreakEnd = new ElteRio.Windows.ButtonFlat();
            this.tblMain.SuspendLayout();
            this.tblControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.tblControls, 0, 1);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 2;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Size = new System.Drawing.Size(598, 425);
            this.tblMain.TabIndex = 0;
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.5F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(598, 50);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "TIME_AND_ATTENDANCE";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tblControls
            // 
            this.tblControls.ColumnCount = 5;
            this.tblControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tblControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tblControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblControls.Controls.Add(this.btnClockIn, 1, 1);
            this.tblControls.Controls.Add(this.btnClockOut, 3, 1);
            this.tblControls.Controls.Add(this.btnBreakStart, 1, 3);
            this.tblControls.Controls.Add(this.btnBreakEnd, 3, 3);
            this.tblControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblControls.Location = new System.Drawing.Point(3, 53);
            this.tblControls.Name = "tblControls";
            this.tblControls.RowCount = 5;
            this.tblControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tblControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tblControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblControls.Size = new System.Drawing.Size(592, 369);
            this.tblControls.TabIndex = 1;
            // 
            // btnClockIn
            // 
            this.btnClockIn._BorderRadius = 10;
            this.btnClockIn._ButtonType = ElteRio.Windows.enButtonType.Info;
            this.btnClockIn._DisplayText = "";
            this.btnClockIn._WrapText = false;
            this.btnClockIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClockIn.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClockIn.Location = new System.Drawing.Point(139, 92);
            this.btnClockIn.Name = "btnClockIn";
            this.btnClockIn.Size = new System.Drawing.Size(144, 79);
            this.btnClockIn.TabIndex = 0;
            this.btnClockIn.Text = "CLOCK_IN";
            this.btnClockIn.UseVisualStyleBackColor = true;
            this.btnClockIn.Click += new System.EventHandler(this.btnClockIn_Click);
            // 
            // btnClockOut
            // 
            this.btnClockOut._BorderRadius = 10;
            this.btnClockOut._ButtonType = ElteRio.Windows.enButtonType.Info;
            this.btnClockOut._DisplayText = "";
            this.btnClockOut._WrapText = false;
            this.btnClockOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClockOut.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClockOut.Location = new System.Drawing.Point(309, 92);
            this.btnClockOut.Name = "btnClockOut";
            this.btnClockOut.Size = new System.Drawing.Size(144, 79);
            this.btnClockOut.TabIndex = 1;
            this.btnClockOut.Text = "CLOCK_OUT";
            this.btnClockOut.UseVisualStyleBackColor = true;
            this.btnClockOut.Click += new System.EventHandler(this.btnClockOut_Click);
            // 
            // btnBreakStart
            // 
            this.btnBreakStart._BorderRadius = 10;
            this.btnBreakStart._ButtonType = ElteRio.Windows.enButtonType.Info;
            this.btnBreakStart._DisplayText = "";
            this.btnBreakStart._WrapText = false;
            this.btnBreakStart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBreakStart.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBreakStart.Location = new System.Drawing.Point(139, 197);
            this.btnBreakStart.Name = "btnBreakStart";
            this.btnBreakStart.Size = new System.Drawing.Size(144, 79);
            this.btnBreakStart.TabIndex = 2;
            this.btnBreakStart.Text = "START_BREAK";
            this.btnBreakStart.UseVisualStyleBackColor = true;
            this.btnBreakStart.Click += new System.EventHandler(this.btnBreakStart_Click);
            // 
            // btnBreakEnd
            // 
            this.btnBreakEnd._BorderRadius = 10;
            this.btnBreakEnd._ButtonType = ElteRio.Windows.enButtonType.Info;
            this.btnBreakEnd._DisplayText = "";
            this.btnBreakEnd._WrapText = false;
            this.btnBreakEnd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBreakEnd.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBreakEnd.Location = new System.Drawing.Point(309, 197);
            this.btnBreakEnd.Name = "btnBreakEnd";
            this.btnBreakEnd.Size = new System.Drawing.Size(144, 79);
            this.btnBreakEnd.TabIndex = 3;
            this.btnBreakEnd.Text = "END_BREAK";
            this.btnBreakEnd.UseVisualStyleBackColor = true;
            this.btnBreakEnd.Click += new System.EventHandler(this.btnBreakEnd_Click);
            // 
            // UserTimeAndAttendanceDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(600, 450);
            this.Controls.Add(this.tblMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserTimeAndAttendanceDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TIME_AND_ATTENDANCE";
            this.Load += new System.EventHandler(this.UserTimeAndAttendance_Load);
            this.tblMain.ResumeLayout(false);
            this.tblControls.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code

        public UserTimeAndAttendanceDialog() { InitializeComponent(); }

        private void UserTimeAndAttendance_Load(object sender, EventArgs e) {
        }

        /// <summary>
        /// Records a clock-in. The other three handlers differ only in the entry type they store,
        /// so any change to this flow must be repeated in all four.
        /// </summary>
        private void btnClockIn_Click(object sender, EventArgs e) {
            // The id and timestamps are set before authentication, so the recorded time is when
            // the button was pressed, not when login finished. SystemTimeStamp and EntryDateTime
            // come from two separate reads of the clock.
            var entry = new VMUserTimeAndAttendance() {
                TimeAndAttendanceIdPK = Guid.NewGuid().ToString(),
                SystemTimeStamp = DateTime.Now,
                OfficeIdFK = CAppConfig.OfficeId,
                EntryDateTime = DateTime.Now,
                TimeAndAttEntryTypeIdFK = (int)enTimeAndAttendanceEntryType.CLOCK_IN
            };
            if (CClientGlobal.PinCodeLoginMode) {
                using (var dialog = new PinCodeLoginDialog() { DialogTitle = CLocale.GetTextByName("TIME_AND_ATTENDANCE", "Time && Attendance") }) {
                    // Cancelling authentication returns before anything is saved, and this form
                    // stays open.
                    if (dialog.ShowDialog(this) != DialogResult.OK) { return; }
                    // The entry is attributed to whoever authenticated in the child dialog.
                    entry.ProfileIdFK = dialog.AuthenticatedUser.UserId;
                }
            }
            else {
                using (var dialog = new UserAuthenticationDialog()) {
                    if (dialog.ShowDialog(this) != DialogResult.OK) { return; }
                    entry.ProfileIdFK = dialog.AuthenticatedUser.UserId;
                }
            }
            // Only a Success return code closes the form, because setting DialogResult on a
            // modally shown form ends its ShowDialog call with OK. Any other code leaves the form
            // open, with no message shown here.
            if (CClientContext.Current.LinkedPOS.SaveUserTimeAndAttendance(entry) == enReturnCode.Success) {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Same flow as the clock-in handler, storing a CLOCK_OUT entry.
        /// </summary>
        private void btnClockOut_Click(object sender, EventArgs e) {
            var entry = new VMUserTimeAndAttendance() {
                TimeAndAttendanceIdPK = Guid.NewGuid().ToString(),
                SystemTimeStamp = DateTime.Now,
                OfficeIdFK = CAppConfig.OfficeId,
                EntryDateTime = DateTime.Now,
                TimeAndAttEntryTypeIdFK = (int)enTimeAndAttendanceEntryType.CLOCK_OUT
            };
            if (CClientGlobal.PinCodeLoginMode) {
                using (var dialog = new PinCodeLoginDialog() { DialogTitle = CLocale.GetTextByName("TIME_AND_ATTENDANCE", "Time && Attendance") }) {
                    if (dialog.ShowDialog(this) != DialogResult.OK) { return; }
                    entry.ProfileIdFK = dialog.AuthenticatedUser.UserId;
                }
            }
            else {
                using (var dialog = new UserAuthenticationDialog()) {
                    if (dialog.ShowDialog(this) != DialogResult.OK) { return; }
                    entry.ProfileIdFK = dialog.AuthenticatedUser.UserId;
                }
            }
            if (CClientContext.Current.LinkedPOS.SaveUserTimeAndAttendance(entry) == enReturnCode.Success) {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Same flow as the clock-in handler, storing a START_BREAK entry.
        /// </summary>
        private void btnBreakStart_Click(object sender, EventArgs e) {
            var entry = new VMUserTimeAndAttendance() {
                TimeAndAttendanceIdPK = Guid.NewGuid().ToString(),
                SystemTimeStamp = DateTime.Now,
                OfficeIdFK = CAppConfig.OfficeId,
                EntryDateTime = DateTime.Now,
                TimeAndAttEntryTypeIdFK = (int)enTimeAndAttendanceEntryType.START_BREAK
            };
            if (CClientGlobal.PinCodeLoginMode) {
                using (var dialog = new PinCodeLoginDialog() { DialogTitle = CLocale.GetTextByName("TIME_AND_ATTENDANCE", "Time && Attendance") }) {
                    if (dialog.ShowDialog(this) != DialogResult.OK) { return; }
                    entry.ProfileIdFK = dialog.AuthenticatedUser.UserId;
                }
            }
            else {
                using (var dialog = new UserAuthenticationDialog()) {
                    if (dialog.ShowDialog(this) != DialogResult.OK) { return; }
                    entry.ProfileIdFK = dialog.AuthenticatedUser.UserId;
                }
            }
            if (CClientContext.Current.LinkedPOS.SaveUserTimeAndAttendance(entry) == enReturnCode.Success) {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Same flow as the clock-in handler, storing an END_BREAK entry.
        /// </summary>
        private void btnBreakEnd_Click(object sender, EventArgs e) {
            var entry = new VMUserTimeAndAttendance() {
                TimeAndAttendanceIdPK = Guid.NewGuid().ToString(),
                SystemTimeStamp = DateTime.Now,
                OfficeIdFK = CAppConfig.OfficeId,
                EntryDateTime = DateTime.Now,
                TimeAndAttEntryTypeIdFK = (int)enTimeAndAttendanceEntryType.END_BREAK
            };
            if (CClientGlobal.PinCodeLoginMode) {
                using (var dialog = new PinCodeLoginDialog() { DialogTitle = CLocale.GetTextByName("TIME_AND_ATTENDANCE", "Time && Attendance") }) {
                    if (dialog.ShowDialog(this) != DialogResult.OK) { return; }
                    entry.ProfileIdFK = dialog.AuthenticatedUser.UserId;
                }
            }
            else {
                using (var dialog = new UserAuthenticationDialog()) {
                    if (dialog.ShowDialog(this) != DialogResult.OK) { return; }
                    entry.ProfileIdFK = dialog.AuthenticatedUser.UserId;
                }
            }
            if (CClientContext.Current.LinkedPOS.SaveUserTimeAndAttendance(entry) == enReturnCode.Success) {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Designer components are released only on an explicit dispose; the finalizer path
            // skips them.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            // Called on both paths so the base form releases its own resources.
            base.Dispose(disposing);
        }
    }
}
