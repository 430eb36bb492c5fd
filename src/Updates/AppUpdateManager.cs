/*
 * Checks remote manifests for a newer release of this application, downloads its installer and
 * launches it before ending the process. CheckForUpdatesAsync drives the flow:
 * GetRemoteUpdateInfoAsync tries each package manifest and picks a release through SelectRelease,
 * DownloadFileAsync streams the installer into a per-user folder through a temporary file while
 * raising DownloadProgressChanged, and StartInstallerAndClose copies it to a machine-wide folder,
 * starts it and schedules Environment.Exit. StatusChanged carries user-facing text at each stage,
 * and LogUpdate appends diagnostics to a file beside the executable. Every failure ends in a false
 * result rather than an exception reaching the caller.
 */
using InquiryApp;
using Localization;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace Updates
{
    /// <summary>
    /// Holds no state beyond the download folder, so each check builds its own HttpClient and can
    /// run independently.
    /// </summary>
    internal sealed class UpdateManager
    {
        /// <summary>
        /// Compared with Win32Exception.NativeErrorCode after Process.Start, so that this one
        /// failure gets its own status and log text instead of the generic error path.
        /// </summary>
        private const int ErrorCancelled = 1223;

        /// <summary>
        /// Per-user folder under LocalApplicationData where installers are downloaded; the
        /// machine-wide copy in CopyToSharedFolder uses the same two sub-folder names under
        /// CommonApplicationData.
        /// </summary>
        private readonly string _downloadFolder;

        /// <summary>
        /// Raised at the start of a download, at most about every 500 ms while bytes arrive, and
        /// once more when the stream ends.
        /// </summary>
        public event Action<InstallerDownloadProgress> DownloadProgressChanged;
        /// <summary>
        /// Carries display text for each stage of CheckForUpdatesAsync and for launch failures
        /// reported by StartInstallerAndClose.
        /// </summary>
        public event Action<string> StatusChanged;

        public UpdateManager()
        {
            _downloadFolder = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                StringTable.GetString008(),
                StringTable.GetString009());

            // CreateDirectory does nothing when the folder already exists, so constructing several
            // managers is harmless.
            Directory.CreateDirectory(_downloadFolder);
        }

        /// <summary>
        /// Returns true only when an installer was started, in which case the process exits shortly
        /// afterwards; no update, a failed download and any exception all return false.
        /// </summary>
        public async Task<bool> CheckForUpdatesAsync()
        {
            try
            {
                AppRelease remoteInfo = await GetRemoteUpdateInfoAsync();

                if (remoteInfo == null)
                {
                    return false;
                }

                StatusChanged?.Invoke(
                    StringTable.GetString290() +
                    remoteInfo.Version +
                    StringTable.GetString291());

                // Exceptions thrown during the download, such as a malformed URL rejected by the
                // Uri constructor, land in the catch below rather than escaping.
                string installerPath = await DownloadFileAsync(remoteInfo);

                if (string.IsNullOrWhiteSpace(installerPath) ||
                    !File.Exists(installerPath))
                {
                    StatusChanged?.Invoke(StringTable.GetString292());
                    return false;
                }

                StatusChanged?.Invoke(
                    StringTable.GetString293() + remoteInfo.Version +
                    StringTable.GetString294());

                // The Silent flag of the chosen release picks between the two installer argument
                // strings.
                return StartInstallerAndClose(installerPath, remoteInfo.Silent);
            }
            catch (Exception ex)
            {
                StatusChanged?.Invoke(StringTable.GetString295());

                LogUpdate(
                    StringTable.GetString296() +
                    ex);

                return false;
            }
        }

        /// <summary>
        /// Tries each entry of PackageNames in order and returns the first release that is both
        /// newer than the running assembly and has some download source. A non-success status, an
        /// unusable manifest, a release that is not newer, or a thrown exception all move on to the
        /// next package; null means none qualified.
        /// </summary>
        private async Task<AppRelease> GetRemoteUpdateInfoAsync()
        {
            using (HttpClient client = CreateHttpClient())
            {
                foreach (string packageName in PackageNames)
                {
                    string baseUrl = BuildDownloadUrl(
                        SecretConfig.R2BaseUrl,
                        packageName);

                    // Appending the current Unix time makes every request URL differ, which works
                    // together with the no-cache headers from CreateHttpClient to keep a cached
                    // manifest from being returned.
                    string url = baseUrl + StringTable.GetString300() +
                                 DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString();

                    try
                    {
                        HttpResponseMessage response =
                            await client.GetAsync(url);

                        if (!response.IsSuccessStatusCode)
                        {
                            continue;
                        }

                        string json = await response.Content.ReadAsStringAsync();

                        // A null manifest, for example from empty JSON, passes through
                        // SelectRelease as null and is skipped.
                        AppRelease info = SelectRelease(
                            JsonConvert.DeserializeObject<UpdateManifest>(json));

                        if (info == null)
                        {
                            continue;
                        }

                        if (IsNewerVersion(CurrentVersion, info.Version) &&
                            HasDownloadSource(info))
                        {
                            LogUpdate(
                                StringTable.GetString301() +
                                info.Version);

                            return info;
                        }
                    }
                    catch (Exception ex)
                    {
                        LogUpdate(
                            StringTable.GetString302() +
                            url +
                            StringTable.GetString303() +
                            ex.Message);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Chooses this application's release from a manifest in priority order: the nested
        /// Apps.Inquiry entry, then App if IsInquiryRelease accepts it, then the manifest's own
        /// top-level fields. The last case is accepted when Notes mention the application, or when
        /// both Version and DownloadUrl do, and it builds an AppRelease that is always marked
        /// Silent.
        /// </summary>
        private static AppRelease SelectRelease(UpdateManifest manifest)
        {
            if (manifest == null)
            {
                return null;
            }

            if (manifest.Apps?.Inquiry != null)
            {
                return manifest.Apps.Inquiry;
            }

            if (IsInquiryRelease(manifest.App))
            {
                return manifest.App;
            }

            if (MentionsInquiry(manifest.Notes) ||
                (MentionsInquiry(manifest.Version) && MentionsInquiry(manifest.DownloadUrl)))
            {
                return new AppRelease
                {
                    AppId = CurrentSessionManager.AppId,
                    Version = manifest.Version,
                    DownloadUrl = manifest.DownloadUrl,
                    Description = manifest.Notes,
                    Silent = true
                };
            }

            return null;
        }

        /// <summary>
        /// Matches on an exact, case-insensitive AppId, or on any of Product, File, Entry or
        /// DownloadUrl containing one of the MentionsInquiry markers.
        /// </summary>
        private static bool IsInquiryRelease(AppRelease release)
        {
            if (release == null)
            {
                return false;
            }

            return string.Equals(release.AppId, CurrentSessionManager.AppId, StringComparison.OrdinalIgnoreCase) ||
                   MentionsInquiry(release.Product) ||
                   MentionsInquiry(release.File) ||
                   MentionsInquiry(release.Entry) ||
                   MentionsInquiry(release.DownloadUrl);
        }

        /// <summary>
        /// Case-insensitive substring test against three table strings; null, empty or whitespace
        /// text never matches.
        /// </summary>
        private static bool MentionsInquiry(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return false;
            }

            return text.IndexOf(StringTable.GetString010(), StringComparison.OrdinalIgnoreCase) >= 0 ||
                   text.IndexOf(StringTable.GetString011(), StringComparison.OrdinalIgnoreCase) >= 0 ||
                   text.IndexOf(StringTable.GetString012(), StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// Order matters: GetRemoteUpdateInfoAsync stops at the first package that yields a usable
        /// newer release.
        /// </summary>
        private static readonly string[] PackageNames =
        {
            StringTable.GetString030(),
            StringTable.GetString031()
        };

        /// <summary>
        /// Mirrors the inputs DetectDownloadUrl can build a URL from, so a release passing this
        /// test always produces some download URL.
        /// </summary>
        private static bool HasDownloadSource(AppRelease info)
        {
            return !string.IsNullOrWhiteSpace(info.DownloadUrl) ||
                   !string.IsNullOrWhiteSpace(info.File) ||
                   !string.IsNullOrWhiteSpace(info.Entry) ||
                   !string.IsNullOrWhiteSpace(info.Url);
        }

        /// <summary>
        /// Each call makes a new client that the caller disposes; the ten-minute timeout allows for
        /// large installers.
        /// </summary>
        private static HttpClient CreateHttpClient()
        {
            HttpClient client = new HttpClient();

            client.Timeout = TimeSpan.FromMinutes(10);

            client.DefaultRequestHeaders.CacheControl =
                new CacheControlHeaderValue
                {
                    NoCache = true,
                    NoStore = true
                };

            client.DefaultRequestHeaders.Pragma.ParseAdd(StringTable.GetString023());

            return client;
        }

        /// <summary>
        /// Read from the executing assembly, so it always has four numeric parts.
        /// </summary>
        private static string CurrentVersion
        {
            get
            {
                return Assembly.GetExecutingAssembly()
                    .GetName()
                    .Version
                    .ToString();
            }
        }

        /// <summary>
        /// Unparseable versions on either side count as not newer, so a malformed manifest version
        /// never triggers an update.
        /// </summary>
        private static bool IsNewerVersion(string currentVersion, string remoteVersion)
        {
            Version current;
            Version remote;

            if (!Version.TryParse(currentVersion, out current) ||
                !Version.TryParse(remoteVersion, out remote))
            {
                return false;
            }

            return Normalize(remote).CompareTo(Normalize(current)) > 0;
        }

        private static Version Normalize(Version version)
        {
            return new Version(
                version.Major,
                Math.Max(version.Minor, 0),
                Math.Max(version.Build, 0),
                Math.Max(version.Revision, 0));
        }

        /// <summary>
        /// Produces the version text used in generated installer names: a remote "2.5" gives Major
        /// 2, Minor 5 and Build 0 to the format string, and an unparseable version yields a fixed
        /// table string instead.
        /// </summary>
        private static string NormalizeInstallerVersion(string version)
        {
            Version parsed;

            if (!Version.TryParse(version, out parsed))
            {
                return StringTable.GetString024();
            }

            int build = parsed.Build >= 0 ? parsed.Build : 0;

            return string.Format(
                StringTable.GetString025(),
                parsed.Major,
                Math.Max(parsed.Minor, 0),
                build);
        }

        /// <summary>
        /// An explicit DownloadUrl is used as given apart from trimming. Otherwise the release Url,
        /// or the configured base when Url is blank, is joined with File, then Entry, then a name
        /// generated from the version.
        /// </summary>
        private static string DetectDownloadUrl(AppRelease info)
        {
            if (!string.IsNullOrWhiteSpace(info.DownloadUrl))
            {
                return info.DownloadUrl.Trim();
            }

            string baseUrl = string.IsNullOrWhiteSpace(info.Url)
                ? SecretConfig.R2BaseUrl
                : info.Url.Trim();

            string sourcePath = FirstNonEmpty(info.File, info.Entry);

            string fileName = string.IsNullOrWhiteSpace(sourcePath)
                ? StringTable.GetString013() + NormalizeInstallerVersion(info.Version) + StringTable.GetString014()
                : sourcePath.Trim();

            return BuildDownloadUrl(baseUrl, fileName);
        }

        /// <summary>
        /// Returns true once the installer process has been started and the exit is scheduled; a
        /// launch failure returns false and the application keeps running.
        /// </summary>
        private bool StartInstallerAndClose(string installerPath, bool silent)
        {
            // Falls back to the downloaded path when copying fails, so a launch is still
            // attempted.
            string launchPath = CopyToSharedFolder(installerPath);

            string arguments = silent
                ? StringTable.GetString016()
                : StringTable.GetString015();

            try
            {
                // UseShellExecute must be true for the Verb setting to take effect.
                Process.Start(new ProcessStartInfo
                {
                    FileName = launchPath,
                    Arguments = arguments,
                    UseShellExecute = true,
                    Verb = StringTable.GetString017(),
                    WorkingDirectory = Path.GetDirectoryName(launchPath)
                });

                // The short delay lets the caller's status updates and return happen before the
                // process ends with exit code 0.
                Task.Run(() =>
                {
                    Thread.Sleep(800);
                    Environment.Exit(0);
                });

                return true;
            }
            catch (Win32Exception ex) when (ex.NativeErrorCode == ErrorCancelled)
            {
                // Reached when the native error code equals ErrorCancelled; the update is
                // abandoned without the generic error text.
                ReportStatus(StringTable.GetString018());
                LogUpdate(StringTable.GetString019());
                return false;
            }
            catch (Exception ex)
            {
                ReportStatus(StringTable.GetString020());
                LogUpdate(StringTable.GetString021() + ex);
                return false;
            }
        }

        /// <summary>
        /// Streams the installer into a temporary file beside the target and renames it only after
        /// the whole body has been written, so the target name never holds a partial download.
        /// Returns null on a non-success status; other failures throw to CheckForUpdatesAsync.
        /// </summary>
        private async Task<string> DownloadFileAsync(AppRelease release)
        {
            string downloadUrl = DetectDownloadUrl(release);

            Uri uri = new Uri(downloadUrl);

            string fileName = Path.GetFileName(uri.LocalPath);

            // A URL whose path ends in a slash has no file name, so the version-based name from
            // DetectDownloadUrl's fallback is used.
            if (string.IsNullOrWhiteSpace(fileName))
            {
                fileName = StringTable.GetString013() +
                    NormalizeInstallerVersion(release.Version) +
                    StringTable.GetString014();
            }

            string targetPath = Path.Combine(
                _downloadFolder,
                fileName);

            string tempPath = targetPath + StringTable.GetString297();

            using (HttpClient client = CreateHttpClient())
            using (HttpResponseMessage response =
                await client.GetAsync(
                    downloadUrl,
                    HttpCompletionOption.ResponseHeadersRead))
            {
                if (!response.IsSuccessStatusCode)
                {
                    LogUpdate(
                        string.Format(
                            StringTable.GetString298(),
                            (int)response.StatusCode,
                            downloadUrl));

                    return null;
                }

                // Null when the server sends no Content-Length, in which case progress carries no
                // total or remaining time.
                long? totalBytes =
                    response.Content.Headers.ContentLength;

                long totalBytesRead = 0;

                Stopwatch stopwatch = Stopwatch.StartNew();

                // Starting at MinValue makes the first chunk always pass the 500 ms throttle
                // below.
                DateTime lastReportUtc = DateTime.MinValue;

                using (Stream input = await response.Content.ReadAsStreamAsync())
                {
                    // FileMode.Create truncates a temporary file left by an earlier interrupted
                    // download.
                    using (FileStream output = new FileStream(
                        tempPath,
                        FileMode.Create,
                        FileAccess.Write,
                        FileShare.None))
                    {
                        byte[] buffer = new byte[128 * 1024];
                        int bytesRead;

                        ReportDownload(
                            fileName,
                            release.Version,
                            totalBytesRead,
                            totalBytes,
                            stopwatch.Elapsed);

                        while ((bytesRead = await input.ReadAsync(
                                    buffer,
                                    0,
                                    buffer.Length)) > 0)
                        {
                            await output.WriteAsync(buffer, 0, bytesRead);

                            totalBytesRead += bytesRead;

                            TimeSpan elapsedSinceReport =
                                DateTime.UtcNow - lastReportUtc;

                            // Throttles progress events to roughly two per second however small
                            // the chunks are.
                            if (elapsedSinceReport.TotalMilliseconds >= 500)
                            {
                                ReportDownload(
                                    fileName,
                                    release.Version,
                                    totalBytesRead,
                                    totalBytes,
                                    stopwatch.Elapsed);

                                lastReportUtc = DateTime.UtcNow;
                            }
                        }

                        // Guarantees a final event with the complete byte count even when the last
                        // chunk fell inside the throttle window.
                        ReportDownload(
                            fileName,
                            release.Version,
                            totalBytesRead,
                            totalBytes,
                            stopwatch.Elapsed);
                    }
                }
            }

            // File.Move fails when the destination exists, so an installer from an earlier
            // download of the same name is removed first.
            if (File.Exists(targetPath))
            {
                File.Delete(targetPath);
            }

            File.Move(tempPath, targetPath);

            // Runs on the final path because the temporary file has just been renamed.
            UnblockFile(targetPath);

            LogUpdate(StringTable.GetString299() + targetPath);

            return targetPath;
        }

        /// <summary>
        /// Computes the average speed since the download began and, when possible, the time left at
        /// that speed. For example, 5,000,000 bytes after 2 seconds gives 2,500,000 bytes per
        /// second, and with 10,000,000 total bytes the remaining time is 2 seconds.
        /// </summary>
        private void ReportDownload(
            string fileName,
            string version,
            long downloadedBytes,
            long? totalBytes,
            TimeSpan elapsed)
        {
            // The floor keeps the division finite on the first report, when almost no time has
            // elapsed.
            double seconds = Math.Max(elapsed.TotalSeconds, 0.001);

            double speed = downloadedBytes / seconds;

            TimeSpan? remaining = null;

            // Remaining time stays null when the total is unknown, the download is already
            // complete, or the speed is too low to give a meaningful estimate.
            if (totalBytes.HasValue &&
                totalBytes.Value > downloadedBytes &&
                speed > 1)
            {
                remaining = TimeSpan.FromSeconds(
                    (totalBytes.Value - downloadedBytes) / speed);
            }

            DownloadProgressChanged?.Invoke(new InstallerDownloadProgress
            {
                FileName = fileName,
                Version = version,
                DownloadedBytes = downloadedBytes,
                TotalBytes = totalBytes,
                BytesPerSecond = speed,
                RemainingTime = remaining
            });
        }

        private void ReportStatus(string status)
        {
            StatusChanged?.Invoke(status);
        }

        /// <summary>
        /// Copies the installer into a folder under CommonApplicationData and returns the copy's
        /// path, or the original path if any step fails; the copy overwrites an existing file of
        /// the same name.
        /// </summary>
        private static string CopyToSharedFolder(string installerPath)
        {
            UnblockFile(installerPath);

            try
            {
                string sharedFolder = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                    StringTable.GetString008(),
                    StringTable.GetString009());

                Directory.CreateDirectory(sharedFolder);

                string sharedPath = Path.Combine(sharedFolder, Path.GetFileName(installerPath));

                File.Copy(installerPath, sharedPath, true);

                UnblockFile(sharedPath);

                return sharedPath;
            }
            catch (Exception ex)
            {
                LogUpdate(StringTable.GetString022() + ex.Message);
                return installerPath;
            }
        }

        /// <summary>
        /// Trims trailing slashes from the base, splits the file name on '/', drops empty segments
        /// and escapes each remaining one, so a name like "dir/my file.exe" contributes the
        /// segments "dir" and "my%20file.exe" joined by the table separator.
        /// </summary>
        private static string BuildDownloadUrl(string baseUrl, string fileName)
        {
            // A null base or file name is replaced by a table string rather than throwing.
            string safeBase = (baseUrl ?? StringTable.GetString015()).TrimEnd('/');

            string[] segments = (fileName ?? StringTable.GetString015()).Split(
                new[] { '/' },
                StringSplitOptions.RemoveEmptyEntries);

            for (int index = 0; index < segments.Length; index++)
            {
                segments[index] = Uri.EscapeDataString(segments[index]);
            }

            return safeBase + StringTable.GetString026() + string.Join(StringTable.GetString026(), segments);
        }

        /// <summary>
        /// Returns the first value that is not null or whitespace, trimmed, or null when there is
        /// none.
        /// </summary>
        private static string FirstNonEmpty(params string[] values)
        {
            if (values == null)
            {
                return null;
            }

            foreach (string value in values)
            {
                if (!string.IsNullOrWhiteSpace(value))
                {
                    return value.Trim();
                }
            }

            return null;
        }

        /// <summary>
        /// Deletes a companion path formed by appending a table string to the file path; any
        /// failure is ignored, so this never interrupts the download or launch.
        /// </summary>
        private static void UnblockFile(string filePath)
        {
            try
            {
                File.Delete(filePath + StringTable.GetString027());
            }
            catch
            {
            }
        }

        /// <summary>
        /// Appends a line formatted with the local time to a log file in the application's base
        /// directory; errors are swallowed so logging can never fail an update.
        /// </summary>
        private static void LogUpdate(string text)
        {
            try
            {
                File.AppendAllText(
                    Path.Combine(AppDomain.CurrentDomain.BaseDirectory, StringTable.GetString028()),
                    string.Format(StringTable.GetString029(), DateTime.Now, text));
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Snapshot passed to DownloadProgressChanged; a new instance is created for each report.
    /// </summary>
    internal sealed class InstallerDownloadProgress
    {
        public string FileName { get; set; }
        public string Version { get; set; }
        public long DownloadedBytes { get; set; }
        /// <summary>
        /// Null when the response carried no Content-Length header.
        /// </summary>
        public long? TotalBytes { get; set; }
        public double BytesPerSecond { get; set; }
        /// <summary>
        /// Null until a total is known, the download is still incomplete and the measured speed
        /// exceeds one byte per second.
        /// </summary>
        public TimeSpan? RemainingTime { get; set; }
    }
}
