using System;
using System.IO;

namespace brateRia
{
    /// <summary>
    /// The saved settings, one plain text file each, beside the program.
    /// </summary>
    public static class Ayarlar
    {
        private static readonly string FirmaDosyasi = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "firma.txt");
        private static readonly string ServerDosyasi = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "server.txt");
        private static readonly string VegaDosyasi = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "vega.txt");
        private static readonly string YoneticiDosyasi = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "yonetici.txt");

        public static string FirmaAdiOku()
        {
            return File.Exists(FirmaDosyasi) ? File.ReadAllText(FirmaDosyasi) : "";
        }

        public static void FirmaAdiKaydet(string firmaAdi)
        {
            File.WriteAllText(FirmaDosyasi, firmaAdi);
        }

        /// <summary>
        /// The saved connection string, or an empty string when none is saved.
        /// </summary>
        public static string ServerBaglantiOku()
        {
            return File.Exists(ServerDosyasi) ? File.ReadAllText(ServerDosyasi) : "";
        }

        public static void ServerBaglantiKaydet(string connectionString)
        {
            File.WriteAllText(ServerDosyasi, connectionString);
        }

        /// <summary>
        /// The saved transfer settings in the order Form1 reads them: on/off, folder, seconds.
        /// An empty array when none are saved.
        /// </summary>
        public static string[] VegaAyarOku()
        {
            return File.Exists(VegaDosyasi) ? File.ReadAllLines(VegaDosyasi) : new string[0];
        }

        public static void VegaAyarKaydet(bool aktif, string klasor, int saniye)
        {
            File.WriteAllLines(VegaDosyasi, new[] { aktif.ToString(), klasor, saniye.ToString() });
        }

        /// <summary>
        /// The admin password, shipped with the program in yonetici.txt; null when the file is
        /// missing, so that no input matches.
        /// </summary>
        public static string YoneticiSifreOku()
        {
            return File.Exists(YoneticiDosyasi) ? File.ReadAllText(YoneticiDosyasi).Trim() : null;
        }
    }
}
