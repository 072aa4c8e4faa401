using System;
using System.IO;
using System.Linq;

namespace brateRia
{
    /// <summary>
    /// The local record of the orders whose transfer file was written, one tab-separated line an
    /// order (company, order number, file, time), beside the program.
    /// </summary>
    public static class AktarimKayit
    {
        private static readonly string KayitDosyasi = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "aktarimlar.txt");

        public static bool AktarildiMi(string firma, string siparisNo)
        {
            if (!File.Exists(KayitDosyasi)) return false;

            return File.ReadLines(KayitDosyasi)
                .Select(x => x.Split('\t'))
                .Any(x => x.Length > 1 && x[0] == firma && x[1] == siparisNo);
        }

        public static void Kaydet(string firma, string siparisNo, string dosyaYolu)
        {
            File.AppendAllText(KayitDosyasi, firma + "\t" + siparisNo + "\t" + dosyaYolu + "\t" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + Environment.NewLine);
        }
    }
}
