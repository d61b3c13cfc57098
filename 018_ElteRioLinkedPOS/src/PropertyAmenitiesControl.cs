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
    /// The amenities a property unit can offer, listed for the back office.
    /// </summary>
    [ToolboxItem(false)]
    public partial class PropertyAmenitiesControl : UserControl
    {
        public PropertyAmenitiesControl()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void GridPropertyAmenities__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            GridPropertyAmenities__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        private void GridPropertyAmenities__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMLSTPropertyAmenities> amenities = new List<VMLSTPropertyAmenities>();
            CClientContext.Current.LinkedPOS.GetPropertyAmenitiesList(ref amenities);
            dataSource = amenities.ToDataTable();
        }

        public void RefreshListControl()
        {
            CUtility.InvokeUIMethod(this.FindForm(), () =>
            {
                try
                {
                    if (GridPropertyAmenities != null)
                        GridPropertyAmenities.RefreshCurrentPage();
                }
                catch
                {
                }
            });
        }
    }
}
