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
        private static readonly string[] ManifestPaths = new[] { StringTable.GetString030(), StringTable.GetString031() };

        private readonly string versionFilePath;
        private readonly string legacyVersionFilePath;
        private readonly string downloadFolder;
        private readonly string logFilePath;
        private Action<DownloadProgress> downloadProgressChanged;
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

        public PosterDatabaseUpdater()
        {
            var localDirectory = PosterDataStore.GetDataFolder();
            Directory.CreateDirectory(localDirectory);
            versionFilePath = Path.Combine(localDirectory, StringTable.GetString035());
            legacyVersionFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, StringTable.GetString035());
            downloadFolder = Path.Combine(localDirectory, StringTable.GetString036());
            logFilePath = Path.Combine(localDirectory, StringTable.GetString028());
            Directory.CreateDirectory(downloadFolder);
        }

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

                var remoteVersion = FirstNonEmpty(database.Version, remote.Version);
                if (string.IsNullOrWhiteSpace(remoteVersion))
                {
                    return result;
                }

                var dbPath = GetDatabasePath();
                var databaseMissing = !File.Exists(dbPath);
                var local = LoadLocalVersion();
                if (!HasLocalVersionFile() && !databaseMissing)
                {
                    local.Version = FirstNonEmpty(database.FullVersion, StringTable.GetString054());
                }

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
                if (databaseMissing || IsNewer(local.Version, fullVersion))
                {
                    var fullFile = FirstNonEmpty(database.FullFile, StringTable.GetString328());
                    success = await ApplyPatchAsync(baseUrl, fullFile, fullVersion, true);
                    if (success)
                    {
                        local.Version = fullVersion;
                        local.LastUpdate = FirstNonEmpty(remote.LastUpdate, DateTime.Now.ToString(StringTable.GetString209()));
                        SaveLocalVersion(local);
                        databaseMissing = !File.Exists(dbPath);
                    }
                }

                if (success && !databaseMissing)
                {
                    foreach (var patch in GetOrderedPatches(database))
                    {
                        if (patch == null || string.IsNullOrWhiteSpace(patch.Version) || string.IsNullOrWhiteSpace(patch.File) || !IsNewer(local.Version, patch.Version))
                        {
                            continue;
                        }

                        success = await ApplyPatchAsync(baseUrl, patch.File, patch.Version, false);
                        if (!success)
                        {
                            break;
                        }

                        local.Version = patch.Version;
                        local.LastUpdate = FirstNonEmpty(remote.LastUpdate, DateTime.Now.ToString(StringTable.GetString209()));
                        SaveLocalVersion(local);
                    }
                }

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

        private async Task<bool> ApplyPatchAsync(string p, string q, string r, bool s)
        {
            if (string.IsNullOrWhiteSpace(q))
            {
                return false;
            }

            var version = string.IsNullOrWhiteSpace(r) ? DateTime.UtcNow.ToString(StringTable.GetString316()) : r.Trim();
            var v = Path.Combine(downloadFolder, q);
            var w = Path.Combine(downloadFolder, StringTable.GetString317() + version + StringTable.GetString048());
            if (!IsInsideDownloadFolder(v) || !IsInsideDownloadFolder(w))
            {
                return false;
            }

            try
            {
                var url = CombineUrl(p, q);
                WriteLog(StringTable.GetString318() + url);
                ReportStatus(StringTable.GetString319() + DescribeFile(q) + StringTable.GetString320());
                if (!await DownloadFileAsync(url, v)) return false;

                ReportStatus(StringTable.GetString321() + DescribeFile(q) + StringTable.GetString320());
                w = ExtractDatabase(v, w);
                lock (PosterDataStore.SyncLock)
                {
                    var databasePath = GetDatabasePath();
                    if (s)
                    {
                        ReportStatus(StringTable.GetString322() + version + StringTable.GetString320());
                        return ReplaceDatabase(databasePath, w);
                    }

                    ReportStatus(StringTable.GetString323() + version + StringTable.GetString320());
                    var result = new SyncService(progress => ReportSyncProgress(version, progress)).MergeDatabases(databasePath, w);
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
                WriteLog(string.Format(StringTable.GetString326(), q, ex));
                return false;
            }
            finally
            {
                TryDeleteFile(v);
                if (File.Exists(w)) TryDeleteFile(w);
            }
        }

        private bool IsInsideDownloadFolder(string p)
        {
            try
            {
                var root = Path.GetFullPath(downloadFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                return Path.GetFullPath(p).StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                return false;
            }
        }

        private void ReportStatus(string p) => statusChanged?.Invoke(p);

        private void ReportSyncProgress(string p, SyncProgress q)
        {
            if (q == null) return;
            var phase = string.IsNullOrWhiteSpace(q.Phase) ? StringTable.GetString039() : q.Phase;
            var current = Math.Max(q.Current, 0);
            var total = Math.Max(q.Total, 0);
            if (total > 0)
            {
                var percent = current * 100.0 / total;
                ReportStatus(string.Format(StringTable.GetString040(), p, phase, current, total, percent));
                return;
            }
            ReportStatus(StringTable.GetString041() + p + StringTable.GetString042() + phase);
        }

        private static string DescribeFile(string p)
        {
            if (string.IsNullOrWhiteSpace(p)) return StringTable.GetString043();
            var fileName = Path.GetFileName(p);
            var lower = fileName.ToLowerInvariant();
            var date = ExtractDateSuffix(fileName);
            if (lower.Contains(StringTable.GetString044())) return StringTable.GetString045() + date;
            if (lower.Contains(StringTable.GetString046())) return StringTable.GetString047() + date;
            return fileName;
        }

        private static string ExtractDateSuffix(string p)
        {
            var name = Path.GetFileNameWithoutExtension(p);
            if (name.EndsWith(StringTable.GetString048(), StringComparison.OrdinalIgnoreCase)) name = Path.GetFileNameWithoutExtension(name);
            var i = name.LastIndexOf('_');
            if (i < 0 || i >= name.Length - 1) return name;
            return name.Substring(i + 1);
        }

        private bool ReplaceDatabase(string p, string q)
        {
            var backup = p + StringTable.GetString049();
            try
            {
                TryDeleteFile(backup);
                if (File.Exists(p)) File.Copy(p, backup, true);
                TryDeleteFile(p);
                File.Move(q, p);
                TryDeleteFile(backup);
                WriteLog(StringTable.GetString050());
                return true;
            }
            catch (Exception ex)
            {
                WriteLog(StringTable.GetString051() + ex.Message);
                try { if (!File.Exists(p) && File.Exists(backup)) File.Copy(backup, p, true); } catch { }
                return false;
            }
        }

        private string ExtractDatabase(string p, string q)
        {
            if (!p.EndsWith(StringTable.GetString052(), StringComparison.OrdinalIgnoreCase)) return p;
            TryDeleteFile(q);
            using (var archive = System.IO.Compression.ZipFile.OpenRead(p))
            {
                var entry = archive.Entries.FirstOrDefault(e => e.FullName.EndsWith(StringTable.GetString048(), StringComparison.OrdinalIgnoreCase));
                if (entry == null) throw new InvalidOperationException(StringTable.GetString053());
                using (var source = entry.Open())
                using (var target = new FileStream(q, FileMode.Create, FileAccess.Write, FileShare.None))
                    source.CopyTo(target);
            }
            return q;
        }

        private async Task<bool> DownloadFileAsync(string p, string q)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(q));
            TryDeleteFile(q);
            using (var client = CreateHttpClient())
            using (var response = await client.GetAsync(p, HttpCompletionOption.ResponseHeadersRead))
            {
                if (!response.IsSuccessStatusCode)
                {
                    WriteLog(string.Format(StringTable.GetString330(), (int)response.StatusCode, p));
                    return false;
                }

                var total = response.Content.Headers.ContentLength;
                var downloaded = 0L;
                var fileName = Path.GetFileName(q);
                var stopwatch = Stopwatch.StartNew();
                var lastProgressUpdate = DateTime.MinValue;
                using (var source = await response.Content.ReadAsStreamAsync())
                using (var target = new FileStream(q, FileMode.Create, FileAccess.Write, FileShare.None))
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

                return File.Exists(q) && new FileInfo(q).Length > 0;
            }
        }

        private async Task<UpdateManifest> FetchManifestAsync()
        {
            using (var client = CreateHttpClient())
            {
                foreach (var url in ManifestPaths)
                {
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

        private void ReportDownloadProgress(string p, long q, long? r, TimeSpan s)
        {
            var seconds = Math.Max(s.TotalSeconds, 0.001);
            var bytesPerSecond = q / seconds;
            TimeSpan? remaining = null;
            if (r.HasValue && r.Value > q && bytesPerSecond > 1) remaining = TimeSpan.FromSeconds((r.Value - q) / bytesPerSecond);
            downloadProgressChanged?.Invoke(new DownloadProgress { FileName = p, DownloadedBytes = q, TotalBytes = r, BytesPerSecond = bytesPerSecond, RemainingTime = remaining });
        }

        private HttpClient CreateHttpClient()
        {
            var client = new HttpClient { Timeout = TimeSpan.FromMinutes(10) };
            client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue { NoCache = true, NoStore = true };
            client.DefaultRequestHeaders.Pragma.ParseAdd(StringTable.GetString023());
            return client;
        }

        private IEnumerable<DatabasePatch> GetOrderedPatches(DatabaseRelease p)
        {
            var result = new List<DatabasePatch>();
            if (p.Patches != null) result.AddRange(p.Patches.Where(patch => patch != null && !string.IsNullOrWhiteSpace(patch.Version) && !string.IsNullOrWhiteSpace(patch.File)));
            if (!string.IsNullOrWhiteSpace(p.File) && !string.IsNullOrWhiteSpace(p.Version) && !result.Any(q => string.Equals(q.Version, p.Version, StringComparison.OrdinalIgnoreCase)))
                result.Add(new DatabasePatch { Version = p.Version, File = p.File, Description = p.Description });
            return result.OrderBy(a => ParseVersionNumber(a.Version)).ThenBy(a => Version.TryParse(a.Version, out var version) ? version : null).ThenBy(a => a.Version, StringComparer.OrdinalIgnoreCase).ToList();
        }

        private VersionInfo LoadLocalVersion()
        {
            var result = ReadVersionFile(versionFilePath) ?? ReadVersionFile(legacyVersionFilePath) ?? new VersionInfo();
            if (string.IsNullOrWhiteSpace(result.Version)) result.Version = StringTable.GetString054();
            return result;
        }

        private VersionInfo ReadVersionFile(string p)
        {
            try { return File.Exists(p) ? JsonConvert.DeserializeObject<VersionInfo>(File.ReadAllText(p)) : null; }
            catch { return null; }
        }

        private bool HasLocalVersionFile() => File.Exists(versionFilePath) || File.Exists(legacyVersionFilePath);

        private void SaveLocalVersion(VersionInfo p)
        {
            var json = JsonConvert.SerializeObject(p, Formatting.Indented);
            try { File.WriteAllText(versionFilePath, json); } catch (Exception ex) { WriteLog(StringTable.GetString055() + ex.Message); }
            TryDeleteFile(legacyVersionFilePath);
        }

        private string GetDatabasePath() => PosterDataStore.GetWritableDatabasePath();

        private string ResolveBaseUrl(string p) => string.IsNullOrWhiteSpace(p) || p.IndexOf(StringTable.GetString056(), StringComparison.OrdinalIgnoreCase) >= 0 ? SecretConfig.R2BaseUrl : p.Trim();

        private static string CombineUrl(string p, string q)
        {
            if (string.IsNullOrWhiteSpace(p)) throw new ArgumentException(StringTable.GetString057(), StringTable.GetString058());
            if (Uri.TryCreate(p, UriKind.Absolute, out var uri) && !string.IsNullOrEmpty(Path.GetExtension(uri.AbsolutePath)) && string.IsNullOrWhiteSpace(q)) return p;
            var baseUrl = p.TrimEnd('/');
            var encoded = (q ?? StringTable.GetString015()).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Select(Uri.EscapeDataString).ToArray();
            return baseUrl + StringTable.GetString026() + string.Join(StringTable.GetString026(), encoded);
        }

        private static string FirstNonEmpty(params string[] values) => values?.FirstOrDefault(p => !string.IsNullOrWhiteSpace(p))?.Trim();

        private static bool IsNewer(string p, string q)
        {
            if (string.IsNullOrWhiteSpace(q)) return false;
            if (string.IsNullOrWhiteSpace(p)) return true;
            if (int.TryParse(p, out var local) && int.TryParse(q, out var remote)) return remote > local;
            if (Version.TryParse(p, out var localVersion) && Version.TryParse(q, out var remoteVersion)) return remoteVersion.CompareTo(localVersion) > 0;
            return string.Compare(q, p, StringComparison.OrdinalIgnoreCase) > 0;
        }

        private static int ParseVersionNumber(string p) => int.TryParse(p, out var result) ? result : int.MaxValue;

        private static void TryDeleteFile(string p)
        {
            try { if (File.Exists(p)) File.Delete(p); } catch { }
        }

        private void WriteLog(string p)
        {
            try
            {
                File.AppendAllText(logFilePath, string.Format(StringTable.GetString029(), DateTime.Now, p));
            }
            catch { }
        }
    }
}
