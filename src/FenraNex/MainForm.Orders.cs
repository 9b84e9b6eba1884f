/*
 * Runs the Orders tab over the local "form" table. The filter state in Filters becomes a WHERE
 * clause plus an argument list: RefreshForms uses it to count, page and fill FormListView, and
 * SelectForms to read any slice. Orders are pulled from Allegro per account in a background task
 * and written by SaveCheckoutForm, which maps Allegro's checkout data onto local records and moves
 * their statuses forward; the FormFetchRunning semaphore lets one fetch run at a time. Selecting a
 * row fills the details, items and shipment panes, and the shipment part sends waybills and reads
 * tracking through the Allegro connector. FormListLoading marks the spells when code itself
 * changes checks, so the event handlers do not write those changes back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BravolioAllegroConnector.Api.Failures;
using BravolioAllegroConnector.Api.Responses.CheckoutForms;
using BravolioAllegroConnector.Api.Responses.Orders;
using BravolioCoreLinker.Database.Models.Allegro;
using BravolioCoreLinker.PaymentMethods;
using BravolioCoreLinker.Shipments;
using BravolioCoreLinker.Shipments.Aggregate;
using BravolioCoreLinker.Shipments.Status;
using BravolioCoreLinker.SourceSystem.Output;
using BravolioCoreLinker.Utilities;
using FenraNex.Forms;

namespace FenraNex
{
    /// <summary>
    /// The Orders tab: fetch, browse, filters, details, items and shipments.
    /// </summary>
    public partial class MainForm
    {
        /// <summary>
        /// The current page, counted from 1. RefreshForms clamps it to FormMaxPage, and any filter
        /// or search change resets it to 1.
        /// </summary>
        private long FormPage = 1;
        /// <summary>
        /// Set while the code itself fills the list or sets filter buttons, so ItemChecked and
        /// ToggleFilter ignore those changes.
        /// </summary>
        private bool FormListLoading = false;
        /// <summary>
        /// The order in the selected row, or null; the details, the note, the shipment pane and
        /// GetTargetForms all work from it.
        /// </summary>
        private AllegroOrder SelectedForm = null;

        /// <summary>
        /// Display names for stored statuses. The list and the details show a status that is
        /// missing here as its raw value, and InitializeFormFilters makes one toolbar button per
        /// entry.
        /// </summary>
        internal static readonly Dictionary<string, string> FormStatusNames = new Dictionary<string, string>
        {
            { AllegroOrder.STATUS_NEW, "Nowe" },
            { AllegroOrder.STATUS_PACKED, "Pakowanie" },
            { AllegroOrder.STATUS_INCOMPLETE, "Niekompletne" },
            { AllegroOrder.STATUS_EXPORTED, "Wyeksportowane" },
            { AllegroOrder.STATUS_INVOICING, "Zafakturowane" },
            { AllegroOrder.STATUS_FINISHED, "Zakończone" },
            { AllegroOrder.STATUS_CANCELED, "Anulowane" },
        };

        /// <summary>
        /// Puts one CheckOnClick button per status where the toolbar's 'Status:' label stands and
        /// shows the saved filters.
        /// </summary>
        private void InitializeFormFilters()
        {
            // FormListLoading keeps ToggleFilter from rewriting Filters or refreshing while the
            // saved checks are applied below. Each status button is inserted right after the
            // previous one (++index), so the buttons follow the label in the dictionary's
            // enumeration order. The CheckedChanged handler is attached only after Checked is set.
            FormListLoading = true;
            int index = FormTopToolStrip.Items.IndexOf(FormStatusLabel);
            foreach (var status in FormStatusNames)
            {
                var button = new ToolStripButton(status.Value) { CheckOnClick = true, Tag = status.Key, ImageScaling = ToolStripItemImageScaling.None, Checked = Filters.FormFilterStatus.Contains(status.Key) };
                ShowFilterButton(button);
                button.CheckedChanged += FormFilterStatusButton_CheckedChanged;
                FormTopToolStrip.Items.Insert(++index, button);
            }
            foreach (var button in new[] { FormFilterPaymentPayUButton, FormFilterPaymentTransferButton, FormFilterPaymentCODButton })
            {
                button.Checked = Filters.FormFilterPayment.Contains((string)button.Tag);
            }
            // The document buttons get their Tags here, before their Checked state is matched
            // against Filters by Tag; the payment buttons' Tags are read as they are.
            FormFilterDocumentReceiptButton.Tag = FORM_FILTER_DOCUMENT_RECEIPT;
            FormFilterDocumentInvoiceButton.Tag = FORM_FILTER_DOCUMENT_INVOICE;
            FormFilterDocumentInvoicePersonalButton.Tag = FORM_FILTER_DOCUMENT_INVOICE_PERSONAL;
            foreach (var button in new[] { FormFilterDocumentReceiptButton, FormFilterDocumentInvoiceButton, FormFilterDocumentInvoicePersonalButton })
            {
                button.Checked = Filters.FormFilterDocument.Contains((string)button.Tag);
            }
            FormSearchTextBox.Text = Filters.FormPhrase;
            FormListLoading = false;
        }

        /// <summary>
        /// Builds "IN (...)" from the values, each passed through P along with the shared args
        /// list; two values give "IN (a, b)", where a and b are what P returned.
        /// </summary>
        private static string In(List<object> args, IEnumerable<string> values)
        {
            // SQLite takes an empty list, which no row matches.
            return "IN (" + string.Join(", ", values.Select(v => P(args, v))) + ")";
        }

        /// <summary>
        /// The orders the filters and the search choose.
        /// </summary>
        internal string FormWhere(List<object> args)
        {
            // The status filter is always part of the clause. The same args list that is filled
            // here is then passed as the query's arguments by SelectForms and RefreshForms.
            string where = "status " + In(args, Filters.FormFilterStatus);
            // Payment choices split orders three ways: cash on delivery by payment_type, PayU as
            // any other type with provider PAYU, and transfer as the rest; the chosen parts are
            // joined with OR. Example: PayU plus transfer matches every order whose type is not
            // cash on delivery.
            if (Filters.FormFilterPayment.Count > 0)
            {
                string cod = P(args, PaymentMethodTypes.CASH_ON_DELIVERY);
                string payu = P(args, "PAYU");
                var payments = new List<string>();
                if (Filters.FormFilterPayment.Contains(FORM_FILTER_PAYMENT_COD))
                {
                    payments.Add("payment_type = " + cod);
                }
                if (Filters.FormFilterPayment.Contains(FORM_FILTER_PAYMENT_PAYU))
                {
                    payments.Add("(payment_type <> " + cod + " AND payment_provider = " + payu + ")");
                }
                if (Filters.FormFilterPayment.Contains(FORM_FILTER_PAYMENT_TRANSFER))
                {
                    payments.Add("(payment_type <> " + cod + " AND payment_provider <> " + payu + ")");
                }
                where += " AND (" + string.Join(" OR ", payments) + ")";
            }
            if (Filters.FormFilterDocument.Count > 0)
            {
                where += " AND document " + In(args, Filters.FormFilterDocument);
            }
            // The "Wszystkie" entry adds no account condition; any other value must equal
            // account_login.
            if (Filters.Account != "Wszystkie")
            {
                where += " AND account_login = " + P(args, Filters.Account);
            }
            // A blank or whitespace-only phrase adds no search condition. Otherwise one argument,
            // built by Like, is reused in all nine LIKE tests.
            if (Filters.FormPhrase.Trim() != "")
            {
                string p = P(args, Like(Filters.FormPhrase));
                where += " AND (number LIKE " + p + " OR buyer_login LIKE " + p + " OR buyer_email LIKE " + p + " OR shipment_name LIKE " + p + " OR shipment_address LIKE " + p
                    + " OR invoice_data LIKE " + p + " OR order_code LIKE " + p + " OR invoice_number LIKE " + p + " OR notice LIKE " + p + ")";
            }
            return where;
        }

        private string FormOrderBy()
        {
            // The saved column is used only when a header's Tag names it, so only column names
            // from the list's own headers reach the SQL text; otherwise created_at is used. "id
            // DESC" breaks ties, so rows with equal sort values keep one order across pages.
            // Example: created_at with type ASC gives "created_at ASC, id DESC"; any type other
            // than "ASC" sorts descending.
            string column = SortColumn(FormListView, Filters.FormOrderByColumn) ?? "created_at";
            return column + (Filters.FormOrderByType == "ASC" ? " ASC" : " DESC") + ", id DESC";
        }

        /// <summary>
        /// The saved sort column when one of the list's headers names it in its Tag.
        /// </summary>
        private static string SortColumn(ListView list, string column)
        {
            // Returns null when no header's Tag equals the saved column.
            return list.Columns.Cast<ColumnHeader>().Any(header => (string)header.Tag == column) ? column : null;
        }

        /// <summary>
        /// offset and limit are row counts. Rows come in FormOrderBy's order, so slices line up
        /// with the list's pages.
        /// </summary>
        internal List<AllegroOrder> SelectForms(long offset, long limit)
        {
            var args = new List<object>();
            string where = FormWhere(args);
            return database.GetTable("form").Select<AllegroOrder>(where, FormOrderBy(), offset, limit, args.ToArray());
        }

        internal void RefreshForms()
        {
            var args = new List<object>();
            string where = FormWhere(args);
            var table = database.GetTable("form");
            // Counting comes first so the page can be clamped before the offset is computed; a
            // filter that shrinks the result then does not leave the list past its end.
            FormTotalCount = table.Count(where, args.ToArray());
            FormMaxPage = GetMaxPage(FormTotalCount, FormPageSize);
            FormPage = Math.Min(FormPage, FormMaxPage);
            // Covers the Checked values set while rows are added, so ItemChecked does not write
            // them back to the database.
            FormListLoading = true;
            FormListView.BeginUpdate();
            FormListView.Items.Clear();
            // The offset is (FormPage − 1) × FormPageSize; for example, page 3 with a page size of
            // 50 starts at row 100.
            foreach (var form in table.Select<AllegroOrder>(where, FormOrderBy(), (FormPage - 1) * FormPageSize, FormPageSize, args.ToArray()))
            {
                // The tenth column shows the payment date when DateRecv is later than
                // UTCStartDate, and otherwise the cancel date; SaveCheckoutForm stores
                // UTCStartDate for unpaid orders. Each row keeps its AllegroOrder in Tag for the
                // handlers.
                FormListView.Items.Add(new ListViewItem(new[]
                {
                    form.Number, form.BuyerLogin, form.BuyerEmail, FormStatusNames.TryGetValue(form.Status, out string status) ? status : form.Status,
                    form.ShipmentName, PaymentMethodTypes.GetName(form.PaymentType, form.PaymentProvider), form.PaymentStatus, form.Amount.ToString("F2"),
                    Date(form.DateInit), Date(form.DateRecv > Utils.UTCStartDate ? form.DateRecv : form.DateCancel), Date(form.CreatedAt), Date(form.ExportedAt), Date(form.FinishedAt)
                }) { Tag = form, Checked = form.Checked != 0 });
            }
            FormListView.EndUpdate();
            FormListLoading = false;
            ShowPagination(FormPaginationLabel, FormPage, FormMaxPage, FormTotalCount);
            // The month's export count is recomputed on every refresh, so UpdateUsageLabels shows
            // current usage.
            FormExportedInMonth = CountExportedInMonth();
            UpdateUsageLabels();
        }

        // ---- fetch ----

        private void FormFetchButton_ButtonClick(object sender, EventArgs e)
        {
            // A CurrentCount of 0 means a fetch holds the semaphore, and the click then only shows
            // a notice. FetchForms also takes the semaphore itself with Wait(0) and returns the
            // same notice if it is held.
            if (FormFetchRunning.CurrentCount == 0)
            {
                NotifyToolStripLabel.Text = FORM_FETCH_RUNNING;
                return;
            }
            // The stop flag is cleared before the start, so a stop from an earlier fetch does not
            // end this one; the start date is fixed once here, before the task runs.
            FormTaskBreak = false;
            DateTime from = GetFetchFrom();
            // When the work is done, the callback refreshes the list and shows the message that
            // FetchForms returned.
            RunInBackground("Pobieranie zamówień", FormTaskProgressBar, FormTaskStopButton, p => FetchForms(from, p), message =>
            {
                RefreshForms();
                NotifyToolStripLabel.Text = message;
            });
        }

        /// <summary>
        /// The date SynchronizationFromComboBox chooses, never before HistoryMinDate.
        /// </summary>
        internal DateTime GetFetchFrom()
        {
            // Indexes 1 to 4 go back 1, 3, 7 or 14 days from now, and any other index uses
            // last_fetch from Config. The result is raised to HistoryMinDate: with a 3-month
            // history limit, a last_fetch six months back becomes three months back, while 7 days
            // back stays as it is.
            DateTime now = DateTime.UtcNow;
            DateTime from;
            switch (SynchronizationFromComboBox.SelectedIndex)
            {
                case 1: from = now.AddDays(-1); break;
                case 2: from = now.AddDays(-3); break;
                case 3: from = now.AddDays(-7); break;
                case 4: from = now.AddDays(-14); break;
                default: from = Utils.StringToDateTime(Config.ReadValue("last_fetch", "", false)); break;
            }
            return from < HistoryMinDate ? HistoryMinDate : from;
        }

        /// <summary>
        /// Held by each fetch of orders, so that a fetch started while another runs does not run
        /// beside it.
        /// </summary>
        private readonly SemaphoreSlim FormFetchRunning = new SemaphoreSlim(1);
        /// <summary>
        /// The notice that FetchForms returns, FetchForm throws and the fetch button shows while a
        /// fetch is already running.
        /// </summary>
        private const string FORM_FETCH_RUNNING = "Pobieranie zamówień już trwa.";

        /// <summary>
        /// Fetches, for every account, the orders changed since from into form.
        /// </summary>
        internal string FetchForms(DateTime from, Action<int> progress)
        {
            // Wait(0) returns at once instead of blocking, so a second caller gets the notice
            // instead of queueing.
            if (!FormFetchRunning.Wait(0))
            {
                return FORM_FETCH_RUNNING;
            }
            try
            {
                // The start time is taken before fetching, so orders that change during the fetch
                // are fetched again next time.
                DateTime started = DateTime.UtcNow;
                int count = 0;
                // ForEachAccountPage receives the stop flag as a callback, the progress reporter
                // and the page source; each order it yields is saved and counted.
                ForEachAccountPage(() => FormTaskBreak, progress, CheckoutFormPages(from), (account, checkoutForm) =>
                {
                    SaveCheckoutForm(account, checkoutForm);
                    count++;
                });
                // last_fetch is written only when the fetch was not stopped, so a stopped fetch
                // starts again from the old date.
                if (!FormTaskBreak)
                {
                    Config.WriteValue("last_fetch", Utils.DateTimeToStringWithTime(started));
                }
                return "Pobrano zamówień: " + count;
            }
            finally
            {
                // Released in finally, so an exception during fetching does not leave later
                // fetches refused.
                FormFetchRunning.Release();
            }
        }

        /// <summary>
        /// Fetches one order by its number from whichever account has it; null when none has.
        /// </summary>
        internal AllegroOrder FetchForm(string number)
        {
            // Uses the same one-fetch-at-a-time guard as FetchForms but signals it with an
            // exception; FormFetchNumberButton_Click shows that exception through ShowError.
            if (!FormFetchRunning.Wait(0))
            {
                throw new InvalidOperationException(FORM_FETCH_RUNNING);
            }
            try
            {
                // Accounts are tried in the order FindAll returns them, and the first that has the
                // number wins. A 404 from an account means the order is not there and moves on to
                // the next account; any other failure ends the search and reaches the caller.
                foreach (var account in database.GetTable("account").FindAll<Account>())
                {
                    try
                    {
                        return SaveCheckoutForm(account, allegroConnector.GetCheckoutForm(GetAccessToken(account), number));
                    }
                    catch (ApiFailure failure) when (failure.StatusCode == 404)
                    {
                    }
                }
                return null;
            }
            finally
            {
                FormFetchRunning.Release();
            }
        }

        /// <summary>
        /// Stores an Allegro order. A new one is 'incomplete' until Allegro has it ready for
        /// processing, then 'new'; a cancelled one not yet worked on becomes 'canceled'; local work
        /// (packed, exported…) is never undone.
        /// </summary>
        internal AllegroOrder SaveCheckoutForm(Account account, CheckoutForm checkoutForm)
        {
            // Records are matched by Allegro's checkout ID stored in number, so fetching an order
            // again updates the same row. Id 0 means the record was created here and is not stored
            // yet, so Number and CreatedAt are set only once.
            var table = database.GetTable("form");
            var form = table.FindOne<AllegroOrder>("number = @p0", checkoutForm.Id) ?? (AllegroOrder)table.Create();
            if (form.Id == 0)
            {
                form.Number = checkoutForm.Id;
                form.CreatedAt = DateTime.UtcNow;
            }
            form.AccountId = account.Id;
            form.AccountLogin = account.Login;
            // Missing sub-objects are replaced by empty ones, so absent data is stored as "" or 0
            // instead of null.
            var buyer = checkoutForm.Buyer ?? new Buyer();
            form.BuyerLogin = buyer.Login ?? "";
            form.BuyerEmail = buyer.Email ?? "";
            form.BuyerData = buyer.ToString();
            form.MsgToSeller = checkoutForm.MessageToSeller ?? "";
            var delivery = checkoutForm.Delivery ?? new Delivery();
            form.ShipmentId = delivery.Method?.Id ?? "";
            form.ShipmentName = delivery.Method?.Name ?? "";
            form.ShipmentCost = delivery.Cost?.Value ?? 0;
            form.ShipmentAddress = delivery.Address?.ToString() ?? "";
            form.GdAddress = delivery.PickupPoint == null ? "" : (delivery.PickupPoint.Name + "\r\n" + delivery.PickupPoint.Address).Trim();
            var payment = checkoutForm.Payment ?? new Payment();
            form.PaymentType = payment.Type ?? "";
            form.PaymentProvider = payment.Provider ?? "";
            // An order is paid when Allegro gives a payment finish time; otherwise cash on
            // delivery is marked as payable on receipt and every other type as unpaid. DateRecv
            // holds UTCStartDate when there is no finish time.
            form.PaymentStatus = payment.FinishedAt.HasValue ? "Opłacone" : payment.Type == PaymentMethodTypes.CASH_ON_DELIVERY ? "Przy odbiorze" : "Nieopłacone";
            form.DateRecv = payment.FinishedAt ?? Utils.UTCStartDate;
            form.Amount = checkoutForm.Summary?.TotalToPay?.Value ?? 0;
            var invoice = checkoutForm.Invoice;
            var company = invoice?.Address?.Company;
            // A receipt unless an invoice is required; a required invoice with a company tax ID is
            // a company invoice, and otherwise a personal one. InvoiceData then lists the company
            // name and tax ID, the natural person and the address.
            form.Document = invoice == null || !invoice.Required ? Order.DOCUMENT_RECEIPT : !string.IsNullOrEmpty(company?.TaxId) ? Order.DOCUMENT_INVOICE : Order.DOCUMENT_INVOICE_PERSONAL;
            form.InvoiceData = invoice == null || !invoice.Required ? "" : (company != null ? company.Name + "\r\nNIP: " + company.TaxId + "\r\n" : "")
                + (invoice.Address?.NaturalPerson != null ? invoice.Address.NaturalPerson + "\r\n" : "") + invoice.Address;
            form.UpdatedAt = checkoutForm.UpdatedAt;
            // The item list is rebuilt from Allegro each time and replaces the stored list; offer
            // IDs must be numeric for long.Parse.
            form.Items = (checkoutForm.LineItems ?? new List<LineItem>()).Select(l => new FormItem { ItemId = long.Parse(l.Offer.Id), Title = l.Offer.Name ?? "", Price = l.Price?.Value ?? 0, Quantity = l.Quantity }).ToList();
            // The order date is the earliest purchase time among the line items, or UpdatedAt when
            // there are none.
            form.DateInit = checkoutForm.LineItems != null && checkoutForm.LineItems.Count > 0 ? checkoutForm.LineItems.Min(l => l.BoughtAt) : checkoutForm.UpdatedAt;

            // Only incomplete and new orders follow a cancellation; for example, a packed order
            // that Allegro cancels stays packed. An incomplete order that becomes ready for
            // processing turns new, and every other status is left as it is.
            if (checkoutForm.Status == CheckoutForm.STATUS_CANCELLED)
            {
                if (form.Status == AllegroOrder.STATUS_INCOMPLETE || form.Status == AllegroOrder.STATUS_NEW)
                {
                    form.Status = AllegroOrder.STATUS_CANCELED;
                    form.StatusAt = form.DateCancel = checkoutForm.UpdatedAt;
                }
            }
            else if (checkoutForm.Status == CheckoutForm.STATUS_READY_FOR_PROCESSING && form.Status == AllegroOrder.STATUS_INCOMPLETE)
            {
                form.Status = AllegroOrder.STATUS_NEW;
                form.StatusAt = DateTime.UtcNow;
            }
            // The record is written even when its status is unchanged, so the other fields follow
            // Allegro's latest data.
            form.Update(true);
            return form;
        }

        private void FormFetchNumberButton_Click(object sender, EventArgs e)
        {
            var values = Prompt(this, "Pobierz zamówienie", new[] { "Nr transakcji (zamówienia) Allegro.pl:" }, new[] { "" });
            // An empty number, or a null result from Prompt, does nothing.
            if (values == null || values[0] == "")
            {
                return;
            }
            try
            {
                // An order found on no account brings a warning, and other failures, including a
                // running fetch, go to ShowError; the list is refreshed in every case.
                if (FetchForm(values[0]) == null)
                {
                    MessageBox.Show(this, "Nie znaleziono zamówienia " + values[0] + " na żadnym koncie.", App.NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
            RefreshForms();
        }

        /// <summary>
        /// Only sets the flag. The running fetch reads it through the callback given to
        /// ForEachAccountPage, and last_fetch is then left unchanged.
        /// </summary>
        private void FormTaskStopButton_Click(object sender, EventArgs e) => FormTaskBreak = true;

        // ---- browse ----

        private void FormFirstPageButton_Click(object sender, EventArgs e) { FormPage = 1; RefreshForms(); }
        /// <summary>
        /// The previous and next buttons pass PageUp or PageDown to MovePage, the same helper the
        /// list's key handler uses.
        /// </summary>
        private void FormPrevPageButton_Click(object sender, EventArgs e) { MovePage(Keys.PageUp, ref FormPage, FormMaxPage); RefreshForms(); }
        private void FormNextPageButton_Click(object sender, EventArgs e) { MovePage(Keys.PageDown, ref FormPage, FormMaxPage); RefreshForms(); }
        private void FormLastPageButton_Click(object sender, EventArgs e) { FormPage = FormMaxPage; RefreshForms(); }
        private void FormRefreshButton_Click(object sender, EventArgs e) => RefreshForms();

        /// <summary>
        /// Each key release restarts the timer, so the search runs only once typing pauses.
        /// </summary>
        private void FormSearchTextBox_KeyUp(object sender, KeyEventArgs e) => RestartTimer(FormSearchTimeout);

        private void FormSearchTimeout_Tick(object sender, EventArgs e)
        {
            // Stopping the timer makes each pause run exactly one search, and the page goes back
            // to 1 for the new phrase.
            FormSearchTimeout.Stop();
            Filters.FormPhrase = FormSearchTextBox.Text;
            FormPage = 1;
            RefreshForms();
        }

        private void ToggleFilter(object sender, List<string> filter)
        {
            var button = (ToolStripButton)sender;
            // The button's look is updated even while loading; only the filter change and the
            // refresh are skipped then.
            ShowFilterButton(button);
            if (FormListLoading)
            {
                return;
            }
            // Removing and then conditionally adding keeps each Tag in the list at most once.
            // Example: checking the new-orders button adds STATUS_NEW and shows page 1 of the new
            // result.
            filter.Remove((string)button.Tag);
            if (button.Checked)
            {
                filter.Add((string)button.Tag);
            }
            FormPage = 1;
            RefreshForms();
        }

        private void FormFilterStatusButton_CheckedChanged(object sender, EventArgs e) => ToggleFilter(sender, Filters.FormFilterStatus);
        private void FormFilterPaymentButton_CheckedChanged(object sender, EventArgs e) => ToggleFilter(sender, Filters.FormFilterPayment);
        private void FormFilterDocumentButton_CheckedChanged(object sender, EventArgs e) => ToggleFilter(sender, Filters.FormFilterDocument);

        private void FormFilterAccountComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a real change of account refreshes the list; selecting the current account
            // again, or a null selection, is ignored.
            if (FormFilterAccountComboBox.SelectedItem != null && (string)FormFilterAccountComboBox.SelectedItem != Filters.Account)
            {
                Filters.Account = (string)FormFilterAccountComboBox.SelectedItem;
                FormPage = 1;
                RefreshForms();
            }
        }

        private void FormListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Columns without a string Tag are not sortable.
            if (!(FormListView.Columns[e.Column].Tag is string column))
            {
                return;
            }
            // Clicking the current column while it sorts DESC switches to ASC; any other click,
            // including one on a different column, sorts DESC. Three clicks on one column give
            // DESC, ASC, DESC.
            Filters.FormOrderByType = Filters.FormOrderByColumn == column && Filters.FormOrderByType == "DESC" ? "ASC" : "DESC";
            Filters.FormOrderByColumn = column;
            RefreshForms();
        }

        private void FormListView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Marks are written to the database at once, so they survive paging and
            // GetCheckedForms sees the marks from every page.
            if (!FormListLoading)
            {
                var form = (AllegroOrder)e.Item.Tag;
                form.Checked = e.Item.Checked ? 1 : 0;
                database.Execute("UPDATE form SET checked = @p0 WHERE id = @p1", form.Checked, form.Id);
            }
        }

        /// <summary>
        /// Marks every order of the page, or unmarks them when all are marked.
        /// </summary>
        private void FormSelectAllButton_Click(object sender, EventArgs e)
        {
            // Each change fires ItemChecked, which stores it. An empty page has no unmarked row,
            // so nothing changes.
            bool check = FormListView.Items.Cast<ListViewItem>().Any(i => !i.Checked);
            foreach (ListViewItem item in FormListView.Items)
            {
                item.Checked = check;
            }
        }

        private void FormUnselectAllButton_Click(object sender, EventArgs e)
        {
            // Clears the marks in the whole table, not just on this page, then reloads so the rows
            // show it.
            database.Execute("UPDATE form SET checked = 0");
            RefreshForms();
        }

        /// <summary>
        /// The marked orders of every page.
        /// </summary>
        private List<AllegroOrder> GetCheckedForms()
        {
            return database.GetTable("form").FindAll<AllegroOrder>("checked <> 0");
        }

        private List<AllegroOrder> GetPageForms()
        {
            // The orders shown on the current page, taken from each row's Tag.
            return FormListView.Items.Cast<ListViewItem>().Select(i => (AllegroOrder)i.Tag).ToList();
        }

        /// <summary>
        /// The marked orders of every page, or the selected one when none is marked.
        /// </summary>
        internal List<AllegroOrder> GetTargetForms()
        {
            // Example: two orders marked on other pages with a third selected here gives the two
            // marked ones; with no marks it gives just the selected order, and with neither it
            // gives an empty list.
            var forms = GetCheckedForms();
            if (forms.Count == 0 && SelectedForm != null)
            {
                forms.Add(SelectedForm);
            }
            return forms;
        }

        private void FormListView_KeyDown(object sender, KeyEventArgs e)
        {
            // The + and − keys, on either the number pad or the main keyboard, mark or unmark;
            // keys that MovePage accepts change the page. Handled keys are not processed further.
            if (e.KeyCode == Keys.Add || e.KeyCode == Keys.Oemplus)
            {
                e.Handled = true;
                FormSelectAllButton_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Subtract || e.KeyCode == Keys.OemMinus)
            {
                e.Handled = true;
                FormUnselectAllButton_Click(sender, e);
            }
            else if (MovePage(e.KeyCode, ref FormPage, FormMaxPage))
            {
                e.Handled = true;
                RefreshForms();
            }
        }

        private void FormTabPage_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Ctrl combinations go to the main form's handler, and the function keys below act
            // only on this tab.
            if (e.Control)
            {
                MainForm_PreviewKeyDown(sender, e);
                return;
            }
            switch (e.KeyCode)
            {
                case Keys.F3: FormSearchTextBox.Focus(); break;
                case Keys.F4: FormFetchButton_ButtonClick(sender, e); break;
                case Keys.F5: RefreshForms(); break;
                case Keys.F6: FormExportButton_Click(sender, e); break;
                case Keys.F7: FormTabControl.SelectedTab = FormDetailsTabPage; break;
                case Keys.F8: FormTabControl.SelectedTab = FormItemsTabPage; break;
            }
        }

        // ---- details ----

        private void FormListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Loading the carriers needs the order's account and Allegro, so its failure is only
            // logged and the details still show.
            SelectedForm = FormListView.SelectedItems.Count > 0 ? (AllegroOrder)FormListView.SelectedItems[0].Tag : null;
            ShowFormDetails(SelectedForm);
            if (SelectedForm != null)
            {
                try
                {
                    LoadCarriers(SelectedForm);
                }
                catch (Exception ex)
                {
                    Logger.Warning(GetType().Name, "Przewoźnicy Allegro.pl: " + ex.GetBaseException().Message);
                }
            }
        }

        private void ShowFormDetails(AllegroOrder form)
        {
            // LoadRelations runs before any field is read; a null form clears every field and the
            // item list.
            form?.LoadRelations();
            FormNumberTextBox.Text = form?.Number ?? "";
            FormBuyerTextBox.Text = form == null ? "" : form.BuyerLogin + " <" + form.BuyerEmail + ">";
            FormShipmentAddressTextBox.Text = form?.BuyerData ?? "";
            FormGdAddressTextBox.Text = form == null ? "" : (form.ShipmentAddress + "\r\n" + form.GdAddress).Trim();
            FormInvoiceDataTextBox.Text = form?.InvoiceData ?? "";
            FormAmountTextBox.Text = form?.Amount.ToString("F2") ?? "";
            FormMsgToSellerTextBox.Text = form?.MsgToSeller ?? "";
            FormShipmentTextBox.Text = form == null ? "" : form.ShipmentName + " (" + form.ShipmentCost.ToString("F2") + ")";
            FormPaymentMethodTextBox.Text = form == null ? "" : PaymentMethodTypes.GetName(form.PaymentType, form.PaymentProvider);
            FormPayStatusTextBox.Text = form?.PaymentStatus ?? "";
            FormStatusTextBox.Text = form == null ? "" : FormStatusNames.TryGetValue(form.Status, out string status) ? status : form.Status;
            FormNoticeTextBox.Text = form?.Notice ?? "";
            FormMessageTextBox.Text = form?.Message ?? "";
            FormOrderCodeTextBox.Text = form?.OrderCode ?? "";
            FormInvoiceNumberTextBox.Text = form?.InvoiceNumber ?? "";
            FormDateInitTextBox.Text = form == null ? "" : Date(form.DateInit);
            FormDateRecvTextBox.Text = form == null ? "" : Date(form.DateRecv);
            FormDateCancelTextBox.Text = form == null ? "" : Date(form.DateCancel);
            FormCreatedAtTextBox.Text = form == null ? "" : Date(form.CreatedAt);
            FormExportedAtTextBox.Text = form == null ? "" : Date(form.ExportedAt);
            FormFinishedAtTextBox.Text = form == null ? "" : Date(form.FinishedAt);
            FormAccountToolStripLabel.Text = form == null ? "" : "Konto: " + form.AccountLogin;

            FormItemListView.Items.Clear();
            int lp = 1;
            // Lines are numbered from 1 and show price × quantity, so 12.50 × 2 gives 25.00.
            // Product codes come from the local item table and stay empty when that offer has not
            // been fetched.
            foreach (var formItem in form?.Items ?? new List<FormItem>())
            {
                var item = database.GetTable("item").Find<Item>(formItem.ItemId);
                item?.LoadRelations();
                FormItemListView.Items.Add(new ListViewItem(new[]
                {
                    (lp++).ToString(), formItem.ItemId.ToString(), formItem.Title, formItem.Price.ToString("F2"), formItem.Quantity.ToString(),
                    (formItem.Price * formItem.Quantity).ToString("F2"), item == null ? "" : string.Join(", ", item.Products.Select(p => p.ProductCode))
                }) { Tag = formItem });
            }
            // Tracking and the waybill box are cleared so data from the previously selected order
            // does not remain; tracking is loaded only by the refresh button.
            FormShipmentTrackingListView.Items.Clear();
            FormShipmentWaybillTextBox.Text = "";
        }

        private void FormItemListView_DoubleClick(object sender, EventArgs e)
        {
            if (FormItemListView.SelectedItems.Count > 0)
            {
                // Edits the offer behind the line, then reloads the details so changed product
                // codes appear.
                var item = database.GetTable("item").Find<Item>(((FormItem)FormItemListView.SelectedItems[0].Tag).ItemId);
                if (item == null)
                {
                    MessageBox.Show(this, "Aukcji nie ma na liście aukcji. Pobierz aukcje (F4 na zakładce Aukcje).", App.NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                OpenItemForm(item);
                ShowFormDetails(SelectedForm);
            }
        }

        private void FormNoticeTextBox_Leave(object sender, EventArgs e)
        {
            // The note is saved when the box loses focus, and only when its text differs from the
            // stored note.
            if (SelectedForm != null && SelectedForm.Notice != FormNoticeTextBox.Text)
            {
                SelectedForm.Notice = FormNoticeTextBox.Text;
                database.Execute("UPDATE form SET notice = @p0 WHERE id = @p1", SelectedForm.Notice, SelectedForm.Id);
            }
        }

        // ---- shipment ----

        private Account GetFormAccount(AllegroOrder form)
        {
            // Throws when the order's account no longer exists; the callers show or log that
            // error.
            return database.GetTable("account").Find<Account>(form.AccountId) ?? throw new InvalidOperationException("Brak konta Allegro.pl zamówienia " + form.Number);
        }

        /// <summary>
        /// Lists Allegro's carriers in FormShipmentCarrierComboBox, once.
        /// </summary>
        private void LoadCarriers(AllegroOrder form)
        {
            // Carriers are loaded only while the box is empty, with the token of the account of
            // whichever order triggers it first; later calls keep that list.
            if (FormShipmentCarrierComboBox.Items.Count == 0)
            {
                FormShipmentCarrierComboBox.DisplayMember = "Name";
                FormShipmentCarrierComboBox.Items.AddRange(allegroConnector.GetCarriers(GetAccessToken(GetFormAccount(form))).ToArray());
            }
        }

        private void FormShipmentCarrierComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The operator name box is enabled only for the 'other' carrier, which matches
            // SendWaybill sending the name only then.
            FormShipmentOperatorNameTextBox.Enabled = (FormShipmentCarrierComboBox.SelectedItem as Carrier)?.Id == Carriers.OTHER;
        }

        private void FormShipmentSendButton_Click(object sender, EventArgs e)
        {
            if (SelectedForm == null)
            {
                return;
            }
            try
            {
                LoadCarriers(SelectedForm);
                // A carrier and a non-blank waybill are both required before anything is sent;
                // after sending, tracking is reloaded through the refresh handler.
                if (!(FormShipmentCarrierComboBox.SelectedItem is Carrier carrier) || FormShipmentWaybillTextBox.Text.Trim() == "")
                {
                    MessageBox.Show(this, "Wybierz operatora i wpisz nr listu przewozowego.", App.NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                SendWaybill(SelectedForm, carrier, FormShipmentOperatorNameTextBox.Text.Trim(), FormShipmentWaybillTextBox.Text.Trim());
                FormShipmentRefreshButton_Click(sender, e);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        /// <summary>
        /// Sends the order's waybill to Allegro; the operator's name goes only with the 'other'
        /// carrier.
        /// </summary>
        internal void SendWaybill(AllegroOrder form, Carrier carrier, string operatorName, string waybill)
        {
            // The token comes from the order's own account, so the shipment is added to the
            // account that holds the order.
            allegroConnector.AddShipment(GetAccessToken(GetFormAccount(form)), form.Number, carrier.Id, carrier.Id == Carriers.OTHER ? operatorName : null, waybill);
            Logger.Info(GetType().Name, "Wysłano nr listu przewozowego " + waybill + " zamówienia " + form.Number);
        }

        private void FormShipmentRefreshButton_Click(object sender, EventArgs e)
        {
            if (SelectedForm == null)
            {
                return;
            }
            try
            {
                LoadCarriers(SelectedForm);
                // The list is cleared before the Allegro calls; if one fails, the list stays empty
                // and the error is shown.
                FormShipmentTrackingListView.Items.Clear();
                foreach (var tracking in GetShipmentTracking(SelectedForm))
                {
                    FormShipmentTrackingListView.Items.Add(new ListViewItem(new[] { tracking.CarrierName, tracking.Waybill, tracking.Status }));
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        /// <summary>
        /// The order's shipments in Allegro, each with its newest tracking status.
        /// </summary>
        internal List<ShipmentTracking> GetShipmentTracking(AllegroOrder form)
        {
            // One token serves every request. For each shipment, only tracking entries for its
            // waybill that have details are kept, their statuses are merged and sorted by
            // OccurredAt, and the last one is the newest. With no status, GetName receives null,
            // and CarrierId stands in when Allegro gives no carrier name.
            string token = GetAccessToken(GetFormAccount(form));
            var result = new List<ShipmentTracking>();
            foreach (var shipment in allegroConnector.GetShipments(token, form.Number))
            {
                var status = allegroConnector.GetTracking(token, shipment.CarrierId, shipment.Waybill)
                    .Where(w => w.Number == shipment.Waybill && w.TrackingDetails != null)
                    .SelectMany(w => w.TrackingDetails.Statuses).OrderBy(s => s.OccurredAt).LastOrDefault();
                result.Add(new ShipmentTracking { CarrierName = shipment.CarrierName ?? shipment.CarrierId, Waybill = shipment.Waybill, Status = TrackingStatuses.GetName(status?.Code) });
            }
            return result;
        }
    }
}
