using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using ElteRio.LinkedPOS;
using ElteRio.LinkedPOS.IntegrationKit;
using Xunit;

namespace Tests
{
    public class IntegrationKitTests
    {
        [Fact]
        public void FinancialPeriodsSpanWholeDaysAndDefaultToCalendarYears()
        {
            var fs = new VMFinancialStatements(new DateTime(2023, 3, 5, 14, 0, 0), new DateTime(2023, 3, 31, 8, 0, 0), null, null);
            Assert.Equal(new DateTime(2023, 3, 5), fs.CurrentPeriod.StartingFrom);
            Assert.Equal(new DateTime(2023, 3, 31, 23, 59, 59, 999), fs.CurrentPeriod.EndingAt);
            Assert.Equal(new DateTime(DateTime.Today.Year - 1, 1, 1), fs.PreviousPeriod.StartingFrom);
            Assert.Equal(new DateTime(DateTime.Today.Year - 1, 12, 31, 23, 59, 59, 999), fs.PreviousPeriod.EndingAt);
        }

        [Fact]
        public void DiscountOptionsAreValidOnlyWithAFilterAndMatchTextIgnoringCase()
        {
            var opt = new CDiscountAdvancedOptions();
            Assert.False(opt.IsValid);
            opt.ItemColors.Add("Red", "Red");
            Assert.True(opt.IsValid);
            Assert.True(opt.ItemColors.ContainsKey("RED"));
            opt.ItemColors = null;
            Assert.False(opt.IsValid);
        }

        [Fact]
        public void StockDetailPrefersInternationalCodeAndIndentsByLevel()
        {
            var d = new VMItemStockDetail().Set(new VMItem { ItemCode = "C", InternalItemCode = "I", InternationalItemCode = "X", ItemName = "Tea" }, 2);
            Assert.Equal("X", d.ItemCode);
            Assert.Equal("          Tea", d.ItemName);
            d.Set(new VMItem { ItemCode = "C", InternalItemCode = " ", ItemName = "Tea" }, 7);
            Assert.Equal("C", d.ItemCode);
            Assert.Equal("Tea", d.ItemName);
        }

        [Fact]
        public void OrderNormalizeClearsReadFlagAndPre1970DatesOfOrderAndRoutes()
        {
            var order = new COrders { MarkAsRead = 1, OrderCreatedOnDateTime = new DateTime(1970, 1, 1), OrderModifiedOnDateTime = new DateTime(2024, 5, 1) };
            order.OrderRoutes.Add(new OrderRoutes { AssignedOnDateTime = new DateTime(1900, 1, 1) });
            order.Normalize();
            Assert.Equal(0, order.MarkAsRead);
            Assert.Null(order.OrderCreatedOnDateTime);
            Assert.Equal(new DateTime(2024, 5, 1), order.OrderModifiedOnDateTime);
            Assert.Null(new System.Collections.Generic.List<OrderRoutes>(order.OrderRoutes)[0].AssignedOnDateTime);
        }

        [Fact]
        public void DownloadedOrderIsCopiedIntoAPlainOrderRecord()
        {
            var online = new COrders { OrderGlobalUniqueId = "G1", OrderDecisionId = 3, GrandTotal = 12.5m, OrderRouteGlobalUniqueId = "R1" };
            var copy = new Orders(online);
            Assert.Equal(typeof(Orders), copy.GetType());
            Assert.Equal("G1", copy.OrderGlobalUniqueId);
            Assert.Equal(3, copy.OrderDecisionId);
            Assert.Equal(12.5m, copy.GrandTotal);
            Assert.Equal("R1", copy.OrderRouteGlobalUniqueId);
            Assert.Null(new Orders(null).OrderGlobalUniqueId);
        }

        [Fact]
        public void AccountWithPaymentReceivingMethodAndUserProfileWithListsPassValidation()
        {
            var account = new VMAccounts { AccountName = "Cash", PaymentReceivingMethod = 2 };
            Assert.True(Validator.TryValidateObject(account, new ValidationContext(account), new List<ValidationResult>(), true));
            var profile = new ElteRio.LinkedPOS.IntegrationKit.ViewModels.UserProfile();
            Assert.True(Validator.TryValidateObject(profile, new ValidationContext(profile), new List<ValidationResult>(), true));
        }

        [Fact]
        public void DepartmentOrderStatusPassesValidation()
        {
            var status = new VMRestuOrderStatusDepartmentWise { RestuOrderIdFK = "O1", RestuDepartmentIdFK = 3 };
            Assert.True(Validator.TryValidateObject(status, new ValidationContext(status), new List<ValidationResult>(), true));
        }
    }
}
