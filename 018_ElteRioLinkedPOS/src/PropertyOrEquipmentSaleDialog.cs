using System;
using System.Diagnostics;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Records the sale of a property, plant or equipment item bought earlier. The sale price is
    /// received with the chosen payment mode. OK means the sale was saved.
    /// </summary>
    public partial class PropertyOrEquipmentSaleDialog : ThemedForm
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMPropertiesAndEquipment m_PropertyOrEquipment = null;
        /// <summary>
        /// Set before the dialog is shown; the item is read in Load and completed on save.
        /// </summary>
        public VMPropertiesAndEquipment PropertyOrEquipment
        {
            get { return m_PropertyOrEquipment; }
            set { m_PropertyOrEquipment = value; }
        }

        public PropertyOrEquipmentSaleDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void PropertyOrEquipmentSaleDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode || m_PropertyOrEquipment == null) return;
            fldCode._Value = m_PropertyOrEquipment.PropertiesAndEquipmentCode;
            fldName._Value = m_PropertyOrEquipment.PropertiesAndEquipmentName;
            fldSerialNo._Value = m_PropertyOrEquipment.SerialOrIdentificationNo;
            fldBookValue._Value = m_PropertyOrEquipment.CurrentBookValuePrice;
            fldCode._ReadOnly = true;
            fldName._ReadOnly = true;
            fldSerialNo._ReadOnly = true;
            fldBookValue._ReadOnly = true;
            fldPaymentMode.DiscountCouponVisible = false;
            fldPaymentMode._SelectedValue = (int)enPaymentMode.CASH;

            // An item already sold is shown as it was sold and cannot be sold again.
            if (m_PropertyOrEquipment.SaleDate.HasValue)
            {
                fldSalePrice._Value = m_PropertyOrEquipment.SalePrice;
                fldSaleDate._Value = m_PropertyOrEquipment.SaleDate;
                fldComments._Value = m_PropertyOrEquipment.SaleComments;
                fldSalePrice._ReadOnly = true;
                fldSaleDate._ReadOnly = true;
                fldComments._ReadOnly = true;
                fldPaymentMode._ReadOnly = true;
                btnSave.Enabled = false;
            }
            else
            {
                fldSalePrice._Value = m_PropertyOrEquipment.CurrentBookValuePrice;
                fldSaleDate._Value = CDT.GetCurrentDateTime();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (m_PropertyOrEquipment == null) return;
            if (fldSalePrice._Value <= decimal.Zero)
            {
                Msg.Warn(CLocale.GetTextByName("ERR_ENTER_SALE_PRICE", "Please enter the sale price."), this);
                return;
            }

            int userId = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
            m_PropertyOrEquipment.Action = enAction.Update;
            m_PropertyOrEquipment.SalePrice = fldSalePrice._Value;
            m_PropertyOrEquipment.SaleDate = fldSaleDate._Value ?? CDT.GetCurrentDateTime();
            m_PropertyOrEquipment.SaleBy = userId;
            m_PropertyOrEquipment.SaleComments = fldComments._Value;

            m_PropertyOrEquipment.PaymentInfo.PaymentMode = fldPaymentMode._SelectedValue;
            m_PropertyOrEquipment.PaymentInfo.DueAmount = fldSalePrice._Value;
            m_PropertyOrEquipment.PaymentInfo.SettledAmount = fldSalePrice._Value;
            m_PropertyOrEquipment.PaymentInfo.Comments = fldComments._Value;
            m_PropertyOrEquipment.PaymentInfo.StartEndOfDayId = CRuntimeSettings.StartEndOfDayId;
            m_PropertyOrEquipment.PaymentInfo.OfficeId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
            m_PropertyOrEquipment.PaymentInfo.SaleDeskId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
            m_PropertyOrEquipment.PaymentInfo.UserId = userId;

            enReturnCode rc = CClientContext.Current.LinkedPOS.SavePropertyOrEquipmentSale(m_PropertyOrEquipment);
            if (rc != enReturnCode.OK)
            {
                ReturnCodeHandler.Handle(rc);
                return;
            }

            CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
            {
                AuditIdPK = Guid.NewGuid().ToString(),
                ActionDate = CDT.GetCurrentDateTime(),
                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                AuditEntity = "BACKOFFICE",
                Actions = "PROPERTY_OR_EQUIPMENT_SOLD",
                Description = string.Format("{0} ({1}) = {2}", m_PropertyOrEquipment.PropertiesAndEquipmentName, m_PropertyOrEquipment.PropertiesAndEquipmentCode, m_PropertyOrEquipment.SalePrice)
            });

            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
