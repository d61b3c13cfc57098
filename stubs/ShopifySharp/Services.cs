// Stand-in for the ShopifySharp library (not served as a package): only the members LinkedPOS calls.
// There is no online shop client here and no network: every call fails with an HttpRequestException
// saying no shop is reachable, the way a call fails when the shop cannot be reached.
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using ShopifySharp.Filters;
using ShopifySharp.Lists;

namespace ShopifySharp
{
    public class ShopifyService
    {
        private readonly string m_ShopUrl;

        protected ShopifyService(string myShopifyUrl, string shopAccessToken)
        {
            m_ShopUrl = myShopifyUrl;
        }

        /// <summary>A task that fails: no shop can be reached from this build.</summary>
        internal Task<T> NoShop<T>()
        {
            return Task.FromException<T>(new HttpRequestException(
                "No online shop is reachable: this build has no Shopify client (stand-in), so nothing was sent to '" + m_ShopUrl + "'."));
        }
    }

    public class LocationService : ShopifyService
    {
        public LocationService(string myShopifyUrl, string shopAccessToken) : base(myShopifyUrl, shopAccessToken) { }

        public Task<IEnumerable<Location>> ListAsync() { return NoShop<IEnumerable<Location>>(); }
    }

    public class ProductService : ShopifyService
    {
        public ProductService(string myShopifyUrl, string shopAccessToken) : base(myShopifyUrl, shopAccessToken) { }

        public Task<int> CountAsync() { return NoShop<int>(); }
        public Task<ListResult<Product>> ListAsync(ListFilter<Product> filter) { return NoShop<ListResult<Product>>(); }
        public Task<Product> CreateAsync(Product product) { return NoShop<Product>(); }
    }

    public class CustomerService : ShopifyService
    {
        public CustomerService(string myShopifyUrl, string shopAccessToken) : base(myShopifyUrl, shopAccessToken) { }

        public Task<ListResult<Customer>> ListAsync(ListFilter<Customer> filter) { return NoShop<ListResult<Customer>>(); }
    }

    public class OrderService : ShopifyService
    {
        public OrderService(string myShopifyUrl, string shopAccessToken) : base(myShopifyUrl, shopAccessToken) { }

        public Task<ListResult<Order>> ListAsync(ListFilter<Order> filter) { return NoShop<ListResult<Order>>(); }
        public Task<Order> GetAsync(long orderId) { return NoShop<Order>(); }
    }

    public class InventoryLevelService : ShopifyService
    {
        public InventoryLevelService(string myShopifyUrl, string shopAccessToken) : base(myShopifyUrl, shopAccessToken) { }

        public Task<InventoryLevel> SetAsync(InventoryLevel updatedInventoryLevel) { return NoShop<InventoryLevel>(); }
    }
}
