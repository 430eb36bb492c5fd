/*
 * Writes one entry through LogWriter, finds it again in the log file under local application data,
 * and checks that each field lost its symbols and line breaks and that a negative size was written
 * as 0.
 */
using System;
using System.IO;
using System.Linq;
using Localization;
using Updates;
using Xunit;

namespace InquiryApp.Tests
{
    /// <summary>
    /// Runs apart from the token tests, which write to the same log.
    /// </summary>
    [Collection(DataFolderCollection.Name)]
    public class SessionLogTests
    {
        [Fact]
        public void AnEntryKeepsOnlySafeCharactersAndClampsNegativeSizes()
        {
            // The GUID suffix makes the line unique, so Single matches only this test's entry in
            // the shared log.
            string eventName = "LOG-TEST-" + Guid.NewGuid().ToString("N");
            string logPath = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                StringTable.GetString008(),
                StringTable.GetString108());

            LogWriter.WriteEntry(eventName + " user@example.test\r\n", "ok; token=abc", 401, -5);

            string entry = File.ReadAllLines(logPath).Single(line => line.Contains(eventName));
            string separator = StringTable.GetString103();
            Assert.EndsWith(
                separator + eventName + "userexampletest" + separator + "oktokenabc"
                    + StringTable.GetString104() + "401" + StringTable.GetString105() + "0",
                entry);
        }
    }
}
