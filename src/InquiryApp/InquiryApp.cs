/*
 * Defines the result objects for authentication, device claims and heartbeats, plus an exception
 * that carries an HTTP status code. Each result has a static Fail factory that sets Success to
 * false and fills in the failure details, while success fields stay at their defaults. The App
 * class is the WPF entry point: its constructor sets the window to open first, and OnStartup runs
 * repair and logging steps before the base startup.
 */
using System;
using System.Windows;
using Updates;
using Localization;

namespace InquiryApp
{
    /// <summary>
    /// Outcome of an authentication attempt: a success carries identity, tokens and expiry, and a
    /// failure carries only Error plus its classification.
    /// </summary>
    public sealed class AuthResult
    {
        public bool Success { get; set; }
        public string Error { get; set; }
        public string UserId { get; set; }
        public string Email { get; set; }
        public string AccessToken { get; set; }
        public string RefreshToken { get; set; }
        public DateTime? ExpiresAt { get; set; }
        public int ExpiresInSeconds { get; set; }

        // Failure classification.
        public string ErrorCode { get; set; }
        public int? HttpStatusCode { get; set; }
        /// <summary>
        /// Defaults to false, so a failure counts as transient only when the caller passes true.
        /// </summary>
        public bool IsTransientFailure { get; set; }

        /// <summary>
        /// On failure, UserId, Email and both tokens stay null, ExpiresAt stays null and
        /// ExpiresInSeconds stays 0.
        /// </summary>
        public static AuthResult Fail(string error, bool isTransientFailure = false, int? statusCode = null,
                                      Exception ex = null, string code = null)
        {
            return new AuthResult
            {
                Success = false,
                Error = error,
                IsTransientFailure = isTransientFailure,
                HttpStatusCode = statusCode,
                ErrorCode = code,
            };
        }
    }

    /// <summary>
    /// Signals an HTTP-level failure from one of the typed REST helpers.
    /// Carries the status code.
    /// </summary>
    public sealed class SupabaseRequestException : Exception
    {
        public int StatusCode { get; private set; }
        /// <summary>
        /// StatusCode has a private setter, so it is fixed at construction.
        /// </summary>
        public SupabaseRequestException(string message, int statusCode) : base(message)
        {
            StatusCode = statusCode;
        }
    }

    public sealed class DeviceClaimResult
    {
        public bool Success { get; set; }
        public string Error { get; set; }
        public long DeviceSessionId { get; set; }
        public int MaxDevices { get; set; }

        // Failure classification, mirrors AuthResult.
        public int? HttpStatusCode { get; set; }
        public bool IsTransientFailure { get; set; }
        public string ErrorCode { get; set; }

        /// <summary>
        /// On failure, DeviceSessionId and MaxDevices stay 0.
        /// </summary>
        public static DeviceClaimResult Fail(string error, bool transient = false,
                                             int? status = null, string code = null)
        {
            return new DeviceClaimResult
            {
                Success = false,
                Error = error,
                IsTransientFailure = transient,
                HttpStatusCode = status,
                ErrorCode = code,
            };
        }
    }

    /// <summary>
    /// Categorised heartbeat result.
    /// </summary>
    public sealed class DeviceHeartbeatResult
    {
        public bool Success { get; set; }
        public string Error { get; set; }
        public HeartbeatFailureKind FailureKind { get; set; }
        public int? HttpStatusCode { get; set; }

        /// <summary>
        /// Has no transient flag; the failure kind is the caller's only category for deciding how
        /// to react.
        /// </summary>
        public static DeviceHeartbeatResult Fail(HeartbeatFailureKind kind,
                                                 string error,
                                                 int? status = null)
        {
            return new DeviceHeartbeatResult
            {
                Success = false,
                FailureKind = kind,
                Error = error,
                HttpStatusCode = status,
            };
        }
    }

    public partial class App : Application
    {
        public App()
        {
            // A relative URI, resolved against the application's resources when WPF opens the
            // first window.
            StartupUri = new Uri(StringTable.GetString140(), UriKind.Relative);
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            // Both steps come before base.OnStartup, so they finish before WPF raises Startup and
            // loads the StartupUri window.
            StartupRegistry.RepairStartupEntry();
            LogWriter.WriteEntry(StringTable.GetString138(), StringTable.GetString139(), null, null);

            base.OnStartup(e);
        }
    }
}
