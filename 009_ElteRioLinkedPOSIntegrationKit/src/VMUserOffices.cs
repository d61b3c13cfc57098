/*
 * Links an office, by id and name, to a profile id, with a concurrency token compared on update;
 * unlike the other rows it has no RowCRC.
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
    public class VMUserOffices : ViewModelBase
    {
        public int OfficeIdFK { get; set; }
        public string OfficeName { get; set; }

        public int ProfileIdFK { get; set; }

        public byte? RowVersion { get; set; }
        [Timestamp]
        [ConcurrencyCheck]
        public byte[] Ora_Rowscn { get; set; }
        public VMUserOffices()
        {
            return;
        }
    }
}
