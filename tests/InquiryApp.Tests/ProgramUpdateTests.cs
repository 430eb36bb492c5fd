/*
 * Checks UpdateManager's decision against a manifest served from a local host. A release whose
 * version is not above the running assembly's is ignored, and a newer one is downloaded, which
 * here fails because its installer file was never published.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Localization;
using Newtonsoft.Json.Linq;
using Updates;
using Xunit;

namespace InquiryApp.Tests
{
    /// <summary>
    /// A release that is downloaded starts its installer and ends the process, so that path is
    /// read, not run.
    /// </summary>
    [Collection(DataFolderCollection.Name)]
    public class ProgramUpdateTests : IDisposable
    {
        private readonly TempDataHome _home = new TempDataHome();
        private readonly LocalFileHost _host = new LocalFileHost();

        public void Dispose()
        {
            _host.Dispose();
            _home.Dispose();
            // UpdateManager logs beside the program, here the test's own output folder.
            File.Delete(Path.Combine(AppContext.BaseDirectory, StringTable.GetString028()));
        }

        /// <summary>
        /// The manifest names only the installer path, and the file itself is never put on the
        /// host, so any download of it fails.
        /// </summary>
        private void PublishRelease(Version version)
        {
            _host.Put(StringTable.GetString030(), Encoding.UTF8.GetBytes(new JObject
            {
                ["apps"] = new JObject
                {
                    ["inquiry"] = new JObject { ["version"] = version.ToString(), ["file"] = "setup/InquirySetup.exe" }
                }
            }.ToString()));
        }

        [Fact]
        public async Task AReleaseThatIsNotNewerDownloadsNothing()
        {
            // The published version equals the running one, which counts as not newer.
            PublishRelease(typeof(UpdateManager).Assembly.GetName().Version);
            var manager = new UpdateManager();
            var statuses = new List<string>();
            manager.StatusChanged += statuses.Add;

            // Returns false with no status at all, so the check stays silent when nothing is
            // newer.
            Assert.False(await manager.CheckForUpdatesAsync());

            Assert.Empty(statuses);
            Assert.DoesNotContain("/setup/InquirySetup.exe", _host.Requested);
        }

        [Fact]
        public async Task ANewerReleaseWhoseDownloadIsMissingReportsTheFailure()
        {
            Version current = typeof(UpdateManager).Assembly.GetName().Version;
            // Major plus one with zero minor and build is newer whatever the current minor parts
            // are.
            PublishRelease(new Version(current.Major + 1, 0, 0));
            var manager = new UpdateManager();
            var statuses = new List<string>();
            manager.StatusChanged += statuses.Add;

            Assert.False(await manager.CheckForUpdatesAsync());

            Assert.Contains("/setup/InquirySetup.exe", _host.Requested);
            // The last status reported is this failure's StringTable text, and the check still
            // returns false.
            Assert.Equal(StringTable.GetString292(), statuses.Last());
        }
    }
}
