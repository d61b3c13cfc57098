/*
 * Wraps one image for editing. It keeps the original, shows it in a modal MainWindow dialog that
 * carries the configured icon, and stores the dialog's Image as the result only when the user
 * confirms. Two static helpers re-encode an image through an in-memory byte buffer, either to PNG
 * or to a chosen format. Both helpers return null for null input, for an empty encoding or for any
 * exception. Dispose only flags the instance as disposed, under a lock.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace ElteRio.ImagEditor
{
    public class CImageEditor : IDisposable
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Image m_OriginalImage;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Image m_Image;

        private Icon m_Icon;

        private bool m_Disposed;

        public Image OriginalImage => m_OriginalImage;

        public Image Image => m_Image;

        public Icon ICON
        {
            get
            {
                return m_Icon;
            }
            set
            {
                m_Icon = value;
            }
        }

        protected object SyncLocker = new object();

        private CImageEditor()
            : base()
        {
        }

        public CImageEditor(Image _OriginalImage)
            : this()
        {
            m_OriginalImage = _OriginalImage;
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Only sets the flag, once, and only when disposing is true. A call with false changes
        /// nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!m_Disposed && disposing)
            {
                lock (SyncLocker)
                {
                    m_Disposed = true;
                }
            }
        }

        public DialogResult Open()
        {

            // The dialog is built around the original image each time, so earlier accepted edits
            // in m_Image are not carried into a new session.
            using (MainWindow oWin = new MainWindow(m_OriginalImage))
            {
                oWin.Icon = this.ICON;
                // Only OK stores a result. Any other dialog outcome is reported as Cancel and
                // leaves m_Image as it was, which is null if nothing was ever accepted.
                if (oWin.ShowDialog() == DialogResult.OK)
                {
                    // Read before the using block disposes the window.
                    m_Image = oWin.Image;
                    return DialogResult.OK;
                }
                else
                {
                    return DialogResult.Cancel;
                }
            }
        }

        public static Image ToPngImage(Image _Image)
        {
            Image oRetImage = null;
            if (_Image != null)
            {
                // Input already in PNG format is returned as the same instance, not re-encoded.
                if (_Image.RawFormat.Guid == ImageFormat.Png.Guid)
                {
                    oRetImage = _Image;
                }
                else
                {
                    try
                    {
                        byte[] bytes = null;
                        using (var stream = new MemoryStream())
                        {
                            // The image is encoded and copied out with ToArray, so the first
                            // stream can be disposed while the bytes survive for decoding.
                            _Image.Save(stream, ImageFormat.Png);
                            bytes = stream.ToArray();
                        }

                        // An empty encoding leaves the result null.
                        if (bytes != null && (bytes?.Length != 0) == true)
                        {
                            // Image.FromStream is documented to need its stream open for the
                            // image's lifetime, so the stream is left open for the image.
                            var stream = new MemoryStream(bytes);
                            oRetImage = Image.FromStream(stream);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            return oRetImage;
        }

        /// <summary>
        /// Unlike ToPngImage, this always re-encodes, even when the input is already in the target
        /// format, so a new Image is always decoded from the bytes. Any exception from Save or
        /// FromStream yields null.
        /// </summary>
        public static Image CloneToImageFormat(Image _Image, ImageFormat _ImageFormat)
        {
            Image oRetImage = null;
            if (_Image != null)
            {
                try
                {
                    byte[] bytes = null;
                    using (var stream = new MemoryStream())
                    {
                        _Image.Save(stream, _ImageFormat);
                        bytes = stream.ToArray();
                    }

                    if (bytes != null && bytes.Length != 0)
                    {
                        var stream = new MemoryStream(bytes);
                        oRetImage = Image.FromStream(stream);
                    }
                }
                catch (Exception)
                {
                }
            }

            return oRetImage;
        }
    }
}
