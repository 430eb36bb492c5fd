/*
 * Settings dialog that fills its controls from Settings.Default and the startup registration, lets
 * the user edit them, and writes them back on Save. The constructor loads general values first and
 * installed speech voices second. Save parses and checks each value, tries the startup
 * registration, then persists and closes with DialogResult true. Cancel and a confirmed logout
 * both close without DialogResult true, so the caller reads LogoutRequested to tell logout apart
 * from cancel.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Speech.Synthesis;
using InquiryApp.Properties;
using Localization;
using Updates;

namespace InquiryApp
{
    public partial class SettingsWindow : Window
    {
        /// <summary>
        /// Set to true only by the logout path, and only after the user answers Yes; Save and
        /// Cancel leave it false.
        /// </summary>
        public bool LogoutRequested { get; private set; }

        public SettingsWindow()
        {
            // InitializeComponent must run before the loaders, because they write straight into
            // the controls it creates.
            InitializeComponent();
            LoadSettings();
            LoadVoiceSettings();
        }

        private void LoadSettings()
        {
            // Font sizes
            ProductFontSizeBox.Text = Settings.Default.ProductInfoFontSize.ToString();
            SpecialPriceFontSizeBox.Text = Settings.Default.SpecialPriceFontSize.ToString();
            ServerIpBox.Text = Settings.Default.ServerIp;
            // The stored rate is clamped before it reaches the slider, so a stored 15 shows as 10
            // and a stored -12 shows as -10.
            SpeechRateSlider.Value = NormalizeSpeechRate(Settings.Default.SpeechRate);
            AutoStartCheck.IsChecked = StartupRegistry.IsStartupEnabled();
            // Refreshes the label for the value just set; UpdateSpeechRateLabel returns early
            // while controls are still null.
            UpdateSpeechRateLabel();

            // Colors (from presets)
            Color currentProduct = Settings.Default.ProductInfoColor;
            // Presets are matched by ARGB value, not by name, so a stored color selects the first
            // preset whose Tag names a color with the same ARGB. With no match the combo keeps its
            // current selection.
            int currentProductArgb = currentProduct.ToArgb();
            foreach (ComboBoxItem item in ProductColorCombo.Items)
            {
                string key = item.Tag.ToString();
                if (Color.FromName(key ?? string.Empty).ToArgb() == currentProductArgb)
                {
                    ProductColorCombo.SelectedItem = item;
                    break;
                }
            }

            // Same ARGB matching as for the product color, applied to the special-price presets.
            Color currentSpecial = Settings.Default.SpecialPriceColor;
            int currentSpecialArgb = currentSpecial.ToArgb();
            foreach (ComboBoxItem item in SpecialPriceColorCombo.Items)
            {
                string key = item.Tag.ToString();
                if (Color.FromName(key ?? string.Empty).ToArgb() == currentSpecialArgb)
                {
                    SpecialPriceColorCombo.SelectedItem = item;
                    break;
                }
            }
        }

        private void LoadVoiceSettings()
        {
            using (SpeechSynthesizer synth = new SpeechSynthesizer())
            {
                // Disabled voices are dropped before any filtering, so they never appear in the
                // list.
                var allVoices = synth.GetInstalledVoices().Where(v => v.Enabled).ToList();
                // Keeps voices whose two-letter language matches one StringTable value. Voices
                // whose full culture name matches a second value sort first, and the rest follow
                // alphabetically by voice name.
                var languageVoices = allVoices
                    .Where(v => string.Equals(
                        v.VoiceInfo.Culture.TwoLetterISOLanguageName,
                        StringTable.GetString149(),
                        StringComparison.OrdinalIgnoreCase))
                    .OrderByDescending(v => string.Equals(
                        v.VoiceInfo.Culture.Name,
                        StringTable.GetString369(),
                        StringComparison.OrdinalIgnoreCase))
                    .ThenBy(v => v.VoiceInfo.Name)
                    .ToList();
                // Falls back to every enabled voice when none match the language, and shows the
                // status text only in that case.
                var visibleVoices = languageVoices.Any()
                    ? languageVoices
                    : allVoices;

                VoiceStatusText.Visibility = languageVoices.Any()
                    ? Visibility.Collapsed
                    : Visibility.Visible;
                VoiceStatusText.Text = languageVoices.Any()
                    ? StringTable.GetString015()
                    : StringTable.GetString072();

                // Only the name and culture are copied into VoiceItem objects, so the list holds
                // nothing tied to the synthesizer disposed at the end of this block.
                foreach (InstalledVoice voice in visibleVoices)
                {
                    VoiceCombo.Items.Add(new VoiceItem
                    {
                        VoiceName = voice.VoiceInfo.Name,
                        CultureName = voice.VoiceInfo.Culture.Name
                    });
                }
            }

            // The saved voice is found by a case-insensitive name match; culture plays no part.
            if (!string.IsNullOrEmpty(Settings.Default.SelectedVoice))
            {
                foreach (VoiceItem item in VoiceCombo.Items)
                {
                    if (string.Equals(item.VoiceName, Settings.Default.SelectedVoice, StringComparison.OrdinalIgnoreCase))
                    {
                        VoiceCombo.SelectedItem = item;
                        break;
                    }
                }
            }

            // Falls back to the first entry when no voice was saved or the saved one is not
            // listed. An empty list leaves nothing selected, and Save then keeps the old
            // SelectedVoice.
            if (VoiceCombo.SelectedItem == null && VoiceCombo.Items.Count > 0)
            {
                VoiceCombo.SelectedIndex = 0;
            }
        }

        private sealed class VoiceItem
        {
            public string VoiceName { get; set; } = string.Empty;
            public string CultureName { get; set; } = string.Empty;

            /// <summary>
            /// Supplies the combo's display text: the bare name when the culture is blank,
            /// otherwise the name and culture joined by two StringTable pieces.
            /// </summary>
            public override string ToString()
            {
                return string.IsNullOrWhiteSpace(CultureName)
                    ? VoiceName
                    : VoiceName + StringTable.GetString367() + CultureName + StringTable.GetString368();
            }
        }

        /// <summary>
        /// Text that double.TryParse rejects leaves the stored font size unchanged; any value it
        /// accepts is stored as is.
        /// </summary>
        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            // Font sizes
            if (double.TryParse(ProductFontSizeBox.Text, out double pfSize))
                Settings.Default.ProductInfoFontSize = pfSize;

            if (double.TryParse(SpecialPriceFontSizeBox.Text, out double spSize))
                Settings.Default.SpecialPriceFontSize = spSize;

            // Colors
            var pfSel = ProductColorCombo.SelectedItem as ComboBoxItem;
            if (pfSel?.Tag != null)
            {
                var c = Color.FromName(pfSel.Tag.ToString());
                // Color.FromName gives an unknown name a color that is not known and has alpha 0,
                // so this check keeps such a result from replacing the stored color.
                if (c.IsKnownColor || c.A != 0) Settings.Default.ProductInfoColor = c;
            }

            var spSel = SpecialPriceColorCombo.SelectedItem as ComboBoxItem;
            if (spSel?.Tag != null)
            {
                var c = Color.FromName(spSel.Tag.ToString());
                if (c.IsKnownColor || c.A != 0) Settings.Default.SpecialPriceColor = c;
            }

            // Only surrounding whitespace is removed; the text is stored without any format check.
            Settings.Default.ServerIp = ServerIpBox.Text.Trim();

            // Speech Settings
            if (VoiceCombo.SelectedItem is VoiceItem voice)
            {
                Settings.Default.SelectedVoice = voice.VoiceName;
            }

            // The cast drops the fraction before clamping, so a slider value of 3.7 is saved as 3.
            Settings.Default.SpeechRate = NormalizeSpeechRate((int)SpeechRateSlider.Value);

            // A failed startup registration only shows a warning; the remaining settings are still
            // saved and the dialog still closes.
            try
            {
                StartupRegistry.SetStartupEnabled(AutoStartCheck.IsChecked == true);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(
                    StringTable.GetString073() + ex.Message,
                    StringTable.GetString074(),
                    MessageBoxButton.OK,
                    MessageBoxImage.Warning);
            }

            // Saved only after every value above is assigned. DialogResult true is what tells the
            // caller that settings changed.
            Settings.Default.Save();
            DialogResult = true;
            Close();
        }

        /// <summary>
        /// Clamps to -10..10, the range SpeechSynthesizer.Rate accepts. The load, save and label
        /// paths all pass their values through here.
        /// </summary>
        private int NormalizeSpeechRate(int value)
        {
            if (value < -10)
            {
                return -10;
            }

            if (value > 10)
            {
                return 10;
            }

            return value;
        }

        private void SpeechRateSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            UpdateSpeechRateLabel();
        }

        private void UpdateSpeechRateLabel()
        {
            // Lets this run from the slider's ValueChanged event before both controls exist.
            if (SpeechRateLabel == null || SpeechRateSlider == null)
            {
                return;
            }

            int value = NormalizeSpeechRate((int)SpeechRateSlider.Value);
            // Zero shows a StringTable label instead of "0"; any other value shows its number, for
            // example -3.
            SpeechRateLabel.Text = value == 0 ? StringTable.GetString075() : value.ToString();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            Close(); // Don't save, just close
        }

        private void LogoutButton_Click(object sender, RoutedEventArgs e)
        {
            var result = System.Windows.MessageBox.Show(
                StringTable.GetString076(),
                StringTable.GetString077(),
                MessageBoxButton.YesNo,
                MessageBoxImage.Question);

            // Any answer other than Yes leaves the window open and LogoutRequested false.
            if (result != MessageBoxResult.Yes) return;

            LogoutRequested = true;
            DialogResult = false;
            Close();
        }
    }
}
