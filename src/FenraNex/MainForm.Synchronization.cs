/*
 * Loads and saves the Synchronization tab's settings and runs what they turn on: a timer that
 * fetches orders and may export them, a reminder balloon that counts waiting work, hiding to the
 * tray, a Run-key autostart entry and the setup wizard. InitializeSynchronizationTabPage fills the
 * controls while SynchronizationTabPageInitialization is set. The change handlers that this fires
 * check the flag, so loading does not write the same values back. Timers are still applied during
 * loading, so saved settings start fetching and reminders at once. Both SynchronizationTimer and
 * the fetch button end in AutoFetchButton_Click, and the two paths differ only in whether errors
 * pop up.
 */
using System;
using System.Windows.Forms;
using BravolioCoreLinker.Database.Models.Allegro;
using BravolioCoreLinker.Utilities;
using FenraNex.Forms;
using Microsoft.Win32;

namespace FenraNex
{
    /// <summary>
    /// The Synchronization tab: automatic fetch and export, reminders, tray, autostart, wizard.
    /// </summary>
    public partial class MainForm
    {
        /// <summary>
        /// Per-user registry path that is read at load and written by SetAutostart; a value under
        /// it named App.NAME is what marks autostart as on.
        /// </summary>
        private const string AUTOSTART_KEY = @"Software\Microsoft\Windows\CurrentVersion\Run";

        /// <summary>
        /// Shows the saved values; SynchronizationTabPageInitialization keeps this from counting
        /// as edits.
        /// </summary>
        private void InitializeSynchronizationTabPage()
        {
            // Each assignment below raises its control's change handler; while this flag is set
            // those handlers skip Config writes, and the flag must be cleared at the end or later
            // user edits would not be saved either.
            SynchronizationTabPageInitialization = true;
            SynchronizationIntervalComboBox.SelectedItem = Config.ReadValue("SynchronizationInterval", "15", false);
            SynchronizationFromComboBox.SelectedIndex = int.Parse(Config.ReadValue("SynchronizationFrom", "0", false));
            SynchronizationAutoFetchCheckBox.Checked = Config.ReadValue("SynchronizationAutoFetch", "No", false) == "Yes";
            SynchronizationAutoExportCheckBox.Checked = Config.ReadValue("SynchronizationAutoExport", "No", false) == "Yes";
            ReminderCheckBox.Checked = Config.ReadValue("Reminder", "No", false) == "Yes";
            MinimizeToTrayCheckBox.Checked = Config.ReadValue("MinimizeToTray", "No", false) == "Yes";
            // A missing Run key gives null through ?. and so leaves the box unchecked instead of
            // throwing.
            AutostartCheckBox.Checked = Registry.CurrentUser.OpenSubKey(AUTOSTART_KEY)?.GetValue(App.NAME) != null;
            SynchronizeItemsLinkingCheckBox.Checked = Config.ReadValue("l", "No", true) == "Yes";
            SynchronizeStocksIntervalComboBox.SelectedItem = Config.ReadValue("SynchronizeStocksInterval", "60", false);
            SynchronizeStocksCheckBox.Checked = Config.ReadValue("m", "No", true) == "Yes";
            SynchronizationTabPageInitialization = false;
        }

        private void SaveSynchronizationValue(string key, string value)
        {
            // Writes happen only on user edits, but the timer lines below run in both cases, so
            // loading the tab already arms the timer.
            if (!SynchronizationTabPageInitialization)
            {
                Config.WriteValue(key, value);
            }
            // Minutes to milliseconds: the default "15" gives 15 * 60000 = 900000 ms, and a null
            // selection falls back to the same 15.
            SynchronizationTimer.Interval = int.Parse((string)SynchronizationIntervalComboBox.SelectedItem ?? "15") * 60000;
            // Only the auto-fetch box starts or stops the timer; the export box is read again on
            // each run in AutoFetchButton_Click.
            SynchronizationTimer.Enabled = SynchronizationAutoFetchCheckBox.Checked;
        }

        private void SynchronizationAutoCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            SaveSynchronizationValue("SynchronizationAutoFetch", SynchronizationAutoFetchCheckBox.Checked ? "Yes" : "No");
        }

        private void SynchronizationAutoExportCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            SaveSynchronizationValue("SynchronizationAutoExport", SynchronizationAutoExportCheckBox.Checked ? "Yes" : "No");
        }

        private void SynchronizationIntervalComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveSynchronizationValue("SynchronizationInterval", (string)SynchronizationIntervalComboBox.SelectedItem);
        }

        private void SynchronizationFromComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveSynchronizationValue("SynchronizationFrom", SynchronizationFromComboBox.SelectedIndex.ToString());
        }

        private void SynchronizationTimer_Tick(object sender, EventArgs e)
        {
            // Passing the timer as sender is what keeps scheduled runs from showing error dialogs
            // in AutoFetchButton_Click.
            AutoFetchButton_Click(sender, e);
        }

        private void AutoFetchButton_Click(object sender, EventArgs e)
        {
            if (!Licensed)
            {
                return;
            }
            FormTaskBreak = false;
            // Exports left this month: for example, 100 allowed minus 30 already exported gives a
            // limit of 70 for this run.
            long available = FormExportedCountAvailable - CountExportedInMonth();
            var task = RunTask("Automatyczne pobieranie zamówień", () => AutoFetch(GetFetchFrom(), SynchronizationAutoExportCheckBox.Checked && invoiceSystemConnector != null, available));
            NotifyToolStripLabel.Text = task.Message;
            // Errors pop up only when the button was clicked; timer runs report only through the
            // status label and the task list.
            if (sender == AutoFetchButton)
            {
                ShowTaskError(task);
            }
            RefreshForms();
            RefreshTasks();
        }

        /// <summary>
        /// Fetches new orders as the Orders tab does, then, with export on, exports the new ones
        /// (at most limit of them).
        /// </summary>
        internal string AutoFetch(DateTime from, bool export, long limit)
        {
            string message = FetchForms(from, p => { });
            if (export)
            {
                // Exports every order in the form table that is still in the new status, ordered
                // by id, capped at limit, and appends its message after a semicolon.
                message += "; " + ExportForms(database.GetTable("form").FindAll<AllegroOrder>("status = @p0", "id", AllegroOrder.STATUS_NEW), limit);
            }
            return message;
        }

        // ---- reminders ----

        private void ReminderCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The timer follows the box even during loading, so a saved "Yes" starts reminders at
            // startup; only the Config write is skipped then.
            ReminderTimer.Enabled = ReminderCheckBox.Checked;
            if (!SynchronizationTabPageInitialization)
            {
                Config.WriteValue("Reminder", ReminderCheckBox.Checked ? "Yes" : "No");
            }
        }

        private void ReminderTimer_Tick(object sender, EventArgs e)
        {
            // Timer ticks need a licence, while the button click shows the balloon without that
            // check.
            if (Licensed)
            {
                ReminderShowButton_Click(sender, e);
            }
        }

        private void ReminderShowButton_Click(object sender, EventArgs e)
        {
            // The icon is made visible only for the balloon and is hidden again in
            // NotifyIcon_BalloonTipClosed.
            ReminderIcon.Visible = true;
            ReminderIcon.ShowBalloonTip(10000, "Przypominacz", GetReminderText(), ToolTipIcon.Warning);
        }

        /// <summary>
        /// The counts of orders waiting and of offers, delivery and payment methods not linked.
        /// </summary>
        internal string GetReminderText()
        {
            long forms = database.GetTable("form").Count("status IN (@p0, @p1)", AllegroOrder.STATUS_NEW, AllegroOrder.STATUS_PACKED);
            // An offer counts as unlinked when its id is absent from the LINKED_ITEMS subquery,
            // which is spliced into the condition text.
            long items = database.GetTable("item").Count("id NOT IN (" + LINKED_ITEMS + ")");
            long shipments = database.GetTable("shipment").Count("product_code = ''");
            long paymentMethods = database.GetTable("payment_method").Count("payment_form_code = ''");
            return "Zamówienia do obsłużenia: " + forms + "\r\nNiepowiązane aukcje: " + items + "\r\nNiepowiązane sposoby dostawy: " + shipments + "\r\nNiepowiązane formy płatności: " + paymentMethods;
        }

        private void NotifyIcon_BalloonTipClosed(object sender, EventArgs e)
        {
            // Only the reminder icon is hidden after its balloon closes; any other sender is left
            // as it is.
            if (sender == ReminderIcon)
            {
                ReminderIcon.Visible = false;
            }
        }

        // ---- tray and autostart ----

        private void MinimizeToTrayCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!SynchronizationTabPageInitialization)
            {
                Config.WriteValue("MinimizeToTray", MinimizeToTrayCheckBox.Checked ? "Yes" : "No");
            }
        }

        private void MainForm_Resize(object sender, EventArgs e)
        {
            if (MinimizeToTrayCheckBox.Checked && WindowState == FormWindowState.Minimized)
            {
                Hide();
                NotifyIcon.Visible = true;
            }
        }

        private void NotifyIcon_Click(object sender, EventArgs e)
        {
            // Show comes before the state is restored, and Activate brings the window to the
            // front; the tray icon is then hidden, so the window and the icon are not both
            // showing.
            Show();
            WindowState = FormWindowState.Normal;
            Activate();
            NotifyIcon.Visible = false;
        }

        private void AutostartCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Skipped during loading, because the box was just set from the registry itself.
            if (!SynchronizationTabPageInitialization)
            {
                SetAutostart(AutostartCheckBox.Checked);
            }
        }

        /// <summary>
        /// Adds the program to, or removes it from, the current user's Run key.
        /// </summary>
        internal void SetAutostart(bool on)
        {
            using (var key = Registry.CurrentUser.CreateSubKey(AUTOSTART_KEY))
            {
                if (on)
                {
                    // The path is quoted so that an executable path containing spaces still runs
                    // as one command.
                    key.SetValue(App.NAME, "\"" + Application.ExecutablePath + "\"");
                }
                else if (key.GetValue(App.NAME) != null)
                {
                    // Reached only when the value exists, because DeleteValue with one argument
                    // throws on a missing value; turning autostart off twice is therefore
                    // harmless.
                    key.DeleteValue(App.NAME);
                }
            }
        }

        // ---- wizard ----

        private void SynchronizationWizardButton_Click(object sender, EventArgs e)
        {
            ShowWizard(true);
        }

        /// <summary>
        /// Shows the wizard when a step is left (always, when asked for); 'Dalej' opens the tab of
        /// the current step.
        /// </summary>
        private void ShowWizard(bool always)
        {
            var wizard = new WizardForm();
            wizard.Initialize();
            // Step 7 or above means no step is left; the button passes always as true and shows
            // the wizard even then.
            if (!always && wizard.Step >= 7)
            {
                return;
            }
            var result = wizard.ShowDialog(this);
            // The hide choice is saved as "h" = "Yes" whichever button closed the dialog, and
            // nothing here sets it back to "No".
            if (wizard.HideCheckBox.Checked)
            {
                Config.WriteValue("h", "Yes");
            }
            if (result == DialogResult.OK && wizard.Step < 7)
            {
                MainTabControl.SelectedTab = GetWizardTab(wizard.Step);
            }
        }

        internal TabPage GetWizardTab(int step)
        {
            // Steps are 1-based: step 1 gives AccountTabPage and step 3 gives ShipmentTabPage, and
            // a step outside 1 to 6 throws IndexOutOfRangeException.
            return new[] { AccountTabPage, SystemTabPage, ShipmentTabPage, PaymentMethodTabPage, ItemTabPage, FormTabPage }[step - 1];
        }
    }
}
