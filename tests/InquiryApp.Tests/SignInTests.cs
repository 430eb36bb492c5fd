/*
 * Drives SupabaseClient against a FakeBackend that hands out queued answers in order and records
 * each request, then checks how sign-in, the membership lookup and the device claim turn those
 * answers into results. It covers the full successful path, credential and network failures,
 * lookups that find no usable row or are refused, and device claims that are refused or never
 * sent. The helper builders produce the JSON bodies the backend would return, keyed by StringTable
 * entries.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using Localization;
using Newtonsoft.Json.Linq;
using Updates;
using Xunit;

namespace InquiryApp.Tests
{
    /// <summary>
    /// The backend calls in the order LoginWindow makes them: LoginAsync, GetInquirySessionAsync,
    /// then ClaimDeviceSessionAsync.
    /// </summary>
    public class SignInTests
    {
        /// <summary>
        /// Builds a successful login body with both tokens, a lifetime of 3600 seconds and a user
        /// object; TokenUpkeepTests reuses it as a refresh answer.
        /// </summary>
        internal static JObject LoginAnswer(string accessToken = "access-1", string refreshToken = "refresh-1")
        {
            return new JObject
            {
                [StringTable.GetString422()] = accessToken,
                [StringTable.GetString423()] = refreshToken,
                [StringTable.GetString130()] = 3600,
                [StringTable.GetString420()] = new JObject
                {
                    [StringTable.GetString394()] = "user-1",
                    [StringTable.GetString421()] = "shop@example.test"
                }
            };
        }

        /// <summary>
        /// One membership row with id 41; appId defaults to SecretConfig.SupabaseAppId, so the row
        /// belongs to this program unless a test passes another id.
        /// </summary>
        private static JArray SessionRows(DateTime expireAt, string appId = null)
        {
            return new JArray(SessionRow(41, expireAt, appId ?? SecretConfig.SupabaseAppId));
        }

        private static JObject SessionRow(long id, DateTime expireAt, string appId)
        {
            return new JObject
            {
                [StringTable.GetString394()] = id,
                [StringTable.GetString395()] = "user-1",
                [StringTable.GetString113()] = appId,
                [StringTable.GetString118()] = expireAt,
                [StringTable.GetString398()] = "Corner Shop"
            };
        }

        /// <summary>
        /// A successful claim answer carrying the new device session id and a count of 3.
        /// </summary>
        private static JObject ClaimAnswer(long deviceSessionId)
        {
            return new JObject
            {
                [StringTable.GetString375()] = true,
                [StringTable.GetString388()] = deviceSessionId,
                [StringTable.GetString378()] = 3
            };
        }

        [Fact]
        public async Task SignInGivesABoundSessionAndAClaimedDeviceSeat()
        {
            DateTime expireAt = DateTime.UtcNow.AddDays(30);
            // Three answers, one for each call below, in the order the calls are made.
            var backend = new FakeBackend()
                .Answer(HttpStatusCode.OK, LoginAnswer())
                .Answer(HttpStatusCode.OK, SessionRows(expireAt))
                .Answer(HttpStatusCode.OK, ClaimAnswer(77));
            SupabaseClient client = backend.Client();

            AuthResult auth = await client.LoginAsync("shop@example.test", "secret");
            Assert.True(auth.Success);
            Assert.Equal("access-1", auth.AccessToken);
            Assert.Equal("refresh-1", auth.RefreshToken);
            // A lifetime of 3600 seconds puts ExpiresAt about an hour ahead, so it must be more
            // than 59 minutes from now.
            Assert.True(auth.ExpiresAt > DateTime.UtcNow.AddMinutes(59));

            SessionInfo session = await client.GetInquirySessionAsync(auth.UserId, auth.AccessToken);
            Assert.NotNull(session);
            Assert.Equal(41, session.UserSessionId);
            Assert.Equal("Corner Shop", session.ShopName);
            Assert.False(session.IsExpired);
            // The lookup is the second request and must carry the login's access token as its
            // bearer.
            Assert.Equal("access-1", backend.Requests[1].Bearer);

            // The claim overload that takes a SessionInfo reads the hardware id and login token
            // from it, so both are set before the call.
            session.HardwareId = "AAAA-BBBB-CCCC";
            session.LoginToken = "request-1";
            DeviceClaimResult claim = await client.ClaimDeviceSessionAsync(session, "TILL-1", auth.AccessToken);
            Assert.True(claim.Success);
            Assert.Equal(77, claim.DeviceSessionId);
            // The claim body must carry the session row id 41, the hardware id and the login token
            // under these parameter names.
            JObject claimBody = JObject.Parse(backend.Requests[2].Body);
            Assert.Equal(41, (long)claimBody["p_user_session_id"]);
            Assert.Equal("AAAA-BBBB-CCCC", (string)claimBody["p_hardware_id"]);
            Assert.Equal("request-1", (string)claimBody["p_login_token"]);
        }

        [Fact]
        public async Task WrongCredentialsAreAPermanentFailureWithTheirOwnMessage()
        {
            // A 400 whose body carries a table-defined error value, which must come back as the
            // message from GetString126.
            var backend = new FakeBackend().Answer(HttpStatusCode.BadRequest, new JObject
            {
                [StringTable.GetString124()] = StringTable.GetString125()
            });

            AuthResult result = await backend.Client().LoginAsync("shop@example.test", "wrong");

            Assert.False(result.Success);
            // Wrong credentials are not transient, and the 400 status is kept on the result.
            Assert.False(result.IsTransientFailure);
            Assert.Equal(400, result.HttpStatusCode);
            Assert.Equal(StringTable.GetString126(), result.Error);
        }

        [Fact]
        public async Task ServerErrorsAndNetworkErrorsAreTransient()
        {
            // The first call gets a 503 answer and the second a thrown HttpRequestException, so
            // both a server failure and a network failure are covered.
            var backend = new FakeBackend()
                .Answer(HttpStatusCode.ServiceUnavailable, new JObject())
                .Fail(new System.Net.Http.HttpRequestException("down"));
            SupabaseClient client = backend.Client();

            AuthResult unavailable = await client.LoginAsync("shop@example.test", "secret");
            AuthResult unreachable = await client.LoginAsync("shop@example.test", "secret");

            Assert.True(unavailable.IsTransientFailure);
            Assert.Equal(503, unavailable.HttpStatusCode);
            Assert.True(unreachable.IsTransientFailure);
            // No response arrived, so there is no status code, and the error is the fixed network
            // message.
            Assert.Null(unreachable.HttpStatusCode);
            Assert.Equal(StringTable.GetString418(), unreachable.Error);
        }

        [Fact]
        public async Task NoSessionForThisAppMeansNoBoundSession()
        {
            // The first lookup gets no rows and the second only a row for another app id; both
            // must give null rather than a session.
            var backend = new FakeBackend()
                .Answer(HttpStatusCode.OK, new JArray())
                .Answer(HttpStatusCode.OK, SessionRows(DateTime.UtcNow.AddDays(30), "another-program"));
            SupabaseClient client = backend.Client();

            Assert.Null(await client.GetInquirySessionAsync("user-1", "access-1"));
            Assert.Null(await client.GetInquirySessionAsync("user-1", "access-1"));
        }

        [Fact]
        public async Task AnUnexpiredMembershipIsPreferredAndAnExpiredOneReadsAsExpired()
        {
            string appId = SecretConfig.SupabaseAppId;
            // The first answer holds an expired row 40 and a current row 41; the second holds only
            // an expired row.
            var backend = new FakeBackend()
                .Answer(HttpStatusCode.OK, new JArray(
                    SessionRow(40, DateTime.UtcNow.AddDays(-1), appId),
                    SessionRow(41, DateTime.UtcNow.AddDays(1), appId)))
                .Answer(HttpStatusCode.OK, SessionRows(DateTime.UtcNow.AddDays(-1)));
            SupabaseClient client = backend.Client();

            SessionInfo current = await client.GetInquirySessionAsync("user-1", "access-1");
            SessionInfo expired = await client.GetInquirySessionAsync("user-1", "access-1");

            // The current row wins over the expired one listed before it, while an answer with
            // only an expired row still returns that row, marked expired.
            Assert.Equal(41, current.UserSessionId);
            Assert.False(current.IsExpired);
            Assert.NotNull(expired);
            Assert.True(expired.IsExpired);
        }

        [Fact]
        public async Task ARefusedSessionLookupThrowsWithItsStatus()
        {
            // A 403 on the lookup raises SupabaseRequestException rather than returning null, and
            // the exception carries the status.
            var backend = new FakeBackend().Answer(HttpStatusCode.Forbidden, new JObject());

            var error = await Assert.ThrowsAsync<SupabaseRequestException>(
                () => backend.Client().GetInquirySessionAsync("user-1", "access-1"));

            Assert.Equal(403, error.StatusCode);
        }

        [Fact]
        public async Task TheDeviceLimitRefusesTheClaimWithTheCounts()
        {
            // The first claim gets a refusal with both counts at 2, and the second gets a 502.
            var backend = new FakeBackend()
                .Answer(HttpStatusCode.OK, new JObject
                {
                    [StringTable.GetString375()] = false,
                    [StringTable.GetString122()] = StringTable.GetString379(),
                    [StringTable.GetString377()] = 2,
                    [StringTable.GetString378()] = 2
                })
                .Answer(HttpStatusCode.BadGateway, new JObject());
            SupabaseClient client = backend.Client();

            DeviceClaimResult limited = await client.ClaimDeviceSessionAsync(41, "user-1", "AAAA-BBBB-CCCC", "TILL-1", "app", "request-1");
            DeviceClaimResult unavailable = await client.ClaimDeviceSessionAsync(41, "user-1", "AAAA-BBBB-CCCC", "TILL-1", "app", "request-1");
            // A user session id of 0 is refused before any request is sent, which the count of 2
            // requests below confirms.
            DeviceClaimResult noSession = await client.ClaimDeviceSessionAsync(0, "user-1", "AAAA-BBBB-CCCC", "TILL-1", "app", "request-1");

            Assert.False(limited.Success);
            Assert.False(limited.IsTransientFailure);
            // The limit message is formatted from a table template with the two counts, here 2 and
            // 2.
            Assert.Equal(string.Format(StringTable.GetString380(), 2, 2), limited.Error);
            Assert.True(unavailable.IsTransientFailure);
            Assert.Equal(502, unavailable.HttpStatusCode);
            Assert.False(noSession.Success);
            Assert.Equal(2, backend.Requests.Count);
        }
    }
}
