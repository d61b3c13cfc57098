using System.ComponentModel;
using System.Windows.Forms;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Sale taxes collected from customers, by tax payable account, with the withdrawal of the
    /// tax payable. The tree, grid, totals and withdrawal are those of
    /// TaxCollectedOnSalariesAndWagesListControl, whose code already works on the taxes payable
    /// accounts; only the heading differs.
    /// </summary>
    [ToolboxItem(false)]
    public class TaxCollectedOnSalesListControl : TaxCollectedOnSalariesAndWagesListControl
    {
        public TaxCollectedOnSalesListControl()
        {
            Control[] grids = this.Controls.Find("GridTaxCollectedFromCustomersDetails", true);
            if (grids.Length > 0 && grids[0] is GridViewPaged)
            {
                ((GridViewPaged)grids[0])._HeadingText = "TAX_COLLECTED_ON_SALES";
            }
        }
    }
}
