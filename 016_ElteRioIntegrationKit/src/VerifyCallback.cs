/*
 * These are callback signatures for verification: failure carries nothing, success carries a
 * string-keyed byte template.
 */
using System.Collections.Generic;

namespace ElteRio.IntegrationKit
{
    public delegate void VerifyFailed();
    public delegate void VerifySuccess(KeyValuePair<string, byte[]> _VerifiedTemplate);
}
