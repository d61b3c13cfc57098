/*
 * Maintains restaurant departments in a tree and the items linked to the selected department in a
 * grid. On load the tree is filled from the back end, and each node's Tag holds the department
 * view model that every other handler reads. The add, rename and delete buttons all call
 * SaveUpdateRestuDepartment with a different Action value, and the tree changes only when that
 * call returns Success. Clicking a node enables the buttons and refreshes the grid. The grid's
 * load, filter, new and delete callbacks work on whichever department is currently selected in the
 * tree.
 */
namespace ElteRio.LinkedPOS
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing.Printing;
    using System.Linq;
    using System.Windows.Forms;

    using ElteRio.Common;
    using ElteRio.Windows;
    using ElteRio.LinkedPOS.DbContext;
    using ElteRio.LinkedPOS.Exceptions;
    using ElteRio.LinkedPOS.IntegrationKit;


    [ToolboxItem(false)]
    public partial class RestuDepartmentsControl : UserControl
    {
        private string m_SystemDefaultPrinterName = "";
        private List<string> m_InstalledPrinters = new List<string>();
        private VMRestuDepartments m_SelectedDepartment = null;
        private PrinterSettings m_KOTPrinterSetting = new PrinterSettings();
        private CRestuDepartmentPrinterSettings m_SelectedDepartmentSettings = null;

        #region Members
        /// <summary>
        /// Static, so every instance of this control shares them; they keep the item lookup
        /// dialog's last filters between openings.
        /// </summary>
        private static List<CFilter> m_ItemsFilters = null;
        private static CSelectedFilter m_ItemsSelectedFilter = null;
        #endregion

        public RestuDepartmentsControl()
        {
            InitializeComponent();
        }

        #region Events
        private void RestuDepartmentsControl_Load(object sender, EventArgs e)
        {
            // Returns early in the designer, so no back-end call runs there.
            if (DesignMode)
            {
                return;
            }

            SortedList<int, VMRestuDepartments> rList = null;
            enReturnCode _RC = CClientContext.Current.LinkedPOS.GetRestuDepartments(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref rList);
            // Nodes are added only when the call succeeds and returns at least one department.
            // They appear in the SortedList's key order.
            if (_RC == enReturnCode.Success && rList?.Count > 0)
            {
                foreach (var item in rList)
                {
                    tvDepartments.Nodes.Add(new TreeNode() { Text = string.Format("{0}", item.Value.RestuDepartmentName), Tag = item.Value });
                }
            }
        }
        private void btnNewDepartment_Click(object sender, EventArgs e)
        {
            // The duplicate check compares case-insensitively against root nodes only; for
            // example, with an existing node "Bar", entering "BAR" shows the already-exists error
            // and nothing is saved.
            bool _AlreadyExists = false;
            VMRestuDepartments vmData = new VMRestuDepartments();
            using (var form = new DepartmentDialog())
            {
                if (form.ShowDialog(FindForm()) != DialogResult.OK)
                {
                    return;
                }

                vmData.RestuDepartmentName = form.NAME;
            }

            //Check Already there
            string newTitle = string.Format("{0}", vmData.RestuDepartmentName);
            foreach (TreeNode node in tvDepartments.Nodes)
            {
                if (string.Compare(node.Text, newTitle, true) == 0)
                {
                    _AlreadyExists = true;
                    break;
                }
            }

            // If the save does not return Success, nothing is added and no message is shown.
            if (_AlreadyExists == false)
            {
                vmData.Action = enAction.Add;
                if (CClientContext.Current.LinkedPOS.SaveUpdateRestuDepartment(CClientContext.Current.LinkedPOS.CurrentUser.Offices, vmData) == enReturnCode.Success)
                {
                    TreeNode newNode = new TreeNode() { Text = newTitle, Tag = vmData };
                    this.tvDepartments.Nodes.Add(newNode);

                    // Setting SelectedNode in code does not raise NodeMouseClick, so the buttons
                    // and the grid keep their previous state until the user clicks a node.
                    tvDepartments.SelectedNode = newNode;
                }
            }
            else
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_ALREADY_EXISTS", "{0} already exists."), newTitle));
            }
        }
        private void tvDepartments_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Both buttons are disabled first, so a click on a node whose Tag is not a
            // VMRestuDepartments leaves them off.
            btnModifyDepartment.Enabled = false;
            btnDeleteDepartment.Enabled = false;

            if (e.Node != null)
            {
                this.tvDepartments.SelectedNode = e.Node;
                m_SelectedDepartment = e.Node.Tag as VMRestuDepartments;
                if (m_SelectedDepartment != null)
                {
                    //Load Grid
                    GridDepartmentItems.RefreshCurrentPage(false);

                    btnModifyDepartment.Enabled = true;
                    // Delete is enabled only when the id is above 1. A department with id 1 can be
                    // renamed but not deleted.
                    if (m_SelectedDepartment.RestuDepartmentIdPK > 1)
                    {
                        btnDeleteDepartment.Enabled = true;
                    }
                }
            }
        }
        private void btnModifyDepartment_Click(object sender, EventArgs e)
        {
            if (this.tvDepartments.SelectedNode != null)
            {
                VMRestuDepartments vmDepartment = this.tvDepartments.SelectedNode.Tag as VMRestuDepartments;
                if (vmDepartment != null)
                {
                    // The dialog opens pre-filled with the current name. Unlike adding, this path
                    // makes no duplicate-name check.
                    using (var form = new DepartmentDialog() { NAME = vmDepartment.RestuDepartmentName })
                    {
                        if (form.ShowDialog(FindForm()) != DialogResult.OK)
                        {
                            return;
                        }
                        // The name is written into the tagged model before the save, so if the
                        // save fails the model holds the new name while the node text keeps the
                        // old one.
                        vmDepartment.RestuDepartmentName = form.NAME;
                    }

                    vmDepartment.Action = enAction.Update;
                    if (CClientContext.Current.LinkedPOS.SaveUpdateRestuDepartment(CClientContext.Current.LinkedPOS.CurrentUser.Offices, vmDepartment) == enReturnCode.Success)
                    {
                        this.tvDepartments.SelectedNode.Text = vmDepartment.RestuDepartmentName;
                    }
                }
            }
        }
        private void btnDeleteDepartment_Click(object sender, EventArgs e)
        {
            if (this.tvDepartments.SelectedNode != null)
            {
                VMRestuDepartments vmDepartment = this.tvDepartments.SelectedNode.Tag as VMRestuDepartments;
                if (vmDepartment != null)
                {
                    vmDepartment.Action = enAction.Delete;
                    if (CClientContext.Current.LinkedPOS.SaveUpdateRestuDepartment(CClientContext.Current.LinkedPOS.CurrentUser.Offices, vmDepartment) == enReturnCode.Success)
                    {
                        // Only the tree node is removed here; the grid is not refreshed by this
                        // handler.
                        tvDepartments.Nodes.Remove(tvDepartments.SelectedNode);
                    }
                }
            }
        }
        private void GridDepartmentItems__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            // Passing null filters makes the load and filter paths share one fetch routine.
            GridDepartmentItems__OnGridViewFilter(null, includeImages, ref dataSource);
        }
        private void GridDepartmentItems__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            VMRestuDepartments vmDepartment = null;
            // The tree is read through CUtility.InvokeUIMethod. The return inside the lambda only
            // leaves the lambda, so vmDepartment stays null when nothing is selected.
            CUtility.InvokeUIMethod(FindForm(), () =>
            {
                if (this.tvDepartments.SelectedNode == null)
                {
                    return;
                }
                vmDepartment = this.tvDepartments.SelectedNode.Tag as VMRestuDepartments;
            });

            // With no selected department, dataSource is left as the grid passed it in.
            if (vmDepartment == null)
            {
                return;
            }

            //Now call the Back end
            List<VMItem> gList = null;
            // Filters are transformed only when given; the load path sends null. A failed call or
            // an empty list both set dataSource to null.
            if (CClientContext.Current.LinkedPOS.GetRestuDepartmentItems(vmDepartment.RestuDepartmentIdPK, includeImages, filtersList != null ? CAppExtensionMethods.Transform(filtersList) : null, ref gList) == enReturnCode.Success && gList?.Count > 0)
            {
                dataSource = CTypeHelper.ToDataTable(gList, true);
            }
            else
            {
                dataSource = null;
            }
        }
        private void GridDepartmentItems__OnNewButtonClicked(ref DataRow _DataRow)
        {
            if (this.tvDepartments.SelectedNode == null)
            {
                return;
            }

            VMRestuDepartments vmDepartment = this.tvDepartments.SelectedNode.Tag as VMRestuDepartments;
            if (vmDepartment == null)
            {
                return;
            }

            // The dialog starts from the shared static filters and allows picking several items of
            // any type.
            using (ItemLookupDialog form = new ItemLookupDialog
            {
                _Filters = m_ItemsFilters,
                _SelectedFilter = m_ItemsSelectedFilter,
                _ItemType = enItemType.Any,
                _AllowMultipleRowSection = true
            })
            {
                if (form.ShowDialog(FindForm()) != DialogResult.OK)
                {
                    return;
                }
                // The filters are saved back even when no items are picked, so the next lookup
                // reopens with them.
                m_ItemsFilters = form._Filters;
                m_ItemsSelectedFilter = form._SelectedFilter;

                if (form._SelectedItemsList == null || form._SelectedItemsList.Count == 0)
                {
                    return;
                }

                // Only the item ids are sent to the back end. The ref DataRow argument is not
                // filled; the grid is reloaded instead.
                List<string> itmIds = new List<string>();
                foreach (VMItem item in form._SelectedItemsList)
                {
                    itmIds.Add(item.ItemIdPK);
                }

                // The third argument is true when linking items here and false when unlinking them
                // in the delete handler.
                if (CClientContext.Current.LinkedPOS.SaveUpdateRestuDepartmentItems(vmDepartment.RestuDepartmentIdPK, itmIds, true) == enReturnCode.Success)
                {
                    GridDepartmentItems.RefreshCurrentPage(false);
                }
            }
        }
        private void GridDepartmentItems__OnDeleteButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldDeleteRow, ref bool _ShouldRefreshGrid)
        {
            // An invalid row clears _ShouldDeleteRow. The later early returns leave both flags as
            // the grid passed them.
            if (_RowData.IsValid() == false)
            {
                _ShouldDeleteRow = false;
                return;
            }

            if (this.tvDepartments.SelectedNode == null)
            {
                return;
            }

            VMRestuDepartments vmDepartment = this.tvDepartments.SelectedNode.Tag as VMRestuDepartments;
            if (vmDepartment == null)
            {
                return;
            }

            //Get ID
            VMItem vmData = CValueIjector.InjectFrom<VMItem>(new VMItem(), _RowData);

            //now call Back End
            List<string> itmIds = new List<string> { vmData.ItemIdPK };
            // The VMItem is filled from the row's columns by CValueIjector, and only its ItemIdPK
            // is used. On success the grid is refreshed from the back end.
            if (CClientContext.Current.LinkedPOS.SaveUpdateRestuDepartmentItems(vmDepartment.RestuDepartmentIdPK, itmIds, false) == enReturnCode.Success)
            {
                GridDepartmentItems.RefreshCurrentPage(false);
            }
        }
        #endregion

        #region WinForms - Disposer override
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, then lets the base class dispose the
            // child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion
    }
}
