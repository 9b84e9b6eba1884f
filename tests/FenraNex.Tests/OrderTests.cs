/*
 * Tests order handling in MainForm against the Allegro and accounting stubs. FetchedForm signs in
 * one account and fetches the five stub orders. LinkedForm adds accounting and links two offers,
 * every shipment and every payment method through SQL, so that exports can succeed. The tests
 * drive fetching, filtering through the static Filters state, sorting and paging through private
 * handlers invoked by name, status changes sent through the queue, export under a count limit,
 * issued documents and waybills. Filters is shared between tests, so tests that narrow it end by
 * loading a wider filter back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using BravolioAllegroConnector.Api.Responses.Orders;
using BravolioCoreLinker.Database;
using BravolioCoreLinker.Database.Models.Allegro;
using BravolioCoreLinker.Database.Models.System;
using Xunit;

namespace FenraNex.Tests
{
    public class OrderTests
    {
        /// <summary>
        /// A fetch-from date early enough to take in every stub order.
        /// </summary>
        private static readonly DateTime Always = new DateTime(2000, 1, 1);
        /// <summary>
        /// Orders are stored in the "form" table.
        /// </summary>
        private static Table Forms => DatabaseFactory.GetInstance().GetTable("form");

        private static AllegroOrder Find(string number) => Forms.FindOne<AllegroOrder>("number = @p0", number);

        private static MainForm FetchedForm()
        {
            var form = Stubs.NewMainForm();
            Stubs.SignIn(form, "sklep-alfa");
            form.FetchForms(Always, p => { });
            return form;
        }

        /// <summary>
        /// Links offer 7000000001 and 7000000003, every delivery method and every payment method.
        /// </summary>
        private static MainForm LinkedForm()
        {
            var form = FetchedForm();
            Stubs.ConfigureAccounting(form);
            form.FetchItems(p => { });
            form.FetchShipments(p => { });
            form.FetchPaymentMethods(Always, p => { });
            var database = DatabaseFactory.GetInstance();
            // 7000000002 is left without a link; the unlinked-offer test depends on this.
            database.Execute("INSERT INTO item_product (item_id, product_code, product_name, quantity, unit, price, vat_rate) VALUES (7000000001, 'KUB-300', 'Kubek', 1, 'szt.', 29.99, '23'), (7000000003, 'POD-KOR', 'Podkładka', 1, 'szt.', 9.5, '23')");
            database.Execute("UPDATE shipment SET product_code = 'TRANSPORT', product_name = 'Transport', unit = 'usł.', vat_rate = '23'");
            database.Execute("UPDATE payment_method SET payment_form_code = 'PRZELEW', payment_form_name = 'Przelew'");
            return form;
        }

        [Fact]
        public void FetchStoresOrdersWithTheirStatusDocumentAndItems()
        {
            FetchedForm();
            // Each stub order maps to a different status and document kind, and the assertions
            // below pin down that mapping.
            var paid = Find("a1b2c3d4-0001");
            paid.LoadRelations();
            Assert.Equal(AllegroOrder.STATUS_NEW, paid.Status);
            Assert.Equal("receipt", paid.Document);
            // The amount is a float, so it is compared to two decimal places.
            Assert.Equal(73.48f, paid.Amount, 2);
            Assert.Equal(7000000001, paid.Items.Single().ItemId);
            Assert.Contains("KRA01M", paid.GdAddress);
            Assert.Equal("invoice", Find("a1b2c3d4-0002").Document);
            Assert.Equal("invoice_personal", Find("a1b2c3d4-0003").Document);
            Assert.StartsWith("Anna Nowak\r\nLeśna 3", Find("a1b2c3d4-0003").InvoiceData);
            Assert.Equal(AllegroOrder.STATUS_INCOMPLETE, Find("a1b2c3d4-0004").Status);
            Assert.Equal(AllegroOrder.STATUS_CANCELED, Find("a1b2c3d4-0005").Status);
        }

        [Fact]
        public void FetchNeverUndoesLocalWorkAndFetchesOneByNumber()
        {
            var form = FetchedForm();
            var order = Find("a1b2c3d4-0001");
            order.Status = AllegroOrder.STATUS_PACKED;
            order.Update(false);
            // Fetching again must not reset the locally set packed status.
            form.FetchForms(Always, p => { });
            Assert.Equal(AllegroOrder.STATUS_PACKED, Find("a1b2c3d4-0001").Status);

            // Deleting the row and then fetching by number must bring it back. An unknown number
            // gives null, and the total stays 5.
            Forms.Find<AllegroOrder>(Find("a1b2c3d4-0002").Id).Delete();
            Assert.NotNull(form.FetchForm("a1b2c3d4-0002"));
            Assert.Null(form.FetchForm("nie-ma-takiego"));
            Assert.Equal(5, Forms.CountAll());
        }

        [Fact]
        public void AFetchStartedWhileAnotherRunsDoesNotRunBesideIt()
        {
            var form = Stubs.NewMainForm();
            Stubs.SignIn(form, "sklep-alfa");
            string second = null, byNumber = null;

            // The progress callback runs while the first fetch is still going. A second FetchForms
            // from inside it must return the "already running" message, and FetchForm must throw
            // with the same text.
            form.FetchForms(Always, p =>
            {
                // ??= records only the first callback invocation, so later progress reports do not
                // start more fetches.
                second ??= form.FetchForms(Always, q => { });
                byNumber ??= Record.Exception(() => form.FetchForm("a1b2c3d4-0001")).Message;
            });

            Assert.Equal("Pobieranie zamówień już trwa.", second);
            Assert.Equal(second, byNumber);
            // Once the first fetch has ended, a fetch runs normally again and reports all 5
            // orders.
            Assert.Equal("Pobrano zamówień: 5", form.FetchForms(Always, p => { }));
        }

        [Fact]
        public void FiltersAndSearchChooseTheListedOrders()
        {
            var form = FetchedForm();
            // Filters.Load takes JSON. Later loads give only some keys, and the test relies on the
            // other keys keeping their earlier values.
            Filters.Load("{\"FormFilterStatus\":[\"new\",\"incomplete\"],\"FormFilterPayment\":[],\"FormFilterDocument\":[],\"FormPhrase\":\"\",\"Account\":\"Wszystkie\"}");
            // A limit of -1 is used to get every matching row; (0, 1) takes only the first.
            Assert.Equal(4, form.SelectForms(0, -1).Count);
            Filters.Load("{\"FormFilterPayment\":[\"cod\"]}");
            Assert.Equal("a1b2c3d4-0003", form.SelectForms(0, -1).Single().Number);
            Filters.Load("{\"FormFilterPayment\":[\"payu\"],\"FormFilterDocument\":[\"receipt\"]}");
            Assert.Equal(new[] { "a1b2c3d4-0001", "a1b2c3d4-0004" }, form.SelectForms(0, -1).Select(f => f.Number).OrderBy(n => n));
            Filters.Load("{\"FormFilterPayment\":[],\"FormFilterDocument\":[],\"FormPhrase\":\"zakupy@xyz\"}");
            Assert.Equal("a1b2c3d4-0002", form.SelectForms(0, -1).Single().Number);
            Filters.Load("{\"FormPhrase\":\"\",\"Account\":\"sklep-beta\"}");
            Assert.Empty(form.SelectForms(0, -1));
            Filters.Load("{\"Account\":\"Wszystkie\",\"FormOrderByColumn\":\"amount\",\"FormOrderByType\":\"ASC\"}");
            // With ascending order by amount, 0004 comes first.
            Assert.Equal("a1b2c3d4-0004", form.SelectForms(0, 1).Single().Number);
            // With an empty status list the list view shows no rows.
            Filters.Load("{\"FormFilterStatus\":[]}");
            form.RefreshForms();
            Assert.Empty(Stubs.Field<ListView>(form, "FormListView").Items);
            // Restores the filters that later tests expect, because Filters is shared state.
            Filters.Load("{\"FormOrderByColumn\":\"created_at\",\"FormOrderByType\":\"DESC\",\"FormFilterStatus\":[\"new\",\"packed\",\"incomplete\",\"exported\",\"invoicing\"]}");
        }

        [Fact]
        public void ListsSortByTheClickedHeadersTagAndHeadersWithoutOneDoNotSort()
        {
            var form = FetchedForm();
            Filters.Load("{\"FormFilterStatus\":[\"new\",\"incomplete\",\"canceled\"],\"FormFilterPayment\":[],\"FormFilterDocument\":[],\"FormPhrase\":\"\",\"Account\":\"Wszystkie\"}");
            // ClickHeader finds the column index of the named header field and passes it to the
            // list's private ColumnClick handler.
            void ClickHeader(string list, string header) => Stubs.Invoke(form, list + "_ColumnClick", new ColumnClickEventArgs(
                Stubs.Field<ListView>(form, list).Columns.IndexOf(Stubs.Field<ColumnHeader>(form, header))));
            // 0001 is made canceled, with a cancel date one day after its receive date.
            var paid = Find("a1b2c3d4-0001");
            paid.Status = AllegroOrder.STATUS_CANCELED;
            paid.DateCancel = paid.DateRecv.AddDays(1);
            paid.Update(false);
            // After the receive-date header is clicked, 0005 sorts first.
            ClickHeader("FormListView", "FormListViewDateRecvColumnHeader");
            Assert.Equal("a1b2c3d4-0005", form.SelectForms(0, 1).Single().Number);
            var row = Stubs.Field<ListView>(form, "FormListView").Items.Cast<ListViewItem>().Single(i => i.Text == paid.Number);
            // Subitem 9 must still show DateRecv and not the later cancel date.
            Assert.Equal(BravolioCoreLinker.Utilities.Utils.DateTimeToString(paid.DateRecv), row.SubItems[9].Text);
            ClickHeader("FormListView", "FormListViewStatusColumnHeader");
            Assert.Equal("a1b2c3d4-0005", form.SelectForms(0, 1).Single().Number);

            // Two queue entries are added, so the queue list has rows to sort.
            form.AddQueueEntry(QueueEntry.ACTION_STOCK, "a", "1");
            form.AddQueueEntry(QueueEntry.ACTION_STOCK, "b", "1");
            var queue = Stubs.Field<ListView>(form, "QueueListView");
            // The header is clicked twice, which should toggle the sort direction, and "a" is
            // still expected first.
            ClickHeader("QueueListView", "columnHeader29");
            ClickHeader("QueueListView", "columnHeader29");
            Assert.Equal("a", queue.Items[0].SubItems[4].Text);
            ClickHeader("QueueListView", "columnHeader32");
            Assert.Equal("a", queue.Items[0].SubItems[4].Text);
            // Puts back the shared filters changed above.
            Filters.Load("{\"FormOrderByColumn\":\"created_at\",\"FormFilterStatus\":[\"new\",\"packed\",\"incomplete\",\"exported\",\"invoicing\"]}");
        }

        [Fact]
        public void LeavingTheNoteBoxStoresTheNoteAndKeepsTheNewStatus()
        {
            var form = FetchedForm();
            form.RefreshForms();
            var list = Stubs.Field<ListView>(form, "FormListView");
            // Reading Handle creates the native list, so setting Selected and Checked on rows
            // takes effect.
            Assert.NotEqual(IntPtr.Zero, list.Handle);
            var item = list.Items.Cast<ListViewItem>().First(i => ((AllegroOrder)i.Tag).Number == "a1b2c3d4-0001");
            item.Selected = item.Checked = true;
            Stubs.Invoke(form, "FormListView_SelectedIndexChanged", EventArgs.Empty);
            // The selection handler loads the order into the detail controls, and the package
            // button then sets it to packed.
            Stubs.Invoke(form, "FormStatusPackageStripButton_Click", EventArgs.Empty);
            Stubs.Field<TextBox>(form, "FormNoticeTextBox").Text = "Zadzwonić przed wysyłką";
            // Saving the note on Leave must not write back the status loaded before the packed
            // change.
            Stubs.Invoke(form, "FormNoticeTextBox_Leave", EventArgs.Empty);
            Assert.Equal(AllegroOrder.STATUS_PACKED, Find("a1b2c3d4-0001").Status);
            Assert.Equal("Zadzwonić przed wysyłką", Find("a1b2c3d4-0001").Notice);
        }

        [Fact]
        public void CheckMarksStayAcrossPagesUntilEveryPageIsUnmarked()
        {
            var form = FetchedForm();
            Filters.Load("{\"FormFilterStatus\":[\"new\",\"incomplete\"],\"FormFilterPayment\":[],\"FormFilterDocument\":[],\"FormPhrase\":\"\",\"Account\":\"Wszystkie\"}");
            // A page size of 2 is set through reflection, so the 4 matching orders span two pages.
            typeof(MainForm).GetField("FormPageSize", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(form, 2L);
            void Click(string handler) => Stubs.Invoke(form, handler, EventArgs.Empty);

            form.RefreshForms();
            // Marks made on page 1 must survive moving to page 2.
            Click("FormSelectAllButton_Click");
            Click("FormNextPageButton_Click");
            Click("FormSelectAllButton_Click");
            Assert.Equal(4, form.GetTargetForms().Count);
            // Select-all again on a page that is already fully marked unmarks that page only,
            // which leaves the 2 marks on page 1.
            Click("FormSelectAllButton_Click");
            Click("FormFirstPageButton_Click");
            Assert.Equal(2, form.GetTargetForms().Count);
            // Unselect-all clears the marks on every page, not just the current one.
            Click("FormUnselectAllButton_Click");
            Assert.Empty(form.GetTargetForms());
        }

        [Fact]
        public void ExportedOrderGetsItsDocumentNumberFileAndPrint()
        {
            var form = LinkedForm();
            var order = Find("a1b2c3d4-0001");
            // Exporting returns true, sets the status to exported and gives an order code starting
            // with "ZAM-".
            Assert.True(form.ExportForm(order));
            order = Find("a1b2c3d4-0001");
            Assert.Equal(AllegroOrder.STATUS_EXPORTED, order.Status);
            Assert.StartsWith("ZAM-", order.OrderCode);

            // Before accounting has issued a document, no order is updated.
            Assert.Equal(0, form.UpdateFormDocuments(new List<AllegroOrder> { order }));
            // Posting the order code to the stub's /issue endpoint makes accounting issue the
            // document.
            Stubs.Http.PostAsync(Stubs.ACCOUNTING + "/issue", new FormUrlEncodedContent(new Dictionary<string, string> { { "code", order.OrderCode } })).Wait();
            Assert.Equal(1, form.UpdateFormDocuments(new List<AllegroOrder> { order }));
            order = Find("a1b2c3d4-0001");
            Assert.Equal(AllegroOrder.STATUS_INVOICING, order.Status);
            Assert.StartsWith("PAR/", order.InvoiceNumber);
            // SaveFormDocument returns a file path, and the saved document lists the linked
            // product code.
            Assert.Contains("KUB-300", File.ReadAllText(form.SaveFormDocument(order)));
            Assert.True(form.ExportForm(Find("a1b2c3d4-0003")));
            // 0003 is exported but has no issued document, so only one of the two orders is
            // counted as printed.
            Assert.Equal(1, form.PrintForms(new List<AllegroOrder> { Find("a1b2c3d4-0003"), order }));

            // After the status is moved back to packed, exporting again exports nothing and keeps
            // the existing order code.
            form.SetFormStatus(new List<AllegroOrder> { order }, AllegroOrder.STATUS_PACKED);
            Assert.Equal("Wyeksportowano zamówień: 0", form.ExportForms(new List<AllegroOrder> { Find("a1b2c3d4-0001") }, 10));
            Assert.Equal(order.OrderCode, Find("a1b2c3d4-0001").OrderCode);
        }

        [Fact]
        public void OrderWithAnUnlinkedOfferIsNotExportedAndSaysWhy()
        {
            var form = LinkedForm();
            // The result message counts exported orders and orders refused for missing links. 0002
            // contains the unlinked offer 7000000002.
            Assert.Equal("Wyeksportowano zamówień: 1, bez powiązań: 1", form.ExportForms(new List<AllegroOrder> { Find("a1b2c3d4-0002"), Find("a1b2c3d4-0003") }, 10));
            var refused = Find("a1b2c3d4-0002");
            Assert.Equal(AllegroOrder.STATUS_NEW, refused.Status);
            Assert.Contains("aukcja 7000000002", refused.Message);
            Assert.Equal("invoice_personal", Find("a1b2c3d4-0003").Document);
            Assert.Equal(AllegroOrder.STATUS_EXPORTED, Find("a1b2c3d4-0003").Status);
            // The month count includes only the one export that succeeded.
            Assert.Equal(1, form.CountExportedInMonth());
        }

        [Fact]
        public void ExportStopsAtTheLicenceLimitAndSkipsIncompleteOrders()
        {
            var form = LinkedForm();
            // A limit of 0 blocks every export. 0004 is incomplete, so it is skipped even with a
            // limit of 10.
            Assert.Equal("Wyeksportowano zamówień: 0", form.ExportForms(new List<AllegroOrder> { Find("a1b2c3d4-0001") }, 0));
            Assert.Equal("Wyeksportowano zamówień: 0", form.ExportForms(new List<AllegroOrder> { Find("a1b2c3d4-0004") }, 10));
            Assert.Equal(0, form.CountExportedInMonth());
        }

        [Fact]
        public void StatusChangeReachesAllegroThroughTheQueue()
        {
            var form = FetchedForm();
            // SetFormStatus changes the local status at once and queues the change for Allegro.
            form.SetFormStatus(new List<AllegroOrder> { Find("a1b2c3d4-0001") }, AllegroOrder.STATUS_PACKED);
            Assert.Equal(AllegroOrder.STATUS_PACKED, Find("a1b2c3d4-0001").Status);

            // Processing the queue sends the change, and the stub then reports the fulfillment
            // status as PROCESSING.
            Assert.Equal(1, form.ProcessQueue());

            var entry = DatabaseFactory.GetInstance().GetTable("queue").FindAll<QueueEntry>().Single();
            Assert.Equal(QueueEntry.STATUS_PROCEED, entry.Status);
            var account = DatabaseFactory.GetInstance().GetTable("account").FindAll<Account>().Single();
            Assert.Equal("PROCESSING", Stubs.Allegro.GetCheckoutForm(form.GetAccessToken(account), "a1b2c3d4-0001").Fulfillment.Status);
        }

        [Fact]
        public void RefusedQueueEntryKeepsAllegroMessageAndWaitsToRetry()
        {
            var form = FetchedForm();
            // 0005 is canceled, so the stub refuses the request to set it back to new.
            form.SetFormStatus(new List<AllegroOrder> { Find("a1b2c3d4-0005") }, AllegroOrder.STATUS_NEW);
            form.ProcessQueue();

            var entry = DatabaseFactory.GetInstance().GetTable("queue").FindAll<QueueEntry>().Single();
            Assert.Equal(QueueEntry.STATUS_ERROR, entry.Status);
            Assert.Equal("Nie można zmienić statusu anulowanego zamówienia.", entry.Message);
            // A refused entry keeps Allegro's message and is given a future NextRunAt, so the
            // immediate rerun on the next line handles 0 entries.
            Assert.True(entry.NextRunAt > DateTime.UtcNow);
            Assert.Equal(0, form.ProcessQueue());

            // A new status for the same order reuses the waiting entry: there is still one entry,
            // and its Object2Id now holds SENT.
            form.SetFormStatus(new List<AllegroOrder> { Find("a1b2c3d4-0005") }, AllegroOrder.STATUS_FINISHED);
            Assert.Equal("SENT", DatabaseFactory.GetInstance().GetTable("queue").FindAll<QueueEntry>().Single().Object2Id);
        }

        [Fact]
        public void WaybillSentToAllegroIsReadBackWithItsStatus()
        {
            var form = FetchedForm();
            var order = Find("a1b2c3d4-0003");
            // A random suffix keeps waybills from earlier runs apart on the stub.
            string waybill = Guid.NewGuid().ToString("N").Substring(0, 10);
            // With a known carrier id, the name shown in tracking is the carrier's own. With
            // OTHER, the third argument becomes the carrier name.
            form.SendWaybill(order, new Carrier { Id = "DPD", Name = "DPD" }, "ignored", "D" + waybill);
            form.SendWaybill(order, new Carrier { Id = "OTHER", Name = "Inny" }, "Poczta Lokalna", "L" + waybill);

            var tracking = form.GetShipmentTracking(order).Select(t => t.CarrierName + "|" + t.Waybill + "|" + t.Status).ToList();
            Assert.Contains("DPD|D" + waybill + "|Oczekuje na nadanie", tracking);
            Assert.Contains("Poczta Lokalna|L" + waybill + "|Oczekuje na nadanie", tracking);
        }

        [Fact]
        public void AutomaticFetchExportsTheNewLinkedOrders()
        {
            var form = LinkedForm();
            // All stored orders are deleted, so AutoFetch fetches all 5 anew.
            Forms.FindAll<AllegroOrder>().ForEach(f => f.Delete());
            // With the export flag set and a limit of 10, the newly fetched orders that have links
            // are exported as well; 2 are expected.
            string message = form.AutoFetch(Always, true, 10);
            Assert.StartsWith("Pobrano zamówień: 5; Wyeksportowano zamówień: 2", message);
            Assert.Equal(AllegroOrder.STATUS_EXPORTED, Find("a1b2c3d4-0001").Status);
        }
    }
}
