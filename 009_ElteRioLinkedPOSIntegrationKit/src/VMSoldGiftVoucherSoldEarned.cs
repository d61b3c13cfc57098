/*
 * Adds no members to VMSoldGiftVoucherSoldSold; VMSaleOrdersReturned.ApplGftVchrList holds this
 * type, and its base constructors still set the office and desk ids to 1.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMSoldGiftVoucherSoldEarned : VMSoldGiftVoucherSoldSold
    {
        public VMSoldGiftVoucherSoldEarned()
        {
            return;
        }
    }
}
