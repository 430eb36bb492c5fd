/*
 * Holds a signed-in user's session, device and shop details, and decides expiry by comparing the
 * stored expiry time, normalized to UTC, with the current UTC clock.
 */
using System;

namespace InquiryApp
{
    public class SessionInfo
    {
        public string UserId { get; set; }
        public string Email { get; set; }
        public long UserSessionId { get; set; }
        public long DeviceSessionId { get; set; }
        public string AppId { get; set; } = global::Updates.SecretConfig.SupabaseAppId;
        public string HardwareId { get; set; }
        public string LoginToken { get; set; }
        public DateTime? ExpireAt { get; set; }
        
        public string ShopName { get; set; }
        public string ShopAddress { get; set; }
        public string ShopPhone { get; set; }
        
        /// <summary>
        /// A missing expiry counts as expired, so a session without ExpireAt is never treated as
        /// valid.
        /// </summary>
        public bool IsExpired =>
            !ExpireAt.HasValue || DateTime.UtcNow > NormalizeToUtc(ExpireAt.Value);

        public DateTime? LocalExpireAt => ExpireAt.HasValue
            ? NormalizeToUtc(ExpireAt.Value).ToLocalTime()
            : null;

        private static DateTime NormalizeToUtc(DateTime value)
        {
            if (value.Kind == DateTimeKind.Utc)
                return value;

            if (value.Kind == DateTimeKind.Local)
                return value.ToUniversalTime();

            // Unspecified times are assumed to already be UTC and are relabelled without shifting
            // the clock value.
            return DateTime.SpecifyKind(value, DateTimeKind.Utc);
        }
    }
}
