/*
 * Runs the launcher end to end against a local update server and checks what it installs and
 * starts. RunLauncher empties the per-user version folder, creates any requested version folders,
 * points the download URL at port 8105 on localhost and waits for Launcher.Run. Results are
 * checked on disk and by finding the started application processes in /proc, which is
 * Linux-specific. KillStarted also stops those processes, so each test that expects a start calls
 * it to clean up.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace FenraNex.Tests
{
    public class LauncherTests
    {
        /// <summary>
        /// The launcher installs into this root, with one subfolder per version string.
        /// </summary>
        private static string VersionsDirectory => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "FenraNex", "Application");

        /// <summary>
        /// Kills the FenraNex processes started from the version's folder; gives how many ran.
        /// </summary>
        private static int KillStarted(string version)
        {
            int count = 0;
            // Only the numeric entries in /proc are processes.
            foreach (var directory in Directory.GetDirectories("/proc").Where(d => char.IsDigit(Path.GetFileName(d)[0])))
            {
                string commandLine;
                // A process can exit between listing and reading, or be unreadable to this user;
                // such entries are skipped.
                try
                {
                    // In cmdline the arguments are separated by NUL characters; turning them into
                    // spaces lets Contains match across them.
                    commandLine = File.ReadAllText(Path.Combine(directory, "cmdline")).Replace('\0', ' ');
                }
                catch (IOException)
                {
                    continue;
                }
                catch (UnauthorizedAccessException)
                {
                    continue;
                }
                // Both the exe path for this version and the /Launcher argument must appear, so
                // FenraNex processes started from other version folders are left running.
                if (commandLine.Contains(Path.Combine(version, "FenraNex.exe")) && commandLine.Contains("/Launcher"))
                {
                    System.Diagnostics.Process.GetProcessById(int.Parse(Path.GetFileName(directory))).Kill();
                    count++;
                }
            }
            return count;
        }

        private static void RunLauncher(params string[] installed)
        {
            // A URL template with a {version} placeholder.
            Environment.SetEnvironmentVariable("FENRANEX_DOWNLOAD_VERSION_URL", "http://127.0.0.1:8105/api/v2/version/{version}");
            Stubs.NewMainForm();
            // The folder is deleted so each run starts with only the versions listed in installed.
            if (Directory.Exists(VersionsDirectory))
            {
                Directory.Delete(VersionsDirectory, true);
            }
            foreach (var version in installed)
            {
                Directory.CreateDirectory(Path.Combine(VersionsDirectory, version));
            }
            // Running on a worker task lets a hang fail the test after 90 s instead of blocking
            // it.
            Assert.True(Task.Run(() => Launcher.Run(new string[0])).Wait(TimeSpan.FromSeconds(90)));
            // The pause gives the started application time to appear in /proc before KillStarted
            // looks for it.
            System.Threading.Thread.Sleep(2000);
        }

        [Fact]
        public void FirstRunInstallsTheLatestVersionAndStartsIt()
        {
            RunLauncher();

            Assert.True(File.Exists(Path.Combine(VersionsDirectory, "1.00.001", "FenraNex.exe")));
            // The downloaded archive must be removed after it is unpacked.
            Assert.False(File.Exists(Path.Combine(VersionsDirectory, "1.00.001.zip")));
            Assert.Equal(1, KillStarted("1.00.001"));
        }

        [Fact]
        public void FailedDownloadClosesItsWindowAndEndsInTheLaunchersError()
        {
            string error = null;
            var before = Application.OpenForms.Cast<Form>().ToList();
            // This watcher checks the open forms every 100 ms for a new visible window that is not
            // the DownloadingForm. It records the window's title and closes it through Invoke on
            // that window's own thread, so the launcher can finish.
            Task.Run(() =>
            {
                while (error == null)
                {
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is DownloadingForm) && f.Visible && !before.Contains(f));
                    if (box != null)
                    {
                        error = box.Text;
                        box.Invoke(new Action(box.Close));
                    }
                    System.Threading.Thread.Sleep(100);
                }
            });
            // A directory is created at the path where the archive would be saved, so writing the
            // download fails.
            RunLauncher("1.00.001.zip");

            Assert.Equal("FenraNex", error);
            Assert.False(File.Exists(Path.Combine(VersionsDirectory, "1.00.001", "FenraNex.exe")));
        }

        [Fact]
        public void UnreachableUpdateServerStartsTheInstalledVersion()
        {
            RunLauncher();
            KillStarted("1.00.001");
            // A separate mono process is started so it can have its own environment, with the
            // latest-version URL pointing at port 9.
            var start = new System.Diagnostics.ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FenraNex.Launcher.exe")) { UseShellExecute = false };
            start.EnvironmentVariables["FENRANEX_GET_LATEST_VERSION_URL"] = "http://127.0.0.1:9/api/v2/version";
            using (var launcher = System.Diagnostics.Process.Start(start))
            {
                // If the launcher does not exit within 60 s, it is killed so it does not outlive
                // the test. The assertion comes after the process has been cleaned up.
                bool ended = launcher.WaitForExit(60000);
                if (!ended)
                {
                    launcher.Kill();
                }
                System.Threading.Thread.Sleep(2000);

                Assert.True(ended);
                Assert.Equal(1, KillStarted("1.00.001"));
            }
        }

        [Fact]
        public void NewerBuildUpdatesWithoutAskingAndKeepsTheSameMinorVersion()
        {
            // An older build with the same minor version is already installed.
            RunLauncher("1.00.000");

            Assert.True(File.Exists(Path.Combine(VersionsDirectory, "1.00.001", "FenraNex.exe")));
            // The new build is installed beside the older build, and the older folder is kept.
            Assert.True(Directory.Exists(Path.Combine(VersionsDirectory, "1.00.000")));
            Assert.Equal(1, KillStarted("1.00.001"));
        }
    }
}
