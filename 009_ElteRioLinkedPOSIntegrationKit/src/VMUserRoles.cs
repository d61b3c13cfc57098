/*
 * Carries one user role as a view model: its key, text id, display name, status, and the numeric
 * ids of the permissions it grants. Each constructor chains down to the parameterless one, so
 * RolePermissions exists before any constructor adds ids to it.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMUserRoles : ViewModelBase
    {
        public VMUserRoles()
        {
            // The list is created empty here so the chained constructors can append to it without
            // a null check.
            RolePermissions = new List<int>();
        }

        public VMUserRoles(int _RoleIdPK, string _RoleTextId, string _RoleName, int _StatusIdFK)
            : this()
        {
            RoleIdPK = _RoleIdPK;
            RoleTextId = _RoleTextId;
            RoleName = _RoleName;
            StatusIdFK = _StatusIdFK;
        }

        /// <summary>
        /// The role's texts are in _Language; RolePermissions gets the ids of _Permissions.
        /// </summary>
        public VMUserRoles(int _RoleIdPK, string _RoleTextId, string _RoleName, int _StatusIdFK, VMLSTLanguages _Language, bool _Editable, List<VMUserPermissions> _Permissions, bool _Deletable, bool _Visible)
            : this(_RoleIdPK, _RoleTextId, _RoleName, _StatusIdFK)
        {
            // Replaces LangTextList with one entry keyed by _Language.LanguageISO2 whose text is
            // the role name; a null _Language throws here.
            LangTextList = new List<VMLSTLanguageText> { new VMLSTLanguageText(_Language.LanguageISO2) { TextId = _RoleTextId, LangText = _RoleName } };
            // Ids are appended in list order after the chained constructor has run; duplicates in
            // _Permissions stay duplicated, and a null _Permissions throws.
            _Permissions.ForEach(p => RolePermissions.Add(p.PermissionIdPK));
        }

        /// <summary>
        /// List of numeric permission ids
        /// </summary>
        public List<int> RolePermissions { get; set; }

        /// <summary>
        /// System generated numeric key
        /// </summary>
        public int RoleIdPK { get; set; }
        
        [MaxLength(50)]
        public string RoleTextId { get; set; }
        
        public string RoleName { get; set; }
        public int StatusIdFK { get; set; }
        public string StatusName { get; set; }
    }
}
