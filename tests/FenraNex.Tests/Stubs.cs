/*
 * Points the program's config folder and service URLs at a fresh temporary folder and at local
 * HTTP servers on ports 8101 to 8105, then gives tests helpers that build on each other:
 * NewMainForm empties the database and builds a window, SignIn completes a device sign-in against
 * the local Allegro server, and ConfigureAccounting saves an invoice system through that window.
 * Reflection helpers read private fields and fire private handlers, and PickProduct answers a
 * modal dialog from a timer. Parallel tests are switched off because they share the static
 * HttpClient, the process environment and the database.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using BravolioCoreLinker.BillingSystem.Forms;
using BravolioAllegroConnector;
using BravolioCoreLinker.Database;
using BravolioCoreLinker.Database.Models.Accounting;
using BravolioCoreLinker.Database.Models.Allegro;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FenraNex.Tests
{
    /// <summary>
    /// Points the program at the stand-ins that stubs/start.sh runs and gives each test a
    /// MainForm on an emptied database.
    /// </summary>
    public static class Stubs
    {
        public const string ALLEGRO = "http://127.0.0.1:8101";
        public const string ACCOUNTING = "http://127.0.0.1:8102";
        public static readonly HttpClient Http = new HttpClient();

        /// <summary>
        /// Runs once, before any static method or Http is first used. A new GUID-named folder per
        /// run means the program reads no config written by earlier runs.
        /// </summary>
        static Stubs()
        {
            string home = Path.Combine(Path.GetTempPath(), "fenranex-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
            Environment.SetEnvironmentVariable("FENRANEX_ALLEGRO_API_URL", ALLEGRO);
            Environment.SetEnvironmentVariable("FENRANEX_ALLEGRO_AUTH_URL", ALLEGRO);
            Environment.SetEnvironmentVariable("FENRANEX_COURIER_SERVICE_URL", "http://127.0.0.1:8103");
            Environment.SetEnvironmentVariable("FENRANEX_LICENCE_SERVER_URL", "http://127.0.0.1:8104");
            Environment.SetEnvironmentVariable("FENRANEX_GET_LATEST_VERSION_URL", "http://127.0.0.1:8105/api/v2/version");
        }

        public static MainForm NewMainForm()
        {
            var database = DatabaseFactory.GetInstance();
            // Only these twelve tables are emptied, one DELETE each, before MainForm is
            // constructed, so the window starts without rows left by an earlier test.
            foreach (var table in new[] { "config", "account", "invoice_system", "courier", "shipment", "payment_method", "item", "item_product", "form", "form_item", "queue", "task" })
            {
                database.Execute("DELETE FROM " + table);
            }
            return new MainForm();
        }

        /// <summary>
        /// Each access builds a new connector, with ALLEGRO passed as both of its first two URLs.
        /// </summary>
        public static AllegroConnector Allegro => new AllegroConnector(ALLEGRO, ALLEGRO, "fenranex", "");

        /// <summary>
        /// Starts a device sign-in and answers it on the stand-in's page as its user would.
        /// </summary>
        public static DeviceCode StartSignIn(string login, string action = "confirm")
        {
            var code = Allegro.StartDeviceFlow();
            // The user code from the started flow is posted with the login and action. The default
            // action is "confirm", and any other value is sent as it stands. The call blocks on
            // Result.
            var answer = Http.PostAsync(ALLEGRO + "/device/confirm", new FormUrlEncodedContent(new Dictionary<string, string> { { "user_code", code.UserCode }, { "login", login }, { "action", action } })).Result;
            Assert.True(answer.IsSuccessStatusCode);
            return code;
        }

        public static Account SignIn(MainForm form, string login)
        {
            // The code is already answered on the server when CompleteSignIn receives it.
            return form.CompleteSignIn(StartSignIn(login), null, () => false);
        }

        public static InvoiceSystem ConfigureAccounting(MainForm form, string password = "haslo")
        {
            // The row comes from the invoice_system table's Create and is saved through the form,
            // so the window's own save path runs.
            var system = (InvoiceSystem)DatabaseFactory.GetInstance().GetTable("invoice_system").Create();
            system.Address = ACCOUNTING;
            system.Login = "admin";
            system.Password = password;
            form.SaveInvoiceSystem(system);
            return system;
        }

        /// <summary>
        /// One of a window's private fields, such as a control.
        /// </summary>
        public static T Field<T>(object form, string name)
        {
            // Only instance non-public fields declared on the runtime type are found. An unknown
            // name makes GetField return null, so GetValue throws NullReferenceException.
            return (T)form.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Runs one of a window's private event handlers as the event would.
        /// </summary>
        public static void Invoke(object form, string handler, EventArgs e)
        {
            // The form itself is passed as sender, matching the (sender, e) handler signature.
            form.GetType().GetMethod(handler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, new object[] { form, e });
        }

        /// <summary>
        /// Answers the next product search dialog as its user would: the product with this code
        /// is chosen and OK pressed, after beforeOk when given.
        /// </summary>
        public static void PickProduct(string code, Action beforeOk = null)
        {
            // A Windows Forms timer ticks on the UI thread's message loop, so it still fires
            // inside ShowDialog's modal loop. Call PickProduct before the code that opens the
            // dialog.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<ProductSearchForm>().FirstOrDefault(f => f.Visible);
                if (dialog != null)
                {
                    // Disposing stops further ticks, so only the first visible dialog found is
                    // answered.
                    timer.Dispose();
                    dialog.SelectedProduct.Code = code;
                    dialog.SelectedProduct.Name = code;
                    beforeOk?.Invoke();
                    // Setting DialogResult on a modal form closes it and makes ShowDialog return
                    // OK.
                    dialog.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
        }

        public static string Get(string path)
        {
            // Http has no BaseAddress, so path must be a full URL such as ACCOUNTING plus a route.
            return Http.GetStringAsync(path).Result;
        }
    }
}
