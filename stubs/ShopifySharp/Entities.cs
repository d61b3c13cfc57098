// Stand-in for the ShopifySharp library (not served as a package): only the members LinkedPOS calls.
// The online shop's records as plain classes; LinkedPOS fills them from its own tables and stores them.
using System;
using System.Collections.Generic;

namespace ShopifySharp
{
    public class ShopifyObject
    {
        public long? Id { get; set; }
    }

    public class Product : ShopifyObject
    {
        public string Title { get; set; }
        public string BodyHtml { get; set; }
        public string Vendor { get; set; }
        public string ProductType { get; set; }
        public string Tags { get; set; }
        public string PublishedScope { get; set; }
        public string Status { get; set; }
        public DateTimeOffset? CreatedAt { get; set; }
        public DateTimeOffset? UpdatedAt { get; set; }
        public DateTimeOffset? PublishedAt { get; set; }
        public IEnumerable<ProductVariant> Variants { get; set; }
        public IEnumerable<ProductOption> Options { get; set; }
    }

    public class ProductVariant : ShopifyObject
    {
        public long? ProductId { get; set; }
        public long? InventoryItemId { get; set; }
        public string Title { get; set; }
        public string SKU { get; set; }
        public string Barcode { get; set; }
        public decimal? Price { get; set; }
        public decimal? CompareAtPrice { get; set; }
        public long? InventoryQuantity { get; set; }
        public string Option1 { get; set; }
        public string Option2 { get; set; }
        public string InventoryManagement { get; set; }
        public string InventoryPolicy { get; set; }
        public string FulfillmentService { get; set; }
        public DateTimeOffset? CreatedAt { get; set; }
        public DateTimeOffset? UpdatedAt { get; set; }
    }

    public class ProductOption : ShopifyObject
    {
        public string Name { get; set; }
        public IEnumerable<string> Values { get; set; }
    }

    public class Customer : ShopifyObject
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string State { get; set; }
        public IEnumerable<Address> Addresses { get; set; }
    }

    public class Address : ShopifyObject
    {
        public string Name { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Phone { get; set; }
        public string ProvinceCode { get; set; }
        public string Province { get; set; }
        public string CountryCode { get; set; }
        public string CountryName { get; set; }
    }

    public class Order : ShopifyObject
    {
        public long? UserId { get; set; }
        public int? Number { get; set; }
        public int? OrderNumber { get; set; }
        public string CartToken { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string Token { get; set; }
        public decimal? CurrentSubtotalPrice { get; set; }
        public decimal? CurrentTotalDiscounts { get; set; }
        public decimal? CurrentTotalTax { get; set; }
        public decimal? CurrentTotalPrice { get; set; }
        public string FinancialStatus { get; set; }
        public string FulfillmentStatus { get; set; }
        public string CancelReason { get; set; }
        public DateTimeOffset? CreatedAt { get; set; }
        public DateTimeOffset? UpdatedAt { get; set; }
        public DateTimeOffset? CancelledAt { get; set; }
    }

    public class Location : ShopifyObject
    {
        public string Name { get; set; }
        public string Phone { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string Province { get; set; }
        public string Zip { get; set; }
        public string CountryCode { get; set; }
        public string CountryName { get; set; }
        public string Country { get; set; }
        public DateTimeOffset? CreatedAt { get; set; }
        public DateTimeOffset? UpdatedAt { get; set; }
    }

    public class InventoryLevel
    {
        public long? InventoryItemId { get; set; }
        public long? LocationId { get; set; }
        public long? Available { get; set; }
    }
}
