/*
 * Tests how MainForm sets up external systems: it stores the accounting system with the data that
 * system reports, stores nothing when the credentials or address are wrong, searches products
 * through the connector, and saves a courier only after the courier service accepts the login.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BravolioCoreLinker.BillingSystem;
using BravolioCoreLinker.Database;
using BravolioCoreLinker.Database.Models.Accounting;
using Xunit;

namespace FenraNex.Tests
{
    public class SystemTests
    {
        [Fact]
        public void AddingTheAccountingSystemStoresWhatItReports()
        {
            var form = Stubs.NewMainForm();
            Stubs.ConfigureAccounting(form);

            // The stored name and VAT id come from what the accounting system reports, not from
            // the form.
            var stored = DatabaseFactory.GetInstance().GetTable("invoice_system").FindAll<InvoiceSystem>().Single();
            Assert.Equal("Księgowość (stand-in)", stored.Name);
            Assert.Equal("6790000000", stored.VatId);
            Assert.True(form.OpenInvoiceSystemConnector());

            // A second accounting system is saved with its own address and login.
            var second = (InvoiceSystem)DatabaseFactory.GetInstance().GetTable("invoice_system").Create();
            second.Address = "http://localhost:8102";
            second.Login = "admin";
            second.Password = "haslo";
            form.SaveInvoiceSystem(second);
            // After the second save, the open connector must still point at the first stored
            // system.
            Assert.Equal(stored.Id, Stubs.Field<InvoiceSystemConnector>(form, "invoiceSystemConnector").InvoiceSystem.Id);
        }

        [Fact]
        public void WrongCredentialsOrAddressStoreNothing()
        {
            var form = Stubs.NewMainForm();
            // The password "zle" is rejected with an InvoiceSystemException.
            Assert.Throws<InvoiceSystemException>(() => Stubs.ConfigureAccounting(form, "zle"));
            var system = (InvoiceSystem)DatabaseFactory.GetInstance().GetTable("invoice_system").Create();
            // Port 1 is used as an address that cannot be reached.
            system.Address = "http://127.0.0.1:1";
            Assert.ThrowsAny<Exception>(() => form.SaveInvoiceSystem(system));
            // Neither failed attempt stores a row, and with nothing stored the connector cannot
            // open.
            Assert.Equal(0, DatabaseFactory.GetInstance().GetTable("invoice_system").CountAll());
            Assert.False(form.OpenInvoiceSystemConnector());
        }

        [Fact]
        public void ProductSearchFindsByCodeOrName()
        {
            var form = Stubs.NewMainForm();
            var connector = InvoiceSystemConnectorFactory.GetConnector(Stubs.ConfigureAccounting(form));
            Assert.Equal("KUB-300", connector.SearchProducts("kubek").Single().Code);
            // An empty search phrase returns all 5 stub products.
            Assert.Equal(5, connector.SearchProducts("").Count);
        }

        [Fact]
        public void CourierIsStoredOnlyWhenItsServiceAcceptsTheCredentials()
        {
            var form = Stubs.NewMainForm();
            var table = DatabaseFactory.GetInstance().GetTable("courier");
            var bad = (Courier)table.Create();
            bad.Name = "DPD";
            bad.Login = "kurier";
            bad.Password = "zle";
            // SaveCourier returns false for rejected credentials and stores nothing, so only the
            // good courier is counted below.
            Assert.False(form.SaveCourier(bad));
            var good = (Courier)table.Create();
            good.Name = "DPD";
            good.Login = "kurier";
            good.Password = "tajne";
            Assert.True(form.SaveCourier(good));
            Assert.Equal(1, table.CountAll());
            // After the list is refreshed, the courier row reads as "name (login)".
            Stubs.Field<ToolStripButton>(form, "CourierRefreshButton").PerformClick();
            Assert.Equal("DPD (kurier)", Stubs.Field<ListView>(form, "CourierListView").Items.Cast<ListViewItem>().Single().Text);
        }
    }
}
