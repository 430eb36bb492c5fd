/*
 * Checks the pure helpers that sign-in depends on: the retry delay for a given attempt count, the
 * format and repeatability of the device id, and how SessionInfo decides whether an expiry has
 * passed.
 */
using System;
using System.Text.RegularExpressions;
using Localization;
using Updates;
using Xunit;

namespace InquiryApp.Tests
{
    /// <summary>
    /// The rules that sign-in rests on: retry back-off, the device id and membership expiry.
    /// </summary>
    public class SignInRulesTests
    {
        [Fact]
        public void RetryDelaysGrowFromTwoSecondsAndStayWithinAMinute()
        {
            Assert.Equal(2, RetryDelayCalculator.NextDelaySeconds(0));
            Assert.Equal(2, RetryDelayCalculator.NextDelaySeconds(1));
            // Delays from the second attempt on vary between calls, so each range is sampled fifty
            // times; for example, attempt 5 must land between 16 and 24 seconds and attempt 100
            // between 48 and 60.
            for (int i = 0; i < 50; i++)
            {
                Assert.InRange(RetryDelayCalculator.NextDelaySeconds(2), 4, 6);
                Assert.InRange(RetryDelayCalculator.NextDelaySeconds(5), 16, 24);
                Assert.InRange(RetryDelayCalculator.NextDelaySeconds(100), 48, 60);
            }
        }

        [Fact]
        public void TheDeviceIdIsThreeGroupsOfFourHexDigitsAndStable()
        {
            // The separator is escaped because it is spliced into the regular expression.
            string separator = Regex.Escape(StringTable.GetString067());
            string id = HardwareIdGenerator.GetDeviceId();

            Assert.Matches("^[0-9A-F]{4}" + separator + "[0-9A-F]{4}" + separator + "[0-9A-F]{4}$", id);
            Assert.Equal(id, HardwareIdGenerator.GetDeviceId());
        }

        [Fact]
        public void AMembershipExpiresAtItsUtcTimeAndAMissingExpiryCountsAsExpired()
        {
            // A SessionInfo with no ExpireAt counts as expired and has no local expiry.
            Assert.True(new SessionInfo().IsExpired);
            Assert.Null(new SessionInfo().LocalExpireAt);
            Assert.True(new SessionInfo { ExpireAt = DateTime.UtcNow.AddMinutes(-1) }.IsExpired);
            Assert.False(new SessionInfo { ExpireAt = DateTime.UtcNow.AddMinutes(1) }.IsExpired);
            // An unspecified kind is read as UTC, not as local time.
            DateTime unspecified = DateTime.SpecifyKind(DateTime.UtcNow.AddMinutes(1), DateTimeKind.Unspecified);
            Assert.False(new SessionInfo { ExpireAt = unspecified }.IsExpired);
        }
    }
}
