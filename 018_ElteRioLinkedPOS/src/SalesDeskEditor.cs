/*
 * Shows a modal dialog for adding a sales desk or viewing an existing one. The caller sets
 * SalesDesk before showing the form, because the Load handler reads its Action at once. Loading
 * fills the office list from the LinkedPOS service, then either proposes the next desk number or
 * fetches the stored record and locks the form. Save copies the fields into the view model and
 * sends it to SaveUpdateClientStation. The result either closes the dialog with OK or shows a
 * localized error and keeps it open.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ElteRio.Windows;
using System.Drawing;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;

using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System.Collections.Generic;

namespace ElteRio.LinkedPOS
{
    public class SalesDeskEditor : ThemedForm
    {
        // Main body
        private TableLayoutPanel tblMain;

        // Layout for button
        private TableLayoutPanel tblButton;

        // Cancel button
        private ButtonEx btnCancel;

        // Save and edit button
        private ButtonEx btnSave;

        // Dialog header
        private Heading3 lblHeading;

        // Body Panel
        private PanelEx pnlBody;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Record being edited; on Add, Load replaces the caller's object with a fresh one, so read
        /// it back through SalesDesk afterwards.
        /// </summary>
        private VMOrgOfficeSalesDesks m_SalesDesk;
        private List<VMOrgOffices> m_OfficeList;

        private TextBoxField fldSalesDeskId;
        private Separator separator1;
        private TextBoxField fldSalesDeskName;
        private Separator separator2;
        private ComboBoxInt32ValueField cboOffice;
        private Separator separator3;
        /// <summary>
        /// System name, processor ID, MAC and IP are read-only and only displayed; btnSave_Click
        /// never copies them back.
        /// </summary>
        private TextBoxField fldSystemName;
        private Separator separator4;
        private TextBoxField fldProcessorId;
        private Separator separator5;
        private TextBoxField fldMacAddress;
        private TextBoxField fldIPAddress;
        private Separator separator6;


        public VMOrgOfficeSalesDesks SalesDesk
        {
            get => m_SalesDesk;
            set => m_SalesDesk = value;
        }

        /// <summary>
        /// Layout is applied after InitializeComponent, so every control already exists when it
        /// runs.
        /// </summary>
        public SalesDeskEditor()
        {
            InitializeComponent();
            CLocale.SetLayout(this);
        }

        private void SalesDeskEditor_Load(object sender, EventArgs e)
        {
            // Stops the designer from reaching CClientContext service calls while it renders the
            // form.
            if(DesignMode)
            {
                return;
            }

            CClientContext.Current.LinkedPOS.GetOfficesList(ref m_OfficeList, null);
            // A null list makes the lifted comparison false, so the combo stays empty without
            // throwing.
            if(m_OfficeList?.Count > 0)
            {
                foreach(var office in m_OfficeList)
                {
                    // Each item keeps the office name as text, its key as the value and the whole
                    // office object in Tag.
                    cboOffice.AddItem(new CListBoxInt32Item()
                    {
                        Text = office.OfficeName,
                        Value = office.OfficeIdPK,
                        Tag = office
                    });
                }
                // A new desk defaults to the office configured for this client.
                if(m_SalesDesk.Action == enAction.Add)
                {
                    cboOffice._SelectedValue = CAppConfig.OfficeId;
                }

            }


            if(m_SalesDesk.Action == enAction.Add)
            {
                int clientStationId = 0;
                CClientContext.Current.LinkedPOS.GetMaximumClientStationId(ref clientStationId);
                // Proposes one past the highest stored station number, e.g. a maximum of 7 shows
                // 8.
                fldSalesDeskId._Value = CTypeHelper.ToStr(clientStationId + 1, "1");
                m_SalesDesk = new VMOrgOfficeSalesDesks()
                {
                    Action = enAction.Add
                };
            }
            else
            {
                // The record is reloaded by key into m_SalesDesk; fields are filled only when this
                // returns Success.
                enReturnCode retVal = CClientContext.Current.LinkedPOS.GetClientStation(m_SalesDesk.SalesDeskIdPK, ref m_SalesDesk);
                if(retVal == enReturnCode.Success)
                {
                    m_SalesDesk.Action = enAction.Edit;
                    fldSalesDeskId._Value = CTypeHelper.ToStr(m_SalesDesk.SalesDeskIdPK, "1");
                    cboOffice._SelectedValue = m_SalesDesk.OfficeIdFK;
                    fldSalesDeskName._Value = m_SalesDesk.SalesDeskName;
                    fldSystemName._Value = m_SalesDesk.SystemName;
                    fldProcessorId._Value = m_SalesDesk.ProcessorID;
                    fldMacAddress._Value = m_SalesDesk.MacAddress;
                    fldIPAddress._Value = m_SalesDesk.IPAddress;

                    // Do not allow a user to edit Name and Office
                    fldSalesDeskName._ReadOnly = true;
                    cboOffice._ReadOnly = true;
                    // Every field is now read-only or locked, so saving is switched off for an
                    // existing desk.
                    btnSave.Enabled = false;
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The ID text is parsed back to an int, with -1 passed as the fallback.
            m_SalesDesk.SalesDeskIdPK = CTypeHelper.ToInt32(fldSalesDeskId._Value, -1).Value;
            m_SalesDesk.SalesDeskName = fldSalesDeskName._Value;
            m_SalesDesk.OfficeIdFK = cboOffice._SelectedValue;
            // Created and modified stamps get the same user and time on every save.
            m_SalesDesk.CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
            m_SalesDesk.CreatedDate = CDT.GetCurrentDateTime();
            m_SalesDesk.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
            m_SalesDesk.ModifiedDate = CDT.GetCurrentDateTime();
            m_SalesDesk.OrgOfficeSaleDeskStatusIdFK = 0; //off for new entry

            enReturnCode retVal = CClientContext.Current.LinkedPOS.SaveUpdateClientStation(m_SalesDesk);

            // Only Success sets DialogResult; each error leaves the dialog open so the user can
            // correct the entry.
            switch(retVal)
            {
                case enReturnCode.Success:
                    {
                        DialogResult = DialogResult.OK;
                        break;
                    }
                case enReturnCode.DuplicateRecord:
                case enReturnCode.DuplicateRecordSystemName:
                    {
                        // The message map is keyed by the two-letter language code and the return
                        // code; a case-insensitive match on the generic unknown-error text falls
                        // back to the localized string named after the enum.
                        string sUserMessage = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, retVal];
                        if(string.Compare(sUserMessage, "Unknown error occurred.", true) == 0)
                        {
                            Msg.Err(CLocale.GetTextByName(retVal.ToString()));
                        }

                        else
                        {
                            Msg.Err(CLocale.GetTextByName(retVal.ToString(), sUserMessage));
                        }
                        fldSalesDeskName.Focus();
                        break;
                    }
                // A duplicate processor ID moves focus to the office combo instead of the name
                // field.
                case enReturnCode.DuplicateRecordProcessorId:
                    {
                        string sUserMessage = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, retVal];
                        if (string.Compare(sUserMessage, "Unknown error occurred.", true) == 0)
                        {
                            Msg.Err(CLocale.GetTextByName(retVal.ToString()));
                        }

                        else
                        {
                            Msg.Err(CLocale.GetTextByName(retVal.ToString(), sUserMessage));
                        }
                        cboOffice.Focus();
                        break;
                    }
                default:
                    {
                        string sUserMessage = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, retVal];

                        if(string.Compare(sUserMessage, "Unknown error occurred.", true) == 0)
                        {
                            Msg.Err(CLocale.GetTextByName(retVal.ToString()));
                        }

                        else
                        {
                            Msg.Err(CLocale.GetTextByName(retVal.ToString(), sUserMessage));
                        }
                        break;
                    }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog and reports Cancel to the caller.
            DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a three-row table: a 30-pixel heading, a body that fills the rest and a 40-pixel
        /// button row. In that row, two 50% spacers center the two 125-pixel button columns. Body
        /// fields dock to the top and are added in reverse of their screen order, so the desk
        /// number, added last, sits at the top.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SalesDeskEditor));
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx();
            this.tblButton = new ElteRio.Windows.TableLayoutPanelEx();
            this.btnCancel = new ElteRio.Windows.ButtonEx();
            this.btnSave = new ElteRio.Windows.ButtonEx();
            this.lblHeading = new ElteRio.Windows.Heading3();
            this.pnlBody = new ElteRio.Windows.PanelEx();
            this.fldIPAddress = new ElteRio.Windows.TextBoxField();
            this.separator6 = new ElteRio.Windows.Separator();
            this.fldMacAddress = new ElteRio.Windows.TextBoxField();
            this.separator5 = new ElteRio.Windows.Separator();
            this.fldProcessorId = new ElteRio.Windows.TextBoxField();
            this.separator4 = new ElteRio.Windows.Separator();
            this.fldSystemName = new ElteRio.Windows.TextBoxField();
            this.separator3 = new ElteRio.Windows.Separator();
            this.cboOffice = new ElteRio.Windows.ComboBoxInt32ValueField();
            this.separator2 = new ElteRio.Windows.Separator();
            this.fldSalesDeskName = new ElteRio.Windows.TextBoxField();
            this.separator1 = new ElteRio.Windows.Separator();
            this.fldSalesDeskId = new ElteRio.Windows.TextBoxField();
            this.tblMain.SuspendLayout();
            this.tblButton.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.tblButton, 0, 2);
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.pnlBody, 0, 1);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.Size = new System.Drawing.Size(398, 399);
            this.tblMain.TabIndex = 0;
            // 
            // tblButton
            // 
            this.tblButton.ColumnCount = 4;
            this.tblButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButton.Controls.Add(this.btnCancel, 2, 0);
            this.tblButton.Controls.Add(this.btnSave, 1, 0);
            this.tblButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButton.Location = new System.Drawing.Point(0, 359);
            this.tblButton.Margin = new System.Windows.Forms.Padding(0);
            this.tblButton.Name = "tblButton";
            this.tblButton.RowCount = 1;
            this.tblButton.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButton.Size = new System.Drawing.Size(398, 40);
            this.tblButton.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DisplayText = "";
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnCancel.Location = new System.Drawing.Point(202, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(119, 34);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.DisplayText = "";
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnSave.Location = new System.Drawing.Point(77, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(119, 34);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "SAVE";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblHeading
            // 
            this.lblHeading.AutoSize = true;
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.375F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(398, 30);
            this.lblHeading.TabIndex = 1;
            this.lblHeading.Text = "NEW_SALES_DESK";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblHeading._ThemeEnabled = true;
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.fldIPAddress);
            this.pnlBody.Controls.Add(this.separator6);
            this.pnlBody.Controls.Add(this.fldMacAddress);
            this.pnlBody.Controls.Add(this.separator5);
            this.pnlBody.Controls.Add(this.fldProcessorId);
            this.pnlBody.Controls.Add(this.separator4);
            this.pnlBody.Controls.Add(this.fldSystemName);
            this.pnlBody.Controls.Add(this.separator3);
            this.pnlBody.Controls.Add(this.cboOffice);
            this.pnlBody.Controls.Add(this.separator2);
            this.pnlBody.Controls.Add(this.fldSalesDeskName);
            this.pnlBody.Controls.Add(this.separator1);
            this.pnlBody.Controls.Add(this.fldSalesDeskId);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(3, 33);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(392, 323);
            this.pnlBody.TabIndex = 0;
            // 
            // fldIPAddress
            // 
            this.fldIPAddress._AllowedCahracters = "";
            this.fldIPAddress._BorderBottom = false;
            this.fldIPAddress._LabelText = "IP_ADDRESS";
            this.fldIPAddress._Mandatory = false;
            this.fldIPAddress._NotAllowedCahracters = "";
            this.fldIPAddress._ReadOnly = true;
            this.fldIPAddress._Value = "";
            this.fldIPAddress._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldIPAddress._ValueMaxLength = 100;
            this.fldIPAddress._ValueMinLength = 0;
            this.fldIPAddress._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldIPAddress.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldIPAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldIPAddress.IsInputTranslateable = true;
            this.fldIPAddress.Location = new System.Drawing.Point(6, 271);
            this.fldIPAddress.Margin = new System.Windows.Forms.Padding(0);
            this.fldIPAddress.Name = "fldIPAddress";
            this.fldIPAddress.Size = new System.Drawing.Size(380, 40);
            this.fldIPAddress.TabIndex = 6;
            this.fldIPAddress.TabStop = false;
            // 
            // separator6
            // 
            this.separator6._BorderStyle3D = true;
            this.separator6._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator6._SeparatorHeight = 4;
            this.separator6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator6.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator6.Location = new System.Drawing.Point(6, 267);
            this.separator6.Margin = new System.Windows.Forms.Padding(0);
            this.separator6.Name = "separator6";
            this.separator6.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator6.Size = new System.Drawing.Size(380, 4);
            this.separator6.TabIndex = 11;
            this.separator6.TabStop = false;
            // 
            // fldMacAddress
            // 
            this.fldMacAddress._AllowedCahracters = "";
            this.fldMacAddress._BorderBottom = false;
            this.fldMacAddress._LabelText = "MAC_ADDRESS";
            this.fldMacAddress._Mandatory = false;
            this.fldMacAddress._NotAllowedCahracters = "";
            this.fldMacAddress._ReadOnly = true;
            this.fldMacAddress._Value = "";
            this.fldMacAddress._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldMacAddress._ValueMaxLength = 100;
            this.fldMacAddress._ValueMinLength = 0;
            this.fldMacAddress._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldMacAddress.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldMacAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldMacAddress.IsInputTranslateable = true;
            this.fldMacAddress.Location = new System.Drawing.Point(6, 227);
            this.fldMacAddress.Margin = new System.Windows.Forms.Padding(0);
            this.fldMacAddress.Name = "fldMacAddress";
            this.fldMacAddress.Size = new System.Drawing.Size(380, 40);
            this.fldMacAddress.TabIndex = 5;
            this.fldMacAddress.TabStop = false;
            // 
            // separator5
            // 
            this.separator5._BorderStyle3D = true;
            this.separator5._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator5._SeparatorHeight = 4;
            this.separator5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator5.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator5.Location = new System.Drawing.Point(6, 223);
            this.separator5.Margin = new System.Windows.Forms.Padding(0);
            this.separator5.Name = "separator5";
            this.separator5.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator5.Size = new System.Drawing.Size(380, 4);
            this.separator5.TabIndex = 9;
            this.separator5.TabStop = false;
            // 
            // fldProcessorId
            // 
            this.fldProcessorId._AllowedCahracters = "";
            this.fldProcessorId._BorderBottom = false;
            this.fldProcessorId._LabelText = "HARDWARE_ID";
            this.fldProcessorId._Mandatory = false;
            this.fldProcessorId._NotAllowedCahracters = "";
            this.fldProcessorId._ReadOnly = true;
            this.fldProcessorId._Value = "";
            this.fldProcessorId._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldProcessorId._ValueMaxLength = 100;
            this.fldProcessorId._ValueMinLength = 0;
            this.fldProcessorId._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldProcessorId.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldProcessorId.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldProcessorId.IsInputTranslateable = true;
            this.fldProcessorId.Location = new System.Drawing.Point(6, 183);
            this.fldProcessorId.Margin = new System.Windows.Forms.Padding(0);
            this.fldProcessorId.Name = "fldProcessorId";
            this.fldProcessorId.Size = new System.Drawing.Size(380, 40);
            this.fldProcessorId.TabIndex = 4;
            this.fldProcessorId.TabStop = false;
            // 
            // separator4
            // 
            this.separator4._BorderStyle3D = true;
            this.separator4._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator4._SeparatorHeight = 4;
            this.separator4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator4.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator4.Location = new System.Drawing.Point(6, 179);
            this.separator4.Margin = new System.Windows.Forms.Padding(0);
            this.separator4.Name = "separator4";
            this.separator4.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator4.Size = new System.Drawing.Size(380, 4);
            this.separator4.TabIndex = 7;
            this.separator4.TabStop = false;
            // 
            // fldSystemName
            // 
            this.fldSystemName._AllowedCahracters = "";
            this.fldSystemName._BorderBottom = false;
            this.fldSystemName._LabelText = "SYSTEM_NAME";
            this.fldSystemName._Mandatory = false;
            this.fldSystemName._NotAllowedCahracters = "";
            this.fldSystemName._ReadOnly = true;
            this.fldSystemName._Value = "";
            this.fldSystemName._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldSystemName._ValueMaxLength = 100;
            this.fldSystemName._ValueMinLength = 0;
            this.fldSystemName._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldSystemName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldSystemName.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldSystemName.IsInputTranslateable = true;
            this.fldSystemName.Location = new System.Drawing.Point(6, 139);
            this.fldSystemName.Margin = new System.Windows.Forms.Padding(0);
            this.fldSystemName.Name = "fldSystemName";
            this.fldSystemName.Size = new System.Drawing.Size(380, 40);
            this.fldSystemName.TabIndex = 3;
            this.fldSystemName.TabStop = false;
            // 
            // separator3
            // 
            this.separator3._BorderStyle3D = true;
            this.separator3._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator3._SeparatorHeight = 4;
            this.separator3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator3.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator3.Location = new System.Drawing.Point(6, 135);
            this.separator3.Margin = new System.Windows.Forms.Padding(0);
            this.separator3.Name = "separator3";
            this.separator3.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator3.Size = new System.Drawing.Size(380, 4);
            this.separator3.TabIndex = 5;
            this.separator3.TabStop = false;
            // 
            // cboOffice
            // 
            this.cboOffice._AllowNewValues = false;
            this.cboOffice._LabelText = "OFFICE";
            this.cboOffice._Mandatory = false;
            this.cboOffice._ReadOnly = false;
            this.cboOffice._SelectedIndex = -1;
            this.cboOffice._SelectedText = "";
            this.cboOffice._SelectedValue = int.MinValue;
            this.cboOffice._Sorted = true;
            this.cboOffice._ValueMaxLength = 100;
            this.cboOffice.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboOffice.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboOffice.Location = new System.Drawing.Point(6, 94);
            this.cboOffice.Margin = new System.Windows.Forms.Padding(0);
            this.cboOffice.Name = "cboOffice";
            this.cboOffice.Size = new System.Drawing.Size(380, 41);
            this.cboOffice.TabIndex = 2;
            // 
            // separator2
            // 
            this.separator2._BorderStyle3D = true;
            this.separator2._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator2._SeparatorHeight = 4;
            this.separator2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator2.Location = new System.Drawing.Point(6, 90);
            this.separator2.Margin = new System.Windows.Forms.Padding(0);
            this.separator2.Name = "separator2";
            this.separator2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator2.Size = new System.Drawing.Size(380, 4);
            this.separator2.TabIndex = 3;
            this.separator2.TabStop = false;
            // 
            // fldSalesDeskName
            // 
            this.fldSalesDeskName._AllowedCahracters = "";
            this.fldSalesDeskName._BorderBottom = false;
            this.fldSalesDeskName._LabelText = "SALES_DESK_NAME";
            this.fldSalesDeskName._Mandatory = false;
            this.fldSalesDeskName._NotAllowedCahracters = "";
            this.fldSalesDeskName._ReadOnly = false;
            this.fldSalesDeskName._Value = "";
            this.fldSalesDeskName._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldSalesDeskName._ValueMaxLength = 100;
            this.fldSalesDeskName._ValueMinLength = 0;
            this.fldSalesDeskName._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldSalesDeskName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldSalesDeskName.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldSalesDeskName.IsInputTranslateable = true;
            this.fldSalesDeskName.Location = new System.Drawing.Point(6, 50);
            this.fldSalesDeskName.Margin = new System.Windows.Forms.Padding(0);
            this.fldSalesDeskName.Name = "fldSalesDeskName";
            this.fldSalesDeskName.Size = new System.Drawing.Size(380, 40);
            this.fldSalesDeskName.TabIndex = 1;
            // 
            // separator1
            // 
            this.separator1._BorderStyle3D = true;
            this.separator1._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator1._SeparatorHeight = 4;
            this.separator1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator1.Location = new System.Drawing.Point(6, 46);
            this.separator1.Margin = new System.Windows.Forms.Padding(0);
            this.separator1.Name = "separator1";
            this.separator1.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator1.Size = new System.Drawing.Size(380, 4);
            this.separator1.TabIndex = 1;
            this.separator1.TabStop = false;
            // 
            // fldSalesDeskId
            // 
            this.fldSalesDeskId._AllowedCahracters = "";
            this.fldSalesDeskId._BorderBottom = false;
            this.fldSalesDeskId._LabelText = "SALES_DESK_NO";
            this.fldSalesDeskId._Mandatory = false;
            this.fldSalesDeskId._NotAllowedCahracters = "";
            this.fldSalesDeskId._ReadOnly = true;
            this.fldSalesDeskId._Value = "";
            this.fldSalesDeskId._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldSalesDeskId._ValueMaxLength = 100;
            this.fldSalesDeskId._ValueMinLength = 0;
            this.fldSalesDeskId._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldSalesDeskId.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldSalesDeskId.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldSalesDeskId.IsInputTranslateable = true;
            this.fldSalesDeskId.Location = new System.Drawing.Point(6, 6);
            this.fldSalesDeskId.Margin = new System.Windows.Forms.Padding(0);
            this.fldSalesDeskId.Name = "fldSalesDeskId";
            this.fldSalesDeskId.Size = new System.Drawing.Size(380, 40);
            this.fldSalesDeskId.TabIndex = 0;
            this.fldSalesDeskId.TabStop = false;
            // 
            // SalesDeskEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(400, 424);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SalesDeskEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NEW_SALES_DESK";
            this.Load += new System.EventHandler(this.SalesDeskEditor_Load);
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.tblButton.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
