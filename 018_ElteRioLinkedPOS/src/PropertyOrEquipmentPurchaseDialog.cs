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
    /// Records the purchase of a property, plant or equipment item. The price is paid with the
    /// chosen payment mode and booked into the properties, plant and equipment account. OK means
    /// the purchase was saved.
    /// </summary>
    public partial class PropertyOrEquipmentPurchaseDialog : ThemedForm
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMPropertiesAndEquipment m_PropertyOrEquipment = new VMPropertiesAndEquipment();
        /// <summary>
        /// The saved item; its id is set by the save.
        /// </summary>
        public VMPropertiesAndEquipment PropertyOrEquipment
        {
            get { return m_PropertyOrEquipment; }
        }

        public PropertyOrEquipmentPurchaseDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void PropertyOrEquipmentPurchaseDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;
            fldPaymentMode.DiscountCouponVisible = false;
            fldPaymentMode._SelectedValue = (int)enPaymentMode.CASH;
            fldPurchaseDate._Value = CDT.GetCurrentDateTime();
            fldCode._Mandatory = true;
            fldName._Mandatory = true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(fldCode._Value) || string.IsNullOrWhiteSpace(fldName._Value))
            {
                Msg.Warn(CLocale.GetTextByName("ERR_ENTER_CODE_AND_NAME", "Please enter the code and the name."), this);
                return;
            }
            if (fldPurchasePrice._Value <= decimal.Zero)
            {
                Msg.Warn(CLocale.GetTextByName("ERR_ENTER_PURCHASE_PRICE", "Please enter the purchase price."), this);
                return;
            }

            int userId = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
            DateTime purchaseDate = fldPurchaseDate._Value ?? CDT.GetCurrentDateTime();

            m_PropertyOrEquipment.Action = enAction.Create;
            m_PropertyOrEquipment.PropertiesAndEquipmentCode = fldCode._Value.Trim();
            m_PropertyOrEquipment.PropertiesAndEquipmentName = fldName._Value.Trim();
            m_PropertyOrEquipment.SerialOrIdentificationNo = fldSerialNo._Value;
            m_PropertyOrEquipment.PurchasePrice = fldPurchasePrice._Value;
            m_PropertyOrEquipment.PurchaseDate = purchaseDate;
            m_PropertyOrEquipment.PurchaseBy = userId;
            m_PropertyOrEquipment.PurchaseComments = fldComments._Value;
            // A new item is worth what was paid for it until it is revalued.
            m_PropertyOrEquipment.CurrentBookValuePrice = fldPurchasePrice._Value;
            m_PropertyOrEquipment.CurrentBookValueDate = purchaseDate;
            m_PropertyOrEquipment.CurrentBookValueBy = userId;
            m_PropertyOrEquipment.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;

            m_PropertyOrEquipment.PaymentInfo.PaymentMode = fldPaymentMode._SelectedValue;
            m_PropertyOrEquipment.PaymentInfo.DueAmount = fldPurchasePrice._Value;
            m_PropertyOrEquipment.PaymentInfo.SettledAmount = fldPurchasePrice._Value;
            m_PropertyOrEquipment.PaymentInfo.Comments = fldComments._Value;
            m_PropertyOrEquipment.PaymentInfo.StartEndOfDayId = CRuntimeSettings.StartEndOfDayId;
            m_PropertyOrEquipment.PaymentInfo.OfficeId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
            m_PropertyOrEquipment.PaymentInfo.SaleDeskId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
            m_PropertyOrEquipment.PaymentInfo.UserId = userId;

            enReturnCode rc = CClientContext.Current.LinkedPOS.SavePropertyOrEquipmentPurchase(m_PropertyOrEquipment);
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
                Actions = "PROPERTY_OR_EQUIPMENT_PURCHASED",
                Description = string.Format("{0} ({1}) = {2}", m_PropertyOrEquipment.PropertiesAndEquipmentName, m_PropertyOrEquipment.PropertiesAndEquipmentCode, m_PropertyOrEquipment.PurchasePrice)
            });

            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
