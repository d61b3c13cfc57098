/*
 * Shows discount coupon definitions in a grid whose columns come from the designer, and routes the
 * grid's load, filter, new, edit and double-click events to the LinkedPOS client context. Loading
 * and filtering share one handler, and adding or editing opens a DiscountCouponRuleEditor dialog.
 * Each data or dialog handler first checks permissions and shows a localized permission-denied
 * error when the check does not return Success. When the control loads, the office column is shown
 * only for the Enterprise edition.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class DiscountCouponRulesControl : UserControl
    {
        #region constructors

        public DiscountCouponRulesControl()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        #endregion constructors

        private void DiscountCouponRulesControl_Load(object sender, EventArgs e)
        {
            // Returns before CClientContext.Current is read, so the control can open in the
            // designer.
            if (this.IsDesignMode())
                return;

            if (this.GridDiscountCoupons._Columns != null)
            {
                // The column is found by its DataPropertyName rather than its position, so
                // reordering the designer columns does not break this.
                if (this.GridDiscountCoupons._Columns.FirstOrDefault(x => string.Compare(x.DataPropertyName, "OfficeName") == 0) != null)
                {
                    this.GridDiscountCoupons._Columns.FirstOrDefault(x => string.Compare(x.DataPropertyName, "OfficeName") == 0).Visible = (CClientContext.Current.LinkedPOS.Edition == enEdition.EnterpriseEdition);
                }
            }
        }

        #region private methods

        private void GridDiscountCoupons__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            // Passing null filters makes the filter handler send null instead of transformed
            // filters, which gives the unfiltered first load.
            GridDiscountCoupons__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        private void GridDiscountCoupons__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            // Either the system administrator id or the view-rules id is passed. On any result
            // other than Success, dataSource is returned unchanged.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                (ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK,
                (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_DISCOUNT_COUPON_RULES.PermissionIdPK) != enReturnCode.Success)
            {
                // The message is looked up by the return code's name, with the MsgMap entry for
                // the current language's ISO2 code passed alongside it.
                ElteRio.Windows.Msg.Err(
                    CLocale.GetTextByName(
                    enReturnCode.PermissionDenied.ToString(),
                    MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.PermissionDenied]), null);
                return;
            }

            List<VMDiscountCouponDefinitions> discountCouponDefinitionsList = new List<VMDiscountCouponDefinitions>();
            // Both the list and dataSource are filled for the current user's offices. The next
            // line then uses the list to adjust the rows in dataSource, so the two calls must stay
            // in this order.
            CClientContext.Current.LinkedPOS.GetDiscountCouponDefinitionsList(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref discountCouponDefinitionsList, filtersList != null ? filtersList.Transform() : null, ref dataSource, true);
            discountCouponDefinitionsList.TransformDiscountCouponDefinitions(dataSource);
        }

        private void GridDiscountCoupons__OnNewButtonClicked(ref DataRow _DataRow)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                (ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK,
                (ushort)POSConstants.DEFAULT_USER_PERMISSION_ADD_DISCOUNT_COUPON_RULE.PermissionIdPK) != enReturnCode.Success)
            {
                ElteRio.Windows.Msg.Err(
                    CLocale.GetTextByName(
                    enReturnCode.PermissionDenied.ToString(),
                    MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.PermissionDenied]), null);
                return;
            }

            // The dialog is opened in Add mode with a localized title. The grid is refreshed only
            // when the dialog returns OK.
            using (DiscountCouponRuleEditor dialog = new DiscountCouponRuleEditor() { Title = CLocale.GetTextByName("DISCOUNT_COUPON", "Discount Coupon"), ObjectMode = enObjectMode.Add })
            {
                if (dialog.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    GridDiscountCoupons.RefreshCurrentPage(false);
                }
            }
        }

        private void GridDiscountCoupons__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            // The flag is cleared first, so a denied permission or a cancelled dialog leaves the
            // grid unrefreshed.
            _ShouldRefreshGrid = false;
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                (ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK,
                (ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_DISCOUNT_COUPON_RULE.PermissionIdPK) != enReturnCode.Success)
            {
                ElteRio.Windows.Msg.Err(
                    CLocale.GetTextByName(
                    enReturnCode.PermissionDenied.ToString(),
                    MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.PermissionDenied]), null);
                return;
            }

            VMDiscountCouponDefinitions discountCouponDefinition = null;
            // The first field of the row is converted to an int and used as the definition id. A
            // value that cannot be converted makes Convert.ToInt32 throw.
            CClientContext.Current.LinkedPOS.GetDiscountCouponDefinition(Convert.ToInt32(_RowData[0]), ref discountCouponDefinition);

            using (DiscountCouponRuleEditor dialog = new DiscountCouponRuleEditor() { ObjectMode = enObjectMode.Edit, _DiscountCouponDefinition = discountCouponDefinition })
            {
                if (dialog.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    // The grid refreshes itself through this ref flag, unlike the add path, which
                    // calls RefreshCurrentPage directly.
                    _ShouldRefreshGrid = true;
                }
            }
        }

        private void GridDiscountCoupons__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            // Double-click goes through the edit button, so it gets the same permission check and
            // dialog.
            GridDiscountCoupons.PerformEditButtonClick();
        }

        #endregion private methods
    }
}
