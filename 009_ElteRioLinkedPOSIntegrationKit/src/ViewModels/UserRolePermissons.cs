/*
 * Links one role to one permission by integer ids, with a nullable byte RowVersion and the
 * concurrency-token field.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;

using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
    public class UserRolePermissons : ViewModelBase
    {
        public int RoleIdFK { set; get; }
        public int PermissionIdFK { set; get; }

        public byte? RowVersion { set; get; }
        [Timestamp]
        [ConcurrencyCheck]
        public byte[] Ora_Rowscn { get; set; }
    }
}
