/*
 * Keeps a local poster database current with a remote manifest. CheckForUpdatesAsync fetches the
 * manifest and compares its version with the one recorded in a local JSON version file. When the
 * local copy is behind, it downloads either a full database or a series of patches. Each download
 * goes through ApplyPatchAsync, which streams the file into the download folder, unzips it if
 * needed, and then either swaps it in for the live database or merges it through SyncService while
 * holding PosterDataStore.SyncLock. The version file is rewritten after every applied step, so a
 * run that stops partway resumes from the last applied version. Progress and status leave through
 * the two events, and failures go to a log file instead of being thrown.
 */
using Localization;
using Newtonsoft.Json;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace Updates
{
    /// <summary>
    /// Downloads the database releases listed in the remote manifest and applies them to the local database.
    /// </summary>
    internal sealed class PosterDatabaseUpdater
    {
        private const string FullDatabaseFileName = "IncePosterData_full_34.db.zip";
        private const string FullDatabaseVersion = "34";
        /// <summary>
        /// Manifest locations tried in this order by FetchManifestAsync; each is relative to
        /// SecretConfig.R2BaseUrl.
        /// </summary>
        private static readonly string[] ManifestPaths = new[] { StringTable.GetString030(), StringTable.GetString031() };

        private readonly string versionFilePath;
        private readonly string legacyVersionFilePath;
        private readonly string downloadFolder;
        private readonly string logFilePath;
        /// <summary>
        /// Backing delegate for DownloadProgressChanged, invoked synchronously from
        /// ReportDownloadProgress during the download loop.
        /// </summary>
        private Action<DownloadProgress> downloadProgressChanged;
        /// <summary>
        /// Backing delegate for StatusChanged, invoked synchronously through ReportStatus.
        /// </summary>
        private Action<string> statusChanged;

        public event Action<DownloadProgress> DownloadProgressChanged
        {
            add => downloadProgressChanged += value;
            remove => downloadProgressChanged -= value;
        }

        public event Action<string> StatusChanged
        {
            add => statusChanged += value;
            remove => statusChanged -= value;
        }

        /// <summary>
        /// Creates the data folder and download folder up front, so later writes of the version
        /// file, log and downloads do not need to create directories first.
        /// </summary>
        public PosterDatabaseUpdater()
        {
            var localDirectory = PosterDataStore.GetDataFolder();
            Directory.CreateDirectory(localDirectory);
            versionFilePath = Path.Combine(localDirectory, StringTable.GetString035());
            // The legacy version file sits next to the executable and is only read as a fallback;
            // SaveLocalVersion deletes it once a copy has been written to the data folder.
            legacyVersionFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, StringTable.GetString035());
            downloadFolder = Path.Combine(localDirectory, StringTable.GetString036());
            logFilePath = Path.Combine(localDirectory, StringTable.GetString028());
            Directory.CreateDirectory(downloadFolder);
        }

        /// <summary>
        /// Prefers the stored LastUpdate text. If there is none, it falls back to the database
        /// file's write time, and then to a fixed StringTable text when no database exists.
        /// </summary>
        public string GetLastUpdateText()
        {
            var local = LoadLocalVersion();
            if (!string.IsNullOrWhiteSpace(local.LastUpdate))
            {
                return local.LastUpdate.Trim();
            }

            var databasePath = GetDatabasePath();
            if (File.Exists(databasePath))
            {
                return File.GetLastWriteTime(databasePath).ToString(StringTable.GetString037());
            }

            return StringTable.GetString038();
        }

        /// <summary>
        /// Returns an UpdateStatus whose Updated flag is set only when the local version ends at or
        /// beyond the remote version. A missing manifest or remote version returns an empty status,
        /// and any exception is logged and reported through Error instead of being thrown.
        /// </summary>
        public async Task<UpdateStatus> CheckForUpdatesAsync()
        {
            var result = new UpdateStatus();
            try
            {
                var remote = await FetchManifestAsync();
                var database = remote?.Database;
                if (database == null)
                {
                    return result;
                }

                // The release's own version wins over the manifest's top-level version; both are
                // trimmed by FirstNonEmpty.
                var remoteVersion = FirstNonEmpty(database.Version, remote.Version);
                if (string.IsNullOrWhiteSpace(remoteVersion))
                {
                    return result;
                }

                var dbPath = GetDatabasePath();
                var databaseMissing = !File.Exists(dbPath);
                var local = LoadLocalVersion();
                // An existing database with no version file on disk is assumed to be the full
                // release, so it only receives patches newer than that full version instead of
                // being downloaded again.
                if (!HasLocalVersionFile() && !databaseMissing)
                {
                    local.Version = FirstNonEmpty(database.FullVersion, StringTable.GetString054());
                }

                // Already current: the only work here is to record the manifest's LastUpdate if
                // none was stored yet, so GetLastUpdateText can show it.
                if (!databaseMissing && !IsNewer(local.Version, remoteVersion))
                {
                    if (string.IsNullOrWhiteSpace(local.LastUpdate) && !string.IsNullOrWhiteSpace(remote.LastUpdate))
                    {
                        local.LastUpdate = remote.LastUpdate;
                        SaveLocalVersion(local);
                    }

                    result.Version = local.Version;
                    result.LastUpdate = local.LastUpdate;
                    return result;
                }

                var baseUrl = ResolveBaseUrl(database.Url);
                var success = true;
                var fullVersion = FirstNonEmpty(database.FullVersion, StringTable.GetString327());
                // A full download happens when the database is missing or older than the full
                // release. For example, local 20 with full version 34 downloads the full file
                // first, and later patches then start from 34.
                if (databaseMissing || IsNewer(local.Version, fullVersion))
                {
                    var fullFile = FirstNonEmpty(database.FullFile, StringTable.GetString328());
                    success = await ApplyPatchAsync(baseUrl, fullFile, fullVersion, true);
                    if (success)
                    {
                        local.Version = fullVersion;
                        local.LastUpdate = FirstNonEmpty(remote.LastUpdate, DateTime.Now.ToString(StringTable.GetString209()));
                        SaveLocalVersion(local);
                        // Rechecked after the swap because patches are merged into an existing
                        // file and are skipped when the replace left no database behind.
                        databaseMissing = !File.Exists(dbPath);
                    }
                }

                if (success && !databaseMissing)
                {
                    // Patches run in ascending version order, and only those newer than the
                    // version reached so far are applied. For example, with local 35 and patches
                    // 35, 36 and 37, only 36 and 37 run.
                    foreach (var patch in GetOrderedPatches(database))
                    {
                        if (patch == null || string.IsNullOrWhiteSpace(patch.Version) || string.IsNullOrWhiteSpace(patch.File) || !IsNewer(local.Version, patch.Version))
                        {
                            continue;
                        }

                        success = await ApplyPatchAsync(baseUrl, patch.File, patch.Version, false);
                        if (!success)
                        {
                            // Stops at the first failed patch so later patches are never merged on
                            // top of a gap; the version saved so far still reflects the last
                            // successful one.
                            break;
                        }

                        local.Version = patch.Version;
                        local.LastUpdate = FirstNonEmpty(remote.LastUpdate, DateTime.Now.ToString(StringTable.GetString209()));
                        // Saved after each patch so an interrupted run restarts after the last
                        // applied version.
                        SaveLocalVersion(local);
                    }
                }

                // The status counts as updated only if the local version has caught up. For
                // example, local 12 against remote 12 passes, while local 11 against remote 12
                // leaves Updated false and returns no version.
                if (success && !IsNewer(local.Version, remoteVersion))
                {
                    local.Version = remoteVersion;
                    local.LastUpdate = FirstNonEmpty(remote.LastUpdate, DateTime.Now.ToString(StringTable.GetString209()));
                    SaveLocalVersion(local);
                    result.Updated = true;
                    result.Version = local.Version;
                    result.LastUpdate = local.LastUpdate;
                }
            }
            catch (Exception ex)
            {
                result.Error = ex.Message;
                WriteLog(StringTable.GetString329() + ex);
            }

            return result;
        }

        /// <summary>
        /// Returns false when the file name is empty, the paths leave the download folder, the
        /// download fails or the merge reports failure. Both the downloaded file and the extracted
        /// database are removed in finally whatever the outcome.
        /// </summary>
        private async Task<bool> ApplyPatchAsync(string baseUrl, string file, string patchVersion, bool isFullDatabase)
        {
            if (string.IsNullOrWhiteSpace(file))
            {
                return false;
            }

            // Without a version, a UTC timestamp names the extracted file, so two unnamed patches
            // still get different target names.
            var version = string.IsNullOrWhiteSpace(patchVersion) ? DateTime.UtcNow.ToString(StringTable.GetString316()) : patchVersion.Trim();
            var downloadPath = Path.Combine(downloadFolder, file);
            var databaseFilePath = Path.Combine(downloadFolder, StringTable.GetString317() + version + StringTable.GetString048());
            // A file or version containing segments such as ".." could resolve outside
            // downloadFolder; such a request is refused before anything is downloaded or deleted.
            if (!IsInsideDownloadFolder(downloadPath) || !IsInsideDownloadFolder(databaseFilePath))
            {
                return false;
            }

            try
            {
                var url = CombineUrl(baseUrl, file);
                WriteLog(StringTable.GetString318() + url);
                ReportStatus(StringTable.GetString319() + DescribeFile(file) + StringTable.GetString320());
                if (!await DownloadFileAsync(url, downloadPath)) return false;

                ReportStatus(StringTable.GetString321() + DescribeFile(file) + StringTable.GetString320());
                // For a download that is not an archive, ExtractDatabase returns the download path
                // itself, so both paths refer to the same file from here on.
                databaseFilePath = ExtractDatabase(downloadPath, databaseFilePath);
                // Holding PosterDataStore.SyncLock keeps the replace or merge from overlapping
                // other code that locks on the same object.
                lock (PosterDataStore.SyncLock)
                {
                    var databasePath = GetDatabasePath();
                    if (isFullDatabase)
                    {
                        ReportStatus(StringTable.GetString322() + version + StringTable.GetString320());
                        return ReplaceDatabase(databasePath, databaseFilePath);
                    }

                    ReportStatus(StringTable.GetString323() + version + StringTable.GetString320());
                    // The merge reports progress through ReportSyncProgress, tagged with this
                    // patch's version.
                    var result = new SyncService(progress => ReportSyncProgress(version, progress)).MergeDatabases(databasePath, databaseFilePath);
                    if (!result.Success)
                    {
                        WriteLog(StringTable.GetString324() + result.Error);
                        return false;
                    }

                    WriteLog(string.Format(StringTable.GetString325(), version, result.FilesAdded, result.FilesUpdated, result.DocumentsAdded, result.DocumentsUpdated));
                    return true;
                }
            }
            catch (Exception ex)
            {
                WriteLog(string.Format(StringTable.GetString326(), file, ex));
                return false;
            }
            finally
            {
                TryDeleteFile(downloadPath);
                // After a successful full replace the extracted file has been moved onto the live
                // database path, so the existence check skips deleting it.
                if (File.Exists(databaseFilePath)) TryDeleteFile(databaseFilePath);
            }
        }

        /// <summary>
        /// Appends a separator to the root before the prefix test, so a sibling folder whose name
        /// merely starts with the download folder's name is not accepted. Any path that GetFullPath
        /// rejects counts as outside.
        /// </summary>
        private bool IsInsideDownloadFolder(string path)
        {
            try
            {
                var root = Path.GetFullPath(downloadFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                return false;
            }
        }

        private void ReportStatus(string status) => statusChanged?.Invoke(status);

        /// <summary>
        /// Negative counts are clamped to zero. With a positive total, the status includes a
        /// percentage; for example, 25 of 200 gives 12.5. Otherwise only the version and phase are
        /// reported.
        /// </summary>
        private void ReportSyncProgress(string version, SyncProgress progress)
        {
            if (progress == null) return;
            var phase = string.IsNullOrWhiteSpace(progress.Phase) ? StringTable.GetString039() : progress.Phase;
            var current = Math.Max(progress.Current, 0);
            var total = Math.Max(progress.Total, 0);
            if (total > 0)
            {
                var percent = current * 100.0 / total;
                ReportStatus(string.Format(StringTable.GetString040(), version, phase, current, total, percent));
                return;
            }
            ReportStatus(StringTable.GetString041() + version + StringTable.GetString042() + phase);
        }

        /// <summary>
        /// Archive names containing either of two StringTable markers become a label plus the part
        /// after the last underscore; any other name is shown as is.
        /// </summary>
        private static string DescribeFile(string file)
        {
            if (string.IsNullOrWhiteSpace(file)) return StringTable.GetString043();
            var fileName = Path.GetFileName(file);
            var lower = fileName.ToLowerInvariant();
            var date = ExtractDateSuffix(fileName);
            if (lower.Contains(StringTable.GetString044())) return StringTable.GetString045() + date;
            if (lower.Contains(StringTable.GetString046())) return StringTable.GetString047() + date;
            return fileName;
        }

        /// <summary>
        /// Strips the extension, and a second one when it matches the extracted-database suffix,
        /// then returns the text after the last underscore. For example, a stem a_b_c gives c. A
        /// stem with no underscore, or one ending in an underscore, is returned whole.
        /// </summary>
        private static string ExtractDateSuffix(string fileName)
        {
            var name = Path.GetFileNameWithoutExtension(fileName);
            if (name.EndsWith(StringTable.GetString048(), StringComparison.OrdinalIgnoreCase)) name = Path.GetFileNameWithoutExtension(name);
            var i = name.LastIndexOf('_');
            if (i < 0 || i >= name.Length - 1) return name;
            return name.Substring(i + 1);
        }

        /// <summary>
        /// Keeps a copy of the current database beside it until the new file has been moved in. If
        /// any step throws, the copy is restored only when the database path is then empty, so an
        /// existing file is never overwritten by the backup.
        /// </summary>
        private bool ReplaceDatabase(string databasePath, string newDatabasePath)
        {
            var backup = databasePath + StringTable.GetString049();
            try
            {
                TryDeleteFile(backup);
                if (File.Exists(databasePath)) File.Copy(databasePath, backup, true);
                TryDeleteFile(databasePath);
                // If the earlier delete silently failed, the destination still exists and Move
                // throws, which sends control to the restore path with the old database intact.
                File.Move(newDatabasePath, databasePath);
                TryDeleteFile(backup);
                WriteLog(StringTable.GetString050());
                return true;
            }
            catch (Exception ex)
            {
                WriteLog(StringTable.GetString051() + ex.Message);
                try { if (!File.Exists(databasePath) && File.Exists(backup)) File.Copy(backup, databasePath, true); } catch { }
                return false;
            }
        }

        /// <summary>
        /// Only files with the archive suffix are unpacked. The first entry whose name ends in the
        /// database suffix is written to targetPath, and an archive without such an entry throws.
        /// </summary>
        private string ExtractDatabase(string downloadPath, string targetPath)
        {
            if (!downloadPath.EndsWith(StringTable.GetString052(), StringComparison.OrdinalIgnoreCase)) return downloadPath;
            TryDeleteFile(targetPath);
            using (var archive = System.IO.Compression.ZipFile.OpenRead(downloadPath))
            {
                var entry = archive.Entries.FirstOrDefault(e => e.FullName.EndsWith(StringTable.GetString048(), StringComparison.OrdinalIgnoreCase));
                if (entry == null) throw new InvalidOperationException(StringTable.GetString053());
                using (var source = entry.Open())
                using (var target = new FileStream(targetPath, FileMode.Create, FileAccess.Write, FileShare.None))
                    source.CopyTo(target);
            }
            return targetPath;
        }

        /// <summary>
        /// Reads with ResponseHeadersRead so the body streams to disk in 128 KB chunks instead of
        /// being buffered in memory. It returns true only if a non-empty file was written, so an
        /// empty body counts as failure.
        /// </summary>
        private async Task<bool> DownloadFileAsync(string url, string targetPath)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(targetPath));
            TryDeleteFile(targetPath);
            using (var client = CreateHttpClient())
            using (var response = await client.GetAsync(url, HttpCompletionOption.ResponseHeadersRead))
            {
                if (!response.IsSuccessStatusCode)
                {
                    WriteLog(string.Format(StringTable.GetString330(), (int)response.StatusCode, url));
                    return false;
                }

                var total = response.Content.Headers.ContentLength;
                var downloaded = 0L;
                var fileName = Path.GetFileName(targetPath);
                var stopwatch = Stopwatch.StartNew();
                // Starting from MinValue makes the first chunk report immediately; after that,
                // reports are spaced at least 500 ms apart, with one at zero bytes and one after
                // the last chunk.
                var lastProgressUpdate = DateTime.MinValue;
                using (var source = await response.Content.ReadAsStreamAsync())
                using (var target = new FileStream(targetPath, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    var buffer = new byte[128 * 1024];
                    ReportDownloadProgress(fileName, downloaded, total, stopwatch.Elapsed);
                    int read;
                    while ((read = await source.ReadAsync(buffer, 0, buffer.Length)) > 0)
                    {
                        await target.WriteAsync(buffer, 0, read);
                        downloaded += read;

                        if ((DateTime.UtcNow - lastProgressUpdate).TotalMilliseconds >= 500)
                        {
                            ReportDownloadProgress(fileName, downloaded, total, stopwatch.Elapsed);
                            lastProgressUpdate = DateTime.UtcNow;
                        }
                    }

                    ReportDownloadProgress(fileName, downloaded, total, stopwatch.Elapsed);
                }

                return File.Exists(targetPath) && new FileInfo(targetPath).Length > 0;
            }
        }

        /// <summary>
        /// Tries each manifest path in turn and returns the first response that parses and has a
        /// Database section. A failed status, a parse result without Database, or an exception
        /// moves on to the next path, and null means none worked.
        /// </summary>
        private async Task<UpdateManifest> FetchManifestAsync()
        {
            using (var client = CreateHttpClient())
            {
                foreach (var url in ManifestPaths)
                {
                    // The current Unix seconds are appended, so every request has a distinct URI
                    // that an earlier cached response cannot answer.
                    var requestUri = CombineUrl(SecretConfig.R2BaseUrl, url) + StringTable.GetString300() + DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                    try
                    {
                        using (var response = await client.GetAsync(requestUri))
                        {
                            if (!response.IsSuccessStatusCode) continue;
                            var result = JsonConvert.DeserializeObject<UpdateManifest>(await response.Content.ReadAsStringAsync());
                            if (result?.Database != null) return result;
                        }
                    }
                    catch (Exception ex)
                    {
                        WriteLog(StringTable.GetString331() + requestUri + StringTable.GetString303() + ex.Message);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Elapsed time is floored at one millisecond to avoid dividing by zero. Remaining time is
        /// set only when the total is known and not yet reached and the rate exceeds one byte per
        /// second. For example, 10 MB done of 40 MB after 5 s gives 2 MB/s and 15 s left.
        /// </summary>
        private void ReportDownloadProgress(string fileName, long downloadedBytes, long? totalBytes, TimeSpan elapsed)
        {
            var seconds = Math.Max(elapsed.TotalSeconds, 0.001);
            var bytesPerSecond = downloadedBytes / seconds;
            TimeSpan? remaining = null;
            if (totalBytes.HasValue && totalBytes.Value > downloadedBytes && bytesPerSecond > 1) remaining = TimeSpan.FromSeconds((totalBytes.Value - downloadedBytes) / bytesPerSecond);
            downloadProgressChanged?.Invoke(new DownloadProgress { FileName = fileName, DownloadedBytes = downloadedBytes, TotalBytes = totalBytes, BytesPerSecond = bytesPerSecond, RemainingTime = remaining });
        }

        /// <summary>
        /// A new client is made per operation and disposed by the caller. The ten-minute timeout
        /// covers whole downloads, and the no-cache headers ask caches along the way not to serve
        /// or keep stored copies.
        /// </summary>
        private HttpClient CreateHttpClient()
        {
            var client = new HttpClient { Timeout = TimeSpan.FromMinutes(10) };
            client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue { NoCache = true, NoStore = true };
            client.DefaultRequestHeaders.Pragma.ParseAdd(StringTable.GetString023());
            return client;
        }

        /// <summary>
        /// The release's own File and Version join the patch list unless a patch already has that
        /// version, compared ignoring case. Integer versions sort numerically first, and any
        /// non-integer version sorts after them through the int.MaxValue fallback, then by parsed
        /// Version, then by text.
        /// </summary>
        private IEnumerable<DatabasePatch> GetOrderedPatches(DatabaseRelease database)
        {
            var result = new List<DatabasePatch>();
            if (database.Patches != null) result.AddRange(database.Patches.Where(patch => patch != null && !string.IsNullOrWhiteSpace(patch.Version) && !string.IsNullOrWhiteSpace(patch.File)));
            if (!string.IsNullOrWhiteSpace(database.File) && !string.IsNullOrWhiteSpace(database.Version) && !result.Any(patch => string.Equals(patch.Version, database.Version, StringComparison.OrdinalIgnoreCase)))
                result.Add(new DatabasePatch { Version = database.Version, File = database.File, Description = database.Description });
            return result.OrderBy(patch => ParseVersionNumber(patch.Version)).ThenBy(patch => Version.TryParse(patch.Version, out var version) ? version : null).ThenBy(patch => patch.Version, StringComparer.OrdinalIgnoreCase).ToList();
        }

        /// <summary>
        /// Reads the data-folder file first and the legacy file second; if neither parses, or the
        /// version is blank, the StringTable default version is used, so Version is never blank.
        /// </summary>
        private VersionInfo LoadLocalVersion()
        {
            var result = ReadVersionFile(versionFilePath) ?? ReadVersionFile(legacyVersionFilePath) ?? new VersionInfo();
            if (string.IsNullOrWhiteSpace(result.Version)) result.Version = StringTable.GetString054();
            return result;
        }

        /// <summary>
        /// A missing, unreadable or malformed file yields null so the caller moves on to the next
        /// source.
        /// </summary>
        private VersionInfo ReadVersionFile(string path)
        {
            try { return File.Exists(path) ? JsonConvert.DeserializeObject<VersionInfo>(File.ReadAllText(path)) : null; }
            catch { return null; }
        }

        private bool HasLocalVersionFile() => File.Exists(versionFilePath) || File.Exists(legacyVersionFilePath);

        /// <summary>
        /// A failed write is logged but not thrown, so the update continues with the in-memory
        /// version.
        /// </summary>
        private void SaveLocalVersion(VersionInfo versionInfo)
        {
            var json = JsonConvert.SerializeObject(versionInfo, Formatting.Indented);
            try { File.WriteAllText(versionFilePath, json); } catch (Exception ex) { WriteLog(StringTable.GetString055() + ex.Message); }
            TryDeleteFile(legacyVersionFilePath);
        }

        private string GetDatabasePath() => PosterDataStore.GetWritableDatabasePath();

        /// <summary>
        /// A blank URL, or one containing the StringTable marker, is replaced by
        /// SecretConfig.R2BaseUrl; any other URL is used trimmed.
        /// </summary>
        private string ResolveBaseUrl(string url) => string.IsNullOrWhiteSpace(url) || url.IndexOf(StringTable.GetString056(), StringComparison.OrdinalIgnoreCase) >= 0 ? SecretConfig.R2BaseUrl : url.Trim();

        /// <summary>
        /// An absolute URL whose path already has a file extension is returned unchanged when no
        /// path is given. Otherwise each non-empty path segment is escaped and appended; for
        /// example, "a b/c" becomes the segments a%20b and c after the trimmed base.
        /// </summary>
        private static string CombineUrl(string url, string path)
        {
            if (string.IsNullOrWhiteSpace(url)) throw new ArgumentException(StringTable.GetString057(), StringTable.GetString058());
            if (Uri.TryCreate(url, UriKind.Absolute, out var uri) && !string.IsNullOrEmpty(Path.GetExtension(uri.AbsolutePath)) && string.IsNullOrWhiteSpace(path)) return url;
            var baseUrl = url.TrimEnd('/');
            var encoded = (path ?? StringTable.GetString015()).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Select(Uri.EscapeDataString).ToArray();
            return baseUrl + StringTable.GetString026() + string.Join(StringTable.GetString026(), encoded);
        }

        /// <summary>
        /// Returns the first value that is not blank, trimmed, or null when all are blank.
        /// </summary>
        private static string FirstNonEmpty(params string[] values) => values?.FirstOrDefault(value => !string.IsNullOrWhiteSpace(value))?.Trim();

        /// <summary>
        /// Both versions are compared as integers when both parse, so 9 against 10 is newer.
        /// Otherwise they are compared as System.Version, so 1.2 against 1.10 is newer. Otherwise
        /// an ordinal case-insensitive string comparison decides. A blank candidate is never newer,
        /// and a blank current version is always older.
        /// </summary>
        private static bool IsNewer(string current, string candidate)
        {
            if (string.IsNullOrWhiteSpace(candidate)) return false;
            if (string.IsNullOrWhiteSpace(current)) return true;
            if (int.TryParse(current, out var local) && int.TryParse(candidate, out var remote)) return remote > local;
            if (Version.TryParse(current, out var localVersion) && Version.TryParse(candidate, out var remoteVersion)) return remoteVersion.CompareTo(localVersion) > 0;
            return string.Compare(candidate, current, StringComparison.OrdinalIgnoreCase) > 0;
        }

        private static int ParseVersionNumber(string version) => int.TryParse(version, out var result) ? result : int.MaxValue;

        /// <summary>
        /// Deletion errors are swallowed; callers that depend on the file being gone, such as
        /// ReplaceDatabase, fail later at the step that needs it.
        /// </summary>
        private static void TryDeleteFile(string path)
        {
            try { if (File.Exists(path)) File.Delete(path); } catch { }
        }

        /// <summary>
        /// Each entry is timestamped with local time. Write failures are ignored so logging can
        /// never abort an update.
        /// </summary>
        private void WriteLog(string message)
        {
            try
            {
                File.AppendAllText(logFilePath, string.Format(StringTable.GetString029(), DateTime.Now, message));
            }
            catch { }
        }
    }
}
