/*
 * Data shapes for update checks. VersionInfo maps the "version" and "last_update" JSON fields, and
 * Version starts from a string-table default. UpdateStatus carries an update result or an error.
 * DownloadProgress reports transfer counts, where TotalBytes and RemainingTime may be null.
 */
namespace Updates
{
    internal sealed class VersionInfo
    {
        [Newtonsoft.Json.JsonProperty("version")]
        public string Version { get; set; } = Localization.StringTable.GetString054();

        [Newtonsoft.Json.JsonProperty("last_update")]
        public string LastUpdate { get; set; }
    }

    internal sealed class UpdateStatus
    {
        public bool Updated { get; set; }

        public string Version { get; set; }

        public string LastUpdate { get; set; }

        public string Error { get; set; }
    }

    internal sealed class DownloadProgress
    {
        public string FileName { get; set; }

        public long DownloadedBytes { get; set; }

        public long? TotalBytes { get; set; }

        public double BytesPerSecond { get; set; }

        public System.TimeSpan? RemainingTime { get; set; }
    }
}
