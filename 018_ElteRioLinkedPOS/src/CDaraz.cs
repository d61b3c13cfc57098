/*
 * Holds the connection settings for one LinkedPOS integration and exposes blocking and async calls
 * typed with ShopifySharp models. The parameterless constructor installs default settings. The
 * add-on constructor then passes the add-on record to SetupIntegration, which sets the enabled
 * flag and rebuilds the settings from the record's JSON, trimming the endpoint, user ID and key.
 * Every blocking method runs its async counterpart on the thread pool and waits on Result, so
 * callers get the same value synchronously.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;

using ElteRio.MessagingCommon;

using ElteRio.LinkedPOS.IntegrationKit;

using ShopifySharp;

using System.Threading.Tasks;
using System.Net;
using ShopifySharp.Filters;
using ShopifySharp.Lists;
using System.Net.Http;

namespace ElteRio.LinkedPOS
{
    public class CDaraz : CIntegration
    {
        //===========================================================

        #region | Class Properties & Member Variables |

        #region | Integration Supporting Class |

        //========================================
        public class CDarazSettings : IIntegrationSettings
        {
            public string Market { get; set; }
            public string EndPoint { get; set; }
            public string UserID { get; set; }
            public string APIKey { get; set; }
            public string APIVersion { get; set; }
        }

        /// <summary>
        /// Items-per-page ceiling exposed as a public constant for paged requests against the
        /// marketplace.
        /// </summary>
        public const int PAGE_ITEM_COUNT_LIMIT = 50;

        #endregion
         
        //========================================
        public override IIntegrationSettings Settings
        {
            get { return m_Settings; }
            set { m_Settings = value; }
        }

        private CDarazSettings m_DarazSettings = null;
        #endregion

        //========================================
        public class ProductVariantEx : ProductVariant
        {
            /// <summary>
            /// Nullable so a variant can exist before its location, stock or local item data are
            /// known.
            /// </summary>
            public long? LocationId { get; set; }
            public string ItemCode { get; set; }
            public string ItemName { get; set; }
            public decimal? StockAvailable { get; set; }
        }
        #region | Constructor |

        /// <summary>
        /// Runs once per AppDomain before the first use of the type, and changes process-wide
        /// ServicePointManager state. Any other code relying on ServicePointManager defaults is
        /// restricted to TLS 1.2 from then on, and POST requests send an Expect: 100-continue
        /// header.
        /// </summary>
        static CDaraz()
        {
            // Use TLS 1.2
            System.Net.ServicePointManager.Expect100Continue = true;
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            // Use SecurityProtocolType.Ssl3 for SSL 3, but this is not recommended! 
            // Use SecurityProtocolType.Tls to just allow TLS 1 (at the time of writing this, SSL3 is deprecated)
            // Use SecurityProtocolType.Tls11 to just allow TLS 1.1 (Added in .NET 4.5)
            // Use SecurityProtocolType.Tls12 to just allow TLS 1.2 (Added in .NET 4.5, only applies to .NET 4.5)
        }

        public CDaraz()
        {
            // Gives Settings a non-null default so SerializeSettings and the getters work before
            // any JSON is loaded.
            Settings = new CDarazSettings();
        }

        public CDaraz(VMAddOnsAndIntegrations _AddOnIntegration) : this()
        {
            SetupIntegration(_AddOnIntegration);
        }

        /// <summary>
        /// Expects Settings to hold a CDarazSettings, because the explicit cast throws for any
        /// other IIntegrationSettings type. A null Settings yields an empty string rather than the
        /// JSON "null".
        /// </summary>
        public override string SerializeSettings()
        {
            if (Settings != null)
            {
                return Newtonsoft.Json.JsonConvert.SerializeObject((CDarazSettings)Settings);
            }

            return "";
        }
        
        public override IIntegrationSettings DeserializeSettings(string _SettingsJSON)
        {
            // Blank or whitespace input keeps the current Settings untouched and returns them.
            if (!string.IsNullOrWhiteSpace(_SettingsJSON))
            {
                try
                {
                    // Any exception in this block, for example malformed JSON, or the text "null"
                    // deserializing to null and then failing at the trim below, falls to the
                    // catch, which installs fresh default settings instead.
                    Settings = Newtonsoft.Json.JsonConvert.DeserializeObject<CDarazSettings>(_SettingsJSON);
                    m_DarazSettings = Settings as CDarazSettings;

                    // Null fields become empty strings, so later string checks such as EndsWith
                    // cannot throw.
                    m_DarazSettings.EndPoint = (m_DarazSettings.EndPoint ?? "").Trim();
                    m_DarazSettings.UserID = (m_DarazSettings.UserID ?? "").Trim();
                    m_DarazSettings.APIKey = (m_DarazSettings.APIKey ?? "").Trim();

                    if (m_DarazSettings.EndPoint.EndsWith("/"))
                    {
                        m_DarazSettings.EndPoint = m_DarazSettings.EndPoint.Substring(0, m_DarazSettings.EndPoint.Length - 1);
                    }

                }
                catch
                {
                    Settings = new CDarazSettings();
                }
            }

            return Settings;
        }
        
        public override void SetupIntegration(VMAddOnsAndIntegrations _AddOnIntegration)
        {
            if (_AddOnIntegration != null)
            {
                // Only the exact value 1 enables the integration, and any other number leaves it
                // disabled.
                m_Enabled = (_AddOnIntegration.Enabled == 1);

                // With no settings text on the record, the defaults from the constructor stay in
                // place.
                if (!string.IsNullOrWhiteSpace(_AddOnIntegration.AddOnsAndIntegrationSettings))
                {
                    DeserializeSettings(_AddOnIntegration.AddOnsAndIntegrationSettings);
                }
            }
        }

        #endregion

        //===========================================================

        #region | Public Calls |

        public override Hashtable Execute(Hashtable _Parameters)
        {
            return null;
        }

        public override Hashtable Execute(VMSaleOrder _SaleOrder)
        {
            return null;
        }

        public override Hashtable Execute(VMRestuOrder _RestuOrder)
        {
            Hashtable htReturn = new Hashtable();
            //------------------------------
            CDarazSettings wSettings = Settings as CDarazSettings;
            //------------------------------
            if (Enabled)
            {
                
            }

            //------------------------------
            return htReturn;
        }

        #endregion

        //===========================================================

        #region | Locations |

        public IEnumerable<Location> GetLocations()
        {
            // Task.Run moves the await onto a thread-pool thread, and .Result blocks the caller
            // until it finishes. Exceptions from the async method arrive wrapped in an
            // AggregateException rather than rethrown directly.
            return Task.Run(async () => { 
                return await GetLocationsAsync(); }
            ).Result;
        }

        public async Task<IEnumerable<Location>> GetLocationsAsync()
        {
            
            return null;
        }
        //===========================================================

        #endregion

        #region | Products |

        public ListResult<Product> GetProducts()
        {
            return Task.Run(async () => {
                return await GetProductsAsync(); }
            ).Result;
        }

        public async Task<ListResult<Product>> GetProductsAsync()
        {
           
            return null;
        }

        #endregion

        #region | Customers |

        public ListResult<Customer> GetCustomers()
        {
            return Task.Run(async () => {
                return await GetCustomersAsync(); }
            ).Result;
        }

        public async Task<ListResult<Customer>> GetCustomersAsync()
        {
            return null;
        }

        #endregion

        #region | Orders |

        public ListResult<Order> GetOrders()
        {
            return Task.Run(async () => {
                return await GetOrdersAsync(); }
            ).Result;
        }

        public async Task<ListResult<Order>> GetOrdersAsync()
        {
            return null;
        }
        
        public Order GetOrder(long _ShopifyOrderId)
        {
            // The order id is captured by the lambda and forwarded unchanged to GetOrderAsync.
            return Task.Run(async () => {
                return await GetOrderAsync(_ShopifyOrderId); }
            ).Result;
        }

        public async Task<Order> GetOrderAsync(long _ShopifyOrderId)
        {
            return null;
        }

        #endregion

        #region | Inventory |

        public InventoryLevel UpdateInventory(DataRow drInventory)
        {
            // The DataRow is shared with the background task, so the caller should not change it
            // until this call returns.
            return Task.Run(async () => {
                return await UpdateInventoryAsync(drInventory); }
            ).Result;
        }

        public async Task<InventoryLevel> UpdateInventoryAsync(DataRow drInventory)
        {
            return null;
        }
        #endregion

        #region | Product |

        public Product UploadProduct(VMItem _Product)
        {
            return Task.Run(async () => {
                return await UploadProductAsync(_Product); }
            ).Result;
        }

        public async Task<Product> UploadProductAsync(VMItem _Product)
        {
           return null;
        }

        public Product UploadProduct(List<VMItem> _ProductVariants)
        {
            // This overload takes a list of VMItem values that together form the variants of one
            // product, unlike the single-item overload above. It blocks on the async version in
            // the same way.
            return Task.Run(async () => {
                return await UploadProductAsync(_ProductVariants); }
            ).Result;
        }
        
        public async Task<Product> UploadProductAsync(List<VMItem> _ProductVariants)
        {

            return null;
        }

        #endregion

        //===========================================================

    }
}
