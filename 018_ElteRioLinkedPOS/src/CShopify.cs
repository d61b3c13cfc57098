/*
 * Connects the POS integration framework to a Shopify store through the ShopifySharp client.
 * Settings arrive as JSON from an add-on record and are normalized so that the store URL and the
 * API version path join into one base address. That address and the stored password build a new
 * ShopifySharp service in each call. List methods page through locations, products, customers and
 * orders and pass each record to the linked POS store to be saved, while the upload and inventory
 * methods push local item data to the store. Each synchronous method runs its async counterpart on
 * the thread pool and blocks on Result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using System.Net;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using ElteRio.Barcoder;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ShopifySharp;
using ShopifySharp.Filters;
using ShopifySharp.Lists;
using Formatting = Newtonsoft.Json.Formatting;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Keeps two references to one settings object: m_Settings from the base class and the typed
    /// m_ShopifySettings that the service calls read. The constructor, the Settings setter,
    /// DeserializeSettings and its catch block assign both together.
    /// </summary>
    public class CShopify : CIntegration
    {
        /// <summary>
        /// Sets the number of items per request for the paged lists. The continuation filters keep
        /// requesting pages until HasNextPage is false, so this limits each request but not the
        /// total fetched.
        /// </summary>
        public const int PAGE_ITEM_COUNT_LIMIT = 50;

        private CShopifySettings m_ShopifySettings;
        /// <summary>
        /// The as-cast sets the typed field to null when the assigned value is some other
        /// IIntegrationSettings implementation.
        /// </summary>
        public override IIntegrationSettings Settings { get { return m_Settings; } set { m_Settings = value; m_ShopifySettings = value as CShopifySettings; } }

        static CShopify()
        {
            // A static constructor runs once, before the first use of the class. These
            // ServicePointManager settings apply to the whole process, not only to this class.
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
        }

        public CShopify()
        {
            m_Settings = m_ShopifySettings = new CShopifySettings();
        }

        /// <summary>
        /// Chains to the parameterless constructor, so default settings exist even when the record
        /// is null or holds no settings text.
        /// </summary>
        public CShopify(VMAddOnsAndIntegrations _AddOnIntegration) : this()
        {
            SetupIntegration(_AddOnIntegration);
        }

        public override string SerializeSettings()
        {
            // The cast makes Newtonsoft serialize the concrete CShopifySettings properties. A null
            // m_Settings yields an empty string instead of JSON.
            if (m_Settings != null) return Newtonsoft.Json.JsonConvert.SerializeObject((CShopifySettings)m_Settings);
            return "";
        }

        public override IIntegrationSettings DeserializeSettings(string _SettingsJSON)
        {
            // Blank input leaves the current settings untouched and returns them.
            if (!String.IsNullOrWhiteSpace(_SettingsJSON))
            {
                try
                {
                    m_Settings = Newtonsoft.Json.JsonConvert.DeserializeObject<CShopifySettings>(_SettingsJSON);

                    m_ShopifySettings = m_Settings as CShopifySettings;
                    // Null values become empty strings and surrounding whitespace is trimmed, so
                    // the string operations below cannot hit null.
                    m_ShopifySettings.AdminAPIUrl = (m_ShopifySettings.AdminAPIUrl ?? "").Trim();
                    m_ShopifySettings.AdminAPIVersion = (m_ShopifySettings.AdminAPIVersion ?? "").Trim();
                    m_ShopifySettings.AdminAPIKey = (m_ShopifySettings.AdminAPIKey ?? "").Trim();
                    m_ShopifySettings.AdminAPIPwd = (m_ShopifySettings.AdminAPIPwd ?? "").Trim();

                    // Removes exactly one trailing slash from the URL, so "abc//" becomes "abc/".
                    // The version path supplies the separating slash.
                    if (m_ShopifySettings.AdminAPIUrl.EndsWith("/")) m_ShopifySettings.AdminAPIUrl = m_ShopifySettings.AdminAPIUrl.Substring(0, m_ShopifySettings.AdminAPIUrl.Length - 1);
                    // Ensures the version path has a leading and a trailing slash. For example,
                    // "admin/api/v" becomes "/admin/api/v/", and an empty value becomes "/".
                    if (!m_ShopifySettings.AdminAPIVersion.StartsWith("/")) m_ShopifySettings.AdminAPIVersion = "/" + m_ShopifySettings.AdminAPIVersion;
                    if (!m_ShopifySettings.AdminAPIVersion.EndsWith("/")) m_ShopifySettings.AdminAPIVersion = m_ShopifySettings.AdminAPIVersion + "/";
                }
                catch
                {
                    // Any failure, such as malformed JSON, replaces the settings with fresh
                    // defaults. A partly normalized object is not kept.
                    m_Settings = m_ShopifySettings = new CShopifySettings();
                }
            }

            return m_Settings;
        }

        public override void SetupIntegration(VMAddOnsAndIntegrations _AddOnIntegration)
        {
            if (_AddOnIntegration != null)
            {
                // Only the value 1 counts as enabled; any other value disables the integration.
                m_Enabled = (_AddOnIntegration.Enabled == 1);

                // A blank settings string keeps whatever settings the instance already has, the
                // defaults when called from the constructor.
                if (!String.IsNullOrWhiteSpace(_AddOnIntegration.AddOnsAndIntegrationSettings))
                {
                    DeserializeSettings(_AddOnIntegration.AddOnsAndIntegrationSettings);
                }
            }
        }

        public override Hashtable Execute(Hashtable _Parameters)
        {
            // Returns null for every input, so callers of this overload get no result table.
            return null;
        }

        public override Hashtable Execute(VMSaleOrder _SaleOrder)
        {
            // Returns null for every sale order.
            return null;
        }

        public override Hashtable Execute(VMRestuOrder _RestuOrder)
        {
            Hashtable returnTable = new Hashtable();
            CShopifySettings shopifySettings = Settings as CShopifySettings;
            if (Enabled)
            {
            }
            return returnTable;
        }

        /// <summary>
        /// Serialized settings for the store connection. The version path is appended to
        /// AdminAPIUrl, and AdminAPIPwd is passed to every ShopifySharp service as its access
        /// token.
        /// </summary>
        public class CShopifySettings : IIntegrationSettings
        {
            public string AdminAPIUrl { get; set; }
            public string AdminAPIVersion { get; set; }


            public string AdminAPIKey { get; set; }
            public string AdminAPIPwd { get; set; }

            public CShopifySettings()
            {
                // The default already has a leading and a trailing slash, so it joins directly
                // onto the URL. Loaded values are re-normalized by DeserializeSettings.
                AdminAPIVersion = "/admin/api/2022-01/";
            }
        }

        #region Methos using ShopifySharp

        public IEnumerable<Location> GetLocations()
        {
            // Task.Run starts the async method without the caller's synchronization context.
            // task.Result blocks and wraps any failure in an AggregateException.
            var task = Task.Run(async () => await GetLocationsAsync());
            return task.Result;
        }
        public async Task<IEnumerable<Location>> GetLocationsAsync()
        {
            // The base address is the URL followed by the version path. For example, URL "S" with
            // version "/admin/api/v/" gives "S/admin/api/v/".
            LocationService locationService = new LocationService(m_ShopifySettings.AdminAPIUrl + m_ShopifySettings.AdminAPIVersion, m_ShopifySettings.AdminAPIPwd);
            var locations = await locationService.ListAsync();

            if (locations != null)
            {
                foreach(Location aLocation in locations)
                {
                    // Each location is saved as soon as it is enumerated, so an exception partway
                    // through leaves the earlier ones stored.
                    CClientContext.Current.LinkedPOS.SaveUpdateShopifyLocation(aLocation);
                }
            }

            return locations;
        }

        public ListResult<Product> GetProducts()
        {
            var task = Task.Run(async () => await GetProductsAsync());
            return task.Result;
        }
        /// <summary>
        /// Saves every product in the store page by page but returns only the last page fetched.
        /// </summary>
        public async Task<ListResult<Product>> GetProductsAsync()
        {
            ProductService productService = new ProductService(m_ShopifySettings.AdminAPIUrl + m_ShopifySettings.AdminAPIVersion, m_ShopifySettings.AdminAPIPwd);
            var productCount = await productService.CountAsync();

            var productFilter = new ProductListFilter();
            productFilter.Limit = PAGE_ITEM_COUNT_LIMIT;

            // Fetches the first page, of up to PAGE_ITEM_COUNT_LIMIT products.
            ListResult<Product> products = await productService.ListAsync(productFilter);
            
            if (products != null)
            {
                foreach(Product aProduct in products.Items)
                {
                    CClientContext.Current.LinkedPOS.SaveUpdateShopifyProduct(aProduct);
                }
            }

            // Follows the continuation filter until no page remains, saving each page's items.
            // With 120 products and a limit of 50, the pages hold 50, 50 and 20 items: all 120 are
            // saved, and the returned result holds the final 20.
            while (products != null && products.HasNextPage)
            {
                var filter = products.GetNextPageFilter();
                products = await productService.ListAsync(filter);
                if (products != null)
                {
                    foreach (Product aProduct in products.Items)
                    {
                        CClientContext.Current.LinkedPOS.SaveUpdateShopifyProduct(aProduct);
                    }
                }
            }

            return products;
        }

        public ListResult<Customer> GetCustomers()
        {
            var task = Task.Run(async () => await GetCustomersAsync());
            return task.Result;
        }
        /// <summary>
        /// Follows the same paging pattern as GetProductsAsync: every customer is saved, and the
        /// last page is returned.
        /// </summary>
        public async Task<ListResult<Customer>> GetCustomersAsync()
        {
            CustomerService customerService = new CustomerService(m_ShopifySettings.AdminAPIUrl + m_ShopifySettings.AdminAPIVersion, m_ShopifySettings.AdminAPIPwd);

            var customerFilter = new CustomerListFilter();
            customerFilter.Limit = PAGE_ITEM_COUNT_LIMIT;

            ListResult<Customer> customers = await customerService.ListAsync(customerFilter);

            if (customers != null)
            {
                foreach (Customer aCustomer in customers.Items)
                {
                    CClientContext.Current.LinkedPOS.SaveUpdateShopifyCustomer(aCustomer);
                }
            }

            // Each page's filter is taken from the previous result, so the pages must be fetched
            // in order.
            while (customers != null && customers.HasNextPage)
            {
                var filter = customers.GetNextPageFilter();
                customers = await customerService.ListAsync(filter);
                if (customers != null)
                {
                    foreach (Customer aCustomer in customers.Items)
                    {
                        CClientContext.Current.LinkedPOS.SaveUpdateShopifyCustomer(aCustomer);
                    }
                }
            }

            return customers;
        }

        public ListResult<Order> GetOrders()
        {
            var task = Task.Run(async () => await GetOrdersAsync());
            return task.Result;
        }
        /// <summary>
        /// Follows the same paging pattern, saving every order and returning the last page.
        /// </summary>
        public async Task<ListResult<Order>> GetOrdersAsync()
        {
            OrderService orderService = new OrderService(m_ShopifySettings.AdminAPIUrl + m_ShopifySettings.AdminAPIVersion, m_ShopifySettings.AdminAPIPwd);

            OrderListFilter orderListFilter = new OrderListFilter();
            orderListFilter.Limit = PAGE_ITEM_COUNT_LIMIT;
            // Setting both statuses to "any" requests orders whatever their payment or fulfillment
            // state.
            orderListFilter.FinancialStatus = "any";
            orderListFilter.FulfillmentStatus = "any";

            var orders = await orderService.ListAsync(orderListFilter);

            if (orders != null)
            {
                foreach(Order anOrder in orders.Items)
                {
                    CClientContext.Current.LinkedPOS.SaveUpdateShopifyOrder(anOrder);
                }
            }

            while (orders != null && orders.HasNextPage)
            {
                var filter = orders.GetNextPageFilter();
                orders = await orderService.ListAsync(filter);
                if (orders != null)
                {
                    foreach (Order anOrder in orders.Items)
                    {
                        CClientContext.Current.LinkedPOS.SaveUpdateShopifyOrder(anOrder);
                    }
                }
            }

            return orders;
        }

        public Order GetOrder(long _ShopifyOrderId)
        {
            var task = Task.Run(async () => await GetOrderAsync(_ShopifyOrderId));
            return task.Result;
        }
        public async Task<Order> GetOrderAsync(long _ShopifyOrderId)
        {
            OrderService orderService = new OrderService(m_ShopifySettings.AdminAPIUrl + m_ShopifySettings.AdminAPIVersion, m_ShopifySettings.AdminAPIPwd);

            var order = await orderService.GetAsync(_ShopifyOrderId);

            // Only a non-null order is saved; the order itself is returned either way.
            if (order != null)
            {
                CClientContext.Current.LinkedPOS.SaveUpdateShopifyOrder(order);
            }

            return order;
        }

        /// <summary>
        /// Extends ProductVariant with the location, item code and name, and stock fields that
        /// UpdateInventoryAsync takes from the inventory data row.
        /// </summary>
        public class ProductVariantEx : ProductVariant
        {
            public long? LocationId { get; set; }

            public string ItemCode { get; set; }
            public string ItemName { get; set; }
            public decimal? StockAvailable { get; set; }
        }

        public InventoryLevel UpdateInventory(DataRow drInventory)
        {
            var task = Task.Run(async () => await UpdateInventoryAsync(drInventory));
            return task.Result;
        }
        public async Task<InventoryLevel> UpdateInventoryAsync(DataRow drInventory)
        {
            // The inventory row is mapped through CValueIjector into a new ProductVariantEx.
            // InventoryItemId, LocationId and StockAvailable are read from the result.
            ProductVariantEx aVariantEx = CValueIjector.InjectFrom<ProductVariantEx>(new ProductVariantEx(), drInventory);

            InventoryLevelService locationService = new InventoryLevelService(m_ShopifySettings.AdminAPIUrl + m_ShopifySettings.AdminAPIVersion, m_ShopifySettings.AdminAPIPwd);

            // A null LocationId falls back to the fixed id written here. StockAvailable must be
            // non-null, or .Value throws InvalidOperationException. The cast to int drops any
            // fraction, so 4.9 becomes 4.
            InventoryLevel inventoryLevel = new InventoryLevel() { InventoryItemId = aVariantEx.InventoryItemId, LocationId = aVariantEx.LocationId ?? 66049245359, Available = (int)aVariantEx.StockAvailable.Value };

            {
                // Replace an existing value and returns updated inventory level.
                var value = await locationService.SetAsync(inventoryLevel);
                return value;
            }
        }

        public Product UploadProduct(VMItem _Product)
        {
            var task = Task.Run(async () => await UploadProductAsync(_Product));
            return task.Result;
        }

        /// <summary>
        /// Creates a single-variant product from one item and returns the created product as the
        /// store reports it.
        /// </summary>
        public async Task<Product> UploadProductAsync(VMItem _Product)
        {
            ProductService productService = new ProductService(m_ShopifySettings.AdminAPIUrl + m_ShopifySettings.AdminAPIVersion, m_ShopifySettings.AdminAPIPwd);

            var newProduct = new Product
            {
                Title = _Product.ItemName,
                BodyHtml = _Product.ItemDescription,
                Vendor = _Product.ManufacturerName,
                ProductType = _Product.CategoryName,
                Tags = _Product.ItemTags,
                PublishedScope = "global",
                Status = "active"
            };

            List<ProductVariant> variants = new List<ProductVariant> {
                new ProductVariant()
                {
                    // The item code serves as both SKU and barcode. Price and CompareAtPrice both
                    // take the selling price, and a null stock stays null instead of becoming
                    // zero.
                    SKU = _Product.ItemCode,
                    Barcode = _Product.ItemCode,
                    Title = _Product.ItemName,
                    Price = _Product.SellingPricePerUnit,
                    CompareAtPrice = _Product.SellingPricePerUnit,
                    InventoryQuantity = _Product.StockAvailable == null ? null : (long?)_Product.StockAvailable,
                    Option1 = _Product.ItemColor,
                    Option2 = _Product.ItemSize,

                    InventoryManagement = "shopify",
                    InventoryPolicy = "deny",
                    FulfillmentService = "manual"
                }
            };

            newProduct.Variants = variants;

            // Create product and get created product result object.
            var createdProduct = await productService.CreateAsync(newProduct);
            return createdProduct;
        }

        public Product UploadProduct(List<VMItem> _ProductVariants)
        {
            var task = Task.Run(async () => await UploadProductAsync(_ProductVariants));
            return task.Result;
        }

        /// <summary>
        /// Builds one product with several variants from a list of items that share a product, then
        /// creates it in one request.
        /// </summary>
        public async Task<Product> UploadProductAsync(List<VMItem> _ProductVariants)
        {
            ProductService productService = new ProductService(m_ShopifySettings.AdminAPIUrl + m_ShopifySettings.AdminAPIVersion, m_ShopifySettings.AdminAPIPwd);

            // Product-level fields come from the first item only. An empty list throws
            // ArgumentOutOfRangeException here.
            VMItem firstItem = _ProductVariants[0];
            
            var newProduct = new Product
            {
                Title = firstItem.ItemName,
                BodyHtml = firstItem.ItemDescription,
                Vendor = firstItem.ManufacturerName,
                ProductType = firstItem.CategoryName,
                Tags = firstItem.ItemTags,
                PublishedScope = "global",
                Status = "active"
            };

            // Collects distinct non-blank colors and sizes in first-seen order. The Contains
            // checks are case-sensitive, so "Red" and "red" are both kept.
            Dictionary<string, List<string>> productOptions = new Dictionary<string, List<string>>()
            {
                { "Size", new List<string>() },
                { "Color", new List<string>() }
            };

            foreach(VMItem item in _ProductVariants)
            {
                if (!String.IsNullOrWhiteSpace(item.ItemColor) && !productOptions["Color"].Contains(item.ItemColor))
                {
                    productOptions["Color"].Add(item.ItemColor);
                }

                if (!String.IsNullOrWhiteSpace(item.ItemSize) && !productOptions["Size"].Contains(item.ItemSize))
                {
                    productOptions["Size"].Add(item.ItemSize);
                }
            }

            List<ProductOption> productOptionList = new List<ProductOption>();

            // Color is added before Size, so Color becomes the first option and Size the second.
            // That order matches the Option1 = color and Option2 = size values set on each variant
            // below.
            if (productOptions["Color"].Count > 0)
            {
                ProductOption colorOption = new ProductOption
                {
                    Name = "Color",
                    Values = productOptions["Color"]
                };

                productOptionList.Add(colorOption);
            }

            if (productOptions["Size"].Count > 0)
            {
                ProductOption sizeOption = new ProductOption
                {
                    Name = "Size",
                    Values = productOptions["Size"]
                };

                productOptionList.Add(sizeOption);
            }

            // Options are set only when at least one color or size exists; otherwise the product
            // keeps its unset options.
            if(productOptionList.Count > 0)
                newProduct.Options = productOptionList;

            string noSizeColorVariant = "";
            Dictionary<string, VMItem> noSizeColorVariants = new Dictionary<string, VMItem>();

            // Variants are deduplicated by ItemCode, ignoring case, and the first occurrence wins:
            // items "AB1" and "ab1" yield one variant. A null ItemCode makes ContainsKey throw
            // ArgumentNullException.
            Dictionary<string, VMItem> variantsDictionary = new Dictionary<string, VMItem>(StringComparer.OrdinalIgnoreCase);
            List<ProductVariant> variants = new List<ProductVariant>();
            foreach (VMItem variant in _ProductVariants)
            {
                if (!variantsDictionary.ContainsKey(variant.ItemCode))
                {
                    variantsDictionary[variant.ItemCode] = variant;

                    // Only items with both a color and a size become variants. An item missing
                    // either one is left out of the upload.
                    if (!String.IsNullOrWhiteSpace(variant.ItemColor) && !String.IsNullOrWhiteSpace(variant.ItemSize))
                    {
                        noSizeColorVariant = variant.ItemColor + "_" + variant.ItemSize;
                        // A second item with the same color and size is dropped even if its code
                        // differs. For example, Red/M with code A1 and Red/M with code A2 yield
                        // only A1.
                        if (!noSizeColorVariants.ContainsKey(noSizeColorVariant))
                        {
                            noSizeColorVariants[noSizeColorVariant] = variant;

                            variants.Add(new ProductVariant()
                            {
                                SKU = variant.ItemCode,
                                Barcode = variant.ItemCode,
                                Title = variant.ItemName,
                                Price = variant.SellingPricePerUnit,
                                CompareAtPrice = variant.SellingPricePerUnit,
                                InventoryQuantity = variant.StockAvailable == null ? null : (long?)variant.StockAvailable,
                                Option1 = variant.ItemColor,
                                Option2 = variant.ItemSize,

                                InventoryManagement = "shopify",
                                InventoryPolicy = "deny",
                                FulfillmentService = "manual"
                            });
                        }
                    }
                }
            }

            // When no item qualifies, Variants is left unset on the new product.
            if(variants.Count > 0)
                newProduct.Variants = variants;

            // Create product and get created product result object.
            var createdProduct = await productService.CreateAsync(newProduct);
            return createdProduct;
        }
        

        #endregion
    }
}
