using Microsoft.Win32;

namespace J.Common
{
    /// <summary>
    /// Reads and writes values under the current user's registry.
    /// </summary>
    public static class RegistryHelper
    {
        /// <summary>
        /// The stored value, or null where the key or the value is missing.
        /// </summary>
        public static object GetRegistryKeyValue(string path, string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(path))
            {
                return key == null ? null : key.GetValue(name);
            }
        }

        /// <summary>
        /// Creates the key where it is missing and sets the value, keeping its type.
        /// </summary>
        public static void CreateOrSetRegistryKey(string path, string name, object value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(path))
            {
                key.SetValue(name, value);
            }
        }
    }
}
