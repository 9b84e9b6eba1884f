using System.Reflection;

namespace FenraNex
{
    /// <summary>
    /// The program's name, version and the maker's addresses (settings, see Properties.Settings).
    /// </summary>
    public static class App
    {
        public const string NAME = "FenraNex";
        public static readonly string VERSION = GetVersion();
        public static readonly string URL_WEBSITE = Properties.Settings.Default.WebsiteUrl;
        public static readonly string URL_ORDER = Properties.Settings.Default.OrderUrl;
        public static readonly string URL_RENEW = Properties.Settings.Default.RenewUrl;
        public static readonly string URL_REPORT_ISSUE = Properties.Settings.Default.ReportIssueUrl;

        /// <summary>
        /// The version as the launcher names its folders: 1.00.001.
        /// </summary>
        private static string GetVersion()
        {
            var version = Assembly.GetExecutingAssembly().GetName().Version;
            return version.Major + "." + version.Minor.ToString("D2") + "." + version.Build.ToString("D3");
        }
    }
}
