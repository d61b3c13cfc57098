/*
 * Builds a touch menu browser inside a user control. When the control loads, LoadMenu fetches the
 * categories, subcategories and items of the menu named by MenuName through
 * CClientContext.Current.LinkedPOS. It turns them into a column of category buttons and nested tab
 * controls with hidden headers that hold item buttons. Category buttons switch the outer tab
 * control, subcategory and back buttons switch the inner one, and item buttons raise
 * _OnMenuItemClick. The scroll buttons move category buttons between the wrapper panel and a
 * hidden stack, and setting _ViewSize resizes only controls that already exist.
 */
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public partial class RestaurantSaleOrderMenuControl4 : UserControl
    {
        /// <summary>
        /// Raised for every click on an item button, on a subcategory page or on a category's first
        /// page. The sender is the ButtonFlat whose Tag holds the item object returned by the cache
        /// lookup, and e is the click's own EventArgs.
        /// </summary>
        public event EventHandler _OnMenuItemClick;

        /// <summary>
        /// Setting this reapplies sizes at once through SetViewSize. SetViewSize walks controls
        /// that LoadMenu creates, so a size set before the Load event changes only the column width
        /// and scroll row heights, and buttons built later keep their creation sizes.
        /// </summary>
        public virtual enSize _ViewSize
        {
            get
            {
                return m_ViewSize;
            }

            set
            {
                m_ViewSize = value;
                SetViewSize();
            }
        }

        /// <summary>
        /// Read only once, by the Load handler, so it must be assigned before the control loads.
        /// Changing it afterwards does not rebuild the menu. A null, empty or whitespace name
        /// leaves the control with no categories.
        /// </summary>
        public string MenuName
        {
            get
            {
                return m_MenuName;
            }
            set
            {
                m_MenuName = value;
            }
        }

        /// <summary>
        /// Starts as Medium without calling SetViewSize, so until the property is set the designer
        /// layout applies: a 125-pixel category column and 60-pixel scroll rows. These are the
        /// Large values in SetViewSize.
        /// </summary>
        protected enSize m_ViewSize = enSize.Medium;
        string m_MenuName = "";
        /// <summary>
        /// One Font per view size, shared by all buttons. SetViewSize assigns these same instances
        /// to every resized menu button instead of creating a font per button.
        /// </summary>
        Font m_SmallestButtonsFont = new Font("Tahoma", 8.0F);
        Font m_SmallButtonsFont = new Font("Tahoma", 9.0F);
        Font m_MediumButtonsFont = new Font("Tahoma", 10.0F);
        Font m_LargeButtonsFont = new Font("Tahoma", 11.0F);
        Font m_LargestButtonsFont = new Font("Tahoma", 12.0F);
        /// <summary>
        /// Column index of the category strip in the divider table. SetViewSize also uses it as
        /// child index 0, where each generated tab page keeps its single nested container.
        /// </summary>
        public const int COL_INDEX_PNL_MODIFIERS = 0;
        /// <summary>
        /// Row indices in tblCategoryButtons as laid out by the designer: scroll-up in row 0, the
        /// wrapper panel in row 1, scroll-down in row 2.
        /// </summary>
        public const int ROW_INDEX_SCROLL_UP = 0;
        public const int ROW_INDEX_SCROLL_DN = 2;

        /// <summary>
        /// Every category button created by LoadMenu, newest first. The shown code reads only its
        /// count, to highlight the first category, and leaves it unchanged when buttons are
        /// scrolled out.
        /// </summary>
        protected List<ButtonFlat> m_TabButtonsList = new List<ButtonFlat>();
        /// <summary>
        /// Stack of category buttons taken out of the wrapper panel by scroll-down. Scroll-up pops
        /// from its end, so buttons return in the reverse order they left.
        /// </summary>
        protected List<ButtonFlat> m_TabHiddenButtonsList = new List<ButtonFlat>();

        /// <summary>
        /// Button currently drawn with the Secondary style, kept so the next category click can put
        /// the previous one back to Default.
        /// </summary>
        protected ButtonFlat m_SelectedTabButton;

        public RestaurantSaleOrderMenuControl4()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Building here rather than in the constructor lets the host set MenuName after
        /// construction but before the control is shown.
        /// </summary>
        private void RestaurantSaleOrderMenuControl4_Load(object sender, EventArgs e)
        {
            LoadMenu(MenuName);
        }

        /// <summary>
        /// Restores the most recently hidden category button. Controls.Add appends it at the end of
        /// the collection, and WinForms docks from the end toward index 0, so with Dock Top it
        /// reappears at the top. This undoes one scroll-down step.
        /// </summary>
        private void btnScrollUp_Click(object sender, EventArgs e)
        {
            if (m_TabHiddenButtonsList.Count > 0)
            {
                // The count is checked again inside the lock so that the index below never runs on
                // an empty list.
                lock (this)
                {
                    if (m_TabHiddenButtonsList.Count > 0)
                    {
                        var lastTabBtn = m_TabHiddenButtonsList[m_TabHiddenButtonsList.Count - 1];
                        pnlTabButtonsWrapper.Controls.Add(lastTabBtn);
                        m_TabHiddenButtonsList.Remove(lastTabBtn);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the panel's last control, which Dock Top places topmost, so the remaining
        /// buttons move up one slot. The removed button is pushed onto the hidden stack for
        /// scroll-up. If the last control is not a ButtonFlat, nothing moves.
        /// </summary>
        private void btnScrollDown_Click(object sender, EventArgs e)
        {
            if (pnlTabButtonsWrapper.Controls.Count > 0)
            {
                lock (this)
                {
                    if (pnlTabButtonsWrapper.Controls.Count > 0)
                    {
                        var lastTabBtn = pnlTabButtonsWrapper.Controls[pnlTabButtonsWrapper.Controls.Count - 1] as ButtonFlat;
                        if (lastTabBtn != null)
                        {
                            m_TabHiddenButtonsList.Add(lastTabBtn);
                            pnlTabButtonsWrapper.Controls.Remove(lastTabBtn);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Queries the categories once. For each category it then queries its direct items and its
        /// subcategories, and for each subcategory its entries, all by ref into SortedLists, so
        /// iteration follows the keys. Each category yields one outer tab page and one category
        /// button. The page holds an inner tab control whose first page lists subcategory buttons
        /// and then the category's own items. Each subcategory that has entries gets a further page
        /// with a back button and its items.
        /// </summary>
        private void LoadMenu(string _MenuName)
        {
            // A blank name queries and builds nothing, leaving no tab pages or category buttons.
            if (string.IsNullOrWhiteSpace(_MenuName))
            {
                return;
            }
            #region menu load 
            /*Order of row : menu categories >>> menu items*/
            var menuCategories = new SortedList<Int32, VMRestuMenuCategory>();
            CClientContext.Current.LinkedPOS.GetRestuMenuCategories(_MenuName, ref menuCategories); //Get Restaurant Menu Category

            // The null-conditional check also covers the call leaving the ref variable null.
            // Either null or zero categories skips building entirely.
            if (menuCategories?.Count > 0) //If Menu Category has any Categories : then fetch Tab and tab buttons, else tab buttons will not Appear 
            {
                foreach (KeyValuePair<Int32, VMRestuMenuCategory> menCatObj in menuCategories)
                {
                    var menuItmes = new SortedList<Int32, VMRestuMenu>();
                    CClientContext.Current.LinkedPOS.GetRestuMenuItems(menCatObj.Value.MenuCategoryIdPK, ref menuItmes);//Get items of custom category(Menu)
                    var menuSubCategories = new SortedList<Int32, VMRestuMenuSubCategory>();
                    CClientContext.Current.LinkedPOS.GetRestuMenuSubCategories(menCatObj.Value.MenuCategoryIdPK, ref menuSubCategories);//Get All Sub Categories (from specified category)

                    // Headers are never used for navigation: the designer gives
                    // tabCtrlMenuCategories a 0x1 item size, so this page shows only when its
                    // category button selects it.
                    TabPage menuCatTab = new TabPage()
                    {
                        Text = menCatObj.Value.MenuCategoryName,
                        Padding = new Padding(0),
                        Margin = new Padding(0),
                        BackColor = Color.White
                    };
                    tabCtrlMenuCategories.TabPages.Add(menuCatTab);

                    // Tag points at the button's tab page, which is how the click handler finds
                    // what to show. Dock Top stretches the button to the panel width, so only the
                    // 65-pixel height takes effect.
                    ButtonFlat btnMenCat = new ButtonFlat()
                    {
                        Text = menCatObj.Value.MenuCategoryName,
                        Dock = DockStyle.Top,
                        Size = new Size(125, 65),
                        _ButtonType = enButtonType.Default,
                        _TranslationEnabled = false,
                        _WrapText = true,
                        Tag = menuCatTab
                    };

                    // Highlights the clicked category and demotes the previous one. Clicking the
                    // already selected button leaves it Secondary.
                    btnMenCat.Click += (ssdr2, evt2) =>
                    {
                        var selectedBtn = ssdr2 as ButtonFlat;
                        if (selectedBtn != null)
                        {
                            if (m_SelectedTabButton != null)
                            {
                                if (selectedBtn != m_SelectedTabButton)
                                {
                                    m_SelectedTabButton._ButtonType = enButtonType.Default;
                                }
                            }
                            selectedBtn._ButtonType = enButtonType.Secondary;
                            m_SelectedTabButton = selectedBtn;

                            var curTabPage = selectedBtn.Tag as TabPage;
                            if (curTabPage != null)
                            {
                                tabCtrlMenuCategories.SelectedTab = curTabPage;
                            }
                        }
                    };
                    // Moving each new button to index 0 keeps earlier buttons at higher indices,
                    // which Dock Top places higher. Categories therefore read top to bottom in key
                    // order: keys 1, 2, 3 show 1 above 2 above 3. Scroll-down relies on the last
                    // index being the topmost button.
                    pnlTabButtonsWrapper.Controls.Add(btnMenCat);
                    pnlTabButtonsWrapper.Controls.SetChildIndex(btnMenCat, 0);
                    // Only the first category built starts highlighted. Its page was the first one
                    // added to the tab control, so the highlight and the shown page agree. The
                    // list insert at 0 mirrors the panel order.
                    if (m_TabButtonsList.Count == 0)
                    {
                        btnMenCat._ButtonType = enButtonType.Secondary;
                        m_SelectedTabButton = btnMenCat;
                    }
                    m_TabButtonsList.Insert(0, btnMenCat);

                    // Inner tab control with the same hidden-header setup; only subcategory and
                    // back buttons switch its pages. It must stay the category page's first child,
                    // because SetViewSize looks it up at child index 0.
                    var menuSubCatTabsContainer = new TabControlEx()
                    {
                        Margin = new Padding(0),
                        Padding = new Point(0),
                        SizeMode = TabSizeMode.Fixed,
                        ItemSize = new Size(0, 1),
                    };
                    menuCatTab.Controls.Add(menuSubCatTabsContainer);
                    menuSubCatTabsContainer.Dock = DockStyle.Fill;

                    // The category's landing page; back buttons return here through their Tag.
                    TabPage firstMenuSubCat = new TabPage()
                    {
                        Text = menCatObj.Value.MenuCategoryName,
                        Padding = new Padding(0),
                        Margin = new Padding(0),
                        BackColor = Color.White
                    };
                    menuSubCatTabsContainer.TabPages.Add(firstMenuSubCat);
                    // AutoScroll lets the panel scroll when the buttons overflow the page instead
                    // of clipping them.
                    var pnlTopMenuModifiersContainer = new FlowLayoutPanel()
                    {
                        AutoScroll = true,
                        BackColor = Color.White
                    };
                    firstMenuSubCat.Controls.Add(pnlTopMenuModifiersContainer);
                    pnlTopMenuModifiersContainer.Dock = DockStyle.Fill;

                    if (menuSubCategories?.Count > 0)
                    {
                        foreach (var menSubCat in menuSubCategories)
                        {
                            var menuSubCatItems = new SortedList<int, VMRestuMenuSubCategoryItems>();
                            // Entries are fetched by both category id and subcategory id. A null
                            // or empty result gets neither a page nor a button. The check counts
                            // raw entries, so a subcategory whose items are all inactive still
                            // gets a page holding just the back button.
                            CClientContext.Current.LinkedPOS.GetRestuMenuSubCategoryItems(menCatObj.Value.MenuCategoryIdPK, menSubCat.Value.MenuSubCategoryIdPK, ref menuSubCatItems);
                            if (menuSubCatItems != null && menuSubCatItems.Count > 0)
                            {
                                TabPage menuSubCatTab = new TabPage()
                                {
                                    Text = menSubCat.Value.MenuSubCategoryName,
                                    Padding = new Padding(0),
                                    Margin = new Padding(0),
                                    BackColor = Color.White
                                };
                                menuSubCatTabsContainer.TabPages.Add(menuSubCatTab);
                                var pnlSubMenuModifiersContainer = new FlowLayoutPanel()
                                {
                                    AutoScroll = true,
                                    BackColor = Color.White
                                };
                                menuSubCatTab.Controls.Add(pnlSubMenuModifiersContainer);
                                pnlSubMenuModifiersContainer.Dock = DockStyle.Fill;

                                // Added first to the page's flow panel, so it leads the row.
                                // SetViewSize later resizes it and regenerates its arrow in its
                                // Button branch.
                                Button btnMenuBack = new Button()
                                {
                                    FlatStyle = FlatStyle.Flat,
                                    Image = Properties.Resources.scroll_left_64x64,
                                    Name = "btnBack",
                                    Size = new Size(65, 85),
                                    UseVisualStyleBackColor = true,
                                    Tag = firstMenuSubCat
                                };
                                // The handler captures this category's inner tab control, so each
                                // back button switches pages only within its own category.
                                btnMenuBack.Click += (sndr4, evt4) =>
                                {
                                    var selectedBtn = sndr4 as Button;
                                    if (selectedBtn != null)
                                    {
                                        var curTabPage = selectedBtn.Tag as TabPage;
                                        if (curTabPage != null)
                                        {
                                            menuSubCatTabsContainer.SelectedTab = curTabPage;
                                        }
                                    }
                                };
                                pnlSubMenuModifiersContainer.Controls.Add(btnMenuBack);

                                foreach (var menCatSubItmes in menuSubCatItems)
                                {
                                    // An item gets a button only when the cache lookup returns it
                                    // and its status equals Active. Any other entry is skipped
                                    // silently.
                                    var item = CAppExtensionMethods.GetAllSellableItemsAndProductsById(CClientContext.Current.LinkedPOS.Cache, menCatSubItmes.Value.ItemIdFK);//Getting Item From Cache
                                    if (item != null && item.StatusIdFK == (int)ElteRio.Common.enStatus.Active)
                                    {
                                        // The item object itself goes into Tag, and the host's
                                        // _OnMenuItemClick handler reaches it through the sender
                                        // button.
                                        ButtonFlat btnMenuItemChild = new ButtonFlat()
                                        {
                                            Size = new Size(115, 85),
                                            _ButtonType = enButtonType.Default,
                                            _TranslationEnabled = false,
                                            Text = item.ItemName,
                                            _WrapText = true,
                                            Tag = item
                                        };
                                        pnlSubMenuModifiersContainer.Controls.Add(btnMenuItemChild);
                                        btnMenuItemChild.Click += new EventHandler(btnMenuItem_Click);
                                    }
                                }


                                // Placed on the first page; clicking it opens this subcategory's
                                // page, and that page's back button returns to the first page.
                                ButtonFlat btnMenuCatSub = new ButtonFlat()
                                {
                                    Text = menSubCat.Value.MenuSubCategoryName,
                                    Size = new Size(115, 85),
                                    _ButtonType = enButtonType.Default,
                                    _TranslationEnabled = false,
                                    _WrapText = true,
                                    Tag = menuSubCatTab
                                };
                                btnMenuCatSub.Click += (sdr3, evt3) =>
                                {
                                    var selectedBtn = sdr3 as ButtonFlat;
                                    if (selectedBtn != null)
                                    {
                                        var curTabPage = selectedBtn.Tag as TabPage;
                                        if (curTabPage != null)
                                        {
                                            menuSubCatTabsContainer.SelectedTab = curTabPage;
                                        }
                                    }
                                };
                                pnlTopMenuModifiersContainer.Controls.Add(btnMenuCatSub);

                            }
                        }
                    }

                    // Direct items are appended after all the subcategory buttons, because the
                    // subcategory loop has already filled the same flow panel.
                    foreach (var menItmes in menuItmes)
                    {
                        var item = CAppExtensionMethods.GetAllSellableItemsAndProductsById(CClientContext.Current.LinkedPOS.Cache, menItmes.Value.ItemIdFK);//Getting Item From Cache
                        if (item != null && item.StatusIdFK == (int)ElteRio.Common.enStatus.Active)
                        {
                            ButtonFlat btnMenuChildItem = new ButtonFlat()
                            {
                                Size = new Size(115, 85),
                                _ButtonType = enButtonType.Default,
                                _TranslationEnabled = false,
                                Text = item.ItemName,
                                _WrapText = true,
                                Tag = item
                            };
                            pnlTopMenuModifiersContainer.Controls.Add(btnMenuChildItem);
                            btnMenuChildItem.Click += new EventHandler(btnMenuItem_Click);
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Forwards the item button's click unchanged. With no subscriber the click is ignored.
        /// </summary>
        private void btnMenuItem_Click(object sender, EventArgs e)
        {
            if (_OnMenuItemClick != null)
            {
                _OnMenuItemClick(sender, e);
            }
        }

        /// <summary>
        /// Works in three passes. First it sets the category column width and scroll row heights,
        /// then the sizes of category buttons still in the wrapper panel. Last it sets sizes, fonts
        /// and back arrows on every inner page. Buttons held in the hidden stack are not reached by
        /// this method.
        /// </summary>
        private void SetViewSize()
        {
            // Pixel step for the back arrow. ExtraSmall subtracts it twice per side, so a
            // 64-pixel-wide image becomes 56 wide; Small gives 60, Large 68 and ExtraLarge 72,
            // while Medium uses the resource as is.
            int constImgMarginOnButton = 4;
            switch (_ViewSize)
            {
                case enSize.ExtraSmall:
                    tblModifiersMenuItemsDivider.ColumnStyles[COL_INDEX_PNL_MODIFIERS].Width = 105;
                    tblCategoryButtons.RowStyles[ROW_INDEX_SCROLL_UP].Height = 50;
                    tblCategoryButtons.RowStyles[ROW_INDEX_SCROLL_DN].Height = 50;
                    break;
                case enSize.Small:
                    tblModifiersMenuItemsDivider.ColumnStyles[COL_INDEX_PNL_MODIFIERS].Width = 110;
                    tblCategoryButtons.RowStyles[ROW_INDEX_SCROLL_UP].Height = 52;
                    tblCategoryButtons.RowStyles[ROW_INDEX_SCROLL_DN].Height = 52;
                    break;
                case enSize.Medium:
                // Unknown enum values fall back to the Medium layout, as in the later switches.
                default:
                    tblModifiersMenuItemsDivider.ColumnStyles[COL_INDEX_PNL_MODIFIERS].Width = 115;
                    tblCategoryButtons.RowStyles[ROW_INDEX_SCROLL_UP].Height = 54;
                    tblCategoryButtons.RowStyles[ROW_INDEX_SCROLL_DN].Height = 54;
                    break;
                case enSize.Large:
                    tblModifiersMenuItemsDivider.ColumnStyles[COL_INDEX_PNL_MODIFIERS].Width = 125;
                    tblCategoryButtons.RowStyles[ROW_INDEX_SCROLL_UP].Height = 60;
                    tblCategoryButtons.RowStyles[ROW_INDEX_SCROLL_DN].Height = 60;
                    break;
                case enSize.ExtraLarge:
                    tblModifiersMenuItemsDivider.ColumnStyles[COL_INDEX_PNL_MODIFIERS].Width = 135;
                    tblCategoryButtons.RowStyles[ROW_INDEX_SCROLL_UP].Height = 65;
                    tblCategoryButtons.RowStyles[ROW_INDEX_SCROLL_DN].Height = 65;
                    break;

            }
            #region Tab Buttons resize
            // Dock Top stretches these buttons to the panel width, so only the heights take
            // effect; Medium and Large both give 55.
            foreach (ButtonFlat tabBtn in pnlTabButtonsWrapper.Controls)
            {
                if (tabBtn != null)
                {
                    switch (_ViewSize)
                    {
                        case enSize.ExtraSmall:
                            tabBtn.Size = new Size(95, 40);
                            break;
                        case enSize.Small:
                            tabBtn.Size = new Size(105, 50);
                            break;
                        case enSize.Medium:
                        default:
                            tabBtn.Size = new Size(125, 55);
                            break;
                        case enSize.Large:
                            tabBtn.Size = new Size(125, 55);
                            break;
                        case enSize.ExtraLarge:
                            tabBtn.Size = new Size(125, 60);
                            break;
                    }
                }
            }
            #endregion

            #region Tab Pages resize
            foreach (TabPage menuCatTab in tabCtrlMenuCategories.TabPages)
            {
                // Each category page's first child is the inner TabControlEx added by LoadMenu;
                // the constant, 0, serves here as that child index. Pages without such a control,
                // or with no inner pages, are skipped.
                if (menuCatTab.Controls[COL_INDEX_PNL_MODIFIERS] is TabControlEx && ((TabControlEx)menuCatTab.Controls[COL_INDEX_PNL_MODIFIERS]).TabPages.Count > 0)
                {
                    var menuSubCatTabContainer = (menuCatTab.Controls[COL_INDEX_PNL_MODIFIERS] as TabControlEx);
                    foreach (TabPage menuSubCat in menuSubCatTabContainer.TabPages)
                    {
                        // Every inner page, the first included, holds its flow panel as child 0,
                        // so back, subcategory and item buttons are all reached through it.
                        var subCatFlowLayoutPanel = menuSubCat.Controls[COL_INDEX_PNL_MODIFIERS] as FlowLayoutPanel;//pnlSubMenuModifiersContainer
                        if (subCatFlowLayoutPanel != null)
                        {
                            for (int controlIndex = 0; controlIndex < subCatFlowLayoutPanel.Controls.Count; controlIndex++)
                            {
                                // Matches the back button added by LoadMenu. Its height steps by
                                // 10, from 50 to 90, and its arrow is regenerated from the
                                // resource each time.
                                if (subCatFlowLayoutPanel.Controls[controlIndex] is Button)
                                {
                                    var btn_Back = subCatFlowLayoutPanel.Controls[controlIndex] as Button;//btnBack
                                    switch (_ViewSize)
                                    {

                                        case enSize.ExtraSmall:
                                            btn_Back.Size = new Size(48, 50);
                                            btn_Back.Image = CImageUtility.ResizeImage(Properties.Resources.scroll_left_64x64, Properties.Resources.scroll_left_64x64.Width - constImgMarginOnButton - constImgMarginOnButton, Properties.Resources.scroll_left_64x64.Height - constImgMarginOnButton - constImgMarginOnButton);
                                            break;
                                        case enSize.Small:
                                            btn_Back.Size = new Size(50, 60);
                                            btn_Back.Image = CImageUtility.ResizeImage(Properties.Resources.scroll_left_64x64, Properties.Resources.scroll_left_64x64.Width - constImgMarginOnButton, Properties.Resources.scroll_left_64x64.Height - constImgMarginOnButton);
                                            break;
                                        case enSize.Medium:
                                        default:
                                            btn_Back.Size = new Size(54, 70);
                                            btn_Back.Image = Properties.Resources.scroll_left_64x64;
                                            break;
                                        case enSize.Large:
                                            btn_Back.Size = new Size(58, 80);
                                            btn_Back.Image = CImageUtility.ResizeImage(Properties.Resources.scroll_left_64x64, Properties.Resources.scroll_left_64x64.Width + constImgMarginOnButton, Properties.Resources.scroll_left_64x64.Height + constImgMarginOnButton);
                                            break;
                                        case enSize.ExtraLarge:
                                            btn_Back.Size = new Size(62, 90);
                                            btn_Back.Image = CImageUtility.ResizeImage(Properties.Resources.scroll_left_64x64, Properties.Resources.scroll_left_64x64.Width + constImgMarginOnButton + constImgMarginOnButton, Properties.Resources.scroll_left_64x64.Height + constImgMarginOnButton + constImgMarginOnButton);
                                            break;
                                    }
                                }
                                // Subcategory and item buttons get a size and one of the shared
                                // Tahoma fonts, from 8 to 12 points; for example, ExtraLarge gives
                                // 145x90 with the 12-point font.
                                if (subCatFlowLayoutPanel.Controls[controlIndex] is ButtonFlat)
                                {
                                    var btn_MenCatSubItem = subCatFlowLayoutPanel.Controls[controlIndex] as ButtonFlat;
                                    switch (_ViewSize)
                                    {
                                        case enSize.ExtraSmall:
                                            btn_MenCatSubItem.Size = new Size(85, 50);
                                            btn_MenCatSubItem.Font = m_SmallestButtonsFont;
                                            break;
                                        case enSize.Small:
                                            btn_MenCatSubItem.Size = new Size(100, 60);
                                            btn_MenCatSubItem.Font = m_SmallButtonsFont;
                                            break;
                                        default:
                                        case enSize.Medium:
                                            btn_MenCatSubItem.Size = new Size(115, 70);
                                            btn_MenCatSubItem.Font = m_MediumButtonsFont;
                                            break;
                                        case enSize.Large:
                                            btn_MenCatSubItem.Size = new Size(130, 80);
                                            btn_MenCatSubItem.Font = m_LargeButtonsFont;
                                            break;
                                        case enSize.ExtraLarge:
                                            btn_MenCatSubItem.Size = new Size(145, 90);
                                            btn_MenCatSubItem.Font = m_LargestButtonsFont;
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            #endregion
        }
    }
}
