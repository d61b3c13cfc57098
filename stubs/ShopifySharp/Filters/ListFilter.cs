// Stand-in for the ShopifySharp library (not served as a package): only the members LinkedPOS calls.
// Options of a list request to the shop.
namespace ShopifySharp.Filters
{
    public class ListFilter<T>
    {
        public int? Limit { get; set; }
    }

    public class ProductListFilter : ListFilter<Product>
    {
    }

    public class CustomerListFilter : ListFilter<Customer>
    {
    }

    public class OrderListFilter : ListFilter<Order>
    {
        public string FinancialStatus { get; set; }
        public string FulfillmentStatus { get; set; }
    }
}
