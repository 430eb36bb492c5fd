/*
 * Derives a short device identifier from three hardware values read through WMI by hashing them
 * with SHA-256 and keeping twelve characters. GetDeviceId joins the values with a separator and
 * hashes them. If the joined text is blank once the separators are substituted, it hashes the
 * machine name instead. NormalizeDeviceId then groups the result into blocks of four.
 */
namespace InquiryApp
{
    public static class HardwareIdGenerator
    {
        public static string GetDeviceId()
        {
            try
            {
                string cpu = GetWmiValue(Localization.StringTable.GetString059(), Localization.StringTable.GetString060());
                string board = GetWmiValue(Localization.StringTable.GetString061(), Localization.StringTable.GetString062());
                string bios = GetWmiValue(Localization.StringTable.GetString063(), Localization.StringTable.GetString062());

                string raw = $"{cpu}{Localization.StringTable.GetString064()}{board}{Localization.StringTable.GetString064()}{bios}";

                if (string.IsNullOrWhiteSpace(raw.Replace(Localization.StringTable.GetString064(), Localization.StringTable.GetString015())))
                    raw = System.Environment.MachineName;

                return NormalizeDeviceId(ComputeSha256(raw));
            }
            catch
            {
                // On any exception only the machine name is hashed, so the identifier then changes
                // if the machine is renamed.
                return NormalizeDeviceId(ComputeSha256(System.Environment.MachineName));
            }
        }

        /// <summary>
        /// WMI - Windows Management Instrumentation 
        /// </summary>
        private static string GetWmiValue(string tableName, string propertyName)
        {
            try
            {
                using (System.Management.ManagementObjectSearcher searcher =
                    new System.Management.ManagementObjectSearcher(Localization.StringTable.GetString065() + propertyName + Localization.StringTable.GetString066() + tableName))
                {
                    // Returns the first non-blank value of the property, trimmed, across all
                    // results; a failed query or no such value yields the string-table default.
                    foreach (System.Management.ManagementBaseObject mo in searcher.Get())
                    {
                        string value = mo[propertyName]?.ToString();

                        if (!string.IsNullOrWhiteSpace(value))
                            return value.Trim();
                    }
                }
            }
            catch
            {
            }

            return Localization.StringTable.GetString015();
        }

        private static string ComputeSha256(string value)
        {
            using (System.Security.Cryptography.SHA256 sha = System.Security.Cryptography.SHA256.Create())
            {
                byte[] bytes = sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(value ?? Localization.StringTable.GetString015()));

                // BitConverter.ToString writes each of the 32 hash bytes as two uppercase hex
                // digits with separators between pairs, and this Replace acts on those separators.
                return System.BitConverter.ToString(bytes).Replace(Localization.StringTable.GetString067(), Localization.StringTable.GetString015());
            }
        }

        private static string NormalizeDeviceId(string hash)
        {
            // Substring throws if the hash is shorter than twelve characters.
            string clean = hash.Substring(0, 12).ToUpperInvariant();

            // For example, ABCD1234EF56 becomes ABCD, 1234 and EF56, joined by the GetString067
            // separator.
            return clean.Substring(0, 4) + Localization.StringTable.GetString067()
                 + clean.Substring(4, 4) + Localization.StringTable.GetString067()
                 + clean.Substring(8, 4);
        }
    }
}
