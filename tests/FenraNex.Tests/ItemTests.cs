/*
 * Tests offer handling in MainForm against the Allegro and accounting stubs. Each test first
 * builds a form through ItemsForm, which signs in two store accounts, configures accounting and
 * fetches their offers. The tests then check how offers are linked to accounting products, the
 * status filters, the stock update sent to Allegro through the queue, and the linking of shipments
 * and payment methods. ItemsForm sets the static Accounting field, so it must run before a test
 * uses Accounting. Link writes item_product rows straight into the database instead of going
 * through the form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BravolioCoreLinker.BillingSystem.Models;
using BravolioCoreLinker.Utilities;
using BravolioCoreLinker.Database;
using BravolioCoreLinker.Database.Models.Allegro;
using BravolioCoreLinker.Database.Models.System;
using BravolioCoreLinker.BillingSystem;
using Xunit;

namespace FenraNex.Tests
{
    public class ItemTests
    {
        /// <summary>
        /// Db is read from DatabaseFactory on every access rather than cached, so it always follows
        /// the instance the factory currently returns.
        /// </summary>
        private static Database Db => DatabaseFactory.GetInstance();

        /// <summary>
        /// Static, and replaced by every ItemsForm call: it holds the connector for the accounting
        /// system of the most recent form and is null before ItemsForm has run.
        /// </summary>
        private static InvoiceSystemConnector Accounting;

        /// <summary>
        /// Both accounts are signed in before FetchItems so that offers of both are stored; the
        /// first test expects 4 offers in total. ConfigureAccounting returns the invoice system
        /// from which Accounting is built.
        /// </summary>
        private static MainForm ItemsForm()
        {
            var form = Stubs.NewMainForm();
            Stubs.SignIn(form, "sklep-alfa");
            Stubs.SignIn(form, "sklep-beta");
            Accounting = InvoiceSystemConnectorFactory.GetConnector(Stubs.ConfigureAccounting(form));
            form.FetchItems(p => { });
            return form;
        }

        /// <summary>
        /// Quantity is how many product units make up one offer set, and price is the price of each
        /// unit. The worth test shows this: 2 × 27.5 = 55.
        /// </summary>
        private static void Link(long itemId, string code, float quantity, float price)
        {
            var link = (ItemProduct)Db.GetTable("item_product").Create();
            link.ItemId = itemId;
            link.ProductCode = code;
            link.Quantity = quantity;
            link.Price = price;
            link.Update(false);
        }

        [Fact]
        public void FetchStoresEveryAccountsOffersAndKeepsTheirLinks()
        {
            var form = ItemsForm();
            // The link and the stock_synch flag are set before a second fetch, which must keep
            // both.
            Link(7000000001, "KUB-300", 1, 29.99f);
            var item = Db.GetTable("item").Find<Item>(7000000001);
            item.StockSynch = 1;
            item.Update(false);

            // Fetching again over offers that are already stored must update the existing rows,
            // not duplicate or reset them.
            form.FetchItems(p => { });

            // The count is still 4 after two fetches, which shows fetched offers are matched to
            // existing rows rather than appended.
            Assert.Equal(4, Db.GetTable("item").CountAll());
            item = Db.GetTable("item").Find<Item>(7000000001);
            item.LoadRelations();
            Assert.Equal(1, item.StockSynch);
            Assert.Equal("KUB-300", item.Products.Single().ProductCode);
            // 7000000101 is not linked here, so its price of 119 comes from the fetched offer
            // data.
            Assert.Equal(119f, Db.GetTable("item").Find<Item>(7000000101).GetPrice());
        }

        [Fact]
        public void ProductWorthIsTheLinkedSetsQuantityTimesPrice()
        {
            ItemsForm();
            Link(7000000002, "KUB-300", 2, 27.5f);
            var item = Db.GetTable("item").Find<Item>(7000000002);
            item.LoadRelations();
            // 2 units × 27.5 = 55. Float rounding is why the comparison uses two decimal places.
            Assert.Equal(55f, item.GetProductWorth(), 2);
        }

        [Fact]
        public void StatusFiltersListNewLinkedAndOtherWorthOffers()
        {
            var form = ItemsForm();
            Link(7000000001, "KUB-300", 1, 29.99f);
            Link(7000000002, "KUB-300", 2, 25f);
            // Listed gives the row texts, which are offer ids, sorted and joined with commas, so
            // the assertions do not depend on display order.
            string Listed() => string.Join(",", Stubs.Field<System.Windows.Forms.ListView>(form, "ItemListView").Items.Cast<System.Windows.Forms.ListViewItem>().Select(i => i.Text).OrderBy(t => t));

            // Listed is read right after each toggle, so changing a filter button's Checked state
            // must refresh the list on its own.
            Stubs.Field<System.Windows.Forms.ToolStripButton>(form, "ItemFilterStatusNewButton").Checked = true;
            // The "new" filter shows the two offers that have no link.
            Assert.Equal("7000000003,7000000101", Listed());
            Stubs.Field<System.Windows.Forms.ToolStripButton>(form, "ItemFilterStatusNewButton").Checked = false;
            Stubs.Field<System.Windows.Forms.ToolStripButton>(form, "ItemFilterStatusLinkedButton").Checked = true;
            Assert.Equal("7000000001,7000000002", Listed());
            Stubs.Field<System.Windows.Forms.ToolStripButton>(form, "ItemFilterStatusLinkedButton").Checked = false;
            // Only 7000000002 (2 × 25 = 50) remains; 7000000001 with its 1 × 29.99 link is left
            // out.
            Stubs.Field<System.Windows.Forms.ToolStripButton>(form, "ItemFilterStatusWorthButton").Checked = true;
            Assert.Equal("7000000002", Listed());
        }

        [Fact]
        public void LinksGoUpToTheAccountingSystemAndComeBackDown()
        {
            var form = ItemsForm();
            Link(7000000003, "POD-KOR", 2, 4.75f);
            // The link is sent up to accounting, then the local table is emptied, so the download
            // has to restore it from accounting alone.
            form.UploadItemsLinking(p => { });
            Db.Execute("DELETE FROM item_product");

            // The expected message counts every linking that accounting holds, not only the one
            // uploaded here.
            Assert.Equal("Pobrano powiązań: " + Accounting.GetItemLinkings().Count, form.DownloadItemsLinking(p => { }));
            var link = Db.GetTable("item_product").FindAll<ItemProduct>("item_id = 7000000003").Single();
            Assert.Equal("POD-KOR", link.ProductCode);
            Assert.Equal(2f, link.Quantity);
        }

        [Fact]
        public void StockUpdateCountsWholeSetsAndSendsTheChangeToAllegro()
        {
            var form = ItemsForm();
            Link(7000000001, "KUB-300", 2, 15f);
            Link(7000000101, "LAMP-LED", 1, 119f);
            Link(7000000003, "KIE-WIN", 1, 24f);
            // Only 7000000001 and 7000000003 are flagged for stock sync. Their stock is set to -1
            // so that the update must overwrite it.
            Db.Execute("UPDATE item SET stock_synch = 1, stock = -1 WHERE id IN (7000000001, 7000000003)");

            form.UpdateStocks();

            var mugs = Db.GetTable("item").Find<Item>(7000000001);
            // Stock is counted in whole sets: the units accounting reports are divided by 2 per
            // set, with integer division, and the result is floored at 0. For example, 5 units
            // give 2 sets.
            Assert.Equal(Math.Max(0, (long)Accounting.GetStocks(new[] { "KUB-300" })["KUB-300"] / 2), mugs.Stock);
            Assert.Equal(2, Db.GetTable("item").Find<Item>(7000000101).Stock);
            // This offer needs 1 KIE-WIN per set and is expected to end at 0.
            Assert.Equal(0, Db.GetTable("item").Find<Item>(7000000003).Stock);
            // A queue entry is created only for each synced offer, in id order, with the offer id
            // as a string in Object1Id.
            Assert.Equal(new[] { "7000000001", "7000000003" }, Db.GetTable("queue").FindAll<QueueEntry>().Select(e => e.Object1Id));

            // ProcessQueue returns how many entries it handled; afterwards every entry must have
            // status 'proceed'.
            Assert.Equal(2, form.ProcessQueue());
            Assert.Equal(0, Db.GetTable("queue").Count("status <> 'proceed'"));
            var account = Db.GetTable("account").FindOne<Account>("login = 'sklep-alfa'");
            // The offer is read back from the Allegro stub with the account's token, to confirm
            // the new stock reached it.
            var offer = Stubs.Allegro.GetOffers(form.GetAccessToken(account), 0, 10).Offers.Single(o => o.Id == "7000000001");
            Assert.Equal(mugs.Stock, offer.Stock.Available);
        }

        [Fact]
        public void ChangingALinkedProductDeletesTheOldLinkInTheAccountingSystemAfterSavingItLocally()
        {
            ItemsForm();
            Config.WriteValue("l", "Yes");
            Link(7000000002, "KUB-300", 1, 29.99f);
            // The same link is pushed to accounting, so the local side and the accounting side
            // both start with KUB-300.
            Accounting.UpdateItemLinking(new ProductLinked { ItemId = 7000000002, ProductCode = "KUB-300", Quantity = 1, Price = 29.99f });
            var item = Db.GetTable("item").Find<Item>(7000000002);
            item.LoadRelations();
            var dialog = new Forms.ItemForm().Initialize(Accounting, item);
            var list = Stubs.Field<ListView>(dialog, "ProductListView");
            // Reading Handle creates the native control before rows are selected.
            Assert.NotEqual(IntPtr.Zero, list.Handle);
            list.Items[0].Selected = true;

            // The double-click handler should receive KIE-WIN as the chosen product.
            Stubs.PickProduct("KIE-WIN");
            Stubs.Invoke(dialog, "ProductListView_DoubleClick", EventArgs.Empty);

            // The old KUB-300 link must be gone from accounting, leaving only the new one.
            Assert.Equal(new[] { "KIE-WIN" }, Accounting.GetItemLinkings().Where(l => l.ItemId == 7000000002).Select(l => l.ProductCode));
            Assert.Equal("KIE-WIN", Db.GetTable("item_product").FindAll<ItemProduct>("item_id = 7000000002").Single().ProductCode);

            string address = Accounting.InvoiceSystem.Address;
            list.Items[0].Selected = true;
            // The callback redirects the connector to port 9 while the product is being picked, so
            // the accounting call made after the choice fails.
            Stubs.PickProduct("KUB-300", () => Accounting.InvoiceSystem.Address = "http://127.0.0.1:9");
            Assert.ThrowsAny<Exception>(() => Stubs.Invoke(dialog, "ProductListView_DoubleClick", EventArgs.Empty));
            // The address is restored because Accounting is shared by the rest of the test.
            Accounting.InvoiceSystem.Address = address;
            // The handler threw, yet the local row already holds KUB-300, so the local save
            // happens before the accounting call.
            Assert.Equal("KUB-300", Db.GetTable("item_product").FindAll<ItemProduct>("item_id = 7000000002").Single().ProductCode);
        }

        [Fact]
        public void LinkAllLinksEveryChosenRowOnEveryPage()
        {
            var form = ItemsForm();
            Assert.Equal("Pobrano sposobów dostawy: 3", form.FetchShipments(p => { }));
            form.FetchPaymentMethods(new DateTime(2000, 1, 1), p => { });
            foreach (var (tab, search) in new[] { ("Shipment", "p"), ("PaymentMethod", "ONLINE") })
            {
                // A page size of 1 is set through reflection, so the rows matching the search fall
                // on separate pages.
                typeof(MainForm).GetField(tab + "PageSize", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(form, 1L);
                Stubs.Field<ToolStripTextBox>(form, tab + "SearchTextBox").Text = search;
                Stubs.PickProduct("TRANSPORT");
                // Edit-all must link the chosen product to the matching rows on every page, not
                // only the visible one.
                Stubs.Invoke(form, tab + "EditAllButton_Click", EventArgs.Empty);
            }
            // The two matching shipments are both linked, as are the two matching payment methods
            // checked on the next line.
            Assert.Equal(2, Db.GetTable("shipment").Count("product_code = 'TRANSPORT'"));
            Assert.Equal(2, Db.GetTable("payment_method").Count("payment_form_code = 'TRANSPORT'"));
        }

        [Fact]
        public void ShipmentsAndPaymentMethodsKeepTheirLinksOnFetch()
        {
            var form = ItemsForm();
            form.FetchShipments(p => { });
            form.FetchPaymentMethods(new DateTime(2000, 1, 1), p => { });
            // Links are set directly in SQL before fetching again.
            Db.Execute("UPDATE shipment SET product_code = 'TRANSPORT' WHERE allegro_id = 'dm-inpost'");
            Db.Execute("UPDATE payment_method SET payment_form_code = 'PAYU' WHERE name = 'PAYU'");

            form.FetchShipments(p => { });
            form.FetchPaymentMethods(new DateTime(2000, 1, 1), p => { });

            // Fetching again keeps the three shipments without adding duplicates, and keeps the
            // links set above.
            Assert.Equal(3, Db.GetTable("shipment").CountAll());
            Assert.Equal("TRANSPORT", Db.GetTable("shipment").FindOne<Shipment>("allegro_id = 'dm-inpost'").ProductCode);
            Assert.Equal(1, Db.GetTable("shipment").FindOne<Shipment>("allegro_id = 'dm-dpd-cod'").Cod);
            // The exact payment method list after two fetches shows no duplicates were added.
            Assert.Equal(new[] { "CASH_ON_DELIVERY OFFLINE", "ONLINE P24", "ONLINE PAYU" }, Db.GetTable("payment_method").FindAll<PaymentMethod>().Select(m => m.Type + " " + m.Name).OrderBy(s => s));
            Assert.Equal("PAYU", Db.GetTable("payment_method").FindOne<PaymentMethod>("name = 'PAYU'").PaymentFormCode);
        }
    }
}
