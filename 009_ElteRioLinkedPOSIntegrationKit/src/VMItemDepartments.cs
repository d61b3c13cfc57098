/*
 * Carries one item department row: a numeric key, code, text id, two names, an order value, a
 * status and a raw settings string.
 */
using System.ComponentModel.DataAnnotations;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMItemDepartments : ViewModelBase
    {
        public int DepartmentIdPK { get; set; }

        public string DepartmentCode { get; set; }
        
        public string DepartmentTextId { get; set; }

        public string DepartmentName { get; set; }

        public string DepartmentName2 { get; set; }
        
        public int OrderId { get; set; }

        public int StatusIdFK { get; set; }
        public string StatusName { get; set; }

        public string DepartmentSettings { get; set; }

        /// <summary>
        /// Formats the key, the primary name and the settings string. For example, key 3 and name
        /// "Bakery" with null settings give "PK=3, Name=Bakery, Settings=".
        /// </summary>
        public override string ToString()
        {
            return string.Format("PK={0}, Name={1}, Settings={2}"
                , DepartmentIdPK
                , DepartmentName
                , DepartmentSettings);
        }
    }
}
