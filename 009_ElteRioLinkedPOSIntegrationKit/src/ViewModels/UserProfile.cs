/*
 * Groups a status text with lists of the profile's role links and office entries.
 */
using System.Collections.Generic;

using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;

using System.ComponentModel.DataAnnotations;


namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
    public class UserProfile
    {
        [MaxLength(100)]
        public string Status { set; get; }

        public List<UserProfileRoles> Roles { get; set; }

        public List<VMUserOffices> Offices { get; set; }


        /// <summary>
        /// Starts both lists empty so callers can add at once; the setters can still replace them
        /// with null.
        /// </summary>
        public UserProfile()
        {
            Roles = new List<UserProfileRoles>();
            Offices = new List<VMUserOffices>();
        }
    }
}
