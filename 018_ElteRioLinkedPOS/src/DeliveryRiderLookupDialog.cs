/*
 * Lets the user pick a delivery rider from a grid, or create or edit one. The grid's load and
 * filter events fetch riders from CClientContext.Current.LinkedPOS and bind them as a DataTable.
 * Pressing OK on a valid row copies it into UserProfile and closes with DialogResult.OK, so
 * callers read UserProfile after ShowDialog returns OK.
 */
using System;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System.Collections.Generic;
using System.Data;

namespace ElteRio.LinkedPOS
{
    public partial class DeliveryRiderLookupDialog : ThemedForm
    {
        #region Variables

        /// <summary>
        /// Stays null until OK is pressed on a valid row.
        /// </summary>
        private VMUserProfile m_UserProfile;

        #endregion

        #region Properties

        public VMUserProfile UserProfile
        {
            get { return m_UserProfile; }
        }

        #endregion

        #region Constructor

        public DeliveryRiderLookupDialog()
        {
            InitializeComponent();
        }

        #endregion

        #region Load Events

        private void DeliveryRiderLookupDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;
        }

        #endregion

        private void PGUserProfiles__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            // Passing a null filter list fetches the unfiltered rider list.
            PGUserProfiles__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        private void PGUserProfiles__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMUserProfile> userProfileList = null;
            // A null filter list is sent as null rather than transformed.
            var ret = CClientContext.Current.LinkedPOS.GetDeliveryRidersList(ref userProfileList, filtersList == null ? null : filtersList.Transform());
            if (ret != enReturnCode.Success)
            {
                var descr = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, ret];
                // When the mapped description is only the generic text, just the code's localized
                // name is shown; otherwise the description is passed along too.
                if (string.Compare(descr, "Unknown error occurred.", true) == 0)
                    Msg.Err(CLocale.GetTextByName(ret.ToString()), null);
                else
                    Msg.Err(CLocale.GetTextByName(ret.ToString(), descr), null);
                // On failure dataSource is left as the grid passed it in.
                return;
            }

            dataSource = userProfileList.ToDataTable(true);

        }

        private void PGUserProfiles__OnOkButtonClicked(int _RowIndex, DataRow _RowData)
        {
            // An invalid row is ignored and the dialog stays open.
            if (!_RowData.IsValid()) return;

            m_UserProfile = new VMUserProfile().InjectFrom<VMUserProfile>(_RowData);

            DialogResult = DialogResult.OK;
        }

        private void PGUserProfiles__OnNewButtonClicked(ref DataRow _DataRow)
        {
            // The new profile is fixed to the default rider role and designation, so once saved it
            // belongs in this list.
            using (var _UserProfileEditor = new UserProfileEditor
            {
                UserProfile = new VMUserProfile { Action = enAction.Create, ProfileIdPK = -1 },
                AllowChangingRoles = false,
                SelectedRoles = new[] {POSConstants.DefaultUserRoleDeliveryRider.RoleIdPK},
                AllowChangingDesignations = false,
                SelectedDesignation = POSConstants.DefaultUserDesignationDeliveryRider.DesignationIdPK
            })
            {
                if (_UserProfileEditor.ShowDialog(this) == DialogResult.OK)
                {
                    PGUserProfiles.RefreshCurrentPage(false);
                }
            }
        }

        private void PGUserProfiles__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            // Stays false if the profile lookup returns nothing or the editor is cancelled.
            _ShouldRefreshGrid = false;

            // This local shadows the field, so the field stays unchanged; only its ProfileIdPK is
            // used.
            var m_UserProfile = new VMUserProfile().InjectFrom<VMUserProfile>(_RowData);

            VMUserProfile _VMUserProfile = null;
            // The return code is not checked; a null result means no editor opens.
            CClientContext.Current.LinkedPOS.GetUserProfile(m_UserProfile.ProfileIdPK, ref _VMUserProfile);

            if (_VMUserProfile != null)
            {
                _VMUserProfile.Action = enAction.Edit;
                using (var _UserProfileEditor = new UserProfileEditor { UserProfile = _VMUserProfile })
                {
                    _ShouldRefreshGrid = (_UserProfileEditor.ShowDialog(this) == DialogResult.OK);
                }
            }
        }

        private void PGUserProfiles__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            // Routes through the grid's edit button, so the edit handler above runs.
            PGUserProfiles.PerformEditButtonClick();
        }
    }
}
