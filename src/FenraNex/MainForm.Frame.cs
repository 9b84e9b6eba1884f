/*
 * Builds the main window and runs its life: the constructor creates the connectors and the queue
 * thread, Load restores the saved window place and filters, fills the lists and starts that
 * thread, and closing saves the filters and signals the thread to stop. Between these, static
 * helpers serve the tabs: page counts and paging keys, LIKE patterns, column fitting after a
 * resize pause, a paged walk over each account's Allegro data, and RunTask with RunInBackground,
 * which record each long job in the task table. The Log tab reads one day's log file, filters it
 * by level and reloads it when the file changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using BravolioAllegroConnector;
using BravolioAllegroConnector.Api.Responses.CheckoutForms;
using BravolioCoreLinker;
using BravolioCoreLinker.Database;
using BravolioCoreLinker.Database.Models.Allegro;
using BravolioCoreLinker.Database.Models.System;
using BravolioCoreLinker.Utilities;

namespace FenraNex
{
    /// <summary>
    /// The window's frame: start, close, shortcuts, column fitting, the Log tab and the helpers
    /// every list shares.
    /// </summary>
    public partial class MainForm
    {
        private LicenceConnector licenceConnector;
        /// <summary>
        /// A ManualResetEvent, so once set at close it stays signalled for every later wait of the
        /// queue thread. The wake event is an AutoResetEvent, which resets itself after releasing
        /// one waiter.
        /// </summary>
        private readonly ManualResetEvent QueueStopEvent = new ManualResetEvent(false);
        private readonly AutoResetEvent QueueWakeEvent = new AutoResetEvent(false);

        public MainForm()
        {
            InitializeComponent();
            // Stop is put before wake in the handle array, so the two events keep fixed indexes
            // for the queue thread's waits.
            QueueWaitHandles = new WaitHandle[] { QueueStopEvent, QueueWakeEvent };
            // A background thread does not keep the process alive after the window closes. It is
            // only created here and is started at the end of MainForm_Load.
            QueueThread = new Thread(QueueThreadRun) { IsBackground = true, Name = "Queue" };
            ReminderIcon.BalloonTipClosed += NotifyIcon_BalloonTipClosed;
            database = DatabaseFactory.GetInstance();
            var settings = Properties.Settings.Default;
            allegroConnector = new AllegroConnector(settings.AllegroApiUrl, settings.AllegroAuthUrl, settings.AllegroClientId, settings.AllegroClientSecret);
            courierConnector = new BravolioCoreLinker.Couriers.CourierConnector(settings.CourierServiceUrl);
            licenceConnector = new LicenceConnector(settings.LicenceServerUrl);
            OpenInvoiceSystemConnector();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            Logger.Info(GetType().Name, "Uruchamianie programu " + App.NAME + " " + App.VERSION);
            // A failed filter load is logged and startup goes on with the Filters values as they
            // are.
            try
            {
                Filters.Load(Config.ReadValue("filters", "", false));
            }
            catch (Exception ex)
            {
                Logger.Error(GetType().Name, ex);
            }
            // Saved bounds are used only when a positive size was stored, so with nothing saved
            // the designer's start position stays.
            if (Filters.WindowWidth > 0 && Filters.WindowHeight > 0)
            {
                StartPosition = FormStartPosition.Manual;
                Bounds = new Rectangle(Filters.WindowLeft, Filters.WindowTop, Filters.WindowWidth, Filters.WindowHeight);
            }
            // A window saved as minimized opens as Normal, so the program never starts hidden in
            // the taskbar.
            WindowState = Filters.WindowState == FormWindowState.Minimized ? FormWindowState.Normal : Filters.WindowState;

            InitializeFormFilters();
            InitializeSynchronizationTabPage();
            // The flag makes the picker's and combo box's change handlers skip LoadLog while their
            // starting values are set, so the log loads once, just below.
            LogTabPageInitialization = true;
            LogDateTimePicker.Value = DateTime.Today;
            LogLevelComboBox.SelectedIndex = 0;
            LogTabPageInitialization = false;
            LoadLog();
            LoadAbout();

            // The lists are filled before the queue thread starts, so the thread begins only after
            // the window's data is shown.
            RegisterInstance();
            RefreshAllLists();
            QueueThread.Start();
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            // The licence check runs at once instead of waiting for the timer's first tick; the
            // wizard follows only if that check left the tabs enabled.
            LicenceRestrictionTimer_Tick(sender, e);
            // The wizard opens unless config value "h" reads "Yes".
            if (MainTabControl.Enabled && Config.ReadValue("h", "No", true) != "Yes")
            {
                ShowWizard(false);
            }
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Logger.Info(GetType().Name, "Zamykanie programu");
            // The filters and window bounds are saved before the queue thread is told to stop.
            SaveFilters();
            QueueStopEvent.Set();
        }

        /// <summary>
        /// Keeps the window's place and size (as it is when not minimized or maximized) with the
        /// order filters.
        /// </summary>
        internal void SaveFilters()
        {
            Filters.WindowState = WindowState;
            // While the window is maximized or minimized, RestoreBounds holds its normal place and
            // size, so a restart at Normal gets sensible bounds.
            var bounds = WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;
            Filters.WindowLeft = bounds.Left;
            Filters.WindowTop = bounds.Top;
            Filters.WindowWidth = bounds.Width;
            Filters.WindowHeight = bounds.Height;
            Config.WriteValue("filters", Filters.Save());
        }

        private void MainForm_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Keys.F1 to Keys.F10 are consecutive enum values, so KeyCode minus F1 gives an index
            // 0 to 9 into the ten tabs below; Ctrl+F3, for example, selects ShipmentTabPage.
            if (e.Control && e.KeyCode >= Keys.F1 && e.KeyCode <= Keys.F10)
            {
                var tabs = new TabPage[] { FormTabPage, ItemTabPage, ShipmentTabPage, PaymentMethodTabPage, AccountTabPage, SystemTabPage, SynchronizationTabPage, LogTabPage, LicenceTabPage, AboutTabPage };
                MainTabControl.SelectedTab = tabs[e.KeyCode - Keys.F1];
            }
        }

        private void RefreshAllLists()
        {
            RefreshAccounts();
            RefreshSystems();
            RefreshCouriers();
            RefreshShipments();
            RefreshPaymentMethods();
            RefreshItems();
            RefreshForms();
            RefreshQueue();
            RefreshTasks();
        }

        // ---- shared list helpers ----

        private static long GetMaxPage(long total, long pageSize)
        {
            // Ceiling division with at least one page: total 101 with page size 50 gives (101 +
            // 49) / 50 = 3, and total 0 gives 0, raised to 1.
            return Math.Max(1, (total + pageSize - 1) / pageSize);
        }

        private static void ShowPagination(ToolStripLabel label, long page, long maxPage, long total)
        {
            label.Text = "Strona " + page + " z " + maxPage + " (razem: " + total + ")";
        }

        /// <summary>
        /// Moves page for Home, PageUp, PageDown and End; false for any other key.
        /// </summary>
        private static bool MovePage(Keys key, ref long page, long maxPage)
        {
            switch (key)
            {
                case Keys.Home: page = 1; return true;
                // PageUp on page 1 stays on 1 and PageDown on the last page stays there; the
                // caller still gets true and refreshes.
                case Keys.PageUp: page = Math.Max(1, page - 1); return true;
                case Keys.PageDown: page = Math.Min(maxPage, page + 1); return true;
                case Keys.End: page = maxPage; return true;
            }
            return false;
        }

        private static string Like(string phrase)
        {
            // The phrase is trimmed and wrapped so a LIKE matches it anywhere in the value.
            return "%" + phrase.Trim() + "%";
        }

        private static string Date(DateTime date)
        {
            return Utils.DateTimeToString(date);
        }

        /// <summary>
        /// Shares the list's width among its columns in the ratio of their present widths.
        /// </summary>
        private static void FitColumns(ListView list)
        {
            int total = list.Columns.Cast<ColumnHeader>().Sum(c => c.Width);
            // The vertical scroll bar's width is always kept free, whether or not the bar is
            // showing.
            int width = list.ClientSize.Width - SystemInformation.VerticalScrollBarWidth;
            // An empty list or one with no client width is left as it is, which also prevents a
            // division by zero below.
            if (total <= 0 || width <= 0)
            {
                return;
            }
            foreach (ColumnHeader column in list.Columns)
            {
                // Integer arithmetic: widths 100 and 300 (total 400) in 800 pixels become 200 and
                // 600; remainders are dropped, so the sum can fall short by a few pixels.
                column.Width = column.Width * width / total;
            }
        }

        /// <summary>
        /// Each size change restarts the timer, so its Tick comes only once the interval passes
        /// with no further change.
        /// </summary>
        private static void RestartTimer(System.Windows.Forms.Timer timer)
        {
            timer.Stop();
            timer.Start();
        }

        private static void FitColumnsOnce(object sender, ListView list)
        {
            ((System.Windows.Forms.Timer)sender).Stop();
            FitColumns(list);
        }

        private void FormListView_SizeChanged(object sender, EventArgs e) => RestartTimer(FormTabPageResizeTimeout);
        private void FormTabPageResizeTimeout_Tick(object sender, EventArgs e) => FitColumnsOnce(sender, FormListView);
        private void ItemListView_SizeChanged(object sender, EventArgs e) => RestartTimer(ItemTabPageResizeTimeout);
        private void ItemTabPageResizeTimeout_Tick(object sender, EventArgs e) => FitColumnsOnce(sender, ItemListView);
        private void ShipmentListView_SizeChanged(object sender, EventArgs e) => RestartTimer(ShipmentTabPageResizeTimeout);
        private void ShipmentTabPageResizeTimeout_Tick(object sender, EventArgs e) => FitColumnsOnce(sender, ShipmentListView);
        private void PaymentMethodListView_SizeChanged(object sender, EventArgs e) => RestartTimer(PaymentMethodTabPageResizeTimeout);
        private void PaymentMethodTabPageResizeTimeout_Tick(object sender, EventArgs e) => FitColumnsOnce(sender, PaymentMethodListView);
        private void QueueListView_SizeChanged(object sender, EventArgs e) => RestartTimer(QueueTabPageResizeTimeout);
        private void QueueTabPageResizeTimeout_Tick(object sender, EventArgs e) => FitColumnsOnce(sender, QueueListView);
        private void TaskListView_SizeChanged(object sender, EventArgs e) => RestartTimer(TaskTabPageResizeTimeout);
        private void TaskTabPageResizeTimeout_Tick(object sender, EventArgs e) => FitColumnsOnce(sender, TaskListView);

        /// <summary>
        /// Goes through every account's pages of an Allegro list, 100 rows at a time, until stop
        /// says so; fetch gives the page at an offset and the list's total.
        /// </summary>
        private void ForEachAccountPage<T>(Func<bool> stop, Action<int> progress, Func<string, long, (List<T> Page, long Total)> fetch, Action<Account, T> action)
        {
            var accounts = database.GetTable("account").FindAll<Account>();
            // stop is checked before each account and before each page, so a stop request ends the
            // walk at the next page boundary.
            for (int i = 0; i < accounts.Count && !stop(); i++)
            {
                var account = accounts[i];
                // One access token is fetched per account and reused for all of its pages.
                string token = GetAccessToken(account);
                for (long offset = 0; !stop();)
                {
                    var (page, total) = fetch(token, offset);
                    page.ForEach(row => action(account, row));
                    offset += page.Count;
                    // The walk ends on an empty page or once the rows read reach the reported
                    // total; with a total of 250 the offsets are 0, 100 and 200.
                    if (page.Count == 0 || offset >= total)
                    {
                        break;
                    }
                }
                // Progress is reported as a whole percent after each account: three accounts give
                // 33, 66 and 100. An account cut short by stop still reports its share.
                progress((i + 1) * 100 / accounts.Count);
            }
        }

        /// <summary>
        /// The pages of an account's orders changed since from.
        /// </summary>
        private Func<string, long, (List<CheckoutForm>, long)> CheckoutFormPages(DateTime from)
        {
            return (token, offset) =>
            {
                // Asks for 100 orders per page, the same page size the other Allegro fetches use.
                var response = allegroConnector.GetCheckoutForms(token, from, offset, 100);
                return (response.CheckoutForms, response.TotalCount);
            };
        }

        /// <summary>
        /// Records one run of a long job in the task table: its dates, duration, status and
        /// message (the job's, or the error's).
        /// </summary>
        internal TaskEntry RunTask(string name, Func<string> work)
        {
            var task = (TaskEntry)database.GetTable("task").Create();
            task.Name = name;
            task.AddedAt = DateTime.UtcNow;
            // The row is written as "proceed" before the job runs, so a running job already shows
            // in the task list.
            task.Status = "proceed";
            task.Update(false);
            Logger.Info(GetType().Name, "Zadanie: " + name);
            try
            {
                // A null message is stored as an empty string.
                task.Message = work() ?? "";
                task.Status = "finished";
            }
            catch (Exception ex)
            {
                Logger.Error(GetType().Name, ex);
                // An AggregateException is reduced to its innermost exception, so the stored
                // message is the real cause, not the wrapper's text.
                task.Message = (ex is AggregateException ? ex.GetBaseException() : ex).Message;
                task.Status = "error";
            }
            task.ProcessedAt = DateTime.UtcNow;
            // Both times are UTC; the duration is truncated to whole seconds.
            task.Duration = (long)(task.ProcessedAt - task.AddedAt).TotalSeconds;
            task.Update(false);
            // Errors are logged and recorded in the task rather than thrown, so callers check
            // Status for "error".
            return task;
        }

        /// <summary>
        /// Shows a failed job's error to the user.
        /// </summary>
        private void ShowTaskError(TaskEntry task)
        {
            if (task.Status == "error")
            {
                MessageBox.Show(this, task.Name + ": " + task.Message, App.NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs a long job on its own thread with the tab's progress bar and stop button shown;
        /// done runs on the window's thread afterwards with the job's message.
        /// </summary>
        private void RunInBackground(string name, ToolStripProgressBar bar, ToolStripButton stop, Func<Action<int>, string> work, Action<string> done)
        {
            bar.Value = 0;
            bar.Visible = bar.Enabled = stop.Visible = stop.Enabled = true;
            new Thread(() =>
            {
                // work runs inside RunTask, so its exceptions end up in the task. Each progress
                // value is clamped to 0-100 and posted to the window's thread with BeginInvoke,
                // since the bar cannot be touched from this thread.
                var task = RunTask(name, () => work(p => BeginInvoke(new Action(() => bar.Value = Math.Max(0, Math.Min(100, p))))));
                // Hiding the bar, done, the task list refresh and the error dialog all run on the
                // window's thread, in that order, after the job ends.
                BeginInvoke(new Action(() =>
                {
                    bar.Visible = stop.Visible = false;
                    done(task.Message);
                    RefreshTasks();
                    ShowTaskError(task);
                }));
            }) { IsBackground = true }.Start();
        }

        private void ShowError(Exception ex)
        {
            Logger.Error(GetType().Name, ex);
            // Shows the innermost cause of an AggregateException, the same way RunTask stores it.
            MessageBox.Show(this, (ex is AggregateException ? ex.GetBaseException() : ex).Message, App.NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Asks for values in a small dialog; null when cancelled. A field whose name starts with
        /// '*' is masked.
        /// </summary>
        internal static string[] Prompt(IWin32Window owner, string title, string[] fields, string[] values)
        {
            // fields and values are read by the same index, so values needs at least as many
            // entries as fields; each field adds 45 pixels of height.
            using (var form = new Form { Text = title, FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, MinimizeBox = false, StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(380, 50 + fields.Length * 45) })
            {
                var boxes = new List<TextBox>();
                for (int i = 0; i < fields.Length; i++)
                {
                    // The '*' marker is removed from the label text and only decides the masking
                    // on the next line.
                    form.Controls.Add(new Label { Text = fields[i].TrimStart('*'), Location = new Point(12, 10 + i * 45), AutoSize = true });
                    var box = new TextBox { Location = new Point(12, 28 + i * 45), Width = 356, Text = values[i], UseSystemPasswordChar = fields[i].StartsWith("*") };
                    boxes.Add(box);
                    form.Controls.Add(box);
                }
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(212, 18 + fields.Length * 45) };
                var cancel = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Location = new Point(293, 18 + fields.Length * 45) };
                form.Controls.Add(ok);
                form.Controls.Add(cancel);
                // Enter presses OK and Esc presses Anuluj.
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                // Entered values come back trimmed, in the order of fields.
                return form.ShowDialog(owner) == DialogResult.OK ? boxes.Select(b => b.Text.Trim()).ToArray() : null;
            }
        }

        // ---- Log tab ----

        private static readonly string[][] LogLevels =
        {
            new[] { Logger.DEBUG, Logger.INFO, Logger.WARNING, Logger.ERROR },
            new[] { Logger.INFO, Logger.WARNING, Logger.ERROR },
            new[] { Logger.WARNING, Logger.ERROR },
            new[] { Logger.ERROR },
        };

        /// <summary>
        /// Shows the chosen day's log lines of the chosen level and above.
        /// </summary>
        internal void LoadLog()
        {
            string path = Logger.GetPath(LogDateTimePicker.Value);
            // The combo box index picks the row of LogLevels; -1 (no selection) is raised to 0,
            // the row with all four levels.
            var levels = LogLevels[Math.Max(0, LogLevelComboBox.SelectedIndex)];
            // Without a file, the current time is stored, so the refresh timer reloads only once
            // the file is written after now.
            LogPathLastModified = File.Exists(path) ? File.GetLastWriteTime(path) : DateTime.Now;
            string[] lines;
            try
            {
                lines = File.Exists(path) ? File.ReadAllLines(path) : new string[0];
            }
            catch (IOException)
            {
                // An IOException, such as a file held by a writer, leaves the text box showing its
                // previous lines.
                return;
            }
            // A line that does not start with a date continues the entry above it and shows with it.
            bool entryShown = false;
            // Where runs the lambda once per line in order, so entryShown carries the last dated
            // line's decision to the undated lines after it; undated lines before the first dated
            // line are hidden.
            LogTextBox.Lines = lines.Where(line => entryShown = Regex.IsMatch(line, @"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d ") ? levels.Any(level => line.Contains(" [" + level + "] ")) : entryShown).ToArray();
            // The caret goes to the end so the newest lines are in view.
            LogTextBox.SelectionStart = LogTextBox.TextLength;
            LogTextBox.ScrollToCaret();
        }

        private void LogDateNextButton_Click(object sender, EventArgs e)
        {
            LogDateTimePicker.Value = LogDateTimePicker.Value.AddDays(1);
        }

        private void LogDatePrevButton_Click(object sender, EventArgs e)
        {
            LogDateTimePicker.Value = LogDateTimePicker.Value.AddDays(-1);
        }

        private void LogDateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            if (!LogTabPageInitialization)
            {
                LoadLog();
            }
        }

        private void LogLevelComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!LogTabPageInitialization)
            {
                LoadLog();
            }
        }

        private void LogRefreshTimer_Tick(object sender, EventArgs e)
        {
            string path = Logger.GetPath(LogDateTimePicker.Value);
            // Reloads only when the day's file was written after the last load, so an unchanged
            // file is not read again on each tick.
            if (File.Exists(path) && File.GetLastWriteTime(path) > LogPathLastModified)
            {
                LoadLog();
            }
        }
    }
}
