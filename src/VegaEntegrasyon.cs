using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace brateRia
{
    /// <summary>
    /// Reads the waiting orders from the server's VegaSiparis table (VegaSiparis.sql), writes
    /// their transfer files and marks them done.
    /// </summary>
    public static class VegaEntegrasyon
    {
        /// <summary>
        /// The lines of every order not yet done, one per line item. A NULL barcode arrives blank.
        /// </summary>
        public static async Task<List<VegaSiparisSatiri>> SiparisleriGetirAsync(string connectionString)
        {
            List<VegaSiparisSatiri> satirlar = new List<VegaSiparisSatiri>();

            using (SqlConnection baglanti = new SqlConnection(connectionString))
            using (SqlCommand komut = new SqlCommand("SELECT SiparisNo, Barkod, Miktar FROM VegaSiparis WHERE Aktarildi = 0 ORDER BY SiparisNo", baglanti))
            {
                await baglanti.OpenAsync();
                using (SqlDataReader okuyucu = await komut.ExecuteReaderAsync())
                {
                    while (await okuyucu.ReadAsync())
                    {
                        satirlar.Add(new VegaSiparisSatiri
                        {
                            SiparisNo = okuyucu.GetString(0),
                            Barkod = Convert.ToString(okuyucu[1]),
                            Miktar = okuyucu.GetInt32(2)
                        });
                    }
                }
            }

            return satirlar;
        }

        /// <summary>
        /// Writes the order's file, named after the order number, a line per order line
        /// (barcode;quantity), and returns its full path.
        /// </summary>
        public static string VegaDosyasiOlustur(string klasor, string siparisNo, List<VegaSiparisSatiri> satirlar)
        {
            string dosyaYolu = Path.GetFullPath(Path.Combine(klasor, siparisNo + ".txt"));
            File.WriteAllLines(dosyaYolu, satirlar.Select(x => x.Barkod + ";" + x.Miktar));
            return dosyaYolu;
        }

        /// <summary>
        /// Marks the order's lines done and returns the number of rows updated.
        /// </summary>
        public static async Task<int> SiparisTamamlaAsync(string connectionString, string siparisNo)
        {
            using (SqlConnection baglanti = new SqlConnection(connectionString))
            using (SqlCommand komut = new SqlCommand("UPDATE VegaSiparis SET Aktarildi = 1 WHERE SiparisNo = @SiparisNo AND Aktarildi = 0", baglanti))
            {
                komut.Parameters.AddWithValue("@SiparisNo", siparisNo);
                await baglanti.OpenAsync();
                return await komut.ExecuteNonQueryAsync();
            }
        }
    }
}
