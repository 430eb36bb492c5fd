/*
 * Exercises CurrentSessionManager, which holds one session for the whole process, by signing in
 * with a chosen access-token expiry and calling EnsureFreshAccessTokenAsync against a FakeBackend.
 * The tests check that a distant expiry needs no request and that a near one triggers a refresh
 * that stores the new token pair. They also check that a missing expiry is read from the token
 * itself, and which refresh failures count as transient. Dispose clears the session after each
 * test so no state leaks into the next.
 */
using System;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Localization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace InquiryApp.Tests
{
    /// <summary>
    /// CurrentSessionManager holds one session for the process, so these tests run one at a time
    /// in this class.
    /// </summary>
    public class TokenUpkeepTests : IDisposable
    {
        /// <summary>
        /// Stores a signed-in session with fixed ids and tokens; only the access token's expiry
        /// varies, and it decides whether a refresh is needed.
        /// </summary>
        private static void SignIn(DateTime accessTokenExpiresAt)
        {
            CurrentSessionManager.SetSession(
                new SessionInfo { UserId = "user-1", DeviceSessionId = 77, LoginToken = "request-1", HardwareId = "AAAA-BBBB-CCCC" },
                new AuthResult { Success = true, AccessToken = "access-1", RefreshToken = "refresh-1", ExpiresAt = accessTokenExpiresAt });
        }

        public void Dispose()
        {
            CurrentSessionManager.Clear();
        }

        [Fact]
        public async Task AFreshTokenIsKeptWithoutARequest()
        {
            // An expiry an hour away is fresh, so the stored token is returned and no request is
            // made.
            SignIn(DateTime.UtcNow.AddHours(1));
            var backend = new FakeBackend();

            AuthResult result = await CurrentSessionManager.EnsureFreshAccessTokenAsync(backend.Client());

            Assert.True(result.Success);
            Assert.Equal("access-1", result.AccessToken);
            Assert.Empty(backend.Requests);
        }

        [Fact]
        public async Task ATokenInsideItsRenewalWindowIsRefreshedAndTheNewPairStored()
        {
            // An expiry two seconds away falls inside the renewal window, so a refresh request is
            // sent.
            SignIn(DateTime.UtcNow.AddSeconds(2));
            var backend = new FakeBackend().Answer(HttpStatusCode.OK, SignInTests.LoginAnswer("access-2", "refresh-2"));

            AuthResult result = await CurrentSessionManager.EnsureFreshAccessTokenAsync(backend.Client());

            Assert.True(result.Success);
            // The refresh request sends the stored refresh token, and the answer replaces both
            // tokens while device fields such as the hardware id are kept.
            Assert.Equal("refresh-1", (string)JObject.Parse(backend.Requests[0].Body)["refresh_token"]);
            Assert.Equal("access-2", CurrentSessionManager.AccessToken);
            Assert.Equal("refresh-2", CurrentSessionManager.RefreshToken);
            Assert.True(CurrentSessionManager.AccessTokenExpiresAt > DateTime.UtcNow.AddMinutes(59));
            Assert.Equal("AAAA-BBBB-CCCC", CurrentSessionManager.HardwareId);
        }

        [Fact]
        public void WithoutAnExpiryInTheSignInTheTokensOwnExpiryIsUsed()
        {
            DateTime expiresAt = DateTime.UtcNow.AddHours(1);
            // Builds a token payload whose expiry claim is expiresAt as Unix time in seconds.
            byte[] claims = Encoding.UTF8.GetBytes(new JObject
            {
                [StringTable.GetString120()] = new DateTimeOffset(expiresAt).ToUnixTimeSeconds(),
                ["sub"] = "user-1"
            }.ToString(Formatting.None));
            // Base64url form: the padding is stripped, and + and / become - and _.
            string payload = Convert.ToBase64String(claims).TrimEnd('=').Replace('+', '-').Replace('/', '_');

            CurrentSessionManager.SetSession(
                new SessionInfo { UserId = "user-1" },
                new AuthResult { Success = true, AccessToken = "eyJhbGciOiJIUzI1NiJ9." + payload + ".signature", RefreshToken = "refresh-1" });

            // Unix seconds drop the fractional part, so the decoded expiry may be up to one second
            // earlier than expiresAt.
            Assert.InRange(CurrentSessionManager.AccessTokenExpiresAt.Value, expiresAt.AddSeconds(-1), expiresAt);
        }

        [Fact]
        public async Task ARejectedRefreshTokenIsAPermanentFailureAndOtherRefusalsAreTransient()
        {
            SignIn(DateTime.UtcNow.AddSeconds(2));
            // The first refresh gets a 400 whose error value marks the refresh token as rejected,
            // and the second gets a 503.
            var backend = new FakeBackend()
                .Answer(HttpStatusCode.BadRequest, new JObject { [StringTable.GetString124()] = StringTable.GetString132() })
                .Answer(HttpStatusCode.ServiceUnavailable, new JObject());

            AuthResult rejected = await CurrentSessionManager.EnsureFreshAccessTokenAsync(backend.Client());
            AuthResult unavailable = await CurrentSessionManager.EnsureFreshAccessTokenAsync(backend.Client());

            Assert.False(rejected.Success);
            Assert.False(rejected.IsTransientFailure);
            Assert.Equal(StringTable.GetString430(), rejected.Error);
            Assert.True(unavailable.IsTransientFailure);
            Assert.Equal(StringTable.GetString429(), unavailable.Error);
            // Neither failure replaces the stored access token.
            Assert.Equal("access-1", CurrentSessionManager.AccessToken);
        }

        [Fact]
        public async Task AnIncompleteTokenPairIsATransientFailure()
        {
            SignIn(DateTime.UtcNow.AddSeconds(2));
            // A refresh answer with an access token but no refresh token.
            var backend = new FakeBackend().Answer(HttpStatusCode.OK, new JObject
            {
                [StringTable.GetString422()] = "access-2"
            });

            AuthResult result = await CurrentSessionManager.EnsureFreshAccessTokenAsync(backend.Client());

            Assert.False(result.Success);
            Assert.True(result.IsTransientFailure);
            // The incomplete pair is not stored, so the old refresh token survives.
            Assert.Equal("refresh-1", CurrentSessionManager.RefreshToken);
        }

        [Fact]
        public async Task WithNoSessionItFailsWithoutARequest()
        {
            CurrentSessionManager.Clear();
            var backend = new FakeBackend();

            // Even with forceRefresh, having no session means no request is sent and the failure
            // is permanent.
            AuthResult result = await CurrentSessionManager.EnsureFreshAccessTokenAsync(backend.Client(), forceRefresh: true);

            Assert.False(result.Success);
            Assert.False(result.IsTransientFailure);
            Assert.Empty(backend.Requests);
        }
    }
}
