/*
 * Holds an item code template: a numeric id, a name capped at 255 characters, template text capped
 * at 50, and a counter kept as a string rather than a number.
 */
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMItemCodeTemplates : ViewModels.ViewModelBase
    {
        public int ItemCodeTemplateId { get; set; }
        [MaxLength(255)]
        public string ItemCodeTemplateName { get; set; }
        [MaxLength(50)]
        public string ItemCodeTemplate { get; set; }
        public string ItemCodeTemplateCounter { get; set; }

        #region Public Constructors
        public VMItemCodeTemplates()
        {
        }
        #endregion
    }
}
