/*
 * Exercises the poster gallery's update path: PosterDatabaseUpdater reads a manifest and packages
 * from a local host and installs a full package and a delta, and SyncService.MergeDatabases merges
 * a downloaded gallery into the cached one. Galleries are LiteDB files that WriteGallery locks
 * with the program's password, storing each poster both as a file-storage entry and as a product
 * document. Each test gets fresh folders and host files from the fixture fields, which Dispose
 * releases.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using LiteDB;
using Localization;
using Newtonsoft.Json.Linq;
using Updates;
using Xunit;

namespace InquiryApp.Tests
{
    /// <summary>
    /// xUnit runs the test classes of one collection one after another rather than in parallel.
    /// </summary>
    [Collection(DataFolderCollection.Name)]
    public class GalleryUpdateTests : IDisposable
    {
        private readonly TempDataHome _home = new TempDataHome();
        private readonly LocalFileHost _host = new LocalFileHost();

        public void Dispose()
        {
            _host.Dispose();
            _home.Dispose();
        }

        /// <summary>
        /// Writes a gallery database, locked with the program's password, holding the given
        /// posters and one product document for each.
        /// </summary>
        internal static void WriteGallery(string path, params (string Id, string Content)[] posters)
        {
            // LiteDatabase creates the file when the path does not exist yet.
            using (var db = new LiteDatabase(new ConnectionString { Filename = path, Password = SecretConfig.LiteDbPassword }))
            {
                var products = db.GetCollection("products");
                foreach (var poster in posters)
                {
                    using (var content = new MemoryStream(Encoding.UTF8.GetBytes(poster.Content)))
                    {
                        // The poster bytes are just the UTF-8 text, not a real image, since only
                        // the round-trip of the bytes is checked.
                        db.FileStorage.Upload(poster.Id, poster.Id + ".png", content);
                    }

                    // Upsert replaces a product with the same id, so a repeated id leaves one
                    // document.
                    products.Upsert(new BsonDocument { [StringTable.GetString091()] = poster.Id, ["poster"] = poster.Content });
                }
            }
        }

        private byte[] Package(string name, bool zipped, params (string Id, string Content)[] posters)
        {
            string path = Path.Combine(_home.Root, name);
            WriteGallery(path, posters);
            if (!zipped)
            {
                return File.ReadAllBytes(path);
            }

            using (var zip = new MemoryStream())
            {
                // The archive must be disposed before ToArray so its central directory is written,
                // and MemoryStream.ToArray still works after the archive has closed the stream.
                using (var archive = new ZipArchive(zip, ZipArchiveMode.Create))
                {
                    archive.CreateEntryFromFile(path, "gallery" + StringTable.GetString048());
                }

                return zip.ToArray();
            }
        }

        [Fact]
        public async Task AFullPackageThenADeltaAreInstalledAndASecondCheckDownloadsNothing()
        {
            // The full package is zipped and named with both extensions, while the delta is a bare
            // database with one.
            string fullFile = "gallery_full_35" + StringTable.GetString048() + StringTable.GetString052();
            string deltaFile = "gallery_delta_36" + StringTable.GetString048();
            _host.Put(fullFile, Package("full", true, ("poster-1", "first poster")));
            _host.Put(deltaFile, Package("delta", false, ("poster-2", "second poster")));
            // Manifest: current version 36, built from full version 35 plus one patch to 36.
            _host.Put(StringTable.GetString030(), Encoding.UTF8.GetBytes(new JObject
            {
                ["version"] = "36",
                ["last_update"] = "2026-12-01 08:00",
                ["database"] = new JObject
                {
                    ["version"] = "36",
                    ["full_version"] = "35",
                    ["full_file"] = fullFile,
                    ["patches"] = new JArray(new JObject { ["version"] = "36", ["file"] = deltaFile })
                }
            }.ToString()));
            var updater = new PosterDatabaseUpdater();

            // To reach version 36, the first check must download the full package and then the
            // delta.
            UpdateStatus first = await updater.CheckForUpdatesAsync();

            Assert.Null(first.Error);
            Assert.True(first.Updated);
            Assert.Equal("36", first.Version);
            Assert.Equal("2026-12-01 08:00", updater.GetLastUpdateText());
            Assert.Equal("first poster", Encoding.UTF8.GetString(PosterDataStore.GetPosterData("poster-1")));
            Assert.Equal("second poster", Encoding.UTF8.GetString(PosterDataStore.GetPosterData("poster-2")));
            // A poster in neither package returns null.
            Assert.Null(PosterDataStore.GetPosterData("poster-3"));

            // The requests so far are counted so that the second check's requests can be taken
            // apart from them.
            int asked = _host.Requested.Count();
            UpdateStatus second = await new PosterDatabaseUpdater().CheckForUpdatesAsync();

            Assert.False(second.Updated);
            Assert.Equal("36", second.Version);
            // Already at 36, the second updater fetches only the manifest and no package.
            Assert.Equal(new[] { "/" + StringTable.GetString030() }, _host.Requested.Skip(asked));
        }

        [Fact]
        public void TheMergeCountsAddedAndUpdatedFilesAndDocuments()
        {
            string cached = Path.Combine(_home.Root, "cached.db");
            string downloaded = Path.Combine(_home.Root, "downloaded.db");
            WriteGallery(cached, ("poster-1", "old"));
            // poster-1 is in both with new content and poster-2 only in the download, giving one
            // added and one updated for files and documents alike.
            WriteGallery(downloaded, ("poster-1", "new"), ("poster-2", "added"));

            SyncResult result = new SyncService().MergeDatabases(cached, downloaded);

            Assert.True(result.Success);
            Assert.Equal(1, result.FilesAdded);
            Assert.Equal(1, result.FilesUpdated);
            Assert.Equal(1, result.DocumentsAdded);
            Assert.Equal(1, result.DocumentsUpdated);
            // A successful merge deletes the downloaded file.
            Assert.False(File.Exists(downloaded));
            using (var db = new LiteDatabase(new ConnectionString { Filename = cached, Password = SecretConfig.LiteDbPassword }))
            using (var poster = new MemoryStream())
            {
                db.FileStorage.Download("poster-1", poster);
                Assert.Equal("new", Encoding.UTF8.GetString(poster.ToArray()));
                Assert.Equal("new", db.GetCollection("products").FindById("poster-1")["poster"].AsString);
            }
        }

        [Fact]
        public void APosterWhoseDownloadedCopyCannotBeReadKeepsItsCachedCopyAndIsNotCounted()
        {
            string cached = Path.Combine(_home.Root, "cached.db");
            string downloaded = Path.Combine(_home.Root, "downloaded.db");
            WriteGallery(cached, ("poster-1", "old"));
            using (var db = new LiteDatabase(new ConnectionString { Filename = downloaded, Password = SecretConfig.LiteDbPassword }))
            {
                // 300000 zero bytes and no product document.
                db.FileStorage.Upload("poster-1", "poster-1.png", new MemoryStream(new byte[300000]));
            }

            // A damaged page in the middle of the new poster's data: reading it fails.
            using (var file = new FileStream(downloaded, FileMode.Open))
            {
                // Offset 20 * 8192 = 163840, so one whole 8192-byte block inside the poster's data
                // is overwritten with zeros.
                file.Position = 20 * 8192;
                file.Write(new byte[8192], 0, 8192);
            }

            SyncResult result = new SyncService().MergeDatabases(cached, downloaded);

            // The unreadable poster is not counted as updated, and the test leaves Success
            // unchecked.
            Assert.Equal(0, result.FilesUpdated);
            using (var db = new LiteDatabase(new ConnectionString { Filename = cached, Password = SecretConfig.LiteDbPassword }))
            using (var poster = new MemoryStream())
            {
                db.FileStorage.Download("poster-1", poster);
                Assert.Equal("old", Encoding.UTF8.GetString(poster.ToArray()));
            }
        }

        [Fact]
        public void TheMergeRefusesATruncatedDownloadAndMissingFiles()
        {
            string cached = Path.Combine(_home.Root, "cached.db");
            string truncated = Path.Combine(_home.Root, "truncated.db");
            WriteGallery(cached, ("poster-1", "old"));
            // A 4095-byte file of zeros that must be refused as truncated.
            File.WriteAllBytes(truncated, new byte[4095]);
            var sync = new SyncService();

            SyncResult shortFile = sync.MergeDatabases(cached, truncated);
            SyncResult noDownload = sync.MergeDatabases(cached, Path.Combine(_home.Root, "absent.db"));
            SyncResult noCache = sync.MergeDatabases(Path.Combine(_home.Root, "absent.db"), cached);

            Assert.False(shortFile.Success);
            Assert.Equal(StringTable.GetString081(), shortFile.Error);
            // A refused download is left on disk, unlike the one deleted after a successful merge.
            Assert.True(File.Exists(truncated));
            Assert.Equal(StringTable.GetString080(), noDownload.Error);
            // Each missing side has its own message, first the absent download and then the absent
            // cache.
            Assert.Equal(StringTable.GetString079(), noCache.Error);
        }
    }
}
