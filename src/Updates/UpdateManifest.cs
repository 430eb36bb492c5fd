/*
 * Describes an update manifest that is read from JSON through Newtonsoft attributes, which map its
 * snake_case keys onto properties. The root can carry a single application release under "app" and
 * a per-application catalog under "apps", whose only shown entry is "inquiry". It also carries a
 * top-level version, a download link, notes and a database release. A database release can point
 * to a full file with its version and to an array of patches, each with its own version and file.
 */
using Newtonsoft.Json;

namespace Updates
{
    internal sealed class UpdateManifest
    {
        [JsonProperty("version")]
        public string Version { get; set; }

        [JsonProperty("last_update")]
        public string LastUpdate { get; set; }

        [JsonProperty("app")]
        public AppRelease App { get; set; }

        /// <summary>
        /// A key missing from the JSON leaves its property null, so App and Apps may each be
        /// absent.
        /// </summary>
        [JsonProperty("apps")]
        public AppCatalog Apps { get; set; }

        [JsonProperty("download_url")]
        public string DownloadUrl { get; set; }

        [JsonProperty("notes")]
        public string Notes { get; set; }

        [JsonProperty("database")]
        public DatabaseRelease Database { get; set; }
    }

    internal sealed class AppCatalog
    {
        [JsonProperty("inquiry")]
        public AppRelease Inquiry { get; set; }
    }

    internal sealed class AppRelease
    {
        [JsonProperty("app_id")]
        public string AppId { get; set; }

        [JsonProperty("product")]
        public string Product { get; set; }

        [JsonProperty("version")]
        public string Version { get; set; }

        [JsonProperty("file")]
        public string File { get; set; }

        [JsonProperty("entry")]
        public string Entry { get; set; }

        [JsonProperty("download_url")]
        public string DownloadUrl { get; set; }

        [JsonProperty("url")]
        public string Url { get; set; }

        /// <summary>
        /// When the JSON omits "silent", Newtonsoft keeps this initializer, so a release is silent
        /// unless the manifest sets it to false.
        /// </summary>
        [JsonProperty("silent")]
        public bool Silent { get; set; } = true;

        [JsonProperty("description")]
        public string Description { get; set; }
    }

    internal sealed class DatabaseRelease
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("target")]
        public string Target { get; set; }

        [JsonProperty("full_file")]
        public string FullFile { get; set; }

        [JsonProperty("full_version")]
        public string FullVersion { get; set; }

        [JsonProperty("file")]
        public string File { get; set; }

        /// <summary>
        /// Null when the key is missing and empty when it is an empty array, so a reader has to
        /// handle both.
        /// </summary>
        [JsonProperty("patches")]
        public DatabasePatch[] Patches { get; set; }

        [JsonProperty("url")]
        public string Url { get; set; }

        [JsonProperty("version")]
        public string Version { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }
    }

    internal sealed class DatabasePatch
    {
        [JsonProperty("version")]
        public string Version { get; set; }

        [JsonProperty("file")]
        public string File { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }
    }
}
