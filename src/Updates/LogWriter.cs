using System;
using System.IO;
using System.Text;

namespace Updates
{
    /// <summary>
    /// Centralized safe logger.
    /// IMPORTANT: Never log raw exception details, email, hwid, or tokens.
    /// </summary>
    internal static class LogWriter
    {
        const long MaxLogBytes = 1024L * 1024L; // rotate at 1MB
        static readonly object LogLock = new object();
        static readonly string LogFilePath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
            Localization.StringTable.GetString008(),
            Localization.StringTable.GetString108()
        );

        /// <summary>
        /// Log a single line safely. Never logs exceptions directly.
        /// </summary>
        /// <param name="eventName">English event name (no user data)</param>
        /// <param name="result">Result string like success/fail/skip</param>
        /// <param name="httpStatus">HTTP status code</param>
        /// <param name="bytes">Response bytes size</param>
        public static void WriteEntry(string eventName, string result, int? httpStatus = null, long? bytes = null)
        {
            try
            {
                // Only letters, digits, '_' and '-' survive, so callers cannot inject separators
                // or line breaks into an entry.
                var safeEvent = SanitizeToken(eventName);
                var safeResult = SanitizeToken(result);
                var sb = new StringBuilder()
                    .Append(DateTime.UtcNow.ToString(Localization.StringTable.GetString102()))
                    .Append(Localization.StringTable.GetString103() + safeEvent)
                    .Append(Localization.StringTable.GetString103() + safeResult);
                if (httpStatus.HasValue) sb.Append(Localization.StringTable.GetString104() + httpStatus.Value);
                // Negative byte counts are clamped to 0.
                if (bytes.HasValue) sb.Append(Localization.StringTable.GetString105() + Math.Max(0, bytes.Value));
                sb.AppendLine();

                lock (LogLock)
                {
                    // Created inside the lock on every call so a folder deleted while the app runs
                    // is recreated before appending.
                    Directory.CreateDirectory(Path.GetDirectoryName(LogFilePath)!);

                    // Simple rotation: if file > 1MB, rename old file
                    if (File.Exists(LogFilePath))
                    {
                        var fi = new FileInfo(LogFilePath);
                        // The check counts the pending line in UTF-16 chars, not encoded bytes, so
                        // a file can end slightly past MaxLogBytes; rotation happens before
                        // writing, so one line never splits across files.
                        if (fi.Length + sb.Length > MaxLogBytes)
                        {
                            var old = LogFilePath + Localization.StringTable.GetString106();
                            // File.Move throws if the target exists, so the previous rotated file
                            // is deleted first; only one old generation is ever kept.
                            if (File.Exists(old)) File.Delete(old);
                            File.Move(LogFilePath, old);
                        }
                    }

                    File.AppendAllText(LogFilePath, sb.ToString(), Encoding.UTF8);
                }
            }
            catch
            {
                // swallow - logging must never break runtime
            }
        }

        private static string SanitizeToken(string value)
        {
            // Null, whitespace or fully stripped input maps to one fixed placeholder rather than
            // an empty field.
            if (string.IsNullOrWhiteSpace(value)) return Localization.StringTable.GetString107();
            var sb = new StringBuilder(value.Length);
            foreach (var c in value)
            {
                if (char.IsLetterOrDigit(c) || c == '_' || c == '-') sb.Append(c);
            }
            return sb.Length == 0 ? Localization.StringTable.GetString107() : sb.ToString();
        }
    }
}
