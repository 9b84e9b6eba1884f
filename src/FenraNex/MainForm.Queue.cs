/*
 * Keeps a database table of pending changes to send to Allegro and shows it, plus the task log, in
 * two paged list views. AddQueueEntry writes a row and signals QueueWakeEvent, which wakes
 * QueueThreadRun's wait so ProcessQueue runs at once instead of at the next 60-second timeout.
 * ProcessQueue turns each due row into a fulfillment-status or offer-stock call and stores the
 * outcome on the row. Failed rows get a later next_run_at, so a later pass picks them up again.
 * The Queue tab rebuilds its list from the same table using the status filter buttons, the clicked
 * sort column and the current page.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using BravolioAllegroConnector.Api.Failures;
using BravolioCoreLinker.Database.Models.Allegro;
using BravolioCoreLinker.Database.Models.System;
using BravolioCoreLinker.Utilities;

namespace FenraNex
{
    /// <summary>
    /// The background queue of what goes to Allegro, and the Queue and Tasks tabs.
    /// </summary>
    public partial class MainForm
    {
        /// <summary>
        /// One-based page numbers; RefreshQueue and RefreshTasks clamp them down to the current
        /// last page.
        /// </summary>
        private long QueuePage = 1;
        private long TaskPage = 1;
        /// <summary>
        /// Put straight into ORDER BY; QueueListView_ColumnClick only ever sets it from a column's
        /// string Tag.
        /// </summary>
        private string QueueOrderByColumn = "updated_at";
        private string QueueOrderByType = "DESC";
        /// <summary>
        /// Gap before a failed row is due again, e.g. a failure at 10:00 UTC makes it due at 10:05.
        /// </summary>
        private static readonly TimeSpan QueueRetryDelay = TimeSpan.FromMinutes(5);

        /// <summary>
        /// Queues the action for the object; its older waiting or failed entries give way to it.
        /// </summary>
        internal void AddQueueEntry(string action, string object1, string object2)
        {
            // Only rows still waiting or failed for the same action and object1 are removed, so
            // processed rows stay as history and at most one pending row per pair remains.
            database.Execute("DELETE FROM queue WHERE action = @p0 AND object1_id = @p1 AND status IN (@p2, @p3)", action, object1, QueueEntry.STATUS_NEW, QueueEntry.STATUS_ERROR);
            var entry = (QueueEntry)database.GetTable("queue").Create();
            entry.Action = action;
            entry.Object1Id = object1;
            entry.Object2Id = object2;
            // Due immediately: ProcessQueue selects next_run_at <= now.
            entry.UpdatedAt = entry.NextRunAt = DateTime.UtcNow;
            entry.Update(false);
            // Ends the worker's wait early rather than leaving the row for the next 60-second
            // timeout.
            QueueWakeEvent.Set();
        }

        /// <summary>
        /// Runs the due rows until the window closes; adding a row wakes it at once.
        /// </summary>
        private void QueueThreadRun()
        {
            // Index 0 in QueueWaitHandles ends the loop. Any other signalled handle, or the 60000
            // ms timeout (WaitTimeout), runs one pass.
            while (WaitHandle.WaitAny(QueueWaitHandles, 60000) != 0)
            {
                try
                {
                    ProcessQueue();
                }
                catch (Exception ex)
                {
                    // Logged and swallowed so that one failing pass, such as a database error in
                    // the select, does not end the worker thread.
                    Logger.Error(GetType().Name, ex);
                }
            }
        }

        /// <summary>
        /// Sends each due new or failed row to Allegro: it becomes 'proceed', or 'error' with
        /// Allegro's message and a later next run.
        /// </summary>
        internal int ProcessQueue()
        {
            // Rows are taken in id order, so older rows go first. The time is compared as a
            // formatted string, which relies on Utils.DateTimeToStringWithTime sorting in time
            // order.
            var entries = database.GetTable("queue").FindAll<QueueEntry>("status IN (@p0, @p1) AND next_run_at <= @p2", "id",
                QueueEntry.STATUS_NEW, QueueEntry.STATUS_ERROR, Utils.DateTimeToStringWithTime(DateTime.UtcNow));
            foreach (var entry in entries)
            {
                try
                {
                    if (entry.Action == QueueEntry.ACTION_FULFILLMENT_STATUS)
                    {
                        // For this action Object1Id holds the order number and Object2Id the
                        // fulfillment status to set.
                        var form = database.GetTable("form").FindOne<AllegroOrder>("number = @p0", entry.Object1Id);
                        allegroConnector.SetFulfillmentStatus(GetAccessToken(GetFormAccount(form)), form.Number, entry.Object2Id);
                    }
                    else if (entry.Action == QueueEntry.ACTION_STOCK)
                    {
                        // For stock rows Object1Id is the item id, parsed as a long to find the
                        // item and its account. It is also passed as the offer id. Object2Id is
                        // the stock quantity.
                        var item = database.GetTable("item").Find<Item>(long.Parse(entry.Object1Id));
                        var account = database.GetTable("account").Find<Account>(item.AccountId);
                        allegroConnector.SetOfferStock(GetAccessToken(account), entry.Object1Id, long.Parse(entry.Object2Id));
                    }
                    entry.Status = QueueEntry.STATUS_PROCEED;
                    entry.Message = "";
                }
                catch (Exception ex)
                {
                    // Errors thrown from task-based calls arrive wrapped in an AggregateException;
                    // the innermost exception carries the message worth storing.
                    var error = ex is AggregateException ? ex.GetBaseException() : ex;
                    Logger.Warning(GetType().Name, "Kolejka " + entry.Action + " " + entry.Object1Id + ": " + error.Message);
                    entry.Status = QueueEntry.STATUS_ERROR;
                    entry.Message = error.Message;
                    // Only failed rows move their next run; a row that succeeded keeps its old
                    // time but is no longer selected, because of its status.
                    entry.NextRunAt = DateTime.UtcNow + QueueRetryDelay;
                }
                entry.UpdatedAt = DateTime.UtcNow;
                // Each row is saved on its own, so a crash partway through keeps the results of
                // the rows already handled.
                entry.Update(false);
            }
            // The number of rows attempted, failures included.
            return entries.Count;
        }

        /// <summary>
        /// Adds the checked statuses to args and returns a status condition. For example, New and
        /// Error checked gives a condition on those two values. With no button checked it returns
        /// "1 = 1", which shows every row rather than none.
        /// </summary>
        private string QueueWhere(List<object> args)
        {
            var statuses = new List<string>();
            foreach (var (button, status) in new[] { (QueueShowNewButton, QueueEntry.STATUS_NEW), (QueueShowProceedButton, QueueEntry.STATUS_PROCEED), (QueueShowErrorButton, QueueEntry.STATUS_ERROR) })
            {
                if (button.Checked)
                {
                    statuses.Add(status);
                }
            }
            return statuses.Count == 0 ? "1 = 1" : "status " + In(args, statuses);
        }

        internal void RefreshQueue()
        {
            var args = new List<object>();
            string where = QueueWhere(args);
            var table = database.GetTable("queue");
            // The count uses the same filter as the page query, so the total and the page count
            // match what is listed.
            QueueTotalCount = table.Count(where, args.ToArray());
            QueueMaxPage = GetMaxPage(QueueTotalCount, QueuePageSize);
            // Keeps the page in range after the filter shrinks the result, e.g. page 5 of a list
            // now 2 pages long becomes 2.
            QueuePage = Math.Min(QueuePage, QueueMaxPage);
            QueueListView.Items.Clear();
            // The trailing "id DESC" breaks ties on the chosen column, so rows do not swap between
            // pages. The offset for page 3 with a page size of 50 is 100.
            foreach (var entry in table.Select<QueueEntry>(where, QueueOrderByColumn + " " + QueueOrderByType + ", id DESC", (QueuePage - 1) * QueuePageSize, QueuePageSize, args.ToArray()))
            {
                // Tag keeps the entry object for code that reads the selected item.
                QueueListView.Items.Add(new ListViewItem(new[] { Date(entry.UpdatedAt), Date(entry.NextRunAt), entry.Status, entry.Action, entry.Object1Id, entry.Object2Id, entry.Message }) { Tag = entry });
            }
            ShowPagination(QueuePaginationLabel, QueuePage, QueueMaxPage, QueueTotalCount);
        }

        private void QueueListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Columns without a string Tag are not sortable and the click is ignored.
            if (!(QueueListView.Columns[e.Column].Tag is string column))
            {
                return;
            }
            // Clicking the current column while it sorts DESC switches to ASC. Any other click,
            // including the same column while it sorts ASC or a new column, sorts DESC.
            QueueOrderByType = QueueOrderByColumn == column && QueueOrderByType == "DESC" ? "ASC" : "DESC";
            QueueOrderByColumn = column;
            RefreshQueue();
        }

        private void QueueShowNewButton_CheckedChanged(object sender, EventArgs e) => QueueFilterChanged();
        private void QueueShowProceedButton_CheckedChanged(object sender, EventArgs e) => QueueFilterChanged();
        private void QueueShowErrorButton_CheckedChanged(object sender, EventArgs e) => QueueFilterChanged();

        private void QueueFilterChanged()
        {
            // Back to the first page, since the old page number may not exist in the new filtered
            // result.
            QueuePage = 1;
            RefreshQueue();
        }

        private void QueueAutoRefreshButton_CheckedChanged(object sender, EventArgs e)
        {
            QueueRefreshTimer.Enabled = QueueAutoRefreshButton.Checked;
        }

        private void QueueRefreshTimer_Tick(object sender, EventArgs e) => RefreshQueue();
        private void QueueRefreshButton_Click(object sender, EventArgs e) => RefreshQueue();
        private void QueueFirstPageButton_Click(object sender, EventArgs e) { QueuePage = 1; RefreshQueue(); }
        private void QueuePrevPageButton_Click(object sender, EventArgs e) { MovePage(Keys.PageUp, ref QueuePage, QueueMaxPage); RefreshQueue(); }
        private void QueueNextPageButton_Click(object sender, EventArgs e) { MovePage(Keys.PageDown, ref QueuePage, QueueMaxPage); RefreshQueue(); }
        private void QueueLastPageButton_Click(object sender, EventArgs e) { QueuePage = QueueMaxPage; RefreshQueue(); }

        // ---- tasks ----

        internal void RefreshTasks()
        {
            var table = database.GetTable("task");
            // The task list has no filter, so the total is the whole table; newest rows (highest
            // id) come first.
            TaskTotalCount = table.CountAll();
            TaskMaxPage = GetMaxPage(TaskTotalCount, TaskPageSize);
            TaskPage = Math.Min(TaskPage, TaskMaxPage);
            TaskListView.Items.Clear();
            foreach (var task in table.Select<TaskEntry>("1 = 1", "id DESC", (TaskPage - 1) * TaskPageSize, TaskPageSize))
            {
                TaskListView.Items.Add(new ListViewItem(new[] { Date(task.AddedAt), Date(task.ProcessedAt), task.Duration + " s", task.Name, task.Status, task.Message }) { Tag = task });
            }
            ShowPagination(TaskPaginationLabel, TaskPage, TaskMaxPage, TaskTotalCount);
        }

        private void TaskListView_KeyDown(object sender, KeyEventArgs e)
        {
            // MovePage reports whether the key was a paging key it applied; only then is the key
            // marked handled so the list view does not also act on it.
            if (MovePage(e.KeyCode, ref TaskPage, TaskMaxPage))
            {
                e.Handled = true;
                RefreshTasks();
            }
            else if (e.KeyCode == Keys.F5)
            {
                RefreshTasks();
            }
        }

        private void TaskRefreshButton_Click(object sender, EventArgs e) => RefreshTasks();
        private void TaskFirstPageButton_Click(object sender, EventArgs e) { TaskPage = 1; RefreshTasks(); }
        private void TaskPrevPageButton_Click(object sender, EventArgs e) { MovePage(Keys.PageUp, ref TaskPage, TaskMaxPage); RefreshTasks(); }
        private void TaskNextPageButton_Click(object sender, EventArgs e) { MovePage(Keys.PageDown, ref TaskPage, TaskMaxPage); RefreshTasks(); }
        private void TaskLastPageButton_Click(object sender, EventArgs e) { TaskPage = TaskMaxPage; RefreshTasks(); }
    }
}
