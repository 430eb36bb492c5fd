/*
 * Holds the user-scoped display, speech and SQL Server settings behind one synchronized Default
 * instance. MainWindow reads them at each use, so a changed value applies at its next read.
 */
using System.Configuration;
using System.Drawing;

namespace InquiryApp.Properties
{
    /// <summary>
    /// The user's display and speech settings, kept per user by ApplicationSettingsBase.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the single instance so that property reads and writes from several
        /// threads are serialized.
        /// </summary>
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Each indexer key must match its property name, or ApplicationSettingsBase throws
        /// SettingsPropertyNotFoundException.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("28")]
        public double ProductInfoFontSize
        {
            get { return (double)this["ProductInfoFontSize"]; }
            set { this["ProductInfoFontSize"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("36")]
        public double SpecialPriceFontSize
        {
            get { return (double)this["SpecialPriceFontSize"]; }
            set { this["SpecialPriceFontSize"] = value; }
        }

        /// <summary>
        /// The default text is converted to a System.Drawing.Color by name through the type's
        /// converter.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("Black")]
        public Color ProductInfoColor
        {
            get { return (Color)this["ProductInfoColor"]; }
            set { this["ProductInfoColor"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("Red")]
        public Color SpecialPriceColor
        {
            get { return (Color)this["SpecialPriceColor"]; }
            set { this["SpecialPriceColor"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string SelectedVoice
        {
            get { return (string)this["SelectedVoice"]; }
            set { this["SelectedVoice"] = value; }
        }

        /// <summary>
        /// Passed as is to SpeechSynthesizer.Rate, which accepts only -10 to 10.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int SpeechRate
        {
            get { return (int)this["SpeechRate"]; }
            set { this["SpeechRate"] = value; }
        }

        /// <summary>
        /// The shop's SQL Server, as a host name or address, that product codes are looked up in.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("localhost")]
        public string ServerIp
        {
            get { return (string)this["ServerIp"]; }
            set { this["ServerIp"] = value; }
        }
    }
}
