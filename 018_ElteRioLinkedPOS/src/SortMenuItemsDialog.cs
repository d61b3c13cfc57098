using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Puts the item buttons of a menu tab in a new order. The caller passes the buttons in
    /// MenuItemList and, after OK, reads them back in the chosen order.
    /// </summary>
    public partial class SortMenuItemsDialog : ThemedForm
    {
        // The buttons in the order the list box shows their names.
        private List<ButtonFlat> m_Sorted = new List<ButtonFlat>();

        public List<ButtonFlat> MenuItemList { get; set; }

        public SortMenuItemsDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void SortMenuItemsDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = CLocale.GetTextByName("SORT_MENU_ITEMS", "Sort Menu Items");
            lblHeading.Text = Text;

            if (MenuItemList != null)
            {
                foreach (ButtonFlat btn in MenuItemList)
                {
                    m_Sorted.Add(btn);
                    lstMenuItems.Items.Add(btn.Text);
                }
            }
            if (lstMenuItems.Items.Count > 0)
            {
                lstMenuItems.SelectedIndex = 0;
            }
            ActiveControl = lstMenuItems;
        }

        private void MoveSelected(int _Offset)
        {
            int index = lstMenuItems.SelectedIndex;
            int newIndex = index + _Offset;
            if (index < 0 || newIndex < 0 || newIndex >= lstMenuItems.Items.Count)
            {
                return;
            }

            ButtonFlat btn = m_Sorted[index];
            m_Sorted.RemoveAt(index);
            m_Sorted.Insert(newIndex, btn);
            lstMenuItems.Items.RemoveAt(index);
            lstMenuItems.Items.Insert(newIndex, btn.Text);
            lstMenuItems.SelectedIndex = newIndex;
        }

        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            MoveSelected(-1);
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            MoveSelected(1);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            MenuItemList = new List<ButtonFlat>(m_Sorted);
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
