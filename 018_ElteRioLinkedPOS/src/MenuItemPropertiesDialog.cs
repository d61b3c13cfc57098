using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Properties of a menu item in the menu designer: the kitchen department that prepares it.
    /// OK assigns the item to the chosen department, which takes it out of any other department.
    /// </summary>
    public partial class MenuItemPropertiesDialog : ThemedForm
    {
        private int m_CurrentDepartmentId = -1;

        public VMItem Item { get; set; }

        /// <summary>
        /// The restaurant departments by name.
        /// </summary>
        public Dictionary<string, VMRestuDepartments> Departments { get; set; }

        public MenuItemPropertiesDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void MenuItemPropertiesDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = CLocale.GetTextByName("MENU_ITEM_PROPERTIES", "Menu Item Properties");
            lblHeading.Text = Text;
            fldItemName._Value = Item?.ItemName ?? "";

            if (Departments != null)
            {
                foreach (VMRestuDepartments dept in Departments.Values)
                {
                    cboDepartment.AddItem(new CListBoxInt32Item() { Text = dept.RestuDepartmentName, Value = dept.RestuDepartmentIdPK, Tag = dept });
                }
            }

            if (Item != null)
            {
                VMRestuDepartments current = null;
                if (CClientContext.Current.LinkedPOS.GetItemRestuDepartments(Item.ItemIdPK, ref current) == enReturnCode.Success && current != null)
                {
                    m_CurrentDepartmentId = current.RestuDepartmentIdPK;
                    cboDepartment._SelectedValue = m_CurrentDepartmentId;
                }
            }

            ActiveControl = cboDepartment;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (Item == null || cboDepartment._SelectedItem == null)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED", "Please select {0}."), cboDepartment._LabelDisplayText), this);
                return;
            }

            int departmentId = cboDepartment._SelectedValue;
            if (departmentId != m_CurrentDepartmentId)
            {
                enReturnCode ret = CClientContext.Current.LinkedPOS.SaveUpdateRestuDepartmentItems(departmentId, new List<string>() { Item.ItemIdPK }, true);
                if (ret != enReturnCode.Success)
                {
                    Msg.Err(CLocale.GetTextByName(ret.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, ret]), this);
                    return;
                }
            }

            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
