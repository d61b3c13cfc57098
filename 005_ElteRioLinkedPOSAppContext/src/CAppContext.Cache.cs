/*
 * Exposes the read-only Cache from which the quotation discount and tax methods draw their rule
 * definitions.
 */
using System;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS
    {
        public IAppCache Cache { get; }
    }
}
