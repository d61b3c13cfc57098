using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Picks the restaurant menu to design, or, with AllowCreatingNew, names a new one. The chosen
    /// name is in MenuName after OK.
    /// </summary>
    public partial class OpenMenuDialog : ThemedForm
    {
        public bool AllowCreatingNew { get; set; } = false;

        public string MenuName { get; private set; } = "";

        private MenuThumbnail m_SelectedThumbnail;
        private List<VMRestuMenuName> m_Menus = new List<VMRestuMenuName>();

        public OpenMenuDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void OpenMenuDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = CLocale.GetTextByName("OPEN_MENU", "Open Menu");
            lblHeading.Text = Text;
            fldNewName.Visible = AllowCreatingNew;
            btnNew.Visible = AllowCreatingNew;

            CClientContext.Current.LinkedPOS.GetMenuList(ref m_Menus);
            if (m_Menus == null) m_Menus = new List<VMRestuMenuName>();

            foreach (VMRestuMenuName menu in m_Menus)
            {
                MenuThumbnail thumbnail = new MenuThumbnail() { MenuName = menu.MenuName, MenuPhoto = menu.MenuPhoto };
                thumbnail.OnMenuThumbnailSelected += SelectThumbnail;
                thumbnail.OnMenuDoubleClicked += (t) => { SelectThumbnail(t); btnOpen_Click(t, EventArgs.Empty); };
                flpThumbnails.Controls.Add(thumbnail);
            }
        }

        private void SelectThumbnail(MenuThumbnail _Thumbnail)
        {
            if (m_SelectedThumbnail != null) m_SelectedThumbnail.IsSelected = false;
            m_SelectedThumbnail = _Thumbnail;
            m_SelectedThumbnail.IsSelected = true;
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (m_SelectedThumbnail == null)
            {
                Msg.Err(CLocale.GetTextByName("ERR_SELECT_MENU", "Please select a menu."), this);
                return;
            }

            MenuName = m_SelectedThumbnail.MenuName;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// A new menu needs a name not used by another menu; it is stored when first saved in the
        /// menu designer.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            string name = (fldNewName._Value ?? "").Trim();
            if (string.IsNullOrWhiteSpace(name))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldNewName._LabelDisplayText), this);
                fldNewName.Focus();
                return;
            }

            if (m_Menus.Exists(m => string.Compare(m.MenuName, name, true) == 0))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_MENU_EXISTS", "A menu named {0} already exists."), name), this);
                fldNewName.Focus();
                return;
            }

            MenuName = name;
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
