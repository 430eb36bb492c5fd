/*
 * Keeps the signed-in session and its platform tokens in process-wide static state, and hands out
 * an access token that is still fresh. SetSession installs a session with its tokens and Clear
 * wipes them. Each of the two bumps a generation counter, which EnsureFreshAccessTokenAsync
 * compares before and after its work so that a refresh started under one session never writes into
 * another. Fields are guarded by one lock, while a one-permit semaphore lets only one caller at a
 * time decide on and run a refresh.
 */
using Updates;
using System;
using System.Threading.Tasks;

namespace InquiryApp
{
    public static class CurrentSessionManager
    {
        public static string AppId => SecretConfig.SupabaseAppId;

        // 存储当前会话状态
        public static SessionInfo CurrentSession { get; private set; }

        // 存储 AccessToken
        public static string AccessToken { get; private set; }

        internal static string RefreshToken
        {
            get
            {
                lock (_sessionLock)
                {
                    return _refreshToken;
                }
            }
        }

        public static DateTime? AccessTokenExpiresAt
        {
            get
            {
                lock (_sessionLock)
                {
                    return _accessTokenExpiresAt;
                }
            }
        }

        /// <summary>
        /// Bumped by SetSession and Clear, so a caller that remembered it can tell whether the
        /// session was replaced or cleared since.
        /// </summary>
        public static long Generation
        {
            get
            {
                lock (_sessionLock)
                {
                    return _generation;
                }
            }
        }

        // 缓存设备唯一ID
        private static string _hardwareIdCache;

        // 硬件ID获取
        public static string HardwareId
        {
            get
            {
                // Checked again inside the lock, so concurrent first readers share one generated
                // value instead of each calling the generator.
                if (_hardwareIdCache == null)
                {
                    lock (_sessionLock)
                    {
                        if (_hardwareIdCache == null)
                        {
                            _hardwareIdCache = HardwareIdGenerator.GetDeviceId();
                        }
                    }
                }
                return _hardwareIdCache;
            }
        }

        /// <summary>
        /// Throws before touching any state unless the session is non-null and the auth result
        /// carries a non-blank access token.
        /// </summary>
        public static void SetSession(SessionInfo session, AuthResult auth)
        {
            if (session == null)
            {
                throw new ArgumentNullException(nameof(session));
            }

            if (auth == null || string.IsNullOrWhiteSpace(auth.AccessToken))
            {
                throw new ArgumentException("Valid auth result is required.", nameof(auth));
            }

            lock (_sessionLock)
            {
                // Bumping the generation makes any refresh still waiting or in flight for the old
                // session give up instead of overwriting these tokens.
                _generation++;
                CurrentSession = session;
                AccessToken = auth.AccessToken;
                _refreshToken = auth.RefreshToken;
                // Expiry comes from the auth result, else from the token itself; if both are null,
                // every non-forced EnsureFreshAccessTokenAsync call finds no expiry and refreshes.
                _accessTokenExpiresAt = auth.ExpiresAt ?? SupabaseClient.ReadJwtExpiry(auth.AccessToken);
                _accessTokenObtainedAt = DateTime.UtcNow;
                // Replaces any generated device ID with the session's; if that is null, the next
                // HardwareId read generates one again.
                _hardwareIdCache = session.HardwareId;
            }
        }

        public static async Task<AuthResult> EnsureFreshAccessTokenAsync(
            SupabaseClient client,
            bool forceRefresh = false,
            System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // Taken before queuing on the gate, so after waiting the method can tell whether
            // another caller already refreshed or the session was replaced meanwhile.
            string seenAccessToken;
            long seenGeneration;
            lock (_sessionLock)
            {
                seenAccessToken = AccessToken;
                seenGeneration = _generation;
            }

            await _refreshGate.WaitAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                string currentToken;
                DateTime? expiresAt;
                DateTime obtainedAt;
                string refreshToken;
                long generation;

                lock (_sessionLock)
                {
                    if (CurrentSession == null)
                    {
                        return AuthResult.Fail("No active session.");
                    }

                    // The session this request belonged to is gone, so the caller gets a transient
                    // failure rather than the new session's tokens.
                    if (_generation != seenGeneration)
                    {
                        return AuthResult.Fail(
                            "Session was replaced while waiting for a token refresh.",
                            isTransientFailure: true);
                    }

                    expiresAt = _accessTokenExpiresAt;
                    obtainedAt = _accessTokenObtainedAt;
                    currentToken = AccessToken;
                    refreshToken = _refreshToken;
                    generation = _generation;
                }

                // A changed token means another caller refreshed while this one waited; e.g. two
                // callers rejected with token A, the first swaps in B, and the second returns B if
                // it is unexpired instead of refreshing again.
                if (forceRefresh && !string.Equals(currentToken, seenAccessToken, StringComparison.Ordinal))
                {
                    lock (_sessionLock)
                    {
                        if (CurrentSession != null
                            && _generation == generation
                            && _accessTokenExpiresAt.HasValue
                            && _accessTokenExpiresAt.Value > DateTime.UtcNow)
                        {
                            return new AuthResult
                            {
                                Success = true,
                                AccessToken = AccessToken,
                                RefreshToken = _refreshToken,
                                ExpiresAt = _accessTokenExpiresAt
                            };
                        }
                    }
                }

                if (!forceRefresh && expiresAt.HasValue)
                {
                    var remaining = (expiresAt.Value - DateTime.UtcNow).TotalSeconds;
                    var lifetime = (expiresAt.Value - obtainedAt).TotalSeconds;
                    // The refresh window is 20% of the token's lifetime, kept between 5 and 300
                    // seconds: a 3600 s token gives 720, capped to 300; a 10 s token gives 2,
                    // raised to 5; a negative lifetime counts as 0 and gives 5.
                    var refreshWindow = Math.Max(5, Math.Min(300, Math.Max(0, lifetime) * 0.2));
                    if (remaining > refreshWindow)
                    {
                        return new AuthResult
                        {
                            Success = true,
                            AccessToken = currentToken,
                            RefreshToken = refreshToken,
                            ExpiresAt = expiresAt
                        };
                    }
                }

                if (string.IsNullOrWhiteSpace(refreshToken))
                {
                    return AuthResult.Fail("Refresh token is unavailable.");
                }

                LogWriter.WriteEntry(
                    "AUTH-REFRESH",
                    "准备刷新平台访问令牌",
                    null,
                    null);

                // Runs outside the lock so readers are not blocked, but still inside the gate so
                // no second refresh spends the same refresh token.
                var refreshResult = await client.RefreshSessionAsync(refreshToken, cancellationToken).ConfigureAwait(false);
                if (!refreshResult.Success)
                {
                    LogWriter.WriteEntry(
                        "AUTH-REFRESH",
                        refreshResult.IsTransientFailure ? "刷新平台访问令牌暂时失败" : "刷新平台访问令牌失败",
                        refreshResult.HttpStatusCode,
                        null);
                    return refreshResult;
                }

                // Storing half a pair would leave a stale token behind, so this is reported as
                // transient and nothing is saved.
                if (string.IsNullOrWhiteSpace(refreshResult.AccessToken)
                    || string.IsNullOrWhiteSpace(refreshResult.RefreshToken))
                {
                    return AuthResult.Fail(
                        "Refresh response did not include a complete token pair.",
                        isTransientFailure: true,
                        statusCode: refreshResult.HttpStatusCode);
                }

                lock (_sessionLock)
                {
                    // Rechecked after the await: a SetSession, a Clear or a changed refresh token
                    // during the call means these tokens belong to a dead session and are dropped.
                    if (_generation != generation || CurrentSession == null || _refreshToken != refreshToken)
                    {
                        return AuthResult.Fail(
                            "Session changed while the token was refreshing.",
                            isTransientFailure: true);
                    }

                    AccessToken = refreshResult.AccessToken;
                    _refreshToken = refreshResult.RefreshToken;
                    _accessTokenExpiresAt = refreshResult.ExpiresAt ?? SupabaseClient.ReadJwtExpiry(refreshResult.AccessToken);
                    _accessTokenObtainedAt = DateTime.UtcNow;
                    // Writes the resolved expiry back, so the caller sees the stored value even
                    // when it came from the JWT.
                    refreshResult.ExpiresAt = _accessTokenExpiresAt;
                }

                LogWriter.WriteEntry(
                    "AUTH-REFRESH",
                    "平台访问令牌刷新成功",
                    null,
                    null);
                return refreshResult;
            }
            finally
            {
                // Runs on every exit, including early returns and exceptions, so one failed
                // refresh never blocks later ones.
                _refreshGate.Release();
            }
        }

        public static void Clear()
        {
            lock (_sessionLock)
            {
                // Bumped so an in-flight refresh discards its result instead of restoring tokens
                // after sign-out; the cached hardware ID is kept.
                _generation++;
                CurrentSession = null;
                AccessToken = null;
                _refreshToken = null;
                _accessTokenExpiresAt = null;
                _accessTokenObtainedAt = DateTime.MinValue;
            }
        }

        private static readonly object _sessionLock = new object();
        /// <summary>
        /// One permit: a second refresher waits here until the first has stored or abandoned its
        /// result.
        /// </summary>
        private static readonly System.Threading.SemaphoreSlim _refreshGate = new System.Threading.SemaphoreSlim(1, 1);
        private static string _refreshToken;
        private static DateTime? _accessTokenExpiresAt;
        private static DateTime _accessTokenObtainedAt;
        private static long _generation;
    }
}
