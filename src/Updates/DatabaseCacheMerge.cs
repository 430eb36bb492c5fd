/*
 * Merges a downloaded LiteDB database into the cached one. MergeDatabases checks that both files
 * exist and that the download is large enough, opens both with the shared password, copies file
 * storage and then each non-system collection, and deletes the download only after success.
 * Entries from the download win: a file or document with the same id is replaced, and cached
 * entries absent from the download stay. Failures on single items are logged and skipped, so
 * Success can be true while some items were not copied.
 */
using LiteDB;
using Localization;
using System;
using System.IO;
using System.Linq;

namespace Updates
{
    /// <summary>
    /// On early rejection or an exception, Success stays false and Error is set; the counts may
    /// still hold partial progress.
    /// </summary>
    internal sealed class SyncResult
    {
        public bool Success { get; set; }
        public string Error { get; set; }
        public int FilesAdded { get; set; }
        public int FilesUpdated { get; set; }
        public int DocumentsAdded { get; set; }
        public int DocumentsUpdated { get; set; }
    }

    internal sealed class SyncProgress
    {
        public string Phase { get; set; }
        public int Current { get; set; }
        public int Total { get; set; }
    }

    internal sealed class SyncService
    {
        private readonly Action<SyncProgress> onProgress;

        /// <summary>
        /// With no callback, Report does nothing.
        /// </summary>
        public SyncService(Action<SyncProgress> onProgress = null)
        {
            this.onProgress = onProgress;
        }

        public SyncResult MergeDatabases(string cachedDbPath, string downloadedDbPath)
        {
            var result = new SyncResult();

            if (!File.Exists(cachedDbPath))
            {
                result.Error = StringTable.GetString079();
                return result;
            }

            if (!File.Exists(downloadedDbPath))
            {
                result.Error = StringTable.GetString080();
                return result;
            }

            try
            {
                // Reject an empty or truncated download before opening it.
                var downloadedInfo = new FileInfo(downloadedDbPath);
                if (downloadedInfo.Length < 4096L)
                {
                    result.Error = StringTable.GetString081();
                    return result;
                }

                // Both strings share the prefix and password and differ only in their final
                // StringTable piece.
                string cachedConnString = StringTable.GetString082() + cachedDbPath + StringTable.GetString083() + SecretConfig.LiteDbPassword + StringTable.GetString084();
                string downloadedConnString = StringTable.GetString082() + downloadedDbPath + StringTable.GetString083() + SecretConfig.LiteDbPassword + StringTable.GetString085();

                using (var cachedDb = new LiteDatabase(cachedConnString))
                using (var downloadedDb = new LiteDatabase(downloadedConnString))
                {
                    // Files go before collections. Both databases are disposed before the download
                    // is deleted below, so the delete does not hit an open file.
                    MergeFiles(cachedDb, downloadedDb, result);
                    MergeCollections(cachedDb, downloadedDb, result);
                }

                result.Success = true;
                // Runs only on success; after an exception the download is left in place.
                RemoveIfExists(downloadedDbPath);
            }
            catch (Exception ex)
            {
                // The result gets only the message, while the log gets the full exception text.
                result.Error = ex.Message;
                LogError(StringTable.GetString086() + ex);
            }

            return result;
        }

        private void MergeFiles(LiteDatabase cachedDb, LiteDatabase downloadedDb, SyncResult result)
        {
            // Every file entry is listed up front; an empty list sends one 0-of-0 report.
            var serverFiles = downloadedDb.FileStorage.FindAll().ToList();
            if (serverFiles.Count == 0)
            {
                Report(StringTable.GetString087(), 0, 0);
            }

            for (int i = 0; i < serverFiles.Count; i++)
            {
                var serverFile = serverFiles[i];
                try
                {
                    // The server copy is read in full first, so a copy that cannot be read leaves
                    // an existing file in place and uncounted. An existing file is then deleted
                    // and uploaded again under the same id. The counts are bumped before the
                    // upload, so a failed upload has still been counted.
                    using var stream = new MemoryStream();
                    downloadedDb.FileStorage.Download(serverFile.Id, stream);
                    stream.Position = 0;
                    if (cachedDb.FileStorage.Exists(serverFile.Id))
                    {
                        cachedDb.FileStorage.Delete(serverFile.Id);
                        result.FilesUpdated++;
                    }
                    else
                    {
                        result.FilesAdded++;
                    }

                    cachedDb.FileStorage.Upload(serverFile.Id, serverFile.Filename, stream);
                }
                catch (Exception ex)
                {
                    LogError(StringTable.GetString088() + serverFile.Id + StringTable.GetString089() + ex.Message);
                }

                // Reported after every file, failed or not, so progress always reaches the total.
                Report(StringTable.GetString087(), i + 1, serverFiles.Count);
            }
        }

        private void MergeCollections(LiteDatabase cachedDb, LiteDatabase downloadedDb, SyncResult result)
        {
            // Two system collection names are skipped, compared case-insensitively.
            var collectionNames = downloadedDb.GetCollectionNames()
                .Where(name => !IsSystemCollection(name))
                .ToList();

            foreach (var collectionName in collectionNames)
            {
                try
                {
                    var source = downloadedDb.GetCollection(collectionName, BsonAutoId.ObjectId);
                    var destination = cachedDb.GetCollection(collectionName, BsonAutoId.ObjectId);
                    var docs = source.FindAll().ToList();

                    if (docs.Count == 0)
                    {
                        Report(StringTable.GetString090() + collectionName, 0, 0);
                    }

                    for (int i = 0; i < docs.Count; i++)
                    {
                        var serverDoc = docs[i];
                        try
                        {
                            // The id is read from the document field named by StringTable. Whether
                            // the document already exists decides insert versus update, and that
                            // choice drives the added and updated counts.
                            var id = serverDoc[StringTable.GetString091()];
                            var existingDoc = destination.FindById(id);

                            if (existingDoc == null)
                            {
                                destination.Insert(serverDoc);
                                result.DocumentsAdded++;
                            }
                            else
                            {
                                destination.Update(serverDoc);
                                result.DocumentsUpdated++;
                            }
                        }
                        catch (Exception ex)
                        {
                            LogError(StringTable.GetString092() + collectionName + StringTable.GetString093() + ex.Message);
                        }

                        Report(StringTable.GetString090() + collectionName, i + 1, docs.Count);
                    }
                }
                catch (Exception ex)
                {
                    // An error outside the per-document loop abandons the rest of that collection;
                    // later collections still run.
                    LogError(StringTable.GetString092() + collectionName + StringTable.GetString094() + ex.Message);
                }
            }
        }

        private static bool IsSystemCollection(string name)
        {
            return string.Equals(name, StringTable.GetString095(), StringComparison.OrdinalIgnoreCase) ||
                   string.Equals(name, StringTable.GetString096(), StringComparison.OrdinalIgnoreCase);
        }

        private void Report(string phase, int current, int total)
        {
            if (onProgress == null)
            {
                return;
            }

            // Passes 0-of-0 reports, the first and last items and every 20th, dropping the rest.
            // With a total of 50, items 1, 20, 40 and 50 are reported.
            if (total > 0 && current > 1 && current < total && current % 20 != 0)
            {
                return;
            }

            onProgress(new SyncProgress
            {
                Phase = phase,
                Current = current,
                Total = total
            });
        }

        private static void RemoveIfExists(string path)
        {
            try
            {
                // A failed delete is ignored, leaving the downloaded file behind.
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
            catch
            {
            }
        }

        private static void LogError(string message)
        {
            try
            {
                // Appends to a file in the program folder; the format gets the current time as
                // argument 0 and the message as argument 1. Write errors are swallowed so logging
                // never breaks a merge.
                File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, StringTable.GetString028()), string.Format(StringTable.GetString029(), DateTime.Now, message));
            }
            catch
            {
            }
        }
    }
}
