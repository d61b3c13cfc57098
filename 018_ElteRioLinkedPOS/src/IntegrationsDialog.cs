/*
 * Shows a dialog where the integrations for the current user's sale desk are switched on or off
 * and configured. On load it builds a fixed two-level tree of category nodes with one child per
 * integration, reads each stored record through GetIntegration and checks the nodes whose record
 * is enabled. Selecting a child reloads its record into the matching field, creating a blank one
 * if none is found, and shows that integration's settings control in the right panel. The mouse
 * and check handlers keep category and child check boxes in step and hold gray nodes checked. Save
 * writes back each record field that is not null, with Enabled taken from its node's check box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    public partial class IntegrationsDialog : ElteRio.Windows.ThemedForm
    {
        /// <summary>
        /// Category nodes carry no record of their own; their check state is derived from their
        /// children in Load and MouseUp.
        /// </summary>
        private TreeNode m_TreeNodePayments;
        private TreeNode m_TreeNodeECommerce;
        private TreeNode m_TreeNodeTaxAndRevenueAuth;

        private TreeNode m_TreeNodeZapper;
        /// <summary>
        /// Stays null until the Zapper node is selected or a caller assigns the property;
        /// btnSave_Click skips it while null. The other record fields follow the same rule.
        /// </summary>
        private VMAddOnsAndIntegrations m_ZapperIntegration;
        public VMAddOnsAndIntegrations ZapperIntegration { get { return m_ZapperIntegration; } set { m_ZapperIntegration = value; } }

        private TreeNode m_TreeNodeShopify;
        private VMAddOnsAndIntegrations m_ShopifyIntegration;
        public VMAddOnsAndIntegrations ShopifyIntegration { get { return m_ShopifyIntegration; } set { m_ShopifyIntegration = value; } }

        private TreeNode m_TreeNodeDaraz;
        private VMAddOnsAndIntegrations m_DarazIntegration;
        public VMAddOnsAndIntegrations DarazIntegration { get { return m_DarazIntegration; } set { m_DarazIntegration = value; } }

        private TreeNode m_TreeNodePRAL;
        private VMAddOnsAndIntegrations m_PRALIntegration;
        public VMAddOnsAndIntegrations PRALIntegration { get { return m_PRALIntegration; } set { m_PRALIntegration = value; } }

        /// <summary>
        /// Reused placeholder shown in the settings panel when a selected category node has no
        /// children.
        /// </summary>
        private readonly Panel m_EmptySettings = new Panel() { BackColor = Color.Transparent };

        public IntegrationsDialog()
        {
            CLocale.SetLayout(this);

            InitializeComponent();
        }

        private void IntegrationsDialog_Load(object sender, EventArgs e)
        {
            // Skips building the tree and every call into CClientContext while the form is open in
            // the designer.
            if (DesignMode) return;

            //Payments
            m_TreeNodePayments = new TreeNode()
            {
                Text = CLocale.GetTextByName("PAYMENTS", "Payments")
            };
            tvInegrations.Nodes.Add(m_TreeNodePayments);
            m_TreeNodePayments.NodeFont = new Font(tvInegrations.Font, FontStyle.Bold);

            m_TreeNodeZapper = new TreeNode(CLocale.GetTextByName("ZAPPER", "Zapper"));
            m_TreeNodePayments.Nodes.Add(m_TreeNodeZapper);

            //E-Commerce
            m_TreeNodeECommerce = new TreeNode()
            {
                Text = CLocale.GetTextByName("E_COMMERCE", "E-Commerce")
            };
            tvInegrations.Nodes.Add(m_TreeNodeECommerce);
            m_TreeNodeECommerce.NodeFont = new Font(tvInegrations.Font, FontStyle.Bold);

            m_TreeNodeShopify = new TreeNode(CLocale.GetTextByName("SHOPIFY", "Shopify"));
            m_TreeNodeECommerce.Nodes.Add(m_TreeNodeShopify);
            
            m_TreeNodeDaraz = new TreeNode(CLocale.GetTextByName("DARAZ", "Daraz"));
            m_TreeNodeECommerce.Nodes.Add(m_TreeNodeDaraz);

            //Taxation & Government Revenue Authorities Management Systems
            m_TreeNodeTaxAndRevenueAuth = new TreeNode()
            {
                Text = CLocale.GetTextByName("TAX_AND_REVENUE", "Taxation & Govt. Revenue Authorities"),
            };
            tvInegrations.Nodes.Add(m_TreeNodeTaxAndRevenueAuth);
            m_TreeNodeTaxAndRevenueAuth.NodeFont = new Font(tvInegrations.Font, FontStyle.Bold);

            m_TreeNodePRAL = new TreeNode(CLocale.GetTextByName("PRAL", "P.R.A.L."));
            m_TreeNodeTaxAndRevenueAuth.Nodes.Add(m_TreeNodePRAL);

            // Expands every category so each integration node is visible and clickable without
            // opening its parent first.
            tvInegrations.ExpandAll();


            //Payments
            VMAddOnsAndIntegrations zapper = null;
            // The record is read into a local here, not into m_ZapperIntegration, so after Load
            // every record field is still null and Save has nothing to write until a node is
            // selected.
            CClientContext.Current.LinkedPOS.GetIntegration("PAYMENTS", "ZAPPER", CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk, ref zapper);
            if (zapper != null)
            {
                // The category box simply mirrors its one child's Enabled flag; any value other
                // than 1 counts as off.
                m_TreeNodePayments.Checked = zapper.Enabled == 1;
                m_TreeNodeZapper.Checked = zapper.Enabled == 1;
            }

            //E-Commerce
            VMAddOnsAndIntegrations shopify = null;
            CClientContext.Current.LinkedPOS.GetIntegration("E_COMMERCE", "SHOPIFY", CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk, ref shopify);
            if (shopify != null)
            {
                m_TreeNodeECommerce.Checked = shopify.Enabled == 1;
                m_TreeNodeShopify.Checked = shopify.Enabled == 1;
            }

            VMAddOnsAndIntegrations daraz = null;
            CClientContext.Current.LinkedPOS.GetIntegration("E_COMMERCE", "DARAZ", CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk, ref daraz);
            if (daraz != null)
            {
                // This runs after the Shopify lookup and overwrites its category check, so when
                // both records exist the E-Commerce box ends up matching Daraz alone.
                m_TreeNodeECommerce.Checked = daraz.Enabled == 1;
                m_TreeNodeDaraz.Checked = daraz.Enabled == 1;
            }

            //Taxation & Government Revenue Authorities Management Systems
            VMAddOnsAndIntegrations pral = null;
            CClientContext.Current.LinkedPOS.GetIntegration("TAX_AND_REVENUE", "PRAL", CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk, ref pral);
            if (pral != null)
            {
                m_TreeNodeTaxAndRevenueAuth.Checked = pral.Enabled == 1;
                m_TreeNodePRAL.Checked = pral.Enabled == 1;

                // Gray text marks a node as locked on: AfterCheck, MouseDown and MouseUp all force
                // gray nodes back to checked, so an enabled PRAL record cannot be unchecked in
                // this dialog. Default ForeColor is Color.Empty, so nodes without a record are
                // never treated as gray.
                m_TreeNodeTaxAndRevenueAuth.ForeColor = pral.Enabled == 1 ? SystemColors.GrayText : SystemColors.ControlText;
                m_TreeNodePRAL.ForeColor = pral.Enabled == 1 ? SystemColors.GrayText : SystemColors.ControlText;
            }
        }

        private void tvInegrations_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Nodes are told apart by their displayed text compared case-insensitively with the
            // localized name, so this only works while Load and this method resolve each key to
            // the same string.
            if (e.Node != null && !string.IsNullOrWhiteSpace(e.Node.Text))
            {
                string node_text = e.Node.Text;

                if (string.Compare(node_text, CLocale.GetTextByName("PAYMENTS"), true) == 0 || string.Compare(node_text, CLocale.GetTextByName("E_COMMERCE"), true) == 0 || string.Compare(node_text, CLocale.GetTextByName("TAX_AND_REVENUE"), true) == 0)
                {
                    // Assigning SelectedNode raises AfterSelect again for the first child, so
                    // selecting a category immediately shows its first integration's settings.
                    if (e.Node.Nodes.Count > 0) tvInegrations.SelectedNode = e.Node.Nodes[0];
                    else
                    {
                        pnlSettings.Controls.Clear();
                        pnlSettings.Controls.Add(m_EmptySettings);
                        m_EmptySettings.Dock = DockStyle.Fill;
                    }
                }
                else if (string.Compare(node_text, CLocale.GetTextByName("ZAPPER"), true) == 0)
                {
                    // Each selection re-reads the stored record into the field, replacing any
                    // earlier instance and its unsaved edits. If none is found, a new record for
                    // this desk with null settings is built so the control always receives an
                    // object.
                    CClientContext.Current.LinkedPOS.GetIntegration("PAYMENTS", "ZAPPER", CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk, ref m_ZapperIntegration);
                    if (m_ZapperIntegration == null) m_ZapperIntegration = new VMAddOnsAndIntegrations()
                    {
                        CategoryName = "PAYMENTS",
                        AddOnsAndIntegrationName = "ZAPPER",
                        SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                        AddOnsAndIntegrationSettings = null
                    };
                    // The control is handed the same object that btnSave_Click later saves.
                    ZapperSettingsControl zap_set_cntl = new ZapperSettingsControl(m_ZapperIntegration);
                    // Clear removes the previous settings control before the new one is docked to
                    // fill the panel.
                    pnlSettings.Controls.Clear();
                    pnlSettings.Controls.Add(zap_set_cntl);
                    zap_set_cntl.Dock = DockStyle.Fill;
                }
                else if (string.Compare(node_text, CLocale.GetTextByName("SHOPIFY"), true) == 0)
                {
                    CClientContext.Current.LinkedPOS.GetIntegration("E_COMMERCE", "SHOPIFY", CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk, ref m_ShopifyIntegration);
                    if (m_ShopifyIntegration == null) m_ShopifyIntegration = new VMAddOnsAndIntegrations()
                    {
                        CategoryName = "E_COMMERCE",
                        AddOnsAndIntegrationName = "SHOPIFY",
                        SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                        AddOnsAndIntegrationSettings = null
                    };
                    ShopifySettingsControl shop_set_cntl = new ShopifySettingsControl(m_ShopifyIntegration);
                    pnlSettings.Controls.Clear();
                    pnlSettings.Controls.Add(shop_set_cntl);
                    shop_set_cntl.Dock = DockStyle.Fill;
                }
                else if (string.Compare(node_text, CLocale.GetTextByName("DARAZ"), true) == 0)
                {
                    CClientContext.Current.LinkedPOS.GetIntegration("E_COMMERCE", "DARAZ", CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk, ref m_DarazIntegration);
                    if (m_DarazIntegration == null) m_DarazIntegration = new VMAddOnsAndIntegrations()
                    {
                        CategoryName = "E_COMMERCE",
                        AddOnsAndIntegrationName = "DARAZ",
                        SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                        AddOnsAndIntegrationSettings = null
                    };
                    DarazSettingsControl dz_set_cntl = new DarazSettingsControl(m_DarazIntegration);
                    pnlSettings.Controls.Clear();
                    pnlSettings.Controls.Add(dz_set_cntl);
                    dz_set_cntl.Dock = DockStyle.Fill;
                }
                else if (string.Compare(node_text, CLocale.GetTextByName("PRAL"), true) == 0)
                {
                    CClientContext.Current.LinkedPOS.GetIntegration("TAX_AND_REVENUE", "PRAL", CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk, ref m_PRALIntegration);
                    if (m_PRALIntegration == null) m_PRALIntegration = new VMAddOnsAndIntegrations()
                    {
                        CategoryName = "TAX_AND_REVENUE",
                        AddOnsAndIntegrationName = "PRAL",
                        SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                        AddOnsAndIntegrationSettings = null
                    };
                    PRALSettingsControl pral_set_cntl = new PRALSettingsControl(m_PRALIntegration);
                    pnlSettings.Controls.Clear();
                    pnlSettings.Controls.Add(pral_set_cntl);
                    pral_set_cntl.Dock = DockStyle.Fill;
                }
            }
        }

        private void tvInegrations_MouseDown(object sender, MouseEventArgs e)
        {
            TreeViewHitTestInfo info = tvInegrations.HitTest(e.Location);
            // Clearing the check on a gray node raises AfterCheck, which sets it and its parent
            // checked again, so this has no lasting effect on locked nodes.
            if (info != null && info.Node != null && info.Node.ForeColor == SystemColors.GrayText)
            {
                info.Node.Checked = false;
            }
        }

        private void tvInegrations_MouseUp(object sender, MouseEventArgs e)
        {
            // The hit test covers any click that lands on a node, not only its check box, so the
            // propagation below runs on label clicks too.
            TreeViewHitTestInfo info = tvInegrations.HitTest(e.Location);
            if (info != null && info.Node != null)
            {
                if (info.Node.Parent == null)
                {
                    // A locked category forces itself and all its children checked; otherwise its
                    // current check state is copied to every child.
                    if (info.Node.ForeColor == SystemColors.GrayText)
                    {
                        info.Node.Checked = true;
                        foreach (TreeNode node in info.Node.Nodes) node.Checked = true;
                    }
                    else foreach (TreeNode node in info.Node.Nodes) node.Checked = info.Node.Checked;
                }
                else
                {
                    // For a child, a locked parent forces both checked.
                    if (info.Node.Parent.ForeColor == SystemColors.GrayText)
                    {
                        info.Node.Checked = true;
                        info.Node.Parent.Checked = true;
                    }
                    else
                    {
                        int checkedChilds = 0;
                        foreach (TreeNode node in info.Node.Parent.Nodes)
                        {
                            if (node.Checked) checkedChilds++;
                        }

                        // Otherwise the parent is checked only when every sibling is. Example:
                        // Shopify checked and Daraz unchecked gives 1 of 2, so E-Commerce is
                        // unchecked.
                        info.Node.Parent.Checked = (info.Node.Parent.Nodes.Count == checkedChilds);
                    }
                }

                // Called directly because clicking the node that is already selected raises no
                // AfterSelect; this way every click rebuilds the settings panel and re-reads that
                // record.
                tvInegrations_AfterSelect(tvInegrations, new TreeViewEventArgs(info.Node, TreeViewAction.ByMouse));
            }
        }

        private void tvInegrations_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Setting Checked here raises AfterCheck again; the recursive call finds the node
            // checked and stops, and the parent's call does nothing for the same reason.
            if (e.Node.ForeColor == SystemColors.GrayText && !e.Node.Checked)
            {
                e.Node.Checked = true;
                if (e.Node.Parent != null) e.Node.Parent.Checked = true;
            }
        }

        /// <summary>
        /// Only records that are not null are saved, so a check change on a node whose record was
        /// never selected or assigned is not written.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (ZapperIntegration != null)
            {
                // The desk is reassigned from the current user before each save, overriding
                // whatever desk the record was loaded with.
                ZapperIntegration.SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
                ZapperIntegration.Enabled = m_TreeNodeZapper.Checked ? 1 : 0;
                CClientContext.Current.LinkedPOS.SaveUpdateIntegration(ZapperIntegration);
            }

            if (m_ShopifyIntegration != null)
            {
                m_ShopifyIntegration.SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
                m_ShopifyIntegration.Enabled = m_TreeNodeShopify.Checked? 1 : 0;
                CClientContext.Current.LinkedPOS.SaveUpdateIntegration(m_ShopifyIntegration);
            }

            if (m_DarazIntegration != null)
            {
                m_DarazIntegration.SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
                m_DarazIntegration.Enabled = m_TreeNodeDaraz.Checked? 1 : 0;
                CClientContext.Current.LinkedPOS.SaveUpdateIntegration(m_DarazIntegration);
            }

            if (m_PRALIntegration != null)
            {
                m_PRALIntegration.SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
                m_PRALIntegration.Enabled = m_TreeNodePRAL.Checked ? 1 : 0;
                CClientContext.Current.LinkedPOS.SaveUpdateIntegration(m_PRALIntegration);
            }

            // Setting DialogResult closes the form when it was shown with ShowDialog and tells the
            // caller the records were saved.
            DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing discards check changes; records already saved in earlier calls stay saved.
            DialogResult = DialogResult.Cancel;
        }
    }
}
