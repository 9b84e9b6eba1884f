/*
 * Manages three configured connections: Allegro accounts, accounting systems and couriers, each
 * kept in a database table and mirrored into its own list view by a Refresh method. Every refresh
 * ends by updating the usage labels, which compare list counts with licence limits, and the
 * status-bar labels. Accounts sign in through the device flow on a ThreadForm worker; their tokens
 * live in the account row, and GetAccessToken refreshes them on demand. Accounting systems and
 * couriers are stored only after their service accepts the settings, and the shared
 * invoiceSystemConnector field is reopened after each save, delete or refresh of a system.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BravolioAllegroConnector;
using BravolioAllegroConnector.Api.Failures;
using BravolioCoreLinker.BillingSystem;
using BravolioCoreLinker.Database.Models.Accounting;
using BravolioCoreLinker.Database.Models.Allegro;
using BravolioCoreLinker.Utilities;
using FenraNex.Forms;

namespace FenraNex
{
    /// <summary>
    /// The Allegro accounts, the accounting system and the couriers.
    /// </summary>
    public partial class MainForm
    {
        // ---- Allegro accounts ----

        internal void RefreshAccounts()
        {
            AccountListView.Items.Clear();
            // The always-true condition lists every account row.
            foreach (var account in database.GetTable("account").FindAll<Account>("1 = 1", "login"))
            {
                AccountListView.Items.Add(new ListViewItem(account.Login) { Tag = account });
            }
            // AccountAddButton_Click checks this count against the licence limit, so the check is
            // only as current as the last refresh.
            TotalAccountNumber = AccountListView.Items.Count;
            FormFilterAccountComboBox.Items.Clear();
            // The first entry stands for all accounts, and the account logins follow it.
            FormFilterAccountComboBox.Items.Add("Wszystkie");
            FormFilterAccountComboBox.Items.AddRange(AccountListView.Items.Cast<ListViewItem>().Select(i => (object)i.Text).ToArray());
            // The previous filter stays selected if its login is still listed; otherwise, e.g.
            // after that account was deleted, the all-accounts entry is chosen.
            FormFilterAccountComboBox.SelectedItem = FormFilterAccountComboBox.Items.Contains(Filters.Account) ? Filters.Account : "Wszystkie";
            UpdateUsageLabels();
            // This contacts Allegro once per account on the UI thread, so a refresh waits for
            // those calls.
            UpdateAllegroStatus();
        }

        /// <summary>
        /// Reads the list views' item counts, so it must run after the lists are reloaded;
        /// accounting systems have no licence limit to show.
        /// </summary>
        private void UpdateUsageLabels()
        {
            AccountLicenceUsageLabel.Text = "Konta: " + TotalAccountNumber + " / " + LicenceAccountsAvailable;
            CourierUsageLabel.Text = "Kurierzy: " + CourierListView.Items.Count + " / " + LicenceCouriersAvailable;
            SystemUsageLabel.Text = "Systemy księgowe: " + SystemListView.Items.Count;
            ItemLicenceUsageLabel.Text = "Powiązane aukcje: " + ItemLinkedCount + " / " + ItemLinkedCountAvailable;
            FormLicenceUsageLabel.Text = "Wyeksportowane w miesiącu: " + FormExportedInMonth + " / " + FormExportedCountAvailable;
        }

        private void AccountAddButton_Click(object sender, EventArgs e)
        {
            // With 3 accounts and a limit of 3, the warning shows. Signing an existing account in
            // again by double-click skips this check.
            if (TotalAccountNumber >= LicenceAccountsAvailable)
            {
                MessageBox.Show(this, "Licencja nie pozwala na dodanie kolejnego konta Allegro.pl (" + LicenceAccountsAvailable + ").", App.NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            SignInAccount(null);
        }

        /// <summary>
        /// Signs an account in through Allegro's device flow: shows the address and the code,
        /// opens the address and waits in a ThreadForm until the user confirms, refuses or the
        /// code expires.
        /// </summary>
        private void SignInAccount(Account account)
        {
            DeviceCode code;
            try
            {
                // If the flow cannot start, the error is shown and no address is opened.
                code = allegroConnector.StartDeviceFlow();
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return;
            }
            // The label below still shows the plain address and the code, so they can be typed in
            // by hand.
            OpenAddress(code.VerificationUriComplete ?? code.VerificationUri);
            // The worker delegate writes message and account, and both are read after Run returns.
            string message = null;
            var form = new ThreadForm();
            form.UpdateLabel("Otwórz adres " + code.VerificationUri + " i potwierdź kod " + code.UserCode);
            form.Run(o =>
            {
                try
                {
                    // The stop function reads the ThreadForm's StopRequest on each check, so
                    // cancelling the form ends polling and yields a null account.
                    account = CompleteSignIn(code, account, () => ((ThreadForm)o).StopRequest);
                    message = account == null ? "Logowanie przerwane." : "Dodano konto " + account.Login + ".";
                }
                catch (Exception ex)
                {
                    Logger.Error(GetType().Name, ex);
                    message = "Logowanie nie powiodło się: " + ex.Message;
                }
                ((ThreadForm)o).Stop();
            });
            // A null account, as after a stop, gives the warning icon.
            MessageBox.Show(this, message, App.NAME, MessageBoxButtons.OK, account == null ? MessageBoxIcon.Warning : MessageBoxIcon.Information);
            // The list is reloaded whatever the outcome, so it shows any row the sign-in created
            // or changed.
            RefreshAccounts();
        }

        /// <summary>
        /// Polls until the device code is confirmed, then reads the login and stores the tokens in
        /// that login's row; a login with no row takes the account signed in again, and only a new
        /// sign-in (account null) creates a row. Null when stopped; a refused or expired code throws
        /// AuthorizationFailure and stores nothing.
        /// </summary>
        internal Account CompleteSignIn(DeviceCode code, Account account, Func<bool> stop)
        {
            // The deadline is counted from when polling starts, using the code's lifetime in
            // seconds.
            DateTime expiresAt = DateTime.UtcNow.AddSeconds(code.ExpiresIn);
            Token token;
            // A null token means the user has not confirmed yet, so polling continues.
            while ((token = allegroConnector.PollDeviceToken(code)) == null)
            {
                if (DateTime.UtcNow > expiresAt)
                {
                    throw new AuthorizationFailure("expired_token", "Kod logowania wygasł.");
                }
                // Waits Interval seconds in 100 ms steps, so a stop is noticed within about 100
                // ms; an Interval of 5 gives 50 steps.
                for (int i = 0; i < code.Interval * 10 && !stop(); i++)
                {
                    Thread.Sleep(100);
                }
                // Checked again after the wait, so a stop ends here without one more poll.
                if (stop())
                {
                    return null;
                }
            }
            string login = allegroConnector.GetLogin(token.AccessToken);
            var table = database.GetTable("account");
            // The row already holding the login wins. For example, re-signing account A while
            // confirming as login B updates B's row and leaves A unchanged.
            account = table.FindOne<Account>("login = @p0", login) ?? account ?? (Account)table.Create();
            // A default creation time marks a row that was not stored before.
            if (account.CreatedAt == default(DateTime))
            {
                account.CreatedAt = DateTime.UtcNow;
            }
            account.Login = login;
            SetToken(account, token);
            Logger.Info(GetType().Name, "Zalogowano konto Allegro.pl " + login);
            return account;
        }

        private void SetToken(Account account, Token token)
        {
            account.AccessToken = token.AccessToken;
            account.RefreshToken = token.RefreshToken;
            // The expiry is taken from the local clock at the time of storing; an ExpiresIn of
            // 43200 gives twelve hours from now.
            account.TokenExpiresAt = DateTime.UtcNow.AddSeconds(token.ExpiresIn);
            account.Update(false);
        }

        /// <summary>
        /// The account's access token, refreshed first when it has expired.
        /// </summary>
        internal string GetAccessToken(Account account)
        {
            // Refreshes a minute early, so a token with 30 seconds left is renewed before use. A
            // failing refresh throws and leaves the stored tokens as they were.
            if (account.TokenExpiresAt <= DateTime.UtcNow.AddMinutes(1))
            {
                SetToken(account, allegroConnector.RefreshToken(account.RefreshToken));
            }
            return account.AccessToken;
        }

        private void AccountListView_DoubleClick(object sender, EventArgs e)
        {
            if (AccountListView.SelectedItems.Count > 0)
            {
                // Starts a new sign-in for the selected account; its row receives the new tokens
                // unless the confirmed login already has another row.
                SignInAccount((Account)AccountListView.SelectedItems[0].Tag);
            }
        }

        private void AccountListView_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter acts like a double-click, and Delete asks before deleting the selected
            // account.
            if (e.KeyCode == Keys.Enter)
            {
                AccountListView_DoubleClick(sender, e);
            }
            else if (e.KeyCode == Keys.Delete && AccountListView.SelectedItems.Count > 0)
            {
                var account = (Account)AccountListView.SelectedItems[0].Tag;
                if (MessageBox.Show(this, "Czy usunąć konto " + account.Login + "?", App.NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    account.Delete();
                    // The login is still readable from the deleted row's object for the log.
                    Logger.Info(GetType().Name, "Usunięto konto Allegro.pl " + account.Login);
                    RefreshAccounts();
                }
            }
        }

        private void AccountRefreshButton_Click(object sender, EventArgs e)
        {
            RefreshAccounts();
        }

        private void AccountTabPage_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Ctrl combinations go to the form-wide handler, Insert adds and F5 reloads, as on the
            // other tabs.
            if (e.Control)
            {
                MainForm_PreviewKeyDown(sender, e);
            }
            else if (e.KeyCode == Keys.Insert)
            {
                AccountAddButton_Click(sender, e);
            }
            else if (e.KeyCode == Keys.F5)
            {
                RefreshAccounts();
            }
        }

        private void AllegroConnectorStatusLabel_Click(object sender, EventArgs e)
        {
            MainTabControl.SelectedTab = AccountTabPage;
        }

        /// <summary>
        /// Shows in the status bar whether the accounts' connection to Allegro works.
        /// </summary>
        private void UpdateAllegroStatus()
        {
            // The status is connected as soon as one account works, and with no accounts it shows
            // no connection. Each failing account is logged, not thrown, and a working one may
            // have its tokens refreshed and stored on the way.
            bool allegro = false;
            foreach (var account in database.GetTable("account").FindAll<Account>())
            {
                try
                {
                    allegroConnector.GetLogin(GetAccessToken(account));
                    allegro = true;
                }
                catch (Exception ex)
                {
                    Logger.Warning(GetType().Name, "Konto " + account.Login + ": " + ex.GetBaseException().Message);
                }
            }
            AllegroConnectorStatusLabel.Text = "Allegro.pl: " + (allegro ? "połączono" : "brak połączenia");
        }

        /// <summary>
        /// Shows in the status bar whether the accounting system is open and a courier is set up.
        /// </summary>
        private void UpdateConnectorStatus()
        {
            // Reflects only whether a connector is held and whether any courier is listed; neither
            // is contacted here.
            InvoiceSystemConnectorStatusLabel.Text = "System księgowy: " + (invoiceSystemConnector != null ? "połączono" : "brak połączenia");
            CourierConnectorStatusLabel.Text = "Kurier: " + (CourierListView.Items.Count > 0 ? "skonfigurowano" : "brak");
        }

        // ---- accounting system ----

        /// <summary>
        /// Opens the configured accounting system's connector; false, with no connector, when
        /// there is none or it does not open.
        /// </summary>
        internal bool OpenInvoiceSystemConnector()
        {
            try
            {
                // The factory builds the connector from the settings stored in the database.
                var connector = InvoiceSystemConnectorFactory.GetConnector(database);
                connector.Open();
                // Assigned only after Open succeeds, so the field holds either an opened connector
                // or null.
                invoiceSystemConnector = connector;
                return true;
            }
            catch (Exception ex)
            {
                Logger.Warning(GetType().Name, "System księgowy: " + ex.GetBaseException().Message);
                invoiceSystemConnector = null;
                return false;
            }
        }

        internal void RefreshSystems()
        {
            SystemListView.Items.Clear();
            foreach (var system in database.GetTable("invoice_system").FindAll<InvoiceSystem>())
            {
                // The columns are name, version, company name and VAT id, as the system reported
                // them when it was saved.
                SystemListView.Items.Add(new ListViewItem(new[] { system.Name, system.Version, system.CompanyName, system.VatId }) { Tag = system });
            }
            UpdateUsageLabels();
            UpdateConnectorStatus();
        }

        private void SystemAddButton_Click(object sender, EventArgs e)
        {
            // No licence limit applies to accounting systems.
            EditInvoiceSystem((InvoiceSystem)database.GetTable("invoice_system").Create());
        }

        private void EditInvoiceSystem(InvoiceSystem system)
        {
            var values = Prompt(this, "System księgowy", new[] { "Adres usługi systemu księgowego:", "Login:", "*Hasło:" }, new[] { system.Address, system.Login, system.Password });
            // A null result leaves the system untouched.
            if (values == null)
            {
                return;
            }
            // The edited values stay in this object even if saving fails; the reload below shows
            // only the stored rows.
            system.Address = values[0];
            system.Login = values[1];
            system.Password = values[2];
            try
            {
                SaveInvoiceSystem(system);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
            // Reloaded after success and failure alike.
            RefreshSystems();
        }

        /// <summary>
        /// Opens the system with the given settings and, once it opens, stores them with the name,
        /// version, company and VAT id it reports; throws, storing nothing, when it does not.
        /// </summary>
        internal void SaveInvoiceSystem(InvoiceSystem system)
        {
            // The connector is built from the edited, not yet stored settings, so Open tests them
            // before anything is saved.
            var connector = InvoiceSystemConnectorFactory.GetConnector(system);
            connector.Open();
            system.Type = "http";
            system.Name = connector.Name;
            system.Version = connector.Version;
            system.CompanyName = connector.CompanyName;
            system.VatId = connector.VatId;
            system.Update(false);
            // Reopens the shared connector from the database so it uses what was just stored; a
            // failure there is only logged.
            OpenInvoiceSystemConnector();
            Logger.Info(GetType().Name, "Zapisano system księgowy " + system.Name + " (" + system.Address + ")");
        }

        /// <summary>
        /// Opens the editor for the first stored accounting system, or for a new one when the table
        /// is empty.
        /// </summary>
        public void SystemListView_ConfigureFirst()
        {
            var system = database.GetTable("invoice_system").FindOne<InvoiceSystem>("1 = 1");
            if (system == null)
            {
                SystemAddButton_Click(this, EventArgs.Empty);
            }
            else
            {
                EditInvoiceSystem(system);
            }
        }

        private void SystemListView_DoubleClick(object sender, EventArgs e)
        {
            if (SystemListView.SelectedItems.Count > 0)
            {
                EditInvoiceSystem((InvoiceSystem)SystemListView.SelectedItems[0].Tag);
            }
        }

        private void SystemListView_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SystemListView_DoubleClick(sender, e);
            }
            else if (e.KeyCode == Keys.Delete && SystemListView.SelectedItems.Count > 0)
            {
                ((InvoiceSystem)SystemListView.SelectedItems[0].Tag).Delete();
                // Deleted without asking, unlike accounts. The connector is reopened so it no
                // longer uses the deleted system, and it becomes null when none is left.
                OpenInvoiceSystemConnector();
                RefreshSystems();
            }
        }

        private void SystemRefreshButton_Click(object sender, EventArgs e)
        {
            // Reopening first lets the status label show whether the system answers now.
            OpenInvoiceSystemConnector();
            RefreshSystems();
        }

        private void SystemTabPage_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.Control)
            {
                MainForm_PreviewKeyDown(sender, e);
            }
            else if (e.KeyCode == Keys.Insert)
            {
                SystemAddButton_Click(sender, e);
            }
            else if (e.KeyCode == Keys.F5)
            {
                SystemRefreshButton_Click(sender, e);
            }
        }

        private void InvoiceSystemConnectorStatusLabel_Click(object sender, EventArgs e)
        {
            MainTabControl.SelectedTab = SystemTabPage;
        }

        // ---- couriers ----

        internal void RefreshCouriers()
        {
            CourierListView.Items.Clear();
            foreach (var courier in database.GetTable("courier").FindAll<Courier>())
            {
                // Each courier is shown as its name followed by the login in parentheses.
                CourierListView.Items.Add(new ListViewItem(courier.Name + " (" + courier.Login + ")") { Tag = courier });
            }
            UpdateUsageLabels();
            UpdateConnectorStatus();
        }

        private void CourierAddButton_Click(object sender, EventArgs e)
        {
            // Counts the listed couriers, so the limit check is only as current as the last
            // reload.
            if (CourierListView.Items.Count >= LicenceCouriersAvailable)
            {
                MessageBox.Show(this, "Licencja nie pozwala na dodanie kolejnego kuriera (" + LicenceCouriersAvailable + ").", App.NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            EditCourier((Courier)database.GetTable("courier").Create());
        }

        private void EditCourier(Courier courier)
        {
            var values = Prompt(this, "Kurier", new[] { "Kurier:", "Login:", "*Hasło:" }, new[] { courier.Name, courier.Login, courier.Password });
            if (values == null)
            {
                return;
            }
            courier.Name = values[0];
            courier.Login = values[1];
            courier.Password = values[2];
            try
            {
                // False means the service refused the credentials; an exception from the check
                // goes to the error dialog instead.
                if (!SaveCourier(courier))
                {
                    MessageBox.Show(this, "Kurier odrzucił login lub hasło.", App.NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
            RefreshCouriers();
        }

        /// <summary>
        /// Stores the courier once its service accepts the credentials; false, storing nothing,
        /// when it refuses them.
        /// </summary>
        internal bool SaveCourier(Courier courier)
        {
            // The courier connector is asked with the entered credentials before anything is
            // stored.
            if (!courierConnector.Check(courier))
            {
                return false;
            }
            courier.Update(false);
            Logger.Info(GetType().Name, "Zapisano kuriera " + courier.Name);
            return true;
        }

        private void CourierListView_DoubleClick(object sender, EventArgs e)
        {
            if (CourierListView.SelectedItems.Count > 0)
            {
                EditCourier((Courier)CourierListView.SelectedItems[0].Tag);
            }
        }

        private void CourierListView_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                CourierListView_DoubleClick(sender, e);
            }
            else if (e.KeyCode == Keys.Delete && CourierListView.SelectedItems.Count > 0)
            {
                ((Courier)CourierListView.SelectedItems[0].Tag).Delete();
                // Deleted without a confirmation question.
                RefreshCouriers();
            }
        }

        private void CourierRefreshButton_Click(object sender, EventArgs e)
        {
            RefreshCouriers();
        }

        private void CourierTabPage_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.Control)
            {
                MainForm_PreviewKeyDown(sender, e);
            }
            else if (e.KeyCode == Keys.Insert)
            {
                CourierAddButton_Click(sender, e);
            }
            else if (e.KeyCode == Keys.F5)
            {
                CourierRefreshButton_Click(sender, e);
            }
        }

        private void CourierConnectorStatusLabel_Click(object sender, EventArgs e)
        {
            MainTabControl.SelectedTab = CourierTabPage;
        }
    }
}
