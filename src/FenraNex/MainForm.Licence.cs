/*
 * Keeps the program's licence state in step with the licence server and locks the window when the
 * program may not be used. RegisterInstance runs on a timer and after a key is loaded: it sends
 * the instance ID and version, then stores the returned status and licence. ApplyLicence runs on
 * its own timer and reads that shared state together with the invoice-system connection. It then
 * either shows the lock window with the buttons that fit, or copies the licence limits into the
 * labels and into fields used elsewhere. The About tab part compares the running version with what
 * the update server reports and can hand over to the launcher.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Windows.Forms;
using BravolioCoreLinker;
using BravolioCoreLinker.Utilities;
using FenraNex.Forms;
using Newtonsoft.Json.Linq;

namespace FenraNex
{
    /// <summary>
    /// The licence, the instance's registration, the lock and the About tab.
    /// </summary>
    public partial class MainForm
    {
        /// <summary>
        /// Only the licence server's answer sets this; nothing local makes a licence valid.
        /// </summary>
        private Licence Licence = null;

        /// <summary>
        /// Per-licence limits that ApplyLicence copies from Licence only when it unlocks the
        /// window; while the window is locked they keep their previous values.
        /// </summary>
        private long LicenceAccountsAvailable = 0;
        private long LicenceCouriersAvailable = 0;

        /// <summary>
        /// Reads instance_id from Config and offers a new GUID in "N" form (32 hex digits, no
        /// hyphens) as the default; Config is read again on every access.
        /// </summary>
        internal string InstanceId => Config.ReadValue("instance_id", Guid.NewGuid().ToString("N"), true);

        /// <summary>
        /// True only when a licence is present and unexpired and the last registration succeeded
        /// without demanding an update; a failed registration clears both Licence and ServerStatus,
        /// which makes this false.
        /// </summary>
        private bool Licensed => Licence != null && !Licence.IsExpired(DateTime.UtcNow) && ServerStatus != null && !ServerStatus.UpdateRequired;

        private void InstanceRegisterTimer_Tick(object sender, EventArgs e)
        {
            // Each tick refreshes ServerStatus and Licence; ApplyLicence, on its own timer, then
            // acts on what this stored.
            RegisterInstance();
        }

        /// <summary>
        /// Registers this instance with the licence server; a refusal leaves ServerStatus null.
        /// </summary>
        internal void RegisterInstance()
        {
            // The label is set before the server is contacted, so the ID is visible even when
            // registration fails.
            InstanceIdLabel.Text = "ID instancji: " + InstanceId;
            try
            {
                // Licence is always replaced from the server's answer, so a key loaded by
                // LicenceLoadButton_Click counts only if the server then returns that licence
                // here.
                ServerStatus = licenceConnector.RegisterInstance(InstanceId, App.VERSION);
                Licence = ServerStatus?.Licence;
            }
            catch (LicenceException ex)
            {
                // Only LicenceException is caught, and Licence is cleared along with ServerStatus
                // so ApplyLicence shows the missing-licence lock; other exceptions reach the
                // caller.
                Logger.Warning(GetType().Name, ex.Message);
                ServerStatus = null;
                Licence = null;
            }
        }

        private void InstanceIdLabel_Click(object sender, EventArgs e)
        {
            // Copies the ID for the user to pass on and confirms what was copied.
            Clipboard.SetText(InstanceId);
            MessageBox.Show(this, "Skopiowano identyfikator instancji: " + InstanceId, App.NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void LicenceRestrictionTimer_Tick(object sender, EventArgs e)
        {
            ApplyLicence();
        }

        /// <summary>
        /// Locks the window with the message and buttons that fit, or, with a valid licence, fills
        /// the Licence tab and its limits and lifts the lock.
        /// </summary>
        internal void ApplyLicence()
        {
            // Each blocking condition adds one message and the buttons that resolve it, and any
            // message keeps the lock. Example: with no licence and no accounting connection, two
            // messages are joined by a blank line and the buttons are
            // "SystemConfigureButton,LicenceOrderButton,LicenceKeyButton"; the configure button
            // comes first because it is inserted at index 0.
            var messages = new List<string>();
            var buttons = new List<string>();
            if (ServerStatus != null && ServerStatus.UpdateRequired)
            {
                messages.Add("Serwer licencji wymaga aktualizacji programu.");
                buttons.Add("ApplicationUpdateButton");
            }
            if (Licence == null)
            {
                messages.Add("Brak ważnej licencji programu. Wprowadź klucz licencji lub zamów nową licencję.");
                buttons.Add("LicenceOrderButton");
                buttons.Add("LicenceKeyButton");
            }
            else if (Licence.IsExpired(DateTime.UtcNow))
            {
                messages.Add("Licencja wygasła " + Utils.DateTimeToStringWithTime(Licence.ValidTo) + ".");
                buttons.Add("LicenceRenewButton");
                buttons.Add("LicenceKeyButton");
            }
            // OpenInvoiceSystemConnector is tried only while no connector exists, so a connector
            // that is already open is not tested again here.
            if (invoiceSystemConnector == null && !OpenInvoiceSystemConnector())
            {
                messages.Add("Nie można połączyć się z systemem księgowym.");
                buttons.Insert(0, "SystemConfigureButton");
            }

            if (messages.Count > 0)
            {
                // The tabs are disabled as well as covered, so they cannot be used around the lock
                // form.
                MainTabControl.Enabled = false;
                // A lock form that was never made or has been disposed is replaced with a new one.
                if (lockForm == null || lockForm.IsDisposed)
                {
                    lockForm = new LockForm();
                }
                string message = string.Join("\r\n\r\n", messages);
                // The form is shown again only when it is hidden or its message changed, so timer
                // ticks with an unchanged state leave the visible lock as it is.
                if (!lockForm.Visible || lockForm.MessageLabel.Text != message)
                {
                    lockForm.Hide();
                    lockForm.Show(this, message, string.Join(",", buttons));
                }
                return;
            }

            // Reaching this point means Licence is non-null and unexpired, because each other case
            // added a message and returned above.
            LicenceTypeLabel.Text = "Licencja: " + Licence.Type;
            LicenceIdLabel.Text = Licence.Id;
            LicenceValidityLabel.Text = Utils.DateTimeToStringWithTime(Licence.ValidTo);
            LicenceCompanyNameLabel.Text = Licence.CompanyName;
            LicenceCompanyVatIdLabel.Text = Licence.CompanyVatId;
            LicenceCompanyEmailLabel.Text = Licence.CompanyEmail;
            LicenceTermsTextBox.Text = Licence.Terms;
            LicenceAllegroAccountsNumberLabel.Text = Licence.AllegroAccounts.ToString();
            LicenceAllegroItemsNumberLabel.Text = Licence.AllegroItems.ToString();
            LicenceNumberOfOrdersPerMonthLabel.Text = Licence.OrdersPerMonth.ToString();
            LicenceNumberOfMonthsInHistoryLabel.Text = Licence.MonthsInHistory.ToString();
            LicenceNumberOfApplicationInstancesLabel.Text = Licence.ApplicationInstances.ToString();
            LicenceCouriersNumberLabel.Text = Licence.Couriers.ToString();
            // The history limit counts back from now: with MonthsInHistory 12, HistoryMinDate is
            // one year ago, and GetFetchFrom never goes earlier than that.
            HistoryMinDate = DateTime.UtcNow.AddMonths(-(int)Licence.MonthsInHistory);
            FormExportedCountAvailable = Licence.OrdersPerMonth;
            ItemLinkedCountAvailable = Licence.AllegroItems;
            LicenceAccountsAvailable = Licence.AllegroAccounts;
            LicenceCouriersAvailable = Licence.Couriers;
            // Called after every limit is set, so the usage labels show the new values.
            UpdateUsageLabels();
            // With fewer than 7 days left (for example ValidTo 3 days ahead) a 10-second balloon
            // warns. Because this runs on every timer tick, the warning repeats for as long as the
            // condition holds.
            if (Licence.ValidTo - DateTime.UtcNow < TimeSpan.FromDays(7))
            {
                LicenceNotifyIcon.Visible = true;
                LicenceNotifyIcon.ShowBalloonTip(10000, "Licencja", "Licencja programu wygasa " + Utils.DateTimeToStringWithTime(Licence.ValidTo) + ".", ToolTipIcon.Warning);
            }
            if (lockForm != null && !lockForm.IsDisposed && lockForm.Visible)
            {
                // The lock form is closed only if it is currently showing.
                lockForm.Close(true);
            }
            MainTabControl.Enabled = true;
        }

        private void LicenceNotifyIcon_BalloonTipClosed(object sender, EventArgs e)
        {
            // The tray icon is hidden once the balloon closes, so it appears only while a warning
            // is shown.
            LicenceNotifyIcon.Visible = false;
        }

        public void LicenceLoadButton_Click(object sender, EventArgs e)
        {
            // A null result or an empty first value ends the handler before anything is sent.
            var values = Prompt(this, "Klucz licencji", new[] { "Wprowadź klucz nowej licencji:" }, new[] { "" });
            if (values == null || values[0] == "")
            {
                return;
            }
            try
            {
                // LoadKey's result is stored first, but RegisterInstance right after replaces
                // Licence with what registration returns.
                Licence = licenceConnector.LoadKey(InstanceId, values[0]);
                Logger.Info(GetType().Name, "Wczytano klucz licencji");
                RegisterInstance();
            }
            catch (LicenceException ex)
            {
                Logger.Warning(GetType().Name, ex.Message);
                MessageBox.Show(this, ex.Message, App.NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Runs whether or not loading succeeded, so the lock and the Licence tab reflect the
            // final state.
            ApplyLicence();
        }

        public void LicenceRenewButton_Click(object sender, EventArgs e)
        {
            // The renewal address carries this instance's ID in its instance query parameter.
            OpenAddress(App.URL_RENEW + "?instance=" + InstanceId);
        }

        private void OpenAddress(string address)
        {
            try
            {
                // A failure to open the address is logged only, and the user sees no message.
                Process.Start(address);
            }
            catch (Exception ex)
            {
                Logger.Error(GetType().Name, ex);
            }
        }

        // ---- About tab ----

        internal void LoadAbout()
        {
            AboutProgramNameLabel.Text = App.NAME + " " + App.VERSION;
            // A missing CHANGELOG.txt next to the executable leaves the box empty instead of
            // failing.
            string changelog = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CHANGELOG.txt");
            AboutChangelogTextBox.Text = File.Exists(changelog) ? File.ReadAllText(changelog) : "";
            // Waits for the update server, for up to the 10-second timeout of GetLatestVersion.
            string latest = GetLatestVersion();
            // Versions are compared as ordinal strings, character by character: "2.1" is newer
            // than "2.0" because '1' > '0'. A null latest hides both the notice and the update
            // button.
            bool newer = latest != null && string.CompareOrdinal(latest, App.VERSION) > 0;
            AboutNewVersionLabel.Visible = AboutUpdateButton.Visible = newer;
            AboutNewVersionLabel.Text = newer ? "Dostępna jest nowa wersja: " + latest : "";
        }

        /// <summary>
        /// The newest version the update server offers, or null when it offers none.
        /// </summary>
        internal static string GetLatestVersion()
        {
            try
            {
                // The client serves a single request and is disposed afterwards.
                using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) })
                {
                    // .Result waits synchronously, and its failures arrive wrapped in
                    // AggregateException, which is why the log below uses GetBaseException.
                    var answer = JObject.Parse(client.GetStringAsync(Properties.Settings.Default.GetLatestVersionUrl).Result);
                    // Anything other than Status "OK" with a non-empty Version yields null, the
                    // same result as a failed request.
                    return (string)answer["Status"] == "OK" && !string.IsNullOrEmpty((string)answer["Version"]) ? (string)answer["Version"] : null;
                }
            }
            catch (Exception ex)
            {
                Logger.Warning(typeof(MainForm).Name, "Brak informacji o najnowszej wersji: " + ex.GetBaseException().Message);
                return null;
            }
        }

        private void AboutOpenWebsiteButton_Click(object sender, EventArgs e)
        {
            OpenAddress(App.URL_WEBSITE);
        }

        private void AboutReportIssueButton_Click(object sender, EventArgs e)
        {
            OpenAddress(App.URL_REPORT_ISSUE);
        }

        /// <summary>
        /// Starts the launcher, which installs the newest version, and closes this one.
        /// </summary>
        public void AboutUpdateButton_Click(object sender, EventArgs e)
        {
            try
            {
                // UseShellExecute false starts the launcher executable directly. Close runs only
                // after the start succeeded, so on an error the program stays open and the error
                // is shown.
                Process.Start(new ProcessStartInfo(Properties.Settings.Default.LauncherPath) { UseShellExecute = false });
                Close();
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }
    }
}
