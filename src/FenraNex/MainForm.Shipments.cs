/*
 * Fills and links two lookup tables: delivery methods and payment methods, each shown in its own
 * paged, filterable, searchable tab. Both tabs follow the same flow. A Where builder turns the
 * New/Linked buttons and the search text into SQL plus a parameter list via P. Refresh counts and
 * pages with that condition. A background Fetch upserts data from Allegro and stops between steps
 * when its Break flag is set. A Link method opens a ProductSearchForm and copies the choice to one
 * or many rows. Fetching never changes an existing row's link fields, so links made by hand
 * survive refetches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BravolioCoreLinker.BillingSystem.Forms;
using BravolioCoreLinker.Database.Models.Allegro;
using BravolioCoreLinker.PaymentMethods;
using BravolioCoreLinker.Utilities;

namespace FenraNex
{
    /// <summary>
    /// The delivery methods and payment methods tabs.
    /// </summary>
    public partial class MainForm
    {
        /// <summary>
        /// One-based page numbers, reset to 1 whenever a filter or search changes.
        /// </summary>
        private long ShipmentPage = 1;
        private long PaymentMethodPage = 1;

        /// <summary>
        /// Adds a value to args and gives its parameter's name.
        /// </summary>
        private static string P(List<object> args, object value)
        {
            // The name's index is the value's position in args. With args empty this returns
            // "@p0", then "@p1", which matches the order of args.ToArray() passed to the query.
            args.Add(value);
            return "@p" + (args.Count - 1);
        }

        /// <summary>
        /// The condition of a New / Linked filter pair on a link column: both or neither checked
        /// show every row.
        /// </summary>
        private static string LinkFilter(ToolStripButton newButton, ToolStripButton linkedButton, string column)
        {
            // Both checked or both unchecked adds no condition. The result starts with " AND "
            // because callers append it to "1 = 1".
            if (newButton.Checked == linkedButton.Checked)
            {
                return "";
            }
            // New alone keeps rows whose link column is empty, for example " AND product_code =
            // ''". Linked alone keeps rows where it is not empty.
            return newButton.Checked ? " AND " + column + " = ''" : " AND " + column + " <> ''";
        }

        private static void ShowFilterButton(ToolStripButton button)
        {
            // The button's checked state is shown by its image instead of the usual pressed look.
            button.Image = button.Checked ? Resources.checkbox_checked : Resources.checkbox_unchecked;
        }

        // ---- delivery methods ----

        private string ShipmentWhere(List<object> args)
        {
            string where = "1 = 1" + LinkFilter(ShipmentFilterStatusNewButton, ShipmentFilterStatusLinkedButton, "product_code");
            // Whitespace-only search text adds no condition.
            if (ShipmentSearchTextBox.Text.Trim() != "")
            {
                // One parameter is added and referenced three times, so args grows by one value,
                // not three.
                string p = P(args, Like(ShipmentSearchTextBox.Text));
                where += " AND (name LIKE " + p + " OR product_code LIKE " + p + " OR product_name LIKE " + p + ")";
            }
            return where;
        }

        internal void RefreshShipments()
        {
            var args = new List<object>();
            string where = ShipmentWhere(args);
            var table = database.GetTable("shipment");
            ShipmentTotalCount = table.Count(where, args.ToArray());
            ShipmentMaxPage = GetMaxPage(ShipmentTotalCount, ShipmentPageSize);
            ShipmentPage = Math.Min(ShipmentPage, ShipmentMaxPage);
            ShipmentListView.Items.Clear();
            foreach (var shipment in table.Select<Shipment>(where, "name", (ShipmentPage - 1) * ShipmentPageSize, ShipmentPageSize, args.ToArray()))
            {
                // Cod is stored as 0 or 1 by FetchShipments; any nonzero value shows "Tak".
                ShipmentListView.Items.Add(new ListViewItem(new[] { shipment.Name, shipment.Cod != 0 ? "Tak" : "Nie", shipment.DeliveryTime, shipment.ProductCode, shipment.ProductName }) { Tag = shipment });
            }
            ShowPagination(ShipmentPaginationLabel, ShipmentPage, ShipmentMaxPage, ShipmentTotalCount);
        }

        private void ShipmentFetchButton_Click(object sender, EventArgs e)
        {
            // Cleared before starting, otherwise a stop pressed during an earlier run would end
            // this one at once.
            ShipmentTaskBreak = false;
            // The last callback refreshes the list and shows the returned message in the status
            // strip.
            RunInBackground("Pobieranie sposobów dostawy", ShipmentTaskProgressBar, ShipmentTaskStopButton, FetchShipments, message =>
            {
                RefreshShipments();
                NotifyToolStripLabel.Text = message;
            });
        }

        /// <summary>
        /// Fetches every account's delivery methods into shipment; methods already there keep
        /// their links.
        /// </summary>
        internal string FetchShipments(Action<int> progress)
        {
            var table = database.GetTable("shipment");
            var accounts = database.GetTable("account").FindAll<Account>();
            var fetched = new HashSet<string>();
            // The stop flag is checked only between accounts, so an account's methods already
            // requested are still saved.
            for (int i = 0; i < accounts.Count && !ShipmentTaskBreak; i++)
            {
                foreach (var method in allegroConnector.GetDeliveryMethods(GetAccessToken(accounts[i])))
                {
                    // Upsert by Allegro id. Only Allegro-supplied fields are set, so an existing
                    // row keeps its product code, name, unit and VAT rate.
                    var shipment = table.FindOne<Shipment>("allegro_id = @p0", method.Id) ?? (Shipment)table.Create();
                    shipment.AllegroId = method.Id;
                    shipment.Name = method.Name;
                    shipment.Cod = method.PaymentPolicy == PaymentMethodTypes.CASH_ON_DELIVERY ? 1 : 0;
                    shipment.DeliveryTime = method.ShippingTime ?? "";
                    shipment.Update(false);
                    // The set counts distinct ids, so a method returned by several accounts counts
                    // once in the message.
                    fetched.Add(method.Id);
                }
                // Percent of accounts done, e.g. 3 accounts report 33, 66 and 100. With no
                // accounts the loop never runs, so there is no division by zero.
                progress((i + 1) * 100 / accounts.Count);
            }
            return "Pobrano sposobów dostawy: " + fetched.Count;
        }

        /// <summary>
        /// Lets the user pick the accounting system's product for the given delivery methods.
        /// </summary>
        private void LinkShipments(List<Shipment> shipments)
        {
            // Nothing to do without rows or without an accounting-system connector to search in.
            if (shipments.Count == 0 || invoiceSystemConnector == null)
            {
                return;
            }
            var form = new ProductSearchForm();
            // The dialog starts from the first row's current link; on OK the same choice is
            // written to every row in the list.
            form.SelectedProduct.Code = shipments[0].ProductCode;
            form.SelectedProduct.Name = shipments[0].ProductName;
            form.SelectedProduct.Unit = shipments[0].Unit;
            form.SelectedProduct.VatRate = shipments[0].VatRate;
            if (form.Initialize(invoiceSystemConnector, false, true, false, true, false).ShowDialog(this) == DialogResult.OK)
            {
                foreach (var shipment in shipments)
                {
                    shipment.ProductCode = form.SelectedProduct.Code;
                    shipment.ProductName = form.SelectedProduct.Name;
                    shipment.Unit = form.SelectedProduct.Unit;
                    shipment.VatRate = form.SelectedProduct.VatRate;
                    shipment.Update(false);
                    Logger.Info(GetType().Name, "Powiązano sposób dostawy " + shipment.Name + " z produktem " + shipment.ProductCode);
                }
                // Refreshes once after all rows are saved, not once per row.
                RefreshShipments();
            }
        }

        private void ShipmentListView_DoubleClick(object sender, EventArgs e)
        {
            // Take(1) links only the first selected row; no selection gives an empty list, which
            // LinkShipments ignores.
            LinkShipments(ShipmentListView.SelectedItems.Cast<ListViewItem>().Take(1).Select(i => (Shipment)i.Tag).ToList());
        }

        private void ShipmentEditAllButton_Click(object sender, EventArgs e)
        {
            var args = new List<object>();
            // Links every row matching the current filter and search, across all pages, not just
            // the visible page.
            LinkShipments(database.GetTable("shipment").FindAll<Shipment>(ShipmentWhere(args), "name", args.ToArray()));
        }

        private void ShipmentListView_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter acts like a double-click on the selection.
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                ShipmentListView_DoubleClick(sender, e);
            }
            else if (MovePage(e.KeyCode, ref ShipmentPage, ShipmentMaxPage))
            {
                e.Handled = true;
                RefreshShipments();
            }
        }

        private void ShipmentTabPage_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Ctrl combinations go to the form-wide handler; the function keys below apply to this
            // tab only.
            if (e.Control)
            {
                MainForm_PreviewKeyDown(sender, e);
            }
            else if (e.KeyCode == Keys.F3)
            {
                ShipmentSearchTextBox.Focus();
            }
            else if (e.KeyCode == Keys.F4)
            {
                ShipmentFetchButton_Click(sender, e);
            }
            else if (e.KeyCode == Keys.F5)
            {
                RefreshShipments();
            }
        }

        private void ShipmentFilterStatusLinkedButton_CheckedChanged(object sender, EventArgs e)
        {
            // Uses sender to update the icon of whichever filter button was toggled.
            ShowFilterButton((ToolStripButton)sender);
            ShipmentPage = 1;
            RefreshShipments();
        }

        /// <summary>
        /// Every key restarts the timer, so the search runs once typing pauses.
        /// </summary>
        private void ShipmentSearchTextBox_KeyUp(object sender, KeyEventArgs e) => RestartTimer(ShipmentSearchTimeout);

        private void ShipmentSearchTimeout_Tick(object sender, EventArgs e)
        {
            // Stopped first so the tick fires once per pause instead of repeating.
            ShipmentSearchTimeout.Stop();
            ShipmentPage = 1;
            RefreshShipments();
        }

        private void ShipmentFirstPageButton_Click(object sender, EventArgs e) { ShipmentPage = 1; RefreshShipments(); }
        private void ShipmentPrevPageButton_Click(object sender, EventArgs e) { MovePage(Keys.PageUp, ref ShipmentPage, ShipmentMaxPage); RefreshShipments(); }
        private void ShipmentNextPageButton_Click(object sender, EventArgs e) { MovePage(Keys.PageDown, ref ShipmentPage, ShipmentMaxPage); RefreshShipments(); }
        private void ShipmentLastPageButton_Click(object sender, EventArgs e) { ShipmentPage = ShipmentMaxPage; RefreshShipments(); }
        private void ShipmentRefreshButton_Click(object sender, EventArgs e) => RefreshShipments();
        /// <summary>
        /// Only sets the flag FetchShipments reads between accounts; the current account finishes
        /// first.
        /// </summary>
        private void ShipmentTaskStopButton_Click(object sender, EventArgs e) => ShipmentTaskBreak = true;

        // ---- payment methods ----

        private string PaymentMethodWhere(List<object> args)
        {
            string where = "1 = 1" + LinkFilter(PaymentMethodFilterStatusNewButton, PaymentMethodFilterStatusLinkedButton, "payment_form_code");
            if (PaymentMethodSearchTextBox.Text.Trim() != "")
            {
                // One search parameter matched against name, type and the linked payment form
                // code.
                string p = P(args, Like(PaymentMethodSearchTextBox.Text));
                where += " AND (name LIKE " + p + " OR type LIKE " + p + " OR payment_form_code LIKE " + p + ")";
            }
            return where;
        }

        internal void RefreshPaymentMethods()
        {
            var args = new List<object>();
            string where = PaymentMethodWhere(args);
            var table = database.GetTable("payment_method");
            PaymentMethodTotalCount = table.Count(where, args.ToArray());
            PaymentMethodMaxPage = GetMaxPage(PaymentMethodTotalCount, PaymentMethodPageSize);
            PaymentMethodPage = Math.Min(PaymentMethodPage, PaymentMethodMaxPage);
            PaymentMethodListView.Items.Clear();
            foreach (var method in table.Select<PaymentMethod>(where, "name", (PaymentMethodPage - 1) * PaymentMethodPageSize, PaymentMethodPageSize, args.ToArray()))
            {
                // Tag keeps the row object so linking can update and save it.
                PaymentMethodListView.Items.Add(new ListViewItem(new[] { method.Name, method.Type, method.PaymentFormCode }) { Tag = method });
            }
            ShowPagination(PaymentMethodPaginationLabel, PaymentMethodPage, PaymentMethodMaxPage, PaymentMethodTotalCount);
        }

        private void PaymentMethodFetchButton_Click(object sender, EventArgs e)
        {
            // Cleared before starting so an earlier stop does not end this run.
            PaymentMethodTaskBreak = false;
            // Read on the UI thread before the fetch starts; the background lambda uses this copy.
            DateTime from = HistoryMinDate;
            RunInBackground("Pobieranie form płatności", PaymentMethodTaskProgressBar, PaymentMethodTaskStopButton, p => FetchPaymentMethods(from, p), message =>
            {
                RefreshPaymentMethods();
                NotifyToolStripLabel.Text = message;
            });
        }

        /// <summary>
        /// Collects the payment types and providers of the accounts' orders changed since from;
        /// methods already there keep their links.
        /// </summary>
        internal string FetchPaymentMethods(DateTime from, Action<int> progress)
        {
            var table = database.GetTable("payment_method");
            int added = 0;
            // ForEachAccountPage calls the lambda for each account and checkout form from the
            // order pages since from; the stop flag is passed as a function so it is read again as
            // the fetch runs.
            ForEachAccountPage(() => PaymentMethodTaskBreak, progress, CheckoutFormPages(from), (account, checkoutForm) =>
            {
                var payment = checkoutForm.Payment;
                // A missing provider is stored as "", so (type, "") is its own method.
                string provider = payment?.Provider ?? "";
                // Forms with no payment or no payment type are skipped. A (type, provider) pair
                // already in the table is left alone, which keeps its link and stops duplicates.
                if (payment?.Type != null && table.FindOne<PaymentMethod>("type = @p0 AND name = @p1", payment.Type, provider) == null)
                {
                    var method = (PaymentMethod)table.Create();
                    method.Type = payment.Type;
                    method.Name = provider;
                    method.Update(false);
                    // Counts only rows created in this run, not every form seen.
                    added++;
                }
            });
            return "Nowe formy płatności: " + added;
        }

        /// <summary>
        /// Lets the user pick one of the accounting system's payment forms for the given methods.
        /// </summary>
        private void LinkPaymentMethods(List<PaymentMethod> methods)
        {
            // Nothing to do without rows or without an accounting-system connector to search in.
            if (methods.Count == 0 || invoiceSystemConnector == null)
            {
                return;
            }
            var form = new ProductSearchForm();
            // Only the code and name are copied. The dialog starts from the first method's current
            // link, and on OK every method in the list gets the chosen form.
            form.SelectedProduct.Code = methods[0].PaymentFormCode;
            form.SelectedProduct.Name = methods[0].PaymentFormName;
            if (form.Initialize(invoiceSystemConnector, false, false, false, false, true).ShowDialog(this) == DialogResult.OK)
            {
                foreach (var method in methods)
                {
                    method.PaymentFormCode = form.SelectedProduct.Code;
                    method.PaymentFormName = form.SelectedProduct.Name;
                    method.Update(false);
                    Logger.Info(GetType().Name, "Powiązano formę płatności " + method.Name + " z " + method.PaymentFormCode);
                }
                RefreshPaymentMethods();
            }
        }

        private void PaymentMethodListView_DoubleClick(object sender, EventArgs e)
        {
            // Take(1) links only the first selected row; with no selection LinkPaymentMethods gets
            // an empty list and returns.
            LinkPaymentMethods(PaymentMethodListView.SelectedItems.Cast<ListViewItem>().Take(1).Select(i => (PaymentMethod)i.Tag).ToList());
        }

        private void PaymentMethodEditAllButton_Click(object sender, EventArgs e)
        {
            var args = new List<object>();
            // Links every method matching the current filter and search, across all pages.
            LinkPaymentMethods(database.GetTable("payment_method").FindAll<PaymentMethod>(PaymentMethodWhere(args), "name", args.ToArray()));
        }

        private void PaymentMethodListView_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter acts like a double-click on the selection.
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                PaymentMethodListView_DoubleClick(sender, e);
            }
            else if (MovePage(e.KeyCode, ref PaymentMethodPage, PaymentMethodMaxPage))
            {
                e.Handled = true;
                RefreshPaymentMethods();
            }
        }

        private void PaymentMethodTabPage_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Ctrl combinations go to the form-wide handler; F3, F4 and F5 act on this tab only.
            if (e.Control)
            {
                MainForm_PreviewKeyDown(sender, e);
            }
            else if (e.KeyCode == Keys.F3)
            {
                PaymentMethodSearchTextBox.Focus();
            }
            else if (e.KeyCode == Keys.F4)
            {
                PaymentMethodFetchButton_Click(sender, e);
            }
            else if (e.KeyCode == Keys.F5)
            {
                RefreshPaymentMethods();
            }
        }

        private void PaymentMethodFilterStatusLinkedButton_CheckedChanged(object sender, EventArgs e)
        {
            // Updates the icon of whichever filter button raised the event, then starts again from
            // page 1.
            ShowFilterButton((ToolStripButton)sender);
            PaymentMethodPage = 1;
            RefreshPaymentMethods();
        }

        /// <summary>
        /// Restarts the debounce timer on each key, so the list refreshes once typing pauses.
        /// </summary>
        private void PaymentMethodSearchTextBox_KeyUp(object sender, KeyEventArgs e) => RestartTimer(PaymentMethodSearchTimeout);

        private void PaymentMethodSearchTimeout_Tick(object sender, EventArgs e)
        {
            // Stopped first so the tick fires once per pause instead of repeating.
            PaymentMethodSearchTimeout.Stop();
            PaymentMethodPage = 1;
            RefreshPaymentMethods();
        }

        private void PaymentMethodFirstPageButton_Click(object sender, EventArgs e) { PaymentMethodPage = 1; RefreshPaymentMethods(); }
        private void PaymentMethodPrevPageButton_Click(object sender, EventArgs e) { MovePage(Keys.PageUp, ref PaymentMethodPage, PaymentMethodMaxPage); RefreshPaymentMethods(); }
        private void PaymentMethodNextPageButton_Click(object sender, EventArgs e) { MovePage(Keys.PageDown, ref PaymentMethodPage, PaymentMethodMaxPage); RefreshPaymentMethods(); }
        private void PaymentMethodLastPageButton_Click(object sender, EventArgs e) { PaymentMethodPage = PaymentMethodMaxPage; RefreshPaymentMethods(); }
        private void PaymentMethodRefreshButton_Click(object sender, EventArgs e) => RefreshPaymentMethods();
        /// <summary>
        /// Only sets the flag that FetchPaymentMethods passes to ForEachAccountPage.
        /// </summary>
        private void PaymentMethodTaskStopButton_Click(object sender, EventArgs e) => PaymentMethodTaskBreak = true;
    }
}
