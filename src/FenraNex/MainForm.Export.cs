/*
 * Moves Allegro orders through their local statuses and out to the accounting system. Status
 * changes are stored on each order and queued as fulfillment statuses for Allegro. Export builds
 * an Order from each new or packed order's linked products, delivery and payment form, sends it
 * through the shared invoiceSystemConnector and marks the order exported, within the licence's
 * monthly limit. Exported orders then have their document state read back, which stores the
 * invoice number and moves them to invoicing. Orders with a number can have their document saved
 * or printed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BravolioAllegroConnector.Api.Models.Orders;
using BravolioCoreLinker.Database.Models.Allegro;
using BravolioCoreLinker.Database.Models.System;
using BravolioCoreLinker.SourceSystem.Output;
using BravolioCoreLinker.Utilities;

namespace FenraNex
{
    /// <summary>
    /// Orders' statuses, their export to the accounting system, its documents and printing.
    /// </summary>
    public partial class MainForm
    {
        /// <summary>
        /// Only these four statuses have a fulfillment counterpart; any other status given to
        /// SetFormStatus throws KeyNotFoundException at the lookup.
        /// </summary>
        private static readonly Dictionary<string, string> FulfillmentStatuses = new Dictionary<string, string>
        {
            { AllegroOrder.STATUS_NEW, FulfillmentStatus.NEW },
            { AllegroOrder.STATUS_PACKED, FulfillmentStatus.PROCESSING },
            { AllegroOrder.STATUS_FINISHED, FulfillmentStatus.SENT },
            { AllegroOrder.STATUS_CANCELED, FulfillmentStatus.CANCELLED },
        };

        // ---- status ----

        /// <summary>
        /// Stores the status with its date and queues the matching fulfillment status for Allegro.
        /// </summary>
        internal void SetFormStatus(List<AllegroOrder> forms, string status)
        {
            foreach (var form in forms)
            {
                // Each order is stored and queued before the next one, so an exception stops the
                // loop with the earlier orders already changed.
                form.Status = status;
                form.StatusAt = DateTime.UtcNow;
                if (status == AllegroOrder.STATUS_FINISHED)
                {
                    // FinishedAt gets exactly the same time as StatusAt.
                    form.FinishedAt = form.StatusAt;
                }
                form.Update(false);
                AddQueueEntry(QueueEntry.ACTION_FULFILLMENT_STATUS, form.Number, FulfillmentStatuses[status]);
                Logger.Info(GetType().Name, "Zmiana statusu zamówienia " + form.Number + " na " + status);
            }
        }

        private void ChangeStatus(string status)
        {
            // RefreshForms and RefreshQueue run afterwards so the new statuses and queue entries
            // show.
            SetFormStatus(GetTargetForms(), status);
            RefreshForms();
            RefreshQueue();
        }

        private void FormStatusPackageStripButton_Click(object sender, EventArgs e) => ChangeStatus(AllegroOrder.STATUS_PACKED);
        private void FormStatusFinishedStripButton_Click(object sender, EventArgs e) => ChangeStatus(AllegroOrder.STATUS_FINISHED);
        private void FormStatusCancelStripButton_Click(object sender, EventArgs e) => ChangeStatus(AllegroOrder.STATUS_CANCELED);
        private void FormListViewStatusPackedMenuItem_Click(object sender, EventArgs e) => ChangeStatus(AllegroOrder.STATUS_PACKED);
        private void FormListViewStatusFinishedMenuItem_Click(object sender, EventArgs e) => ChangeStatus(AllegroOrder.STATUS_FINISHED);
        private void FormListViewStatusCanceledMenuItem_Click(object sender, EventArgs e) => ChangeStatus(AllegroOrder.STATUS_CANCELED);
        private void FormListViewStatusNewMenuItem_Click(object sender, EventArgs e) => ChangeStatus(AllegroOrder.STATUS_NEW);

        /// <summary>
        /// Orders with any other status, e.g. finished or canceled, are never exported, even
        /// without an order code.
        /// </summary>
        private static bool IsExportable(AllegroOrder form) => (form.Status == AllegroOrder.STATUS_NEW || form.Status == AllegroOrder.STATUS_PACKED) && !IsExported(form);
        /// <summary>
        /// An order counts as exported once ExportForm has stored the accounting system's order
        /// code in it.
        /// </summary>
        private static bool IsExported(AllegroOrder form) => form.OrderCode != "";

        private void FormListViewContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var form = SelectedForm;
            FormListViewExportMenuItem.Enabled = form != null && IsExportable(form);
            FormListViewUpdateMenuItem.Enabled = form != null && IsExported(form);
            FormListViewFileMenuItem.Enabled = form != null && form.InvoiceNumber != "";
            // For a canceled order, every status item except New is disabled; a finished order may
            // still be marked packed.
            FormListViewStatusPackedMenuItem.Enabled = form != null && form.Status != AllegroOrder.STATUS_PACKED && form.Status != AllegroOrder.STATUS_CANCELED;
            FormListViewStatusFinishedMenuItem.Enabled = form != null && form.Status != AllegroOrder.STATUS_FINISHED && form.Status != AllegroOrder.STATUS_CANCELED;
            FormListViewStatusCanceledMenuItem.Enabled = form != null && form.Status != AllegroOrder.STATUS_CANCELED;
            FormListViewStatusNewMenuItem.Enabled = form != null && (form.Status == AllegroOrder.STATUS_FINISHED || form.Status == AllegroOrder.STATUS_CANCELED);
        }

        // ---- export ----

        internal long CountExportedInMonth()
        {
            var now = DateTime.UtcNow;
            // Counts orders exported since midnight on the first day of the current UTC month.
            return database.GetTable("form").Count("exported_at >= @p0", Utils.DateTimeToStringWithTime(new DateTime(now.Year, now.Month, 1)));
        }

        private void ExportWithLimit(List<AllegroOrder> forms)
        {
            // Recounted before each export, so the limit reflects every export stored this month.
            FormExportedInMonth = CountExportedInMonth();
            // A limit of 100 with 97 already exported leaves 3, which is the most ExportForms will
            // export now.
            long available = FormExportedCountAvailable - FormExportedInMonth;
            if (available <= 0)
            {
                MessageBox.Show(this, "Wyczerpano miesięczny limit eksportu zamówień licencji (" + FormExportedCountAvailable + ").", App.NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Checked after the limit, so a used-up limit is reported first.
            if (invoiceSystemConnector == null)
            {
                MessageBox.Show(this, "Brak połączenia z systemem księgowym.", App.NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            var task = RunTask("Eksport zamówień", () => ExportForms(forms, available));
            // The lists are reloaded before the dialog, so they already show the outcome.
            RefreshForms();
            RefreshTasks();
            MessageBox.Show(this, task.Message, App.NAME, MessageBoxButtons.OK, task.Status == "error" ? MessageBoxIcon.Error : MessageBoxIcon.Information);
        }

        /// <summary>
        /// Exports the exportable orders, at most limit of them.
        /// </summary>
        internal string ExportForms(List<AllegroOrder> forms, long limit)
        {
            int exported = 0;
            int refused = 0;
            // Orders that are not exportable are skipped without counting as refused.
            foreach (var form in forms.Where(IsExportable))
            {
                // Only successful exports count toward the limit. With limit 2 and orders A (ok),
                // B (missing link), C (ok), D, the result is 2 exported and 1 without links, and D
                // is untouched. An exception from ExportForm ends the loop and keeps the earlier
                // exports.
                if (exported >= limit)
                {
                    break;
                }
                if (ExportForm(form))
                {
                    exported++;
                }
                else
                {
                    refused++;
                }
            }
            return "Wyeksportowano zamówień: " + exported + (refused > 0 ? ", bez powiązań: " + refused : "");
        }

        /// <summary>
        /// Exports one order with the linked products of its offers, its delivery method and the
        /// payment form of its payment method. An order with a missing link is not exported and
        /// its Message says what is missing.
        /// </summary>
        internal bool ExportForm(AllegroOrder form)
        {
            form.LoadRelations();
            var missing = new List<string>();
            var order = new Order
            {
                Reference = form.Number,
                Document = form.Document,
                Buyer = form.BuyerLogin,
                Email = form.BuyerEmail,
                InvoiceData = form.InvoiceData,
                ShipmentAddress = form.ShipmentAddress,
                Amount = form.Amount
            };
            foreach (var formItem in form.Items)
            {
                // A missing offer, or one with no linked products, is recorded and skipped, so one
                // message can name every missing link.
                var item = database.GetTable("item").Find<Item>(formItem.ItemId);
                item?.LoadRelations();
                if (item == null || item.Products.Count == 0)
                {
                    missing.Add("aukcja " + formItem.ItemId);
                    continue;
                }
                // The paid price is shared among the set's products in the ratio of their worth.
                float worth = item.GetProductWorth();
                foreach (var product in item.Products)
                {
                    // A product price of 30, a paid price of 80 and a worth of 100 give 24; with
                    // no worth, the product's own price is used. Quantities multiply, e.g. 2 per
                    // set ordered 3 times gives 6.
                    float price = worth > 0 ? product.Price * formItem.Price / worth : product.Price;
                    order.Items.Add(new OrderItem { Code = product.ProductCode, Name = product.ProductName, Quantity = product.Quantity * formItem.Quantity, Unit = product.Unit, Price = price, VatRate = product.VatRate });
                }
            }
            var shipment = database.GetTable("shipment").FindOne<Shipment>("allegro_id = @p0", form.ShipmentId);
            // A delivery method with no linked product counts as missing even when delivery cost
            // nothing, and a free delivery adds no line.
            if (shipment == null || shipment.ProductCode == "")
            {
                missing.Add("sposób dostawy " + form.ShipmentName);
            }
            else if (form.ShipmentCost > 0)
            {
                order.Items.Add(new OrderItem { Code = shipment.ProductCode, Name = shipment.ProductName, Quantity = 1, Unit = shipment.Unit, Price = form.ShipmentCost, VatRate = shipment.VatRate });
            }
            // Matched by payment type and provider name together.
            var paymentMethod = database.GetTable("payment_method").FindOne<PaymentMethod>("type = @p0 AND name = @p1", form.PaymentType, form.PaymentProvider);
            if (paymentMethod == null || paymentMethod.PaymentFormCode == "")
            {
                missing.Add("forma płatności " + form.PaymentType + " " + form.PaymentProvider);
            }
            else
            {
                order.PaymentFormCode = paymentMethod.PaymentFormCode;
            }

            // All three kinds of links are checked first. If any is missing, nothing is sent and
            // only the message is stored.
            if (missing.Count > 0)
            {
                form.Message = "Brak powiązania: " + string.Join(", ", missing);
                form.Update(false);
                Logger.Warning(GetType().Name, "Zamówienie " + form.Number + ": " + form.Message);
                return false;
            }
            // The accounting system is called before any local field changes, so if it throws, the
            // order stays unexported locally.
            form.OrderCode = invoiceSystemConnector.ExportOrder(order);
            form.ExportedAt = DateTime.UtcNow;
            form.Status = AllegroOrder.STATUS_EXPORTED;
            form.StatusAt = form.ExportedAt;
            // Clears a message left by an earlier attempt with missing links.
            form.Message = "";
            form.Checked = 0;
            form.Update(false);
            Logger.Info(GetType().Name, "Wyeksportowano zamówienie " + form.Number + " jako " + form.OrderCode);
            return true;
        }

        /// <summary>
        /// Orders come from one of four sources: the checked orders, the current page, every order
        /// found, or the selected one. With nothing selected, an empty list still passes through
        /// the limit and connection checks.
        /// </summary>
        private void FormExportButton_Click(object sender, EventArgs e) => ExportWithLimit(GetCheckedForms());
        private void FormExportPageMenuItem_Click(object sender, EventArgs e) => ExportWithLimit(GetPageForms());
        private void FormExportFoundMenuItem_Click(object sender, EventArgs e) => ExportWithLimit(SelectForms(0, -1));
        private void FormExportStripButton_Click(object sender, EventArgs e) => ExportWithLimit(SelectedForm == null ? new List<AllegroOrder>() : new List<AllegroOrder> { SelectedForm });
        private void FormListViewExportMenuItem_Click(object sender, EventArgs e) => FormExportStripButton_Click(sender, e);

        // ---- the document's state, file and printing ----

        /// <summary>
        /// Reads back the state of each exported order's document: once issued, its number is
        /// stored and the order moves to 'invoicing'.
        /// </summary>
        internal int UpdateFormDocuments(List<AllegroOrder> forms)
        {
            int issued = 0;
            // Asks the accounting system once per exported order; an exception stops the loop with
            // the earlier orders already updated.
            foreach (var form in forms.Where(IsExported))
            {
                var state = invoiceSystemConnector.GetDocumentState(form.OrderCode);
                // Only a newly issued or changed number counts, so repeating the update with
                // nothing new returns 0.
                if (state.Issued && form.InvoiceNumber != state.Number)
                {
                    form.InvoiceNumber = state.Number;
                    // Only an order still marked exported moves to invoicing; a later status, e.g.
                    // finished, is kept.
                    if (form.Status == AllegroOrder.STATUS_EXPORTED)
                    {
                        form.Status = AllegroOrder.STATUS_INVOICING;
                        form.StatusAt = DateTime.UtcNow;
                    }
                    form.Update(false);
                    issued++;
                }
            }
            return issued;
        }

        private void FormUpdateStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                UpdateFormDocuments(GetTargetForms());
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
            RefreshForms();
        }

        private void FormListViewUpdateMenuItem_Click(object sender, EventArgs e) => FormUpdateStripButton_Click(sender, e);

        /// <summary>
        /// Saves the order's document file from the accounting system and gives its path.
        /// </summary>
        internal string SaveFormDocument(AllegroOrder form)
        {
            var file = invoiceSystemConnector.GetDocumentFile(form.OrderCode);
            // GetFileName drops any folder part of the reported name, so the file lands in the
            // Documents data folder; a file with the same name there is overwritten.
            string path = Path.Combine(Utils.GetDataDirectory("Documents"), Path.GetFileName(file.Name));
            File.WriteAllBytes(path, file.Content);
            return path;
        }

        private void FormFileStripButton_Click(object sender, EventArgs e)
        {
            // Does nothing when no exported order is selected or no accounting system is
            // connected.
            if (SelectedForm == null || !IsExported(SelectedForm) || invoiceSystemConnector == null)
            {
                return;
            }
            try
            {
                OpenAddress(SaveFormDocument(SelectedForm));
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void FormListViewFileMenuItem_Click(object sender, EventArgs e) => FormFileStripButton_Click(sender, e);

        /// <summary>
        /// Has the accounting system print the documents of the orders that have one issued.
        /// </summary>
        internal int PrintForms(List<AllegroOrder> forms)
        {
            // Only orders with an invoice number, as stored by UpdateFormDocuments, are printed.
            var exported = forms.Where(f => f.InvoiceNumber != "").ToList();
            // If one print request throws, the earlier ones have already been sent, and the
            // exception reaches Print's error dialog.
            exported.ForEach(f => invoiceSystemConnector.PrintDocument(f.OrderCode));
            return exported.Count;
        }

        private void Print(List<AllegroOrder> forms)
        {
            try
            {
                MessageBox.Show(this, "Wysłano do druku dokumentów: " + PrintForms(forms), App.NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        /// <summary>
        /// The print sources match the export ones: the checked orders, the current page, or every
        /// order found.
        /// </summary>
        private void PrintCheckedButton_Click(object sender, EventArgs e) => Print(GetCheckedForms());
        private void PrintPageButton_Click(object sender, EventArgs e) => Print(GetPageForms());
        private void PrintAllButton_Click(object sender, EventArgs e) => Print(SelectForms(0, -1));
    }
}
