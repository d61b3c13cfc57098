/*
 * Shows a web page of images and lets the user pick one by clicking a button in the page. The
 * image is decoded from base64 data on a matching element and returned through SelectedImage and
 * SelectedImageName, with DialogResult set to OK. On load, the form fills the screen and calls the
 * Home handler, which starts navigation. Navigated sets a flag, and DocumentCompleted uses it to
 * attach the document click handler. For non-English languages, DocumentCompleted also hooks key
 * presses on INPUT elements.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using ElteRio.Common;
using ElteRio.Windows;
using System.Diagnostics;
using ElteRio.LinkedPOS.Properties;
using ElteRio.LinkedPOS.Common;
using System.Drawing.Imaging;

namespace ElteRio.LinkedPOS
{
    public partial class WebBrowserImagesDialog : ThemedForm
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_SelectedImageName = "";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Image m_SelectedImage;

        public string UrlToImages
        {
            get
            {
                // The URL is built from CGlobal.UrlPrimary plus the language code, and a null
                // language falls back to "en", giving for example
                // "{UrlPrimary}/online/images?lang=en".
                return string.Format("{0}/online/images?lang={1}", CGlobal.UrlPrimary, CLocale.LanguageISO ?? "en");
            }
        }

        public string SelectedImageName
        {
            // Stays empty unless the chosen image element carries a non-blank alt attribute.
            get { return m_SelectedImageName; }
        }

        public Image SelectedImage
        {
            // Null until a click decodes an image, so callers should read it only after
            // DialogResult is OK.
            get { return m_SelectedImage; }
        }

        /// <summary>
        /// Set by Load and by every Navigated event, and cleared once DocumentCompleted has
        /// attached the document click handler.
        /// </summary>
        private bool pageLoadedFirstTime;

        public WebBrowserImagesDialog()
        {
            InitializeComponent();
            CLocale.SetLayout(this);
        }

        private void ImagesBoardDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
            Text = CLocale.SetControlText(this.Text);

            pageLoadedFirstTime = true;

            Location = new Point(0, 0);
            // Sizing to the primary screen's working area overrides the CenterScreen start
            // position set in the designer.
            Size = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);

            // The first page load goes through the same path as the toolbar Home button.
            btnHome_Click(sender, e);
        }

        private void btnHome_Click(object sender, EventArgs e)
        {
            pbLoadingData.Visible = true;
            imgWebBrowser.Navigate(UrlToImages);
            imgWebBrowser.Navigating += imgWebBrowser_Navigating;
            imgWebBrowser.Navigated += imgWebBrowser_Navigated;
        }

        private void imgWebBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            lblStatus.Text = CLocale.GetTextByName("INFO_LOADING_IMAGES", "Loading images...");
            progNatigation.Visible = true;
        }

        private void imgWebBrowser_Navigated(object sender,
            WebBrowserNavigatedEventArgs e)
        {
            lblStatus.Text = CLocale.GetTextByName("COMPLETED", "Completed");
            progNatigation.Visible = false;
            pageLoadedFirstTime = true;
        }

        private void imgWebBrowser_DocumentCompleted(object sender,
            WebBrowserDocumentCompletedEventArgs e)
        {
            if (pageLoadedFirstTime)
            {
                // The flag limits this subscription to the first completed document after each
                // navigation, so frame loads do not add another click handler.
                imgWebBrowser.Document.Click += new HtmlElementEventHandler(imgWebBrowserButtonClick);
                pageLoadedFirstTime = false;
            }

            // Only when the language is not "en" do INPUT elements get the key-press handler.
            if (!string.Equals(CLocale.LanguageISO, "en"))
            {
                foreach (HtmlElement item in imgWebBrowser.Document.GetElementsByTagName("INPUT"))
                {
                    item.KeyPress += new HtmlElementEventHandler(webPage_KeyPress);
                }
            }
            progNatigation.Visible = false;
        }

        void imgWebBrowserButtonClick(object sender, HtmlElementEventArgs e)
        {
            // Clicks anywhere in the document reach this handler, and it acts only when the
            // focused element is a BUTTON.
            if (imgWebBrowser.Document.ActiveElement.TagName == "BUTTON")
            {
                string btnId = imgWebBrowser.Document.ActiveElement.GetAttribute("id");
                if (string.IsNullOrWhiteSpace(btnId))
                    return;

                // A button with id "7" reads element "img_7", whose value holds the base64 image
                // data and whose alt holds the name.
                string anImage = imgWebBrowser.Document.GetElementById("img_" + btnId).GetAttribute("value");
                string aName = imgWebBrowser.Document.GetElementById("img_" + btnId).GetAttribute("alt");

                if (!string.IsNullOrWhiteSpace(anImage))
                {
                    byte[] aBytearray = Convert.FromBase64String(anImage);

                    // GDI+ needs the stream for the life of the image, so it is left open.
                    MemoryStream memoryStream = new MemoryStream(aBytearray, 0, aBytearray.Length);
                    m_SelectedImage = Image.FromStream(memoryStream, true);

                    if (!string.IsNullOrWhiteSpace(aName))
                    {
                        m_SelectedImageName = aName;
                    }

                    DialogResult = DialogResult.OK;

                    this.Close();
                }
                else
                {
                    // An empty image value shows an error and leaves the dialog open.
                    Msg.Err(CLocale.GetTextByName("ERR_IMAGE_NOT_SELECTED", "Image could not be added."), null);
                }
            }
        }

        private void webPage_KeyPress(object sender, HtmlElementEventArgs e)
        {
            // Setting ReturnValue to false cancels every key except Enter (0x0D), so only Enter
            // reaches the page's input.
            if (e.KeyPressedCode != '\x0D')
            {
                string data = imgWebBrowser.Document.ActiveElement.GetAttribute("value");
                e.ReturnValue = false;
            }
        }

    }
}
