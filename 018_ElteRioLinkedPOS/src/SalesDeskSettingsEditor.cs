/*
 * A modal settings form that binds this computer to a sales desk (one of the shop's tills), edits
 * the primary database connection and picks sign-in devices, then writes everything to CAppConfig.
 * Load fills the controls from CAppConfig and copies the office and desk into four fields. The
 * lookup dialog can replace those fields, and btnSave_Click writes them back. The database and
 * sign-in tabs are refreshed from config each time they are selected, and a flag records the
 * visit, so Save only writes a tab's settings if the user opened it. The static
 * AutoAddUpdateSalesDesk registers or updates a desk record for this machine.
 */
using ElteRio.Common;
using ElteRio.Devices;
using ElteRio.IntegrationKit;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.MachineLearning;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public partial class SalesDeskSettingsEditor : ElteRio.Windows.ThemedForm
    {
        /// <summary>
        /// Holds the desk last accepted from the lookup dialog; it is assigned in
        /// fldStation__OnBrowseClick.
        /// </summary>
        VMOrgOfficeSalesDesks m_SelectedSaleDesk = null;

        /// <summary>
        /// Set when the matching tab is selected; btnSave_Click writes database and sign-in
        /// settings only when these are true, because the controls of an unvisited tab keep their
        /// designer defaults.
        /// </summary>
        bool m_IsDatabaseTabVisited = false;
        bool m_IsSignInTabVisited = false;

        /// <summary>
        /// Office and desk chosen in this form, seeded from CAppConfig on Load and replaced by the
        /// lookup dialog; -1 and empty mean nothing has been loaded yet.
        /// </summary>
        int m_OfficeId = -1, m_StationId = -1;
        string m_StationName = string.Empty, m_OfficeName = string.Empty;

        public SalesDeskSettingsEditor()
        {
            InitializeComponent();

            // Layout direction is applied to the form first, and then copied to the tab control so
            // its tab strip mirrors for right-to-left languages; RightToLeftLayout is true only
            // for RightToLeft.Yes.
            CLocale.SetLayout(this);
            this.ctrlTab.RightToLeft = this.RightToLeft;
            this.ctrlTab.RightToLeftLayout = this.RightToLeft == System.Windows.Forms.RightToLeft.Yes;
        }

        private void SalesDeskSettingsEditor_Load(object sender, EventArgs e)
        {
            // Skips all config and service access when the form is opened in the designer.
            if (DesignMode) return;

            // Captions are stored as locale keys such as "SETTINGS" and translated at load time.
            this.Text = CLocale.GetTextByName(this.Text);
            foreach (TabPage tabPage in this.ctrlTab.TabPages)
                tabPage.Text = CLocale.GetTextByName(tabPage.Text);
            this.tabDATABASE.Text = CLocale.GetTextByName(tabDATABASE.Text);

            // The database control starts with the primary connection stored in config, and the
            // DBMS type is fixed to SQL Server so the user cannot switch it.
            this.ctrlDbConnection.DBMSType = "SQLServer";
            this.ctrlDbConnection.AuthenticationType = CAppConfig.PrimaryAuthentication;
            this.ctrlDbConnection.DbHost = CAppConfig.PrimaryDBMSHost;
            this.ctrlDbConnection.Database = CAppConfig.PrimaryDbName;
            this.ctrlDbConnection.DbUser = CAppConfig.PrimaryDbUser;
            this.ctrlDbConnection.DbPassword = CAppConfig.PrimaryDbPwd;
            this.ctrlDbConnection._AllowChangingDBMSType = false;

            // A desk id of 0 or less means this machine has no desk yet, so the station field
            // stays empty.
            if (CAppConfig.SalesDeskId > 0)
            {
                VMOrgOfficeSalesDesks salesDesk = null;
                this.fldStation._ValueId = CAppConfig.SalesDeskId;
                // The desk name is read back from the server; when the lookup succeeds the name is
                // written both to the field and to CAppConfig.SalesDeskName, refreshing the stored
                // name.
                if (CClientContext.Current.LinkedPOS.GetClientStation(CAppConfig.SalesDeskId, ref salesDesk) == enReturnCode.OK && salesDesk != null)
                    this.fldStation._Value = CAppConfig.SalesDeskName = salesDesk.SalesDeskName;
            }

            if (CAppConfig.OfficeId > 0)
            {
                // The office name comes from the cached office list matched on Val; if no entry
                // matches, the office field stays empty.
                if (CClientContext.Current.LinkedPOS.Cache.OrgOffices.Exists(ofc => ofc.Val == CAppConfig.OfficeId))
                    this.fldOffice._Value = CClientContext.Current.LinkedPOS.Cache.OrgOffices.First(ofc => ofc.Val == CAppConfig.OfficeId).Txt;
            }

            // These copies are what Save writes back, so saving without browsing keeps the current
            // office and desk.
            m_OfficeId = CAppConfig.OfficeId;
            m_StationId = CAppConfig.SalesDeskId;
            m_StationName = CAppConfig.SalesDeskName;
            m_OfficeName = CAppConfig.OfficeName;
        }

        /// <summary>
        /// Runs on every tab switch, so each visit to the database or sign-in tab reloads that tab
        /// from the saved config and discards unsaved edits made on an earlier visit.
        /// </summary>
        private void ctrlTab_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ctrlTab.SelectedTab == tabDATABASE)
            {
                m_IsDatabaseTabVisited = true;

                this.ctrlDbConnection.DBMSType = "SQLServer";
                this.ctrlDbConnection.AuthenticationType = CAppConfig.PrimaryAuthentication;
                this.ctrlDbConnection.DbHost = CAppConfig.PrimaryDBMSHost;
                this.ctrlDbConnection.Database = CAppConfig.PrimaryDbName;
                this.ctrlDbConnection.DbUser = CAppConfig.PrimaryDbUser;
                this.ctrlDbConnection.DbPassword = CAppConfig.PrimaryDbPwd;
                this.ctrlDbConnection._AllowChangingDBMSType = false;
            }
            else if (this.ctrlTab.SelectedTab == tabSIGN_IN)
            {
                m_IsSignInTabVisited = true;

                // Each option is first cleared and disabled, and is re-enabled only when the
                // licence allows it. Setting Checked raises CheckedChanged, which enables or
                // disables the device group box to match.
                this.cbAllowFaceRecognitionSignIn.Checked = false;
                this.cbAllowFaceRecognitionSignIn.Enabled = false;
                if (CLicenseInfo.INSTANCE.IsFaceRecognitionEnabled)
                {
                    this.cbAllowFaceRecognitionSignIn.Enabled = true;
                    this.cbAllowFaceRecognitionSignIn.Checked = CAppConfig.AllowFaceRecognitionSignIn;

                    // Video devices are added with their index as the value, and then the saved
                    // device index is selected.
                    CVideoDeviceInfoList deviceInfoList = CVideoDeviceInfo.EnumVideoDevices();
                    if (deviceInfoList?.Count > 0)
                    {
                        foreach (CVideoDeviceInfo deviceInfo in deviceInfoList)
                        {
                            this.cboVideoDevice.AddItem(new CListBoxInt32Item
                            {
                                Text = deviceInfo.DeviceName,
                                Value = deviceInfo.DeviceIndex,
                            });
                        }

                        this.cboVideoDevice._SelectedValue = CAppConfig.VideoDevice;
                    }
                }

                this.cbAllowFingerPrintSignIn.Checked = false;
                this.cbAllowFingerPrintSignIn.Enabled = false;
                if (CLicenseInfo.INSTANCE.IsFingerPrintEnabled)
                {
                    this.cbAllowFingerPrintSignIn.Enabled = true;
                    this.cbAllowFingerPrintSignIn.Checked = CAppConfig.AllowFingerPrintSignIn;

                    // Fingerprint readers are added with their string device id as the value, and
                    // then the saved id is selected.
                    List<IDeviceInfo> deviceInfoList = CDeviceManagerFactory.EnumerateDevices(enDeviceType.FingerPrintReader);
                    if (deviceInfoList?.Count > 0)
                    {
                        foreach (IDeviceInfo deviceInfo in deviceInfoList)
                        {
                            this.cboFingerPrintDevice.AddItem(new CListBoxStringItem
                            {
                                Text = deviceInfo.DeviceName,
                                Value = deviceInfo.DeviceID
                            });
                        }

                        this.cboFingerPrintDevice._SelectedValue = CAppConfig.FingerPrintDevice;
                    }
                }

                this.cbAllowMagnetricStripeCardSignIn.Checked = false;
                this.cbAllowMagnetricStripeCardSignIn.Enabled = false;
                if (CLicenseInfo.INSTANCE.IsMagneticStripeReaderEnabled)
                {
                    this.cbAllowMagnetricStripeCardSignIn.Enabled = true;
                    this.cbAllowMagnetricStripeCardSignIn.Checked = CAppConfig.AllowMageneticStripeCardSignIn;
                    // The magnetic stripe reader value is restored from config.
                    this.cboMagneticStripeCardReader._SelectedValue = CAppConfig.MageneticStripeCardDevice;
                }

            }
        }

        /// <summary>
        /// Registers or updates the desk record for this computer and stores the result in
        /// CAppConfig. It returns the record, returns null if the server save fails, and returns
        /// the argument unchanged when the server lists no desks.
        /// </summary>
        public static VMOrgOfficeSalesDesks AutoAddUpdateSalesDesk(VMOrgOfficeSalesDesks vmClientStation = null)
        {
            List<VMOrgOfficeSalesDesks> clientStations = new List<VMOrgOfficeSalesDesks>();
            CClientContext.Current.LinkedPOS.GetClientStationsList(ref clientStations, null);
            if (clientStations?.Count > 0)
            {
                // With no desk passed in, a new one is built with a name that no existing desk
                // uses. Example: the highest desk id is 4 and "Sales Desk 5" exists, so the loop
                // tries "Sales Desk 5", finds it taken, and then picks "Sales Desk 6". The name
                // check ignores case, and the loop runs at most 1000 minus the highest id times.
                if (vmClientStation == null)
                {
                    vmClientStation = new VMOrgOfficeSalesDesks() { Action = enAction.Add };
                    int number = clientStations.Max(m => m.SalesDeskIdPK);
                    for (int i = number; i < 1000; i++)
                    {
                        number++;
                        vmClientStation.SalesDeskName = "Sales Desk " + number;
                        if (!clientStations.Exists(sd => string.Compare(sd.SalesDeskName, vmClientStation.SalesDeskName, true) == 0))
                            break;
                    }
                    if (!string.IsNullOrWhiteSpace(vmClientStation.SalesDeskName))
                        vmClientStation.OfficeIdFK = CAppConfig.OfficeId;
                }
                if (!string.IsNullOrWhiteSpace(vmClientStation.SalesDeskName))
                {
                    // Stamps the record with this machine's name, processor id, MAC and IP; the
                    // sign-in checks in the browse handler compare these values. Status 1 is set
                    // on every save.
                    vmClientStation.SystemName = CUtility.GetComputerName();
                    vmClientStation.ProcessorID = CUtility.GetProcessorId();
                    vmClientStation.MacAddress = CUtility.GetMACAddress();
                    vmClientStation.IPAddress = CUtility.GetIPAddress();
                    vmClientStation.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                    vmClientStation.ModifiedDate = CDT.GetCurrentDateTime();
                    vmClientStation.OrgOfficeSaleDeskStatusIdFK = 1;

                    if (CClientContext.Current.LinkedPOS.SaveUpdateClientStation(vmClientStation) == enReturnCode.OK)
                    {
                        // Only a successful server save changes the local config; the Key is the
                        // Base64 of the current time's ticks.
                        CAppConfig.SalesDeskId = vmClientStation.SalesDeskIdPK;
                        CAppConfig.SalesDeskName = vmClientStation.SalesDeskName;
                        CAppConfig.SystemName = vmClientStation.SystemName;
                        CAppConfig.HardwareId = vmClientStation.ProcessorID;
                        CAppConfig.MacAddress = vmClientStation.MacAddress;
                        CAppConfig.IPAddress = vmClientStation.IPAddress;
                        CAppConfig.Key = Convert.ToBase64String(BitConverter.GetBytes(CDT.GetCurrentDateTime().Ticks));
                        CAppConfig.SaveUpdate();
                    }
                    else
                        return null;
                }
            }

            return vmClientStation;
        }


        /// <summary>
        /// Shows the desk lookup dialog and decides whether the chosen desk may be bound to this
        /// machine. The finally block applies the choice on every return path once the dialog
        /// returned OK. It runs only when overwriteConfigurations is true, so a rejected choice or
        /// an exception leaves the form unchanged.
        /// </summary>
        private void fldStation__OnBrowseClick(ElteRio.Windows.BrowseField _Field)
        {            
            using (SalesDeskLookupDialog dlg = new SalesDeskLookupDialog())
            {
                bool overwriteConfigurations = false;

                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;

                try
                {
                    // A desk with no system name, processor id or MAC is not bound to any machine
                    // and is accepted without asking.
                    if (string.IsNullOrWhiteSpace(dlg._SelectedSaleDesk.SystemName) &&
                         string.IsNullOrWhiteSpace(dlg._SelectedSaleDesk.ProcessorID) &&
                         string.IsNullOrWhiteSpace(dlg._SelectedSaleDesk.MacAddress))
                    {
                        overwriteConfigurations = true;
                        return;
                    }
                    else if (string.Compare(dlg._SelectedSaleDesk.SystemName, CUtility.GetComputerName(), true) == 0 &&
                        string.Compare(dlg._SelectedSaleDesk.ProcessorID, CUtility.GetProcessorId(), true) == 0 &&
                        string.Compare(dlg._SelectedSaleDesk.MacAddress, CUtility.GetMACAddress(), true) == 0)
                    {
                        overwriteConfigurations = true;
                        return;
                    }
                    else
                        overwriteConfigurations = DialogResult.Yes == Msg.Question(CLocale.GetTextByName("INCORRECT_STATION", "Client station is not setup on this computer. Do you want to overwrite the configurations?"));
                    return;
                    
                }
                finally{
                    if (overwriteConfigurations)
                    {
                        // The fields updated here are the ones btnSave_Click later writes to
                        // config.
                        m_SelectedSaleDesk = dlg._SelectedSaleDesk;

                        this.fldStation._ValueId = dlg._SelectedSaleDesk.SalesDeskIdPK;
                        this.fldStation._Value = dlg._SelectedSaleDesk.SalesDeskName;
                        this.fldOffice._Value = dlg._SelectedSaleDesk.OfficeName;

                        m_OfficeId = dlg._SelectedSaleDesk.OfficeIdFK;
                        m_StationId = dlg._SelectedSaleDesk.SalesDeskIdPK;
                        m_StationName = dlg._SelectedSaleDesk.SalesDeskName;
                        m_OfficeName = dlg._SelectedSaleDesk.OfficeName;
                    }
                }
            }
        }

        /// <summary>
        /// Marks the desk record as an edit, stamps it with this computer's identity, sets status 1
        /// and saves it, returning the server's result code. btnSave_Click calls it before writing
        /// any local setting.
        /// </summary>
        enReturnCode OverwriteConfigurations(VMOrgOfficeSalesDesks _ClientStation)
        {
            _ClientStation.Action = enAction.Edit;
            _ClientStation.SystemName = CUtility.GetComputerName();
            _ClientStation.ProcessorID = CUtility.GetProcessorId();
            _ClientStation.MacAddress = CUtility.GetMACAddress();
            _ClientStation.IPAddress = CUtility.GetIPAddress();
            _ClientStation.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
            _ClientStation.ModifiedDate = CDT.GetCurrentDateTime();
            _ClientStation.OrgOfficeSaleDeskStatusIdFK = 1;
            
            return CClientContext.Current.LinkedPOS.SaveUpdateClientStation(_ClientStation);
        }

        private void cbAllowFaceRecognitionSignIn_CheckedChanged(object sender, EventArgs e)
        {
            // The device group boxes start disabled in the designer and follow their checkbox from
            // here on.
            this.gbAllowFaceRecognitionSignIn.Enabled = this.cbAllowFaceRecognitionSignIn.Checked;
        }

        private void cbAllowFingerPrintSignIn_CheckedChanged(object sender, EventArgs e)
        {
            this.gbAllowFingerPrintSignIn.Enabled = this.cbAllowFingerPrintSignIn.Checked;
        }

        private void cbAllowMagnetricStripeCardSignIn_CheckedChanged(object sender, EventArgs e)
        {
            this.gbMagnetricStripeCardReader.Enabled = this.cbAllowMagnetricStripeCardSignIn.Checked;
        }

        /// <summary>
        /// Validates the form and claims the chosen desk on the server, then writes the settings to
        /// CAppConfig. Each failed check shows a localized error and returns, so the form stays
        /// open and nothing is written.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            VMOrgOfficeSalesDesks clientStation = null;
            if (string.IsNullOrWhiteSpace(this.fldStation._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED", "Please select {0}."), this.fldStation._LabelDisplayText));
                this.fldStation.Focus();
                return;
            }
            // The default desk id is reserved for the back office and cannot be used as a till.
            if (m_StationId == POSConstants.DefaultSalesDesk.SalesDeskIdPK)
            {
                Msg.Err(CLocale.GetTextByName("ERR_SALE_DESK_RESERVED_BACK_OFFICE", "Selected Sale Desk is reserved for Backoffice. Please select/create different Sale Desk."));
                this.fldStation.Focus();
                return;
            }

            if (m_IsDatabaseTabVisited)
            {
                // ValidateSettings returns "OK" (case-insensitive) on success; any other text is
                // shown as a locale key with itself as fallback.
                string validate = this.ctrlDbConnection.ValidateSettings();
                if (string.Compare(validate, "OK", true) != 0)
                {
                    Msg.Err(CLocale.GetTextByName(validate, validate));
                    return;
                }
            }

            // The connection is tested even when the database tab was never opened. In that case
            // the control still holds the config values that Load put there.
            if (!ctrlDbConnection.ValidateConnection())
            {
                Msg.Err(CLocale.GetTextByName("DATABASE_CONNECTION_FAILED", "DATABASE_CONNECTION_FAILED"));
                return;
            }

            // The desk is fetched again by id so that the record saved is the server's current
            // copy.
            CClientContext.Current.LinkedPOS.GetClientStation(m_StationId, ref clientStation);
            if (clientStation == null)
            {
                Msg.Err(CLocale.GetTextByName("ERR_SALES_DESK_NOT_FOUND", "Sales Desk not found."));
                this.fldStation.Focus();
                return;
            }

            // The server record is updated before local settings are written, so if this fails,
            // the local config is left unchanged.
            if (OverwriteConfigurations(clientStation) != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName("ERROR_SAVE_SETTINGS", "Error overwriting configurations. Please try again."));
                return;
            }

            try
            {
                if (m_IsDatabaseTabVisited)
                {
                    CAppConfig.PrimaryAuthentication = this.ctrlDbConnection.AuthenticationType;
                    CAppConfig.PrimaryDBMSType = "SQLServer";
                    CAppConfig.PrimaryDBMSHost = this.ctrlDbConnection.DbHost;
                    CAppConfig.PrimaryDbName = this.ctrlDbConnection.Database;
                    CAppConfig.PrimaryDbUser = this.ctrlDbConnection.DbUser;
                    CAppConfig.PrimaryDbPwd = this.ctrlDbConnection.DbPassword;                    
                }
                if (m_IsSignInTabVisited)
                {
                    // Unlicensed features are forced off even when config had them on;
                    // CRuntimeSettings gets the same values as config.
                    if (CLicenseInfo.INSTANCE.IsFaceRecognitionEnabled)
                    {
                        CRuntimeSettings.AllowFaceRecognitionSignIn = this.cbAllowFaceRecognitionSignIn.Checked;
                        CAppConfig.AllowFaceRecognitionSignIn = this.cbAllowFaceRecognitionSignIn.Checked;
                        // The selected video device is converted with -1 passed as the fallback
                        // value.
                        CAppConfig.VideoDevice = CTypeHelper.ToInt32(this.cboVideoDevice._SelectedValue, -1).Value;
                        CAppConfig.SaveUpdate();
                    }
                    else
                    {
                        CRuntimeSettings.AllowFaceRecognitionSignIn = false;
                        CAppConfig.AllowFaceRecognitionSignIn = false;
                        CAppConfig.VideoDevice = -1;
                        CAppConfig.SaveUpdate();
                    }

                    if (CLicenseInfo.INSTANCE.IsFingerPrintEnabled)
                    {
                        CRuntimeSettings.AllowFingerPrintSignIn = this.cbAllowFingerPrintSignIn.Checked;
                        CAppConfig.AllowFingerPrintSignIn = this.cbAllowFingerPrintSignIn.Checked;
                        // A missing fingerprint selection is stored as an empty string.
                        CAppConfig.FingerPrintDevice = this.cboFingerPrintDevice._SelectedValue?.ToString() ?? string.Empty;
                        CAppConfig.SaveUpdate();
                    }
                    else
                    {
                        CRuntimeSettings.AllowFingerPrintSignIn = false;
                        CAppConfig.AllowFingerPrintSignIn = false;
                        CAppConfig.FingerPrintDevice = string.Empty;
                        CAppConfig.SaveUpdate();
                    }

                    if (CLicenseInfo.INSTANCE.IsMagneticStripeReaderEnabled)
                    {
                        CRuntimeSettings.AllowMageneticStripeCardSignIn = this.cbAllowMagnetricStripeCardSignIn.Checked;
                        CAppConfig.AllowMageneticStripeCardSignIn = this.cbAllowMagnetricStripeCardSignIn.Checked;
                        CAppConfig.MageneticStripeCardDevice = this.cboMagneticStripeCardReader._SelectedValue.ToString();
                        CAppConfig.SaveUpdate();
                    }
                    else
                    {
                        CRuntimeSettings.AllowMageneticStripeCardSignIn = false;
                        CAppConfig.AllowMageneticStripeCardSignIn = false;
                        CAppConfig.MageneticStripeCardDevice = string.Empty;
                        CAppConfig.SaveUpdate();
                    }
                }

                // The office and desk come from the fields set on Load or by the lookup dialog.
                CAppConfig.OfficeId = m_OfficeId;

                CAppConfig.SalesDeskId = m_StationId;
                CAppConfig.SalesDeskName = m_StationName;
                
                // Identity values are taken from clientStation, which OverwriteConfigurations just
                // stamped with this computer's details.
                CAppConfig.SystemName = clientStation.SystemName;
                CAppConfig.HardwareId = clientStation.ProcessorID;
                CAppConfig.MacAddress = clientStation.MacAddress;
                CAppConfig.IPAddress = clientStation.IPAddress;
                CAppConfig.Key = Convert.ToBase64String(BitConverter.GetBytes(CDT.GetCurrentDateTime().Ticks));

                // This final save also persists the database settings assigned above, which have
                // no save call of their own.
                CAppConfig.SaveUpdate();
                Msg.Info(CLocale.GetTextByName("RESTART_PROGRAM", "Program will exit now. Please launch it again."));

                // Setting DialogResult closes the modal form and reports OK to the caller.
                this.DialogResult = DialogResult.OK;
            }
            catch
            {
                // Any exception while writing the settings shows a generic error and leaves the
                // form open. The server record has already been updated by then.
                Msg.Err(CLocale.GetTextByName("ERROR_SAVE_SETTINGS", "Error saving settings."));
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the form without writing anything; edits and any lookup selection are
            // discarded.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
