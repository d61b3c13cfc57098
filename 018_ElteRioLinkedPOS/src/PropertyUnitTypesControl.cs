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
    /// The kinds of property unit (room types) a unit can be given in the floor plan.
    /// </summary>
    [ToolboxItem(false)]
    public partial class PropertyUnitTypesControl : UserControl
    {
        public PropertyUnitTypesControl()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void GridPropertyUnitTypes__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            GridPropertyUnitTypes__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        private void GridPropertyUnitTypes__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMLSTPropertyUnitTypes> unitTypes = new List<VMLSTPropertyUnitTypes>();
            CClientContext.Current.LinkedPOS.GetPropertyUnitTypesList(ref unitTypes, filtersList != null ? filtersList.Transform() : null);
            dataSource = unitTypes.ToDataTable();
        }

        public void RefreshListControl()
        {
            CUtility.InvokeUIMethod(this.FindForm(), () =>
            {
                try
                {
                    if (GridPropertyUnitTypes != null)
                        GridPropertyUnitTypes.RefreshCurrentPage();
                }
                catch
                {
                }
            });
        }
    }
}
