
/*
 * Exposes two static read-only VMRulesets instances, Clothing and GeneralStore, each constructed
 * without arguments.
 */
namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class CRulesets
    {
        public static readonly VMRulesets Clothing = new VMRulesets(
            );

        public static readonly VMRulesets GeneralStore = new VMRulesets(
            );
    }
}
