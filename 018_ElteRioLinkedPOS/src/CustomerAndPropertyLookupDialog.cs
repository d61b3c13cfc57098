using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Picks who a restaurant order is for: a customer from the customer list, or an occupied
    /// property (a checked-in reservation) from the second tab. RestuOrderFor tells which was
    /// picked; Account holds the customer, or the reservation's account, and PropertyReservation
    /// the reservation.
    /// </summary>
    public class CustomerAndPropertyLookupDialog : ThemedForm
    {
        public enRestuOrderFor RestuOrderFor { get; private set; } = enRestuOrderFor.CUSTOMER;
        public VMAccounts Account { get; private set; }
        public VMPropertyReservations PropertyReservation { get; private set; }

        private TabControl ctrlTabs;
        private GridViewSimple DGVCustomers;
        private GridViewSimple DGVProperties;

        public CustomerAndPropertyLookupDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void CustomerAndPropertyLookupDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = CLocale.GetTextByName("CUSTOMER_OR_PROPERTY", "Customer or Property");
            ctrlTabs.TabPages[0].Text = CLocale.GetTextByName("CUSTOMERS", "Customers");
            ctrlTabs.TabPages[1].Text = CLocale.GetTextByName("PROPERTIES", "Properties");
        }

        private void DGVCustomers__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            DGVCustomers__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        private void DGVCustomers__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            CClientContext.Current.LinkedPOS.GetCustomerList(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref dataSource, filtersList?.Transform(), includeImages);
        }

        private void DGVProperties__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            DGVProperties__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        private void DGVProperties__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            // Only occupied (checked-in) reservations can take a restaurant bill.
            List<VMPropertyReservations> reservations = new List<VMPropertyReservations>();
            CClientContext.Current.LinkedPOS.GetPropertyReservations(filtersList?.Transform(), includeImages, ref reservations);
            reservations = (reservations ?? new List<VMPropertyReservations>()).FindAll(r => r.PropertyReservationStatusIdFK == (int)enPropertyReservationStatus.OCCUPIED);
            dataSource = CTypeHelper.ToDataTable(reservations, true);
        }

        private void DGVCustomers__OnOkButtonClicked(int _RowIndex, DataRow _RowData)
        {
            if (!CTypeHelper.IsValid(_RowData)) return;
            Account = CValueIjector.InjectFrom<VMAccounts>(new VMAccounts(), _RowData);
            if (Account.AccountStatusIdFK != (int)enAccountStatus.Active)
            {
                Msg.Err(CLocale.GetTextByName("ERR_ACCOUNT_NOT_ACTIVE", "The Account is not active."), this);
                return;
            }
            RestuOrderFor = enRestuOrderFor.CUSTOMER;
            PropertyReservation = null;
            DialogResult = DialogResult.OK;
        }

        private void DGVProperties__OnOkButtonClicked(int _RowIndex, DataRow _RowData)
        {
            if (!CTypeHelper.IsValid(_RowData)) return;
            PropertyReservation = CValueIjector.InjectFrom<VMPropertyReservations>(new VMPropertyReservations(), _RowData);
            Account = CValueIjector.InjectFrom<VMAccounts>(new VMAccounts(), _RowData);
            RestuOrderFor = enRestuOrderFor.PROPERTY;
            DialogResult = DialogResult.OK;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region Windows Form Designer generated code

        private static GridViewSimple NewGrid(string name, string heading, CGridColumn[] columns)
        {
            return new GridViewSimple
            {
                Name = name,
                Dock = DockStyle.Fill,
                _Columns = columns,
                _HeadingText = heading,
                _SettingsFileName = "CustomerAndPropertyLookupDialog" + name,
                _ShowNewButton = false,
                _ShowEditButton = false,
                _ShowDeleteButton = false,
                _ShowViewButton = false
            };
        }

        private void InitializeComponent()
        {
            this.ctrlTabs = new TabControl { Dock = DockStyle.Fill, Name = "ctrlTabs" };
            this.DGVCustomers = NewGrid("DGVCustomers", "CUSTOMERS", new CGridColumn[]
            {
                SalesDeskLookupDialog.Column("AccountNumber", "ACCOUNT_NUMBER", 0, 120),
                SalesDeskLookupDialog.Column("AccountName", "NAME", 1, 220),
                SalesDeskLookupDialog.Column("Mobile", "MOBILE", 2, 120),
                SalesDeskLookupDialog.Column("City", "CITY", 3, 120)
            });
            this.DGVProperties = NewGrid("DGVProperties", "PROPERTIES", new CGridColumn[]
            {
                SalesDeskLookupDialog.Column("PropertyUnitName", "PROPERTY_UNIT", 0, 160),
                SalesDeskLookupDialog.Column("AccountName", "NAME", 1, 220),
                SalesDeskLookupDialog.Column("PropertyReservationStatusName", "STATUS", 2, 120)
            });
            this.DGVCustomers._OnGridViewLoad += new GridViewLoad(this.DGVCustomers__OnGridViewLoad);
            this.DGVCustomers._OnGridViewFilter += new GridViewFilter(this.DGVCustomers__OnGridViewFilter);
            this.DGVCustomers._OnOkButtonClicked += new OkButtonClicked(this.DGVCustomers__OnOkButtonClicked);
            this.DGVCustomers._OnRowDoubleClicked += new RowDoubleClicked(this.DGVCustomers__OnOkButtonClicked);
            this.DGVProperties._OnGridViewLoad += new GridViewLoad(this.DGVProperties__OnGridViewLoad);
            this.DGVProperties._OnGridViewFilter += new GridViewFilter(this.DGVProperties__OnGridViewFilter);
            this.DGVProperties._OnOkButtonClicked += new OkButtonClicked(this.DGVProperties__OnOkButtonClicked);
            this.DGVProperties._OnRowDoubleClicked += new RowDoubleClicked(this.DGVProperties__OnOkButtonClicked);
            this.SuspendLayout();
            TabPage tabCustomers = new TabPage("CUSTOMERS");
            tabCustomers.Controls.Add(this.DGVCustomers);
            TabPage tabProperties = new TabPage("PROPERTIES");
            tabProperties.Controls.Add(this.DGVProperties);
            this.ctrlTabs.TabPages.Add(tabCustomers);
            this.ctrlTabs.TabPages.Add(tabProperties);
            this.ClientSize = new System.Drawing.Size(820, 520);
            this.Controls.Add(this.ctrlTabs);
            this.Name = "CustomerAndPropertyLookupDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "CUSTOMER_OR_PROPERTY";
            this.Load += new EventHandler(this.CustomerAndPropertyLookupDialog_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
