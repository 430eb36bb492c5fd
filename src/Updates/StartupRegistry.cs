/*
 * Manages a per-user Windows Run registry value that starts the executable at logon. It can report
 * whether the value exists, set it, remove it, and rewrite it when the stored command no longer
 * matches the current executable path. The check and repair paths swallow errors, while
 * SetStartupEnabled lets registry exceptions reach its caller.
 */
using Microsoft.Win32;
using System;
using System.Reflection;

namespace Updates
{
    internal static class StartupRegistry
    {
        private const string RunKeyPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
        private const string RunValueName = "PrinoroInquiryApp";

        public static bool IsStartupEnabled()
        {
            try
            {
                using var runKey = Registry.CurrentUser.OpenSubKey(Localization.StringTable.GetString109());
                var value = runKey?.GetValue(Localization.StringTable.GetString110()) as string;
                if (string.IsNullOrWhiteSpace(value))
                    return false;

                // Checking also rewrites a stale value, reopening the key writable because this
                // handle is read-only; if that write fails, the method returns false even though a
                // value exists.
                EnsureEntryMatches(value);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static void SetStartupEnabled(bool enabled)
        {
            using var runKey = Registry.CurrentUser.CreateSubKey(Localization.StringTable.GetString109());
            if (enabled)
            {
                runKey.SetValue(Localization.StringTable.GetString110(), BuildStartupCommand());
            }
            else
            {
                // Passing false means removing an absent value does not throw.
                runKey.DeleteValue(Localization.StringTable.GetString110(), false);
            }
        }

        public static void RepairStartupEntry()
        {
            try
            {
                using var runKey = Registry.CurrentUser.OpenSubKey(Localization.StringTable.GetString109(), true);
                var value = runKey?.GetValue(Localization.StringTable.GetString110()) as string;
                // Nothing is created here, so repair only updates an entry that already exists.
                if (runKey == null || string.IsNullOrWhiteSpace(value))
                    return;

                UpdateEntryIfStale(runKey, value);
            }
            catch
            {
                // 自动修正启动项不能影响主启动链路。
            }
        }

        private static void EnsureEntryMatches(string currentValue)
        {
            using var runKey = Registry.CurrentUser.OpenSubKey(Localization.StringTable.GetString109(), true);
            if (runKey != null)
            {
                UpdateEntryIfStale(runKey, currentValue);
            }
        }

        private static void UpdateEntryIfStale(RegistryKey runKey, string currentValue)
        {
            var expected = BuildStartupCommand();
            // The comparison ignores case, so a path that differs only in letter case is left
            // unchanged.
            if (!string.Equals(currentValue, expected, StringComparison.OrdinalIgnoreCase))
            {
                runKey.SetValue(Localization.StringTable.GetString110(), expected);
            }
        }

        private static string BuildStartupCommand()
        {
            var exePath = Assembly.GetEntryAssembly()?.Location;
            if (string.IsNullOrWhiteSpace(exePath))
            {
                // Falls back to this assembly's path when there is no entry assembly or its
                // location is empty.
                exePath = Assembly.GetExecutingAssembly().Location;
            }

            return Localization.StringTable.GetString111() + exePath + Localization.StringTable.GetString111();
        }
    }
}
