/*
 * One named setting row scoped to an office, an optional sales desk and a user, with two text
 * values.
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
    public class VMSettings : ViewModelBase
    {
        [MaxLength(255)]
        public string SettingName { get; set; }
        /// <summary>
        /// A parameterless MaxLength means the largest length the database allows, so both value
        /// columns are unbounded, unlike the 255-character name.
        /// </summary>
        [MaxLength()]
        public string SettingValue { get; set; }
        [MaxLength()]
        public string SettingValueEx { get; set; }
        public int OfficeIdFK { get; set; }
        public int? SalesDeskIdFK { get; set; }
        public int UserId { get; set; }

        public VMSettings()
        {
        }
    }
}
