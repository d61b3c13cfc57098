/*
 * Sets up a Windows Forms dialog for editing one user profile, with tab pages for personal
 * details, employment, roles, offices and biometric data. A caller sets the profile, the role and
 * designation selections and the two permission flags through plain properties, and reads them
 * back later. These properties only store and return values. The constructor builds the designer
 * controls, then applies the locale layout. When the result is right-to-left, it mirrors the tab
 * control and swaps the images between each assign and revoke button pair.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.Common;

namespace ElteRio.LinkedPOS
{
    public partial class UserProfileEditor : ThemedForm
    {
        #region Defs to keep track of the Tabs. Useful to preselect a tab for the user.

        /// <summary>
        /// Each value is a zero-based index into the tab control's pages, so it must match the
        /// order in which the pages sit in ctrlTab. If the order changes, preselecting a tab will
        /// open the wrong page.
        /// </summary>
        private const int TAB_INDEX_PERSONAL = 0;
        private const int TAB_INDEX_EMPLOYMENT = 1;
        private const int TAB_INDEX_USER_ROLES = 2;
        private const int TAB_INDEX_USEROFFICES = 3;
        private const int TAB_INDEX_BIOMETRIC = 4;

        #endregion Defs to keep track of the Tabs. Useful to preselect a tab for the user.

        /// <summary>
        /// This attribute hides the backing field from debugger variable windows, so only the
        /// public property shows up there. The same pattern repeats for each field below.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMUserProfile m_UserProfile;
        /// <summary>
        /// There is no validation and no change notification: whatever is assigned, including null,
        /// is returned unchanged by the getter.
        /// </summary>
        public VMUserProfile UserProfile
        {
            get { return m_UserProfile; }
            set { m_UserProfile = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_AllowChangingRoles = true;
        public bool AllowChangingRoles
        {
            get { return m_AllowChangingRoles; }
            set { m_AllowChangingRoles = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int[] m_SelectedRoles;
        public int[] SelectedRoles
        {
            get { return m_SelectedRoles; }
            set { m_SelectedRoles = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_AllowChangingDesignations = true;
        public bool AllowChangingDesignations
        {
            get { return m_AllowChangingDesignations; }
            set { m_AllowChangingDesignations = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_SelectedDesignation = -1;
        public int SelectedDesignation
        {
            get { return m_SelectedDesignation; }
            set { m_SelectedDesignation = value; }
        }
        #region Defs to optimize the Biometric Tab

        /// <summary>
        /// Starts false and is a private field rather than a property, so only code inside this
        /// form can read or change it.
        /// </summary>
        private bool IsBiometricTabVisited = false;

        #endregion

        #region Designer Generated Code

        private System.ComponentModel.IContainer components = null;
        private Heading3 lblHeading;
        private ButtonEx btnSave;
        private ButtonEx btnClose;
        private TabControlEx ctrlTab;
        private System.Windows.Forms.TabPage tabPersonal;
        private PanelEx pnlClientArea;
        private PanelEx pnlLeft;
        private Separator separator3;
        private TextBoxField fldName;
        private Separator separator1;
        private TextBoxField fldRegistrationNumber;
        private System.Windows.Forms.TabPage tabEmployment;
        private TextBoxField fldSignInID;
        private Separator separator4;
        private PasswordField fldPassword;
        private Separator separator5;
        private TextBoxField fldEmail;
        private Separator separator6;
        private TextBoxField fldMobileNumber;
        private Separator separator7;
        private TextBoxField fldFixedLineNumber;
        private PanelEx pnlPicture;
        private ImageControl fldPicture;
        private System.Windows.Forms.TabPage tabUserRoles;
        private PanelEx pnlAddress;
        private MultilineField fldAddress;
        private Separator separator9;
        private TextBoxField fldCity;
        private TextBoxField fldStateOrProvince;
        private Separator separator10;
        private Separator separator12;
        private ComboBoxStringValueField fldCountry;
        private TextBoxField fldZipCode;
        private Separator separator13;
        private Heading2 lblComments;
        private PanelEx pnlComments;
        private System.Windows.Forms.RichTextBox fldComments;
        private PanelEx pnlRoles;
        private System.Windows.Forms.GroupBox gbExistingRoles;
        private System.Windows.Forms.GroupBox gbAssignedRoles;
        private System.Windows.Forms.ListBox lbExistingRoles;
        private System.Windows.Forms.ListBox lbAssignedRoles;
        private System.Windows.Forms.Button btnRevokeRole;
        private Separator separator8;
        private System.Windows.Forms.Button btnAssignRole;
        private ComboBoxInt32ValueField cboGender;
        private System.Windows.Forms.Panel pnlEmployeeId;
        private TextBoxField fldEmployeeID;
        private ComboBoxInt32ValueField cboDesignation;
        private Separator separator15;
        private System.Windows.Forms.TabPage tabUserOffices;
        private PanelEx pnlOffices;
        private System.Windows.Forms.GroupBox gbExistingOffices;
        private System.Windows.Forms.GroupBox gbAssignedOffices;
        private System.Windows.Forms.Button btnRevokeOffice;
        private System.Windows.Forms.Button btnAssignOffice;
        private System.Windows.Forms.ListBox lbAssignedOffices;
        private System.Windows.Forms.ListBox lbExistingOffices;
        private PanelEx pnlEnrolmentDate;
        private DateTimeField fldEmploymentDate;
        private Separator separator2;
        private TextBoxField fldReferredBy;
        private TableLayoutPanelEx tblMain;
        private TableLayoutPanelEx tblButtons;
        private TableLayoutPanelEx tblPersonalInformation;
        private TableLayoutPanelEx tblRight;
        private TableLayoutPanelEx tblEmploymentInformation;
        private TableLayoutPanelEx tblRoles;
        private TableLayoutPanelEx tblAssignRevokeRoles;
        private TableLayoutPanelEx tblOffices;
        private TableLayoutPanelEx tblAssignRevokeOffices;
        private Separator separator11;
        private PasswordField fldPinCode;
        private Separator separator14;
        private CheckBoxEx cbPinCodeLoginAllowed;
        private System.Windows.Forms.TableLayoutPanel tblSalaryInformation;
        private PanelEx pnlSalaryInfoLeft;
        private PanelEx pnlSalaryInfoRight;
        private NumericField fldBasicSalary;
        private NumericField fldHouseRent;
        private Separator separator16;
        private NumericField fldMedicalAllowance;
        private NumericField fldConveyanceAllowance;
        private Separator separator18;
        private NumericField fldSpecialAllowance;
        private NumericField fldMiscAllowance;
        private Separator separator19;
        private ComboBoxInt32ValueField cboStatus;
        private Separator separator21;
        private NumericField fldFedTax;
        private NumericField fldNetSalary;
        private Separator separator24;
        private Separator separator26;
        private Separator separator27;
        private NumericField fldLocalTax;
        private Separator separator25;
        private NumericField fldStateTax;
        private Separator separator22;
        private Separator separator28;
        private Spacer spacer1;
        private Separator separator17;
        private NumericField fldOtherTax;
        private Spacer spacer2;
        private System.Windows.Forms.TabPage tabBiometric;
        private PanelEx pnlBiometric;
        private System.Windows.Forms.GroupBox gbFingerPrints;
        private System.Windows.Forms.TableLayoutPanel tblFingerPrint;
        private System.Windows.Forms.PictureBox pbFingerprint1;
        private System.Windows.Forms.PictureBox pbFingerprint2;
        private System.Windows.Forms.PictureBox pbFingerprint3;
        private System.Windows.Forms.PictureBox pbFingerprint4;
        private System.Windows.Forms.TableLayoutPanel tblFingerPrintButtons;
        private ButtonEx btnEnrollFingerPrint;
        private System.Windows.Forms.GroupBox gbFaceImages;
        private System.Windows.Forms.TableLayoutPanel tblFaceImages;
        private System.Windows.Forms.PictureBox pbFaceImage1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private ButtonEx btnEnrollFaceImages;
        private System.Windows.Forms.GroupBox gbMagneticStripeCardInfo;
        private TextBoxField fldMagneticCardInfo;

        #endregion 

        /// <summary>
        /// Building the controls must come first: the locale call and every control access below
        /// need the fields that InitializeComponent fills in.
        /// </summary>
        public UserProfileEditor()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            
            // This call must come before the lines below, because they read this.RightToLeft and
            // act on whatever value the form has once the locale layout is applied.
            CLocale.SetLayout(this);
            // The tab control gets the form's own setting explicitly, so its text direction
            // matches the form.
            ctrlTab.RightToLeft = this.RightToLeft;
            // RightToLeftLayout is a bool, so the enum is reduced to one case: only Yes mirrors
            // the tab strip, while No and Inherit both give false.
            ctrlTab.RightToLeftLayout = this.RightToLeft == System.Windows.Forms.RightToLeft.Yes;

            //Flip the images in the buttons
            if (this.RightToLeft == System.Windows.Forms.RightToLeft.Yes)
            {
                // This is a temporary holder for a plain three-step swap, so neither image is lost
                // while the two buttons trade places.
                Image image = null;

                // For example, if assign shows image A and revoke shows image B, after these three
                // lines assign shows B and revoke shows A. The mirrored layout puts the buttons on
                // opposite sides, so each button then shows the other's image.
                image = btnAssignRole.Image;
                btnAssignRole.Image = btnRevokeRole.Image;
                btnRevokeRole.Image = image;

                // The office buttons are swapped the same way with the same holder; the role
                // images are already settled, so reusing the variable is harmless.
                image = btnAssignOffice.Image;
                btnAssignOffice.Image = btnRevokeOffice.Image;
                btnRevokeOffice.Image = image;
            }
        }
    }
}
