/*
 * Gates product lookup behind a LoginWindow sign-in. Each entered code is then looked up in the
 * shop's SQL Server, and the window shows its description, price, special price and gallery poster
 * and speaks the description and price. The signed-in session lives in _session and
 * CurrentSessionManager. A 60-second timer renews the token and sends the device heartbeat, and
 * log-out, lock-out and closing all end that session. After the first sign-in the gallery and
 * program updates run in the background and report to the status line through the dispatcher.
 * SignIn is entered again after every log-out or lock-out, so it must leave the window ready for a
 * new session.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Speech.Synthesis;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using InquiryApp.Properties;
using Updates;

namespace InquiryApp
{
    /// <summary>
    /// The startup window: gates the program behind LoginWindow, looks product codes up, keeps the
    /// session alive and runs the updates.
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// One parameterized query, and only the first row is read, so a duplicated code shows
        /// whichever matching row the server returns first.
        /// </summary>
        private const string ProductQuery =
            "SELECT Description, Price, SpecialPrice FROM Products WHERE Code = @code";

        private readonly SupabaseClient _supabase = new SupabaseClient();
        private readonly SpeechSynthesizer _speech = new SpeechSynthesizer();
        /// <summary>
        /// Started on each sign-in and stopped whenever the session ends; each tick also stops it
        /// until its own work is done.
        /// </summary>
        private readonly DispatcherTimer _sessionTimer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(60) };
        /// <summary>
        /// Null whenever no one is signed in; the tick handler compares it with its own copy to
        /// learn whether the session ended while it waited.
        /// </summary>
        private SessionInfo _session;
        /// <summary>
        /// Kept across sign-ins so that signing in again does not start a second update pass while
        /// one is still running.
        /// </summary>
        private Task _updates;

        public MainWindow()
        {
            InitializeComponent();
            _sessionTimer.Tick += SessionTimer_Tick;
            // Display settings are applied once here and again only after SettingsWindow returns
            // true.
            ApplyDisplaySettings();
        }

        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Sign-in waits for Loaded because WPF refuses a window that has not been shown as the
            // Owner of another.
            SignIn();
        }

        /// <summary>
        /// Shows LoginWindow; without a signed-in session the window closes, which ends the program.
        /// </summary>
        private void SignIn()
        {
            var login = new LoginWindow { Owner = this };
            // A cancelled dialog and a dialog that returns true without a session both count as a
            // failed sign-in.
            if (login.ShowDialog() != true || login.Session == null)
            {
                Close();
                return;
            }

            _session = login.Session;
            ShopNameText.Text = _session.ShopName;
            _sessionTimer.Start();
            if (_updates == null || _updates.IsCompleted)
            {
                _updates = RunUpdatesAsync();
            }

            CodeBox.Focus();
        }

        private async void CodeBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Enter)
            {
                return;
            }

            // Marked handled so Enter is not processed further by the text box.
            e.Handled = true;
            string code = CodeBox.Text.Trim();
            // The text stays selected so the next typed code replaces it.
            CodeBox.SelectAll();
            // Old results are cleared before the lookup, so a failed or empty lookup never leaves
            // the previous product on screen.
            ClearProduct();
            if (code.Length == 0)
            {
                MessageText.Text = "Enter a product code.";
                return;
            }

            Product product;
            try
            {
                // Any failure to connect or query ends in the catch below, while a code with no
                // row comes back as null instead.
                product = await FindProductAsync(code);
            }
            catch (Exception)
            {
                MessageText.Text = "The product database could not be reached. Check the SQL Server in Settings.";
                return;
            }

            if (product == null)
            {
                MessageText.Text = "No product has the code " + code + ".";
                return;
            }

            // Fixed two decimals, so 5 shows as 5.00 and 3.456 as 3.46.
            string price = product.Price.ToString("0.00");
            ProductInfoText.Text = product.Description + Environment.NewLine + price;
            // When the column was NULL, SpecialPriceText stays empty as ClearProduct left it.
            if (product.SpecialPrice.HasValue)
            {
                SpecialPriceText.Text = "Special price " + product.SpecialPrice.Value.ToString("0.00");
            }

            // The poster is read on a worker thread, and LoadPoster turns a missing or unreadable
            // poster into no image rather than an error.
            PosterImage.Source = LoadPoster(await Task.Run(() => PosterDataStore.GetPosterData(code)));
            // The spoken price is the same formatted text that is shown.
            Speak(product.Description + " " + price);
        }

        private static async Task<Product> FindProductAsync(string code)
        {
            // A new connection is made for each lookup from the ServerIp setting as it is at that
            // moment, so a server changed in Settings takes effect on the next lookup.
            using (var connection = new SqlConnection(SecretConfig.BuildSqlConnectionString(Settings.Default.ServerIp)))
            using (var command = new SqlCommand(ProductQuery, connection))
            {
                // The code travels as an NVarChar(50) parameter and is never spliced into the SQL
                // text.
                command.Parameters.Add("@code", SqlDbType.NVarChar, 50).Value = code;
                await connection.OpenAsync();
                using (SqlDataReader reader = await command.ExecuteReaderAsync())
                {
                    // No matching row gives null, which the caller reports as an unknown code.
                    if (!await reader.ReadAsync())
                    {
                        return null;
                    }

                    // GetDecimal throws on a column that is not a SQL decimal or money type, and
                    // the caller's catch then shows the database message.
                    return new Product
                    {
                        Description = reader.GetString(0),
                        Price = reader.GetDecimal(1),
                        SpecialPrice = reader.IsDBNull(2) ? null : reader.GetDecimal(2)
                    };
                }
            }
        }

        private void ClearProduct()
        {
            MessageText.Text = string.Empty;
            ProductInfoText.Text = string.Empty;
            SpecialPriceText.Text = string.Empty;
            PosterImage.Source = null;
        }

        /// <summary>
        /// Returns null when there is no poster or its bytes are not an image.
        /// </summary>
        private static BitmapImage LoadPoster(byte[] data)
        {
            if (data == null)
            {
                return null;
            }

            try
            {
                var image = new BitmapImage();
                using (var stream = new MemoryStream(data))
                {
                    image.BeginInit();
                    // OnLoad decodes the whole image during EndInit, which is what lets the stream
                    // be disposed right after.
                    image.CacheOption = BitmapCacheOption.OnLoad;
                    image.StreamSource = stream;
                    image.EndInit();
                }

                // Freezing makes the bitmap immutable and usable from any thread.
                image.Freeze();
                return image;
            }
            catch (Exception)
            {
                // Bytes that are not a decodable image end here, so a bad poster only leaves the
                // image empty.
                return null;
            }
        }

        /// <summary>
        /// Speaks in the chosen voice when it is installed, else in the system's default voice.
        /// </summary>
        private void Speak(string text)
        {
            // A new lookup cuts off whatever is still being spoken or queued.
            _speech.SpeakAsyncCancelAll();
            // The match ignores case and skips disabled voices.
            InstalledVoice voice = _speech.GetInstalledVoices().FirstOrDefault(v =>
                v.Enabled && string.Equals(v.VoiceInfo.Name, Settings.Default.SelectedVoice, StringComparison.OrdinalIgnoreCase));
            if (voice != null)
            {
                _speech.SelectVoice(voice.VoiceInfo.Name);
            }

            // SpeechSynthesizer accepts a Rate from -10 to 10, and the setting's default of 0 is
            // the normal rate.
            _speech.Rate = Settings.Default.SpeechRate;
            // SpeakAsync returns at once, so the UI is not held while speaking.
            _speech.SpeakAsync(text);
        }

        private void ApplyDisplaySettings()
        {
            ProductInfoText.FontSize = Settings.Default.ProductInfoFontSize;
            // Settings stores System.Drawing colors, which WPF cannot use directly, so ToBrush
            // converts them.
            ProductInfoText.Foreground = ToBrush(Settings.Default.ProductInfoColor);
            SpecialPriceText.FontSize = Settings.Default.SpecialPriceFontSize;
            SpecialPriceText.Foreground = ToBrush(Settings.Default.SpecialPriceColor);
        }

        private static SolidColorBrush ToBrush(System.Drawing.Color color)
        {
            // Alpha, red, green and blue are copied unchanged, so a setting of 255,255,0,0 gives
            // an opaque red brush.
            return new SolidColorBrush(Color.FromArgb(color.A, color.R, color.G, color.B));
        }

        private async void SettingsButton_Click(object sender, RoutedEventArgs e)
        {
            var settings = new SettingsWindow { Owner = this };
            // Only the display needs refreshing here, because Speak and FindProductAsync read
            // their settings at each use.
            if (settings.ShowDialog() == true)
            {
                ApplyDisplaySettings();
            }
            else if (settings.LogoutRequested)
            {
                await LogOutAsync();
            }
        }

        /// <summary>
        /// The remembered login is cleared too, or LoginWindow would sign the same account in again
        /// at once.
        /// </summary>
        private async Task LogOutAsync()
        {
            // The release reads the access token before EndSession clears it.
            Task release = ReleaseSeatAsync(_session);
            EndSession();
            CredentialStore.ClearCredentials();
            // The seat is released, or its 5-second timeout passes, before LoginWindow shows
            // again.
            await release;
            // If this new sign-in is cancelled, SignIn closes the window.
            SignIn();
        }

        private void EndSession()
        {
            // Used by both log-out and lock-out; it releases no seat itself.
            _sessionTimer.Stop();
            // Clearing _session before anything is awaited lets a tick that is still running see
            // that its session ended.
            _session = null;
            CurrentSessionManager.Clear();
            ShopNameText.Text = string.Empty;
            SessionStatusText.Text = string.Empty;
            ClearProduct();
        }

        /// <summary>
        /// Every 60 seconds: renews the access token when it is due, then sends the device
        /// heartbeat. A rejected session or a refresh that fails for good locks the program.
        /// </summary>
        private async void SessionTimer_Tick(object sender, EventArgs e)
        {
            // Stopped for the duration so a slow round of calls cannot overlap the next tick; it
            // is restarted only at the end, and never after a lock-out or an ended session.
            _sessionTimer.Stop();
            // Copied because _session may be cleared while the calls below are awaited.
            SessionInfo session = _session;
            DeviceHeartbeatResult heartbeat = null;
            // Refreshes only when the token is due, while forceRefresh below skips that check.
            AuthResult auth = await CurrentSessionManager.EnsureFreshAccessTokenAsync(_supabase);
            if (auth.Success)
            {
                heartbeat = await _supabase.HeartbeatDeviceSessionAsync(session.DeviceSessionId, session.LoginToken, auth.AccessToken);
                // A rejected token gets exactly one forced refresh and one retry, and a second
                // rejection only shows its error until the next tick.
                if (heartbeat.FailureKind == HeartbeatFailureKind.AuthenticationRejected)
                {
                    auth = await CurrentSessionManager.EnsureFreshAccessTokenAsync(_supabase, forceRefresh: true);
                    if (auth.Success)
                    {
                        heartbeat = await _supabase.HeartbeatDeviceSessionAsync(session.DeviceSessionId, session.LoginToken, auth.AccessToken);
                    }
                }
            }

            // A log-out or close during the calls ended this session already.
            if (session != _session)
            {
                return;
            }

            // Lock-out happens only for a non-transient auth failure, a rejected session or a
            // revoked device; a transient auth failure, rate limit, timeout or server error just
            // shows its text while the timer keeps running.
            if ((!auth.Success && !auth.IsTransientFailure)
                || heartbeat?.FailureKind == HeartbeatFailureKind.SessionRejected
                || heartbeat?.FailureKind == HeartbeatFailureKind.DeviceRevoked)
            {
                // Whenever auth succeeded a heartbeat was sent, so heartbeat is not null here; a
                // forced refresh that fails for good leaves auth failed and locks out with auth's
                // error.
                LockOut(auth.Success ? heartbeat.Error : auth.Error);
                return;
            }

            // The auth error is shown first, otherwise any heartbeat error, and the line is
            // cleared after a successful heartbeat.
            SessionStatusText.Text = !auth.Success ? auth.Error : heartbeat.Success ? string.Empty : heartbeat.Error;
            _sessionTimer.Start();
        }

        private void LockOut(string error)
        {
            // The session is ended before the message box, so the timer and product display are
            // already cleared while the warning is read.
            EndSession();
            MessageBox.Show(this, error, Title, MessageBoxButton.OK, MessageBoxImage.Warning);
            SignIn();
        }

        private async Task ReleaseSeatAsync(SessionInfo session)
        {
            // The seat is released within a few seconds or left for the server to expire.
            using (var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(5)))
            {
                // The 5-second token bounds only this call.
                await _supabase.ReleaseDeviceSessionAsync(session.DeviceSessionId, session.LoginToken, CurrentSessionManager.AccessToken, timeout.Token);
            }
        }

        /// <summary>
        /// The gallery first, then the program itself; their texts go to the status line.
        /// </summary>
        private async Task RunUpdatesAsync()
        {
            // Gallery first, with LastUpdateText shown before its check and refreshed after it.
            var gallery = new PosterDatabaseUpdater();
            LastUpdateText.Text = "Gallery: " + gallery.GetLastUpdateText();
            gallery.StatusChanged += ShowStatus;
            gallery.DownloadProgressChanged += p => ShowProgress(p.FileName, p.DownloadedBytes, p.TotalBytes);
            // Task.Run keeps the updater's synchronous work off the UI thread, and the await
            // resumes on the UI thread, so LastUpdateText can be set directly.
            await Task.Run(() => gallery.CheckForUpdatesAsync());
            LastUpdateText.Text = "Gallery: " + gallery.GetLastUpdateText();

            // The program check starts only after the gallery check has finished.
            var program = new UpdateManager();
            program.StatusChanged += ShowStatus;
            program.DownloadProgressChanged += p => ShowProgress(p.FileName, p.DownloadedBytes, p.TotalBytes);
            await Task.Run(() => program.CheckForUpdatesAsync());
        }

        /// <summary>
        /// The updaters report from worker threads, so the text is handed to the UI thread.
        /// </summary>
        private void ShowStatus(string text)
        {
            // BeginInvoke queues the change and returns at once, so a worker reporting progress
            // never waits for the UI.
            Dispatcher.BeginInvoke(new Action(() => StatusText.Text = text));
        }

        private void ShowProgress(string fileName, long downloadedBytes, long? totalBytes)
        {
            // A null or zero total falls to the kilobyte form: 1048576 of 2097152 bytes shows 50%,
            // while 1048576 bytes with no total shows 1024 KB.
            ShowStatus(totalBytes > 0
                ? fileName + ": " + (downloadedBytes * 100 / totalBytes.Value) + "%"
                : fileName + ": " + (downloadedBytes / 1024) + " KB");
        }

        protected override void OnClosed(EventArgs e)
        {
            // Stopping the timer and clearing _session first make any tick still awaiting return
            // without locking out or restarting.
            _sessionTimer.Stop();
            SessionInfo session = _session;
            _session = null;
            if (session != null)
            {
                // The release runs on a worker thread: its awaits must not wait for the UI thread
                // that this Wait blocks.
                Task.Run(() => ReleaseSeatAsync(session)).Wait(TimeSpan.FromSeconds(6));
            }

            _speech.Dispose();
            LogWriter.WriteEntry("APP-EXIT", "closed", null, null);
            base.OnClosed(e);
        }

        /// <summary>
        /// A null SpecialPrice means the column held NULL.
        /// </summary>
        private sealed class Product
        {
            public string Description { get; set; }
            public decimal Price { get; set; }
            public decimal? SpecialPrice { get; set; }
        }
    }
}
