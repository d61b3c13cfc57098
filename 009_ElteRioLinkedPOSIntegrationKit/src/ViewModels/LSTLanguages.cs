/*
 * Declares LSTLanguages with no members or base type, so instances carry no data.
 */
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using System.ComponentModel.DataAnnotations;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
    public class LSTLanguages
    {
    }
}
