/*
 * Declares OrgOffices with no members or base type, so instances carry no data.
 */
using System.ComponentModel.DataAnnotations;

using ElteRio.Common;

using System.Windows.Forms;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
    public class OrgOffices
    {

    }
}
