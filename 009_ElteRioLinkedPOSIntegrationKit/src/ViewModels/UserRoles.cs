/*
 * Holds a role's list of permission links.
 */
using System.Collections.Generic;

using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;

using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
    public class UserRoles
    {
        public List<UserRolePermissons> Permissions { get; set; }

        /// <summary>
        /// Starts the list empty so Add works without a null check; the setter can still assign
        /// null.
        /// </summary>
        public UserRoles()
        {
            Permissions = new List<UserRolePermissons>();
        }
    }
}
