/*
 * Lets a user view and edit restaurant options in a user control. On Load it copies the stored
 * values from CRuntimeSettings into checkboxes, two numeric boxes and three sound-path labels, and
 * swaps the designer's placeholder keys for localized label text. Each read-only property returns
 * the current value of its control, so a caller gets the user's edits, not the stored setting.
 * Values read before Load has run are the designer defaults: unchecked, 5, 10 and empty paths.
 * Each sound row can browse for a .wav file (previewed when picked), replay it, or clear it. The
 * KDS tab is removed for the POS-only edition.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Properties;
using ElteRio.Windows;
using System;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public partial class RestaurantSettings : UserControl
    {
        public RestaurantSettings()
        {
            // Creates and lays out every control field, so the null checks in the properties below
            // only matter if a getter runs before this call finishes.
            InitializeComponent();
        }

        /// <summary>
        /// Reads the live checkbox state and falls back to false when the field is null; the other
        /// boolean properties follow the same pattern.
        /// </summary>
        public bool EnableRetaurantMenuSecurity
        { get { return (cbEnableRetaurantMenuSecurity != null) && cbEnableRetaurantMenuSecurity.Checked; } }

        public bool OnDeleteRestuItemSupervisorOverrideRequired
        { get { return (cbOnDeleteRestuItemSupervisorOverrideRequired != null) && cbOnDeleteRestuItemSupervisorOverrideRequired.Checked; } }
        public bool OnReduceRestuItemQuantitySupervisorOverrideRequired
        { get { return (cbOnReduceRestuItemQuantitySupervisorOverrideRequired != null) && cbOnReduceRestuItemQuantitySupervisorOverrideRequired.Checked; } }

        public bool OnDeleteRestuOrderSupervisorOverrideRequired
        { get { return (cbOnDeleteRestuOrderSupervisorOverrideRequired != null) && cbOnDeleteRestuOrderSupervisorOverrideRequired.Checked; } }

        public bool LockRestaurantSalesTerminalWhenOrderIsPaid
        { get { return cbLockRestaurantSalesTerminalWhenOrderIsPaid != null && cbLockRestaurantSalesTerminalWhenOrderIsPaid.Checked; } }
        public bool LockRestaurantSalesTerminalWhenOrderPushedToKitchen
        { get { return cbLockRestaurantSalesTerminalWhenOrderPushedToKitchen != null && cbLockRestaurantSalesTerminalWhenOrderPushedToKitchen.Checked; } }
        public bool LockRestaurantSalesTerminalWhenOrderPushedToPickupServeDeliver
        { get { return cbLockRestaurantSalesTerminalWhenOrderPushedToPickupServeDeliver != null && cbLockRestaurantSalesTerminalWhenOrderPushedToPickupServeDeliver.Checked; } }
        public bool KeepTableOrdersPrivateToCreators
        { get { return (cbKeepTableOrdersPrivateToCreator != null) && cbKeepTableOrdersPrivateToCreator.Checked; } }

        public bool OnAddingModifierAskForQuantity
        { get { return (cbOnAddingModifierAskForQuantity != null) && cbOnAddingModifierAskForQuantity.Checked; } }

        /// <summary>
        /// The NumericBox holds a decimal, and the cast to int drops any fraction, so 7.9 becomes
        /// 7. The fallback of 5 matches the designer's initial value.
        /// </summary>
        public int RestaurantOrderWarningWaitTime
        { get { return fldRestuOrderWarningWaitTime != null ? (int)fldRestuOrderWarningWaitTime._Value : 5; } }

        /// <summary>
        /// Same as the warning time, with a fallback of 10 to match the designer's initial value.
        /// </summary>
        public int RestaurantOrderDangerWaitTime
        { get { return fldRestuOrderDangerWaitTime != null ? (int)fldRestuOrderDangerWaitTime._Value : 10; } }
        /// <summary>
        /// The path is whatever the label shows. An empty string means no sound is chosen, which is
        /// also what the erase button leaves.
        /// </summary>
        public string RestuNewOrderSoundPath
        { get { return lblNewOrderSoundPath != null ? lblNewOrderSoundPath.Text : ""; } }
        public string RestuWarningSoundPath
        { get { return lblWarningSoundPath != null ? lblWarningSoundPath.Text : ""; } }
        public string RestuDangerSoundPath
        { get { return lblDangerSoundPath != null ? lblDangerSoundPath.Text : ""; } }

        /// <summary>
        /// Runs once when the control loads and overwrites the designer defaults with the stored
        /// runtime settings. Until then the properties report those defaults.
        /// </summary>
        private void RestaurantSettings_Load(object sender, EventArgs e)
        {
            cbEnableRetaurantMenuSecurity.Checked = ElteRio.LinkedPOS.IntegrationKit.CRuntimeSettings.EnableRetaurantMenuSecurity;
            cbOnDeleteRestuItemSupervisorOverrideRequired.Checked = ElteRio.LinkedPOS.IntegrationKit.CRuntimeSettings.OnDeleteRestuItemSupervisorOverrideRequired;
            cbOnReduceRestuItemQuantitySupervisorOverrideRequired.Checked = ElteRio.LinkedPOS.IntegrationKit.CRuntimeSettings.OnReduceRestuItemQuantitySupervisorOverrideRequired;
            cbOnDeleteRestuOrderSupervisorOverrideRequired.Checked = ElteRio.LinkedPOS.IntegrationKit.CRuntimeSettings.OnDeleteRestuOrderSupervisorOverrideRequired;
            cbLockRestaurantSalesTerminalWhenOrderIsPaid.Checked = ElteRio.LinkedPOS.IntegrationKit.CRuntimeSettings.LockRestaurantSalesTerminalWhenOrderIsPaid;
            cbLockRestaurantSalesTerminalWhenOrderPushedToKitchen.Checked = ElteRio.LinkedPOS.IntegrationKit.CRuntimeSettings.LockRestaurantSalesTerminalWhenOrderPushedToKitchen;
            cbLockRestaurantSalesTerminalWhenOrderPushedToPickupServeDeliver.Checked = ElteRio.LinkedPOS.IntegrationKit.CRuntimeSettings.LockRestaurantSalesTerminalWhenOrderPushedToPickupServeDeliver;
            cbKeepTableOrdersPrivateToCreator.Checked = ElteRio.LinkedPOS.IntegrationKit.CRuntimeSettings.KeepTableOrdersPrivateToCreators;
            cbOnAddingModifierAskForQuantity.Checked = ElteRio.LinkedPOS.IntegrationKit.CRuntimeSettings.OnAddingModifierAskForQuantity;

            // Replaces the designer's placeholder key with text looked up by that same key; the
            // second argument is the English default text passed with it.
            lblRestuOrderWarningWaitTime.Text = CLocale.GetTextByName("RESTAURANT_ORDER_WARNING_WAIT_TIME", "Order Warning Wait Time");
            // Feeds the stored minutes into the box that RestaurantOrderWarningWaitTime later
            // reads back.
            fldRestuOrderWarningWaitTime._Value = ElteRio.LinkedPOS.IntegrationKit.CRuntimeSettings.RestuOrderWarningMinutes;

            lblRestuOrderDangerWaitTime.Text = CLocale.GetTextByName("RESTAURANT_ORDER_DANGER_WAIT_TIME", "Order Danger Wait Time");
            fldRestuOrderDangerWaitTime._Value = ElteRio.LinkedPOS.IntegrationKit.CRuntimeSettings.RestuOrderDangerMinutes;

            lblNewOrderSound.Text = CLocale.GetTextByName("NEW_ORDER_SOUND", "New Order Sound");
            // The stored path is shown as plain text. The Play button checks it exists only when
            // pressed, so a stale path loads without complaint.
            lblNewOrderSoundPath.Text = ElteRio.LinkedPOS.IntegrationKit.CRuntimeSettings.RestuNewOrderSoundPath;
            lblWarningSound.Text = CLocale.GetTextByName("WARNING_SOUND", "Warning Sound");
            lblWarningSoundPath.Text = ElteRio.LinkedPOS.IntegrationKit.CRuntimeSettings.RestuWarningSoundPath;
            lblDangerSound.Text = CLocale.GetTextByName("DANGER_SOUND", "Danger Sound");
            lblDangerSoundPath.Text = ElteRio.LinkedPOS.IntegrationKit.CRuntimeSettings.RestuDangerSoundPath;

            // hide KDS tab if edition is POS only
            if (CLicenseInfo.INSTANCE.Edition == enEdition.POSOnly)
            {
                // Removing the page from TabPages does not dispose it, so the KDS controls still
                // exist. Their properties keep returning the values loaded above.
                ctrlTabRestaurtantSettings.TabPages.Remove(this.tabKDS);
                // With the tab SizeMode set to Fixed, this near-zero item size collapses the
                // header strip, so the remaining Settings page shows with almost no tab bar.
                ctrlTabRestaurtantSettings.ItemSize = new System.Drawing.Size(0, 1);

            }
        }

        /// <summary>
        /// Lets the user pick a single .wav file for the new-order sound and previews it before
        /// accepting it.
        /// </summary>
        private void btnBrowseNewOrderSound_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog wavfile = new OpenFileDialog())
            {
                wavfile.Multiselect = false;
                wavfile.RestoreDirectory = false;
                wavfile.Filter = "Waveform Audio *.wav|*.wav;";
                // Passing the containing form as owner keeps the dialog modal to that window
                // rather than to this control.
                if (wavfile.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    try
                    {
                        System.Media.SoundPlayer soundPlayer = new System.Media.SoundPlayer(wavfile.FileName);
                        soundPlayer.Play();

                        // The path is stored only after the preview played, so a rejected file
                        // leaves the previous path in place.
                        lblNewOrderSoundPath.Text = wavfile.FileName;
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Replays the chosen new-order sound. An empty or whitespace path does nothing silently,
        /// while a path that File.Exists rejects shows a warning instead.
        /// </summary>
        private void btnPlayNewOrderSound_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(lblNewOrderSoundPath.Text))
                return;

            // File.Exists also returns false when the file cannot be accessed, which is why the
            // warning mentions permissions.
            if (!System.IO.File.Exists(lblNewOrderSoundPath.Text))
            {
                Msg.Warn(CLocale.GetTextByName("WARN_FILE_NOT_FOUND_OR_ACCESSIBLE", "File not found or not enough permissions to access the file."));
                return;
            }

            var soundPlayer = new System.Media.SoundPlayer(lblNewOrderSoundPath.Text);
            soundPlayer.Play();
        }
        /// <summary>
        /// Clears the choice, so RestuNewOrderSoundPath returns an empty string and the Play button
        /// becomes a no-op.
        /// </summary>
        private void btnEraseNewOrderSound_Click(object sender, EventArgs e)
        {
            lblNewOrderSoundPath.Text = "";
        }

        /// <summary>
        /// Same flow as the new-order browse, but it stores the result in the warning-sound label.
        /// </summary>
        private void btnBrowseWarningSound_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog wavfile = new OpenFileDialog())
            {
                wavfile.Multiselect = false;
                wavfile.RestoreDirectory = false;
                wavfile.Filter = "Waveform Audio *.wav|*.wav;";
                if (wavfile.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    try
                    {
                        System.Media.SoundPlayer soundPlayer = new System.Media.SoundPlayer(wavfile.FileName);
                        soundPlayer.Play();

                        lblWarningSoundPath.Text = wavfile.FileName;
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    }
                }
            }
        }
        /// <summary>
        /// Same checks as the new-order Play button, applied to the warning-sound path.
        /// </summary>
        private void btnPlayWarningSound_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(lblWarningSoundPath.Text))
                return;

            if (!System.IO.File.Exists(lblWarningSoundPath.Text))
            {
                Msg.Warn(CLocale.GetTextByName("WARN_FILE_NOT_FOUND_OR_ACCESSIBLE", "File not found or not enough permissions to access the file."));
                return;
            }

            var soundPlayer = new System.Media.SoundPlayer(lblWarningSoundPath.Text);
            soundPlayer.Play();
        }
        /// <summary>
        /// Clears the warning sound, so RestuWarningSoundPath returns an empty string.
        /// </summary>
        private void btnEraseWarningSound_Click(object sender, EventArgs e)
        {
            lblWarningSoundPath.Text = "";
        }

        /// <summary>
        /// Same flow as the new-order browse, but it stores the result in the danger-sound label.
        /// </summary>
        private void btnBrowseDangerSound_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog wavfile = new OpenFileDialog())
            {
                wavfile.Multiselect = false;
                wavfile.RestoreDirectory = false;
                wavfile.Filter = "Waveform Audio *.wav|*.wav;";
                if (wavfile.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    try
                    {
                        System.Media.SoundPlayer soundPlayer = new System.Media.SoundPlayer(wavfile.FileName);
                        soundPlayer.Play();

                        lblDangerSoundPath.Text = wavfile.FileName;
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    }
                }
            }
        }
        /// <summary>
        /// Same checks as the new-order Play button, applied to the danger-sound path.
        /// </summary>
        private void btnPlayDangerSound_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(lblDangerSoundPath.Text))
                return;

            if (!System.IO.File.Exists(lblDangerSoundPath.Text))
            {
                Msg.Warn(CLocale.GetTextByName("WARN_FILE_NOT_FOUND_OR_ACCESSIBLE", "File not found or not enough permissions to access the file."));
                return;
            }

            var soundPlayer = new System.Media.SoundPlayer(lblDangerSoundPath.Text);
            soundPlayer.Play();
        }
        /// <summary>
        /// Clears the danger sound, so RestuDangerSoundPath returns an empty string.
        /// </summary>
        private void btnEraseDangerSound_Click(object sender, EventArgs e)
        {
            lblDangerSoundPath.Text = "";
        }
    }
}
