/*
 * Holds two int-keyed lookups, WeekDays and AppliedToOffices. Each starts empty with default key
 * equality, and its setter replaces it with the caller's dictionary, null included.
 */
using System.Collections.Generic;

using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class CDiscountDefinitionSettingsEx
    {
        public Dictionary<int, string> WeekDays
        {
            get { return m_WeekDays; }
            set { m_WeekDays = value; }
        }
        private Dictionary<int, string> m_WeekDays = new Dictionary<int, string>();

        public Dictionary<int, string> AppliedToOffices
        {
            get { return m_AppliedToOffices; }
            set { m_AppliedToOffices = value; }
        }
        private Dictionary<int, string> m_AppliedToOffices = new Dictionary<int, string>();
    }
}
