/*
 * Fills and drives the user profile form: on load it translates captions and fills the gender,
 * status, country, designation, office and role lists from the client cache. It then sets up
 * either a new profile (eRead) with defaults or an existing one (eWrite) fetched by its key into
 * m_UserProfile. Roles and offices are held as CListBoxInt32Item entries that move between an
 * "existing" and an "assigned" list box, so the assigned box is what the user ends up with. Tab
 * changes fill in any combo selection still empty, and the button handlers keep each move button
 * enabled only while its list has a selection.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ElteRio.Devices;
using ElteRio.Barcoder;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.Windows;
using ElteRio.Common;

namespace ElteRio.LinkedPOS
{
    public partial class UserProfileEditor : ThemedForm
    {
        private void UserProfileEditor_Load(object sender, EventArgs e)
        {
            // Returning in design mode keeps the designer from reaching CClientContext and
            // CLicenseInfo, which the rest of this method reads.
            if (DesignMode) return;

            // The group boxes are translated one by one after TranslateControls, each using its
            // current caption as the lookup name.
            this.TranslateControls();
            gbExistingRoles.Text = CLocale.GetTextByName(gbExistingRoles.Text);
            gbAssignedRoles.Text = CLocale.GetTextByName(gbAssignedRoles.Text);
            gbExistingOffices.Text = CLocale.GetTextByName(gbExistingOffices.Text);
            gbAssignedOffices.Text = CLocale.GetTextByName(gbAssignedOffices.Text);

            gbFingerPrints.Text = CLocale.GetTextByName(gbFingerPrints.Text);
            gbFaceImages.Text = CLocale.GetTextByName(gbFaceImages.Text);
            gbMagneticStripeCardInfo.Text = CLocale.GetTextByName(gbMagneticStripeCardInfo.Text);

            foreach (VMCacheIntItem item in CClientContext.Current.LinkedPOS.Cache.Genders)
            {
                cboGender.AddItem(new CListBoxInt32Item { Text = item.Txt, Value = item.Val, Tag = item });
            }
            foreach (VMCacheIntItem item in CClientContext.Current.LinkedPOS.Cache.UserStatuses)
            {
                cboStatus.AddItem(new CListBoxInt32Item { Text = item.Txt, Value = item.Val, Tag = item });
            }
            foreach (var item in CClientContext.Current.LinkedPOS.Cache.Countries)
            {
                fldCountry.AddItem(new CListBoxStringItem { Text = item.Txt, Value = item.Val, Tag = item });
            }
            foreach (VMCacheIntItem item in CClientContext.Current.LinkedPOS.Cache.UserDesignations)
            {
                cboDesignation.AddItem(new CListBoxInt32Item { Text = item.Txt, Value = item.Val, Tag = item });
            }

            // Office and role items get Tag -1, unlike the combo items above, which carry their
            // cache entry as Tag.
            foreach (VMCacheIntItem item in CClientContext.Current.LinkedPOS.Cache.OrgOffices)
            {
                lbExistingOffices.Items.Add(new CListBoxInt32Item { Text = item.Txt, Value = item.Val, Tag = -1 });
            }

            foreach (VMCacheIntItem item in CClientContext.Current.LinkedPOS.Cache.UserRoles)
            {
                lbExistingRoles.Items.Add(new CListBoxInt32Item { Text = item.Txt, Value = item.Val, Tag = -1 });
            }

            // eRead sets the form up as a new profile: defaults for the combos, preselected roles,
            // and in non-Pro editions a default office.
            if (m_UserProfile.Action == enAction.eRead)
            {
                this.Text = CLocale.GetTextByName("NEW_USER_PROFILE");
                lblHeading.Text = CLocale.GetTextByName("NEW_USER_PROFILE");

                // Gender and status both start on value 1, the same value the eWrite branch uses
                // when the profile has none.
                cboGender._SelectedValue = 1;
                cboStatus._SelectedValue = 1;

                // The licence country is used when present; otherwise the code falls back to the
                // literal "GB".
                if (!String.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.CountryISO)) fldCountry._SelectedValue = CLicenseInfo.INSTANCE.CountryISO;        //set default country
                else fldCountry._SelectedValue = "GB";                                                                            //or set GB

                CListBoxInt32Item defItem = null;

                // Every existing role whose value is in SelectedRoles is moved to the assigned
                // list. When SelectedRoles is null or empty, only the role matching
                // POSConstants.DefaultUserRoleUser is moved.
                for (int i = 0; i < this.lbExistingRoles.Items.Count; i++)
                {
                    defItem = lbExistingRoles.Items[i] as CListBoxInt32Item;
                    if (defItem != null)
                    {
                        if (SelectedRoles != null && SelectedRoles.Length > 0)
                        {
                            foreach (int rold in SelectedRoles)
                            {
                                if (rold == defItem.Value)
                                {
                                    this.lbExistingRoles.Items.Remove(defItem);
                                    this.lbAssignedRoles.Items.Add(defItem);
                                    // Removing shifts later items down one place, so i is stepped
                                    // back to check the item that now sits at i. For [A, B, C]
                                    // with A moved at i = 0: B moves to index 0, i becomes -1, and
                                    // the loop's i++ brings it back to 0, so B is tested next.
                                    i--;
                                    // The break ends the inner SelectedRoles search once the item
                                    // has moved, so it is not matched or removed a second time.
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // This branch has no inner loop, so it needs no break; i-- alone keeps
                            // the scan from skipping the next item.
                            if (POSConstants.DefaultUserRoleUser.RoleIdPK == defItem.Value)
                            {
                                this.lbExistingRoles.Items.Remove(defItem);
                                this.lbAssignedRoles.Items.Add(defItem);
                                i--;
                            }
                        }
                    }
                }

                // A negative SelectedDesignation leaves the designation combo as it is; the
                // Employment tab handler picks index 0 later if it is still empty.
                if (SelectedDesignation >= 0) cboDesignation._SelectedValue = SelectedDesignation;

                // Office controls are disabled outside the Pro edition, further down, so the
                // office is assigned here instead. The office matching POSConstants.DefaultOffice
                // is chosen first.
                if (CLicenseInfo.INSTANCE.Edition != enEdition.ePro)
                {
                    defItem = null;
                    foreach (CListBoxInt32Item lboxItem in lbExistingOffices.Items)
                    {
                        if (POSConstants.DefaultOffice.OfficeIdPK == lboxItem.Value)
                        {
                            defItem = lboxItem;
                            break;
                        }
                    }

                    // If no office matches the default and the cache holds exactly one office,
                    // that office is assigned. With two or more offices and no match, nothing is
                    // assigned.
                    if ((null == defItem) && (lbExistingOffices.Items.Count == 1))
                    {
                        defItem = lbExistingOffices.Items[0] as CListBoxInt32Item;
                    }

                    if (null != defItem)
                    {
                        this.lbExistingOffices.Items.Remove(defItem);
                        this.lbAssignedOffices.Items.Add(defItem);
                    }
                }
            }
            else if (m_UserProfile.Action == enAction.eWrite)
            {
                this.Text = CLocale.GetTextByName("MODIFY_USER_PROFILE");
                lblHeading.Text = CLocale.GetTextByName("MODIFY_USER_PROFILE");

                // GetUserProfile fills m_UserProfile by reference, using the ProfileIdPK already
                // stored in it.
                enReturnCode returnCode = CClientContext.Current.LinkedPOS.GetUserProfile(m_UserProfile.ProfileIdPK, ref m_UserProfile);
                // The call can replace m_UserProfile, so Action is set again; the tab handler and
                // other code then still see eWrite.
                m_UserProfile.Action= enAction.eWrite;

                // On any return code other than Normal only the error is shown. The fields stay
                // empty and the role and office lists stay unassigned.
                if (returnCode != enReturnCode.Normal)
                {
                    Msg.Err(CLocale.GetTextByName("USER_PROFILE_NOT_FOUND", "User Profile not found."));
                }
                else
                {
                    fldRegistrationNumber._Value = this.m_UserProfile.ProfileIdPK.ToString();
                    this.fldName._Value = m_UserProfile.FullName;
                    fldSignInID._Value = m_UserProfile.SignInId;
                    // The password is never loaded into the form; a fixed run of asterisks stands
                    // in for it.
                    fldPassword._Value = "****************";
                    fldEmail._Value = m_UserProfile.Email;
                    fldMobileNumber._Value = m_UserProfile.Mobile;
                    fldFixedLineNumber._Value = m_UserProfile.Phone;
                    cboGender._SelectedValue = m_UserProfile.Gender.HasValue ? m_UserProfile.Gender.Value : 1;
                    fldReferredBy._Value = m_UserProfile.ReferredBy;
                    // With no employment date on the profile, the field gets the current date plus
                    // 18 years. The field is read-only for existing profiles either way.
                    this.fldEmploymentDate._Value = m_UserProfile.DateOfEmplyment.HasValue ? m_UserProfile.DateOfEmplyment.Value : CDT.GetCurrentDateTime().AddYears(18);
                    fldEmploymentDate._ReadOnly = true;
                    this.fldPicture._ImageData = m_UserProfile.Photograph;
                    fldAddress._Value = m_UserProfile.PostalAddress;
                    fldCity._Value = m_UserProfile.City;
                    fldStateOrProvince._Value = m_UserProfile.StateOrProvince;
                    fldCountry._SelectedValue = m_UserProfile.CountryISO;
                    fldZipCode._Value = m_UserProfile.ZipCode;
                    this.fldEmployeeID._Value = m_UserProfile.EmplymentNo;

                    this.cboDesignation._SelectedValue = m_UserProfile.DesignationIdFK.HasValue ? m_UserProfile.DesignationIdFK.Value : 0;
                    this.cboStatus._SelectedValue = m_UserProfile.UserStatusIdFK.HasValue ? m_UserProfile.UserStatusIdFK.Value : 1;
                    // The six pay fields are zeroed first so that a missing payment definition
                    // shows 0 and not a leftover value. The four tax fields below are not zeroed,
                    // so they keep their current value when no definition exists.
                    this.fldBasicSalary._Value = 0M;
                    this.fldHouseRent._Value = 0M;
                    this.fldMedicalAllowance._Value = 0M;
                    this.fldConveyanceAllowance._Value = 0M;
                    this.fldSpecialAllowance._Value = 0M;
                    this.fldMiscAllowance._Value = 0M;

                    fldComments.Text = m_UserProfile.Comments;

                    // Fingerprint data only decides which placeholder image is shown; all four
                    // boxes get the same image, and the data itself is not drawn.
                    if ((null != m_UserProfile.FingerPrintData) && (m_UserProfile.FingerPrintData.Length > 0))
                    {
                        pbFingerprint1.Image = Properties.Resources.fingerprint_48x48;
                        pbFingerprint2.Image = Properties.Resources.fingerprint_48x48;
                        pbFingerprint3.Image = Properties.Resources.fingerprint_48x48;
                        pbFingerprint4.Image = Properties.Resources.fingerprint_48x48;
                    }
                    else
                    {
                        pbFingerprint1.Image = Properties.Resources.noimage_64x45;
                        pbFingerprint2.Image = Properties.Resources.noimage_64x45;
                        pbFingerprint3.Image = Properties.Resources.noimage_64x45;
                        pbFingerprint4.Image = Properties.Resources.noimage_64x45;
                    }

                    // The face image box is set only when data exists; otherwise it keeps whatever
                    // image it already has.
                    if ((null != m_UserProfile.FaceImageData) && (m_UserProfile.FaceImageData.Length > 0))
                    {
                        this.pbFaceImage1.Image = ElteRio.Common.CTypeHelper.ToImage(m_UserProfile.FaceImageData);
                    }

                    fldMagneticCardInfo._Value= m_UserProfile.MSRCode;

                    VMUserPaymentDefinitions pd = null;

                    // Each amount is found by exact, case-sensitive name in PaymentDefinitions.
                    // The first match wins, and a name with no match leaves its field unchanged.
                    pd = m_UserProfile.PaymentDefinitions.FirstOrDefault(p => p.PaymentTypeName == "BASIC_SALARY");
                    if (null != pd) this.fldBasicSalary._Value = pd.PaymentAmount;

                    pd = m_UserProfile.PaymentDefinitions.FirstOrDefault(p => p.PaymentTypeName == "HOUSE_RENT");
                    if (null != pd) this.fldHouseRent._Value = pd.PaymentAmount;

                    pd = m_UserProfile.PaymentDefinitions.FirstOrDefault(p => p.PaymentTypeName == "MEDICAL_ALLOWANCE");
                    if (null != pd) this.fldMedicalAllowance._Value = pd.PaymentAmount;

                    pd = m_UserProfile.PaymentDefinitions.FirstOrDefault(p => p.PaymentTypeName == "COVEYANCE_ALLOWANCE");
                    if (null != pd) this.fldConveyanceAllowance._Value = pd.PaymentAmount;

                    pd = m_UserProfile.PaymentDefinitions.FirstOrDefault(p => p.PaymentTypeName == "SPECIAL_ALLOWANCE");
                    if (null != pd) this.fldSpecialAllowance._Value = pd.PaymentAmount;

                    pd = m_UserProfile.PaymentDefinitions.FirstOrDefault(p => p.PaymentTypeName == "MISCELLANEOUS_ALLOWANCE");
                    if (null != pd) this.fldMiscAllowance._Value = pd.PaymentAmount;

                    pd = m_UserProfile.PaymentDefinitions.FirstOrDefault(p => p.PaymentTypeName == "FED_TAX");
                    if (null != pd) this.fldFedTax._Value = pd.PaymentAmount;

                    pd = m_UserProfile.PaymentDefinitions.FirstOrDefault(p => p.PaymentTypeName == "STATE_TAX");
                    if (null != pd) this.fldStateTax._Value = pd.PaymentAmount;

                    pd = m_UserProfile.PaymentDefinitions.FirstOrDefault(p => p.PaymentTypeName == "LOCAL_TAX");
                    if (null != pd) this.fldLocalTax._Value = pd.PaymentAmount;

                    pd = m_UserProfile.PaymentDefinitions.FirstOrDefault(p => p.PaymentTypeName == "OTHER_TAX");
                    if (null != pd) this.fldOtherTax._Value = pd.PaymentAmount;

                    // The PIN must have at least 4 characters and at most
                    // CRuntimeSettings.PinCodeLength.
                    this.fldPinCode._ValueMinLength = 4;
                    this.fldPinCode._ValueMaxLength = CRuntimeSettings.PinCodeLength;
                    // An existing PIN is never shown. The field gets PinCodeLength asterisks, for
                    // example "******" when the length is 6, and stays empty when the profile has
                    // no PIN.
                    if (!String.IsNullOrWhiteSpace(m_UserProfile.PinCode)) this.fldPinCode._Value = "".PadLeft(CRuntimeSettings.PinCodeLength, '*');
                    // The box is ticked only when PinCodeLoginAllowed holds exactly 1; null or any
                    // other value leaves it unticked.
                    cbPinCodeLoginAllowed.Checked = m_UserProfile.PinCodeLoginAllowed.HasValue &&  m_UserProfile.PinCodeLoginAllowed == 1 ? true : false;

                    CListBoxInt32Item roleItem = null;
                    // Each stored role id is looked up in the existing list and moved to assigned.
                    // Ids with no item in the cache are skipped without notice.
                    if (null != m_UserProfile.Roles)
                    {
                        foreach (int roleId in m_UserProfile.Roles)
                        {
                            roleItem = null;
                            foreach (CListBoxInt32Item ccItem in lbExistingRoles.Items)
                            {
                                if (roleId == ccItem.Value)
                                {
                                    roleItem = ccItem;
                                    break;
                                }
                            }
                            // The remove and add happen after the search loop has ended, outside
                            // the enumeration of lbExistingRoles.Items.
                            if (null != roleItem)
                            {
                                this.lbExistingRoles.Items.Remove(roleItem);
                                this.lbAssignedRoles.Items.Add(roleItem);
                            }
                        }
                    }

                    CListBoxInt32Item officeItem = null;
                    // Offices are matched and moved the same way as roles; ids not in the cache
                    // are skipped.
                    if (null != m_UserProfile.Offices)
                    {
                        foreach (int officeId in m_UserProfile.Offices)
                        {
                            officeItem = null;
                            foreach (CListBoxInt32Item ccItem in lbExistingOffices.Items)
                            {
                                if (officeId == ccItem.Value)
                                {
                                    officeItem = ccItem;
                                    break;
                                }
                            }
                            if (null != officeItem)
                            {
                                this.lbExistingOffices.Items.Remove(officeItem);
                                this.lbAssignedOffices.Items.Add(officeItem);
                            }
                        }
                    }

                    // The sign-in id of an existing profile cannot be edited.
                    this.fldSignInID._ReadOnly = true;
                }
            }

            // Only the Pro edition lets the user move offices by hand; other editions keep
            // whatever was assigned above.
            gbExistingOffices.Enabled = (CLicenseInfo.INSTANCE.Edition == enEdition.ePro);
            gbAssignedOffices.Enabled = (CLicenseInfo.INSTANCE.Edition == enEdition.ePro);
            btnAssignOffice.Enabled = (CLicenseInfo.INSTANCE.Edition == enEdition.ePro);
            btnRevokeOffice.Enabled = (CLicenseInfo.INSTANCE.Edition == enEdition.ePro);

            // This runs after the defaults and stored roles are assigned, so those assignments
            // stay in place even when role editing is locked.
            if (!AllowChangingRoles)
            {
                gbExistingRoles.Enabled = false;
                gbAssignedRoles.Enabled = false;
                btnAssignRole.Enabled = false;
                btnRevokeRole.Enabled = false;
            }

            if( !AllowChangingDesignations)
            {
                cboDesignation.Enabled = false;
            }

            // Focus starts on the name field in both modes.
            this.ActiveControl = this.fldName;
        }

        /// <summary>
        /// Changing tabs fills in designation and status if either combo still has no selection,
        /// and marks the Biometric tab as visited.
        /// </summary>
        private void ctrlTab_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ctrlTab.SelectedTab == tabEmployment)
            {
                if (m_UserProfile.Action == enAction.eRead)
                {
                    // For a new profile, a non-negative SelectedDesignation is used; otherwise the
                    // first designation in the list is taken.
                    if (null == cboDesignation._SelectedItem)
                    {
                        if (SelectedDesignation >= 0) cboDesignation._SelectedValue = SelectedDesignation;
                        else cboDesignation._SelectedIndex = 0;
                    }
                    if (null == cboStatus._SelectedItem)
                    {
                        cboStatus._SelectedValue = 1;
                    }
                }
                else
                {
                    // For an existing profile, the stored designation and status are used, falling
                    // back to 0 and 1, the same values Load uses.
                    if (null == cboDesignation._SelectedItem)
                    {
                        cboDesignation._SelectedValue = m_UserProfile.DesignationIdFK.HasValue ? m_UserProfile.DesignationIdFK.Value : 0;
                    }
                    if (null == cboStatus._SelectedItem)
                    {
                        cboStatus._SelectedValue = m_UserProfile.UserStatusIdFK.HasValue ? m_UserProfile.UserStatusIdFK.Value : 1;
                    }
                }
            }
            else if (ctrlTab.SelectedTab == tabBiometric)
            {
                // Each visit to the Biometric tab reloads the card field from
                // m_UserProfile.MSRCode. Anything typed there before is replaced by the stored
                // code.
                this.IsBiometricTabVisited = true;
                this.fldMagneticCardInfo._Value = m_UserProfile.MSRCode;
            }
        }

        #region Section: Assign & Revoke Role
        /// <summary>
        /// Moves the selected existing role to the assigned list; the remove-then-add keeps each
        /// role in exactly one of the two boxes.
        /// </summary>
        private void btnAssignRole_Click(object sender, EventArgs e)
        {
            if (lbExistingRoles.SelectedItem != null)
            {
                // The item is kept in a local first, because removing it from the list also clears
                // SelectedItem.
                CListBoxInt32Item item = lbExistingRoles.SelectedItem as CListBoxInt32Item;
                if (null != item)
                {
                    lbExistingRoles.Items.Remove(lbExistingRoles.SelectedItem);
                    lbAssignedRoles.Items.Add(item);
                    // The button stays off until the user selects another role, which re-enables
                    // it through SelectedIndexChanged.
                    btnAssignRole.Enabled = false;
                }
            }
        }

        private void lbExistingRoles_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnAssignRole.Enabled = (lbExistingRoles.SelectedItem != null);
        }

        /// <summary>
        /// IndexFromPoint returns a negative index for a click below the last item. Such a click
        /// disables Assign and clears the selection, so no role is left highlighted without a
        /// usable button.
        /// </summary>
        private void lbExistingRoles_MouseDown(object sender, MouseEventArgs e)
        {
            btnAssignRole.Enabled = (lbExistingRoles.IndexFromPoint(e.Location) >= 0);
            if (btnAssignRole.Enabled == false)
            {
                lbExistingRoles.ClearSelected();
            }
        }

        /// <summary>
        /// Returns the selected assigned role to the existing list, the reverse of
        /// btnAssignRole_Click.
        /// </summary>
        private void btnRevokeRole_Click(object sender, EventArgs e)
        {
            if (lbAssignedRoles.SelectedItem != null)
            {
                CListBoxInt32Item item = lbAssignedRoles.SelectedItem as CListBoxInt32Item;
                if (null != item)
                {
                    lbAssignedRoles.Items.Remove(lbAssignedRoles.SelectedItem);
                    lbExistingRoles.Items.Add(item);
                    btnRevokeRole.Enabled = false;
                }
            }
        }

        private void lbAssignedRoles_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnRevokeRole.Enabled = (lbAssignedRoles.SelectedItem != null);
        }

        /// <summary>
        /// A click on empty space in the assigned list disables Revoke and clears the selection,
        /// the same way as in the existing list.
        /// </summary>
        private void lbAssignedRoles_MouseDown(object sender, MouseEventArgs e)
        {
            btnRevokeRole.Enabled = (lbAssignedRoles.IndexFromPoint(e.Location) >= 0);
            if (btnRevokeRole.Enabled == false)
            {
                lbAssignedRoles.ClearSelected();
            }
        }
        #endregion

        #region Section: Assign & Revoke Office
        /// <summary>
        /// Moves the selected existing office to the assigned list. These controls are enabled only
        /// in the Pro edition.
        /// </summary>
        private void btnAssignOffice_Click(object sender, EventArgs e)
        {
            if (lbExistingOffices.SelectedItem != null)
            {
                CListBoxInt32Item item = lbExistingOffices.SelectedItem as CListBoxInt32Item;
                if (null != item)
                {
                    lbExistingOffices.Items.Remove(lbExistingOffices.SelectedItem);
                    lbAssignedOffices.Items.Add(item);
                    btnAssignOffice.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Despite the lbl prefix, this handler and the next work on lbExistingOffices and the
        /// Assign Office button.
        /// </summary>
        private void lblExistingOffices_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnAssignOffice.Enabled = (lbExistingOffices.SelectedItem != null);
        }

        /// <summary>
        /// A click outside any office item disables Assign Office and clears the selection.
        /// </summary>
        private void lblExistingOffices_MouseDown(object sender, MouseEventArgs e)
        {
            btnAssignOffice.Enabled = (lbExistingOffices.IndexFromPoint(e.Location) >= 0);
            if (btnAssignOffice.Enabled == false)
            {
                lbExistingOffices.ClearSelected();
            }
        }

        /// <summary>
        /// Returns the selected assigned office to the existing list and disables Revoke until a
        /// new selection is made.
        /// </summary>
        private void btnRevokeOffice_Click(object sender, EventArgs e)
        {
            if (lbAssignedOffices.SelectedItem != null)
            {
                CListBoxInt32Item item = lbAssignedOffices.SelectedItem as CListBoxInt32Item;
                if (null != item)
                {
                    lbAssignedOffices.Items.Remove(lbAssignedOffices.SelectedItem);
                    lbExistingOffices.Items.Add(item);
                    btnRevokeOffice.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Revoke Office is enabled whenever the assigned office list has a selected item.
        /// </summary>
        private void lbAssignedOffices_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnRevokeOffice.Enabled = (lbAssignedOffices.SelectedItem != null);
        }
        #endregion
    }
}
