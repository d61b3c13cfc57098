using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ElteRio.Windows;
using Xunit;

namespace Tests
{
    public class WindowsTests
    {
        [Fact]
        public void BooleanValidatorTakesOnlyTrueOrFalse()
        {
            string converted, message;
            Assert.True(new BooleanValidator().Validate("false", out converted));
            Assert.Equal("false", converted);
            Assert.False(new BooleanValidator().Validate("yes!", out converted));
            Assert.False(new BooleanValidator().Validate("", out converted));
            Assert.False(new BooleanValidator().Validate("maybe", out converted, "Paid", out message));
            Assert.StartsWith("\"Paid\" has invalid value.", message);
        }

        [Fact]
        public void CreateValidatorChecksRangeAndLength()
        {
            string converted, message;
            IValidator int32 = CValidator.CreateValidator(enTextBoxContentType.Int32);
            Assert.True(int32.Validate("-2147483648", out converted));
            Assert.False(int32.Validate("2147483648", out converted));
            IValidator text = new CValidator(true, 2, 4);
            Assert.False(text.Validate("", out converted, "Code", out message));
            Assert.False(text.Validate("ABCDE", out converted));
            Assert.True(text.Validate("ABC", out converted));
        }

        [Fact]
        public void FilterBuildsWhereClauseByContentType()
        {
            CFilter number = new CFilter { ColumnName = "Qty", ContentType = enGridColumnContentType.Number };
            number.Values.AddRange(new object[] { "2", "x" });
            Assert.Equal(" WHERE Qty between 2 and " + long.MinValue, number.GetWhereClause());

            CFilter text = new CFilter { ColumnName = "Name", ContentType = enGridColumnContentType.Text };
            text.Values.Add("O'Neil");
            Assert.Equal(" WHERE Name like '%O''Neil%'", text.GetWhereClause());
        }

        [Fact]
        public void FilterDataTableKeepsMatchingRowsOnly()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Qty", typeof(int));
            table.Rows.Add("Tea", 3);
            table.Rows.Add("Green Tea", 9);
            table.Rows.Add("Coffee", 4);

            CFilter name = new CFilter { ColumnName = "Name" };
            name.Values.Add("Tea");
            CFilter qty = new CFilter { ColumnName = "Qty" };
            qty.Values.AddRange(new object[] { 1, 5 });
            CFilter missing = new CFilter { ColumnName = "Price" };

            DataTable result = table.FilterDataTable(new List<CFilter> { name, qty, missing });
            Assert.Single(result.Rows);
            Assert.Equal("Tea", result.Rows[0]["Name"]);
            Assert.Same(table, table.FilterDataTable(new List<CFilter>()));
        }

        [Fact]
        public void FilterDataTableTakesBracketsAndRangesUnderACommaCulture()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Price", typeof(decimal));
            table.Columns.Add("Sold", typeof(DateTime));
            table.Rows.Add("Tea [green]", 2.5m, new DateTime(2024, 1, 31));
            table.Rows.Add("Tea [green]", 7.5m, new DateTime(2024, 1, 31));
            table.Rows.Add("Tea [black]", 2.5m, new DateTime(2024, 1, 31));
            table.Rows.Add("Tea [green]", 2.5m, new DateTime(2024, 3, 1));

            CFilter name = new CFilter { ColumnName = "Name" };
            name.Values.Add("[green]");
            CFilter price = new CFilter { ColumnName = "Price" };
            price.Values.AddRange(new object[] { 1.5m, 3.5m });
            CFilter sold = new CFilter { ColumnName = "Sold" };
            sold.Values.AddRange(new object[] { new DateTime(2024, 1, 1), new DateTime(2024, 2, 1) });

            CultureInfo culture = CultureInfo.CurrentCulture;
            try
            {
                CultureInfo.CurrentCulture = new CultureInfo("de-DE");
                DataRow row = table.FilterDataTable(new List<CFilter> { name, price, sold }).Rows.Cast<DataRow>().Single();
                Assert.Equal(table.Rows[0].ItemArray, row.ItemArray);
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        // Windows raises a dialog's Load, where hosts fill their fields (a lay-by's stored start
        // date, say), once the dialog's window exists and before the date field's own Load.
        [Fact]
        public void AStoredDateFilledInOnceTheDialogExistsIsKeptWhenTheFieldLoads()
        {
            DateTime stored = new DateTime(2020, 1, 5);
            using (Form dialog = new Form())
            using (DateTimeField field = new DateTimeField())
            {
                dialog.Controls.Add(field);
                Assert.NotEqual(IntPtr.Zero, dialog.Handle);
                field._Value = stored;
                dialog.Show();
                Assert.Equal(stored, field._Value);
                dialog.Close();
            }
        }

        [Fact]
        public void AGridOnADialogShownTwiceClosesTwice()
        {
            // A dialog is hidden, not disposed, when it closes, so showing it again raises FormClosed again.
            MethodInfo onClosed = typeof(Form).GetMethod("OnFormClosed", BindingFlags.Instance | BindingFlags.NonPublic);
            using (Form dialog = new Form())
            using (GridViewSimple grid = new GridViewSimple())
            {
                dialog.Controls.Add(grid);
                onClosed.Invoke(dialog, new object[] { new FormClosedEventArgs(CloseReason.UserClosing) });
                onClosed.Invoke(dialog, new object[] { new FormClosedEventArgs(CloseReason.UserClosing) });
            }
        }

        [Fact]
        public void MandatorySetAfterTheValueTypeRejectsAnEmptyValue()
        {
            using (TextBoxField text = new TextBoxField { _ValueType = enTextBoxContentType.Text, _Mandatory = true })
            using (MultilineField multiline = new MultilineField { _ValueType = enTextBoxContentType.Text, _Mandatory = true })
            using (PasswordField password = new PasswordField { _ValueType = enTextBoxContentType.Text, _Mandatory = true })
            {
                Assert.False(text.Evaluate());
                Assert.False(multiline.Evaluate());
                Assert.False(password.Evaluate());
            }
        }

        [Fact]
        public void DisposedButtonsLeaveTheStaticThemeEvent()
        {
            FieldInfo themeChanged = typeof(ElteRio.Windows.Theme.ThemeRenderer).GetField("OnThemeChanged", BindingFlags.NonPublic | BindingFlags.Static);
            Func<int> handlers = () => ((Delegate)themeChanged.GetValue(null))?.GetInvocationList().Length ?? 0;
            int before = handlers();
            new ButtonFlat().Dispose();
            new ButtonEx().Dispose();
            Assert.Equal(before, handlers());
        }

        [Fact]
        public void WaitDialogHandsTheWorkErrorToTheCaller()
        {
            // On a thread of its own, so its modal loop starts on an empty message queue, whatever
            // earlier tests left on the test thread's.
            Exception error = null;
            var ui = new System.Threading.Thread(() =>
            {
                try { WaitDialog.ShowWaitDialog("Wait", "Fetching data", () => { throw new InvalidOperationException("No data"); }); }
                catch (Exception ex) { error = ex; }
            });
            ui.SetApartmentState(System.Threading.ApartmentState.STA);
            ui.Start();
            ui.Join();
            Assert.Equal("No data", Assert.IsType<InvalidOperationException>(error).Message);
        }

        [Fact]
        public void ProgressDialogShowsTheLastMessageAWorkerQueues()
        {
            using (ProgressDialog dialog = new ProgressDialog())
            {
                MethodInfo tick = typeof(ProgressDialog).GetMethod("timerDisplayStatusMessages_Tick", BindingFlags.NonPublic | BindingFlags.Instance);
                Label label = (Label)typeof(ProgressDialog).GetField("lblMessage", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                var worker = System.Threading.Tasks.Task.Run(() => { for (int i = 1; i <= 200000; i++) dialog.ProgressMessages.Enqueue("Step " + i); });
                while (!worker.IsCompleted) tick.Invoke(dialog, new object[] { null, EventArgs.Empty });
                tick.Invoke(dialog, new object[] { null, EventArgs.Empty });
                Assert.Equal("Step 200000", label.Text);
                Assert.Empty(dialog.ProgressMessages);
            }
        }

        [Fact]
        public void IsSpecialMarksPunctuationOnly()
        {
            Assert.True('#'.IsSpecial());
            Assert.False('a'.IsSpecial());
            Assert.False('7'.IsSpecial());
        }
    }
}
