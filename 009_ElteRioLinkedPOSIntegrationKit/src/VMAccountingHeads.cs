using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    /// <summary>
    /// Top level of the chart of accounts.
    /// </summary>
    public class VMAccountingMainHead : ViewModels.ViewModelBase
    {
        public int MainHeadIdPK { get; set; }
        public string MainHeadCode { get; set; }
        public string MainHeadTextId { get; set; }
        public string MainHeadName { get; set; }

        public VMAccountingMainHead() { }

        /// <summary>
        /// The code of a main head is the first letter of its text (A, L, O, R, E, C), the letter
        /// its sub heads name it by.
        /// </summary>
        public VMAccountingMainHead(int _MainHeadIdPK, string _MainHeadName, bool _Translated, bool _Editable, bool _Deletable, bool _Visible, bool _EffectsBalanceSheet)
        {
            MainHeadIdPK = _MainHeadIdPK;
            MainHeadCode = _MainHeadName.Substring(0, 1);
            MainHeadTextId = _MainHeadName;
            MainHeadName = _MainHeadName;
        }
    }

    public class VMAccountingSubHead : ViewModels.ViewModelBase
    {
        public int SubHeadIdPK { get; set; }
        public string SubHeadCode { get; set; }
        public string SubHeadTextId { get; set; }
        public string SubHeadName { get; set; }
        /// <summary>
        /// Points to the parent VMAccountingMainHead by its MainHeadIdPK.
        /// </summary>
        public int MainHeadIdFK { get; set; }

        public VMAccountingSubHead() { }

        public VMAccountingSubHead(int _SubHeadIdPK, string _SubHeadName, bool _Translated, string _MainHeadCode)
        {
            SubHeadIdPK = _SubHeadIdPK;
            SubHeadCode = _MainHeadCode + _SubHeadIdPK.ToString("00");
            SubHeadTextId = _SubHeadName;
            SubHeadName = _SubHeadName;
            // Main heads 1 to 6 are ASSETS, LIABILITIES, OWNERS EQUITY, REVENUES, EXPENSES, COGS.
            MainHeadIdFK = "ALOREC".IndexOf(_MainHeadCode) + 1;
        }
    }
}
