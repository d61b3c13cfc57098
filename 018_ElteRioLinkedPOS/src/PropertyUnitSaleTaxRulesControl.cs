using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// The sale tax rules that can be applied to property unit charges, for the offices of the user.
    /// </summary>
    [ToolboxItem(false)]
    public partial class PropertyUnitSaleTaxRulesControl : UserControl
    {
        public PropertyUnitSaleTaxRulesControl()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void GridPropertyUnitTaxes__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            GridPropertyUnitTaxes__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        private void GridPropertyUnitTaxes__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMTaxDefinitions> taxDefinitions = new List<VMTaxDefinitions>();
            CClientContext.Current.LinkedPOS.GetPropertyUnitSaleTaxDefinitionList(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref taxDefinitions, filtersList != null ? filtersList.Transform() : null, ref dataSource, true);
        }

        public void RefreshListControl()
        {
            CUtility.InvokeUIMethod(this.FindForm(), () =>
            {
                try
                {
                    if (GridPropertyUnitTaxes != null)
                        GridPropertyUnitTaxes.RefreshCurrentPage();
                }
                catch
                {
                }
            });
        }
    }
}
