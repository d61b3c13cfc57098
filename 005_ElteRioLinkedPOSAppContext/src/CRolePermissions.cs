/*
 * Maps long keys to BitGroup values; reading an absent key returns BitGroup.Empty instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using ElteRio.Common;

namespace ElteRio.LinkedPOS.AppContext
{
    public class CRolePermissions : Dictionary<long, BitGroup>
    {
        /// <summary>
        /// This hides the base indexer rather than overriding it, so reads through a
        /// Dictionary-typed reference still throw on absent keys.
        /// </summary>
        public new BitGroup this[long key]
        {
            get
            {
                if (!ContainsKey(key))
                {
                    return BitGroup.Empty;
                }
                return base[key];
            }
            set
            {
                base[key] = value;
            }
        }
    }
}
