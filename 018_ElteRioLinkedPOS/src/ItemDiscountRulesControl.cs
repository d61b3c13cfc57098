 /*
  * Lists item discount rules in a grid and opens editor dialogs to add, edit or copy them. The
  * grid's initial load and its filter requests both go through one handler, which asks the
  * LinkedPOS client for the definitions that belong to the current user's offices and hands the
  * grid the filled DataTable. Each action first checks one permission on
  * CClientContext.Current.LinkedPOS; if the check does not return Success, a localized error is
  * shown and nothing else happens. The license edition, and for edits also the client mode,
  * decides whether ItemDiscountRuleEditorEx or ItemDiscountRuleEditor opens, and an OK result from
  * the dialog refreshes the grid.
  */
 using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Common;
using ElteRio.Common;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    [ToolboxItem(false)]
    public partial class ItemDiscountRulesControl : UserControl
    {
        //Constructors
        public ItemDiscountRulesControl()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        //Event Handlers
        private void ItemDiscountRulesControl_Load(object sender, EventArgs e)
        {
            this.IsDesignMode();
        }

        /// <summary>
        /// Initial load is the filter path with a null filter list, so the permission check and the
        /// fetch live in one place.
        /// </summary>
        private void GridtemDiscountDefinitions__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            GridtemDiscountDefinitions__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        /// <summary>
        /// On a failed view permission the method returns before the fetch, so dataSource keeps
        /// whatever the grid passed in.
        /// </summary>
        private void GridtemDiscountDefinitions__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(0, (ushort)POSConstants
                                                                                            .DEFAULT_USER_PERMISSION_VIEW_DISCOUNT_RULES.PermissionIdPK) !=
                                                                                            Exceptions.enReturnCode.Success)
            {
                Msg.Err(CLocale.GetTextByName(Exceptions.enReturnCode.SecurityNoAccessPermissionForAction.ToString(),
                            Exceptions.MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2,
                            Exceptions.enReturnCode.SecurityNoAccessPermissionForAction]));
                return;
            }

            // Starts null and is passed by ref to the fetch below, which is expected to fill it
            // before the extension call on it that follows.
            List<VMDiscountDefinitions> lldicountDefinitions = null;

            // A null filtersList is passed on as null; otherwise the CFilter list is converted
            // with Transform before the call, and the final true argument is passed as is.
            CClientContext.Current.LinkedPOS.GetItemDiscountDefinitionList(CClientContext.Current.LinkedPOS
                                                                                            .CurrentUser.Offices,
                                                                                            ref lldicountDefinitions,
                                                                                            filtersList != null ?
                                                                                            filtersList.Transform() : null, 
                                                                                            ref dataSource,
                                                                                            true);
            // Runs after the fetch has filled dataSource, pairing the returned definitions with
            // the table rows the grid will show.
            lldicountDefinitions.TransformDiscountDefinitions(dataSource);
        }

        /// <summary>
        /// Needs the add permission; the new row reference from the grid is not used, because rows
        /// come back only through RefreshCurrentPage after an OK.
        /// </summary>
        private void GridtemDiscountDefinitions__OnNewButtonClicked(ref DataRow _DataRow)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(0, (ushort)POSConstants
                                                                                            .DEFAULT_USER_PERMISSION_ADD_DISCOUNT_RULE.PermissionIdPK) !=
                                                                                            Exceptions.enReturnCode.Success)
            {
                Msg.Err(CLocale.GetTextByName(Exceptions.enReturnCode.SecurityNoAccessPermissionForAction.ToString(),
                            Exceptions.MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2,
                            Exceptions.enReturnCode.SecurityNoAccessPermissionForAction]));
                return;
            }

            // Edition alone picks the editor here; Franchise gets ItemDiscountRuleEditorEx, every
            // other edition ItemDiscountRuleEditor, with the same title, mode, entity state and
            // Table value.
            if(CLicenseInfo.INSTANCE.Edition == enEdition.Franchise)
            {
                using (var frm = new ItemDiscountRuleEditorEx()
                {
                    ObjectMode      = enObjectMode.New,
                    Title           = CLocale.GetTextByName("DISCOUNT", "Discount"),
                    EntityState     = enEntityState.New,
                    Table           = 7
                })

                if (frm.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    GridtemDiscountDefinitions.RefreshCurrentPage();
                }
            }
            else
            {
                using (var frm = new ItemDiscountRuleEditor()
                {
                    Title           = CLocale.GetTextByName("DISCOUNT", "Discount"),
                    ObjectMode      = enObjectMode.New,
                    EntityState     = enEntityState.New,
                    Table           = 7
                })

                if(frm.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    GridtemDiscountDefinitions.RefreshCurrentPage();
                }
            }
        }

        /// <summary>
        /// Unlike New and Copy, this handler does not refresh the grid itself; it reports through
        /// _ShouldRefreshGrid so the grid decides.
        /// </summary>
        private void GridtemDiscountDefinitions__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            // Cleared before the permission check so a denied edit leaves the grid as it is.
            _ShouldRefreshGrid = false;
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(0, (ushort)POSConstants
                                                                                            .DEFAULT_USER_PERMISSION_MODIFY_DISCOUNT_RULE.PermissionIdPK) !=
                                                                                            Exceptions.enReturnCode.Success)
            {
                Msg.Err(CLocale.GetTextByName(Exceptions.enReturnCode.SecurityNoAccessPermissionForAction.ToString(),
                            Exceptions.MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2,
                            Exceptions.enReturnCode.SecurityNoAccessPermissionForAction]));
                return;
            }

            // Copies matching columns of the grid row into a fresh view model, mainly so
            // DiscountDefinitionIdPK is known for the fetch below.
            VMDiscountDefinitions dd = CValueIjector.InjectFrom<VMDiscountDefinitions>(new VMDiscountDefinitions(), _RowData);
            // Fetches the stored definition by its key and lets the service fill dd by ref, so the
            // editor opens on that result and not only on what the grid row shows.
            CClientContext.Current.LinkedPOS.GetItemDiscountDefinition(dd.DiscountDefinitionIdPK, ref dd);


            // Edit needs both Franchise edition and HeadOffice client mode for the extended
            // editor; a Franchise client in another mode gets ItemDiscountRuleEditor, which
            // differs from the edition-only test used by New and Copy.
            if (CLicenseInfo.INSTANCE.Edition == enEdition.Franchise && CLicenseInfo.INSTANCE.ClientMode == enClientMode.HeadOffice)
            {
                using (var frm = new ItemDiscountRuleEditorEx()
                {
                    ObjectMode = enObjectMode.Edit,
                    _DiscountDefinition = dd
                })

                    _ShouldRefreshGrid = frm.ShowDialog(this.FindForm()) == DialogResult.OK;
            }
            else
            {
                using (var frm = new ItemDiscountRuleEditor()
                {
                    ObjectMode = enObjectMode.Edit,
                    _DiscountDefinition = dd
                })

                    _ShouldRefreshGrid = frm.ShowDialog(this.FindForm()) == DialogResult.OK;
            }
        }
        
        /// <summary>
        /// Goes through the grid's edit button action, so a double-click runs the same permission
        /// check and editor choice as the Edit button.
        /// </summary>
        private void GridtemDiscountDefinitions__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            GridtemDiscountDefinitions.PerformEditButtonClick();
        }

        /// <summary>
        /// Copying creates a new rule, so it is gated by the add permission, not the modify one.
        /// </summary>
        private void GridtemDiscountDefinitions__OnCopyButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(0, (ushort)POSConstants
                                                                                            .DEFAULT_USER_PERMISSION_ADD_DISCOUNT_RULE.PermissionIdPK) !=
                                                                                            Exceptions.enReturnCode.Success)
            {
                Msg.Err(CLocale.GetTextByName(Exceptions.enReturnCode.SecurityNoAccessPermissionForAction.ToString(),
                            Exceptions.MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2,
                            Exceptions.enReturnCode.SecurityNoAccessPermissionForAction]));
                return;
            }

            // Same edition-only choice as New; the dialog gets ObjectMode Clone with EntityState
            // New, seeded from the selected row.
            if (CLicenseInfo.INSTANCE.Edition == enEdition.Franchise)
            {
                // The definition here comes straight from the grid row's columns with no fetch by
                // key, unlike the edit path, so only the data the row carries reaches the clone
                // editor.
                using (var frm = new ItemDiscountRuleEditorEx()
                {
                    ObjectMode = enObjectMode.Clone,
                    Title = CLocale.GetTextByName("DISCOUNT", "Discount"),
                    _DiscountDefinition = CValueIjector.InjectFrom<VMDiscountDefinitions>(new VMDiscountDefinitions(), _RowData),
                    EntityState = enEntityState.New,
                    Table = 7
                })

                    if (frm.ShowDialog(this.FindForm()) == DialogResult.OK)
                    {
                        GridtemDiscountDefinitions.RefreshCurrentPage();
                    }
            }
            else
            {
                using (var frm = new ItemDiscountRuleEditor()
                {
                    ObjectMode = enObjectMode.Clone,
                    Title = CLocale.GetTextByName("DISCOUNT", "Discount"),
                    _DiscountDefinition = CValueIjector.InjectFrom<VMDiscountDefinitions>(new VMDiscountDefinitions(), _RowData),
                    EntityState = enEntityState.New,
                    Table = 7
                })

                    if (frm.ShowDialog(this.FindForm()) == DialogResult.OK)
                    {
                        GridtemDiscountDefinitions.RefreshCurrentPage();
                    }
            }
        }
    }
}
