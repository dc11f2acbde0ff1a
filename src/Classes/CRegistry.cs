/*
 * The program's settings, kept as strings in the current user's registry under one key of the
 * program. Key names stay as the callers spell them.
 */
using Microsoft.Win32;

namespace Fresh_Lead_Generator.Classes
{
    class CRegistry
    {
        const string KEY = @"Software\Fresh_Lead_Generator";

        public string GetRegistry(string key)
        {
            using (RegistryKey k = Registry.CurrentUser.CreateSubKey(KEY))
                return (k.GetValue(key) ?? "").ToString();
        }

        public void SetRegistry(string key, string value)
        {
            using (RegistryKey k = Registry.CurrentUser.CreateSubKey(KEY))
                k.SetValue(key, value ?? "");
        }

        public int GetCountRegistry(string key)
        {
            int count;
            return int.TryParse(GetRegistry(key), out count) ? count : 0;
        }

        public void SetCountRegistry(string key)
        {
            SetRegistry(key, (GetCountRegistry(key) + 1).ToString());
        }
    }
}
