using System;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Devices;
using ElteRio.Windows;

namespace ElteRio.MachineLearning.Face
{
    /// <summary>
    /// Lists the cameras this machine has and returns the one picked in SelectedVideoDevice. With
    /// no camera the list is empty and OK is disabled.
    /// </summary>
    public class SelectVideoDeviceDialog : ThemedForm
    {
        public CVideoDeviceInfo SelectedVideoDevice { get; private set; }

        private ListBox lstDevices;
        private Button btnOK;
        private Button btnCancel;

        public SelectVideoDeviceDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void SelectVideoDeviceDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = CLocale.GetTextByName("SELECT_VIDEO_DEVICE", "Select Video Device");
            btnOK.Text = CLocale.GetTextByName("OK", "OK");
            btnCancel.Text = CLocale.GetTextByName("CANCEL", "Cancel");

            foreach (CVideoDeviceInfo device in CVideoDeviceInfo.EnumVideoDevices())
                lstDevices.Items.Add(device);
            lstDevices.DisplayMember = "DeviceName";
            if (lstDevices.Items.Count > 0) lstDevices.SelectedIndex = 0;
            btnOK.Enabled = lstDevices.Items.Count > 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            SelectedVideoDevice = lstDevices.SelectedItem as CVideoDeviceInfo;
            if (SelectedVideoDevice == null) return;
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            TableLayoutPanel tblMain = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 2, Padding = new Padding(8) };
            this.lstDevices = new ListBox { Dock = DockStyle.Fill, Font = new Font("Arial", 12F), Name = "lstDevices" };
            this.btnOK = new Button { Dock = DockStyle.Fill, Text = "OK", Name = "btnOK" };
            this.btnCancel = new Button { Dock = DockStyle.Fill, Text = "CANCEL", Name = "btnCancel" };
            this.lstDevices.DoubleClick += new EventHandler(this.btnOK_Click);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            tblMain.SuspendLayout();
            this.SuspendLayout();
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 44F));
            tblMain.Controls.Add(this.lstDevices, 0, 0);
            tblMain.SetColumnSpan(this.lstDevices, 2);
            tblMain.Controls.Add(this.btnOK, 0, 1);
            tblMain.Controls.Add(this.btnCancel, 1, 1);
            this.CancelButton = this.btnCancel;
            this.BackColor = Color.White;
            this.ClientSize = new Size(380, 260);
            this.Controls.Add(tblMain);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectVideoDeviceDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "SELECT_VIDEO_DEVICE";
            this.Load += new EventHandler(this.SelectVideoDeviceDialog_Load);
            tblMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
