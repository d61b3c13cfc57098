using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using ElteRio.Common;
using OpenCvSharp;
using OpenCvSharp.Face;

namespace ElteRio.MachineLearning.Face
{
    /// <summary>
    /// Raised with the user id, name and the camera frame when a trained face is seen.
    /// </summary>
    public delegate void FaceRecognized(int FaceId, string FaceName, Image FaceImage);

    /// <summary>
    /// A small always-on-top camera window that signs users in by face. Train takes each user's
    /// face images; while ContinueRecognizing is set and the window is visible, frames of the
    /// video device are compared with them (LBPH, OpenCV) and a close enough match raises
    /// OnFaceRecognized. A camera or OpenCV that cannot be opened is logged and nothing is
    /// recognised.
    /// </summary>
    public class FaceRecognizerDialog : Form
    {
        /// <summary>
        /// LBPH distance under which a face counts as recognised; lower is closer.
        /// </summary>
        public const double RECOGNITION_THRESHOLD = 70.0;
        private static readonly OpenCvSharp.Size FACE_SIZE = new OpenCvSharp.Size(100, 100);

        public event FaceRecognized OnFaceRecognized;

        public int VideoDeviceIndex { get; set; } = -1;

        public bool ContinueRecognizing
        {
            get { return m_Timer.Enabled; }
            set { m_Timer.Enabled = value && m_Recognizer != null; }
        }

        private readonly Timer m_Timer = new Timer { Interval = 500 };
        private readonly PictureBox m_Picture = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
        private Dictionary<int, string> m_Names = new Dictionary<int, string>();
        private LBPHFaceRecognizer m_Recognizer;
        private VideoCapture m_Capture;

        public FaceRecognizerDialog()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            Location = new System.Drawing.Point(0, 0);
            ClientSize = new System.Drawing.Size(240, 180);
            Text = CLocale.GetTextByName("FACE_RECOGNITION", "Face Recognition");
            Controls.Add(m_Picture);
            m_Timer.Tick += Timer_Tick;
        }

        /// <summary>
        /// Learns the faces: one image per entry, labelled by the user id at the same position.
        /// </summary>
        public void Train(List<int> _UserIds, Dictionary<int, string> _UserNames, List<Image> _FaceImages)
        {
            m_Names = _UserNames ?? new Dictionary<int, string>();
            try
            {
                List<Mat> faces = new List<Mat>();
                List<int> labels = new List<int>();
                for (int index = 0; index < _UserIds.Count && index < _FaceImages.Count; index++)
                {
                    if (_FaceImages[index] == null) continue;
                    faces.Add(ToFace(ToMat(_FaceImages[index])));
                    labels.Add(_UserIds[index]);
                }
                if (faces.Count == 0) return;

                m_Recognizer = LBPHFaceRecognizer.Create();
                m_Recognizer.Train(faces, labels);
            }
            catch (Exception ex)
            {
                m_Recognizer = null;
                CLoggingHelper.INSTANCE.Write(ex);
            }
        }

        private static Mat ToMat(Image image)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                return Cv2.ImDecode(stream.ToArray(), ImreadModes.Color);
            }
        }

        private static Mat ToFace(Mat image)
        {
            Mat gray = new Mat();
            Cv2.CvtColor(image, gray, ColorConversionCodes.BGR2GRAY);
            Mat face = new Mat();
            Cv2.Resize(gray, face, FACE_SIZE);
            return face;
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            if (!Visible || m_Recognizer == null || VideoDeviceIndex < 0) return;

            try
            {
                if (m_Capture == null) m_Capture = new VideoCapture(VideoDeviceIndex);
                using (Mat frame = new Mat())
                {
                    if (!m_Capture.Read(frame) || frame.Empty()) return;

                    Image shown;
                    Cv2.ImEncode(".png", frame, out byte[] png);
                    using (MemoryStream stream = new MemoryStream(png))
                        shown = new Bitmap(Image.FromStream(stream));
                    m_Picture.Image?.Dispose();
                    m_Picture.Image = shown;

                    m_Recognizer.Predict(ToFace(frame), out int label, out double distance);
                    if (label >= 0 && distance < RECOGNITION_THRESHOLD)
                    {
                        string name;
                        m_Names.TryGetValue(label, out name);
                        OnFaceRecognized?.Invoke(label, name ?? "", new Bitmap(shown));
                    }
                }
            }
            catch (Exception ex)
            {
                // The camera or the OpenCV runtime is missing: stop trying.
                m_Timer.Enabled = false;
                CLoggingHelper.INSTANCE.Write(ex);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The window is shared by the sign-in screens, so closing only hides it.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                ContinueRecognizing = false;
                Hide();
            }
            base.OnFormClosing(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_Timer.Dispose();
                m_Capture?.Dispose();
                m_Recognizer?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
