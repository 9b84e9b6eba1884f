/*
 * Keeps a local set of application versions current and starts one of them. Update fetches the
 * latest version number and compares it with the newest folder in the versions directory. When
 * they differ, it downloads the zip, extracts it to a folder named after the version, and deletes
 * folders with another major or minor number. Run then optionally lets the user pick an installed
 * folder and starts its executable. The version folders on disk are the only record of what is
 * installed, so each lookup re-reads them.
 */
using Newtonsoft.Json;
using Sentry;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace FenraNex
{
    static class Launcher
    {
        private const string SENTRY_DSN = "https://PUBLIC_KEY@sentry.io/PROJECT_ID";
        private const string APP_NAME = "FenraNex";
        private const string EXECUTABLE_NAME = "FenraNex.exe";
        /// <summary>
        /// Must contain {version}, which DownloadVersion replaces with a version string such as
        /// 1.03.002.
        /// </summary>
        private static readonly string DOWNLOAD_VERSION_URL = Properties.Settings.Default.DownloadVersionUrl;
        private static readonly string GET_LATEST_VERSION_URL = Properties.Settings.Default.GetLatestVersionUrl;
        private const string APP_DATA_DIRECTORY = "FenraNex";

        /// <summary>
        /// Any exception from updating, selecting or starting ends in the catch below. It is
        /// reported to Sentry and shown to the user, and nothing is started.
        /// </summary>
        public static async Task Run(string[] args)
        {
            using (SentrySdk.Init(SENTRY_DSN))
            {
                try
                {
                    // Null means there is no usable version. The user has already been warned, so
                    // the launcher just exits.
                    var latestInstalledVersion = await Update();
                    if (latestInstalledVersion == null)
                    {
                        return;
                    }

                    if (SelectVersionArgExists(args))
                    {
                        latestInstalledVersion = SelectVersion(latestInstalledVersion);
                        if (latestInstalledVersion == null)
                        {
                            return;
                        }
                    }

                    // Disposing the Process object only frees its handle. The started program
                    // keeps running after the launcher returns.
                    using (Process proc = new Process())
                    {
                        proc.StartInfo.FileName = GetVersionExecutablePath(latestInstalledVersion);
                        proc.StartInfo.Arguments = "/Launcher";
                        proc.StartInfo.UseShellExecute = false;
                        proc.StartInfo.RedirectStandardOutput = false;
                        proc.Start();
                    }
                }
                catch (Exception ex)
                {
                    SentrySdk.CaptureException(ex);

                    MessageBox.Show("Wystąpił błąd podczas wczytywania programu. Prosimy o kontakt z dostawcą." + ex.Message + ex.ToString(), APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
        }

        private static VersionNumber SelectVersion(VersionNumber version)
        {
            var form = new SelectVersionForm(GetInstalledVersions(), version);
            if (form.ShowDialog() == DialogResult.OK)
            {
                return form.GetSelectedVersion();
            }
            return null;
        }

        /// <summary>
        /// Returns the version to start, or null. There are three outcomes. If the server version
        /// matches the newest installed one, that one is returned. If it differs and the user
        /// agrees or is not asked, it is downloaded, extracted and returned. If the user declines,
        /// the installed version is returned unchanged.
        /// </summary>
        private static async Task<VersionNumber> Update()
        {
            var latestVersion = await GetLatestVersion();
            if (latestVersion == null)
            {
                MessageBox.Show("Brak dostępnych wersji na serwerze dystrybucji.", APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }

            var installedVersion = GetInstalledVersion();
            // Equals is false for a null installed version, so a first run always takes the
            // download branch.
            if (latestVersion.Equals(installedVersion))
            {
                return installedVersion;
            }
            else
            {
                if (AskForConfirmation(latestVersion, installedVersion))
                {
                    // Blocks until the download task ends; a faulted task surfaces here as an
                    // exception that Run handles.
                    var archiveFile = DownloadVersion(latestVersion, installedVersion);
                    if (String.IsNullOrEmpty(archiveFile))
                    {
                        MessageBox.Show("Wystapił błąd podczas pobierania wersji z serwera dystrybucji.", APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return null;
                    }

                    // GetVersionDirectory creates the target folder, e.g. Application\1.03.002,
                    // before extraction.
                    string directory = GetVersionDirectory(latestVersion);
                    ZipFile.ExtractToDirectory(archiveFile, directory);

                    File.Delete(archiveFile);

                    // Runs after extraction; the new folder survives because its major and minor
                    // equal the latest version's.
                    DeleteIncompatibleVersions(latestVersion);

                    return latestVersion;
                }
            }

            return installedVersion;
        }

        /// <summary>
        /// With no installed version, installs without asking. If the major or minor differs, it
        /// asks yes or no. If only the build differs, it installs silently: installed 1.02.003
        /// against 1.02.004 gets no prompt, while 1.03.000 does.
        /// </summary>
        private static bool AskForConfirmation(VersionNumber latestVersion, VersionNumber installedVersion)
        {
            if (installedVersion == null)
            {
                return true;
            }

            if (latestVersion.MajorChanges(installedVersion) || latestVersion.MinorChanges(installedVersion))
            {
                return MessageBox.Show(
                    $"Dostępna jest aktualizacja programu.\r\nAktualna wersja: {installedVersion}\r\nNowa wersja: {latestVersion}\r\n\r\nCzy chcesz zaktualizać?",
                    APP_NAME,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Null comes back for an empty reply, a reply that deserializes to null, a status other
        /// than the exact string OK, or an empty version. Only the first two warn here; Update
        /// warns for any null.
        /// </summary>
        private static async Task<VersionNumber> GetLatestVersion()
        {
            using (var client = new HttpClient())
            {
                try
                {
                    var response = await client.GetStringAsync(GET_LATEST_VERSION_URL);

                    if (String.IsNullOrEmpty(response))
                    {
                        MessageBox.Show("Brak informacji o najnowszej wersji aplikacji na serwerze dystrybucji.", APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return null;
                    }

                    var latestVersion = JsonConvert.DeserializeObject<LatestVersion>(response);
                    if (latestVersion == null)
                    {
                        MessageBox.Show("Brak odpowiedzi o najnowszej wersji aplikacji na serwerze dystrybucji.", APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return null;
                    }

                    if (latestVersion.Status != "OK" || String.IsNullOrEmpty(latestVersion.Version))
                    {
                        return null;
                    }

                    return new VersionNumber(latestVersion.Version);
                }
                // With the server out of reach the installed version starts as it is; with none
                // installed the error goes on to Run, which shows it.
                catch (Exception ex) when (GetInstalledVersion() != null)
                {
                    SentrySdk.CaptureException(ex);
                }
                // Reached only after a caught exception, so the installed version stands in as the
                // latest; Update sees them equal and starts it.
                return GetInstalledVersion();
            }
        }

        /// <summary>
        /// Saves the archive as &lt;versions directory&gt;\&lt;version&gt;.zip while a progress
        /// form is shown, and returns that path. The installed version only picks the form's
        /// message.
        /// </summary>
        private static string DownloadVersion(VersionNumber version, VersionNumber installedVersion)
        {
            string archiveFile = GetVersionArchiveFileName(version);

            using (HttpClientDownloadWithProgress downloadProcess = new HttpClientDownloadWithProgress(
                DOWNLOAD_VERSION_URL.Replace("{version}", version.ToString()),
                archiveFile))
            {
                var form = new DownloadingForm(installedVersion == null ? "Przygotowanie do pierwszego uruchomienia aplikacji..." : "Pobieranie nowej wersji aplikacji...");

                // Null percentages are ignored. At 99 or more the form closes, and above 90 the
                // message changes: 95 changes the text, 99 closes the form.
                downloadProcess.ProgressChanged += (totalFileSize, totalBytesDownloaded, progressPercentage) =>
                {
                    if (progressPercentage != null)
                    {
                        form.UpdateProgressBar((int)progressPercentage);
                        if (progressPercentage >= 99)
                        {
                            form.InvokeClose();
                        }
                        else if (progressPercentage > 90)
                        {
                            form.SetMessage("Uruchamianie aplikacji...");
                        }
                    }
                };

                // The continuation closes the form however the task ends, including a failure or a
                // download that never reported 99. Wait then rethrows a failure wrapped in an
                // AggregateException.
                Task downloadTask = downloadProcess.StartDownload();
                downloadTask.ContinueWith(t => form.InvokeClose());
                form.InvokeShowDialog();
                downloadTask.Wait();

                return archiveFile;
            }
        }

        private static VersionNumber GetInstalledVersion()
        {
            var versions = GetInstalledVersions();
            return versions.Count > 0 ? versions[0] : null;
        }

        /// <summary>
        /// Lists version folders newest first. Descending string order matches version order
        /// because the pattern fixes the digit counts, so 1.10.005 sorts before 1.09.120. Names
        /// such as 1.2.3 are dropped by the regex.
        /// </summary>
        private static List<VersionNumber> GetInstalledVersions()
        {
            var versions = new List<VersionNumber>();

            var foundVersions = new List<string>(Directory.EnumerateDirectories(GetVersionsDirectory(), "*.*.*"));
            foundVersions.Sort((String x, String y) =>
            {
                return String.Compare(y, x);
            });

            foreach (string directory in foundVersions)
            {
                Match match = Regex.Match(Path.GetFileName(directory), VersionNumber.PATTERN);
                if (match.Success)
                {
                    versions.Add(new VersionNumber(match.Value));
                }
            }

            return versions;
        }

        /// <summary>
        /// Keeps other builds of the same major.minor: with latest 1.03.002, folder 1.02.009 is
        /// deleted and 1.03.001 stays.
        /// </summary>
        private static void DeleteIncompatibleVersions(VersionNumber latestVersion)
        {
            List<VersionNumber> installedVersions = GetInstalledVersions();
            foreach (VersionNumber version in installedVersions)
            {
                if (latestVersion.MajorChanges(version) || latestVersion.MinorChanges(version))
                {
                    DeleteVersion(version);
                }
            }
        }

        private static void DeleteVersion(VersionNumber version)
        {
            Directory.Delete(GetVersionDirectory(version), true);
        }

        private static string GetVersionExecutablePath(VersionNumber version)
        {
            return Path.Combine(GetVersionDirectory(version), EXECUTABLE_NAME);
        }

        private static string GetVersionArchiveFileName(VersionNumber version)
        {
            string dataDirectory = GetVersionsDirectory();
            return Path.Combine(dataDirectory, $"{version}.zip");
        }

        /// <summary>
        /// Creates the folder when missing, so every caller, GetVersionExecutablePath included,
        /// leaves it on disk for GetInstalledVersions to list.
        /// </summary>
        private static string GetVersionDirectory(VersionNumber version)
        {
            string dataDirectory = Path.Combine(GetVersionsDirectory(), version.ToString());
            if (!Directory.Exists(dataDirectory))
            {
                Directory.CreateDirectory(dataDirectory);
            }

            return dataDirectory;
        }

        /// <summary>
        /// %AppData%\FenraNex\Application, created on first use so enumerating it never meets a
        /// missing folder.
        /// </summary>
        private static string GetVersionsDirectory()
        {
            string dataDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), APP_DATA_DIRECTORY, "Application");
            if (!Directory.Exists(dataDirectory))
            {
                Directory.CreateDirectory(dataDirectory);
            }

            return dataDirectory;
        }
        
        /// <summary>
        /// Case-insensitive, at any position: /select-version and /Select-Version both count.
        /// </summary>
        private static bool SelectVersionArgExists(string[] args)
        {
            foreach (var arg in args)
            {
                if (arg.ToLower() == "/select-version")
                {
                    return true;
                }
            }
            return false;
        }
    }
}
