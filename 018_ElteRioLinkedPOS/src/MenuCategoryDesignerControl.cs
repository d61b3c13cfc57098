/*
 * Lets a user edit one menu category: Load fills a first "ITEMS" tab with item buttons and adds
 * one tab per sub-category, each holding its own FlowLayoutPanel of ButtonFlat buttons whose Tag
 * is the VMItem. Toolbar handlers add, delete, sort and inspect items and add or remove
 * sub-category tabs, working on the panel that is child 0 of the selected tab. State shared by the
 * handlers is the highlighted button in m_SelctedButton and the per-panel id dictionaries in
 * MenuItems, which reject duplicate items within one panel. GetMenuItems later turns the tab order
 * and button order into a new VMRestuMenuCategory. The category must be supplied through the
 * public constructor before the control loads, and several handlers end by re-running the
 * modify-menu permission check so that any buttons they re-enabled are disabled again for users
 * without that permission.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.AppContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Properties;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{

    public partial class MenuCategoryDesignerControl : UserControl
    {
        #region Properties
        /// <summary>
        /// The item button last chosen by Click or MouseUp; it is drawn with enButtonType.Info
        /// while every other button is Default, and delete, properties and the insertion point for
        /// newly added items all read it.
        /// </summary>
        private ButtonFlat m_SelctedButton;
        /// <summary>
        /// Static, so the filters and selected filter chosen in the item lookup dialog carry over
        /// between every instance of this control in the process; both stay null until a lookup
        /// dialog first closes with OK.
        /// </summary>
        private static List<CFilter> m_ItemsFilters;
        private static CSelectedFilter m_ItemsSelectedFilter;

        public string MenuName { get; set; } = "Default";
        /// <summary>
        /// Returns the category given to the constructor, or the empty category created by the
        /// field initializer when none was given.
        /// </summary>
        public VMRestuMenuCategory MenuCategory => m_MenuCategory;
        /// <summary>
        /// Keyed by each tab's FlowLayoutPanel, with an inner dictionary keyed by item id; a panel
        /// gets an entry only once an item is added to it. It is used to reject duplicates, while
        /// the on-screen order of buttons, not this dictionary, is what GetMenuItems saves.
        /// </summary>
        public Dictionary<FlowLayoutPanel, Dictionary<string, VMItem>> MenuItems
        {
            get { return m_MenuItems; }
        }

        /// <summary>
        /// Builds a new dictionary from the application cache on every read, keyed by department
        /// name ignoring case, so two cache entries with the same name collapse into one and the
        /// later entry wins. Callers test Count &gt; 1 repeatedly, each time walking the cache
        /// again.
        /// </summary>
        public static Dictionary<string, VMRestuDepartments> Departments
        {
            get
            {
                Dictionary<string, VMRestuDepartments> list = new Dictionary<string, VMRestuDepartments>(StringComparer.OrdinalIgnoreCase);

                foreach (VMCacheIntItem item in CAppCache.INSTANCE.RestaurantDepartments)
                {
                    list[item.Txt] = new VMRestuDepartments
                    {
                        RestuDepartmentIdPK = item.Val,
                        RestuDepartmentName = item.Txt
                    };
                }

                return list;
            }
        }
        private VMRestuMenuCategory m_MenuCategory = new VMRestuMenuCategory();
        private Dictionary<FlowLayoutPanel, Dictionary<string, VMItem>> m_MenuItems = new Dictionary<FlowLayoutPanel, Dictionary<string, VMItem>>();

        #endregion
        /// <summary>
        /// Runs the layout call before InitializeComponent creates the child controls.
        /// </summary>
        protected MenuCategoryDesignerControl()
        {
            CLocale.SetLayout(this);

            InitializeComponent();
        }

        #region Public methods

        /// <summary>
        /// Chains to the protected constructor so the controls exist first, then stores the
        /// category that Load and GetMenuItems read.
        /// </summary>
        public MenuCategoryDesignerControl(VMRestuMenuCategory _MenuCategory) : this()
        {
            m_MenuCategory = _MenuCategory;
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Builds the whole editor from the back end each time the control loads: main-category
        /// items first, then one tab per sub-category with its items, then resets the selection to
        /// the ITEMS tab.
        /// </summary>
        private void MenuCategoryDesignerControl_Load(object sender, EventArgs e)
        {
            // In the designer there is no client context to query, so the load stops before any
            // back-end call.
            if (this.IsDesignMode())
            {
                //the control is in design mode, so no need to continue with the load process
                return;
            }

            // Unless the permission check returns OK, every editing button is disabled; the same
            // check is repeated at the end because the sub-category loop below re-enables add and
            // delete.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_MENU_DESIGNER.PermissionIdPK,
                                                               (ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_MENU_DESIGNER.PermissionIdPK)
                    != enReturnCode.OK)
            {
                btnAddMenuItem.Enabled = false;
                btnDeleteMenuItem.Enabled = false;
                btnSortMenuItems.Enabled = false;
                btnNewMenuSubCategory.Enabled = false;
                btnRemoveMenuSubCategory.Enabled = false;
            }

            this.TranslateControls();

            // Item properties are only offered when more than one department exists; with one
            // department the button stays disabled.
            btnItemPropertiesMenuItem.Enabled = Departments.Count > 1;
            tabItems.Text = m_MenuCategory.MenuCategoryName;

            // get code category items and add into list
            SortedList<int, VMRestuMenu> lstCatItems = new SortedList<int, VMRestuMenu>();
            // The SortedList is keyed by an int, so iterating it adds buttons in ascending key
            // order, which becomes the on-screen order.
            CClientContext.Current.LinkedPOS.GetRestuMenuItems( m_MenuCategory.MenuCategoryIdPK, ref lstCatItems);
            if (lstCatItems?.Count > 0)
            {
                foreach (var pair in lstCatItems)
                {
                    var menu = pair.Value;                    
                    // Menu rows whose item is not found in the sellable items cache are skipped
                    // without a button.
                    var item = CClientContext.Current.LinkedPOS.Cache.GetAllSellableItemsAndProductsById(menu.ItemIdFK);
                    if (item != null)
                    {
                        var btn = new ButtonFlat
                        {
                            Size = new Size(125, 100),
                            _ButtonType = enButtonType.Default,
                            _TranslationEnabled = false,
                            Text = menu.ItemName,
                            _WrapText = true,
                            Tag = item
                        };
                        btn.Click += BtnMenuItem_Click;
                        btn.MouseUp += BtnMenuItem_MouseUp;

                        // The inner dictionary is created on first use and compares ids ignoring
                        // case, so a repeated id (for example "a1" after "A1") is dropped and the
                        // panel shows one button per item.
                        if (!MenuItems.ContainsKey(tblMenuItemsWrapper))
                        {
                            MenuItems[tblMenuItemsWrapper] = new Dictionary<string, VMItem>(StringComparer.OrdinalIgnoreCase);
                        }

                        if (!MenuItems[tblMenuItemsWrapper].ContainsKey(item.ItemIdPK))
                        {
                            MenuItems[tblMenuItemsWrapper].Add(item.ItemIdPK, item);

                            tblMenuItemsWrapper.Controls.Add(btn);
                        }
                    }
                }
            }


            SortedList<int, VMRestuMenuSubCategory> lstSubcats = null;
            // Sub-categories come back in ascending key order, and each becomes a tab appended
            // after the ITEMS tab.
            CClientContext.Current.LinkedPOS.GetRestuMenuSubCategories(m_MenuCategory.MenuCategoryIdPK, ref lstSubcats);
            if (lstSubcats?.Count > 0)
            {
                foreach (var pair in lstSubcats)
                {
                    var subCat = pair.Value;
                    TabPage tabPg = new TabPage
                    {
                        BackColor = Color.Transparent,
                        Text = subCat.MenuSubCategoryName,
                        Tag = subCat
                    };
                    // if adding second tab then enlarge the tab size for better visibility
                    if (ctrlTabMenuItemsPlan.TabPages.Count == 1)
                    {
                        // The designer sets ItemSize to (0, 1) so the lone ITEMS tab shows no
                        // visible header; the size is raised only when the tab count goes from one
                        // to two.
                        ctrlTabMenuItemsPlan.ItemSize = new Size(50, 125);
                    }
                    ctrlTabMenuItemsPlan.TabPages.Add(tabPg);

                    // The panel must be the first control on its tab, since add, delete, sort and
                    // GetMenuItems all read Controls[0] as the item panel.
                    var tblMenuItemsSubcat = new FlowLayoutPanel { BackColor = Color.Transparent, AutoScroll = true };
                    tabPg.Controls.Add(tblMenuItemsSubcat);
                    tblMenuItemsSubcat.Dock = DockStyle.Fill;
                    tblMenuItemsSubcat.Tag = subCat;

                    // get code category items and add into list
                    SortedList<int, VMRestuMenuSubCategoryItems> lstCatItems2 = null;
                    CClientContext.Current.LinkedPOS.GetRestuMenuSubCategoryItems(m_MenuCategory.MenuCategoryIdPK, subCat.MenuSubCategoryIdPK, ref lstCatItems2);
                    if (lstCatItems2?.Count > 0)
                    {
                        foreach (var pair2 in lstCatItems2)
                        {
                            var menu = pair2.Value;
                            var item = CClientContext.Current.LinkedPOS.Cache.GetAllSellableItemsAndProductsById(menu.ItemIdFK);
                            if (item != null)
                            {
                                var btn = new ButtonFlat
                                {
                                    Size = new Size(125, 100),
                                    _ButtonType = enButtonType.Default,
                                    _TranslationEnabled = false,
                                    Text = menu.ItemName,
                                    _WrapText = true,
                                    Tag = item
                                };
                                btn.Click += BtnMenuItem_Click;
                                btn.MouseUp += BtnMenuItem_MouseUp;

                                if (!MenuItems.ContainsKey(tblMenuItemsSubcat))
                                {
                                    MenuItems[tblMenuItemsSubcat] = new Dictionary<string, VMItem>(StringComparer.OrdinalIgnoreCase);
                                }

                                if (!MenuItems[tblMenuItemsSubcat].ContainsKey(item.ItemIdPK))
                                {
                                    MenuItems[tblMenuItemsSubcat].Add(item.ItemIdPK, item);

                                    tblMenuItemsSubcat.Controls.Add(btn);
                                }
                            }
                        }
                    }                    

                    // Selecting each new tab raises SelectedIndexChanged, which refreshes the
                    // remove sub-category button for that tab.
                    btnAddMenuItem.Enabled = true;
                    btnDeleteMenuItem.Enabled = true;
                    ctrlTabMenuItemsPlan.SelectedTab = tabPg;
                }
            }

            // Whatever tab the loop selected last, the editor opens on the main-category items.
            ctrlTabMenuItemsPlan.SelectedTab = tabItems;
            // The 130-pixel spacer label is shown only when at least one sub-category tab exists.
            lblSpace.Visible = ctrlTabMenuItemsPlan.TabPages.Count > 1;

            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_MENU_DESIGNER.PermissionIdPK,
                                                               (ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_MENU_DESIGNER.PermissionIdPK)
                    != enReturnCode.OK)
            {
                btnAddMenuItem.Enabled = false;
                btnDeleteMenuItem.Enabled = false;
                btnSortMenuItems.Enabled = false;
                btnNewMenuSubCategory.Enabled = false;
                btnRemoveMenuSubCategory.Enabled = false;
            }
        }

        /// <summary>
        /// The ITEMS tab can never be removed: the remove button is enabled only for a sub-category
        /// tab and only when the permission check returns OK.
        /// </summary>
        private void ctrlTabMenuItemsPlan_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnRemoveMenuSubCategory.Enabled = ctrlTabMenuItemsPlan.SelectedTab != tabItems
                && CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_MENU_DESIGNER.PermissionIdPK,
                                                                       (ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_MENU_DESIGNER.PermissionIdPK)
                    == enReturnCode.OK;
        }

        /// <summary>
        /// Prompts for a name and, on OK, appends an empty sub-category tab with its own panel and
        /// selects it; cancelling adds nothing.
        /// </summary>
        private void btnNewMenuSubCategory_Click(object sender, EventArgs e)
        {
            string str = "";
            if (InputBox.ShowInputBox(ref str, "", true, "Please enter menu sub category name: ", "Menu Sub Category") == DialogResult.OK)
            {
                // The id -1 and this Tag are not read by GetMenuItems, which renumbers
                // sub-categories by tab position.
                VMRestuMenuSubCategory subCat = new VMRestuMenuSubCategory
                {
                    MenuSubCategoryIdPK = -1,
                    MenuCategoryIdFK = m_MenuCategory.MenuCategoryIdPK,
                    MenuSubCategoryName = str
                };
                TabPage tpage = new TabPage
                {
                    BackColor = Color.Transparent,
                    Text = subCat.MenuSubCategoryName,
                    Tag = subCat
                };
                // if adding second tab then enlarge the tab size for better visibility
                if (ctrlTabMenuItemsPlan.TabPages.Count == 1)
                {
                    ctrlTabMenuItemsPlan.ItemSize = new Size(50, 125);
                }
                ctrlTabMenuItemsPlan.TabPages.Add(tpage);

                var tblMenuItems = new FlowLayoutPanel { BackColor = Color.Transparent, AutoScroll = true };
                tpage.Controls.Add(tblMenuItems);
                tblMenuItems.Dock = DockStyle.Fill;
                tblMenuItems.Tag = subCat;

                ctrlTabMenuItemsPlan.SelectedTab = tpage;

                btnAddMenuItem.Enabled = true;
                btnDeleteMenuItem.Enabled = true;
            }
            // Runs whether or not a tab was added, keeping the spacer label in step with the tab
            // count.
            lblSpace.Visible = ctrlTabMenuItemsPlan.TabPages.Count > 1;

            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_MENU_DESIGNER.PermissionIdPK,
                                                               (ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_MENU_DESIGNER.PermissionIdPK)
                    != enReturnCode.OK)
            {
                btnAddMenuItem.Enabled = false;
                btnDeleteMenuItem.Enabled = false;
                btnSortMenuItems.Enabled = false;
                btnNewMenuSubCategory.Enabled = false;
                btnRemoveMenuSubCategory.Enabled = false;
            }
        }

        /// <summary>
        /// Removes the selected tab only after a Yes to the confirmation and an OK from the
        /// supervisor override; any other answer leaves the tabs unchanged.
        /// </summary>
        private void btnRemoveMenuSubCategory_Click(object sender, EventArgs e)
        {
            if (ctrlTabMenuItemsPlan.SelectedTab != null)
            {
                if (Msg.Question("Sub Category deleted cannot be recovered. Are you sure you want to continue?") == DialogResult.Yes)
                {
                    var ret = CUserAuth.RestuOrderVoidSupervisorOverride(this.FindForm(), true);
                    if (ret == enReturnCode.OK)
                    {
                        ctrlTabMenuItemsPlan.TabPages.Remove(ctrlTabMenuItemsPlan.SelectedTab);
                        if (ctrlTabMenuItemsPlan.TabPages.Count == 0)
                        {
                            btnAddMenuItem.Enabled = false;
                            btnDeleteMenuItem.Enabled = false;
                        }
                        // if only one tab is left, shrink the tab size back
                        if (ctrlTabMenuItemsPlan.TabPages.Count == 1)
                        {
                            // Dropping back to one tab restores the designer's (0, 1) header size,
                            // hiding the lone header again.
                            ctrlTabMenuItemsPlan.ItemSize = new Size(0, 1);
                        }
                    }
                }
            }
            lblSpace.Visible = ctrlTabMenuItemsPlan.TabPages.Count > 1;
        }

        /// <summary>
        /// Opens the multi-select item lookup and adds each chosen item not already in the selected
        /// tab's panel as a new button.
        /// </summary>
        private void btnAddMenuItem_Click(object sender, EventArgs e)
        {
            using (var menuForm = new ItemLookupDialog())
            {
                // Reuses the filters from the last accepted lookup; they are saved back only when
                // the dialog returns OK.
                menuForm._Filters = m_ItemsFilters;
                menuForm._SelectedFilter = m_ItemsSelectedFilter;
                menuForm._ItemType = enItemType.x_RESTURANT_MENU_ITEM_TYPES;
                menuForm._AllowMultipleRowSection = true;

                if (menuForm.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    m_ItemsFilters = menuForm._Filters;
                    m_ItemsSelectedFilter = menuForm._SelectedFilter;

                    if (menuForm._SelectedItemsList.Count > 0)
                    {
                        if (menuForm._SelectedItemsList?.Count > 0 && 
                            ctrlTabMenuItemsPlan.SelectedTab != null &&
                            ctrlTabMenuItemsPlan.SelectedTab.Controls.Count > 0)
                        {
                            // A tab whose first control is not a FlowLayoutPanel gets nothing
                            // added.
                            FlowLayoutPanel MenuItemsTable = ctrlTabMenuItemsPlan.SelectedTab.Controls[0] as FlowLayoutPanel;
                            if (MenuItemsTable != null)
                            {
                                if (!MenuItems.ContainsKey(MenuItemsTable))
                                {
                                    MenuItems.Add(MenuItemsTable, new Dictionary<string, VMItem>());
                                }

                                for (int i = 0; i < menuForm._SelectedItemsList.Count; i++)
                                {
                                    VMItem item = menuForm._SelectedItemsList[i];
                                    if (!MenuItems[MenuItemsTable].ContainsKey(item.ItemIdPK))
                                    {
                                        var btn = new ButtonFlat
                                        {
                                            Size = new Size(125, 100),
                                            _ButtonType = enButtonType.Default,
                                            _TranslationEnabled = false,
                                            Text = item.ItemName,
                                            _WrapText = true,
                                            Tag = item
                                        };
                                        // Only Click is attached here, so right-clicking these
                                        // buttons does not open the properties dialog the way
                                        // Load's buttons do.
                                        btn.Click += BtnMenuItem_Click;
                                        MenuItemsTable.Controls.Add(btn);

                                        // Places the new button just before the selected button
                                        // when that button is in this panel. Example: panel [A, B,
                                        // C, D] with C selected and D new: j = 2 moves D to 1
                                        // giving [A, D, B, C]; C is then found again at j = 3 and
                                        // D moves to 2, ending as [A, B, D, C]. If the selected
                                        // button is in another panel, the new one stays at the
                                        // end.
                                        if (m_SelctedButton != null)
                                        {
                                            int count = MenuItemsTable.Controls.Count;
                                            for (int j = 0; j < count; j++)
                                            {
                                                if (MenuItemsTable.Controls[j] == m_SelctedButton)
                                                {
                                                    if (j == 0)
                                                    {
                                                        MenuItemsTable.Controls.SetChildIndex(btn, 0);
                                                    }
                                                    else if (j > 0)
                                                    {
                                                        MenuItemsTable.Controls.SetChildIndex(btn, j - 1);
                                                    }
                                                }
                                            }
                                        }

                                        // The id is recorded only after the button is placed, so
                                        // later items in the same selection are checked against it
                                        // too.
                                        MenuItems[MenuItemsTable].Add(item.ItemIdPK, item);
                                    }
                                }
                            }
                        }
                    }


                }
            }
        }

        /// <summary>
        /// Hands the selected tab's item buttons, in their current order, to the sort dialog and
        /// rebuilds the panel from the list it returns.
        /// </summary>
        private void btnSortMenuItems_Click(object sender, EventArgs e)
        {
            if (ctrlTabMenuItemsPlan.SelectedTab != null &&
                                ctrlTabMenuItemsPlan.SelectedTab.Controls.Count > 0 &&
                                ctrlTabMenuItemsPlan.SelectedTab.Controls[0] is FlowLayoutPanel)
            {
                FlowLayoutPanel MenuItemsTable = ctrlTabMenuItemsPlan.SelectedTab.Controls[0] as FlowLayoutPanel;

                if (MenuItemsTable.Controls.Count <= 0)
                {
                    return;
                }
                // Only ButtonFlat children are passed to the dialog; an empty panel returns before
                // any dialog is shown.
                List<ButtonFlat> MenuItemsList = new List<ButtonFlat>();
                for (int j = MenuItemsTable.Controls.Count, i = 0; i < j; i++)
                {
                    ButtonFlat btn = MenuItemsTable.Controls[i] as ButtonFlat;
                    if (btn != null)
                    {
                        MenuItemsList.Add(btn);
                    }
                }

                if (MenuItemsList.Count > 0)
                {
                    using (var sortForm = new SortMenuItemsDialog { MenuItemList = MenuItemsList })
                    {
                        if (sortForm.ShowDialog(this.FindForm()) == DialogResult.OK)
                        {
                            // The same button instances are re-added, so their Tag and event
                            // handlers are kept; on Cancel the panel is left untouched. The
                            // MenuItems dictionary is not changed, as only the panel order is
                            // affected.
                            MenuItemsTable.Controls.Clear();
                            if (sortForm.MenuItemList?.Count > 0)
                            {
                                var sortedList = sortForm.MenuItemList;
                                for (int i = 0; i < sortedList.Count; i++)
                                {
                                    MenuItemsTable.Controls.Add(sortedList[i]);
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Removes the highlighted button from the selected tab's panel and drops its id from that
        /// panel's dictionary so the item can be added again.
        /// </summary>
        private void btnDeleteMenuItem_Click(object sender, EventArgs e)
        {
            if (m_SelctedButton == null)
            {
                return;
            }
            if (ctrlTabMenuItemsPlan.SelectedTab == null)
            {
                return;
            }
            FlowLayoutPanel MenuItemsTable = ctrlTabMenuItemsPlan.SelectedTab.Controls[0] as FlowLayoutPanel;
            if (MenuItemsTable == null)
            {
                return;
            }

            MenuItemsTable.Controls.Remove(m_SelctedButton);
            VMItem item = m_SelctedButton.Tag as VMItem;
            if (item != null)
            {
                if (MenuItems.ContainsKey(MenuItemsTable) && MenuItems[MenuItemsTable].ContainsKey(item.ItemIdPK))
                {
                    MenuItems[MenuItemsTable].Remove(item.ItemIdPK);
                }
            }
        }

        /// <summary>
        /// Opens the properties dialog for the highlighted item only when its Tag is a VMItem and
        /// more than one department exists.
        /// </summary>
        private void btnItemPropertiesMenuItem_Click(object sender, EventArgs e)
        {
            if (m_SelctedButton != null)
            {
                VMItem item = m_SelctedButton.Tag as VMItem;
                if (item != null && Departments.Count > 1)
                {
                    using (var propertiesForm = new MenuItemPropertiesDialog { Item = item, Departments = Departments })
                    {
                        propertiesForm.ShowDialog(this.FindForm());
                    }
                }
            }
        }

        /// <summary>
        /// Moves the highlight from the previous button to the clicked one and enables delete and
        /// properties; both are first disabled so they stay off when the sender is not a
        /// ButtonFlat.
        /// </summary>
        private void BtnMenuItem_Click(object sender, EventArgs e)
        {
            btnDeleteMenuItem.Enabled = false;
            btnItemPropertiesMenuItem.Enabled = false;

            ButtonFlat btn = sender as ButtonFlat;
            if (btn == null)
            {
                return;
            }

            if (m_SelctedButton != null)
            {
                m_SelctedButton._ButtonType = enButtonType.Default;
            }

            m_SelctedButton = btn;

            if (m_SelctedButton != null)
            {
                m_SelctedButton._ButtonType = enButtonType.Info;
            }

            btnDeleteMenuItem.Enabled = true;
            btnItemPropertiesMenuItem.Enabled = true;

            // Runs last so that the buttons enabled just above are turned off again for a user
            // without the modify-menu permission.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_MENU_DESIGNER.PermissionIdPK,
                                                                   (ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_MENU_DESIGNER.PermissionIdPK)
                        != enReturnCode.OK)
            {
                btnAddMenuItem.Enabled = false;
                btnDeleteMenuItem.Enabled = false;
                btnSortMenuItems.Enabled = false;
                btnNewMenuSubCategory.Enabled = false;
                btnRemoveMenuSubCategory.Enabled = false;
            }
        }

        /// <summary>
        /// Like the click handler it moves the highlight, but enables properties only when more
        /// than one department exists, and a right-button release opens the properties dialog for
        /// the item.
        /// </summary>
        private void BtnMenuItem_MouseUp(object sender, MouseEventArgs e)
        {
            btnDeleteMenuItem.Enabled = false;
            btnItemPropertiesMenuItem.Enabled = false;

            if (m_SelctedButton != null)
            {
                m_SelctedButton._ButtonType = enButtonType.Default;
            }

            ButtonFlat btn = sender as ButtonFlat;
            if (btn != null)
            {
                m_SelctedButton = btn;
            }


            if (m_SelctedButton != null)
            {
                m_SelctedButton._ButtonType = enButtonType.Info;
                btnDeleteMenuItem.Enabled = true;
            }

            if (Departments.Count > 1)
            {
                btnItemPropertiesMenuItem.Enabled = true;
                if (e.Button == MouseButtons.Right)
                {
                    VMItem item = btn.Tag as VMItem;
                    if (item != null)
                    {
                        using (var propertiesForm = new MenuItemPropertiesDialog { Item = item, Departments = Departments })
                        {
                            propertiesForm.ShowDialog(this.FindForm());
                        }
                    }
                }
            }

            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_MENU_DESIGNER.PermissionIdPK,
                                                                    (ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_MENU_DESIGNER.PermissionIdPK)
                        != enReturnCode.OK)
            {
                btnAddMenuItem.Enabled = false;
                btnDeleteMenuItem.Enabled = false;
                btnSortMenuItems.Enabled = false;
                btnNewMenuSubCategory.Enabled = false;
                btnRemoveMenuSubCategory.Enabled = false;
            }
        }

        /// <summary>
        /// Builds a new category from m_MenuCategory and the current screen: each button's position
        /// in its panel becomes its OrderId, and each sub-category tab's position becomes both its
        /// id and its OrderId.
        /// </summary>
        public VMRestuMenuCategory GetMenuItems()
        {
            VMRestuMenuCategory menuCat = new VMRestuMenuCategory();
            menuCat.InjectFrom(m_MenuCategory);

            #region Sequential loop for main category items
            // Assumes the ITEMS tab still holds the designer's panel as its first control.
            var dataCols = (tabItems.Controls[0] as FlowLayoutPanel).Controls;
            if (dataCols != null)
            {
                // OrderId is the control index j, so buttons [X, Y, Z] get OrderId 0, 1 and 2; any
                // non-ButtonFlat child would leave a gap in the numbering.
                for (int k = dataCols.Count, j = 0; j < k; j++)
                {
                    ButtonFlat Item = dataCols[j] as ButtonFlat;
                    if (Item != null)
                    {
                        VMItem itemInst = Item.Tag as VMItem;
                        if (itemInst != null)
                        {
                            menuCat.MenuItems.Add(new VMRestuMenu
                            {
                                MenuCategoryIdFK = menuCat.MenuCategoryIdPK,
                                ItemIdFK = itemInst.ItemIdPK,
                                ItemName = itemInst.ItemName,
                                OrderId = j,
                                IsActive = 1
                            });
                        }
                    }
                }
            }
            #endregion

            #region Sequential loop for sub category items
            int tabCount = ctrlTabMenuItemsPlan.TabPages.Count;
            // Starts at 1 because tab 0 is always the ITEMS tab. Example: tabs [ITEMS, Drinks,
            // Desserts] give Drinks id 1 and Desserts id 2, with the same OrderId values, whatever
            // ids were loaded.
            for (int i = 1; i < tabCount; i++)
            {
                VMRestuMenuSubCategory subCat = new VMRestuMenuSubCategory
                {
                    MenuSubCategoryIdPK = i,
                    MenuCategoryIdFK = menuCat.MenuCategoryIdPK,
                    MenuSubCategoryName = ctrlTabMenuItemsPlan.TabPages[i].Text,
                    OrderId = i,
                    IsActive = 1,
                };

                menuCat.MenuSubCategories.Add(subCat);

                // Every sub-category tab is built with its panel as child 0, in both Load and
                // btnNewMenuSubCategory_Click.
                dataCols = ((ctrlTabMenuItemsPlan.TabPages[i].Controls[0] as FlowLayoutPanel).Controls);
                if (dataCols != null)
                {
                    for (int k = dataCols.Count, j = 0; j < k; j++)
                    {
                        ButtonFlat Item = dataCols[j] as ButtonFlat;
                        if (Item != null)
                        {
                            VMItem itemInst = Item.Tag as VMItem;
                            if (itemInst != null)
                            {
                                subCat.MenuItems.Add(new VMRestuMenuSubCategoryItems
                                {
                                    MenuSubCategoryIdFK = subCat.MenuSubCategoryIdPK,
                                    MenuCategoryIdFK = menuCat.MenuCategoryIdPK,
                                    ItemIdFK = itemInst.ItemIdPK,
                                    ItemName = itemInst.ItemName,
                                    OrderId = j,
                                    IsActive = 1,
                                });
                            }
                        }
                    }
                }
            }
            #endregion

            return menuCat;
        }

        #endregion
    }
}
