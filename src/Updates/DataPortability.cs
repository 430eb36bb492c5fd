/*
 * Local data access for the updates code. PosterDataStore locates a password-protected LiteDB
 * database and reads stored files by id. SecretConfig supplies connection values, each built on
 * first use. CredentialStore keeps remembered login data encrypted for the current Windows user.
 * Every path lookup first copies the program-folder database into a per-user local application
 * data folder when that folder has none, so the per-user copy is preferred from then on.
 */
using System;
using System.IO;
using System.Text;
using System.Linq;
using LiteDB;
using Localization;

using System.Data.SqlClient;

namespace Updates
{
    internal static class PosterDataStore
    {
        internal const string DatabaseFileName = "ShopPosterData.db";

        /// <summary>
        /// Returns null for a blank id, when no database is found, when nothing matches, or on any
        /// exception. The id is tried exactly, then trimmed, then by a scan comparing trimmed
        /// string ids case-insensitively; " abc " finds a stored "ABC" only in that scan.
        /// </summary>
        public static byte[] GetPosterData(string imageArchiveId)
        {
            if (string.IsNullOrWhiteSpace(imageArchiveId)) return null;
            
            string dbPath = FindDatabasePath();
            if (string.IsNullOrEmpty(dbPath)) return null;
            
            // Opening and reading happen under SyncLock, so callers in this process never open the
            // database file at the same time.
            lock (SyncLock)
            {
                try 
                {
                    // Connection string with password
                    string connString = StringTable.GetString082() + dbPath + StringTable.GetString083() + SecretConfig.LiteDbPassword + StringTable.GetString085();

                    // The database is opened and disposed on every call; nothing stays open
                    // between lookups.
                    using (var db = new LiteDatabase(connString))
                    {
                        // Try multiple ways to find the ID
                        var fileInfo = db.FileStorage.FindById(imageArchiveId) ?? 
                                       db.FileStorage.FindById(imageArchiveId.Trim());
                        
                        if (fileInfo == null)
                        {
                             // Manual loop as last resort for complex ID types
                             fileInfo = db.FileStorage.FindAll().FirstOrDefault(f => 
                                string.Equals(f.Id?.ToString().Trim(), imageArchiveId.Trim(), StringComparison.OrdinalIgnoreCase));
                        }

                        if (fileInfo == null) return null;

                        using (var ms = new MemoryStream())
                        {
                            // The whole file is buffered in memory before its bytes are returned.
                            fileInfo.CopyTo(ms);
                            return ms.ToArray();
                        }
                    }
                }
                catch (Exception) 
                {
                    // Any failure while opening or reading becomes null, so callers cannot tell it
                    // apart from an id that is not stored.
                    return null;
                }
            }
        }


        // ==========================================
        // PATH & SYNC LOGIC
        // ==========================================

        /// <summary>
        /// Returns the database path in the local application data folder, creating the folder
        /// and copying the program-folder database there first when none exists yet.
        /// </summary>
        internal static string GetWritableDatabasePath()
        {
            // Unlike FindDatabasePath, this returns the per-user path whether or not the file
            // exists, so it can serve as a write target.
            Directory.CreateDirectory(GetDataFolder());
            MigrateLegacyCacheIfNeeded();

            return Path.Combine(GetDataFolder(), StringTable.GetString097());
        }

        /// <summary>
        /// Returns the first existing DB among the AppData copy, the program-folder copy and the
        /// working-directory copy; null if none.
        /// Copies the program-folder DB to AppData first when AppData has none.
        /// </summary>
        internal static string FindDatabasePath()
        {
            // Migration runs first so a freshly copied per-user file wins the lookup order below.
            MigrateLegacyCacheIfNeeded();

            string appDataDb = Path.Combine(GetDataFolder(), StringTable.GetString097());
            if (File.Exists(appDataDb))
            {
                return appDataDb;
            }

            string localDb = GetInstallDatabasePath();
            if (File.Exists(localDb))
            {
                return localDb;
            }

            // The working-directory copy is checked last, only when neither of the other copies
            // exists.
            string workingDirDb = Path.Combine(Directory.GetCurrentDirectory(), StringTable.GetString097());
            if (File.Exists(workingDirDb))
            {
                return workingDirDb;
            }

            return null;
        }

        internal static string GetDataFolder()
        {
            // CredentialStore builds the same folder path on its own, so credentials sit beside
            // the per-user database.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), StringTable.GetString008());
        }

        private static string GetInstallDatabasePath()
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, StringTable.GetString097());
        }

        /// <summary>
        /// Never overwrites: it returns when a per-user copy exists, and the copy itself runs with
        /// overwrite off. Later changes to the program-folder database are therefore not picked up,
        /// and any error is swallowed so callers carry on with whichever paths exist.
        /// </summary>
        private static void MigrateLegacyCacheIfNeeded()
        {
            try
            {
                string dataFolder = GetDataFolder();
                Directory.CreateDirectory(dataFolder);

                string appDataDb = Path.Combine(dataFolder, StringTable.GetString097());
                if (File.Exists(appDataDb))
                {
                    return;
                }

                string installDb = GetInstallDatabasePath();
                if (File.Exists(installDb))
                {
                    File.Copy(installDb, appDataDb, false);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Internal, so other code in this assembly can take the same lock around database access.
        /// </summary>
        internal static readonly object SyncLock = new object();
    }

    /// <summary>
    /// Each value is built on first access through a Lazy with default thread-safety, so it is
    /// decoded at most once even when threads race.
    /// </summary>
    internal static class SecretConfig
    {
        internal static string LiteDbPassword
        {
            get
            {
                return liteDbPassword.Value;
            }
        }

        internal static string SupabaseUrl
        {
            get
            {
                return supabaseUrl.Value;
            }
        }

        internal static string SupabaseAnonKey
        {
            get
            {
                return supabaseAnonKey.Value;
            }
        }

        internal static string SupabaseAppId
        {
            get
            {
                return supabaseAppId.Value;
            }
        }

        /// <summary>
        /// A set INQUIRYAPP_UPDATE_URL variable is read on every access and overrides the built-in
        /// value.
        /// </summary>
        internal static string R2BaseUrl
        {
            get
            {
                // INQUIRYAPP_UPDATE_URL, when set, points the updates at another host.
                return Environment.GetEnvironmentVariable("INQUIRYAPP_UPDATE_URL") ?? r2BaseUrl.Value;
            }
        }

        /// <summary>
        /// The server comes from the caller, the catalog from StringTable, and the connect timeout
        /// is 30 seconds. The builder escapes each value, so unusual characters in serverIp cannot
        /// split the string into extra keys.
        /// </summary>
        internal static string BuildSqlConnectionString(string serverIp)
        {
            var builder = new SqlConnectionStringBuilder();
            builder.DataSource = serverIp;
            builder.InitialCatalog = StringTable.GetString098();
            builder.UserID = sqlUserId.Value;
            builder.Password = sqlPassword.Value;
            builder.ConnectTimeout = 30;
            return builder.ConnectionString;
        }

        /// <summary>
        /// XORs byte i of data with byte i of key and reads the result as UTF-8. The key must be at
        /// least as long as the data, or indexing throws.
        /// </summary>
        private static string XorDecode(byte[] data, byte[] key)
        {
            byte[] decoded = new byte[data.Length];
            for (int i = 0; i < data.Length; i++)
            {
                decoded[i] = (byte)(data[i] ^ key[i]);
            }
            return Encoding.UTF8.GetString(decoded);
        }

        static readonly byte[] liteData = Encoding.UTF8.GetBytes("LITEDB_PASSWORD_PLACEHOLDER");
        /// <summary>
        /// Each key array is sized from its data array, which XorDecode's length rule needs. Static
        /// initializers run in textual order, so each data field has to stay above its key field.
        /// </summary>
        static readonly byte[] liteKey = new byte[liteData.Length];

        static readonly byte[] sqlU = Encoding.UTF8.GetBytes("SQL_USER_PLACEHOLDER");
        static readonly byte[] keyU = new byte[sqlU.Length];

        static readonly byte[] sqlS = Encoding.UTF8.GetBytes("SQL_PASSWORD_PLACEHOLDER");
        static readonly byte[] keyS = new byte[sqlS.Length];

        static readonly byte[] supaDataU = Encoding.UTF8.GetBytes("https://project.supabase.example");
        static readonly byte[] supaKeyU = new byte[supaDataU.Length];

        static readonly byte[] supaDataA = Encoding.UTF8.GetBytes("SUPABASE_ANON_KEY_PLACEHOLDER");
        static readonly byte[] supaKeyA = new byte[supaDataA.Length];

        static readonly byte[] supaDataAp = Encoding.UTF8.GetBytes("APP_ID_PLACEHOLDER");
        static readonly byte[] supaKeyAp = new byte[supaDataAp.Length];

        static readonly byte[] supaDataR2 = Encoding.UTF8.GetBytes("https://files.example/");
        static readonly byte[] supaKeyR2 = new byte[supaDataR2.Length];

        /// <summary>
        /// Declared after the arrays they read, so the arrays are set before any decoding can run.
        /// </summary>
        static readonly Lazy<string> liteDbPassword = new Lazy<string>(() => XorDecode(liteData, liteKey));
        static readonly Lazy<string> sqlUserId = new Lazy<string>(() => XorDecode(sqlU, keyU));
        static readonly Lazy<string> sqlPassword = new Lazy<string>(() => XorDecode(sqlS, keyS));
        static readonly Lazy<string> supabaseUrl = new Lazy<string>(() => XorDecode(supaDataU, supaKeyU));
        static readonly Lazy<string> supabaseAnonKey = new Lazy<string>(() => XorDecode(supaDataA, supaKeyA));
        static readonly Lazy<string> supabaseAppId = new Lazy<string>(() => XorDecode(supaDataAp, supaKeyAp));
        static readonly Lazy<string> r2BaseUrl = new Lazy<string>(() => XorDecode(supaDataR2, supaKeyR2));
    }

    /// <summary>
    /// Uses DPAPI with CurrentUser scope, so only the same Windows user account can decrypt the
    /// saved file.
    /// </summary>
    internal static class CredentialStore
    {
        private static readonly string CredentialsFolder =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), StringTable.GetString008());

        private static readonly string CredentialsPath =
            Path.Combine(CredentialsFolder, StringTable.GetString101());

        /// <summary>
        /// A missing file returns null without logging; a failed decrypt or JSON parse is logged
        /// and also returns null.
        /// </summary>
        public static SavedCredentials LoadCredentials()
        {
            try
            {
                if (!File.Exists(CredentialsPath))
                {
                    return null;
                }

                byte[] encrypted = File.ReadAllBytes(CredentialsPath);
                byte[] plain = System.Security.Cryptography.ProtectedData.Unprotect(
                    encrypted, null, System.Security.Cryptography.DataProtectionScope.CurrentUser);
                string json = Encoding.UTF8.GetString(plain);
                return Newtonsoft.Json.JsonConvert.DeserializeObject<SavedCredentials>(json);
            }
            catch
            {
                LogWriter.WriteEntry(StringTable.GetString099(), StringTable.GetString100(), null, null);
                return null;
            }
        }

        /// <summary>
        /// Overwrites any existing file and always sets Remember to true; a null email or password
        /// is replaced by a StringTable value. Errors propagate, unlike in LoadCredentials and
        /// ClearCredentials.
        /// </summary>
        public static void SaveCredentials(string email, string password)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(CredentialsPath));

            string json = Newtonsoft.Json.JsonConvert.SerializeObject(new SavedCredentials
            {
                Remember = true,
                Email = email ?? StringTable.GetString015(),
                Password = password ?? StringTable.GetString015()
            });

            byte[] plain = Encoding.UTF8.GetBytes(json);
            byte[] encrypted = System.Security.Cryptography.ProtectedData.Protect(
                plain, null, System.Security.Cryptography.DataProtectionScope.CurrentUser);
            File.WriteAllBytes(CredentialsPath, encrypted);
        }

        /// <summary>
        /// A failed delete is ignored, so the file may still exist afterward.
        /// </summary>
        public static void ClearCredentials()
        {
            try
            {
                if (File.Exists(CredentialsPath))
                {
                    File.Delete(CredentialsPath);
                }
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Its property names become the JSON keys in the encrypted file, so renaming one changes what
    /// LoadCredentials can read back.
    /// </summary>
    internal sealed class SavedCredentials
    {
        public bool Remember { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
    }
}
