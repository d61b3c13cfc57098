/*
 * A user permission with id, dotted text id, name and group; the full constructor derives the
 * group text id from the text id.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMUserPermissions : ViewModelBase
    {
        int m_PermissionIdPK;
        public int PermissionIdPK { get { return m_PermissionIdPK; } set { m_PermissionIdPK = value; } }

        string m_PermissionTextId;
        /// <summary>
        /// Path to Points-of-Sale Option:
        /// EH65P.POSOption - indicates that this permission is required to review POS Option EH65P.
        /// </summary>
        [MaxLength(50)]
        public string PermissionTextId { get { return m_PermissionTextId; } set { m_PermissionTextId = value; } }

        string m_PermissionName;
        /// <summary>
        /// Permission Name.
        /// </summary>
        public string PermissionName { get { return m_PermissionName; } set { m_PermissionName = value; } }

        /// <summary>
        /// Only the four-argument constructor keeps this in step with PermissionTextId; setting
        /// PermissionTextId later leaves it unchanged.
        /// </summary>
        string m_PermissionGroupTextId;
        /// <summary>
        /// Permission Group. the first token in PermissionTextId field.
        /// </summary>
        [MaxLength(50)]
        public string PermissionGroupTextId { get { return m_PermissionGroupTextId; } set { m_PermissionGroupTextId = value; } }

        string m_PermissionGroupName;
        /// <summary>
        /// Permission Group Name.
        /// </summary>
        public string PermissionGroupName { get { return m_PermissionGroupName; } set { m_PermissionGroupName = value; } }

        /// <summary>
        /// For example, id 5, name Refund and group Sales give "Id = 5, Permission = Refund, Group
        /// = Sales"; null names print as empty text.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Id = {0}, Permission = {1}, Group = {2}", PermissionIdPK, PermissionName, PermissionGroupName);
        }

        public VMUserPermissions() { }

        /// <summary>
        /// Arguments arrive as text id, name, id, then group name, which differs from the field
        /// order, so callers must match positions.
        /// </summary>
        public VMUserPermissions(string _PermissionTextId, string _PermissionName, int _PermissionIdPK, string _PermissionGroupName)
        {
            PermissionIdPK = _PermissionIdPK;
            PermissionTextId = _PermissionTextId;
            PermissionName = _PermissionName;
            // Takes the text before the first dot, so "Sales.Refund" gives "Sales"; a text with no
            // dot is kept whole, and a null text id throws NullReferenceException.
            PermissionGroupTextId = _PermissionTextId.Split('.')[0];
            PermissionGroupName = _PermissionGroupName;
        }
    }
}
