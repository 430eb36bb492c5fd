/*
 * Wraps the HTTP calls an inquiry client makes to a Supabase backend: password login, token
 * refresh, reading the user's bound session row, claiming, heartbeating and releasing a device
 * session, updating the session binding and writing a login log. Each public method builds a URL
 * from SupabaseUrl plus StringTable strings, serializes an anonymous object with Newtonsoft.Json,
 * and turns the HTTP status and JSON body into a result object or a bool. One HttpClient per
 * instance sends the SupabaseAnonKey value on every request. The Authorization header on that
 * client is changed before each data call, so it is state shared by all methods of the instance.
 * Private helpers classify errors, pick the accepted session row and normalize timestamps to UTC.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Localization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Updates;

namespace InquiryApp
{
    /// <summary>
    /// Instances are not tied to one user: ids and tokens are passed into each call, and only the
    /// Authorization header carries over from one call to the next.
    /// </summary>
    public sealed class SupabaseClient
    {
        private static readonly string SupabaseUrl = SecretConfig.SupabaseUrl;
        private static readonly string SupabaseAnonKey = SecretConfig.SupabaseAnonKey;
        private static readonly string SupabaseAppId = SecretConfig.SupabaseAppId;
        /// <summary>
        /// Static initializers run in textual order, so SupabaseAppId is already set here; if this
        /// line moved above it, the list would fall back to the single default id.
        /// ParseSupabaseAppIds guarantees at least one entry.
        /// </summary>
        private static readonly string[] AcceptedSupabaseAppIds = ParseSupabaseAppIds(SupabaseAppId);
        /// <summary>
        /// Shared by every instance built with the parameterless constructor, so connections are
        /// pooled across them; it is never handed to an HttpClient with disposeHandler set to true.
        /// </summary>
        private static readonly HttpMessageHandler SharedHttpHandler = new HttpClientHandler();

        private readonly HttpClient _httpClient;

        public SupabaseClient()
            : this(null)
        {
        }

        internal SupabaseClient(HttpMessageHandler handler)
        {
            // disposeHandler is true only for a caller-supplied handler, so an injected handler
            // belongs to this client while the shared one is left alone. When the 15-second
            // timeout expires, HttpClient throws TaskCanceledException, which callers below catch
            // and treat as transient or as Timeout.
            _httpClient = new HttpClient(handler ?? SharedHttpHandler, handler != null)
            {
                Timeout = TimeSpan.FromSeconds(15)
            };
            // Added once to the default headers, so it goes out with every request from this
            // instance, including login and refresh, whatever the Authorization header holds.
            _httpClient.DefaultRequestHeaders.Add(StringTable.GetString112(), SupabaseAnonKey);
        }

        /// <summary>
        /// Returns a failure rather than throwing for timeouts, cancellation, network errors and
        /// non-success statuses; on success, tokens, user fields and expiry are read from the JSON
        /// body, and missing fields become null or 0.
        /// </summary>
        public async Task<AuthResult> LoginAsync(string email, string password, CancellationToken cancellationToken = default(CancellationToken))
        {
            var url = SupabaseUrl + StringTable.GetString416();
            var payload = JsonConvert.SerializeObject(new
            {
                email = email,
                password = password,
                gotrue_meta_security = new { }
            });

            HttpResponseMessage response;
            string body;
            try
            {
                response = await _httpClient.PostAsync(url, new StringContent(payload, Encoding.UTF8, StringTable.GetString373()), cancellationToken);
                // The body is read before the status check so the error branch can pull the error
                // code and message out of it.
                body = await response.Content.ReadAsStringAsync();
            }
            catch (TaskCanceledException ex)
            {
                // TaskCanceledException covers both the client timeout and cancellation through
                // the token; both are reported with the flag set to true, as for the network
                // failure below.
                return AuthResult.Fail(StringTable.GetString417(), true, null, ex);
            }
            catch (HttpRequestException ex)
            {
                return AuthResult.Fail(StringTable.GetString418(), true, null, ex);
            }

            if (!response.IsSuccessStatusCode)
            {
                // Example: a 503 with a non-JSON body makes both parse helpers return null, so
                // Error is the formatted string with 503, ErrorCode is null and IsTransientFailure
                // is true.
                var errorCode = ExtractSupabaseErrorCode(body);
                return new AuthResult
                {
                    Success = false,
                    Error = ParseSupabaseErrorCode(body) ?? string.Format(StringTable.GetString419(), (int)response.StatusCode),
                    ErrorCode = errorCode,
                    HttpStatusCode = (int)response.StatusCode,
                    IsTransientFailure = IsTransientStatusCode((int)response.StatusCode)
                };
            }

            // The user id and email sit in the same nested object; a missing object or key yields
            // null through the ?. chain instead of throwing.
            var parsed = JObject.Parse(body);
            return new AuthResult
            {
                Success = true,
                UserId = parsed[StringTable.GetString420()]?[StringTable.GetString394()]?.ToString(),
                Email = parsed[StringTable.GetString420()]?[StringTable.GetString421()]?.ToString(),
                AccessToken = parsed[StringTable.GetString422()]?.ToString(),
                RefreshToken = parsed[StringTable.GetString423()]?.ToString(),
                ExpiresAt = ReadExpiresAt(parsed),
                ExpiresInSeconds = parsed[StringTable.GetString130()]?.ToObject<int?>() ?? 0
            };
        }

        /// <summary>
        /// A blank token fails locally with no request and is not flagged transient. Unlike
        /// LoginAsync, parsing is inside the try, so a malformed 2xx body lands in the general
        /// catch and is reported as transient.
        /// </summary>
        public async Task<AuthResult> RefreshSessionAsync(string refreshToken, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (string.IsNullOrWhiteSpace(refreshToken))
            {
                return AuthResult.Fail(StringTable.GetString427(), false);
            }

            var url = SupabaseUrl + StringTable.GetString428();
            var payload = JsonConvert.SerializeObject(new
            {
                refresh_token = refreshToken
            });

            try
            {
                var response = await _httpClient.PostAsync(url, new StringContent(payload, Encoding.UTF8, StringTable.GetString373()), cancellationToken);
                var body = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode)
                {
                    var errorCode = ExtractSupabaseErrorCode(body);
                    // Only a rejection detected by IsSupabaseRefreshTokenRejected is marked
                    // non-transient; for example a 500 gives isRejected false, so the failure is
                    // transient and may be retried.
                    var isRejected = IsSupabaseRefreshTokenRejected((int)response.StatusCode, errorCode, body);
                    return AuthResult.Fail(
                        isRejected ? StringTable.GetString430() : StringTable.GetString429(),
                        !isRejected,
                        (int)response.StatusCode,
                        null,
                        errorCode);
                }

                var parsed = JObject.Parse(body);
                return new AuthResult
                {
                    Success = true,
                    UserId = parsed[StringTable.GetString420()]?[StringTable.GetString394()]?.ToString(),
                    Email = parsed[StringTable.GetString420()]?[StringTable.GetString421()]?.ToString(),
                    AccessToken = parsed[StringTable.GetString422()]?.ToString(),
                    RefreshToken = parsed[StringTable.GetString423()]?.ToString(),
                    ExpiresAt = ReadExpiresAt(parsed),
                    ExpiresInSeconds = parsed[StringTable.GetString130()]?.ToObject<int?>() ?? 0
                };
            }
            catch (TaskCanceledException ex)
            {
                return AuthResult.Fail(StringTable.GetString431(), true, null, ex);
            }
            catch (HttpRequestException ex)
            {
                return AuthResult.Fail(StringTable.GetString432(), true, null, ex);
            }
            catch (Exception ex)
            {
                // Catches anything else, including JSON parse errors on a successful response.
                return AuthResult.Fail(StringTable.GetString433(), true, null, ex);
            }
        }

        /// <summary>
        /// Returns null for a blank userId, an empty result array or no row with an accepted app
        /// id; a non-success status throws SupabaseRequestException instead of returning null.
        /// </summary>
        public async Task<SessionInfo> GetInquirySessionAsync(string userId, string accessToken, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (string.IsNullOrWhiteSpace(userId))
            {
                return null;
            }

            // The bearer stays on the shared default headers after this call until another method
            // replaces or clears it.
            SetAuthorization(accessToken);
            var select = Uri.EscapeDataString(StringTable.GetString390());
            // Both the select expression and userId are escaped with Uri.EscapeDataString before
            // being joined into the query string.
            var url = SupabaseUrl + StringTable.GetString391() + select + StringTable.GetString392() + Uri.EscapeDataString(userId);

            var response = await _httpClient.GetAsync(url, cancellationToken);
            var body = await response.Content.ReadAsStringAsync();
            if (!response.IsSuccessStatusCode)
            {
                // 权限问题不能被伪装成"无活跃会话"。
                throw new SupabaseRequestException(StringTable.GetString393(), (int)response.StatusCode);
            }

            var sessions = JArray.Parse(body);
            if (sessions.Count == 0)
            {
                return null;
            }

            var selected = SelectBoundSession(sessions);
            if (selected == null)
            {
                return null;
            }

            // Email is always the GetString015 value rather than read from the row. AppId falls
            // back to the raw configured SupabaseAppId, not the parsed list. A missing row id
            // becomes 0, which ClaimDeviceSessionAsync then rejects.
            return new SessionInfo
            {
                UserSessionId = selected[StringTable.GetString394()]?.ToObject<long?>() ?? 0,
                UserId = selected[StringTable.GetString395()]?.ToString(),
                Email = StringTable.GetString015(),
                AppId = selected[StringTable.GetString113()]?.ToString() ?? SupabaseAppId,
                HardwareId = selected[StringTable.GetString396()]?.ToString() ?? StringTable.GetString015(),
                LoginToken = selected[StringTable.GetString397()]?.ToString() ?? StringTable.GetString015(),
                ExpireAt = ReadUtcDateTime(selected[StringTable.GetString118()]?.ToObject<DateTime?>()),
                ShopName = selected[StringTable.GetString398()]?.ToString() ?? StringTable.GetString015(),
                ShopAddress = selected[StringTable.GetString399()]?.ToString() ?? StringTable.GetString015(),
                ShopPhone = selected[StringTable.GetString400()]?.ToString() ?? StringTable.GetString015()
            };
        }

        /// <summary>
        /// A null session fails as non-transient; otherwise the session fields are forwarded with
        /// GetString010 as the app name, the same string ParseSupabaseAppIds uses as its default
        /// id.
        /// </summary>
        public async Task<DeviceClaimResult> ClaimDeviceSessionAsync(SessionInfo session, string deviceName, string accessToken = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (session == null)
            {
                return DeviceClaimResult.Fail(StringTable.GetString370(), false);
            }

            return await ClaimDeviceSessionAsync(session.UserSessionId, session.UserId, session.HardwareId, deviceName, StringTable.GetString010(), session.LoginToken, accessToken, cancellationToken);
        }

        /// <summary>
        /// A non-positive userSessionId fails locally with no request. Any exception during the
        /// call, including a parse failure, becomes a transient failure with no status code.
        /// </summary>
        public async Task<DeviceClaimResult> ClaimDeviceSessionAsync(long userSessionId, string userId, string hardwareId, string deviceName, string appName, string loginToken, string accessToken = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (userSessionId <= 0)
            {
                return DeviceClaimResult.Fail(StringTable.GetString371(), false);
            }

            try
            {
                // With a blank accessToken this clears Authorization, so a bearer left by
                // GetInquirySessionAsync is not sent on this call.
                ResetAuthorizationToAnon(accessToken);
                var url = SupabaseUrl + StringTable.GetString372();
                var payload = JsonConvert.SerializeObject(new
                {
                    p_user_session_id = userSessionId,
                    p_user_id = userId,
                    p_hardware_id = hardwareId,
                    p_device_name = deviceName,
                    p_app_name = appName,
                    p_login_token = loginToken
                });

                var response = await _httpClient.PostAsync(url, new StringContent(payload, Encoding.UTF8, StringTable.GetString373()), cancellationToken);
                var body = await response.Content.ReadAsStringAsync();
                // Transient depends on the status: 429 gives true, 403 gives false.
                if (!response.IsSuccessStatusCode)
                {
                    return DeviceClaimResult.Fail(
                        ExtractErrorMessage(body) ?? StringTable.GetString374(),
                        IsTransientStatusCode((int)response.StatusCode),
                        (int)response.StatusCode);
                }

                var parsed = JObject.Parse(body);
                // A 2xx response can still be a refusal; the success flag in the body decides, and
                // a missing flag counts as false.
                if (parsed[StringTable.GetString375()]?.ToObject<bool>() ?? false)
                {
                    return new DeviceClaimResult
                    {
                        Success = true,
                        DeviceSessionId = parsed[StringTable.GetString388()]?.ToObject<long?>() ?? 0,
                        MaxDevices = parsed[StringTable.GetString378()]?.ToObject<int?>() ?? 0
                    };
                }

                // When the body has no code field, GetString376 is used, which matches none of the
                // branches below and reaches the generic failure with that value appended.
                var code = parsed[StringTable.GetString122()]?.ToString() ?? StringTable.GetString376();
                if (code == StringTable.GetString379())
                {
                    var current = parsed[StringTable.GetString377()]?.ToObject<int?>() ?? 0;
                    var maxDevices = parsed[StringTable.GetString378()]?.ToObject<int?>() ?? 0;
                    // The format receives maxDevices as {0} and current as {1}; absent counts read
                    // as 0.
                    return DeviceClaimResult.Fail(
                        string.Format(StringTable.GetString380(), maxDevices, current),
                        false);
                }
                if (code == StringTable.GetString381())
                {
                    return DeviceClaimResult.Fail(StringTable.GetString382(), false);
                }
                if (code == StringTable.GetString383())
                {
                    return DeviceClaimResult.Fail(StringTable.GetString384(), false);
                }
                if (code == StringTable.GetString385())
                {
                    // Only this branch and the generic one pass the status and code on to the
                    // result.
                    return DeviceClaimResult.Fail(StringTable.GetString386(), false, (int)response.StatusCode, code);
                }
                return DeviceClaimResult.Fail(StringTable.GetString387() + code, false, (int)response.StatusCode, code);
            }
            catch (Exception)
            {
                return DeviceClaimResult.Fail(StringTable.GetString389(), true);
            }
        }

        /// <summary>
        /// 返回 success + HeartbeatFailureKind 分类，由上层决定后续处理。
        /// </summary>
        public async Task<DeviceHeartbeatResult> HeartbeatDeviceSessionAsync(long deviceSessionId, string loginToken, string accessToken = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // An invalid id or blank token returns UnknownFailure without a request.
            if (deviceSessionId <= 0 || string.IsNullOrWhiteSpace(loginToken))
            {
                return DeviceHeartbeatResult.Fail(HeartbeatFailureKind.UnknownFailure, StringTable.GetString403());
            }

            try
            {
                ResetAuthorizationToAnon(accessToken);
                var url = SupabaseUrl + StringTable.GetString404();
                var payload = JsonConvert.SerializeObject(new
                {
                    p_device_session_id = deviceSessionId,
                    p_login_token = loginToken
                });

                var response = await _httpClient.PostAsync(url, new StringContent(payload, Encoding.UTF8, StringTable.GetString373()), cancellationToken);
                var body = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode)
                {
                    // 401 maps to AuthenticationRejected; otherwise 408 gives Timeout, 429
                    // RateLimited, 500 and above ServerUnavailable, and anything else
                    // UnknownFailure. 425 counts as transient in IsTransientStatusCode but maps to
                    // UnknownFailure here.
                    var kind = response.StatusCode == HttpStatusCode.Unauthorized
                        ? HeartbeatFailureKind.AuthenticationRejected
                        : MapHttpFailureToHeartbeatKind((int)response.StatusCode);
                    return DeviceHeartbeatResult.Fail(kind, ExtractErrorMessage(body) ?? StringTable.GetString405(), (int)response.StatusCode);
                }

                var parsed = JObject.Parse(body);
                if (parsed[StringTable.GetString375()]?.ToObject<bool>() ?? false)
                {
                    return new DeviceHeartbeatResult { Success = true };
                }

                // The default code here is GetString107, not the GetString376 used by the claim
                // call.
                var code = parsed[StringTable.GetString122()]?.ToString() ?? StringTable.GetString107();
                var serverStatus = parsed[StringTable.GetString406()]?.ToString() ?? StringTable.GetString015();
                // Four codes, including GetString379 also handled by the claim call, count as
                // SessionRejected; every other code is ServerRejected.
                var rejectionKind = code == StringTable.GetString407()
                    || code == StringTable.GetString408()
                    || code == StringTable.GetString379()
                    || code == StringTable.GetString409()
                        ? HeartbeatFailureKind.SessionRejected
                        : HeartbeatFailureKind.ServerRejected;

                string message;
                // GetString410 compared below is the same status value ReleaseDeviceSessionAsync
                // writes into the row.
                if (code == StringTable.GetString379())
                {
                    message = StringTable.GetString413();
                }
                else if (code == StringTable.GetString409()
                    || (code == StringTable.GetString408() && serverStatus == StringTable.GetString410()))
                {
                    message = StringTable.GetString412();
                }
                else
                {
                    message = StringTable.GetString411();
                }

                return DeviceHeartbeatResult.Fail(rejectionKind, message);
            }
            catch (Exception ex)
            {
                // MapExceptionToHeartbeatKind turns timeouts and network errors into retryable
                // kinds; a JSON parse error becomes UnknownFailure.
                return DeviceHeartbeatResult.Fail(MapExceptionToHeartbeatKind(ex), StringTable.GetString414());
            }
        }

        /// <summary>
        /// Returns true only for a success status; invalid input or any exception yields false, and
        /// the response body is never read.
        /// </summary>
        public async Task<bool> ReleaseDeviceSessionAsync(long deviceSessionId, string loginToken, string accessToken = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (deviceSessionId <= 0 || string.IsNullOrWhiteSpace(loginToken))
            {
                return false;
            }

            try
            {
                ResetAuthorizationToAnon(accessToken);
                // The row filter combines the formatted device session id with the escaped login
                // token, so both must match.
                var url = SupabaseUrl + StringTable.GetString434() + string.Format(StringTable.GetString435(), deviceSessionId)
                    + StringTable.GetString436() + Uri.EscapeDataString(loginToken);
                // One UTC timestamp, formatted with GetString102, is written to both released_at
                // and updated_at.
                var now = DateTime.UtcNow.ToString(StringTable.GetString102());
                var payload = JsonConvert.SerializeObject(new
                {
                    status = StringTable.GetString410(),
                    released_at = now,
                    updated_at = now
                });

                // Uses the HTTP method named by GetString426, the same one
                // PatchSessionBindingAsync uses.
                var request = new HttpRequestMessage(new HttpMethod(StringTable.GetString426()), url)
                {
                    Content = new StringContent(payload, Encoding.UTF8, StringTable.GetString373())
                };
                var response = await _httpClient.SendAsync(request, cancellationToken);
                return response.IsSuccessStatusCode;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Has no try block and no cancellation token, so network errors and the 15-second timeout
        /// propagate to the caller. A null userId makes Uri.EscapeDataString throw
        /// ArgumentNullException.
        /// </summary>
        public async Task<bool> PatchSessionBindingAsync(string userId, string sessionAppId, string hardwareId, string loginToken, string accessToken)
        {
            SetAuthorization(accessToken);
            // A blank sessionAppId uses the raw configured SupabaseAppId; otherwise the given
            // value is trimmed before escaping.
            var appId = string.IsNullOrWhiteSpace(sessionAppId) ? SupabaseAppId : sessionAppId.Trim();
            var url = SupabaseUrl + StringTable.GetString424() + Uri.EscapeDataString(userId)
                + StringTable.GetString425() + Uri.EscapeDataString(appId);
            var payload = JsonConvert.SerializeObject(new
            {
                machine_id = hardwareId ?? StringTable.GetString015(),
                login_token = loginToken ?? StringTable.GetString015()
            });

            var request = new HttpRequestMessage(new HttpMethod(StringTable.GetString426()), url)
            {
                Content = new StringContent(payload, Encoding.UTF8, StringTable.GetString373())
            };
            var response = await _httpClient.SendAsync(request);
            return response.IsSuccessStatusCode;
        }

        /// <summary>
        /// Best effort: every exception is swallowed and the response status is ignored, so the
        /// caller never learns whether the row was written. userId is stored under phone_number.
        /// </summary>
        public async Task InsertLoginLogAsync(string userId, string email, string hardwareId, string accessToken)
        {
            try
            {
                SetAuthorization(accessToken);
                // The address lookup runs first and can add up to its own 5-second timeout before
                // the insert starts.
                var ip = await GetPublicIPAddressAsync();
                var now = DateTime.UtcNow.ToString(StringTable.GetString102());
                var payload = JsonConvert.SerializeObject(new
                {
                    phone_number = userId,
                    email = email ?? StringTable.GetString015(),
                    hardware_id = hardwareId ?? StringTable.GetString015(),
                    ip_address = ip ?? StringTable.GetString402(),
                    login_at = now,
                    created_at = now
                });

                await _httpClient.PostAsync(SupabaseUrl + StringTable.GetString415(), new StringContent(payload, Encoding.UTF8, StringTable.GetString373()));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Uses a separate short-lived HttpClient without the anon key or bearer headers. The
        /// response body is returned as is; any failure returns GetString402, the same fallback
        /// InsertLoginLogAsync uses for a null address.
        /// </summary>
        private async Task<string> GetPublicIPAddressAsync()
        {
            try
            {
                using (var client = new HttpClient())
                {
                    client.Timeout = TimeSpan.FromSeconds(5);
                    return await client.GetStringAsync(StringTable.GetString401());
                }
            }
            catch
            {
                return StringTable.GetString402();
            }
        }

        /// <summary>
        /// Keeps JObject rows with an accepted app id in their original order, returns the first
        /// one that has not expired, and otherwise the first accepted row even if expired. Example:
        /// [A expired, B valid] gives B, and [A expired, C expired] gives A.
        /// </summary>
        private static JObject SelectBoundSession(JArray sessions)
        {
            if (sessions == null)
            {
                return null;
            }

            var candidates = new System.Collections.Generic.List<JObject>();
            foreach (var item in sessions)
            {
                var row = item as JObject;
                if (row == null)
                {
                    continue;
                }

                var appId = row[StringTable.GetString113()]?.ToString();
                if (IsAcceptedSessionApp(appId))
                {
                    candidates.Add(row);
                }
            }

            if (candidates.Count == 0)
            {
                return null;
            }

            return candidates.FirstOrDefault(row => !IsExpired(row))
                ?? candidates[0];
        }

        /// <summary>
        /// The row's app id may itself hold several ids; it matches when any of them equals a
        /// configured id, ignoring case. Example: row "x, Y" with configuration "y" gives {x, Y},
        /// which contains "y", so the result is true.
        /// </summary>
        private static bool IsAcceptedSessionApp(string appId)
        {
            if (string.IsNullOrWhiteSpace(appId))
            {
                return false;
            }

            var acceptedAppIds = GetAcceptedSessionAppIds(appId);
            if (acceptedAppIds.Count == 0)
            {
                return false;
            }

            foreach (var accepted in AcceptedSupabaseAppIds)
            {
                if (acceptedAppIds.Contains(accepted))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// A blank configuration, or one made only of separators, yields the single default
        /// GetString010, so AcceptedSupabaseAppIds is never empty.
        /// </summary>
        private static string[] ParseSupabaseAppIds(string configuredAppIds)
        {
            var ids = GetAcceptedSessionAppIds(configuredAppIds);
            if (ids.Count == 0)
            {
                ids.Add(StringTable.GetString010());
            }

            return ids.ToArray();
        }

        /// <summary>
        /// Each of five table strings is replaced with GetString115, then the text is split on
        /// commas, trimmed and stripped of blanks. The fallback at the end adds the whole trimmed
        /// text only when splitting left no non-blank part.
        /// </summary>
        private static System.Collections.Generic.HashSet<string> GetAcceptedSessionAppIds(string appId)
        {
            // The OrdinalIgnoreCase comparer collapses ids that differ only in case and makes
            // Contains case-insensitive.
            var ids = new System.Collections.Generic.HashSet<string>(StringComparer.OrdinalIgnoreCase);
            if (string.IsNullOrWhiteSpace(appId))
            {
                return ids;
            }

            var normalized = appId
                .Replace(StringTable.GetString114(), StringTable.GetString115())
                .Replace(StringTable.GetString116(), StringTable.GetString115())
                .Replace(StringTable.GetString117(), StringTable.GetString115())
                .Replace(StringTable.GetString064(), StringTable.GetString115())
                .Replace(StringTable.GetString026(), StringTable.GetString115());

            var parts = normalized.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var part in parts)
            {
                var value = (part ?? StringTable.GetString015()).Trim();
                if (!string.IsNullOrWhiteSpace(value))
                {
                    ids.Add(value);
                }
            }

            if (ids.Count == 0)
            {
                var value = normalized.Trim();
                if (!string.IsNullOrWhiteSpace(value))
                {
                    ids.Add(value);
                }
            }

            return ids;
        }

        /// <summary>
        /// A missing or null expiry counts as expired; the comparison is made in UTC after
        /// ReadUtcDateTime.
        /// </summary>
        private static bool IsExpired(JObject row)
        {
            var expireAt = ReadUtcDateTime(row[StringTable.GetString118()]?.ToObject<DateTime?>());
            if (!expireAt.HasValue)
            {
                return true;
            }

            return DateTime.UtcNow > expireAt.Value;
        }

        /// <summary>
        /// Changes the client's default headers, so every later request from this instance,
        /// including login and refresh, carries this bearer until it is replaced or cleared.
        /// </summary>
        private void SetAuthorization(string accessToken)
        {
            _httpClient.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue(StringTable.GetString119(), accessToken);
        }

        /// <summary>
        /// Used by the device calls; the session read, binding update and login log call
        /// SetAuthorization directly even when the token is blank.
        /// </summary>
        private void ResetAuthorizationToAnon(string accessToken)
        {
            // accessToken 为空时不设置 bearer，直接让 anon key 处理
            if (!string.IsNullOrWhiteSpace(accessToken))
            {
                SetAuthorization(accessToken);
            }
            else
            {
                _httpClient.DefaultRequestHeaders.Authorization = null;
            }
        }

        /// <summary>
        /// UTC values are returned unchanged, Local values are converted, and Unspecified values
        /// are relabeled as UTC without shifting, so 10:00 Unspecified becomes 10:00 UTC.
        /// </summary>
        private static DateTime? ReadUtcDateTime(DateTime? value)
        {
            if (!value.HasValue)
            {
                return null;
            }

            if (value.Value.Kind == DateTimeKind.Utc)
            {
                return value;
            }

            if (value.Value.Kind == DateTimeKind.Local)
            {
                return value.Value.ToUniversalTime();
            }

            return DateTime.SpecifyKind(value.Value, DateTimeKind.Utc);
        }

        /// <summary>
        /// Decodes the second dot-separated segment as base64url JSON and reads its GetString120
        /// field as Unix seconds; an absent or non-positive value, or any decode or parse error,
        /// gives null.
        /// </summary>
        internal static DateTime? ReadJwtExpiry(string jwt)
        {
            try
            {
                var parts = (jwt ?? StringTable.GetString015()).Split('.');
                if (parts.Length < 2)
                {
                    return null;
                }

                var payload = parts[1].Replace('-', '+').Replace('_', '/');
                // Pads to a multiple of four: length 22 gives (4 - 2) % 4 = 2 '=' characters, and
                // length 24 gives none.
                payload = payload.PadRight(payload.Length + ((4 - payload.Length % 4) % 4), '=');
                var json = Encoding.UTF8.GetString(Convert.FromBase64String(payload));
                var expSeconds = JObject.Parse(json)[StringTable.GetString120()]?.Value<long>() ?? 0;
                return expSeconds <= 0 ? null : DateTimeOffset.FromUnixTimeSeconds(expSeconds).UtcDateTime;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// An integer under GetString129 is read as Unix seconds, and a string is parsed as UTC. A
        /// null, missing or unparsable value falls back to now plus the GetString130 seconds, for
        /// example 3600 gives one hour from now; a value of zero or less gives null.
        /// </summary>
        private static DateTime? ReadExpiresAt(JObject parsed)
        {
            var expiresAtToken = parsed[StringTable.GetString129()];
            if (expiresAtToken != null && expiresAtToken.Type != JTokenType.Null)
            {
                if (expiresAtToken.Type == JTokenType.Integer)
                {
                    return DateTimeOffset.FromUnixTimeSeconds(expiresAtToken.Value<long>()).UtcDateTime;
                }

                DateTime parsedExpiresAt;
                if (DateTime.TryParse(expiresAtToken.ToString(), null, System.Globalization.DateTimeStyles.AssumeUniversal | System.Globalization.DateTimeStyles.AdjustToUniversal, out parsedExpiresAt))
                {
                    return DateTime.SpecifyKind(parsedExpiresAt, DateTimeKind.Utc);
                }
            }

            var expiresIn = parsed[StringTable.GetString130()]?.ToObject<int?>() ?? 0;
            if (expiresIn <= 0)
            {
                return null;
            }

            return DateTime.UtcNow.AddSeconds(expiresIn);
        }

        /// <summary>
        /// 408, 425, 429 and every status of 500 or above count as transient; 404 is false and 503
        /// is true.
        /// </summary>
        private static bool IsTransientStatusCode(int statusCode)
        {
            switch (statusCode)
            {
                case (int)HttpStatusCode.RequestTimeout:
                case 425:
                case (int)HttpStatusCode.TooManyRequests:
                    return true;
                default:
                    return statusCode >= 500;
            }
        }

        private static HeartbeatFailureKind MapHttpFailureToHeartbeatKind(int statusCode)
        {
            if (statusCode == (int)HttpStatusCode.RequestTimeout)
            {
                return HeartbeatFailureKind.Timeout;
            }

            if (statusCode == (int)HttpStatusCode.TooManyRequests)
            {
                return HeartbeatFailureKind.RateLimited;
            }

            if (statusCode >= 500)
            {
                return HeartbeatFailureKind.ServerUnavailable;
            }

            return HeartbeatFailureKind.UnknownFailure;
        }

        /// <summary>
        /// TaskCanceledException covers both the client timeout and token cancellation, so both
        /// report Timeout.
        /// </summary>
        private static HeartbeatFailureKind MapExceptionToHeartbeatKind(Exception exception)
        {
            if (exception is TaskCanceledException || exception is TimeoutException)
            {
                return HeartbeatFailureKind.Timeout;
            }

            if (exception is HttpRequestException)
            {
                return HeartbeatFailureKind.TemporaryNetworkFailure;
            }

            return HeartbeatFailureKind.UnknownFailure;
        }

        /// <summary>
        /// Prefers the GetString124 field over GetString122; a null, non-JSON or non-object body
        /// makes JObject.Parse throw, and the result is null.
        /// </summary>
        private static string ExtractSupabaseErrorCode(string body)
        {
            try
            {
                var json = JObject.Parse(body);
                return json[StringTable.GetString124()]?.ToString()
                    ?? json[StringTable.GetString122()]?.ToString();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Fields are tried in order 121, 122, 123; GetString122 is also the code field in the
        /// claim and heartbeat responses, so a body holding only that field returns the code as the
        /// message.
        /// </summary>
        private static string ExtractErrorMessage(string body)
        {
            try
            {
                var json = JObject.Parse(body);
                return json[StringTable.GetString121()]?.ToString()
                    ?? json[StringTable.GetString122()]?.ToString()
                    ?? json[StringTable.GetString123()]?.ToString();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Two known codes, compared ignoring case, map to fixed messages; any other body falls
        /// back to ExtractErrorMessage, which may return null.
        /// </summary>
        private static string ParseSupabaseErrorCode(string body)
        {
            var errorCode = ExtractSupabaseErrorCode(body);
            if (string.Equals(errorCode, StringTable.GetString125(), StringComparison.OrdinalIgnoreCase))
            {
                return StringTable.GetString126();
            }

            if (string.Equals(errorCode, StringTable.GetString127(), StringComparison.OrdinalIgnoreCase))
            {
                return StringTable.GetString128();
            }

            return ExtractErrorMessage(body);
        }

        /// <summary>
        /// Only 400 and 401 can count as rejected; any other status returns false without looking
        /// at the body. Otherwise the error code and body are joined, lowercased and searched for
        /// any of six marker strings.
        /// </summary>
        private static bool IsSupabaseRefreshTokenRejected(int statusCode, string errorCode, string body)
        {
            if (statusCode != (int)HttpStatusCode.BadRequest &&
                statusCode != (int)HttpStatusCode.Unauthorized)
            {
                return false;
            }

            string combined = (errorCode ?? string.Empty) + StringTable.GetString131() + (body ?? string.Empty);
            string lower = combined.ToLowerInvariant();
            return lower.Contains(StringTable.GetString132())
                || lower.Contains(StringTable.GetString133())
                || lower.Contains(StringTable.GetString134())
                || lower.Contains(StringTable.GetString135())
                || lower.Contains(StringTable.GetString136())
                || lower.Contains(StringTable.GetString137());
        }
    }
}
