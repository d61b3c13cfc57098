/*
 * Extends the sold gift voucher row with a VMGiftVoucherDefinitions reference, which the
 * constructor leaves null; the base defaults of office and desk id 1 still apply.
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
    public class VMSoldGiftVoucherSoldSold : VMGiftVouchersSold
    {
        public VMGiftVoucherDefinitions GiftVoucherDefinition { get; set; }

        public VMSoldGiftVoucherSoldSold()
        {
            return;
        }
    }
}
