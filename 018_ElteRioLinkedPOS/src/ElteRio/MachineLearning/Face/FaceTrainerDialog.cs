using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using OpenCvSharp;

namespace ElteRio.MachineLearning.Face
{
    /// <summary>
    /// Enrols a user's face: shows the live picture of the video device and, on Capture, keeps
    /// the current frame in LastFaceDetected and closes with OK. A camera that cannot be opened is
    /// reported and nothing is captured.
    /// </summary>
    public class FaceTrainerDialog : ThemedForm
    {
        public int VideoDeviceIndex { get; set; } = -1;

        public Image LastFaceDetected { get; private set; }

        private readonly Timer m_Timer = new Timer { Interval = 100 };
        private VideoCapture m_Capture;
        private PictureBox picCamera;
        private Button btnCapture;
        private Button btnCancel;

        public FaceTrainerDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
            m_Timer.Tick += Timer_Tick;
        }

        private void FaceTrainerDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = CLocale.GetTextByName("FACE_ENROLMENT", "Face Enrolment");
            btnCapture.Text = CLocale.GetTextByName("CAPTURE", "Capture");
            btnCancel.Text = CLocale.GetTextByName("CANCEL", "Cancel");
            try
            {
                m_Capture = new VideoCapture(VideoDeviceIndex);
                if (!m_Capture.IsOpened()) throw new InvalidOperationException("Video device " + VideoDeviceIndex + " cannot be opened.");
                m_Timer.Start();
            }
            catch (Exception ex)
            {
                btnCapture.Enabled = false;
                CLoggingHelper.INSTANCE.Write(ex);
                Msg.Err(CLocale.GetTextByName("ERR_VIDEO_DEVICE_NOT_AVAILABLE", "The video device is not available."), this);
            }
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            try
            {
                using (Mat frame = new Mat())
                {
                    if (!m_Capture.Read(frame) || frame.Empty()) return;
                    Cv2.ImEncode(".png", frame, out byte[] png);
                    using (MemoryStream stream = new MemoryStream(png))
                    {
                        Image old = picCamera.Image;
                        picCamera.Image = new Bitmap(Image.FromStream(stream));
                        old?.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                m_Timer.Stop();
                CLoggingHelper.INSTANCE.Write(ex);
            }
        }

        private void btnCapture_Click(object sender, EventArgs e)
        {
            if (picCamera.Image == null) return;
            LastFaceDetected = new Bitmap(picCamera.Image);
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_Timer.Dispose();
                m_Capture?.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            TableLayoutPanel tblMain = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 2, Padding = new Padding(8) };
            this.picCamera = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.Black, Name = "picCamera" };
            this.btnCapture = new Button { Dock = DockStyle.Fill, Text = "CAPTURE", Name = "btnCapture" };
            this.btnCancel = new Button { Dock = DockStyle.Fill, Text = "CANCEL", Name = "btnCancel" };
            this.btnCapture.Click += new EventHandler(this.btnCapture_Click);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            tblMain.SuspendLayout();
            this.SuspendLayout();
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 44F));
            tblMain.Controls.Add(this.picCamera, 0, 0);
            tblMain.SetColumnSpan(this.picCamera, 2);
            tblMain.Controls.Add(this.btnCapture, 0, 1);
            tblMain.Controls.Add(this.btnCancel, 1, 1);
            this.CancelButton = this.btnCancel;
            this.BackColor = Color.White;
            this.ClientSize = new System.Drawing.Size(480, 420);
            this.Controls.Add(tblMain);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FaceTrainerDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FACE_ENROLMENT";
            this.Load += new EventHandler(this.FaceTrainerDialog_Load);
            tblMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
