/*
 * A data record for one restaurant department: an integer key, a text id, two names, a settings
 * string, an order id, and IsActive as an int. Besides setting the key, text id and names, the
 * parameterized constructor fills the inherited LangTextList with a single entry for the given
 * language.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMRestuDepartments : ViewModelBase
    {
        public int RestuDepartmentIdPK { get; set; }

        public string RestuDepartmentTextId { get; set; }

        public string RestuDepartmentName { get; set; }

        public string RestuDepartmentName2 { get; set; }

        public string RestuDepartmentSettings { get; set; }

        public int OrderId { get; set; }

        public int IsActive { get; set; }

        public VMRestuDepartments()
        {
        }

        /// <summary>
        /// The texts given are in _Language.
        /// </summary>
        public VMRestuDepartments(int _RestuDepartmentIdPK, string _RestuDepartmentTextId, string _RestuDepartmentName, string _RestuDepartmentName2, VMLSTLanguages _Language)
        {
            // This constructor leaves RestuDepartmentSettings null and OrderId and IsActive at 0.
            RestuDepartmentIdPK = _RestuDepartmentIdPK;
            RestuDepartmentTextId = _RestuDepartmentTextId;
            RestuDepartmentName = _RestuDepartmentName;
            RestuDepartmentName2 = _RestuDepartmentName2;
            // Replaces LangTextList with one entry that maps the text id to the first name in the
            // given language, and RestuDepartmentName2 gets no entry. _Language must not be null,
            // because its LanguageISO2 is read here.
            LangTextList = new System.Collections.Generic.List<VMLSTLanguageText> { new VMLSTLanguageText(_Language.LanguageISO2) { TextId = _RestuDepartmentTextId, LangText = _RestuDepartmentName } };
        }

        public override string ToString()
        {
            return string.Format("PK={0}, Name={1}, Settings={2}", RestuDepartmentIdPK, RestuDepartmentName,
                RestuDepartmentSettings);
        }
    }
}
