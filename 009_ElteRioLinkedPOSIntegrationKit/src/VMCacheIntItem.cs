/*
 * Stores a cache entry whose value is read back as an Int32 through CTypeHelper.ToInt32, with
 * Int32.MinValue passed as the fallback argument.
 */
using System;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public sealed class VMCacheIntItem : VMCacheItem
    {
        public new Int32 Val
        {
            get
            {
                return ElteRio.Common.CTypeHelper.ToInt32(base.Val, Int32.MinValue).Value;
            }
            set
            {
                base.Val = value;
            }
        }
    }
}
