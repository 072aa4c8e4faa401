/*
 * Turns start-at-logon on and off through one value under the current user's Run key, named after
 * the assembly; AktifMi checks only that the value exists, not which path it holds.
 */
using System.Reflection;
using Microsoft.Win32;

namespace brateRia
{
    /// <summary>
    /// Start with Windows through the current user's Run key.
    /// </summary>
    public static class OtomatikBaslat
    {
        private const string RunAnahtari = @"Software\Microsoft\Windows\CurrentVersion\Run";
        private static readonly Assembly Uygulama = typeof(OtomatikBaslat).Assembly;
        private static readonly string UygulamaAdi = Uygulama.GetName().Name;

        public static bool AktifMi()
        {
            using (RegistryKey anahtar = Registry.CurrentUser.OpenSubKey(RunAnahtari))
                return anahtar != null && anahtar.GetValue(UygulamaAdi) != null;
        }

        public static void Ayarla(bool aktif)
        {
            // CreateSubKey opens the key writable and creates it if missing; DeleteValue with
            // false ignores an absent value, so turning it off twice does not throw.
            using (RegistryKey anahtar = Registry.CurrentUser.CreateSubKey(RunAnahtari))
            {
                if (aktif)
                    anahtar.SetValue(UygulamaAdi, "\"" + Uygulama.Location + "\"");
                else
                    anahtar.DeleteValue(UygulamaAdi, false);
            }
        }
    }
}
