using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The register day through the calls the start of day, expense payment, end of day, ledger
    /// and start/end-of-day history screens make, on one new SQLite application signed in as Admin.
    /// </summary>
    [Collection("Database")]
    public class AccountingJobTests
    {
        static readonly Lazy<ILinkedPOS> App = new Lazy<ILinkedPOS>(InventoryJobTests.SignedInApplication);

        static VMAccountingStartOfDay StartDay(ILinkedPOS pos, string dayId, decimal openingCash)
        {
            var day = new VMAccountingStartOfDay { StartEndOfDayId = dayId, OfficeIdFK = pos.CurrentUser.CurrentOffice, SalesDeskIdFK = pos.CurrentUser.CurrentSaleDesk, StartedOn = DateTime.Now, StartedByUserId = pos.CurrentUser.UserId, StartingCash = openingCash };
            Assert.Equal(enReturnCode.OK, pos.CreateRegisterStartOfDayEntry(day));
            return day;
        }

        // As the end of day dialog ends it: counted cash against the day's booked cash.
        static VMAccountingEndOfDay EndDay(ILinkedPOS pos, VMAccountingStartOfDay day, decimal countedCash)
        {
            DataTable booked = null;
            Assert.Equal(enReturnCode.OK, pos.GetDebitsCreditsForEndOfDay(day.StartEndOfDayId, ref booked));
            decimal net = 0;
            foreach (DataRow row in booked.Select("AccountIdFK = '" + POSConstants.ACCOUNT_Cash.AccountIdPK + "'"))
                net += Convert.ToDecimal(row["Debit"]) - Convert.ToDecimal(row["Credit"]);
            var end = new VMAccountingEndOfDay { StartEndOfDayId = day.StartEndOfDayId, OfficeIdFK = day.OfficeIdFK, SalesDeskIdFK = day.SalesDeskIdFK, StartedOn = day.StartedOn, StartedByUserId = day.StartedByUserId, StartingCash = day.StartingCash,
                CashTotal = net, EndingCash = countedCash, CashDifference = countedCash - net, NetDifference = countedCash - net, EndedOn = DateTime.Now, EndedByUserId = pos.CurrentUser.UserId };
            Assert.Equal(enReturnCode.OK, pos.CreateRegisterEndOfDayEntry(end));
            return end;
        }

        static List<VMLedgerGeneral> Ledger(ILinkedPOS pos, string accountId, string dayId)
        {
            var list = new List<VMLedgerGeneral>();
            int pages = 0;
            Assert.Equal(enReturnCode.OK, pos.GetLedgerGeneralEntriesList(new[] { accountId }, pos.CurrentUser.Offices, ref list, null, 1, 1000, ref pages));
            return list.FindAll(e => e.StartEndOfDayId == dayId);
        }

        static VMAccountingStartEndOfDay History(ILinkedPOS pos, string dayId)
        {
            List<VMAccountingStartEndOfDay> days = null;
            int pages = 0;
            Assert.Equal(enReturnCode.OK, pos.GetStartEndOfDayHistory(pos.CurrentUser.Offices, ref days, null, 1, 1000, ref pages));
            return days.Find(d => d.StartEndOfDayId == dayId);
        }

        [Fact]
        public void ADayOpenedWithCashAndAnExpenseIsEndedAndShownInTheLedgerAndHistory()
        {
            ILinkedPOS pos = App.Value;
            VMAccountingStartOfDay day = StartDay(pos, DateTime.Today.ToString("yyyyMMdd") + "000100010001", 100);

            // The expense payment dialog offers the cached expense types: ids the expense save accepts.
            Assert.Equal(enReturnCode.OK, pos.SaveUpdateExpenseType(new VMAccounts { Action = enAction.Add, AccountName = "Milk" }, pos.CurrentUser.Offices));
            VMAccounts expenseType = pos.Cache.ExpenseTypes.Find(a => a.AccountName == "Milk");
            var expense = new VMLedgerGeneral { LedgerIdPK = Guid.NewGuid().ToString(), AccountIdFK = expenseType.AccountIdPK, EntryDescription = "Milk", Debit = 30, PaymentMode = (int)enPaymentMode.Cash,
                CreatedBy = pos.CurrentUser.UserId, OfficeIdFK = pos.CurrentUser.CurrentOffice, SalesDeskIdFK = pos.CurrentUser.CurrentSaleDesk, StartEndOfDayId = day.StartEndOfDayId };
            Assert.Equal(enReturnCode.OK, pos.SaveUpdateExpense(expense));

            EndDay(pos, day, 70);

            Assert.Equal(30m, Ledger(pos, expenseType.AccountIdPK, day.StartEndOfDayId).Find(e => e.EntryDescription == "Milk").Debit);
            List<VMLedgerGeneral> cash = Ledger(pos, POSConstants.ACCOUNT_Cash.AccountIdPK, day.StartEndOfDayId);
            Assert.Equal(2, cash.Count);                                   // nothing short or over
            Assert.Equal(70m, cash[0].Debit + cash[1].Debit - cash[0].Credit - cash[1].Credit);
            VMAccountingStartEndOfDay history = History(pos, day.StartEndOfDayId);
            Assert.Equal(100m, history.StartingCash);
            Assert.Equal(70m, history.EndingCash);
            Assert.NotNull(history.EndedOn);
        }

        [Fact]
        public void ALedgerEntrysDetailsNameTheUserWhoMadeIt()
        {
            ILinkedPOS pos = App.Value;
            // A clerk whom Admin signed up pays the rent.
            using (var db = new ElteRio.LinkedPOS.DbContext.CDbContext())
                Assert.Equal(enReturnCode.Success, db.SaveUpdate(new ElteRio.LinkedPOS.DbContext.UserProfile { ProfileIdPK = 45, FullName = "Rent Clerk", SignInId = "RentClerk", UserStatusIdFK = (int)enUserStatus.ACTIVE, CreatedBy = pos.CurrentUser.UserId }));
            string dayId = DateTime.Today.ToString("yyyyMMdd") + "000100010010";
            Assert.Equal(enReturnCode.OK, pos.SaveUpdateExpense(new VMLedgerGeneral { LedgerIdPK = Guid.NewGuid().ToString(), AccountIdFK = POSConstants.ACCOUNT_Rent.AccountIdPK, EntryDescription = "Rent", Debit = 10, PaymentMode = (int)enPaymentMode.Cash,
                CreatedBy = 45, OfficeIdFK = pos.CurrentUser.CurrentOffice, SalesDeskIdFK = pos.CurrentUser.CurrentSaleDesk, StartEndOfDayId = dayId }));
            // As the ledger's row opens the entry details screen.
            VMLedgerGeneral details = null;
            Assert.Equal(enReturnCode.OK, pos.GetLedgerEntryDetails(Assert.Single(Ledger(pos, POSConstants.ACCOUNT_Rent.AccountIdPK, dayId)).LedgerIdPK, ref details));
            Assert.Equal("Rent Clerk", details.CreatedByName);
        }

        [Fact]
        public void CashCountedShortAtTheEndOfTheDayIsBookedAsCashShort()
        {
            ILinkedPOS pos = App.Value;
            VMAccountingStartOfDay day = StartDay(pos, DateTime.Today.ToString("yyyyMMdd") + "000100010002", 50);
            EndDay(pos, day, 45);

            List<VMLedgerGeneral> shortOver = Ledger(pos, POSConstants.ACCOUNT_Cash_Short_Over.AccountIdPK, day.StartEndOfDayId);
            Assert.Equal(5m, Assert.Single(shortOver).Debit);
            Assert.Contains(Ledger(pos, POSConstants.ACCOUNT_Cash.AccountIdPK, day.StartEndOfDayId), e => e.Credit == 5m);
            Assert.Equal(-5m, History(pos, day.StartEndOfDayId).CashDifference);
        }

        [Fact]
        public void CashPaidToASupplierIsCountedInTheEndOfDaysCashOut()
        {
            ILinkedPOS pos = App.Value;
            VMAccountingStartOfDay day = StartDay(pos, DateTime.Today.ToString("yyyyMMdd") + "000100010003", 300);
            // As the supplier ledger's Pay button saves it, stamped with the running day.
            var payment = new VMPaymentInfo { PaymentMode = (byte)enPaymentMode.Cash, SettledAmount = 200, PaidToOrReceiptFromId = POSConstants.ACCOUNT_Walk_In_Supplier.AccountIdPK,
                OfficeId = pos.CurrentUser.CurrentOffice, SaleDeskId = pos.CurrentUser.CurrentSaleDesk, UserId = pos.CurrentUser.UserId, StartEndOfDayId = day.StartEndOfDayId };
            Assert.Equal(enReturnCode.Success, pos.SaveSupplierLedgerEntry(payment, enPaymentReceiptMode.Payment));

            // The end of day dialog's Cash Out: the credits to cash among the day's debits and credits.
            DataTable booked = null;
            Assert.Equal(enReturnCode.OK, pos.GetDebitsCreditsForEndOfDay(day.StartEndOfDayId, ref booked));
            Assert.Equal(200m, Convert.ToDecimal(booked.Compute("SUM(Credit)", "AccountIdFK = '" + POSConstants.ACCOUNT_Cash.AccountIdPK + "'")));
            EndDay(pos, day, 100);
            Assert.Empty(Ledger(pos, POSConstants.ACCOUNT_Cash_Short_Over.AccountIdPK, day.StartEndOfDayId));
        }

        [Fact]
        public void ASuppliersPaymentAndAdvancesAreAllBookedToTheRunningDay()
        {
            ILinkedPOS pos = App.Value;
            VMAccountingStartOfDay day = StartDay(pos, DateTime.Today.ToString("yyyyMMdd") + "000100010009", 300);
            Func<string, decimal, VMPaymentInfo> cash = (to, amount) => new VMPaymentInfo { PaymentMode = (byte)enPaymentMode.Cash, SettledAmount = amount, PaidToOrReceiptFromId = to,
                OfficeId = pos.CurrentUser.CurrentOffice, SaleDeskId = pos.CurrentUser.CurrentSaleDesk, UserId = pos.CurrentUser.UserId, StartEndOfDayId = day.StartEndOfDayId };
            string supplier = POSConstants.ACCOUNT_Walk_In_Supplier.AccountIdPK, advances = POSConstants.ACCOUNT_Advances_To_Suppliers.AccountIdPK;
            // In cash: the supplier ledger's Pay of 50, the advance account's Pay of 80 and its Offset of 30.
            Assert.Equal(enReturnCode.Success, pos.SaveSupplierLedgerEntry(cash(supplier, 50), enPaymentReceiptMode.PaymentPaid));
            Assert.Equal(enReturnCode.Success, pos.SaveAdvanceToSupplierLedgerEntry(cash(advances, 80), enPaymentReceiptMode.PaymentPaid));
            Assert.Equal(enReturnCode.Success, pos.SaveOffsetAdvanceToSupplierLedgerEntry(cash(advances, 30), enPaymentReceiptMode.ReceiptReceived));

            DataTable booked = null;
            Assert.Equal(enReturnCode.OK, pos.GetDebitsCreditsForEndOfDay(day.StartEndOfDayId, ref booked));
            Assert.Equal(130m, Convert.ToDecimal(booked.Compute("SUM(Credit)", "AccountIdFK = '" + POSConstants.ACCOUNT_Cash.AccountIdPK + "'")));
            Assert.Equal(330m, Convert.ToDecimal(booked.Compute("SUM(Debit)", "AccountIdFK = '" + POSConstants.ACCOUNT_Cash.AccountIdPK + "'")));
            Assert.Equal(50m, Ledger(pos, supplier, day.StartEndOfDayId).Sum(e => e.Debit));
            Assert.Equal(50m, Ledger(pos, advances, day.StartEndOfDayId).Sum(e => e.Debit - e.Credit));
        }

        [Fact]
        public void MoneyReceivedFromASupplierByEFTIsBookedToTheEFTAccount()
        {
            ILinkedPOS pos = App.Value;
            string dayId = DateTime.Today.ToString("yyyyMMdd") + "000100010011";
            // The supplier ledger's Receive button, paid by EFT.
            Assert.Equal(enReturnCode.Success, pos.SaveSupplierLedgerEntry(new VMPaymentInfo { PaymentMode = (byte)enPaymentMode.EFT, SettledAmount = 70, PaidToOrReceiptFromId = POSConstants.ACCOUNT_Walk_In_Supplier.AccountIdPK,
                OfficeId = pos.CurrentUser.CurrentOffice, SaleDeskId = pos.CurrentUser.CurrentSaleDesk, UserId = pos.CurrentUser.UserId, StartEndOfDayId = dayId }, enPaymentReceiptMode.ReceiveFromSupplier));
            Assert.Equal(70m, Ledger(pos, POSConstants.ACCOUNT_EFT.AccountIdPK, dayId).Sum(e => e.Debit));
            Assert.Empty(Ledger(pos, POSConstants.ACCOUNT_Cash.AccountIdPK, dayId));
        }

        [Fact]
        public void CashPaidToStaffIsCountedInTheEndOfDaysCashOut()
        {
            ILinkedPOS pos = App.Value;
            VMAccountingStartOfDay day = StartDay(pos, DateTime.Today.ToString("yyyyMMdd") + "000100010004", 300);
            CRuntimeSettings.StartEndOfDayId = day.StartEndOfDayId; // as the start of day dialog leaves the running day
            // As the staff payment dialog's Complete saves a wage of 100.
            var wage = new VMUserPaymentDisbursements { UserPaymentDisbursementIdPK = Guid.NewGuid().ToString(), ProfileIdFK = pos.CurrentUser.UserId, DisbursementTitle = "Wage", PaymentDuePeriod = "", ReferenceNumber = "",
                PaidAmount = 100, DisbursedAmount = 100, DisbursementByUserIdFK = pos.CurrentUser.UserId, DisbursementDateTime = DateTime.Now };
            wage.DisbursementDetails.Add(new VMUserPaymentDisbursementDetails { UserPaymentDisbursementIdFK = wage.UserPaymentDisbursementIdPK, UserPaymentDefinitionIdFK = 1, PaymentTypeName = "Wage", DuePaymentAmount = 100, DisbursedAmount = 100 });
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateUserPaymentDisbursement(wage));

            DataTable booked = null;
            Assert.Equal(enReturnCode.OK, pos.GetDebitsCreditsForEndOfDay(day.StartEndOfDayId, ref booked));
            Assert.Equal(100m, Convert.ToDecimal(booked.Compute("SUM(Credit)", "AccountIdFK = '" + POSConstants.ACCOUNT_Cash.AccountIdPK + "'")));
        }

        // Pounds opened on two days at 2 and then at 3 are two lots of 10. All 20 withdrawn for 60
        // cost 10 x 2 + 10 x 3 = 50: the foreign currencies account gives 50, 10 is gained and the
        // pounds ledger credits 20.
        [Fact]
        public void AForeignCurrencyWithdrawalAcrossTwoLotsCostsEachLotAtItsOwnRate()
        {
            ILinkedPOS pos = App.Value;
            using (var db = new ElteRio.LinkedPOS.DbContext.CDbContext())
                Assert.Equal(enReturnCode.Success, db.SaveUpdate(new ElteRio.LinkedPOS.DbContext.LSTCurrency { CurrencyISOPK = "GBP", CurrencyTextId = "GBP", CurrencyName = "Pound", CurrencySymbol = "L", StatusIdFK = 1, AccountIdFK = POSConstants.ACCOUNT_ForeignCurrencies.AccountIdPK }));
            string dayId = null;
            foreach (decimal rate in new[] { 2m, 3m })
            {
                dayId = DateTime.Today.ToString("yyyyMMdd") + "00010001000" + (5 + rate);
                var day = new VMAccountingStartOfDay { StartEndOfDayId = dayId, OfficeIdFK = pos.CurrentUser.CurrentOffice, SalesDeskIdFK = pos.CurrentUser.CurrentSaleDesk, StartedOn = DateTime.Now, StartedByUserId = pos.CurrentUser.UserId };
                day.FxDenominations.Add(new VMAccountingFXStartEndOfDayCash { StartEndOfDayId = dayId, CurrencyISOFK = "GBP", StartingCash = 10, CurrencyExchangeRate = rate });
                Assert.Equal(enReturnCode.OK, pos.CreateRegisterStartOfDayEntry(day));
            }

            // The map has no account for the withdrawal's OtherPayMode debit; cash stands in for it.
            var map = ElteRio.LinkedPOS.AppContext.CAccountingManager.PaymentToAccountMap;
            bool standIn = !map.ContainsKey(enPaymentMode.OtherPayMode);
            if (standIn) map[enPaymentMode.OtherPayMode] = POSConstants.ACCOUNT_Cash;
            try { Assert.Equal(enReturnCode.Success, pos.PostForeignCurrencyWithdrawal(dayId, "GBP", 20, 3, 60)); }
            finally { if (standIn) map.Remove(enPaymentMode.OtherPayMode); }

            Assert.Equal(50m, Ledger(pos, POSConstants.ACCOUNT_ForeignCurrencies.AccountIdPK, dayId).Sum(e => e.Credit));
            Assert.Equal(10m, Ledger(pos, POSConstants.ACCOUNT_ForeignExchange_Gain.AccountIdPK, dayId).Sum(e => e.Credit));
            DataTable fx = null;
            Assert.Equal(enReturnCode.Success, pos.GetForeignCurrencyDebitsCreditsForEndOfDay(dayId, ref fx));
            Assert.Equal(20m, Convert.ToDecimal(fx.Compute("SUM(Credit)", "LedgerCurrencySourceTypeIdFK = " + (int)enLedgerGeneralSourceType.FX_WITHDRAWN)));
        }

        [Fact]
        public void RentPaidFromTheOfferedExpensesShowsInTheIncomeStatement()
        {
            ILinkedPOS pos = App.Value;
            // A new database holds the chart of accounts; its expense accounts are offered for payment.
            Assert.Contains(pos.Cache.ExpenseTypes, a => a.AccountIdPK == POSConstants.ACCOUNT_Rent.AccountIdPK);
            Assert.Equal(enReturnCode.OK, pos.SaveUpdateExpense(new VMLedgerGeneral { LedgerIdPK = Guid.NewGuid().ToString(), AccountIdFK = POSConstants.ACCOUNT_Rent.AccountIdPK, EntryDescription = "Rent", Debit = 40, PaymentMode = (int)enPaymentMode.Cash,
                CreatedBy = pos.CurrentUser.UserId, OfficeIdFK = pos.CurrentUser.CurrentOffice, SalesDeskIdFK = pos.CurrentUser.CurrentSaleDesk }));
            VMFinancialStatements fs = null;
            Assert.Equal(enReturnCode.OK, pos.PrepareFinancialStatements(DateTime.Today, DateTime.Now, DateTime.Today.AddYears(-1), DateTime.Today.AddDays(-1), ref fs));
            Assert.Equal(40m, fs.CurrentPeriod.IncomeStatement.Rent);
            Assert.Equal(40m, fs.IncomeStatement.Rent);
        }

        [Fact]
        public void SuppliersBesideTheChartsPayablesAccountsAreRefusedOnlyForARepeatedNumber()
        {
            ILinkedPOS pos = App.Value;
            // The duplicate check looks for the number among the payables, not for any payables account.
            foreach (string number in new[] { "S-A", "S-B" })
                Assert.Equal(enReturnCode.Success, pos.SaveUpdateSupplier(new VMAccounts { Action = enAction.Add, AccountNumber = number, AccountName = "Supplier " + number, Phone = "555", AccountStatusIdFK = 1 }, pos.CurrentUser.Offices));
            Assert.Equal(enReturnCode.Supplier_acc_number_duplicate, pos.SaveUpdateSupplier(new VMAccounts { Action = enAction.Add, AccountNumber = "S-A", AccountName = "Again", Phone = "555", AccountStatusIdFK = 1 }, pos.CurrentUser.Offices));
        }

        [Fact]
        public void TheAccountingOptionsOfferTheBaseCurrencyAndAreSavedAsAList()
        {
            ILinkedPOS pos = App.Value;
            var currencies = new List<VMLSTCurrency>();
            pos.GetCurrencyList(ref currencies, null);
            Assert.Contains(currencies, c => c.CurrencyISOPK == CRuntimeSettings.CurrencyISOCode);
            var options = new List<VMSettings> { new VMSettings { SettingName = "EnableLaybySales", SettingValue = "True" } };
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateSetting(options, pos.CurrentUser.Offices));
            VMSettings saved = null;
            pos.GetSettings("EnableLaybySales", ref saved);
            Assert.Equal("True", saved.SettingValue);
        }

        [Fact]
        public void OrdersSettledWithACouponLeaveNothingOwingOnTheCustomersAccount()
        {
            ILinkedPOS pos = App.Value;
            string customer = POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, dayId = DateTime.Today.ToString("yyyyMMdd") + "000100010006";
            CRuntimeSettings.StartEndOfDayId = dayId; // as the start of day dialog leaves the running day
            Func<string, decimal> owing = id => Ledger(pos, customer, dayId).Where(e => e.LedgerGeneralSourceSourceIdFK == id).Sum(e => e.Debit - e.Credit);

            // A take-away order paid in full with a coupon, as the restaurant payment dialog posts it.
            var order = new VMRestuOrder { RestuOrderIdPK = Guid.NewGuid().ToString(), Action = enAction.Add, OrderSourceTypeIdFK = (int)enRestuOrderSourceType.TAKE_AWAY, AccountIdFK = customer,
                OrderSubTotal = 15, GrandTotal = 15, PaidSettled = 15, PaymentModeIdFK = (int)enPaymentMode.Coupon, StartEndOfDayId = dayId };
            order.PaymentInfoList.Add(new VMPaymentInfo { PaymentMode = (int)enPaymentMode.Coupon, SettledAmount = 15, ReceivedAmount = 15, InstrumentNumber = "C-15", PaidToOrReceiptFromId = customer });
            Assert.Equal(enReturnCode.Success, pos.PostRestuOrder(order));
            Assert.Equal(0m, owing(order.RestuOrderIdPK));

            // A sale at the till paid the same way.
            var grid = new ElteRio.LinkedPOS.SaleOrderGrid { SaleOrder = new ElteRio.LinkedPOS.VMSaleOrderEx() };
            SalesJobTests.Scan(grid, SalesJobTests.StockedItem(pos, "Mug", 8, 3), 1);
            grid.FinalizeSaleOrder();
            ElteRio.LinkedPOS.VMSaleOrderEx sale = grid.SaleOrder;
            sale.AccountIdFK = customer;
            sale.PaidSettled = sale.TotalOfRcvdInstruments = sale.GrandTotal;
            sale.PaymentInfoList.Add(new VMPaymentInfo { PaidToOrReceiptFromId = customer, DueAmount = sale.GrandTotal, PaymentMode = (int)enPaymentMode.Coupon, SettledAmount = sale.GrandTotal, ReceivedAmount = sale.GrandTotal, InstrumentNumber = "C-8" });
            sale.PaymentModeIdFK = (int)enPaymentMode.Coupon;
            Assert.Equal(enReturnCode.Success, pos.PostRetailSaleOrder(sale, null));
            Assert.Equal(0m, owing(sale.SaleOrderIdPK));
        }

        [Fact]
        public void PayToCustomerProposesWhatTheShopOwesTheCustomer()
        {
            ILinkedPOS pos = App.Value;
            var ann = new VMAccounts { Action = enAction.Add, AccountNumber = "C-OWED", AccountName = "Ann", Mobile = "5550001", AccountStatusIdFK = 1 };
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateCustomer(ann, pos.CurrentUser.Offices, false));
            // 200 received on account with nothing bought: the shop owes Ann 200.
            Assert.Equal(enReturnCode.Success, pos.SaveCustomerLedgerEntry(new VMPaymentInfo { PaymentMode = (byte)enPaymentMode.Cash, SettledAmount = 200, PaidToOrReceiptFromId = ann.AccountIdPK,
                OfficeId = pos.CurrentUser.CurrentOffice, SaleDeskId = pos.CurrentUser.CurrentSaleDesk, UserId = pos.CurrentUser.UserId }, enPaymentReceiptMode.ReceivedFromCustomer));

            // Ann's ledger, then its Pay to Customer button; the payment dialog is read and closed.
            decimal proposed = -1;
            using (var ledger = new ElteRio.LinkedPOS.CustomerLedgerControl())
            {
                const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
                typeof(ElteRio.LinkedPOS.CustomerLedgerControl).GetField("m_CustomerAccountPK", flags).SetValue(ledger, ann.AccountIdPK);
                object[] page = { null, false, 1, 0, null };
                typeof(ElteRio.LinkedPOS.CustomerLedgerControl).GetMethod("GridCustomerLedger__OnGridViewFilter", flags).Invoke(ledger, page);
                Assert.Equal(-200m, ledger.Balance);
                EventHandler answer = (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                    {
                        if (f is ElteRio.LinkedPOS.PaymentReceiptDialog)
                            proposed = ((ElteRio.LinkedPOS.PaymentReceiptDialog)f).PaymentInfo.DueAmount;
                        f.Close();
                    }
                };
                Application.Idle += answer;
                try { typeof(ElteRio.LinkedPOS.CustomerLedgerControl).GetMethod("btnPayToCustomer__OnClicked", flags).Invoke(ledger, new object[] { null, EventArgs.Empty }); }
                finally { Application.Idle -= answer; }
            }
            Assert.Equal(200m, proposed);
        }

        [Fact]
        public void APropertyPaymentInCashAndAForeignCurrencySettlesOnlyWhatIsDue()
        {
            ILinkedPOS pos = App.Value;
            // The front desk's payment dialog, foreign-currency tab: 100 due, 60 paid in local cash
            // and 60 worth of euros.
            using (var dialog = new ElteRio.LinkedPOS.PropertyChargesPaymentDialog { _DueAmount = 100, Customer = new VMAccounts(POSConstants.ACCOUNT_Walk_In_Customer) })
            {
                Action<string, object[]> call = (name, args) => typeof(ElteRio.LinkedPOS.PropertyChargesPaymentDialog).GetMethod(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(dialog, args);
                call("AddUpdateCurrencyRow", new object[] { "Local", 100m, 60m, 60m, null });
                call("AddUpdateCurrencyRow", new object[] { "EUR", 50m, 30m, 60m, new VMAccountingFX { CurrencyISOFK = "EUR", CurrencyExchangeRate = 0.5m } });
                call("CalculateTotalFx", new object[0]);
                call("btnFxCompleteNormal_Click", new object[] { dialog, EventArgs.Empty });
                Assert.Equal(100m, dialog._PaymentInfoList.Sum(p => p.SettledAmount));
                Assert.Equal(120m, dialog._PaymentInfoList.Sum(p => p.ReceivedAmount));
            }
        }

        // A guest's stay paid in cash and 30 euros worth 60: every ledger row of the euros names
        // the stay as a property bill, as the cash rows do.
        [Fact]
        public void ForeignCurrencyPaidForAStayIsBookedAgainstThePropertyBill()
        {
            ILinkedPOS pos = App.Value;
            string dayId = DateTime.Today.ToString("yyyyMMdd") + "000100010012", customer = POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK;
            var stay = new VMPropertyReservations { PropertyReservationIdPK = Guid.NewGuid().ToString(), AccountIdFK = customer, StartEndOfDayId = dayId, OfficeIdFK = pos.CurrentUser.CurrentOffice, SalesDeskIdFK = pos.CurrentUser.CurrentSaleDesk, CreatedBy = pos.CurrentUser.UserId };
            stay.PaymentInfoFXList.Add(new VMPaymentInfoFX { CurrencyISOFK = "EUR", PaymentMode = (int)enPaymentMode.Cash, SettledAmount = 30, ExchangeRate = 2, ExchangedAmount = 60, PaidToOrReceiptFromId = POSConstants.ACCOUNT_ForeignCurrencies.AccountIdPK });
            var cash = new VMPaymentInfo { PaymentMode = (byte)enPaymentMode.Cash, SettledAmount = 40, PaidToOrReceiptFromId = customer, OfficeId = pos.CurrentUser.CurrentOffice, SaleDeskId = pos.CurrentUser.CurrentSaleDesk, UserId = pos.CurrentUser.UserId, StartEndOfDayId = dayId };
            var payment = new VMPropertyReservationPayments { PropertyReservationPaymentIdPK = Guid.NewGuid().ToString(), PropertyReservationIdFK = stay.PropertyReservationIdPK, PaymentDate = DateTime.Now, PaymentMode = cash.PaymentMode, Amount = 40, Description = "Stay", Comments = "" };
            Assert.Equal(enReturnCode.Success, pos.SavePropertyReservationPayment(stay, payment, cash, enPaymentReceiptMode.Receipt));

            var rows = new[] { customer, POSConstants.ACCOUNT_Cash.AccountIdPK, POSConstants.ACCOUNT_ForeignCurrencies.AccountIdPK }.SelectMany(a => Ledger(pos, a, dayId)).ToList();
            Assert.Equal(6, rows.Count);                                   // two for the cash, four for the euros
            Assert.All(rows, e => Assert.Equal((int)enLedgerGeneralSourceType.PROPERTY_BILL, e.LedgerGeneralSourceTypeIdFK));
            DataTable fx = null;
            Assert.Equal(enReturnCode.Success, pos.GetForeignCurrencyDebitsCreditsForEndOfDay(dayId, ref fx));
            Assert.Equal((int)enLedgerGeneralSourceType.PROPERTY_BILL, Convert.ToInt32(Assert.Single(fx.Rows.Cast<DataRow>())["LedgerCurrencySourceTypeIdFK"]));
        }

        [Fact]
        public void CashSentToHeadOfficeIsFoundByItsId()
        {
            ILinkedPOS pos = App.Value;
            Assert.Equal(enReturnCode.Success, pos.SendCashToHeadOffice(new VMPaymentInfo { PaymentMode = (byte)enPaymentMode.Cash, SettledAmount = 60, Comments = "Float back", StartEndOfDayId = "" }, null));
            var sent = new List<VMHeadOfficeTransactions>();
            int pages = 0;
            Assert.Equal(enReturnCode.Success, pos.GetCashSentToHeadOfficeTransactions(pos.CurrentUser.Offices, ref sent, null, 1, 1000, ref pages));
            string id = sent.Single(t => t.CreatedByComments == "Float back").HeadOfficeTransactionIdPK;

            var found = new VMHeadOfficeTransactions();
            Assert.Equal(enReturnCode.OK, pos.GetHeadOfficeTransaction(id, found));
            Assert.Equal(id, found.HeadOfficeTransactionIdPK);
            Assert.Equal(60m, found.TransactionAmount);
        }

        // The head office's list of deposits sent by branches (DepositsSentByBranchesListControl):
        // cash sent shows its payment mode by name.
        [Fact]
        public void ADepositSentByABranchIsListedWithItsPaymentModeName()
        {
            ILinkedPOS pos = App.Value;
            Assert.Equal(enReturnCode.Success, pos.SendCashToHeadOffice(new VMPaymentInfo { PaymentMode = (byte)enPaymentMode.Cash, SettledAmount = 25, Comments = "Till surplus", StartEndOfDayId = "" }, null));
            using (var form = new Form())
            using (var list = new ElteRio.LinkedPOS.DepositsSentByBranchesListControl())
            {
                form.Controls.Add(list);
                form.Show();
                var grid = ((ElteRio.Windows.GridViewSimple)list.Controls.Find("GridDepositsByBranches", true)[0])._Grid;
                // The grid fetches its page on a worker thread and fills itself through Invoke.
                Func<int> sent = () => Enumerable.Range(0, grid.Rows.Count).Where(i => Equals(((DataRow)grid.Rows[i].Tag)["CreatedByComments"], "Till surplus")).DefaultIfEmpty(-1).Single();
                for (int wait = 0; wait < 200 && sent() < 0; wait++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                int row = sent();
                string mode = Assert.IsType<string>(((DataRow)grid.Rows[row].Tag)["PaymentModeName"]);
                Assert.NotEmpty(mode);
                Assert.Equal(mode, grid.Cells[row, "PaymentModeName"].Value);
            }
        }

        // The expense payment dialog (ExpensePayementDialog): credit card chosen, then debit card;
        // each offers the cards of its own kind.
        [Fact]
        public void AnExpensePaidByCardOffersTheCardsOfTheChosenKind()
        {
            ILinkedPOS pos = App.Value;
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateCreditCard(new VMLSTCreditCards { Action = enAction.Insert, CreditCardName = "Visa Gold" }));
            Assert.Equal(enReturnCode.Success, pos.SaveUpdateDebitCard(new VMLSTDebitCards { Action = enAction.Insert, DebitCardName = "Maestro Blue" }));
            using (var dialog = new ElteRio.LinkedPOS.ExpensePayementDialog())
            {
                dialog.Show();
                var mode = (ElteRio.Windows.ComboBoxInt32ValueField)dialog.Controls.Find("fldPaymentMode", true)[0];
                var card = (ElteRio.Windows.ComboBoxInt32ValueField)dialog.Controls.Find("fldCardOrBankOrVoucherName", true)[0];
                mode._SelectedValue = (int)enPaymentMode.CREDITCARD;
                Assert.Equal(pos.Cache.CreditCards[0].Txt, card._SelectedText);
                mode._SelectedValue = (int)enPaymentMode.DEBITCARD;
                Assert.Equal(pos.Cache.DebitCards[0].Txt, card._SelectedText);
            }
        }

        // The cash ledger's transfer: an amount but no "Transfer To" picked, then OK. The error is
        // closed and the dialog is not accepted.
        [Fact]
        public void ATransferWithNoTargetPickedIsNotAccepted()
        {
            _ = App.Value; // signed in: OK stamps the current user
            using (var dialog = new ElteRio.LinkedPOS.TransferBetweenAccountsDialog { PaymentMode = enPaymentMode.Cash })
            {
                dialog.PaymentInfo.PaidToOrReceiptFromId = POSConstants.ACCOUNT_Cash.AccountIdPK;
                dialog.PaymentInfo.SettledAmount = 50;
                dialog.Show();
                System.EventHandler answer = (s, e) =>
                {
                    foreach (System.Windows.Forms.Form f in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Visible && f.Modal).ToList())
                        f.Close();
                };
                System.Windows.Forms.Application.Idle += answer;
                try { ((System.Windows.Forms.Button)dialog.Controls.Find("btnOK", true)[0]).PerformClick(); }
                finally { System.Windows.Forms.Application.Idle -= answer; }
                Assert.NotEqual(System.Windows.Forms.DialogResult.OK, dialog.DialogResult);
            }
        }

        // The ledger's receipt dialog on mobile money: the account picked in its lookup gives the
        // provider name (the account's title) and the number, and OK records them so.
        [Fact]
        public void AMobileMoneyReceiptRecordsThePickedAccountsTitleAndNumber()
        {
            _ = App.Value; // signed in: OK stamps the current user
            DataTable picked = CTypeHelper.ToDataTable(new List<VMMobileMoneyAccounts> { new VMMobileMoneyAccounts { MobileMoneyAccountIdPK = Guid.NewGuid().ToString(), AccountTitle = "Till Wallet", AccountNumber = "0712345678" } }, true);
            using (var dialog = new ElteRio.LinkedPOS.ReceiptOnlyDialog { SelectedPaymentMode = enPaymentMode.MobileMoney })
            {
                dialog.PaymentInfo.SettledAmount = 50;
                EventHandler answer = (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.OfType<ElteRio.LinkedPOS.HeadOfficeMobileMoneyAccountLookupDialog>().Where(f => f.Visible).ToList())
                        f.GetType().GetMethod("GridAccounts__OnOkButtonClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { 0, picked.Rows[0] });
                };
                Application.Idle += answer;
                try { dialog.Show(); } // the mode's lookup opens as the dialog loads
                finally { Application.Idle -= answer; }
                ((Button)dialog.Controls.Find("btnOK", true)[0]).PerformClick();
                Assert.Equal(new[] { "Till Wallet", "0712345678" }, new[] { dialog.PaymentInfo.CardOrBankOrVoucherName, dialog.PaymentInfo.InstrumentNumber });
            }
        }
    }
}
