/*
 * Drives the Auctions tab and the two exchanges with the accounting system. The list is built from
 * a SQL filter made from the status buttons and the search box, paged and refreshed after every
 * change; Allegro offers of every account are fetched on a background thread into the item table.
 * Links between offers and products (item_product) are sent to or replaced from the accounting
 * system by hand or on a timer, and opening an offer's links is limited by the licence's offer
 * count. The stock sync turns product stocks into whole sets per offer and queues the changed ones
 * for Allegro.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BravolioCoreLinker.BillingSystem.Models;
using BravolioCoreLinker.Database.Models.Allegro;
using BravolioCoreLinker.Database.Models.System;
using BravolioCoreLinker.Utilities;
using FenraNex.Forms;

namespace FenraNex
{
    /// <summary>
    /// The Auctions tab, the links between workstations and the stock sync.
    /// </summary>
    public partial class MainForm
    {
        /// <summary>
        /// One-based current page, kept between ItemMaxPage-clamped refreshes.
        /// </summary>
        private long ItemPage = 1;
        /// <summary>
        /// Subquery of the ids of offers that have at least one product link.
        /// </summary>
        private const string LINKED_ITEMS = "SELECT item_id FROM item_product";

        private string ItemWhere(List<object> args)
        {
            var filters = new List<string>();
            if (ItemFilterStatusNewButton.Checked)
            {
                filters.Add("id NOT IN (" + LINKED_ITEMS + ")");
            }
            if (ItemFilterStatusLinkedButton.Checked)
            {
                filters.Add("id IN (" + LINKED_ITEMS + ")");
            }
            if (ItemFilterStatusWorthButton.Checked)
            {
                // Offers whose links' sum of quantity times price, rounded to 2 places, differs
                // from the offer price: 2 × 10.00 plus 1 × 5.50 makes 25.50 against a price of
                // 25.00, so that offer is listed.
                filters.Add("id IN (SELECT item_id FROM item_product GROUP BY item_id HAVING ROUND(SUM(quantity * price), 2) <> ROUND(item.price, 2))");
            }
            // The status filters are joined with OR; with none checked, "1 = 1" stands in so the
            // search condition can still be appended with AND.
            string where = filters.Count > 0 ? "(" + string.Join(" OR ", filters) + ")" : "1 = 1";
            if (ItemSearchTextBox.Text.Trim() != "")
            {
                // One value is used three times: the search matches the id as text, the title or
                // the code of any linked product.
                string p = P(args, Like(ItemSearchTextBox.Text));
                where += " AND (CAST(id AS TEXT) LIKE " + p + " OR title LIKE " + p + " OR id IN (SELECT item_id FROM item_product WHERE product_code LIKE " + p + "))";
            }
            return where;
        }

        internal void RefreshItems()
        {
            var args = new List<object>();
            string where = ItemWhere(args);
            var table = database.GetTable("item");
            // The matching rows are counted first so the page can be clamped before the page is
            // selected.
            ItemTotalCount = table.Count(where, args.ToArray());
            ItemMaxPage = GetMaxPage(ItemTotalCount, ItemPageSize);
            // Keeps the page in range after a filter shrinks the result: on page 5 with only 2
            // pages left, page 2 is shown.
            ItemPage = Math.Min(ItemPage, ItemMaxPage);
            // Offers whose account is not in the account table show an empty login.
            var logins = database.GetTable("account").FindAll<Account>().ToDictionary(a => a.Id, a => a.Login);
            ItemListView.Items.Clear();
            foreach (var item in table.Select<Item>(where, "title", (ItemPage - 1) * ItemPageSize, ItemPageSize, args.ToArray()))
            {
                item.LoadRelations();
                ItemListView.Items.Add(new ListViewItem(new[]
                {
                    item.Id.ToString(), item.Title, item.GetPrice().ToString("F2"), string.Join(", ", item.Products.Select(p => p.ProductCode)),
                    item.Products.Count > 0 ? item.GetProductWorth().ToString("F2") : "", logins.TryGetValue(item.AccountId, out string login) ? login : "",
                    item.Stock.ToString(), Date(item.StockAt)
                }) { Tag = item });
            }
            ShowPagination(ItemPaginationLabel, ItemPage, ItemMaxPage, ItemTotalCount);
            // Counts linked offers in the whole table, not only the filtered ones; OpenItemForm
            // compares this with the licence's limit.
            ItemLinkedCount = (long)database.Scalar("SELECT COUNT(DISTINCT item_id) FROM item_product");
            UpdateUsageLabels();
        }

        private void ItemFetchButton_Click(object sender, EventArgs e)
        {
            // The break flag is cleared before each start, since the stop button leaves it set.
            ItemTaskBreak = false;
            RunInBackground("Pobieranie aukcji", ItemTaskProgressBar, ItemTaskStopButton, FetchItems, message =>
            {
                RefreshItems();
                NotifyToolStripLabel.Text = message;
            });
        }

        /// <summary>
        /// Fetches every account's offers into item; rows already there keep their links and
        /// StockSynch.
        /// </summary>
        internal string FetchItems(Action<int> progress)
        {
            var table = database.GetTable("item");
            int count = 0;
            ForEachAccountPage(() => ItemTaskBreak, progress, (token, offset) =>
            {
                var response = allegroConnector.GetOffers(token, offset, 100);
                return (response.Offers, response.TotalCount);
            }, (account, offer) =>
            {
                // Allegro offer ids are turned into long keys; an id that does not parse throws,
                // which RunTask records as the task's error.
                long id = long.Parse(offer.Id);
                // Reuses an existing row, so its item_product links and StockSynch are kept; only
                // the fields below are overwritten.
                var item = table.Find<Item>(id) ?? (Item)table.Create();
                item.Id = id;
                item.AccountId = account.Id;
                item.Title = offer.Name;
                item.Price = offer.SellingMode.Price.Value;
                item.Stock = offer.Stock.Available;
                item.StockAt = DateTime.UtcNow;
                item.Update(false);
                // Counts every offer written, whether new or updated.
                count++;
            });
            return "Pobrano aukcji: " + count;
        }

        private void ItemListView_DoubleClick(object sender, EventArgs e)
        {
            if (ItemListView.SelectedItems.Count > 0)
            {
                OpenItemForm((Item)ItemListView.SelectedItems[0].Tag);
            }
        }

        /// <summary>
        /// Opens the offer's links, refusing a new link past the licence's number of offers.
        /// </summary>
        private void OpenItemForm(Item item)
        {
            // The links dialog needs the accounting system connection.
            if (invoiceSystemConnector == null)
            {
                MessageBox.Show(this, "Brak połączenia z systemem księgowym.", App.NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            item.LoadRelations();
            // Only an offer with no links yet counts against the limit; an offer already linked
            // can still be edited when the limit is reached.
            if (item.Products.Count == 0 && ItemLinkedCount >= ItemLinkedCountAvailable)
            {
                MessageBox.Show(this, "Licencja nie pozwala na powiązanie kolejnej aukcji (" + ItemLinkedCountAvailable + ").", App.NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            new ItemForm().Initialize(invoiceSystemConnector, item).ShowDialog(this);
            // Refreshes after the dialog closes so new links and the linked count show at once.
            RefreshItems();
        }

        private void ItemListView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                ItemListView_DoubleClick(sender, e);
            }
            else if (MovePage(e.KeyCode, ref ItemPage, ItemMaxPage))
            {
                e.Handled = true;
                RefreshItems();
            }
        }

        private void ItemTabPage_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Ctrl combinations go to the main window's tab shortcuts; F3, F4 and F5 act only on
            // this tab.
            if (e.Control)
            {
                MainForm_PreviewKeyDown(sender, e);
            }
            else if (e.KeyCode == Keys.F3)
            {
                ItemSearchTextBox.Focus();
            }
            else if (e.KeyCode == Keys.F4)
            {
                ItemFetchButton_Click(sender, e);
            }
            else if (e.KeyCode == Keys.F5)
            {
                RefreshItems();
            }
        }

        private void ItemFilterStatusAllButton_CheckedChanged(object sender, EventArgs e)
        {
            ShowFilterButton((ToolStripButton)sender);
            // A filter change returns to page 1, since the old page may not exist in the new
            // result.
            ItemPage = 1;
            RefreshItems();
        }

        /// <summary>
        /// Each key press restarts the timer, so the search runs once typing pauses.
        /// </summary>
        private void ItemSearchTextBox_KeyUp(object sender, KeyEventArgs e) => RestartTimer(ItemSearchTimeout);

        private void ItemSearchTimeout_Tick(object sender, EventArgs e)
        {
            ItemSearchTimeout.Stop();
            ItemPage = 1;
            RefreshItems();
        }

        private void ItemFirstPageButton_Click(object sender, EventArgs e) { ItemPage = 1; RefreshItems(); }
        /// <summary>
        /// The buttons reuse MovePage, so Prev on page 1 and Next on the last page stay put.
        /// </summary>
        private void ItemPrevPageButton_Click(object sender, EventArgs e) { MovePage(Keys.PageUp, ref ItemPage, ItemMaxPage); RefreshItems(); }
        private void ItemNextPageButton_Click(object sender, EventArgs e) { MovePage(Keys.PageDown, ref ItemPage, ItemMaxPage); RefreshItems(); }
        private void ItemLastPageButton_Click(object sender, EventArgs e) { ItemPage = ItemMaxPage; RefreshItems(); }
        private void ItemRefreshButton_Click(object sender, EventArgs e) => RefreshItems();
        private void ItemTaskStopButton_Click(object sender, EventArgs e) => ItemTaskBreak = true;

        // ---- links between workstations ----

        private void SynchronizeItemsLinkingCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox enables both buttons and the timer together.
            UploadItemsLinkingButton.Enabled = DownloadItemsLinkingButton.Enabled = SynchronizeLinkingTimer.Enabled = SynchronizeItemsLinkingCheckBox.Checked;
            // Settings are written only on user changes, not while the Synchronization tab loads
            // its saved values.
            if (!SynchronizationTabPageInitialization)
            {
                Config.WriteValue("l", SynchronizeItemsLinkingCheckBox.Checked ? "Yes" : "No");
            }
        }

        private void UploadItemsLinkingButton_Click(object sender, EventArgs e)
        {
            RunLinkingInThreadForm("Wysyłanie powiązań do systemu księgowego", UploadItemsLinking);
        }

        private void DownloadItemsLinkingButton_Click(object sender, EventArgs e)
        {
            RunLinkingInThreadForm("Pobieranie powiązań z systemu księgowego", DownloadItemsLinking);
            RefreshItems();
        }

        private void RunLinkingInThreadForm(string name, Func<Action<int>, string> work)
        {
            // Without the accounting system connection, nothing runs and nothing is shown.
            if (invoiceSystemConnector == null)
            {
                return;
            }
            var form = new ThreadForm();
            form.UpdateLabel(name + "...");
            form.Run(o =>
            {
                var threadForm = (ThreadForm)o;
                var task = RunTask(name, () => work(threadForm.UpdateProgressBar));
                // A failed job's message is shown in the progress window before it closes.
                if (task.Status == "error")
                {
                    threadForm.ShowMessage(task.Message);
                }
                threadForm.Stop();
            });
            RefreshTasks();
        }

        /// <summary>
        /// Sends every local item_product link to the accounting system.
        /// </summary>
        internal string UploadItemsLinking(Action<int> progress)
        {
            var links = database.GetTable("item_product").FindAll<ItemProduct>();
            for (int i = 0; i < links.Count; i++)
            {
                invoiceSystemConnector.UpdateItemLinking(ToProductLinked(links[i]));
                // Progress is reported after each link; an empty table skips the loop, so nothing
                // is divided by zero.
                progress((i + 1) * 100 / links.Count);
            }
            return "Wysłano powiązań: " + links.Count;
        }

        private static ProductLinked ToProductLinked(ItemProduct p)
        {
            return new ProductLinked { ItemId = p.ItemId, ProductCode = p.ProductCode, ProductName = p.ProductName, Quantity = p.Quantity, Unit = p.Unit, Price = p.Price, VatRate = p.VatRate };
        }

        /// <summary>
        /// Replaces the local item_product links with the accounting system's.
        /// </summary>
        internal string DownloadItemsLinking(Action<int> progress)
        {
            // The remote links are fetched before the local ones are deleted, so a failed fetch
            // leaves the local links as they were.
            var links = invoiceSystemConnector.GetItemLinkings();
            var table = database.GetTable("item_product");
            // Every local link goes, including those the accounting system does not have.
            database.Execute("DELETE FROM item_product");
            for (int i = 0; i < links.Count; i++)
            {
                var p = (ItemProduct)table.Create();
                p.ItemId = links[i].ItemId;
                p.ProductCode = links[i].ProductCode;
                p.ProductName = links[i].ProductName;
                p.Quantity = links[i].Quantity;
                p.Unit = links[i].Unit;
                p.Price = links[i].Price;
                p.VatRate = links[i].VatRate;
                p.Update(false);
                progress((i + 1) * 100 / links.Count);
            }
            return "Pobrano powiązań: " + links.Count;
        }

        private void SynchronizeLinkingTimer_Tick(object sender, EventArgs e)
        {
            // Runs only when licensed, connected and config value "l" reads "Yes".
            if (Licensed && invoiceSystemConnector != null && Config.ReadValue("l", "No", true) == "Yes")
            {
                // Runs on the window's thread with an empty progress callback; unlike the button,
                // it shows no error dialog.
                RunTask("Pobieranie powiązań z systemu księgowego", () => DownloadItemsLinking(p => { }));
                RefreshItems();
            }
        }

        // ---- stocks ----

        private void SynchronizeStocksCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            SynchronizationStocksTimer.Enabled = SynchronizeStocksCheckBox.Checked;
            if (!SynchronizationTabPageInitialization)
            {
                Config.WriteValue("m", SynchronizeStocksCheckBox.Checked ? "Yes" : "No");
            }
        }

        private void SynchronizeStocksIntervalComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo box items are minutes as text: "15" gives 15 × 60000 = 900000 ms.
            SynchronizationStocksTimer.Interval = int.Parse((string)SynchronizeStocksIntervalComboBox.SelectedItem) * 60000;
            if (!SynchronizationTabPageInitialization)
            {
                Config.WriteValue("SynchronizeStocksInterval", (string)SynchronizeStocksIntervalComboBox.SelectedItem);
            }
        }

        private void SynchronizationStocksTimer_Tick(object sender, EventArgs e)
        {
            SynchronizeStocksButton_Click(sender, e);
        }

        private void SynchronizeStocksButton_Click(object sender, EventArgs e)
        {
            if (!Licensed || invoiceSystemConnector == null)
            {
                return;
            }
            SynchronizeStocksProgressLabel.Visible = true;
            // Refresh paints the label at once, since the sync below runs on the window's thread
            // and blocks painting until it ends.
            SynchronizeStocksProgressLabel.Refresh();
            var task = RunTask("Aktualizacja stanów magazynowych", UpdateStocks);
            SynchronizeStocksProgressLabel.Visible = false;
            // Errors are shown only for a button press; timer runs leave them in the task list.
            if (sender == SynchronizeStocksButton)
            {
                ShowTaskError(task);
            }
            RefreshItems();
            RefreshQueue();
            RefreshTasks();
        }

        /// <summary>
        /// Reads the linked products' stocks from the accounting system and sets each linked
        /// offer's Stock to the whole sets they make; a changed stock of an offer with StockSynch
        /// on is queued for Allegro.
        /// </summary>
        internal string UpdateStocks()
        {
            // Only linked offers are read, so each has at least one product and Min below has
            // values to compare.
            var items = database.GetTable("item").FindAll<Item>("id IN (" + LINKED_ITEMS + ")");
            items.ForEach(i => i.LoadRelations());
            var stocks = invoiceSystemConnector.GetStocks(items.SelectMany(i => i.Products).Select(p => p.ProductCode));
            int changed = 0;
            foreach (var item in items)
            {
                // An offer's stock is the smallest number of whole sets its products give: product
                // A needs 2 and has 7 (3 sets), product B needs 1 and has 5 (5 sets), so 3. A
                // product with quantity 0 or no stock entry makes it 0.
                long stock = item.Products.Min(p => p.Quantity > 0 && stocks.TryGetValue(p.ProductCode, out float s) ? (long)Math.Floor(s / p.Quantity) : 0);
                // A negative stock from the accounting system is raised to 0.
                stock = Math.Max(stock, 0);
                // Only a changed stock of an offer with StockSynch on is queued; the local Stock
                // and StockAt are updated for every linked offer.
                if (stock != item.Stock && item.StockSynch != 0)
                {
                    AddQueueEntry(QueueEntry.ACTION_STOCK, item.Id.ToString(), stock.ToString());
                    changed++;
                }
                item.Stock = stock;
                item.StockAt = DateTime.UtcNow;
                item.Update(false);
            }
            return "Zaktualizowano stany aukcji: " + items.Count + ", wysłane do Allegro.pl: " + changed;
        }

        private void StockSynchAllOnButton_Click(object sender, EventArgs e)
        {
            // Switches every offer, not only those in the current filter or page.
            database.Execute("UPDATE item SET stock_synch = 1");
            RefreshItems();
        }

        private void StockSynchAllOffButton_Click(object sender, EventArgs e)
        {
            database.Execute("UPDATE item SET stock_synch = 0");
            RefreshItems();
        }
    }
}
