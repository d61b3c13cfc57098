/*
 * Shows a modal sign-in window that authenticates a user in one of several ways: ID and password,
 * magnetic-card keystrokes, fingerprint, face recognition, or an online sign-in round trip. Load
 * enables each alternative method from license flags and runtime settings, opens a fingerprint
 * device manager and attaches to a face recognizer that every instance shares. FormClosing
 * releases both. Each authenticating path signals success by setting DialogResult to OK and leaves
 * the user in AuthenticatedUser, while the PIN choice returns Yes without authenticating anyone.
 * Audit entries record outcomes on most paths, and a one-second timer cycles a border highlight
 * over the enabled alternative-method buttons.
 */
using ElteRio.Common;
using ElteRio.Devices;
using ElteRio.IntegrationKit;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.MachineLearning.Face;
using ElteRio.MessagingCommon;
using ElteRio.Windows;
using ElteRio.Windows.Theme;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public partial class UserAuthenticationDialog : ThemedForm
    {
        /// <summary>
        /// The localized default is fixed when the form is constructed. Load and the DialogTitle
        /// setter both fall back to a fresh SIGN_IN lookup when the title is blank.
        /// </summary>
        private string m_DialogTitle = CLocale.GetTextByName("SIGN_IN");

        /// <summary>
        /// The setter also rewrites the window caption as "title - application info". For example,
        /// a title of "Supervisor" gives "Supervisor - " followed by AppInfo.ToLongString(). A null
        /// or whitespace title uses the localized SIGN_IN text in its place. Load recomputes the
        /// same caption, so setting this before showing is enough.
        /// </summary>
        public string DialogTitle
        {
            get
            {
                return m_DialogTitle;
            }
            set
            {
                m_DialogTitle = value;
                // The backing field is stored before this test, so the getter returns the raw
                // value even when it is blank and the caption shows the fallback.
                if (!string.IsNullOrWhiteSpace(value))
                    Text = string.Format("{0} - {1}", DialogTitle, POSConstants.AppInfo.ToLongString());
                else
                    Text = string.Format("{0} - {1}", CLocale.GetTextByName("SIGN_IN"), POSConstants.AppInfo.ToLongString());
            }
        }

        /// <summary>
        /// Load reads this to decide whether the window gets a control box and an enabled Cancel
        /// button. ProcessCmdKey reads it to decide whether Escape cancels. It must therefore be
        /// set before the dialog is shown.
        /// </summary>
        private bool m_AllowClosingDialog = false;

        public bool AllowClosingDialog
        {
            get
            {
                return m_AllowClosingDialog;
            }
            set
            {
                m_AllowClosingDialog = value;
            }
        }

        /// <summary>
        /// Records which alternative method the user picked: face, PIN, magnetic card or
        /// fingerprint. Only the click handlers write it, and nothing in this class reads it back,
        /// so it is there for the caller to inspect after the dialog returns.
        /// </summary>
        private enSignInMode m_SignInMode = enSignInMode.Normal;

        public enSignInMode SignInMode
        {
            get
            {
                return m_SignInMode;
            }
            set
            {
                m_SignInMode = value;
            }
        }
        /// <summary>
        /// Keystroke buffer for magnetic-card input. ProcessCmdKey appends recognized characters to
        /// it, Backspace empties it, and Enter submits it as card data.
        /// </summary>
        private string m_ScreenText = "";

        /// <summary>
        /// Filled by reference by the password, magnetic-card and face authentication calls. The
        /// fingerprint and online paths authenticate into a local variable instead and copy it here
        /// only on success.
        /// </summary>
        private VMCurrentUser m_AuthenticatedUser;

        public VMCurrentUser AuthenticatedUser
        {
            get
            {
                return m_AuthenticatedUser;
            }
        }

        /// <summary>
        /// Adds the CS_NOCLOSE class style to whatever the base form requests. The window's close
        /// command is disabled at the window-class level, independent of the ControlBox setting
        /// applied in Load.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                const int CS_NOCLOSE = 0x200; // Disables close button
                CreateParams cp = base.CreateParams;
                // The style is ORed in, so all other class-style bits from the base remain set.
                cp.ClassStyle = cp.ClassStyle | CS_NOCLOSE;
                return cp;
            }
        }

        /// <summary>
        /// Replaced on every fingerprint setup, both in Load and in btnFinger_Click. FormClosing
        /// closes whichever instance is current at that point.
        /// </summary>
        private IDeviceManager m_DigitalPersona;
        /// <summary>
        /// Enabled alternative-method buttons in highlight order: PIN, magnetic card, fingerprint,
        /// face, online. It is filled once, on the first timer tick after it is found empty.
        /// </summary>
        private List<Button> addlButtons = new List<Button>();
        /// <summary>
        /// Static, so one face recognizer window outlives each dialog and is reused by later
        /// instances. It is hidden, not disposed, when a dialog closes, and it keeps its training.
        /// </summary>
        static Form m_FaceRecognizerDialog = null;
        public UserAuthenticationDialog()
        {
            // Layout is applied before InitializeComponent creates the child controls.
            CLocale.SetLayout(this);

            InitializeComponent();

            // The designer sets Text to the key SIGN_IN. The key itself is passed as the fallback,
            // so a missing translation leaves the key visible.
            Text = CLocale.GetTextByName(Text, Text);

            this.Refresh();
        }

        /// <summary>
        /// Index of the button the next timer tick highlights. The tick wraps it back to 0 once it
        /// reaches the list size.
        /// </summary>
        private int nIterCount = 0;

        /// <summary>
        /// Runs when the form first loads. It fixes the caption, localizes the method labels and
        /// applies feature gates. It also starts the fingerprint and face listeners and shows the
        /// first highlight. Every optional method stays disabled unless the matching license flag,
        /// where one is checked, and runtime setting are both true.
        /// </summary>
        private void UserAuthenticationDialog_Load(object sender, EventArgs e)
        {
            // In the designer no runtime services are touched, so nothing past this point runs
            // there.
            if (DesignMode)
                return;

            if (!string.IsNullOrWhiteSpace(this.DialogTitle))
                this.Text = string.Format("{0} - {1}", DialogTitle, POSConstants.AppInfo.ToLongString());
            else
                this.Text = string.Format("{0} - {1}", CLocale.GetTextByName("SIGN_IN"), POSConstants.AppInfo.ToLongString());

            this.linkPin.Text = CLocale.GetTextByName(this.linkPin.Text);
            this.lblMSC.Text = CLocale.GetTextByName(this.lblMSC.Text);
            this.lblFinger.Text = CLocale.GetTextByName(this.lblFinger.Text);
            this.lblFace.Text = CLocale.GetTextByName(this.lblFace.Text);
            this.lblOnline.Text = CLocale.GetTextByName(this.lblOnline.Text);

            // PIN sign-in depends only on the runtime setting, with no license check, unlike the
            // magnetic-card, fingerprint and face methods below.
            btnPin.Enabled = CRuntimeSettings.AllowPinCodeSignIn;

            linkPin.Enabled = CRuntimeSettings.AllowPinCodeSignIn;

            // Starts focus in the sign-in ID field. Enter there tabs on to the password field,
            // whose TabIndex is the next one.
            this.ActiveControl = this.fldSignInId;

            // ControlBox, and with it the Alt+F4 and Escape behaviour in ProcessCmdKey, follows
            // AllowClosingDialog as it stood when Load ran.
            this.ControlBox = m_AllowClosingDialog;
            this.btnCancel.Enabled = m_AllowClosingDialog;

            // Enabling the magnetic-card button only makes it selectable. Card data itself is read
            // through ProcessCmdKey, which checks only the license flag.
            if (CLicenseInfo.INSTANCE.IsMagneticStripeReaderEnabled &&
                CRuntimeSettings.AllowMageneticStripeCardSignIn)
            {
                btnMSC.Enabled = true;
                lblMSC.Enabled = true;
            }

            if (CLicenseInfo.INSTANCE.IsFingerPrintEnabled &&
                CRuntimeSettings.AllowFingerPrintSignIn)
            {
                btnFinger.Enabled = true;
                lblFinger.Enabled = true;

                // The templates are keyed by string. FingerPrintVerified later converts a matched
                // key to an integer user code.
                Dictionary<string, byte[]> dicUsers = null;
                CClientContext.Current.LinkedPOS.GetUsersFingerPrintTemplates(ref dicUsers);
                // A device manager in Single mode raises OnVerifySuccess when a scanned finger
                // matches one of the loaded templates. That event routes straight into
                // FingerPrintVerified, with no button press needed.
                this.m_DigitalPersona = CDeviceManagerFactory.CreateDeviceManager(ElteRio.Devices.enDeviceType.DigitalPersona, enOpType.Single);
                this.m_DigitalPersona.TemplateCollection = dicUsers;
                this.m_DigitalPersona.OnVerifySuccess += FingerPrintVerified;
                this.m_DigitalPersona.OpenDeviceManager();
            }

            if (CLicenseInfo.INSTANCE.IsFaceRecognitionEnabled &&
                CRuntimeSettings.AllowFaceRecognitionSignIn)
            {
                btnFace.Enabled = true;
                lblFace.Enabled = true;
                List<int> lstUserCodes = new List<int>();
                List<Image> FaceImgs = new List<Image>();
                Dictionary<int, string> dicMap = new Dictionary<int, string>();
                // Face data is fetched only while no shared recognizer exists. Later dialogs keep
                // the empty lists and reuse the recognizer's training.
                if (m_FaceRecognizerDialog == null)
                {
                    CClientContext.Current.LinkedPOS.GetUsersFaceImagesTemplates(ref lstUserCodes, ref dicMap, ref FaceImgs);
                }
                // Requires the shared recognizer or at least one enrolled user, and a video
                // device index of 0 or more. A null list fails this test through ?. instead of
                // throwing.
                if ((m_FaceRecognizerDialog != null || lstUserCodes?.Count > 0) &&
                    CAppConfig.VideoDevice >= 0)
                {
                    // The first qualifying dialog creates the recognizer, makes it visible and
                    // trains it on the fetched codes, name map and images. Later dialogs skip
                    // straight to reattaching.
                    if (m_FaceRecognizerDialog == null)
                    {
                        m_FaceRecognizerDialog = new FaceRecognizerDialog()
                        {
                            VideoDeviceIndex = CAppConfig.VideoDevice,
                        };
                        (m_FaceRecognizerDialog).Visible = true;
                        (m_FaceRecognizerDialog as FaceRecognizerDialog).Train(lstUserCodes, dicMap, FaceImgs);
                    }
                    // The handler is attached on every load. FormClosing detaches it, which stops
                    // a closed dialog from receiving later recognitions from the shared window.
                    if (m_FaceRecognizerDialog != null)
                    {
                        (m_FaceRecognizerDialog as FaceRecognizerDialog).OnFaceRecognized += OnFaceRecognized_Handler;
                        (m_FaceRecognizerDialog).Visible = true;
                        (m_FaceRecognizerDialog as FaceRecognizerDialog).ContinueRecognizing = true;
                    }
                }

            }
            // Called directly so the button list is built after the enable flags above are final,
            // and the first highlight shows at once rather than after the timer's first one-second
            // interval.
            timerHighlighter_Tick(null, EventArgs.Empty);
        }

        /// <summary>
        /// Releases the hardware hooks on close: the current fingerprint manager is closed, and the
        /// shared face recognizer is detached, hidden and told to stop recognizing, so it stays
        /// idle until the next dialog loads.
        /// </summary>
        private void UserAuthenticationDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_DigitalPersona != null)
                m_DigitalPersona.CloseDeviceManager();
            if (m_FaceRecognizerDialog != null)
            {
                (m_FaceRecognizerDialog as FaceRecognizerDialog).OnFaceRecognized -= OnFaceRecognized_Handler;
                (m_FaceRecognizerDialog).Visible = false;
                (m_FaceRecognizerDialog as FaceRecognizerDialog).ContinueRecognizing = false;
            }
        }

        /// <summary>
        /// Sees every command key before the focused control does. It builds the magnetic-card
        /// buffer from digit keys, Space, several punctuation keys and Shift+letter. Enter tries
        /// card authentication and Escape may cancel. Appending does not mark a key handled, so
        /// those keys still reach base processing and the focused field.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool Handled = false;

            // Marks the key handled, which skips base processing, when keyData equals F4, the held
            // modifiers are exactly Alt, and closing is not allowed.
            if (keyData == Keys.F4 && ModifierKeys == Keys.Alt && !m_AllowClosingDialog)
            {
                Handled = true;
            }

            switch (keyData)
            {
                // Top-row and numeric-keypad digits append the same character, so card data read
                // through either key set builds the same buffer.
                case Keys.NumPad0:
                case Keys.D0:
                    m_ScreenText += "0";
                    break;
                case Keys.NumPad1:
                case Keys.D1:
                    m_ScreenText += "1";
                    break;
                case Keys.NumPad2:
                case Keys.D2:
                    m_ScreenText += "2";
                    break;
                case Keys.NumPad3:
                case Keys.D3:
                    m_ScreenText += "3";
                    break;
                case Keys.NumPad4:
                case Keys.D4:
                    m_ScreenText += "4";
                    break;
                case Keys.NumPad5:
                case Keys.D5:
                    m_ScreenText += "5";
                    break;
                case Keys.NumPad6:
                case Keys.D6:
                    m_ScreenText += "6";
                    break;
                case Keys.NumPad7:
                case Keys.D7:
                    m_ScreenText += "7";
                    break;
                case Keys.NumPad8:
                case Keys.D8:
                    m_ScreenText += "8";
                    break;
                case Keys.NumPad9:
                case Keys.D9:
                    m_ScreenText += "9";
                    break;
                case Keys.Space:
                    m_ScreenText += " ";
                    break;
                case Keys.OemMinus:
                    m_ScreenText += "_";
                    break;
                case Keys.Oemplus:
                    m_ScreenText += "=";
                    break;
                case Keys.OemPeriod:
                    m_ScreenText += ".";
                    break;                
                case Keys.OemSemicolon:
                    m_ScreenText += ";";
                    break;
                // Enter submits the whole buffer as magnetic card data. On success it writes an
                // audit entry and returns OK. Enter is marked handled whatever the outcome, even
                // when the license flag is off.
                case Keys.Enter:
                    if (CLicenseInfo.INSTANCE.IsMagneticStripeReaderEnabled)
                    {
                        // A failed card authentication writes no audit entry and shows no message,
                        // and the dialog stays open.
                        if (CClientContext.Current.LinkedPOS.AuthenticateUserByMagneticCardInfo(m_ScreenText, new CAuthProperties() { LoginAsExpress = false }, ref m_AuthenticatedUser) == enReturnCode.Success)
                        {
                            CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
                            {
                                AuditIdPK = Guid.NewGuid().ToString(),
                                ActionDate = CDT.GetCurrentDateTime(),
                                OfficeIdFK = CAppConfig.OfficeId,
                                SalesDeskIdFK = CAppConfig.SalesDeskId,
                                ActionByUser = this.fldSignInId._Value,
                                AuditEntity = "QUAMENO",
                                Actions = "SIGN_IN",
                                Description = CLocale.GetTextByName("USER_AUTHENTICATION_SUCCESS", "User Authentication successful.")
                            });
                            this.DialogResult = System.Windows.Forms.DialogResult.OK;
                        }
                    }
                    Handled = true;
                    break;
                // Backspace clears the whole buffer rather than removing one character.
                case Keys.Back:
                    m_ScreenText = "";
                    break;
                // Escape cancels only when closing is allowed. Otherwise it falls through to base
                // processing unhandled.
                case Keys.Escape:
                    if (m_AllowClosingDialog)
                    {
                        this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                        Handled = true;
                    }
                    break;
                // Letters are captured only with Shift held. For example, Shift+A appends "A",
                // while a bare A or Ctrl+A appends nothing.
                default:
                    if (keyData == (Keys.A | Keys.Shift))
                    {
                        m_ScreenText += "A";
                    }
                    else if (keyData == (Keys.B | Keys.Shift))
                    {
                        m_ScreenText += "B";
                    }
                    else if (keyData == (Keys.C | Keys.Shift))
                    {
                        m_ScreenText += "C";
                    }
                    else if (keyData == (Keys.D | Keys.Shift))
                    {
                        m_ScreenText += "D";
                    }
                    else if (keyData == (Keys.E | Keys.Shift))
                    {
                        m_ScreenText += "E";
                    }
                    else if (keyData == (Keys.F | Keys.Shift))
                    {
                        m_ScreenText += "F";
                    }
                    else if (keyData == (Keys.G | Keys.Shift))
                    {
                        m_ScreenText += "G";
                    }
                    else if (keyData == (Keys.H | Keys.Shift))
                    {
                        m_ScreenText += "H";
                    }
                    else if (keyData == (Keys.I | Keys.Shift))
                    {
                        m_ScreenText += "I";
                    }
                    else if (keyData == (Keys.J | Keys.Shift))
                    {
                        m_ScreenText += "J";
                    }
                    else if (keyData == (Keys.K | Keys.Shift))
                    {
                        m_ScreenText += "K";
                    }
                    else if (keyData == (Keys.L | Keys.Shift))
                    {
                        m_ScreenText += "L";
                    }
                    else if (keyData == (Keys.M | Keys.Shift))
                    {
                        m_ScreenText += "M";
                    }
                    else if (keyData == (Keys.N | Keys.Shift))
                    {
                        m_ScreenText += "N";
                    }
                    else if (keyData == (Keys.O | Keys.Shift))
                    {
                        m_ScreenText += "O";
                    }
                    else if (keyData == (Keys.P | Keys.Shift))
                    {
                        m_ScreenText += "P";
                    }
                    else if (keyData == (Keys.Q | Keys.Shift))
                    {
                        m_ScreenText += "Q";
                    }
                    else if (keyData == (Keys.R | Keys.Shift))
                    {
                        m_ScreenText += "R";
                    }
                    else if (keyData == (Keys.S | Keys.Shift))
                    {
                        m_ScreenText += "S";
                    }
                    else if (keyData == (Keys.T | Keys.Shift))
                    {
                        m_ScreenText += "T";
                    }
                    else if (keyData == (Keys.U | Keys.Shift))
                    {
                        m_ScreenText += "U";
                    }
                    else if (keyData == (Keys.V | Keys.Shift))
                    {
                        m_ScreenText += "V";
                    }
                    else if (keyData == (Keys.W | Keys.Shift))
                    {
                        m_ScreenText += "W";
                    }
                    else if (keyData == (Keys.X | Keys.Shift))
                    {
                        m_ScreenText += "X";
                    }
                    else if (keyData == (Keys.Y | Keys.Shift))
                    {
                        m_ScreenText += "Y";
                    }
                    else if (keyData == (Keys.Z | Keys.Shift))
                    {
                        m_ScreenText += "Z";
                    }        
                    break;
            }

            // A handled key returns true so no further processing happens. Every other key,
            // including the ones appended above, continues to the base implementation.
            if (Handled)
                return true;

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Fires every second (the designer sets a 1000 ms interval) and moves a one-pixel border
        /// to the next enabled alternative-method button. The border colour is set in the designer.
        /// For example, with three buttons, ticks highlight index 0, then 1, then 2, and nIterCount
        /// goes from 3 back to 0.
        /// </summary>
        private void timerHighlighter_Tick(object sender, EventArgs e)
        {
            // The list is built once, so buttons enabled or disabled after the first tick are not
            // picked up. The online button has no disabling setting in the designer, so it is
            // normally included.
            if (addlButtons.Count == 0)
            {
                if (btnPin.Enabled)
                    addlButtons.Add(btnPin);
                if (btnMSC.Enabled)
                    addlButtons.Add(btnMSC);
                if (btnFinger.Enabled)
                    addlButtons.Add(btnFinger);
                if (btnFace.Enabled)
                    addlButtons.Add(btnFace);
                if (btnSigninOnline.Enabled)
                    addlButtons.Add(btnSigninOnline);
            }

            // Clears the border on every other button, so exactly one button is highlighted
            // whenever the list is non-empty.
            for (int i = 0; i<addlButtons.Count; i++)
            {
                if (i == nIterCount)
                {
                    addlButtons[i].FlatAppearance.BorderSize = 1;
                }
                else
                {
                    addlButtons[i].FlatAppearance.BorderSize = 0;
                }
            }

            nIterCount++;

            // With an empty list, nIterCount becomes 1, which is not below a count of 0, so it
            // resets to 0. The list is then retried on the next tick.
            if (nIterCount >= addlButtons.Count)
                nIterCount = 0;
        }

        /// <summary>
        /// Only records the choice. Face recognition itself runs continuously from Load and reports
        /// through OnFaceRecognized_Handler, whether or not this button is pressed.
        /// </summary>
        private void btnFace_Click(object sender, EventArgs e)
        {
            m_SignInMode = enSignInMode.Face;
        }

        private void lblFace_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            btnFace_Click(btnFace, EventArgs.Empty);
        }

        /// <summary>
        /// Called by the shared recognizer with the recognized face id, which is used directly as
        /// the user code. Success writes an audit entry and returns OK. Failure writes a failed
        /// audit entry and keeps the dialog open, so the next recognition can try again.
        /// </summary>
        private void OnFaceRecognized_Handler(int FaceId, string FaceName, Image FaceImage)
        {
            if (CClientContext.Current.LinkedPOS.AuthenticateUser(FaceId, 
                new CAuthProperties() { LoginAsExpress = false }, 
                ref m_AuthenticatedUser) == enReturnCode.Success)
            {
                CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
                {
                    AuditIdPK = Guid.NewGuid().ToString(),
                    ActionDate = CDT.GetCurrentDateTime(),
                    OfficeIdFK = CAppConfig.OfficeId,
                    SalesDeskIdFK = CAppConfig.SalesDeskId,
                    ActionByUser = fldSignInId._Value,
                    AuditEntity = "SALES_TERMINAL",
                    Actions = "SIGN_IN",
                    Description = CLocale.GetTextByName("USER_AUTHENTICATION_SUCCESS", "User Authentication successful.")
                });
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
                {
                    AuditIdPK = Guid.NewGuid().ToString(),
                    ActionDate = CDT.GetCurrentDateTime(),
                    OfficeIdFK = CAppConfig.OfficeId,
                    SalesDeskIdFK = CAppConfig.SalesDeskId,
                    ActionByUser = fldSignInId._Value,
                    AuditEntity = "SALES_TERMINAL",
                    Actions = "SIGN_IN",
                    Description = CLocale.GetTextByName("USER_AUTHENTICATION_FAILED", "User Authentication Failed.")
                });
            }
        }
        /// <summary>
        /// PIN sign-in hands control back to the caller instead of authenticating here. It sets the
        /// global PinCodeLoginMode flag and returns Yes, distinct from the OK used for completed
        /// sign-ins, and AuthenticatedUser is left untouched.
        /// </summary>
        private void btnPin_Click(object sender, EventArgs e)
        {
            m_SignInMode = enSignInMode.PinCode;

            CClientGlobal.PinCodeLoginMode = true;
            this.DialogResult = System.Windows.Forms.DialogResult.Yes;
        }

        private void linkPin_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            btnPin_Click(btnPin, EventArgs.Empty);
        }

        /// <summary>
        /// Only records the choice. Card data is read through ProcessCmdKey whether or not this
        /// button is pressed.
        /// </summary>
        private void btnMSC_Click(object sender, EventArgs e)
        {
            m_SignInMode = enSignInMode.MagneticStripeCard;
        }

        private void lblMSC_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            btnMSC_Click(btnMSC, EventArgs.Empty);
        }

        /// <summary>
        /// Restarts fingerprint capture with freshly loaded templates. The first manager is created
        /// in Add mode. If opening it reports a verified template, that match is passed straight to
        /// FingerPrintVerified. Otherwise a Single-mode manager is created that calls
        /// FingerPrintVerified through OnVerifySuccess.
        /// </summary>
        private void btnFinger_Click(object sender, EventArgs e)
        {
            m_SignInMode = enSignInMode.FingerPrint;
            // The previous manager, possibly the one Load opened, is closed first, so only one
            // manager is open on the device at a time.
            if (m_DigitalPersona != null)
                m_DigitalPersona.CloseDeviceManager();

            Dictionary<string, byte[]> dicUsers = null;
            CClientContext.Current.LinkedPOS.GetUsersFingerPrintTemplates(ref dicUsers);
            this.m_DigitalPersona = CDeviceManagerFactory.CreateDeviceManager(ElteRio.Devices.enDeviceType.DigitalPersona, enOpType.Add);
            this.m_DigitalPersona.TemplateCollection = dicUsers;

            // If opening returns false, the Add-mode manager stays in m_DigitalPersona with no
            // verify listener, and no match can arrive until the button is pressed again.
            if (this.m_DigitalPersona.OpenDeviceManager())
            {
                if (this.m_DigitalPersona.IsTemplateVerified)
                {
                    FingerPrintVerified(this.m_DigitalPersona.VerifiedTemplate);
                }
                else
                {
                    this.m_DigitalPersona = CDeviceManagerFactory.CreateDeviceManager(ElteRio.Devices.enDeviceType.DigitalPersona, enOpType.Single);
                    this.m_DigitalPersona.TemplateCollection = dicUsers;
                    this.m_DigitalPersona.OnVerifySuccess += FingerPrintVerified;
                    this.m_DigitalPersona.OpenDeviceManager();
                }
            }
        }

        private void lblFinger_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            btnFinger_Click(btnFinger, EventArgs.Empty);
        }

        /// <summary>
        /// Completes a fingerprint sign-in from a matched template. The audit entity and text
        /// depend on the client mode: sales terminal or back office. A failed authentication writes
        /// a failed audit entry and returns with the dialog still open.
        /// </summary>
        private void FingerPrintVerified(KeyValuePair<string, byte[]> _VerifiedTemplate)
        {
            VMCurrentUser verifiedUser = null;

            // The template key is converted to an integer user code, with -1 passed as the
            // fallback argument, and the user is authenticated by that code.
            if (CClientContext.Current.LinkedPOS.AuthenticateUser(CTypeHelper.ToInt32(_VerifiedTemplate.Key, -1).Value,
                new CAuthProperties() { LoginAsExpress = false },
                ref verifiedUser) != enReturnCode.Success)
            {
                if (CClientContext.Current.LinkedPOS.ClientMode == enClientMode.SalesTerminal)
                {
                    CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
                    {
                        AuditIdPK = Guid.NewGuid().ToString(),
                        ActionDate = CDT.GetCurrentDateTime(),
                        OfficeIdFK = CAppConfig.OfficeId,
                        SalesDeskIdFK = CAppConfig.SalesDeskId,
                        ActionByUser = fldSignInId._Value,
                        AuditEntity = "SALES_TERMINAL",
                        Actions = "SIGN_IN",
                        Description = CLocale.GetTextByName("SALESTERMINAL_SIGNIN_FAILED", "Sales Terminal Sign In Attempt Failed")
                    });
                }
                else
                {
                    CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
                    {
                        AuditIdPK = Guid.NewGuid().ToString(),
                        ActionDate = CDT.GetCurrentDateTime(),
                        OfficeIdFK = CAppConfig.OfficeId,
                        SalesDeskIdFK = CAppConfig.SalesDeskId,
                        ActionByUser = fldSignInId._Value,
                        AuditEntity = "BACKOFFICE",
                        Actions = "SIGN_IN",
                        Description = CLocale.GetTextByName("BACKOFFICE_SIGNIN_FAILED", "Back Office Sign In Attempt Failed")
                    });
                }
                return;
            }
            // Only now is the field set, so a failed attempt leaves any earlier value in
            // AuthenticatedUser as it was.
            m_AuthenticatedUser = verifiedUser;
            CClientContext.Current.LinkedPOS.SetAutnenticatedUser(verifiedUser);

            VMOrgOffices office = null;

            // The office lookup result is used only for its code and name. The office id and sale
            // desk come from local configuration either way.
            CClientContext.Current.LinkedPOS.GetOffice(CAppConfig.OfficeId, ref office);
            CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice = CAppConfig.OfficeId;
            // The current user's office list is reset to just the configured office, so this
            // terminal's office is the only one the session carries.
            CClientContext.Current.LinkedPOS.CurrentUser.Offices.Clear();
            CClientContext.Current.LinkedPOS.CurrentUser.Offices.Add(CAppConfig.OfficeId);
            if (office != null)
            {
                CClientContext.Current.LinkedPOS.CurrentUser.CurrentOfficeCode = office.OfficeCode;
                CClientContext.Current.LinkedPOS.CurrentUser.CurrentOfficeName = office.OfficeName;
            }
            CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk = CAppConfig.SalesDeskId;

            if (CClientContext.Current.LinkedPOS.ClientMode == enClientMode.SalesTerminal)
            {
                CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
                {
                    AuditIdPK = Guid.NewGuid().ToString(),
                    ActionDate = CDT.GetCurrentDateTime(),
                    OfficeIdFK = CAppConfig.OfficeId,
                    SalesDeskIdFK = CAppConfig.SalesDeskId,
                    ActionByUser = fldSignInId._Value,
                    AuditEntity = "SALES_TERMINAL",
                    Actions = "SIGN_IN",
                    Description = CLocale.GetTextByName("SALESTERMINAL_SIGNIN_SUCCESS", "Sales Terminal Sign In Attempt Succeeded")
                });
            }
            else
            {
                CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
                {
                    AuditIdPK = Guid.NewGuid().ToString(),
                    ActionDate = CDT.GetCurrentDateTime(),
                    OfficeIdFK = CAppConfig.OfficeId,
                    SalesDeskIdFK = CAppConfig.SalesDeskId,
                    ActionByUser = fldSignInId._Value,
                    AuditEntity = "BACKOFFICE",
                    Actions = "SIGN_IN",
                    Description = CLocale.GetTextByName("BACKOFFICE_SIGNIN_SUCCESS", "Back Office Sign In Attempt Succeeded")
                });
            }

            // A system admin and every other user end the same way: DialogResult OK, which closes
            // the modal dialog.
            if (CClientContext.Current.LinkedPOS.CurrentUser.IsSystemAdmin)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }

            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Online sign-in. It checks the license, builds a binary payload, shows it in
        /// OnlineSignInDialog, then posts a command on a background task. On a successful reply it
        /// signs in the default user profile. A wait dialog covers the background work, and results
        /// return to the UI through InvokeUIMethod.
        /// </summary>
        private void btnOnline_Click(object sender, EventArgs e)
        {
            // Without a valid license the attempt stops here with an error, before any payload is
            // built or any audit entry is written.
            if (!CLicenseInfo.INSTANCE.IsValid)
            {
                Msg.Err(CLocale.GetTextByName("ERR_INVALID_LICENSE_FOR_ONLINE_SIGNIN", "License is invalid. Users with valid license can signin online. Please contact support at info@vendor.example for assistance."));
                return;
            }

            string sURL = "";
            byte[] queryString = null;

            Guid correlationId = Guid.NewGuid();
            string base64QueryString = "";
            // Each pass builds a new payload from a fresh GUID and timestamp. The loop stops at
            // the first Base64 form that has no '+', because '+' in a URL query string reads back
            // as a space. If all 100000 tries contained '+', sURL stays empty and
            // base64QueryString holds the last attempt.
            for (int i = 0; i < 100000; i++)
            {
                correlationId = Guid.NewGuid();
                // The payload layout is: 16 GUID bytes, two single-byte version fields, the 8-byte
                // Stopwatch timestamp, the registration number as BinaryWriter writes its type,
                // then the email's UTF-8 byte count as a 4-byte int followed by those bytes.
                using (MemoryStream ms = new MemoryStream())
                {
                    using (BinaryWriter writer = new BinaryWriter(ms, Encoding.UTF8))
                    {
                        writer.Write(correlationId.ToByteArray());
                        writer.Write((byte)1);//version
                        writer.Write((byte)1);//license version
                        writer.Write(Stopwatch.GetTimestamp());
                        writer.Write(CLicenseInfo.INSTANCE.RegistrationNumber);
                        var buffy = Encoding.UTF8.GetBytes(CLicenseInfo.INSTANCE.Email);
                        writer.Write(buffy.Length);
                        writer.Write(buffy);
                    }
                    // ToArray is taken after the writer's using block ends, so the writer has
                    // flushed everything into the stream first.
                    queryString = ms.ToArray();
                }
                base64QueryString = Convert.ToBase64String(queryString);
                if (base64QueryString.IndexOf(" ") < 0 &&
                    base64QueryString.IndexOf("+") < 0)
                {
                    // A null primary URL is treated as empty. For example, a base of X gives
                    // "X/onlinesignin?_op=" followed by the payload, a base of "X/" gives the same
                    // result without a doubled slash, and a blank base falls back to a fixed host.
                    sURL = (CGlobal.UrlPrimary?? "").Trim();
                    if (!string.IsNullOrWhiteSpace(sURL)
                        && !sURL.EndsWith("/"))
                    {
                        sURL = string.Format("{0}/{1}?_op={2}", sURL, "onlinesignin", base64QueryString);
                    }
                    else if(!string.IsNullOrWhiteSpace(sURL)
                        && sURL.EndsWith("/"))
                    {
                        sURL = string.Format("{0}{1}?_op={2}", sURL, "onlinesignin", base64QueryString);
                    }
                    else
                    {
                        sURL = string.Format("https://www.vendor.example/{0}?_op={1}", "onlinesignin", base64QueryString);
                    }
                    // Each of the three branches above produces a non-empty string, so this breaks
                    // on the first '+'-free encoding.
                    if (!string.IsNullOrWhiteSpace(sURL))
                        break;
                }
            }

            if (CClientContext.Current.LinkedPOS.ClientMode == enClientMode.SalesTerminal)
            {
                CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
                {
                    AuditIdPK = Guid.NewGuid().ToString(),
                    ActionDate = CDT.GetCurrentDateTime(),
                    OfficeIdFK = CAppConfig.OfficeId,
                    SalesDeskIdFK = CAppConfig.SalesDeskId,
                    ActionByUser = fldSignInId._Value,
                    AuditEntity = "SALES_TERMINAL",
                    Actions = "SIGN_IN",
                    Description = CLocale.GetTextByName("SALESTERMINAL_ONLINE_SIGNIN_ATTEMPT", "Sales Terminal Online Sign In Attempt")
                });
            }
            else
            {
                CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
                {
                    AuditIdPK = Guid.NewGuid().ToString(),
                    ActionDate = CDT.GetCurrentDateTime(),
                    OfficeIdFK = CAppConfig.OfficeId,
                    SalesDeskIdFK = CAppConfig.SalesDeskId,
                    ActionByUser = fldSignInId._Value,
                    AuditEntity = "BACKOFFICE",
                    Actions = "SIGN_IN",
                    Description = CLocale.GetTextByName("BACKOFFICE_ONLINE_SIGNIN_ATTEMPT", "Back Office Online Sign In Attempt")
                });
            }

            // The user sees the sign-in URL and payload in this dialog. Cancel abandons the
            // attempt after the attempt audit entry has already been written.
            using (OnlineSignInDialog dlg = new OnlineSignInDialog()
            {
                OnlineSigninUrl = sURL,
                QueryStringParameter = base64QueryString,
            })
            {
                if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }
            }

            // The request carries the same payload bytes, re-encoded as Base64, inside a
            // serialized LinkedPOSOnlineSignInRequest. Version and Command values are passed as
            // given.
            using (var reqAction = new CObjAction()
            {
                Version = 2,
                LanguageCode = CLocale.LanguageISO,
                Command = 41,
                CommandData = CUtility.Serialize(new LinkedPOSOnlineSignInRequest()
                {
                    Version = 1,
                    Data = Convert.ToBase64String(queryString),
                })
            })
            {
                // The post runs off the UI thread. Every DialogResult change and wait-dialog call
                // inside is marshalled back through InvokeUIMethod on this form.
                Task.Run(() =>
                {
                    try
                    {
                        using (var resAction = CPOSClient.INSTANCE.Post(reqAction))
                        {
                            // A non-zero response code counts as failure. It writes the failed
                            // audit entry, shows an error, and returns. The finally block still
                            // hides the wait dialog.
                            if (resAction.Code != 0)
                            {
                                if (CClientContext.Current.LinkedPOS.ClientMode == enClientMode.SalesTerminal)
                                {
                                    CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
                                    {
                                        AuditIdPK = Guid.NewGuid().ToString(),
                                        ActionDate = CDT.GetCurrentDateTime(),
                                        OfficeIdFK = CAppConfig.OfficeId,
                                        SalesDeskIdFK = CAppConfig.SalesDeskId,
                                        ActionByUser = fldSignInId._Value,
                                        AuditEntity = "SALES_TERMINAL",
                                        Actions = "SIGN_IN",
                                        Description = CLocale.GetTextByName("SALESTERMINAL_ONLINE_SIGNIN_FAILED", "Sales Terminal Online Sign In Attempt Failed")
                                    });
                                }
                                else
                                {
                                    CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
                                    {
                                        AuditIdPK = Guid.NewGuid().ToString(),
                                        ActionDate = CDT.GetCurrentDateTime(),
                                        OfficeIdFK = CAppConfig.OfficeId,
                                        SalesDeskIdFK = CAppConfig.SalesDeskId,
                                        ActionByUser = fldSignInId._Value,
                                        AuditEntity = "BACKOFFICE",
                                        Actions = "SIGN_IN",
                                        Description = CLocale.GetTextByName("BACKOFFICE_ONLINE_SIGNIN_FAILED", "Back Office Online Sign In Attempt Failed")
                                    });
                                }
                                Msg.Err(CLocale.GetTextByName("ERR_FAILED_ONLINE_SIGNIN", "Failed to signin online. Please contact support at info@vendor.example for assistance."));
                                return;
                            }

                            if (CClientContext.Current.LinkedPOS.ClientMode == enClientMode.SalesTerminal)
                            {
                                CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
                                {
                                    AuditIdPK = Guid.NewGuid().ToString(),
                                    ActionDate = CDT.GetCurrentDateTime(),
                                    OfficeIdFK = CAppConfig.OfficeId,
                                    SalesDeskIdFK = CAppConfig.SalesDeskId,
                                    ActionByUser = fldSignInId._Value,
                                    AuditEntity = "SALES_TERMINAL",
                                    Actions = "SIGN_IN",
                                    Description = CLocale.GetTextByName("SALESTERMINAL_ONLINE_SIGNIN_SUCCESS", "Sales Terminal Online Sign In Attempt Succeeded")
                                });
                            }
                            else
                            {
                                CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
                                {
                                    AuditIdPK = Guid.NewGuid().ToString(),
                                    ActionDate = CDT.GetCurrentDateTime(),
                                    OfficeIdFK = CAppConfig.OfficeId,
                                    SalesDeskIdFK = CAppConfig.SalesDeskId,
                                    ActionByUser = fldSignInId._Value,
                                    AuditEntity = "BACKOFFICE",
                                    Actions = "SIGN_IN",
                                    Description = CLocale.GetTextByName("BACKOFFICE_ONLINE_SIGNIN_SUCCESS", "Back Office Online Sign In Attempt Succeeded")
                                });
                            }

                            VMCurrentUser verifiedUser = null;

                            // A successful reply signs in the default user profile by its profile
                            // id, not a user derived from the payload.
                            if (CClientContext.Current.LinkedPOS.AuthenticateUser(POSConstants.DefaultUserProfile.ProfileIdPK,
                                new CAuthProperties() { LoginAsExpress = false },
                                ref verifiedUser) == enReturnCode.Success)
                            {
                                m_AuthenticatedUser = verifiedUser;
                                CClientContext.Current.LinkedPOS.SetAutnenticatedUser(verifiedUser);

                                // Unlike the fingerprint path, no office lookup is made here, so
                                // the office code and name on the current user are not set.
                                CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice = CAppConfig.OfficeId;
                                CClientContext.Current.LinkedPOS.CurrentUser.Offices.Clear();
                                CClientContext.Current.LinkedPOS.CurrentUser.Offices.Add(CAppConfig.OfficeId);
                                CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk = CAppConfig.SalesDeskId;

                                if (CClientContext.Current.LinkedPOS.ClientMode == enClientMode.SalesTerminal)
                                {
                                    CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
                                    {
                                        AuditIdPK = Guid.NewGuid().ToString(),
                                        ActionDate = CDT.GetCurrentDateTime(),
                                        OfficeIdFK = CAppConfig.OfficeId,
                                        SalesDeskIdFK = CAppConfig.SalesDeskId,
                                        ActionByUser = fldSignInId._Value,
                                        AuditEntity = "SALES_TERMINAL",
                                        Actions = "SIGN_IN",
                                        Description = CLocale.GetTextByName("SALESTERMINAL_SIGNIN_SUCCESS", "Sales Terminal Sign In Attempt Succeeded")
                                    });
                                }
                                else
                                {
                                    CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
                                    {
                                        AuditIdPK = Guid.NewGuid().ToString(),
                                        ActionDate = CDT.GetCurrentDateTime(),
                                        OfficeIdFK = CAppConfig.OfficeId,
                                        SalesDeskIdFK = CAppConfig.SalesDeskId,
                                        ActionByUser = fldSignInId._Value,
                                        AuditEntity = "BACKOFFICE",
                                        Actions = "SIGN_IN",
                                        Description = CLocale.GetTextByName("BACKOFFICE_SIGNIN_SUCCESS", "Back Office Sign In Attempt Succeeded")
                                    });
                                }

                                // A system admin and every other user both end with the wait
                                // dialog hidden and DialogResult set to OK on the UI thread.
                                if (CClientContext.Current.LinkedPOS.CurrentUser.IsSystemAdmin)
                                {
                                    CUtility.InvokeUIMethod(this.FindForm(), () =>
                                    {
                                        WaitDialog.HideWaitDialog();
                                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                                    });
                                }
                                CUtility.InvokeUIMethod(this.FindForm(), () =>
                                {
                                    WaitDialog.HideWaitDialog();
                                    this.DialogResult = DialogResult.OK;
                                });
                            }
                            else
                            {
                                if (CClientContext.Current.LinkedPOS.ClientMode == enClientMode.SalesTerminal)
                                {
                                    CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
                                    {
                                        AuditIdPK = Guid.NewGuid().ToString(),
                                        ActionDate = CDT.GetCurrentDateTime(),
                                        OfficeIdFK = CAppConfig.OfficeId,
                                        SalesDeskIdFK = CAppConfig.SalesDeskId,
                                        ActionByUser = fldSignInId._Value,
                                        AuditEntity = "SALES_TERMINAL",
                                        Actions = "SIGN_IN",
                                        Description = CLocale.GetTextByName("SALESTERMINAL_SIGNIN_FAILED", "Sales Terminal Sign In Attempt Failed")
                                    });
                                }
                                else
                                {
                                    CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
                                    {
                                        AuditIdPK = Guid.NewGuid().ToString(),
                                        ActionDate = CDT.GetCurrentDateTime(),
                                        OfficeIdFK = CAppConfig.OfficeId,
                                        SalesDeskIdFK = CAppConfig.SalesDeskId,
                                        ActionByUser = fldSignInId._Value,
                                        AuditEntity = "BACKOFFICE",
                                        Actions = "SIGN_IN",
                                        Description = CLocale.GetTextByName("BACKOFFICE_SIGNIN_FAILED", "Back Office Sign In Attempt Failed")
                                    });
                                }

                                // This error is shown from the background task, not marshalled to
                                // the UI thread like the DialogResult changes above.
                                Msg.Err(CLocale.GetTextByName("ERR_SIGNIN_FAILED", "SignIn ID or Password is incorrect."));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Error, CLocale.GetTextByName("ERR_FAILED_ONLINE_SIGNIN", "Failed to signin online. Please contact support at info@vendor.example for assistance."));
                        CLoggingHelper.INSTANCE.Write(ex);
                    }
                    finally
                    {
                        // Runs on every outcome, so the wait dialog is hidden even after a failure
                        // or an exception.
                        CUtility.InvokeUIMethod(this.FindForm(), () =>
                        {
                            WaitDialog.HideWaitDialog();
                        });
                    }
                });
            }

            // Shows the wait dialog that the background task hides in its finally block.
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."), CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."));
        }

        private void lblOnline_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            btnOnline_Click(btnSigninOnline, EventArgs.Empty);
        }

        /// <summary>
        /// Enter in the ID field moves focus to the next tab stop, the password field, by sending a
        /// Tab keystroke.
        /// </summary>
        private void fldSignInId__OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Enter in the password field submits the form, exactly as clicking Sign In does.
        /// </summary>
        private void fldPassword__OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnSignIn_Click(btnSignIn, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Password sign-in. Both fields must hold non-whitespace text, or the matching field gets
        /// focus and an error naming its label is shown. The outcome is audited under a fixed
        /// entity name, and only Success returns OK and closes the dialog.
        /// </summary>
        private void btnSignIn_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(fldSignInId._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldSignInId._LabelDisplayText));
                fldSignInId.Focus();
                return;
            }

            if (string.IsNullOrWhiteSpace(fldPassword._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldPassword._LabelDisplayText));
                fldPassword.Focus();
                return;
            }

            // InvalidUser and InvalidUserState get their own messages. Any other code shows the
            // generic ID-or-password message.
            // Express without its security switched on signs the user in without the password check,
            // as it skips the supervisor and switch-user prompts.
            switch (CClientContext.Current.LinkedPOS.AuthenticateUser(fldSignInId._Value, fldPassword._Value,
                new CAuthProperties() { LoginAsExpress = CLicenseInfo.INSTANCE.Edition == enEdition.Express && !CRuntimeSettings.IsSecurityEnabledForExpress },
                ref m_AuthenticatedUser))
            {
                // AuthenticateUser has filled m_AuthenticatedUser by reference, so the caller can
                // read it through AuthenticatedUser once the dialog returns.
                case enReturnCode.Success:
                    CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
                    {
                        AuditIdPK = Guid.NewGuid().ToString(),
                        ActionDate = CDT.GetCurrentDateTime(),
                        OfficeIdFK = CAppConfig.OfficeId,
                        SalesDeskIdFK = CAppConfig.SalesDeskId,
                        ActionByUser = fldSignInId._Value,
                        AuditEntity = "QUAMENO",
                        Actions = "SIGN_IN",
                        Description = CLocale.GetTextByName("USER_AUTHENTICATION_SUCCESS", "User Authentication successful.")
                    });
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    break;
                // Each failure case writes the same failed audit text and shows its own message.
                // The dialog stays open so the user can try again.
                case enReturnCode.ERR_INVALID_USER:
                    CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
                    {
                        AuditIdPK = Guid.NewGuid().ToString(),
                        ActionDate = CDT.GetCurrentDateTime(),
                        OfficeIdFK = CAppConfig.OfficeId,
                        SalesDeskIdFK = CAppConfig.SalesDeskId,
                        ActionByUser = fldSignInId._Value,
                        AuditEntity = "QUAMENO",
                        Actions = "SIGN_IN",
                        Description = CLocale.GetTextByName("USER_AUTHENTICATION_FAILED", "User Authentication Failed.")
                    });
                    Msg.Err(CLocale.GetTextByName("ERR_INVALID_USER", "Invalid user."));
                    break;
                case enReturnCode.ERR_USER_NOT_ACTIVE:
                    CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
                    {
                        AuditIdPK = Guid.NewGuid().ToString(),
                        ActionDate = CDT.GetCurrentDateTime(),
                        OfficeIdFK = CAppConfig.OfficeId,
                        SalesDeskIdFK = CAppConfig.SalesDeskId,
                        ActionByUser = fldSignInId._Value,
                        AuditEntity = "QUAMENO",
                        Actions = "SIGN_IN",
                        Description = CLocale.GetTextByName("USER_AUTHENTICATION_FAILED", "User Authentication Failed.")
                    });
                    Msg.Err(CLocale.GetTextByName("ERR_USER_NOT_ACTIVE", "User not active."));
                    break;
                default:
                    CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
                    {
                        AuditIdPK = Guid.NewGuid().ToString(),
                        ActionDate = CDT.GetCurrentDateTime(),
                        OfficeIdFK = CAppConfig.OfficeId,
                        SalesDeskIdFK = CAppConfig.SalesDeskId,
                        ActionByUser = fldSignInId._Value,
                        AuditEntity = "QUAMENO",
                        Actions = "SIGN_IN",
                        Description = CLocale.GetTextByName("USER_AUTHENTICATION_FAILED", "User Authentication Failed.")
                    });
                    Msg.Err(CLocale.GetTextByName("ERR_SIGNIN_FAILED", "SignIn ID or Password is incorrect."));
                    break;
            }
        }

        /// <summary>
        /// Only reachable when AllowClosingDialog was true at Load, since Load disables this button
        /// otherwise.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
    }
}
