namespace Updates
{
    internal sealed class VersionInfo
    {
        /// <summary>
        /// Version starts from a string-table value rather than null, so it has a value when the
        /// JSON omits "version".
        /// </summary>
        private string version = Localization.StringTable.GetString054();

        [Newtonsoft.Json.JsonProperty("version")]
        public string Version
        {
            get { return this.version; }
            set { this.version = value; }
        }

        [Newtonsoft.Json.JsonProperty("last_update")]
        public string LastUpdate
        {
            get { return this.lastUpdate; }
            set { this.lastUpdate = value; }
        }

        private string lastUpdate;
    }

    /// <summary>
    /// UpdateStatus carries no JsonProperty names, so serializers that use it see the plain
    /// property names.
    /// </summary>
    internal sealed class UpdateStatus
    {
        public bool Updated
        {
            get { return this.updated; }
            set { this.updated = value; }
        }

        public string Version { get; set; }

        public string LastUpdate
        {
            get { return this.lastUpdate; }
            set { this.lastUpdate = value; }
        }

        public string Error
        {
            get { return this.error; }
            set { this.error = value; }
        }

        private bool updated;
        private string lastUpdate;
        private string error;
    }

    internal sealed class DownloadProgress
    {
        public string FileName
        {
            get { return this.fileName; }
            set { this.fileName = value; }
        }

        public long DownloadedBytes { get; set; }

        /// <summary>
        /// TotalBytes is null when the download size is not known, so a percentage cannot be
        /// derived then.
        /// </summary>
        public long? TotalBytes { get; set; }

        public double BytesPerSecond { get; set; }

        /// <summary>
        /// RemainingTime stays null whenever no estimate can be made, for example without a known
        /// total.
        /// </summary>
        public System.TimeSpan? RemainingTime { get; set; }

        private string fileName;
    }
}
