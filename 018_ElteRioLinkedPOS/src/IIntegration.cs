/*
 * Contract for a pluggable integration. It has an Enabled flag and settings that serialize to a
 * string and deserialize back. SetupIntegration takes its add-on record, and each Execute overload
 * takes parameters or an order and returns a Hashtable.
 */
using ElteRio.LinkedPOS.IntegrationKit;
using System.Collections;

namespace ElteRio.LinkedPOS
{
    public interface IIntegration
    {
        bool Enabled { get; set; }
        IIntegrationSettings Settings { get; set; }
        string SerializeSettings();
        IIntegrationSettings DeserializeSettings(string _SettingsJSON);
        void SetupIntegration(VMAddOnsAndIntegrations _AddOnIntegration);
        Hashtable Execute(Hashtable _Parameters);
        Hashtable Execute(VMSaleOrder _SaleOrder);
        Hashtable Execute(VMSaleOrdersReturned _SaleOrdersReturned);
        Hashtable Execute(VMRestuOrder _RestuOrder);
    }
}
