// Stand-in for the ShopifySharp library (not served as a package): only the members LinkedPOS calls.
// One page of a list the shop returns. No shop is reached here, so the services never make one.
using System.Collections.Generic;
using ShopifySharp.Filters;

namespace ShopifySharp.Lists
{
    public class ListResult<T>
    {
        internal ListResult(IEnumerable<T> items)
        {
            Items = items;
        }

        public IEnumerable<T> Items { get; private set; }

        /// <summary>A page from this stand-in is always the last one.</summary>
        public bool HasNextPage
        {
            get { return false; }
        }

        /// <summary>The filter for the next page; null, as there is none.</summary>
        public ListFilter<T> GetNextPageFilter()
        {
            return null;
        }
    }
}
