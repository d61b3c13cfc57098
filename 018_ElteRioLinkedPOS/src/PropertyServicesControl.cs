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
    /// The services the front desk can charge to a stay, with their charges.
    /// </summary>
    [ToolboxItem(false)]
    public partial class PropertyServicesControl : UserControl
    {
        public PropertyServicesControl()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void GridPropertyServices__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            GridPropertyServices__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        private void GridPropertyServices__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMLSTPropertyServices> services = new List<VMLSTPropertyServices>();
            CClientContext.Current.LinkedPOS.GetPropertyServicesList(ref services);
            dataSource = services.ToDataTable();
        }

        public void RefreshListControl()
        {
            CUtility.InvokeUIMethod(this.FindForm(), () =>
            {
                try
                {
                    if (GridPropertyServices != null)
                        GridPropertyServices.RefreshCurrentPage();
                }
                catch
                {
                }
            });
        }
    }
}
