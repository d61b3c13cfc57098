/*
 * Runs a modal login dialog that authenticates a POS user by a PIN from the on-screen keypad or
 * keyboard, by magnetic card data typed as keystrokes, by fingerprint or by face. Keystrokes go
 * through ProcessCmdKey into two buffers: digits reach the masked screen through the keypad
 * handlers, which cap it at the PIN length, while m_ScreenText collects every recognised character
 * without a cap. btnEnter_Click picks PIN or card authentication from the two lengths; the
 * fingerprint and face callbacks authenticate by user id. Any success stores the user and sets
 * DialogResult.OK. The face recognizer and the PIN-to-user cache are static, so they outlive each
 * dialog instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Properties;
using ElteRio.MachineLearning.Face;
using ElteRio.Devices;
using ElteRio.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    public partial class PinCodeLoginDialog : ThemedForm
    {
        /// <summary>
        /// Shared by every instance, so the recognizer is created and trained once; later dialogs
        /// only subscribe to it again and show it.
        /// </summary>
        private static Form m_FaceRecognizerDialog = null;
        private static int CS_NOCLOSE = 0x200;
        /// <summary>
        /// Maps a PIN that once succeeded to its user, ignoring case, for the life of the process;
        /// btnEnter_Click tries that user's id first.
        /// </summary>
        private static Dictionary<string, VMCurrentUser> AuthUsers = new Dictionary<string, VMCurrentUser>(StringComparer.OrdinalIgnoreCase);

        #region Properties

        /// <summary>
        /// The extra class style is added each time the window handle is created, which disables
        /// the close command of the window menu.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle = cp.ClassStyle | CS_NOCLOSE;
                return cp;
            }
        }

        /// <summary>
        /// Last sign-in path chosen; the sign-in, card, fingerprint and face handlers overwrite it,
        /// and SignInMode exposes it to the caller.
        /// </summary>
        private enSignInMode m_SignInMode = enSignInMode.PinCode;
        public enSignInMode SignInMode
        {
            get { return m_SignInMode; }
            set { m_SignInMode = value; }
        }

        /// <summary>
        /// When false, Load hides the control box and Escape does nothing; it must be set before
        /// the form loads to take effect on the control box.
        /// </summary>
        private bool m_AllowClosingDialog;
        public bool AllowClosingDialog
        {
            get { return m_AllowClosingDialog; }
            set { m_AllowClosingDialog = value; }
        }

        /// <summary>
        /// Optional title; Load falls back to the localized PIN_CODE text when it is null, empty or
        /// whitespace.
        /// </summary>
        private string m_DialogTitle = String.Empty;
        public string DialogTitle
        {
            get { return m_DialogTitle; }
            set { m_DialogTitle = value; }
        }

        /// <summary>
        /// Set only together with DialogResult.OK by a successful authentication; otherwise it
        /// stays null.
        /// </summary>
        private VMCurrentUser m_AuthenticatedUser;
        public VMCurrentUser AuthenticatedUser
        {
            get { return m_AuthenticatedUser; }
        }

        /// <summary>
        /// Raw keyboard buffer filled by ProcessCmdKey with digits, Shift letters and some
        /// punctuation, not capped at the PIN length, so card data can be longer than the masked
        /// screen.
        /// </summary>
        private string m_ScreenText = "";
        public string ScreenText
        {
            get { return m_ScreenText; }
        }

        #endregion

        #region Fields

        public IntPtr m_OwnerFormHandle = IntPtr.Zero;

        /// <summary>
        /// Fingerprint device manager; Load and btnFinger_Click replace it, and FormClosing and
        /// Dispose close it.
        /// </summary>
        private IDeviceManager m_DigitalPersona;

        #endregion

        #region Constructors

        /// <summary>
        /// Locale layout is applied to the form before the designer code builds its child controls.
        /// </summary>
        public PinCodeLoginDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sign-in option buttons cycled by the highlight timer; built once from the buttons that
        /// are enabled when it is first found empty.
        /// </summary>
        private List<Button> addlButtons = new List<Button>();

        private void PinCodeLoginDialog_Load(object sender, EventArgs e)
        {
            // Skips device, license and recognizer work when the form is opened in the designer.
            if (DesignMode) return;

            if (!string.IsNullOrWhiteSpace(DialogTitle))
            {
                Text = DialogTitle;
                lblHeading._DisplayText = DialogTitle;
            }
            else
            {
                Text = CLocale.GetTextByName("PIN_CODE", "Pin Code");
                lblHeading._DisplayText = CLocale.GetTextByName("PIN_CODE", "Pin Code");
            }

            // The designer texts are localization keys such as SIGN_IN, replaced here by display
            // text.
            linkSignIn.Text = CLocale.GetTextByName(linkSignIn.Text);
            lblMSC.Text = CLocale.GetTextByName(lblMSC.Text);
            lblFinger.Text = CLocale.GetTextByName(lblFinger.Text);
            lblFace.Text = CLocale.GetTextByName(lblFace.Text);

            ControlBox = m_AllowClosingDialog;

            // Each license flag enables its button and link; the designer leaves card, fingerprint
            // and face disabled.
            if (CLicenseInfo.INSTANCE.IsMagneticStripeReaderEnabled)
            {
                btnMSC.Enabled = true;
                lblMSC.Enabled = true;
            }

            if (CLicenseInfo.INSTANCE.IsFingerPrintEnabled)
            {
                btnFinger.Enabled = true;
                lblFinger.Enabled = true;

                // Templates are keyed by a user id as a string; a VerifyAll manager keeps
                // listening and reports a match through FingerPrintVerified.
                Dictionary<string, byte[]> templateCollection = null;
                CClientContext.Current.LinkedPOS.GetUsersFingerPrintTemplates(ref templateCollection);
                m_DigitalPersona = CDeviceManagerFactory.CreateDeviceManager(enDeviceType.OmniKey_FingerPrintScanner, enOpType.VerifyAll);
                m_DigitalPersona.TemplateCollection = templateCollection;
                m_DigitalPersona.OnVerifySuccess += new VerifySuccess(FingerPrintVerified);
                m_DigitalPersona.OpenDeviceManager();
            }

            if (CLicenseInfo.INSTANCE.IsFaceRecognitionEnabled)
            {
                btnFace.Enabled = true;
                lblFace.Enabled = true;

                List<int> userIds = new List<int>();
                Dictionary<int, string> userNames = new Dictionary<int, string>();
                List<Image> userImages = new List<Image>();

                // Only the first dialog needs the face data for training; later ones reuse the
                // trained shared recognizer and keep the lists empty.
                if (m_FaceRecognizerDialog == null)
                {
                    CClientContext.Current.LinkedPOS.GetUsersFaceImagesTemplates(ref userIds, ref userNames, ref userImages);
                }

                // Recognition starts only when the shared recognizer exists or at least one user
                // has a face image, and a video device index is configured. A negative index
                // means no camera.
                if ((m_FaceRecognizerDialog != null || userIds?.Count > 0) && CAppConfig.VideoDevice >= 0)
                {
                    if (m_FaceRecognizerDialog == null)
                    {
                        // First creation: set the camera index, show the recognizer and train it
                        // with the ids, names and images loaded above.
                        m_FaceRecognizerDialog = new FaceRecognizerDialog();
                        (m_FaceRecognizerDialog as FaceRecognizerDialog).VideoDeviceIndex = CAppConfig.VideoDevice;
                        m_FaceRecognizerDialog.Visible = true;
                        (m_FaceRecognizerDialog as FaceRecognizerDialog).Train(userIds, userNames, userImages);
                    }

                    // Each dialog subscribes its own handler and resumes recognition; FormClosing
                    // removes the handler, so a closed dialog stops getting matches.
                    if (m_FaceRecognizerDialog != null)
                    {
                        (m_FaceRecognizerDialog as FaceRecognizerDialog).OnFaceRecognized += new FaceRecognized(OnFaceRecognized_Handler);
                        (m_FaceRecognizerDialog as FaceRecognizerDialog).Visible = true;
                        (m_FaceRecognizerDialog as FaceRecognizerDialog).ContinueRecognizing = true;
                    }
                }
            }

            // Runs one tick at once, after the license checks have enabled the buttons, so the
            // list is built and the first option is outlined without waiting the timer's
            // one-second interval.
            timerHighlighter_Tick(null, EventArgs.Empty);
        }

        /// <summary>
        /// Releases the fingerprint device and detaches from the shared face recognizer, hiding it
        /// but keeping it alive for the next dialog.
        /// </summary>
        private void PinCodeLoginDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_DigitalPersona != null)
                m_DigitalPersona.CloseDeviceManager();

            if (m_FaceRecognizerDialog != null)
            {
                (m_FaceRecognizerDialog as FaceRecognizerDialog).OnFaceRecognized -= new FaceRecognized(OnFaceRecognized_Handler);
                (m_FaceRecognizerDialog as FaceRecognizerDialog).ContinueRecognizing = false;
                m_FaceRecognizerDialog.Visible = false;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            /* Dialog Shortcuts */
            object sender = null;
            EventArgs e = null;
            bool isDialogResultReached = false;
            if ((keyData == Keys.F4 && ModifierKeys == Keys.Alt) && !m_AllowClosingDialog)
            {
                isDialogResultReached = true;
            }

            // Digits feed both buffers: m_ScreenText directly and the screen through the keypad
            // handler. With PinCodeLength 4, typing 123456 leaves the screen at "1234" and
            // m_ScreenText at "123456".
            switch (keyData)
            {
                case Keys.Space: m_ScreenText += " "; break;
                case Keys.D0: m_ScreenText += "0"; btn0_Click(sender, e); break;
                case Keys.D1: m_ScreenText += "1"; btn1_Click(sender, e); break;
                case Keys.D2: m_ScreenText += "2"; btn2_Click(sender, e); break;
                case Keys.D3: m_ScreenText += "3"; btn3_Click(sender, e); break;
                case Keys.D4: m_ScreenText += "4"; btn4_Click(sender, e); break;
                case Keys.D5: m_ScreenText += "5"; btn5_Click(sender, e); break;
                case Keys.D6: m_ScreenText += "6"; btn6_Click(sender, e); break;
                case Keys.D7: m_ScreenText += "7"; btn7_Click(sender, e); break;
                case Keys.D8: m_ScreenText += "8"; btn8_Click(sender, e); break;
                case Keys.D9: m_ScreenText += "9"; btn9_Click(sender, e); break;
                // OemMinus is recorded as an underscore and Oemplus as an equals sign.
                case Keys.OemMinus: m_ScreenText += "_"; break;
                case Keys.Oemplus: m_ScreenText += "="; break;
                case Keys.OemSemicolon: m_ScreenText += ";"; break;
                case Keys.OemPeriod: m_ScreenText += "."; break;

                // Letters are captured only with Shift held, as upper case; unshifted letters
                // match no case and pass to the base class.
                case Keys.A | Keys.Shift: m_ScreenText += "A"; break;
                case Keys.B | Keys.Shift: m_ScreenText += "B"; break;
                case Keys.C | Keys.Shift: m_ScreenText += "C"; break;
                case Keys.D | Keys.Shift: m_ScreenText += "D"; break;
                case Keys.E | Keys.Shift: m_ScreenText += "E"; break;
                case Keys.F | Keys.Shift: m_ScreenText += "F"; break;
                case Keys.G | Keys.Shift: m_ScreenText += "G"; break;
                case Keys.H | Keys.Shift: m_ScreenText += "H"; break;
                case Keys.I | Keys.Shift: m_ScreenText += "I"; break;
                case Keys.J | Keys.Shift: m_ScreenText += "J"; break;
                case Keys.K | Keys.Shift: m_ScreenText += "K"; break;
                case Keys.L | Keys.Shift: m_ScreenText += "L"; break;
                case Keys.M | Keys.Shift: m_ScreenText += "M"; break;
                case Keys.N | Keys.Shift: m_ScreenText += "N"; break;
                case Keys.O | Keys.Shift: m_ScreenText += "O"; break;
                case Keys.P | Keys.Shift: m_ScreenText += "P"; break;
                case Keys.Q | Keys.Shift: m_ScreenText += "Q"; break;
                case Keys.R | Keys.Shift: m_ScreenText += "R"; break;
                case Keys.S | Keys.Shift: m_ScreenText += "S"; break;
                case Keys.T | Keys.Shift: m_ScreenText += "T"; break;
                case Keys.U | Keys.Shift: m_ScreenText += "U"; break;
                case Keys.V | Keys.Shift: m_ScreenText += "V"; break;
                case Keys.W | Keys.Shift: m_ScreenText += "W"; break;
                case Keys.X | Keys.Shift: m_ScreenText += "X"; break;
                case Keys.Y | Keys.Shift: m_ScreenText += "Y"; break;
                case Keys.Z | Keys.Shift: m_ScreenText += "Z"; break;

                case Keys.NumPad0: m_ScreenText += "0"; btn0_Click(sender, e); break;
                case Keys.NumPad1: m_ScreenText += "1"; btn1_Click(sender, e); break;
                case Keys.NumPad2: m_ScreenText += "2"; btn2_Click(sender, e); break;
                case Keys.NumPad3: m_ScreenText += "3"; btn3_Click(sender, e); break;
                case Keys.NumPad4: m_ScreenText += "4"; btn4_Click(sender, e); break;
                case Keys.NumPad5: m_ScreenText += "5"; btn5_Click(sender, e); break;
                case Keys.NumPad6: m_ScreenText += "6"; btn6_Click(sender, e); break;
                case Keys.NumPad7: m_ScreenText += "7"; btn7_Click(sender, e); break;
                case Keys.NumPad8: m_ScreenText += "8"; btn8_Click(sender, e); break;
                case Keys.NumPad9: m_ScreenText += "9"; btn9_Click(sender, e); break;

                // Enter submits and the key is consumed, so the base class and focused control do
                // not also handle it.
                case Keys.Return: btnEnter_Click(sender, e); isDialogResultReached = true; break;
                // Backspace empties the whole card buffer but drops only the last screen digit:
                // screen "123" with buffer "123" becomes screen "12" with buffer "".
                case Keys.Back:
                    m_ScreenText = "";
                    if (txtScreen.Text.Length > 0)
                    {
                        if (txtScreen.Text.Length == 1)
                            txtScreen.Text = "";
                        else
                            txtScreen.Text = txtScreen.Text.Substring(0, txtScreen.Text.Length - 1);
                    }
                    break;
                // Escape cancels only when closing is allowed; otherwise it passes to the base
                // class.
                case Keys.Escape:
                    if (m_AllowClosingDialog)
                    {
                        DialogResult = DialogResult.Cancel;
                        isDialogResultReached = true;
                    }
                    break;
            }
            // Only Enter, an allowed Escape or the Alt+F4 branch are consumed; digits and other
            // keys also reach the base class.
            if (isDialogResultReached) return true;

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Index of the option button to outline on the next tick.
        /// </summary>
        private int nIterCount = 0;

        /// <summary>
        /// Outlines one option button per tick by setting its border to 1 and the others to 0. With
        /// sign-in and card enabled, ticks outline sign-in, card, sign-in, and so on.
        /// </summary>
        private void timerHighlighter_Tick(object sender, EventArgs e)
        {
            if (addlButtons.Count == 0)
            {
                if (btnSignIn.Enabled)
                    addlButtons.Add(btnSignIn);

                if (btnMSC.Enabled)
                    addlButtons.Add(btnMSC);

                if (btnFinger.Enabled)
                    addlButtons.Add(btnFinger);

                if (btnFace.Enabled)
                    addlButtons.Add(btnFace);
            }
            for (int i = 0; i < addlButtons.Count; i++)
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

            // Wraps to the first button after the last; with an empty list the index resets to 0
            // at once.
            nIterCount++;
            if (nIterCount >= addlButtons.Count)
            {
                nIterCount = 0;
            }
        }

        /// <summary>
        /// Setting DialogResult on the modal form closes it; Retry with SignIn mode hands the
        /// choice back to the caller.
        /// </summary>
        private void btnSignIn_Click(object sender, EventArgs e)
        {
            m_SignInMode = enSignInMode.SignIn;
            DialogResult = DialogResult.Retry;
        }

        /// <summary>
        /// Each link label just forwards to its matching button handler.
        /// </summary>
        private void lblSignIn_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            btnSignIn_Click(btnSignIn, EventArgs.Empty);
        }

        /// <summary>
        /// Only records the mode; the dialog stays open and card data still arrives as keystrokes
        /// followed by Enter.
        /// </summary>
        private void btnMSC_Click(object sender, EventArgs e)
        {
            m_SignInMode = enSignInMode.MSC;
        }

        private void lblMSC_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            btnMSC_Click(btnMSC, EventArgs.Empty);
        }

        /// <summary>
        /// Closes the listener, reloads templates and tries a one-shot VerifyBest match; if the
        /// device opens and a template matches, it authenticates at once.
        /// </summary>
        private void btnFinger_Click(object sender, EventArgs e)
        {
            m_SignInMode = enSignInMode.FingerPrint;
            if (m_DigitalPersona != null)
                m_DigitalPersona.CloseDeviceManager();

            Dictionary<string, byte[]> templateCollection = null;
            CClientContext.Current.LinkedPOS.GetUsersFingerPrintTemplates(ref templateCollection);
            m_DigitalPersona = CDeviceManagerFactory.CreateDeviceManager(enDeviceType.OmniKey_FingerPrintScanner, enOpType.VerifyBest);
            m_DigitalPersona.TemplateCollection = templateCollection;
            if (m_DigitalPersona.OpenDeviceManager())
            {
                if (m_DigitalPersona.IsTemplateVerified)
                {
                    FingerPrintVerified(m_DigitalPersona.VerifiedTemplate);
                }
                else
                {
                    // No match: go back to a continuous VerifyAll listener wired to
                    // FingerPrintVerified, as in Load. If the device did not open, no listener is
                    // set up again.
                    m_DigitalPersona = CDeviceManagerFactory.CreateDeviceManager(enDeviceType.OmniKey_FingerPrintScanner, enOpType.VerifyAll);
                    m_DigitalPersona.TemplateCollection = templateCollection;
                    m_DigitalPersona.OnVerifySuccess += new VerifySuccess(FingerPrintVerified);
                    m_DigitalPersona.OpenDeviceManager();
                }
            }
        }

        private void lblFinger_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            btnFinger_Click(btnFinger, EventArgs.Empty);
        }

        /// <summary>
        /// The matched template's key is converted to a user id, with -1 as the fallback passed to
        /// the conversion helper, and authenticated without the PIN.
        /// </summary>
        private void FingerPrintVerified(KeyValuePair<string, byte[]> _VerifiedTemplate)
        {
            VMCurrentUser authUser = null;
            CAuthProperties authProperties = new CAuthProperties();
            authProperties.LoginAsExpress = false;
            enReturnCode rc = CClientContext.Current.LinkedPOS.AuthenticateUser(CTypeHelper.ToInt32(_VerifiedTemplate.Key, -1).Value, authProperties, ref authUser);
            switch (rc)
            {
                case enReturnCode.NoError:
                    m_AuthenticatedUser = authUser;
                    DialogResult = DialogResult.OK;
                    break;
                case enReturnCode.ERR_InvalidUser:
                    Msg.Err(CLocale.GetTextByName("ERR_INVALID_USER", "Invalid user."));
                    break;
                case enReturnCode.ERR_UserNotActive:
                    Msg.Err(CLocale.GetTextByName("ERR_USER_NOT_ACTIVE", "User not active."));
                    break;
                // Any other return code is reported as user not found; the dialog stays open.
                default:
                    Msg.Err(CLocale.GetTextByName("ERR_USER_NOT_FOUND", "User not found."));
                    break;
            }
        }

        /// <summary>
        /// Only records the mode; face recognition already runs from Load when it is licensed.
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
        /// Called by the shared recognizer with the trained user id; the outcome maps to the same
        /// results and messages as a fingerprint match.
        /// </summary>
        private void OnFaceRecognized_Handler(int FaceId, string FaceName, Image FaceImage)
        {
            VMCurrentUser authUser = null;
            CAuthProperties authProperties = new CAuthProperties();
            authProperties.LoginAsExpress = false;
            enReturnCode rc = CClientContext.Current.LinkedPOS.AuthenticateUser(FaceId, authProperties, ref authUser);
            switch (rc)
            {
                case enReturnCode.NoError:
                    m_AuthenticatedUser = authUser;
                    DialogResult = DialogResult.OK;
                    break;
                case enReturnCode.ERR_InvalidUser:
                    Msg.Err(CLocale.GetTextByName("ERR_INVALID_USER", "Invalid user."));
                    break;
                case enReturnCode.ERR_UserNotActive:
                    Msg.Err(CLocale.GetTextByName("ERR_USER_NOT_ACTIVE", "User not active."));
                    break;
                default:
                    Msg.Err(CLocale.GetTextByName("ERR_USER_NOT_FOUND", "User not found."));
                    break;
            }
        }

        /// <summary>
        /// Each digit handler appends only while the screen is shorter than PinCodeLength; with
        /// length 4, a fifth press is ignored.
        /// </summary>
        private void btn1_Click(object sender, EventArgs e)
        {
            if (txtScreen.Text.Length >= CRuntimeSettings.PinCodeLength) return;
            txtScreen.Text += "1";
        }

        private void btn2_Click(object sender, EventArgs e)
        {
            if (txtScreen.Text.Length >= CRuntimeSettings.PinCodeLength) return;
            txtScreen.Text += "2";
        }

        private void btn3_Click(object sender, EventArgs e)
        {
            if (txtScreen.Text.Length >= CRuntimeSettings.PinCodeLength) return;
            txtScreen.Text += "3";
        }

        private void btn4_Click(object sender, EventArgs e)
        {
            if (txtScreen.Text.Length >= CRuntimeSettings.PinCodeLength) return;
            txtScreen.Text += "4";
        }

        private void btn5_Click(object sender, EventArgs e)
        {
            if (txtScreen.Text.Length >= CRuntimeSettings.PinCodeLength) return;
            txtScreen.Text += "5";
        }

        private void btn6_Click(object sender, EventArgs e)
        {
            if (txtScreen.Text.Length >= CRuntimeSettings.PinCodeLength) return;
            txtScreen.Text += "6";
        }

        private void btn7_Click(object sender, EventArgs e)
        {
            if (txtScreen.Text.Length >= CRuntimeSettings.PinCodeLength) return;
            txtScreen.Text += "7";
        }

        private void btn8_Click(object sender, EventArgs e)
        {
            if (txtScreen.Text.Length >= CRuntimeSettings.PinCodeLength) return;
            txtScreen.Text += "8";
        }

        private void btn9_Click(object sender, EventArgs e)
        {
            if (txtScreen.Text.Length >= CRuntimeSettings.PinCodeLength) return;
            txtScreen.Text += "9";
        }

        private void btn0_Click(object sender, EventArgs e)
        {
            if (txtScreen.Text.Length >= CRuntimeSettings.PinCodeLength) return;
            txtScreen.Text += "0";
        }

        private void btnEnter_Click(object sender, EventArgs e)
        {
            // A blank screen ends here even if m_ScreenText holds typed card data, so card input
            // must include at least one digit.
            if (String.IsNullOrWhiteSpace(txtScreen.Text)) return;

            VMCurrentUser authUser = null;
            // Starts as invalid user, so input that fits neither branch shows that message; with
            // PinCodeLength 4, screen and buffer "12" give "Invalid user."
            enReturnCode rc = enReturnCode.ERR_InvalidUser;
            CAuthProperties authProperties = new CAuthProperties();
            authProperties.LoginAsExpress = false;
            // A full-length screen always goes to PIN login, even if the buffer is longer.
            if (txtScreen.Text.Length == CRuntimeSettings.PinCodeLength)
            {
                // A cached PIN is tried with its user id first; if that fails, the plain PIN
                // lookup runs.
                if (AuthUsers.ContainsKey(txtScreen.Text))
                {
                    rc = CClientContext.Current.LinkedPOS.AuthenticateUserByPinCode(AuthUsers[txtScreen.Text].UserId, txtScreen.Text, authProperties, ref authUser);
                    if (rc != enReturnCode.NoError)
                    {
                        rc = CClientContext.Current.LinkedPOS.AuthenticateUserByPinCode(txtScreen.Text, authProperties, ref authUser);
                    }
                }
                else
                {
                    rc = CClientContext.Current.LinkedPOS.AuthenticateUserByPinCode(txtScreen.Text, authProperties, ref authUser);
                }
            }
            else if (m_ScreenText.Length > CRuntimeSettings.PinCodeLength && CLicenseInfo.INSTANCE.IsMagneticStripeReaderEnabled)
            {
                // Card path: the screen is short but the buffer is longer and the reader is
                // licensed. With PinCodeLength 4, keys ";AB1=" give screen "1" and buffer ";AB1=",
                // which is sent as card data.
                rc = CClientContext.Current.LinkedPOS.AuthenticateUserByMagneticCardInfo(m_ScreenText, authProperties, ref authUser);
            }

            // The buffer is cleared after every attempt, but the screen keeps its digits on
            // failure until Clear or Backspace.
            m_ScreenText = "";

            switch (rc)
            {
                case enReturnCode.NoError:
                    m_AuthenticatedUser = authUser;
                    // The cache key is the screen text; after a card login that is the digits
                    // shown, not the card data.
                    AuthUsers[txtScreen.Text] = authUser;
                    DialogResult = DialogResult.OK;
                    break;
                case enReturnCode.ERR_InvalidUser:
                    Msg.Err(CLocale.GetTextByName("ERR_INVALID_USER", "Invalid user."));
                    break;
                case enReturnCode.ERR_UserNotActive:
                    Msg.Err(CLocale.GetTextByName("ERR_USER_NOT_ACTIVE", "User not active."));
                    break;
                default:
                    Msg.Err(CLocale.GetTextByName("ERR_PIN_CODE_INCORRECT", "Pin Code incorrect."));
                    break;
            }
        }

        /// <summary>
        /// Resets both buffers so the next Enter starts from empty input.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            m_ScreenText = "";
            txtScreen.Text = "";
        }

        #endregion

        /// <summary>
        /// Closes the fingerprint device again if one exists; the static face recognizer is left
        /// alive for later dialogs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (m_DigitalPersona != null)
                m_DigitalPersona.CloseDeviceManager();

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
