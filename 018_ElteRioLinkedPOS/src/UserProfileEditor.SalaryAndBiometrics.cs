/*
 * Handles three parts of the profile editor. One enables office revocation only when a list item
 * is clicked. Another recomputes net salary whenever any of the ten pay or tax boxes changes. A
 * third enrolls fingerprint and face biometrics into m_UserProfile. The face enrollment shares
 * CAppConfig.VideoDevice with the saved configuration, where -1 means no camera is chosen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Devices;
using ElteRio.IntegrationKit;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.MachineLearning;
using ElteRio.MachineLearning.Face;
using ElteRio.Windows;
using ElteRio.Common;

namespace ElteRio.LinkedPOS
{
    public partial class UserProfileEditor : ThemedForm
    {
        private void lbAssignedOffices_MouseDown(object sender, MouseEventArgs e)
        {
            // IndexFromPoint returns -1 when the click lands on empty space below the items, so
            // the revoke button is only enabled when a real item is under the cursor.
            btnRevokeOffice.Enabled = lbAssignedOffices.IndexFromPoint(e.Location) >= 0;

            // Clearing the selection on an empty-space click keeps the list from showing a
            // highlighted office while the revoke button is disabled.
            if (!btnRevokeOffice.Enabled) lbAssignedOffices.ClearSelected();
        }

        /// <summary>
        /// Each of the ten value-changed handlers calls the same full recalculation, so changing
        /// any single box yields a consistent total.
        /// </summary>
        private void fldBasicSalary__OnValueChanged(object _NumericBox, decimal _NewValue)
        {
            CalculateNetSalary();
        }

        private void fldHouseRent__OnValueChanged(object _NumericBox, decimal _NewValue)
        {
            CalculateNetSalary();
        }

        private void fldMedicalAllowance__OnValueChanged(object _NumericBox, decimal _NewValue)
        {
            CalculateNetSalary();
        }

        private void fldConveyanceAllowance__OnValueChanged(object _NumericBox, decimal _NewValue)
        {
            CalculateNetSalary();
        }

        private void fldSpecialAllowance__OnValueChanged(object _NumericBox, decimal _NewValue)
        {
            CalculateNetSalary();
        }

        private void fldMiscAllowance__OnValueChanged(object _NumericBox, decimal _NewValue)
        {
            CalculateNetSalary();
        }

        private void fldFedTax__OnValueChanged(object _NumericBox, decimal _NewValue)
        {
            CalculateNetSalary();
        }

        private void fldStateTax__OnValueChanged(object _NumericBox, decimal _NewValue)
        {
            CalculateNetSalary();
        }

        private void fldLocalTax__OnValueChanged(object _NumericBox, decimal _NewValue)
        {
            CalculateNetSalary();
        }

        private void fldOtherTax__OnValueChanged(object _NumericBox, decimal _NewValue)
        {
            CalculateNetSalary();
        }

        /// <summary>
        /// Net salary is the six earning fields summed minus the four tax fields summed. For
        /// example, basic 1000, house rent 200, special 50 and federal tax 150, with the rest at
        /// zero, give 1250 - 150 = 1100. Taxes larger than earnings give a negative value.
        /// </summary>
        private void CalculateNetSalary()
        {
            decimal totalAllowance = 0.0M;
            decimal totalTax = 0.0M;

            totalAllowance += fldBasicSalary._Value;
            totalAllowance += fldHouseRent._Value;
            totalAllowance += fldMedicalAllowance._Value;
            totalAllowance += fldConveyanceAllowance._Value;
            totalAllowance += fldSpecialAllowance._Value;
            totalAllowance += fldMiscAllowance._Value;

            totalTax += fldFedTax._Value;
            totalTax += fldStateTax._Value;
            totalTax += fldLocalTax._Value;
            totalTax += fldOtherTax._Value;

            fldNetSalary._Value = totalAllowance - totalTax;
        }

        private void btnEnrollFingerPrint_Click(object sender, EventArgs e)
        {
            // The using block disposes the device manager even when opening fails.
            using (IDeviceManager DeviceManager = CDeviceManagerFactory.CreateDeviceManager(enDeviceType.DigitalPersona5300,
                enOpType.CaptureTemplate))
            {
                // The captured template is stored only when OpenDeviceManager reports success;
                // otherwise the profile's fingerprint data is left unchanged.
                if (DeviceManager.OpenDeviceManager())
                {

                    m_UserProfile.FingerPrintData = DeviceManager.CapturedTemplate;

                    // All four boxes show the same stock icon as an enrolled marker, not the
                    // captured print.
                    pbFingerprint1.Image = Properties.Resources.fingerprint_48x48;
                    pbFingerprint2.Image = Properties.Resources.fingerprint_48x48;
                    pbFingerprint3.Image = Properties.Resources.fingerprint_48x48;
                    pbFingerprint4.Image = Properties.Resources.fingerprint_48x48;
                }
            }
        }

        private void btnEnrollFaceImages_Click(object sender, EventArgs e)
        {
            // A saved camera index is kept only if EnumVideoDevices still lists a device with that
            // index; otherwise it is reset to -1 so the user is asked again.
            if (CAppConfig.VideoDevice >= 0)
            {
                // check if the select video device exists
                if (0 == CVideoDeviceInfo.EnumVideoDevices().FindAll(
                    delegate(CVideoDeviceInfo vd)
                    {
                        return vd.DeviceIndex == CAppConfig.VideoDevice;
                    }).Count)
                {
                    // reset
                    CAppConfig.VideoDevice = -1;
                }
            }

            // set config if not previously set
            if (CAppConfig.VideoDevice < 0)
            {
                // If the user cancels, VideoDevice stays negative and the face trainer below is
                // skipped.
                using (SelectVideoDeviceDialog selectDialog = new SelectVideoDeviceDialog())
                {
                    if (selectDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        CAppConfig.VideoDevice = selectDialog.SelectedVideoDevice.DeviceIndex;
                        // Saving the choice lets later enrollments reuse the camera without
                        // showing the dialog.
                        CAppConfig.SaveUpdate();
                    }
                }
            }

            // show the face trainer if we have the video device index
            if (CAppConfig.VideoDevice >= 0)
            {
                using (FaceTrainerDialog faceTrainerDialog = new FaceTrainerDialog
                {
                    VideoDeviceIndex = CAppConfig.VideoDevice
                })
                {
                    if (faceTrainerDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // Only an OK result replaces the profile's face data; the same detected
                        // image is also shown in the preview box.
                        m_UserProfile.FaceImageData = CTypeHelper.FromImage(faceTrainerDialog.LastFaceDetected);

                        pbFaceImage1.Image = faceTrainerDialog.LastFaceDetected;
                    }
                }
            }
        }
    }
}
