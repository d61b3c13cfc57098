/*
 * Reads the cache value back as a string through CTypeHelper.ToStr, with an empty fallback.
 * Reading Val through a VMCacheItem reference still returns the raw object.
 */
using System;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public sealed class VMCacheStrItem : VMCacheItem
    {
        public new String Val
        {
            get
            {
                return ElteRio.Common.CTypeHelper.ToStr(base.Val, "");
            }
            set
            {
                base.Val =  value;
            }
        }
    }
}
