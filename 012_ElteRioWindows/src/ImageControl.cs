/*
 * Shows a picture frame under a toolbar of four image sources, keeping the current picture in
 * m_Image while pbPhotograph displays it. The gallery button and the _ImagePath setter pass a file
 * through LoadImage(string), and the webcam and scan buttons pull an image from a device manager;
 * each of these routes the picture through a CImageEditor dialog and applies it only when that
 * returns OK. The download button asks handlers of _LoadOnlineImage for an image, and _ImageData
 * hands encoded bytes in and out. The Show and Enable properties only store flags, which
 * ApplyProperties pushes onto the toolbar and layout, and ApplyProperties also runs on Load.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;
using ElteRio.IntegrationKit;
using ElteRio.Devices;
using ImagEditor = ElteRio.ImagEditor;
using CLocale = ElteRio.Common.CLocale;

namespace ElteRio.Windows
{
    /// <summary>
    /// Image Loader Control
    /// </summary>
    public partial class ImageControl : UserControl
    {
        /// <summary>
        /// Handlers get the control's m_Image by reference and may replace it; with several
        /// handlers, each invocation shares the same variable, so a later handler sees what an
        /// earlier one assigned.
        /// </summary>
        public delegate void LoadOnlineImage(ref System.Drawing.Image _Image);

        /// <summary>
        /// These match the designer's 150-pixel middle column and 114-pixel middle row of
        /// tblPhotograph, and AdjustSizeOfPhotograph restores those cells to these values.
        /// </summary>
        public static int DEFAULT_WIDTH = 150;
        public static int DEFAULT_HEIGHT = 114;
        /// <summary>
        /// Applied in the constructor, on Load and on every font, size and dock change, so the
        /// control cannot shrink below 160 by 160, the size of the designer's border panel.
        /// </summary>
        private const int MINIMUM_WIDTH = 160;
        private const int MINIMUM_HEIGH = 160;

        /// <summary>
        /// When true, Load fetches the toolbar tooltips through CLocale; when false, it uses the
        /// fixed English texts.
        /// </summary>
        private bool m_TranslationEnabled = true;
        [DefaultValue(typeof(bool), "true")]
        public bool _TranslationEnabled
        {
            get { return m_TranslationEnabled; }
            set { m_TranslationEnabled = value; }
        }

        private System.Version m_Version = new Version(1, 0, 0, 0);
        private System.Drawing.Image m_Image = null;
        private string m_ImagePath = "";
        private byte[] m_ImageData = null;
        /// <summary>
        /// Set when any load path succeeds and cleared when a load throws; _ImageData returns null
        /// while it is false.
        /// </summary>
        private bool m_HasImage = false;
        /// <summary>
        /// Set true by the download, gallery, webcam and scan buttons, and set false when a picture
        /// arrives as bytes through _ImageData.
        /// </summary>
        private bool m_IsDirty = false;

        private bool m_ShowToolbar = true;
        private bool m_ShowDownloadButton = true;
        private bool m_ShowGallaryButton = true;
        private bool m_ShowWebcamButton = true;
        private bool m_ShowScanButton = true;
        private bool m_EnableDownloadButton = true;
        private bool m_EnableGallaryButton = true;
        private bool m_EnableWebcamButton = true;
        private bool m_EnableScanButton = true;
        /// <summary>
        /// Starts at the designer size; the _PhotographFrameSize setter rejects anything smaller.
        /// </summary>
        private System.Drawing.Size m_PhotographFrameSize = new System.Drawing.Size(DEFAULT_WIDTH, DEFAULT_HEIGHT);

        public ImageControl()
        {
            InitializeComponent();
            // Repeats the designer's minimum so the limit is reapplied after InitializeComponent
            // has laid out the children.
            this.MinimumSize = new System.Drawing.Size(MINIMUM_WIDTH, MINIMUM_HEIGH);
        }
        
        /// <summary>
        /// Hides Control.Enabled so the toolbar and picture box follow the control's state; code
        /// that reaches the control through a Control or UserControl reference sets only
        /// base.Enabled and skips this forwarding.
        /// </summary>
        public new bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
                if (this.toolbarMain != null)
                {
                    this.toolbarMain.Enabled = value;
                }
                if (this.pbPhotograph != null)
                {
                    this.pbPhotograph.Enabled = value;
                }
            }
        }

        public new Color BackColor
        {
            // Reading the colour also copies the base colour onto tblMain, tblPhotograph and
            // pnlImageControl when their ARGB values differ, so children that drifted are brought
            // back in line on each read.
            get
            {
                if (this.tblMain != null)
                {
                    if (base.BackColor.ToArgb() != this.tblMain.BackColor.ToArgb())
                    {
                        this.tblMain.BackColor = base.BackColor;
                    }
                }
                if (this.tblPhotograph != null)
                {
                    if (base.BackColor.ToArgb() != this.tblPhotograph.BackColor.ToArgb())
                    {
                        this.tblPhotograph.BackColor = base.BackColor;
                    }
                }
                if (this.pnlImageControl != null)
                {
                    if (base.BackColor.ToArgb() != this.pnlImageControl.BackColor.ToArgb())
                    {
                        this.pnlImageControl.BackColor = base.BackColor;
                    }
                }
                return base.BackColor;
            }
            set
            {
                // The children are coloured before the base so all four agree once the setter
                // returns; pnlBorder keeps its own colour and stays visible around the 1-pixel
                // padding.
                if (this.tblMain != null)
                {
                    this.tblMain.BackColor = value;
                }
                if (this.tblPhotograph != null)
                {
                    this.tblPhotograph.BackColor = value;
                }
                if (this.pnlImageControl != null)
                {
                    this.pnlImageControl.BackColor = value;
                }
                base.BackColor = value;
            }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        public System.Version Version
        {
            get
            {
                return this.m_Version;
            }
        }

        [Browsable(false)]
        public Image _Image
        {
            get
            {
                // After a load from bytes this is the decoded image while pbPhotograph shows a
                // clone of it, so the two are separate objects.
                return this.m_Image;
            }
        }

        [Browsable(false)]
        public string _ImagePath
        {
            // Returns the path last assigned or last loaded through the editor; the setter stores
            // the value before LoadImage runs, so a path that fails to load is still returned.
            get
            {
                return this.m_ImagePath;
            }
            set
            {
                this.m_ImagePath = value;
                // Loading from a path opens the CImageEditor dialog, so assigning this property
                // can show a modal window.
                LoadImage(value);
            }
        }

        [Browsable(false)]
        public byte[] _ImageData
        {
            get
            {
                // Clearing first means the getter returns null whenever there is no picture,
                // instead of bytes left over from an earlier call.
                this.m_ImageData = null;
                // Encodes what pbPhotograph shows, not m_Image, so after a byte load the bytes
                // come from the displayed clone.
                if (this._HasImage && this.pbPhotograph.Image != null)
                {
                    try
                    {
                        // An image drawn in memory (RawFormat MemoryBmp) has no codec of its own
                        // to save with, so it is written as PNG; a picture decoded from a file or
                        // stream is saved in its original format.
                        if (this.pbPhotograph.Image.RawFormat == ImageFormat.MemoryBmp)
                        {
                            using (MemoryStream messageStream = new MemoryStream())
                            {
                                this.pbPhotograph.Image.Save(messageStream, ImageFormat.Png);
                                messageStream.Flush();
                                this.m_ImageData = messageStream.ToArray();
                            }
                        }
                        else
                        {
                            using (MemoryStream messageStream = new MemoryStream())
                            {
                                this.pbPhotograph.Image.Save(messageStream, this.pbPhotograph.Image.RawFormat);
                                messageStream.Flush();
                                this.m_ImageData = messageStream.ToArray();
                            }
                        }
                    }
                    catch
                    {
                        // If saving in the original format throws, the same picture is written
                        // again as PNG, so the caller receives PNG bytes rather than an exception.
                        using (MemoryStream messageStream = new MemoryStream())
                        {
                            this.pbPhotograph.Image.Save(messageStream, ImageFormat.Png);
                            messageStream.Flush();
                            this.m_ImageData = messageStream.ToArray();
                        }
                    }
                }
                return this.m_ImageData;
            }
            set
            {
                this.m_ImageData = value;
                // Null or empty data leaves the current picture and flags untouched; see
                // LoadImage(byte[]).
                LoadImage(value);
            }
        }

        [Browsable(false)]
        public bool _HasImage
        {
            get
            {
                return this.m_HasImage;
            }
            // The setter only changes the flag; the displayed picture and m_Image stay as they
            // are.
            set
            {
                this.m_HasImage = value;
            }
        }

        public bool _ShowToolbar
        {
            get { return this.m_ShowToolbar; }
            set
            {
                this.m_ShowToolbar = value;
                // Each Show and Enable setter reapplies every toolbar flag and the frame size, not
                // just its own.
                ApplyProperties();
            }
        }

        public bool _ShowDownloadButton
        {
            get { return this.m_ShowDownloadButton; }
            set
            {
                this.m_ShowDownloadButton = value;
                ApplyProperties();
            }
        }

        public bool _ShowGallaryButton
        {
            get { return this.m_ShowGallaryButton; }
            set
            {
                this.m_ShowGallaryButton = value;
                ApplyProperties();
            }
        }

        public bool _ShowWebcamButton
        {
            get { return this.m_ShowWebcamButton; }
            set
            {
                this.m_ShowWebcamButton = value;
                ApplyProperties();
            }
        }

        public bool _ShowScanButton
        {
            get { return this.m_ShowScanButton; }
            set
            {
                this.m_ShowScanButton = value;
                ApplyProperties();
            }
        }

        public bool _EnableDownloadButton
        {
            get { return this.m_EnableDownloadButton; }
            set
            {
                this.m_EnableDownloadButton = value;
                ApplyProperties();
            }
        }

        public bool _EnableGallaryButton
        {
            get { return this.m_EnableGallaryButton; }
            set
            {
                this.m_EnableGallaryButton = value;
                ApplyProperties();
            }
        }

        public bool _EnableWebcamButton
        {
            get { return this.m_EnableWebcamButton; }
            set
            {
                this.m_EnableWebcamButton = value;
                ApplyProperties();
            }
        }

        public bool _EnableScanButton
        {
            get { return this.m_EnableScanButton; }
            set
            {
                this.m_EnableScanButton = value;
                ApplyProperties();
            }
        }

        public System.Drawing.Size _PhotographFrameSize
        {
            get { return this.m_PhotographFrameSize; }
            set
            {
                // Sizes smaller than 150 by 114 are ignored without an error; for example 140 by
                // 120 keeps the old size, while 200 by 150 is stored and applied.
                if (value.Width >= 150 && value.Height >= 114)
                {
                    this.m_PhotographFrameSize = value;
                    ApplyProperties();
                }
            }
        }

        public event LoadOnlineImage _LoadOnlineImage;

        #region iControl events
        private void ImageControl_Load(object sender, EventArgs e)
        {
            // Applies the flags set by the designer or the host before the control first appears.
            this.ApplyProperties();
            this.MinimumSize = new System.Drawing.Size(MINIMUM_WIDTH, MINIMUM_HEIGH);
            if (this._TranslationEnabled)
            {
                // Overwrites every tooltip, including the fixed "Gallery" text set in the
                // designer.
                btnDownload.ToolTipText = CLocale.GetTextByName("Download");
                btnGallary.ToolTipText = CLocale.GetTextByName("Gallery");
                btnScan.ToolTipText = CLocale.GetTextByName("Scan");
                btnWebcam.ToolTipText = CLocale.GetTextByName("Webcam");
            }
            else
            {
                btnDownload.ToolTipText = "Download";
                btnGallary.ToolTipText = "Gallery";
                btnScan.ToolTipText = "Scan";
                btnWebcam.ToolTipText = "Webcam";
            }
        }
        private void ImageControl_FontChanged(object sender, EventArgs e)
        {
            this.MinimumSize = new System.Drawing.Size(MINIMUM_WIDTH, MINIMUM_HEIGH);
        }

        private void ImageControl_SizeChanged(object sender, EventArgs e)
        {
            this.MinimumSize = new System.Drawing.Size(MINIMUM_WIDTH, MINIMUM_HEIGH);
        }

        private void ImageControl_DockChanged(object sender, EventArgs e)
        {
            this.MinimumSize = new System.Drawing.Size(MINIMUM_WIDTH, MINIMUM_HEIGH);
        }
        #endregion

        #region toolbar button events
        private void btnDownload_Click(object sender, EventArgs e)
        {
            // With no handler subscribed the button does nothing; when a handler leaves m_Image
            // null, the picture and flags stay unchanged.
            if (this._LoadOnlineImage != null)
            {
                this._LoadOnlineImage(ref m_Image);
                if (this.m_Image != null)
                {
                    // The handler's image is shown without going through CImageEditor, unlike the
                    // other sources.
                    this.pbPhotograph.Image = m_Image;
                    this._HasImage = true;
                    this.m_IsDirty = true;
                }
            }
        }

        private void btnGallary_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDlg = new OpenFileDialog())
            {
                openFileDlg.Multiselect = false;
                // Limits the choice to a single PNG or JPEG file.
                openFileDlg.Filter = "Image Files (*.png, *.jpg, *.jpeg)|*.png;*.jpg;*.jpeg";
                openFileDlg.RestoreDirectory = false;
                if (openFileDlg.ShowDialog() == DialogResult.OK)
                {
                    this.LoadImage(openFileDlg.FileName);
                    // The flag is set whenever the file dialog returns OK, whether or not the
                    // editor was confirmed or the load succeeded.
                    this.m_IsDirty = true;
                }
            }
        }

        private void btnWebcam_Click(object sender, EventArgs e)
        {
            // The device manager is disposed when the handler ends, after the editor has produced
            // its image; when OpenDeviceManager returns false, nothing happens.
            using (IDeviceManager m_DeviceManager = CDeviceManagerFactory.CreateDeviceManager(enDeviceType.DTP_Camera, enOpType.Open))
            {
                if (m_DeviceManager.OpenDeviceManager())
                {
                    using (ImagEditor.CImageEditor d = new ImagEditor.CImageEditor(m_DeviceManager.ImageAcquired))
                    {
                        if (this.FindForm() != null)
                        {
                            Form parentForm = this.FindForm();
                            // Gives the editor window the icon of the form hosting this control,
                            // when there is one.
                            d.ICON = parentForm.Icon;
                        }
                        if (d.Open() == DialogResult.OK)
                        {
                            // The new picture goes into the box before the old m_Image is
                            // disposed, so pbPhotograph never holds a disposed image when the two
                            // are the same object.
                            this.pbPhotograph.Image = d.Image;
                            if (this.m_Image != null)
                            {
                                this.m_Image.Dispose();
                            }
                            this.m_Image = this.pbPhotograph.Image;
                            this._HasImage = true;
                            this.m_IsDirty = true;
                        }
                    }
                }
            }
        }

        private void btnScan_Click(object sender, EventArgs e)
        {
            // Same flow as the webcam button, with a scanner device manager as the image source.
            using (IDeviceManager m_DeviceManager = CDeviceManagerFactory.CreateDeviceManager(enDeviceType.DTP_Scanner, enOpType.Open))
            {
                if (m_DeviceManager.OpenDeviceManager())
                {
                    using (ImagEditor.CImageEditor d = new ImagEditor.CImageEditor(m_DeviceManager.ImageAcquired))
                    {
                        if (this.FindForm() != null)
                        {
                            Form parentForm = this.FindForm();
                            d.ICON = parentForm.Icon;
                        }
                        if (d.Open() == DialogResult.OK)
                        {
                            this.pbPhotograph.Image = d.Image;
                            if (this.m_Image != null)
                            {
                                this.m_Image.Dispose();
                            }
                            this.m_Image = this.pbPhotograph.Image;
                            this._HasImage = true;
                            this.m_IsDirty = true;
                        }
                    }
                }
            }
        }
        #endregion

        private void tblToolbar_FontChanged(object sender, EventArgs e)
        {
            // Each font or size change pins the toolbar's middle column to 170 pixels, while the
            // two 50% columns share what remains and centre the toolbar.
            this.tblToolbar.ColumnStyles[1].Width = 170f;
        }

        private void tblToolbar_SizeChanged(object sender, EventArgs e)
        {
            this.tblToolbar.ColumnStyles[1].Width = 170f;
        }

        private void tblPhotograph_SizeChanged(object sender, EventArgs e)
        {
            // Each size or font change of tblPhotograph sets its middle cell back to DEFAULT_WIDTH
            // by DEFAULT_HEIGHT, so a wider width from _PhotographFrameSize lasts only until the
            // next such change.
            this.AdjustSizeOfPhotograph();
        }

        private void tblPhotograph_FontChanged(object sender, EventArgs e)
        {
            this.AdjustSizeOfPhotograph();
        }

        private void AdjustSizeOfPhotograph()
        {
            // Errors from a missing column or row style are swallowed so a layout event never
            // throws; the width and height are handled separately so one failure does not skip the
            // other.
            try
            {
                if (this.tblPhotograph.ColumnStyles[1].Width != ImageControl.DEFAULT_WIDTH)
                {
                    this.tblPhotograph.ColumnStyles[1].Width = ImageControl.DEFAULT_WIDTH;
                }
            }
            catch { }
            try
            {
                if (this.tblPhotograph.RowStyles[1].Height != ImageControl.DEFAULT_HEIGHT)
                {
                    this.tblPhotograph.RowStyles[1].Height = ImageControl.DEFAULT_HEIGHT;
                }
            }
            catch { }
        }

        private void LoadImage(string __PhotographFilePath)
        {
            try
            {
                // A path to no file leaves the picture, the path field and the flags unchanged,
                // and no error is logged.
                if (File.Exists(__PhotographFilePath))
                {
                    // FileShare.ReadWrite lets the file be opened while another process has it
                    // open for writing.
                    using (FileStream fs = File.Open(__PhotographFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        using (System.Drawing.Image tempImage = System.Drawing.Image.FromStream(fs))
                        {
                            using (ImagEditor.CImageEditor d = new ImagEditor.CImageEditor(tempImage))
                            {
                                if (this.FindForm() != null)
                                {
                                    Form parentForm = this.FindForm();
                                    d.ICON = parentForm.Icon;
                                }
                                // Cancelling the editor keeps the previous picture; only OK
                                // replaces it and records the path.
                                if (d.Open() == DialogResult.OK)
                                {
                                    this.pbPhotograph.Image = d.Image;
                                    if (this.m_Image != null)
                                    {
                                        this.m_Image.Dispose();
                                    }
                                    this.m_Image = this.pbPhotograph.Image;
                                    this.m_ImagePath = __PhotographFilePath;
                                    this._HasImage = true;
                                }
                            }
                        }
                    }                    
                }
            }
            catch (Exception ex)
            {
                // Any failure while opening, decoding or editing shows the placeholder and clears
                // _HasImage; m_Image and m_ImagePath keep their previous values.
                this.pbPhotograph.Image = global::ElteRio.Windows.Properties.Resources.noimage_128x90;
                this._HasImage = false;
                Common.CLoggingHelper.INSTANCE.Write(ex);
            }
        }

        private void LoadImage(byte[] __PhotographData)
        {
            try
            {
                if (__PhotographData != null && __PhotographData.Length > 0)
                {
                    // GDI+ needs the stream for the life of the image, so it is left open.
                    MemoryStream ms = new MemoryStream(__PhotographData);
                    // m_Image is replaced without disposing the previous image.
                    this.m_Image = Image.FromStream(ms);
                    if (this.m_Image != null)
                    {
                        // The box shows a clone, so a later Dispose of m_Image by the other load
                        // paths does not affect the displayed picture.
                        this.pbPhotograph.Image = this.m_Image.Clone() as Image;
                        this._HasImage = true;
                        // Bytes supplied by the caller count as the saved state, so the picture is
                        // not marked as changed.
                        this.m_IsDirty = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Undecodable bytes show the placeholder and clear _HasImage, but m_Image keeps
                // whatever it held before.
                this.pbPhotograph.Image = global::ElteRio.Windows.Properties.Resources.noimage_128x90;
                this._HasImage = false;
                Common.CLoggingHelper.INSTANCE.Write(ex);
            }
        }

        private void ApplyProperties()
        {
            #region Toolbar
            if (this.toolbarMain != null)
            {
                // Hiding the toolbar also collapses the 38-pixel first row of tblMain to zero, so
                // the picture area moves to the top.
                this.toolbarMain.Visible = this._ShowToolbar;
                if (this.toolbarMain.Visible)
                {
                    this.tblMain.RowStyles[0].Height = 38f;
                }
                else
                {
                    this.tblMain.RowStyles[0].Height = 0f;
                }
            }
            // A hidden button takes no room on the toolbar, and a disabled one stays visible but
            // cannot be clicked.
            if (this.btnDownload != null)
            {
                this.btnDownload.Visible = this._ShowDownloadButton;
                this.btnDownload.Enabled = this._EnableDownloadButton;
            }
            if (this.btnGallary != null)
            {
                this.btnGallary.Visible = this._ShowGallaryButton;
                this.btnGallary.Enabled = this._EnableGallaryButton;
            }
            if (this.btnWebcam != null)
            {
                this.btnWebcam.Visible = this._ShowWebcamButton;
                this.btnWebcam.Enabled = this._EnableWebcamButton;
            }
            if (this.btnScan != null)
            {
                this.btnScan.Visible = this._ShowScanButton;
                this.btnScan.Enabled = this._EnableScanButton;
            }
            #endregion
            #region Photograph
            // Puts the frame height on tblMain's second row and the frame width on the middle
            // column of tblPhotograph; errors from missing style entries are swallowed.
            if (this.tblMain != null && this.tblPhotograph != null)
            {
                try
                {
                    this.tblMain.RowStyles[1].Height = this._PhotographFrameSize.Height;
                    this.tblPhotograph.ColumnStyles[1].Width = this._PhotographFrameSize.Width;
                }
                catch { }
            }
            #endregion
        }
    }
}
