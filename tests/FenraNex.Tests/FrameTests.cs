/*
 * Tests main-window behaviour end to end on a MainForm built by Stubs. The tests cover saved
 * filters and window bounds, the log tab's level filter, the licence lock and its messages, and
 * the progress dialog. They also cover Ctrl+F-key tab switching, task records, reminder counts,
 * autostart and wizard steps. Several tests reach private controls by field name through
 * Stubs.Field and Stubs.Invoke, so renaming those members breaks them. AboutTests starts a local
 * update server process to check the new-version label.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BravolioCoreLinker;
using BravolioCoreLinker.Database;
using BravolioCoreLinker.Database.Models.System;
using BravolioCoreLinker.Utilities;
using FenraNex.Forms;
using Microsoft.Win32;
using Xunit;

namespace FenraNex.Tests
{
    public class FrameTests
    {
        [Fact]
        public void FiltersAndWindowPlaceComeBackAfterARestart()
        {
            var form = Stubs.NewMainForm();
            form.Bounds = new System.Drawing.Rectangle(40, 50, 900, 700);
            Filters.FormFilterStatus.Add("finished");
            form.SaveFilters();
            // Loading different values over the in-memory filters first means the assertions below
            // pass only if the saved values really come back from Config.
            Filters.Load("{\"FormFilterStatus\":[],\"WindowLeft\":0}");

            Filters.Load(Config.ReadValue("filters", "", false));

            Assert.Contains("finished", Filters.FormFilterStatus);
            Assert.Equal(40, Filters.WindowLeft);
            Assert.Equal(900, Filters.WindowWidth);
            // Filters is shared state, so the added status is removed to keep other tests
            // unaffected.
            Filters.FormFilterStatus.Remove("finished");
        }

        [Fact]
        public void LogTabShowsTheDaysLinesOfTheChosenLevel()
        {
            var form = Stubs.NewMainForm();
            // A unique marker lets the test find its own lines in a log that other tests also
            // write to.
            string marker = Guid.NewGuid().ToString("N");
            Logger.Info("Test", "info " + marker);
            Logger.Warning("Test", "warning " + marker);
            try
            {
                throw new InvalidOperationException("error " + marker);
            }
            catch (InvalidOperationException ex)
            {
                Logger.Error("Test", ex);
            }
            var level = Stubs.Field<ComboBox>(form, "LogLevelComboBox");
            var text = Stubs.Field<TextBox>(form, "LogTextBox");

            // At index 2 the info line is expected to be left out, so the first marker line must
            // be the warning.
            level.SelectedIndex = 2;
            form.LoadLog();

            var lines = text.Lines.SkipWhile(l => !l.Contains(marker)).ToList();
            Assert.Contains("[WARNING] Test: warning " + marker, lines[0]);
            Assert.Contains("[ERROR] Test: System.InvalidOperationException: error " + marker, lines[1]);
            // The third line comes from the logged exception's stack trace, which names this test
            // method.
            Assert.Contains(nameof(LogTabShowsTheDaysLinesOfTheChosenLevel), lines[2]);
        }

        [Fact]
        public void RefusingLicenceServerLeavesTheProgramLocked()
        {
            var form = Stubs.NewMainForm();
            // Registering alone, with no key loaded, leaves the tabs disabled.
            form.RegisterInstance();
            form.ApplyLicence();
            Assert.False(form.MainTabControl.Enabled);

            // LoadKey against this local address is expected to throw LicenceException, and after
            // it the tabs are still disabled.
            Assert.Throws<LicenceException>(() => new LicenceConnector("http://127.0.0.1:8104").LoadKey(form.InstanceId, "AAAA-BBBB"));
            form.ApplyLicence();
            Assert.False(form.MainTabControl.Enabled);
        }

        [Fact]
        public void LockShowsWhatHoldsAtEachCheck()
        {
            var form = Stubs.NewMainForm();
            form.ApplyLicence();
            var lockForm = Stubs.Field<LockForm>(form, "lockForm");
            // Before accounting is configured, the lock message names it and the configure button
            // sits in the form.
            Assert.Contains("systemem księgowym", lockForm.MessageLabel.Text);
            Assert.NotNull(lockForm.SystemConfigureButton.Parent);

            Stubs.ConfigureAccounting(form);
            form.ApplyLicence();
            Assert.DoesNotContain("systemem księgowym", lockForm.MessageLabel.Text);
            // Once accounting is set up, the message drops that part and the button loses its
            // parent, while the lock form stays shown.
            Assert.Null(lockForm.SystemConfigureButton.Parent);
            Assert.True(lockForm.Visible);
        }

        [Fact]
        public void ProgressDialogClosesWhenItsWorkerEndsAtOnce()
        {
            for (int i = 0; i < 5; i++)
            {
                // The worker stops the form straight away; Task.Run with a 10-second wait turns a
                // hang into a failure, and five rounds give a timing race more chances to show.
                Assert.True(System.Threading.Tasks.Task.Run(() => new ThreadForm().Run(o => ((ThreadForm)o).Stop())).Wait(TimeSpan.FromSeconds(10)));
            }
        }

        [Fact]
        public void ControlFunctionKeysFromEveryTabsListsSwitchTabs()
        {
            var form = Stubs.NewMainForm();
            // Each tuple gives the tab whose PreviewKeyDown handler is invoked, the function key
            // pressed together with Control, and the tab that should then be selected.
            foreach (var (handler, key, tab) in new[] { ("FormTabPage", Keys.F2, "ItemTabPage"), ("ItemTabPage", Keys.F1, "FormTabPage"), ("ShipmentTabPage", Keys.F9, "LicenceTabPage"),
                ("PaymentMethodTabPage", Keys.F10, "AboutTabPage"), ("AccountTabPage", Keys.F6, "SystemTabPage"), ("SystemTabPage", Keys.F7, "SynchronizationTabPage"), ("CourierTabPage", Keys.F8, "LogTabPage") })
            {
                Stubs.Invoke(form, handler + "_PreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Control | key));
                Assert.Equal(tab, form.MainTabControl.SelectedTab.Name);
            }
        }

        [Fact]
        public void LongJobIsRecordedAsATaskWithItsOutcome()
        {
            var form = Stubs.NewMainForm();
            form.RunTask("dobre", () => "zrobione");
            form.RunTask("złe", () => throw new InvalidOperationException("awaria"));

            var tasks = DatabaseFactory.GetInstance().GetTable("task").FindAll<TaskEntry>();
            // A returned string becomes the message of a finished task and an exception's message
            // becomes that of an error task, in run order.
            Assert.Equal(new[] { "dobre finished zrobione", "złe error awaria" }, tasks.Select(t => t.Name + " " + t.Status + " " + t.Message));
        }

        [Fact]
        public void ReminderCountsWaitingOrdersAndUnlinkedOffers()
        {
            var form = Stubs.NewMainForm();
            Stubs.SignIn(form, "sklep-alfa");
            form.FetchForms(new DateTime(2000, 1, 1), p => { });
            form.FetchItems(p => { });
            // After fetching from 2000 onward, the data Stubs serves should give three waiting
            // orders and three unlinked offers.
            Assert.StartsWith("Zamówienia do obsłużenia: 3\r\nNiepowiązane aukcje: 3\r\nNiepowiązane sposoby dostawy: 0", form.GetReminderText());
        }

        [Fact]
        public void AutostartAddsAndRemovesTheRunKeyValue()
        {
            var form = Stubs.NewMainForm();
            form.SetAutostart(true);
            Assert.NotNull(Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run").GetValue(App.NAME));
            form.SetAutostart(false);
            Assert.Null(Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run").GetValue(App.NAME));
        }

        [Fact]
        public void WizardStepFollowsWhatIsConfigured()
        {
            var form = Stubs.NewMainForm();
            var wizard = new WizardForm();
            wizard.Initialize();
            Assert.Equal(1, wizard.Step);
            Stubs.SignIn(form, "sklep-alfa");
            Stubs.ConfigureAccounting(form);
            wizard.Initialize();
            // With an account signed in and accounting configured, the wizard moves to step 3,
            // which maps to ShipmentTabPage.
            Assert.Equal(3, wizard.Step);
            Assert.Equal("Sposoby dostawy", form.GetWizardTab(wizard.Step).Text);
        }
    }
}

namespace FenraNex.Tests
{
    public class AboutTests
    {
        [Fact]
        public void AboutTabOffersTheUpdateServersNewerVersion()
        {
            string stubs = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binaries until it finds a directory containing stubs; TrimEnd
            // drops a trailing slash so that GetDirectoryName moves up one level each time.
            while (!Directory.Exists(Path.Combine(stubs, "stubs")))
            {
                stubs = Path.GetDirectoryName(stubs.TrimEnd('/'));
            }
            // Starts the update server script under python3 on port 8106 with version 9.99.999;
            // the finally block kills the process even when an assertion fails.
            using (var server = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("python3", "updates.py 8106 9.99.999 .") { WorkingDirectory = Path.Combine(stubs, "stubs"), UseShellExecute = false }))
            {
                try
                {
                    var form = Stubs.NewMainForm();
                    Environment.SetEnvironmentVariable("FENRANEX_GET_LATEST_VERSION_URL", "http://127.0.0.1:8106/api/v2/version");
                    // Polls up to 50 times at 100 ms, about 5 seconds, until the server answers,
                    // because the process needs time to start listening.
                    for (int i = 0; i < 50 && MainForm.GetLatestVersion() == null; i++)
                    {
                        System.Threading.Thread.Sleep(100);
                    }
                    form.LoadAbout();
                    var label = Stubs.Field<Label>(form, "AboutNewVersionLabel");
                    Assert.Equal("Dostępna jest nowa wersja: 9.99.999", label.Text);
                }
                finally
                {
                    // Points the variable at port 8105 rather than leaving it on this server,
                    // which is killed next.
                    Environment.SetEnvironmentVariable("FENRANEX_GET_LATEST_VERSION_URL", "http://127.0.0.1:8105/api/v2/version");
                    server.Kill();
                }
            }
        }
    }
}
