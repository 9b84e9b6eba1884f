/*
 * Supplies the launcher's update-service addresses. Each one comes from an environment variable
 * named FENRANEX_ plus the setting name when it is set, otherwise from the built-in default. The
 * environment is read again on every property access.
 */
using System;

namespace FenraNex.Properties
{
    /// <summary>
    /// The launcher's settings; an environment variable FENRANEX_&lt;NAME&gt; replaces a default.
    /// </summary>
    internal sealed class Settings
    {
        public static readonly Settings Default = new Settings();

        public string GetLatestVersionUrl => Read("GET_LATEST_VERSION_URL", "https://updates.example/api/v2/version");
        public string DownloadVersionUrl => Read("DOWNLOAD_VERSION_URL", "https://updates.example/api/v2/version/{version}");

        private static string Read(string name, string defaultValue)
        {
            return Environment.GetEnvironmentVariable("FENRANEX_" + name) ?? defaultValue;
        }
    }
}
