using Microsoft.Win32;

namespace SELDAREX.NCData
{
    /// <summary>
    /// The program's settings in the registry, under its own key; a section is a subkey of it.
    /// </summary>
    public static class modRegistry
    {
        private const string ProgramKey = @"Software\SELDAREX\NCData";

        /// <summary>
        /// The machine's value, or defaultValue when there is none.
        /// </summary>
        public static string getRegSettingLocal(string section, string key, string defaultValue)
        {
            using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(KeyPath(section)))
            {
                object value = rk?.GetValue(key);
                return value == null ? defaultValue : value.ToString();
            }
        }

        public static void saveRegSettingUser(string section, string key, string value)
        {
            using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(KeyPath(section)))
            {
                rk.SetValue(key, value);
            }
        }

        private static string KeyPath(string section)
        {
            return section == "" ? ProgramKey : ProgramKey + @"\" + section;
        }
    }
}
