/*
 * A WPF login dialog that authenticates an email and password through a Supabase client, loads and
 * validates the user's inquiry session, claims a device session, and then saves or clears
 * remembered credentials before closing with DialogResult true. If complete remembered credentials
 * exist, loading the window starts an automatic loop that retries transient failures after a
 * delay, until success, a permanent failure, cancellation or close. Manual clicks and automatic
 * attempts both go through TrySignInAsync. It lets one attempt run at a time and compares a
 * generation counter so that a superseded attempt discards its result. Cancel and window close set
 * _canceled and cancel the automatic token.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Localization;
using Updates;

namespace InquiryApp
{
    public partial class LoginWindow : Window
    {
        /// <summary>
        /// One slot, so only one TrySignInAsync body runs at a time. A manual click waits here
        /// until an automatic attempt already inside releases it.
        /// </summary>
        private readonly SemaphoreSlim _signInGate = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Created only in OnLoaded when auto sign-in starts, and otherwise null, which is why
        /// every use goes through ?. .
        /// </summary>
        private CancellationTokenSource _automaticSignInCts;
        /// <summary>
        /// Bumped by each manual click. Each attempt captures a value and re-checks it after every
        /// await; a mismatch means a newer click has superseded it.
        /// </summary>
        private long _signInGeneration;
        /// <summary>
        /// Set by the cancel button and by OnClosed. Loops and UI updates check it so nothing runs
        /// against a closed window.
        /// </summary>
        private bool _canceled;
        /// <summary>
        /// Loaded once here, so the prefilled fields and the automatic sign-in use the same
        /// snapshot.
        /// </summary>
        private readonly SavedCredentials _rememberedCredentials;
        /// <summary>
        /// Assigned only after the device claim and all cancellation checks pass, just before
        /// DialogResult is set to true; otherwise it stays null.
        /// </summary>
        public SessionInfo Session { get; private set; }

        public LoginWindow()
        {
            InitializeComponent();
            // Loaded before the Loaded handler is attached, so OnLoaded can rely on the field.
            _rememberedCredentials = CredentialStore.LoadCredentials();
            ApplyRememberedCredentials(_rememberedCredentials);
            Loaded += OnLoaded;
            emailBox.Focus();
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            SavedCredentials remembered = _rememberedCredentials;
            // Auto sign-in needs Remember set plus a non-blank email and password; anything less
            // leaves sign-in to the user.
            if (remembered == null || !remembered.Remember || string.IsNullOrWhiteSpace(remembered.Email) || string.IsNullOrWhiteSpace(remembered.Password))
            {
                return;
            }

            _automaticSignInCts = new CancellationTokenSource();
            // Not awaited; continuations resume on the UI thread through ConfigureAwait(true). The
            // request id is created once here and reused for every retry of this loop.
            _ = AttemptSignInAsync(
                remembered.Email,
                remembered.Password,
                Guid.NewGuid().ToString(StringTable.GetString068()),
                _automaticSignInCts.Token);
        }

        private void ApplyRememberedCredentials(SavedCredentials remembered)
        {
            if (remembered == null || !remembered.Remember)
            {
                return;
            }

            // A null stored value falls back to a table string, so the controls never receive
            // null.
            emailBox.Text = remembered.Email ?? StringTable.GetString015();
            passwordBox.Password = remembered.Password ?? StringTable.GetString015();
            rememberCheckBox.IsChecked = true;
        }

        private async Task AttemptSignInAsync(string email, string password, string requestId, CancellationToken cancellation)
        {
            int attempt = 0;
            DateTime startedUtc = DateTime.UtcNow;
            LogWriter.WriteEntry(StringTable.GetString344(), StringTable.GetString308(), null, null);

            // A superseded or canceled attempt comes back as a non-transient failure, so it also
            // ends the loop at the break below.
            while (!cancellation.IsCancellationRequested && !_canceled)
            {
                LoginOutcome result = await TrySignInAsync(email, password, requestId, true, cancellation).ConfigureAwait(true);
                if (result.Success)
                {
                    LogWriter.WriteEntry(StringTable.GetString345(), StringTable.GetString346(), null, null);
                    break;
                }

                if (!result.Transient)
                {
                    // When the token was canceled, a manual click or Cancel caused the failure, so
                    // no error is shown for it.
                    if (!cancellation.IsCancellationRequested)
                    {
                        ShowError(result.Error ?? StringTable.GetString347());
                        statusText.Text = StringTable.GetString348();
                        LogWriter.WriteEntry(StringTable.GetString349(), StringTable.GetString350(), null, null);
                    }

                    break;
                }

                attempt++;
                // attempt is 1 for the first retry and grows by one each time a transient failure
                // occurs.
                int delaySeconds = RetryDelayCalculator.NextDelaySeconds(attempt);
                statusText.Text = string.Format(StringTable.GetString351(), delaySeconds);
                LogWriter.WriteEntry(StringTable.GetString352(), StringTable.GetString311(), null, null);

                try
                {
                    // Cancelling the token ends the wait early and leaves the loop instead of
                    // retrying.
                    await Task.Delay(TimeSpan.FromSeconds(delaySeconds), cancellation).ConfigureAwait(true);
                }
                catch (OperationCanceledException)
                {
                    break;
                }

                // Only changes the status text once three minutes have passed since the loop
                // started. Retrying continues, and the next retry message overwrites it.
                if (DateTime.UtcNow - startedUtc > TimeSpan.FromMinutes(3))
                {
                    statusText.Text = StringTable.GetString353();
                }
            }
        }

        private async void LoginButton_Click(object sender, RoutedEventArgs e)
        {
            // Stops the automatic loop and bumps the generation, so any attempt still in flight
            // sees a mismatch and drops its result.
            _automaticSignInCts?.Cancel();
            long generation = Interlocked.Increment(ref _signInGeneration);
            string email = emailBox.Text.Trim();
            // Reads whichever password control is visible, since the toggle copies the value only
            // when switching.
            string password = plainPasswordBox.Visibility == Visibility.Visible
                ? plainPasswordBox.Text
                : passwordBox.Password;

            // Passes the generation captured at click time. If a second click happens while this
            // one waits at the gate, this attempt fails the check and does nothing.
            await TrySignInAsync(
                email,
                password,
                Guid.NewGuid().ToString(StringTable.GetString068()),
                false,
                CancellationToken.None,
                generation).ConfigureAwait(true);
        }

        private async Task<LoginOutcome> TrySignInAsync(string email, string password, string requestId, bool isAutomatic, CancellationToken cancellation, long? attemptId = null)
        {
            // Automatic calls pass no id, so they take the generation current at entry; a later
            // click still supersedes them.
            long operationGeneration = attemptId ?? Interlocked.Read(ref _signInGeneration);
            try
            {
                // Only the automatic path passes a cancelable token; a manual click passes None
                // and always waits.
                await _signInGate.WaitAsync(cancellation).ConfigureAwait(true);
            }
            catch (OperationCanceledException)
            {
                // Returned before the gate was acquired, so the finally that releases it is
                // deliberately not reached.
                return LoginOutcome.Failure(StringTable.GetString332());
            }

            try
            {
                // Re-checked after waiting, because a click or Cancel may have happened while this
                // call was queued.
                if (cancellation.IsCancellationRequested || _canceled || operationGeneration != Interlocked.Read(ref _signInGeneration))
                {
                    return LoginOutcome.Failure(StringTable.GetString332());
                }

                // Validation failures are non-transient, so they also end the automatic loop.
                if (string.IsNullOrWhiteSpace(email))
                {
                    ShowError(StringTable.GetString354());
                    return LoginOutcome.Failure(StringTable.GetString354());
                }

                if (string.IsNullOrWhiteSpace(password))
                {
                    ShowError(StringTable.GetString355());
                    return LoginOutcome.Failure(StringTable.GetString355());
                }

                // isAutomatic is true only on the automatic path. That path never disables the
                // button, so a manual click stays possible during retries.
                if (!isAutomatic)
                {
                    // Disabled for manual attempts only; the finally below re-enables it unless
                    // the window was canceled or closed.
                    signInButton.IsEnabled = false;
                    statusText.Text = StringTable.GetString356();
                    HideError();
                }

                LoginOutcome result = await SignInCoreAsync(email, password, requestId, cancellation, operationGeneration).ConfigureAwait(true);

                // Only the newest, uncanceled attempt may write error UI, so a superseded attempt
                // cannot overwrite a newer message.
                if (operationGeneration == Interlocked.Read(ref _signInGeneration) && !cancellation.IsCancellationRequested && !_canceled)
                {
                    // Manual attempts show every failure. Automatic attempts show only permanent
                    // ones here, because transient ones are reported as retry status by
                    // AttemptSignInAsync.
                    if (!result.Success && !isAutomatic)
                    {
                        ShowError(result.Error ?? StringTable.GetString357());
                        statusText.Text = result.Transient ? StringTable.GetString359() : StringTable.GetString358();
                    }
                    else if (!result.Success && isAutomatic && !result.Transient)
                    {
                        ShowError(result.Error ?? StringTable.GetString360());
                    }
                }

                return result;
            }
            catch (OperationCanceledException) when (cancellation.IsCancellationRequested)
            {
                return LoginOutcome.Failure(StringTable.GetString332());
            }
            catch (Exception exception)
            {
                LogWriter.WriteEntry(
                    StringTable.GetString361(),
                    IsTransientException(exception) ? StringTable.GetString311() : StringTable.GetString362(),
                    null,
                    null);
                // Request errors are classified by HTTP status, and all other exceptions by their
                // type.
                SupabaseRequestException requestError = exception as SupabaseRequestException;
                if (requestError != null)
                {
                    return IsTransientStatus(requestError.StatusCode)
                        ? LoginOutcome.TransientFailure(StringTable.GetString364())
                        : LoginOutcome.Failure(StringTable.GetString363());
                }

                if (IsTransientException(exception))
                {
                    return LoginOutcome.TransientFailure(StringTable.GetString366());
                }

                return LoginOutcome.Failure(StringTable.GetString365());
            }
            finally
            {
                // On success the window has closed and OnClosed set _canceled, so the button is
                // left alone.
                if (!isAutomatic && !_canceled)
                {
                    signInButton.IsEnabled = true;
                }

                // Reached on every path after the gate was acquired, including exceptions, so the
                // next attempt can proceed.
                _signInGate.Release();
            }
        }

        /// <summary>
        /// Each awaited step is followed by a generation and cancel check, so a superseded attempt
        /// stops before it changes shared state.
        /// </summary>
        private async Task<LoginOutcome> SignInCoreAsync(string email, string password, string requestId, CancellationToken cancellation, long attemptId)
        {
            // One client per attempt, shared by the session, device-claim and login-log calls
            // below.
            SupabaseClient supabase = new SupabaseClient();
            AuthResult authResult = await supabase.LoginAsync(email, password, cancellation).ConfigureAwait(true);

            if (cancellation.IsCancellationRequested || attemptId != Interlocked.Read(ref _signInGeneration))
            {
                return LoginOutcome.Failure(StringTable.GetString332());
            }

            if (!authResult.Success)
            {
                return authResult.IsTransientFailure
                    ? LoginOutcome.TransientFailure(authResult.Error)
                    : LoginOutcome.Failure(authResult.Error ?? StringTable.GetString126());
            }

            statusText.Text = StringTable.GetString333();

            SessionInfo session;
            try
            {
                session = await supabase.GetInquirySessionAsync(authResult.UserId, authResult.AccessToken, cancellation).ConfigureAwait(true);
            }
            catch (SupabaseRequestException exception)
            {
                return IsTransientStatus(exception.StatusCode)
                    ? LoginOutcome.TransientFailure(StringTable.GetString335())
                    : LoginOutcome.Failure(StringTable.GetString334());
            }
            catch (Exception exception)
            {
                return IsTransientException(exception)
                    ? LoginOutcome.TransientFailure(StringTable.GetString335())
                    : LoginOutcome.Failure(StringTable.GetString334());
            }

            if (cancellation.IsCancellationRequested || attemptId != Interlocked.Read(ref _signInGeneration))
            {
                return LoginOutcome.Failure(StringTable.GetString332());
            }

            if (session == null)
            {
                return LoginOutcome.Failure(StringTable.GetString336());
            }

            // The email comes from the auth result rather than the typed text.
            session.Email = authResult.Email;

            if (session.IsExpired)
            {
                return LoginOutcome.Failure(StringTable.GetString337());
            }

            string hardwareId = CurrentSessionManager.HardwareId;
            session.HardwareId = hardwareId;
            // The request id goes into the session, so all automatic retries claim the device with
            // the same token.
            session.LoginToken = requestId;
            statusText.Text = StringTable.GetString338();

            DeviceClaimResult deviceClaim = await supabase.ClaimDeviceSessionAsync(
                session,
                Environment.MachineName,
                authResult.AccessToken,
                cancellation).ConfigureAwait(true);
            if (!deviceClaim.Success)
            {
                return deviceClaim.IsTransientFailure
                    ? LoginOutcome.TransientFailure(deviceClaim.Error)
                    : LoginOutcome.Failure(deviceClaim.Error ?? StringTable.GetString339());
            }

            // Last check before committing. Past this point the session is published and
            // credentials are written.
            if (cancellation.IsCancellationRequested || attemptId != Interlocked.Read(ref _signInGeneration) || _canceled)
            {
                return LoginOutcome.Failure(StringTable.GetString332());
            }

            session.DeviceSessionId = deviceClaim.DeviceSessionId;

            Session = session;
            CurrentSessionManager.SetSession(session, authResult);
            // A failure to save or clear credentials is logged and swallowed, so it never fails an
            // otherwise successful sign-in.
            try
            {
                if (rememberCheckBox.IsChecked.GetValueOrDefault())
                {
                    CredentialStore.SaveCredentials(email, password);
                }
                else
                {
                    CredentialStore.ClearCredentials();
                }
            }
            catch
            {
                LogWriter.WriteEntry(StringTable.GetString340(), StringTable.GetString341(), null, null);
            }

            // Run on the thread pool and not awaited, so its outcome does not affect the result
            // returned below.
            _ = Task.Run(() => supabase.InsertLoginLogAsync(authResult.UserId, authResult.Email, hardwareId, authResult.AccessToken));
            LogWriter.WriteEntry(StringTable.GetString342(), StringTable.GetString343(), null, null);
            // Closing runs OnClosed, which sets _canceled. That stops the automatic loop and keeps
            // the finally in TrySignInAsync from touching the button.
            DialogResult = true;
            Close();
            return LoginOutcome.Succeeded();
        }

        private static bool IsTransientException(Exception exception)
        {
            // TaskCanceledException counts as transient, so a timed-out HTTP call is retried
            // rather than reported as permanent.
            return exception is TaskCanceledException
                || exception is TimeoutException
                || exception is System.Net.Http.HttpRequestException;
        }

        private static bool IsTransientStatus(int statusCode)
        {
            // Transient means 408, 425, 429 or any 5xx. For example, 503 retries, while 401 or 404
            // is permanent.
            return statusCode == (int)System.Net.HttpStatusCode.RequestTimeout
                || statusCode == 425
                || statusCode == (int)System.Net.HttpStatusCode.TooManyRequests
                || statusCode >= 500;
        }

        private void ShowError(string message)
        {
            errorText.Text = message;
            errorBorder.Visibility = Visibility.Visible;
        }

        private void HideError()
        {
            // errorText keeps its old message; the next ShowError overwrites it.
            errorBorder.Visibility = Visibility.Collapsed;
        }

        private void TogglePasswordVisibilityButton_Click(object sender, RoutedEventArgs e)
        {
            // The value is copied across on each switch, so whichever control becomes visible
            // holds the current password.
            if (passwordBox.Visibility == Visibility.Visible)
            {
                plainPasswordBox.Text = passwordBox.Password;
                passwordBox.Visibility = Visibility.Collapsed;
                plainPasswordBox.Visibility = Visibility.Visible;
                revealButton.Content = StringTable.GetString069();
            }
            else
            {
                passwordBox.Password = plainPasswordBox.Text;
                plainPasswordBox.Visibility = Visibility.Collapsed;
                passwordBox.Visibility = Visibility.Visible;
                revealButton.Content = StringTable.GetString070();
            }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Set before cancelling, so code resuming from the cancel already sees the window as
            // canceled.
            _canceled = true;
            _automaticSignInCts?.Cancel();
            DialogResult = false;
            Close();
        }

        private void MinimizeButton_Click(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Minimized;
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            // Lets the borderless window be dragged from any area that does not handle the click
            // itself.
            if (e.ButtonState == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            // Runs however the window closes, so the automatic loop stops even after a successful
            // sign-in or a close from the system.
            _canceled = true;
            _automaticSignInCts?.Cancel();
            _automaticSignInCts?.Dispose();
            base.OnClosed(e);
        }

        /// <summary>
        /// Three outcomes: success, transient failure (AttemptSignInAsync retries) and permanent
        /// failure, which is also returned for canceled or superseded attempts.
        /// </summary>
        private sealed class LoginOutcome
        {
            public bool Success { get; set; }
            public bool Transient { get; set; }
            public string Error { get; set; }

            public static LoginOutcome TransientFailure(string error)
            {
                return new LoginOutcome { Transient = true, Error = error };
            }

            public static LoginOutcome Failure(string error)
            {
                return new LoginOutcome { Error = error };
            }

            public static LoginOutcome Succeeded()
            {
                return new LoginOutcome { Success = true };
            }
        }
    }
}
