/*
 * A user designation with id, text id, two names and status, stored through explicit backing
 * fields; the full constructor fills each of them plus the language text list.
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
    public class VMUserDesignations : ViewModelBase
    {
        int m_DesignationIdPK;
        public int DesignationIdPK { get { return m_DesignationIdPK; } set { m_DesignationIdPK = value; } }

        string m_DesignationTextId;
        /// <summary>
        /// The limit applies to the property; the backing field itself is unconstrained.
        /// </summary>
        [MaxLength(50)]
        public string DesignationTextId { get { return m_DesignationTextId; } set { m_DesignationTextId = value; } }

        string m_DesignationName;
        public string DesignationName { get { return m_DesignationName; } set { m_DesignationName = value; } }

        string m_DesignationName2;
        public string DesignationName2 { get { return m_DesignationName2; } set { m_DesignationName2 = value; } }

        int? m_StatusIdFK;
        public int? StatusIdFK { get { return m_StatusIdFK; } set { m_StatusIdFK = value; } }

        string m_StatusName;
        public string StatusName { get { return m_StatusName; } set { m_StatusName = value; } }
        /// <summary>
        /// Leaves every field at its default: zero for the id, and null for the strings and the
        /// status id.
        /// </summary>
        public VMUserDesignations()
        {
            return;
        }

        /// <summary>
        /// The parameter order differs from the property order, and four string parameters sit in a
        /// row, so swapped arguments compile silently; _LangTextList goes to LangTextList, which
        /// this class inherits from ViewModelBase.
        /// </summary>
        public VMUserDesignations(int _DesignationIdPK, int? _StatusIdFK, string _DesignationName, string _DesignationTextId, string _DesignationName2, string _StatusName, System.Collections.Generic.List<VMLSTLanguageText> _LangTextList)
        {
            DesignationIdPK = _DesignationIdPK;
            StatusIdFK = _StatusIdFK;
            DesignationName = _DesignationName;
            DesignationTextId = _DesignationTextId;
            DesignationName2 = _DesignationName2;
            StatusName = _StatusName;
            LangTextList = _LangTextList;
        }
    }
}
