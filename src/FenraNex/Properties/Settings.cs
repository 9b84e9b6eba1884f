/*
 * Gives page sizes, service addresses, client details and the launcher path. Each value comes from
 * an environment variable named FENRANEX_ plus its name, with a built-in default when that
 * variable is unset. Every property reads the environment again on each access, so a variable set
 * while the program runs takes effect at the next read, which the About test relies on. Default is
 * a shared instance that holds no state of its own.
 */
using System;

namespace FenraNex.Properties
{
    /// <summary>
    /// Page sizes and outside addresses; an environment variable FENRANEX_&lt;NAME&gt; replaces a
    /// default, which is how the README points the program at the stand-ins in stubs/.
    /// </summary>
    internal sealed class Settings
    {
        public static readonly Settings Default = new Settings();

        /// <summary>
        /// Page sizes go through long.Parse, so a variable that is not a whole number throws when
        /// the property is read.
        /// </summary>
        public long FormPageSize => long.Parse(Read("FORM_PAGE_SIZE", "50"));
        public long ItemPageSize => long.Parse(Read("ITEM_PAGE_SIZE", "50"));
        public long ShipmentPageSize => long.Parse(Read("SHIPMENT_PAGE_SIZE", "50"));
        public long PaymentMethodPageSize => long.Parse(Read("PAYMENT_METHOD_PAGE_SIZE", "50"));
        public long QueuePageSize => long.Parse(Read("QUEUE_PAGE_SIZE", "50"));
        public long TaskPageSize => long.Parse(Read("TASK_PAGE_SIZE", "50"));
        public string AllegroApiUrl => Read("ALLEGRO_API_URL", "https://api.allegro.pl");
        public string AllegroAuthUrl => Read("ALLEGRO_AUTH_URL", "https://allegro.pl");
        public string AllegroClientId => Read("ALLEGRO_CLIENT_ID", "fenranex");
        public string AllegroClientSecret => Read("ALLEGRO_CLIENT_SECRET", "");
        public string LicenceServerUrl => Read("LICENCE_SERVER_URL", "https://licence.fenranex.example");
        public string GetLatestVersionUrl => Read("GET_LATEST_VERSION_URL", "https://updates.example/api/v2/version");
        /// <summary>
        /// The default is a path two directories above the application's base directory.
        /// </summary>
        public string LauncherPath => Read("LAUNCHER_PATH", System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "FenraNex.Launcher.exe"));
        public string CourierServiceUrl => Read("COURIER_SERVICE_URL", "https://courier.fenranex.example");
        public string WebsiteUrl => Read("WEBSITE_URL", "https://fenranex.example");
        public string OrderUrl => Read("ORDER_URL", "https://fenranex.example/zamow");
        public string RenewUrl => Read("RENEW_URL", "https://fenranex.example/przedluz");
        public string ReportIssueUrl => Read("REPORT_ISSUE_URL", "https://fenranex.example/zglos-problem");

        private static string Read(string name, string defaultValue)
        {
            // GetEnvironmentVariable returns null for an unset variable, and that is when the
            // default applies.
            return Environment.GetEnvironmentVariable("FENRANEX_" + name) ?? defaultValue;
        }
    }
}
