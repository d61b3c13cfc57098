/*
 * Declares UserDesignations with no members or base type, so instances carry no data.
 */
using System.ComponentModel.DataAnnotations;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
    public class UserDesignations
    {

    }
}
