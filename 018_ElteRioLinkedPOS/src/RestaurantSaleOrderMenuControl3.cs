/*
 * Builds a two-level restaurant menu picker from the category data returned by
 * CClientContext.Current.LinkedPOS and raises _OnMenuItemClick when a sellable item button is
 * pressed. On Load, LoadMenu turns each menu category into a page of tabCtrlMenuCategories plus a
 * ButtonFlat in the strip above it. Each of those pages holds a nested tab control: its first page
 * lists sub-category buttons and direct items, and each further page lists one sub-category's
 * items behind a back button. Both tab controls use a one-pixel ItemSize, so pages are switched
 * through these buttons, while the scroll buttons hide and restore strip buttons through
 * m_TabHiddenButtonsList. Setting _ViewSize rescales whatever controls exist at that moment, and
 * MenuName must be set before the control loads.
 */
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public partial class RestaurantSaleOrderMenuControl3 : UserControl
    {
        #region properties

        #region Data members

        /// <summary>
        /// Strip button currently drawn with the Info style; the click handler built in LoadMenu
        /// sets it back to Secondary when another category is picked.
        /// </summary>
        protected ButtonFlat m_SelectedTabButton;
        /// <summary>
        /// Starts at enSize10, whose 70-pixel strip row matches the designer layout, so no resize
        /// is needed unless another size is set.
        /// </summary>
        protected enSize m_ViewSize = enSize.enSize10;

        private string m_MenuName = "";
        /// <summary>
        /// One shared font per view size, which SetViewSize assigns to every menu item button
        /// instead of creating a new Font for each button.
        /// </summary>
        private Font m_SmallestButtonsFont = new Font("Tahoma", 8);
        private Font m_SmallButtonsFont = new Font("Tahoma", 9);
        private Font m_MediumButtonsFont = new Font("Tahoma", 10);
        private Font m_LargeButtonsFont = new Font("Tahoma", 11);
        private Font m_LargestButtonsFont = new Font("Tahoma", 12);

        /// <summary>
        /// Every category strip button, newest first because LoadMenu inserts at index 0; its only
        /// read is the empty check that marks the first category as selected.
        /// </summary>
        protected List<ButtonFlat> m_TabButtonsList = new List<ButtonFlat>();
        /// <summary>
        /// Stack of strip buttons removed by the right scroll button; the left scroll button pops
        /// the last one pushed, so buttons come back in reverse order of removal.
        /// </summary>
        protected List<ButtonFlat> m_TabHiddenButtonsList = new List<ButtonFlat>();

        #endregion Data members

        //============================================================

        #region Properties

        public virtual enSize _ViewSize
        {
            get { return m_ViewSize; }
            // The value is stored and applied at once, so the new size reaches only controls
            // already built; buttons LoadMenu creates afterwards keep their fixed default sizes.
            set
            {
                m_ViewSize = value;
                SetViewSize();
            }
        }

        /// <summary>
        /// Read only by the Load handler, so changing it after the control has loaded does not
        /// rebuild the menu.
        /// </summary>
        public string MenuName
        {
            get { return m_MenuName; }
            set { m_MenuName = value; }
        }
        #endregion Properties

        #endregion properties

        #region Events

        //============================================================
        public event EventHandler _OnMenuItemClick;

        #endregion Events

        #region constructors

        //============================================================
        public RestaurantSaleOrderMenuControl3()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the whole menu once, on Load; with an empty or whitespace MenuName, LoadMenu
        /// returns at once and the control stays blank.
        /// </summary>
        private void RestaurantSaleOrderMenuControl3_Load(object sender, EventArgs e)
        {
            LoadMenu(MenuName);
        }

        /// <summary>
        /// Re-adds the most recently hidden strip button; Controls.Add puts it at the end of the
        /// collection, which left docking lays out first, so it reappears at the left edge it was
        /// removed from.
        /// </summary>
        private void btnScrollLeft_Click(object sender, EventArgs e)
        {
            if (m_TabHiddenButtonsList.Count > 0)
            {
                lock (this)
                {
                    // The count is checked again inside the lock before indexing, so nothing
                    // happens if the stack emptied between the two checks.
                    if (m_TabHiddenButtonsList.Count > 0)
                    {
                        // The last element is the button hidden most recently by
                        // btnScrollRight_Click.
                        ButtonFlat button = m_TabHiddenButtonsList[m_TabHiddenButtonsList.Count - 1];
                        pnlTabButtonsWrapper.Controls.Add(button);
                        m_TabHiddenButtonsList.Remove(button);
                    }
                }
            }
        }

        /// <summary>
        /// Hides one strip button: the last child of pnlTabButtonsWrapper, which left docking
        /// places leftmost, so the remaining buttons shift left by one slot.
        /// </summary>
        private void btnScrollRight_Click(object sender, EventArgs e)
        {
            if (pnlTabButtonsWrapper.Controls.Count > 0)
            {
                lock (this)
                {
                    if (pnlTabButtonsWrapper.Controls.Count > 0)
                    {
                        // A last child that is not a ButtonFlat is left in place and the click
                        // does nothing.
                        ButtonFlat button = pnlTabButtonsWrapper.Controls[pnlTabButtonsWrapper.Controls.Count - 1] as ButtonFlat;

                        if (button != null)
                        {
                            m_TabHiddenButtonsList.Add(button);
                            pnlTabButtonsWrapper.Controls.Remove(button);
                        }
                    }
                }
            }
        }

        #endregion constructors

        #region methods

        /// <summary>
        /// Queries categories, then for each category its items and sub-categories, and for each
        /// sub-category its items, building pages and buttons as it goes; order follows the integer
        /// keys of each SortedList result.
        /// </summary>
        private void LoadMenu(string _MenuName)
        {
            if (string.IsNullOrWhiteSpace(_MenuName))
                return;

            SortedList<int, VMRestuMenuCategory> lstTemp = new SortedList<int, VMRestuMenuCategory>();

            // The service fills lstTemp through the ref parameter; the null-conditional check
            // below also covers the call leaving it null.
            CClientContext.Current.LinkedPOS.GetRestuMenuCategories(_MenuName, ref lstTemp);

            // When no category comes back, nothing is added and both the strip and the tab control
            // stay empty.
            if (lstTemp?.Count > 0)
            {
                foreach (var menuCategory in lstTemp)
                {
                    SortedList<int, VMRestuMenu> lstTemp1 = new SortedList<int, VMRestuMenu>();

                    // Items attached directly to the category, shown after the sub-category
                    // buttons on its first inner page.
                    CClientContext.Current.LinkedPOS.GetRestuMenuItems(menuCategory.Value.MenuCategoryIdPK, ref lstTemp1);

                    SortedList<int, VMRestuMenuSubCategory> lstTemp2 = new SortedList<int, VMRestuMenuSubCategory>();

                    CClientContext.Current.LinkedPOS.GetRestuMenuSubCategories(menuCategory.Value.MenuCategoryIdPK, ref lstTemp2);

                    // Outer page for this category; with one-pixel tab headers it is reached
                    // through the strip button created next.
                    TabPage tabPage = new TabPage()
                    {
                        Text = menuCategory.Value.MenuCategoryName,
                        Padding = new Padding(0),
                        Margin = new Padding(0),
                        BackColor = Color.White
                    };

                    tabCtrlMenuCategories.TabPages.Add(tabPage);

                    // The strip button carries its page in Tag, which the click handler reads to
                    // switch tabs; Dock Left lines these buttons up horizontally in the wrapper
                    // panel.
                    ButtonFlat button = new ButtonFlat()
                    {
                        Text = menuCategory.Value.MenuCategoryName,
                        Dock = DockStyle.Left,
                        Size = new Size(125, 60),
                        _ButtonType = enButtonType.Secondary,
                        _TranslationEnabled = false,
                        _WrapText = true,
                        Tag = tabPage
                    };

                    // Clicking restyles the previously selected strip button as Secondary, marks
                    // this one Info and shows the page stored in Tag; clicking the already
                    // selected button only re-applies Info.
                    button.Click += (sdr2, evt2) =>
                    {
                        ButtonFlat _button = sdr2 as ButtonFlat;

                        if (_button != null)
                        {
                            if (m_SelectedTabButton != null)
                            {
                                if (_button != m_SelectedTabButton)
                                    m_SelectedTabButton._ButtonType = enButtonType.Secondary;
                            }

                            _button._ButtonType = enButtonType.Info;
                            m_SelectedTabButton = _button;

                            TabPage tab = _button.Tag as TabPage;

                            if (tab != null)
                                tabCtrlMenuCategories.SelectedTab = tab;
                        }
                    };

                    pnlTabButtonsWrapper.Controls.Add(button);
                    // Moving the new button to index 0 makes it the last one docked, so with every
                    // button docked left the categories read left to right in list order: after A,
                    // B and C, C sits at index 0 and A at index 2, drawn as A B C.
                    pnlTabButtonsWrapper.Controls.SetChildIndex(button, 0);

                    // The first category built starts selected, matching SelectedIndex 0 of
                    // tabCtrlMenuCategories.
                    if (m_TabButtonsList.Count == 0)
                    {
                        button._ButtonType = enButtonType.Info;
                        m_SelectedTabButton = button;
                    }

                    m_TabButtonsList.Insert(0, button);

                    // Inner tab control for this category; SetViewSize later finds it as
                    // Controls[0] of the page, so it must stay the page's first child.
                    TabControlEx tabCtrlMenuSubCategories = new TabControlEx()
                    {
                        Margin = new Padding(0),
                        Padding = new Point(0),
                        SizeMode = TabSizeMode.Fixed,
                        ItemSize = new Size(0, 1)
                    };

                    tabPage.Controls.Add(tabCtrlMenuSubCategories);
                    tabCtrlMenuSubCategories.Dock = DockStyle.Fill;

                    // First inner page, the category's landing view; every back button of this
                    // category stores it in Tag to return here.
                    TabPage _tabPage = new TabPage()
                    {
                        Text = menuCategory.Value.MenuCategoryName,
                        Padding = new Padding(0),
                        Margin = new Padding(0),
                        BackColor = Color.White
                    };

                    tabCtrlMenuSubCategories.TabPages.Add(_tabPage);

                    // Holds one button per sub-category that has items, followed by the category's
                    // direct items; SetViewSize expects it as the page's first child.
                    FlowLayoutPanel flowLayoutPanel = new FlowLayoutPanel()
                    {
                        AutoScroll = true,
                        BackColor = Color.White,
                    };

                    _tabPage.Controls.Add(flowLayoutPanel);
                    flowLayoutPanel.Dock = DockStyle.Fill;

                    if (lstTemp2?.Count > 0)
                    {
                        foreach (var subCategory in lstTemp2)
                        {
                            SortedList<int, VMRestuMenuSubCategoryItems> lstTemp3 = new SortedList<int, VMRestuMenuSubCategoryItems>();

                            CClientContext.Current.LinkedPOS.GetRestuMenuSubCategoryItems(menuCategory.Value.MenuCategoryIdPK, subCategory.Value.MenuSubCategoryIdPK, ref lstTemp3);

                            // Sub-categories whose item list comes back null or empty get neither
                            // a page nor a button; this check runs before the status filter below,
                            // so a sub-category whose items are all skipped still gets a page
                            // holding only the back button.
                            if (lstTemp3 != null && lstTemp3.Count != 0)
                            {
                                TabPage tabPage1 = new TabPage()
                                {
                                    Text = subCategory.Value.MenuSubCategoryName,
                                    Padding = new Padding(0),
                                    Margin = new Padding(0),
                                    BackColor = Color.White
                                };

                                tabCtrlMenuSubCategories.TabPages.Add(tabPage1);

                                FlowLayoutPanel floLayoutPanel1 = new FlowLayoutPanel()
                                {
                                    AutoScroll = true,
                                    BackColor = Color.White,
                                };

                                tabPage1.Controls.Add(floLayoutPanel1);
                                floLayoutPanel1.Dock = DockStyle.Fill;

                                // Back button placed first on each sub-category page; its Tag
                                // points at the landing page, and SetViewSize later resizes it as
                                // a plain Button.
                                Button btnTemp = new Button()
                                {
                                    FlatStyle = FlatStyle.Flat,
                                    Image = Properties.Resources.scroll_left_64x64,
                                    Name = "btnBack",
                                    Size = new Size(65, 85),
                                    UseVisualStyleBackColor = true,
                                    Tag = _tabPage
                                };

                                // The handler captures this iteration's inner tab control, so each
                                // back button switches pages only within its own category.
                                btnTemp.Click += (sndr4, evt4) =>
                                {
                                    Button _btn = sndr4 as Button;

                                    if (_btn != null)
                                    {
                                        TabPage _tab = _btn.Tag as TabPage;

                                        if (_tab != null)
                                        {
                                            tabCtrlMenuSubCategories.SelectedTab = _tab;
                                        }
                                    }
                                };

                                floLayoutPanel1.Controls.Add(btnTemp);

                                // Each entry's ItemIdFK is looked up in the cache, and the
                                // resulting VMItem becomes the button's Tag, which
                                // _OnMenuItemClick handlers reach through the sender.
                                foreach (var tabItem in lstTemp3)
                                {
                                    VMItem item = CClientContext.Current.LinkedPOS.Cache.GetAllSellableItemsAndProductsById(tabItem.Value.ItemIdFK);
                                    // Items missing from the cache, or whose StatusIdFK is
                                    // anything but 1, produce no button.
                                    if (item == null || item.StatusIdFK != 1)
                                        continue;

                                    ButtonFlat btnmenuitem = new ButtonFlat()
                                    {
                                        Size = new Size(115, 85),
                                        _ButtonType = enButtonType.Secondary,
                                        _TranslationEnabled = false,
                                        Text = item.ItemName,
                                        _WrapText = true,
                                        Tag = item
                                    };

                                    floLayoutPanel1.Controls.Add(btnmenuitem);
                                    btnmenuitem.Click += btnMenuItem_Click;
                                }

                                // Sub-category button on the landing page; it opens the page built
                                // above through its Tag.
                                ButtonFlat btnSubCat = new ButtonFlat()
                                {
                                    Text = subCategory.Value.MenuSubCategoryName,
                                    Size = new Size(115, 85),
                                    _ButtonType = enButtonType.Secondary,
                                    _TranslationEnabled = false,
                                    _WrapText = true,
                                    Tag = tabPage1
                                };

                                btnSubCat.Click += (sdr3, evt3) =>
                                {
                                    ButtonFlat _btn = sdr3 as ButtonFlat;
                                    if (_btn != null)
                                    {
                                        TabPage _tabPgae = _btn.Tag as TabPage;
                                        if (_tabPgae != null)
                                            tabCtrlMenuSubCategories.SelectedTab = _tabPgae;
                                    }
                                };

                                // Added once per qualifying sub-category in the sorted order of
                                // lstTemp2, ahead of the direct items appended below.
                                flowLayoutPanel.Controls.Add(btnSubCat);
                            }
                        }
                    }

                    // Direct items go onto the landing page after every sub-category button, using
                    // the same cache lookup and status filter as sub-category items.
                    foreach (var tabItem in lstTemp1)
                    {
                        VMItem item = CClientContext.Current.LinkedPOS.Cache.GetAllSellableItemsAndProductsById(tabItem.Value.ItemIdFK);
                        if (item == null || item.StatusIdFK != 1)
                            continue;

                        ButtonFlat btnmenuitem = new ButtonFlat()
                        {
                            Size = new Size(115, 85),
                            _ButtonType = enButtonType.Secondary,
                            _TranslationEnabled = false,
                            Text = item.ItemName,
                            _WrapText = true,
                            Tag = item
                        };

                        flowLayoutPanel.Controls.Add(btnmenuitem);
                        btnmenuitem.Click += btnMenuItem_Click;
                    }
                }
            }
        }

        /// <summary>
        /// Forwards the pressed item button as sender, so subscribers read the chosen VMItem from
        /// its Tag; with no subscriber the click is ignored.
        /// </summary>
        private void btnMenuItem_Click(Object sender, EventArgs e)
        {
            if (_OnMenuItemClick != null) _OnMenuItemClick(sender, e);
        }

        //============================================================
        private void SetViewSize()
        {
            // Step in pixels for shrinking or growing the scroll images, applied once per size
            // level away from enSize10; enSize8 subtracts it twice, so an image 64 pixels wide
            // becomes 56.
            int nResizePixels = 4;

            // The strip row height moves 5 pixels per level, from 60 at enSize8 to 80 at enSize12;
            // enSize10 and any unlisted value use 70 and the unscaled images.
            switch (_ViewSize)
            {
                case enSize.enSize8:
                    tblTabButtonsItemsDivider.RowStyles[0].Height = 60;
                    btnScrollLeft.Image = CImageUtility.ResizeImage(Properties.Resources.scroll_left_64x64, Properties.Resources.scroll_left_64x64.Width - nResizePixels - nResizePixels, Properties.Resources.scroll_left_64x64.Height - nResizePixels - nResizePixels);
                    btnScrollRight.Image = CImageUtility.ResizeImage(Properties.Resources.scroll_right_64x64, Properties.Resources.scroll_right_64x64.Width - nResizePixels - nResizePixels, Properties.Resources.scroll_left_64x64.Height - nResizePixels - nResizePixels);
                    break;

                case enSize.enSize9:
                    tblTabButtonsItemsDivider.RowStyles[0].Height = 65;
                    btnScrollLeft.Image = CImageUtility.ResizeImage(Properties.Resources.scroll_left_64x64, Properties.Resources.scroll_left_64x64.Width - nResizePixels, Properties.Resources.scroll_left_64x64.Height - nResizePixels);
                    btnScrollRight.Image = CImageUtility.ResizeImage(Properties.Resources.scroll_right_64x64, Properties.Resources.scroll_right_64x64.Width - nResizePixels, Properties.Resources.scroll_left_64x64.Height - nResizePixels);
                    break;

                case enSize.enSize10:
                default:
                    tblTabButtonsItemsDivider.RowStyles[0].Height = 70;
                    btnScrollLeft.Image = Properties.Resources.scroll_left_64x64;
                    btnScrollRight.Image = Properties.Resources.scroll_right_64x64;
                    break;

                case enSize.enSize11:
                    tblTabButtonsItemsDivider.RowStyles[0].Height = 75;
                    btnScrollLeft.Image = CImageUtility.ResizeImage(Properties.Resources.scroll_left_64x64, Properties.Resources.scroll_left_64x64.Width + nResizePixels, Properties.Resources.scroll_left_64x64.Height + nResizePixels);
                    btnScrollRight.Image = CImageUtility.ResizeImage(Properties.Resources.scroll_right_64x64, Properties.Resources.scroll_right_64x64.Width + nResizePixels, Properties.Resources.scroll_left_64x64.Height + nResizePixels);
                    break;

                case enSize.enSize12:
                    tblTabButtonsItemsDivider.RowStyles[0].Height = 80;
                    btnScrollLeft.Image = CImageUtility.ResizeImage(Properties.Resources.scroll_left_64x64, Properties.Resources.scroll_left_64x64.Width + nResizePixels + nResizePixels, Properties.Resources.scroll_left_64x64.Height + nResizePixels + nResizePixels);
                    btnScrollRight.Image = CImageUtility.ResizeImage(Properties.Resources.scroll_right_64x64, Properties.Resources.scroll_right_64x64.Width + nResizePixels + nResizePixels, Properties.Resources.scroll_left_64x64.Height + nResizePixels + nResizePixels);
                    break;
            }

            // Only strip buttons still in pnlTabButtonsWrapper are resized; buttons currently held
            // in m_TabHiddenButtonsList are not visited and keep their previous size when
            // restored.
            foreach (ButtonFlat btn in pnlTabButtonsWrapper.Controls)
            {
                if (btn != null)
                {
                    switch (_ViewSize)
                    {
                        case enSize.enSize8:
                            btn.Size = new Size(95, 30);
                            break;

                        case enSize.enSize9:
                            btn.Size = new Size(105, 40);
                            break;

                        case enSize.enSize10:
                        default:
                            btn.Size = new Size(125, 60);
                            break;

                        case enSize.enSize11:
                            btn.Size = new Size(135, 60);
                            break;

                        case enSize.enSize12:
                            btn.Size = new Size(145, 60);
                            break;
                    }
                }
            }

            // Walks every category page down to each flow panel by child index, relying on
            // LoadMenu adding the inner tab control and each flow panel as the first child of
            // their pages.
            foreach (TabPage tab in tabCtrlMenuCategories.TabPages)
            {
                TabControlEx subTabCtrl = tab.Controls[0] as TabControlEx;
                if (subTabCtrl != null)
                {
                    if (subTabCtrl.TabPages.Count > 0)
                    {
                        foreach (TabPage tabPage in subTabCtrl.TabPages)
                        {
                            FlowLayoutPanel flowLayoutPanel = tabPage.Controls[0] as FlowLayoutPanel;
                            if (flowLayoutPanel != null)
                            {
                                for (int i = 0; i < flowLayoutPanel.Controls.Count; i++)
                                {
                                    // Controls that cast to Button take the back-button size and a
                                    // left-arrow image scaled by the same steps as the strip
                                    // scroll buttons.
                                    Button btn = flowLayoutPanel.Controls[i] as Button;
                                    if (btn != null)
                                    {
                                        switch (_ViewSize)
                                        {
                                            case enSize.enSize8:
                                                btn.Size = new Size(48, 50);
                                                btn.Image = CImageUtility.ResizeImage(Properties.Resources.scroll_left_64x64, Properties.Resources.scroll_left_64x64.Width - nResizePixels - nResizePixels, Properties.Resources.scroll_left_64x64.Height - nResizePixels - nResizePixels);
                                                break;

                                            case enSize.enSize9:
                                                btn.Size = new Size(50, 60);
                                                btn.Image = CImageUtility.ResizeImage(Properties.Resources.scroll_left_64x64, Properties.Resources.scroll_left_64x64.Width - nResizePixels, Properties.Resources.scroll_left_64x64.Height - nResizePixels);
                                                break;

                                            case enSize.enSize10:
                                            default:
                                                btn.Size = new Size(54, 70);
                                                btn.Image = Properties.Resources.scroll_left_64x64;
                                                break;

                                            case enSize.enSize11:
                                                btn.Size = new Size(58, 80);
                                                btn.Image = CImageUtility.ResizeImage(Properties.Resources.scroll_left_64x64, Properties.Resources.scroll_left_64x64.Width + nResizePixels, Properties.Resources.scroll_left_64x64.Height + nResizePixels);
                                                break;

                                            case enSize.enSize12:
                                                btn.Size = new Size(62, 90);
                                                btn.Image = CImageUtility.ResizeImage(Properties.Resources.scroll_left_64x64, Properties.Resources.scroll_left_64x64.Width + nResizePixels + nResizePixels, Properties.Resources.scroll_left_64x64.Height + nResizePixels + nResizePixels);
                                                break;
                                        }
                                    }

                                    // This cast is tried after the Button cast on the same
                                    // control, so a control matching both ends with the menu-item
                                    // size and font set here.
                                    ButtonFlat btnMenuItem = flowLayoutPanel.Controls[i] as ButtonFlat;
                                    if (btnMenuItem != null)
                                    {
                                        switch (_ViewSize)
                                        {
                                            case enSize.enSize8:
                                                btnMenuItem.Size = new Size(85, 50);
                                                btnMenuItem.Font = m_SmallestButtonsFont;
                                                break;

                                            case enSize.enSize9:
                                                btnMenuItem.Size = new Size(100, 60);
                                                btnMenuItem.Font = m_SmallButtonsFont;
                                                break;

                                            case enSize.enSize10:
                                            default:
                                                btnMenuItem.Size = new Size(115, 70);
                                                btnMenuItem.Font = m_MediumButtonsFont;
                                                break;

                                            case enSize.enSize11:
                                                btnMenuItem.Size = new Size(130, 80);
                                                btnMenuItem.Font = m_LargeButtonsFont;
                                                break;

                                            case enSize.enSize12:
                                                btnMenuItem.Size = new Size(145, 90);
                                                btnMenuItem.Font = m_LargestButtonsFont;
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion methods
    }
}
