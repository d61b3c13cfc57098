/*
 * Lets the user keep a list of variant properties and their values. On load, the tree gets one
 * node per property from the LinkedPOS client, and each node's Tag holds its property record.
 * Clicking a node selects it and reloads the grid, whose load and filter handlers read that Tag
 * and fetch the property's values. New properties and values come from dialogs and are saved only
 * after duplicate checks that ignore case. The selected tree node is the state that ties the tree
 * to the grid.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using ElteRio.Common;

#endregion

namespace ElteRio.LinkedPOS
{
    [ToolboxItem(false)]
    public partial class ItemVariantPropertiesListControl : UserControl
    {
        /// <summary>
        /// Starts as the base ruleset. The new-value handler swaps in the clothing ruleset when
        /// that ruleset is enabled, and the swap is kept for later calls.
        /// </summary>
        private IRuleset m_RulesetClothing = new CRulesetBase();

        public ItemVariantPropertiesListControl()
        {
            InitializeComponent();
        }

        private void ItemPropertiesListControl_Load(object sender, EventArgs e)
        {
            // Returns early in the designer, so the tree is only filled at run time.
            if (DesignMode)
                return;

            List<VMLSTProperties> propertiesList = null;

            // On any code other than Success, or a null or empty list, the tree stays empty and
            // nothing is reported.
            if (CClientContext.Current.LinkedPOS.GetPropertiesList(ref propertiesList) ==
                Exceptions.enReturnCode.Success)
            {
                if (propertiesList?.Count > 0)
                {
                    foreach (VMLSTProperties vmProperty in propertiesList)
                    {
                        // The Tag carries the record, so later handlers can get the property back
                        // from the selected node.
                        tvItemProperties.Nodes.Add(new TreeNode()
                        {
                            Text = $"{vmProperty.PropertyName}",
                            Tag = vmProperty
                        });
                    }
                }
            }


        }

        private void btnNewItemProperty_Click(object sender, EventArgs e)
        {
            VMLSTProperties vmProp = new VMLSTProperties();
            using (var dlg = new ItemPropertyDialog())
            {
                // A cancelled dialog leaves both the tree and the store unchanged.
                if (dlg.ShowDialog(this.FindForm()) != DialogResult.OK)
                    return;

                vmProp.PropertyName = dlg.NAME;
            }

            bool propExists = false;

            string nodeText = $"{vmProp.PropertyName}";

            // Duplicates are found among the tree's node texts, ignoring case, so "Size" and
            // "size" count as the same name.
            foreach (var tn in tvItemProperties.Nodes)
            {
                if (string.Compare((tn as TreeNode).Text, nodeText, true) == 0)
                {
                    propExists = true;
                    break;
                }
            }

            if (!propExists)
            {
                // The node is added only after the save succeeds; a failed save returns without a
                // message.
                if (CClientContext.Current.LinkedPOS.SaveUpdateProperty(vmProp) !=
                    Exceptions.enReturnCode.Success)
                    return;

                var treeNode = new TreeNode {Text = nodeText, Tag = vmProp};
                tvItemProperties.Nodes.Add(treeNode);
                // Selecting the new node makes it the property that the grid handlers read, but
                // the grid is not refreshed here.
                tvItemProperties.SelectedNode = treeNode;
            }
            else
                Msg.Err(String.Format(CLocale.GetTextByName("ERR_ALREADY_EXISTS", "{0} already exists."), nodeText),
                    null);
        }

        private void tvItemProperties_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {

            if (e.Node != null)
            {
                // Set explicitly so the refresh below finds the clicked node through SelectedNode.
                tvItemProperties.SelectedNode = e.Node;

                if (e.Node.Tag is VMLSTProperties)
                {
                    // Nodes whose Tag is not a property record do not refresh the grid.
                    GridPropertyValues.RefreshCurrentPage(false);
                }
            }



        }

        private void GridPropertyValues__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            // Loading reuses the filter handler with no filters, so the whole value list is shown.
            GridPropertyValues__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        private void GridPropertyValues__OnGridViewFilter(List<CFilter> filtersList, bool includeImages,
            ref DataTable dataSource)
        {
            VMLSTProperties vmProperty = null;
            // vmProperty stays null when no node is selected.
            CUtility.InvokeUIMethod(this.FindForm(), () =>
            {
                if (tvItemProperties.SelectedNode == null)
                    return;

                vmProperty = tvItemProperties.SelectedNode.Tag as VMLSTProperties;
            });

            // With no selected property, dataSource is left as it was passed in.
            if (vmProperty == null)
                return;

            List<VMLSTPropertyValues> propertyValuesList = null;

            if (CClientContext.Current.LinkedPOS.GetPropertyValuesList(vmProperty.PropertyName, ref propertyValuesList,
                    filtersList?.Transform()) == Exceptions.enReturnCode.Success && propertyValuesList?.Count > 0)
            {
                // A failed call or an empty result sets dataSource to null, so the grid shows no
                // rows.
                dataSource = propertyValuesList.ToDataTable(true);
            }
            else
                dataSource = null;
        }

        private void GridPropertyValues__OnNewButtonClicked(ref DataRow _DataRow)
        {
            if(tvItemProperties.SelectedNode == null)
                return;

            // The clothing ruleset is used only when IsEnabled equals exactly 1.
            if (CRulesets.Clothing.IsEnabled == 1)
            {
                m_RulesetClothing = new CRulesetClothing();
            }

            var vmProperty = tvItemProperties.SelectedNode.Tag as VMLSTProperties;
            if (vmProperty == null)
                return;

            VMLSTPropertyValues vmPropertyValue = new VMLSTPropertyValues();
            using (var dlg = new ItemPropertyValueDialog()
            {
                NAME = vmProperty.PropertyName
            })
            {
                if (dlg.ShowDialog(this.FindForm()) != DialogResult.OK)
                    return;

                vmPropertyValue.PropertyName = vmProperty.PropertyName;
                vmPropertyValue.PropertyValue = dlg.VALUE;
                vmPropertyValue.PropertyCode = dlg.CODE;
                vmPropertyValue.PropertyGroup = dlg.GROUP;
                // The duplicate checks below see the record as ApplyRules leaves it.
                m_RulesetClothing.ApplyRules(vmPropertyValue);

                List<VMLSTPropertyValues> propertyValuesList = null;

                if (CClientContext.Current.LinkedPOS.GetPropertyValuesList(vmProperty.PropertyName, ref propertyValuesList,
                        null) == Exceptions.enReturnCode.Success)
                {
                    if (propertyValuesList?.Count > 0)
                    {
                        // The value is checked first and then the code, both ignoring case; the
                        // first match reports an error and stops. If fetching the list fails, both
                        // checks are skipped and the save still goes ahead.
                        if (propertyValuesList.Exists(pv =>
                            {
                                return string.Compare(pv.PropertyValue, vmPropertyValue.PropertyValue, true) == 0;
                            }))
                        {
                            Msg.Err(
                                String.Format(CLocale.GetTextByName("ERR_ALREADY_EXISTS", "{0} already exists."),
                                    vmPropertyValue.PropertyValue),
                                null);
                            return;
                        }
                        else if (propertyValuesList.Exists(pv =>
                            {
                                return string.Compare(pv.PropertyCode, vmPropertyValue.PropertyCode, true) == 0;
                            }))
                        {
                            Msg.Err(
                                String.Format(CLocale.GetTextByName("ERR_ALREADY_EXISTS", "{0} already exists."),
                                    vmPropertyValue.PropertyCode),
                                null);
                            return;
                        }
                    }
                }

                // The grid is refreshed only when the save succeeds; a failed save gives no
                // message.
                if (CClientContext.Current.LinkedPOS.SaveUpdatePropertyValue(vmPropertyValue) ==
                    Exceptions.enReturnCode.Success)
                {
                    GridPropertyValues.RefreshCurrentPage(false);
                }
            }
        }
    }
}
